/*
 * Lays out and colours the officer sales grid of the single-product sales report, and handles the
 * copy, select-all and close commands it shares with the customer grid. ChangeGridFormatOfficer
 * sets each column's display format from the column type in the Daily, Monthly or Yearly table
 * picked by iReportType. ChangeColumnCaptionOfficer sets captions from the price-type combo and
 * m_bCanViewProfit. dtGOfficer_FormattingRow runs for every loaded row: it mutes zero cells, marks
 * the row whose OfficerID is 0 as the total row, and walks the per-period columns of the current
 * report and view type. Changing the officer view type calls InitGridOfficer only after a report
 * type is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using Janus.Data;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fReportSellBySingleProduct : Form
	{
		#region Update Grid

		/// <summary>
		/// Every grid column's DataMember must exist in the table for the current report type,
		/// since the lookup reads DataType straight off the returned column.
		/// </summary>
		private void ChangeGridFormatOfficer()
		{
			// If iReportType is not 1, 2 or 3, DataType stays null for every column, so no branch
			// below matches and the grid keeps its default formats.
			Type DataType = null;

			foreach (GridEXColumn MyCol in dtGOfficer.RootTable.Columns)
			{
				if (iReportType == 1) {
					DataType = OfficerDataSet.Tables["Daily"].Columns[MyCol.DataMember].DataType;
				}
				else if (iReportType == 2) {
					DataType = OfficerDataSet.Tables["Monthly"].Columns[MyCol.DataMember].DataType;
				}
				else if (iReportType == 3) {
					DataType = OfficerDataSet.Tables["Yearly"].Columns[MyCol.DataMember].DataType;
				}

				// Whole-number columns show with grouping and no decimals and sit right-aligned,
				// e.g. 12345 shows as 12,345 under a culture that groups with commas.
				if (DataType==Type.GetType("System.Int16") || DataType==Type.GetType("System.Int32") || DataType==Type.GetType("System.Int64")) {
					MyCol.FormatString = "N0";
					// Integer columns are set to compare as numbers.
					MyCol.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
					MyCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (DataType==Type.GetType("System.Decimal")) {
					// Decimal columns take their format string from the shared helper, so every
					// money column follows the same decimal-place setting.
					MyCol.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					MyCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (DataType==Type.GetType("System.DateTime")) {
					// Dates show day, full month name and four-digit year, centred; columns of any
					// other type, such as names, keep their defaults.
					MyCol.FormatString = "dd MMMM yyyy";
					MyCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// OfficerID, OfficerName, TotalUnit and TotalPrice must always be present. TotalProfit is
		/// only touched when m_bCanViewProfit is true, and the row formatter reads it under the
		/// same flag.
		/// </summary>
		private void ChangeColumnCaptionOfficer()
		{
			dtGOfficer.RootTable.Columns["OfficerID"].Caption = "ID";
			dtGOfficer.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงานขาย (Sale Name)";
			dtGOfficer.RootTable.Columns["TotalUnit"].Caption = "Total Units";

			// Any index other than 0, including -1 when nothing is selected, gives the IV caption.
			if (cbPriceType.SelectedIndex==0) {	// Ex Vat
				dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
			}
			else {
				dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
			}

			if (m_bCanViewProfit) {
				if(cbPriceType.SelectedIndex==0) {	// Ex Vat
					dtGOfficer.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
				}
				else {
					dtGOfficer.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
				}
			}
		}

		#endregion

		private void cbOfficerViewType_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The combo index is stored 1-based: index 0 gives 1 (units), 1 gives 2 (price), 2
			// gives 3 (profit). These are the values the row formatter branches on.
			iOfficerViewType = cbOfficerViewType.SelectedIndex + 1;
			// iReportType 0 means no report has been built yet, so there is no grid to rebuild.
			if (iReportType!=0) {
				InitGridOfficer();
			}
		}

		/// <summary>
		/// Each value cell gets its own style. Zero values take ColorZeroFore. Non-zero values take
		/// ColorTotalRowFore on the total row and black elsewhere. So a total row with TotalUnit
		/// 250 gets ColorTotalRowFore, and an officer row with 0 units gets ColorZeroFore.
		/// </summary>
		private void dtGOfficer_FormattingRow(object sender, RowLoadEventArgs e) {
			long vOfficerID = 0;
			decimal vUnit = 0;
			decimal vPrice = 0;
			decimal vProfit = 0;
			decimal vUnitDetail = 0;
			decimal vPriceDetail = 0;
			decimal vProfitDetail = 0;

			// The total row is recognised only by an OfficerID of 0. Convert.ToInt32 of a null
			// value also returns 0, so such a row is styled as a total too.
			vOfficerID  = Convert.ToInt32(e.Row.Cells["OfficerID"].Value);
			if (vOfficerID==0) {					// row สรุป Total
				// Red is set for the whole row, and the cell styles below then override it. The
				// OfficerID cell is muted so the placeholder 0 does not stand out.
				GridEXFormatStyle style = new GridEXFormatStyle();
				style.ForeColor = System.Drawing.Color.Red;
				e.Row.RowStyle = style;

				GridEXFormatStyle style1 = new GridEXFormatStyle();
				style1.ForeColor = this.ColorZeroFore;
				e.Row.Cells["OfficerID"].FormatStyle = style1;
			}

			vUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
			if (vUnit == 0) {
				GridEXFormatStyle style = new GridEXFormatStyle();
				style.ForeColor = this.ColorZeroFore;
			    e.Row.Cells["TotalUnit"].FormatStyle = style;
			}
			else {
				GridEXFormatStyle style = new GridEXFormatStyle();
				if (vOfficerID == 0) {
					style.ForeColor = this.ColorTotalRowFore;
				}
				else {
					style.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalUnit"].FormatStyle = style;
			}

			vPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
			if (vPrice == 0) {
				GridEXFormatStyle style = new GridEXFormatStyle();
				style.ForeColor = this.ColorZeroFore;
			    e.Row.Cells["TotalPrice"].FormatStyle = style;
			}
			else {
				GridEXFormatStyle style = new GridEXFormatStyle();
				if (vOfficerID == 0) {
					style.ForeColor = this.ColorTotalRowFore;
				}
				else {
					style.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalPrice"].FormatStyle = style;
			}

			// The profit cell is read only when profit may be viewed, matching the captioning
			// method.
			if (m_bCanViewProfit) {
				vProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
				if (vProfit == 0) {
					GridEXFormatStyle style = new GridEXFormatStyle();
					style.ForeColor = this.ColorZeroFore;
					e.Row.Cells["TotalProfit"].FormatStyle = style;
				}
				else {
					GridEXFormatStyle style = new GridEXFormatStyle();
					if (vOfficerID == 0) {
						style.ForeColor = this.ColorTotalRowFore;
					}
					else {
						style.ForeColor = System.Drawing.Color.Black;
					}
					e.Row.Cells["TotalProfit"].FormatStyle = style;
				}
			}

			// Daily columns are named "1:Unit" to "31:Unit" (or :Price / :Profit), without zero
			// padding because of the "#0" format. The grid must hold all 31 for the current view
			// type, and only that suffix is styled.
			if (iReportType == 1) {			// รายงานรายวัน
				for (int j = 1; j <= 31; j++) {
					if (iOfficerViewType == 1) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vUnitDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Unit"].Value);
						if (vUnitDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Unit"].FormatStyle = style;
					}
					else if (iOfficerViewType == 2) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vPriceDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Price"].Value);
						if (vPriceDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Price"].FormatStyle = style;
					}
					else if (iOfficerViewType == 3) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vProfitDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Profit"].Value);
						if (vProfitDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Profit"].FormatStyle = style;
					}
				}
			}
			else if (iReportType == 2) {	// รายงานรายเดือน
				// Monthly detail columns run from "1:" to "12:" with the same suffix chosen by
				// iOfficerViewType.
				for (int j = 1; j <= 12; j++) {
					if (iOfficerViewType == 1) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vUnitDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Unit"].Value);
						if (vUnitDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Unit"].FormatStyle = style;
					}
					else if (iOfficerViewType == 2) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vPriceDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Price"].Value);
						if (vPriceDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Price"].FormatStyle = style;
					}
					else if (iOfficerViewType == 3) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vProfitDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Profit"].Value);
						if (vProfitDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Profit"].FormatStyle = style;
					}
				}
			}
			else if (iReportType == 3) {	// รายงานรายปี
				// Yearly columns are keyed by the year number itself, inclusive at both ends. When
				// iEndYear - iStartYear is 2, three columns are styled, each named "<year>:" plus
				// the view suffix.
				for (int j = iStartYear; j <= iEndYear; j++) {
					if (iOfficerViewType == 1) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vUnitDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Unit"].Value);
						if (vUnitDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Unit"].FormatStyle = style;
					}
					else if (iOfficerViewType == 2) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vPriceDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Price"].Value);
						if (vPriceDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Price"].FormatStyle = style;
					}
					else if (iOfficerViewType == 3) {
						GridEXFormatStyle style = new GridEXFormatStyle();
						vProfitDetail = Convert.ToDecimal(e.Row.Cells[j.ToString("#0") + ":Profit"].Value);
						if (vProfitDetail == 0) {
							style.ForeColor = this.ColorZeroFore;
						}
						else {
							if (vOfficerID == 0) {
								style.ForeColor = this.ColorTotalRowFore;
							}
							else {
								style.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[j.ToString("#0") + ":Profit"].FormatStyle = style;
					}
				}
			}
		}

		#region Button close, copy grid

		private void btCancel_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// The grid text goes through the hidden text box tbCopy, whose Copy puts it on the
		/// clipboard. The action applies to whichever grid has focus, and does nothing if neither
		/// does.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e) {
			if (dtGOfficer.Focused) {
				tbCopy.Text = dtGOfficer.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else if (dtGCustomer.Focused) {
				tbCopy.Text = dtGCustomer.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}

		/// <summary>
		/// Existing selections are cleared first, then every row index from 0 to RowCount - 1 is
		/// added, so repeating the command gives the same selection.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e) {
			if (dtGOfficer.Focused) {
				dtGOfficer.SelectedItems.Clear();
				for (int i=0; i<dtGOfficer.RowCount; i++) {
					dtGOfficer.SelectedItems.Add(i);
				}
			}
			else if (dtGCustomer.Focused) {
				dtGCustomer.SelectedItems.Clear();
				for (int i=0; i<dtGCustomer.RowCount; i++) {
					dtGCustomer.SelectedItems.Add(i);
				}
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Designer components are released only on an explicit dispose; the base class is told
            // about every call either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}
	}
}
