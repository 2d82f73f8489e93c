using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Shows the cash to pay back after fMCardTopUpCheckBalance has refunded a money card (the
    /// refund is already saved and the drawer opened). When setting SELL076
    /// (iSellMCardPrintRefundMoney) is 1, the refund slip is printed through fParent.PrintRefund.
    /// </summary>
    public partial class fMCardRefund : Form
    {
        public fMCardTopUpCheckBalance fParent;
        public int iSellMCardPrintRefundMoney = 0;

        public fMCardRefund()
        {
            InitializeComponent();
        }

        private void fMCardRefund_Shown(object sender, EventArgs e)
        {
            if (iSellMCardPrintRefundMoney == 1)
            {
                fParent.PrintRefund();
            }
            btOK.Focus();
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

        private void btOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
