/*
 * Fills the print options when loaded and leaves the choices in public fields and controls for the
 * form that opens it. The installed printers are listed with the default one selected, and preview
 * starts from the user setting. The paper starts from a branch property, and both print-type lists
 * start at their first item. The radio handlers keep iPaperSize in step with the checked paper.
 */
using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options for the inventory count (fInventoryCount): printer, preview, paper, which lines
    /// (cbPrintType: all / differences / short / over) and which serial numbers (cbPrintTypeSN: none / found / missing).
    /// Paper sizes as fBuyPrintSelect: 2 = 9 x 5.5 inch, 3 = 9 x 11 inch.
    /// </summary>
    public partial class fInventoryCountPrintSelect : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>
        /// Either 2 or 3; checking a radio button during Load fires its handler, so this matches
        /// the initial paper.
        /// </summary>
        public int iPaperSize = 2;

        public fInventoryCountPrintSelect()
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

        private void fInventoryCountPrintSelect_Load(object sender, EventArgs e)
        {
            int iPos = 0;
            // One PrinterSettings is reused: setting PrinterName to each installed name lets
            // IsDefaultPrinter test that printer. iPos follows the index because the items are
            // added in the same order, and no printer is selected if none is the default.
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
            // the paper that Branch Property's STOCK004 names (0 = 9 x 5.5 inch, 1 = 9 x 11 inch)
            long lPaper;
            decimal dValue;
            string sValue;
            // A missing property or any value other than 1 falls back to the 9 x 5.5 inch paper.
            if (myClass.GetDefaultProperty("STOCK004", out lPaper, out dValue, out sValue) && (lPaper == 1))
            {
                rbPaper3.Checked = true;
            }
            else
            {
                rbPaper2.Checked = true;
            }
            cbPrintType.Items.Add("ทั้งหมด");
            cbPrintType.Items.Add("เฉพาะรายการผิดปกติ");
            cbPrintType.Items.Add("เฉพาะรายการขาด");
            cbPrintType.Items.Add("เฉพาะรายการเกิน");
            cbPrintType.SelectedIndex = 0;
            cbPrintTypeSN.Items.Add("ไม่พิมพ์ Serial Number");
            cbPrintTypeSN.Items.Add("SN ที่เจอ");
            cbPrintTypeSN.Items.Add("SN ที่ไม่เจอ");
            cbPrintTypeSN.SelectedIndex = 0;
            // Without serial support the list stays disabled at index 0, its first item.
            cbPrintTypeSN.Enabled = myClass.bCanUseSerial;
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

        private void btOK_Click(object sender, EventArgs e)
        {
            // OK is the only path that sets DialogResult.OK; Close, Cancel and Escape leave the
            // dialog cancelled.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
