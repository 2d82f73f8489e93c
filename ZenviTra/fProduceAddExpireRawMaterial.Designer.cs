namespace ZenviTra
{
    partial class fProduceAddExpireRawMaterial
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbProductName = new System.Windows.Forms.Label();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(12, 12);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(130, 23);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.Text = " ";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(12, 41);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.Size = new System.Drawing.Size(430, 120);
            this.dtGExpire.TabIndex = 1;
            this.dtGExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGExpire.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGExpire_RowDoubleClick);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 167);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 2;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(148, 167);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "&Number (จำนวน)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(284, 167);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(150, 22);
            this.tbNumber.TabIndex = 4;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(12, 196);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(128, 196);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProduceAddExpireRawMaterial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 420);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProduceAddExpireRawMaterial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Expire (เลือกวันหมดอายุ)";
            this.Load += new System.EventHandler(this.fProduceAddExpireRawMaterial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbProductName;
        public Janus.Windows.GridEX.GridEX dtGExpire;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbNumber;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
