namespace ZenviTra
{
    partial class fCNSupplierPrintSelect
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbPaper1 = new System.Windows.Forms.RadioButton();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.lbSelectPrinter = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.cbPrintSerialNumber = new System.Windows.Forms.CheckBox();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbPaper1
            // 
            this.rbPaper1.Location = new System.Drawing.Point(8, 8);
            this.rbPaper1.Size = new System.Drawing.Size(400, 23);
            this.rbPaper1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper1.Name = "rbPaper1";
            this.rbPaper1.TabIndex = 0;
            this.rbPaper1.Text = "&1 ) กระดาษขนาดเล็ก กว้าง 3 นิ้ว";
            // 
            // rbPaper2
            // 
            this.rbPaper2.Location = new System.Drawing.Point(8, 37);
            this.rbPaper2.Size = new System.Drawing.Size(400, 23);
            this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.TabIndex = 1;
            this.rbPaper2.Text = "&2 ) ขนาด (9 x 5.5 นิ้ว)";
            // 
            // rbPaper3
            // 
            this.rbPaper3.Location = new System.Drawing.Point(8, 66);
            this.rbPaper3.Size = new System.Drawing.Size(400, 23);
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.TabIndex = 2;
            this.rbPaper3.Text = "&3 ) ขนาด (9 x 11 นิ้ว)";
            // 
            // lbSelectPrinter
            // 
            this.lbSelectPrinter.Location = new System.Drawing.Point(8, 95);
            this.lbSelectPrinter.Size = new System.Drawing.Size(210, 23);
            this.lbSelectPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSelectPrinter.Name = "lbSelectPrinter";
            this.lbSelectPrinter.TabIndex = 3;
            this.lbSelectPrinter.Text = "Select Printer (เลือกเครื่องพิมพ์)";
            this.lbSelectPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.Location = new System.Drawing.Point(8, 124);
            this.cbPrinter.Size = new System.Drawing.Size(230, 23);
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.TabIndex = 4;
            // 
            // cbPrintSerialNumber
            // 
            this.cbPrintSerialNumber.Location = new System.Drawing.Point(8, 153);
            this.cbPrintSerialNumber.Size = new System.Drawing.Size(400, 23);
            this.cbPrintSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.TabIndex = 5;
            this.cbPrintSerialNumber.Text = "Print &Serial Number (พิมพ์ Serial Number)";
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Location = new System.Drawing.Point(8, 182);
            this.cbPrintPreview.Size = new System.Drawing.Size(400, 23);
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.TabIndex = 6;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 211);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 7;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 211);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCNSupplierPrintSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(440, 450);
            this.Controls.Add(this.rbPaper1);
            this.Controls.Add(this.rbPaper2);
            this.Controls.Add(this.rbPaper3);
            this.Controls.Add(this.lbSelectPrinter);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.cbPrintSerialNumber);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fCNSupplierPrintSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Supplier Print (พิมพ์ใบลดหนี้)";
            this.Load += new System.EventHandler(this.fCNSupplierPrintSelect_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
