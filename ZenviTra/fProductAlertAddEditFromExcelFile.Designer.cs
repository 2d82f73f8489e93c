namespace ZenviTra
{
    partial class fProductAlertAddEditFromExcelFile
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbFileName;
        private System.Windows.Forms.Button btFileName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbSheets;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbBranch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbProduct;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbNumAlert;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbNumMustHave;
        private System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGSheet;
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
            this.lbFileName = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBranch = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbProduct = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbNumAlert = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbNumMustHave = new System.Windows.Forms.ComboBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "File";
            // 
            // lbFileName
            // 
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFileName.Location = new System.Drawing.Point(96, 12);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(560, 22);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.Text = "";
            // 
            // btFileName
            // 
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btFileName.Location = new System.Drawing.Point(664, 8);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(120, 28);
            this.btFileName.TabIndex = 2;
            this.btFileName.Text = "Select File";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 22);
            this.label2.TabIndex = 3;
            this.label2.Text = "Sheet";
            // 
            // cbSheets
            // 
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSheets.Location = new System.Drawing.Point(96, 42);
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.Size = new System.Drawing.Size(220, 24);
            this.cbSheets.TabIndex = 4;
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(330, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 22);
            this.label3.TabIndex = 5;
            this.label3.Text = "สาขา";
            // 
            // lbBranch
            // 
            this.lbBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranch.Location = new System.Drawing.Point(394, 44);
            this.lbBranch.Name = "lbBranch";
            this.lbBranch.Size = new System.Drawing.Size(300, 22);
            this.lbBranch.TabIndex = 6;
            this.lbBranch.Text = "";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 22);
            this.label4.TabIndex = 7;
            this.label4.Text = "รหัสสินค้า / Barcode";
            // 
            // cbProduct
            // 
            this.cbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProduct.Location = new System.Drawing.Point(156, 74);
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.Size = new System.Drawing.Size(130, 24);
            this.cbProduct.TabIndex = 8;
            this.cbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(296, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.TabIndex = 9;
            this.label5.Text = "จำนวนแจ้งเตือน";
            // 
            // cbNumAlert
            // 
            this.cbNumAlert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumAlert.Location = new System.Drawing.Point(420, 74);
            this.cbNumAlert.Name = "cbNumAlert";
            this.cbNumAlert.Size = new System.Drawing.Size(130, 24);
            this.cbNumAlert.TabIndex = 10;
            this.cbNumAlert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(560, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.TabIndex = 11;
            this.label6.Text = "จำนวนที่ต้องมี";
            // 
            // cbNumMustHave
            // 
            this.cbNumMustHave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumMustHave.Location = new System.Drawing.Point(684, 74);
            this.cbNumMustHave.Name = "cbNumMustHave";
            this.cbNumMustHave.Size = new System.Drawing.Size(130, 24);
            this.cbNumMustHave.TabIndex = 12;
            this.cbNumMustHave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(738, 104);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 22);
            this.lbNumberItems.TabIndex = 13;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGSheet
            // 
            this.dtGSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSheet.Location = new System.Drawing.Point(12, 128);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.Size = new System.Drawing.Size(876, 418);
            this.dtGSheet.TabIndex = 14;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(660, 556);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 15;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(778, 556);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProductAlertAddEditFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbBranch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbNumAlert);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbNumMustHave);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProductAlertAddEditFromExcelFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add / Edit Product Alert From Excel File (เพิ่ม/แก้ไข จำนวนแจ้งเตือนสินค้าจากไฟล์ Excel)";
            this.Load += new System.EventHandler(this.fProductAlertAddEditFromExcelFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
