namespace ZenviTra
{
    partial class fWorkingTimeOpen
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbBranchNumber;
        private System.Windows.Forms.Label lbBranchName;
        private System.Windows.Forms.Label lbClientNumber;
        public System.Windows.Forms.TextBox tbStartCash;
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
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbBranchNumber = new System.Windows.Forms.Label();
            this.lbBranchName = new System.Windows.Forms.Label();
            this.lbClientNumber = new System.Windows.Forms.Label();
            this.tbStartCash = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            System.Drawing.Font fNormal = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.LemonChiffon;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(537, 39);
            this.label1.Text = "Open Working Time (เปิดกะ)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8, label2, label4, label9
            // 
            this.label8.Font = fNormal;
            this.label8.Location = new System.Drawing.Point(12, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(280, 25);
            this.label8.Text = "Branch ID (สาขาที่)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Font = fNormal;
            this.label2.Location = new System.Drawing.Point(12, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(280, 25);
            this.label2.Text = "Branch Name (ชื่อสาขา)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Font = fNormal;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(280, 25);
            this.label4.Text = "Client ID (เครื่องที่)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Font = fNormal;
            this.label9.Location = new System.Drawing.Point(12, 155);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(280, 25);
            this.label9.Text = "Cas&h (จำนวนเงินที่มีอยู่ในลิ้นชัก)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBranchNumber, lbBranchName, lbClientNumber
            // 
            this.lbBranchNumber.Font = fNormal;
            this.lbBranchNumber.Location = new System.Drawing.Point(298, 60);
            this.lbBranchNumber.Name = "lbBranchNumber";
            this.lbBranchNumber.Size = new System.Drawing.Size(251, 25);
            this.lbBranchNumber.Text = "1";
            this.lbBranchName.Font = fNormal;
            this.lbBranchName.Location = new System.Drawing.Point(298, 90);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new System.Drawing.Size(251, 25);
            this.lbBranchName.Text = "Head Office";
            this.lbClientNumber.Font = fNormal;
            this.lbClientNumber.Location = new System.Drawing.Point(298, 120);
            this.lbClientNumber.Name = "lbClientNumber";
            this.lbClientNumber.Size = new System.Drawing.Size(251, 25);
            this.lbClientNumber.Text = "1";
            // 
            // tbStartCash
            // 
            this.tbStartCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStartCash.ForeColor = System.Drawing.Color.Red;
            this.tbStartCash.Location = new System.Drawing.Point(298, 152);
            this.tbStartCash.MaxLength = 12;
            this.tbStartCash.Name = "tbStartCash";
            this.tbStartCash.Size = new System.Drawing.Size(251, 29);
            this.tbStartCash.TabIndex = 0;
            this.tbStartCash.Text = "0";
            this.tbStartCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStartCash.Enter += new System.EventHandler(this.tbStartCash_Enter);
            this.tbStartCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartCash_KeyPress);
            this.tbStartCash.Leave += new System.EventHandler(this.tbStartCash_Leave);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = fNormal;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(298, 200);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(121, 40);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = fNormal;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(425, 200);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(124, 40);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fWorkingTimeOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(561, 252);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbBranchNumber);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.lbClientNumber);
            this.Controls.Add(this.tbStartCash);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fWorkingTimeOpen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open Working Time (เปิดกะ)";
            this.Load += new System.EventHandler(this.fWorkingTimeOpen_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
