namespace ZenviTra
{
    partial class fReportBuyProductBySupplier
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.SuspendLayout();
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Location = new System.Drawing.Point(12, 8);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(120, 24);
            this.dpStartDate.TabIndex = 0;
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Location = new System.Drawing.Point(138, 8);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(120, 24);
            this.dpEndDate.TabIndex = 1;
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Location = new System.Drawing.Point(264, 8);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(118, 30);
            this.btSearch.TabIndex = 2;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(738, 8);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 24);
            this.lbNumberItems.TabIndex = 3;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtG01.Location = new System.Drawing.Point(12, 44);
            this.dtG01.Name = "dtG01";
            this.dtG01.Size = new System.Drawing.Size(876, 446);
            this.dtG01.TabIndex = 4;
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.Location = new System.Drawing.Point(786, 496);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "&Close";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.btClose);
            this.Name = "fReportBuyProductBySupplier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Report Buy Product By Supplier (รายงานการซื้อสินค้าตามผู้จำหน่าย)";
            this.Load += new System.EventHandler(this.fReportBuyProductBySupplier_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Button btSearch;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Button btClose;
    }
}
