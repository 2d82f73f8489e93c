/*
 * Shows a fixed-size dialog for choosing how to print the repair document sent to a supplier: the
 * printer, one of two paper sizes, whether to print the comment and whether to preview first. On
 * load it reads two stored defaults and an access right through myClass, so myClass must be
 * assigned before the form is shown. It then fills the printer list from the installed printers
 * and selects the system default. The public fields and controls hold the choices once OK closes
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public class fRepairSupplierPrintSelect : System.Windows.Forms.Form
    {
        public MyClass myClass;
        /// <summary>
        /// Paper code for the caller: 2 for the 9 x 5.5 inch option (rbPaper2), 3 for the 9 x 11
        /// inch option (rbPaper3); Load and the CheckedChanged handlers set it.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// A stored value of 0 preselects 9 x 5.5; any other value preselects 9 x 11.
        /// </summary>
        public int iRepairSupplierDefaultPrintPaper = 0;//ค่าเริ่มต้นใน setting ของการพิมพ์แบบ Default
        /// <summary>
        /// Only the value 1 ticks cbPrintComment; any other value leaves it as the designer set it.
        /// </summary>
        public int iRepairSupplierPrintComment = 0;//ค่าเริ่มต้นในการแสดงว่าจะพิมพ์ Comment หรือไม่
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.GroupBox gbPaperChoose;
        private System.Windows.Forms.RadioButton rbPaper3;
        private System.Windows.Forms.RadioButton rbPaper2;
        private System.Windows.Forms.Label lbSelectPrinter;
        public System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        public CheckBox cbPrintComment;
        /// <summary>
        /// True only when the user has the "EditLanguage" access level; it decides whether the two
        /// language buttons appear.
        /// </summary>
        private bool m_bCanEditLanguage = false;
        private Button btEditLangPage9x55;
        private Button btEditLangPage9x11;
        private System.ComponentModel.IContainer components = null;

        public fRepairSupplierPrintSelect()
        {
            InitializeComponent();
        }

        private void fRepairSupplierPrintSelect_Load(object sender, EventArgs e)
        {
            long lValue;
            decimal dValue;
            string sValue;
            int iIndex;
            // If a default cannot be read, its field keeps the initial 0, which gives 9 x 5.5
            // paper and no comment; only the long output is used.
            if (myClass.GetDefaultProperty("REPAIR005", out lValue, out dValue, out sValue))
            {
                iRepairSupplierDefaultPrintPaper = (int)lValue;
            }
            if (myClass.GetDefaultProperty("REPAIR006", out lValue, out dValue, out sValue))
            {
                iRepairSupplierPrintComment = (int)lValue;
            }
            // The language buttons are hidden in the designer and are shown only here.
            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
            if (m_bCanEditLanguage)
            {
                btEditLangPage9x55.Visible = true;
                btEditLangPage9x11.Visible = true;
            }
            if (iRepairSupplierDefaultPrintPaper == 0)
            {
                rbPaper2.Checked = true;
            }
            else
            {
                rbPaper3.Checked = true;
            }
            if (iRepairSupplierPrintComment == 1)
            {
                cbPrintComment.Checked = true;
            }
            // Sets iPaperSize from whichever radio button ended up checked, so it matches the
            // preselected paper.
            if (rbPaper2.Checked)
            {
                iPaperSize = 2;
            }
            else if (rbPaper3.Checked)
            {
                iPaperSize = 3;
            }
            //Add Pinter Name to ComboBox
            PrinterSettings settings = new PrinterSettings();
            // iIndex counts the names added so far, so it equals the combo item index of the
            // current printer. If no installed printer is the default, SelectedIndex stays at -1.
            iIndex = 0;
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(name);
                // Pointing the reusable settings object at each name lets IsDefaultPrinter test
                // that printer against the system default.
                settings.PrinterName = name;
                if (settings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = iIndex;
                }
                iIndex++;
            }
            // Preview starts ticked when the application-wide preview setting is on.
            if (myClass.m_bShowPrintPreviewBeforePrint)
            {
                cbPrintPreview.Checked = true;
            }
        }

        //Handle the Escape key
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog; closing a modal form this way returns DialogResult.Cancel.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();

                return true;	//Indicates that it handle the keypress. Not pass to next level.
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel.
            Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // On a modal form, setting DialogResult closes the dialog and returns OK to
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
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
        /// Enter (character 13) moves focus to OK rather than confirming, so a second Enter presses
        /// OK; the next three handlers do the same.
        /// </summary>
        private void rbPaper2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void rbPaper3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void cbPrintComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        private void cbPrintPreview_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                btOK.Focus();
            }
        }

        /// <summary>
        /// Opens the language editor for the 9 x 5.5 page. The fRepairDetail instance only supplies
        /// the default strings (set 5) and the file name. DefaultLangDataSet is copied before the
        /// file is loaded, so it keeps the built-in strings while LangDataSet takes the file's
        /// text.
        /// </summary>
        private void btEditLangPage9x55_Click(object sender, EventArgs e)
        {
            fLanguageEditor fLang = new fLanguageEditor();
            fRepairDetail fRepair = new fRepairDetail();
            fLang.myClass = myClass;
            fRepair.myClass = myClass;
            myClass.InitLangDataSet(fLang.LangDataSet);
            fRepair.LoadDefaultLang(5, fLang.LangDataSet);
            fLang.DefaultLangDataSet = fLang.LangDataSet.Copy();
            myClass.LoadLangDataSetFromFile(fLang.LangDataSet, fRepair.m_strLangPageSendToSupplier9x55FileName);
            fLang.m_strLangFileName = fRepair.m_strLangPageSendToSupplier9x55FileName;
            fLang.lbDetail.Text = "Send Repair Product To Supplier Print Page 9 x 5.5";
            fLang.ShowDialog();
        }

        /// <summary>
        /// Same steps as the 9 x 5.5 button, with default string set 6 and the 9 x 11 file name.
        /// </summary>
        private void btEditLangPage9x11_Click(object sender, EventArgs e)
        {
            fLanguageEditor fLang = new fLanguageEditor();
            fRepairDetail fRepair = new fRepairDetail();
            fLang.myClass = myClass;
            fRepair.myClass = myClass;
            myClass.InitLangDataSet(fLang.LangDataSet);
            fRepair.LoadDefaultLang(6, fLang.LangDataSet);
            fLang.DefaultLangDataSet = fLang.LangDataSet.Copy();
            myClass.LoadLangDataSetFromFile(fLang.LangDataSet, fRepair.m_strLangPageSendToSupplier9x11FileName);
            fLang.m_strLangFileName = fRepair.m_strLangPageSendToSupplier9x11FileName;
            fLang.lbDetail.Text = "Send Repair Product To Supplier Print Page 9 x 11";
            fLang.ShowDialog();
        }
        #region "Windows Form Designer generated code"
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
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
        /// Equal minimum and maximum sizes keep the dialog from being resized, and the two language
        /// buttons start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.gbPaperChoose = new System.Windows.Forms.GroupBox();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.lbSelectPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.cbPrintComment = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btEditLangPage9x55 = new System.Windows.Forms.Button();
            this.btEditLangPage9x11 = new System.Windows.Forms.Button();
            this.gbPaperChoose.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(16, 166);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(277, 28);
            this.cbPrintPreview.TabIndex = 12;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintPreview_KeyPress);
            // 
            // gbPaperChoose
            // 
            this.gbPaperChoose.Controls.Add(this.btEditLangPage9x55);
            this.gbPaperChoose.Controls.Add(this.btEditLangPage9x11);
            this.gbPaperChoose.Controls.Add(this.rbPaper3);
            this.gbPaperChoose.Controls.Add(this.rbPaper2);
            this.gbPaperChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbPaperChoose.Location = new System.Drawing.Point(16, 41);
            this.gbPaperChoose.Name = "gbPaperChoose";
            this.gbPaperChoose.Size = new System.Drawing.Size(634, 95);
            this.gbPaperChoose.TabIndex = 10;
            this.gbPaperChoose.TabStop = false;
            this.gbPaperChoose.Text = " เลือกขนาดกระดาษที่ใช้พิมพ์ ";
            // 
            // rbPaper3
            // 
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3.Location = new System.Drawing.Point(31, 54);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(202, 24);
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
            this.rbPaper2.Size = new System.Drawing.Size(202, 24);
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
            this.lbSelectPrinter.TabIndex = 8;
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
            this.cbPrinter.TabIndex = 9;
            // 
            // cbPrintComment
            // 
            this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintComment.Location = new System.Drawing.Point(16, 142);
            this.cbPrintComment.Name = "cbPrintComment";
            this.cbPrintComment.Size = new System.Drawing.Size(233, 24);
            this.cbPrintComment.TabIndex = 11;
            this.cbPrintComment.Text = "Print Co&mment (พิมพ์หมายเหตุ)";
            this.cbPrintComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintComment_KeyPress);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(440, 166);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 32);
            this.btOK.TabIndex = 13;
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
            this.btCancel.Location = new System.Drawing.Point(546, 166);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 14;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btEditLangPage9x55
            // 
            this.btEditLangPage9x55.BackColor = System.Drawing.Color.Tan;
            this.btEditLangPage9x55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPage9x55.Location = new System.Drawing.Point(250, 17);
            this.btEditLangPage9x55.Name = "btEditLangPage9x55";
            this.btEditLangPage9x55.Size = new System.Drawing.Size(111, 28);
            this.btEditLangPage9x55.TabIndex = 2;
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
            this.btEditLangPage9x11.Location = new System.Drawing.Point(250, 52);
            this.btEditLangPage9x11.Name = "btEditLangPage9x11";
            this.btEditLangPage9x11.Size = new System.Drawing.Size(111, 28);
            this.btEditLangPage9x11.TabIndex = 3;
            this.btEditLangPage9x11.Text = "Lang 9 x 11";
            this.btEditLangPage9x11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLangPage9x11.UseVisualStyleBackColor = false;
            this.btEditLangPage9x11.Visible = false;
            this.btEditLangPage9x11.Click += new System.EventHandler(this.btEditLangPage9x11_Click);
            // 
            // fRepairSupplierPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(662, 206);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.gbPaperChoose);
            this.Controls.Add(this.lbSelectPrinter);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cbPrintComment);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(678, 244);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(678, 244);
            this.Name = "fRepairSupplierPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Repair Product Supplier Print Select ( พิมพ์ใบส่งซ่อมสินค้าให้กับผู้จำหน่าย )";
            this.Load += new System.EventHandler(this.fRepairSupplierPrintSelect_Load);
            this.gbPaperChoose.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
