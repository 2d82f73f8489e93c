/*
 * Records one credit-card payment against the outstanding bill total held in lbTotalRemainPay, in
 * a row of fParent.CCardDataSet table "CCard". Load fills the bank list and, when adding, sets the
 * amounts from that total; typing an amount updates lbRemainPay. OK checks the bank and amount,
 * then writes a new row or the row selected in fParent.dtGCCard and refreshes the parent's item
 * count. The caller must set myClass, fParent and iMode, and lBFINumber when editing, and
 * lbTotalRemainPay must hold a number before Load.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// A credit-card payment of the bills in fReceiveMoney: the card's bank (BFI), card number and expiry, the amount
    /// swiped, the charge (percent and VAT of the charge), the amount taken off the bills and the date. OK adds the row to
    /// fParent.CCardDataSet (iMode 0) or changes the selected one (iMode 1); lbRemainPay goes back.
    /// </summary>
    public partial class fCreditCardAddEdit : Form
    {
        /// <summary>
        /// 0 builds a new row on OK; any other value overwrites the row currently selected in the
        /// parent grid.
        /// </summary>
        public int iMode = 0;
        public fReceiveMoney fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long lBFINumber = 0;
        public DataSet BFIDataSet = new DataSet();

        public fCreditCardAddEdit()
        {
            InitializeComponent();
        }

        private void fCreditCardAddEdit_Load(object sender, EventArgs e)
        {
            // The bank list must be filled before the edit branch sets SelectedValue, or there is
            // nothing to select.
            fLoanAddEdit.LoadBFI(myClass, BFIDataSet, cbBFI);
            if (iMode == 0)
            {
                dpDate.Value = DateTime.Now;
                // New entries default to the whole remaining total, e.g. "1,500.00" becomes 1500
                // and is shown with the configured decimal places.
                tbMoney.Text = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)).ToString(myClass.GetDecimalPlacesFormatString());
                tbPullMoney.Text = tbMoney.Text;
                tbPCharge.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
                tbVCharge.Text = tbPCharge.Text;
            }
            else
            {
                btOK.Text = "&OK (แก้ไข)";
                cbBFI.SelectedValue = (int)lBFINumber;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form without setting DialogResult, so the caller sees no OK.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tb_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            // The current text and selection go to CheckMoney so a key can be judged against what
            // it would replace; a rejected key is swallowed.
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
            // TryParse leaves 0 when the text does not parse, so the whole total shows as
            // remaining; with total 1,500.00 and 400 typed, lbRemainPay shows 1,100.00.
            decimal.TryParse(tbMoney.Text, out dMoneyUse);
            lbRemainPay.Text = (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            decimal dMoneyUse = fLoanAddEdit.ToMoney(myClass, tbMoney);
            decimal dPullMoney = fLoanAddEdit.ToMoney(myClass, tbPullMoney);
            decimal dPCharge = fLoanAddEdit.ToMoney(myClass, tbPCharge);
            decimal dVCharge = fLoanAddEdit.ToMoney(myClass, tbVCharge);
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            string tMessage = "";
            // Index 0 counts as no bank, as does -1 when nothing is selected.
            if (cbBFI.SelectedIndex <= 0)
            {
                tMessage = "กรุณาเลือกสถาบันการเงิน (ธนาคาร) OK!";
                cbBFI.Focus();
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
            // Only the first failing check is reported.
            if (tMessage != "")
            {
                MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = fParent.CCardDataSet.Tables["CCard"];
            // In edit mode the grid row's RowIndex is used directly as the index into dt.Rows.
            DataRow row = iMode == 0 ? dt.NewRow() : dt.Rows[fParent.dtGCCard.GetRow(fParent.dtGCCard.Row).RowIndex];
            row["MoneyReceive"] = dMoneyUse;
            row["BFINumber"] = Convert.ToInt32(cbBFI.SelectedValue);
            row["BFIName"] = cbBFI.Text;
            row["CCardID"] = tbCCardID.Text.Trim();
            row["PullMoney"] = dPullMoney;
            row["PCharge"] = dPCharge;
            // Stored as an integer; Convert.ToInt32 rounds to the nearest even value, so 12.5
            // becomes 12 and 13.5 becomes 14.
            row["VCharge"] = Convert.ToInt32(dVCharge);
            row["Expire"] = tbExpire.Text.Trim();
            row["ReceiveDate"] = dpDate.Value;
            if (iMode == 0)
            {
                // An edited row is already in the table and is changed in place.
                dt.Rows.Add(row);
            }
            lbRemainPay.Text = (dTotalRemainPay - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            fParent.lbNumberItemsCreditCard.Text = fParent.dtGCCard.RowCount.ToString() + " รายการ";
            fParent.dtGCCard.AutoSizeColumns();
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>The card read by the EDC terminal for the amount swiped: its number and expiry go into the boxes, OK records it as a typed one.</summary>
        private void btEDC_Click(object sender, EventArgs e)
        {
            fCreditCardAddByEDC f = new fCreditCardAddByEDC();
            f.myClass = myClass;
            // The terminal is sent the swiped amount from tbPullMoney, not the amount taken off
            // the bills.
            f.m_dAmount = fLoanAddEdit.ToMoney(myClass, tbPullMoney);
            // If the terminal dialog is cancelled, the card boxes keep what they held.
            if (f.ShowDialog() == DialogResult.OK)
            {
                tbCCardID.Text = f.m_strCardNumber;
                tbExpire.Text = f.m_strExpireDate;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
