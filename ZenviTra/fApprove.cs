using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Asks whether the selected rows of a list (bills, credit notes, work days) are to be set
    /// approved or not approved. Callers may set lbTitle.Text before ShowDialog; on OK they read
    /// rbApprove.Checked (checked: approve, else take the approval back). Who may approve is
    /// checked by the caller.
    /// </summary>
    public partial class fApprove : Form
    {
        public fApprove()
        {
            InitializeComponent();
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

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }
    }
}
