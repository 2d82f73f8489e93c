namespace ZenviTra
{
    partial class fCNCustomerPrintSelect
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbPrinter;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        public System.Windows.Forms.RadioButton rbPaper1;
        public System.Windows.Forms.RadioButton rbPaper2;
        public System.Windows.Forms.RadioButton rbPaper3;
        public System.Windows.Forms.CheckBox cbPrintSerialNumber;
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.rbPaper1 = new System.Windows.Forms.RadioButton();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.cbPrintSerialNumber = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Size = new System.Drawing.Size(380, 24);
            this.label1.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
            this.label1.Name = "label1";
            // 
            // cbPrinter
            // 
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.Location = new System.Drawing.Point(18, 42);
            this.cbPrinter.Size = new System.Drawing.Size(380, 24);
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.TabIndex = 0;
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(18, 72);
            this.cbPrintPreview.Size = new System.Drawing.Size(380, 24);
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.TabIndex = 1;
            // 
            // rbPaper1
            // 
            this.rbPaper1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper1.Location = new System.Drawing.Point(18, 102);
            this.rbPaper1.Size = new System.Drawing.Size(380, 24);
            this.rbPaper1.Text = "&1 ) ขนาดเล็ก (กว้าง 3 นิ้ว)";
            this.rbPaper1.Name = "rbPaper1";
            this.rbPaper1.TabIndex = 2;
            this.rbPaper1.CheckedChanged += new System.EventHandler(this.rbPaper_CheckedChanged);
            // 
            // rbPaper2
            // 
            this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper2.Location = new System.Drawing.Point(18, 132);
            this.rbPaper2.Size = new System.Drawing.Size(380, 24);
            this.rbPaper2.Text = "&2 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.TabIndex = 3;
            this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper_CheckedChanged);
            // 
            // rbPaper3
            // 
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3.Location = new System.Drawing.Point(18, 162);
            this.rbPaper3.Size = new System.Drawing.Size(380, 24);
            this.rbPaper3.Text = "&3 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.TabIndex = 4;
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper_CheckedChanged);
            // 
            // cbPrintSerialNumber
            // 
            this.cbPrintSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSerialNumber.Location = new System.Drawing.Point(18, 192);
            this.cbPrintSerialNumber.Size = new System.Drawing.Size(380, 24);
            this.cbPrintSerialNumber.Text = "Print Serial &Number";
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.TabIndex = 5;
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Text = "&OK";
            this.btOK.Location = new System.Drawing.Point(18, 230);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 6;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(142, 230);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 7;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCNCustomerPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 278);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.rbPaper1);
            this.Controls.Add(this.rbPaper2);
            this.Controls.Add(this.rbPaper3);
            this.Controls.Add(this.cbPrintSerialNumber);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fCNCustomerPrintSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Customer Print Select ( พิมพ์ใบลดหนี้ )";
            this.Load += new System.EventHandler(this.fCNCustomerPrintSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
