namespace ZenviTra
{
    partial class fMCard
    {
        private System.ComponentModel.IContainer components = null;

        public Janus.Windows.GridEX.GridEX dtGMCard;
        public Janus.Windows.GridEX.GridEX dtGMCardPMT;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbCardCode;
        public System.Windows.Forms.TextBox tbHolderName;
        public System.Windows.Forms.TextBox tbHolderTel;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btStatement;
        private System.Windows.Forms.Button btAddPMT;
        private System.Windows.Forms.Button btEditPMT;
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
            this.dtGMCard = new Janus.Windows.GridEX.GridEX();
            this.dtGMCardPMT = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCardCode = new System.Windows.Forms.TextBox();
            this.tbHolderName = new System.Windows.Forms.TextBox();
            this.tbHolderTel = new System.Windows.Forms.TextBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btStatement = new System.Windows.Forms.Button();
            this.btAddPMT = new System.Windows.Forms.Button();
            this.btEditPMT = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMCardPMT)).BeginInit();
            this.SuspendLayout();
            System.Drawing.Font fNormal = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = fNormal;
            this.lbNumberItems.Location = new System.Drawing.Point(462, 8);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 24);
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGMCard
            // 
            this.dtGMCard.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMCard.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMCard.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGMCard.Font = fNormal;
            this.dtGMCard.GroupByBoxVisible = false;
            this.dtGMCard.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGMCard.Location = new System.Drawing.Point(12, 36);
            this.dtGMCard.Name = "dtGMCard";
            this.dtGMCard.Size = new System.Drawing.Size(600, 300);
            this.dtGMCard.TabIndex = 0;
            this.dtGMCard.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGMCard.SelectionChanged += new System.EventHandler(this.dtGMCard_SelectionChanged);
            // 
            // label1, tbCardCode, label2, tbHolderName, label3, tbHolderTel
            // 
            this.label1.Font = fNormal;
            this.label1.Location = new System.Drawing.Point(12, 346);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 22);
            this.label1.Text = "Card Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbCardCode.Font = fNormal;
            this.tbCardCode.Location = new System.Drawing.Point(118, 346);
            this.tbCardCode.MaxLength = 50;
            this.tbCardCode.Name = "tbCardCode";
            this.tbCardCode.Size = new System.Drawing.Size(200, 22);
            this.tbCardCode.TabIndex = 1;
            this.label2.Font = fNormal;
            this.label2.Location = new System.Drawing.Point(12, 374);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.Text = "Holder Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbHolderName.Font = fNormal;
            this.tbHolderName.Location = new System.Drawing.Point(118, 374);
            this.tbHolderName.MaxLength = 150;
            this.tbHolderName.Name = "tbHolderName";
            this.tbHolderName.Size = new System.Drawing.Size(200, 22);
            this.tbHolderName.TabIndex = 2;
            this.label3.Font = fNormal;
            this.label3.Location = new System.Drawing.Point(12, 402);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 22);
            this.label3.Text = "Holder Tel";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbHolderTel.Font = fNormal;
            this.tbHolderTel.Location = new System.Drawing.Point(118, 402);
            this.tbHolderTel.MaxLength = 50;
            this.tbHolderTel.Name = "tbHolderTel";
            this.tbHolderTel.Size = new System.Drawing.Size(200, 22);
            this.tbHolderTel.TabIndex = 3;
            // 
            // btAdd, btEdit, btStatement
            // 
            this.btAdd.BackColor = System.Drawing.Color.Yellow;
            this.btAdd.Font = fNormal;
            this.btAdd.Location = new System.Drawing.Point(330, 346);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(118, 32);
            this.btAdd.TabIndex = 4;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btEdit.BackColor = System.Drawing.Color.Aquamarine;
            this.btEdit.Font = fNormal;
            this.btEdit.Location = new System.Drawing.Point(454, 346);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(118, 32);
            this.btEdit.TabIndex = 5;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            this.btStatement.BackColor = System.Drawing.Color.Orange;
            this.btStatement.Font = fNormal;
            this.btStatement.Location = new System.Drawing.Point(330, 384);
            this.btStatement.Name = "btStatement";
            this.btStatement.Size = new System.Drawing.Size(242, 50);
            this.btStatement.TabIndex = 6;
            this.btStatement.Text = "Single Money Card &Statement\r\n(รายการความเคลื่อนไหวของเงินในบัตรนี้)";
            this.btStatement.UseVisualStyleBackColor = false;
            this.btStatement.Click += new System.EventHandler(this.btStatement_Click);
            // 
            // label4, dtGMCardPMT, btAddPMT, btEditPMT
            // 
            this.label4.Font = fNormal;
            this.label4.Location = new System.Drawing.Point(624, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(340, 24);
            this.label4.Text = "Money Card Promotion (โปรโมชั่นเติมเงิน)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.dtGMCardPMT.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGMCardPMT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMCardPMT.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGMCardPMT.Font = fNormal;
            this.dtGMCardPMT.GroupByBoxVisible = false;
            this.dtGMCardPMT.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGMCardPMT.Location = new System.Drawing.Point(624, 36);
            this.dtGMCardPMT.Name = "dtGMCardPMT";
            this.dtGMCardPMT.Size = new System.Drawing.Size(340, 300);
            this.dtGMCardPMT.TabIndex = 7;
            this.dtGMCardPMT.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.btAddPMT.BackColor = System.Drawing.Color.Yellow;
            this.btAddPMT.Font = fNormal;
            this.btAddPMT.Location = new System.Drawing.Point(624, 346);
            this.btAddPMT.Name = "btAddPMT";
            this.btAddPMT.Size = new System.Drawing.Size(166, 50);
            this.btAddPMT.TabIndex = 8;
            this.btAddPMT.Text = "Add Promotion\r\n(เพิ่มโปรโมชั่นเติมเงิน)";
            this.btAddPMT.UseVisualStyleBackColor = false;
            this.btAddPMT.Click += new System.EventHandler(this.btAddPMT_Click);
            this.btEditPMT.BackColor = System.Drawing.Color.Aquamarine;
            this.btEditPMT.Font = fNormal;
            this.btEditPMT.Location = new System.Drawing.Point(798, 346);
            this.btEditPMT.Name = "btEditPMT";
            this.btEditPMT.Size = new System.Drawing.Size(166, 50);
            this.btEditPMT.TabIndex = 9;
            this.btEditPMT.Text = "&Edit (แก้ไข)";
            this.btEditPMT.UseVisualStyleBackColor = false;
            this.btEditPMT.Click += new System.EventHandler(this.btEditPMT_Click);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.Font = fNormal;
            this.btClose.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btClose.Location = new System.Drawing.Point(862, 402);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 10;
            this.btClose.Text = "&Close";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // fMCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 446);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGMCard);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCardCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbHolderName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbHolderTel);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btStatement);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtGMCardPMT);
            this.Controls.Add(this.btAddPMT);
            this.Controls.Add(this.btEditPMT);
            this.Controls.Add(this.btClose);
            this.Name = "fMCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Money Card (บัตรเงินสด)";
            this.Load += new System.EventHandler(this.fMCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGMCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMCardPMT)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
