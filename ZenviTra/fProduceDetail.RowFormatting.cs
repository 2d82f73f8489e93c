/*
 * Formats rows of the produce grid, copies the current cell of whichever grid has focus to the
 * clipboard, and disposes the form's components. The row handler looks up each record's Status in
 * the "Produce" table of ProduceDataSet by the grid row's RowIndex, so it relies on grid rows and
 * table rows having the same positions. Cancelled rows take the cancel colours from myClass. Zero
 * cost cells take ColorZeroFore whatever the status. The copy handler tests seven grids in a fixed
 * order and copies through the tbCopy text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Janus.Windows.GridEX;
using Excel = Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	public partial class fProduceDetail : System.Windows.Forms.Form
	{
		/// <summary>
		/// Only record rows are styled; any other row type returns untouched.
		/// </summary>
		private void dtGProduce_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if(e.Row.RowType == RowType.Record) 
			{
				long myStatus = 0;
				decimal myCostBV = 0;
				decimal myCostAV = 0;
				// A cost that converts to 0 takes the zero branches below.
				myCostBV = Convert.ToDecimal(e.Row.Cells["CostBV"].Value);
				myCostAV = Convert.ToDecimal(e.Row.Cells["CostAV"].Value);

				// Cancel Data 
				if (ProduceDataSet.Tables["Produce"].Rows[e.Row.RowIndex].IsNull("Status"))
				{
					myStatus = 0;
				}
				else
				{
					// Any non-null Status counts as cancelled, whatever its value, and the cell's
					// display text is replaced with a fixed label.
					myStatus = 1;
					e.Row.Cells["Status"].Text = "ยกเลิก";
				}

				if (myStatus == 1)
				{
					Janus.Windows.GridEX.GridEXFormatStyle formatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					formatStyle.ForeColor = this.myClass.ColorCancelFore;
					formatStyle.BackColor = this.myClass.ColorCancelBack;
					// The row style sets the base colours; the cell styles set below override them
					// for their own cells.
					e.Row.RowStyle = formatStyle;
				}

				// Cost Before Value = 0
				if (myCostBV == 0) 
				{
					// A zero cost gets the zero colour even in a cancelled row, so it stands out
					// from the cancel foreground there.
					Janus.Windows.GridEX.GridEXFormatStyle FormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					FormatStyle.ForeColor = ColorZeroFore;
					e.Row.Cells["CostBV"].FormatStyle = FormatStyle;
				}
				else
				{
					// A non-zero cost in a cancelled row gets no cell style and keeps the cancel
					// colours. For example, CostBV 12.5 with a null Status turns black, while
					// CostBV 12.5 with Status set shows ColorCancelFore.
					if (myStatus != 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle FormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
						FormatStyle.ForeColor = Color.Black;
						e.Row.Cells["CostBV"].FormatStyle = FormatStyle;
					}
				}

				// Cost After Value = 0
				if (myCostAV == 0) 
				{
					// CostAV follows the same rules as CostBV.
					Janus.Windows.GridEX.GridEXFormatStyle FormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
					FormatStyle.ForeColor = ColorZeroFore ;
					e.Row.Cells["CostAV"].FormatStyle = FormatStyle;
				}
				else
				{
					if (myStatus != 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle FormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
						FormatStyle.ForeColor = Color.Black;
						e.Row.Cells["CostAV"].FormatStyle = FormatStyle;
					}
				}
			}
		}

		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			// Only the first focused grid in this chain is copied. If no listed grid has focus,
			// the click does nothing and shows no message.
			if (dtGProduce.Focused == true)
			{
				if (dtGProduce.RowCount > 0 && dtGProduce.CurrentColumn != null)
				{
					#region Copy
					// Takes the display Text of the current column in the current row, with
					// trailing whitespace trimmed. Selecting it all in tbCopy lets Copy place
					// exactly that text on the clipboard.
					this.tbCopy.Text = 
						this.dtGProduce.GetRow(dtGProduce.Row).Cells[dtGProduce.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					// Shown when the focused grid has no rows or no current column.
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (dtGFinishProduct.Focused == true)
			{
				// Same steps as for the produce grid, applied to this grid.
				if (dtGFinishProduct.RowCount > 0 && dtGFinishProduct.CurrentColumn != null)
				{
					#region Copy
					this.tbCopy.Text = 
						this.dtGFinishProduct.GetRow(dtGFinishProduct.Row).Cells[dtGFinishProduct.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (dtGFinishProductSN.Focused == true)
			{
				if (dtGFinishProductSN.RowCount > 0 && dtGFinishProductSN.CurrentColumn != null)
				{
					#region Copy
					this.tbCopy.Text = 
						this.dtGFinishProductSN.GetRow(dtGFinishProductSN.Row).Cells[dtGFinishProductSN.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (dtGFinishProductExpire.Focused == true)
			{
				if (this.dtGFinishProductExpire.RowCount > 0 && this.dtGFinishProductExpire.CurrentColumn != null)
				{
					#region Copy
					this.tbCopy.Text = 
						this.dtGFinishProductExpire.GetRow(dtGFinishProductExpire.Row).Cells[dtGFinishProductExpire.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (dtGRawMaterial.Focused == true)
			{
				if (dtGRawMaterial.RowCount > 0 && dtGRawMaterial.CurrentColumn != null)
				{
					#region Copy
					this.tbCopy.Text = 
						this.dtGRawMaterial.GetRow(dtGRawMaterial.Row).Cells[dtGRawMaterial.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (dtGRawMaterialSN.Focused == true)
			{
				if (dtGRawMaterialSN.RowCount > 0 && dtGRawMaterialSN.CurrentColumn != null)
				{
					#region Copy
					this.tbCopy.Text = 
						this.dtGRawMaterialSN.GetRow(dtGRawMaterialSN.Row).Cells[dtGRawMaterialSN.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (dtGRawMaterialExpire.Focused == true)
			{
				// This is the last grid tested.
				if (dtGRawMaterialExpire.RowCount > 0 && dtGRawMaterialExpire.CurrentColumn != null)
				{
					#region Copy
					this.tbCopy.Text = 
						this.dtGRawMaterialExpire.GetRow(dtGRawMaterialExpire.Row).Cells[dtGRawMaterialExpire.CurrentColumn.DataMember].Text.TrimEnd();
					this.tbCopy.SelectAll();
					this.tbCopy.Copy();
					#endregion
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
