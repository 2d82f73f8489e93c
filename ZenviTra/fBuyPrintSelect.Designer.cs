namespace ZenviTra
{
    partial class fBuyPrintSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbPaper1 = new System.Windows.Forms.RadioButton();
            this.btEditLangPageNormal = new System.Windows.Forms.Button();
            this.btSetColumn = new System.Windows.Forms.Button();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.cbPrintSerialNumber = new System.Windows.Forms.CheckBox();
            this.cbPrintSetType = new System.Windows.Forms.ComboBox();
            this.lbProductSetSelect = new System.Windows.Forms.Label();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.btEditLangPageSmallWidth3 = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btEditLangPageSmallWidth3);
            this.groupBox2.Controls.Add(this.rbPaper1);
            this.groupBox2.Controls.Add(this.btEditLangPageNormal);
            this.groupBox2.Controls.Add(this.btSetColumn);
            this.groupBox2.Controls.Add(this.rbPaper3);
            this.groupBox2.Controls.Add(this.rbPaper2);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.Location = new System.Drawing.Point(12, 71);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(482, 132);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " เลือกขนาดกระดาษ ที่ใช้พิมพ์ ";
            // 
            // rbPaper1
            // 
            this.rbPaper1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper1.Location = new System.Drawing.Point(36, 21);
            this.rbPaper1.Name = "rbPaper1";
            this.rbPaper1.Size = new System.Drawing.Size(160, 24);
            this.rbPaper1.TabIndex = 0;
            this.rbPaper1.Text = "&1 ) ขนาดเล็ก (กว้าง 3 นิ้ว)";
            this.rbPaper1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper1_KeyPress);
            this.rbPaper1.CheckedChanged += new System.EventHandler(this.rbPaper1_CheckedChanged);
            // 
            // btEditLangPageNormal
            // 
            this.btEditLangPageNormal.BackColor = System.Drawing.Color.Tan;
            this.btEditLangPageNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPageNormal.Location = new System.Drawing.Point(421, 51);
            this.btEditLangPageNormal.Name = "btEditLangPageNormal";
            this.btEditLangPageNormal.Size = new System.Drawing.Size(55, 54);
            this.btEditLangPageNormal.TabIndex = 5;
            this.btEditLangPageNormal.Text = "Lang";
            this.btEditLangPageNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLangPageNormal.UseVisualStyleBackColor = false;
            this.btEditLangPageNormal.Visible = false;
            this.btEditLangPageNormal.Click += new System.EventHandler(this.btEditLangPageNormal_Click);
            // 
            // btSetColumn
            // 
            this.btSetColumn.BackColor = System.Drawing.Color.Aquamarine;
            this.btSetColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetColumn.Location = new System.Drawing.Point(198, 54);
            this.btSetColumn.Name = "btSetColumn";
            this.btSetColumn.Size = new System.Drawing.Size(217, 51);
            this.btSetColumn.TabIndex = 3;
            this.btSetColumn.Text = "&0. กำหนดหัวข้อที่ต้องการพิมพ์ [มีผลเฉพาะเครื่องนี้เท่านั้น]";
            this.btSetColumn.UseVisualStyleBackColor = false;
            this.btSetColumn.Click += new System.EventHandler(this.btSetColumn_Click);
            // 
            // rbPaper3
            // 
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3.Location = new System.Drawing.Point(36, 81);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(160, 24);
            this.rbPaper3.TabIndex = 2;
            this.rbPaper3.Text = "&3 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper3_KeyPress);
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
            // 
            // rbPaper2
            // 
            this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper2.Location = new System.Drawing.Point(36, 51);
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.Size = new System.Drawing.Size(160, 24);
            this.rbPaper2.TabIndex = 1;
            this.rbPaper2.Text = "&2 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper2_KeyPress);
            this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(468, 257);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 7;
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
            this.btCancel.Location = new System.Drawing.Point(569, 257);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 32);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // cbPrintSerialNumber
            // 
            this.cbPrintSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSerialNumber.Location = new System.Drawing.Point(500, 74);
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.Size = new System.Drawing.Size(167, 24);
            this.cbPrintSerialNumber.TabIndex = 3;
            this.cbPrintSerialNumber.Text = "Print Serial &Number";
            this.cbPrintSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintSerialNumber_KeyPress);
            // 
            // cbPrintSetType
            // 
            this.cbPrintSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintSetType.Enabled = false;
            this.cbPrintSetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSetType.ForeColor = System.Drawing.Color.Brown;
            this.cbPrintSetType.Location = new System.Drawing.Point(214, 215);
            this.cbPrintSetType.Name = "cbPrintSetType";
            this.cbPrintSetType.Size = new System.Drawing.Size(453, 24);
            this.cbPrintSetType.TabIndex = 5;
            this.cbPrintSetType.Visible = false;
            // 
            // lbProductSetSelect
            // 
            this.lbProductSetSelect.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSetSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSetSelect.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbProductSetSelect.Location = new System.Drawing.Point(13, 215);
            this.lbProductSetSelect.Name = "lbProductSetSelect";
            this.lbProductSetSelect.Size = new System.Drawing.Size(195, 23);
            this.lbProductSetSelect.TabIndex = 4;
            this.lbProductSetSelect.Text = "พิมพ์สินค้าชุด (&Product Set)";
            this.lbProductSetSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSetSelect.Visible = false;
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(12, 249);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(289, 27);
            this.cbPrintPreview.TabIndex = 6;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintPreview_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(395, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.DropDownWidth = 104;
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.ForeColor = System.Drawing.Color.Brown;
            this.cbPrinter.Location = new System.Drawing.Point(12, 35);
            this.cbPrinter.MaxDropDownItems = 10;
            this.cbPrinter.MaxLength = 9;
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(482, 24);
            this.cbPrinter.TabIndex = 1;
            this.cbPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrinter_KeyPress);
            // 
            // btEditLangPageSmallWidth3
            // 
            this.btEditLangPageSmallWidth3.BackColor = System.Drawing.Color.Tan;
            this.btEditLangPageSmallWidth3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPageSmallWidth3.Location = new System.Drawing.Point(421, 19);
            this.btEditLangPageSmallWidth3.Name = "btEditLangPageSmallWidth3";
            this.btEditLangPageSmallWidth3.Size = new System.Drawing.Size(55, 27);
            this.btEditLangPageSmallWidth3.TabIndex = 4;
            this.btEditLangPageSmallWidth3.Text = "Lang";
            this.btEditLangPageSmallWidth3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditLangPageSmallWidth3.UseVisualStyleBackColor = false;
            this.btEditLangPageSmallWidth3.Visible = false;
            this.btEditLangPageSmallWidth3.Click += new System.EventHandler(this.btEditLangPageSmallWidth3_Click);
            // 
            // fBuyPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(679, 301);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.cbPrintSetType);
            this.Controls.Add(this.lbProductSetSelect);
            this.Controls.Add(this.cbPrintSerialNumber);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(695, 339);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(695, 339);
            this.Name = "fBuyPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy Print Select ( พิมพ์ใบซื้อสินค้า )";
            this.Load += new System.EventHandler(this.fBuyPrintSelect_Load);
            this.Shown += new System.EventHandler(this.fBuyPrintSelect_Shown);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbPaper3;
        private System.Windows.Forms.RadioButton rbPaper2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.CheckBox cbPrintSerialNumber;
        public System.Windows.Forms.ComboBox cbPrintSetType;
        private System.Windows.Forms.Label lbProductSetSelect;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Button btSetColumn;
        private System.Windows.Forms.Button btEditLangPageNormal;
        private System.Windows.Forms.RadioButton rbPaper1;
        private System.Windows.Forms.Button btEditLangPageSmallWidth3;
    }
}
