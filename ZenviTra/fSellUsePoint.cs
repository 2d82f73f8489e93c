using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Redeems a customer's points as a discount on the sale (fSell's Use Point). The caller
    /// sets m_dPointBeforeUse (the customer's points) and m_dMoneyPerPoint; on OK tbPointUse
    /// holds the points used and lbDiscountMoney the discount they give (points x money per
    /// point), both formatted with commas.
    /// </summary>
    public partial class fSellUsePoint : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public decimal m_dMoneyPerPoint = 0;
        public decimal m_dPointBeforeUse = 0;

        public fSellUsePoint()
        {
            InitializeComponent();
        }

        private void fSellUsePoint_Load(object sender, EventArgs e)
        {
            // myClass has to be set by the caller before the form loads.
            lbPointBeforeUse.Text = m_dPointBeforeUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            lbMoneyPerPoint.Text = m_dMoneyPerPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            tbPointUse.Text = "0";
            // With 0 points the discount shows 0 and the remaining points equal the points before
            // use.
            ShowDiscount();
            tbPointUse.Focus();
            tbPointUse.SelectAll();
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

        private decimal GetPointUse()
        {
            decimal dPoint = 0;
            // If the text is empty or does not parse, TryParse leaves dPoint at 0.
            decimal.TryParse(myClass.CutComma(tbPointUse.Text), out dPoint);
            return dPoint;
        }

        private void ShowDiscount()
        {
            decimal dPoint = GetPointUse();
            // For example, 150 points at 0.5 per point give a 75 discount, and 1,000 points leave
            // 850. The remainder can go negative while typing because only OK checks it.
            lbDiscountMoney.Text = (dPoint * m_dMoneyPerPoint).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            lbPointAfterUse.Text = (m_dPointBeforeUse - dPoint).ToString(myClass.GetDecimalPlacesFormatStringWithComma());
        }

        private void tbPointUse_TextChanged(object sender, EventArgs e)
        {
            ShowDiscount();
        }

        private void tbPointUse_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckMoney(e.KeyChar, tbPointUse.Text, tbPointUse.SelectionStart, tbPointUse.SelectionLength))
            {
                e.Handled = true;
            }
            // Enter is tested whatever CheckMoney returned, so it always runs the OK checks.
            if (e.KeyChar == (char)Keys.Enter)
            {
                btOK_Click(sender, e);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            decimal dPoint = GetPointUse();
            if (dPoint <= 0)
            {
                MessageBox.Show("กรุณาป้อนจำนวน Point ที่ต้องการใช้ ก่อนกดปุ่ม OK !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPointUse.Focus();
                tbPointUse.SelectAll();
                return;
            }
            // Using exactly the points the customer has is allowed.
            if (dPoint > m_dPointBeforeUse)
            {
                MessageBox.Show("จำนวน Point ที่ใช้ต้องไม่เกิน Point ที่ลูกค้ามีอยู่\nในที่นี้คือต้องไม่เกิน " + m_dPointBeforeUse.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbPointUse.Focus();
                tbPointUse.SelectAll();
                return;
            }
            // Writing the text back in the shared format and recomputing keeps the discount in
            // step with the points as shown, which the caller then reads.
            tbPointUse.Text = dPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            ShowDiscount();
            // Only this path returns OK. Cancel and Escape close without it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
