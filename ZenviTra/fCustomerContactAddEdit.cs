/*
 * A modal dialog that asks for a customer contact name, in add mode or in edit mode, where edit
 * mode also shows a status check box. Its window title, OK caption, control texts and error
 * message all come from a language DataSet kept through myClass. On load, defaults are captured,
 * the texts for the current mode are applied, and then a saved file may override them.
 * Ctrl+Shift+Alt+L opens a language editor, and an OK there replaces the working set and reapplies
 * it. Callers set myClass and m_iMode before showing the form, because Load uses both, and the
 * form ends with DialogResult.OK only after a non-empty name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;
using System.Web.Services.Protocols;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for fCustomerContactAddEdit.
    /// </summary>
    public class fCustomerContactAddEdit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper that supplies every language routine, the object type keys and the character
        /// check. Load calls it at once, so it has to be assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        /// <summary>
        /// tbContactName and cbStatus are public so their values can be set and read from outside
        /// the form.
        /// </summary>
        public System.Windows.Forms.TextBox tbContactName;
        private System.Windows.Forms.Label lbStatus;
        public System.Windows.Forms.CheckBox cbStatus;
        /// <summary>
        /// Any other value runs neither mode branch. The designer's edit-mode title and OK caption
        /// stay, and the status box stays visible.
        /// </summary>
        public int m_iMode = 0; // 0=Add, 1=Edit
        /// <summary>
        /// Working set of texts. It is filled by the defaults, possibly overwritten from the file,
        /// and replaced by a copy after an editor OK.
        /// </summary>
        public DataSet FormLangDataSet = new DataSet();
        /// <summary>
        /// Snapshot of the working set taken right after the defaults are inserted. It goes to the
        /// editor and is not changed by later edits.
        /// </summary>
        public DataSet FormLangDefaultDataSet = new DataSet();
        /// <summary>
        /// Given to InitFormLangDataSet and then to each routine that moves texts between the
        /// controls and the working set.
        /// </summary>
        public DataSet FormLangExceptControlDataSet = new DataSet();
        /// <summary>
        /// File name used both by the loader at startup and by the editor.
        /// </summary>
        public string m_strFormLangFileName = "fCustomerContactAddEdit.dat";
        /// <summary>
        /// Scratch outputs reused by every lookup. The font returned is fetched but never applied
        /// in this form.
        /// </summary>
        public string m_strFormLangObjectText = "";
        public string m_strFormLangObjectText2 = "";
        public string m_strFormLangObjectText3 = "";
        public string m_strFormLangObjectText4 = "";
        public string m_strFormLangObjectText5 = "";
        public string m_strFormLangObjectText6 = "";
        public Font m_fFormLangFont = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public fCustomerContactAddEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void fCustomerContactAddEdit_Load(object sender, System.EventArgs e)
        {
            // Must run first. It records the designer texts and the built-in defaults before a
            // saved file can replace them.
            InitFormLanguage();

            // The mode picks which pair of keys is read. For example, m_iMode 1 looks up
            // FormTextEditMode and tbtOKEditMode.
            if (m_iMode == 0)
            {
                // Each lookup writes into the shared scratch fields, so each result is copied to
                // its control before the next lookup overwrites it.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;

                // The status check box and its label are shown only in edit mode.
                cbStatus.Visible = false;
                lbStatus.Visible = false;
            }
            else if (m_iMode == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;

                cbStatus.Visible = true;
                lbStatus.Visible = true;
            }

            // Loaded last so saved texts override the defaults. If loading fails, the texts set
            // above stay.
            LoadFormLangFromFile();
        }

        /// <summary>
        /// Runs before the focused control sees the key. Returning true stops the key there, so
        /// neither Escape nor the editor shortcut reaches the text box.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            // For a key message WParam holds the virtual key code, and Escape is 27. That matches
            // the cast of Keys.Escape on the next line.
            int wParam = msg.WParam.ToInt32();

            // Escape closes the form. With DialogResult unset, ShowDialog returns Cancel.
            if (wParam == (char)Keys.Escape)
            {
                Close();
                return true;
            }
            else if (keyData == (Keys.L | Keys.Shift | Keys.Control | Keys.Alt))
            {
                // Opens the editor only when all four keys are held together: Ctrl, Shift, Alt and
                // L.
                EditFormLanguage();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// The set is prepared first, then the defaults are recorded. The mode lookups in Load
        /// depend on the entries inserted here.
        /// </summary>
        public void InitFormLanguage()
        {
            myClass.InitFormLangDataSet(FormLangDataSet, FormLangExceptControlDataSet);
            LoadDefaultFormLang();
        }

        /// <summary>
        /// Texts are reapplied only when the loader reports success. On false, the defaults and
        /// mode texts already shown stay as they are.
        /// </summary>
        public void LoadFormLangFromFile()
        {
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        public void LoadDefaultFormLang()
        {
            // Control texts are captured first. Then come the texts not tied to one control: both
            // window titles, both OK captions and the empty-name message.
            myClass.LoadLangFromControlsToDataSet(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            // เพิ่มข้อความที่จะประกอบขึ้นเป็นหน้าต่างนี้
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", "Add Customer Contact (เพิ่มผู้ติดต่อ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            // Each entry stores the form's current font name and size together with its text. The
            // mode branches read back only the text.
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", "Edit Customer Contact (แก้ไขผู้ติดต่อ)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", "&OK (เพิ่ม)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", "&OK (บันทึก)", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");
            myClass.InsertOrUpdateFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError1", "กรุณาป้อนชื่อผู้ติดต่อ ก่อนกดปุ่ม OK", this.Font.Name, (decimal)this.Font.Size, 1, 0, "Font has no effect");

            // Copied after every insert so the default set holds all entries; the editor receives
            // it as the defaults. DataSet.Copy duplicates the data, so later changes to
            // FormLangDataSet leave it untouched.
            FormLangDefaultDataSet = FormLangDataSet.Copy();
        }

        /// <summary>
        /// Called after a successful file load and after an editor OK. It leaves the status box
        /// visibility as Load set it.
        /// </summary>
        public void RefreshFormLanguage()
        {
            // Control texts are reapplied first. Then the title and OK caption for the current
            // mode are set, because these depend on m_iMode and not on a control.
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);

            if (m_iMode == 0)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKAddMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;
            }
            else if (m_iMode == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormTextEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                this.Text = m_strFormLangObjectText;

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tbtOKEditMode", out m_strFormLangObjectText, out m_fFormLangFont);
                btOK.Text = m_strFormLangObjectText;
            }
        }

        /// <summary>
        /// The editor gets the helper, the default snapshot and the file name. Only its working set
        /// is read back, and only when it returns OK.
        /// </summary>
        private void EditFormLanguage()
        {
            fFormLanguageEditor fLanguageEditor = new fFormLanguageEditor();
            fLanguageEditor.myClass = myClass;
            fLanguageEditor.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fLanguageEditor.m_strFormLangFileName = m_strFormLangFileName;

            // Shows the form's name, fCustomerContactAddEdit, in the editor so the text set being
            // edited can be identified.
            fLanguageEditor.lbDetail.Text = this.Name;

            if (fLanguageEditor.ShowDialog() == DialogResult.OK)
            {
                // Only an OK from the editor replaces the current texts. On Cancel nothing
                // changes.
                FormLangDataSet.Clear();
                // Copy gives the form its own set, detached from the editor's. The mode texts are
                // then set again by the refresh.
                FormLangDataSet = fLanguageEditor.FormLangDataSet.Copy();

                RefreshFormLanguage();
            }
        }

        /// <summary>
        /// Selecting all on entry means typing replaces a prefilled name instead of appending to
        /// it.
        /// </summary>
        private void tbContactName_Enter(object sender, System.EventArgs e)
        {
            tbContactName.SelectAll();
        }

        /// <summary>
        /// btCancel has DialogResult Cancel in the designer, so ShowDialog returns Cancel on this
        /// path as well.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void MakeTrueValue()
        {
            tbContactName.Text = tbContactName.Text.TrimEnd();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            btOKClick();
        }

        /// <summary>
        /// Shared by the OK button and by Enter in the name box. The text is compared as it stands,
        /// so a name of spaces only is not equal to "" and is accepted.
        /// </summary>
        private void btOKClick()
        {
            // Only an empty name is refused. The dialog then stays open, and the message comes
            // from the language set.
            if (tbContactName.Text != "")
            {
                // DialogResult is set before Close so that ShowDialog returns OK to the caller.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btOKClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }

        /// <summary>
        /// Filters each typed character through myClass.CheckString and also handles Enter. Enter
        /// is char 13.
        /// </summary>
        private void tbContactName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Rejected characters are dropped, but Enter is still checked below.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }

            // When the name is empty, Enter in add mode shows the same warning as the OK button.
            if (e.KeyChar == (char)13)
            {
                // Enter submits only in add mode. In edit mode the OK button must be used.
                if (m_iMode == 0)
                {
                    btOKClick();
                }
            }
        }

        /// <summary>
        /// Enter on the check box never submits, which keeps it from closing an edit by accident.
        /// </summary>
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                // Enter on the status check box returns focus to the name box instead of
                // submitting.
                tbContactName.Focus();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label10 = new System.Windows.Forms.Label();
            this.tbContactName = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(12, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(194, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "Contact Na&me (ชื่อผู้ติดต่อ)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbContactName
            // 
            this.tbContactName.BackColor = System.Drawing.SystemColors.Window;
            this.tbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbContactName.ForeColor = System.Drawing.Color.Blue;
            this.tbContactName.Location = new System.Drawing.Point(212, 20);
            this.tbContactName.MaxLength = 99;
            this.tbContactName.Name = "tbContactName";
            this.tbContactName.Size = new System.Drawing.Size(444, 22);
            this.tbContactName.TabIndex = 1;
            this.tbContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbContactName_KeyPress);
            this.tbContactName.Enter += new System.EventHandler(this.tbContactName_Enter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(543, 71);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(113, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(418, 71);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(119, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStatus.Location = new System.Drawing.Point(15, 72);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(191, 23);
            this.lbStatus.TabIndex = 2;
            this.lbStatus.Text = "Status (สถานะ)";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(212, 71);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 27);
            this.cbStatus.TabIndex = 3;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // fCustomerContactAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(668, 115);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbContactName);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(684, 153);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(684, 153);
            this.Name = "fCustomerContactAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Customer Contact (แก้ไขผู้ติดต่อ)";
            this.Load += new System.EventHandler(this.fCustomerContactAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
