namespace ZenviTra
{
    partial class fBuyPrintReportSelect
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.cbPrintItemInBill = new System.Windows.Forms.CheckBox();
            this.cbPrintOnlySelectItem = new System.Windows.Forms.CheckBox();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "เลือกเครื่องพิมพ์ (Se&lect Printer)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPrinter
            // 
            this.cbPrinter.Location = new System.Drawing.Point(8, 37);
            this.cbPrinter.Size = new System.Drawing.Size(230, 23);
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.TabIndex = 1;
            // 
            // cbPrintItemInBill
            // 
            this.cbPrintItemInBill.Location = new System.Drawing.Point(8, 66);
            this.cbPrintItemInBill.Size = new System.Drawing.Size(440, 23);
            this.cbPrintItemInBill.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintItemInBill.Name = "cbPrintItemInBill";
            this.cbPrintItemInBill.TabIndex = 2;
            this.cbPrintItemInBill.Text = "Print &Item In Bill (พิมพ์รายละเอียดสินค้าในใบซื้อ)";
            // 
            // cbPrintOnlySelectItem
            // 
            this.cbPrintOnlySelectItem.Location = new System.Drawing.Point(8, 95);
            this.cbPrintOnlySelectItem.Size = new System.Drawing.Size(440, 23);
            this.cbPrintOnlySelectItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintOnlySelectItem.Name = "cbPrintOnlySelectItem";
            this.cbPrintOnlySelectItem.TabIndex = 3;
            this.cbPrintOnlySelectItem.Text = "Print Onl&y Select Item (พิมพ์รายงานเฉพาะรายการที่เลือก)";
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Location = new System.Drawing.Point(8, 124);
            this.cbPrintPreview.Size = new System.Drawing.Size(440, 23);
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.TabIndex = 4;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 153);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 153);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fBuyPrintReportSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 450);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.cbPrintItemInBill);
            this.Controls.Add(this.cbPrintOnlySelectItem);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fBuyPrintReportSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy Print Report Select (พิมพ์รายงานการซื้อสินค้า)";
            this.Load += new System.EventHandler(this.fBuyPrintReportSelect_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
