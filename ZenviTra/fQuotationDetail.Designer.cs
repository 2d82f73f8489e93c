namespace ZenviTra
{
    partial class fQuotationDetail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btSearch = new System.Windows.Forms.Button();
            this.dtGQuotation = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btCancelQuotation = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btOpenSell = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGQuotation)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(8, 10);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(130, 18);
            this.lbStartDate.Text = "Start Date (วันที่เริ่ม)";
            // 
            // dpStartDate
            // 
            this.dpStartDate.CustomFormat = "dd/MM/yyyy";
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(8, 30);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(150, 22);
            this.dpStartDate.TabIndex = 0;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(166, 10);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(130, 18);
            this.lbEndDate.Text = "End Date (วันที่สิ้นสุด)";
            // 
            // dpEndDate
            // 
            this.dpEndDate.CustomFormat = "dd/MM/yyyy";
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(166, 30);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(150, 22);
            this.dpEndDate.TabIndex = 1;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(324, 26);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(120, 30);
            this.btSearch.TabIndex = 5;
            this.btSearch.Text = "&Find (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // dtGQuotation
            // 
            this.dtGQuotation.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGQuotation.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGQuotation.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGQuotation.AutomaticSort = false;
            this.dtGQuotation.GroupByBoxVisible = false;
            this.dtGQuotation.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGQuotation.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGQuotation.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGQuotation.Location = new System.Drawing.Point(8, 64);
            this.dtGQuotation.Name = "dtGQuotation";
            this.dtGQuotation.Size = new System.Drawing.Size(840, 460);
            this.dtGQuotation.TabIndex = 6;
            this.dtGQuotation.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGQuotation_RowDoubleClick);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbNumberItems.Location = new System.Drawing.Point(8, 530);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(200, 20);
            this.lbNumberItems.Text = "0 รายการ";
            // 
            // btEdit
            // 
            this.btEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btEdit.Location = new System.Drawing.Point(856, 64);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(136, 32);
            this.btEdit.TabIndex = 7;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btCancelQuotation
            // 
            this.btCancelQuotation.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btCancelQuotation.Location = new System.Drawing.Point(856, 100);
            this.btCancelQuotation.Name = "btCancelQuotation";
            this.btCancelQuotation.Size = new System.Drawing.Size(136, 32);
            this.btCancelQuotation.TabIndex = 8;
            this.btCancelQuotation.Text = "C&ancel (ยกเลิก)";
            this.btCancelQuotation.UseVisualStyleBackColor = true;
            this.btCancelQuotation.Click += new System.EventHandler(this.btCancelQuotation_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btPrint.Location = new System.Drawing.Point(856, 136);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(136, 32);
            this.btPrint.TabIndex = 9;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btOpenSell
            // 
            this.btOpenSell.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btOpenSell.Location = new System.Drawing.Point(856, 172);
            this.btOpenSell.Name = "btOpenSell";
            this.btOpenSell.Size = new System.Drawing.Size(136, 32);
            this.btOpenSell.TabIndex = 10;
            this.btOpenSell.Text = "&Sell (เปิดบิลขาย)";
            this.btOpenSell.UseVisualStyleBackColor = true;
            this.btOpenSell.Click += new System.EventHandler(this.btOpenSell_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btClose.Location = new System.Drawing.Point(856, 522);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(136, 32);
            this.btClose.TabIndex = 20;
            this.btClose.Text = "&Close";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // fQuotationDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dtGQuotation);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btCancelQuotation);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btOpenSell);
            this.Controls.Add(this.btClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "fQuotationDetail";
            this.Text = "Quotation View (ดูรายการเสนอราคา)";
            this.Load += new System.EventHandler(this.fQuotationDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGQuotation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbStartDate;
        public System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label lbEndDate;
        public System.Windows.Forms.DateTimePicker dpEndDate;
        public System.Windows.Forms.Button btSearch;
        public Janus.Windows.GridEX.GridEX dtGQuotation;
        public System.Windows.Forms.Label lbNumberItems;
        public System.Windows.Forms.Button btEdit;
        public System.Windows.Forms.Button btCancelQuotation;
        public System.Windows.Forms.Button btPrint;
        public System.Windows.Forms.Button btOpenSell;
        private System.Windows.Forms.Button btClose;
    }
}
