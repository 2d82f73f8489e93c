/*
 * Shows a modal print-options dialog for the repair return-to-customer slip. On load it reads two
 * stored defaults, one choosing between the 9 x 5.5 and 9 x 11 paper buttons and one pre-ticking
 * the comment box, then fills the printer list with the system default selected and copies the
 * shared preview flag. The chosen paper is held in iPaperSize, written by Load and by the buttons'
 * CheckedChanged handlers, for the caller to read after ShowDialog returns OK. Users allowed the
 * EditLanguage access level also see two buttons that open the language editor for each page
 * layout. myClass must be set before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fRepairCustomerReturnPrintSelect : System.Windows.Forms.Form
    {
        public MyClass myClass;
        /// <summary>
        /// 2 stands for the 9 x 5.5 button and 3 for the 9 x 11 button; it is 0 only before Load
        /// runs.
        /// </summary>
        public int iPaperSize = 0;
        /// <summary>
        /// Stored paper default: 0 selects 9 x 5.5 and any other value selects 9 x 11; it stays 0,
        /// and so 9 x 5.5, when the lookup fails.
        /// </summary>
        public int iRepairCustomerReturnDefaultPrintPaper = 0;
        public int iRepairCustomerReturnPrintComment = 0;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.GroupBox gbPaperChoose;
        private System.Windows.Forms.RadioButton rbPaper3;
        private System.Windows.Forms.RadioButton rbPaper2;
        private System.Windows.Forms.Label lbSelectPrinter;
        public System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        public System.Windows.Forms.CheckBox cbPrintComment;
        private System.Windows.Forms.Button btEditLangPage9x55;
        private System.Windows.Forms.Button btEditLangPage9x11;
        /// <summary>
        /// Set once in Load; both language buttons are hidden by the designer and become visible
        /// only when this is true.
        /// </summary>
        private bool m_bCanEditLanguage = false;

        private System.ComponentModel.IContainer components = null;

        public fRepairCustomerReturnPrintSelect()
        {
            InitializeComponent();
        }

        private void fRepairCustomerReturnPrintSelect_Load(object sender, System.EventArgs e)
        {
            // variable declartion
            long lReturnInt = 0;
            decimal dcReturnDecimal;
            dcReturnDecimal = new decimal();
            string strReturnString = "";
            int i = 0;
            // end variable declartion

            // load default property
            if (myClass.GetDefaultProperty("REPAIR007", out lReturnInt, out dcReturnDecimal, out strReturnString))
            {
                iRepairCustomerReturnDefaultPrintPaper = (int)lReturnInt;
            }

            if (myClass.GetDefaultProperty("REPAIR008", out lReturnInt, out dcReturnDecimal, out strReturnString))
            {
                iRepairCustomerReturnPrintComment = (int)lReturnInt;
            }
            // end load default property

            m_bCanEditLanguage = myClass.GetAccessLevelAllow("EditLanguage");
        	if (m_bCanEditLanguage)
        	{
                btEditLangPage9x55.Visible = true;
                btEditLangPage9x11.Visible = true;
            }

            // Example: a stored REPAIR007 value of 1 checks rbPaper3, and the block below then
            // sets iPaperSize to 3.
            if (iRepairCustomerReturnDefaultPrintPaper == 0)
            {
                rbPaper2.Checked = true;
            }
            else
            {
                rbPaper3.Checked = true;
            }

            if (iRepairCustomerReturnPrintComment == 1)
            {
                cbPrintComment.Checked = true;
            }

            // Derives iPaperSize from whichever button ended up checked; the branch above always
            // checks one of the two, so Load leaves iPaperSize at 2 or 3.
            if (rbPaper2.Checked)
            {
                iPaperSize = 2;
            }
            else if (rbPaper3.Checked)
            {
                iPaperSize = 3;
            }

            // load printer form system
            System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();
            i = 0;
            // i mirrors the index each Add assigns; SelectedIndex stays -1 if no installed printer
            // is the default.
            foreach (String sPrinter in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(sPrinter);
                settings.PrinterName = sPrinter;
                if (settings.IsDefaultPrinter)
                {
                    cbPrinter.SelectedIndex = i;
                }
                i += 1;

            }
            // end load printer form system

            if (myClass.m_bShowPrintPreviewBeforePrint)
            {
                cbPrintPreview.Checked = true;
            }
        }

        /// <summary>
        /// Escape closes the form from whichever control has focus; with no result set, ShowDialog
        /// reports Cancel to the caller.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Close the form when esc is pressed
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, so no Close call is
            // needed here.
            DialogResult = DialogResult.OK;
        }

        private void rbPaper2_CheckedChanged(object sender, System.EventArgs e)
        {
            iPaperSize = 2;
        }

        private void rbPaper3_CheckedChanged(object sender, System.EventArgs e)
        {
            iPaperSize = 3;
        }

        /// <summary>
        /// Enter moves focus to OK instead of confirming, so a second Enter presses the button.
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

        private void btEditLangPage9x55_Click(object sender, System.EventArgs e)
        {
            // fRepairDetail is created only to supply this page's default texts and language file
            // name; it is never shown here.
            fLanguageEditor frmLangForm = new fLanguageEditor();
            fRepairDetail frmRepair = new fRepairDetail();
            frmLangForm.myClass = myClass;
            frmRepair.myClass = myClass;
            myClass.InitLangDataSet(frmLangForm.LangDataSet);
            // Fills the editor's data set with the built-in texts for this page, selected by 3
            // here and by 4 in the 9 x 11 handler.
            frmRepair.LoadDefaultLang(3, frmLangForm.LangDataSet);
            // The copy is taken before the file is read, so DefaultLangDataSet keeps the built-in
            // texts while LangDataSet is then loaded from the saved file.
            frmLangForm.DefaultLangDataSet = frmLangForm.LangDataSet.Copy();
            myClass.LoadLangDataSetFromFile(frmLangForm.LangDataSet, frmRepair.m_strLangPageCustomerReturn9x55FileName);
            // The editor gets the same file name the texts were read from; ShowDialog makes this
            // dialog wait until editing ends.
            frmLangForm.m_strLangFileName = frmRepair.m_strLangPageCustomerReturn9x55FileName;
            frmLangForm.lbDetail.Text = "Return Product To Customer Print Page 9 x 5.5";
            frmLangForm.ShowDialog();
        }

        private void btEditLangPage9x11_Click(object sender, System.EventArgs e)
        {
            fLanguageEditor frmLangForm = new fLanguageEditor();
            fRepairDetail frmRepair = new fRepairDetail();
            frmLangForm.myClass = myClass;
            frmRepair.myClass = myClass;
            myClass.InitLangDataSet(frmLangForm.LangDataSet);
            frmRepair.LoadDefaultLang(4, frmLangForm.LangDataSet);
            frmLangForm.DefaultLangDataSet = frmLangForm.LangDataSet.Copy();
            myClass.LoadLangDataSetFromFile(frmLangForm.LangDataSet, frmRepair.m_strLangPageCustomerReturn9x11FileName);
            frmLangForm.m_strLangFileName = frmRepair.m_strLangPageCustomerReturn9x11FileName;
            frmLangForm.lbDetail.Text = "Return Product To Customer Print Page 9 x 11";
            frmLangForm.ShowDialog();
        }

        /// <summary>
        /// Releases the designer's component container when disposing explicitly; base.Dispose runs
        /// in both cases.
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
            this.cbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(16, 138);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(277, 28);
            this.cbPrintPreview.TabIndex = 12;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            // 
            // gbPaperChoose
            // 
            this.gbPaperChoose.Controls.Add(this.btEditLangPage9x55);
            this.gbPaperChoose.Controls.Add(this.btEditLangPage9x11);
            this.gbPaperChoose.Controls.Add(this.rbPaper3);
            this.gbPaperChoose.Controls.Add(this.rbPaper2);
            this.gbPaperChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.gbPaperChoose.Location = new System.Drawing.Point(16, 41);
            this.gbPaperChoose.Name = "gbPaperChoose";
            this.gbPaperChoose.Size = new System.Drawing.Size(329, 91);
            this.gbPaperChoose.TabIndex = 10;
            this.gbPaperChoose.TabStop = false;
            this.gbPaperChoose.Text = " เลือกขนาดกระดาษที่ใช้พิมพ์ ";
            // 
            // rbPaper3
            // 
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.rbPaper3.Location = new System.Drawing.Point(24, 53);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(164, 24);
            this.rbPaper3.TabIndex = 1;
            this.rbPaper3.Text = "&2 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper3_KeyPress);
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
            // 
            // rbPaper2
            // 
            this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.rbPaper2.Location = new System.Drawing.Point(24, 21);
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.Size = new System.Drawing.Size(164, 24);
            this.rbPaper2.TabIndex = 0;
            this.rbPaper2.Text = "&1 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper2_KeyPress);
            this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
            // 
            // lbSelectPrinter
            // 
            this.lbSelectPrinter.BackColor = System.Drawing.Color.Transparent;
            this.lbSelectPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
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
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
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
            this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.cbPrintComment.Location = new System.Drawing.Point(362, 44);
            this.cbPrintComment.Name = "cbPrintComment";
            this.cbPrintComment.Size = new System.Drawing.Size(233, 24);
            this.cbPrintComment.TabIndex = 11;
            this.cbPrintComment.Text = "Print Co&mment (พิมพ์หมายเหตุ)";
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(440, 134);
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
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(546, 134);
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
            this.btEditLangPage9x55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.btEditLangPage9x55.Location = new System.Drawing.Point(194, 19);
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
            this.btEditLangPage9x11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(222)));
            this.btEditLangPage9x11.Location = new System.Drawing.Point(194, 51);
            this.btEditLangPage9x11.Name = "btEditLangPage9x11";
            this.btEditLangPage9x11.Size = new System.Drawing.Size(111, 28);
            this.btEditLangPage9x11.TabIndex = 3;
            this.btEditLangPage9x11.Text = "Lang 9 x 11";
            this.btEditLangPage9x11.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLangPage9x11.UseVisualStyleBackColor = false;
            this.btEditLangPage9x11.Visible = false;
            this.btEditLangPage9x11.Click += new System.EventHandler(this.btEditLangPage9x11_Click);
            // 
            // fRepairCustomerReturnPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aquamarine;
            this.ClientSize = new System.Drawing.Size(662, 178);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.gbPaperChoose);
            this.Controls.Add(this.lbSelectPrinter);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.cbPrintComment);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(678, 216);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(678, 216);
            this.Name = "fRepairCustomerReturnPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Return Product Repair To Customer Print Select ( พิมพ์ใบส่งคืนสินค้าให้กับลู" +
                "กค้า )";
            this.Load += new System.EventHandler(this.fRepairCustomerReturnPrintSelect_Load);
            this.gbPaperChoose.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
