using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Cash received in a foreign currency (fReceiveCash): the amount in that currency (tbCash) and its value in the
    /// system currency at the exchange rate that fReceiveCash passes (lbSystemCash), both read back after OK. An amount of
    /// 0 is accepted: fReceiveCash then drops that currency from the cash received.
    /// </summary>
    public partial class fReceiveForeignCash : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public string m_strCurrencyName = "";
        public decimal m_dExchangeRate = 0;

        public fReceiveForeignCash()
        {
            InitializeComponent();
        }

        private void fReceiveForeignCash_Load(object sender, EventArgs e)
        {
            lbCurrencyName.Text = m_strCurrencyName;
            lbExchangeRate.Text = m_dExchangeRate.ToString("#,##0.0000");
            tbCash.Text = 0m.ToString(myClass.GetDecimalPlacesFormatString());
            ShowSystemCash();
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

        private void tbCash_Enter(object sender, EventArgs e)
        {
            tbCash.SelectAll();
        }

        private void tbCash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                e.Handled = true;
                btOKClick();
            }
            else if (myClass.CheckMoney(e.KeyChar, tbCash.Text, tbCash.SelectionStart, tbCash.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        private void tbCash_TextChanged(object sender, EventArgs e)
        {
            ShowSystemCash();
        }

        /// <summary>The foreign amount times the rate, rounded to the decimal places in use.</summary>
        private void ShowSystemCash()
        {
            decimal dCash = 0;
            decimal.TryParse(tbCash.Text, out dCash);
            lbSystemCash.Text = (dCash * m_dExchangeRate).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        private void btOKClick()
        {
            decimal dCash = 0;
            decimal.TryParse(tbCash.Text, out dCash);
            tbCash.Text = dCash.ToString(myClass.GetDecimalPlacesFormatString());
            ShowSystemCash();
            DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
