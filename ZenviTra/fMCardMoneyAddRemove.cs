using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The amount and comment for adding money to (m_lMode 0) or removing money from (m_lMode 1) a money card by an
    /// officer; fMCardStatement reads tbMoney and tbComment back after OK and writes the statement line.
    /// </summary>
    public partial class fMCardMoneyAddRemove : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long m_lMode = 0;

        public fMCardMoneyAddRemove()
        {
            InitializeComponent();
        }

        private void fMCardMoneyAddRemove_Load(object sender, EventArgs e)
        {
            if (m_lMode == 1)
            {
                this.Text = "Remove Money (ลบเงินในบัตร)";
                btOK.BackColor = System.Drawing.Color.Salmon;
            }
            else
            {
                this.Text = "Add Money (เพิ่มเงินในบัตร)";
            }
            tbMoney.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbMoney_Enter(object sender, EventArgs e)
        {
            tbMoney.SelectAll();
        }

        private void tbMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                tbComment.Focus();
            }
            else if (myClass.CheckMoney(e.KeyChar, tbMoney.Text, tbMoney.SelectionStart, tbMoney.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>The amount must be more than zero; it goes back rounded to the decimal places in use.</summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            decimal dMoney = 0;
            try
            {
                dMoney = Convert.ToDecimal(Convert.ToDecimal(tbMoney.Text).ToString(myClass.GetDecimalPlacesFormatString()));
            }
            catch
            {
                dMoney = 0;
            }
            if (dMoney <= 0)
            {
                MessageBox.Show("กรุณาป้อนจำนวนเงิน ก่อนกดปุ่ม OK !", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbMoney.Focus();
                return;
            }
            tbMoney.Text = dMoney.ToString(myClass.GetDecimalPlacesFormatString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
