namespace ZenviTra
{
    partial class fPrintBuyBillNote
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btSupplier = new System.Windows.Forms.Button();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dpReceiveDate = new System.Windows.Forms.DateTimePicker();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Location = new System.Drawing.Point(8, 8);
            this.lbSupplierName.Size = new System.Drawing.Size(150, 23);
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.TabIndex = 0;
            this.lbSupplierName.Text = "";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(164, 8);
            this.lbEndDate.Size = new System.Drawing.Size(150, 23);
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.TabIndex = 1;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(320, 8);
            this.dpEndDate.Size = new System.Drawing.Size(130, 23);
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(456, 8);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "หัวกระดาษ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(612, 8);
            this.tbTitle.Size = new System.Drawing.Size(130, 23);
            this.tbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(748, 8);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "วันที่รับวางบิล";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpReceiveDate
            // 
            this.dpReceiveDate.Location = new System.Drawing.Point(8, 37);
            this.dpReceiveDate.Size = new System.Drawing.Size(130, 23);
            this.dpReceiveDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpReceiveDate.Name = "dpReceiveDate";
            this.dpReceiveDate.TabIndex = 6;
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Location = new System.Drawing.Point(144, 37);
            this.cbPrintPreview.Size = new System.Drawing.Size(160, 23);
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.TabIndex = 7;
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(310, 37);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 8;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Location = new System.Drawing.Point(466, 37);
            this.lbSumDetail.Size = new System.Drawing.Size(150, 23);
            this.lbSumDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.TabIndex = 9;
            this.lbSumDetail.Text = "";
            this.lbSumDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSupplier
            // 
            this.btSupplier.Location = new System.Drawing.Point(8, 66);
            this.btSupplier.Size = new System.Drawing.Size(110, 23);
            this.btSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.TabIndex = 10;
            this.btSupplier.Text = "S&upplier (ผู้จำหน่าย)";
            this.btSupplier.Click += new System.EventHandler(this.btSupplier_Click);
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(124, 66);
            this.btSearch.Size = new System.Drawing.Size(110, 23);
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Name = "btSearch";
            this.btSearch.TabIndex = 11;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(240, 66);
            this.btPrint.Size = new System.Drawing.Size(110, 23);
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Name = "btPrint";
            this.btPrint.TabIndex = 12;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(356, 66);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtG01
            // 
            this.dtG01.Location = new System.Drawing.Point(8, 95);
            this.dtG01.Size = new System.Drawing.Size(960, 200);
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtG01.Name = "dtG01";
            this.dtG01.TabIndex = 14;
            // 
            // fPrintBuyBillNote
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Controls.Add(this.btSupplier);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpReceiveDate);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.KeyPreview = true;
            this.Name = "fPrintBuyBillNote";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Buy Billing Note (พิมพ์ใบรับวางบิล)";
            this.Load += new System.EventHandler(this.fPrintBuyBillNote_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
