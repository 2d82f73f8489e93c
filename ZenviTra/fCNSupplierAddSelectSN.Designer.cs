namespace ZenviTra
{
    partial class fCNSupplierAddSelectSN
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lbBuyID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbBuyDocNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBuyBillNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbPN = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Buy ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBuyID
            // 
            this.lbBuyID.Location = new System.Drawing.Point(224, 8);
            this.lbBuyID.Size = new System.Drawing.Size(210, 23);
            this.lbBuyID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyID.Name = "lbBuyID";
            this.lbBuyID.TabIndex = 1;
            this.lbBuyID.Text = "";
            this.lbBuyID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 37);
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Buy Doc Number";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBuyDocNo
            // 
            this.lbBuyDocNo.Location = new System.Drawing.Point(224, 37);
            this.lbBuyDocNo.Size = new System.Drawing.Size(210, 23);
            this.lbBuyDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyDocNo.Name = "lbBuyDocNo";
            this.lbBuyDocNo.TabIndex = 3;
            this.lbBuyDocNo.Text = "";
            this.lbBuyDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 66);
            this.label3.Size = new System.Drawing.Size(210, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "บิลซื้อเลขที่";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBuyBillNumber
            // 
            this.lbBuyBillNumber.Location = new System.Drawing.Point(224, 66);
            this.lbBuyBillNumber.Size = new System.Drawing.Size(210, 23);
            this.lbBuyBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyBillNumber.Name = "lbBuyBillNumber";
            this.lbBuyBillNumber.TabIndex = 5;
            this.lbBuyBillNumber.Text = "";
            this.lbBuyBillNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 95);
            this.label4.Size = new System.Drawing.Size(210, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "ID";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPN
            // 
            this.lbPN.Location = new System.Drawing.Point(224, 95);
            this.lbPN.Size = new System.Drawing.Size(210, 23);
            this.lbPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN.Name = "lbPN";
            this.lbPN.TabIndex = 7;
            this.lbPN.Text = "";
            this.lbPN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 124);
            this.label5.Size = new System.Drawing.Size(210, 23);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "รหัสสินค้า";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductCode
            // 
            this.lbProductCode.Location = new System.Drawing.Point(224, 124);
            this.lbProductCode.Size = new System.Drawing.Size(210, 23);
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCode.Name = "lbProductCode";
            this.lbProductCode.TabIndex = 9;
            this.lbProductCode.Text = "";
            this.lbProductCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 153);
            this.label6.Size = new System.Drawing.Size(210, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 10;
            this.label6.Text = "Barcode หลัก";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Location = new System.Drawing.Point(224, 153);
            this.lbBarcode.Size = new System.Drawing.Size(210, 23);
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.TabIndex = 11;
            this.lbBarcode.Text = "";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 182);
            this.label7.Size = new System.Drawing.Size(210, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 12;
            this.label7.Text = "ชื่อสินค้า";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(224, 182);
            this.lbProductName.Size = new System.Drawing.Size(210, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 13;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(8, 211);
            this.lbNumberItems.Size = new System.Drawing.Size(210, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 14;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 240);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 15;
            this.btOK.Text = "&OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 240);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtG01
            // 
            this.dtG01.Location = new System.Drawing.Point(8, 269);
            this.dtG01.Size = new System.Drawing.Size(580, 200);
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtG01.Name = "dtG01";
            this.dtG01.TabIndex = 17;
            // 
            // fCNSupplierAddSelectSN
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(620, 519);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbBuyID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbBuyDocNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbBuyBillNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbPN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbProductCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbBarcode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtG01);
            this.KeyPreview = true;
            this.Name = "fCNSupplierAddSelectSN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Serial Number (เลือก Serial Number จากใบซื้อ)";
            this.Load += new System.EventHandler(this.fCNSupplierAddSelectSN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
