namespace ZenviTra
{
    partial class fTableFood
    {
        private System.ComponentModel.IContainer components = null;

        public Janus.Windows.GridEX.GridEX dtGTableFood;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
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
            this.dtGTableFood = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGTableFood)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(272, 8);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 24);
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGTableFood
            // 
            this.dtGTableFood.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGTableFood.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGTableFood.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right) 
            | System.Windows.Forms.AnchorStyles.Top)));
            this.dtGTableFood.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGTableFood.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGTableFood.GroupByBoxVisible = false;
            this.dtGTableFood.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGTableFood.Location = new System.Drawing.Point(12, 36);
            this.dtGTableFood.Name = "dtGTableFood";
            this.dtGTableFood.Size = new System.Drawing.Size(410, 330);
            this.dtGTableFood.TabIndex = 1;
            this.dtGTableFood.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGTableFood.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGTableFood_RowDoubleClick);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.Yellow;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Location = new System.Drawing.Point(12, 378);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(118, 32);
            this.btAdd.TabIndex = 2;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.Aquamarine;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Location = new System.Drawing.Point(136, 378);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(118, 32);
            this.btEdit.TabIndex = 3;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btClose.Location = new System.Drawing.Point(320, 378);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "&Close";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // fTableFood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 422);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGTableFood);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btClose);
            this.Name = "fTableFood";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Table Food (โต๊ะอาหาร)";
            this.Load += new System.EventHandler(this.fTableFood_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGTableFood)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
