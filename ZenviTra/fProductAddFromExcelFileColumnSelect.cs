/*
 * Modal dialog that asks for a target column plus the text to insert into, delete from, or replace
 * in that column, chosen by m_iMode (0, 1 or 2). The caller sets myClass, m_iMode and m_iMaxColumn
 * after construction and before showing, because all setup runs in the Load handler. Load first
 * builds a default language table from the control texts and built-in strings, snapshots it, then
 * overlays a saved language file if one loads. It then refreshes titles, labels and combo items
 * from that table. btOKClick validates the inputs and sets DialogResult.OK, and the chosen values
 * stay in the public combo and text box fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fProductAddFromExcelFileColumnSelect : Form
    {
        /// <summary>
        /// Must be assigned before Load; every language lookup and the key filter in the text boxes
        /// go through it, so a null here throws on the first call in Load.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// 0 is insert, 1 is delete and 2 is change; any other value skips every mode branch, so
        /// the optional controls stay hidden and no title or mode label lookup runs.
        /// </summary>
        public int m_iMode = 0;
        /// <summary>
        /// Number of "Column n" entries offered; zero or a negative value leaves cbColumn empty, so
        /// OK can never pass the column check.
        /// </summary>
        public int m_iMaxColumn = 0;
        // Form language
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot of FormLangDataSet taken at the end of LoadDefaultFormLang, before the language
        /// file is applied, and handed to the editor as the defaults.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Names of controls left out of the automatic control-to-table scan, because their text
        /// depends on the mode and comes from the tMode keys instead.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// Passed both to LoadFormLangDataSetFromFile and to the language editor, so both use the
        /// same file.
        /// </summary>
        public string m_strFormLangFileName = "fProductAddFromExcelFileColumnSelect.dat";
        /// <summary>
        /// Scratch out value for every GetObjectFromFormLangDataSet call; each lookup overwrites
        /// it, so it is only meaningful right after a call.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public Font m_fFormLangFont = null;
        // End form language
        private Label lbColumnSelect;
        /// <summary>
        /// Item index i stands for column i + 1, because the list is filled starting at "Column 1".
        /// </summary>
        public ComboBox cbColumn;
        private Label lbText1;
        public TextBox tbText1;
        /// <summary>
        /// Holds exactly two items after InitDataInComboBox, in the order tcbInsertTypeValue1,
        /// tcbInsertTypeValue2; Load selects index 0.
        /// </summary>
        public ComboBox cbInsertType;
        private Label lbInsertType;
        /// <summary>
        /// Holds exactly two items, tcbEffectRowValue1 then tcbEffectRowValue2; Load selects index
        /// 0, so it never starts unselected.
        /// </summary>
        public ComboBox cbEffectRow;
        private Label lbEffectRow;
        private Label lbExample1;
        private GroupBox gbExample;
        private Button btCancel;
        private Button btOK;
        /// <summary>
        /// Replacement text used only in mode 2; btOKClick checks it for emptiness only in that
        /// mode.
        /// </summary>
        public TextBox tbText2;
        private Label lbText2;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null unless set elsewhere, and
        /// Dispose then skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; language and mode setup wait for Load so the caller can fill
        /// the public fields in between.
        /// </summary>
        public fProductAddFromExcelFileColumnSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: the language table must be filled before InitDataInComboBox and
        /// RefreshLangByMode read it, the combo items must exist before SelectedIndex is set, and
        /// the file is loaded last so saved texts override the defaults.
        /// </summary>
        private void fProductAddFromExcelFileColumnSelect_Load(object sender, EventArgs e)
        {
            // Init form language
            InitFormLanguage();
            // End Init form language

            // Load column
            for (int i = 1; i <= m_iMaxColumn; i++)
                cbColumn.Items.Add("Column " + i.ToString());

            // Both combos are still empty here, so the index saved and restored inside is -1; the
            // next two lines then pick the first entries.
            InitDataInComboBox();
            cbEffectRow.SelectedIndex = 0;
            cbInsertType.SelectedIndex = 0;

            // Applies the default mode labels; LoadFormLangFromFile below may replace them with
            // saved text.
            RefreshLangByMode();
            // Load control text
            if (m_iMode == 0) // Insert
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextInsertText",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                lbEffectRow.Visible = true;
                cbEffectRow.Visible = true;
                lbText1.Visible = true;
                tbText1.Visible = true;
                lbInsertType.Visible = true;
                cbInsertType.Visible = true;
                gbExample.Visible = true;
            }
            else if (m_iMode == 1) // delete
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextDeleteText",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                lbEffectRow.Visible = true;
                cbEffectRow.Visible = true;
                lbText1.Visible = true;
                tbText1.Visible = true;
                gbExample.Visible = true;
            }
            else if (m_iMode == 2) // change
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextChangeText",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                lbEffectRow.Visible = true;
                cbEffectRow.Visible = true;
                lbText1.Visible = true;
                tbText1.Visible = true;
                lbText2.Visible = true;
                tbText2.Visible = true;
                gbExample.Visible = true;
            }

            // If the file fails to load the method does nothing, so the defaults applied above
            // remain.
            LoadFormLangFromFile();
        }

        /// <summary>
        /// Escape is tested on msg.WParam, the key-down virtual-key code without modifier bits, so
        /// Escape closes the dialog whatever modifiers are held; closing a modal form this way
        /// yields DialogResult.Cancel.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt)) // Ctrl + Shift + Alt + L
            {
                EditFormLanguage();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Hands both tables to myClass, then fills them with defaults; it must run before any
        /// lookup in this form.
        /// </summary>
        public void InitFormLanguage()
        {                        
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }

        /// <summary>
        /// Texts are reapplied only when the load reports success.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }          
        }

        /// <summary>
        /// The four labels are registered as exceptions before the control scan, so their designer
        /// text never enters the table. Then control texts are collected, and the form titles,
        /// per-mode label texts, combo values and error messages are inserted or updated. Finally
        /// the result is snapshotted as the defaults.
        /// </summary>
        public void LoadDefaultFormLang()
        {
            myClass.InsertFormLangExceptControlToDataSet("lbColumnSelect", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbEffectRow", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbText1", FormLangExceptControlDataSet);
            myClass.InsertFormLangExceptControlToDataSet("lbExample1", FormLangExceptControlDataSet);
            
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            // One title entry for each of the three modes; Load and RefreshFormLanguage choose one
            // of them by m_iMode.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextInsertText", "Add Text to Column (แทรกข้อความใน Column)",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextDeleteText", "Delete Text in Column (ลบข้อความใน Column)", 
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextChangeText", "Change Text in Column (เปลี่ยนข้อความใน Column)",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Keys follow "tMode" + mode number + control name; RefreshLangByMode reads these
            // literal keys, so renaming one side requires renaming the other.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbColumnSelect", "เลือก Column ที่ต้องการแทรกข้อความ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbEffectRow", "รายการที่ต้องการแทรก", 
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbText1", "ข้อความที่ต้องการแทรก",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbExample1", "ข้อความก่อนแทรก = บะหมี่กึ่งสำเร็จรูป\nข้อความที่ต้องการแทรก = รสต้มยำกุ้ง\nวิธีการแทรก = ท้ายข้อความ\nหลังจากแทรกข้อความแล้ว = บะหมี่กึ่งสำเร็จรูป รสต้มยำกุ้ง",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbColumnSelect", "เลือก Column ที่ต้องการลบข้อความ", 
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbEffectRow", "รายการที่ต้องการลบ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbText1", "ข้อความที่ต้องการลบ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbExample1", "ข้อความก่อนลบ = เสื้อยืดสีดำลายจุดคอกลม\nข้อความที่ต้องการลบ = ลายจุด\nหลังจากลบข้อความแล้ว = เสื้อยืดสีดำคอกลม",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbColumnSelect", "เลือก Column ที่ต้องการเปลี่ยนข้อความ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbEffectRow", "รายการที่ต้องการเปลี่ยน",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbText1", "ข้อความที่ต้องการเปลี่ยน",            
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbExample1", "ข้อความก่อนเปลี่ยน = เสื้อยืดสีดำลายจุดคอกลม\nข้อความที่ต้องการเปลี่ยน = จุด\nเปลี่ยนให้เป็น = ดอกไม้\nหลังจากลบข้อความแล้ว = เสื้อยืดสีดำลายดอกไม้คอกลม",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            
            // Item texts for the two combos; their order fixes which index each value gets.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbEffectRowValue1", "เฉพาะรายการที่เลือก",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbEffectRowValue2", "ทุกรายการในตาราง",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbInsertTypeValue1", "แทรกหน้าข้อความ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbInsertTypeValue2", "ต่อท้ายข้อความ",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Error messages used by btOKClick: 1 for no column, 2 to 4 for empty first text in
            // insert, delete and change, and 5 for empty replacement text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError1", "กรุณาเลือก Column ก่อนกดปุ่ม OK!", 
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError2", "กรุณาป้อนข้อความที่ต้องการแทรก ก่อนกดปุ่ม OK!", 
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError3", "กรุณาป้อนข้อความที่ต้องการลบ ก่อนกดปุ่ม OK!",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError4", "กรุณาป้อนข้อความที่ต้องการเปลี่ยน ก่อนกดปุ่ม OK!",
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError5", "กรุณาป้อนข้อความที่ต้องการเปลี่ยนให้เป็น ก่อนกดปุ่ม OK!", 
                this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
           
            // DataSet.Copy copies structure and data, so later edits to FormLangDataSet leave
            // these defaults unchanged.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Reapplies the current table to the controls, then the mode title, the combo items and
        /// the mode labels; it runs after a successful file load and after an accepted edit.
        /// </summary>
        public void RefreshFormLanguage()
        {                        
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            if (m_iMode == 0) // Insert
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextInsertText",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (m_iMode == 1) // Delete
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextDeleteText",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }
            else if (m_iMode == 2) // Change
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextChangeText",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;
            }

            // Rebuilds the combo items in the current language while keeping the user's selected
            // indexes.
            InitDataInComboBox();

            RefreshLangByMode();           
        }

        /// <summary>
        /// Opens the language editor modally with the defaults and the file name. On OK the
        /// editor's table replaces this one and all texts are refreshed; any other result leaves
        /// the current texts unchanged.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor vNewForm = new fFormLanguageEditor();
            vNewForm.myClass = myClass;
            vNewForm.FormLangDefaultDataSet = FormLangDefaultDataSet;
            vNewForm.m_strFormLangFileName = m_strFormLangFileName;
            vNewForm.lbDetail.Text = this.Name;
            if (vNewForm.ShowDialog() == DialogResult.OK)
            {
                FormLangDataSet.Clear();
                FormLangDataSet = vNewForm.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Clearing Items drops the selection, so each combo's index is saved first and restored
        /// after the two items are re-added. For example, with index 1 selected, a language change
        /// rebuilds both entries and selects index 1 again. Because each combo always ends with two
        /// items, a saved index of -1, 0 or 1 is valid.
        /// </summary>
        private void InitDataInComboBox()
        {
            int iCurIndex = 0;
            //-------------------------------------------------
            iCurIndex = cbEffectRow.SelectedIndex;
            cbEffectRow.Items.Clear();
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbEffectRowValue1",
                out m_strFormLangObjectText, out m_fFormLangFont);
            cbEffectRow.Items.Add(m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbEffectRowValue2",
                out m_strFormLangObjectText, out m_fFormLangFont);
            cbEffectRow.Items.Add(m_strFormLangObjectText);
            cbEffectRow.SelectedIndex = iCurIndex;
            //-------------------------------------------------
            iCurIndex = cbInsertType.SelectedIndex;
            cbInsertType.Items.Clear();
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbInsertTypeValue1",
                out m_strFormLangObjectText, out m_fFormLangFont);
            cbInsertType.Items.Add(m_strFormLangObjectText);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tcbInsertTypeValue2",
                out m_strFormLangObjectText, out m_fFormLangFont);
            cbInsertType.Items.Add(m_strFormLangObjectText);
            cbInsertType.SelectedIndex = iCurIndex;
        }

        /// <summary>
        /// Sets the four mode-dependent labels from the tMode keys for the current mode; other
        /// modes leave them as they are.
        /// </summary>
        private void RefreshLangByMode()
        {
            if (m_iMode == 0) // Insert
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbColumnSelect",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbColumnSelect.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbEffectRow",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbEffectRow.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbText1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbText1.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode0lbExample1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbExample1.Text = m_strFormLangObjectText;
            }
            else if (m_iMode == 1) // Delete
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbColumnSelect",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbColumnSelect.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbEffectRow",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbEffectRow.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbText1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbText1.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode1lbExample1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbExample1.Text = m_strFormLangObjectText;
            }
            else if (m_iMode == 2) // Change
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbColumnSelect",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbColumnSelect.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbEffectRow",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbEffectRow.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbText1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbText1.Text = m_strFormLangObjectText;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tMode2lbExample1",
                    out m_strFormLangObjectText, out m_fFormLangFont);
                lbExample1.Text = m_strFormLangObjectText;
            }
        }
       
        /// <summary>
        /// Trims both boxes in place, so the caller reads the trimmed values: "  abc " becomes
        /// "abc", and whitespace-only input becomes "" and fails validation.
        /// </summary>
        private void MakeTrueValue()
        {
            tbText1.Text = tbText1.Text.Trim();
            tbText2.Text = tbText2.Text.Trim();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// Checks run in a fixed order, each guarded by bCanSave, so only the first failure is
        /// reported and receives focus. On failure an error box is shown and the dialog stays open;
        /// on success DialogResult.OK closes it.
        /// </summary>
        private void btOKClick()
        {
            bool bCanSave = true;
            string strErrorMessage = "";
            MakeTrueValue();

            if (bCanSave)
            {
                // SelectedIndex is -1 when no column has been picked.
                if (cbColumn.SelectedIndex < 0)
                {
                    bCanSave = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError1",
                        out m_strFormLangObjectText, out m_fFormLangFont);
                    strErrorMessage = m_strFormLangObjectText;
                    cbColumn.Focus();
                }
            }

            if (bCanSave)
            {
                // The first text is required in every mode, and the message is chosen by mode.
                if (tbText1.Text == "")
                {
                    bCanSave = false;
                    if (m_iMode == 0) // Insert
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError2",
                            out m_strFormLangObjectText, out m_fFormLangFont);
                        strErrorMessage = m_strFormLangObjectText;
                    }
                    else if (m_iMode == 1) // Delete
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError3",
                            out m_strFormLangObjectText, out m_fFormLangFont);
                        strErrorMessage = m_strFormLangObjectText;
                    }
                    else if (m_iMode == 2) // Change
                    {
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError4",
                            out m_strFormLangObjectText, out m_fFormLangFont);
                        strErrorMessage = m_strFormLangObjectText;
                    }
                    tbText1.Focus();
                }
            }

            if (bCanSave)
            {
                // Checked only in change mode; in insert and delete mode an empty second box is
                // accepted.
                if (tbText2.Text == "")
                {
                    if (m_iMode == 2) // Change
                    {
                        bCanSave = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError5",
                            out m_strFormLangObjectText, out m_fFormLangFont);
                        strErrorMessage = m_strFormLangObjectText;
                        tbText2.Focus();
                    }
                }
            }

            if (!bCanSave)
            {
                MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and returns this
                // value.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Character 13 is Enter; Enter moves focus along the chain cbColumn, cbEffectRow, tbText1,
        /// then tbText2 or cbInsertType when visible, and back to cbColumn.
        /// </summary>
        private void cbColumn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == System.Convert.ToChar(13))
            {
                cbEffectRow.Focus();
            }
        }

        private void cbEffectRow_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == System.Convert.ToChar(13))
            {
                tbText1.Focus();
            }
        }
        
        /// <summary>
        /// Selecting everything on entry lets new typing replace the old text.
        /// </summary>
        private void tbText1_Enter(object sender, EventArgs e)
        {
            tbText1.SelectAll();
        }

        private void tbText1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters rejected by CheckString are marked handled and are not inserted; the
            // Enter check below still runs either way.
            if (!myClass.CheckString(e.KeyChar))
                e.Handled = true;

            if (e.KeyChar == System.Convert.ToChar(13))
            {
                // Visibility reflects the mode: change goes to tbText2, insert to cbInsertType,
                // and delete back to cbColumn.
                if (tbText2.Visible)
                    tbText2.Focus();
                else if (cbInsertType.Visible)
                    cbInsertType.Focus();
                else
                    cbColumn.Focus();
            }            
        }

        private void tbText2_Enter(object sender, EventArgs e)
        {
            tbText2.SelectAll();
        }

        /// <summary>
        /// Same character filter as tbText1; Enter skips to the insert-type combo only if it is
        /// visible, otherwise it wraps to cbColumn.
        /// </summary>
        private void tbText2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
                e.Handled = true;

            if (e.KeyChar == System.Convert.ToChar(13))
            {
                if (cbInsertType.Visible)
                    cbInsertType.Focus();
                else
                    cbColumn.Focus();
            }            
        }

        /// <summary>
        /// Closes the Enter-key focus loop back to the first field.
        /// </summary>
        private void cbInsertType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == System.Convert.ToChar(13))
            {
                cbColumn.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its
        /// controls.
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
        /// All mode-specific controls start hidden, and Load shows the ones for the current mode.
        /// Minimum and maximum size are equal, so the dialog cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbColumnSelect = new System.Windows.Forms.Label();
            this.cbColumn = new System.Windows.Forms.ComboBox();
            this.lbText1 = new System.Windows.Forms.Label();
            this.tbText1 = new System.Windows.Forms.TextBox();
            this.cbInsertType = new System.Windows.Forms.ComboBox();
            this.lbInsertType = new System.Windows.Forms.Label();
            this.cbEffectRow = new System.Windows.Forms.ComboBox();
            this.lbEffectRow = new System.Windows.Forms.Label();
            this.lbExample1 = new System.Windows.Forms.Label();
            this.gbExample = new System.Windows.Forms.GroupBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.tbText2 = new System.Windows.Forms.TextBox();
            this.lbText2 = new System.Windows.Forms.Label();
            this.gbExample.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbColumnSelect
            // 
            this.lbColumnSelect.BackColor = System.Drawing.Color.Transparent;
            this.lbColumnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbColumnSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbColumnSelect.Location = new System.Drawing.Point(12, 9);
            this.lbColumnSelect.Name = "lbColumnSelect";
            this.lbColumnSelect.Size = new System.Drawing.Size(221, 23);
            this.lbColumnSelect.TabIndex = 0;
            this.lbColumnSelect.Text = "เลือก Column ที่ต้องการแทรกข้อความ";
            this.lbColumnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbColumn
            // 
            this.cbColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColumn.DropDownWidth = 104;
            this.cbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbColumn.ForeColor = System.Drawing.Color.Brown;
            this.cbColumn.Location = new System.Drawing.Point(239, 8);
            this.cbColumn.MaxDropDownItems = 10;
            this.cbColumn.MaxLength = 9;
            this.cbColumn.Name = "cbColumn";
            this.cbColumn.Size = new System.Drawing.Size(104, 24);
            this.cbColumn.TabIndex = 1;
            this.cbColumn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbColumn_KeyPress);
            // 
            // lbText1
            // 
            this.lbText1.BackColor = System.Drawing.Color.Transparent;
            this.lbText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbText1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbText1.Location = new System.Drawing.Point(12, 68);
            this.lbText1.Name = "lbText1";
            this.lbText1.Size = new System.Drawing.Size(221, 23);
            this.lbText1.TabIndex = 4;
            this.lbText1.Text = "ข้อความที่ต้องการแทรก";
            this.lbText1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbText1.Visible = false;
            // 
            // tbText1
            // 
            this.tbText1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbText1.ForeColor = System.Drawing.Color.Blue;
            this.tbText1.Location = new System.Drawing.Point(239, 68);
            this.tbText1.MaxLength = 99;
            this.tbText1.Name = "tbText1";
            this.tbText1.Size = new System.Drawing.Size(150, 22);
            this.tbText1.TabIndex = 5;
            this.tbText1.Visible = false;
            this.tbText1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbText1_KeyPress);
            this.tbText1.Enter += new System.EventHandler(this.tbText1_Enter);
            // 
            // cbInsertType
            // 
            this.cbInsertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsertType.DropDownWidth = 104;
            this.cbInsertType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbInsertType.ForeColor = System.Drawing.Color.Brown;
            this.cbInsertType.Location = new System.Drawing.Point(239, 96);
            this.cbInsertType.MaxDropDownItems = 10;
            this.cbInsertType.MaxLength = 9;
            this.cbInsertType.Name = "cbInsertType";
            this.cbInsertType.Size = new System.Drawing.Size(150, 24);
            this.cbInsertType.TabIndex = 9;
            this.cbInsertType.Visible = false;
            this.cbInsertType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbInsertType_KeyPress);
            // 
            // lbInsertType
            // 
            this.lbInsertType.BackColor = System.Drawing.Color.Transparent;
            this.lbInsertType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbInsertType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbInsertType.Location = new System.Drawing.Point(12, 97);
            this.lbInsertType.Name = "lbInsertType";
            this.lbInsertType.Size = new System.Drawing.Size(221, 23);
            this.lbInsertType.TabIndex = 8;
            this.lbInsertType.Text = "วิธีการแทรกข้อความ";
            this.lbInsertType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbInsertType.Visible = false;
            // 
            // cbEffectRow
            // 
            this.cbEffectRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEffectRow.DropDownWidth = 104;
            this.cbEffectRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEffectRow.ForeColor = System.Drawing.Color.Brown;
            this.cbEffectRow.Location = new System.Drawing.Point(239, 38);
            this.cbEffectRow.MaxDropDownItems = 10;
            this.cbEffectRow.MaxLength = 9;
            this.cbEffectRow.Name = "cbEffectRow";
            this.cbEffectRow.Size = new System.Drawing.Size(150, 24);
            this.cbEffectRow.TabIndex = 3;
            this.cbEffectRow.Visible = false;
            this.cbEffectRow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbEffectRow_KeyPress);
            // 
            // lbEffectRow
            // 
            this.lbEffectRow.BackColor = System.Drawing.Color.Transparent;
            this.lbEffectRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEffectRow.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbEffectRow.Location = new System.Drawing.Point(12, 39);
            this.lbEffectRow.Name = "lbEffectRow";
            this.lbEffectRow.Size = new System.Drawing.Size(221, 23);
            this.lbEffectRow.TabIndex = 2;
            this.lbEffectRow.Text = "รายการที่ต้องการแทรก";
            this.lbEffectRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEffectRow.Visible = false;
            // 
            // lbExample1
            // 
            this.lbExample1.BackColor = System.Drawing.Color.Transparent;
            this.lbExample1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExample1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbExample1.Location = new System.Drawing.Point(44, 23);
            this.lbExample1.Name = "lbExample1";
            this.lbExample1.Size = new System.Drawing.Size(386, 90);
            this.lbExample1.TabIndex = 0;
            this.lbExample1.Text = "ข้อความตัวอย่าง";
            // 
            // gbExample
            // 
            this.gbExample.Controls.Add(this.lbExample1);
            this.gbExample.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbExample.Location = new System.Drawing.Point(15, 132);
            this.gbExample.Name = "gbExample";
            this.gbExample.Size = new System.Drawing.Size(466, 124);
            this.gbExample.TabIndex = 10;
            this.gbExample.TabStop = false;
            this.gbExample.Text = "Example (ตัวอย่าง) ";
            this.gbExample.Visible = false;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(519, 224);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(118, 32);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(519, 186);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(118, 32);
            this.btOK.TabIndex = 11;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // tbText2
            // 
            this.tbText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbText2.ForeColor = System.Drawing.Color.Blue;
            this.tbText2.Location = new System.Drawing.Point(487, 68);
            this.tbText2.MaxLength = 99;
            this.tbText2.Name = "tbText2";
            this.tbText2.Size = new System.Drawing.Size(150, 22);
            this.tbText2.TabIndex = 7;
            this.tbText2.Visible = false;
            this.tbText2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbText2_KeyPress);
            this.tbText2.Enter += new System.EventHandler(this.tbText2_Enter);
            // 
            // lbText2
            // 
            this.lbText2.BackColor = System.Drawing.Color.Transparent;
            this.lbText2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbText2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbText2.Location = new System.Drawing.Point(395, 68);
            this.lbText2.Name = "lbText2";
            this.lbText2.Size = new System.Drawing.Size(86, 23);
            this.lbText2.TabIndex = 6;
            this.lbText2.Text = "เปลี่ยนให้เป็น";
            this.lbText2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbText2.Visible = false;
            // 
            // fProductAddFromExcelFileColumnSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Wheat;
            this.ClientSize = new System.Drawing.Size(653, 267);
            this.Controls.Add(this.tbText2);
            this.Controls.Add(this.lbText2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbEffectRow);
            this.Controls.Add(this.lbEffectRow);
            this.Controls.Add(this.cbInsertType);
            this.Controls.Add(this.lbInsertType);
            this.Controls.Add(this.tbText1);
            this.Controls.Add(this.lbText1);
            this.Controls.Add(this.cbColumn);
            this.Controls.Add(this.lbColumnSelect);
            this.Controls.Add(this.gbExample);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(669, 305);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(669, 305);
            this.Name = "fProductAddFromExcelFileColumnSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Column Select (เลือก Column)";
            this.Load += new System.EventHandler(this.fProductAddFromExcelFileColumnSelect_Load);
            this.gbExample.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
