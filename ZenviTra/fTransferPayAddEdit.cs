/*
 * Collects one bank-transfer payment and writes it as a row into the parent fPayMoney's Transfer
 * table. Load fills the bank combo from the BFI table with a placeholder first row. It then either
 * zeroes the amounts for a new row or selects the stored bank and account type for an edit. The
 * two picker buttons fill the source-account labels and the destination fields from other dialogs.
 * Each amount box is reformatted on leave, and the payment amount drives the remaining-balance
 * label. OK validates in a fixed order, stops at the first problem and copies every field into the
 * row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Bank-transfer payment to a supplier in fPayMoney: from one of the shop's bank accounts
	/// (fBankAccount picker) to the supplier's account. iMode 0 adds a row to
	/// fParent.TransferDataSet, 1 edits the current row of fParent.dtGTransfer; TransferPay/
	/// TransferPayD are written when the bill's payment is saved (fBuy.SavePayData).
	/// </summary>
	public partial class fTransferPayAddEdit : System.Windows.Forms.Form
	{
		/// <summary>
		/// 0 makes OK add a new row; any other value makes OK overwrite the row under the parent
		/// grid's cursor.
		/// </summary>
		public int iMode = 0;
		/// <summary>
		/// Must be set before OK: the row is written into its TransferDataSet, and its item-count
		/// label and grid are refreshed.
		/// </summary>
		public fPayMoney fParent;
		public MyClass myClass;
		public long lLoginONumber = 0;
		/// <summary>
		/// The supplier's bank (ToBFINumber); kept in step with cbBFI after load.
		/// </summary>
		public long lBFINumber = 0;
		/// <summary>
		/// Passed to the destination-account picker together with lSupplierNumber and
		/// strSupplierName.
		/// </summary>
		public long lBranchNumber = 0;
		public long lSupplierNumber = 0;
		public string strSupplierName = "";
		/// <summary>
		/// The supplier account's type (index of myClass.m_strBankAccountType, -1 unknown).
		/// </summary>
		public int m_iAccountType = -1;

		/// <summary>
		/// Display text of the placeholder row with BFINumber 0, inserted at index 0 of the bank
		/// list; OK rejects that row by its index.
		/// </summary>
		public const string tBFIName = "ไม่ระบุสถาบันการเงิน";
		public System.Data.DataSet BFIDataSet = new DataSet();
		/// <summary>
		/// Stays false through Load, so binding the combo and selecting index 0 do not overwrite
		/// lBFINumber before the edit branch reads it; it is set true at the end of Load.
		/// </summary>
		private bool m_bDocbBFI_SelectedIndexChanged = false;

		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label lbTotalRemainPay;
		private System.Windows.Forms.Button btSelectAccount;
		public System.Windows.Forms.Label lbAccountID;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label lbBankName;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.Label lbBFIBranchName;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.Label lbAccountNumber;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.Label lbAccountName;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.Label lbAccountType;
		private System.Windows.Forms.Button btSelectToAccount;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.ComboBox cbBFI;
		private System.Windows.Forms.Label label9;
		public System.Windows.Forms.TextBox tbBFIBranchName;
		private System.Windows.Forms.Label label10;
		public System.Windows.Forms.TextBox tbAccountNumber;
		private System.Windows.Forms.Label label11;
		public System.Windows.Forms.TextBox tbAccountName;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cbAccountType;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.DateTimePicker dpPayDate;
		private System.Windows.Forms.Label label14;
		public System.Windows.Forms.TextBox tbTransferMoney;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.TextBox tbBankCharge;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.TextBox tbMoney;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbRemainPay;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		private System.ComponentModel.IContainer components = null;

		public fTransferPayAddEdit()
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

		private void fTransferPayAddEdit_Load(object sender, System.EventArgs e)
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
				// Only banks whose Status is NULL are listed, with names right-trimmed and sorted
				// by name.
				cmSql.CommandText = "SELECT BFI.BFINumber,RTRIM(BFI.Name) AS 'Name' FROM BFI WHERE BFI.Status IS NULL ORDER BY BFI.Name ASC";
				cmAdapter = new SqlDataAdapter(cmSql);
				// Clearing first means the fill does not add to rows already in the table.
				BFIDataSet.Clear();
				cmAdapter.Fill(BFIDataSet, "BFI");
				cmAdapter.Dispose();

				// The placeholder is inserted before binding so that it becomes index 0, which
				// Load selects for a new transfer and OK treats as no bank chosen.
				rowBFI = BFIDataSet.Tables["BFI"].NewRow();
				rowBFI["BFINumber"] = 0;
				rowBFI["Name"] = tBFIName;
				BFIDataSet.Tables["BFI"].Rows.InsertAt(rowBFI, 0);

				// ValueMember must be BFINumber so that SelectedValue can be set from a bank
				// number and read back as ToBFINumber on OK.
				cbBFI.ValueMember = "BFINumber";
				cbBFI.DisplayMember = "Name";
				cbBFI.DataSource = BFIDataSet.Tables["BFI"];
				cbBFI.SelectedIndex = 0;
			}
			catch (Exception e2)
			{
				MessageBox.Show(e2.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// The connection is closed whether or not the query failed, because the catch only
			// shows the message and carries on.
			cnSql.Close();
			this.Cursor = Cursors.Default;

			// Account types are added in the order of myClass.m_strBankAccountType, so a stored
			// type number is also the combo index.
			for (int E = 0; E < myClass.m_strBankAccountType.Length; E++)
			{
				cbAccountType.Items.Add(myClass.m_strBankAccountType[E]);
			}

			if (iMode == 0)
			{
				lbAccountID.Text = "0";
				dpPayDate.Value = DateTime.Now;
				// dMoney is still 0 here, so all three amounts start as zero in the shop's
				// decimal-place format.
				tbTransferMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
				tbBankCharge.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
				tbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
				cbAccountType.SelectedIndex = 0;
			}
			else if (iMode == 1)
			{
				btOK.Text = "&OK (แก้ไข)";
				this.Text = "Transfer Pay Edit (แก้ไขข้อมูลการโอนเงิน)";
				// Selects by bank number, not by index; the flag is still false, so this selection
				// does not write back to lBFINumber.
				cbBFI.SelectedValue = (int)lBFINumber;
				// A stored type outside the list falls back to the first type instead of throwing.
				cbAccountType.SelectedIndex = (m_iAccountType >= 0 && m_iAccountType < cbAccountType.Items.Count) ? m_iAccountType : 0;
			}
			// The remaining balance is worked out from lbTotalRemainPay, so the caller must fill
			// that label before showing the form.
			ShowRemainPay();
			m_bDocbBFI_SelectedIndexChanged = true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (msg.WParam.ToInt32() == (int)Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// The shop's account the money leaves from: picked from the bank-account list.
		/// </summary>
		private void btSelectAccount_Click(object sender, System.EventArgs e)
		{
			// iMode 1 opens the bank-account list as a picker; its chosen fields are read only
			// when it returns OK.
			fBankAccount f = new fBankAccount();
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.iMode = 1;
			if (f.ShowDialog() == DialogResult.OK)
			{
				lbAccountID.Text = f.m_lAccountID.ToString();
				lbBankName.Text = f.m_strBFIName;
				lbBFIBranchName.Text = f.m_strBFIBranchName;
				lbAccountNumber.Text = f.m_strAccountNumber;
				lbAccountName.Text = f.m_strAccountName;
				// A type index outside the list shows as blank text rather than throwing.
				lbAccountType.Text = (f.m_iAccountType >= 0 && f.m_iAccountType < myClass.m_strBankAccountType.Length) ? myClass.m_strBankAccountType[f.m_iAccountType] : "";
				tbTransferMoney.Focus();
			}
		}

		/// <summary>
		/// The supplier's account: picked from the accounts this supplier was paid to before.
		/// </summary>
		private void btSelectToAccount_Click(object sender, System.EventArgs e)
		{
			fTransferPaySelectToAccount f = new fTransferPaySelectToAccount();
			f.myClass = myClass;
			f.lLoginONumber = lLoginONumber;
			f.lSupplierNumber = lSupplierNumber;
			f.lBranchNumber = lBranchNumber;
			f.lbSupplierName.Text = strSupplierName;
			if (f.ShowDialog() == DialogResult.OK)
			{
				// After Load, a change of bank raises SelectedIndexChanged, which also updates
				// lBFINumber; the next line sets it either way.
				cbBFI.SelectedValue = (int)f.m_lBFINumber;
				lBFINumber = f.m_lBFINumber;
				tbBFIBranchName.Text = f.m_strBFIBranchName;
				tbAccountNumber.Text = f.m_strAccountNumber;
				tbAccountName.Text = f.m_strAccountName;
				// The picker's type is a long; it is range-checked against the combo before the
				// cast, and falls back to the first type.
				cbAccountType.SelectedIndex = (f.m_lAccountType >= 0 && f.m_lAccountType < cbAccountType.Items.Count) ? (int)f.m_lAccountType : 0;
			}
		}

		private void cbBFI_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_bDocbBFI_SelectedIndexChanged)
			{
				// The placeholder row converts to 0, so lBFINumber is 0 whenever no bank is
				// chosen.
				lBFINumber = Convert.ToInt32(cbBFI.SelectedValue);
			}
		}

		private void tbTransferMoney_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// When myClass.CheckMoney returns false for the key, given the current text and
			// selection, the key is swallowed and never reaches the box.
			if (myClass.CheckMoney(e.KeyChar, tbTransferMoney.Text, tbTransferMoney.SelectionStart, tbTransferMoney.SelectionLength) == false)
			{
				e.Handled = true;
			}
			// Enter moves on to the bank charge, then the payment and then OK, so the amounts can
			// be entered in order from the keyboard.
			if (e.KeyChar == (char)13)
			{
				tbBankCharge.Focus();
			}
		}

		private void tbTransferMoney_Leave(object sender, System.EventArgs e)
		{
			// Leaving any of the three amount boxes reformats all three.
			MakeTrueValue();
		}

		private void tbBankCharge_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (myClass.CheckMoney(e.KeyChar, tbBankCharge.Text, tbBankCharge.SelectionStart, tbBankCharge.SelectionLength) == false)
			{
				e.Handled = true;
			}
			if (e.KeyChar == (char)13)
			{
				tbMoney.Focus();
			}
		}

		private void tbBankCharge_Leave(object sender, System.EventArgs e)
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
			// The remaining balance follows the payment box on every keystroke, not only when it
			// is left.
			ShowRemainPay();
		}

		private static decimal ToMoney(string s)
		{
			try
			{
				// Text that Convert.ToDecimal cannot parse, such as an empty box, counts as 0
				// instead of throwing.
				return Convert.ToDecimal(s);
			}
			catch
			{
				return 0;
			}
		}

		private void MakeTrueValue()
		{
			// Each box is parsed with ToMoney and rewritten in the shop's format, so unparseable
			// text becomes zero and later Convert.ToDecimal calls see valid numbers.
			tbTransferMoney.Text = ToMoney(tbTransferMoney.Text).ToString(myClass.GetDecimalPlacesFormatString());
			tbBankCharge.Text = ToMoney(tbBankCharge.Text).ToString(myClass.GetDecimalPlacesFormatString());
			tbMoney.Text = ToMoney(tbMoney.Text).ToString(myClass.GetDecimalPlacesFormatString());
		}

		private void ShowRemainPay()
		{
			// The total is shown with thousands separators, so CutComma strips them before
			// parsing. Example: a total of "1,200.00" and a payment of 500 show 700 remaining.
			decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			lbRemainPay.Text = (dTotalRemainPay - ToMoney(tbMoney.Text)).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			OKClick();
		}

		private void OKClick()
		{
			bool bError = true;
			string tMessage = "";
			decimal dMoneyUse;
			decimal dTotalRemainPay;

			// Must run first: it turns every amount box into parseable text before the
			// Convert.ToDecimal calls below.
			MakeTrueValue();
			dMoneyUse = Convert.ToDecimal(tbMoney.Text);
			dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
			// An empty account ID counts as 0, meaning no source account has been picked.
			if (Convert.ToInt32(lbAccountID.Text == "" ? "0" : lbAccountID.Text) == 0)
			{
				bError = false;
				tMessage = "กรุณาเลือกบัญชีธนาคารที่โอนเงินออก ก่อนกดปุ่ม OK!";
				btSelectAccount.Focus();
			}
			else if (cbBFI.SelectedIndex <= 0)
			{
				// Reached for index 0, the placeholder bank, and for -1, when nothing is selected.
				bError = false;
				tMessage = "กรุณาเลือกสถาบันการเงิน (ธนาคาร) OK!";
				cbBFI.Focus();
			}
			else if (tbAccountNumber.Text.Trim() == "")
			{
				bError = false;
				tMessage = "กรุณาป้อนเลขที่บัญชี ก่อนกดปุ่ม OK!";
				tbAccountNumber.Focus();
			}
			else if (Convert.ToDecimal(tbTransferMoney.Text) == 0)
			{
				bError = false;
				tMessage = "กรุณาป้อนจำนวนเงินที่โอน ก่อนกดปุ่ม OK!";
				tbTransferMoney.Focus();
			}
			else if (dMoneyUse == 0)
			{
				bError = false;
				tMessage = "กรุณาป้อนจำนวนเงินที่จ่าย ก่อนกดปุ่ม OK!";
				tbMoney.Focus();
			}
			else if (dMoneyUse > dTotalRemainPay)
			{
				// The payment may equal the outstanding total but not exceed it; the transfer
				// amount and the bank charge are not compared with it.
				bError = false;
				tMessage = "จำนวนเงินที่จ่าย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
				tbMoney.Focus();
			}
			// bError stays true only when no check failed, and only then is the row written.
			if (bError)
			{
				DataRow rowNew;
				if (iMode == 0)
				{
					rowNew = fParent.TransferDataSet.Tables["Transfer"].NewRow();
				}
				else
				{
					// The table row is taken at the grid's current row index, so the grid must
					// still be on the row being edited and in the table's row order.
					rowNew = fParent.TransferDataSet.Tables["Transfer"].Rows[fParent.dtGTransfer.GetRow(fParent.dtGTransfer.Row).RowIndex];
				}
				rowNew["MoneyPay"] = dMoneyUse;
				rowNew["AccountID"] = Convert.ToInt32(lbAccountID.Text);
				rowNew["FromBankName"] = lbBankName.Text;
				rowNew["FromAccountNumber"] = lbAccountNumber.Text;
				rowNew["FromAccountName"] = lbAccountName.Text;
				rowNew["FromBFIBranchName"] = lbBFIBranchName.Text;
				rowNew["FromAccountType"] = lbAccountType.Text;
				rowNew["ToBFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
				rowNew["ToBFIName"] = cbBFI.Text;
				rowNew["ToAccountNumber"] = tbAccountNumber.Text.Trim();
				rowNew["ToAccountName"] = tbAccountName.Text;
				// The destination type is stored as the combo index, while the source account's
				// type is stored as its display text.
				rowNew["ToAccountType"] = cbAccountType.SelectedIndex;
				rowNew["ToBFIBranchName"] = tbBFIBranchName.Text;
				rowNew["TransferMoney"] = Convert.ToDecimal(tbTransferMoney.Text);
				rowNew["BankCharge"] = Convert.ToDecimal(tbBankCharge.Text);
				rowNew["PayDate"] = dpPayDate.Value;
				if (iMode == 0)
				{
					// Only a new row is added; an edited row is already in the table, so the field
					// changes above are all that is needed.
					fParent.TransferDataSet.Tables["Transfer"].Rows.Add(rowNew);
				}
				// The item count is read from the grid after the add, so it includes the new row.
				fParent.lbNumberItemsTransfer.Text = fParent.dtGTransfer.RowCount.ToString() + " รายการ";
				fParent.dtGTransfer.AutoSizeColumns();
				ShowRemainPay();
				// Setting DialogResult on the modal form closes it and hands OK back to fPayMoney.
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
