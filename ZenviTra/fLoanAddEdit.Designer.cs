namespace ZenviTra
{
    partial class fLoanAddEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbTotalRemainPay;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbBFI;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbMoney;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbLoanMoney;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbInterest;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbMonth;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.DateTimePicker dpDate;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.ComboBox cbLoanStatus;
        private System.Windows.Forms.Label label9;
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
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbLoanMoney = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbInterest = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMonth = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.cbLoanStatus = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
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
            this.label3.Text = "&Money (จำนวนเงินที่ใช้หักบิลขาย)";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(220, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Location = new System.Drawing.Point(238, 72);
            this.tbMoney.Size = new System.Drawing.Size(240, 24);
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.Text = "0";
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 1;
            this.tbMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "จำนวนเงินที่ผ่อน";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(220, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // tbLoanMoney
            // 
            this.tbLoanMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLoanMoney.Location = new System.Drawing.Point(238, 102);
            this.tbLoanMoney.Size = new System.Drawing.Size(240, 24);
            this.tbLoanMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLoanMoney.Text = "0";
            this.tbLoanMoney.MaxLength = 12;
            this.tbLoanMoney.Name = "tbLoanMoney";
            this.tbLoanMoney.TabIndex = 2;
            this.tbLoanMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbLoanMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbLoanMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Text = "ดอกเบี้ย";
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Size = new System.Drawing.Size(220, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // tbInterest
            // 
            this.tbInterest.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbInterest.Location = new System.Drawing.Point(238, 132);
            this.tbInterest.Size = new System.Drawing.Size(240, 24);
            this.tbInterest.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbInterest.Text = "0";
            this.tbInterest.MaxLength = 12;
            this.tbInterest.Name = "tbInterest";
            this.tbInterest.TabIndex = 3;
            this.tbInterest.Enter += new System.EventHandler(this.tb_Enter);
            this.tbInterest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbInterest.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Text = "จำนวนเดือนที่ผ่อน";
            this.label6.Location = new System.Drawing.Point(12, 162);
            this.label6.Size = new System.Drawing.Size(220, 24);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // tbMonth
            // 
            this.tbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMonth.Location = new System.Drawing.Point(238, 162);
            this.tbMonth.Size = new System.Drawing.Size(240, 24);
            this.tbMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMonth.Text = "0";
            this.tbMonth.MaxLength = 4;
            this.tbMonth.Name = "tbMonth";
            this.tbMonth.TabIndex = 4;
            this.tbMonth.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMonth.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Text = "วันที่ทำสัญญาผ่อน";
            this.label7.Location = new System.Drawing.Point(12, 192);
            this.label7.Size = new System.Drawing.Size(220, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // dpDate
            // 
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDate.Location = new System.Drawing.Point(238, 192);
            this.dpDate.Size = new System.Drawing.Size(240, 24);
            this.dpDate.CustomFormat = "dd/MM/yyyy";
            this.dpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDate.Name = "dpDate";
            this.dpDate.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Text = "Loan &Status (สถานะ เงินผ่อน)";
            this.label8.Location = new System.Drawing.Point(12, 222);
            this.label8.Size = new System.Drawing.Size(220, 24);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Name = "label8";
            // 
            // cbLoanStatus
            // 
            this.cbLoanStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLoanStatus.Location = new System.Drawing.Point(238, 222);
            this.cbLoanStatus.Size = new System.Drawing.Size(240, 24);
            this.cbLoanStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoanStatus.Items.AddRange(new object[] {
            "ยังไม่ได้เงิน",
            "ได้รับเงินแล้ว"});
            this.cbLoanStatus.Name = "cbLoanStatus";
            this.cbLoanStatus.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label9.Location = new System.Drawing.Point(12, 252);
            this.label9.Size = new System.Drawing.Size(220, 24);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Name = "label9";
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Location = new System.Drawing.Point(238, 252);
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
            this.btOK.Location = new System.Drawing.Point(238, 290);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 7;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(362, 290);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 8;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fLoanAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 338);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbLoanMoney);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbInterest);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbMonth);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dpDate);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbLoanStatus);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fLoanAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loan (เงินผ่อน)";
            this.Load += new System.EventHandler(this.fLoanAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
