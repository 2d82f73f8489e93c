using System;
using System.Windows.Forms;

namespace ZenviTraUpdate
{
    /// <summary>
    /// Asks for the customer code; the updater reads tbCustomerCode after DialogResult.OK
    /// (an empty code is answered by the updater itself).
    /// </summary>
    public partial class fCustomerCodeInput : Form
    {
        public fCustomerCodeInput()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            tbCustomerCode.Text = tbCustomerCode.Text.Trim();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
