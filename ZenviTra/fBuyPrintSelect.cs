/*
 * Shows a modal dialog that gathers print options for a buy document: printer, paper size,
 * preview, serial-number printing and product-set mode. On load it reads feature flags, access
 * rights and the stored paper default from the shared myClass, then fills the printer list with
 * the system default selected. The caller reads the public fields after ShowDialog returns OK;
 * iPaperSize follows the radio buttons through their CheckedChanged handlers. When opened from buy
 * with iBuyPrintAsk nonzero, Load closes the form with OK at once, so the defaults are returned
 * without the user seeing it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;

namespace ZenviTra
{
    public partial class fBuyPrintSelect : Form
    {
        /// <summary>
        /// Copied from the checkbox only in btOK_Click; Escape, Cancel and the automatic close in
        /// Load leave it unchanged.
        /// </summary>
        public bool bPrintSerialNumber = false;

        public int iPrintType = 0;
        /// <summary>
        /// 1 is the small 3-inch slip, 2 is 9 x 5.5 and 3 is 9 x 11, matching rbPaper1 to rbPaper3;
        /// it stays 0 if no paper button is checked.
        /// </summary>
        public int iPaperSize = 0;
       
        /// <summary>
        /// Uses a different numbering from iPaperSize: 0 selects rbPaper2, 1 selects rbPaper3 and 2
        /// selects rbPaper1, so a stored 0 ends as iPaperSize 2. Any other value checks no button.
        /// </summary>
        public int iBuyDefaultPrintPaper = 2;

        public bool bCallFromBuy = false;
        public long lLoginONumber = 0;
        /// <summary>
        /// Together with bCallFromBuy, a nonzero value makes Load accept the dialog immediately.
        /// </summary>
        public int iBuyPrintAsk = 2;

        public MyClass myClass;

        /// <summary>
        /// Set in Load from the EditLanguage access right; it decides whether the two language
        /// buttons are shown.
        /// </summary>
        bool m_bCanEditLanguage = false;

        public fBuyPrintSelect()
        {
            InitializeComponent();
        }

        private void fBuyPrintSelect_Load(object sender, EventArgs e)
        {
            long lValue = 0;
            decimal decValue = 0;
            string strValue = "";
            int iPos = 0;

            // The designer hides and disables the product-set controls, so only this flag reveals
            // them.
            if (myClass.bCanUseProductSet == true)
            {
                lbProductSetSelect.Visible = true;
                cbPrintSetType.Visible = true;
                cbPrintSetType.Enabled = true;
            }

            if (myClass.bCanUseSerial == false)
            {
                cbPrintSerialNumber.Visible = false;
            }

            // The trailing numbers are each item's index; index 0 is selected even when the combo
            // stays hidden.
            cbPrintSetType.Items.Insert(0, "พิมพ์สินค้าชุดแบบรวม"); // 0
            cbPrintSetType.Items.Insert(1, "พิมพ์สินค้าชุดแบบแยก"); // 1
            cbPrintSetType.Items.Insert(2, "พิมพ์สินค้าชุดแบบแยก แล้วระบุราคาด้วย"); // 2
            cbPrintSetType.Items.Insert(3, "ไม่พิมพ์รายการสินค้าในชุด"); // 3

            cbPrintSetType.SelectedIndex = 0;

            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
            if (m_bCanEditLanguage == true)
            {
                btEditLangPageSmallWidth3.Visible = true;
                btEditLangPageNormal.Visible = true;
            }

            // The field keeps its preset value unless the BUY004 lookup reports success.
            if (myClass.GetDefaultProperty("BUY004", out lValue, out decValue, out strValue))
            {
                iBuyDefaultPrintPaper = (int)lValue;
            }

            if (iBuyDefaultPrintPaper == 0) // ขนาด 9 x 5.5
            {
                rbPaper2.Checked = true;
            }
            else if (iBuyDefaultPrintPaper == 1) // ขนาด Slip 9 x 11
            {
                rbPaper3.Checked = true;
            }
            else if (iBuyDefaultPrintPaper == 2) // ขนาด Slip เล็ก
            {
                rbPaper1.Checked = true;
            }

            // Recomputes iPaperSize from whichever button ended up checked, so an unmatched
            // default leaves it at 0.
            if (rbPaper1.Checked == true)
            {
                iPaperSize = 1;
            }
            else if (rbPaper2.Checked == true)
            {
                iPaperSize = 2;
            }
            else if (rbPaper3.Checked == true)
            {
                iPaperSize = 3;
            }

            // One PrinterSettings object is reused: assigning each name lets IsDefaultPrinter test
            // that printer. iPos tracks the index of the item just appended.
            System.Drawing.Printing.PrinterSettings printerSettings =
                    new System.Drawing.Printing.PrinterSettings();

            // Get the list of installed printers on the computer
            iPos = 0;
            foreach (string strPrinter in
                System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                // Add the printer to the combo box
                cbPrinter.Items.Add(strPrinter);
                printerSettings.PrinterName = strPrinter;

                // If this printer is the default, 
                // select it in the list
                if (printerSettings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = iPos;
                }

                iPos++;
            }

            if (myClass.m_bShowPrintPreviewBeforePrint == true) // true/false
            {
                cbPrintPreview.Checked = true;
            }

            // Closing inside Load skips the visible dialog; preview is forced off so the caller
            // goes straight to printing.
            if (this.bCallFromBuy == true)
            {
                if (this.iBuyPrintAsk != 0)
                {
                    cbPrintPreview.Checked = false;

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Escape closes without setting DialogResult, so a modal ShowDialog returns Cancel;
        /// returning true stops further key handling.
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

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This is the only place the serial-number choice is copied into its public field.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            bPrintSerialNumber = cbPrintSerialNumber.Checked;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// The handler does not test Checked; it only records this button's size code.
        /// </summary>
        private void rbPaper2_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 2;
        }

        private void rbPaper3_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 3;
        }

        /// <summary>
        /// Enter moves focus to OK instead of accepting, so a second Enter presses OK.
        /// </summary>
        private void rbPaper2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        private void rbPaper3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// Shown runs after Load, so Enter on a fresh dialog accepts the loaded defaults.
        /// </summary>
        private void fBuyPrintSelect_Shown(object sender, EventArgs e)
        {
            btOK.Focus();
        }

        private void cbPrintSerialNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        private void cbPrinter_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        private void cbPrintPreview_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// Opens the column setup dialog modally, sharing this form's myClass.
        /// </summary>
        private void btSetColumn_Click(object sender, EventArgs e)
        {
            fSetPrintColumn fSetPrintColumn1 = new fSetPrintColumn();
            fSetPrintColumn1.m_iMode = 3;
            fSetPrintColumn1.myClass = this.myClass;
            fSetPrintColumn1.ShowDialog();
        }

        /// <summary>
        /// Fills the editor for layout 2. Defaults are loaded and copied into DefaultLangDataSet
        /// before the saved file is merged over them, so the snapshot holds only defaults; swapping
        /// the copy and the file load would put saved text into it.
        /// </summary>
        private void btEditLangPageNormal_Click(object sender, EventArgs e)
        {
            fLanguageEditor fLanguageEditor1 = new fLanguageEditor();
            BuyPrint BuyPrint1 = new BuyPrint();

            fLanguageEditor1.myClass = this.myClass;
            BuyPrint1.myClass = this.myClass;

            myClass.InitLangDataSet(fLanguageEditor1.LangDataSet);
            BuyPrint1.LoadDefaultLang(2, fLanguageEditor1.LangDataSet);
            fLanguageEditor1.DefaultLangDataSet = fLanguageEditor1.LangDataSet.Copy();
            myClass.LoadLangDataSetFromFile(fLanguageEditor1.LangDataSet, BuyPrint1.m_strLangPageNormalFileName);
            fLanguageEditor1.m_strLangFileName = BuyPrint1.m_strLangPageNormalFileName;
            fLanguageEditor1.lbDetail.Text = "Buy Print Page Normal";
            fLanguageEditor1.ShowDialog();
        }

        private void rbPaper1_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 1;
        }

        private void rbPaper1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// Same sequence as the normal-page editor, using layout 1 and the small 3-inch page file.
        /// </summary>
        private void btEditLangPageSmallWidth3_Click(object sender, EventArgs e)
        {
            fLanguageEditor fLanguageEditor1 = new fLanguageEditor();
            BuyPrint BuyPrint1 = new BuyPrint();

            fLanguageEditor1.myClass = this.myClass;
            BuyPrint1.myClass = this.myClass;

            myClass.InitLangDataSet(fLanguageEditor1.LangDataSet);
            BuyPrint1.LoadDefaultLang(1, fLanguageEditor1.LangDataSet);
            fLanguageEditor1.DefaultLangDataSet = fLanguageEditor1.LangDataSet.Copy();
            myClass.LoadLangDataSetFromFile(fLanguageEditor1.LangDataSet, BuyPrint1.m_strLangPageSmallWidth3FileName);
            fLanguageEditor1.m_strLangFileName = BuyPrint1.m_strLangPageSmallWidth3FileName;
            fLanguageEditor1.lbDetail.Text = "Buy Print Page Small Width 3\"";
            fLanguageEditor1.ShowDialog();

        }
    }
}
