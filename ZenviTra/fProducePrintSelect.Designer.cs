namespace ZenviTra
{
    partial class fProducePrintSelect
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.cbPrintProductFinishCost = new System.Windows.Forms.CheckBox();
            this.cbPrintRawMaterial = new System.Windows.Forms.CheckBox();
            this.cbPrintSerialNumber = new System.Windows.Forms.CheckBox();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "เลือกเครื่องพิมพ์ (&Select Printer)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.Location = new System.Drawing.Point(148, 12);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(160, 24);
            this.cbPrinter.TabIndex = 1;
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // rbPaper2
            // 
            this.rbPaper2.Location = new System.Drawing.Point(12, 42);
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.Size = new System.Drawing.Size(170, 24);
            this.rbPaper2.TabIndex = 2;
            this.rbPaper2.Text = "&2 ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.UseVisualStyleBackColor = true;
            this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
            // 
            // rbPaper3
            // 
            this.rbPaper3.Location = new System.Drawing.Point(188, 42);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(170, 24);
            this.rbPaper3.TabIndex = 3;
            this.rbPaper3.Text = "&3 ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.UseVisualStyleBackColor = true;
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
            // 
            // cbPrintProductFinishCost
            // 
            this.cbPrintProductFinishCost.Location = new System.Drawing.Point(12, 72);
            this.cbPrintProductFinishCost.Name = "cbPrintProductFinishCost";
            this.cbPrintProductFinishCost.Size = new System.Drawing.Size(170, 24);
            this.cbPrintProductFinishCost.TabIndex = 4;
            this.cbPrintProductFinishCost.Text = "Print Finish Product Cost (พิมพ์ต้นทุนสินค้าที่ผลิต)";
            this.cbPrintProductFinishCost.UseVisualStyleBackColor = true;
            // 
            // cbPrintRawMaterial
            // 
            this.cbPrintRawMaterial.Location = new System.Drawing.Point(188, 72);
            this.cbPrintRawMaterial.Name = "cbPrintRawMaterial";
            this.cbPrintRawMaterial.Size = new System.Drawing.Size(170, 24);
            this.cbPrintRawMaterial.TabIndex = 5;
            this.cbPrintRawMaterial.Text = "Print Raw Material (พิมพ์วัตถุดิบ)";
            this.cbPrintRawMaterial.UseVisualStyleBackColor = true;
            // 
            // cbPrintSerialNumber
            // 
            this.cbPrintSerialNumber.Location = new System.Drawing.Point(12, 102);
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.Size = new System.Drawing.Size(170, 24);
            this.cbPrintSerialNumber.TabIndex = 6;
            this.cbPrintSerialNumber.Text = "Print Serial &Number";
            this.cbPrintSerialNumber.UseVisualStyleBackColor = true;
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Location = new System.Drawing.Point(188, 102);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(170, 24);
            this.cbPrintPreview.TabIndex = 7;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(12, 132);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 8;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(128, 132);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProducePrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.rbPaper2);
            this.Controls.Add(this.rbPaper3);
            this.Controls.Add(this.cbPrintProductFinishCost);
            this.Controls.Add(this.cbPrintRawMaterial);
            this.Controls.Add(this.cbPrintSerialNumber);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProducePrintSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Select (เลือกรูปแบบการพิมพ์)";
            this.Load += new System.EventHandler(this.fProducePrintSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbPrinter;
        public System.Windows.Forms.RadioButton rbPaper2;
        public System.Windows.Forms.RadioButton rbPaper3;
        public System.Windows.Forms.CheckBox cbPrintProductFinishCost;
        public System.Windows.Forms.CheckBox cbPrintRawMaterial;
        public System.Windows.Forms.CheckBox cbPrintSerialNumber;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
