/*
 * Builds the keypad's number as text in lbNumber, one key at a time, from the on-screen buttons
 * and the physical keyboard. ProcessCmdKey sends digits and the point through AddChar, the same as
 * the buttons do. It sends Backspace and Enter to the buttons' own click handlers, so both kinds
 * of input follow one set of rules. The m_bNew flag is set on load and by Clear, and makes the
 * next key start a fresh number instead of appending. OK trims a trailing point and returns
 * DialogResult.OK; Esc and Cancel close without setting OK.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// On-screen number keypad for touch screens (fSell's quantity and discounts,
    /// fFoodOrderAutoInput's quantity). The caller sets lbSourceName.Text (what the number is for)
    /// and bCanInputDecimal; on OK lbNumber.Text holds the number typed ("0" when nothing was).
    /// </summary>
    public partial class fTouchScreenNumberInput : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Read on load to enable btDot and again on every point key in AddChar, so it must be set
        /// before ShowDialog.
        /// </summary>
        public bool bCanInputDecimal = true;

        /// <summary>
        /// True while the shown "0" is the starting value: AddChar then builds on "0" instead of
        /// the label, and backspace clears the flag.
        /// </summary>
        private bool m_bNew = true;

        public fTouchScreenNumberInput()
        {
            InitializeComponent();
        }

        private void fTouchScreenNumberInput_Load(object sender, EventArgs e)
        {
            // Load resets the label, so any text the caller put in lbNumber before showing is
            // replaced by "0".
            btDot.Enabled = bCanInputDecimal;
            lbNumber.Text = "0";
            m_bNew = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Esc is matched on the raw key code of the message, and closing this way leaves
            // DialogResult not OK, so the caller treats it as cancelled.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            if (keyData >= Keys.D0 && keyData <= Keys.D9)
            {
                // Keys.D0 to D9 are consecutive values, so the offset from D0 is the digit: D7
                // gives '0' + 7 = '7'.
                AddChar((char)('0' + (keyData - Keys.D0)));
                return true;
            }
            if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9)
            {
                AddChar((char)('0' + (keyData - Keys.NumPad0)));
                return true;
            }
            // Both the numpad point and the main-keyboard period go through AddChar, which still
            // drops the point when decimals are off.
            if (keyData == Keys.Decimal || keyData == Keys.OemPeriod)
            {
                AddChar('.');
                return true;
            }
            if (keyData == Keys.Back)
            {
                btBack_Click(this, EventArgs.Empty);
                return true;
            }
            if (keyData == Keys.Enter)
            {
                btOK_Click(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Appends a digit or the decimal point. The first key replaces the shown "0"; a second
        /// point, or a point where decimals are not allowed, is ignored.
        /// </summary>
        private void AddChar(char cKey)
        {
            // Example with decimals allowed: after load, keys 1, 2, '.', 5 give "1", "12", "12."
            // and "12.5"; pressing '.' first gives "0.".
            string strNumber = m_bNew ? "0" : lbNumber.Text;
            m_bNew = false;
            if (cKey == '.')
            {
                if (!bCanInputDecimal || strNumber.Contains("."))
                {
                    return;
                }
                strNumber = strNumber + ".";
            }
            else if (strNumber == "0")
            {
                // Replacing a lone "0" keeps leading zeros out: "0" then 7 gives "7", not "07".
                // "0." is not "0", so digits after it are appended.
                strNumber = cKey.ToString();
            }
            else
            {
                strNumber = strNumber + cKey;
            }
            lbNumber.Text = strNumber;
        }

        private void btNumber_Click(object sender, EventArgs e)
        {
            // Each digit button's caption is its digit, so the caption's first character is the
            // key passed on.
            AddChar(((Button)sender).Text[0]);
        }

        private void btDot_Click(object sender, EventArgs e)
        {
            AddChar('.');
        }

        private void btBack_Click(object sender, EventArgs e)
        {
            // Backspace ends the fresh state; removing the only character left, as in "5", shows
            // "0", which the next digit then replaces.
            m_bNew = false;
            if (lbNumber.Text.Length > 1)
            {
                // Example: "12.5" becomes "12." and then "12".
                lbNumber.Text = lbNumber.Text.Substring(0, lbNumber.Text.Length - 1);
            }
            else
            {
                lbNumber.Text = "0";
            }
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Clear returns to the same state as after load.
            lbNumber.Text = "0";
            m_bNew = true;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // A number ending in the point ("12.") goes back without it.
            lbNumber.Text = lbNumber.Text.TrimEnd('.');
            if (lbNumber.Text == "")
            {
                lbNumber.Text = "0";
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
