namespace ZenviTra
{
    partial class fStockOut
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.lbBranchName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBranchTo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbSOut = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            this.btAddFromStock = new System.Windows.Forms.Button();
            this.btAddFromExcel = new System.Windows.Forms.Button();
            this.btAddFromExcelMultiBranch = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbTotalUnit = new System.Windows.Forms.Label();
            this.btAddSN = new System.Windows.Forms.Button();
            this.btAddExpire = new System.Windows.Forms.Button();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGSerial = new Janus.Windows.GridEX.GridEX();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBranchName
            // 
            this.lbBranchName.Location = new System.Drawing.Point(148, 12);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new System.Drawing.Size(130, 23);
            this.lbBranchName.TabIndex = 1;
            this.lbBranchName.Text = " ";
            this.lbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(284, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "To Branch &Name (ชื่อสาขา)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchTo
            // 
            this.cbBranchTo.Location = new System.Drawing.Point(420, 12);
            this.cbBranchTo.Name = "cbBranchTo";
            this.cbBranchTo.Size = new System.Drawing.Size(160, 24);
            this.cbBranchTo.TabIndex = 3;
            this.cbBranchTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(586, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 4;
            this.label3.Text = "Stock In (รับสินค้าเข้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSOut
            // 
            this.cbSOut.Location = new System.Drawing.Point(722, 12);
            this.cbSOut.Name = "cbSOut";
            this.cbSOut.Size = new System.Drawing.Size(160, 24);
            this.cbSOut.TabIndex = 5;
            this.cbSOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSOut.SelectedIndexChanged += new System.EventHandler(this.cbSOut_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Bill Comment (หมายเหตุ)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(148, 42);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(150, 22);
            this.tbComment.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(304, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 23);
            this.label5.TabIndex = 8;
            this.label5.Text = "B&arcode";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.Location = new System.Drawing.Point(440, 42);
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.Size = new System.Drawing.Size(150, 22);
            this.tbAutoInput.TabIndex = 9;
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            // 
            // btAddFromStock
            // 
            this.btAddFromStock.Location = new System.Drawing.Point(596, 42);
            this.btAddFromStock.Name = "btAddFromStock";
            this.btAddFromStock.Size = new System.Drawing.Size(110, 30);
            this.btAddFromStock.TabIndex = 10;
            this.btAddFromStock.Text = "Add From Stock";
            this.btAddFromStock.UseVisualStyleBackColor = true;
            this.btAddFromStock.Click += new System.EventHandler(this.btAddFromStock_Click);
            // 
            // btAddFromExcel
            // 
            this.btAddFromExcel.Location = new System.Drawing.Point(712, 42);
            this.btAddFromExcel.Name = "btAddFromExcel";
            this.btAddFromExcel.Size = new System.Drawing.Size(110, 30);
            this.btAddFromExcel.TabIndex = 11;
            this.btAddFromExcel.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btAddFromExcel.UseVisualStyleBackColor = true;
            this.btAddFromExcel.Click += new System.EventHandler(this.btAddFromExcel_Click);
            // 
            // btAddFromExcelMultiBranch
            // 
            this.btAddFromExcelMultiBranch.Location = new System.Drawing.Point(712, 204);
            this.btAddFromExcelMultiBranch.Name = "btAddFromExcelMultiBranch";
            this.btAddFromExcelMultiBranch.Size = new System.Drawing.Size(226, 30);
            this.btAddFromExcelMultiBranch.TabIndex = 22;
            this.btAddFromExcelMultiBranch.Text = "โอนสินค้าออก ไปทีละหลายสาขาจากไฟล์ Excel";
            this.btAddFromExcelMultiBranch.UseVisualStyleBackColor = true;
            this.btAddFromExcelMultiBranch.Click += new System.EventHandler(this.btAddFromExcelMultiBranch_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(828, 42);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(110, 30);
            this.btDelete.TabIndex = 12;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(12, 78);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.Size = new System.Drawing.Size(970, 120);
            this.dtGProduct.TabIndex = 13;
            this.dtGProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 204);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 14;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalUnit
            // 
            this.lbTotalUnit.Location = new System.Drawing.Point(148, 204);
            this.lbTotalUnit.Name = "lbTotalUnit";
            this.lbTotalUnit.Size = new System.Drawing.Size(130, 23);
            this.lbTotalUnit.TabIndex = 15;
            this.lbTotalUnit.Text = " ";
            this.lbTotalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btAddSN
            // 
            this.btAddSN.Location = new System.Drawing.Point(284, 204);
            this.btAddSN.Name = "btAddSN";
            this.btAddSN.Size = new System.Drawing.Size(110, 30);
            this.btAddSN.TabIndex = 16;
            this.btAddSN.Text = "เพิ่ม Serial Number";
            this.btAddSN.UseVisualStyleBackColor = true;
            this.btAddSN.Click += new System.EventHandler(this.btAddSN_Click);
            // 
            // btAddExpire
            // 
            this.btAddExpire.Location = new System.Drawing.Point(400, 204);
            this.btAddExpire.Name = "btAddExpire";
            this.btAddExpire.Size = new System.Drawing.Size(110, 30);
            this.btAddExpire.TabIndex = 17;
            this.btAddExpire.Text = "Add Expire";
            this.btAddExpire.UseVisualStyleBackColor = true;
            this.btAddExpire.Click += new System.EventHandler(this.btAddExpire_Click);
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(516, 204);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems2.TabIndex = 18;
            this.lbNumberItems2.Text = " ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGSerial
            // 
            this.dtGSerial.Location = new System.Drawing.Point(12, 240);
            this.dtGSerial.Name = "dtGSerial";
            this.dtGSerial.Size = new System.Drawing.Size(970, 120);
            this.dtGSerial.TabIndex = 19;
            this.dtGSerial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(12, 366);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.Size = new System.Drawing.Size(970, 120);
            this.dtGExpire.TabIndex = 20;
            this.dtGExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(12, 492);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(110, 30);
            this.btSave.TabIndex = 21;
            this.btSave.Text = "&Save (บันทึก)";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(128, 492);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 22;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fStockOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbBranchTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbSOut);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbAutoInput);
            this.Controls.Add(this.btAddFromStock);
            this.Controls.Add(this.btAddFromExcel);
            this.Controls.Add(this.btAddFromExcelMultiBranch);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbTotalUnit);
            this.Controls.Add(this.btAddSN);
            this.Controls.Add(this.btAddExpire);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGSerial);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btCancel);
            this.Name = "fStockOut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Out (นำสินค้าออก)";
            this.Load += new System.EventHandler(this.fStockOut_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbBranchName;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbBranchTo;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbSOut;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbComment;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbAutoInput;
        public System.Windows.Forms.Button btAddFromStock;
        public System.Windows.Forms.Button btAddFromExcel;
        public System.Windows.Forms.Button btAddFromExcelMultiBranch;
        public System.Windows.Forms.Button btDelete;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label lbTotalUnit;
        public System.Windows.Forms.Button btAddSN;
        public System.Windows.Forms.Button btAddExpire;
        public System.Windows.Forms.Label lbNumberItems2;
        public Janus.Windows.GridEX.GridEX dtGSerial;
        public Janus.Windows.GridEX.GridEX dtGExpire;
        public System.Windows.Forms.Button btSave;
        public System.Windows.Forms.Button btCancel;
    }
}
