/*
 * Collects the print choices for one or more sell bills and hands them back through public fields
 * once the dialog closes with OK. The Load handler fills the controls from branch SELL properties,
 * or from the fields' own values when a property is missing. It then adjusts them for the bill's
 * arrears, the number of bills and the installed printers, and it can answer OK by itself without
 * being shown. SetResult copies the controls back into the fields, so the caller should read those
 * fields only after DialogResult is OK. The two end-of-bill comment lines are kept apart from the
 * result: they are read from and written to sellcomment.txt on their own, and m_bCanClose tracks
 * whether an edit is still unsaved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Print options of a sell bill (fSell after a save, fSellDetail's Print), read by SellPrint:
    /// the print type (SELL009 as fBranchProperty lists it; SELL051 for a bill with arrears,
    /// 0 = as usual), the paper (SELL008: 0 = 3 inch, 1 = 9 x 5.5, 2 = 9 x 11, given as
    /// iPaperSize 1, 2, 3), the pages of the full tax invoice (bPageA..G), the block form of print
    /// type 5 (SELL045, lPrintFormID), the title and signer of print type 8, and the yes/no flags
    /// whose defaults are the branch's SELL properties. The two comment lines printed at the end
    /// of a bill are kept in sellcomment.txt, which SellPrint reads. Opened from fSell
    /// (bCallFromSell) with SELL005 = 1, it closes itself with OK at once.
    /// </summary>
    public partial class fSellPrintSelect : Form
    {
        public MyClass myClass;
        /// <summary>
        /// Passed on to fPrintForm when the block form setup is opened.
        /// </summary>
        public long lLoginONumber = 0;
        public bool bCallFromSell = false;
        public bool bCurrentRowHaveArreal = false;
        /// <summary>
        /// Count of bills the caller is about to print; when it is more than one, the preview box
        /// is not pre-checked.
        /// </summary>
        public int iNumSelectRowForPrint = 0;

        /// <summary>
        /// Index in cbPrintType, set by SetResult; 5 means a block form, 6 the full tax invoice
        /// pages and 8 a titled bill, matching the cases in cbPrintType_SelectedIndexChanged and
        /// btOK_Click.
        /// </summary>
        public int iPrintType = 0;
        public int iPaperSize = 1;
        /// <summary>
        /// ID of the chosen PrintForm row, or 0 when no block form is selected.
        /// </summary>
        public long lPrintFormID = 0;
        public string m_strBillTitle = "";
        public string m_strBillSignatureType = "";

        public bool bPageA = false;
        public bool bPageB = false;
        public bool bPageD = false;
        public bool bPageE = false;
        public bool bPageF = false;
        public bool bPageG = false;
        /// <summary>
        /// For each flag that has a SELL property, the initial value here is used only when that
        /// property is missing, so a caller can change that fallback by setting the field before
        /// Load runs.
        /// </summary>
        public bool bPrintShopName = true;
        public bool bPrintShopAddress = true;
        public bool bPrintTel = true;
        public bool bPrintLogo = true;
        public bool bPrintBranchName = false;
        public bool bPrintTaxID = false;
        public bool bPrintDate = false;
        public bool bPrintTime = false;
        public bool bPrintSalesName = true;
        public bool bPrintCreditTerm = true;
        public bool bPrintPayType = true;
        public bool bPrintCustomerNameToCash = false;
        public bool bPrintUnpaid = false;
        public bool bPrintPrice = true;
        public bool bPrintPriceBV = true;
        public bool bPrintBillPBD_DC_Charge = true;
        public bool bPrintOtherCurrencyTotalPrice = false;
        public bool bPrintGroupByProductUnitPrice = false;
        public bool bPrintTotalWeight = false;
        public bool bPrintPoint = false;
        public bool bPrintSerialNumber = false;
        public bool bPrintExpire = false;
        public bool bPrintProductComment = false;
        public bool bPrintComment = true;
        public bool bPrintBorder = false;

        /// <summary>
        /// Table "SellPrintForm" holds its rows in the same order as cbPrintForm's items, so a
        /// combo index is also a row index.
        /// </summary>
        public DataSet PrintFormDataSet = new DataSet();

        /// <summary>
        /// SELL005; a value of 1, together with bCallFromSell, makes Load confirm the dialog at
        /// once.
        /// </summary>
        private int iSellPrintAsk = 0;
        /// <summary>
        /// False only while the comment lines are open for editing; FormClosing then asks whether
        /// to save them.
        /// </summary>
        private bool m_bCanClose = true;
        /// <summary>
        /// Access right that decides whether btSetupPaper can appear for print type 5.
        /// </summary>
        private bool m_bCanEditSellPrintForm = false;

        public fSellPrintSelect()
        {
            InitializeComponent();
        }

        private void fSellPrintSelect_Load(object sender, EventArgs e)
        {
            long lValue = 0;
            decimal dValue = 0;
            string strValue = "";
            int iDefaultPrintPaper = 0;
            int iDefaultPrintType = 2;
            int iArrearPrintType = 0;
            int i = 0;

            // Controls for features the installation lacks are hidden, though their Checked values
            // are still set below and copied by SetResult.
            if (myClass.bCanUseProductSet)
            {
                lbProductSetSelect.Visible = true;
                cbPrintSetType.Visible = true;
                cbPrintSetType.Enabled = true;
            }
            if (!myClass.bCanUseSerial)
            {
                cbPrintSerialNumber.Visible = false;
            }
            if (!myClass.bCanUseProductExpire)
            {
                cbPrintExpire.Visible = false;
            }

            m_bCanEditSellPrintForm = myClass.GetAccessLevelAllow("EditSellPrintForm9x11");
            if (myClass.GetAccessLevelAllow("EditLanguage"))
            {
                btEditLangPageSmallWidth3.Visible = true;
                btEditLangPageNormal.Visible = true;
            }

            // Must run before the SELL045 lookup below, which searches the rows this call loads.
            LoadPrintForm();

            if (myClass.GetDefaultProperty("SELL005", out lValue, out dValue, out strValue))
            {
                iSellPrintAsk = (int)lValue;
            }
            // SELL008 is stored 0..2, while iPaperSize is 1..3; the radio buttons below translate
            // one to the other.
            if (myClass.GetDefaultProperty("SELL008", out lValue, out dValue, out strValue))
            {
                iDefaultPrintPaper = (int)lValue;
            }
            if (myClass.GetDefaultProperty("SELL009", out lValue, out dValue, out strValue))
            {
                iDefaultPrintType = (int)lValue;
            }
            if (myClass.GetDefaultProperty("SELL051", out lValue, out dValue, out strValue))
            {
                iArrearPrintType = (int)lValue;
            }
            if (myClass.GetDefaultProperty("SELL029", out lValue, out dValue, out strValue))
            {
                cbPrintSetType.SelectedIndex = (int)lValue;
            }
            else
            {
                cbPrintSetType.SelectedIndex = 0;
            }
            if (myClass.GetDefaultProperty("SELL035", out lValue, out dValue, out strValue))
            {
                cbFontLevel.SelectedIndex = (int)lValue;
            }
            else
            {
                cbFontLevel.SelectedIndex = 2;
            }
            if (myClass.GetDefaultProperty("SELL045", out lValue, out dValue, out strValue))
            {
                // Selects the combo item whose row ID equals SELL045. If no row matches, the
                // selection stays empty, and OK with print type 5 will ask for a form.
                for (int iRow = 0; iRow < PrintFormDataSet.Tables["SellPrintForm"].Rows.Count; iRow++)
                {
                    if (Convert.ToInt64(PrintFormDataSet.Tables["SellPrintForm"].Rows[iRow]["ID"]) == lValue)
                    {
                        cbPrintForm.SelectedIndex = iRow;
                    }
                }
            }

            if (myClass.GetDefaultProperty("SELL036", out lValue, out dValue, out strValue))
            {
                cbPrintShopName.Checked = (lValue == 1);
            }
            else
            {
                cbPrintShopName.Checked = bPrintShopName;
            }

            if (myClass.GetDefaultProperty("SELL037", out lValue, out dValue, out strValue))
            {
                cbPrintShopAddress.Checked = (lValue == 1);
            }
            else
            {
                cbPrintShopAddress.Checked = bPrintShopAddress;
            }

            // SELL006 is inverted: the telephone is printed when the stored value is 0, so a value
            // of 1 turns it off.
            if (myClass.GetDefaultProperty("SELL006", out lValue, out dValue, out strValue))
            {
                cbPrintTel.Checked = (lValue == 0);
            }
            else
            {
                cbPrintTel.Checked = bPrintTel;
            }

            if (myClass.GetDefaultProperty("SELL038", out lValue, out dValue, out strValue))
            {
                // Like most flags here, only the value 1 checks the box; any other stored value,
                // such as 2, leaves it unchecked.
                cbPrintLogo.Checked = (lValue == 1);
            }
            else
            {
                cbPrintLogo.Checked = bPrintLogo;
            }

            if (myClass.GetDefaultProperty("SELL026", out lValue, out dValue, out strValue))
            {
                cbPrintBranchName.Checked = (lValue == 1);
            }
            else
            {
                cbPrintBranchName.Checked = bPrintBranchName;
            }

            if (myClass.GetDefaultProperty("SELL031", out lValue, out dValue, out strValue))
            {
                cbPrintTaxID.Checked = (lValue == 1);
            }
            else
            {
                cbPrintTaxID.Checked = bPrintTaxID;
            }

            if (myClass.GetDefaultProperty("SELL039", out lValue, out dValue, out strValue))
            {
                cbPrintDate.Checked = (lValue == 1);
            }
            else
            {
                cbPrintDate.Checked = bPrintDate;
            }

            if (myClass.GetDefaultProperty("SELL032", out lValue, out dValue, out strValue))
            {
                cbPrintTime.Checked = (lValue == 1);
            }
            else
            {
                cbPrintTime.Checked = bPrintTime;
            }

            if (myClass.GetDefaultProperty("SELL046", out lValue, out dValue, out strValue))
            {
                cbPrintSalesName.Checked = (lValue == 1);
            }
            else
            {
                cbPrintSalesName.Checked = bPrintSalesName;
            }

            if (myClass.GetDefaultProperty("SELL050", out lValue, out dValue, out strValue))
            {
                cbPrintCreditTerm.Checked = (lValue == 1);
            }
            else
            {
                cbPrintCreditTerm.Checked = bPrintCreditTerm;
            }

            if (myClass.GetDefaultProperty("SELL060", out lValue, out dValue, out strValue))
            {
                cbPrintPayType.Checked = (lValue == 1);
            }
            else
            {
                cbPrintPayType.Checked = bPrintPayType;
            }

            if (myClass.GetDefaultProperty("SELL047", out lValue, out dValue, out strValue))
            {
                cbPrintCustomerNameToCash.Checked = (lValue == 1);
            }
            else
            {
                cbPrintCustomerNameToCash.Checked = bPrintCustomerNameToCash;
            }

            // SELL007 is inverted like SELL006: 0 means print the unpaid amount.
            if (myClass.GetDefaultProperty("SELL007", out lValue, out dValue, out strValue))
            {
                cbPrintUnpaid.Checked = (lValue == 0);
            }
            else
            {
                cbPrintUnpaid.Checked = bPrintUnpaid;
            }

            if (myClass.GetDefaultProperty("SELL055", out lValue, out dValue, out strValue))
            {
                cbPrintPrice.Checked = (lValue == 1);
            }
            else
            {
                cbPrintPrice.Checked = bPrintPrice;
            }

            if (myClass.GetDefaultProperty("SELL074", out lValue, out dValue, out strValue))
            {
                cbPrintPriceBV.Checked = (lValue == 1);
            }
            else
            {
                cbPrintPriceBV.Checked = bPrintPriceBV;
            }

            if (myClass.GetDefaultProperty("SELL068", out lValue, out dValue, out strValue))
            {
                cbPrintBillPBD_DC_Charge.Checked = (lValue == 1);
            }
            else
            {
                cbPrintBillPBD_DC_Charge.Checked = bPrintBillPBD_DC_Charge;
            }

            if (myClass.GetDefaultProperty("SELL058", out lValue, out dValue, out strValue))
            {
                cbPrintOtherCurrencyTotalPrice.Checked = (lValue == 1);
            }
            else
            {
                cbPrintOtherCurrencyTotalPrice.Checked = bPrintOtherCurrencyTotalPrice;
            }

            if (myClass.GetDefaultProperty("SELL073", out lValue, out dValue, out strValue))
            {
                cbPrintGroupByProductUnitPrice.Checked = (lValue == 1);
            }
            else
            {
                cbPrintGroupByProductUnitPrice.Checked = bPrintGroupByProductUnitPrice;
            }

            if (myClass.GetDefaultProperty("SELL057", out lValue, out dValue, out strValue))
            {
                cbPrintTotalWeight.Checked = (lValue == 1);
            }
            else
            {
                cbPrintTotalWeight.Checked = bPrintTotalWeight;
            }

            if (myClass.GetDefaultProperty("SELL065", out lValue, out dValue, out strValue))
            {
                cbPrintPoint.Checked = (lValue == 1);
            }
            else
            {
                cbPrintPoint.Checked = bPrintPoint;
            }

            if (myClass.GetDefaultProperty("SELL021", out lValue, out dValue, out strValue))
            {
                cbPrintSerialNumber.Checked = (lValue == 1);
            }
            else
            {
                cbPrintSerialNumber.Checked = bPrintSerialNumber;
            }

            if (myClass.GetDefaultProperty("SELL066", out lValue, out dValue, out strValue))
            {
                cbPrintExpire.Checked = (lValue == 1);
            }
            else
            {
                cbPrintExpire.Checked = bPrintExpire;
            }

            if (myClass.GetDefaultProperty("SELL067", out lValue, out dValue, out strValue))
            {
                cbPrintProductComment.Checked = (lValue == 1);
            }
            else
            {
                cbPrintProductComment.Checked = bPrintProductComment;
            }

            if (myClass.GetDefaultProperty("SELL024", out lValue, out dValue, out strValue))
            {
                cbPrintComment.Checked = (lValue == 1);
            }
            else
            {
                cbPrintComment.Checked = bPrintComment;
            }

            if (myClass.GetDefaultProperty("SELL023", out lValue, out dValue, out strValue))
            {
                cbPrintBorder.Checked = (lValue == 1);
            }
            else
            {
                cbPrintBorder.Checked = bPrintBorder;
            }

            // The unpaid amount is offered only for a bill that still has arrears.
            if (!bCurrentRowHaveArreal)
            {
                cbPrintUnpaid.Checked = false;
                cbPrintUnpaid.Enabled = false;
            }

            // Any SELL008 value other than 0 or 1 falls through to the third paper. Checking a
            // radio button raises CheckedChanged, which updates iPaperSize straight away.
            if (iDefaultPrintPaper == 0)
            {
                rbPaper1.Checked = true;
            }
            else if (iDefaultPrintPaper == 1)
            {
                rbPaper2.Checked = true;
            }
            else
            {
                rbPaper3.Checked = true;
            }

            // A bill with arrears takes its own print type when SELL051 names one (item 0 of
            // that list is "as usual", so its items are the print types shifted by one).
            if (bCurrentRowHaveArreal && iArrearPrintType > 0)
            {
                // Example: SELL051 = 3 gives index 2, whatever SELL009 says; SELL051 = 0 keeps the
                // SELL009 type.
                iDefaultPrintType = iArrearPrintType - 1;
            }
            // Setting the index raises cbPrintType_SelectedIndexChanged, which shows the extra
            // controls for the type.
            cbPrintType.SelectedIndex = iDefaultPrintType;
            // Page A is pre-checked so that print type 6 always starts with at least one page
            // chosen.
            cbPageA.Checked = true;

            // Called after the checkboxes are set; it changes only the two comment text boxes.
            ReadSellCommentFile();

            // One PrinterSettings object is reused to test each installed printer in turn. The
            // counter i follows the position of the item just added, so the default printer's item
            // gets selected; with no default printer, nothing is selected.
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

            // Several bills print straight through, so a preview is only offered for one.
            if (myClass.m_bShowPrintPreviewBeforePrint && iNumSelectRowForPrint <= 1)
            {
                // A count of 0 also gets the preview, as long as the user setting asks for one.
                cbPrintPreview.Checked = true;
            }

            // From a sale with SELL005 = 1 ("print at once, no dialog") the dialog answers OK with
            // the defaults read above, without a preview.
            if (bCallFromSell && iSellPrintAsk == 1)
            {
                // The preview is turned off because no one is there to look at it. SetResult must
                // run before Close, since the caller reads the fields. m_bCanClose is still true
                // here, so FormClosing asks nothing.
                cbPrintPreview.Checked = false;
                SetResult();
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Escape closes without setting DialogResult, so a modal caller gets Cancel. FormClosing
        /// still runs, so unsaved comment lines still lead to the save question. The key is tested
        /// from the message's WParam, and returning true keeps it from the focused control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void fSellPrintSelect_Shown(object sender, EventArgs e)
        {
            // Focus on OK lets a single Enter accept the defaults.
            btOK.Focus();
        }

        /// <summary>
        /// The block forms of the sell bill (PrintForm, FormType 1) for print type 5, listed by
        /// name in the order of PrintFormDataSet's rows.
        /// </summary>
        private void LoadPrintForm()
        {
            // Filled only once, from Load. On any error the message is shown and the list stays
            // empty, so print type 5 cannot pass btOK_Click.
            SqlConnection con = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = con.CreateCommand();
            try
            {
                con.Open();
                // RTRIM strips the padding of a fixed-width name column; ordering by ID keeps rows
                // and combo items in the same order every time.
                cmd.CommandText = "SELECT PrintForm.ID,RTRIM(PrintForm.FormName) AS 'Name' FROM PrintForm WHERE PrintForm.FormType = 1 ORDER BY PrintForm.ID ASC";
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                // Clear empties any earlier rows so that Fill does not append to them.
                PrintFormDataSet.Clear();
                da.Fill(PrintFormDataSet, "SellPrintForm");
                da.Dispose();
                // The connection is closed before the combo is filled, because the rows are
                // already in memory.
                con.Close();
                foreach (DataRow dr in PrintFormDataSet.Tables["SellPrintForm"].Rows)
                {
                    cbPrintForm.Items.Add(Convert.ToString(dr["Name"]));
                }
            }
            catch (Exception ex)
            {
                con.Close();
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Shows the choices that belong to the print type picked.</summary>
        private void cbPrintType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 5 is a block form, 6 the page choice of the full tax invoice and 8 a title
            // with a signer. groupBox2 is hidden for 5 and 6, and the setup button needs both type
            // 5 and the EditSellPrintForm9x11 right.
            int iType = cbPrintType.SelectedIndex;
            bool bBlock = (iType == 5);
            bool bLong = (iType == 6);
            bool bTitle = (iType == 8);

            groupBox2.Visible = !bBlock && !bLong;
            gbPage.Visible = bLong;
            lbPrintForm.Visible = bBlock;
            cbPrintForm.Visible = bBlock;
            btSetupPaper.Visible = bBlock && m_bCanEditSellPrintForm;
            lbBillTitle.Visible = bTitle;
            tbBillTitle.Visible = bTitle;
            lbBillSignatureType.Visible = bTitle;
            tbBillSignatureType.Visible = bTitle;
        }

        /// <summary>
        /// These handlers also run when their button becomes unchecked, so iPaperSize can briefly
        /// hold the value of the button just cleared; SetResult reads the Checked states again for
        /// that reason.
        /// </summary>
        private void rbPaper1_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 1;
        }

        private void rbPaper2_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 2;
        }

        private void rbPaper3_CheckedChanged(object sender, EventArgs e)
        {
            iPaperSize = 3;
        }

        /// <summary>
        /// Enter only moves focus to OK rather than confirming, so a second Enter is needed to
        /// press the button.
        /// </summary>
        private void cb_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// The only place the result fields are written from the controls. Both OK paths call it
        /// just before setting DialogResult.OK. Title and signer are trimmed and copied whatever
        /// the print type, though only type 8 shows their boxes.
        /// </summary>
        private void SetResult()
        {
            iPrintType = cbPrintType.SelectedIndex;
            if (rbPaper1.Checked)
            {
                iPaperSize = 1;
            }
            else if (rbPaper2.Checked)
            {
                iPaperSize = 2;
            }
            else
            {
                iPaperSize = 3;
            }
            lPrintFormID = SelectedPrintFormID();
            m_strBillTitle = tbBillTitle.Text.Trim();
            m_strBillSignatureType = tbBillSignatureType.Text.Trim();
            bPageA = cbPageA.Checked;
            bPageB = cbPageB.Checked;
            bPageD = cbPageD.Checked;
            bPageE = cbPageE.Checked;
            bPageF = cbPageF.Checked;
            bPageG = cbPageG.Checked;
            bPrintShopName = cbPrintShopName.Checked;
            bPrintShopAddress = cbPrintShopAddress.Checked;
            bPrintTel = cbPrintTel.Checked;
            bPrintLogo = cbPrintLogo.Checked;
            bPrintBranchName = cbPrintBranchName.Checked;
            bPrintTaxID = cbPrintTaxID.Checked;
            bPrintDate = cbPrintDate.Checked;
            bPrintTime = cbPrintTime.Checked;
            bPrintSalesName = cbPrintSalesName.Checked;
            bPrintCreditTerm = cbPrintCreditTerm.Checked;
            bPrintPayType = cbPrintPayType.Checked;
            bPrintCustomerNameToCash = cbPrintCustomerNameToCash.Checked;
            bPrintUnpaid = cbPrintUnpaid.Checked;
            bPrintPrice = cbPrintPrice.Checked;
            bPrintPriceBV = cbPrintPriceBV.Checked;
            bPrintBillPBD_DC_Charge = cbPrintBillPBD_DC_Charge.Checked;
            bPrintOtherCurrencyTotalPrice = cbPrintOtherCurrencyTotalPrice.Checked;
            bPrintGroupByProductUnitPrice = cbPrintGroupByProductUnitPrice.Checked;
            bPrintTotalWeight = cbPrintTotalWeight.Checked;
            bPrintPoint = cbPrintPoint.Checked;
            bPrintSerialNumber = cbPrintSerialNumber.Checked;
            bPrintExpire = cbPrintExpire.Checked;
            bPrintProductComment = cbPrintProductComment.Checked;
            bPrintComment = cbPrintComment.Checked;
            bPrintBorder = cbPrintBorder.Checked;
        }

        /// <summary>
        /// Maps the combo selection to its row's ID through the shared index. Example: item 2 gives
        /// the ID of the third row, ordered by ID; no selection gives 0.
        /// </summary>
        private long SelectedPrintFormID()
        {
            if (cbPrintForm.SelectedIndex < 0)
            {
                return 0;
            }
            return Convert.ToInt64(PrintFormDataSet.Tables["SellPrintForm"].Rows[cbPrintForm.SelectedIndex]["ID"]);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Type 5 needs a block form, and type 6 needs at least one of the six page boxes.
            // Either check shows a guide message and returns, leaving the dialog open and the
            // fields unchanged.
            if (cbPrintType.SelectedIndex == 5 && cbPrintForm.SelectedIndex < 0)
            {
                MessageBox.Show("กรุณาเลือกแบบฟอร์มการพิมพ์ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (cbPrintType.SelectedIndex == 6 && !(cbPageA.Checked || cbPageB.Checked || cbPageD.Checked || cbPageE.Checked || cbPageF.Checked || cbPageG.Checked))
            {
                MessageBox.Show("กรุณาเลือกหน้าที่ต้องการพิมพ์ อย่างน้อย 1 หน้า", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            SetResult();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Leaves DialogResult unset, so a modal caller sees Cancel and the fields keep their
            // earlier values.
            Close();
        }

        private void btEditSave_Click(object sender, EventArgs e)
        {
            // Whether tbLine1 is enabled is the mode: enabled means editing, so this click saves
            // and locks the boxes. Otherwise it unlocks them and clears m_bCanClose until the next
            // save.
            if (tbLine1.Enabled)
            {
                m_bCanClose = true;
                WriteSellCommentFile(true);
                btEditSave.Text = "&Edit (แก้ไข)";
                tbLine1.Enabled = false;
                tbLine2.Enabled = false;
            }
            else
            {
                m_bCanClose = false;
                btEditSave.Text = "&Save (บันทึกการแก้ไข)";
                tbLine1.Enabled = true;
                tbLine2.Enabled = true;
                tbLine1.Focus();
            }
        }

        private void fSellPrintSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_bCanClose)
            {
                // The default button is No. Either answer lets the form close; with No, the edits
                // in the boxes are dropped, and the file keeps its earlier text.
                if (MessageBox.Show("ข้อความ comment ท้ายบิล ยังไม่ได้ถูกบันทึก !\nคุณต้องการบันทึก comment ท้ายบิลหรือไม่ ?"
                    , "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    WriteSellCommentFile(true);
                }
            }
        }

        /// <summary>Writes the two comment lines as UTF-16, the encoding SellPrint reads.</summary>
        private void WriteSellCommentFile(bool bShowSaveDoneMessage)
        {
            try
            {
                // append is false, so the file is replaced each time. The relative name resolves
                // against the process's current directory. Trailing spaces are cut, and each line
                // ends with a newline.
                using (StreamWriter tw = new StreamWriter("sellcomment.txt", false, Encoding.Unicode))
                {
                    tw.WriteLine(tbLine1.Text.TrimEnd());
                    tw.WriteLine(tbLine2.Text.TrimEnd());
                }
                if (bShowSaveDoneMessage)
                {
                    MessageBox.Show("บันทึก comment เรียบร้อยแล้ว.", "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                // A failed write is only reported; btEditSave has already locked the boxes and set
                // m_bCanClose by this point.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ReadSellCommentFile()
        {
            try
            {
                // Reads at most two lines. A file with one line leaves tbLine2 as it was, and an
                // empty file leaves both boxes unchanged.
                using (StreamReader tr = new StreamReader(File.OpenRead("sellcomment.txt"), Encoding.Unicode))
                {
                    if (!tr.EndOfStream)
                    {
                        tbLine1.Text = tr.ReadLine().TrimEnd();
                    }
                    if (!tr.EndOfStream)
                    {
                        tbLine2.Text = tr.ReadLine().TrimEnd();
                    }
                }
            }
            catch
            {
            }
        }

        private void btSetupPaper_Click(object sender, EventArgs e)
        {
            // Form type 1 matches the FormType filter in LoadPrintForm. With no form selected,
            // m_lFormID is 0.
            fPrintForm SubForm = new fPrintForm();
            SubForm.myClass = myClass;
            SubForm.lLoginONumber = lLoginONumber;
            SubForm.m_lFormType = 1;
            SubForm.m_lFormID = SelectedPrintFormID();
            SubForm.ShowDialog();
        }

        private void btSetColumn_Click(object sender, EventArgs e)
        {
            fSetPrintColumn Setting = new fSetPrintColumn();
            // Mode 0 is passed as given; the sell print column setting is opened modally with the
            // shared myClass.
            Setting.m_iMode = 0;
            Setting.myClass = myClass;
            Setting.ShowDialog();
        }

        private void btSettingSignatures_Click(object sender, EventArgs e)
        {
            fSellSettingSignatures SubForm = new fSellSettingSignatures();
            SubForm.myClass = myClass;
            SubForm.ShowDialog();
        }

        private void btSetRequisitionFooter_Click(object sender, EventArgs e)
        {
            // Opened without myClass, unlike the other setup dialogs here.
            fSellPrintSetRequisitionPageFooterWidth3 SubForm = new fSellPrintSetRequisitionPageFooterWidth3();
            SubForm.ShowDialog();
        }

        private void btEditLangPageNormal_Click(object sender, EventArgs e)
        {
            EditLanguage(2, "Sell Print Page Normal");
        }

        private void btEditLangPageSmallWidth3_Click(object sender, EventArgs e)
        {
            EditLanguage(1, "Sell Print Page Small Width 3\"");
        }

        /// <summary>
        /// Object type 1 is the 3-inch page and 2 the normal page, and each uses its own language
        /// file from SellPrint. Default texts are loaded first, then copied into
        /// DefaultLangDataSet, and only then is the saved file loaded over them. This order keeps
        /// the copy as the untouched defaults; loading the file before copying would make the saved
        /// text look like the defaults.
        /// </summary>
        private void EditLanguage(int iObjectType, string strDetail)
        {
            fLanguageEditor SubForm = new fLanguageEditor();
            SellPrint SPrint = new SellPrint();
            SubForm.myClass = myClass;
            SPrint.myClass = myClass;
            myClass.InitLangDataSet(SubForm.LangDataSet);
            SPrint.LoadDefaultLang(iObjectType, SubForm.LangDataSet);
            SubForm.DefaultLangDataSet = SubForm.LangDataSet.Copy();
            string strFile = (iObjectType == 1) ? SPrint.m_strLangPageSmallWidth3FileName : SPrint.m_strLangPageNormalFileName;
            myClass.LoadLangDataSetFromFile(SubForm.LangDataSet, strFile);
            SubForm.m_strLangFileName = strFile;
            SubForm.lbDetail.Text = strDetail;
            SubForm.ShowDialog();
        }
    }
}
