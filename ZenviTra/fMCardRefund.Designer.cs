namespace ZenviTra
{
    partial class fMCardRefund
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbRefundMoneyPre;
        public System.Windows.Forms.Label lbRefundMoney;
        private System.Windows.Forms.Button btOK;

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
            this.lbRefundMoneyPre = new System.Windows.Forms.Label();
            this.lbRefundMoney = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbRefundMoneyPre
            // 
            this.lbRefundMoneyPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRefundMoneyPre.Location = new System.Drawing.Point(12, 12);
            this.lbRefundMoneyPre.Name = "lbRefundMoneyPre";
            this.lbRefundMoneyPre.Size = new System.Drawing.Size(336, 26);
            this.lbRefundMoneyPre.TabIndex = 0;
            this.lbRefundMoneyPre.Text = "จำนวนเงินที่คืนให้ลูกค้า";
            this.lbRefundMoneyPre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbRefundMoney
            // 
            this.lbRefundMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRefundMoney.ForeColor = System.Drawing.Color.Blue;
            this.lbRefundMoney.Location = new System.Drawing.Point(12, 42);
            this.lbRefundMoney.Name = "lbRefundMoney";
            this.lbRefundMoney.Size = new System.Drawing.Size(336, 44);
            this.lbRefundMoney.TabIndex = 1;
            this.lbRefundMoney.Text = "0";
            this.lbRefundMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(133, 96);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // fMCardRefund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(360, 140);
            this.Controls.Add(this.lbRefundMoneyPre);
            this.Controls.Add(this.lbRefundMoney);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fMCardRefund";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MCard Refund ( คืนเงินบัตร )";
            this.Shown += new System.EventHandler(this.fMCardRefund_Shown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
