using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Asks for a year (this year at first). On OK the caller reads dpYear.Value.
    /// </summary>
    public partial class fYearSelect : Form
    {
        public fYearSelect()
        {
            InitializeComponent();
            dpYear.Value = DateTime.Now;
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

        private void dpYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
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
    }
}
