namespace ZenviTra
{
    partial class fProduceAddSN
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbSN = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.label1.Text = "&Serial Number";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSN
            // 
            this.tbSN.Location = new System.Drawing.Point(284, 12);
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new System.Drawing.Size(150, 22);
            this.tbSN.TabIndex = 2;
            this.tbSN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSN_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 3;
            this.label2.Text = "Co&lor (สี)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductColor
            // 
            this.cbProductColor.Location = new System.Drawing.Point(148, 41);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(160, 24);
            this.cbProductColor.TabIndex = 4;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(314, 41);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 5;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(12, 77);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 6;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProduceAddSN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 180);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProduceAddSN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Serial Number (เพิ่ม Serial Number)";
            this.Load += new System.EventHandler(this.fProduceAddSN_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbSN;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbProductColor;
        public System.Windows.Forms.Button btOK;
        public System.Windows.Forms.Button btCancel;
    }
}
