namespace ZenviTra
{
    partial class fCreditCardAddEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbTotalRemainPay;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbBFI;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbCCardID;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbExpire;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbPullMoney;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbPCharge;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbVCharge;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbMoney;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.DateTimePicker dpDate;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lbRemainPay;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btEDC;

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
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCCardID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbExpire = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPullMoney = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPCharge = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbVCharge = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btEDC = new System.Windows.Forms.Button();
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
            this.label2.Text = "* &BFI (สถาบันการเงิน)";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(220, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // cbBFI
            // 
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.Location = new System.Drawing.Point(238, 42);
            this.cbBFI.Size = new System.Drawing.Size(240, 24);
            this.cbBFI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "เลขที่บัตรเครดิต";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(220, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // tbCCardID
            // 
            this.tbCCardID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCCardID.Location = new System.Drawing.Point(238, 72);
            this.tbCCardID.Size = new System.Drawing.Size(240, 24);
            this.tbCCardID.MaxLength = 20;
            this.tbCCardID.Name = "tbCCardID";
            this.tbCCardID.TabIndex = 1;
            this.tbCCardID.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "วันหมดอายุบัตร";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(220, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // tbExpire
            // 
            this.tbExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbExpire.Location = new System.Drawing.Point(238, 102);
            this.tbExpire.Size = new System.Drawing.Size(240, 24);
            this.tbExpire.MaxLength = 10;
            this.tbExpire.Name = "tbExpire";
            this.tbExpire.TabIndex = 2;
            this.tbExpire.Enter += new System.EventHandler(this.tb_Enter);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Text = "จน.เงินที่รูดบัตร";
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Size = new System.Drawing.Size(220, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // tbPullMoney
            // 
            this.tbPullMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPullMoney.Location = new System.Drawing.Point(238, 132);
            this.tbPullMoney.Size = new System.Drawing.Size(240, 24);
            this.tbPullMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPullMoney.Text = "0";
            this.tbPullMoney.MaxLength = 12;
            this.tbPullMoney.Name = "tbPullMoney";
            this.tbPullMoney.TabIndex = 3;
            this.tbPullMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbPullMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbPullMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Text = "Percent Charge";
            this.label6.Location = new System.Drawing.Point(12, 162);
            this.label6.Size = new System.Drawing.Size(220, 24);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // tbPCharge
            // 
            this.tbPCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPCharge.Location = new System.Drawing.Point(238, 162);
            this.tbPCharge.Size = new System.Drawing.Size(240, 24);
            this.tbPCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPCharge.Text = "0";
            this.tbPCharge.MaxLength = 12;
            this.tbPCharge.Name = "tbPCharge";
            this.tbPCharge.TabIndex = 4;
            this.tbPCharge.Enter += new System.EventHandler(this.tb_Enter);
            this.tbPCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbPCharge.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Text = "%VAT ของค่า Charge";
            this.label7.Location = new System.Drawing.Point(12, 192);
            this.label7.Size = new System.Drawing.Size(220, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // tbVCharge
            // 
            this.tbVCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbVCharge.Location = new System.Drawing.Point(238, 192);
            this.tbVCharge.Size = new System.Drawing.Size(240, 24);
            this.tbVCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbVCharge.Text = "0";
            this.tbVCharge.MaxLength = 12;
            this.tbVCharge.Name = "tbVCharge";
            this.tbVCharge.TabIndex = 5;
            this.tbVCharge.Enter += new System.EventHandler(this.tb_Enter);
            this.tbVCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbVCharge.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Text = "&Money (จำนวนเงินที่ใช้หักบิลขาย)";
            this.label8.Location = new System.Drawing.Point(12, 222);
            this.label8.Size = new System.Drawing.Size(220, 24);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Name = "label8";
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Location = new System.Drawing.Point(238, 222);
            this.tbMoney.Size = new System.Drawing.Size(240, 24);
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.Text = "0";
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 6;
            this.tbMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Text = "วันที่รูดบัตร";
            this.label9.Location = new System.Drawing.Point(12, 252);
            this.label9.Size = new System.Drawing.Size(220, 24);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Name = "label9";
            // 
            // dpDate
            // 
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDate.Location = new System.Drawing.Point(238, 252);
            this.dpDate.Size = new System.Drawing.Size(240, 24);
            this.dpDate.CustomFormat = "dd/MM/yyyy";
            this.dpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDate.Name = "dpDate";
            this.dpDate.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label10.Location = new System.Drawing.Point(12, 282);
            this.label10.Size = new System.Drawing.Size(220, 24);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Name = "label10";
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Location = new System.Drawing.Point(238, 282);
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
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.Location = new System.Drawing.Point(238, 320);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 8;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(362, 320);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 9;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btEDC
            // 
            this.btEDC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEDC.Text = "&EDC";
            this.btEDC.Location = new System.Drawing.Point(114, 320);
            this.btEDC.Size = new System.Drawing.Size(118, 36);
            this.btEDC.Name = "btEDC";
            this.btEDC.TabIndex = 10;
            this.btEDC.UseVisualStyleBackColor = true;
            this.btEDC.Click += new System.EventHandler(this.btEDC_Click);
            // 
            // fCreditCardAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 368);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCCardID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbExpire);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPullMoney);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbPCharge);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbVCharge);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dpDate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEDC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fCreditCardAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Card (บัตรเครดิต)";
            this.Load += new System.EventHandler(this.fCreditCardAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
