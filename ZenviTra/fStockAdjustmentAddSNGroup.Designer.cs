namespace ZenviTra
{
    partial class fStockAdjustmentAddSNGroup
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSNFrom = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSNTo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(12, 12);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(130, 23);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.Text = " ";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(148, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Serial Number (แรก)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSNFrom
            // 
            this.tbSNFrom.Location = new System.Drawing.Point(284, 12);
            this.tbSNFrom.Name = "tbSNFrom";
            this.tbSNFrom.Size = new System.Drawing.Size(150, 22);
            this.tbSNFrom.TabIndex = 2;
            this.tbSNFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSNFrom_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Serial Number (สุดท้าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSNTo
            // 
            this.tbSNTo.Location = new System.Drawing.Point(148, 41);
            this.tbSNTo.Name = "tbSNTo";
            this.tbSNTo.Size = new System.Drawing.Size(150, 22);
            this.tbSNTo.TabIndex = 4;
            this.tbSNTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSNTo_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(304, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "Co&lor (สี)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductColor
            // 
            this.cbProductColor.Location = new System.Drawing.Point(12, 70);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(160, 24);
            this.cbProductColor.TabIndex = 6;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(178, 70);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 7;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(294, 70);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 8;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fStockAdjustmentAddSNGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 220);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSNFrom);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSNTo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fStockAdjustmentAddSNGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Serial Number Group (เพิ่มช่วง Serial)";
            this.Load += new System.EventHandler(this.fStockAdjustmentAddSNGroup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbSNFrom;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbSNTo;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbProductColor;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
