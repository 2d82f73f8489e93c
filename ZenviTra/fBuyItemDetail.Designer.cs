namespace ZenviTra
{
    partial class fBuyItemDetail
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSupplierName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbProductName = new System.Windows.Forms.TextBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btSearch = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(8, 8);
            this.lbStartDate.Size = new System.Drawing.Size(150, 23);
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.TabIndex = 0;
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(164, 8);
            this.dpStartDate.Size = new System.Drawing.Size(130, 23);
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.TabIndex = 1;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(300, 8);
            this.lbEndDate.Size = new System.Drawing.Size(150, 23);
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.TabIndex = 2;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(456, 8);
            this.dpEndDate.Size = new System.Drawing.Size(130, 23);
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(592, 8);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "S&upplier (ผู้จำหน่าย)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierName
            // 
            this.tbSupplierName.Location = new System.Drawing.Point(748, 8);
            this.tbSupplierName.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierName.Name = "tbSupplierName";
            this.tbSupplierName.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 37);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "&Doc Number";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(164, 37);
            this.tbDocNumber.Size = new System.Drawing.Size(130, 23);
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(300, 37);
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 8;
            this.label3.Text = "&Bill Number (บิลเลขที่)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(456, 37);
            this.tbBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(592, 37);
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 10;
            this.label4.Text = "Product &Name (ชื่อสินค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductName
            // 
            this.tbProductName.Location = new System.Drawing.Point(748, 37);
            this.tbProductName.Size = new System.Drawing.Size(130, 23);
            this.tbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.TabIndex = 11;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(8, 66);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 12;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(8, 95);
            this.btSearch.Size = new System.Drawing.Size(110, 23);
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Name = "btSearch";
            this.btSearch.TabIndex = 13;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(124, 95);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(240, 95);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Close";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtG01
            // 
            this.dtG01.Location = new System.Drawing.Point(8, 124);
            this.dtG01.Size = new System.Drawing.Size(960, 200);
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtG01.Name = "dtG01";
            this.dtG01.TabIndex = 16;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
            // 
            // fBuyItemDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSupplierName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbProductName);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.KeyPreview = true;
            this.Name = "fBuyItemDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy Item View (รายการซื้อ แยกตามสินค้า)";
            this.Load += new System.EventHandler(this.fBuyItemDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
