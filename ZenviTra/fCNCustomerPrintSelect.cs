using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options of a customer credit note, as fBuyPrintSelect has them for a purchase: the paper (iPaperSize 1 =
    /// 3-inch slip, 2 = 9 x 5.5, 3 = 9 x 11, the layouts CNCustomerPrint draws), the printer, preview and whether serial
    /// numbers are printed. fCNCustomer and fCNCustomerDetail read them back after OK.
    /// </summary>
    public partial class fCNCustomerPrintSelect : Form
    {
        public bool bPrintSerialNumber = false;
        public int iPrintType = 0;
        public int iPaperSize = 3;
        public long lLoginONumber = 0;
        public MyClass myClass;

        public fCNCustomerPrintSelect()
        {
            InitializeComponent();
        }

        private void fCNCustomerPrintSelect_Load(object sender, EventArgs e)
        {
            cbPrintSerialNumber.Visible = myClass.bCanUseSerial;
            // the paper that Branch Property's SELL040 names (0 = 3-inch slip, 1 = 9 x 5.5 inch, 2 = 9 x 11 inch)
            long lPaper;
            decimal dValue;
            string sValue;
            if (myClass.GetDefaultProperty("SELL040", out lPaper, out dValue, out sValue))
            {
                iPaperSize = (int)lPaper + 1;
            }
            rbPaper1.Checked = iPaperSize == 1;
            rbPaper2.Checked = iPaperSize == 2;
            rbPaper3.Checked = iPaperSize == 3;
            System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
            int iPos = 0;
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

        private void rbPaper_CheckedChanged(object sender, EventArgs e)
        {
            if (rbPaper1.Checked) iPaperSize = 1;
            else if (rbPaper2.Checked) iPaperSize = 2;
            else if (rbPaper3.Checked) iPaperSize = 3;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            bPrintSerialNumber = cbPrintSerialNumber.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
