using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The confirm dialog that forms show before a step that cannot be undone. The caller sets
    /// lbHead.Text, lbMessage.Text, btOK.Text, btCancel.Text (and may hide btOK, change
    /// lbMessage.TextAlign or enlarge the form) and m_bDefaultButton, then reads the result of
    /// ShowDialog: OK from btOK, Cancel from btCancel, Esc or closing the window.
    /// m_bDefaultButton: 1 = Enter presses btOK, 2 = Enter presses btCancel, 3 = Enter does
    /// nothing (only Esc or a click closes the message, so a barcode scanned meanwhile is not
    /// taken as an answer). The same dialog may be shown again with new texts.
    /// </summary>
    public partial class fWarningMessage : System.Windows.Forms.Form
    {
        public byte m_bDefaultButton = 1;

        public fWarningMessage()
        {
            InitializeComponent();
        }

        private void fWarningMessage_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (this.m_bDefaultButton == 1)
                {
                    this.AcceptButton = this.btOK;
                    this.ActiveControl = this.btOK;
                }
                else if (this.m_bDefaultButton == 2)
                {
                    this.AcceptButton = this.btCancel;
                    this.ActiveControl = this.btCancel;
                }
                else
                {
                    this.AcceptButton = null;
                    this.ActiveControl = null;
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)			//  Esc
            {
                this.Close();
                return true;
            }
            if (keyData == Keys.Enter && this.m_bDefaultButton == 3)
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
