namespace ZenviTra
{
    partial class fSellShowCPoint
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        public Janus.Windows.GridEX.GridEX dtGSellCPoint;
        private System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Label label9;
        public Janus.Windows.GridEX.GridEX dtGCPoint;
        private System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbProductPoint;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbCPoint;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbTotalPoint;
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
            this.label1 = new System.Windows.Forms.Label();
            this.dtGSellCPoint = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.dtGCPoint = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbProductPoint = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbCPoint = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbTotalPoint = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellCPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(760, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "Collect Point In This Bill (วิธีการสะสมแต้มที่ใช้ในบิลนี้)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGSellCPoint
            // 
            this.dtGSellCPoint.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellCPoint.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellCPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSellCPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGSellCPoint.GroupByBoxVisible = false;
            this.dtGSellCPoint.Location = new System.Drawing.Point(12, 36);
            this.dtGSellCPoint.Name = "dtGSellCPoint";
            this.dtGSellCPoint.Size = new System.Drawing.Size(760, 160);
            this.dtGSellCPoint.TabIndex = 1;
            this.dtGSellCPoint.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(12, 199);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(200, 24);
            this.lbNumberItems.TabIndex = 2;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(12, 226);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(760, 24);
            this.label9.TabIndex = 3;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGCPoint
            // 
            this.dtGCPoint.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCPoint.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGCPoint.GroupByBoxVisible = false;
            this.dtGCPoint.Location = new System.Drawing.Point(12, 253);
            this.dtGCPoint.Name = "dtGCPoint";
            this.dtGCPoint.Size = new System.Drawing.Size(760, 180);
            this.dtGCPoint.TabIndex = 4;
            this.dtGCPoint.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Location = new System.Drawing.Point(12, 436);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(200, 24);
            this.lbNumberItems2.TabIndex = 5;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 466);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(220, 26);
            this.label2.TabIndex = 6;
            this.label2.Text = "แต้มจากสินค้า (Product Point)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductPoint
            // 
            this.lbProductPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbProductPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbProductPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductPoint.Location = new System.Drawing.Point(238, 466);
            this.lbProductPoint.Name = "lbProductPoint";
            this.lbProductPoint.Size = new System.Drawing.Size(130, 26);
            this.lbProductPoint.TabIndex = 7;
            this.lbProductPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 496);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(220, 26);
            this.label3.TabIndex = 8;
            this.label3.Text = "แต้มจากวิธีการสะสมแต้ม (Collect Point)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCPoint
            // 
            this.lbCPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCPoint.Location = new System.Drawing.Point(238, 496);
            this.lbCPoint.Name = "lbCPoint";
            this.lbCPoint.Size = new System.Drawing.Size(130, 26);
            this.lbCPoint.TabIndex = 9;
            this.lbCPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 526);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(220, 26);
            this.label4.TabIndex = 10;
            this.label4.Text = "แต้มรวม (Total Point)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalPoint
            // 
            this.lbTotalPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTotalPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPoint.Location = new System.Drawing.Point(238, 526);
            this.lbTotalPoint.Name = "lbTotalPoint";
            this.lbTotalPoint.Size = new System.Drawing.Size(130, 26);
            this.lbTotalPoint.TabIndex = 11;
            this.lbTotalPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(677, 522);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 12;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fSellShowCPoint
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtGSellCPoint);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dtGCPoint);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbProductPoint);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbCPoint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbTotalPoint);
            this.Controls.Add(this.btOK);
            this.MinimizeBox = false;
            this.Name = "fSellShowCPoint";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Collect Point ( แต้มสะสมที่ได้รับจากบิลนี้ )";
            this.Load += new System.EventHandler(this.fSellShowCPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellCPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCPoint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
