/*
 * Asks for one barcode and closes with DialogResult.OK only after the trimmed text is non-empty
 * and myClass.IsDuplicateBarcode does not report it as taken. Enter in the text box and the OK
 * button both run OKClick, while Escape and Cancel close with DialogResult.Cancel. The caller must
 * set myClass before showing the form and reads tbBarcode after it closes.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// One more barcode for the product selected in fProduct (table JoinBarcode, which fProduct
    /// writes): OK returns DialogResult.OK with a barcode in tbBarcode that no product, unit,
    /// joined barcode or product set has yet.
    /// </summary>
    public partial class fProductAddJoinBarcode : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;

        public fProductAddJoinBarcode()
        {
            InitializeComponent();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape is caught here, ahead of the focused control, so it cancels from anywhere on
            // the form.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar 13 is Enter; marking it handled keeps the key from reaching the text box
            // after OKClick runs.
            if (e.KeyChar == 13)
            {
                OKClick();
                e.Handled = true;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        public void OKClick()
        {
            string strError;
            // The trimmed text is written back, so the duplicate check and the caller both see the
            // value without spaces.
            tbBarcode.Text = tbBarcode.Text.Trim();
            if (tbBarcode.Text == "")
            {
                MessageBox.Show("กรุณาป้อน Barcode !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbBarcode.Focus();
                return;
            }
            // When a barcode is reported as taken, the method shows the message returned in
            // strError and selects the text so it can be retyped.
            if (myClass.IsDuplicateBarcode(tbBarcode.Text, out strError))
            {
                MessageBox.Show(strError, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbBarcode.Focus();
                tbBarcode.SelectAll();
                return;
            }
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
