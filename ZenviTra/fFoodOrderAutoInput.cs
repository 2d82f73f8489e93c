/*
 * Adds one typed or scanned code to the parent food order each time Enter is pressed. AutoInput
 * either treats a leading "+" as a new quantity for lbNumber, or passes the text through up to
 * three lookups in turn: product barcode (with a join-barcode fallback), product-set barcode, then
 * product code. The two barcode lookups run only when myClass.bCanUseBarcodeProduct is set. Each
 * lookup returns true when it found nothing, so the next one runs, and false when it added or
 * merged a row, or when it failed with a message. Found items are written into fPFoodOrder's
 * TableFoodOrderDataSet and ProductDataSet, and all text shown comes from FormLangDataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Keeps the pending quantity only as lbNumber's text between calls. Every add path reads that
    /// text with Convert.ToDecimal, so it must always hold a number. The designer seeds it with
    /// "1", and each successful add resets it to "1".
    /// </summary>
    public class fFoodOrderAutoInput : Form
    {
        /// <summary>
        /// Holds the quantity used by the next lookup. LoadDefaultFormLang registers it as an
        /// exception control, so its live number is kept apart from the texts collected into the
        /// language dataset.
        /// </summary>
        private Label lbNumber;
        /// <summary>
        /// Opens a touch-screen keypad as another way to set lbNumber, besides typing "+N" into
        /// tbAutoInput.
        /// </summary>
        private Button btNumber;
        /// <summary>
        /// Holds the code to look up, at most 30 characters by the designer setting. Its text is
        /// cleared on Leave, after a "+N" quantity is accepted, and after every successful add.
        /// </summary>
        public TextBox tbAutoInput;
        /// <summary>
        /// Caption above the input box. Its "&amp;A" gives an Alt+A mnemonic that moves focus to
        /// the next control in tab order, which is tbAutoInput.
        /// </summary>
        private Label lbAutoInput;
        /// <summary>
        /// Shows the help lines written in the Load handler.
        /// </summary>
        private Label lbDetail;
        /// <summary>
        /// Has DialogResult.Cancel, so clicking it closes the form when it is shown modally, with
        /// no click handler.
        /// </summary>
        private Button btCancel;

        /// <summary>
        /// Shared helper that supplies the connection string, language routines, CheckString,
        /// IsInteger and number formats. The caller must assign it before the form loads, because
        /// the Load handler uses it at once.
        /// </summary>
        public MyClass myClass = null;
        /// <summary>
        /// Parent order form whose datasets, grid, item-count label and totals are changed by the
        /// three add methods. It must be set before the first Enter press that reaches a lookup.
        /// </summary>
        public fFoodOrder fPFoodOrder = null;
        public DataSet TableFoodOrderDataSet = new DataSet();
        //Form language stuffs :
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Copy of the default language entries, taken at the end of LoadDefaultFormLang and handed
        /// to the language editor.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls whose text must not be gathered into or written from FormLangDataSet;
        /// filled in LoadDefaultFormLang.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// File that LoadFormLangFromFile reads and whose name is passed to the editor.
        /// </summary>
        public string m_strFormLangFileName = @"fFoodOrderAutoInput.dat";
        /// <summary>
        /// Scratch out-parameter that GetObjectFromFormLangDataSet fills with one localized string.
        /// Many methods reuse it, so its value is only meaningful right after the call that filled
        /// it.
        /// </summary>
        public string m_strFormLangObjectText = "";
        /// <summary>
        /// Texts 2 to 7 hold further fragments when one message is built from several localized
        /// pieces. The product-set errors use up to seven at once.
        /// </summary>
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public string m_strFormLangObjectText7 = "";
        /// <summary>
        /// Receives the font part of every language lookup alongside the text.
        /// </summary>
        public Font m_fFormLangFont = null;

        /// <summary>
        /// Designer component container, disposed in Dispose when present.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls. myClass is still null at this point, so all language work
        /// waits for the Load event.
        /// </summary>
        public fFoodOrderAutoInput()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: the help text is set first, then the default language entries are
        /// built, and only then is a saved language file applied over them.
        /// </summary>
        private void fFoodOrderAutoInput_Load(object sender, EventArgs e)
        {
            // Lists, in Thai, the inputs AutoInput accepts. Because it is set before
            // InitFormLanguage, this text is already on the label when the controls' texts are
            // read into FormLangDataSet.
            lbDetail.Text = "- ป้อน Barcode" + "\n" + "- ป้อน Barcode สินค้าชุด" + "\n" + "- ป้อน รหัสสินค้า" + "\n" + "- ป้อนเครื่องหมาย + แล้วตามด้วยจำนวนจากนั้นกด Enter เพื่อเป็นการกำหนดจำนวนก่อนระบุสินค้า";
            InitFormLanguage();
            // Must run after InitFormLanguage, so that the dataset it loads into already holds
            // every default key.
            LoadFormLangFromFile();
        }

        /// <summary>
        /// Runs before the focused control sees the key, so Escape closes the form and
        /// Ctrl+Shift+Alt+L opens the language editor even while tbAutoInput has focus. Returning
        /// true marks the key as consumed. Every other key, including Enter, goes on to the base
        /// class and so reaches tbAutoInput_KeyPress.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg,Keys keyData) //For Closing a form by pressing Escape
        {
            // Tests the message's WParam, which for a key message is the bare virtual-key code.
            // Escape therefore closes the form even with modifier keys held, unlike the keyData
            // test below.
            if (msg.WParam.ToInt32() == (int)Keys.Escape) 
             { 
                Close(); 
                return true; 
             }
            // keyData joins the key with its modifier flags, so only this exact combination of L
            // with Shift, Control and Alt matches.
            if (keyData == (Keys.L|Keys.Shift|Keys.Control|Keys.Alt))
            {
                 EditFormLanguage();
                 return true;
            }
            return base.ProcessCmdKey(ref msg,keyData); 
        }

        /// <summary>
        /// Sets up the two language datasets through myClass, then fills in the defaults. Must run
        /// before any GetObjectFromFormLangDataSet lookup and before LoadFormLangFromFile.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang ();
        }

        public void LoadFormLangFromFile()
        {
            // The controls are refreshed only when the file loaded. On a false return the designer
            // texts and defaults stay in place.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Builds the default language table: it registers lbNumber as an exception, reads each
        /// control's current text, then adds the window title, the "tOr" joiner and every message
        /// key used by AutoInput and the three add methods. It ends by snapshotting the result into
        /// FormLangDefaultDataSet.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            // Has to come before LoadLangFromControlsToDataSet, which receives
            // FormLangExceptControlDataSet and so sees lbNumber as excluded.
            myClass.InsertFormLangExceptControlToDataSet("lbNumber", FormLangExceptControlDataSet);

            // Gathers the present text of the form's controls, including the help text just set on
            // lbDetail, as default entries.
            myClass.LoadLangFromControlsToDataSet(Controls, FormLangDataSet, FormLangExceptControlDataSet);
            // Each entry is keyed by object type and name and stores the text with the form's font
            // name and size. The trailing 1, 0 and note are passed the same way for every entry in
            // this method.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", "Food Order Auto Input", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // Joining word placed between alternatives in the empty-input message that AutoInput
            // builds.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tOr", "หรือ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // Caption shown on the keypad opened by btNumber_Click.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btNumber_ClickText1", "จำนวนที่ต้องการสั่ง", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // AutoInputError1_1 to 1_3 are fragments of the empty-input message. 1_1 is included
            // only when barcode products are enabled, and 1_3 is put in front as the first line.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError1_1", "Barcode ของหน่วยเล็กที่สุดของสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError1_2", "รหัสสินค้า" + "\n" + "ก่อนกดปุ่ม Enter!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError1_3", "กรุณาป้อน", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // Errors 2 to 4 cover the "+" quantity syntax: text after "+" that is not a number,
            // "+" with nothing after it, and a value above 1,000,000.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError2", "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เท่านั้น", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError3", "กรุณาป้อนตัวเลขหลังเครื่องหมาย + เพื่อระบุจำนวนขาย", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError4", "สามารถระบุจำนวนขายได้ไม่เกิน 1,000,000 เท่านั้น", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // Shown when the text matched no barcode, set barcode or product code.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError5", "ไม่พบข้อมูลที่ป้อน !", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // AddBarcode errors come in three groups: 1 for a fractional quantity on a
            // whole-number product, 2 for a decimal mode that clashes with rows already in the
            // order, and 3 for a fractional unit ratio on a whole-number product. The _1 and _2
            // parts label the PN and name lines.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_1", "สินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_2", "ชื่อ", Font.Name, (decimal)Font.Size,1,0,"Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_3", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\n" + "แต่จำนวนที่ป้อนมา", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_4", "เป็นเลขทศนิยม" + "\n" + "ไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError2_1", "สินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError2_2", "ชื่อ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError2_3", "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม" + "\n" + "ไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_1", "สินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_2", "ชื่อ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_3", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\n" + "แต่หน่วยของ barcode ที่ป้อนคือ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_4", "ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");

            // Product-set errors: group 1 for a fractional set quantity, 2 for a fractional
            // component amount, 3 for a fractional component unit ratio, and 4 for a decimal-mode
            // clash between a component and rows already in the order.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_1", "ไม่สามารถเพิ่มสินค้าชุด ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_2", "ชื่อสินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_3", "เนื่องจากจำนวนป้อนจะต้องเป็นนวนเต็มเท่านั้น" + "\n" + "แต่จำนวนที่ป้อนมา", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_4", "เป็นเลขทศนิยม" + "\n" + "ไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_1", "สินค้าชุด ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_2", "ชื่อสินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_3", "ในชุดนี้มีสินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_4", "ชื่อสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_5", "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\n" + "แต่จำนวนที่อยู่ในชุดสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_6", "ซึ่งเป็นจำนวนมีทศนิยม" + "\n" + "ดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_1", "สินค้าชุด ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_2", "ชื่อสินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_3", "ในชุดนี้มีสินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_4", "ชื่อสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_5", "มีสถานะไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\n" + "แต่หน่วยของสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_6", "จำนวนต่อหน่วยเล็ก", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_7", "ซึ่งเป็นจำนวนมีทศนิยม" + "\n" + "ดังนั้น จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_1", "สินค้าชุด ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_2", "ชื่อสินค้าชุด", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_3", "ในชุดนี้มีสินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_4", "ชื่อสินค้า", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_5", "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม" + "\n" + "จึงไม่สามารถเพิ่มรายการสินค้าชุดนี้ได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");

            // AddProductCode errors follow the same three groups and layout as the AddBarcode
            // errors.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_1", "สินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_2", "ชื่อ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_3", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\n" + "แต่จำนวนที่ป้อนมา", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_4", "เป็นเลขทศนิยม" + "\n" + "ไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError2_1", "สินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError2_2", "ชื่อ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError2_3", "มีสถานะ อนุญาติให้ใช้จำนวนทศนิยม ไม่ตรงกับรายการที่มีอยู่เดิม" + "\n" + "ไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_1", "สินค้า ID", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_2", "ชื่อ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_3", "มีสถานะ ไม่อนุญาติให้ใช้จำนวนทศนิยม" + "\n" + "แต่หน่วยของ barcode ที่ป้อนคือ", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_4", "ซึ่งเป็นทศนิยม จึงไม่สามารถเพิ่มรายการได้!", Font.Name, (decimal)Font.Size, 1, 0, "Font has no effect");
            // DataSet.Copy copies both schema and rows, so later edits to FormLangDataSet leave
            // this default snapshot unchanged.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Pushes FormLangDataSet into the controls, except those in the exception set, then
        /// updates the window title.
        /// </summary>
        public void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(Controls, FormLangDataSet, FormLangExceptControlDataSet);
            // Reads the "FormText" entry of the Form type and sets it as the caption.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            Text = m_strFormLangObjectText;
        }

        /// <summary>
        /// Opens the language editor modally with this form's defaults and file name. The edited
        /// table is adopted only when the editor returns OK.
        /// </summary>
        private void EditFormLanguage ()
        {
            fFormLanguageEditor fPFormLanguageEditor = new fFormLanguageEditor();

            fPFormLanguageEditor.myClass = myClass;
            fPFormLanguageEditor.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fPFormLanguageEditor.m_strFormLangFileName = m_strFormLangFileName;
            // Shows this form's Name in the editor so the user can see which form is being
            // translated.
            fPFormLanguageEditor.lbDetail.Text = this.Name;
            if (fPFormLanguageEditor.ShowDialog()== DialogResult.OK)
            {
                // The old table is cleared and the field is then pointed at a copy of the editor's
                // table, so later changes inside the editor object do not reach this form.
                FormLangDataSet.Clear();
                FormLangDataSet = fPFormLanguageEditor.FormLangDataSet.Copy();
                // Applies the new texts to the controls and title at once.
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Highlights the box while it has focus. SelectAll means the next scan or keystroke
        /// replaces any leftover text instead of appending to it.
        /// </summary>
        private void tbAutoInput_Enter(object sender, EventArgs e)
        {
            tbAutoInput.BackColor = Color.Yellow;
            tbAutoInput.SelectAll();
        }

        /// <summary>
        /// Lets the user set the quantity on a touch keypad. The keypad is told not to accept
        /// decimals and is captioned from the "btNumber_ClickText1" entry.
        /// </summary>
        private void btNumber_Click(object sender, EventArgs e)
        {
            fTouchScreenNumberInput fPTouchScreenNumberInput = new fTouchScreenNumberInput();
            fPTouchScreenNumberInput.myClass = myClass;
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btNumber_ClickText1", out m_strFormLangObjectText, out m_fFormLangFont);
            fPTouchScreenNumberInput.lbSourceName.Text = m_strFormLangObjectText;
            fPTouchScreenNumberInput.bCanInputDecimal = false;
            if (fPTouchScreenNumberInput.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result changes lbNumber. The "#0" format drops any fractional digits,
                // so keypad text "12" becomes "12". Cancel keeps the old quantity.
                lbNumber.Text = (Convert.ToDecimal(fPTouchScreenNumberInput.lbNumber.Text)).ToString("#0");
            }

            // Clicking the button took focus away, so tbAutoInput's Leave handler has already
            // cleared any partly typed code. Moving focus back re-runs the Enter handler, ready
            // for the next scan.
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Filters typed characters through myClass.CheckString and starts the lookup on Enter.
        /// </summary>
        private void tbAutoInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                // Marking the event handled stops the character from reaching the text box.
                e.Handled = true;
            }

            // The Enter test runs whether or not the filter above rejected the character, so '\r'
            // always starts AutoInput.
            if (e.KeyChar == '\r')
            {
                AutoInput ();
            }
        }

        /// <summary>
        /// Restores the normal background and discards the text, so a half-entered code never
        /// survives a focus change.
        /// </summary>
        private void tbAutoInput_Leave(object sender, EventArgs e)
        {
            tbAutoInput.BackColor = SystemColors.Window;
            tbAutoInput.Text = "";
        }

        /// <summary>
        /// Runs the input through staged checks that share one flag. SucessAnalyze stays true only
        /// while no stage has either failed or finished the job, and each later stage runs only if
        /// it is still true. A stage that ends the work without error sets it false with an empty
        /// ErrorMessage, so no box appears. The flag left true after every lookup means nothing
        /// matched.
        /// </summary>
        private void AutoInput()
        {
            bool SucessAnalyze = true;
            string ErrorMessage = "";
            decimal numberinput = 0;
            
            // Lookups open database connections. The wait cursor is restored before any message
            // box is shown.
            Cursor = Cursors.WaitCursor;
            // Only trailing spaces are removed, so a leading "+" must be the very first character
            // to be read as a quantity.
            tbAutoInput.Text = tbAutoInput.Text.TrimEnd();
            // Each add method reads lbNumber again itself, after any "+N" change made further
            // down.
            numberinput = Convert.ToDecimal(lbNumber.Text);

            if (SucessAnalyze == true)
            {
                // Empty input stops all lookups and builds a prompt listing what may be entered.
                if (tbAutoInput.Text == "")
                {
                    SucessAnalyze = false;
                    ErrorMessage = "";
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tOr", out m_strFormLangObjectText, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError1_1", out m_strFormLangObjectText2, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError1_2", out m_strFormLangObjectText3, out m_fFormLangFont);
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError1_3", out m_strFormLangObjectText4, out m_fFormLangFont);

                    // Trace of the prompt with barcode products on: ErrorMessage is empty, so the
                    // first test adds only AutoInputError1_1. The second test then finds it
                    // non-empty and appends " " + tOr + " " before AutoInputError1_2. Finally
                    // AutoInputError1_3 and a newline are put in front. With barcode products off,
                    // the prompt is just AutoInputError1_3, a newline and AutoInputError1_2.
                    if (myClass.bCanUseBarcodeProduct)
                    {
                        if (ErrorMessage != "")
                        {
                            ErrorMessage = ErrorMessage + " " + m_strFormLangObjectText + " ";
                        }
                        ErrorMessage = ErrorMessage + m_strFormLangObjectText2;
                    }
                    if (ErrorMessage != "")
                    {
                        ErrorMessage = ErrorMessage + " " + m_strFormLangObjectText + " ";
                    }
                    ErrorMessage = ErrorMessage + m_strFormLangObjectText3;
                    ErrorMessage = m_strFormLangObjectText4 + "\n" + ErrorMessage;
                }
            }

            
            if (SucessAnalyze == true)
            {
                // Reading index 0 cannot fail here, because the empty-text case has already
                // cleared SucessAnalyze.
                if (tbAutoInput.Text[0] == '+')
                {
                    decimal numbercash = 0;
                    string numbercashstring = "";
                    
                    // A lone "+" has nothing to parse and goes to AutoInputError3. Longer text has
                    // everything after the "+" parsed as the quantity.
                    if (tbAutoInput.Text.Length > 1)
                    {
                        numbercashstring = tbAutoInput.Text.Substring(1);
                        try
                        {
                            // A non-numeric tail such as "+abc" makes Convert.ToDecimal throw. The
                            // catch turns that into AutoInputError2 instead of an exception.
                            numbercash = Convert.ToDecimal(numbercashstring);
                        }
                        catch
                        {
                            SucessAnalyze = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError2", out m_strFormLangObjectText, out m_fFormLangFont);
                            ErrorMessage = m_strFormLangObjectText;
                        }
                    }
                    else
                    {
                        SucessAnalyze = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError3", out m_strFormLangObjectText, out m_fFormLangFont);
                        ErrorMessage = m_strFormLangObjectText;
                    }
                    if (SucessAnalyze == true)
                    {
                        // The limit is inclusive: "+1000000" is accepted and "+1000001" is
                        // rejected with AutoInputError4.
                        if (numbercash > 1000000)
                        {
                            SucessAnalyze = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError4", out m_strFormLangObjectText, out m_fFormLangFont);
                            ErrorMessage = m_strFormLangObjectText;
                        }
                    }
                    if (SucessAnalyze == true)
                    {
                        // For example, "+12" sets lbNumber to "12". The box is then cleared, and
                        // the flag and message are reset so the lookups below are skipped and no
                        // message box appears. The quantity waits for the next scan.
                        lbNumber.Text = numbercash.ToString("#0");
                        tbAutoInput.Text = "";
                        SucessAnalyze = false;
                        ErrorMessage = "";
                    }
                }
            }

            // Barcode lookup is tried first, and only when barcode products are enabled. A true
            // return means no match, so the set lookup runs next.
            if (myClass.bCanUseBarcodeProduct)
            {
                if (SucessAnalyze == true)
                {
                    SucessAnalyze = AddBarcode(out ErrorMessage);
                }
            }

            // Set barcodes are tried only after a plain product barcode failed to match.
            if (myClass.bCanUseBarcodeProduct)
            {
                if (SucessAnalyze == true)
                {
                    SucessAnalyze = AddBarcodeProductSet(out ErrorMessage);
                }
            }

            // Product codes are always tried last, whatever the barcode setting.
            if (SucessAnalyze == true)
            {
                SucessAnalyze = AddProductCode(out ErrorMessage);
            }

            // Still true after every lookup means none of them matched, so the "not found" message
            // is shown.
            if (SucessAnalyze == true)
            {
                SucessAnalyze = false;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AutoInputError5", out m_strFormLangObjectText, out m_fFormLangFont);
                ErrorMessage = m_strFormLangObjectText;
            }
            
            Cursor = Cursors.Default;
            // Failures with text show a warning box. Successful adds return false with an empty
            // message, so they finish silently.
            if (!SucessAnalyze)
            {
                if (ErrorMessage != "")
                {
                    MessageBox.Show(ErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Selecting the rejected text lets the next scan overwrite it directly.
                    if (tbAutoInput.Focused)
                    {
                        tbAutoInput.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Looks the input up as a product barcode, first in Product and then in JoinBarcode.
        /// Returns true with an empty message when neither matches. On a match it validates the
        /// quantity and decimal mode, then either adds to the previous order line or appends a new
        /// one, and returns false. It also returns false when a check fails, with the error in
        /// ErrorMessage.
        /// </summary>
        private bool AddBarcode(out string ErrorMessage)
        {
            // A fresh connection is made for each call and closed just before returning.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = MyConnection.CreateCommand();
            SqlDataReader myReader;
            
            //Variables from SQL Table Product
            DateTime ProductDate = DateTime.Now;
            long ProductPN = 0;
            decimal ProductNumSPerLUnit = 1;
            int FoodOrderItem = 1;
            decimal FoodOrderActualNumBefore = 0;

            string ProductName = "";
            string ProductLUnit = "";
            string ProductSUnit = "";
            
            bool FoundRecord = false;

            DataRow[] foundRow = null;
            DataRow NewRow = null;
           
            bool bProductAllowDecimal = false;

            bool bSucessAnalyze = true;
            decimal productnumberinput = Convert.ToDecimal(lbNumber.Text);
            string ProductColorName = "";
            string ProductSizeName = "";
            int i;
            long PrinterID = 0;            

            ErrorMessage = "";
            MyConnection.Open();
            // Sorting by Item descending puts the highest item number first.
            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("", "Item DESC");
            FoodOrderItem = 1;
            if (foundRow.Length != 0)
            {
                // For example, rows with Item 1, 2 and 3 give FoodOrderItem 4. An empty order
                // gives 1.
                FoodOrderItem = 1 + Convert.ToInt32(foundRow[0]["Item"]);
            }

            // The barcode is passed as a parameter. Parameters stay on the command, so the
            // JoinBarcode fallback query below reuses @Barcode without adding it again.
            myCommand.Parameters.AddWithValue("@Barcode", tbAutoInput.Text);
            // Color and size come from LEFT OUTER JOINs and may be NULL, hence the IsDBNull tests
            // below. AllowDecimal is cast to BIT so that GetBoolean can read it.
            myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.PrinterID FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE Barcode=@Barcode";
            myReader = myCommand.ExecuteReader();
            // Only the first matching row is read, even if more than one product shares the
            // barcode.
            if (myReader.Read())
            {
                i = myReader.GetOrdinal("PN");
                ProductPN = myReader.GetInt32(i);
                i = myReader.GetOrdinal("Name");
                ProductName = myReader.GetString(i).TrimEnd();
                i = myReader.GetOrdinal("ProductColorName");
                if (!myReader.IsDBNull(i))
                {
                    ProductColorName = myReader.GetString(i).TrimEnd();
                }
                else
                {
                    ProductColorName = "";
                }
                i = myReader.GetOrdinal("ProductSizeName");
                if (!myReader.IsDBNull(i))
                {
                    ProductSizeName = myReader.GetString(i).TrimEnd();
                }
                else
                {
                    ProductSizeName = "";
                }
                i = myReader.GetOrdinal("SUnit");
                ProductSUnit = myReader.GetString(i).TrimEnd();
                // The large unit is set to the small unit, so the item is recorded in its small
                // unit while ProductNumSPerLUnit keeps its initial 1.
                ProductLUnit = ProductSUnit;
                i = myReader.GetOrdinal("AllowDecimal");
                bProductAllowDecimal = myReader.GetBoolean(i);
                i = myReader.GetOrdinal("PrinterID");
                // A missing PrinterID is stored as 0 in the display row.
                if (!myReader.IsDBNull(i))
                {
                    PrinterID = myReader.GetInt32(i);
                }
                else
                {
                    PrinterID = 0;
                }
                FoundRecord = true;
             }
            // The reader must be closed before the same connection runs the fallback query with
            // another ExecuteReader.
            myReader.Close();

            if (FoundRecord==false)
            {
                // The fallback matches the barcode in JoinBarcode, then takes the product details
                // from Product through the PN stored there.
                myCommand.CommandText = "SELECT JoinBarcode.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.PrinterID FROM JoinBarcode LEFT OUTER JOIN Product ON Product.PN = JoinBarcode.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE JoinBarcode.Barcode=@Barcode";
                myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    i = myReader.GetOrdinal("PN");
                    ProductPN = myReader.GetInt32(i);
                    i = myReader.GetOrdinal("Name");
                    ProductName = myReader.GetString(i).TrimEnd();
                    i = myReader.GetOrdinal("ProductColorName");
                    if (!myReader.IsDBNull(i))
                    {
                        ProductColorName = myReader.GetString(i).TrimEnd();
                    }
                    else
                    {
                        ProductColorName = "";
                    }
                    i = myReader.GetOrdinal("ProductSizeName");
                    if (!myReader.IsDBNull(i))
                    {
                        ProductSizeName = myReader.GetString(i).TrimEnd();
                    }
                    else
                    {
                        ProductSizeName = "";
                    }
                    i = myReader.GetOrdinal("SUnit");
                    ProductSUnit = myReader.GetString(i).TrimEnd();
                    ProductLUnit = ProductSUnit;
                    i = myReader.GetOrdinal("AllowDecimal");
                    bProductAllowDecimal = myReader.GetBoolean(i);
                    i = myReader.GetOrdinal("PrinterID");
                    if (!myReader.IsDBNull(i))
                    {
                        PrinterID = myReader.GetInt32(i);
                    }
                    else
                    {
                        PrinterID = 0;
                    }
                    FoundRecord = true;
                }
                myReader.Close();
            }

            // No match in either table hands control to the next lookup, with no message.
            if (FoundRecord == false)
            {
                bSucessAnalyze = true;
                ErrorMessage = "";
            }
            else
            {
                if (bSucessAnalyze == true)
                {
                    if (bProductAllowDecimal == false)
                    {
                        // A whole-number product rejects a fractional quantity, such as 1.5 set by
                        // the keypad or a "+" entry before conversion.
                        if (myClass.IsInteger(productnumberinput) == false)
                        {
                            bSucessAnalyze = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError1_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                            // Builds three lines, PN, name and the entered quantity, using
                            // myClass's decimal format with thousands separators, then appends the
                            // closing fragment.
                            ErrorMessage = m_strFormLangObjectText + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductName + "\n" + m_strFormLangObjectText3 + " = " + productnumberinput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + m_strFormLangObjectText4;
                        }
                    }

                    if (bSucessAnalyze == true)
                    {
                        //Check Allow Decimal
                        if (bProductAllowDecimal == true)// ถ้า สถานะของ PN ที่ค้นพบ ให้ ใช้ค่าทศนิยม
                        {
                            // DataTable.Select finds existing order rows for the same PN whose
                            // AllowDecimal flag differs from this product's current flag. Any such
                            // row blocks the add, so one PN keeps a single decimal mode within the
                            // order.
                            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + ProductPN.ToString() + " AND AllowDecimal = false"); // ถ้าใน FoodOrder มี PN ที่ค้นพบ แต่รายการนั้นไม่เป็นทศนิยม
                        }
                        else
                        {
                            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + ProductPN.ToString() + " AND AllowDecimal = true"); // ถ้าใน FoodOrder มี PN ที่ค้นพบ แต่รายการนั้นเป็นทศนิยม
                        }
                        if (foundRow.Length != 0)
                        {
                            bSucessAnalyze = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError2_1", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError2_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError2_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                            ErrorMessage = m_strFormLangObjectText + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductName + "\n" + m_strFormLangObjectText3;
                        }
                    }

                    if (bSucessAnalyze == true)
                    {
                        //Check Whole Number
                        if (bProductAllowDecimal == false) // ถ้า สถานะของ PN ที่ค้นพบ ไม่ให้ ใช้ค่าทศนิยม
                        {
                            if (myClass.IsInteger(ProductNumSPerLUnit) == false) // แต่ตัวเลขแปลง รหัสแท่ง เป็นทศนิยม
                            {
                                bSucessAnalyze = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeError3_4", out m_strFormLangObjectText3, out m_fFormLangFont);
                                ErrorMessage = m_strFormLangObjectText + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductName + "\n" + m_strFormLangObjectText3 + " " + ProductLUnit + " = " + ProductNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + ProductSUnit + "\n" + m_strFormLangObjectText4;
                            }
                        }
                    }

                    if (bSucessAnalyze == true)
                    {
                        FoodOrderActualNumBefore = 0;
                        //Continue Scaning Same Product no add amount
                        if (FoodOrderItem > 1)
                        {
                            // Relies on the grid row at index FoodOrderItem - 2 being the row for
                            // the highest item, so grid rows must match order items one for one
                            // and in order.
                            if (
                                Convert.ToInt32(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["PN"].Value) == ProductPN 
                                && Convert.ToString(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["LUnit"].Value).TrimEnd() == ProductLUnit 
                                && Convert.ToString(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["Comment"].Value).TrimEnd() == "" 
                                && Convert.ToBoolean(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["TakeHome"].Value) == false
                               )
                            {
                                // Marks the previous item number as the merge target. Zero means a
                                // new line is added instead.
                                FoodOrderActualNumBefore = FoodOrderItem - 1;
                            }
                        }

                        if (FoodOrderActualNumBefore > 0)
                        {
                            // For example, an existing line with Number 2 and lbNumber 3 becomes
                            // 5. The same total is written to the matching ProductDataSet row so
                            // the list and the order stay equal.
                            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item=" + FoodOrderActualNumBefore.ToString());
                            if (foundRow.Length != 0)
                            {
                                productnumberinput = Convert.ToDecimal(foundRow[0]["Number"]);
                                productnumberinput = productnumberinput + Convert.ToDecimal(lbNumber.Text);
                                foundRow[0]["Number"] = productnumberinput;

                                foundRow = fPFoodOrder.ProductDataSet.Tables["Product"].Select("Item=" + FoodOrderActualNumBefore.ToString());
                                if (foundRow.Length != 0)
                                {
                                    foundRow[0]["Number"] = productnumberinput;
                                }
                                else
                                {
                                    bSucessAnalyze = false;
                                    // Missing rows produce an English text that is not looked up
                                    // in the language table. The method returns false, and
                                    // AutoInput shows it.
                                    ErrorMessage = "Error Missing Item = " + FoodOrderActualNumBefore.ToString() + " In ProductDataSet";
                                }
                            }
                            else
                            {
                                bSucessAnalyze = false;
                                ErrorMessage = "Error Missing Item = " + FoodOrderActualNumBefore.ToString() + " In TableFoodOrderDataSet";
                            }
                        }
                        else
                        {                            
                            // New order row of Type 0 with SItem 0 and PSN 0, the layout used for
                            // a single product line.
                            NewRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].NewRow();
                            NewRow["Type"] = 0;
                            NewRow["Item"] = FoodOrderItem;
                            NewRow["SItem"] = 0;
                            NewRow["TakeHome"] = false;
                            NewRow["PN"] = ProductPN;
                            NewRow["PSN"] = 0;
                            NewRow["LineText"] = "";
                            NewRow["Name"] = ProductName;
                            NewRow["ProductColorName"] = ProductColorName;
                            NewRow["ProductSizeName"] = ProductSizeName;
                            NewRow["Number"] = productnumberinput;
                            NewRow["LUnit"] = ProductLUnit;
                            NewRow["NumSPerLUnit"] = ProductNumSPerLUnit;
                            NewRow["Comment"] = "";
                            NewRow["NumServe"] = 0;
                            NewRow["AllowDecimal"] = bProductAllowDecimal;
                            fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Add(NewRow);

                            //Add Into ProductDataSet for show in List
                            NewRow = fPFoodOrder.ProductDataSet.Tables["Product"].NewRow();
                            NewRow["Type"] = 0;
                            NewRow["Item"] = FoodOrderItem;
                            NewRow["Serve"] = false;
                            NewRow["TakeHome"] = false;
                            NewRow["PN"] = ProductPN;
                            NewRow["PSN"] = 0;
                            NewRow["Name"] = ProductName;
                            NewRow["ProductColorName"] = ProductColorName;
                            NewRow["ProductSizeName"] = ProductSizeName;
                            NewRow["Number"] = productnumberinput;
                            NewRow["LUnit"] = ProductLUnit;
                            NewRow["NumSPerLUnit"] = ProductNumSPerLUnit;
                            NewRow["Comment"] = "";
                            NewRow["NumServe"] = 0;
                            NewRow["AllowDecimal"] = bProductAllowDecimal;
                            NewRow["PrinterID"] = PrinterID;
                            fPFoodOrder.ProductDataSet.Tables["Product"].Rows.Add(NewRow);

                            //Update Number of Item
                            fPFoodOrder.dtGProduct.Row = fPFoodOrder.dtGProduct.RowCount - 1;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                            fPFoodOrder.lbNumberItems.Text = fPFoodOrder.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                        }
                        // Totals are recalculated after both the merge and the new-line branch.
                        fPFoodOrder.CalculateTotalUnit();

                        //Set Default Number for AutoInput
                        decimal default_number = 1;
                        // Each successful add returns the quantity to 1, so a "+N" quantity
                        // applies to one scan only.
                        lbNumber.Text = default_number.ToString();

                        //Special Clear tbAutoInput
                        tbAutoInput.Text = "";
                        // Returning false with an empty message tells AutoInput that the input was
                        // handled and that no lookup or message box should follow.
                        bSucessAnalyze = false;
                        ErrorMessage = "";
                    }
                }
            }

            MyConnection.Close ();
            return (bSucessAnalyze);
        }

        /// <summary>
        /// Looks the input up as a product-set barcode. Returns true with an empty message when
        /// there is no match. On a match it validates the set quantity and every component, then
        /// either adds to the previous set line or appends the components plus one header row, and
        /// returns false. It also returns false on any failed check, with the error in
        /// ErrorMessage.
        /// </summary>
        private bool AddBarcodeProductSet(out string ErrorMessage)
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyDataAdapter = null;
            SqlDataReader myReader;

            //Variables from SQL Table Product
            DateTime ProductDate = DateTime.Now;
            long ProductPN = 0;
            decimal ProductNumSPerLUnit = 1;
            int FoodOrderItem = 1;
            decimal ProductNumber = 0;

            string ProductName = "";
            string ProductLUnit = "";

            bool FoundRecord = false;

            DataRow[] foundRow = null;
            DataRow NewRow = null;

            bool bProductAllowDecimal = false;

            bool bSucessAnalyze = true;
            decimal productnumberinput = Convert.ToDecimal(lbNumber.Text);
            string ProductColorName = "";
            string ProductSizeName = "";
            int i;
            decimal FoodOrderActualNumBefore = 0;

            long ProductSetPSN = 0;
            string ProductSetName = "";
            string ProductSetUnit = "";
            long ProductSetPrinterID = 0;

            DataSet TempDataSet = new DataSet();
            long SItem = 0;

            ErrorMessage = "";
            MyConnection.Open();
            // Next item number, found the same way as in AddBarcode, so a whole set takes a single
            // Item value.
            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("", "Item DESC");
            FoodOrderItem = 1;
            if (foundRow.Length != 0)
            {
                FoodOrderItem = 1 + Convert.ToInt32(foundRow[0]["Item"]);
            }

            myCommand.Parameters.AddWithValue("@Barcode", tbAutoInput.Text);
            // Reads only the first set with this barcode. A NULL PrinterID becomes 0.
            myCommand.CommandText = "SELECT ProductSet.PSN,RTRIM(ProductSet.Name) AS 'Name',RTRIM(ProductSet.Unit) AS 'Unit',ProductSet.PrinterID FROM ProductSet WHERE ProductSet.Barcode = @Barcode";
            myReader = myCommand.ExecuteReader();
            if (myReader.Read())
            {
                i = myReader.GetOrdinal("PSN");
                ProductSetPSN = myReader.GetInt32(i);
                i = myReader.GetOrdinal("Name");
                ProductSetName = myReader.GetString(i).TrimEnd();
                i = myReader.GetOrdinal("Unit");
                ProductSetUnit = myReader.GetString(i).TrimEnd();
                i = myReader.GetOrdinal("PrinterID");
                if (!myReader.IsDBNull(i))
                {
                    ProductSetPrinterID = myReader.GetInt32(i);
                }
                else
                {
                    ProductSetPrinterID = 0;
                }
                FoundRecord = true;
            }
            myReader.Close();

            if (FoundRecord == false)
            {
                bSucessAnalyze = true;
                ErrorMessage = "";
            }
            else
            {
                if (bSucessAnalyze == true)
                {
                    // A set quantity must be whole, whatever its components allow.
                    if (myClass.IsInteger(productnumberinput) == false)
                    {
                        bSucessAnalyze = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError1_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                        ErrorMessage = m_strFormLangObjectText + " = " + ProductSetPSN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductSetName + "\n" + m_strFormLangObjectText3 + " = " + productnumberinput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + m_strFormLangObjectText4;
                    }
                }

                //Check Product in Set 
                if (bSucessAnalyze == true)
                {
                    // Reads the set's components in detail Item order. Their detail Item becomes
                    // SItem in the order rows. AllowDecimal is not cast here, so it is read later
                    // with Convert.ToInt32.
                    myCommand.CommandText = "SELECT ProductSetDetail.Item AS 'SItem',ProductSetDetail.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',ProductSetDetail.Number,RTRIM(ProductSetDetail.LUnit) AS 'LUnit',ProductSetDetail.NumSPerLUnit,Product.AllowDecimal FROM ProductSetDetail LEFT OUTER JOIN Product ON ProductSetDetail.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductSetDetail.PSN = " + ProductSetPSN.ToString() + " ORDER BY ProductSetDetail.ITEM ASC";
                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = myCommand;
                    // Fill loads the rows into table "Temp" through the command, whose connection
                    // is already open and stays open for the rest of the method.
                    TempDataSet.Clear();
                    MyDataAdapter.Fill(TempDataSet, "Temp");
                    MyDataAdapter.Dispose();

                    // Checks every component before anything is added. The guard inside skips the
                    // remaining components after the first failure, so the message names the first
                    // bad component.
                    for (int j = 0; j < TempDataSet.Tables["Temp"].Rows.Count; j++)
                    {
                        if (bSucessAnalyze == true)
                        {
                            SItem = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["SItem"]);
                            ProductPN = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["PN"]);
                            ProductName = Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["Name"]).TrimEnd();
                            ProductNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                            ProductLUnit = Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["LUnit"]).TrimEnd();
                            ProductNumSPerLUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["NumSPerLUnit"]);
                            // A stored 0 means whole numbers only. Any other value allows
                            // decimals.
                            if (Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["AllowDecimal"]) == 0)
                            {
                                bProductAllowDecimal = false;
                            }
                            else
                            {
                                bProductAllowDecimal = true;
                            }

                            if (bProductAllowDecimal == false)
                            {
                                // A whole-number component whose per-set amount is fractional
                                // makes the set unusable, and group 2 is reported.
                                if (myClass.IsInteger(ProductNumber) == false)
                                {
                                    bSucessAnalyze = false;
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_5", out m_strFormLangObjectText5, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError2_6", out m_strFormLangObjectText6, out m_fFormLangFont);
                                    ErrorMessage = m_strFormLangObjectText + " = " + ProductSetPSN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductSetName + "\n" + m_strFormLangObjectText3 + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText4 + " = " + ProductName + "\n" + m_strFormLangObjectText5 + " = " + ProductNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n" + m_strFormLangObjectText6;
                                }
                            }

                            if (bSucessAnalyze == true)
                            {
                                if (bProductAllowDecimal == false)
                                {
                                    // A whole-number component whose unit ratio is fractional is
                                    // rejected in the same way, with group 3.
                                    if (myClass.IsInteger(ProductNumSPerLUnit) == false)
                                    {
                                        bSucessAnalyze = false;
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_5", out m_strFormLangObjectText5, out m_fFormLangFont);
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_6", out m_strFormLangObjectText6, out m_fFormLangFont);
                                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError3_7", out m_strFormLangObjectText7, out m_fFormLangFont);
                                        ErrorMessage = m_strFormLangObjectText + " = " + ProductSetPSN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductSetName + "\n" + m_strFormLangObjectText3 + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText4 + " = " + ProductName + "\n" + m_strFormLangObjectText5 + " = " + ProductLUnit + " (" + m_strFormLangObjectText6 + " = " + ProductNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")\n" + m_strFormLangObjectText7;
                                    }
                                }
                            }
                            if (bSucessAnalyze == true)
                            {
                                //Check Allow Decimal
                                if (bProductAllowDecimal == true)// ถ้า สถานะของ PN ที่ค้นพบ ให้ ใช้ค่าทศนิยม
                                {
                                    // As in AddBarcode, an existing order row for this component
                                    // PN with the opposite decimal flag blocks the set, with group
                                    // 4.
                                    foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + ProductPN.ToString() + " AND AllowDecimal = false"); // ถ้าใน FoodOrder มี PN ที่ค้นพบ แต่รายการนั้นไม่เป็นทศนิยม
                                }
                                else
                                {
                                    foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + ProductPN.ToString() + " AND AllowDecimal = true"); // ถ้าใน FoodOrder มี PN ที่ค้นพบ แต่รายการนั้นเป็นทศนิยม
                                }
                                if (foundRow.Length != 0)
                                {
                                    bSucessAnalyze = false;
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddBarcodeProductSetError4_5", out m_strFormLangObjectText5, out m_fFormLangFont);
                                    ErrorMessage = m_strFormLangObjectText + " = " + ProductSetPSN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductSetName + "\n" + m_strFormLangObjectText3 + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText4 + " = " + ProductName + "\n" + m_strFormLangObjectText5;
                                }
                            }
                        }
                    }
                }                

                //Adding Product in Set
                if (bSucessAnalyze == true)
                {
                    FoodOrderActualNumBefore = 0;
                    //Continue Scaning Same Product no add amount
                    if (FoodOrderItem > 1)
                    {
                        // The previous line is the same set when its PSN matches, its PN is 0 (a
                        // set header) and it has no comment and is not take-home.
                        if (
                            Convert.ToInt32(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["PSN"].Value) == ProductSetPSN 
                            && Convert.ToInt32(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["PN"].Value) == 0 
                            && Convert.ToString(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["Comment"].Value).TrimEnd() == "" 
                            && Convert.ToBoolean(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["TakeHome"].Value) == false
                            )
                        {
                            FoodOrderActualNumBefore = FoodOrderItem - 1;
                        }
                    }

                    if (FoodOrderActualNumBefore > 0)
                    {
                        // All rows of a set share one Item. SItem = 0 picks out the header row,
                        // which alone carries the set quantity.
                        foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item=" + FoodOrderActualNumBefore.ToString() + " AND SItem = 0");
                        if (foundRow.Length != 0)
                        {
                            // Only the header's quantity grows. Component rows keep the per-set
                            // amounts read from ProductSetDetail.
                            ProductNumber = Convert.ToDecimal(foundRow[0]["Number"]);
                            ProductNumber = ProductNumber + productnumberinput;
                            foundRow[0]["Number"] = ProductNumber;

                            // Only the header row of a set was ever added to ProductDataSet, so
                            // selecting by Item finds it.
                            foundRow = fPFoodOrder.ProductDataSet.Tables["Product"].Select("Item=" + FoodOrderActualNumBefore.ToString());
                            if (foundRow.Length != 0)
                            {
                                foundRow[0]["Number"] = ProductNumber;
                            }
                            else
                            {
                                bSucessAnalyze = false;
                                ErrorMessage = "Error Missing Item = " + FoodOrderActualNumBefore.ToString() + " In ProductDataSet";
                            }
                        }
                        else
                        {
                            bSucessAnalyze = false;
                            ErrorMessage = "Error Missing Item = " + FoodOrderActualNumBefore.ToString() + " In TableFoodOrderDataSet";
                        }
                    }
                    else
                    {
                        // Component rows go in first, one per detail row, as Type 1 with PSN 0 and
                        // their own SItem. A set with no detail rows adds only the header.
                        for (int j = 0; j < TempDataSet.Tables["Temp"].Rows.Count; j++)
                        {
                            SItem = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["SItem"]);
                            ProductPN = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["PN"]);
                            ProductName = Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["Name"]).TrimEnd();
                            // Color and size come from LEFT OUTER JOINs and may be NULL. Such
                            // values are stored as empty strings.
                            if (!TempDataSet.Tables["Temp"].Rows[j].IsNull("ProductColorName"))
                            {
                                ProductColorName = Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                ProductColorName = "";
                            }
                            if (!TempDataSet.Tables["Temp"].Rows[j].IsNull("ProductSizeName"))
                            {
                                ProductSizeName = Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                ProductSizeName = "";
                            }
                            ProductNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["Number"]);
                            ProductLUnit = Convert.ToString(TempDataSet.Tables["Temp"].Rows[j]["LUnit"]).TrimEnd();
                            ProductNumSPerLUnit = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[j]["NumSPerLUnit"]);
                            if (Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[j]["AllowDecimal"]) == 0)
                            {
                                bProductAllowDecimal = false;
                            }
                            else
                            {
                                bProductAllowDecimal = true;
                            }

                            NewRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].NewRow();
                            NewRow["Type"] = 1;
                            NewRow["Item"] = FoodOrderItem;
                            NewRow["SItem"] = SItem;
                            NewRow["TakeHome"] = false;
                            NewRow["PN"] = ProductPN;
                            NewRow["PSN"] = 0;
                            NewRow["LineText"] = "";
                            NewRow["Name"] = ProductName;
                            NewRow["ProductColorName"] = ProductColorName;
                            NewRow["ProductSizeName"] = ProductSizeName;
                            NewRow["Number"] = ProductNumber;
                            NewRow["LUnit"] = ProductLUnit;
                            NewRow["NumSPerLUnit"] = ProductNumSPerLUnit;
                            NewRow["Comment"] = "";
                            NewRow["NumServe"] = 0;
                            NewRow["AllowDecimal"] = bProductAllowDecimal;
                            fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Add(NewRow);
                        }

                        // The header row shares the Item. It is told apart by SItem 0, PN 0 and
                        // the set's PSN, and holds the set quantity with unit ratio 1 and no
                        // decimals.
                        NewRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].NewRow();
                        NewRow["Type"] = 1;
                        NewRow["Item"] = FoodOrderItem;
                        NewRow["SItem"] = 0;
                        NewRow["TakeHome"] = false;
                        NewRow["PN"] = 0;
                        NewRow["PSN"] = ProductSetPSN;
                        NewRow["Name"] = ProductSetName;
                        NewRow["ProductColorName"] = "";
                        NewRow["ProductSizeName"] = "";
                        NewRow["Number"] = productnumberinput;
                        NewRow["LUnit"] = ProductSetUnit;
                        NewRow["NumSPerLUnit"] = 1;
                        NewRow["Comment"] = "";
                        NewRow["NumServe"] = 0;
                        NewRow["AllowDecimal"] = false;
                        fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Add(NewRow);

                        //Add Into ProductDataSet for show in List
                        NewRow = fPFoodOrder.ProductDataSet.Tables["Product"].NewRow();
                        NewRow["Type"] = 1;
                        NewRow["Item"] = FoodOrderItem;
                        NewRow["Serve"] = false;
                        NewRow["TakeHome"] = false;
                        NewRow["PN"] = 0;
                        NewRow["PSN"] = ProductSetPSN;
                        NewRow["Name"] = ProductSetName;
                        NewRow["ProductColorName"] = "";
                        NewRow["ProductSizeName"] = "";
                        NewRow["Number"] = productnumberinput;
                        NewRow["LUnit"] = ProductSetUnit;
                        NewRow["NumSPerLUnit"] = 1;
                        NewRow["Comment"] = "";
                        NewRow["NumServe"] = 0;
                        NewRow["AllowDecimal"] = false;
                        NewRow["PrinterID"] = ProductSetPrinterID;
                        fPFoodOrder.ProductDataSet.Tables["Product"].Rows.Add(NewRow);

                        //Update Number of Item
                        fPFoodOrder.dtGProduct.Row = fPFoodOrder.dtGProduct.RowCount - 1;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                        fPFoodOrder.lbNumberItems.Text = fPFoodOrder.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                    }
                    // Totals are updated after either branch. The quantity then resets to 1 and
                    // the box is cleared, as in AddBarcode.
                    fPFoodOrder.CalculateTotalUnit();

                    //Set Default Number for AutoInput
                    decimal default_number = 1;
                    lbNumber.Text = default_number.ToString();

                    //Special Clear tbAutoInput
                    tbAutoInput.Text = "";
                    bSucessAnalyze = false;
                    ErrorMessage = "";
                }
            }

            MyConnection.Close();
            return (bSucessAnalyze);
        }

        /// <summary>
        /// Matches the input against Product.ProductCode, with no fallback table. It then applies
        /// the same checks, merge rule and row layout as AddBarcode, and uses the same return
        /// convention: true for no match, false for handled or failed.
        /// </summary>
        private bool AddProductCode(out string ErrorMessage)
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = MyConnection.CreateCommand();
            SqlDataReader myReader;

            //Variables from SQL Table Product
            DateTime ProductDate = DateTime.Now;
            long ProductPN = 0;
            decimal ProductNumSPerLUnit = 1;
            int FoodOrderItem = 1;
            decimal FoodOrderActualNumBefore = 0;

            string ProductName = "";
            string ProductLUnit = "";
            string ProductSUnit = "";

            bool FoundRecord = false;

            DataRow[] foundRow = null;
            DataRow NewRow = null;

            bool bProductAllowDecimal = false;

            bool bSucessAnalyze = true;
            decimal productnumberinput = Convert.ToDecimal(lbNumber.Text);
            string ProductColorName = "";
            string ProductSizeName = "";
            int i;
            long PrinterID = 0;

            ErrorMessage = "";
            MyConnection.Open();
            // Next item number, from the highest Item plus one, as in the other add methods.
            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("", "Item DESC");
            FoodOrderItem = 1;
            if (foundRow.Length != 0)
            {
                FoodOrderItem = 1 + Convert.ToInt32(foundRow[0]["Item"]);
            }

            // Parameterized like the barcode query, but compared with the ProductCode column.
            myCommand.Parameters.AddWithValue("@ProductCode", tbAutoInput.Text);
            myCommand.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',RTRIM(Product.SUnit) AS 'SUnit',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal',Product.PrinterID FROM Product LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE ProductCode=@ProductCode";
            myReader = myCommand.ExecuteReader();
            if (myReader.Read())
            {
                i = myReader.GetOrdinal("PN");
                ProductPN = myReader.GetInt32(i);
                i = myReader.GetOrdinal("Name");
                ProductName = myReader.GetString(i).TrimEnd();
                i = myReader.GetOrdinal("ProductColorName");
                if (!myReader.IsDBNull(i))
                {
                    ProductColorName = myReader.GetString(i).TrimEnd();
                }
                else
                {
                    ProductColorName = "";
                }
                i = myReader.GetOrdinal("ProductSizeName");
                if (!myReader.IsDBNull(i))
                {
                    ProductSizeName = myReader.GetString(i).TrimEnd();
                }
                else
                {
                    ProductSizeName = "";
                }
                i = myReader.GetOrdinal("SUnit");
                ProductSUnit = myReader.GetString(i).TrimEnd();
                ProductLUnit = ProductSUnit;
                i = myReader.GetOrdinal("AllowDecimal");
                // AllowDecimal is cast to BIT in the query, so GetBoolean can read it.
                bProductAllowDecimal = myReader.GetBoolean(i);
                i = myReader.GetOrdinal("PrinterID");
                if (!myReader.IsDBNull(i))
                {
                    PrinterID = myReader.GetInt32(i);
                }
                else
                {
                    PrinterID = 0;
                }
                FoundRecord = true;
            }
            myReader.Close();

            // With no product code match, true is returned and AutoInput shows the "not found"
            // message.
            if (FoundRecord == false)
            {
                bSucessAnalyze = true;
                ErrorMessage = "";
            }
            else
            {
                if (bSucessAnalyze == true)
                {
                    if (bProductAllowDecimal == false)
                    {
                        // Same quantity rule as AddBarcode, but with the AddProductCodeError1
                        // texts.
                        if (myClass.IsInteger(productnumberinput) == false)
                        {
                            bSucessAnalyze = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_1", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError1_4", out m_strFormLangObjectText4, out m_fFormLangFont);
                            ErrorMessage = m_strFormLangObjectText + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductName + "\n" + m_strFormLangObjectText3 + " = " + productnumberinput.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + m_strFormLangObjectText4;
                        }
                    }

                    if (bSucessAnalyze == true)
                    {
                        //Check Allow Decimal
                        if (bProductAllowDecimal == true)// ถ้า สถานะของ PN ที่ค้นพบ ให้ ใช้ค่าทศนิยม
                        {
                            // Blocks the add when the order already holds this PN under the
                            // opposite decimal flag.
                            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + ProductPN.ToString() + " AND AllowDecimal = false"); // ถ้าใน FoodOrder มี PN ที่ค้นพบ แต่รายการนั้นไม่เป็นทศนิยม
                        }
                        else
                        {
                            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("PN = " + ProductPN.ToString() + " AND AllowDecimal = true"); // ถ้าใน FoodOrder มี PN ที่ค้นพบ แต่รายการนั้นเป็นทศนิยม
                        }
                        if (foundRow.Length != 0)
                        {
                            bSucessAnalyze = false;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError2_1", out m_strFormLangObjectText, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError2_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError2_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                            ErrorMessage = m_strFormLangObjectText + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductName + "\n" + m_strFormLangObjectText3;
                        }
                    }

                    if (bSucessAnalyze == true)
                    {
                        //Check Whole Number
                        if (bProductAllowDecimal == false) // ถ้า สถานะของ PN ที่ค้นพบ ไม่ให้ ใช้ค่าทศนิยม
                        {
                            if (myClass.IsInteger(ProductNumSPerLUnit) == false) // แต่ตัวเลขแปลง รหัสแท่ง เป็นทศนิยม
                            {
                                bSucessAnalyze = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_1", out m_strFormLangObjectText, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_2", out m_strFormLangObjectText2, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_3", out m_strFormLangObjectText3, out m_fFormLangFont);
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "AddProductCodeError3_4", out m_strFormLangObjectText3, out m_fFormLangFont);
                                ErrorMessage = m_strFormLangObjectText + " = " + ProductPN.ToString() + "\n" + m_strFormLangObjectText2 + " = " + ProductName + "\n" + m_strFormLangObjectText3 + " " + ProductLUnit + " = " + ProductNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " " + ProductSUnit + "\n" + m_strFormLangObjectText4;
                            }
                        }
                    }

                    if (bSucessAnalyze == true)
                    {
                        FoodOrderActualNumBefore = 0;
                        //Continue Scaning Same Product no add amount
                        if (FoodOrderItem > 1)
                        {
                            // Same merge rule as for barcodes: the last grid row must have the
                            // same PN and unit, an empty comment, and not be take-home.
                            if (
                                Convert.ToInt32(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["PN"].Value) == ProductPN 
                                && Convert.ToString(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["LUnit"].Value).TrimEnd() == ProductLUnit 
                                && Convert.ToString(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["Comment"].Value).TrimEnd() == "" 
                                && Convert.ToBoolean(fPFoodOrder.dtGProduct.GetRow(FoodOrderItem - 2).Cells["TakeHome"].Value) == false
                               )
                            {
                                FoodOrderActualNumBefore = FoodOrderItem - 1;
                            }
                        }

                        if (FoodOrderActualNumBefore > 0)
                        {
                            // Adds lbNumber to the previous line's Number in both tables. For
                            // example, 4 plus 1 gives 5.
                            foundRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Select("Item=" + FoodOrderActualNumBefore.ToString());
                            if (foundRow.Length != 0)
                            {
                                productnumberinput = Convert.ToDecimal(foundRow[0]["Number"]);
                                productnumberinput = productnumberinput + Convert.ToDecimal(lbNumber.Text);
                                foundRow[0]["Number"] = productnumberinput;

                                foundRow = fPFoodOrder.ProductDataSet.Tables["Product"].Select("Item=" + FoodOrderActualNumBefore.ToString());
                                if (foundRow.Length != 0)
                                {
                                    foundRow[0]["Number"] = productnumberinput;
                                }
                                else
                                {
                                    bSucessAnalyze = false;
                                    ErrorMessage = "Error Missing Item = " + FoodOrderActualNumBefore.ToString() + " In ProductDataSet";
                                }
                            }
                            else
                            {
                                bSucessAnalyze = false;
                                ErrorMessage = "Error Missing Item = " + FoodOrderActualNumBefore.ToString() + " In TableFoodOrderDataSet";
                            }
                        }
                        else
                        {
                            // New single-product line, laid out exactly as in AddBarcode.
                            NewRow = fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].NewRow();
                            NewRow["Type"] = 0;
                            NewRow["Item"] = FoodOrderItem;
                            NewRow["SItem"] = 0;
                            NewRow["TakeHome"] = false;
                            NewRow["PN"] = ProductPN;
                            NewRow["PSN"] = 0;
                            NewRow["LineText"] = "";
                            NewRow["Name"] = ProductName;
                            NewRow["ProductColorName"] = ProductColorName;
                            NewRow["ProductSizeName"] = ProductSizeName;
                            NewRow["Number"] = productnumberinput;
                            NewRow["LUnit"] = ProductLUnit;
                            NewRow["NumSPerLUnit"] = ProductNumSPerLUnit;
                            NewRow["Comment"] = "";
                            NewRow["NumServe"] = 0;
                            NewRow["AllowDecimal"] = bProductAllowDecimal;
                            fPFoodOrder.TableFoodOrderDataSet.Tables["TableFoodOrder"].Rows.Add(NewRow);

                            //Add Into ProductDataSet for show in List
                            NewRow = fPFoodOrder.ProductDataSet.Tables["Product"].NewRow();
                            NewRow["Type"] = 0;
                            NewRow["Item"] = FoodOrderItem;
                            NewRow["Serve"] = false;
                            NewRow["TakeHome"] = false;
                            NewRow["PN"] = ProductPN;
                            NewRow["PSN"] = 0;
                            NewRow["Name"] = ProductName;
                            NewRow["ProductColorName"] = ProductColorName;
                            NewRow["ProductSizeName"] = ProductSizeName;
                            NewRow["Number"] = productnumberinput;
                            NewRow["LUnit"] = ProductLUnit;
                            NewRow["NumSPerLUnit"] = ProductNumSPerLUnit;
                            NewRow["Comment"] = "";
                            NewRow["NumServe"] = 0;
                            NewRow["AllowDecimal"] = bProductAllowDecimal;
                            NewRow["PrinterID"] = PrinterID;
                            fPFoodOrder.ProductDataSet.Tables["Product"].Rows.Add(NewRow);

                            //Update Number of Item
                            fPFoodOrder.dtGProduct.Row = fPFoodOrder.dtGProduct.RowCount - 1;
                            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                            fPFoodOrder.lbNumberItems.Text = fPFoodOrder.dtGProduct.RowCount.ToString() + " " + m_strFormLangObjectText;
                        }
                        // Recalculates totals, resets the quantity to 1 and clears the box before
                        // reporting the input as handled.
                        fPFoodOrder.CalculateTotalUnit();

                        //Set Default Number for AutoInput
                        decimal default_number = 1;
                        lbNumber.Text = default_number.ToString();

                        //Special Clear tbAutoInput
                        tbAutoInput.Text = "";
                        bSucessAnalyze = false;
                        ErrorMessage = "";
                    }
                }
            }

            MyConnection.Close();
            return (bSucessAnalyze);
        }

        /// <summary>
        /// Frees the designer components, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form has a fixed size, because its minimum and maximum are equal,
        /// opens centred and is kept out of the taskbar. lbNumber starts as "1", which every add
        /// path parses, and tbAutoInput is wired to its Enter, KeyPress and Leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbNumber = new System.Windows.Forms.Label();
            this.btNumber = new System.Windows.Forms.Button();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            this.lbAutoInput = new System.Windows.Forms.Label();
            this.lbDetail = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbNumber
            // 
            this.lbNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumber.BackColor = System.Drawing.Color.Violet;
            this.lbNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumber.Location = new System.Drawing.Point(542, 36);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(77, 62);
            this.lbNumber.TabIndex = 3;
            this.lbNumber.Text = "1";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btNumber
            // 
            this.btNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNumber.BackColor = System.Drawing.Color.Transparent;
            this.btNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btNumber.Location = new System.Drawing.Point(449, 35);
            this.btNumber.Name = "btNumber";
            this.btNumber.Size = new System.Drawing.Size(87, 64);
            this.btNumber.TabIndex = 2;
            this.btNumber.Text = "X (จำนวน)";
            this.btNumber.UseVisualStyleBackColor = false;
            this.btNumber.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAutoInput.BackColor = System.Drawing.SystemColors.Window;
            this.tbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAutoInput.ForeColor = System.Drawing.Color.Blue;
            this.tbAutoInput.Location = new System.Drawing.Point(12, 36);
            this.tbAutoInput.MaxLength = 30;
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.Size = new System.Drawing.Size(431, 62);
            this.tbAutoInput.TabIndex = 1;
            this.tbAutoInput.Leave += new System.EventHandler(this.tbAutoInput_Leave);
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            this.tbAutoInput.Enter += new System.EventHandler(this.tbAutoInput_Enter);
            // 
            // lbAutoInput
            // 
            this.lbAutoInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAutoInput.BackColor = System.Drawing.Color.Transparent;
            this.lbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoInput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbAutoInput.Location = new System.Drawing.Point(12, 9);
            this.lbAutoInput.Name = "lbAutoInput";
            this.lbAutoInput.Size = new System.Drawing.Size(431, 24);
            this.lbAutoInput.TabIndex = 0;
            this.lbAutoInput.Text = "&Auto Input (ช่องสำหรับป้อนข้อมูลสินค้าแบบอัตโนมัติ)";
            this.lbAutoInput.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbDetail
            // 
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDetail.Location = new System.Drawing.Point(12, 113);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(431, 102);
            this.lbDetail.TabIndex = 4;
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(449, 155);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(170, 60);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Close";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // fFoodOrderAutoInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.ClientSize = new System.Drawing.Size(631, 224);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.lbAutoInput);
            this.Controls.Add(this.tbAutoInput);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.btNumber);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(647, 262);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(647, 262);
            this.Name = "fFoodOrderAutoInput";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Food Order Auto Input";
            this.Load += new System.EventHandler(this.fFoodOrderAutoInput_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
