/*
 * Formats and manages the stock report grid dtG01 and the "Report" table in ReportDataSet. On each
 * record row load it restyles a fixed set of quantity and cost cells, grey-toned or black
 * depending on whether the value is zero. Separately, it assigns display captions, deletes rows
 * whose two stock quantities are both zero, and offers copy and select-all commands.
 * ChangeColumnCaption and the formatting handler look columns up by name, so those columns must
 * exist in the grid's root table before they run. Zero-row removal edits the DataTable directly
 * and commits it before recounting.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fStockViewByDate : Form
	{
		/// <summary>
		/// Runs as each grid row loads; only Record rows are restyled, so other row types keep
		/// their default look. Every cell in the list gets a fresh style on every load, which
		/// matters because a recycled row whose value changed from zero must lose the zero color
		/// again.
		/// </summary>
		private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				SetCellColordtG01(e,"NumStock1");
				SetCellColordtG01(e,"CostBV1");
				SetCellColordtG01(e,"SumCostBV1");
				SetCellColordtG01(e,"CostAV1");
				SetCellColordtG01(e,"SumCostAV1");

				SetCellColordtG01(e,"NumStock2");
				SetCellColordtG01(e,"CostBV2");
				SetCellColordtG01(e,"SumCostBV2");
				SetCellColordtG01(e,"CostAV2");
				SetCellColordtG01(e,"SumCostAV2");

				SetCellColordtG01(e,"TotalNumIn");
				SetCellColordtG01(e,"TotalCostInBV");
				SetCellColordtG01(e,"TotalCostInAV");

				SetCellColordtG01(e,"TotalNumOut");
				SetCellColordtG01(e,"TotalCostOutBV");
				SetCellColordtG01(e,"TotalCostOutAV");

				SetCellColordtG01(e,"NumBuy");
				SetCellColordtG01(e,"CostBuyBV");
				SetCellColordtG01(e,"CostBuyAV");

				SetCellColordtG01(e,"NumSell");
				SetCellColordtG01(e,"CostSellBV");
				SetCellColordtG01(e,"CostSellAV");

				SetCellColordtG01(e,"NumStockIn");
				SetCellColordtG01(e,"CostStockInBV");
				SetCellColordtG01(e,"CostStockInAV");

				SetCellColordtG01(e,"NumStockOut");
				SetCellColordtG01(e,"CostStockOutBV");
				SetCellColordtG01(e,"CostStockOutAV");

				SetCellColordtG01(e,"NumCNSupplier");
				SetCellColordtG01(e,"CostCNSupplierBV");
				SetCellColordtG01(e,"CostCNSupplierAV");

				SetCellColordtG01(e,"NumCNCustomer");
				SetCellColordtG01(e,"CostCNCustomerBV");
				SetCellColordtG01(e,"CostCNCustomerAV");

				SetCellColordtG01(e,"NumStockAdjustIn");
				SetCellColordtG01(e,"CostStockAdjustInBV");
				SetCellColordtG01(e,"CostStockAdjustInAV");

				SetCellColordtG01(e,"NumStockAdjustOut");
				SetCellColordtG01(e,"CostStockAdjustOutBV");
				SetCellColordtG01(e,"CostStockAdjustOutAV");

				SetCellColordtG01(e,"NumProduceFinishProductStock");
				SetCellColordtG01(e,"CostProduceFinishProductStockBV");
				SetCellColordtG01(e,"CostProduceFinishProductStockAV");

				SetCellColordtG01(e,"NumProduceRawMaterialStock");
				SetCellColordtG01(e,"CostProduceRawMaterialStockBV");
				SetCellColordtG01(e,"CostProduceRawMaterialStockAV");

				SetCellColordtG01(e,"NumRepairStart");
				SetCellColordtG01(e,"CostRepairStartBV");
				SetCellColordtG01(e,"CostRepairStartAV");

				SetCellColordtG01(e,"NumRepairReturn");
				SetCellColordtG01(e,"CostRepairReturnBV");
				SetCellColordtG01(e,"CostRepairReturnAV");

				SetCellColordtG01(e,"NumRepairSwapOut");
				SetCellColordtG01(e,"CostRepairSwapOutBV");
				SetCellColordtG01(e,"CostRepairSwapOutAV");

				SetCellColordtG01(e,"NumRepairSwapIn");
				SetCellColordtG01(e,"CostRepairSwapInBV");
				SetCellColordtG01(e,"CostRepairSwapInAV");
			}
		}

		/// <summary>
		/// Applies myClass.ColorZeroFore when the cell value converts to decimal 0, otherwise
		/// black. Examples: 0.00 gives the zero color; -3 or 12.5 give black. A null value converts
		/// to 0, while DBNull.Value makes Convert.ToDecimal throw InvalidCastException.
		/// </summary>
		private void SetCellColordtG01(Janus.Windows.GridEX.RowLoadEventArgs e,string ColumnName)
		{
			if (Convert.ToDecimal(e.Row.Cells[ColumnName].Value)==0)
			{
				Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
				style.ForeColor = myClass.ColorZeroFore;
				e.Row.Cells[ColumnName].FormatStyle = style;
			}
			else
			{
				// This branch is needed so that any earlier zero style on the cell is replaced
				// rather than left in place.
				Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
				style.ForeColor = Color.Black;
				e.Row.Cells[ColumnName].FormatStyle = style;
			}
		}

		/// <summary>
		/// Sets header text by column name. The period-1 and period-2 groups (NumStock1/NumStock2
		/// and their cost columns) receive identical captions. Movement captions end in (+) or (-)
		/// to show whether that movement adds to or removes from stock.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["PN"].Caption = "ID";
			dtG01.RootTable.Columns["GroupName"].Caption = "กลุ่มสินค้า";
			dtG01.RootTable.Columns["BrandName"].Caption = "ยี่ห้อสินค้า";
			dtG01.RootTable.Columns["ProductCode"].Caption = "รหัสสินค้า";
			dtG01.RootTable.Columns["Barcode"].Caption = "บาร์โค้ดหลัก";
			dtG01.RootTable.Columns["Name"].Caption = "ชื่อสินค้า";

			dtG01.RootTable.Columns["NumStock1"].Caption = "จำนวน";
			dtG01.RootTable.Columns["CostBV1"].Caption = "ทุนเฉลี่ยก่อน VAT";
			dtG01.RootTable.Columns["SumCostBV1"].Caption = "รวมทุนก่อน VAT";
			dtG01.RootTable.Columns["CostAV1"].Caption = "ทุนเฉลี่ยรวม VAT";
			dtG01.RootTable.Columns["SumCostAV1"].Caption = "รวมทุนรวม VAT";
			dtG01.RootTable.Columns["NumStock2"].Caption = "จำนวน";
			dtG01.RootTable.Columns["CostBV2"].Caption = "ทุนเฉลี่ยก่อน VAT";
			dtG01.RootTable.Columns["SumCostBV2"].Caption = "รวมทุนก่อน VAT";
			dtG01.RootTable.Columns["CostAV2"].Caption = "ทุนเฉลี่ยรวม VAT";
			dtG01.RootTable.Columns["SumCostAV2"].Caption = "รวมทุนรวม VAT";
			dtG01.RootTable.Columns["TotalNumIn"].Caption = "รวมจำนวนเข้า";
			dtG01.RootTable.Columns["TotalCostInBV"].Caption = "รวมทุนเข้าก่อน VAT";
			dtG01.RootTable.Columns["TotalCostInAV"].Caption = "รวมทุนเข้ารวม VAT";
			dtG01.RootTable.Columns["TotalNumOut"].Caption = "รวมจำนวนออก";
			dtG01.RootTable.Columns["TotalCostOutBV"].Caption = "รวมทุนออกก่อน VAT";
			dtG01.RootTable.Columns["TotalCostOutAV"].Caption = "รวมทุนออกรวม VAT";

			dtG01.RootTable.Columns["NumBuy"].Caption = "จำนวนซื้อ (+)";
			dtG01.RootTable.Columns["CostBuyBV"].Caption = "ทุนซื้อก่อน VAT (+)";
			dtG01.RootTable.Columns["CostBuyAV"].Caption = "ทุนซื้อรวม VAT (+)";
			dtG01.RootTable.Columns["NumSell"].Caption = "จำนวนขาย (-)";
			dtG01.RootTable.Columns["CostSellBV"].Caption = "ทุนขายก่อน VAT (-)";
			dtG01.RootTable.Columns["CostSellAV"].Caption = "ทุนขายรวม VAT (-)";
			dtG01.RootTable.Columns["NumStockIn"].Caption = "จำนวนรับโอน (+)";
			dtG01.RootTable.Columns["CostStockInBV"].Caption = "ทุนรับโอนก่อน VAT (+)";
			dtG01.RootTable.Columns["CostStockInAV"].Caption = "ทุนรับโอนรวม VAT (+)";
			dtG01.RootTable.Columns["NumStockOut"].Caption = "จำนวนโอนออก (-)";
			dtG01.RootTable.Columns["CostStockOutBV"].Caption = "ทุนโอนออกก่อน VAT (-)";
			dtG01.RootTable.Columns["CostStockOutAV"].Caption = "ทุนโอนออกรวม VAT (-)";
			dtG01.RootTable.Columns["NumCNSupplier"].Caption = "จำนวนคืนผู้จำหน่าย (-)";
			dtG01.RootTable.Columns["CostCNSupplierBV"].Caption = "ทุนคืนผู้จำหน่ายก่อน VAT (-)";
			dtG01.RootTable.Columns["CostCNSupplierAV"].Caption = "ทุนคืนผู้จำหน่ายรวม VAT (-)";
			dtG01.RootTable.Columns["NumCNCustomer"].Caption = "จำนวนรับคืนจากลูกค้า (+)";
			dtG01.RootTable.Columns["CostCNCustomerBV"].Caption = "ทุนรับคืนจากลูกค้าก่อน VAT (+)";
			dtG01.RootTable.Columns["CostCNCustomerAV"].Caption = "ทุนรับคืนจากลูกค้ารวม VAT (+)";
			dtG01.RootTable.Columns["NumStockAdjustIn"].Caption = "จำนวนปรับ Stock เพิ่ม (+)";
			dtG01.RootTable.Columns["CostStockAdjustInBV"].Caption = "ทุนปรับ Stock เพิ่มก่อน VAT (+)";
			dtG01.RootTable.Columns["CostStockAdjustInAV"].Caption = "ทุนปรับ Stock เพิ่มรวม VAT (+)";
			dtG01.RootTable.Columns["NumStockAdjustOut"].Caption = "จำนวนปรับ Stock ออก (-)";
			dtG01.RootTable.Columns["CostStockAdjustOutBV"].Caption = "ทุนปรับ Stock ออกก่อน VAT (-)";
			dtG01.RootTable.Columns["CostStockAdjustOutAV"].Caption = "ทุนปรับ Stock ออกรวม VAT (-)";
			dtG01.RootTable.Columns["NumProduceFinishProductStock"].Caption = "จำนวนผลิต (+)";
			dtG01.RootTable.Columns["CostProduceFinishProductStockBV"].Caption = "ทุนผลิตก่อน VAT (+)";
			dtG01.RootTable.Columns["CostProduceFinishProductStockAV"].Caption = "ทุนผลิตรวม VAT (+)";
			dtG01.RootTable.Columns["NumProduceRawMaterialStock"].Caption = "จำนวนใช้เป็นวัตถุดิบในการผลิต (-)";
			dtG01.RootTable.Columns["CostProduceRawMaterialStockBV"].Caption = "ทุนวัตถุดิบก่อน VAT (-)";
			dtG01.RootTable.Columns["CostProduceRawMaterialStockAV"].Caption = "ทุนวัตถุดิบรวม VAT (-)";

			dtG01.RootTable.Columns["NumRepairStart"].Caption = "จำนวนส่งเคลม (-)";
			dtG01.RootTable.Columns["CostRepairStartBV"].Caption = "ทุนส่งเคลมก่อน VAT (-)";
			dtG01.RootTable.Columns["CostRepairStartAV"].Caption = "ทุนส่งเคลมรวม VAT (-)";
			dtG01.RootTable.Columns["NumRepairReturn"].Caption = "จำนวนรับคืนจากของเคลม (+)";
			dtG01.RootTable.Columns["CostRepairReturnBV"].Caption = "ทุนรับคืนจากของเคลมก่อน VAT (+)";
			dtG01.RootTable.Columns["CostRepairReturnAV"].Caption = "ทุนรับคืนจากของเคลมรวม VAT (+)";
			dtG01.RootTable.Columns["NumRepairSwapOut"].Caption = "จำนวนเปลี่ยนให้ลูกค้าเคลม (-)";
			dtG01.RootTable.Columns["CostRepairSwapOutBV"].Caption = "ทุนเปลี่ยนให้ลูกค้าเคลมก่อน VAT (-)";
			dtG01.RootTable.Columns["CostRepairSwapOutAV"].Caption = "ทุนเปลี่ยนให้ลูกค้าเคลมรวม VAT (-)";
			dtG01.RootTable.Columns["NumRepairSwapIn"].Caption = "จำนวนรับจากการเปลี่ยนของเคลม (+)";
			dtG01.RootTable.Columns["CostRepairSwapInBV"].Caption = "ทุนรับจากการเปลี่ยนของเคลมก่อน VAT (+)";
			dtG01.RootTable.Columns["CostRepairSwapInAV"].Caption = "ทุนรับจากการเปลี่ยนของเคลมรวม VAT (+)";
		}

		/// <summary>
		/// Does nothing when the grid is empty; otherwise deletes every row whose NumStock1 and
		/// NumStock2 are both 0 and refreshes the count label and column widths.
		/// </summary>
		private void btRemoveNumStockZero_Click(object sender, System.EventArgs e)
		{
			if (dtG01.RowCount > 0)
			{
				DataRow[] rows = null;
				int CheckingCount = 0;

				this.Cursor = Cursors.WaitCursor;

				// The filter needs both quantities to equal 0, so a row with 0 in only one period
				// is kept.
				rows = ReportDataSet.Tables["Report"].Select("NumStock1 = 0 AND NumStock2 = 0");

				pbPercent1.Visible = true;
				pbPercent1.Maximum = rows.Length;
				pbPercent1.Minimum = 0;
				pbPercent1.Value = 0;
				// CheckingCount stays 10, so the check below targets index rows.Length/10*10. With
				// 25 rows that is 20, so the bar is set once at i = 20. With 10 rows the target is
				// 10, outside 9..0, so the bar is not moved.
				CheckingCount = 10;

				// Walks the snapshot array from last to first, so any progress value shown counts
				// down toward 0.
				for(int i=rows.Length-1;i>=0;i--)
				{
					if (i==rows.Length/10*CheckingCount)
					{
						// Lets the UI repaint during a long delete loop before the bar value
						// changes.
						Application.DoEvents();
						pbPercent1.Value = i;					
					}

					rows[i].Delete();
				}
				// Committing drops the rows marked Deleted; without it Rows.Count below would
				// still include them.
				ReportDataSet.Tables["Report"].AcceptChanges();

				dtG01.AutoSizeColumns();

				lbNumberItems.Text = ReportDataSet.Tables["Report"].Rows.Count.ToString() + " รายการ";

				// When cost is hidden, the quantity columns are widened after auto-sizing. The
				// period-2 and total in/out columns are widened only when an end date is checked.
				if (!m_bCanViewCost)
				{
					dtG01.RootTable.Columns["NumStock1"].Width=300;

					if (dpEndDate.Checked)
					{
						dtG01.RootTable.Columns["NumStock2"].Width=300;
						dtG01.RootTable.Columns["TotalNumIn"].Width=200;
						dtG01.RootTable.Columns["TotalNumOut"].Width=200;
					}
				}

				pbPercent1.Visible = false;
				// The button hides after one run, since no zero-zero rows remain to remove.
				btRemoveNumStockZero.Visible = false;
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Copies the whole grid's clip text to the clipboard by putting it in tbCopy, selecting it
		/// and calling TextBox.Copy; tbCopy's previous text is overwritten.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			tbCopy.Text = dtG01.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();
		}

		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			// Both a row and a current column are required, because the column's DataMember
			// selects the cell in the current row.
			if (dtG01.RowCount > 0 && dtG01.CurrentColumn != null)
			{
				// Trailing spaces are trimmed from the cell's display text before copying.
				tbCopy.Text=dtG01.GetRow(dtG01.Row).Cells[dtG01.CurrentColumn.DataMember].Text.TrimEnd();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else
			{
				// Shown when the grid is empty or no cell column is current.
				MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !","Error!",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			// Clearing first makes the result exactly the rows 0..RowCount-1, with no duplicates
			// from an earlier selection.
			dtG01.SelectedItems.Clear();
			for (int i=0; i < dtG01.RowCount;i++)
			{
				dtG01.SelectedItems.Add(i);
			}
		}

		/// <summary>
		/// Disposes the designer components container only on an explicit dispose, then always lets
		/// the base Form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

	}
}
