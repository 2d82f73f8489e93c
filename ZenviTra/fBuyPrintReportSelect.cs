/*
 * Collects print options for a purchase report: a printer from the installed list, preview, item
 * detail and selected-only printing. Load fills the defaults from branch property BUY013 and from
 * the shared myClass instance. OK sets DialogResult to OK and leaves the choices in the public
 * controls for the caller to read. Cancel and Escape close the form without setting OK.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options for the purchase list report in fBuyDetail: printer, preview, whether the
    /// items of each bill are printed, and whether only the selected bills are printed (default
    /// from branch property BUY013).
    /// </summary>
    public partial class fBuyPrintReportSelect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form loads, because Load dereferences it for BUY013 and the
        /// preview default.
        /// </summary>
        public MyClass myClass;
        public long lLoginONumber = 0;

        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbPrinter;
        public System.Windows.Forms.CheckBox cbPrintItemInBill;
        public System.Windows.Forms.CheckBox cbPrintOnlySelectItem;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fBuyPrintReportSelect()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void fBuyPrintReportSelect_Load(object sender, EventArgs e)
        {
            long lValue;
            decimal dValue;
            string sValue;
            int iIndex;

            // BUY013: 0 = all rows shown in the grid, 1 = only the selected rows
            if (myClass.GetDefaultProperty("BUY013", out lValue, out dValue, out sValue))
            {
                // Only the value 1 checks the box; any other value, or a failed lookup, leaves it
                // unchecked as the designer set it.
                cbPrintOnlySelectItem.Checked = (lValue == 1);
            }
            PrinterSettings settings = new PrinterSettings();
            // iIndex counts printers as they are added, so the default printer's combo index
            // matches its position; with no default, nothing is selected.
            iIndex = 0;
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(name);
                // One PrinterSettings object is reused, and setting PrinterName makes
                // IsDefaultPrinter refer to this printer.
                settings.PrinterName = name;
                if (settings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = iIndex;
                }
                iIndex++;
            }
            if (myClass.m_bShowPrintPreviewBeforePrint)
            {
                cbPrintPreview.Checked = true;
            }
        }

        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog from any focused control, and returning true stops further
            // handling of the key.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // On a modal form this closes it, and the caller then reads cbPrinter and the check
            // boxes.
            this.DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
