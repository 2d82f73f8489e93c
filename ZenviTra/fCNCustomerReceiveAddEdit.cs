/*
 * Collects one credit-note payment line for the parent receipt and writes it into fParent's
 * CreditNote table. btSelect_Click copies the chosen note's figures into the m_ fields. It then
 * subtracts anything this receipt already takes from the same note and proposes an amount.
 * btOK_Click reads those same fields back, checks the amount against them and against the total
 * still owed, and then stores the row. The total owed is always parsed from the lbTotalRemainPay
 * label text after CutComma, so that label must hold a parseable number.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Uses a customer credit note to pay the bills in fReceiveMoney: the note is picked with fCNCustomerReceiveSelect
    /// (the customer's notes with money left), then the amount to take off the bills, at most what the note has left and
    /// what is left to pay. OK adds the row to fParent.CreditNoteDataSet (iMode 0) or changes the selected one (iMode 1).
    /// </summary>
    public partial class fCNCustomerReceiveAddEdit : Form
    {
        public int iMode = 0;
        public fReceiveMoney fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long lCustomerNumber = 0;
        public long lBranchNumber = 0;
        public string strCustomerName = "";
        /// <summary>
        /// The m_ fields carry the chosen note from btSelect_Click to btOK_Click; m_lID stays 0
        /// until a note is chosen, and btOK_Click refuses to save while it is 0.
        /// </summary>
        public long m_lID = 0;
        public string m_strBillNumber = "";
        public DateTime m_dtDocDate = DateTime.Now;
        public decimal m_dTotalPrice = 0;
        public decimal m_dReturnMoney = 0;
        public decimal m_dRemainMoney = 0;

        public fCNCustomerReceiveAddEdit()
        {
            InitializeComponent();
        }

        private void fCNCustomerReceiveAddEdit_Load(object sender, EventArgs e)
        {
            lbCustomerName.Text = strCustomerName;
            if (iMode == 0)
            {
                tbMoney.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
            }
            else
            {
                btOK.Text = "&OK (แก้ไข)";
                // With selection disabled in edit mode, the note cannot be changed here, so the
                // caller must fill the m_ fields before showing the form or OK will report that no
                // note is chosen.
                btSelect.Enabled = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // Closing a modal dialog this way leaves DialogResult as Cancel, so the caller
                // sees no change.
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSelect_Click(object sender, EventArgs e)
        {
            fCNCustomerReceiveSelect f = new fCNCustomerReceiveSelect();
            f.myClass = myClass;
            f.lLoginONumber = lLoginONumber;
            f.lCustomerNumber = lCustomerNumber;
            f.lBranchNumber = lBranchNumber;
            if (f.ShowDialog() == DialogResult.OK)
            {
                m_lID = f.m_lID;
                m_strBillNumber = f.m_strBillNumber;
                m_dtDocDate = f.m_dtDocDate;
                m_dTotalPrice = f.m_dTotalPrice;
                m_dReturnMoney = f.m_dReturnMoney;
                m_dRemainMoney = f.m_dRemainMoney;
                // what this receipt already takes from the same note counts as used
                foreach (DataRow row in fParent.CreditNoteDataSet.Tables["CreditNote"].Rows)
                {
                    // For example, a note with 500 left and an existing row using 200 ends with
                    // m_dRemainMoney 300, and m_dReturnMoney grows by 200.
                    if (Convert.ToInt64(row["ID"]) == m_lID)
                    {
                        m_dReturnMoney += Convert.ToDecimal(row["MoneyReceive"]);
                        m_dRemainMoney -= Convert.ToDecimal(row["MoneyReceive"]);
                    }
                }
                lbID.Text = m_lID.ToString();
                lbBillNumber.Text = m_strBillNumber;
                lbDocDate.Text = m_dtDocDate.ToLongDateString();
                lbCNMoney.Text = m_dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                lbMoneyUse.Text = "ใช้หักหนี้บิลขายไปแล้ว (" + m_dReturnMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                lbMoneyLeft.Text = "MAX (" + m_dRemainMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                // The proposal is the smaller of the note's remainder and the amount still owed,
                // floored at 0: remainder 300 and owed 450 give 300, and a negative remainder
                // gives 0.
                tbMoney.Text = Math.Max(0, Math.Min(m_dRemainMoney, Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)))).ToString(myClass.GetDecimalPlacesFormatString());
                tbMoney.Focus();
            }
        }

        private void tb_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
            {
                // Marking the key handled drops the character, so only input that CheckMoney
                // accepts reaches the box.
                e.Handled = true;
            }
        }

        private void tbMoney_Leave(object sender, EventArgs e)
        {
            fLoanAddEdit.ToMoney(myClass, tbMoney);
        }

        private void tbMoney_TextChanged(object sender, EventArgs e)
        {
            decimal dMoneyUse = 0;
            // If parsing fails, dMoneyUse stays 0, so the label shows the full amount owed while
            // the text is not a number.
            decimal.TryParse(tbMoney.Text, out dMoneyUse);
            lbRemainPay.Text = (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Checks run in order and only the first failure is reported, with focus moved to the
            // control to correct.
            decimal dMoneyUse = fLoanAddEdit.ToMoney(myClass, tbMoney);
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            string tMessage = "";
            if (m_lID == 0)
            {
                tMessage = "กรุณาเลือกรายการลดหนี้ที่ต้องการ ก่อนกดปุ่ม OK!";
                btSelect.Focus();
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
            else if (dMoneyUse > m_dRemainMoney)
            {
                tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จำนวนเงินที่สามารถนำไปหักหนี้ได้ " + lbMoneyLeft.Text + "!";
                tbMoney.Focus();
            }
            if (tMessage != "")
            {
                MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = fParent.CreditNoteDataSet.Tables["CreditNote"];
            // In edit mode the table row is found by the grid's current row index, so this relies
            // on the grid rows keeping the table's row order.
            DataRow row = iMode == 0 ? dt.NewRow() : dt.Rows[fParent.dtGCreditNote.GetRow(fParent.dtGCreditNote.Row).RowIndex];
            row["MoneyReceive"] = dMoneyUse;
            row["ID"] = m_lID;
            row["BillNumber"] = m_strBillNumber;
            row["TotalPrice"] = m_dTotalPrice;
            row["ReturnMoney"] = m_dReturnMoney;
            row["RemainMoney"] = m_dRemainMoney;
            row["DocDate"] = m_dtDocDate;
            // An edited row is already in the table, so only a new row needs adding.
            if (iMode == 0)
            {
                dt.Rows.Add(row);
            }
            lbRemainPay.Text = (dTotalRemainPay - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // The count is read after the add so the parent's label includes the new row.
            fParent.lbNumberItemsCreditNote.Text = fParent.dtGCreditNote.RowCount.ToString() + " รายการ";
            fParent.dtGCreditNote.AutoSizeColumns();
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
