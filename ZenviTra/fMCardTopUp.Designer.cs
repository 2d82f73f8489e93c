namespace ZenviTra
{
    partial class fMCardTopUp
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbMCardIDPre;
        private System.Windows.Forms.Label lbMCardID;
        private System.Windows.Forms.Label lbMoney;
        private System.Windows.Forms.TextBox tbMoney;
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
            this.lbMCardIDPre = new System.Windows.Forms.Label();
            this.lbMCardID = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbMCardIDPre
            // 
            this.lbMCardIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMCardIDPre.Location = new System.Drawing.Point(12, 15);
            this.lbMCardIDPre.Name = "lbMCardIDPre";
            this.lbMCardIDPre.Size = new System.Drawing.Size(150, 26);
            this.lbMCardIDPre.TabIndex = 0;
            this.lbMCardIDPre.Text = "MCard ID";
            this.lbMCardIDPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMCardID
            // 
            this.lbMCardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMCardID.ForeColor = System.Drawing.Color.Blue;
            this.lbMCardID.Location = new System.Drawing.Point(168, 15);
            this.lbMCardID.Name = "lbMCardID";
            this.lbMCardID.Size = new System.Drawing.Size(180, 26);
            this.lbMCardID.TabIndex = 1;
            this.lbMCardID.Text = "0";
            this.lbMCardID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoney
            // 
            this.lbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney.Location = new System.Drawing.Point(12, 50);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(150, 26);
            this.lbMoney.TabIndex = 2;
            this.lbMoney.Text = "จำนวนเงินที่เติม";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.ForeColor = System.Drawing.Color.Blue;
            this.tbMoney.Location = new System.Drawing.Point(168, 50);
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.Size = new System.Drawing.Size(180, 26);
            this.tbMoney.TabIndex = 3;
            this.tbMoney.Text = "0";
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.Enter += new System.EventHandler(this.tbMoney_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(152, 92);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 4;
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
            this.btCancel.Location = new System.Drawing.Point(253, 92);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fMCardTopUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(360, 136);
            this.Controls.Add(this.lbMCardIDPre);
            this.Controls.Add(this.lbMCardID);
            this.Controls.Add(this.lbMoney);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMCardTopUp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MCard Top Up ( เติมเงินบัตร )";
            this.Load += new System.EventHandler(this.fMCardTopUp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
