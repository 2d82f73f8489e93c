namespace ZenviTra
{
    partial class fCNCustomerAddSelectSN
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbSellID;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbSellDocNo;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbSellBillNumber;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbPN;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbProductCode;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbBarcode;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtG01;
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
            this.lbSellID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSellDocNo = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSellBillNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbPN = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Text = "Sell ID";
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(160, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lbSellID
            // 
            this.lbSellID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellID.Location = new System.Drawing.Point(178, 12);
            this.lbSellID.Size = new System.Drawing.Size(300, 24);
            this.lbSellID.Text = "0";
            this.lbSellID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSellID.Name = "lbSellID";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Text = "เลขที่เอกสารใบขาย";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(160, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lbSellDocNo
            // 
            this.lbSellDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellDocNo.Location = new System.Drawing.Point(178, 42);
            this.lbSellDocNo.Size = new System.Drawing.Size(300, 24);
            this.lbSellDocNo.Text = "";
            this.lbSellDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSellDocNo.Name = "lbSellDocNo";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "เลขที่ใบกำกับขาย";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(160, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lbSellBillNumber
            // 
            this.lbSellBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellBillNumber.Location = new System.Drawing.Point(178, 72);
            this.lbSellBillNumber.Size = new System.Drawing.Size(300, 24);
            this.lbSellBillNumber.Text = "";
            this.lbSellBillNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSellBillNumber.Name = "lbSellBillNumber";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "ID";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(160, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // lbPN
            // 
            this.lbPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN.Location = new System.Drawing.Point(178, 102);
            this.lbPN.Size = new System.Drawing.Size(300, 24);
            this.lbPN.Text = "0";
            this.lbPN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbPN.Name = "lbPN";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Text = "รหัสสินค้า";
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Size = new System.Drawing.Size(160, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // lbProductCode
            // 
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCode.Location = new System.Drawing.Point(178, 132);
            this.lbProductCode.Size = new System.Drawing.Size(300, 24);
            this.lbProductCode.Text = "";
            this.lbProductCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductCode.Name = "lbProductCode";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Text = "Barcode หลัก";
            this.label6.Location = new System.Drawing.Point(12, 162);
            this.label6.Size = new System.Drawing.Size(160, 24);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // lbBarcode
            // 
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.Location = new System.Drawing.Point(178, 162);
            this.lbBarcode.Size = new System.Drawing.Size(300, 24);
            this.lbBarcode.Text = "";
            this.lbBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBarcode.Name = "lbBarcode";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Text = "ชื่อสินค้า";
            this.label7.Location = new System.Drawing.Point(12, 192);
            this.label7.Size = new System.Drawing.Size(160, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // lbProductName
            // 
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(178, 192);
            this.lbProductName.Size = new System.Drawing.Size(300, 24);
            this.lbProductName.Text = "";
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductName.Name = "lbProductName";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(178, 222);
            this.lbNumberItems.Size = new System.Drawing.Size(300, 24);
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems.Name = "lbNumberItems";
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtG01.Location = new System.Drawing.Point(12, 252);
            this.dtG01.Size = new System.Drawing.Size(454, 220);
            this.dtG01.Name = "dtG01";
            this.dtG01.TabIndex = 0;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Text = "&OK";
            this.btOK.Location = new System.Drawing.Point(178, 486);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 1;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(302, 486);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 2;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCNCustomerAddSelectSN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 534);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbSellID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbSellDocNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbSellBillNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbPN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbProductCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbBarcode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fCNCustomerAddSelectSN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Customer Select Serial Number";
            this.Load += new System.EventHandler(this.fCNCustomerAddSelectSN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
