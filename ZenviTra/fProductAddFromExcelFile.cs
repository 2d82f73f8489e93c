/*
 * A Windows Forms dialog whose combo boxes assign columns of a chosen Excel sheet, shown in a
 * Janus grid, to product fields, with message keys prepared for adding products or, when iMode is
 * 1, editing them. The code here covers startup and localisation. On load it builds a language
 * table from the controls' own texts plus keyed default strings, applies permission and feature
 * flags from myClass, then lets texts saved in fProductAddFromExcelFile.dat override the defaults.
 * All language work goes through myClass: FormLangDataSet is the live table,
 * FormLangExceptControlDataSet names controls left out of it, and FormLangDefaultDataSet is a
 * snapshot of the defaults for the editor. Escape closes the form, and Ctrl+Shift+Alt+L opens the
 * language editor, whose result replaces the live table and is applied again.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Management;
using Microsoft.Office.Interop;
namespace ZenviTra
{
    public partial class fProductAddFromExcelFile : Form
    {
        public fProduct fParent;
        /// <summary>
        /// Must be assigned before the form loads, because the Load handler calls myClass first
        /// thing; a null value there throws NullReferenceException before any text is set.
        /// </summary>
        public MyClass myClass;
        public Label lbFileName;
        private Button btFileName;
        private Label label1;
        public ComboBox cbSheets;
        private Label label4;
        private Button btCancel;
        public Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGSheet;
        private Button btOK;
        private Button btDelete;
        private Label lbProductCode;
        private Label lbBarcode;
        public ComboBox cbProductCode;
        public ComboBox cbBarcode;
        public ComboBox cbProductName;
        private Label lbProductName;
        public ComboBox cbPrice3;
        private Label lbPrice3;
        public ComboBox cbPrice2;
        public ComboBox cbPrice1;
        private Label lbPrice2;
        private Label lbPrice1;
        public ComboBox cbSUnit;
        private Label lbSUnit;
        public ComboBox cbMDiscountP3;
        private Label lbMDiscountP3;
        public ComboBox cbMDiscountP2;
        public ComboBox cbMDiscountP1;
        private Label lbMDiscountP2;
        private Label lbMDiscountP1;
        public ComboBox cbBrandName;
        private Label lbBrandName;
        public ComboBox cbGroupName;
        private Label lbGroupName;
        public ComboBox cbComment;
        private Label lbComment;
        public ComboBox cbWarranty;
        private Label lbWarranty;
        public ComboBox cbLUnit;
        private Label lbLUnit;
        public ComboBox cbNumSPerLUnit;
        private Label lbNumSPerLUnit;
        public ComboBox cbLUnitPrice1;
        private Label lbLUnitPrice1;
        private Button btMoveColumnDataToOtherColumn;
        public ProgressBar pbPercent;
        public ComboBox cbLUnitPrice3;
        private Label lbLUnitPrice3;
        public ComboBox cbLUnitPrice2;
        private Label lbLUnitPrice2;
        private Button btInsertTextInColumn;
        private Button btDeleteTextFromColumn;
        private Button btChangeTextInColumn;
        private Label lbImportDetail;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private CheckBox cbAutoBarcode;
        private Label label2;
        private CheckBox cbAllowDuplicateProductName;
        private TabControl tabControl1;
        private TabPage tpAssignColumn1;
        private TabPage tpAssignColumn2;
        public ComboBox cbMinPrice;
        private Label lbMinPrice;
        public ComboBox cbPrice5;
        private Label lbPrice4;
        private Label lbPrice5;
        public ComboBox cbPrice4;
        public ComboBox cbNumPrice5;
        private Label lbNumPrice4;
        private Label lbNumPrice5;
        public ComboBox cbNumPrice4;
        public ComboBox cbNumPrice3;
        private Label lbNumPrice2;
        private Label lbNumPrice3;
        public ComboBox cbNumPrice2;
        private TextBox tbCopy;
        public ComboBox cbLUnitPrice5;
        private Label lbLUnitPrice5;
        public ComboBox cbLUnitPrice4;
        private Label lbLUnitPrice4;
        public ComboBox cbLUnitNumPrice5;
        private Label lbLUnitNumberPrice4;
        private Label lbLUnitNumberPrice5;
        public ComboBox cbLUnitNumPrice4;
        public ComboBox cbLUnitNumPrice3;
        private Label lbLUnitNumberPrice2;
        private Label lbLUnitNumberPrice3;
        public ComboBox cbLUnitNumPrice2;
        public ComboBox cbLUnitMinPrice;
        private Label lbLUnitMinPrice;
        public ComboBox cbStandardCost;
        private Label lbStandardCost;
        private Label lbLocation;
        public ComboBox cbLocation;
        private Label lbBarcodeLUnit;
        public ComboBox cbBarcodeLUnit;
        public ComboBox cbMainSupplier;
        private Label lbMainSupplier;
        private TabPage tpAssignColumn3;
        public ComboBox cbProductColor;
        private Label lbProductColor;
        private Label lbProductSize;
        public ComboBox cbProductSize;
        private Label lbVatStatus;
        public ComboBox cbVatStatus;
        private Button btSaveToDefaultAssignColumn;
        public long lLoginONumber = 0;

        /// <summary>
        /// The live language table that every text lookup in this form reads. It is replaced, not
        /// merged, when the language editor returns OK.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot of FormLangDataSet taken at the end of LoadDefaultFormLang, before the file
        /// overrides are loaded. It is handed to the language editor as the defaults.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls passed as the exception set whenever texts are copied between the
        /// controls and FormLangDataSet.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// File name passed to myClass when loading saved texts and to the language editor, so both
        /// use the same file.
        /// </summary>
        public string m_strFormLangFileName = "fProductAddFromExcelFile.dat";
        /// <summary>
        /// Receives the window title looked up from FormLangDataSet. The Load handler and
        /// RefreshFormLanguage both overwrite it before copying it into this.Text.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        /// <summary>
        /// Out target for the font returned with the title lookup. The title entries are stored
        /// with the note that font has no effect, and the value is never applied here.
        /// </summary>
        public System.Drawing.Font m_fFormLangFont = null;

        bool m_bDocbSheets_SelectedIndexChanged = false;
        /// <summary>
        /// Blue colour for the selected state, as against the normal ControlText colour below.
        /// </summary>
        System.Drawing.Color m_ColorSelect = System.Drawing.Color.Blue;
        System.Drawing.Color m_ColorNotSelect = System.Drawing.SystemColors.ControlText;
        /// <summary>
        /// Column assignments for each product field; every one starts at 0 when the form is
        /// created.
        /// </summary>
        int m_iColumnGroupName = 0;
        int m_iColumnBrandName = 0;
        int m_iColumnProductCode = 0;
        bool m_bAutoBarcode = false;
        int m_iColumnBarcode = 0;
        bool m_bAllowDuplicateProductName = false;
        int m_iColumnProductName = 0;
        int m_iColumnPrice1 = 0;
        int m_iColumnPrice2 = 0;
        int m_iColumnPrice3 = 0;
        int m_iColumnPrice4 = 0;
        int m_iColumnPrice5 = 0;
        int m_iColumnMinPrice = 0;
        int m_iColumnSUnit = 0;
        int m_iColumnNumPrice2 = 0;
        int m_iColumnNumPrice3 = 0;
        int m_iColumnNumPrice4 = 0;
        int m_iColumnNumPrice5 = 0;
        int m_iColumnMDiscountP1 = 0;
        int m_iColumnMDiscountP2 = 0;
        int m_iColumnMDiscountP3 = 0;
        int m_iColumnStandardCost = 0;
        int m_iColumnMainSupplier = 0;
        int m_iColumnWarranty = 0;
        int m_iColumnLocation = 0;
        int m_iColumnComment = 0;
        int m_iColumnVatStatus = 0;
        int m_iColumnBarcodeLUnit = 0;
        int m_iColumnLUnit = 0;
        int m_iColumnNumSPerLUnit = 0;
        int m_iColumnLUnitPrice1 = 0;
        int m_iColumnLUnitPrice2 = 0;
        int m_iColumnLUnitPrice3 = 0;
        int m_iColumnLUnitPrice4 = 0;
        int m_iColumnLUnitPrice5 = 0;
        int m_iColumnLUnitMinPrice = 0;
        int m_iColumnLUnitNumPrice2 = 0;
        int m_iColumnLUnitNumPrice3 = 0;
        int m_iColumnLUnitNumPrice4 = 0;
        int m_iColumnLUnitNumPrice5 = 0;
        int m_iColumnProductColor = 0;
        int m_iColumnProductSize = 0;

        /// <summary>
        /// Holds the sheet data that the form works on; it starts empty.
        /// </summary>
        public DataSet SheetDataSet = new DataSet();
        bool m_bHaveDefaultAssignColumn = false;
        /// <summary>
        /// Set in the Load handler from the CopyGridDataToClipboard access check; when false, the
        /// grid's Copy menu item is disabled.
        /// </summary>
        bool m_bCanCopyGridDataToClipboard = false;
        private System.ComponentModel.IContainer components = null;

        public fProductAddFromExcelFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Startup order matters here. The default language table must exist before the title
        /// lookup. File overrides are loaded after the visibility and button setup, so a successful
        /// load refreshes the title and combo box values a second time. The default column
        /// assignments are read last, after every control is in its final state.
        /// </summary>
        private void fProductAddFromExcelFile_Load(object sender, EventArgs e)
        {
            InitFormLanguage();

            // iMode 1 selects the FormTextEditMode entry and any other value selects FormText, so
            // one form carries both titles.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, iMode == 1 ? "FormTextEditMode" : "FormText",
                out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;

            // Stored in a field, not used only locally, so that the Copy menu's availability can
            // be checked again later without another access query.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }

            // When bCanUseStockNegative is false, the standard cost field and its label are
            // hidden.
            if (myClass.bCanUseStockNegative == false)
            {
                lbStandardCost.Visible = false;
                cbStandardCost.Visible = false;
            }

            // Only a true flag sets colour and size visible; when it is false, these controls keep
            // whatever visibility they already have.
            if (myClass.bCanUseProductColorAndSize == true)
            {
                lbProductColor.Visible = true;
                cbProductColor.Visible = true;
                lbProductSize.Visible = true;
                cbProductSize.Visible = true;
            }

            // Runs after the default texts are in FormLangDataSet. RefreshFormLanguage calls it
            // again, so combo box values follow any language change.
            ReCalculateComboBoxValue();

            ShowOrHideButton(false);

            // Hidden until there is something to report. lbImportDetail is in the exception set,
            // so a language refresh never overwrites its text.
            lbImportDetail.Visible = false;

            // Loads the saved texts only after LoadDefaultFormLang has taken its snapshot, so the
            // editor's defaults stay free of file overrides.
            LoadFormLangFromFile();

            ReadDefaultAssignColumnFromFile();
        }

        /// <summary>
        /// Escape is tested through msg.WParam, not keyData, so it matches the raw key code
        /// whatever modifier keys are held. The language editor needs the exact Ctrl+Shift+Alt+L
        /// combination. Returning true in either case marks the key as handled, so the base class
        /// and the focused control never see it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else
                if (keyData == (Keys.Control | Keys.Shift | Keys.Alt | Keys.L))
                {
                    EditFormLanguage();
                    return true;
                }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Sets up the language tables through myClass and then fills them with defaults. The Load
        /// handler calls this before any text lookup, because GetObjectFromFormLangDataSet reads
        /// from FormLangDataSet.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);

            LoadDefaultFormLang();
        }
        /// <summary>
        /// RefreshFormLanguage runs only when myClass reports that the file was loaded. Otherwise
        /// the defaults already on the controls stay in place.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName) == true)
            {
                RefreshFormLanguage();
            }
        }
        /// <summary>
        /// Adds lbFileName and lbImportDetail to the exception set before the controls' texts are
        /// read in, so these labels are left out of the language table. Each keyed entry then goes
        /// through InsertOrUpdateFormLangDataSet with the form's current font name and size.
        /// Running it twice therefore updates the same entries rather than adding new ones.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            myClass.InsertFormLangExceptControlToDataSet("lbFileName", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbImportDetail", FormLangExceptControlDataSet);

            // Collects the designer texts of the form's controls, except the excluded ones, as the
            // starting language entries.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Add Product From Excel File (เพิ่มข้อมูลสินค้าจากไฟล์ Excel)",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Entry filed under the dtGSheet.Columns object type with the key Reason, which is the
            // heading for the grid column that holds the reason a row could not be added.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, "dtGSheet.Columns", "Reason", "สาเหตุที่เพิ่มรายการไม่ได้",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Plain text entries used inside the form's own strings, as against message box texts.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tItem", "รายการ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotSpecify", "- ไม่ระบุ -",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "SUnitDefault", "ชิ้น",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Confirmation text keyed OKClickWarning; the newline escapes split it into separate
            // lines in the shown message.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickWarning", "โปรดตรวจสอบให้แน่ใจว่าคุณได้เลือก Column ถูกต้องแล้ว\nเพราะถ้าหากทำการ Import แล้วจะไม่สามารถลบข้อมูลสินค้าที่ Import เข้าไปได้\nจะสามารถทำได้แค่เพียงซ่อนรายการสินค้าที่ไม่ต้องการใช้เท่านั้น\n\nคุณต้องการที่จะ Import ข้อมูลสินค้า แน่ใจหรือไม่ ?",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Keys OKClickError1 to OKClickError21 hold the add-mode errors. Several pairs, such
            // as 6 and 8 or 12 and 19, carry the same default text under different keys, so each
            // key can be translated on its own.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError1", "กรุณาเลือก Column ที่เป็นชื่อสินค้าก่อนกดปุ่ม OK (เพิ่มข้อมูลสินค้า)",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError2", "ไม่มีชื่อสินค้า",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError3", "ชื่อสินค้าซ้ำกับที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError4", "รหัสสินค้าซ้ำกับที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError5", "รหัสสินค้าซ้ำกับรหัสสินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError6", "Barcode ซ้ำกับที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError7", "Barcode ซ้ำกับ Barcode สินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError8", "Barcode ซ้ำกับที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError9", "Barcode ซ้ำกับ Barcode ร่วมของสินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError10", "Barcode ซ้ำกับหน่วยสินค้าที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError11", "Barcode ซ้ำกับ Barcode หน่วย",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError12", "ของสินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError13", "Barcode หน่วยใหญ่ ซ้ำกับที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError14", "Barcode หน่วยใหญ่ ซ้ำกับ Barcode สินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError15", "Barcode หน่วยใหญ่ ซ้ำกับที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError16", "Barcode หน่วยใหญ่ ซ้ำกับ Barcode ร่วมของสินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError17", "Barcode หน่วยใหญ่ ซ้ำกับหน่วยสินค้าที่เคยมีอยู่แล้ว",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError18", "Barcode หน่วยใหญ่ ซ้ำกับ Barcode หน่วย",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError19", "ของสินค้าชื่อ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError20", "หน่วยใหญ่ ต้องไม่ซ้ำกับหน่วยเล็กที่สุด",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError21", "Barcode หน่วยเล็กต้องไม่ซ้ำกับ Barcode หน่วยใหญ่",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Keys OKClickMessage1 to 4 are fragments of the summary, placed around the counts of
            // all rows, added rows and failed rows.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage1", "รายการทั้งหมด",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage2", "รายการ, เพิ่มข้อมูลสำเร็จ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage3", "รายการ, เพิ่มข้อมูลไม่สำเร็จ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage4", "รายการ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickImportSuccess", "Import ข้อมูลสินค้าเสร็จเรียบร้อยแล้ว.",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // The edit mode's texts (iMode 1, fProduct's Edit From Excel) and Save Default's.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Edit Product From Excel File (แก้ไขข้อมูลสินค้าจากไฟล์ Excel)",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Edit-mode errors start at OKClickError22, after the add-mode keys, so the two sets
            // never share a key.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError22", "กรุณาเลือก Column ที่เป็นรหัสสินค้า หรือ Barcode ก่อนกดปุ่ม OK (แก้ไขข้อมูลสินค้า)",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError23", "ไม่พบสินค้าที่มีรหัสสินค้า หรือ Barcode นี้",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickError24", "จำนวนหน่วยเล็กต่อหน่วยใหญ่ ต้องมากกว่า 0",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage5", "รายการ, แก้ไขข้อมูลสำเร็จ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickMessage6", "รายการ, แก้ไขข้อมูลไม่สำเร็จ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "OKClickEditSuccess", "แก้ไขข้อมูลสินค้าจากไฟล์ Excel เสร็จเรียบร้อยแล้ว.",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Keyed by the handler's name with a 1 suffix; it confirms that the column assignments
            // were saved as the default.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btSaveToDefaultAssignColumn_Click1", "บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");


            // Copy taken after every default entry has been inserted. Entries added below this
            // line would be missing from the editor's defaults.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Writes FormLangDataSet back onto the controls, skipping the excluded ones. It then
        /// repeats the title lookup, because the title is not a control text, and recalculates the
        /// combo box values, because their items depend on language entries.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // Uses the same iMode choice as the Load handler, so the title stays in the same mode
            // after a language change.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, iMode == 1 ? "FormTextEditMode" : "FormText",
                out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;

            ReCalculateComboBoxValue();
        }
        /// <summary>
        /// Opens the language editor as a modal dialog. It passes the shared myClass, the untouched
        /// defaults and the file name, and shows this.Name as the detail text. Nothing changes
        /// unless the dialog returns OK.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fFormLangEditor = new fFormLanguageEditor();
            fFormLangEditor.myClass = myClass;
            fFormLangEditor.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fFormLangEditor.m_strFormLangFileName = m_strFormLangFileName;
            fFormLangEditor.lbDetail.Text = this.Name;
            if (fFormLangEditor.ShowDialog() == DialogResult.OK)
            {
                // The old table is cleared before the variable is pointed at a copy of the
                // editor's table. The copy means the form keeps its own instance, apart from the
                // editor's.
                FormLangDataSet.Clear();
                FormLangDataSet = fFormLangEditor.FormLangDataSet.Copy();

                // Applies the new entries at once, so the controls, the title and the combo box
                // values match the edited language without reopening the form.
                RefreshFormLanguage();
            }
        }
    }
}
