namespace ZenviTra
{
    partial class fStockExpire
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.cbExpireWithin = new System.Windows.Forms.CheckBox();
            this.tbDays = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Product &Name (ชื่อสินค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(148, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(150, 22);
            this.tbName.TabIndex = 1;
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(304, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Branch Name (ชื่อสาขา)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(440, 12);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(160, 24);
            this.cbBranchName.TabIndex = 3;
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbExpireWithin
            // 
            this.cbExpireWithin.Location = new System.Drawing.Point(606, 12);
            this.cbExpireWithin.Name = "cbExpireWithin";
            this.cbExpireWithin.Size = new System.Drawing.Size(170, 24);
            this.cbExpireWithin.TabIndex = 4;
            this.cbExpireWithin.Text = "หมดอายุภายใน (วัน)";
            this.cbExpireWithin.UseVisualStyleBackColor = true;
            // 
            // tbDays
            // 
            this.tbDays.Location = new System.Drawing.Point(12, 42);
            this.tbDays.Name = "tbDays";
            this.tbDays.Size = new System.Drawing.Size(150, 22);
            this.tbDays.TabIndex = 5;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(168, 42);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(110, 30);
            this.btSearch.TabIndex = 6;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // dtG01
            // 
            this.dtG01.Location = new System.Drawing.Point(12, 78);
            this.dtG01.Name = "dtG01";
            this.dtG01.Size = new System.Drawing.Size(870, 260);
            this.dtG01.TabIndex = 7;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 344);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 8;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(148, 344);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fStockExpire
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.cbExpireWithin);
            this.Controls.Add(this.tbDays);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btCancel);
            this.Name = "fStockExpire";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Expire View (วันหมดอายุ ในคลังสินค้า)";
            this.Load += new System.EventHandler(this.fStockExpire_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbName;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbBranchName;
        public System.Windows.Forms.CheckBox cbExpireWithin;
        public System.Windows.Forms.TextBox tbDays;
        public System.Windows.Forms.Button btSearch;
        public Janus.Windows.GridEX.GridEX dtG01;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Button btCancel;
    }
}
