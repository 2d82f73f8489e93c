/*
 * Asks for one positive quantity. On load the box shows 1 in the app's decimal format, and keys
 * are filtered through myClass.CheckMoney. Enter or OK strips commas, parses the text and rejects
 * anything not above zero. On success it writes the value back in that format and closes with OK;
 * Escape or Cancel closes with Cancel.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The quantity asked when '+' is pressed on the product list in a picking mode (fProduct for
    /// a sale, a sale's set or a sales order): lbProductName shows the product; OK returns
    /// DialogResult.OK with a number above 0 in tbNumber.
    /// </summary>
    public partial class fStockInputNumberInSelectMode : Form
    {
        /// <summary>
        /// Must be assigned before the form loads; Load, key filtering and OKClick all call into
        /// it.
        /// </summary>
        public MyClass myClass;

        public fStockInputNumberInSelectMode()
        {
            InitializeComponent();
        }

        private void fStockInputNumberInSelectMode_Load(object sender, EventArgs e)
        {
            tbNumber.Text = Decimal.One.ToString(myClass.GetDecimalPlacesFormatString());
            // Selecting the text lets the first keystroke replace the default.
            tbNumber.SelectAll();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Caught here, ahead of the focused control, so Escape cancels even while the number
            // box has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                OKClick();
                e.Handled = true;
            }
            else if (myClass.CheckMoney(e.KeyChar, tbNumber.Text, tbNumber.SelectionStart, tbNumber.SelectionLength) == false)
            {
                e.Handled = true;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        public void OKClick()
        {
            decimal dNumber;
            // Text that still fails to convert after comma removal becomes 0, so it gets the same
            // rejection as zero or negatives.
            try { dNumber = Convert.ToDecimal(myClass.CutComma(tbNumber.Text)); }
            catch { dNumber = 0; }
            if (dNumber <= 0)
            {
                MessageBox.Show("กรุณาป้อนจำนวนมากกว่า 0 !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbNumber.Focus();
                tbNumber.SelectAll();
                return;
            }
            // The value is reformatted with GetDecimalPlacesFormatString, so text read from
            // tbNumber after OK is the parsed number, not the raw typing.
            tbNumber.Text = dNumber.ToString(myClass.GetDecimalPlacesFormatString());
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
