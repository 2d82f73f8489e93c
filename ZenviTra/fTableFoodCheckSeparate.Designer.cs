namespace ZenviTra
{
    partial class fTableFoodCheckSeparate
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
            this.btAddAll = new System.Windows.Forms.Button();
            this.btCancelAll = new System.Windows.Forms.Button();
            this.btCancel1 = new System.Windows.Forms.Button();
            this.btAddLine = new System.Windows.Forms.Button();
            this.btCancelLine = new System.Windows.Forms.Button();
            this.btAdd1 = new System.Windows.Forms.Button();
            this.btUp = new System.Windows.Forms.Button();
            this.btDown = new System.Windows.Forms.Button();
            this.btPageUp = new System.Windows.Forms.Button();
            this.btPageDown = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbOrderDetail = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.lbTitleDetail = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // btAddAll
            // 
            this.btAddAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddAll.BackColor = System.Drawing.Color.Transparent;
            this.btAddAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddAll.Location = new System.Drawing.Point(422, 435);
            this.btAddAll.Name = "btAddAll";
            this.btAddAll.Size = new System.Drawing.Size(165, 60);
            this.btAddAll.TabIndex = 9;
            this.btAddAll.Text = "+ All (เก็บเงินทั้งหมด)";
            this.btAddAll.UseVisualStyleBackColor = false;
            this.btAddAll.Click += new System.EventHandler(this.btAddAll_Click);
            // 
            // btCancelAll
            // 
            this.btCancelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancelAll.BackColor = System.Drawing.Color.Transparent;
            this.btCancelAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancelAll.Location = new System.Drawing.Point(7, 435);
            this.btCancelAll.Name = "btCancelAll";
            this.btCancelAll.Size = new System.Drawing.Size(82, 60);
            this.btCancelAll.TabIndex = 4;
            this.btCancelAll.Text = "- All";
            this.btCancelAll.UseVisualStyleBackColor = false;
            this.btCancelAll.Click += new System.EventHandler(this.btCancelAll_Click);
            // 
            // btCancel1
            // 
            this.btCancel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel1.BackColor = System.Drawing.Color.Transparent;
            this.btCancel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel1.Location = new System.Drawing.Point(173, 435);
            this.btCancel1.Name = "btCancel1";
            this.btCancel1.Size = new System.Drawing.Size(82, 60);
            this.btCancel1.TabIndex = 6;
            this.btCancel1.Text = "- 1";
            this.btCancel1.UseVisualStyleBackColor = false;
            this.btCancel1.Click += new System.EventHandler(this.btCancel1_Click);
            // 
            // btAddLine
            // 
            this.btAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddLine.BackColor = System.Drawing.Color.Transparent;
            this.btAddLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddLine.Location = new System.Drawing.Point(339, 435);
            this.btAddLine.Name = "btAddLine";
            this.btAddLine.Size = new System.Drawing.Size(82, 60);
            this.btAddLine.TabIndex = 8;
            this.btAddLine.Text = "+ Line";
            this.btAddLine.UseVisualStyleBackColor = false;
            this.btAddLine.Click += new System.EventHandler(this.btAddLine_Click);
            // 
            // btCancelLine
            // 
            this.btCancelLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancelLine.BackColor = System.Drawing.Color.Transparent;
            this.btCancelLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancelLine.Location = new System.Drawing.Point(90, 435);
            this.btCancelLine.Name = "btCancelLine";
            this.btCancelLine.Size = new System.Drawing.Size(82, 60);
            this.btCancelLine.TabIndex = 5;
            this.btCancelLine.Text = "- Line";
            this.btCancelLine.UseVisualStyleBackColor = false;
            this.btCancelLine.Click += new System.EventHandler(this.btCancelLine_Click);
            // 
            // btAdd1
            // 
            this.btAdd1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd1.BackColor = System.Drawing.Color.Transparent;
            this.btAdd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd1.Location = new System.Drawing.Point(256, 435);
            this.btAdd1.Name = "btAdd1";
            this.btAdd1.Size = new System.Drawing.Size(82, 60);
            this.btAdd1.TabIndex = 7;
            this.btAdd1.Text = "+ 1";
            this.btAdd1.UseVisualStyleBackColor = false;
            this.btAdd1.Click += new System.EventHandler(this.btAdd1_Click);
            // 
            // btUp
            // 
            this.btUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUp.BackColor = System.Drawing.Color.Transparent;
            this.btUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUp.Location = new System.Drawing.Point(794, 252);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(82, 60);
            this.btUp.TabIndex = 11;
            this.btUp.Text = "Up";
            this.btUp.UseVisualStyleBackColor = false;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDown
            // 
            this.btDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDown.BackColor = System.Drawing.Color.Transparent;
            this.btDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDown.Location = new System.Drawing.Point(794, 313);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(82, 60);
            this.btDown.TabIndex = 12;
            this.btDown.Text = "Down";
            this.btDown.UseVisualStyleBackColor = false;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // btPageUp
            // 
            this.btPageUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPageUp.BackColor = System.Drawing.Color.Transparent;
            this.btPageUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPageUp.Location = new System.Drawing.Point(794, 191);
            this.btPageUp.Name = "btPageUp";
            this.btPageUp.Size = new System.Drawing.Size(82, 60);
            this.btPageUp.TabIndex = 10;
            this.btPageUp.Text = "Page Up";
            this.btPageUp.UseVisualStyleBackColor = false;
            this.btPageUp.Click += new System.EventHandler(this.btPageUp_Click);
            // 
            // btPageDown
            // 
            this.btPageDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPageDown.BackColor = System.Drawing.Color.Transparent;
            this.btPageDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPageDown.Location = new System.Drawing.Point(794, 374);
            this.btPageDown.Name = "btPageDown";
            this.btPageDown.Size = new System.Drawing.Size(82, 60);
            this.btPageDown.TabIndex = 13;
            this.btPageDown.Text = "Page Down";
            this.btPageDown.UseVisualStyleBackColor = false;
            this.btPageDown.Click += new System.EventHandler(this.btPageDown_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(686, 79);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(105, 23);
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbOrderDetail
            // 
            this.lbOrderDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbOrderDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOrderDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbOrderDetail.Location = new System.Drawing.Point(9, 79);
            this.lbOrderDetail.Name = "lbOrderDetail";
            this.lbOrderDetail.Size = new System.Drawing.Size(208, 23);
            this.lbOrderDetail.TabIndex = 2;
            this.lbOrderDetail.Text = "Order De&tail (รายการอาหาร)";
            this.lbOrderDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGProduct
            // 
            this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProduct.AutoEdit = true;
            this.dtGProduct.AutomaticSort = false;
            this.dtGProduct.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGProduct.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProduct.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProduct.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProduct.Location = new System.Drawing.Point(7, 104);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.Size = new System.Drawing.Size(784, 330);
            this.dtGProduct.TabIndex = 3;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            // 
            // lbTitleDetail
            // 
            this.lbTitleDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitleDetail.BackColor = System.Drawing.Color.LightYellow;
            this.lbTitleDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTitleDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTitleDetail.ForeColor = System.Drawing.Color.Black;
            this.lbTitleDetail.Location = new System.Drawing.Point(7, 4);
            this.lbTitleDetail.Name = "lbTitleDetail";
            this.lbTitleDetail.Size = new System.Drawing.Size(869, 70);
            this.lbTitleDetail.TabIndex = 0;
            this.lbTitleDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.btOK.Location = new System.Drawing.Point(616, 498);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(120, 60);
            this.btOK.TabIndex = 14;
            this.btOK.Text = "&OK (เก็บเงิน)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(742, 498);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(134, 60);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Cancel (ยกเลิก)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fTableFoodCheckSeparate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleTurquoise;
            this.ClientSize = new System.Drawing.Size(884, 562);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btAddAll);
            this.Controls.Add(this.btCancelAll);
            this.Controls.Add(this.btCancel1);
            this.Controls.Add(this.btAddLine);
            this.Controls.Add(this.btCancelLine);
            this.Controls.Add(this.btAdd1);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btDown);
            this.Controls.Add(this.btPageUp);
            this.Controls.Add(this.btPageDown);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbOrderDetail);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbTitleDetail);
            this.Name = "fTableFoodCheckSeparate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Check Separate (เก็บเงินแบบจ่ายแยกกัน)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fTableFoodCheckSeparate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btAddAll;
        private System.Windows.Forms.Button btCancelAll;
        private System.Windows.Forms.Button btCancel1;
        private System.Windows.Forms.Button btAddLine;
        private System.Windows.Forms.Button btCancelLine;
        private System.Windows.Forms.Button btAdd1;
        private System.Windows.Forms.Button btUp;
        private System.Windows.Forms.Button btDown;
        private System.Windows.Forms.Button btPageUp;
        private System.Windows.Forms.Button btPageDown;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label lbOrderDetail;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        public System.Windows.Forms.Label lbTitleDetail;
    }
}
