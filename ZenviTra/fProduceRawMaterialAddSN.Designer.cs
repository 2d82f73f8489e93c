namespace ZenviTra
{
    partial class fProduceRawMaterialAddSN
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbProductName = new System.Windows.Forms.Label();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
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
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(12, 41);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.Size = new System.Drawing.Size(430, 120);
            this.dtGSN.TabIndex = 1;
            this.dtGSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSN.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGSN_RowDoubleClick);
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
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(148, 167);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(264, 167);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProduceRawMaterialAddSN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 420);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.dtGSN);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProduceRawMaterialAddSN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Serial Number (เลือก Serial Number)";
            this.Load += new System.EventHandler(this.fProduceRawMaterialAddSN_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbProductName;
        public Janus.Windows.GridEX.GridEX dtGSN;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
