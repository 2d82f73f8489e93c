/*
 * A dialog that gathers the settings for printing a customer repair receipt: the printer, the
 * paper layout, and the comment and preview options, plus eight comment lines kept in a local text
 * file. On load it reads two defaults and two access rights through myClass, fills the comment
 * boxes from rpcomment.txt, and lists the installed printers with the system default selected. The
 * paper radio buttons keep iPaperSize in step, and that value is public along with several
 * controls. The Edit/Save button switches the comment boxes between read-only and editable.
 * m_bCanClose records unsaved edits so that FormClosing can offer to save them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for fRepairCustomerPrintSelect.
    /// </summary>
    public class fRepairCustomerPrintSelect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before the form loads. Load, every comment KeyPress handler and the
        /// setup and language buttons call through it with no null check.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Layout code: 2 is the 9 x 5.5 inch page (rbPaper2), 3 is the 9 x 11 inch page (rbPaper3)
        /// and 4 is the partial print (rbLong1), as set by Load and the CheckedChanged handlers.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Filled from the REPAIR003 default. Zero preselects rbPaper2 and any other value
        /// preselects rbPaper3, so rbLong1 is never preselected.
        /// </summary>
        public int iRepairCustomerDefaultPrintPaper = 0;
        /// <summary>
        /// Filled from the REPAIR004 default. Only the value 1 ticks cbPrintComment; any other
        /// value leaves it as the designer set it.
        /// </summary>
        public int iRepairCustomerPrintComment = 0;
        /// <summary>
        /// Only passed on to fPrintForm when the paper setup dialog is opened.
        /// </summary>
        public long lLoginONumber = 0;

        /// <summary>
        /// Controls whether btSetupPaper appears when rbLong1 is checked.
        /// </summary>
        private bool m_bCanEditRepairPrintForm = false;
        /// <summary>
        /// When true, Load shows both language editor buttons, which start hidden.
        /// </summary>
        private bool m_bCanEditLanguage = false;
        /// <summary>
        /// False while the comment boxes are editable. FormClosing reads it to decide whether to
        /// ask about saving.
        /// </summary>
        private bool m_bCanClose = true;

        public TextBox tbLine8;
        public CheckBox cbPrintPreview;
        private Label lbLine8;
        public TextBox tbLine7;
        public TextBox tbLine6;
        private GroupBox gbPaperChoose;
        private RadioButton rbPaper3;
        private RadioButton rbPaper2;
        private Label lbSelectPrinter;
        public ComboBox cbPrinter;
        private Button btOK;
        private Label lbLine7;
        private Button btCancel;
        public TextBox tbLine4;
        private Label lbLine4;
        private Label lbLine3;
        public TextBox tbLine2;
        private Label lbLine2;
        public CheckBox cbPrintComment;
        private GroupBox gbCondition;
        private Label lbLine6;
        public TextBox tbLine5;
        private Label lbLine5;
        public TextBox tbLine3;
        private Button btEditSave;
        public TextBox tbLine1;
        private Label lbLine1;
        private Button btSetupPaper;
        private RadioButton rbLong1;
        private Button btEditLangPage9x11;
        private Button btEditLangPage9x55;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fRepairCustomerPrintSelect()
        {
            // Required designer code
            InitializeComponent();
        }

        /// <summary>
        /// The order matters here. The paper choice must be checked before iPaperSize is derived,
        /// and the comment file is read while the boxes are still disabled.
        /// </summary>
        private void RepairPrintSelect_Load(object sender, System.EventArgs e)
        {
            long lAmount = 0;
            decimal cAmount = 0;
            string strValue = "";
            int j;

            // If the property lookup returns false, the field keeps its initial 0, which selects
            // the 9 x 5.5 layout below.
            if (myClass.GetDefaultProperty("REPAIR003", out lAmount, out cAmount, out strValue) == true)
            {    // สถานะ การใช้การพิมพ์หน้าซ่อมเป็น ลูกค้ารับ
                iRepairCustomerDefaultPrintPaper = (int)lAmount;
            }
            if (myClass.GetDefaultProperty("REPAIR004", out lAmount, out cAmount, out strValue) == true)
            {    // สถานะ การพิมพ์หมายเหตุในใบงานซ่อม
                iRepairCustomerPrintComment = (int)lAmount;
            }

            // Security roles walkaround
            m_bCanEditRepairPrintForm = myClass.GetAccessLevelAllow("EditRepairPrintForm");
            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
            if (m_bCanEditLanguage)
            {
                btEditLangPage9x55.Visible = true;
                btEditLangPage9x11.Visible = true;
            }

            // select แบบกระดาษที่จะพิมพ์
            if (iRepairCustomerDefaultPrintPaper == 0)
            {
                rbPaper2.Checked = true;
            }
            else
            {
                rbPaper3.Checked = true;
            }

            // Flag print comment
            if (iRepairCustomerPrintComment == 1)
            {
                cbPrintComment.Checked = true;
            }

            // iPaperSize is derived again from whichever button is checked, so it matches the
            // selection shown on screen at the end of Load.
            if (rbPaper2.Checked == true)
            {
                iPaperSize = 2;
            }
            else if (rbPaper3.Checked == true)
            {
                iPaperSize = 3;
            }
            else if (rbLong1.Checked == true)
            {
                iPaperSize = 4;
            }

            // Read Comment file
            ReadRepairCommentFile();

            // list printer name
            System.Drawing.Printing.PrinterSettings psNowSetting = new System.Drawing.Printing.PrinterSettings();
            // One PrinterSettings object is reused. Setting PrinterName lets IsDefaultPrinter test
            // each name, and j tracks the index of the item just added. For example, with printers
            // A, B (default) and C, j is 1 when B matches, so SelectedIndex becomes 1. If no
            // printer is the default, nothing is selected.
            j = 0;
            foreach (string strValue2 in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(strValue2);
                psNowSetting.PrinterName = strValue2;
                if (psNowSetting.IsDefaultPrinter == true)
                {
                    cbPrinter.SelectedIndex = j;
                }
                j++;
            }

            // The shared flag can only switch preview on here; it never clears the box.
            if (myClass.m_bShowPrintPreviewBeforePrint == true)
            {
                cbPrintPreview.Checked = true;
            }
        }

        /// <summary>
        /// Escape is detected from the message's WParam rather than from keyData. Close still
        /// raises FormClosing, so the unsaved-comment prompt applies to Escape as well. Returning
        /// true stops the key from being processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {    // กดปุ่ม Key อะไรบางอย่างในฟอร์มนี้
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {   // ถ้ากดปุ่ม ESC ให้ ฟอร์มนี้หยุดทำงานทันที (เหมือนกดปุ่ม Cancel)
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Close raises FormClosing, so any unsaved comment edits are offered for saving before the
        /// dialog goes away.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {    // ยกเลิก
            this.Close();
        }

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog closes it, and FormClosing still
        /// runs.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {   // ตัดสินใจ OK ปิดฟอร์มนี้
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Sets code 2 without reading rbPaper2.Checked.
        /// </summary>
        private void rbPaper2_CheckedChanged(object sender, System.EventArgs e)
        {   // เลือกแบบกระดาษเป็น 2
            iPaperSize = 2;
        }

        /// <summary>
        /// Sets code 3 without reading rbPaper3.Checked.
        /// </summary>
        private void rbPaper3_CheckedChanged(object sender, System.EventArgs e)
        {   // เลือกแบบกระดาษเป็น 3
            iPaperSize = 3;
        }

        /// <summary>
        /// Enter moves focus to OK instead of confirming at once, so a second Enter is needed to
        /// press the button.
        /// </summary>
        private void rbPaper2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void rbPaper3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// tbLine1.Enabled serves as the mode flag because all eight boxes are always switched
        /// together. Enabled means the button acts as Save; disabled means it acts as Edit.
        /// </summary>
        private void btEditSave_Click(object sender, System.EventArgs e)
        {
            if (tbLine1.Enabled == true)
            {   // ปิด edit (กำลังเก็บ)
                // The flag is reset before writing and stays true whatever WriteRepairCommentFile
                // reports.
                m_bCanClose = true;
                WriteRepairCommentFile();
                btEditSave.Text = "&Edit (แก้ไข)";
                tbLine1.Enabled = false;
                tbLine2.Enabled = false;
                tbLine3.Enabled = false;
                tbLine4.Enabled = false;
                tbLine5.Enabled = false;
                tbLine6.Enabled = false;
                tbLine7.Enabled = false;
                tbLine8.Enabled = false;
            }
            else
            {   // เปิด edit
                m_bCanClose = false;
                btEditSave.Text = "&Save (บันทึกการแก้ไข)";
                tbLine1.Enabled = true;
                tbLine2.Enabled = true;
                tbLine3.Enabled = true;
                tbLine4.Enabled = true;
                tbLine5.Enabled = true;
                tbLine6.Enabled = true;
                tbLine7.Enabled = true;
                tbLine8.Enabled = true;
                // Focus only works on an enabled control, so this call has to follow the Enabled
                // assignments.
                tbLine1.Focus();
            }
        }

        /// <summary>
        /// Closing always proceeds. Answering Yes writes the file first, while No, the default
        /// button, discards the edits.
        /// </summary>
        private void fRepairCustomerPrintSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_bCanClose == false)
            {
                if (MessageBox.Show("ข้อความ comment ท้ายใบรับงานซ่อม ยังไม่ได้ถูกบันทึก !" + "\n" +
                "คุณต้องการบันทึก comment ท้ายใบรับงานซ่อมหรือไม่ ?", "Comfirm message",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {    // บันทึก
                    WriteRepairCommentFile();
                }
                e.Cancel = false;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Writes exactly eight lines, one per box in order, with trailing whitespace trimmed.
        /// File.Create overwrites any existing file, and the relative name resolves against the
        /// process's current directory.
        /// </summary>
        private void WriteRepairCommentFile()
        {
            StreamWriter srXML = null;
            bool bIsSuccess = false;
            string strMessage = "";

            try
            {
                // UTF-16 (Encoding.Unicode) must match the encoding ReadRepairCommentFile uses, or
                // Thai text will not read back correctly.
                srXML = new StreamWriter(File.Create("rpcomment.txt"), Encoding.Unicode);

                // เขียน Comment
                srXML.WriteLine(tbLine1.Text.TrimEnd(null));
                srXML.WriteLine(tbLine2.Text.TrimEnd(null));
                srXML.WriteLine(tbLine3.Text.TrimEnd(null));
                srXML.WriteLine(tbLine4.Text.TrimEnd(null));
                srXML.WriteLine(tbLine5.Text.TrimEnd(null));
                srXML.WriteLine(tbLine6.Text.TrimEnd(null));
                srXML.WriteLine(tbLine7.Text.TrimEnd(null));
                srXML.WriteLine(tbLine8.Text.TrimEnd(null));
                bIsSuccess = true;
            }
            catch (Exception ex)
            {
                strMessage = ex.Message;
            }

            // Close flushes the buffered text to disk. On failure only the exception message is
            // shown and the boxes keep their text.
            if (bIsSuccess)
            {   // Write is completed !
                srXML.Close();
                MessageBox.Show("บันทึก comment เรียบร้อยแล้ว.", "Save done message",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {   // write error
                MessageBox.Show(strMessage, "Error message",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fills the boxes line by line in file order. A short file leaves the remaining boxes
        /// unchanged, and lines after the eighth are ignored. For example, a three-line file fills
        /// tbLine1 to tbLine3 only.
        /// </summary>
        private void ReadRepairCommentFile()
        {
            StreamReader srXML = null;
            string strValue = "";
            bool bIsSuccess = false;

            try
            {
                // A missing file throws here. The exception is swallowed below, and the boxes keep
                // their current contents.
                srXML = new StreamReader(File.OpenRead("rpcomment.txt"), Encoding.Unicode);
                srXML.BaseStream.Seek(0, SeekOrigin.Begin);

                // Read comment
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine1.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine2.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine3.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine4.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine5.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine6.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine7.Text = strValue.TrimEnd(null);
                }
                if (!srXML.EndOfStream)
                {
                    strValue = srXML.ReadLine();
                    tbLine8.Text = strValue.TrimEnd(null);
                }
                bIsSuccess = true;
            }
            catch
            {
                // No file yet, leave the lines empty.
            }
            if (bIsSuccess)
            {
                // The reader is closed only when every step succeeded.
                srXML.Close();
            }
        }

        /// <summary>
        /// Selecting all the text on entry means typing replaces the whole line.
        /// </summary>
        private void tbLine1_Enter(object sender, System.EventArgs e)
        {
            tbLine1.SelectAll();
        }

        /// <summary>
        /// CheckString filters every typed character, and a rejected character is marked Handled so
        /// the text box never inserts it. The same pattern repeats for all eight boxes.
        /// </summary>
        private void tbLine1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            // Enter moves through the boxes in order, 1 to 8.
            if (e.KeyChar == (char)13)
            {
                tbLine2.Focus();
            }
        }

        private void tbLine2_Enter(object sender, System.EventArgs e)
        {
            tbLine2.SelectAll();
        }

        private void tbLine2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbLine3.Focus();
            }
        }

        private void tbLine3_Enter(object sender, System.EventArgs e)
        {
            tbLine3.SelectAll();
        }

        private void tbLine3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbLine4.Focus();
            }
        }

        private void tbLine4_Enter(object sender, System.EventArgs e)
        {
            tbLine4.SelectAll();
        }

        private void tbLine4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbLine5.Focus();
            }
        }

        private void tbLine5_Enter(object sender, System.EventArgs e)
        {
            tbLine5.SelectAll();
        }

        private void tbLine5_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbLine6.Focus();
            }
        }

        private void tbLine6_Enter(object sender, System.EventArgs e)
        {
            tbLine6.SelectAll();
        }

        private void tbLine6_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbLine7.Focus();
            }
        }

        private void tbLine7_Enter(object sender, System.EventArgs e)
        {
            tbLine7.SelectAll();
        }

        private void tbLine7_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbLine8.Focus();
            }
        }

        private void tbLine8_Enter(object sender, System.EventArgs e)
        {
            tbLine8.SelectAll();
        }

        private void tbLine8_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {    // ตรวจ character ที่ใส่เข้าไว้ใน controlเส้
                e.Handled = true;
            }

            // Enter in the last box wraps back to tbLine1, so Enter alone never leaves the comment
            // group.
            if (e.KeyChar == (char)13)
            {
                tbLine1.Focus();
            }
        }

        /// <summary>
        /// Like the radio buttons, Enter here only moves focus to OK.
        /// </summary>
        private void cbPrintComment_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void cbPrintPreview_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// This is the only paper handler that tests Checked. The setup button shows only when
        /// rbLong1 is checked and the user has the EditRepairPrintForm right, and it hides again
        /// whenever rbLong1 is unchecked.
        /// </summary>
        private void rbLong1_CheckedChanged(object sender, EventArgs e)
        {   // เลือกแบบกระดาษเป็น 4
            if (rbLong1.Checked == true)
            {
                iPaperSize = 4;
                if (m_bCanEditRepairPrintForm == true)
                {
                    btSetupPaper.Visible = true;
                }
            }
            else
            {
                btSetupPaper.Visible = false;
            }
        }

        /// <summary>
        /// Opens fPrintForm modally with the shared myClass and the login number, and returns after
        /// that dialog closes.
        /// </summary>
        private void btSetupPaper_Click(object sender, EventArgs e)
        {   // ตั้งค่าพิมพ์เฉพาะพื้นที่รับงานซ่อม
            fPrintForm pPrintForm = new fPrintForm();
            pPrintForm.myClass = myClass;
            pPrintForm.lLoginONumber = lLoginONumber;
            pPrintForm.m_lFormType = 6; // 6: พิมพ์เฉพาะพื้นที่รับงานซ่อม
            pPrintForm.m_lFormID = 1;
            pPrintForm.ShowDialog();
        }

        /// <summary>
        /// fRepairDetail is created only to supply the built-in texts and the file name for layout
        /// 1, the 9 x 5.5 page. The default copy is taken before the file is loaded, so the editor
        /// keeps the built-in texts apart from the file's overrides. Swapping these two steps would
        /// make the saved file the defaults.
        /// </summary>
        private void btEditLangPage9x55_Click(object sender, EventArgs e)
        {   // แก้ไขภาษาในเอกสาร
            fLanguageEditor editor = new fLanguageEditor();
            fRepairDetail pRepairDetail = new fRepairDetail();

            editor.myClass = myClass;
            pRepairDetail.myClass = myClass;
            myClass.InitLangDataSet(editor.LangDataSet);
            pRepairDetail.LoadDefaultLang(1, editor.LangDataSet);
            editor.DefaultLangDataSet = editor.LangDataSet.Copy();

            // Load file ถ้ามี
            myClass.LoadLangDataSetFromFile(editor.LangDataSet, pRepairDetail.m_strLangPageCustomerReceive9x55FileName);

            editor.m_strLangFileName = pRepairDetail.m_strLangPageCustomerReceive9x55FileName;
            editor.lbDetail.Text = "Receive Repair Product From Customer Print Page 9 x 5.5";
            editor.ShowDialog();
        }

        /// <summary>
        /// The same flow as the 9 x 5.5 editor, using layout 2 and the 9 x 11 file name. The copy
        /// must again come before LoadLangDataSetFromFile.
        /// </summary>
        private void btEditLangPage9x11_Click(object sender, EventArgs e)
        {   // แก้ไขภาษาในเอกสาร
            fLanguageEditor editor = new fLanguageEditor();
            fRepairDetail pRepairDetail = new fRepairDetail();

            editor.myClass = myClass;
            pRepairDetail.myClass = myClass;
            myClass.InitLangDataSet(editor.LangDataSet);
            pRepairDetail.LoadDefaultLang(2, editor.LangDataSet);
            editor.DefaultLangDataSet = editor.LangDataSet.Copy();

            // Load file ถ้ามี
            myClass.LoadLangDataSetFromFile(editor.LangDataSet, pRepairDetail.m_strLangPageCustomerReceive9x11FileName);

            editor.m_strLangFileName = pRepairDetail.m_strLangPageCustomerReceive9x11FileName;
            editor.lbDetail.Text = "Receive Repair Product From Customer Print Page 9 x 11";
            editor.ShowDialog();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose(), not
            // from a finalizer, and then lets the base form release the controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbLine8 = new System.Windows.Forms.TextBox();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.lbLine8 = new System.Windows.Forms.Label();
            this.tbLine7 = new System.Windows.Forms.TextBox();
            this.tbLine6 = new System.Windows.Forms.TextBox();
            this.gbPaperChoose = new System.Windows.Forms.GroupBox();
            this.btEditLangPage9x55 = new System.Windows.Forms.Button();
            this.btEditLangPage9x11 = new System.Windows.Forms.Button();
            this.btSetupPaper = new System.Windows.Forms.Button();
            this.rbLong1 = new System.Windows.Forms.RadioButton();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.lbSelectPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.lbLine7 = new System.Windows.Forms.Label();
            this.tbLine4 = new System.Windows.Forms.TextBox();
            this.lbLine4 = new System.Windows.Forms.Label();
            this.lbLine3 = new System.Windows.Forms.Label();
            this.tbLine2 = new System.Windows.Forms.TextBox();
            this.lbLine2 = new System.Windows.Forms.Label();
            this.cbPrintComment = new System.Windows.Forms.CheckBox();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.lbLine6 = new System.Windows.Forms.Label();
            this.tbLine5 = new System.Windows.Forms.TextBox();
            this.lbLine5 = new System.Windows.Forms.Label();
            this.tbLine3 = new System.Windows.Forms.TextBox();
            this.btEditSave = new System.Windows.Forms.Button();
            this.tbLine1 = new System.Windows.Forms.TextBox();
            this.lbLine1 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbPaperChoose.SuspendLayout();
            this.gbCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbLine8
            // 
            this.tbLine8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine8.Enabled = false;
            this.tbLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine8.ForeColor = System.Drawing.Color.Blue;
            this.tbLine8.Location = new System.Drawing.Point(227, 197);
            this.tbLine8.MaxLength = 199;
            this.tbLine8.Name = "tbLine8";
            this.tbLine8.Size = new System.Drawing.Size(392, 22);
            this.tbLine8.TabIndex = 16;
            this.tbLine8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine8_KeyPress);
            this.tbLine8.Enter += new System.EventHandler(this.tbLine8_Enter);
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(15, 446);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(277, 28);
            this.cbPrintPreview.TabIndex = 5;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintPreview_KeyPress);
            // 
            // lbLine8
            // 
            this.lbLine8.BackColor = System.Drawing.Color.Transparent;
            this.lbLine8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine8.Location = new System.Drawing.Point(146, 196);
            this.lbLine8.Name = "lbLine8";
            this.lbLine8.Size = new System.Drawing.Size(75, 23);
            this.lbLine8.TabIndex = 15;
            this.lbLine8.Text = "Line 8";
            this.lbLine8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine7
            // 
            this.tbLine7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine7.Enabled = false;
            this.tbLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine7.ForeColor = System.Drawing.Color.Blue;
            this.tbLine7.Location = new System.Drawing.Point(227, 172);
            this.tbLine7.MaxLength = 199;
            this.tbLine7.Name = "tbLine7";
            this.tbLine7.Size = new System.Drawing.Size(392, 22);
            this.tbLine7.TabIndex = 14;
            this.tbLine7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine7_KeyPress);
            this.tbLine7.Enter += new System.EventHandler(this.tbLine7_Enter);
            // 
            // tbLine6
            // 
            this.tbLine6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine6.Enabled = false;
            this.tbLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine6.ForeColor = System.Drawing.Color.Blue;
            this.tbLine6.Location = new System.Drawing.Point(227, 147);
            this.tbLine6.MaxLength = 199;
            this.tbLine6.Name = "tbLine6";
            this.tbLine6.Size = new System.Drawing.Size(392, 22);
            this.tbLine6.TabIndex = 12;
            this.tbLine6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine6_KeyPress);
            this.tbLine6.Enter += new System.EventHandler(this.tbLine6_Enter);
            // 
            // gbPaperChoose
            // 
            this.gbPaperChoose.Controls.Add(this.btEditLangPage9x55);
            this.gbPaperChoose.Controls.Add(this.btEditLangPage9x11);
            this.gbPaperChoose.Controls.Add(this.btSetupPaper);
            this.gbPaperChoose.Controls.Add(this.rbLong1);
            this.gbPaperChoose.Controls.Add(this.rbPaper3);
            this.gbPaperChoose.Controls.Add(this.rbPaper2);
            this.gbPaperChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbPaperChoose.Location = new System.Drawing.Point(16, 41);
            this.gbPaperChoose.Name = "gbPaperChoose";
            this.gbPaperChoose.Size = new System.Drawing.Size(634, 130);
            this.gbPaperChoose.TabIndex = 2;
            this.gbPaperChoose.TabStop = false;
            this.gbPaperChoose.Text = " เลือกขนาดกระดาษที่ใช้พิมพ์ ";
            // 
            // btEditLangPage9x55
            // 
            this.btEditLangPage9x55.BackColor = System.Drawing.Color.Tan;
            this.btEditLangPage9x55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPage9x55.Location = new System.Drawing.Point(226, 19);
            this.btEditLangPage9x55.Name = "btEditLangPage9x55";
            this.btEditLangPage9x55.Size = new System.Drawing.Size(111, 28);
            this.btEditLangPage9x55.TabIndex = 3;
            this.btEditLangPage9x55.Text = "Lang 9 x 5.5";
            this.btEditLangPage9x55.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLangPage9x55.UseVisualStyleBackColor = false;
            this.btEditLangPage9x55.Visible = false;
            this.btEditLangPage9x55.Click += new System.EventHandler(this.btEditLangPage9x55_Click);
            // 
            // btEditLangPage9x11
            // 
            this.btEditLangPage9x11.BackColor = System.Drawing.Color.Tan;
            this.btEditLangPage9x11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPage9x11.Location = new System.Drawing.Point(226, 51);
            this.btEditLangPage9x11.Name = "btEditLangPage9x11";
            this.btEditLangPage9x11.Size = new System.Drawing.Size(111, 28);
            this.btEditLangPage9x11.TabIndex = 4;
            this.btEditLangPage9x11.Text = "Lang 9 x 11";
            this.btEditLangPage9x11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLangPage9x11.UseVisualStyleBackColor = false;
            this.btEditLangPage9x11.Visible = false;
            this.btEditLangPage9x11.Click += new System.EventHandler(this.btEditLangPage9x11_Click);
            // 
            // btSetupPaper
            // 
            this.btSetupPaper.BackColor = System.Drawing.Color.Chartreuse;
            this.btSetupPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetupPaper.Location = new System.Drawing.Point(226, 83);
            this.btSetupPaper.Name = "btSetupPaper";
            this.btSetupPaper.Size = new System.Drawing.Size(180, 28);
            this.btSetupPaper.TabIndex = 5;
            this.btSetupPaper.Text = "ตั้งค่ากระดาษ ( &Set Paper )";
            this.btSetupPaper.UseVisualStyleBackColor = false;
            this.btSetupPaper.Visible = false;
            this.btSetupPaper.Click += new System.EventHandler(this.btSetupPaper_Click);
            // 
            // rbLong1
            // 
            this.rbLong1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbLong1.Location = new System.Drawing.Point(31, 85);
            this.rbLong1.Name = "rbLong1";
            this.rbLong1.Size = new System.Drawing.Size(189, 24);
            this.rbLong1.TabIndex = 2;
            this.rbLong1.Text = "&3 ) พิมพ์เฉพาะส่วน";
            this.rbLong1.CheckedChanged += new System.EventHandler(this.rbLong1_CheckedChanged);
            // 
            // rbPaper3
            // 
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3.Location = new System.Drawing.Point(31, 53);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(189, 24);
            this.rbPaper3.TabIndex = 1;
            this.rbPaper3.Text = "&2 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper3_KeyPress);
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
            // 
            // rbPaper2
            // 
            this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper2.Location = new System.Drawing.Point(31, 21);
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.Size = new System.Drawing.Size(189, 24);
            this.rbPaper2.TabIndex = 0;
            this.rbPaper2.Text = "&1 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper2_KeyPress);
            this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
            // 
            // lbSelectPrinter
            // 
            this.lbSelectPrinter.BackColor = System.Drawing.Color.Transparent;
            this.lbSelectPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSelectPrinter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSelectPrinter.Location = new System.Drawing.Point(13, 9);
            this.lbSelectPrinter.Name = "lbSelectPrinter";
            this.lbSelectPrinter.Size = new System.Drawing.Size(247, 23);
            this.lbSelectPrinter.TabIndex = 0;
            this.lbSelectPrinter.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
            this.lbSelectPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.DropDownWidth = 104;
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.ForeColor = System.Drawing.Color.Brown;
            this.cbPrinter.Location = new System.Drawing.Point(266, 8);
            this.cbPrinter.MaxDropDownItems = 10;
            this.cbPrinter.MaxLength = 9;
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(384, 24);
            this.cbPrinter.TabIndex = 1;
            // 
            // lbLine7
            // 
            this.lbLine7.BackColor = System.Drawing.Color.Transparent;
            this.lbLine7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine7.Location = new System.Drawing.Point(146, 171);
            this.lbLine7.Name = "lbLine7";
            this.lbLine7.Size = new System.Drawing.Size(75, 23);
            this.lbLine7.TabIndex = 13;
            this.lbLine7.Text = "Line 7";
            this.lbLine7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine4
            // 
            this.tbLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine4.Enabled = false;
            this.tbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine4.ForeColor = System.Drawing.Color.Blue;
            this.tbLine4.Location = new System.Drawing.Point(227, 97);
            this.tbLine4.MaxLength = 199;
            this.tbLine4.Name = "tbLine4";
            this.tbLine4.Size = new System.Drawing.Size(392, 22);
            this.tbLine4.TabIndex = 8;
            this.tbLine4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine4_KeyPress);
            this.tbLine4.Enter += new System.EventHandler(this.tbLine4_Enter);
            // 
            // lbLine4
            // 
            this.lbLine4.BackColor = System.Drawing.Color.Transparent;
            this.lbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine4.Location = new System.Drawing.Point(146, 96);
            this.lbLine4.Name = "lbLine4";
            this.lbLine4.Size = new System.Drawing.Size(75, 23);
            this.lbLine4.TabIndex = 7;
            this.lbLine4.Text = "Line 4";
            this.lbLine4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLine3
            // 
            this.lbLine3.BackColor = System.Drawing.Color.Transparent;
            this.lbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine3.Location = new System.Drawing.Point(146, 71);
            this.lbLine3.Name = "lbLine3";
            this.lbLine3.Size = new System.Drawing.Size(75, 23);
            this.lbLine3.TabIndex = 5;
            this.lbLine3.Text = "Line 3";
            this.lbLine3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine2
            // 
            this.tbLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine2.Enabled = false;
            this.tbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine2.ForeColor = System.Drawing.Color.Blue;
            this.tbLine2.Location = new System.Drawing.Point(227, 47);
            this.tbLine2.MaxLength = 199;
            this.tbLine2.Name = "tbLine2";
            this.tbLine2.Size = new System.Drawing.Size(392, 22);
            this.tbLine2.TabIndex = 4;
            this.tbLine2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine2_KeyPress);
            this.tbLine2.Enter += new System.EventHandler(this.tbLine2_Enter);
            // 
            // lbLine2
            // 
            this.lbLine2.BackColor = System.Drawing.Color.Transparent;
            this.lbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine2.Location = new System.Drawing.Point(146, 46);
            this.lbLine2.Name = "lbLine2";
            this.lbLine2.Size = new System.Drawing.Size(75, 23);
            this.lbLine2.TabIndex = 3;
            this.lbLine2.Text = "Line 2";
            this.lbLine2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPrintComment
            // 
            this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintComment.Location = new System.Drawing.Point(15, 421);
            this.cbPrintComment.Name = "cbPrintComment";
            this.cbPrintComment.Size = new System.Drawing.Size(277, 24);
            this.cbPrintComment.TabIndex = 4;
            this.cbPrintComment.Text = "Print Co&mment (พิมพ์หมายเหตุ)";
            this.cbPrintComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintComment_KeyPress);
            // 
            // gbCondition
            // 
            this.gbCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCondition.Controls.Add(this.tbLine8);
            this.gbCondition.Controls.Add(this.lbLine8);
            this.gbCondition.Controls.Add(this.tbLine7);
            this.gbCondition.Controls.Add(this.lbLine7);
            this.gbCondition.Controls.Add(this.tbLine6);
            this.gbCondition.Controls.Add(this.lbLine6);
            this.gbCondition.Controls.Add(this.tbLine5);
            this.gbCondition.Controls.Add(this.lbLine5);
            this.gbCondition.Controls.Add(this.tbLine4);
            this.gbCondition.Controls.Add(this.lbLine4);
            this.gbCondition.Controls.Add(this.tbLine3);
            this.gbCondition.Controls.Add(this.lbLine3);
            this.gbCondition.Controls.Add(this.tbLine2);
            this.gbCondition.Controls.Add(this.lbLine2);
            this.gbCondition.Controls.Add(this.btEditSave);
            this.gbCondition.Controls.Add(this.tbLine1);
            this.gbCondition.Controls.Add(this.lbLine1);
            this.gbCondition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbCondition.Location = new System.Drawing.Point(15, 177);
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.Size = new System.Drawing.Size(634, 235);
            this.gbCondition.TabIndex = 3;
            this.gbCondition.TabStop = false;
            this.gbCondition.Text = "เงื่อนไขการรับซ่อม ที่จะแสดงท้ายใบรับสินค้าซ่อม";
            // 
            // lbLine6
            // 
            this.lbLine6.BackColor = System.Drawing.Color.Transparent;
            this.lbLine6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine6.Location = new System.Drawing.Point(146, 146);
            this.lbLine6.Name = "lbLine6";
            this.lbLine6.Size = new System.Drawing.Size(75, 23);
            this.lbLine6.TabIndex = 11;
            this.lbLine6.Text = "Line 6";
            this.lbLine6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine5
            // 
            this.tbLine5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine5.Enabled = false;
            this.tbLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine5.ForeColor = System.Drawing.Color.Blue;
            this.tbLine5.Location = new System.Drawing.Point(227, 122);
            this.tbLine5.MaxLength = 199;
            this.tbLine5.Name = "tbLine5";
            this.tbLine5.Size = new System.Drawing.Size(392, 22);
            this.tbLine5.TabIndex = 10;
            this.tbLine5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine5_KeyPress);
            this.tbLine5.Enter += new System.EventHandler(this.tbLine5_Enter);
            // 
            // lbLine5
            // 
            this.lbLine5.BackColor = System.Drawing.Color.Transparent;
            this.lbLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine5.Location = new System.Drawing.Point(146, 121);
            this.lbLine5.Name = "lbLine5";
            this.lbLine5.Size = new System.Drawing.Size(75, 23);
            this.lbLine5.TabIndex = 9;
            this.lbLine5.Text = "Line 5";
            this.lbLine5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLine3
            // 
            this.tbLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine3.Enabled = false;
            this.tbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine3.ForeColor = System.Drawing.Color.Blue;
            this.tbLine3.Location = new System.Drawing.Point(227, 72);
            this.tbLine3.MaxLength = 199;
            this.tbLine3.Name = "tbLine3";
            this.tbLine3.Size = new System.Drawing.Size(392, 22);
            this.tbLine3.TabIndex = 6;
            this.tbLine3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine3_KeyPress);
            this.tbLine3.Enter += new System.EventHandler(this.tbLine3_Enter);
            // 
            // btEditSave
            // 
            this.btEditSave.BackColor = System.Drawing.Color.MistyRose;
            this.btEditSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditSave.Location = new System.Drawing.Point(13, 22);
            this.btEditSave.Name = "btEditSave";
            this.btEditSave.Size = new System.Drawing.Size(127, 50);
            this.btEditSave.TabIndex = 0;
            this.btEditSave.Text = "&Edit (แก้ไข)";
            this.btEditSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditSave.UseVisualStyleBackColor = false;
            this.btEditSave.Click += new System.EventHandler(this.btEditSave_Click);
            // 
            // tbLine1
            // 
            this.tbLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLine1.Enabled = false;
            this.tbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine1.ForeColor = System.Drawing.Color.Blue;
            this.tbLine1.Location = new System.Drawing.Point(227, 22);
            this.tbLine1.MaxLength = 199;
            this.tbLine1.Name = "tbLine1";
            this.tbLine1.Size = new System.Drawing.Size(392, 22);
            this.tbLine1.TabIndex = 2;
            this.tbLine1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine1_KeyPress);
            this.tbLine1.Enter += new System.EventHandler(this.tbLine1_Enter);
            // 
            // lbLine1
            // 
            this.lbLine1.BackColor = System.Drawing.Color.Transparent;
            this.lbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLine1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbLine1.Location = new System.Drawing.Point(146, 21);
            this.lbLine1.Name = "lbLine1";
            this.lbLine1.Size = new System.Drawing.Size(75, 23);
            this.lbLine1.TabIndex = 1;
            this.lbLine1.Text = "&Line 1";
            this.lbLine1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(440, 442);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 32);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(546, 442);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fRepairCustomerPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(662, 482);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.gbPaperChoose);
            this.Controls.Add(this.lbSelectPrinter);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cbPrintComment);
            this.Controls.Add(this.gbCondition);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(678, 520);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(678, 520);
            this.Name = "fRepairCustomerPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Repair Product Customer Print Select ( พิมพ์ใบรับซ่อมสินค้าให้กับลูกค้า )";
            this.Load += new System.EventHandler(this.RepairPrintSelect_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fRepairCustomerPrintSelect_FormClosing);
            this.gbPaperChoose.ResumeLayout(false);
            this.gbCondition.ResumeLayout(false);
            this.gbCondition.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
