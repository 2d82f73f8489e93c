namespace ZenviTra
{
    partial class fSellSelectProductFromSerial
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbSNTitle;
        private System.Windows.Forms.Label lbSN;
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
            this.lbSNTitle = new System.Windows.Forms.Label();
            this.lbSN = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSNTitle
            // 
            this.lbSNTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSNTitle.Location = new System.Drawing.Point(12, 9);
            this.lbSNTitle.Name = "lbSNTitle";
            this.lbSNTitle.Size = new System.Drawing.Size(140, 23);
            this.lbSNTitle.TabIndex = 1;
            this.lbSNTitle.Text = "Serial Number";
            this.lbSNTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSN
            // 
            this.lbSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSN.ForeColor = System.Drawing.Color.Brown;
            this.lbSN.Location = new System.Drawing.Point(158, 9);
            this.lbSN.Name = "lbSN";
            this.lbSN.Size = new System.Drawing.Size(454, 23);
            this.lbSN.TabIndex = 2;
            this.lbSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(12, 38);
            this.dtG01.Name = "dtG01";
            this.dtG01.Size = new System.Drawing.Size(600, 224);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(416, 272);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(517, 272);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fSellSelectProductFromSerial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(624, 316);
            this.Controls.Add(this.lbSNTitle);
            this.Controls.Add(this.lbSN);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSellSelectProductFromSerial";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Product From Serial ( เลือกสินค้าของ Serial Number )";
            this.Load += new System.EventHandler(this.fSellSelectProductFromSerial_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
