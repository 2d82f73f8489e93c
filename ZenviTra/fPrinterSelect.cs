using System;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Chooses the printer, the paper (3 inch slip, 9 x 5.5 or 9 x 11 inch) and print preview
    /// for a print job, as the *PrintSelect dialogs do for their own documents. Callers set
    /// myClass and enable or check the paper radios before ShowDialog, and read cbPrinter.Text,
    /// cbPrintPreview.Checked and the radios after OK. A caller whose printout reads a print layout
    /// or a printed-column file sets m_lFormType or m_iColumnMode and shows btSetupPaper or
    /// btSetColumn, as the *PrintSelect dialogs have them (rbPaperBlock, shown by the caller, is
    /// the block form that the layout prints).
    /// </summary>
    public partial class fPrinterSelect : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        /// <summary>The layout that btSetupPaper opens in fPrintForm: PrintForm FormType, ID 1.</summary>
        public long m_lFormType = 0;
        /// <summary>The printed-column file that btSetColumn opens: fSetPrintColumn's m_iMode.</summary>
        public int m_iColumnMode = 0;

        public fPrinterSelect()
        {
            InitializeComponent();
        }

        private void fPrinterSelect_Load(object sender, EventArgs e)
        {
            int iPos = 0;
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
        }

        private void fPrinterSelect_Shown(object sender, EventArgs e)
        {
            btOK.Focus();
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

        private void btOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btSetupPaper_Click(object sender, EventArgs e)
        {
            fPrintForm SubForm = new fPrintForm();
            SubForm.myClass = myClass;
            SubForm.lLoginONumber = lLoginONumber;
            SubForm.m_lFormType = m_lFormType;
            SubForm.m_lFormID = 1;
            SubForm.ShowDialog();
        }

        private void btSetColumn_Click(object sender, EventArgs e)
        {
            fSetPrintColumn Setting = new fSetPrintColumn();
            Setting.m_iMode = m_iColumnMode;
            Setting.myClass = myClass;
            Setting.ShowDialog();
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to OK, so a second Enter prints.
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }
    }
}
