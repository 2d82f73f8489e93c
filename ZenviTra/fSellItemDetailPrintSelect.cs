using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options of the sales-by-item report (fSellItemDetail): printer, paper
    /// (the report prints on 9 x 11 inch paper only, iPaperSize = 3), preview, and the buy price
    /// and profit columns, offered only when the caller's bCanViewProfit is set. Defaults come
    /// from the sell report's branch properties, as fSellPrintReportSelect reads them
    /// (SELL044 print profit). Set Column opens the printed columns (fSetPrintColumn mode 5,
    /// sellitemviewprintcolumn.dat) that fSellItemDetail's print reads.
    /// </summary>
    public partial class fSellItemDetailPrintSelect : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public bool bCanViewProfit = false;
        public int iPaperSize = 3;

        public fSellItemDetailPrintSelect()
        {
            InitializeComponent();
        }

        private void fSellItemDetailPrintSelect_Load(object sender, EventArgs e)
        {
            long lValue = 0;
            decimal dValue = 0;
            string strValue = "";
            int i = 0;

            rbPaper3.Checked = true;
            iPaperSize = 3;

            if (bCanViewProfit)
            {
                if (myClass.GetDefaultProperty("SELL044", out lValue, out dValue, out strValue))
                {
                    cbPrintBuyPriceAndProfit.Checked = (lValue == 1);
                }
            }
            else
            {
                cbPrintBuyPriceAndProfit.Checked = false;
                cbPrintBuyPriceAndProfit.Visible = false;
            }

            System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
            foreach (string sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(sPrinter);
                settings.PrinterName = sPrinter;
                if (settings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = i;
                }
                i++;
            }

            if (myClass.m_bShowPrintPreviewBeforePrint)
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

        private void rbPaper3_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 3;
        }

        private void btSetColumn_Click(object sender, EventArgs e)
        {
            fSetPrintColumn fSetPrintColumn1 = new fSetPrintColumn();
            fSetPrintColumn1.m_iMode = 5;
            fSetPrintColumn1.myClass = this.myClass;
            fSetPrintColumn1.ShowDialog();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void fSellItemDetailPrintSelect_Shown(object sender, EventArgs e)
        {
            btOK.Focus();
        }
    }
}
