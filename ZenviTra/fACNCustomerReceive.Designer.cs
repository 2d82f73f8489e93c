namespace ZenviTra
{
    partial class fACNCustomerReceive
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbTotalRemainPay;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbBalance;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbMoney;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbRemainPay;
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
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBalance = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Text = "Customer Name (ชื่อลูกค้า)";
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(220, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.Location = new System.Drawing.Point(238, 12);
            this.lbCustomerName.Size = new System.Drawing.Size(240, 24);
            this.lbCustomerName.Text = "";
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCustomerName.Name = "lbCustomerName";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Text = "Total RemainPay (รวมยอดค้างชำระ)";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(220, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.Location = new System.Drawing.Point(238, 42);
            this.lbTotalRemainPay.Size = new System.Drawing.Size(240, 24);
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "Balance (เงินคงเหลือ)";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(220, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lbBalance
            // 
            this.lbBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBalance.Location = new System.Drawing.Point(238, 72);
            this.lbBalance.Size = new System.Drawing.Size(240, 24);
            this.lbBalance.Text = "0";
            this.lbBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBalance.Name = "lbBalance";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "&Money (จำนวนเงินที่ใช้หักบิลขาย)";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(220, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Location = new System.Drawing.Point(238, 102);
            this.tbMoney.Size = new System.Drawing.Size(240, 24);
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.Text = "0";
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 0;
            this.tbMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Size = new System.Drawing.Size(220, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Location = new System.Drawing.Point(238, 132);
            this.lbRemainPay.Size = new System.Drawing.Size(240, 24);
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbRemainPay.ForeColor = System.Drawing.Color.Red;
            this.lbRemainPay.Name = "lbRemainPay";
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Text = "&OK";
            this.btOK.Location = new System.Drawing.Point(238, 170);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 1;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(362, 170);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 2;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fACNCustomerReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 218);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbBalance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fACNCustomerReceive";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Advance CN (เงินชำระล่วงหน้า)";
            this.Load += new System.EventHandler(this.fACNCustomerReceive_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
