namespace ZenviTra
{
    partial class fMCardMoneyAddRemove
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbMoney;
        public System.Windows.Forms.TextBox tbComment;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Drawing.Font fNormal = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            // 
            // label1, tbMoney
            // 
            this.label1.Font = fNormal;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 22);
            this.label1.Text = "&Money";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.ForeColor = System.Drawing.Color.Red;
            this.tbMoney.Location = new System.Drawing.Point(118, 12);
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new System.Drawing.Size(180, 26);
            this.tbMoney.TabIndex = 0;
            this.tbMoney.Text = "0";
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.Enter += new System.EventHandler(this.tbMoney_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // label2, tbComment
            // 
            this.label2.Font = fNormal;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 22);
            this.label2.Text = "&Comment";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbComment.Font = fNormal;
            this.tbComment.Location = new System.Drawing.Point(118, 48);
            this.tbComment.MaxLength = 100;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(300, 22);
            this.tbComment.TabIndex = 1;
            // 
            // btOK, btCancel
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = fNormal;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(190, 84);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 36);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = fNormal;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(308, 84);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 36);
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fMCardMoneyAddRemove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 132);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMCardMoneyAddRemove";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Money (เพิ่มเงินในบัตร)";
            this.Load += new System.EventHandler(this.fMCardMoneyAddRemove_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
