namespace ZenviTra
{
    partial class fApprove
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label lbTitle;
        public System.Windows.Forms.RadioButton rbApprove;
        public System.Windows.Forms.RadioButton rbNotApprove;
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
            this.lbTitle = new System.Windows.Forms.Label();
            this.rbApprove = new System.Windows.Forms.RadioButton();
            this.rbNotApprove = new System.Windows.Forms.RadioButton();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTitle.ForeColor = System.Drawing.Color.Blue;
            this.lbTitle.Location = new System.Drawing.Point(12, 9);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(400, 40);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "คุณต้องการที่จะตั้งค่าการ Approve (อนุมัติ) ของรายการที่เลือกไว้ให้เป็น";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbApprove
            // 
            this.rbApprove.Checked = true;
            this.rbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbApprove.Location = new System.Drawing.Point(36, 56);
            this.rbApprove.Name = "rbApprove";
            this.rbApprove.Size = new System.Drawing.Size(300, 24);
            this.rbApprove.TabIndex = 1;
            this.rbApprove.TabStop = true;
            this.rbApprove.Text = "&1 ) Approve (อนุมัติ)";
            this.rbApprove.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rb_KeyPress);
            // 
            // rbNotApprove
            // 
            this.rbNotApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbNotApprove.Location = new System.Drawing.Point(36, 86);
            this.rbNotApprove.Name = "rbNotApprove";
            this.rbNotApprove.Size = new System.Drawing.Size(300, 24);
            this.rbNotApprove.TabIndex = 2;
            this.rbNotApprove.Text = "&2 ) Not Approve (ไม่อนุมัติ)";
            this.rbNotApprove.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rb_KeyPress);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(216, 124);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(317, 124);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fApprove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(424, 168);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.rbApprove);
            this.Controls.Add(this.rbNotApprove);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fApprove";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Approve ( อนุมัติ )";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
