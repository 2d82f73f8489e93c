namespace ZenviTra
{
    partial class fMCardReceive
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbTotalRemainPay;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbMCardID;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbBalance;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbMoney;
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
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMCardID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBalance = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Text = "Total RemainPay (รวมยอดค้างชำระ)";
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(220, 24);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.Location = new System.Drawing.Point(238, 12);
            this.lbTotalRemainPay.Size = new System.Drawing.Size(240, 24);
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Text = "Money Card ID";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(220, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // tbMCardID
            // 
            this.tbMCardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMCardID.Location = new System.Drawing.Point(238, 42);
            this.tbMCardID.Size = new System.Drawing.Size(240, 24);
            this.tbMCardID.MaxLength = 10;
            this.tbMCardID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMCardID.Name = "tbMCardID";
            this.tbMCardID.TabIndex = 0;
            this.tbMCardID.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMCardID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMCardID_KeyPress);
            this.tbMCardID.Leave += new System.EventHandler(this.tbMCardID_Leave);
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
            this.tbMoney.TabIndex = 1;
            this.tbMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // btOK
            // 
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.Location = new System.Drawing.Point(238, 140);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 2;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(362, 140);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 3;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fMCardReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 188);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbMCardID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbBalance);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fMCardReceive";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Money Card (บัตรเงินสด)";
            this.Load += new System.EventHandler(this.fMCardReceive_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
