namespace ZenviTra
{
    partial class fPMT
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGPMT;
        private System.Windows.Forms.ComboBox cbPMTType;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btCancelPMT;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbMPackageNumberItems;
        public Janus.Windows.GridEX.GridEX dtGMPackage;
        private System.Windows.Forms.Button btAddMPackage;
        private System.Windows.Forms.Button btEditMPackage;
        private System.Windows.Forms.Button btCancelMPackage;
        private System.Windows.Forms.Button btClose;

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
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGPMT = new Janus.Windows.GridEX.GridEX();
            this.cbPMTType = new System.Windows.Forms.ComboBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btCancelPMT = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lbMPackageNumberItems = new System.Windows.Forms.Label();
            this.dtGMPackage = new Janus.Windows.GridEX.GridEX();
            this.btAddMPackage = new System.Windows.Forms.Button();
            this.btEditMPackage = new System.Windows.Forms.Button();
            this.btCancelMPackage = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackage)).BeginInit();
            this.SuspendLayout();
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(12, 10);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(200, 24);
            this.cbStatus.TabIndex = 0;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btSearch.Location = new System.Drawing.Point(220, 8);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(110, 28);
            this.btSearch.TabIndex = 1;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "Promotion (โปรโมชั่น)";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(838, 44);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 22);
            this.lbNumberItems.TabIndex = 3;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGPMT
            // 
            this.dtGPMT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGPMT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPMT.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGPMT.GroupByBoxVisible = false;
            this.dtGPMT.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGPMT.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGPMT.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGPMT.Location = new System.Drawing.Point(12, 68);
            this.dtGPMT.Name = "dtGPMT";
            this.dtGPMT.Size = new System.Drawing.Size(976, 300);
            this.dtGPMT.TabIndex = 4;
            this.dtGPMT.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            // 
            // cbPMTType
            // 
            this.cbPMTType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPMTType.Location = new System.Drawing.Point(12, 376);
            this.cbPMTType.Name = "cbPMTType";
            this.cbPMTType.Size = new System.Drawing.Size(360, 24);
            this.cbPMTType.TabIndex = 5;
            this.cbPMTType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btAdd
            // 
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.Yellow;
            this.btAdd.Location = new System.Drawing.Point(380, 372);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(110, 30);
            this.btAdd.TabIndex = 6;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.BackColor = System.Drawing.Color.Yellow;
            this.btEdit.Location = new System.Drawing.Point(496, 372);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 30);
            this.btEdit.TabIndex = 7;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btCancelPMT
            // 
            this.btCancelPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancelPMT.BackColor = System.Drawing.Color.Salmon;
            this.btCancelPMT.Location = new System.Drawing.Point(612, 372);
            this.btCancelPMT.Name = "btCancelPMT";
            this.btCancelPMT.Size = new System.Drawing.Size(130, 30);
            this.btCancelPMT.TabIndex = 8;
            this.btCancelPMT.Text = "Cancel (ยกเลิก)";
            this.btCancelPMT.UseVisualStyleBackColor = false;
            this.btCancelPMT.Click += new System.EventHandler(this.btCancelPMT_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 412);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 22);
            this.label2.TabIndex = 9;
            this.label2.Text = "Mobile Package (แพกเกจมือถือ)";
            // 
            // lbMPackageNumberItems
            // 
            this.lbMPackageNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMPackageNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMPackageNumberItems.Location = new System.Drawing.Point(838, 412);
            this.lbMPackageNumberItems.Name = "lbMPackageNumberItems";
            this.lbMPackageNumberItems.Size = new System.Drawing.Size(150, 22);
            this.lbMPackageNumberItems.TabIndex = 10;
            this.lbMPackageNumberItems.Text = "0 รายการ";
            this.lbMPackageNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGMPackage
            // 
            this.dtGMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMPackage.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMPackage.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGMPackage.GroupByBoxVisible = false;
            this.dtGMPackage.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGMPackage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGMPackage.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGMPackage.Location = new System.Drawing.Point(12, 436);
            this.dtGMPackage.Name = "dtGMPackage";
            this.dtGMPackage.Size = new System.Drawing.Size(976, 190);
            this.dtGMPackage.TabIndex = 11;
            this.dtGMPackage.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            // 
            // btAddMPackage
            // 
            this.btAddMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddMPackage.BackColor = System.Drawing.Color.Yellow;
            this.btAddMPackage.Location = new System.Drawing.Point(12, 636);
            this.btAddMPackage.Name = "btAddMPackage";
            this.btAddMPackage.Size = new System.Drawing.Size(110, 32);
            this.btAddMPackage.TabIndex = 12;
            this.btAddMPackage.Text = "Add Package";
            this.btAddMPackage.UseVisualStyleBackColor = false;
            this.btAddMPackage.Click += new System.EventHandler(this.btAddMPackage_Click);
            // 
            // btEditMPackage
            // 
            this.btEditMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditMPackage.BackColor = System.Drawing.Color.Yellow;
            this.btEditMPackage.Location = new System.Drawing.Point(128, 636);
            this.btEditMPackage.Name = "btEditMPackage";
            this.btEditMPackage.Size = new System.Drawing.Size(110, 32);
            this.btEditMPackage.TabIndex = 13;
            this.btEditMPackage.Text = "Edit Package";
            this.btEditMPackage.UseVisualStyleBackColor = false;
            this.btEditMPackage.Click += new System.EventHandler(this.btEditMPackage_Click);
            // 
            // btCancelMPackage
            // 
            this.btCancelMPackage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancelMPackage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancelMPackage.BackColor = System.Drawing.Color.Salmon;
            this.btCancelMPackage.Location = new System.Drawing.Point(244, 636);
            this.btCancelMPackage.Name = "btCancelMPackage";
            this.btCancelMPackage.Size = new System.Drawing.Size(130, 32);
            this.btCancelMPackage.TabIndex = 14;
            this.btCancelMPackage.Text = "Cancel Package";
            this.btCancelMPackage.UseVisualStyleBackColor = false;
            this.btCancelMPackage.Click += new System.EventHandler(this.btCancelMPackage_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.Location = new System.Drawing.Point(886, 636);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 15;
            this.btClose.Text = "&Close";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // fPMT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGPMT);
            this.Controls.Add(this.cbPMTType);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btCancelPMT);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbMPackageNumberItems);
            this.Controls.Add(this.dtGMPackage);
            this.Controls.Add(this.btAddMPackage);
            this.Controls.Add(this.btEditMPackage);
            this.Controls.Add(this.btCancelMPackage);
            this.Controls.Add(this.btClose);
            this.Name = "fPMT";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Promotion (โปรโมชั่น)";
            this.Load += new System.EventHandler(this.fPMT_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGPMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMPackage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
