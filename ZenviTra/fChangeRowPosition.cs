/*
 * Runs a modal prompt for a new row position. Load pre-fills the box with the current position and
 * shows the allowed range. Pressing Enter in the box and clicking OK both go through OKClick,
 * which sets m_lTargetItemPosition and returns OK only for input within range. Escape and Cancel
 * close without touching the target.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Asks for the position (1 .. m_lMaxItemPosition) that the line at m_lCurrentItemPosition
    /// is moved in front of. Callers set myClass, the two positions and
    /// lbPreTargetItemPosition.Text before ShowDialog; on OK m_lTargetItemPosition holds the
    /// position typed in.
    /// </summary>
    public partial class fChangeRowPosition : Form
    {
        /// <summary>
        /// Must be set before the dialog is shown, because every key press in the text box calls
        /// CheckNumber on it.
        /// </summary>
        public MyClass myClass;
        public long m_lCurrentItemPosition = 0;
        public long m_lMaxItemPosition = 0;
        public long m_lTargetItemPosition = 0;

        public fChangeRowPosition()
        {
            InitializeComponent();
        }

        private void fChangeRowPosition_Load(object sender, EventArgs e)
        {
            tbTargetItemPosition.Text = m_lCurrentItemPosition.ToString();
            lbMaxItemPosition.Text = "(1 - " + m_lMaxItemPosition.ToString() + ")";
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the modal form without setting OK, so the caller gets Cancel.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbTargetItemPosition_Enter(object sender, EventArgs e)
        {
            tbTargetItemPosition.SelectAll();
        }

        private void tbTargetItemPosition_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key that CheckNumber rejects is swallowed, but Enter is tested separately so it
            // still submits.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                OKClick();
            }
        }

        private void OKClick()
        {
            long lTarget = 0;

            try
            {
                // Empty or unparsable text throws and becomes 0. MaxLength 9 keeps digit-only
                // input within int range.
                lTarget = Convert.ToInt32(tbTargetItemPosition.Text);
            }
            catch
            {
                lTarget = 0;
            }

            // With a maximum of 5, "3" is accepted and "0" or "7" shows the error.
            if (lTarget >= 1 && lTarget <= m_lMaxItemPosition)
            {
                m_lTargetItemPosition = lTarget;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("กรุณาป้อนตำแหน่งระหว่าง 1 ถึง " + m_lMaxItemPosition.ToString() + " !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbTargetItemPosition.Focus();
                // Selecting all lets the next typed value replace the rejected one.
                tbTargetItemPosition.SelectAll();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
