/*
 * Collects one cheque payment in a modal dialog and writes it into the parent form's Cheque table.
 * Depending on iMode, it either adds a row or overwrites the row under the parent grid's cursor.
 * On load, a bank list is read from BFI with a placeholder of number 0 at the top, and edit mode
 * then selects the caller's bank. The two money boxes filter keys through the shared helper and
 * reformat both boxes on leave. Each change to tbMoney recomputes the remaining amount from the
 * text the caller puts in lbTotalRemainPay. OK validates amounts, bank, cheque number and
 * duplicates before touching the parent table, while Escape or Cancel closes the form without
 * writing anything.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Cheque payment to a supplier in fPayMoney: iMode 0 adds a row to fParent.ChequeDataSet,
	/// 1 edits the current row of fParent.dtGCheque. The cheque itself (CPay/CPayDetail) is written
	/// when the bill's payment is saved (fBuy.SavePayData).
	/// </summary>
	public partial class fCPayAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// 0 adds a new cheque row to the parent, 1 edits the selected one.
		/// </summary>
		public int iMode = 0;
		public fPayMoney fParent;
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// Set by the caller in edit mode and kept in step with cbBFI after load.
		/// </summary>
		public long lBFINumber = 0;
		public long lBranchNumber = 0;
		public long lSupplierNumber = 0;
		public string strSupplierName = "";
		public bool iFromBuy = false;
		public long lBuyNumber = 0;

		/// <summary>
		/// Name of the placeholder row inserted at index 0 with BFINumber 0. OKClick rejects index
		/// 0, so the placeholder can never be saved as a bank.
		/// </summary>
		public const string tBFIName = "ไม่ระบุสถาบันการเงิน";
		public System.Data.DataSet BFIDataSet = new DataSet();
		/// <summary>
		/// Stays false during load so the change handler ignores the selection changes raised by
		/// binding and by SelectedIndex = 0. Without it, lBFINumber would be overwritten with 0
		/// before edit mode reads it.
		/// </summary>
		private bool m_bDocbBFI_SelectedIndexChanged = false;

		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label lbTotalRemainPay;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox cbBFI;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox tbBFIBranchName;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox tbChequeNumber;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox tbChequeMoney;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.DateTimePicker dpChequeDate;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox tbPayName;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox tbAccountNumber;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox tbAccountName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker dpPayDate;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox tbMoney;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbRemainPay;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fCPayAddEdit()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void fCPayAddEdit_Load(object sender, System.EventArgs e)
		{
			SqlConnection cnSql = new SqlConnection(myClass.ConnectionString);
			SqlCommand cmSql = cnSql.CreateCommand();
			SqlDataAdapter cmAdapter;
			DataRow rowBFI;
			decimal dMoney = 0;

			this.Cursor = Cursors.WaitCursor;
			try
			{
				cnSql.Open();
				cmSql.CommandText = "SELECT BFI.BFINumber,RTRIM(BFI.Name) AS 'Name' FROM BFI WHERE BFI.Status IS NULL ORDER BY BFI.Name ASC";
				cmAdapter = new SqlDataAdapter(cmSql);
				// Fill appends, so clearing first keeps the table holding only this query's banks.
				BFIDataSet.Clear();
				cmAdapter.Fill(BFIDataSet, "BFI");
				cmAdapter.Dispose();

				// The placeholder is inserted after the fill at position 0, so it sits above the
				// name-ordered banks.
				rowBFI = BFIDataSet.Tables["BFI"].NewRow();
				rowBFI["BFINumber"] = 0;
				rowBFI["Name"] = tBFIName;
				BFIDataSet.Tables["BFI"].Rows.InsertAt(rowBFI, 0);

				cbBFI.ValueMember = "BFINumber";
				cbBFI.DisplayMember = "Name";
				cbBFI.DataSource = BFIDataSet.Tables["BFI"];
				cbBFI.SelectedIndex = 0;
			}
			catch (Exception e2)
			{
				MessageBox.Show(e2.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Runs after the catch as well, so the connection is closed even when the bank query
			// failed.
			cnSql.Close();
			this.Cursor = Cursors.Default;

			// Add mode starts both dates at now and both amounts at 0 in the shared decimals
			// format. Edit mode keeps the values the caller filled in and only relabels and
			// reselects the bank.
			if (iMode == 0)
			{
				dpPayDate.Value = DateTime.Now;
				dpChequeDate.Value = DateTime.Now;
				tbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
				tbChequeMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
			}
			else if (iMode == 1)
			{
				btOK.Text = "&OK (แก้ไข)";
				this.Text = "Cheque Pay Edit (แก้ไขข้อมูลการจ่ายเช็ค)";
				cbBFI.SelectedValue = (int)lBFINumber;
			}
			ShowRemainPay();
			// From here on, user picks in cbBFI update lBFINumber.
			m_bDocbBFI_SelectedIndexChanged = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Compares the raw key code in WParam, so Escape closes the form whatever modifier is
			// held and whichever control has focus.
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void cbBFI_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bDocbBFI_SelectedIndexChanged)
			{
				lBFINumber = Convert.ToInt32(cbBFI.SelectedValue);
			}
		}

		private void tbChequeMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Keys that CheckMoney rejects for the current text and selection are swallowed. Enter
			// still moves on, giving the chain cheque amount, then paid amount, then OK.
			if (myClass.CheckMoney(e.KeyChar, tbChequeMoney.Text, tbChequeMoney.SelectionStart, tbChequeMoney.SelectionLength) == false)
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				tbMoney.Focus();
			}
		}

		private void tbChequeMoney_Leave(object sender, System.EventArgs e)
		{
			MakeTrueValue();
		}

		private void tbMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				btOK.Focus();
			}
		}

		private void tbMoney_Leave(object sender, System.EventArgs e)
		{
			MakeTrueValue();
		}

		private void tbMoney_TextChanged(object sender, System.EventArgs e)
		{
			ShowRemainPay();
		}

		/// <summary>
		/// Text that Convert.ToDecimal cannot parse becomes 0 instead of throwing. For example, ""
		/// gives 0 and "12.5" gives 12.5.
		/// </summary>
		private static decimal ToMoney(string s)
		{
			try
			{
				return Convert.ToDecimal(s);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Rewrites both boxes in the canonical decimal format so the later Convert.ToDecimal calls
		/// in OKClick can parse them. Setting tbMoney.Text also fires TextChanged, which refreshes
		/// the remaining amount.
		/// </summary>
		private void MakeTrueValue()
		{
			tbChequeMoney.Text = ToMoney(tbChequeMoney.Text).ToString(myClass.GetDecimalPlacesFormatString());
			tbMoney.Text = ToMoney(tbMoney.Text).ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void ShowRemainPay()
		{
			// Remaining equals the total outstanding minus this payment. For example, 1,500.00
			// minus 400 shows 1,100.00. Nothing clamps the result here, so it can go negative
			// while typing, and OKClick blocks that case.
			decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			lbRemainPay.Text = (dTotalRemainPay - ToMoney(tbMoney.Text)).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			OKClick();
		}

		private void OKClick()
		{
			// bError stays true while every check passes. Each failed check sets it false, stores
			// one message and focuses the field. The two amount checks always run, and the later
			// checks run only if nothing has failed yet, so only the first failure is shown.
			bool bError = true;
			string tMessage = "";
			decimal dMoneyUse;
			decimal dTotalRemainPay;

			MakeTrueValue();
			dMoneyUse = Convert.ToDecimal(tbMoney.Text);
			dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			// For example, a total of 1,000 with a payment of 1,200 fails here. A payment of 600
			// against a cheque of 500 fails the next test instead.
			if (dMoneyUse > dTotalRemainPay)
			{
				bError = false;
				tMessage = "จำนวนเงินที่จ่าย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
				tbMoney.Focus();
			}
			else if (dMoneyUse > Convert.ToDecimal(tbChequeMoney.Text))
			{
				bError = false;
				tMessage = "จำนวนเงินที่จ่าย ต้องไม่มากกว่า จำนวนเงินในเช็ค !";
				tbMoney.Focus();
			}
			// Index 0 is the placeholder and -1 means nothing is selected, so both count as no
			// bank chosen.
			if (bError && cbBFI.SelectedIndex <= 0)
			{
				bError = false;
				tMessage = "กรุณาเลือกสถาบันการเงิน (ธนาคาร) OK!";
				cbBFI.Focus();
			}
			if (bError && tbChequeNumber.Text.Trim() == "")
			{
				bError = false;
				tMessage = "กรุณาป้อนเลขที่เช็ค ก่อนกดปุ่ม OK!";
				tbChequeNumber.Focus();
			}
			if (bError && Convert.ToDecimal(tbChequeMoney.Text) == 0)
			{
				bError = false;
				tMessage = "กรุณาป้อนจำนวนเงินที่ระบุในเช็ค ก่อนกดปุ่ม OK!";
				tbChequeMoney.Focus();
			}
			if (bError && dMoneyUse == 0)
			{
				bError = false;
				tMessage = "กรุณาป้อนจำนวนเงินที่จ่าย ก่อนกดปุ่ม OK!";
				tbMoney.Focus();
			}
			if (bError)
			{
				// the same cheque may not be entered twice in this payment
				DataTable tCheque = fParent.ChequeDataSet.Tables["Cheque"];
				// In edit mode the row being edited is skipped, so saving it unchanged is not a
				// duplicate. In add mode, -1 matches no row. The grid row index is used as the
				// table index, which assumes both keep the same order.
				int iEditIndex = (iMode == 1) ? fParent.dtGCheque.GetRow(fParent.dtGCheque.Row).RowIndex : -1;
				for (int i = 0; i < tCheque.Rows.Count; i++)
				{
					// A duplicate is the same bank number with the same trimmed cheque number. The
					// same number at a different bank is allowed.
					if (i != iEditIndex && Convert.ToInt32(tCheque.Rows[i]["BFINumber"]) == Convert.ToInt32(cbBFI.SelectedValue)
						&& Convert.ToString(tCheque.Rows[i]["ChequeNumber"]).TrimEnd() == tbChequeNumber.Text.Trim())
					{
						bError = false;
						tMessage = "เช็คเลขที่ " + tbChequeNumber.Text + " ซ้ำกับที่เพิ่งป้อนไป.\nไม่สามารถสั่งจ่ายซ้ำได้ !";
						tbChequeNumber.Focus();
						break;
					}
				}
			}
			if (bError)
			{
				DataRow rowNew;
				if (iMode == 0)
				{
					rowNew = fParent.ChequeDataSet.Tables["Cheque"].NewRow();
					rowNew["ID"] = 0;
					rowNew["BranchNumber"] = 0;	// 0 and 0: a new cheque to the saves (fBuyDetail's pay), which find an issued one by bank and number
				}
				else
				{
					// Edit mode overwrites the existing row in place, so it is not added again
					// below.
					rowNew = fParent.ChequeDataSet.Tables["Cheque"].Rows[fParent.dtGCheque.GetRow(fParent.dtGCheque.Row).RowIndex];
				}
				rowNew["MoneyPay"] = dMoneyUse;
				rowNew["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
				// The displayed bank name is stored next to its number.
				rowNew["BFIName"] = cbBFI.Text;
				rowNew["ChequeNumber"] = tbChequeNumber.Text.Trim();
				rowNew["ChequeMoney"] = Convert.ToDecimal(tbChequeMoney.Text);
				rowNew["ChequeDate"] = dpChequeDate.Value;
				rowNew["BFIBranchName"] = tbBFIBranchName.Text;
				rowNew["AccountNumber"] = tbAccountNumber.Text;
				rowNew["AccountName"] = tbAccountName.Text;
				rowNew["PayName"] = tbPayName.Text;
				rowNew["PayDate"] = dpPayDate.Value;
				if (iMode == 0)
				{
					fParent.ChequeDataSet.Tables["Cheque"].Rows.Add(rowNew);
				}
				// The item count is refreshed from the parent grid after the add or edit.
				fParent.lbNumberItemsCheque.Text = fParent.dtGCheque.RowCount.ToString() + " รายการ";
				fParent.dtGCheque.AutoSizeColumns();
				ShowRemainPay();
				// Setting DialogResult closes the modal form and returns OK to the caller.
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
