/*
 * Modal print options dialog. Load lists the installed printers and selects the default one,
 * presets print preview from myClass, presets the paper from STOCK001, enables base price only
 * when bCanViewCost is true, and shows the serial option only when bCanUseSerial is set. The
 * caller must set myClass and bCanViewCost before showing the dialog, then read iPaperSize and the
 * check boxes once DialogResult is OK. Escape closes the dialog without OK.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options for the stock view (fStock): printer, preview, paper, base price (cost, only for
    /// officers who may see the cost: bCanViewCost) and serial numbers; Set Column opens the printed
    /// columns (fSetPrintColumn mode 2, stockprintcolumn.dat) that fStock's print reads.
    /// Paper sizes as fBuyPrintSelect: 2 = 9 x 5.5 inch, 3 = 9 x 11 inch.
    /// </summary>
    public partial class fStockPrintSelect : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Kept in step by the two radio handlers; the initial 2 matches rbPaper2.
        /// </summary>
        public int iPaperSize = 2;
        public bool bCanViewCost = false;

        public fStockPrintSelect()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fStockPrintSelect_Load(object sender, EventArgs e)
        {
            int iPos = 0;
            // One PrinterSettings object is reused; assigning PrinterName and then reading
            // IsDefaultPrinter tests each name, and iPos follows the Items.Add order, so it is
            // that printer's index in the list.
            System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
            foreach (string strPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(strPrinter);
                printerSettings.PrinterName = strPrinter;
                if (printerSettings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = iPos;
                }
                iPos++;
            }
            if (myClass.m_bShowPrintPreviewBeforePrint == true)
            {
                cbPrintPreview.Checked = true;
            }
            // the paper that Branch Property's STOCK001 names (0 = 9 x 5.5 inch, 1 = 9 x 11 inch)
            long lPaper;
            decimal dValue;
            string sValue;
            // 9 x 11 is chosen only when the property read succeeds and its value is 1; a failed
            // read or any other value falls back to 9 x 5.5.
            if (myClass.GetDefaultProperty("STOCK001", out lPaper, out dValue, out sValue) && (lPaper == 1))
            {
                rbPaper3.Checked = true;
            }
            else
            {
                rbPaper2.Checked = true;
            }
            cbPrintBasePrice.Enabled = bCanViewCost;
            cbPrintBasePrice.Checked = false;
            cbPrintSerialNumber.Visible = myClass.bCanUseSerial;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog before the base class sees the key; a modal form closed
            // this way returns Cancel, so the caller does not print.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void rbPaper2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPaper2.Checked)
            {
                iPaperSize = 2;
            }
        }

        private void rbPaper3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPaper3.Checked)
            {
                iPaperSize = 3;
            }
        }

        private void btSetColumn_Click(object sender, EventArgs e)
        {
            fSetPrintColumn fSetPrintColumn1 = new fSetPrintColumn();
            fSetPrintColumn1.m_iMode = 2;
            fSetPrintColumn1.myClass = this.myClass;
            fSetPrintColumn1.ShowDialog();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Callers act only on an OK result, so this is the one path that leads to printing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
