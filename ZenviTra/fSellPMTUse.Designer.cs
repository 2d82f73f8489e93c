namespace ZenviTra
{
    partial class fSellPMTUse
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.dtGSellPMT = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMT)).BeginInit();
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
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(324, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 18);
            this.label1.Text = "Branch (สาขา)";
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Location = new System.Drawing.Point(324, 30);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(220, 24);
            this.cbBranchName.TabIndex = 2;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(552, 26);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(120, 30);
            this.btSearch.TabIndex = 5;
            this.btSearch.Text = "&Find (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // dtGSellPMT
            // 
            this.dtGSellPMT.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGSellPMT.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellPMT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellPMT.AutomaticSort = false;
            this.dtGSellPMT.GroupByBoxVisible = false;
            this.dtGSellPMT.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellPMT.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellPMT.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSellPMT.Location = new System.Drawing.Point(8, 64);
            this.dtGSellPMT.Name = "dtGSellPMT";
            this.dtGSellPMT.Size = new System.Drawing.Size(840, 460);
            this.dtGSellPMT.TabIndex = 6;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbNumberItems.Location = new System.Drawing.Point(8, 530);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(200, 20);
            this.lbNumberItems.Text = "0 รายการ";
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
            // fSellPMTUse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dtGSellPMT);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btClose);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "fSellPMTUse";
            this.Text = "Sell Promotion Use (ดูรายการใช้โปรโมชั่น)";
            this.Load += new System.EventHandler(this.fSellPMTUse_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbStartDate;
        public System.Windows.Forms.DateTimePicker dpStartDate;
        private System.Windows.Forms.Label lbEndDate;
        public System.Windows.Forms.DateTimePicker dpEndDate;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbBranchName;
        public System.Windows.Forms.Button btSearch;
        public Janus.Windows.GridEX.GridEX dtGSellPMT;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btClose;
    }
}
