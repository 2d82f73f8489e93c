/*
 * Imports customer records from an Excel worksheet into the Customer table. The user picks a file,
 * and the chosen sheet is loaded into the "Sheet" table of SheetDataSet and bound to the grid. The
 * data can then be cleaned with the column text tools and by deleting rows, and each customer
 * field is mapped to a sheet column through a combo box whose index 0 means unmapped. OKClick
 * walks every sheet row inside one SQL transaction, checks the name, code and barcode, and inserts
 * each passing row with the next customer number. It writes Success and Reason back into each row
 * for the grid to show. Form texts come from FormLangDataSet, which is filled with defaults at
 * load and can be overridden from a language file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fCustomerAddFromExcelFile : Form
    {
        public fCustomer fParent;
        /// <summary>
        /// Shared helper for language data, access checks, Excel reading and the connection string.
        /// It must be assigned before the form loads, because the Load handler calls it at once.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Written into both CONumber and UONumber of every customer this form inserts.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// Gate read by LoadExcelSheetToDataSet. It is kept false while cbSheets is being refilled,
        /// so the selection changes made there do not load a sheet, and is then set true.
        /// </summary>
        private bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// Label color for a field that is mapped to a sheet column. m_ColorNotSelect is used when
        /// the field is unmapped, except for the name label, which turns red instead.
        /// </summary>
        private Color m_ColorSelect = Color.Blue;
        private Color m_ColorNotSelect = SystemColors.ControlText;
        /// <summary>
        /// Holds the worksheet as the table "Sheet". Its data columns are named "1", "2", and so
        /// on. It also carries the Success and Reason columns, which is why column counts elsewhere
        /// subtract 2.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();
        /// <summary>
        /// Set from the access level "CopyGridDataToClipboard" at load. When it is false, the Copy
        /// menu item is disabled.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// Live language table for this form's controls and messages. RefreshFormLanguage applies
        /// it to the form, and EditFormLanguage replaces it.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot of FormLangDataSet taken right after the defaults are built and before any file
        /// overrides them. It is handed to the language editor.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls whose text the language loader must leave alone, such as lbFileName
        /// and lbImportDetail, whose text is set at run time.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// Language file read by LoadFormLangFromFile and passed to the editor.
        /// </summary>
        public string m_strFormLangFileName = "fCustomerAddFromExcelFile.dat";
        /// <summary>
        /// Output buffers for GetObjectFromFormLangDataSet. Each lookup overwrites them, so a value
        /// must be used before the next call. The numbered buffers let OKClick hold four texts at
        /// once for the summary line.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Receives the font from each language lookup; the code here only uses the text.
        /// </summary>
        public Font m_fFormLangFont = null;

        public fCustomerAddFromExcelFile()
        {
            InitializeComponent();
        }

        private void fCustomerAddFromExcelFile_Load(object sender, EventArgs e)
        {
            // Must run before any lookup, since it fills FormLangDataSet with the default texts
            // that the next line reads.
            InitFormLanguage();
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;

            // Applied before the grid has data, so a user without this access never gets a working
            // Copy entry.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }

            // No sheet is loaded yet, so SheetDataSet has no "Sheet" table and every combo gets
            // only its unmapped entry at index 0.
            ReCalculateComboBoxValue();
            // The import button and the column tools stay hidden until a sheet loads successfully.
            ShowOrHideButton(false);
            lbImportDetail.Visible = false;
            // Runs last so that file texts override the defaults built above. If the file does not
            // load, the defaults stay in place.
            LoadFormLangFromFile();
        }

        /// <summary>
        /// Intercepts keys before the controls see them. Escape closes the form and
        /// Ctrl+Shift+Alt+L opens the language editor; returning true stops further handling of the
        /// key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 27 is the Escape virtual key code, checked on the raw message rather than on
            // keyData.
            if (msg.WParam.ToInt32() == 27)
            {
                Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                EditFormLanguage();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Builds the language tables from scratch: it prepares the data sets, then fills them with
        /// defaults through LoadDefaultFormLang.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }

        public void LoadFormLangFromFile()
        {
            // Controls are refreshed only when the file loaded; otherwise the defaults already in
            // place remain.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        public void LoadDefaultFormLang()
        {
            // Excluded so that translated text never overwrites the loaded file path or the import
            // summary.
            myClass.InsertFormLangExceptControlToDataSet("lbFileName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbImportDetail", FormLangExceptControlDataSet);
            // Captures the current designer text of every control not in the exception list as
            // that control's default entry.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // Adds entries that are not control texts and looks them up by key later: the window
            // title, the Reason column caption, the item words and every message OKClick shows.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Add Customer From Excel File (เพิ่มข้อมูลลูกค้าจากไฟล์ Excel)", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGSheet.Columns", "Reason", "สาเหตุที่เพิ่มรายการไม่ได้", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tItem", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotSpecify", "- ไม่ระบุ -", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickWarning", "ตรวจสอบให้แน่ใจว่าคุณได้เลือก Column ถูกต้องแล้ว\nเพราะถ้าหากทำการ Import แล้วจะไม่สามารถลบข้อมูลลูกค้าที่ Import เข้าไปได้\nจะสามารถทำได้แค่เพียงซ่อนรายการลูกค้าที่ไม่ต้องการใช้เท่านั้น\n\nคุณต้องการที่จะ Import ข้อมูลลูกค้า แน่ใจหรือไม่ ?", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError1", "กรุณาเลือก Column ที่เป็นชื่อลูกค้าก่อนกดปุ่ม OK (เพิ่มข้อมูลลูกค้า)", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError2", "ไม่มีชื่อลูกค้า", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError3", "ชื่อลูกค้าซ้ำกับที่เคยมีอยู่แล้ว", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError4", "รหัสลูกค้าซ้ำกับลูกค้าชื่อ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError5", "Barcode ซ้ำกับลูกค้าชื่อ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage1", "กำลังเพิ่ม Customer Name", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2_1", "รายการทั้งหมด", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2_2", "เพิ่มข้อมูลสำเร็จ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2_3", "เพิ่มข้อมูลไม่สำเร็จ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickSuccess1", "Import ข้อมูลลูกค้าเสร็จเรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");

            // Taken as a copy, not a reference, so later edits to FormLangDataSet leave the
            // defaults intact.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        public void RefreshFormLanguage()
        {
            // Pushes the texts back to the controls and then re-reads the title. The combos are
            // rebuilt afterwards, and each keeps its current mapping index while that index is in
            // range.
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;
            ReCalculateComboBoxValue();
        }

        private void EditFormLanguage()
        {
            // Opens the editor modally with the default snapshot and the file name. Only an OK
            // result changes this form.
            fFormLanguageEditor editor = new fFormLanguageEditor();
            editor.myClass = myClass;
            editor.FormLangDefaultDataSet = FormLangDefaultDataSet;
            editor.m_strFormLangFileName = m_strFormLangFileName;
            editor.lbDetail.Text = this.Name;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                // The editor's set is copied, so this form does not share its tables with the
                // editor after the editor closes.
                FormLangDataSet = editor.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Toggles every control that needs a loaded sheet. It is called with true after a sheet
        /// loads, and with false at start and after a committed import, so a finished sheet cannot
        /// be imported twice from the same view.
        /// </summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            btInsertTextInColumn.Visible = ShowOrHide;
            btDeleteTextFromColumn.Visible = ShowOrHide;
            btChangeTextInColumn.Visible = ShowOrHide;
            btMoveColumnDataToOtherColumn.Visible = ShowOrHide;
            btDelete.Visible = ShowOrHide;
            btOK.Enabled = ShowOrHide;
            btOK.Visible = ShowOrHide;
        }

        /// <summary>
        /// Lets the user choose a workbook, lists its worksheets in cbSheets and loads the first
        /// one.
        /// </summary>
        private void btFileName_Click(object sender, EventArgs e)
        {
            string currentDirectory;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            // Saved so it can be restored at the end, because the file dialog can change the
            // process working directory.
            currentDirectory = Directory.GetCurrentDirectory();
            dialog.InitialDirectory = currentDirectory;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                lbFileName.Text = dialog.FileName;
                if (lbFileName.Text != "")
                {
                    string[] sheetNames = null;
                    this.Cursor = Cursors.WaitCursor;
                    // If the sheet names cannot be read, cbSheets and the grid keep what they
                    // showed before.
                    if (myClass.LoadWorksheetsNameFromExcelFileToArray(lbFileName.Text, out sheetNames))
                    {
                        // Suppresses the load that setting SelectedIndex would trigger through
                        // cbSheets_SelectedIndexChanged. The first sheet is then loaded once,
                        // explicitly, below.
                        m_bDocbSheets_SelectedIndexChanged = false;
                        cbSheets.Items.Clear();
                        for (int i = 0; i < sheetNames.Length; i++)
                        {
                            cbSheets.Items.Add(sheetNames[i]);
                        }
                        if (cbSheets.Items.Count > 0)
                        {
                            cbSheets.SelectedIndex = 0;
                        }
                        // From here on, picking another sheet loads it through the selection
                        // handler.
                        m_bDocbSheets_SelectedIndexChanged = true;
                        if (cbSheets.Items.Count > 0)
                        {
                            // Skipped for a workbook with no sheets, which leaves the previous
                            // grid in place.
                            LoadExcelSheetToDataSet();
                        }
                    }
                    this.Cursor = Cursors.Default;
                }
            }
            // Runs whether or not a file was chosen.
            Directory.SetCurrentDirectory(currentDirectory);
        }

        private void cbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while m_bDocbSheets_SelectedIndexChanged is false, which is the case while
            // cbSheets is being refilled.
            LoadExcelSheetToDataSet();
        }

        /// <summary>
        /// Reads the selected worksheet into SheetDataSet and rebuilds the grid. It does nothing
        /// while the gate is false or when no file has been chosen.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            if (m_bDocbSheets_SelectedIndexChanged)
            {
                if (lbFileName.Text != "")
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.Text = "Add Product From Excel File (เพิ่มข้อมูลสินค้าจากไฟล์ Excel)";
                    // Sheet indexes are passed 1-based, so SelectedIndex 0 becomes sheet 1. On
                    // failure, the grid, the count and the buttons are left unchanged.
                    if (myClass.LoadWorksheetFromExcelFileToDataSet(lbFileName.Text, cbSheets.SelectedIndex + 1, SheetDataSet, true))
                    {
                        // The old structure is cleared before rebinding, so columns from a
                        // previously loaded sheet of a different width do not remain.
                        dtGSheet.ClearStructure();
                        if (dtGSheet.RootTable != null)
                        {
                            dtGSheet.RootTable.Columns.Clear();
                        }
                        dtGSheet.SetDataBinding(SheetDataSet, "Sheet");
                        dtGSheet.RetrieveStructure();
                        // The calls that follow expect the structure just retrieved to contain
                        // Reason and Success columns. Both stay hidden until an import has filled
                        // them.
                        SetColumnColor();
                        ChangeColumnCaption();
                        ShowOrHideColumn(false);
                        dtGSheet.AutoSizeColumns();
                        lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
                        // Rebuilds the mapping combos for the new column count. Existing
                        // selections survive only if they are still in range.
                        ReCalculateComboBoxValue();
                        ShowOrHideButton(true);
                        lbImportDetail.Visible = false;
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void SetColumnColor()
        {
        }

        /// <summary>
        /// Sets the header of Reason, the column that OKClick fills with the cause of each failed
        /// row.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtGSheet.RootTable.Columns["Reason"].Caption = "สาเหตุที่เพิ่มรายการไม่ได้";
        }

        /// <summary>
        /// Success and Reason only hold values after OKClick, so they are hidden after a load and
        /// shown after a committed import.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        /// <summary>
        /// Removes the selected grid rows from the underlying "Sheet" table.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                // All DataRows are collected first and deleted afterwards, because deleting while
                // still reading selection positions would shift the rows that later positions
                // point to.
                DataRow[] rows = new DataRow[dtGSheet.SelectedItems.Count];
                for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                {
                    rows[i] = SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[i].Position).RowIndex];
                }
                for (int i = 0; i < rows.Length; i++)
                {
                    rows[i].Delete();
                }
                // AcceptChanges drops the rows marked as deleted from the table, so they leave the
                // grid and the count below is already reduced.
                SheetDataSet.Tables["Sheet"].AcceptChanges();
                lbNumberItems.Text = dtGSheet.RowCount.ToString() + " รายการ";
            }
        }

        /// <summary>
        /// Enter moves focus down the mapping list in this order: code, barcode, name, contact,
        /// full address, tel, mobile, fax, tax code, street address, district, province, country,
        /// zip code, incoterms, mode of shipment, loading port, discharge port and credit.
        /// </summary>
        private void cbCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbBarcode.Focus();
            }
        }

        private void cbBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbCustomerName.Focus();
            }
        }

        private void cbCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbContactName.Focus();
            }
        }

        private void cbContactName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbAddress.Focus();
            }
        }

        private void cbAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbTel.Focus();
            }
        }

        private void cbTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbMobile.Focus();
            }
        }

        private void cbMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbFax.Focus();
            }
        }

        private void cbFax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbTaxCode.Focus();
            }
        }

        private void cbTaxCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbStreetAddress.Focus();
            }
        }

        /// <summary>
        /// Enter here goes straight to cbDistrict, as it also does from cbSubDistrict.
        /// </summary>
        private void cbStreetAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbDistrict.Focus();
            }
        }

        private void cbDistrict_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbProvince.Focus();
            }
        }

        private void cbProvince_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbCountry.Focus();
            }
        }

        private void cbCountry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbZipCode.Focus();
            }
        }

        private void cbZipCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbIncoterms.Focus();
            }
        }

        private void cbIncoterms_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbModeOfShipment.Focus();
            }
        }

        private void cbModeOfShipment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbPortOfLoading.Focus();
            }
        }

        private void cbPortOfLoading_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbPortOfDischarge.Focus();
            }
        }

        private void cbPortOfDischarge_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbCredit.Focus();
            }
        }

        /// <summary>
        /// Enter on the last combo wraps back to the first, closing the cycle.
        /// </summary>
        private void cbCredit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbCustomerCode.Focus();
            }
        }

        private void cbSubDistrict_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbDistrict.Focus();
            }
        }

        /// <summary>
        /// Rebuilds all twenty mapping combos from the current sheet. It is called at load, after a
        /// language refresh and after every sheet load.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            InitDataInComboBox(cbCustomerCode);
            InitDataInComboBox(cbBarcode);
            InitDataInComboBox(cbCustomerName);
            InitDataInComboBox(cbContactName);
            InitDataInComboBox(cbAddress);
            InitDataInComboBox(cbTel);
            InitDataInComboBox(cbMobile);
            InitDataInComboBox(cbFax);
            InitDataInComboBox(cbTaxCode);
            InitDataInComboBox(cbStreetAddress);
            InitDataInComboBox(cbSubDistrict);
            InitDataInComboBox(cbDistrict);
            InitDataInComboBox(cbProvince);
            InitDataInComboBox(cbCountry);
            InitDataInComboBox(cbZipCode);
            InitDataInComboBox(cbIncoterms);
            InitDataInComboBox(cbModeOfShipment);
            InitDataInComboBox(cbPortOfLoading);
            InitDataInComboBox(cbPortOfDischarge);
            InitDataInComboBox(cbCredit);
        }

        /// <summary>
        /// Fills one combo with the unmapped entry at index 0 followed by "Column 1" to "Column N".
        /// N is the sheet's column count minus the two status columns. The previous selection is
        /// kept when it is still valid.
        /// </summary>
        private void InitDataInComboBox(ComboBox ComboBoxIn)
        {
            // Read before Items.Clear, which resets the selection to -1.
            int selectedIndex = ComboBoxIn.SelectedIndex;
            ComboBoxIn.Items.Clear();
            ComboBoxIn.Items.Add("- ไม่ระบุ -");
            if (ComboBoxIn.Name == "cbGroupName" || ComboBoxIn.Name == "cbBrandName")
            {
                ComboBoxIn.Items.Add("Sheet Name");
            }
            if (SheetDataSet.Tables["Sheet"] != null)
            {
                // Example: a sheet table with 5 columns gives N = 3, so the combo holds the
                // unmapped entry plus Column 1 to Column 3, which is 4 items.
                for (int i = 0; i < SheetDataSet.Tables["Sheet"].Columns.Count - 2; i++)
                {
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }
            // Example: a combo on Column 5 (index 5) keeps it after loading a 7-column table (5
            // data columns, 6 items), but falls back to index 0 for a table with 3 data columns.
            // Setting the index after the clear raises SelectedIndexChanged, which recolors the
            // matching label.
            if (selectedIndex >= 0 && selectedIndex < ComboBoxIn.Items.Count)
            {
                ComboBoxIn.SelectedIndex = selectedIndex;
            }
            else
            {
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        private void cbCustomerCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of these handlers colors its label blue when the combo maps a sheet column
            // (index above 0), and back to the normal text color when it is set to unmapped.
            lbCustomerCode.ForeColor = cbCustomerCode.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbBarcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbBarcode.ForeColor = cbBarcode.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbCustomerName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The name is the one mapping OKClick requires before it starts, so this label turns
            // red rather than neutral while unmapped.
            lbCustomerName.ForeColor = cbCustomerName.SelectedIndex > 0 ? m_ColorSelect : Color.Red;
        }

        private void cbContactName_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbContactName.ForeColor = cbContactName.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbAddress.ForeColor = cbAddress.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbTel_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbTel.ForeColor = cbTel.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbMobile_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbMobile.ForeColor = cbMobile.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbFax_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbFax.ForeColor = cbFax.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbTaxCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbTaxCode.ForeColor = cbTaxCode.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbStreetAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbStreetAddress.ForeColor = cbStreetAddress.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbSubDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbSubDistrict.ForeColor = cbSubDistrict.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbDistrict_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbDistrict.ForeColor = cbDistrict.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbProvince_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbProvince.ForeColor = cbProvince.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbCountry.ForeColor = cbCountry.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbZipCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbZipCode.ForeColor = cbZipCode.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbIncoterms_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbIncoterms.ForeColor = cbIncoterms.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbModeOfShipment_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbModeOfShipment.ForeColor = cbModeOfShipment.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbPortOfLoading_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbPortOfLoading.ForeColor = cbPortOfLoading.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbPortOfDischarge_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbPortOfDischarge.ForeColor = cbPortOfDischarge.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        private void cbCredit_SelectedIndexChanged(object sender, EventArgs e)
        {
            lbCredit.ForeColor = cbCredit.SelectedIndex > 0 ? m_ColorSelect : m_ColorNotSelect;
        }

        /// <summary>
        /// Repeats the replace because one pass only halves each run of spaces: four spaces become
        /// two on the first pass and one on the second. Text without double spaces is returned
        /// unchanged.
        /// </summary>
        private static string CollapseSpaces(string text)
        {
            while (text.Contains("  "))
            {
                text = text.Replace("  ", " ");
            }
            return text;
        }

        /// <summary>
        /// Shows the bar and sizes it to the number of rows a loop will visit. The loops set Value
        /// to the 0-based row index, which stays between 0 and maximum.
        /// </summary>
        private void StartProgress(int maximum)
        {
            pbPercent.Visible = true;
            pbPercent.Maximum = maximum;
            pbPercent.Minimum = 0;
            pbPercent.Value = 0;
        }

        /// <summary>
        /// Resets and hides the bar, then resizes the grid columns because the loop may have made
        /// cell text longer or shorter.
        /// </summary>
        private void EndProgress()
        {
            pbPercent.Value = 0;
            pbPercent.Visible = false;
            dtGSheet.AutoSizeColumns();
        }

        /// <summary>
        /// Turns the selectedIndex-th grid selection into its DataRow. It maps the selection
        /// position to the grid row's RowIndex and uses that as an index into the "Sheet" table.
        /// </summary>
        private DataRow GetSelectedSheetRow(int selectedIndex)
        {
            return SheetDataSet.Tables["Sheet"].Rows[dtGSheet.GetRow(dtGSheet.SelectedItems[selectedIndex].Position).RowIndex];
        }

        /// <summary>
        /// Appends one column's text to another in every row and empties the source column. The
        /// dialog receives the data column count so it only offers columns that exist.
        /// </summary>
        private void btMoveColumnDataToOtherColumn_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileMoveColumnData dialog = new fProductAddFromExcelFileMoveColumnData();
                dialog.myClass = myClass;
                dialog.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The dialog returns column numbers, and their string form is the DataTable
                    // column name, so 2 becomes "2".
                    string sourceColumn = dialog.m_iColumnSource.ToString();
                    string destinationColumn = dialog.m_iColumnDestination.ToString();
                    DataTable sheet = SheetDataSet.Tables["Sheet"];
                    StartProgress(sheet.Rows.Count);
                    for (int i = 0; i < sheet.Rows.Count; i++)
                    {
                        pbPercent.Value = i;
                        string sourceText = Convert.ToString(sheet.Rows[i][sourceColumn]);
                        sheet.Rows[i][sourceColumn] = "";
                        string destinationText = Convert.ToString(sheet.Rows[i][destinationColumn]);
                        // Example: destination "Bangkok" and source "10110" give "Bangkok 10110".
                        // The joining space and any doubled spaces inside either text end up as
                        // single spaces.
                        destinationText = CollapseSpaces(destinationText + " " + sourceText);
                        sheet.Rows[i][destinationColumn] = destinationText;
                    }
                    EndProgress();
                }
            }
        }

        /// <summary>
        /// Adds fixed text before or after the cell text in one column, on either the selected rows
        /// or all rows, as chosen in the dialog opened in mode 0.
        /// </summary>
        private void btInsertTextInColumn_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileColumnSelect dialog = new fProductAddFromExcelFileColumnSelect();
                dialog.myClass = myClass;
                dialog.m_iMode = 0;
                dialog.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Dialog column indexes are 0-based and sheet column names are 1-based, so
                    // index 2 maps to column "3".
                    string column = (dialog.cbColumn.SelectedIndex + 1).ToString();
                    int effectRow = dialog.cbEffectRow.SelectedIndex;
                    string insertText = dialog.tbText1.Text;
                    int insertType = dialog.cbInsertType.SelectedIndex;
                    DataTable sheet = SheetDataSet.Tables["Sheet"];
                    // 0 means only the selected grid rows and 1 means every row of the table. Any
                    // other value changes nothing but still resets the progress bar.
                    if (effectRow == 0)
                    {
                        StartProgress(dtGSheet.SelectedItems.Count);
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            pbPercent.Value = i;
                            InsertTextInCell(GetSelectedSheetRow(i), column, insertText, insertType);
                        }
                    }
                    else if (effectRow == 1)
                    {
                        StartProgress(sheet.Rows.Count);
                        for (int i = 0; i < sheet.Rows.Count; i++)
                        {
                            pbPercent.Value = i;
                            InsertTextInCell(sheet.Rows[i], column, insertText, insertType);
                        }
                    }
                    EndProgress();
                }
            }
        }

        /// <summary>
        /// Empty or whitespace-only cells are left untouched, so inserting never turns a blank cell
        /// into text.
        /// </summary>
        private void InsertTextInCell(DataRow row, string column, string insertText, int insertType)
        {
            // Trimmed first, so surrounding spaces in the cell do not end up next to the inserted
            // text.
            string strCell = Convert.ToString(row[column]).Trim();
            if (strCell != "")
            {
                // insertType 0 prefixes and any other value appends. For example, "Road" with
                // "Main" gives "Main Road" for 0 and "Road Main" otherwise.
                if (insertType == 0)
                {
                    strCell = insertText + " " + strCell;
                }
                else
                {
                    strCell = strCell + " " + insertText;
                }
                row[column] = CollapseSpaces(strCell);
            }
        }

        /// <summary>
        /// Replaces text in one column, on the selected rows or all rows. Mode 2 of the shared
        /// column dialog supplies both the text to find and its replacement.
        /// </summary>
        private void btChangeTextInColumn_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileColumnSelect dialog = new fProductAddFromExcelFileColumnSelect();
                dialog.m_iMode = 2;
                dialog.myClass = myClass;
                dialog.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string column = (dialog.cbColumn.SelectedIndex + 1).ToString();
                    int effectRow = dialog.cbEffectRow.SelectedIndex;
                    string oldText = dialog.tbText1.Text;
                    string newText = dialog.tbText2.Text;
                    DataTable sheet = SheetDataSet.Tables["Sheet"];
                    if (effectRow == 0)
                    {
                        StartProgress(dtGSheet.SelectedItems.Count);
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            pbPercent.Value = i;
                            ReplaceTextInCell(GetSelectedSheetRow(i), column, oldText, newText);
                        }
                    }
                    else if (effectRow == 1)
                    {
                        StartProgress(sheet.Rows.Count);
                        for (int i = 0; i < sheet.Rows.Count; i++)
                        {
                            pbPercent.Value = i;
                            ReplaceTextInCell(sheet.Rows[i], column, oldText, newText);
                        }
                    }
                    EndProgress();
                }
            }
        }

        /// <summary>
        /// Used by both change and delete. The cell is trimmed, every occurrence of oldText is
        /// replaced and doubled spaces are collapsed. Unlike InsertTextInCell, it writes back empty
        /// cells as well.
        /// </summary>
        private void ReplaceTextInCell(DataRow row, string column, string oldText, string newText)
        {
            string strCell = Convert.ToString(row[column]).Trim();
            strCell = strCell.Replace(oldText, newText);
            // Example: deleting "Co." from "ABC Co. Ltd" leaves "ABC  Ltd", which collapses to
            // "ABC Ltd".
            row[column] = CollapseSpaces(strCell);
        }

        /// <summary>
        /// Deletes text from one column by replacing it with the empty string, on the selected rows
        /// or all rows. The dialog runs in mode 1.
        /// </summary>
        private void btDeleteTextFromColumn_Click(object sender, EventArgs e)
        {
            if (dtGSheet.RowCount > 0)
            {
                fProductAddFromExcelFileColumnSelect dialog = new fProductAddFromExcelFileColumnSelect();
                dialog.m_iMode = 1;
                dialog.myClass = myClass;
                dialog.m_iMaxColumn = SheetDataSet.Tables["Sheet"].Columns.Count - 2;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string column = (dialog.cbColumn.SelectedIndex + 1).ToString();
                    int effectRow = dialog.cbEffectRow.SelectedIndex;
                    string deleteText = dialog.tbText1.Text;
                    DataTable sheet = SheetDataSet.Tables["Sheet"];
                    if (effectRow == 0)
                    {
                        StartProgress(dtGSheet.SelectedItems.Count);
                        for (int i = 0; i < dtGSheet.SelectedItems.Count; i++)
                        {
                            pbPercent.Value = i;
                            ReplaceTextInCell(GetSelectedSheetRow(i), column, deleteText, "");
                        }
                    }
                    else if (effectRow == 1)
                    {
                        StartProgress(sheet.Rows.Count);
                        for (int i = 0; i < sheet.Rows.Count; i++)
                        {
                            pbPercent.Value = i;
                            ReplaceTextInCell(sheet.Rows[i], column, deleteText, "");
                        }
                    }
                    EndProgress();
                }
            }
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // Copies the grid's clipboard text through the hidden tbCopy box, whose Copy puts the
            // selected text on the clipboard. When the access check fails, this menu item is
            // disabled at load.
            tbCopy.Text = dtGSheet.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Replaces the current selection with every grid row, added by index, so the selected-rows
        /// option of the column tools then covers the whole sheet.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < dtGSheet.RowCount; i++)
            {
                dtGSheet.SelectedItems.Add(i);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// Turns a mapping combo into a sheet column name. "Column 7".Substring(7) is "7", the text
        /// after the 7-character prefix "Column ". Index 0, the unmapped entry, gives "".
        /// </summary>
        private static string GetColumnName(ComboBox comboBox)
        {
            if (comboBox.SelectedIndex > 0)
            {
                return comboBox.Text.Substring(7);
            }
            return "";
        }

        /// <summary>
        /// Returns the cell text with trailing spaces removed and cut to maxLength characters. An
        /// empty columnName means the field is unmapped and yields "". Example: a 160-character
        /// name with maxLength 150 keeps its first 150 characters.
        /// </summary>
        private static string GetCellText(DataRow row, string columnName, int maxLength)
        {
            string strValue = "";
            if (columnName != "")
            {
                strValue = Convert.ToString(row[columnName]).TrimEnd();
            }
            if (strValue.Length > maxLength)
            {
                strValue = strValue.Substring(0, maxLength);
            }
            return strValue;
        }

        /// <summary>
        /// Adds one value to the INSERT being assembled in CommandText. A non-empty value becomes a
        /// named parameter and an empty one becomes the literal NULL, each followed by a comma.
        /// Calls must follow the column list of the INSERT exactly, because positions, not names,
        /// tie values to columns.
        /// </summary>
        private static void AppendTextValue(SqlCommand command, string parameterName, string value)
        {
            if (value != "")
            {
                command.CommandText += parameterName + ",";
                command.Parameters.AddWithValue(parameterName, value);
            }
            else
            {
                command.CommandText += "NULL,";
            }
        }

        /// <summary>
        /// Imports every row of the sheet in one transaction. Each stage runs only while ok holds,
        /// so the first failure skips the remaining stages and ends in the rollback and message
        /// code at the bottom.
        /// </summary>
        private void OKClick()
        {
            SqlConnection connection = new SqlConnection(myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader reader;
            bool ok = true;
            string errorMessage = "";
            long successCount = 0L;

            this.Cursor = Cursors.WaitCursor;

            if (ok)
            {
                // Index 0 is the unmapped entry. Without a name column nothing is imported, and
                // focus goes to the name combo.
                if (cbCustomerName.SelectedIndex == 0)
                {
                    ok = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                    errorMessage = m_strFormLangObjectText;
                    cbCustomerName.Focus();
                }
            }

            if (ok)
            {
                fWarningMessage warning = new fWarningMessage();
                warning.lbHead.Text = "WARNING";
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickWarning", out m_strFormLangObjectText, out m_fFormLangFont);
                warning.lbMessage.Text = m_strFormLangObjectText;
                warning.btOK.Text = "Yes";
                warning.btCancel.Text = "No";
                warning.m_bDefaultButton = 2;
                // Any answer other than Yes stops the import with an empty message, so no error
                // box is shown.
                if (warning.ShowDialog() != DialogResult.OK)
                {
                    ok = false;
                    errorMessage = "";
                }
            }

            if (ok)
            {
                try
                {
                    connection.Open();
                    // All checks and inserts below run on this one transaction, so their queries
                    // see rows inserted earlier in the same import.
                    transaction = connection.BeginTransaction();
                    command.Transaction = transaction;
                }
                catch (Exception ex)
                {
                    ok = false;
                    errorMessage = ex.Message;
                }
            }

            if (ok)
            {
                // Column names are read once before the loop, so every row uses the same mapping.
                string colCustomerCode = GetColumnName(cbCustomerCode);
                string colBarcode = GetColumnName(cbBarcode);
                string colName = GetColumnName(cbCustomerName);
                string colContactName = GetColumnName(cbContactName);
                string colAddress = GetColumnName(cbAddress);
                string colTel = GetColumnName(cbTel);
                string colMobile = GetColumnName(cbMobile);
                string colFax = GetColumnName(cbFax);
                string colTaxCode = GetColumnName(cbTaxCode);
                string colStreetAddress = GetColumnName(cbStreetAddress);
                string colSubDistrict = GetColumnName(cbSubDistrict);
                string colDistrict = GetColumnName(cbDistrict);
                string colProvince = GetColumnName(cbProvince);
                string colCountry = GetColumnName(cbCountry);
                string colZipCode = GetColumnName(cbZipCode);
                string colIncoterms = GetColumnName(cbIncoterms);
                string colModeOfShipment = GetColumnName(cbModeOfShipment);
                string colPortOfLoading = GetColumnName(cbPortOfLoading);
                string colPortOfDischarge = GetColumnName(cbPortOfDischarge);
                string colCredit = GetColumnName(cbCredit);

                try
                {
                    DataTable sheet = SheetDataSet.Tables["Sheet"];
                    StartProgress(sheet.Rows.Count);
                    for (int i = 0; i < sheet.Rows.Count; i++)
                    {
                        pbPercent.Value = i;
                        // Lets the window repaint the progress bar and the title during a long
                        // import.
                        Application.DoEvents();
                        DataRow row = sheet.Rows[i];

                        // The lengths cap each field before it reaches the database; unmapped
                        // fields come back as "".
                        string customerCode = GetCellText(row, colCustomerCode, 50);
                        string barcode = GetCellText(row, colBarcode, 50);
                        string name = GetCellText(row, colName, 150);
                        string contactName = GetCellText(row, colContactName, 100);
                        string address = GetCellText(row, colAddress, 300);
                        string tel = GetCellText(row, colTel, 50);
                        string mobile = GetCellText(row, colMobile, 50);
                        string fax = GetCellText(row, colFax, 50);
                        string taxCode = GetCellText(row, colTaxCode, 20);
                        string streetAddress = GetCellText(row, colStreetAddress, 100);
                        string subDistrict = GetCellText(row, colSubDistrict, 50);
                        string district = GetCellText(row, colDistrict, 50);
                        string province = GetCellText(row, colProvince, 50);
                        string country = GetCellText(row, colCountry, 50);
                        string zipCode = GetCellText(row, colZipCode, 20);
                        string incoterms = GetCellText(row, colIncoterms, 50);
                        string modeOfShipment = GetCellText(row, colModeOfShipment, 50);
                        string portOfLoading = GetCellText(row, colPortOfLoading, 50);
                        string portOfDischarge = GetCellText(row, colPortOfDischarge, 50);

                        // Credit falls back to 0 when the column is unmapped or its value cannot
                        // be converted. For example, "30" gives 30, but "n/a" or an empty cell
                        // gives 0.
                        long credit = 0L;
                        if (colCredit != "")
                        {
                            try
                            {
                                credit = Convert.ToInt32(row[colCredit]);
                            }
                            catch
                            {
                                credit = 0L;
                            }
                        }

                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage1", out m_strFormLangObjectText, out m_fFormLangFont);
                        // The title shows the name of the customer being processed.
                        this.Text = m_strFormLangObjectText + " = " + name;

                        // rowOk marks failures that only skip this row, and reason records why.
                        // Exceptions instead abort the whole import.
                        bool rowOk = true;
                        string reason = "";

                        if (rowOk)
                        {
                            // A blank name is the first check, made after trailing spaces were
                            // trimmed.
                            if (name == "")
                            {
                                rowOk = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError2", out m_strFormLangObjectText, out m_fFormLangFont);
                                reason = m_strFormLangObjectText;
                            }
                        }

                        if (rowOk)
                        {
                            // With the duplicate box unchecked, a name already in Customer rejects
                            // the row, including a name inserted earlier in this import.
                            if (!cbAllowDuplicateName.Checked)
                            {
                                command.Parameters.Clear();
                                command.CommandText = "SELECT Customer.Name FROM Customer WHERE Customer.Name = @Name";
                                command.Parameters.AddWithValue("@Name", name);
                                reader = command.ExecuteReader();
                                if (reader.HasRows)
                                {
                                    rowOk = false;
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError3", out m_strFormLangObjectText, out m_fFormLangFont);
                                    reason = m_strFormLangObjectText;
                                }
                                reader.Close();
                            }
                        }

                        if (rowOk)
                        {
                            // A non-empty customer code must not exist yet. The reason names the
                            // customer that already has it.
                            if (customerCode != "")
                            {
                                command.Parameters.Clear();
                                command.CommandText = "SELECT Customer.Name FROM Customer WHERE Customer.CustomerCode = @CustomerCode";
                                command.Parameters.AddWithValue("@CustomerCode", customerCode);
                                reader = command.ExecuteReader();
                                if (reader.HasRows)
                                {
                                    rowOk = false;
                                    if (reader.Read())
                                    {
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError4", out m_strFormLangObjectText, out m_fFormLangFont);
                                        reason = m_strFormLangObjectText + " : " + reader.GetString(0).TrimEnd();
                                    }
                                }
                                reader.Close();
                            }
                        }

                        if (rowOk)
                        {
                            // The same rule applies to barcodes, with the owning customer named in
                            // the reason.
                            if (barcode != "")
                            {
                                command.Parameters.Clear();
                                command.CommandText = "SELECT Customer.Name FROM Customer WHERE Customer.Barcode = @Barcode";
                                command.Parameters.AddWithValue("@Barcode", barcode);
                                reader = command.ExecuteReader();
                                if (reader.HasRows)
                                {
                                    rowOk = false;
                                    if (reader.Read())
                                    {
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError5", out m_strFormLangObjectText, out m_fFormLangFont);
                                        reason = m_strFormLangObjectText + " : " + reader.GetString(0).TrimEnd();
                                    }
                                }
                                reader.Close();
                            }
                        }

                        if (rowOk)
                        {
                            // The new number is the highest CustomerNumber plus 1, read inside the
                            // transaction. If the highest is 41, this row gets 42, and the next
                            // inserted row sees 42 and gets 43. An empty table gives 1.
                            command.Parameters.Clear();
                            command.CommandText = "SELECT TOP 1 Customer.CustomerNumber FROM Customer ORDER BY Customer.CustomerNumber DESC";
                            reader = command.ExecuteReader();
                            long customerNumber = 0L;
                            if (reader.Read())
                            {
                                customerNumber = reader.GetInt32(0);
                            }
                            reader.Close();
                            customerNumber++;

                            // The column list and the values are built in the same order. The
                            // number is written inline, and the text fields go through
                            // AppendTextValue.
                            command.CommandText = "INSERT INTO Customer(CustomerNumber,CustomerCode,Barcode,Name,ContactName,Address,StreetAddress,SubDistrict,District,Province,Country,ZipCode,Incoterms,ModeOfShipment,PortOfLoading,PortOfDischarge,Tel,Mobile,Fax,TaxCode,PicName,Credit,DiscountP,LimitCreditMoney,CreditMoney,PriceType,MemberLevel,MemberExpire,CanUsePromotion,CanCollectPoint,Point,AdvanceCN,DeliveryID,Employee,Status,CONumber,UONumber,CTime,UTime) Values(" + customerNumber.ToString() + ",";
                            AppendTextValue(command, "@CustomerCode", customerCode);
                            AppendTextValue(command, "@Barcode", barcode);
                            AppendTextValue(command, "@Name", name);
                            AppendTextValue(command, "@ContactName", contactName);
                            AppendTextValue(command, "@Address", address);
                            AppendTextValue(command, "@StreetAddress", streetAddress);
                            AppendTextValue(command, "@SubDistrict", subDistrict);
                            AppendTextValue(command, "@District", district);
                            AppendTextValue(command, "@Province", province);
                            AppendTextValue(command, "@Country", country);
                            AppendTextValue(command, "@ZipCode", zipCode);
                            AppendTextValue(command, "@Incoterms", incoterms);
                            AppendTextValue(command, "@ModeOfShipment", modeOfShipment);
                            AppendTextValue(command, "@PortOfLoading", portOfLoading);
                            AppendTextValue(command, "@PortOfDischarge", portOfDischarge);
                            AppendTextValue(command, "@Tel", tel);
                            AppendTextValue(command, "@Mobile", mobile);
                            AppendTextValue(command, "@Fax", fax);
                            AppendTextValue(command, "@TaxCode", taxCode);
                            // Fills the remaining columns in order: PicName, Credit, fixed values
                            // from DiscountP to Status, the login number for CONumber and
                            // UONumber, and server time for CTime and UTime.
                            command.CommandText += "NULL," + credit.ToString() + ",0,0,0,1,0,GetDate(),1,1,0,0,NULL,0,NULL," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                            command.ExecuteNonQuery();
                        }

                        // Success and Reason are written into the sheet table so the grid can show
                        // each outcome once those columns are made visible.
                        if (rowOk)
                        {
                            successCount++;
                            row["Success"] = true;
                        }
                        else
                        {
                            row["Success"] = false;
                            row["Reason"] = reason;
                        }
                    }
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;
                }
                catch (Exception ex)
                {
                    // An exception in any row ends the loop. The transaction is then not
                    // committed, so no row of this import is kept, while the Success and Reason
                    // values set so far stay in the sheet.
                    ok = false;
                    errorMessage = ex.Message;
                }
            }

            if (ok)
            {
                // Commit happens only after every row was processed without an exception.
                transaction.Commit();
                transaction = null;

                ShowOrHideColumn(true);
                ShowOrHideButton(false);

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2_1", out m_strFormLangObjectText, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText4, out m_fFormLangFont);
                // Failures are counted as total minus successes, so 10 rows with 7 inserted show
                // 10, 7 and 3.
                lbImportDetail.Text = m_strFormLangObjectText + " = " + dtGSheet.RowCount.ToString() + " " + m_strFormLangObjectText4
                    + ", " + m_strFormLangObjectText2 + " = " + successCount.ToString() + " " + m_strFormLangObjectText4
                    + ", " + m_strFormLangObjectText3 + " = " + (dtGSheet.RowCount - successCount).ToString() + " " + m_strFormLangObjectText4;
                lbImportDetail.Visible = true;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickSuccess1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (transaction != null)
                {
                    // Disposing the uncommitted transaction rolls it back.
                    transaction.Dispose();
                    transaction = null;
                }
            }

            // Runs on every path, including the early exits before the connection was opened.
            connection.Close();
            this.Cursor = Cursors.Default;
            dtGSheet.AutoSizeColumns();

            if (!ok)
            {
                // errorMessage is empty when the user declined the warning, so only real failures
                // show a box.
                if (errorMessage != "")
                {
                    MessageBox.Show(errorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Paints a record row yellow when its Success cell converts to false. Other record rows
        /// keep the grid's alternating style.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                bool success = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (!success)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
                    style.BackColor = Color.Yellow;
                    e.Row.RowStyle = style;
                }
            }
        }
    }
}
