/*
 * Formats and colors the customer grid of the sell-by-sale report form, and handles the form's
 * shared copy, select-all and close actions. iReportType (1 daily, 2 monthly, 3 yearly) picks both
 * the CustomerDataSet table whose column types drive the formats and the set of per-period columns
 * that dtGCustomer_FormattingRow colors. iCustomerViewType, set from the view combo, chooses
 * whether the Unit, Price or Profit cells of each period are colored. m_bCanViewProfit gates every
 * touch of the TotalProfit column. The copy and select-all handlers act on whichever of the
 * product or customer grid has focus.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;


using System.Data.OleDb;

using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop;
using Excel=Microsoft.Office.Interop.Excel;
using System.Drawing.Imaging;
using Dundas.Charting.WinControl;

namespace ZenviTra
{
	public partial class fReportSellBySingleSale : Form
	{
		private void ChangeGridFormatCustomer()
		{
			// Declared outside the loop, so each column's type comes from the table chosen by
			// iReportType on that pass.
			Type DataType= null;

			// Each grid column's DataMember must name a column in the chosen table, since the
			// DataColumnCollection indexer returns null for an unknown name and reading DataType
			// from that null would throw.
			foreach (GridEXColumn column in dtGCustomer.RootTable.Columns)
			{ 
				if(iReportType==1)
				{
					DataType = CustomerDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
				}
				else if(iReportType==2)
				{
					DataType = CustomerDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
				}
				else if(iReportType==3)
				{
					DataType = CustomerDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
				}

				// Types are matched exactly, so any other type (string, double and so on) keeps
				// the grid's default format and alignment.
				if (DataType == Type.GetType("System.Int16") || DataType == Type.GetType("System.Int32") || DataType == Type.GetType("System.Int64"))
				{ 
					// "N0" gives group separators and no decimals, so 12345 shows as "12,345"
					// under an English culture.
					column.FormatString = "N0";
					column.CompareTarget = 0;
					// Far puts numbers against the right edge of the cell in a left-to-right
					// layout.
					column.TextAlignment = TextAlignment.Far;
				} 
				else if (DataType == Type.GetType("System.Decimal"))
				{
					column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					column.TextAlignment = TextAlignment.Far;
				} 
				else if (DataType == Type.GetType("System.DateTime"))
				{ 
					// Shows a two-digit day, the full month name and a four-digit year, centered.
					column.FormatString = "dd MMMM yyyy";
					column.TextAlignment = TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// Must run after the grid is bound, because each caption is set by column key and an
		/// absent key cannot be captioned.
		/// </summary>
		private void ChangeColumnCaptionCustomer()
		{
			dtGCustomer.RootTable.Columns["CustomerID"].Caption = "ID";
			dtGCustomer.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
			dtGCustomer.RootTable.Columns["TotalUnit"].Caption = "Total Units";

			// Index 0 of the price-type combo gives the EV captions; any other index, including
			// -1, gives IV.
			if(cbPriceType.SelectedIndex==0)
				dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
			else
				dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";

			// TotalProfit is captioned only when profit may be viewed, matching the same guard in
			// dtGCustomer_FormattingRow.
			if(m_bCanViewProfit)
			{
				if(cbPriceType.SelectedIndex==0)
					dtGCustomer.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
				else
					dtGCustomer.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
			}
		}

		private void cbCustomerViewType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Maps the zero-based combo index to the one-based code used in
			// dtGCustomer_FormattingRow: index 0 gives 1 (Unit), 1 gives 2 (Price), 2 gives 3
			// (Profit).
			iCustomerViewType = cbCustomerViewType.SelectedIndex+1;

			// While iReportType is 0 no grid is rebuilt; the new view type is only stored for the
			// next build.
			if(iReportType!=0)
			{
				InitGridCustomer();
			}
		}

		/// <summary>
		/// Runs as each row is formatted. A row whose CustomerID is 0 is treated as the total row:
		/// its row style is red, its ID cell takes ColorZeroFore, and its nonzero values take
		/// ColorTotalRowFore. In every row a zero value takes ColorZeroFore, and a nonzero value in
		/// an ordinary row is black.
		/// </summary>
		private void dtGCustomer_FormattingRow(object sender, RowLoadEventArgs e)
		{
			long			lTemp= 0;

			decimal			dTotalUnit= 0;
			decimal			dTotalPrice= 0;
			decimal			dTotalProfit= 0;

			decimal			dUnit= 0;
			decimal			dPrice= 0;
			decimal			dProfit= 0;

			// Convert.ToInt32 limits the ID to the Int32 range even though it is stored in a long;
			// a larger value throws OverflowException.
			lTemp = Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
			if(lTemp==0)
			{
				// A fresh style object is built for each cell, so coloring one cell never changes
				// the style already given to another.
				GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
				gridEXFormatStyle.ForeColor = System.Drawing.Color.Red;
				e.Row.RowStyle = gridEXFormatStyle;

				gridEXFormatStyle = new GridEXFormatStyle();
				gridEXFormatStyle.ForeColor = ColorZeroFore;
				e.Row.Cells["CustomerID"].FormatStyle=gridEXFormatStyle;
			}

			// Convert.ToDecimal is used for all value cells, so integer and decimal columns are
			// both compared against zero the same way.
			dTotalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
			if(dTotalUnit==0)
			{
				GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
				gridEXFormatStyle.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalUnit"].FormatStyle = gridEXFormatStyle;
			}
			else
			{
				GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
				if(lTemp==0)
				{
					gridEXFormatStyle.ForeColor = ColorTotalRowFore;
				}
				else
				{
					gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalUnit"].FormatStyle = gridEXFormatStyle;
			}

			dTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
			if(dTotalPrice==0)
			{
				GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
				gridEXFormatStyle.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalPrice"].FormatStyle = gridEXFormatStyle;
			}
			else
			{
				GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
				if(lTemp==0)
				{
					gridEXFormatStyle.ForeColor = ColorTotalRowFore;
				}
				else
				{
					gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalPrice"].FormatStyle = gridEXFormatStyle;
			}

			// Without profit permission TotalProfit is never read.
			if(m_bCanViewProfit)
			{
				dTotalProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
				if(dTotalProfit==0)
				{
					GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
					gridEXFormatStyle.ForeColor = ColorZeroFore;
					e.Row.Cells["TotalProfit"].FormatStyle = gridEXFormatStyle;
				}
				else
				{
					GridEXFormatStyle	gridEXFormatStyle = new GridEXFormatStyle();
					if(lTemp==0)
					{
						gridEXFormatStyle.ForeColor = ColorTotalRowFore;
					}
					else
					{
						gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
					}
					e.Row.Cells["TotalProfit"].FormatStyle = gridEXFormatStyle;
				}
			}

			//Daily Report
			if(iReportType==1)
			{
				// Always walks days 1 to 31 whatever the month length, so the grid needs all 31
				// cells named "1:Unit" to "31:Unit" (or the Price or Profit variants). For
				// example, day 7 with view type 2 formats "7:Price".
				for(int i=1;i<=31;i++)
				{
					// Only one suffix is formatted per pass. A view type other than 1, 2 or 3
					// leaves the period cells with their existing style.
					if(iCustomerViewType==1)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
						if(dUnit == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = gridEXFormatStyle;
					}
					else if(iCustomerViewType==2)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
						if(dPrice == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Price"].FormatStyle = gridEXFormatStyle;
					}
					else if(iCustomerViewType==3)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
						if(dProfit == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = gridEXFormatStyle;
					}
				}
			}//Monthly Report
			else if(iReportType==2)
			{
				// Months 1 to 12 map to cells "1:Unit" through "12:Unit" and likewise for Price
				// and Profit.
				for(int i=1;i<=12;i++)
				{
					if(iCustomerViewType==1)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
						if(dUnit == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = gridEXFormatStyle;
					}
					else if(iCustomerViewType==2)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
						if(dPrice == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Price"].FormatStyle = gridEXFormatStyle;
					}
					else if(iCustomerViewType==3)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
						if(dProfit == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = gridEXFormatStyle;
					}
				}
			}//Yearly Report
			else if(iReportType==3)
			{
				// Years run from iStartYear to iEndYear inclusive, so cell names are the year
				// number plus the suffix. A range of five years formats five cells, and a start
				// later than the end formats none.
				for(int i=iStartYear;i<=iEndYear;i++)
				{
					if(iCustomerViewType==1)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
						if(dUnit == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = gridEXFormatStyle;
					}
					else if(iCustomerViewType==2)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dPrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
						if(dPrice == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Price"].FormatStyle = gridEXFormatStyle;
					}
					else if(iCustomerViewType==3)
					{
						GridEXFormatStyle gridEXFormatStyle = new GridEXFormatStyle();
						dProfit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
						if(dProfit == 0)
						{
							gridEXFormatStyle.ForeColor = ColorZeroFore;
						}
						else
						{
							if(lTemp==0)
							{
								gridEXFormatStyle.ForeColor = ColorTotalRowFore;
							}
							else
							{
								gridEXFormatStyle.ForeColor = System.Drawing.Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = gridEXFormatStyle;
					}
				}
			}
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ctCopy_Click(object sender, EventArgs e)
		{
			// Only the focused grid is copied; if neither grid has focus nothing reaches the
			// clipboard.
			if(dtGProduct.Focused)
			{
				tbCopy.Text = dtGProduct.GetClipString();
				// TextBox.Copy copies only the selected text, so the whole text is selected first
				// to put the full grid string on the clipboard.
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else if(dtGCustomer.Focused)
			{
				tbCopy.Text = dtGCustomer.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}

		private void ctSelectAllRows_Click(object sender, EventArgs e)
		{
			if(dtGProduct.Focused)
			{
				// Clearing first makes the final selection exactly the rows added below; with a
				// RowCount of 0 the selection ends up empty.
				dtGProduct.SelectedItems.Clear();
				
				for(int i = 0; i < dtGProduct.RowCount; i++)
				{
					// Rows are added by their position, from 0 up to RowCount - 1.
					dtGProduct.SelectedItems.Add(i);
				}
			}
			else if(dtGCustomer.Focused)
			{
				dtGCustomer.SelectedItems.Clear();
				
				for(int i = 0; i < dtGCustomer.RowCount; i++)
				{
					dtGCustomer.SelectedItems.Add(i);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is null when the designer added no components, so it is disposed only
			// when present and only on an explicit dispose; base.Dispose runs in every case.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
