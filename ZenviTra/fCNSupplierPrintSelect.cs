/*
 * Lets the user choose paper size, printer, serial-number printing and preview for a supplier
 * credit note, then hands the choices back through public fields and controls. Load presets the
 * controls from myClass: the paper radio from branch property BUY006, the serial box's visibility,
 * the installed printers with the default one selected, and the preview flag. OK turns the radio
 * choice into iPaperSize and the serial box into bPrintSerialNumber and sets DialogResult to OK.
 * The caller reads those fields and the public cbPrinter and cbPrintPreview afterwards. myClass
 * must be assigned before the form loads.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options for a supplier credit note (fCNSupplier, fCNSupplierDetail): paper size
    /// (iPaperSize 1 = small 3-inch slip, 2 = 9 x 5.5, 3 = 9 x 11; default from branch property
    /// BUY006), printer, preview, and whether serial numbers are printed.
    /// </summary>
    public partial class fCNSupplierPrintSelect : System.Windows.Forms.Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Load always checks one radio button, so OK always leaves 1, 2 or 3 here; closing any
        /// other way leaves 0.
        /// </summary>
        public int iPaperSize = 0;
        public bool bPrintSerialNumber = false;

        private System.Windows.Forms.RadioButton rbPaper1;
        private System.Windows.Forms.RadioButton rbPaper2;
        private System.Windows.Forms.RadioButton rbPaper3;
        private System.Windows.Forms.Label lbSelectPrinter;
        public System.Windows.Forms.ComboBox cbPrinter;
        public System.Windows.Forms.CheckBox cbPrintSerialNumber;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.ComponentModel.IContainer components = null;

        public fCNSupplierPrintSelect()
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

        private void fCNSupplierPrintSelect_Load(object sender, EventArgs e)
        {
            long lValue;
            decimal dValue;
            string sValue;
            int iIndex;
            int iDefaultPaper = 1;

            // If the property is missing, iDefaultPaper stays 1 and the 9 x 5.5 button is checked.
            // For example, a stored 0 checks rbPaper1, which OK turns into iPaperSize 1, so the
            // stored values run one below iPaperSize.
            if (myClass.GetDefaultProperty("BUY006", out lValue, out dValue, out sValue))
            {
                iDefaultPaper = (int)lValue;
            }
            // BUY006: 0 = small 3-inch slip, 1 = 9 x 5.5, 2 = 9 x 11
            if (iDefaultPaper == 0)
            {
                rbPaper1.Checked = true;
            }
            else if (iDefaultPaper == 2)
            {
                rbPaper3.Checked = true;
            }
            else
            {
                rbPaper2.Checked = true;
            }
            // btOK also tests Visible, so a tick on a hidden box never sets bPrintSerialNumber.
            cbPrintSerialNumber.Visible = myClass.bCanUseSerial;

            // One settings object is reused. Setting PrinterName and then reading IsDefaultPrinter
            // tests each installed name in turn. iIndex follows the item's position because items
            // are appended in the same order. If no name is the default, nothing is selected.
            PrinterSettings settings = new PrinterSettings();
            iIndex = 0;
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(name);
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
            // Escape is matched on the raw message parameter; returning true keeps the key from
            // going on to the controls.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (rbPaper1.Checked)
            {
                iPaperSize = 1;
            }
            else if (rbPaper2.Checked)
            {
                iPaperSize = 2;
            }
            else if (rbPaper3.Checked)
            {
                iPaperSize = 3;
            }
            bPrintSerialNumber = cbPrintSerialNumber.Visible && cbPrintSerialNumber.Checked;
            // On a form shown modally, setting DialogResult ends the dialog without an explicit
            // Close.
            this.DialogResult = DialogResult.OK;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
