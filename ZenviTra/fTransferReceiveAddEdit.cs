/*
 * Lets the user pick an active bank account, enter the amount transferred and the part of it
 * applied to the bills, and writes them into the caller's Transfer table. Load reads accounts
 * whose Status is NULL into AccountDataSet and binds them to cbAccount. Picking an account copies
 * its details into the labels through ShowAccount, and btOK_Click builds the row from those labels
 * rather than from the combo. The caller must set myClass, fParent, iMode and lbTotalRemainPay
 * before the form loads. In edit mode it must also fill the account labels, since Load only
 * selects the account by lbAccountID and does not refill them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// A bank transfer from the customer into one of the store's bank accounts (BankAccount), used to pay the bills in
    /// fReceiveMoney: the account, the amount transferred, the amount taken off the bills and the date. OK adds the row
    /// to fParent.TransferDataSet (iMode 0) or changes the selected one (iMode 1); lbRemainPay goes back.
    /// </summary>
    public partial class fTransferReceiveAddEdit : Form
    {
        /// <summary>
        /// 0 adds a new row on OK; any other value edits the grid's current row and relabels the OK
        /// button.
        /// </summary>
        public int iMode = 0;
        public fReceiveMoney fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long lCustomerNumber = 0;
        public long lBranchNumber = 0;
        public DataSet AccountDataSet = new DataSet();
        /// <summary>
        /// Stays false until Load finishes, so the SelectedIndexChanged events raised while binding
        /// DataSource and setting SelectedValue do not run ShowAccount; in edit mode this keeps the
        /// labels the caller filled.
        /// </summary>
        bool m_bLoaded = false;

        public fTransferReceiveAddEdit()
        {
            InitializeComponent();
        }

        private void fTransferReceiveAddEdit_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT BankAccount.ID,RTRIM(BFI.Name) AS 'BankName',RTRIM(BankAccount.AccountNumber) AS 'AccountNumber',RTRIM(BankAccount.AccountName) AS 'AccountName',RTRIM(BankAccount.BFIBranchName) AS 'BFIBranchName',BankAccount.AccountType" +
                    " FROM BankAccount LEFT OUTER JOIN BFI ON BFI.BFINumber = BankAccount.BFINumber WHERE BankAccount.Status IS NULL ORDER BY BFI.Name ASC,BankAccount.AccountNumber ASC";
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                AccountDataSet.Clear();
                da.Fill(AccountDataSet, "BankAccount");
                da.Dispose();
                DataTable dt = AccountDataSet.Tables["BankAccount"];
                // Show joins bank name, account number and account name as the drop-down text,
                // since DisplayMember can name only one column.
                dt.Columns.Add("Show", typeof(string));
                foreach (DataRow row in dt.Rows)
                {
                    row["Show"] = Convert.ToString(row["BankName"]) + " : " + Convert.ToString(row["AccountNumber"]) + " " + Convert.ToString(row["AccountName"]);
                }
                cbAccount.ValueMember = "ID";
                cbAccount.DisplayMember = "Show";
                cbAccount.DataSource = dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after the catch too, so the connection is closed even when the query fails; the
            // mode setup below still runs.
            conn.Close();
            if (iMode == 0)
            {
                dpReceiveDate.Value = DateTime.Now;
                // New entries start by applying the whole outstanding total, and the transfer
                // amount is set to match; CutComma strips the label's formatting before
                // Convert.ToDecimal reads it.
                tbMoney.Text = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)).ToString(myClass.GetDecimalPlacesFormatString());
                tbTransferMoney.Text = tbMoney.Text;
                // Clears the selection that binding made, and ShowAccount then resets the labels
                // to ID "0" and blank text, which btOK_Click treats as no account picked.
                cbAccount.SelectedIndex = -1;
                ShowAccount();
            }
            else
            {
                btOK.Text = "&OK (แก้ไข)";
                cbAccount.SelectedValue = Convert.ToInt32(lbAccountID.Text);
            }
            m_bLoaded = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the raw key code in WParam with Escape, so the dialog closes on Esc from
            // any control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bLoaded)
            {
                ShowAccount();
            }
        }

        /// <summary>Shows the picked account's bank, number, name, branch and type (m_strBankAccountType) in the labels that the row takes.</summary>
        private void ShowAccount()
        {
            DataRowView v = cbAccount.SelectedItem as DataRowView;
            lbAccountID.Text = v == null ? "0" : Convert.ToString(v["ID"]);
            lbBankName.Text = v == null ? "" : Convert.ToString(v["BankName"]);
            lbAccountNumber.Text = v == null ? "" : Convert.ToString(v["AccountNumber"]);
            lbAccountName.Text = v == null ? "" : Convert.ToString(v["AccountName"]);
            lbBFIBranchName.Text = v == null ? "" : Convert.ToString(v["BFIBranchName"]);
            // -1 marks no selection; any type outside the m_strBankAccountType array leaves the
            // label blank.
            int iType = v == null ? -1 : Convert.ToInt32(v["AccountType"]);
            lbAccountType.Text = (myClass.m_strBankAccountType != null && iType >= 0 && iType < myClass.m_strBankAccountType.Length) ? myClass.m_strBankAccountType[iType] : "";
        }

        private void tb_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (myClass.CheckMoney(e.KeyChar, tb.Text, tb.SelectionStart, tb.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        private void tbMoney_Leave(object sender, EventArgs e)
        {
            fLoanAddEdit.ToMoney(myClass, (TextBox)sender);
        }

        private void tbMoney_TextChanged(object sender, EventArgs e)
        {
            decimal dMoneyUse = 0;
            // When the text does not parse, dMoneyUse stays 0 and the full total shows as
            // remaining. Example: a total of 1,500 with 400 typed gives 1,100 in lbRemainPay. Only
            // tbMoney has this handler, so editing tbTransferMoney does not change the remaining
            // amount.
            decimal.TryParse(tbMoney.Text, out dMoneyUse);
            lbRemainPay.Text = (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Both amounts are read through ToMoney, the same call the boxes run on Leave, so text
            // still being typed is handled the same way.
            decimal dMoneyUse = fLoanAddEdit.ToMoney(myClass, tbMoney);
            decimal dTransferMoney = fLoanAddEdit.ToMoney(myClass, tbTransferMoney);
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            string tMessage = "";
            // Checks run in order and the first failure wins; the account check goes by
            // lbAccountID, which ShowAccount sets to "0" when nothing is selected. Example: total
            // 1,000, transfer 800 and money 900 pass the total check and stop at the transfer
            // check.
            if (lbAccountID.Text == "0" || lbAccountID.Text == "")
            {
                tMessage = "กรุณาเลือกบัญชีธนาคาร ก่อนกดปุ่ม OK!";
                cbAccount.Focus();
            }
            else if (dMoneyUse == 0)
            {
                tMessage = "กรุณาป้อนจำนวนเงินที่ได้ ก่อนกดปุ่ม OK!";
                tbMoney.Focus();
            }
            else if (dMoneyUse > dTotalRemainPay)
            {
                tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
                tbMoney.Focus();
            }
            else if (dMoneyUse > dTransferMoney)
            {
                tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จน.เงินโอนเข้าบัญชี (" + dTransferMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")!";
                tbMoney.Focus();
            }
            if (tMessage != "")
            {
                MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = fParent.TransferDataSet.Tables["Transfer"];
            // In edit mode the grid's current row is mapped to a table row through its RowIndex,
            // and the fields below overwrite that row in place.
            DataRow row = iMode == 0 ? dt.NewRow() : dt.Rows[fParent.dtGTransfer.GetRow(fParent.dtGTransfer.Row).RowIndex];
            row["MoneyReceive"] = dMoneyUse;
            row["AccountID"] = Convert.ToInt32(lbAccountID.Text);
            row["BankName"] = lbBankName.Text;
            row["AccountNumber"] = lbAccountNumber.Text;
            row["AccountName"] = lbAccountName.Text;
            row["BFIBranchName"] = lbBFIBranchName.Text;
            // AccountType is stored as the shown text, not the numeric type.
            row["AccountType"] = lbAccountType.Text;
            row["TransferMoney"] = dTransferMoney;
            row["ReceiveDate"] = dpReceiveDate.Value;
            if (iMode == 0)
            {
                // A new row is added only after all its fields are set.
                dt.Rows.Add(row);
            }
            lbRemainPay.Text = (dTotalRemainPay - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // Refreshes the parent's item count and column widths from its grid.
            fParent.lbNumberItemsTransfer.Text = fParent.dtGTransfer.RowCount.ToString() + " รายการ";
            fParent.dtGTransfer.AutoSizeColumns();
            // Setting DialogResult closes the form when it is shown modally, and the caller
            // receives OK.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
