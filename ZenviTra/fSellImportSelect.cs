/*
 * A modal choice between two import sources. OK copies the checked radio button into m_lImportType
 * and returns DialogResult.OK. Cancel, Escape or closing the window leave m_lImportType as it was
 * and return a result other than OK, so a caller should read the value only after OK.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Chooses where fSell's Import takes a sale's lines from: m_lImportType 0 = an Excel file
    /// (fSellAddFromExcelFile), 1 = a mobile count (fInventoryCountSell).
    /// </summary>
    public partial class fSellImportSelect : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public long m_lImportType = 0;

        public fSellImportSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Escape is handled here before the focused control sees it, and the form closes as a
        /// cancel.
        /// </summary>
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
            // The two radio buttons share one group box, so only one can be checked; anything
            // other than rbExcel is the mobile choice.
            if (rbExcel.Checked)
            {
                m_lImportType = 0;
            }
            else
            {
                m_lImportType = 1;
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
