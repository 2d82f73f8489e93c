/*
 * Covers the buy list form's printing, numbering, input and grid display. Printing copies the
 * branch and buy numbers of the selected grid rows into a BuyPrint, with options from an
 * fBuyPrintSelect dialog. The numbering method asks the CPay table for the next number in the
 * current branch. The key handlers filter typed characters and chain focus between filter fields
 * on Enter, and MakeTrueValue trims and normalizes the same fields. The row formatter reads each
 * record's values and sets cell captions and colours, with cancelled rows taking precedence. A
 * selection change refreshes the detail view unless m_bOnSelectAllRows is set.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Excel;

namespace ZenviTra
{
	public partial class fBuyDetail : System.Windows.Forms.Form
	{
		private void btPrint_Click(object sender, System.EventArgs e)
		{
			// Without at least one selected row the dialog is never opened, and a warning box is
			// shown instead.
			if(dtGBuy.SelectedItems.Count>0)
			{
				// Print selected.
				fBuyPrintSelect f = new fBuyPrintSelect();
				f.myClass = myClass;
				f.lLoginONumber = lLoginONumber;
				if(f.ShowDialog()==DialogResult.OK)
				{
					// The BuyPrint gets its options from the dialog only after the dialog returns
					// OK, so a cancelled dialog prints nothing.
					BuyPrint buyPrint = new BuyPrint();
					buyPrint.myClass = myClass;
					buyPrint.iPrintType = f.iPrintType;
					buyPrint.iPaperSize = f.iPaperSize;
					buyPrint.iPrintSetType = f.cbPrintSetType.SelectedIndex;
					buyPrint.bPrintSerialNumber = f.bPrintSerialNumber;

					// The running counters and the product set flag start at zero or false before
					// each Print call.
					buyPrint.iCountBuy = 0;
					buyPrint.iCountLine = 0;
					buyPrint.iCountPage = 0;
					buyPrint.iCountItem = 0;
					buyPrint.dTotalUnit = 0;
					buyPrint.bHaveProductSet = false;

					// Both arrays are sized to the selection count and filled at the same index.
					// Entry i of lBranchNumberArray and lBuyNumberArray therefore describes the
					// same selected row.
					buyPrint.lBranchNumberArray = new long[dtGBuy.SelectedItems.Count];			
					buyPrint.lBuyNumberArray = new long[dtGBuy.SelectedItems.Count];
					for(int i=0;i<dtGBuy.SelectedItems.Count;i++) 
					{
						// Each selected item is resolved to its grid row through Position, and the
						// cell values are read from that row.
						buyPrint.lBranchNumberArray[i] = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[i].Position).Cells["BranchNumber"].Value);
						buyPrint.lBuyNumberArray[i] = Convert.ToInt32(dtGBuy.GetRow(dtGBuy.SelectedItems[i].Position).Cells["BuyNumber"].Value);
					}

					buyPrint.m_strPrinterName = f.cbPrinter.Text;
					buyPrint.m_bPrintPreview = f.cbPrintPreview.Checked;
					buyPrint.Print();
				}
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการที่ต้องการ พิมพ์ ก่อนกดปุ่ม Print(พิมพ์)",
					"Guide message",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// Returns one more than the highest CPayNumber stored for myClass.BranchNumber, or 1 when
		/// the branch has no rows and MAX yields NULL. For example, a stored maximum of 41 gives
		/// 42.
		/// </summary>
		private int GetMaxCPayNumber()
		{
			int iNumber = 1;
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			myConnection.Open();
			myCommand.CommandText = "SELECT MAX(CPayNumber) FROM CPay WHERE BranchNumber = @BranchNumber";
			myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
			SqlDataReader myReader = myCommand.ExecuteReader();
			while(myReader.Read())
			{
				// A NULL from MAX leaves iNumber at its starting value of 1.
				if(!myReader.IsDBNull(0))
				{
					iNumber = 1+myReader.GetInt32(0);
				}
			}
			myReader.Close();
			myConnection.Close();
			return iNumber;
		}
		private void tbBuyNumber_Enter(object sender, System.EventArgs e)
		{
			tbBuyNumber.SelectAll();
		}

		/// <summary>
		/// A character that myClass.CheckNumber rejects is marked handled, so it never reaches the
		/// text box.
		/// </summary>
		private void tbBuyNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckNumber(e.KeyChar)==false)
			{
				e.Handled = true;
			}
			// The Enter check does not depend on the number check, so Enter moves focus to
			// tbDocNumber whether or not the key was suppressed.
			if(e.KeyChar=='\r')
			{
				tbDocNumber.Focus();
			}
		}

		/// <summary>
		/// An empty buy number becomes "0"; otherwise the text is re-parsed to strip leading zeros,
		/// e.g. "007" becomes "7", and text that is not an Int32 becomes "0".
		/// </summary>
		private void tbBuyNumber_Leave(object sender, System.EventArgs e)
		{
			if(tbBuyNumber.Text=="")
			{
				tbBuyNumber.Text = "0";
			}
			else
				tbBuyNumber.Text = int.TryParse(tbBuyNumber.Text, out int iValue) ? iValue.ToString() : "0";
		}
		/// <summary>
		/// Trims trailing whitespace from the text filter fields and normalizes tbBuyNumber the
		/// same way its Leave handler does. For example, "  12" becomes "12" and "abc" becomes "0".
		/// </summary>
		private void MakeTrueValue()
		{
			tbBillNumber.Text = tbBillNumber.Text.TrimEnd();
			tbComment.Text = tbComment.Text.TrimEnd();
			tbSupplierName.Text = tbSupplierName.Text.TrimEnd();
			tbSupplierTel.Text = tbSupplierTel.Text.TrimEnd();
			tbSupplierMobile.Text = tbSupplierMobile.Text.TrimEnd();
			tbSupplierAddress.Text = tbSupplierAddress.Text.TrimEnd();
			tbProductName.Text = tbProductName.Text.TrimEnd();
			tbProductCode.Text = tbProductCode.Text.TrimEnd();
			tbSerialNumber.Text = tbSerialNumber.Text.TrimEnd();
			tbServiceName.Text = tbServiceName.Text.TrimEnd();
			if(tbBuyNumber.Text=="")
			{
				tbBuyNumber.Text = "0";
			}
			else
				tbBuyNumber.Text = int.TryParse(tbBuyNumber.Text, out int iValue) ? iValue.ToString() : "0";
			
			// Start Date & End Date Adjust
			if(dpStartDate.Focused==true)
			{
				btSearch.Focus();
				dpStartDate.Focus();
			}
			else if(dpEndDate.Focused==true)
			{
				btSearch.Focus();
				dpEndDate.Focus();
			}
		}


		/// <summary>
		/// Enter switches to the supplier tab before focusing tbSupplierName, since a control on a
		/// tab that is not selected cannot take focus.
		/// </summary>
		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				tabControl1.SelectedTab = ConditionSupplier;
				tbSupplierName.Focus();
			}
		}

		private void tbProductName_Enter(object sender, System.EventArgs e)
		{
			tbProductName.SelectAll();
		}

		private void tbProductName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The same pattern as the buy number field, but filtered through myClass.CheckString;
			// Enter moves focus on to tbProductCode.
			if(myClass.CheckString(e.KeyChar)==false)
			{
				e.Handled = true;
			}
			if(e.KeyChar=='\r')
			{
				tbProductCode.Focus();
			}
		}

		private void tbSerialNumber_Enter(object sender, System.EventArgs e)
		{
			tbSerialNumber.SelectAll();
		}

		private void tbSerialNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(myClass.CheckString(e.KeyChar)==false)
			{
				e.Handled = true;
			}
			// Enter leaves the serial number field for the service tab and places the cursor in
			// tbServiceName.
			if(e.KeyChar=='\r')
			{
				tabControl1.SelectedTab = ConditionService;
				tbServiceName.Focus();
			}
		}

		private void tbSupplierName_Enter(object sender, System.EventArgs e)
		{
			tbSupplierName.SelectAll();
		}
		/// <summary>
		/// Only record rows are formatted; any other row type returns untouched. Each value is read
		/// once from the row's cells, and the Status value is read from the dataset instead.
		/// </summary>
		private void dtGBuy_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if(e.Row.RowType==RowType.Record)
			{
				long lPaid,lVatType,lStatus;
				decimal dPriceBV;
				decimal dTotalPrice;
				long lCredit;
				decimal dMoney;
				decimal dDCPercent;
				decimal dDCCash;
				decimal dPercentVAT;
				long lPayType;
				long lHiddenCostType;
				decimal dHiddenCost;
				decimal dHiddenDiscount;
				DateTime dtBuy,dtBuyTax;
				bool bApprove;
				dtBuy = Convert.ToDateTime(e.Row.Cells["DateTime"].Value);
				dtBuyTax = Convert.ToDateTime(e.Row.Cells["DateTimeTax"].Value);
				bApprove = false;
				lPaid = Convert.ToInt32(e.Row.Cells["Paid"].Value);
				lPayType = Convert.ToInt32(e.Row.Cells["PayType"].Value);
				lVatType = Convert.ToInt32(e.Row.Cells["VatType"].Value);
				dPriceBV = Convert.ToDecimal(e.Row.Cells["PriceBV"].Value);
				dTotalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
				lCredit = Convert.ToInt32(e.Row.Cells["Credit"].Value);
				dMoney = Convert.ToDecimal(e.Row.Cells["Money"].Value);
				dDCPercent = Convert.ToDecimal(e.Row.Cells["DCPercent"].Value);
				dDCCash = Convert.ToDecimal(e.Row.Cells["DCCash"].Value);
				dPercentVAT = Convert.ToDecimal(e.Row.Cells["PercentVAT"].Value);
				lHiddenCostType = Convert.ToInt32(e.Row.Cells["HiddenCostType"].Value);
				dHiddenCost = Convert.ToDecimal(e.Row.Cells["HiddenCost"].Value);
				dHiddenDiscount = Convert.ToDecimal(e.Row.Cells["HiddenDiscount"].Value);
				bApprove = Convert.ToBoolean(e.Row.Cells["Approve"].Value);
				// Paid gets one caption for zero and another for any other value.
				if(lPaid==0)
				{
					e.Row.Cells["Paid"].Text = "ยังชำระไม่ครบ";
				}
				else
				{
					e.Row.Cells["Paid"].Text = "ชำระแล้ว";
				}
				// PayType values above zero are turned into text by myClass.GetBuyPayTypeString;
				// zero or negative values show an empty cell.
				if(lPayType>0)
				{
					e.Row.Cells["PayType"].Text = myClass.GetBuyPayTypeString((int)lPayType);
				}
				else
				{
					e.Row.Cells["PayType"].Text = "";
				}
				if(lVatType==0)
				{
					e.Row.Cells["VatType"].Text = "แยกนอก";
				}
				else
				{
					e.Row.Cells["VatType"].Text = "รวมใน";
				}
				// Status is read from BuyDataSet's Buy table at the grid row's RowIndex, so the
				// table's row order must match the grid's. A non-null Status marks the buy as
				// cancelled and is the only case in which the Status caption is set.
				if(BuyDataSet.Tables["Buy"].Rows[e.Row.RowIndex]["Status"] is System.DBNull)
				{
					lStatus = 0;
				}
				else
				{
					lStatus = 1;
					e.Row.Cells["Status"].Text = "ยกเลิก";
				}
				// Only HiddenCostType values 0, 1 and 2 get a caption; any other value keeps its
				// existing text.
				if(lHiddenCostType==0)
				{
					e.Row.Cells["HiddenCostType"].Text = "เฉลี่ยตามราคาซื้อ";
				}
				else if(lHiddenCostType==1)
				{
					e.Row.Cells["HiddenCostType"].Text = "เฉลี่ยตามจำนวน";
				}
				else if(lHiddenCostType==2)
				{
					e.Row.Cells["HiddenCostType"].Text = "เฉลี่ยตามน้ำหนักรวมบรรจุภัณฑ์";
				}
				// Cancelled rows get the cancel colours, and the yellow unpaid background applies
				// only to rows that are not cancelled.
				if(lStatus==1)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = myClass.ColorCancelFore;
					fs.BackColor = myClass.ColorCancelBack;
					e.Row.RowStyle = fs;
				}
				else if(lPaid==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.BackColor = Color.Yellow;
					e.Row.RowStyle = fs;
				}
				// A zero value gets ColorZeroFore even on a cancelled row. Non-zero values are set
				// to black only when the row is not cancelled, so cancelled rows keep the row
				// style's fore colour. The same rule is repeated for each numeric column below.
				if(dPriceBV==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["PriceBV"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["PriceBV"].FormatStyle = fs;
					}
				}
				if(dTotalPrice==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["TotalPrice"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["TotalPrice"].FormatStyle = fs;
					}
				}
				if(lCredit==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["Credit"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["Credit"].FormatStyle = fs;
					}
				}
				if(dMoney==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["Money"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["Money"].FormatStyle = fs;
					}
				}
				if(dDCPercent==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["DCPercent"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["DCPercent"].FormatStyle = fs;
					}
				}
				if(dDCCash==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["DCCash"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["DCCash"].FormatStyle = fs;
					}
				}
				if(dPercentVAT==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["PercentVAT"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["PercentVAT"].FormatStyle = fs;
					}
				}
				if(dHiddenCost==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["HiddenCost"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["HiddenCost"].FormatStyle = fs;
					}
				}
				if(dHiddenDiscount==0)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = this.ColorZeroFore;
					e.Row.Cells["HiddenDiscount"].FormatStyle = fs;
				}
				else
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.ForeColor = Color.Black;
						e.Row.Cells["HiddenDiscount"].FormatStyle = fs;
					}
				}
				// The tax date turns red when its month or year differs from the buy date. For
				// example, a buy on 31 Jan with a tax date of 1 Feb is red, while 1 Jan and 31 Jan
				// of the same year stay black.
				if(dtBuy.Year!=dtBuyTax.Year || dtBuy.Month!=dtBuyTax.Month)
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = Color.Red;
					e.Row.Cells["DateTimeTax"].FormatStyle = fs;
				}
				else
				{
					GridEXFormatStyle fs = new GridEXFormatStyle();
					fs.ForeColor = Color.Black;
					e.Row.Cells["DateTimeTax"].FormatStyle = fs;
				}
				// The approval background is set only when the row is approved and not cancelled.
				if(bApprove)
				{
					if(lStatus!=1)
					{
						GridEXFormatStyle fs = new GridEXFormatStyle();
						fs.BackColor = myClass.ColorApprove;
						e.Row.Cells["Approve"].FormatStyle = fs;
					}
				}
			}
		}

		private void dtGBuy_SelectionChanged(object sender, System.EventArgs e)
		{
			// While m_bOnSelectAllRows is true, selection changes do not call ViewBuyDetail.
			if(m_bOnSelectAllRows==false)
			{
				ViewBuyDetail();
			}
		}
	}
}
