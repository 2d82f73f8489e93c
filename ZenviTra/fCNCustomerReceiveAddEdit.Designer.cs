namespace ZenviTra
{
    partial class fCNCustomerReceiveAddEdit
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbTotalRemainPay;
        public System.Windows.Forms.Button btSelect;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label lbBillNumber;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lbDocDate;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.Label lbCNMoney;
        public System.Windows.Forms.Label lbMoneyUse;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbMoney;
        public System.Windows.Forms.Label lbMoneyLeft;
        private System.Windows.Forms.Label label8;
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
            this.btSelect = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbBillNumber = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbDocDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbCNMoney = new System.Windows.Forms.Label();
            this.lbMoneyUse = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMoney = new System.Windows.Forms.TextBox();
            this.lbMoneyLeft = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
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
            this.lbCustomerName.Size = new System.Drawing.Size(300, 24);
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
            this.lbTotalRemainPay.Size = new System.Drawing.Size(300, 24);
            this.lbTotalRemainPay.Text = "0";
            this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalRemainPay.Name = "lbTotalRemainPay";
            // 
            // btSelect
            // 
            this.btSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelect.Location = new System.Drawing.Point(238, 72);
            this.btSelect.Size = new System.Drawing.Size(300, 30);
            this.btSelect.Text = "Credit &Note (ลดหนี้)";
            this.btSelect.BackColor = System.Drawing.Color.Orange;
            this.btSelect.Name = "btSelect";
            this.btSelect.TabIndex = 0;
            this.btSelect.UseVisualStyleBackColor = false;
            this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Text = "ID ใบลดหนี้";
            this.label3.Location = new System.Drawing.Point(12, 108);
            this.label3.Size = new System.Drawing.Size(220, 24);
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lbID
            // 
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.Location = new System.Drawing.Point(238, 108);
            this.lbID.Size = new System.Drawing.Size(300, 24);
            this.lbID.Text = "0";
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbID.Name = "lbID";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Text = "เลขที่ใบกำกับใบลดหนี้";
            this.label4.Location = new System.Drawing.Point(12, 138);
            this.label4.Size = new System.Drawing.Size(220, 24);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // lbBillNumber
            // 
            this.lbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillNumber.Location = new System.Drawing.Point(238, 138);
            this.lbBillNumber.Size = new System.Drawing.Size(300, 24);
            this.lbBillNumber.Text = "";
            this.lbBillNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbBillNumber.Name = "lbBillNumber";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Text = "วันที่เอกสาร";
            this.label5.Location = new System.Drawing.Point(12, 168);
            this.label5.Size = new System.Drawing.Size(220, 24);
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Name = "label5";
            // 
            // lbDocDate
            // 
            this.lbDocDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDocDate.Location = new System.Drawing.Point(238, 168);
            this.lbDocDate.Size = new System.Drawing.Size(300, 24);
            this.lbDocDate.Text = "";
            this.lbDocDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDocDate.Name = "lbDocDate";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Text = "จำนวนเงินที่ระบุในใบลดหนี้";
            this.label6.Location = new System.Drawing.Point(12, 198);
            this.label6.Size = new System.Drawing.Size(220, 24);
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // lbCNMoney
            // 
            this.lbCNMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCNMoney.Location = new System.Drawing.Point(238, 198);
            this.lbCNMoney.Size = new System.Drawing.Size(300, 24);
            this.lbCNMoney.Text = "0";
            this.lbCNMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCNMoney.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbCNMoney.Name = "lbCNMoney";
            // 
            // lbMoneyUse
            // 
            this.lbMoneyUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyUse.Location = new System.Drawing.Point(238, 228);
            this.lbMoneyUse.Size = new System.Drawing.Size(300, 24);
            this.lbMoneyUse.Text = "";
            this.lbMoneyUse.Name = "lbMoneyUse";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Text = "&Money (จำนวนเงินที่ใช้หักบิลขาย)";
            this.label7.Location = new System.Drawing.Point(12, 258);
            this.label7.Size = new System.Drawing.Size(220, 24);
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // tbMoney
            // 
            this.tbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoney.Location = new System.Drawing.Point(238, 258);
            this.tbMoney.Size = new System.Drawing.Size(300, 24);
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
            // lbMoneyLeft
            // 
            this.lbMoneyLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyLeft.Location = new System.Drawing.Point(238, 288);
            this.lbMoneyLeft.Size = new System.Drawing.Size(300, 24);
            this.lbMoneyLeft.Text = "MAX (0)";
            this.lbMoneyLeft.Name = "lbMoneyLeft";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Text = "Remain Pay (ยอดค้างชำระคงเหลือ)";
            this.label8.Location = new System.Drawing.Point(12, 318);
            this.label8.Size = new System.Drawing.Size(220, 24);
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Name = "label8";
            // 
            // lbRemainPay
            // 
            this.lbRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRemainPay.Location = new System.Drawing.Point(238, 318);
            this.lbRemainPay.Size = new System.Drawing.Size(300, 24);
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
            this.btOK.Location = new System.Drawing.Point(238, 356);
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
            this.btCancel.Location = new System.Drawing.Point(362, 356);
            this.btCancel.Size = new System.Drawing.Size(118, 36);
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 3;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCNCustomerReceiveAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 404);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTotalRemainPay);
            this.Controls.Add(this.btSelect);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbBillNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbDocDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbCNMoney);
            this.Controls.Add(this.lbMoneyUse);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbMoney);
            this.Controls.Add(this.lbMoneyLeft);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbRemainPay);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Name = "fCNCustomerReceiveAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note (ลดหนี้)";
            this.Load += new System.EventHandler(this.fCNCustomerReceiveAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
