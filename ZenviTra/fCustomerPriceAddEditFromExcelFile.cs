/*
 * Imports customer prices from an Excel worksheet into the parent form's in-memory CustomerPrice
 * table. The flow is: choose a file, pick a sheet, map sheet columns to lookup keys and values,
 * then run the import. btFileName_Click and LoadExcelSheetToDataSet fill SheetDataSet and bind it
 * to the grid. InitDataInComboBox makes each mapping combo's item index equal to the sheet column
 * number, and btOKClick cuts that number from the combo text to read each cell. btOKClick checks
 * every sheet row against the database through a chain of lookups, then validates the row and
 * updates or appends a CustomerPrice row, recording Success and Reason on the sheet row. Most
 * texts come from FormLangDataSet through keyed lookups, so the language tables are built on Load
 * before anything reads them.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using Janus.Windows.GridEX;

    /// <summary>
    /// Form that imports per-customer prices from an Excel sheet into the CustomerPrice table of
    /// fParent.CustomerPriceDataSet. The database is only queried here, never written. myClass,
    /// fParent and m_lCustomerNumber must be set before the form is shown.
    /// </summary>
    public class fCustomerPriceAddEditFromExcelFile : Form
    {
        /// <summary>
        /// Supplies the connection string, permission checks, worksheet reading, language lookups,
        /// the decimal-places format and discount parsing; every handler from Load onward reads
        /// through it.
        /// </summary>
        public MyClass myClass;
        private TabControl tabControl1;
        private TabPage tpCondition;
        private Label lbProductIDCondition;
        /// <summary>
        /// Each of the seven mapping combos (four lookup keys on the Condition tab, three values on
        /// the Value 1 tab) is rebuilt by InitDataInComboBox, so its item index is also the sheet
        /// column number it maps.
        /// </summary>
        public ComboBox cbProductIDCondition;
        private Label label8;
        private Label lbProductCodeCondition;
        private Label lbBarcodeCondition;
        public ComboBox cbProductCodeCondition;
        public ComboBox cbBarcodeCondition;
        private Label lbProductNameCondition;
        public ComboBox cbProductNameCondition;
        private TabPage tpValue1;
        private Label label3;
        private Button btOK;
        private TextBox tbCopy;
        private Button btDelete;
        private Button btFileName;
        /// <summary>
        /// Rebound to SheetDataSet's Sheet table on every sheet load. btDelete_Click maps a
        /// selected grid row to the table through its RowIndex, and the import summary counts rows
        /// through the grid, so grid rows and table rows must correspond one to one.
        /// </summary>
        public GridEX dtGSheet;
        private Button btCancel;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Shows the grid's row count followed by the tItem text; it is refreshed after each sheet
        /// load and each delete.
        /// </summary>
        public Label lbNumberItems;
        private Label label4;
        public ComboBox cbSheets;
        private Label label1;
        /// <summary>
        /// Visible only while btOKClick walks the sheet rows.
        /// </summary>
        public ProgressBar pbPercent;
        private Label lbEditDetail;
        /// <summary>
        /// Holds the chosen path and is the only record of it: LoadExcelSheetToDataSet rereads the
        /// file from this text on every sheet change, and an empty text stops the load.
        /// </summary>
        public Label lbFileName;
        private Label lbPriceBD;
        private Label lbDiscountP;
        public ComboBox cbPriceBD;
        public ComboBox cbDiscountP;
        private Label lbUnit;
        public ComboBox cbUnit;
        private Label label2;
        private Button btSaveToDefaultAssignColumn;
        /// <summary>
        /// The import writes into this form's CustomerPriceDataSet, CustomerPrice table, then
        /// clears its bIsSave and resizes its dtG01 grid; it is null until the caller assigns it.
        /// </summary>
        public fCustomerPrice fParent = null;
        public long lLoginONumber = 0L;
        /// <summary>
        /// Customer whose active database prices supply creator and updater details for newly added
        /// rows; it is concatenated into the query text as a number.
        /// </summary>
        public long m_lCustomerNumber = 0L;
        /// <summary>
        /// Live texts for this form, keyed by object type and name; every caption and message
        /// lookup in the form reads from it.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot taken at the end of LoadDefaultFormLang and handed to the language editor as
        /// its reset values.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls whose text the language load skips; LoadDefaultFormLang adds
        /// lbFileName and lbImportDetail.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// Passed to the language editor; the form itself does not open this file.
        /// </summary>
        public string m_strFormLangFileName = "fCustomerPriceAddEditFromExcelFile.dat";
        /// <summary>
        /// Output slots for GetObjectFromFormLangDataSet. Each lookup overwrites them, so a value
        /// means something only right after the call that filled it. btOKClick fills the second to
        /// fourth slots for the multi-part unit message and the run summary.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public Font m_fFormLangFont = null;
        /// <summary>
        /// Guards LoadExcelSheetToDataSet so that refilling cbSheets does not load a sheet for
        /// every selection change.
        /// </summary>
        private bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// Label colours for a mapped column (blue) and for item 0 (the system control text
        /// colour), applied by the SelectedIndexChanged handlers.
        /// </summary>
        private Color m_ColorSelect = Color.Blue;
        private Color m_ColorNotSelect = SystemColors.ControlText;
        /// <summary>
        /// Relative path of the saved mapping file, read on Load and written by
        /// btSaveToDefaultAssignColumn_Click.
        /// </summary>
        private string m_strAssignColumnExcelFile = "customerpriceexcelcolumn.dat";
        /// <summary>
        /// Set to true only when the mapping file was read to its end; while it is false, loading a
        /// file leaves the mapping combos as they are.
        /// </summary>
        private bool m_bHaveDefaultAssignColumn = false;
        /// <summary>
        /// Saved combo positions for each mapping; 0 means not specified. They take effect only
        /// when m_bHaveDefaultAssignColumn is true.
        /// </summary>
        private int m_iColumnProductIDCondition = 0;
        private int m_iColumnProductCodeCondition = 0;
        private int m_iColumnBarcodeCondition = 0;
        private int m_iColumnProductNameCondition = 0;
        private int m_iColumnPriceBD = 0;
        private int m_iColumnDiscountP = 0;
        private int m_iColumnUnit = 0;
        /// <summary>
        /// Holds the loaded worksheet as its Sheet table. btOKClick reads cells by the digit
        /// strings cut from the mapping combos and writes the Success and Reason columns of each
        /// row.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();
        /// <summary>
        /// Set on Load from the login's CopyGridDataToClipboard permission.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// Designer container; ctMenuStrip is created with it and is disposed through it in
        /// Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Builds the controls only. myClass and the other public fields are read from Load onward,
        /// so the caller assigns them between construction and showing the form.
        /// </summary>
        public fCustomerPriceAddEditFromExcelFile()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown. The steps run in this order: language, copy
        /// permission, empty combos, hidden OK and Delete, hidden summary, then the saved mapping
        /// file.
        /// </summary>
        private void fCustomerPriceAddEditFromExcelFile_Load(object sender, EventArgs e)
        {
            // The language must be set up before ReCalculateComboBoxValue, because item 0 of every
            // mapping combo is the tNotSpecify text.
            this.InitFormLanguage();
            // Copy is disabled when the login lacks the "CopyGridDataToClipboard" permission; the
            // menu item stays visible.
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            // No sheet is loaded yet, so each mapping combo ends up holding only the not-specified
            // item, selected.
            this.ReCalculateComboBoxValue();
            // OK and Delete stay hidden until LoadExcelSheetToDataSet binds a sheet.
            this.ShowOrHideButton(false);
            this.lbEditDetail.Visible = false;
            // Saved mappings are only read here. They are applied after a file is loaded, once the
            // combos list its columns.
            this.ReadDefaultAssignColumnFromFile();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1b is the Escape key, which closes the form from any focused control.
            // Ctrl+Shift+Alt+L opens the language editor.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                this.Close();
                return true;
            }
            if (keyData == (((Keys.L | Keys.Shift) | Keys.Control) | Keys.Alt))
            {
                this.EditFormLanguage();
                return true;
            }
            // All other keys go through normal handling, including the grid's own keys.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Hands both tables to myClass.InitFormLangDataSet and then registers this form's controls
        /// and texts through LoadDefaultFormLang. Texts are not pushed back onto the controls here;
        /// RefreshFormLanguage does that after an edit.
        /// </summary>
        public void InitFormLanguage()
        {
            this.myClass.InitFormLangDataSet(this.FormLangDataSet, this.FormLangExceptControlDataSet);
            this.LoadDefaultFormLang();
        }

        /// <summary>
        /// Registers every text the form uses, with its built-in default. Control texts are read
        /// from the controls as designed. Then come the caption, the Reason column header, the item
        /// suffix, the not-specified text, and each message key that btOKClick and the save button
        /// look up.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            // lbFileName is excluded so that applying a language does not overwrite the chosen
            // file path.
            this.myClass.InsertFormLangExceptControlToDataSet("lbFileName", this.FormLangExceptControlDataSet);
            this.myClass.InsertFormLangExceptControlToDataSet("lbImportDetail", this.FormLangExceptControlDataSet);
            // Defaults are taken from the controls' designed texts, so changing a label in the
            // designer changes its default language entry.
            this.myClass.LoadLangFromControlsToDataSet(this.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);
            // Form caption default; RefreshFormLanguage reads it back as the window title.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeForm, "FormText", "Customer Price Add / Edit From Excel File (เพิ่ม / แก้ไข ราคาลูกค้าแต่ละรายจากไฟล์ Excel)", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Registered under the grid-columns type with the column's data member name, which is
            // the key ChangeColumnCaption looks up.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, "dtGSheet.Columns", "Reason", "สาเหตุที่เพิ่มรายการไม่ได้", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tItem", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Becomes item 0 of every mapping combo, the entry meaning that no column is mapped.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tNotSpecify", "- ไม่ระบุ -", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // OKClick keys: Warning1 is the confirmation, Error1 to Error8 are the run and row
            // failures, Message1 to Message4 are the summary parts, and EditSuccess is the closing
            // message.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickWarning1", "คุณต้องการ เพิ่ม / แก้ไข ราคาลูกค้าแต่ละรายจากไฟล์ Excel หรือไม่?", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError1", "กรุณาเลือก Condition (เงื่อนไข) 1 อย่างก่อนกดปุ่ม OK !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError2", "กรุณาระบุ ราคาขาย หรือ ส่วนลด ก่อนกดปุ่ม OK !", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError3", "ราคาขาย ต้องมากกว่าหรือเท่ากับ 0", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError4", "ส่วนลด % ต้องมากกว่าหรือเท่ากับ 0", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError5", "ส่วนลด % ต้องน้อยกว่า 100", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError6", "ไม่พบหน่วย", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError7", "ในข้อมูลสินค้า ID", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError8", "ไม่พบข้อมูลสินค้า", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage1", "รายการทั้งหมด", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage2", "รายการ, เพิ่ม / แก้ไขข้อมูลสำเร็จ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage3", "รายการ, เพิ่ม / แก้ไขข้อมูลไม่สำเร็จ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage4", "รายการ", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickEditSuccess", "เพิ่ม / แก้ไข ลงในรายการลูกค้าแต่ละรายเรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // Shown after the mapping file has been written.
            this.myClass.InsertOrUpdateFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSaveToDefaultAssignColumn_Click1", "บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", this.Font.Name, (decimal)this.Font.Size, 1L, 0L, "Font has no effect");
            // The default copy is taken after every text is registered, so the language editor can
            // reset to these values.
            this.FormLangDefaultDataSet = this.FormLangDataSet.Copy();
        }

        /// <summary>
        /// Pushes FormLangDataSet back onto the controls and the form caption; called after the
        /// language editor returns OK.
        /// </summary>
        public void RefreshFormLanguage()
        {
            this.myClass.LoadLangFromDataSetToControls(this.Controls, this.FormLangDataSet, this.FormLangExceptControlDataSet);
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeForm, "FormText", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            this.Text = this.m_strFormLangObjectText;
            // Rerun because item 0 of each mapping combo carries the translated "not specified"
            // text.
            this.ReCalculateComboBoxValue();
        }

        /// <summary>
        /// Opened with Ctrl+Shift+Alt+L. The editor receives the default texts and the language
        /// file name, and only an OK result changes this form's texts.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor editor = new fFormLanguageEditor();
            editor.myClass = this.myClass;
            editor.FormLangDefaultDataSet = this.FormLangDefaultDataSet;
            editor.m_strFormLangFileName = this.m_strFormLangFileName;
            editor.lbDetail.Text = base.Name;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                // The old set is emptied and a copy of the editor's set takes its place, so this
                // form and the editor do not share one DataSet afterwards.
                this.FormLangDataSet.Clear();
                this.FormLangDataSet = editor.FormLangDataSet.Copy();
                this.RefreshFormLanguage();
            }
        }

        private void SetColumnColor()
        {
        }

        /// <summary>
        /// Called after each grid rebuild, so translated captions apply to the columns that
        /// RetrieveStructure has just created.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // Each lookup writes into the shared output fields. A miss leaves that column's
            // caption as it is.
            for (int i = 0; i < this.dtGSheet.RootTable.Columns.Count; i++)
            {
                // Only grid columns with an entry under "dtGSheet.Columns" get a new caption;
                // among the defaults registered here, that is the Reason column.
                if (this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, "dtGSheet.Columns", this.dtGSheet.RootTable.Columns[i].DataMember, out this.m_strFormLangObjectText, out this.m_fFormLangFont))
                {
                    this.dtGSheet.RootTable.Columns[i].Caption = this.m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Both names must exist as columns of the Sheet table, because the grid's columns come
        /// from RetrieveStructure over that table. The columns are hidden after each load and shown
        /// after a completed import.
        /// </summary>
        private void ShowOrHideColumn(bool ShowOrHide)
        {
            this.dtGSheet.RootTable.Columns["Success"].Visible = ShowOrHide;
            this.dtGSheet.RootTable.Columns["Reason"].Visible = ShowOrHide;
        }

        /// <summary>
        /// Removes the selected sheet row before an import, so it is neither processed nor counted.
        /// The button is visible only between a sheet load and a finished import.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (this.dtGSheet.RowCount > 0)
            {
                // Rows are collected first and deleted afterwards, because deleting inside the
                // first loop would shift the positions of the remaining selected rows. The grid's
                // RowIndex is used as the table index, so grid order must match table order. The
                // grid uses SingleSelection, so this is at most one row.
                DataRow[] rowArray = new DataRow[this.dtGSheet.SelectedItems.Count];
                for (int i = 0; i < this.dtGSheet.SelectedItems.Count; i++)
                {
                    rowArray[i] = this.SheetDataSet.Tables["Sheet"].Rows[this.dtGSheet.GetRow(this.dtGSheet.SelectedItems[i].Position).RowIndex];
                }
                for (int j = 0; j < rowArray.Length; j++)
                {
                    rowArray[j].Delete();
                }
                // AcceptChanges removes the deleted rows from the table, so later row indexes and
                // the count shown match the grid.
                this.SheetDataSet.Tables["Sheet"].AcceptChanges();
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tItem", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                // The count comes from the grid: 120 rows with one deleted shows 119, followed by
                // the tItem text.
                this.lbNumberItems.Text = this.dtGSheet.RowCount.ToString() + " " + this.m_strFormLangObjectText;
            }
        }

        /// <summary>
        /// Called on Load with no sheet, after each sheet load and after a language change; all
        /// seven combos are rebuilt the same way.
        /// </summary>
        private void ReCalculateComboBoxValue()
        {
            this.InitDataInComboBox(this.cbProductIDCondition);
            this.InitDataInComboBox(this.cbProductCodeCondition);
            this.InitDataInComboBox(this.cbBarcodeCondition);
            this.InitDataInComboBox(this.cbProductNameCondition);
            this.InitDataInComboBox(this.cbPriceBD);
            this.InitDataInComboBox(this.cbDiscountP);
            this.InitDataInComboBox(this.cbUnit);
        }

        /// <summary>
        /// Rebuilds one mapping combo from the current Sheet table. With no sheet loaded, it holds
        /// only the "not specified" item.
        /// </summary>
        private void InitDataInComboBox(ComboBox ComboBoxIn)
        {
            // Items.Clear resets SelectedIndex to -1, so the old position is captured first.
            // Setting SelectedIndex afterwards fires the combo's SelectedIndexChanged handler, so
            // the label colour follows the restored choice.
            int selectedIndex = 0;
            selectedIndex = ComboBoxIn.SelectedIndex;
            ComboBoxIn.Items.Clear();
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tNotSpecify", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            ComboBoxIn.Items.Add(this.m_strFormLangObjectText);
            if ((ComboBoxIn.Name == "cbGroupName") || (ComboBoxIn.Name == "cbBrandName"))
            {
                ComboBoxIn.Items.Add("Sheet Name");
            }
            // Tables["Sheet"] is null until a sheet has been loaded, so only item 0 exists then.
            if (this.SheetDataSet.Tables["Sheet"] != null)
            {
                // Item index equals column number: index 0 is the "not specified" text and index N
                // is "Column N". The loop offers two fewer columns than the table holds. The
                // offered numbers only line up with data columns while the Success and Reason
                // columns that btOKClick fills are those two extra ones.
                for (int i = 0; i < (this.SheetDataSet.Tables["Sheet"].Columns.Count - 2); i++)
                {
                    // With 7 table columns, the combo gets item 0 plus Column 1 to Column 5, six
                    // items in all.
                    ComboBoxIn.Items.Add("Column " + (i + 1).ToString());
                }
            }
            // Keeps the user's choice across rebuilds after a language refresh or a new sheet. An
            // index past the new list, for example 8 when a sheet has only 5 data columns, falls
            // back to 0, meaning not specified.
            if ((selectedIndex >= 0) && (selectedIndex < ComboBoxIn.Items.Count))
            {
                ComboBoxIn.SelectedIndex = selectedIndex;
            }
            else
            {
                ComboBoxIn.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// OK is disabled as well as hidden, so no import can start while no sheet is ready.
        /// </summary>
        private void ShowOrHideButton(bool ShowOrHide)
        {
            this.btDelete.Visible = ShowOrHide;
            this.btOK.Enabled = ShowOrHide;
            this.btOK.Visible = ShowOrHide;
        }

        /// <summary>
        /// Colours the label blue while its combo maps a column (index above 0), and back to the
        /// control-text colour for item 0. The same pattern repeats for each mapping combo.
        /// </summary>
        private void cbProductIDCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbProductIDCondition.SelectedIndex > 0)
            {
                this.lbProductIDCondition.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbProductIDCondition.ForeColor = this.m_ColorNotSelect;
            }
        }

        private void cbProductCodeCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbProductCodeCondition.SelectedIndex > 0)
            {
                this.lbProductCodeCondition.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbProductCodeCondition.ForeColor = this.m_ColorNotSelect;
            }
        }

        private void cbBarcodeCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbBarcodeCondition.SelectedIndex > 0)
            {
                this.lbBarcodeCondition.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbBarcodeCondition.ForeColor = this.m_ColorNotSelect;
            }
        }

        private void cbProductNameCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbProductNameCondition.SelectedIndex > 0)
            {
                this.lbProductNameCondition.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbProductNameCondition.ForeColor = this.m_ColorNotSelect;
            }
        }

        private void cbPriceBD_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbPriceBD.SelectedIndex > 0)
            {
                this.lbPriceBD.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbPriceBD.ForeColor = this.m_ColorNotSelect;
            }
        }

        private void cbDiscountP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbDiscountP.SelectedIndex > 0)
            {
                this.lbDiscountP.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbDiscountP.ForeColor = this.m_ColorNotSelect;
            }
        }

        /// <summary>
        /// btCancel also has DialogResult.Cancel set in the designer, so a modal caller sees
        /// Cancel.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip string goes through the hidden tbCopy text box and reaches the
            // clipboard through that box's Copy method.
            this.tbCopy.Text = this.dtGSheet.GetClipString();
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            this.dtGSheet.SelectedItems.Clear();
            for (int i = 0; i < this.dtGSheet.RowCount; i++)
            {
                this.dtGSheet.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Picks a file, lists its worksheets in cbSheets, loads the first one, then reapplies the
        /// saved mapping.
        /// </summary>
        private void btFileName_Click(object sender, EventArgs e)
        {
            OpenFileDialog fs = new OpenFileDialog();
            fs.Filter = "Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx;|All files (*.*)|*.*";
            string initialDirectory = Directory.GetCurrentDirectory();
            fs.InitialDirectory = initialDirectory;
            if (fs.ShowDialog() == DialogResult.OK)
            {
                this.lbFileName.Text = fs.FileName;
                // A cancelled dialog never reaches this point; the check covers an empty FileName
                // on OK.
                if (this.lbFileName.Text != "")
                {
                    string[] sheetNameArray = null;
                    base.Cursor = Cursors.WaitCursor;
                    // If the worksheet names cannot be read, cbSheets, the grid and SheetDataSet
                    // keep what they held before, and the saved mapping below is still applied to
                    // the existing combos.
                    if (this.myClass.LoadWorksheetsNameFromExcelFileToArray(this.lbFileName.Text, out sheetNameArray))
                    {
                        // The flag is cleared while cbSheets is refilled, so setting SelectedIndex
                        // to 0 does not trigger a load. The first sheet is then loaded once,
                        // explicitly, below.
                        this.m_bDocbSheets_SelectedIndexChanged = false;
                        // Clearing the items resets SelectedIndex to -1. The handler fires while
                        // the flag is false, so nothing loads.
                        this.cbSheets.Items.Clear();
                        for (int i = 0; i < sheetNameArray.Length; i++)
                        {
                            this.cbSheets.Items.Add(sheetNameArray[i]);
                        }
                        // A file with no sheets leaves cbSheets empty and loads nothing.
                        if (this.cbSheets.Items.Count > 0)
                        {
                            this.cbSheets.SelectedIndex = 0;
                        }
                        // From here on, a user change to cbSheets reloads the sheet.
                        this.m_bDocbSheets_SelectedIndexChanged = true;
                        if (this.cbSheets.Items.Count > 0)
                        {
                            this.LoadExcelSheetToDataSet();
                        }
                    }
                    base.Cursor = Cursors.Default;
                    // Saved mappings are applied only after the combos have been rebuilt for the
                    // new sheet. Each index is applied only when the combo has that many items;
                    // otherwise the current choice stays.
                    if (this.m_bHaveDefaultAssignColumn)
                    {
                        if (this.m_iColumnProductIDCondition < this.cbProductIDCondition.Items.Count)
                        {
                            this.cbProductIDCondition.SelectedIndex = this.m_iColumnProductIDCondition;
                        }
                        if (this.m_iColumnProductCodeCondition < this.cbProductCodeCondition.Items.Count)
                        {
                            this.cbProductCodeCondition.SelectedIndex = this.m_iColumnProductCodeCondition;
                        }
                        if (this.m_iColumnBarcodeCondition < this.cbBarcodeCondition.Items.Count)
                        {
                            this.cbBarcodeCondition.SelectedIndex = this.m_iColumnBarcodeCondition;
                        }
                        if (this.m_iColumnProductNameCondition < this.cbProductNameCondition.Items.Count)
                        {
                            this.cbProductNameCondition.SelectedIndex = this.m_iColumnProductNameCondition;
                        }
                        // Example: a saved PriceBD of 4 with a sheet offering Column 1 to Column 3
                        // gives a combo of 4 items. 4 is not below 4, so PriceBD keeps its current
                        // choice.
                        if (this.m_iColumnPriceBD < this.cbPriceBD.Items.Count)
                        {
                            this.cbPriceBD.SelectedIndex = this.m_iColumnPriceBD;
                        }
                        if (this.m_iColumnDiscountP < this.cbDiscountP.Items.Count)
                        {
                            this.cbDiscountP.SelectedIndex = this.m_iColumnDiscountP;
                        }
                        if (this.m_iColumnUnit < this.cbUnit.Items.Count)
                        {
                            this.cbUnit.SelectedIndex = this.m_iColumnUnit;
                        }
                    }
                }
            }
            // OpenFileDialog can change the process's current directory. Restoring it keeps the
            // relative customerpriceexcelcolumn.dat resolving in the starting folder. This also
            // runs when the dialog is cancelled.
            Directory.SetCurrentDirectory(initialDirectory);
        }

        /// <summary>
        /// Fires on a user choice and also when btFileName_Click sets index 0. The flag inside
        /// LoadExcelSheetToDataSet decides whether anything loads.
        /// </summary>
        private void cbSheets_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadExcelSheetToDataSet();
        }

        /// <summary>
        /// Rereads the chosen sheet from the file into SheetDataSet, rebinds the grid, refreshes
        /// the count and rebuilds the mapping combos. A failed read leaves the grid, combos and
        /// buttons as they were.
        /// </summary>
        private void LoadExcelSheetToDataSet()
        {
            if (this.m_bDocbSheets_SelectedIndexChanged)
            {
                // With no file chosen there is nothing to read.
                if (this.lbFileName.Text != "")
                {
                    base.Cursor = Cursors.WaitCursor;
                    // The loader takes 1-based sheet numbers, hence SelectedIndex + 1.
                    if (this.myClass.LoadWorksheetFromExcelFileToDataSet(this.lbFileName.Text, this.cbSheets.SelectedIndex + 1, this.SheetDataSet, true))
                    {
                        // The grid structure is cleared and rebuilt so that columns from a
                        // previously loaded sheet do not remain.
                        this.dtGSheet.ClearStructure();
                        if (this.dtGSheet.RootTable != null)
                        {
                            this.dtGSheet.RootTable.Columns.Clear();
                        }
                        // Binds to the Sheet table by name. RetrieveStructure then creates one
                        // grid column per table column, Success and Reason among them.
                        this.dtGSheet.SetDataBinding(this.SheetDataSet, "Sheet");
                        this.dtGSheet.RetrieveStructure();
                        this.SetColumnColor();
                        // Captions are translated after RetrieveStructure has created the columns;
                        // a later language change reaches them only on the next load.
                        this.ChangeColumnCaption();
                        // Success and Reason stay hidden until an import has filled them.
                        this.ShowOrHideColumn(false);
                        // Column widths follow the data, in line with the designer's DataWidth
                        // auto-size mode.
                        this.dtGSheet.AutoSizeColumns();
                        // The count text uses the tItem suffix: 120 rows show as 120 followed by
                        // that text.
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tItem", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        this.lbNumberItems.Text = this.dtGSheet.RowCount.ToString() + " " + this.m_strFormLangObjectText;
                        // Rebuilt after binding because the number of "Column N" items depends on
                        // the new sheet's column count.
                        this.ReCalculateComboBoxValue();
                        // A fresh sheet can be imported, so OK and Delete return even after an
                        // earlier import hid them, and the previous run's summary is hidden.
                        this.ShowOrHideButton(true);
                        this.lbEditDetail.Visible = false;
                    }
                    base.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Runs the whole import; the button is enabled only after a sheet has loaded.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            this.btOKClick();
        }

        /// <summary>
        /// Runs the import in phases, each only while bOK holds: check the mappings, confirm with
        /// the user, open the connection, then process every sheet row. A failure before the loop
        /// leaves one message in strMessage for a single error box at the end. A row that fails
        /// lookup or validation does not stop the run; an exception does, through the outer catch.
        /// </summary>
        private void btOKClick()
        {
            // One connection and one command serve every query of the run. The connection is
            // closed after all phases, whether they succeeded or not.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            // CommandText and Parameters are replaced before each query, since this one command
            // runs nine different statements across the lookup, unit check and new-row steps.
            SqlCommand localCommand = connection.CreateCommand();
            int ordinal = 0;
            bool bOK = true;
            string strMessage = "";
            string pStrColumnProductIDCondition = "";
            string pStrColumnProductCodeCondition = "";
            string pStrColumnBarcodeCondition = "";
            string pStrColumnProductNameCondition = "";
            string pStrColumnPriceBD = "";
            string pStrColumnDiscountP = "";
            string pStrColumnUnit = "";
            // Counts rows that added or updated a CustomerPrice row. The summary and the decision
            // to close compare it with the grid's row count.
            long lSuccessCount = 0L;
            string strSource = "";
            string lStrProductCode = "";
            string lStrProductName = "";
            decimal dPriceBD = 0M;
            // Default discount text for a row with no discount column, or with text that the
            // discount check rejects.
            string lStrDiscountP = "0.00";
            decimal dDiscountP = 0M;
            decimal dPriceAD = 0M;
            long lExcelProductID = 0L;
            long lProductNumber = 0L;
            bool bItemOK = false;
            string lStrReason = "";
            string lStrUnit = "";
            DataRow[] rowArray = null;
            DataRow row = null;
            string lStrDBProductName = "";
            string lStrProductColorName = "";
            string lStrProductSizeName = "";
            string lStrUOName = "";
            // Creator and update times default to now and are reset for each new row before the
            // database is queried.
            DateTime tmpCTime = DateTime.Now;
            string lStrUnitFound = "";
            string lStrCOName = "";
            DateTime tmpUTime = DateTime.Now;
            string[] discountParts = null;
            // Wait cursor for the whole run; it is restored after the connection closes.
            base.Cursor = Cursors.WaitCursor;
            // Preconditions: at least one lookup key (ID, code, barcode or name) must be mapped,
            // and at least a price or a discount column. Otherwise no row is read.
            if (bOK && (((this.cbProductIDCondition.SelectedIndex == 0) && (this.cbProductCodeCondition.SelectedIndex == 0)) 
                && ((this.cbBarcodeCondition.SelectedIndex == 0) && (this.cbProductNameCondition.SelectedIndex == 0))))
            {
                bOK = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                strMessage = this.m_strFormLangObjectText;
                // Focus goes to the first lookup combo, on the Condition tab.
                this.cbProductIDCondition.Focus();
            }
            if (bOK)
            {
                // Column names stay empty for unmapped combos, and every later step tests for an
                // empty name to mean not mapped.
                pStrColumnProductIDCondition = "";
                if (this.cbProductIDCondition.SelectedIndex > 0)
                {
                    // Every mapping combo lists the "not specified" text at index 0 and then
                    // "Column 1", "Column 2" and so on. Substring(7) drops the seven characters of
                    // "Column ", so "Column 3" gives "3", and that string is used as the column
                    // name in the Sheet table. Changing the item text in InitDataInComboBox breaks
                    // every one of these lookups.
                    pStrColumnProductIDCondition = this.cbProductIDCondition.Text.Substring(7);
                }
                pStrColumnProductCodeCondition = "";
                if (this.cbProductCodeCondition.SelectedIndex > 0)
                {
                    pStrColumnProductCodeCondition = this.cbProductCodeCondition.Text.Substring(7);
                }
                pStrColumnBarcodeCondition = "";
                if (this.cbBarcodeCondition.SelectedIndex > 0)
                {
                    pStrColumnBarcodeCondition = this.cbBarcodeCondition.Text.Substring(7);
                }
                pStrColumnProductNameCondition = "";
                if (this.cbProductNameCondition.SelectedIndex > 0)
                {
                    pStrColumnProductNameCondition = this.cbProductNameCondition.Text.Substring(7);
                }
                pStrColumnPriceBD = "";
                if (this.cbPriceBD.SelectedIndex > 0)
                {
                    pStrColumnPriceBD = this.cbPriceBD.Text.Substring(7);
                }
                pStrColumnDiscountP = "";
                if (this.cbDiscountP.SelectedIndex > 0)
                {
                    pStrColumnDiscountP = this.cbDiscountP.Text.Substring(7);
                }
                pStrColumnUnit = "";
                if (this.cbUnit.SelectedIndex > 0)
                {
                    pStrColumnUnit = this.cbUnit.Text.Substring(7);
                }
                if ((pStrColumnPriceBD == "") && (pStrColumnDiscountP == ""))
                {
                    bOK = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError2", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    strMessage = this.m_strFormLangObjectText;
                }
            }
            if (bOK)
            {
                // Yes/No confirmation built from fWarningMessage; only an OK result from it lets
                // the import continue.
                fWarningMessage message = new fWarningMessage();
                message.lbHead.Text = "WARNING";
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickWarning1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                message.lbMessage.Text = this.m_strFormLangObjectText;
                message.btOK.Text = "Yes";
                message.btCancel.Text = "No";
                message.m_bDefaultButton = 2;
                // Declining the confirmation clears strMessage, so no error box follows.
                if (message.ShowDialog() != DialogResult.OK)
                {
                    bOK = false;
                    strMessage = "";
                }
            }
            if (bOK)
            {
                try
                {
                    // An open failure ends the import before any row is read. The Close call at
                    // the end still runs, which does nothing on a connection that never opened.
                    connection.Open();
                }
                catch (Exception exception)
                {
                    bOK = false;
                    strMessage = exception.Message;
                }
            }
            if (bOK)
            {
                try
                {
                    // The bar runs from 0 toward the sheet's row count. With zero rows, Maximum is
                    // 0 and the loop body never runs. The run then counts 0 successes out of 0
                    // rows, which equals the row count, so the form closes with OK and nothing has
                    // changed.
                    this.pbPercent.Visible = true;
                    this.pbPercent.Maximum = this.SheetDataSet.Tables["Sheet"].Rows.Count;
                    this.pbPercent.Minimum = 0;
                    this.pbPercent.Value = 0;
                    // One pass per sheet row. The bar's Maximum is the row count and Value is the
                    // 0-based index, so the bar never quite fills before it is reset. DoEvents
                    // lets the form repaint and handle input between rows, including clicks on its
                    // own controls.
                    for (int i = 0; i < this.SheetDataSet.Tables["Sheet"].Rows.Count; i++)
                    {
                        this.pbPercent.Value = i;
                        Application.DoEvents();
                        // Each per-row value is reset before its cell is read, so an unmapped or
                        // blank cell never carries a value over from the previous row.
                        lExcelProductID = 0L;
                        if (pStrColumnProductIDCondition != "")
                        {
                            try
                            {
                                // Convert.ToInt32 throws on blanks, text or values outside int
                                // range. Any of these leaves the ID at 0, which skips the ID
                                // lookup and lets the cascade fall through to the other keys.
                                lExcelProductID = Convert.ToInt32(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnProductIDCondition]);
                            }
                            catch
                            {
                                lExcelProductID = 0L;
                            }
                        }
                        // Code, barcode and name are all reset to empty for each row, and an empty
                        // value skips its lookup step.
                        lStrProductCode = "";
                        if (pStrColumnProductCodeCondition != "")
                        {
                            // TrimEnd with an empty array removes trailing whitespace only.
                            // Leading spaces remain and take part in the match.
                            lStrProductCode = Convert.ToString(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnProductCodeCondition]).TrimEnd();
                        }
                        // Code and barcode are cut to 50 characters and the name to 100 before
                        // being sent as parameters. A longer sheet value is therefore compared by
                        // its prefix only.
                        if (lStrProductCode.Length > 50)
                        {
                            lStrProductCode = lStrProductCode.Substring(0, 50);
                        }
                        strSource = "";
                        if (pStrColumnBarcodeCondition != "")
                        {
                            // strSource holds the barcode text. It drives all three barcode
                            // lookups and decides whether the unit check runs.
                            strSource = Convert.ToString(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnBarcodeCondition]).TrimEnd();
                        }
                        if (strSource.Length > 50)
                        {
                            strSource = strSource.Substring(0, 50);
                        }
                        lStrProductName = "";
                        if (pStrColumnProductNameCondition != "")
                        {
                            lStrProductName = Convert.ToString(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnProductNameCondition]).TrimEnd();
                        }
                        if (lStrProductName.Length > 100)
                        {
                            lStrProductName = lStrProductName.Substring(0, 100);
                        }
                        // Price resets to 0 for each row. With no price column, that 0 is replaced
                        // from an existing list row, or kept for a new one.
                        dPriceBD = 0M;
                        if (pStrColumnPriceBD != "")
                        {
                            try
                            {
                                // An unparseable price cell is caught and becomes 0, which then
                                // passes the "price >= 0" check. The second line rounds to the
                                // program's decimal places by formatting and parsing again: under
                                // a two-place format, 12.345 becomes 12.35.
                                dPriceBD = Convert.ToDecimal(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnPriceBD]);
                                dPriceBD = Convert.ToDecimal(dPriceBD.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            }
                            catch
                            {
                                dPriceBD = 0M;
                            }
                        }
                        lStrDiscountP = "0.00";
                        dDiscountP = 0M;
                        if (pStrColumnDiscountP != "")
                        {
                            // A discount cell may hold a compound string joined with '+', such as
                            // "10+5". A string that CheckDiscountPercentString rejects is replaced
                            // by "0.00". A single value is normalised to two places, so "7.5"
                            // becomes "7.50". dDiscountP is the percent
                            // GetRealDiscountPercentFromString derives from the final string.
                            lStrDiscountP = Convert.ToString(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnDiscountP]).Trim();
                            if (!this.myClass.CheckDiscountPercentString(lStrDiscountP))
                            {
                                lStrDiscountP = "0.00";
                            }
                            discountParts = lStrDiscountP.Split(new char[] { '+' });
                            if (discountParts.Length == 1)
                            {
                                // Parsed with the current culture and written with two places: "
                                // 15 " trims to "15" and becomes "15.00".
                                lStrDiscountP = Convert.ToDecimal(discountParts[0].Trim()).ToString("#0.00");
                            }
                            dDiscountP = this.myClass.GetRealDiscountPercentFromString(lStrDiscountP);
                        }
                        lStrUnit = "";
                        if (pStrColumnUnit != "")
                        {
                            // A unit cell is trimmed at the end only, like the code and name
                            // cells.
                            lStrUnit = Convert.ToString(this.SheetDataSet.Tables["Sheet"].Rows[i][pStrColumnUnit]).TrimEnd();
                            if (lStrUnit.Length > 100)
                            {
                                lStrUnit = lStrUnit.Substring(0, 10);
                            }
                        }
                        // The progress text in the form title uses the 0-based index, so with 120
                        // rows the last row shows 119 / 120.
                        this.Text = "กำลัง เพิ่ม / แก้ไข รายการที่ " + i.ToString() + " / " + this.SheetDataSet.Tables["Sheet"].Rows.Count.ToString();
                        lProductNumber = 0L;
                        lStrUnitFound = "";
                        // Lookup cascade, first hit wins: product ID, then Product.Barcode,
                        // JoinBarcode, ProductUnit.Barcode, product code, and the name last. Each
                        // step runs only while lProductNumber is still 0, so a row with both a
                        // valid ID and a barcode is matched by ID alone. lStrUnitFound is the
                        // product's SUnit, except on a ProductUnit barcode hit, where it is that
                        // unit's LUnit.
                        if (lProductNumber == 0L)
                        {
                            if (lExcelProductID != 0L)
                            {
                                // The ID is concatenated as a number, taken from Convert.ToInt32.
                                // PN is read with GetInt32, so the query expects an int column
                                // there.
                                localCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.PN = " + lExcelProductID.ToString();
                                // Each reader is closed before the next ExecuteReader because a
                                // SqlConnection without MARS allows only one open reader at a
                                // time. An exception before Close leaves the reader open, and the
                                // outer catch then ends the whole import.
                                SqlDataReader reader = localCommand.ExecuteReader();
                                if (reader.Read())
                                {
                                    lProductNumber = reader.GetInt32(0);
                                    lStrUnitFound = reader.GetString(1).TrimEnd();
                                }
                                reader.Close();
                            }
                        }
                        if (lProductNumber == 0L)
                        {
                            if (strSource != "")
                            {
                                // A barcode is matched first on the product's own Barcode, then on
                                // JoinBarcode, then on a unit barcode in ProductUnit. The same
                                // trimmed, 50-character text is sent to all three.
                                localCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Barcode = @Barcode";
                                localCommand.Parameters.Clear();
                                localCommand.Parameters.AddWithValue("@Barcode", strSource);
                                SqlDataReader reader = localCommand.ExecuteReader();
                                if (reader.Read())
                                {
                                    lProductNumber = reader.GetInt32(0);
                                    lStrUnitFound = reader.GetString(1).TrimEnd();
                                }
                                reader.Close();
                            }
                        }
                        if (lProductNumber == 0L)
                        {
                            if (strSource != "")
                            {
                                // A JoinBarcode row yields its PN, and the product's SUnit through
                                // the join.
                                localCommand.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode";
                                localCommand.Parameters.Clear();
                                localCommand.Parameters.AddWithValue("@Barcode", strSource);
                                SqlDataReader reader = localCommand.ExecuteReader();
                                if (reader.Read())
                                {
                                    lProductNumber = reader.GetInt32(0);
                                    lStrUnitFound = reader.GetString(1).TrimEnd();
                                }
                                reader.Close();
                            }
                        }
                        if (lProductNumber == 0L)
                        {
                            if (strSource != "")
                            {
                                // A ProductUnit hit returns that unit's LUnit rather than the
                                // product's SUnit, so a new row is stored under the scanned unit.
                                localCommand.CommandText = "SELECT ProductUnit.PN,RTRIM(ProductUnit.LUnit) AS 'LUnit' FROM ProductUnit WHERE ProductUnit.Barcode = @Barcode";
                                localCommand.Parameters.Clear();
                                localCommand.Parameters.AddWithValue("@Barcode", strSource);
                                SqlDataReader reader = localCommand.ExecuteReader();
                                if (reader.Read())
                                {
                                    lProductNumber = reader.GetInt32(0);
                                    lStrUnitFound = reader.GetString(1).TrimEnd();
                                }
                                reader.Close();
                            }
                        }
                        if (lProductNumber == 0L)
                        {
                            if (lStrProductCode != "")
                            {
                                // The product code match is exact, on the trimmed, 50-character
                                // text.
                                localCommand.CommandText = "SELECT Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.ProductCode = @ProductCode";
                                localCommand.Parameters.Clear();
                                localCommand.Parameters.AddWithValue("@ProductCode", lStrProductCode);
                                SqlDataReader reader = localCommand.ExecuteReader();
                                if (reader.Read())
                                {
                                    lProductNumber = reader.GetInt32(0);
                                    lStrUnitFound = reader.GetString(1).TrimEnd();
                                }
                                reader.Close();
                            }
                        }
                        if (lProductNumber == 0L)
                        {
                            if (lStrProductName != "")
                            {
                                // Names can repeat, so TOP 1 with ORDER BY PN picks the lowest PN:
                                // products 12 and 40 with the same name give 12.
                                localCommand.CommandText = "SELECT TOP 1 Product.PN,RTRIM(Product.SUnit) AS 'SUnit' FROM Product WHERE Product.Name = @Name ORDER BY Product.PN ASC";
                                localCommand.Parameters.Clear();
                                localCommand.Parameters.AddWithValue("@Name", lStrProductName);
                                SqlDataReader reader = localCommand.ExecuteReader();
                                if (reader.Read())
                                {
                                    lProductNumber = reader.GetInt32(0);
                                    lStrUnitFound = reader.GetString(1).TrimEnd();
                                }
                                reader.Close();
                            }
                        }
                        // Row validation: a price below 0, a discount below 0, or a discount of
                        // 100 or more fails the row. The unit check below still runs and can
                        // replace that reason with its own. A failed row never touches the
                        // customer's price list.
                        if (lProductNumber != 0L)
                        {
                            bItemOK = true;
                            // The checks run in order (price, then discount below 0, then discount
                            // at 100 or more), so only the first failing one sets the reason. A
                            // price of -5 with a discount of 120 reports the price.
                            if (dPriceBD < decimal.Zero)
                            {
                                bItemOK = false;
                                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError3", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                                lStrReason = this.m_strFormLangObjectText;
                            }
                            else if (dDiscountP < decimal.Zero)
                            {
                                bItemOK = false;
                                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError4", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                                lStrReason = this.m_strFormLangObjectText;
                            }
                            else if (dDiscountP >= 100M)
                            {
                                bItemOK = false;
                                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError5", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                                lStrReason = this.m_strFormLangObjectText;
                            }
                            // A unit cell matters only when it differs from the unit the lookup
                            // found. When the row has a barcode, the check is skipped and the
                            // found unit stays. Otherwise ProductUnit must hold this PN with the
                            // given LUnit, or the row fails. The existing-row search below matches
                            // on the sheet's unit, while a new row stores lStrUnitFound.
                            if (lStrUnit != "")
                            {
                                // Example: the lookup found SUnit "Piece" and the sheet says
                                // "Box". Without a barcode, ProductUnit is queried for this PN
                                // with LUnit "Box".
                                if (lStrUnitFound != lStrUnit)
                                {
                                    // With a barcode present the unit check is skipped. The row
                                    // keeps the unit the lookup returned, and the sheet's unit is
                                    // used only to find an existing row.
                                    if (strSource == "")
                                    {
                                        localCommand.CommandText = "SELECT ProductUnit.PN FROM ProductUnit WHERE ProductUnit.PN = " + lProductNumber.ToString() + " AND ProductUnit.LUnit = @LUnit";
                                        localCommand.Parameters.Clear();
                                        localCommand.Parameters.AddWithValue("@LUnit", lStrUnit);
                                        SqlDataReader reader = localCommand.ExecuteReader();
                                        // HasRows only tests whether a row exists; the returned PN
                                        // column is not read.
                                        if (reader.HasRows)
                                        {
                                            lStrUnitFound = lStrUnit;
                                        }
                                        else
                                        {
                                            bItemOK = false;
                                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError6", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError7", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                                            // The reason joins the unit-not-found text, the quoted
                                            // sheet unit, the product-ID text and the PN; for unit
                                            // Box and PN 123 that is the Error6 text, "Box", the
                                            // Error7 text, then 123.
                                            lStrReason = this.m_strFormLangObjectText + " \"" + lStrUnit + "\" " + this.m_strFormLangObjectText2 + " " + lProductNumber.ToString();
                                        }
                                        reader.Close();
                                    }
                                }
                            }
                            if (bItemOK)
                            {
                                // The in-memory list is matched on PN alone when no unit is given,
                                // otherwise on PN and LUnit. Single quotes are doubled because
                                // DataTable.Select parses the filter as an expression with
                                // single-quoted literals. Only the first matching row is updated.
                                if (lStrUnit == "")
                                {
                                    // Example: PN 123 without a unit gives the filter PN = 123,
                                    // which matches every unit row of that product. With unit Box
                                    // it becomes PN = 123 AND LUnit = 'Box'.
                                    rowArray = this.fParent.CustomerPriceDataSet.Tables["CustomerPrice"].Select("PN = " + lProductNumber.ToString());
                                }
                                else
                                {
                                    rowArray = this.fParent.CustomerPriceDataSet.Tables["CustomerPrice"].Select("PN = " + lProductNumber.ToString() + " AND LUnit = '" + lStrUnit.Replace("'", "''") + "'");
                                }
                                if (rowArray.Length != 0)
                                {
                                    // Columns that are not mapped keep the row's current values.
                                    // With only a discount column mapped, the existing price is
                                    // reused, and the other way round.
                                    if (pStrColumnPriceBD == "")
                                    {
                                        // The existing price is kept: a sheet that maps only a
                                        // discount of 10, applied to a row priced 250, yields
                                        // PriceAD 225.
                                        dPriceBD = Convert.ToDecimal(rowArray[0]["Price"]);
                                    }
                                    if (pStrColumnDiscountP == "")
                                    {
                                        // The discount text and percent are both taken from the
                                        // row, so they stay consistent with each other.
                                        lStrDiscountP = Convert.ToString(rowArray[0]["DiscountPString"]).TrimEnd();
                                        dDiscountP = Convert.ToDecimal(rowArray[0]["DiscountP"]);
                                    }
                                    // Price after discount is PriceBD × (100 − D) / 100, rounded
                                    // through the decimal-places format. Example: 250 at 10% gives
                                    // 250 × 90 / 100 = 225. 199.99 at 15% gives 169.9915, stored
                                    // as 169.99 under a two-place format.
                                    dPriceAD = (dPriceBD * ((100M - dDiscountP) / 100M));
                                    dPriceAD = Convert.ToDecimal(dPriceAD.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // The edited row stays in the parent's table in a modified
                                    // state until the AcceptChanges after the loop.
                                    rowArray[0]["Price"] = dPriceBD;
                                    rowArray[0]["DiscountPString"] = lStrDiscountP;
                                    rowArray[0]["DiscountP"] = dDiscountP;
                                    rowArray[0]["PriceAD"] = dPriceAD;
                                }
                                else
                                {
                                    // For a product not yet in the list, an unmapped price stays
                                    // 0. A sheet that maps only the discount therefore adds rows
                                    // with Price 0 and PriceAD 0.
                                    dPriceAD = (dPriceBD * ((100M - dDiscountP) / 100M));
                                    dPriceAD = Convert.ToDecimal(dPriceAD.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Display fields for the new row come from the database.
                                    // Colour or size names that are null, including those with no
                                    // matching join row, become empty strings.
                                    localCommand.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Product.PN = " + lProductNumber.ToString();
                                    SqlDataReader productReader = localCommand.ExecuteReader();
                                    if (productReader.Read())
                                    {
                                        ordinal = productReader.GetOrdinal("ProductName");
                                        if (!productReader.IsDBNull(ordinal))
                                        {
                                            lStrDBProductName = productReader.GetString(ordinal).TrimEnd();
                                        }
                                        else
                                        {
                                            lStrDBProductName = "";
                                        }
                                        ordinal = productReader.GetOrdinal("ProductColorName");
                                        if (!productReader.IsDBNull(ordinal))
                                        {
                                            lStrProductColorName = productReader.GetString(ordinal).TrimEnd();
                                        }
                                        else
                                        {
                                            lStrProductColorName = "";
                                        }
                                        ordinal = productReader.GetOrdinal("ProductSizeName");
                                        if (!productReader.IsDBNull(ordinal))
                                        {
                                            lStrProductSizeName = productReader.GetString(ordinal).TrimEnd();
                                        }
                                        else
                                        {
                                            lStrProductSizeName = "";
                                        }
                                    }
                                    productReader.Close();
                                    // If the database already holds an active price (Status IS
                                    // NULL) for this customer and product, its creator, updater
                                    // and their times go onto the new row. They are set only when
                                    // a creator name was found; otherwise those columns are left
                                    // unset.
                                    localCommand.CommandText = "SELECT RTRIM(COff.Name) AS 'COName',CustomerPrice.CTime,RTRIM(UOff.Name) AS 'UOName',CustomerPrice.UTime FROM CustomerPrice LEFT OUTER JOIN Officer COff ON CustomerPrice.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CustomerPrice.UONumber = UOff.OfficerNumber WHERE CustomerPrice.CustomerNumber = " + this.m_lCustomerNumber.ToString() + " AND CustomerPrice.Status IS NULL AND CustomerPrice.PN = " + lProductNumber.ToString();
                                    // Only the first returned row is read. Status IS NULL limits
                                    // the search to this customer's active prices for the product.
                                    SqlDataReader auditReader = localCommand.ExecuteReader();
                                    lStrCOName = "";
                                    // Both times start at now for each new row, so a missing
                                    // database row or a null time yields the current time.
                                    tmpCTime = DateTime.Now;
                                    lStrUOName = "";
                                    tmpUTime = DateTime.Now;
                                    if (auditReader.Read())
                                    {
                                        ordinal = auditReader.GetOrdinal("COName");
                                        if (!auditReader.IsDBNull(ordinal))
                                        {
                                            lStrCOName = auditReader.GetString(ordinal).TrimEnd();
                                        }
                                        else
                                        {
                                            lStrCOName = "";
                                        }
                                        ordinal = auditReader.GetOrdinal("CTime");
                                        if (!auditReader.IsDBNull(ordinal))
                                        {
                                            tmpCTime = auditReader.GetDateTime(ordinal);
                                        }
                                        else
                                        {
                                            tmpCTime = DateTime.Now;
                                        }
                                        ordinal = auditReader.GetOrdinal("UOName");
                                        if (!auditReader.IsDBNull(ordinal))
                                        {
                                            lStrUOName = auditReader.GetString(ordinal).TrimEnd();
                                        }
                                        else
                                        {
                                            lStrUOName = "";
                                        }
                                        ordinal = auditReader.GetOrdinal("UTime");
                                        if (!auditReader.IsDBNull(ordinal))
                                        {
                                            tmpUTime = auditReader.GetDateTime(ordinal);
                                        }
                                        else
                                        {
                                            tmpUTime = DateTime.Now;
                                        }
                                    }
                                    auditReader.Close();
                                    // NewRow gives a detached row with the table's schema; columns
                                    // not set below keep the table's defaults.
                                    row = this.fParent.CustomerPriceDataSet.Tables["CustomerPrice"].NewRow();
                                    row["PN"] = lProductNumber;
                                    row["ProductName"] = lStrDBProductName;
                                    row["ProductColorName"] = lStrProductColorName;
                                    row["ProductSizeName"] = lStrProductSizeName;
                                    // The stored unit is the one the lookup found or, after a
                                    // passed unit check, the sheet's unit.
                                    row["LUnit"] = lStrUnitFound;
                                    row["Price"] = dPriceBD;
                                    row["DiscountPString"] = lStrDiscountP;
                                    row["DiscountP"] = dDiscountP;
                                    row["PriceAD"] = dPriceAD;
                                    row["PN"] = lProductNumber;
                                    // Audit columns are filled only when an active database price
                                    // with a creator name exists; for a product with no such price
                                    // they stay unset.
                                    if (lStrCOName != "")
                                    {
                                        row["COName"] = lStrCOName;
                                        row["CTime"] = tmpCTime;
                                        row["UOName"] = lStrUOName;
                                        row["UTime"] = tmpUTime;
                                    }
                                    // Appended to the parent's table; the AcceptChanges after the
                                    // loop then marks it as unchanged.
                                    this.fParent.CustomerPriceDataSet.Tables["CustomerPrice"].Rows.Add(row);
                                }
                            }
                            // A found product that passes every check counts as a success. Any
                            // failure writes Success false and the reason into the sheet row.
                            if (bItemOK)
                            {
                                lSuccessCount += 1L;
                                this.SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = true;
                            }
                            else
                            {
                                this.SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                                this.SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = lStrReason;
                            }
                        }
                        else
                        {
                            this.SheetDataSet.Tables["Sheet"].Rows[i]["Success"] = false;
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickError8", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            this.SheetDataSet.Tables["Sheet"].Rows[i]["Reason"] = this.m_strFormLangObjectText;
                        }
                    }
                    // After AcceptChanges every added or edited row in the parent table is
                    // Unchanged, so RowState no longer shows what this import changed. If an
                    // exception ends the loop early, this line is skipped, and rows applied before
                    // the failure stay in the list in their changed state.
                    this.fParent.CustomerPriceDataSet.Tables["CustomerPrice"].AcceptChanges();
                    // Reset only after the loop has run to its end.
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                }
                catch (Exception exception)
                {
                    bOK = false;
                    strMessage = exception.Message;
                }
            }
            // Closed on every path, including when Open failed or the confirmation was declined.
            connection.Close();
            base.Cursor = Cursors.Default;
            if (bOK)
            {
                // Success and Reason become visible only after a run completes. FormattingRow has
                // already painted the failed rows yellow.
                this.ShowOrHideColumn(true);
                // OK and Delete are hidden after an import. Loading a sheet again shows them, so
                // each loaded sheet is imported at most once.
                this.ShowOrHideButton(false);

                // The summary is assembled from four separate texts placed around the counts.
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage2", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage3", out this.m_strFormLangObjectText3, out this.m_fFormLangFont);
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickMessage4", out this.m_strFormLangObjectText4, out this.m_fFormLangFont);

                // Total is the grid's row count and failures are total minus successes: 120 rows
                // with 112 successes shows 8 failed. Rows with no matching product count as
                // failures, as do rows rejected by validation.
                this.lbEditDetail.Text = this.m_strFormLangObjectText + " = " + 
                    this.dtGSheet.RowCount.ToString() + " " + this.m_strFormLangObjectText2 + " = " +
                    lSuccessCount.ToString() + " " + this.m_strFormLangObjectText3 + " = " +
                    (this.dtGSheet.RowCount - lSuccessCount).ToString() + " " + this.m_strFormLangObjectText4;
                this.lbEditDetail.Visible = true;
                // Resized so the newly filled Reason texts fit.
                this.dtGSheet.AutoSizeColumns();

                // bIsSave is cleared only when at least one row was added or updated in the
                // parent's list.
                if (lSuccessCount > 0L)
                {
                    this.fParent.bIsSave = false;
                    
                    // Resizes the parent's dtG01 columns for the new and changed values.
                    this.fParent.dtG01.AutoSizeColumns();
                }
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "OKClickEditSuccess", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                // Shown after every completed run, even one in which some rows failed.
                MessageBox.Show(this.m_strFormLangObjectText, "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult on a modal form closes it, so the form closes only when
                // every row succeeded. Otherwise it stays open with failed rows highlighted and
                // the Reason column visible.
                if (lSuccessCount == this.dtGSheet.RowCount)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (strMessage != "")
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same colouring rule as the other mapping combos, applied to the Unit label.
        /// </summary>
        private void cbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbUnit.SelectedIndex > 0)
            {
                this.lbUnit.ForeColor = this.m_ColorSelect;
            }
            else
            {
                this.lbUnit.ForeColor = this.m_ColorNotSelect;
            }
        }

        /// <summary>
        /// Writes the current combo positions as the default mapping. PriceBD mapped to Column 4
        /// writes the line PriceBD = 4, and an unmapped combo writes 0.
        /// </summary>
        private void btSaveToDefaultAssignColumn_Click(object sender, EventArgs e)
        {
            StreamWriter writer = null;
            bool bSaved = false;
            string strMessage = "";
            string strLine = "";
            try
            {
                // One "Key = index" line per mapping, written as UTF-16 to a relative path in the
                // current directory. The indices are combo positions, so a saved default fits only
                // sheets with the same column layout.
                writer = new StreamWriter(this.m_strAssignColumnExcelFile, false, Encoding.Unicode);
                strLine = "ProductID = " + this.cbProductIDCondition.SelectedIndex;
                writer.WriteLine(strLine);
                strLine = "ProductCode = " + this.cbProductCodeCondition.SelectedIndex;
                writer.WriteLine(strLine);
                strLine = "Barcode = " + this.cbBarcodeCondition.SelectedIndex;
                writer.WriteLine(strLine);
                strLine = "ProductName = " + this.cbProductNameCondition.SelectedIndex;
                writer.WriteLine(strLine);
                strLine = "PriceBD = " + this.cbPriceBD.SelectedIndex;
                writer.WriteLine(strLine);
                strLine = "DiscountP = " + this.cbDiscountP.SelectedIndex;
                writer.WriteLine(strLine);
                strLine = "Unit = " + this.cbUnit.SelectedIndex;
                writer.WriteLine(strLine);
                bSaved = true;
            }
            catch (Exception exception)
            {
                strMessage = exception.Message;
            }
            // Close flushes the buffered lines, so the file holds the full mapping only after this
            // call.
            if (bSaved)
            {
                writer.Close();
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btSaveToDefaultAssignColumn_Click1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                MessageBox.Show(this.m_strFormLangObjectText, "Save message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // On failure, the message comes from the caught exception.
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fills the seven saved positions from the mapping file and, after a full read, turns on
        /// m_bHaveDefaultAssignColumn. btFileName_Click applies them after each load.
        /// </summary>
        private void ReadDefaultAssignColumnFromFile()
        {
            StreamReader reader = null;
            string strLine = "";
            string[] strParts = new string[50];
            bool bRead = false;
            try
            {
                // Encoding.Default is only a fallback. This StreamReader constructor detects byte
                // order marks, so the UTF-16 file written by btSaveToDefaultAssignColumn_Click is
                // read correctly.
                reader = new StreamReader(File.OpenRead(this.m_strAssignColumnExcelFile), Encoding.Default);
                reader.BaseStream.Seek(0L, SeekOrigin.Begin);
                while (!reader.EndOfStream)
                {
                    strParts[0] = "";
                    strParts[1] = "";
                    strParts[2] = "";
                    strLine = reader.ReadLine();
                    // Lines are split on single spaces: "ProductID = 3" gives "ProductID", "=",
                    // "3". A line with no third part or a non-number there sets that mapping to 0.
                    // Unknown keys are ignored.
                    strParts = strLine.Split(new char[] { ' ' });
                    // Keys are compared exactly and case-sensitively, and a key that appears twice
                    // takes its last value. A line such as Unit=3 without spaces splits into one
                    // part that matches no key and is ignored.
                    if (strParts[0] == "ProductID")
                    {
                        try
                        {
                            this.m_iColumnProductIDCondition = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnProductIDCondition = 0;
                        }
                    }
                    if (strParts[0] == "ProductCode")
                    {
                        try
                        {
                            this.m_iColumnProductCodeCondition = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnProductCodeCondition = 0;
                        }
                    }
                    if (strParts[0] == "Barcode")
                    {
                        try
                        {
                            this.m_iColumnBarcodeCondition = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnBarcodeCondition = 0;
                        }
                    }
                    if (strParts[0] == "ProductName")
                    {
                        try
                        {
                            this.m_iColumnProductNameCondition = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnProductNameCondition = 0;
                        }
                    }
                    if (strParts[0] == "PriceBD")
                    {
                        try
                        {
                            this.m_iColumnPriceBD = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnPriceBD = 0;
                        }
                    }
                    if (strParts[0] == "DiscountP")
                    {
                        try
                        {
                            this.m_iColumnDiscountP = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnDiscountP = 0;
                        }
                    }
                    if (strParts[0] == "Unit")
                    {
                        try
                        {
                            this.m_iColumnUnit = Convert.ToInt32(strParts[2]);
                        }
                        catch
                        {
                            this.m_iColumnUnit = 0;
                        }
                    }
                }
                // Reached only when every line was read without an exception.
                bRead = true;
            }
            catch
            {
            }
            // A missing or unreadable file is passed over silently. m_bHaveDefaultAssignColumn
            // then stays false, and loading a file keeps the current mappings.
            if (bRead)
            {
                // Close and the flag follow only a full read. A failure partway through leaves the
                // values read so far in the fields, but with the flag false they are never
                // applied.
                reader.Close();
                this.m_bHaveDefaultAssignColumn = true;
            }
        }

        /// <summary>
        /// Runs as the grid formats each row. Only record rows are checked; header and other row
        /// types keep their style.
        /// </summary>
        private void dtGSheet_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                bool bSuccess = false;
                // Rows whose Success is not true are painted yellow, which after an import marks
                // every failed row.
                bSuccess = Convert.ToBoolean(e.Row.Cells["Success"].Value);
                if (!bSuccess)
                {
                    // A new style is made for each failed row. Successful rows keep the designer's
                    // alternating AliceBlue style.
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.BackColor = Color.Yellow;
                    e.Row.RowStyle = style;
                }
            }
        }

        /// <summary>
        /// components owns ctMenuStrip, which was created with it. The other controls are disposed
        /// through the Controls collection by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid on the left, and the Condition and Value 1 tabs holding the
        /// seven mapping combos on the right. OK starts hidden, and Cancel carries
        /// DialogResult.Cancel. The grid is read-only with single selection and raises
        /// FormattingRow. tbCopy is hidden and disabled, and the form opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCustomerPriceAddEditFromExcelFile));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCondition = new System.Windows.Forms.TabPage();
            this.btSaveToDefaultAssignColumn = new System.Windows.Forms.Button();
            this.lbProductIDCondition = new System.Windows.Forms.Label();
            this.cbProductIDCondition = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbProductCodeCondition = new System.Windows.Forms.Label();
            this.lbBarcodeCondition = new System.Windows.Forms.Label();
            this.cbProductCodeCondition = new System.Windows.Forms.ComboBox();
            this.cbBarcodeCondition = new System.Windows.Forms.ComboBox();
            this.lbProductNameCondition = new System.Windows.Forms.Label();
            this.cbProductNameCondition = new System.Windows.Forms.ComboBox();
            this.tpValue1 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.lbUnit = new System.Windows.Forms.Label();
            this.cbUnit = new System.Windows.Forms.ComboBox();
            this.lbPriceBD = new System.Windows.Forms.Label();
            this.lbDiscountP = new System.Windows.Forms.Label();
            this.cbPriceBD = new System.Windows.Forms.ComboBox();
            this.cbDiscountP = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btDelete = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbEditDetail = new System.Windows.Forms.Label();
            this.lbFileName = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpCondition.SuspendLayout();
            this.tpValue1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpCondition);
            this.tabControl1.Controls.Add(this.tpValue1);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(681, 9);
            this.tabControl1.MinimumSize = new System.Drawing.Size(321, 543);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(321, 543);
            this.tabControl1.TabIndex = 16;
            // 
            // tpCondition
            // 
            this.tpCondition.BackColor = System.Drawing.Color.Pink;
            this.tpCondition.Controls.Add(this.btSaveToDefaultAssignColumn);
            this.tpCondition.Controls.Add(this.lbProductIDCondition);
            this.tpCondition.Controls.Add(this.cbProductIDCondition);
            this.tpCondition.Controls.Add(this.label8);
            this.tpCondition.Controls.Add(this.lbProductCodeCondition);
            this.tpCondition.Controls.Add(this.lbBarcodeCondition);
            this.tpCondition.Controls.Add(this.cbProductCodeCondition);
            this.tpCondition.Controls.Add(this.cbBarcodeCondition);
            this.tpCondition.Controls.Add(this.lbProductNameCondition);
            this.tpCondition.Controls.Add(this.cbProductNameCondition);
            this.tpCondition.Location = new System.Drawing.Point(4, 25);
            this.tpCondition.Name = "tpCondition";
            this.tpCondition.Size = new System.Drawing.Size(313, 514);
            this.tpCondition.TabIndex = 3;
            this.tpCondition.Text = "Condition (เงื่อนไข)";
            // 
            // btSaveToDefaultAssignColumn
            // 
            this.btSaveToDefaultAssignColumn.BackColor = System.Drawing.Color.Violet;
            this.btSaveToDefaultAssignColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSaveToDefaultAssignColumn.Location = new System.Drawing.Point(6, 194);
            this.btSaveToDefaultAssignColumn.Name = "btSaveToDefaultAssignColumn";
            this.btSaveToDefaultAssignColumn.Size = new System.Drawing.Size(301, 57);
            this.btSaveToDefaultAssignColumn.TabIndex = 9;
            this.btSaveToDefaultAssignColumn.Text = "Sa&ve to Default Assign Column (บันทึกการกำหนดค่า Column ให้เป็นค่าเริ่มต้น)";
            this.btSaveToDefaultAssignColumn.UseVisualStyleBackColor = false;
            this.btSaveToDefaultAssignColumn.Click += new System.EventHandler(this.btSaveToDefaultAssignColumn_Click);
            // 
            // lbProductIDCondition
            // 
            this.lbProductIDCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductIDCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbProductIDCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductIDCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductIDCondition.Location = new System.Drawing.Point(19, 6);
            this.lbProductIDCondition.Name = "lbProductIDCondition";
            this.lbProductIDCondition.Size = new System.Drawing.Size(159, 23);
            this.lbProductIDCondition.TabIndex = 0;
            this.lbProductIDCondition.Text = "&Product ID (ID สินค้า)";
            this.lbProductIDCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductIDCondition
            // 
            this.cbProductIDCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductIDCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductIDCondition.DropDownWidth = 104;
            this.cbProductIDCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductIDCondition.ForeColor = System.Drawing.Color.Brown;
            this.cbProductIDCondition.Location = new System.Drawing.Point(184, 6);
            this.cbProductIDCondition.MaxDropDownItems = 10;
            this.cbProductIDCondition.MaxLength = 9;
            this.cbProductIDCondition.Name = "cbProductIDCondition";
            this.cbProductIDCondition.Size = new System.Drawing.Size(123, 24);
            this.cbProductIDCondition.TabIndex = 1;
            this.cbProductIDCondition.SelectedIndexChanged += new System.EventHandler(this.cbProductIDCondition_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(6, 125);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(301, 55);
            this.label8.TabIndex = 8;
            this.label8.Text = "เลือกเงื่อนไขในการค้นหา รายการที่ต้องการ เพิ่ม / แก้ไข ราคาสำหรับลูกค้ารายนี้";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductCodeCondition
            // 
            this.lbProductCodeCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductCodeCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbProductCodeCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCodeCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProductCodeCondition.Location = new System.Drawing.Point(19, 32);
            this.lbProductCodeCondition.Name = "lbProductCodeCondition";
            this.lbProductCodeCondition.Size = new System.Drawing.Size(159, 23);
            this.lbProductCodeCondition.TabIndex = 2;
            this.lbProductCodeCondition.Text = "&Product Code (รหัสสินค้า)";
            this.lbProductCodeCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBarcodeCondition
            // 
            this.lbBarcodeCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBarcodeCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbBarcodeCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcodeCondition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBarcodeCondition.Location = new System.Drawing.Point(104, 58);
            this.lbBarcodeCondition.Name = "lbBarcodeCondition";
            this.lbBarcodeCondition.Size = new System.Drawing.Size(74, 23);
            this.lbBarcodeCondition.TabIndex = 4;
            this.lbBarcodeCondition.Text = "B&arcode";
            this.lbBarcodeCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductCodeCondition
            // 
            this.cbProductCodeCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductCodeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductCodeCondition.DropDownWidth = 104;
            this.cbProductCodeCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductCodeCondition.ForeColor = System.Drawing.Color.Brown;
            this.cbProductCodeCondition.Location = new System.Drawing.Point(184, 32);
            this.cbProductCodeCondition.MaxDropDownItems = 10;
            this.cbProductCodeCondition.MaxLength = 9;
            this.cbProductCodeCondition.Name = "cbProductCodeCondition";
            this.cbProductCodeCondition.Size = new System.Drawing.Size(123, 24);
            this.cbProductCodeCondition.TabIndex = 3;
            this.cbProductCodeCondition.SelectedIndexChanged += new System.EventHandler(this.cbProductCodeCondition_SelectedIndexChanged);
            // 
            // cbBarcodeCondition
            // 
            this.cbBarcodeCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBarcodeCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBarcodeCondition.DropDownWidth = 104;
            this.cbBarcodeCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBarcodeCondition.ForeColor = System.Drawing.Color.Brown;
            this.cbBarcodeCondition.Location = new System.Drawing.Point(184, 58);
            this.cbBarcodeCondition.MaxDropDownItems = 10;
            this.cbBarcodeCondition.MaxLength = 9;
            this.cbBarcodeCondition.Name = "cbBarcodeCondition";
            this.cbBarcodeCondition.Size = new System.Drawing.Size(123, 24);
            this.cbBarcodeCondition.TabIndex = 5;
            this.cbBarcodeCondition.SelectedIndexChanged += new System.EventHandler(this.cbBarcodeCondition_SelectedIndexChanged);
            // 
            // lbProductNameCondition
            // 
            this.lbProductNameCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductNameCondition.BackColor = System.Drawing.Color.Transparent;
            this.lbProductNameCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductNameCondition.ForeColor = System.Drawing.Color.Black;
            this.lbProductNameCondition.Location = new System.Drawing.Point(71, 84);
            this.lbProductNameCondition.Name = "lbProductNameCondition";
            this.lbProductNameCondition.Size = new System.Drawing.Size(107, 23);
            this.lbProductNameCondition.TabIndex = 6;
            this.lbProductNameCondition.Text = "&Name (ชื่อสินค้า)";
            this.lbProductNameCondition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProductNameCondition
            // 
            this.cbProductNameCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProductNameCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductNameCondition.DropDownWidth = 104;
            this.cbProductNameCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductNameCondition.ForeColor = System.Drawing.Color.Brown;
            this.cbProductNameCondition.Location = new System.Drawing.Point(184, 84);
            this.cbProductNameCondition.MaxDropDownItems = 10;
            this.cbProductNameCondition.MaxLength = 9;
            this.cbProductNameCondition.Name = "cbProductNameCondition";
            this.cbProductNameCondition.Size = new System.Drawing.Size(123, 24);
            this.cbProductNameCondition.TabIndex = 7;
            this.cbProductNameCondition.SelectedIndexChanged += new System.EventHandler(this.cbProductNameCondition_SelectedIndexChanged);
            // 
            // tpValue1
            // 
            this.tpValue1.BackColor = System.Drawing.Color.PaleGreen;
            this.tpValue1.Controls.Add(this.label2);
            this.tpValue1.Controls.Add(this.lbUnit);
            this.tpValue1.Controls.Add(this.cbUnit);
            this.tpValue1.Controls.Add(this.lbPriceBD);
            this.tpValue1.Controls.Add(this.lbDiscountP);
            this.tpValue1.Controls.Add(this.cbPriceBD);
            this.tpValue1.Controls.Add(this.cbDiscountP);
            this.tpValue1.Location = new System.Drawing.Point(4, 25);
            this.tpValue1.Name = "tpValue1";
            this.tpValue1.Padding = new System.Windows.Forms.Padding(3);
            this.tpValue1.Size = new System.Drawing.Size(313, 514);
            this.tpValue1.TabIndex = 0;
            this.tpValue1.Text = "Value 1";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(6, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 97);
            this.label2.TabIndex = 9;
            this.label2.Text = "กรณีระบุ \"Unit (หน่วย)\" ถ้าหากโปรแกรมค้นหาข้อมูลจาก เงื่อนไข ที่ระบุที่ไม่ใช่ Barcode แล" +
    "้วพบว่าหน่วยที่ค้นหาได้ ไม่ตรงกับที่ระบุ โปรแกรมจะไม่ทำการ เพิ่ม / แก้ไข ราคาในสินค้านั้" +
    "น";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUnit
            // 
            this.lbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUnit.BackColor = System.Drawing.Color.Transparent;
            this.lbUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbUnit.Location = new System.Drawing.Point(19, 58);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(159, 23);
            this.lbUnit.TabIndex = 4;
            this.lbUnit.Text = "Unit (หน่วย)";
            this.lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnit
            // 
            this.cbUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit.DropDownWidth = 104;
            this.cbUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUnit.ForeColor = System.Drawing.Color.Brown;
            this.cbUnit.Location = new System.Drawing.Point(184, 58);
            this.cbUnit.MaxDropDownItems = 10;
            this.cbUnit.MaxLength = 9;
            this.cbUnit.Name = "cbUnit";
            this.cbUnit.Size = new System.Drawing.Size(123, 24);
            this.cbUnit.TabIndex = 5;
            this.cbUnit.SelectedIndexChanged += new System.EventHandler(this.cbUnit_SelectedIndexChanged);
            // 
            // lbPriceBD
            // 
            this.lbPriceBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPriceBD.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceBD.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPriceBD.Location = new System.Drawing.Point(19, 6);
            this.lbPriceBD.Name = "lbPriceBD";
            this.lbPriceBD.Size = new System.Drawing.Size(159, 23);
            this.lbPriceBD.TabIndex = 0;
            this.lbPriceBD.Text = "ราคาขายให้ลูกค้ารายนี้";
            this.lbPriceBD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDiscountP
            // 
            this.lbDiscountP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDiscountP.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDiscountP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDiscountP.Location = new System.Drawing.Point(19, 32);
            this.lbDiscountP.Name = "lbDiscountP";
            this.lbDiscountP.Size = new System.Drawing.Size(159, 23);
            this.lbDiscountP.TabIndex = 2;
            this.lbDiscountP.Text = "Discount % (ส่วนลด %)";
            this.lbDiscountP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPriceBD
            // 
            this.cbPriceBD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPriceBD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceBD.DropDownWidth = 104;
            this.cbPriceBD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceBD.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceBD.Location = new System.Drawing.Point(184, 6);
            this.cbPriceBD.MaxDropDownItems = 10;
            this.cbPriceBD.MaxLength = 9;
            this.cbPriceBD.Name = "cbPriceBD";
            this.cbPriceBD.Size = new System.Drawing.Size(123, 24);
            this.cbPriceBD.TabIndex = 1;
            this.cbPriceBD.SelectedIndexChanged += new System.EventHandler(this.cbPriceBD_SelectedIndexChanged);
            // 
            // cbDiscountP
            // 
            this.cbDiscountP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDiscountP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiscountP.DropDownWidth = 104;
            this.cbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDiscountP.ForeColor = System.Drawing.Color.Brown;
            this.cbDiscountP.Location = new System.Drawing.Point(184, 32);
            this.cbDiscountP.MaxDropDownItems = 10;
            this.cbDiscountP.MaxLength = 9;
            this.cbDiscountP.Name = "cbDiscountP";
            this.cbDiscountP.Size = new System.Drawing.Size(123, 24);
            this.cbDiscountP.TabIndex = 3;
            this.cbDiscountP.SelectedIndexChanged += new System.EventHandler(this.cbDiscountP_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Khaki;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(9, 455);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(670, 55);
            this.label3.TabIndex = 14;
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(380, 512);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(191, 40);
            this.btOK.TabIndex = 17;
            this.btOK.Text = "&OK (เพิ่ม / แก้ไขข้อมูลสินค้า)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(641, 34);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 19;
            this.tbCopy.Visible = false;
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(496, 421);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 11;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(575, 64);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(9, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Excel Da&ta (ข้อมูลในไฟล์ Excel)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbSheets
            // 
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheets.DropDownWidth = 104;
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSheets.ForeColor = System.Drawing.Color.Brown;
            this.cbSheets.Location = new System.Drawing.Point(244, 37);
            this.cbSheets.MaxDropDownItems = 10;
            this.cbSheets.MaxLength = 9;
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.Size = new System.Drawing.Size(247, 24);
            this.cbSheets.TabIndex = 3;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(9, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Sheets Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(223, 63);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(346, 24);
            this.pbPercent.TabIndex = 4;
            this.pbPercent.Visible = false;
            // 
            // lbEditDetail
            // 
            this.lbEditDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEditDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbEditDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbEditDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEditDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbEditDetail.Location = new System.Drawing.Point(9, 422);
            this.lbEditDetail.Name = "lbEditDetail";
            this.lbEditDetail.Size = new System.Drawing.Size(670, 30);
            this.lbEditDetail.TabIndex = 13;
            this.lbEditDetail.Text = "รายการทั้งหมด X รายการ, แก้ไขข้อมูลสำเร็จ A รายการ, แก้ไขข้อมูลไม่สำเร็จ B รายการ";
            this.lbEditDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbEditDetail.Visible = false;
            // 
            // lbFileName
            // 
            this.lbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFileName.ForeColor = System.Drawing.Color.Blue;
            this.lbFileName.Location = new System.Drawing.Point(244, 11);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(435, 23);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btFileName
            // 
            this.btFileName.BackColor = System.Drawing.Color.Violet;
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.Location = new System.Drawing.Point(9, 9);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(229, 25);
            this.btFileName.TabIndex = 0;
            this.btFileName.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            // 
            // dtGSheet
            // 
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSheet.AutoEdit = true;
            this.dtGSheet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWidth;
            this.dtGSheet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSheet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSheet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSheet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGSheet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSheet.Location = new System.Drawing.Point(9, 89);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.dtGSheet.Size = new System.Drawing.Size(670, 332);
            this.dtGSheet.TabIndex = 7;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(577, 512);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 40);
            this.btCancel.TabIndex = 18;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCustomerPriceAddEditFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.lbEditDetail);
            this.Controls.Add(this.btCancel);
            this.Name = "fCustomerPriceAddEditFromExcelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Price Add / Edit From Excel File (เพิ่ม / แก้ไข ราคาลูกค้าแต่ละรายจาก" +
    "ไฟล์ Excel)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fCustomerPriceAddEditFromExcelFile_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpCondition.ResumeLayout(false);
            this.tpValue1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
