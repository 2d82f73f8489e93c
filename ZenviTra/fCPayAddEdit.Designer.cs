namespace ZenviTra
{
    partial class fCPayAddEdit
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
            this.label16 = new System.Windows.Forms.Label();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBFIBranchName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbChequeNumber = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbChequeMoney = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dpChequeDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPayName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbAccountNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbAccountName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dpPayDate = new System.Windows.Forms.DateTimePicker();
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
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 37);
            this.label16.Size = new System.Drawing.Size(210, 23);
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Name = "label16";
            this.label16.TabIndex = 2;
            this.label16.Text = "* &BFI (สถาบันการเงิน)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBFI
            // 
            this.cbBFI.Location = new System.Drawing.Point(8, 66);
            this.cbBFI.Size = new System.Drawing.Size(230, 23);
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.TabIndex = 3;
            this.cbBFI.SelectedIndexChanged += new System.EventHandler(this.cbBFI_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 95);
            this.label5.Size = new System.Drawing.Size(210, 23);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "BFI &Branch (สาขา สถาบันการเงิน)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBFIBranchName
            // 
            this.tbBFIBranchName.Location = new System.Drawing.Point(8, 124);
            this.tbBFIBranchName.Size = new System.Drawing.Size(230, 23);
            this.tbBFIBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBFIBranchName.Name = "tbBFIBranchName";
            this.tbBFIBranchName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 153);
            this.label4.Size = new System.Drawing.Size(210, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "* Cheque &Number (เลขที่เช็ค)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbChequeNumber
            // 
            this.tbChequeNumber.Location = new System.Drawing.Point(8, 182);
            this.tbChequeNumber.Size = new System.Drawing.Size(230, 23);
            this.tbChequeNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbChequeNumber.Name = "tbChequeNumber";
            this.tbChequeNumber.TabIndex = 7;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 211);
            this.label10.Size = new System.Drawing.Size(210, 23);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Name = "label10";
            this.label10.TabIndex = 8;
            this.label10.Text = "* Cheque Mone&y (จำนวนเงินในเช็ค)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbChequeMoney
            // 
            this.tbChequeMoney.Location = new System.Drawing.Point(8, 240);
            this.tbChequeMoney.Size = new System.Drawing.Size(230, 23);
            this.tbChequeMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbChequeMoney.Name = "tbChequeMoney";
            this.tbChequeMoney.TabIndex = 9;
            this.tbChequeMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChequeMoney_KeyPress);
            this.tbChequeMoney.Leave += new System.EventHandler(this.tbChequeMoney_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 269);
            this.label11.Size = new System.Drawing.Size(210, 23);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Name = "label11";
            this.label11.TabIndex = 10;
            this.label11.Text = "Cheque &Date (วันที่ในเช็ค)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpChequeDate
            // 
            this.dpChequeDate.Location = new System.Drawing.Point(8, 298);
            this.dpChequeDate.Size = new System.Drawing.Size(230, 23);
            this.dpChequeDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpChequeDate.Name = "dpChequeDate";
            this.dpChequeDate.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 327);
            this.label1.Size = new System.Drawing.Size(210, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 12;
            this.label1.Text = "Pa&y Name (ชื่อผู้รับเงิน)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPayName
            // 
            this.tbPayName.Location = new System.Drawing.Point(8, 356);
            this.tbPayName.Size = new System.Drawing.Size(230, 23);
            this.tbPayName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPayName.Name = "tbPayName";
            this.tbPayName.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 385);
            this.label6.Size = new System.Drawing.Size(210, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 14;
            this.label6.Text = "&Account Number (เลขที่บัญชี)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAccountNumber
            // 
            this.tbAccountNumber.Location = new System.Drawing.Point(8, 414);
            this.tbAccountNumber.Size = new System.Drawing.Size(230, 23);
            this.tbAccountNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountNumber.Name = "tbAccountNumber";
            this.tbAccountNumber.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 443);
            this.label8.Size = new System.Drawing.Size(210, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 16;
            this.label8.Text = "Account Na&me (ชื่อบัญชี)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAccountName
            // 
            this.tbAccountName.Location = new System.Drawing.Point(8, 472);
            this.tbAccountName.Size = new System.Drawing.Size(230, 23);
            this.tbAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccountName.Name = "tbAccountName";
            this.tbAccountName.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 501);
            this.label2.Size = new System.Drawing.Size(210, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 18;
            this.label2.Text = "&Pay Date (วันที่สั่งจ่าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpPayDate
            // 
            this.dpPayDate.Location = new System.Drawing.Point(8, 530);
            this.dpPayDate.Size = new System.Drawing.Size(230, 23);
            this.dpPayDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpPayDate.Name = "dpPayDate";
            this.dpPayDate.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 559);
            this.label7.Size = new System.Drawing.Size(210, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 20;
            this.label7.Text = "&Money (จำนวนเงินที่จ่าย)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMoney
            // 
            this.tbMoney.Location = new System.Drawing.Point(8, 588);
            this.tbMoney.Size = new System.Drawing.Size(230, 23);
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Name = "tbMoney";
            this.tbMoney.TabIndex = 21;
            this.tbMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            this.tbMoney.Leave += new System.EventHandler(this.tbMoney_Leave);
            this.tbMoney.TextChanged += new System.EventHandler(this.tbMoney_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 617);
            this.label3.Size = new System.Drawing.Size(210, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 22;
            this.label3.Text = "ยอดค้างชำระคงเหลือ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Location = new System.Drawing.Point(224, 617);
            this.lbRemainPay.Size = new System.Drawing.Size(210, 23);
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Name = "lbRemainPay";
            this.lbRemainPay.TabIndex = 23;
            this.lbRemainPay.Text = "0";
            this.lbRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(8, 646);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 24;
            this.btOK.Text = "&OK (เพิ่ม)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(124, 646);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 25;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCPayAddEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 719);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbBFIBranchName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbChequeNumber);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbChequeMoney);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dpChequeDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbPayName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbAccountNumber);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbAccountName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpPayDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.KeyPreview = true;
            this.Name = "fCPayAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cheque Pay Add (เพิ่มข้อมูลการจ่ายเช็ค)";
            this.Load += new System.EventHandler(this.fCPayAddEdit_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
