namespace ZenviTra
{
    partial class fTransferPayAddEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label12 = new System.Windows.Forms.Label();
            this.lbTotalRemainPay = new System.Windows.Forms.Label();
            this.btSelectAccount = new System.Windows.Forms.Button();
            this.lbAccountID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbBankName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbBFIBranchName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbAccountNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbAccountName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbAccountType = new System.Windows.Forms.Label();
            this.btSelectToAccount = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbBFIBranchName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbAccountNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbAccountName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbAccountType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dpPayDate = new System.Windows.Forms.DateTimePicker();
            this.label14 = new System.Windows.Forms.Label();
            this.tbTransferMoney = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbBankCharge = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbRemainPay = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 8);
            this.label12.Size = new System.Drawing.Size(210, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = "รวมยอดค้างชำระ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalRemainPay
            // 
            this.lbTotalRemainPay.Location = new System.Drawing.Point(224, 8);
            this.lbTotalRemainPay.Size = new System.Drawing.Size(210, 23);
            this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            this.lbTotalRemainPay.TabIndex = 1;
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAccountID
            // 
            this.lbAccountID.Location = new System.Drawing.Point(8, 37);
            this.lbAccountID.Size = new System.Drawing.Size(210, 23);
            this.lbAccountID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountID.Name = "lbAccountID";
            this.lbAccountID.TabIndex = 2;
            this.lbAccountID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(224, 37);
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "Bank (ธนาคาร)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBankName
            // 
            this.lbBankName.Location = new System.Drawing.Point(8, 66);
            this.lbBankName.Size = new System.Drawing.Size(210, 23);
            this.lbBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBankName.Name = "lbBankName";
            this.lbBankName.TabIndex = 4;
            this.lbBankName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(224, 66);
            this.label4.Size = new System.Drawing.Size(210, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 5;
            this.label4.Text = "Branch (สาขา)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBFIBranchName
            // 
            this.lbBFIBranchName.Location = new System.Drawing.Point(8, 95);
            this.lbBFIBranchName.Size = new System.Drawing.Size(210, 23);
            this.lbBFIBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBFIBranchName.Name = "lbBFIBranchName";
            this.lbBFIBranchName.TabIndex = 6;
            this.lbBFIBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(224, 95);
            this.label5.Size = new System.Drawing.Size(210, 23);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 7;
            this.label5.Text = "Account Number (เลขที่บัญชี)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAccountNumber
            // 
            this.lbAccountNumber.Location = new System.Drawing.Point(8, 124);
            this.lbAccountNumber.Size = new System.Drawing.Size(210, 23);
            this.lbAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountNumber.Name = "lbAccountNumber";
            this.lbAccountNumber.TabIndex = 8;
            this.lbAccountNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(224, 124);
            this.label6.Size = new System.Drawing.Size(210, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 9;
            this.label6.Text = "Account Name (ชื่อบัญชี)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAccountName
            // 
            this.lbAccountName.Location = new System.Drawing.Point(8, 153);
            this.lbAccountName.Size = new System.Drawing.Size(210, 23);
            this.lbAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountName.Name = "lbAccountName";
            this.lbAccountName.TabIndex = 10;
            this.lbAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(224, 153);
            this.label8.Size = new System.Drawing.Size(210, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 11;
            this.label8.Text = "Account Type (ประเภทบัญชี)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAccountType
            // 
            this.lbAccountType.Location = new System.Drawing.Point(8, 182);
            this.lbAccountType.Size = new System.Drawing.Size(210, 23);
            this.lbAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAccountType.Name = "lbAccountType";
            this.lbAccountType.TabIndex = 12;
            this.lbAccountType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(224, 182);
            this.label16.Size = new System.Drawing.Size(210, 23);
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Name = "label16";
            this.label16.TabIndex = 13;
            this.label16.Text = "* &BFI (สถาบันการเงิน)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBFI
            // 
            this.cbBFI.Location = new System.Drawing.Point(8, 211);
            this.cbBFI.Size = new System.Drawing.Size(230, 23);
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.TabIndex = 14;
            this.cbBFI.SelectedIndexChanged += new System.EventHandler(this.cbBFI_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 240);
            this.label9.Size = new System.Drawing.Size(210, 23);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Name = "label9";
            this.label9.TabIndex = 15;
            this.label9.Text = "BFI &Branch (สาขา สถาบันการเงิน)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBFIBranchName
            // 
            this.tbBFIBranchName.Location = new System.Drawing.Point(8, 269);
            this.tbBFIBranchName.Size = new System.Drawing.Size(230, 23);
            this.tbBFIBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBFIBranchName.Name = "tbBFIBranchName";
            this.tbBFIBranchName.TabIndex = 16;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 298);
            this.label10.Size = new System.Drawing.Size(210, 23);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Name = "label10";
            this.label10.TabIndex = 17;
            this.label10.Text = "* &Account Number (เลขที่บัญชี)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAccountNumber
            // 
            this.tbAccountNumber.Location = new System.Drawing.Point(8, 327);
            this.tbAccountNumber.Size = new System.Drawing.Size(230, 23);
            this.tbAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountNumber.Name = "tbAccountNumber";
            this.tbAccountNumber.TabIndex = 18;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 356);
            this.label11.Size = new System.Drawing.Size(210, 23);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Name = "label11";
            this.label11.TabIndex = 19;
            this.label11.Text = "Account Na&me (ชื่อบัญชี)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAccountName
            // 
            this.tbAccountName.Location = new System.Drawing.Point(8, 385);
            this.tbAccountName.Size = new System.Drawing.Size(230, 23);
            this.tbAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountName.Name = "tbAccountName";
            this.tbAccountName.TabIndex = 20;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 414);
            this.label13.Size = new System.Drawing.Size(210, 23);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Name = "label13";
            this.label13.TabIndex = 21;
            this.label13.Text = "Account T&ype (ประเภทบัญชี)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbAccountType
            // 
            this.cbAccountType.Location = new System.Drawing.Point(8, 443);
            this.cbAccountType.Size = new System.Drawing.Size(230, 23);
            this.cbAccountType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAccountType.Name = "cbAccountType";
            this.cbAccountType.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 472);
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 23;
            this.label2.Text = "&Pay Date (วันที่โอนเงิน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpPayDate
            // 
            this.dpPayDate.Location = new System.Drawing.Point(8, 501);
            this.dpPayDate.Size = new System.Drawing.Size(230, 23);
            this.dpPayDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpPayDate.Name = "dpPayDate";
            this.dpPayDate.TabIndex = 24;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 530);
            this.label14.Size = new System.Drawing.Size(210, 23);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Name = "label14";
            this.label14.TabIndex = 25;
            this.label14.Text = "* &Transfer Money (จำนวนเงินที่โอน)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTransferMoney
            // 
            this.tbTransferMoney.Location = new System.Drawing.Point(8, 559);
            this.tbTransferMoney.Size = new System.Drawing.Size(230, 23);
            this.tbTransferMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTransferMoney.Name = "tbTransferMoney";
            this.tbTransferMoney.TabIndex = 26;
            this.tbTransferMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTransferMoney_KeyPress);
            this.tbTransferMoney.Leave += new System.EventHandler(this.tbTransferMoney_Leave);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 588);
            this.label15.Size = new System.Drawing.Size(210, 23);
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Name = "label15";
            this.label15.TabIndex = 27;
            this.label15.Text = "Bank &Charge (ค่าธรรมเนียม)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBankCharge
            // 
            this.tbBankCharge.Location = new System.Drawing.Point(8, 617);
            this.tbBankCharge.Size = new System.Drawing.Size(230, 23);
            this.tbBankCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBankCharge.Name = "tbBankCharge";
            this.tbBankCharge.TabIndex = 28;
            this.tbBankCharge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBankCharge_KeyPress);
            this.tbBankCharge.Leave += new System.EventHandler(this.tbBankCharge_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 646);
            this.label7.Size = new System.Drawing.Size(210, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 29;
            this.label7.Text = "&Money (จำนวนเงินที่จ่าย)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMoney
            // 
            this.tbMoney.Location = new System.Drawing.Point(8, 675);
            this.tbMoney.Size = new System.Drawing.Size(230, 23);
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 30;
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 704);
            this.label3.Size = new System.Drawing.Size(210, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 31;
            this.label3.Text = "ยอดค้างชำระคงเหลือ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Location = new System.Drawing.Point(224, 704);
            this.lbRemainPay.Size = new System.Drawing.Size(210, 23);
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.TabIndex = 32;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSelectAccount
            // 
            this.btSelectAccount.Location = new System.Drawing.Point(8, 733);
            this.btSelectAccount.Size = new System.Drawing.Size(110, 23);
            this.btSelectAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectAccount.Name = "btSelectAccount";
            this.btSelectAccount.TabIndex = 33;
            this.btSelectAccount.Text = "&From Account (บัญชีที่โอนออก)";
            this.btSelectAccount.Click += new System.EventHandler(this.btSelectAccount_Click);
            // 
            // btSelectToAccount
            // 
            this.btSelectToAccount.Location = new System.Drawing.Point(124, 733);
            this.btSelectToAccount.Size = new System.Drawing.Size(110, 23);
            this.btSelectToAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectToAccount.Name = "btSelectToAccount";
            this.btSelectToAccount.TabIndex = 34;
            this.btSelectToAccount.Text = "&To Account (บัญชีผู้จำหน่าย)";
            this.btSelectToAccount.Click += new System.EventHandler(this.btSelectToAccount_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(240, 733);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 35;
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(8, 762);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 36;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fTransferPayAddEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 720);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.btSelectAccount);
            this.Controls.Add(this.lbAccountID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbBankName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbBFIBranchName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbAccountNumber);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbAccountName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbAccountType);
            this.Controls.Add(this.btSelectToAccount);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbBFIBranchName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbAccountNumber);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbAccountName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbAccountType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpPayDate);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbTransferMoney);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbBankCharge);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fTransferPayAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Transfer Pay Add (เพิ่มข้อมูลการโอนเงิน)";
            this.Load += new System.EventHandler(this.fTransferPayAddEdit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
