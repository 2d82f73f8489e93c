namespace ZenviTra
{
    partial class fTransferReceiveAddEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbTotalRemainPay;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbAccount;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbAccountID;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbBankName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbAccountNumber;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbAccountName;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label lbBFIBranchName;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label lbAccountType;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tbTransferMoney;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tbMoney;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.DateTimePicker dpReceiveDate;
        private System.Windows.Forms.Label label12;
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
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbAccountID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbBankName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbAccountNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbAccountName = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbBFIBranchName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbAccountType = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbTransferMoney = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dpReceiveDate = new System.Windows.Forms.DateTimePicker();
            this.label12 = new System.Windows.Forms.Label();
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
            this.lbTotalRemainPay.Size = new System.Drawing.Size(320, 24);
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Text = "* เลขที่บัญชี";
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Size = new System.Drawing.Size(220, 24);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // cbAccount
            // 
            this.cbAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAccount.Location = new System.Drawing.Point(238, 42);
            this.cbAccount.Size = new System.Drawing.Size(320, 24);
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.TabIndex = 0;
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "Account ID";
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Size = new System.Drawing.Size(220, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lbAccountID
            // 
            this.lbAccountID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountID.Location = new System.Drawing.Point(238, 72);
            this.lbAccountID.Size = new System.Drawing.Size(320, 24);
            this.lbAccountID.Text = "0";
            this.lbAccountID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAccountID.Name = "lbAccountID";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "ธนาคาร";
            this.label4.Location = new System.Drawing.Point(12, 102);
            this.label4.Size = new System.Drawing.Size(220, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // lbBankName
            // 
            this.lbBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBankName.Location = new System.Drawing.Point(238, 102);
            this.lbBankName.Size = new System.Drawing.Size(320, 24);
            this.lbBankName.Text = "";
            this.lbBankName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBankName.Name = "lbBankName";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Text = "เลขที่บัญชี";
            this.label5.Location = new System.Drawing.Point(12, 132);
            this.label5.Size = new System.Drawing.Size(220, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // lbAccountNumber
            // 
            this.lbAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountNumber.Location = new System.Drawing.Point(238, 132);
            this.lbAccountNumber.Size = new System.Drawing.Size(320, 24);
            this.lbAccountNumber.Text = "";
            this.lbAccountNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAccountNumber.Name = "lbAccountNumber";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Text = "ชื่อบัญชี";
            this.label6.Location = new System.Drawing.Point(12, 162);
            this.label6.Size = new System.Drawing.Size(220, 24);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // lbAccountName
            // 
            this.lbAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountName.Location = new System.Drawing.Point(238, 162);
            this.lbAccountName.Size = new System.Drawing.Size(320, 24);
            this.lbAccountName.Text = "";
            this.lbAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAccountName.Name = "lbAccountName";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Text = "สาขาธนาคาร";
            this.label7.Location = new System.Drawing.Point(12, 192);
            this.label7.Size = new System.Drawing.Size(220, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // lbBFIBranchName
            // 
            this.lbBFIBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBFIBranchName.Location = new System.Drawing.Point(238, 192);
            this.lbBFIBranchName.Size = new System.Drawing.Size(320, 24);
            this.lbBFIBranchName.Text = "";
            this.lbBFIBranchName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBFIBranchName.Name = "lbBFIBranchName";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Text = "ประเภทบัญชี";
            this.label8.Location = new System.Drawing.Point(12, 222);
            this.label8.Size = new System.Drawing.Size(220, 24);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Name = "label8";
            // 
            // lbAccountType
            // 
            this.lbAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountType.Location = new System.Drawing.Point(238, 222);
            this.lbAccountType.Size = new System.Drawing.Size(320, 24);
            this.lbAccountType.Text = "";
            this.lbAccountType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbAccountType.Name = "lbAccountType";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Text = "จน.เงินโอนเข้าบัญชี";
            this.label9.Location = new System.Drawing.Point(12, 252);
            this.label9.Size = new System.Drawing.Size(220, 24);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Name = "label9";
            // 
            // tbTransferMoney
            // 
            this.tbTransferMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTransferMoney.Location = new System.Drawing.Point(238, 252);
            this.tbTransferMoney.Size = new System.Drawing.Size(320, 24);
            this.tbTransferMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTransferMoney.Text = "0";
            this.tbTransferMoney.MaxLength = 12;
            this.tbTransferMoney.Name = "tbTransferMoney";
            this.tbTransferMoney.TabIndex = 1;
            this.tbTransferMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbTransferMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbTransferMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Text = "&Money (จำนวนเงินที่ใช้หักบิลขาย)";
            this.label10.Location = new System.Drawing.Point(12, 282);
            this.label10.Size = new System.Drawing.Size(220, 24);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Name = "label10";
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Location = new System.Drawing.Point(238, 282);
            this.tbMoney.Size = new System.Drawing.Size(320, 24);
            this.tbMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoney.Text = "0";
            this.tbMoney.MaxLength = 12;
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 2;
            this.tbMoney.Enter += new System.EventHandler(this.tb_Enter);
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Text = "วันที่รับเงินโอน";
            this.label11.Location = new System.Drawing.Point(12, 312);
            this.label11.Size = new System.Drawing.Size(220, 24);
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Name = "label11";
            // 
            // dpReceiveDate
            // 
            this.dpReceiveDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpReceiveDate.Location = new System.Drawing.Point(238, 312);
            this.dpReceiveDate.Size = new System.Drawing.Size(320, 24);
            this.dpReceiveDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpReceiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpReceiveDate.Name = "dpReceiveDate";
            this.dpReceiveDate.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label12.Location = new System.Drawing.Point(12, 342);
            this.label12.Size = new System.Drawing.Size(220, 24);
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Name = "label12";
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Location = new System.Drawing.Point(238, 342);
            this.lbRemainPay.Size = new System.Drawing.Size(320, 24);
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
            this.btOK.Location = new System.Drawing.Point(238, 380);
            this.btOK.Size = new System.Drawing.Size(118, 36);
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 4;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Text = "&Cancel";
            this.btCancel.Location = new System.Drawing.Point(362, 380);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 5;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fTransferReceiveAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 428);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAccount);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbAccountID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbBankName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbAccountNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbAccountName);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbBFIBranchName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbAccountType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbTransferMoney);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dpReceiveDate);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fTransferReceiveAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer (เงินโอน)";
            this.Load += new System.EventHandler(this.fTransferReceiveAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
