/*
 * Lets the user pay part of what a customer owes out of the customer's advance balance. Load reads
 * the newest CustomerACN balance into m_dBalance and proposes an amount. Typing in tbMoney keeps
 * lbRemainPay current. OK checks the amount against the total owed and against that balance before
 * storing it in m_dMoneyReceive. myClass, lCustomerNumber and lbTotalRemainPay must be set before
 * the form loads, since Load, TextChanged and OK all read them.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Pays the bills in fReceiveMoney from the customer's advance money (CustomerACN): shows the advance balance (the
    /// latest CustomerACN row of lCustomerNumber) and takes the amount to use, at most the balance and what is left to
    /// pay. m_dMoneyReceive and lbRemainPay go back.
    /// </summary>
    public partial class fACNCustomerReceive : Form
    {
        public fReceiveMoney fParent;
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long lCustomerNumber = 0;
        public string strCustomerName = "";
        /// <summary>
        /// Stays 0 unless OK passes both checks, so a closed or cancelled dialog hands back
        /// nothing.
        /// </summary>
        public decimal m_dMoneyReceive = 0;
        /// <summary>
        /// Balance of the highest-ID CustomerACN row; 0 when the customer has none or the query
        /// fails.
        /// </summary>
        decimal m_dBalance = 0;

        public fACNCustomerReceive()
        {
            InitializeComponent();
        }

        private void fACNCustomerReceive_Load(object sender, EventArgs e)
        {
            lbCustomerName.Text = strCustomerName;
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                cmd.CommandText = "SELECT TOP 1 CustomerACN.Balance FROM CustomerACN WHERE CustomerACN.CustomerNumber = @CustomerNumber ORDER BY CustomerACN.ID DESC";
                cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                object o = cmd.ExecuteScalar();
                // ExecuteScalar gives null when no row matches, which counts as a zero balance.
                m_dBalance = o == null ? 0 : Convert.ToDecimal(o);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after the catch too, so the connection is closed even when the query threw.
            conn.Close();
            lbBalance.Text = m_dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            // Proposes the smaller of the balance (a negative balance taken as 0) and the total
            // owed: a balance of 500 with 300 owed gives 300, and a balance of -20 gives 0.
            tbMoney.Text = Math.Min(Math.Max(m_dBalance, 0), dTotalRemainPay).ToString(myClass.GetDecimalPlacesFormatString());
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Reads the key from WParam, so Escape closes the dialog from any control; returning
            // true stops the key from going further.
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
            if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
            {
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
            // Text that does not parse counts as 0, so lbRemainPay then shows the full total owed.
            decimal.TryParse(tbMoney.Text, out dMoneyUse);
            lbRemainPay.Text = (Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text)) - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        /// <summary>0 is accepted (it takes the advance money off the receipt again), as fReceiveMoney replaces the amount on each use.</summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            decimal dMoneyUse = fLoanAddEdit.ToMoney(myClass, tbMoney);
            decimal dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));
            string tMessage = "";
            // The total owed is checked first: with 300 owed and a balance of 200, entering 250
            // fails only the balance check, while entering 350 reports the total owed.
            if (dMoneyUse > dTotalRemainPay)
            {
                tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (" + lbTotalRemainPay.Text + ")!";
            }
            else if (dMoneyUse > m_dBalance)
            {
                tMessage = "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า เงินชำระล่วงหน้าคงเหลือ (" + lbBalance.Text + ")!";
            }
            if (tMessage != "")
            {
                MessageBox.Show(tMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbMoney.Focus();
                return;
            }
            m_dMoneyReceive = dMoneyUse;
            lbRemainPay.Text = (dTotalRemainPay - dMoneyUse).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            // Setting DialogResult closes the modal dialog, so it comes after m_dMoneyReceive and
            // lbRemainPay are updated.
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
