/*
 * Prints gate cards for the sale selected in the sell grid, and handles a few grid and tab events
 * on the sale detail form. btPrintGatePassClick reads the branch, sale number and date once from
 * the current dtGSell row. It copies each row of dtGGateCardCode into a "GateCard" table,
 * repeating those sale values on every row, and hands the DataSet and myClass to GateCardPrint.
 * ctCopyCell_Click puts the current cell text of whichever checked grid has focus on the clipboard
 * through tbCopy. Enter on cbApprove moves focus onward, and the coupon tab title follows the
 * coupon grid's row count.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.Resources;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fSellDetail.
	/// </summary>
	public partial class fSellDetail : System.Windows.Forms.Form
	{
#region "Print GateCard"
		/// <summary>
		/// Builds an in-memory table with one row per gate card and passes it to GateCardPrint.
		/// When the card grid has no rows, nothing is printed and an error box is shown instead.
		/// </summary>
		private void btPrintGatePassClick()
		{
			//*** ตัวแปร
			if (dtGGateCardCode.RowCount > 0)
			{
				DataSet ds=new DataSet();
				long lBranchNo=0,lSellNo=0;
				DateTime dSellDate=DateTime.Now;
				long lGateID;
				string sGateName,sCardCode;

				DataColumn myDataColumn = null;
				DataRow myDataRow = null;

				// The code below indexes the table name "GateCard" and these six column names as
				// strings. GateCardPrint receives them through GateCardDataSet, so renaming one
				// changes what it gets.
				DataTable myDataTable = new DataTable("GateCard");

				ds.Tables.Add(myDataTable);
				//******************************
				myDataColumn = new DataColumn(); 
				myDataColumn.DataType= System.Type.GetType("System.Int32");
				myDataColumn.ColumnName = "GateID";
				myDataTable.Columns.Add(myDataColumn);
				//******************************
				myDataColumn = new DataColumn(); 
				myDataColumn.DataType= System.Type.GetType("System.String");
				myDataColumn.ColumnName = "GateName";
				myDataTable.Columns.Add(myDataColumn);
				//******************************
				myDataColumn = new DataColumn(); 
				myDataColumn.DataType= System.Type.GetType("System.Int32");
				myDataColumn.ColumnName = "SellBranchNumber";
				myDataTable.Columns.Add(myDataColumn);
				//******************************
				myDataColumn = new DataColumn(); 
				myDataColumn.DataType= System.Type.GetType("System.Int32");
				myDataColumn.ColumnName = "SellID";
				myDataTable.Columns.Add(myDataColumn);				
				//*******************************
				myDataColumn = new DataColumn();
				myDataColumn.DataType= System.Type.GetType("System.DateTime");
				myDataColumn.ColumnName = "SellDocDate";
				myDataTable.Columns.Add(myDataColumn); 
				//*******************************
				myDataColumn = new DataColumn(); 
				myDataColumn.DataType= System.Type.GetType("System.String");
				myDataColumn.ColumnName = "CardCode";
				myDataTable.Columns.Add(myDataColumn);

				// The sale values come from the current dtGSell row, not from the card grid, so
				// every card row carries the same branch, sale number and date.
				lBranchNo=Convert.ToInt32(dtGSell.GetRow(dtGSell.Row).Cells["BranchNumber"].Value);
				lSellNo=Convert.ToInt32(dtGSell.GetRow(dtGSell.Row).Cells["SellNumber"].Value);
				dSellDate=Convert.ToDateTime(dtGSell.GetRow(dtGSell.Row).Cells["DateTime"].Value);

				// Walks every card row by index, so three card rows give three GateCard rows, all
				// with the same SellID and SellDocDate.
				for (int i=0; i<dtGGateCardCode.RowCount; i++)
				{
					lGateID=Convert.ToInt32(dtGGateCardCode.GetRow(i).Cells["GateID"].Value);
					// TrimEnd removes trailing spaces from the grid values before they are stored
					// for printing.
					sGateName=Convert.ToString(dtGGateCardCode.GetRow(i).Cells["GateName"].Value).TrimEnd();
					sCardCode=Convert.ToString(dtGGateCardCode.GetRow(i).Cells["CardCode"].Value).TrimEnd();

					myDataRow =ds.Tables["GateCard"].NewRow();
					myDataRow["GateID"]=lGateID;
					myDataRow["GateName"]=sGateName;
					myDataRow["SellBranchNumber"]=lBranchNo;
					myDataRow["SellID"]=lSellNo;
					myDataRow["SellDocDate"]=dSellDate;
					myDataRow["CardCode"]=sCardCode;
					ds.Tables["GateCard"].Rows.Add(myDataRow);
				}

				// Both myClass and GateCardDataSet are set before Print is called, so the printer
				// has the data table when it runs.
				GateCardPrint gcImp= new GateCardPrint();
				gcImp.myClass=myClass;
				gcImp.GateCardDataSet=ds;
				gcImp.Print();
			}
			else
			{
				MessageBox.Show("ไม่สามารถพิมพ์บัตรผ่านประตูได้ เนื่องจากไม่มีรายการบัตรในใบขายนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
#endregion		
		
#region "DataGrid Event"
		/// <summary>
		/// Tests the six grids in a fixed order and acts only on the first one that has focus. If
		/// none of them has focus, nothing happens. Each branch needs at least one row and a
		/// current column, or it shows an error asking the user to click a cell first.
		/// </summary>
		private void ctCopyCell_Click(object sender, System.EventArgs e)
		{
			//*****************
			if (dtGSell.Focused)
			{
				if ((dtGSell.RowCount>0) && (dtGSell.CurrentColumn!=null))
				{
					// Looks up the cell by the current column's DataMember and takes its displayed
					// Text, not its Value. SelectAll followed by Copy then puts that trimmed text
					// on the clipboard.
					tbCopy.Text=dtGSell.GetRow(dtGSell.Row).Cells[dtGSell.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//**********************
			else if (dtGProduct.Focused)
			{
				if ((dtGProduct.RowCount>0) && (dtGProduct.CurrentColumn!=null))
				{
					tbCopy.Text=dtGProduct.GetRow(dtGProduct.Row).Cells[dtGProduct.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//***************
			else if (dtGProductSet.Focused)
			{
				if ((dtGProductSet.RowCount>0) && (dtGProductSet.CurrentColumn!=null))
				{
					tbCopy.Text=dtGProductSet.GetRow(dtGProductSet.Row).Cells[dtGProductSet.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//*******************
			else if (dtGSellPMT.Focused)
			{
				if ((dtGSellPMT.RowCount>0) && (dtGSellPMT.CurrentColumn!=null))
				{
					tbCopy.Text=dtGSellPMT.GetRow(dtGSellPMT.Row).Cells[dtGSellPMT.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//********************
			else if (dtGSN.Focused)
			{
				if ((dtGSN.RowCount>0) && (dtGSN.CurrentColumn!=null))
				{
					tbCopy.Text=dtGSN.GetRow(dtGSN.Row).Cells[dtGSN.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//********************
			else if (dtGGateCardCode.Focused)
			{
				if ((dtGGateCardCode.RowCount>0) && (dtGGateCardCode.CurrentColumn!=null))
				{
					tbCopy.Text=dtGGateCardCode.GetRow(dtGGateCardCode.Row).Cells[dtGGateCardCode.CurrentColumn.DataMember].Text.TrimEnd();
					tbCopy.SelectAll();
					tbCopy.Copy();
				}
				else
				{
					MessageBox.Show("กรุณาคลิ๊กที่ Cell ก่อนที่จะใช้คำสั่งนี้ !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//*****************
		}

		/// <summary>
		/// Enter moves focus to cbStatus when it is enabled, and otherwise skips to
		/// cbShowDiscountValue, so keyboard entry never stops on a disabled status box.
		/// </summary>
		private void cbApprove_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar=='\r')
			{
				if (cbStatus.Enabled)
				{
					cbStatus.Focus();
				}
				else
				{
					cbShowDiscountValue.Focus();
				}
			}
		}

		/// <summary>
		/// Runs whenever the coupon grid's row count changes, so the tab caption always shows
		/// whether the sale has any coupon rows.
		/// </summary>
		private void dtGSellCoupon_RowCountChanged(object sender, System.EventArgs e)
		{
			//******************
			if (dtGSellCoupon.RowCount>0)
			{
				tabPageCoupon.Text="Have Coupon";
			}
			else
			{
				tabPageCoupon.Text="No Coupon";
			}
			//*****************
		}
#endregion
	}
}
