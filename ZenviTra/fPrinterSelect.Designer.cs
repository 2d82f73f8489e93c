namespace ZenviTra
{
    partial class fPrinterSelect
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbPrinter;
        public System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.GroupBox gbPaper;
        public System.Windows.Forms.RadioButton rbPaper3Inch;
        public System.Windows.Forms.RadioButton rbPaper9x55;
        public System.Windows.Forms.RadioButton rbPaper9x11;
        public System.Windows.Forms.RadioButton rbPaperBlock;
        public System.Windows.Forms.Button btSetupPaper;
        public System.Windows.Forms.Button btSetColumn;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.gbPaper = new System.Windows.Forms.GroupBox();
            this.rbPaper3Inch = new System.Windows.Forms.RadioButton();
            this.rbPaper9x55 = new System.Windows.Forms.RadioButton();
            this.rbPaper9x11 = new System.Windows.Forms.RadioButton();
            this.rbPaperBlock = new System.Windows.Forms.RadioButton();
            this.btSetupPaper = new System.Windows.Forms.Button();
            this.btSetColumn = new System.Windows.Forms.Button();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbPaper.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPrinter
            // 
            this.lbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrinter.Location = new System.Drawing.Point(12, 9);
            this.lbPrinter.Name = "lbPrinter";
            this.lbPrinter.Size = new System.Drawing.Size(395, 23);
            this.lbPrinter.TabIndex = 0;
            this.lbPrinter.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
            this.lbPrinter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.ForeColor = System.Drawing.Color.Brown;
            this.cbPrinter.Location = new System.Drawing.Point(12, 35);
            this.cbPrinter.MaxDropDownItems = 10;
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(400, 24);
            this.cbPrinter.TabIndex = 1;
            this.cbPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // gbPaper
            // 
            this.gbPaper.Controls.Add(this.rbPaper3Inch);
            this.gbPaper.Controls.Add(this.rbPaper9x55);
            this.gbPaper.Controls.Add(this.rbPaper9x11);
            this.gbPaper.Controls.Add(this.rbPaperBlock);
            this.gbPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbPaper.Location = new System.Drawing.Point(12, 71);
            this.gbPaper.Name = "gbPaper";
            this.gbPaper.Size = new System.Drawing.Size(400, 112);
            this.gbPaper.TabIndex = 2;
            this.gbPaper.TabStop = false;
            this.gbPaper.Text = " เลือกขนาดกระดาษ ที่ใช้พิมพ์ ";
            // 
            // rbPaper3Inch
            // 
            this.rbPaper3Inch.Checked = true;
            this.rbPaper3Inch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3Inch.Location = new System.Drawing.Point(36, 18);
            this.rbPaper3Inch.Name = "rbPaper3Inch";
            this.rbPaper3Inch.Size = new System.Drawing.Size(250, 22);
            this.rbPaper3Inch.TabIndex = 0;
            this.rbPaper3Inch.TabStop = true;
            this.rbPaper3Inch.Text = "&1 ) ขนาดเล็ก (กว้าง 3 นิ้ว)";
            this.rbPaper3Inch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // rbPaper9x55
            // 
            this.rbPaper9x55.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper9x55.Location = new System.Drawing.Point(36, 41);
            this.rbPaper9x55.Name = "rbPaper9x55";
            this.rbPaper9x55.Size = new System.Drawing.Size(250, 22);
            this.rbPaper9x55.TabIndex = 1;
            this.rbPaper9x55.Text = "&2 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper9x55.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // rbPaper9x11
            // 
            this.rbPaper9x11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper9x11.Location = new System.Drawing.Point(36, 64);
            this.rbPaper9x11.Name = "rbPaper9x11";
            this.rbPaper9x11.Size = new System.Drawing.Size(250, 22);
            this.rbPaper9x11.TabIndex = 2;
            this.rbPaper9x11.Text = "&3 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper9x11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // rbPaperBlock
            // 
            this.rbPaperBlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaperBlock.Location = new System.Drawing.Point(36, 87);
            this.rbPaperBlock.Name = "rbPaperBlock";
            this.rbPaperBlock.Size = new System.Drawing.Size(358, 22);
            this.rbPaperBlock.TabIndex = 3;
            this.rbPaperBlock.Text = "&4 ) พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)";
            this.rbPaperBlock.Visible = false;
            this.rbPaperBlock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(12, 193);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(289, 27);
            this.cbPrintPreview.TabIndex = 3;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Control_KeyPress);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(216, 230);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(317, 230);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSetupPaper
            // 
            this.btSetupPaper.BackColor = System.Drawing.Color.Chartreuse;
            this.btSetupPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetupPaper.Location = new System.Drawing.Point(12, 230);
            this.btSetupPaper.Name = "btSetupPaper";
            this.btSetupPaper.Size = new System.Drawing.Size(95, 32);
            this.btSetupPaper.TabIndex = 6;
            this.btSetupPaper.Text = "Setup &Paper";
            this.btSetupPaper.UseVisualStyleBackColor = false;
            this.btSetupPaper.Visible = false;
            this.btSetupPaper.Click += new System.EventHandler(this.btSetupPaper_Click);
            // 
            // btSetColumn
            // 
            this.btSetColumn.BackColor = System.Drawing.Color.Aquamarine;
            this.btSetColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetColumn.Location = new System.Drawing.Point(113, 230);
            this.btSetColumn.Name = "btSetColumn";
            this.btSetColumn.Size = new System.Drawing.Size(95, 32);
            this.btSetColumn.TabIndex = 7;
            this.btSetColumn.Text = "Set Co&lumn";
            this.btSetColumn.UseVisualStyleBackColor = false;
            this.btSetColumn.Visible = false;
            this.btSetColumn.Click += new System.EventHandler(this.btSetColumn_Click);
            // 
            // fPrinterSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(424, 274);
            this.Controls.Add(this.lbPrinter);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.gbPaper);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSetupPaper);
            this.Controls.Add(this.btSetColumn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fPrinterSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Printer Select ( เลือกเครื่องพิมพ์ )";
            this.Load += new System.EventHandler(this.fPrinterSelect_Load);
            this.Shown += new System.EventHandler(this.fPrinterSelect_Shown);
            this.gbPaper.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
