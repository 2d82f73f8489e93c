namespace ZenviTra
{
    partial class fOutOfStock
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbTitle;
        public System.Windows.Forms.Label lbProductSetName;
        public System.Windows.Forms.Label lbNumberSet;
        public System.Windows.Forms.ListView lvProduct;
        private System.Windows.Forms.ColumnHeader clPN;
        private System.Windows.Forms.ColumnHeader clProductName;
        private System.Windows.Forms.ColumnHeader clNumber;
        private System.Windows.Forms.ColumnHeader clSUnit;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btOK;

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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbProductSetName = new System.Windows.Forms.Label();
            this.lbNumberSet = new System.Windows.Forms.Label();
            this.lvProduct = new System.Windows.Forms.ListView();
            this.clPN = new System.Windows.Forms.ColumnHeader();
            this.clProductName = new System.Windows.Forms.ColumnHeader();
            this.clNumber = new System.Windows.Forms.ColumnHeader();
            this.clSUnit = new System.Windows.Forms.ColumnHeader();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTitle.ForeColor = System.Drawing.Color.Red;
            this.lbTitle.Location = new System.Drawing.Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(560, 23);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "สินค้าในชุดมีจำนวนไม่พอขาย (Out Of Stock)";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductSetName
            // 
            this.lbProductSetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSetName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSetName.Location = new System.Drawing.Point(12, 36);
            this.lbProductSetName.Name = "lbProductSetName";
            this.lbProductSetName.Size = new System.Drawing.Size(440, 23);
            this.lbProductSetName.TabIndex = 1;
            this.lbProductSetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberSet
            // 
            this.lbNumberSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberSet.ForeColor = System.Drawing.Color.Brown;
            this.lbNumberSet.Location = new System.Drawing.Point(458, 36);
            this.lbNumberSet.Name = "lbNumberSet";
            this.lbNumberSet.Size = new System.Drawing.Size(114, 23);
            this.lbNumberSet.TabIndex = 2;
            this.lbNumberSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvProduct
            // 
            this.lvProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvProduct.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clPN,
            this.clProductName,
            this.clNumber,
            this.clSUnit});
            this.lvProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lvProduct.FullRowSelect = true;
            this.lvProduct.GridLines = true;
            this.lvProduct.Location = new System.Drawing.Point(12, 62);
            this.lvProduct.Name = "lvProduct";
            this.lvProduct.Size = new System.Drawing.Size(560, 220);
            this.lvProduct.TabIndex = 3;
            this.lvProduct.UseCompatibleStateImageBehavior = false;
            this.lvProduct.View = System.Windows.Forms.View.Details;
            // 
            // clPN
            // 
            this.clPN.Text = "PN";
            this.clPN.Width = 0;
            // 
            // clProductName
            // 
            this.clProductName.Text = "ชื่อสินค้า";
            this.clProductName.Width = 320;
            // 
            // clNumber
            // 
            this.clNumber.Text = "จำนวนที่ขาด";
            this.clNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.clNumber.Width = 120;
            // 
            // clSUnit
            // 
            this.clSUnit.Text = "หน่วย";
            this.clSUnit.Width = 100;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(12, 291);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(200, 23);
            this.lbNumberItems.TabIndex = 4;
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(477, 288);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fOutOfStock
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(584, 332);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbProductSetName);
            this.Controls.Add(this.lbNumberSet);
            this.Controls.Add(this.lvProduct);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fOutOfStock";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Out Of Stock ( สินค้าไม่พอขาย )";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
