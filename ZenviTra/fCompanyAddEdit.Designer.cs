namespace ZenviTra
{
    partial class fCompanyAddEdit
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbIDPre;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label lbName;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbRDBranchName;
        public System.Windows.Forms.TextBox tbRDBranchName;
        private System.Windows.Forms.Label lbAddress;
        public System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label lbTel;
        public System.Windows.Forms.TextBox tbTel;
        private System.Windows.Forms.Label lbFax;
        public System.Windows.Forms.TextBox tbFax;
        private System.Windows.Forms.Label lbTaxCode;
        public System.Windows.Forms.TextBox tbTaxCode;
        private System.Windows.Forms.Label lbCountryOfOrigin;
        public System.Windows.Forms.TextBox tbCountryOfOrigin;
        private System.Windows.Forms.Label lbSellHaveTax;
        public System.Windows.Forms.ComboBox cbSellHaveTax;
        private System.Windows.Forms.Label lbSellVatType;
        public System.Windows.Forms.ComboBox cbSellVatType;
        private System.Windows.Forms.Label lbSellAutoRunBillNumber;
        public System.Windows.Forms.ComboBox cbSellAutoRunBillNumber;
        private System.Windows.Forms.Label lbSellBillNoteAutoRunBillNumber;
        public System.Windows.Forms.ComboBox cbSellBillNoteAutoRunBillNumber;
        private System.Windows.Forms.Label lbStatus;
        public System.Windows.Forms.CheckBox cbStatus;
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
            this.lbIDPre = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.lbName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbRDBranchName = new System.Windows.Forms.Label();
            this.tbRDBranchName = new System.Windows.Forms.TextBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.lbFax = new System.Windows.Forms.Label();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.lbTaxCode = new System.Windows.Forms.Label();
            this.tbTaxCode = new System.Windows.Forms.TextBox();
            this.lbCountryOfOrigin = new System.Windows.Forms.Label();
            this.tbCountryOfOrigin = new System.Windows.Forms.TextBox();
            this.lbSellHaveTax = new System.Windows.Forms.Label();
            this.cbSellHaveTax = new System.Windows.Forms.ComboBox();
            this.lbSellVatType = new System.Windows.Forms.Label();
            this.cbSellVatType = new System.Windows.Forms.ComboBox();
            this.lbSellAutoRunBillNumber = new System.Windows.Forms.Label();
            this.cbSellAutoRunBillNumber = new System.Windows.Forms.ComboBox();
            this.lbSellBillNoteAutoRunBillNumber = new System.Windows.Forms.Label();
            this.cbSellBillNoteAutoRunBillNumber = new System.Windows.Forms.ComboBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbIDPre
            // 
            this.lbIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIDPre.Location = new System.Drawing.Point(13, 10);
            this.lbIDPre.Name = "lbIDPre";
            this.lbIDPre.Size = new System.Drawing.Size(210, 23);
            this.lbIDPre.TabIndex = 0;
            this.lbIDPre.Text = "Company &ID (รหัสบริษัท)";
            // 
            // lbID
            // 
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.Location = new System.Drawing.Point(229, 9);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(104, 23);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "1";
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbName.Location = new System.Drawing.Point(13, 44);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(210, 23);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "* &Name (ชื่อบริษัท)";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(229, 41);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(519, 26);
            this.tbName.TabIndex = 3;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // lbRDBranchName
            // 
            this.lbRDBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRDBranchName.Location = new System.Drawing.Point(13, 77);
            this.lbRDBranchName.Name = "lbRDBranchName";
            this.lbRDBranchName.Size = new System.Drawing.Size(210, 23);
            this.lbRDBranchName.TabIndex = 20;
            this.lbRDBranchName.Text = "สาขา (ตามกรมสรรพากร)";
            // 
            // tbRDBranchName
            // 
            this.tbRDBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRDBranchName.ForeColor = System.Drawing.Color.Blue;
            this.tbRDBranchName.Location = new System.Drawing.Point(229, 74);
            this.tbRDBranchName.Name = "tbRDBranchName";
            this.tbRDBranchName.Size = new System.Drawing.Size(519, 26);
            this.tbRDBranchName.TabIndex = 21;
            this.tbRDBranchName.MaxLength = 50;
            // 
            // lbAddress
            // 
            this.lbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAddress.Location = new System.Drawing.Point(13, 109);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(210, 23);
            this.lbAddress.TabIndex = 22;
            this.lbAddress.Text = "Address (ที่อยู่)";
            // 
            // tbAddress
            // 
            this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbAddress.Location = new System.Drawing.Point(229, 106);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(519, 26);
            this.tbAddress.TabIndex = 23;
            this.tbAddress.MaxLength = 300;
            // 
            // lbTel
            // 
            this.lbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTel.Location = new System.Drawing.Point(13, 141);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(210, 23);
            this.lbTel.TabIndex = 24;
            this.lbTel.Text = "Tel (โทรศัพท์)";
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTel.ForeColor = System.Drawing.Color.Blue;
            this.tbTel.Location = new System.Drawing.Point(229, 138);
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(519, 26);
            this.tbTel.TabIndex = 25;
            this.tbTel.MaxLength = 50;
            // 
            // lbFax
            // 
            this.lbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFax.Location = new System.Drawing.Point(13, 173);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new System.Drawing.Size(210, 23);
            this.lbFax.TabIndex = 26;
            this.lbFax.Text = "Fax (แฟกซ์)";
            // 
            // tbFax
            // 
            this.tbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbFax.ForeColor = System.Drawing.Color.Blue;
            this.tbFax.Location = new System.Drawing.Point(229, 170);
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(519, 26);
            this.tbFax.TabIndex = 27;
            this.tbFax.MaxLength = 50;
            // 
            // lbTaxCode
            // 
            this.lbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTaxCode.Location = new System.Drawing.Point(13, 205);
            this.lbTaxCode.Name = "lbTaxCode";
            this.lbTaxCode.Size = new System.Drawing.Size(210, 23);
            this.lbTaxCode.TabIndex = 28;
            this.lbTaxCode.Text = "Tax ID (เลขประจำตัวผู้เสียภาษี)";
            // 
            // tbTaxCode
            // 
            this.tbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTaxCode.ForeColor = System.Drawing.Color.Blue;
            this.tbTaxCode.Location = new System.Drawing.Point(229, 202);
            this.tbTaxCode.Name = "tbTaxCode";
            this.tbTaxCode.Size = new System.Drawing.Size(519, 26);
            this.tbTaxCode.TabIndex = 29;
            this.tbTaxCode.MaxLength = 20;
            // 
            // lbCountryOfOrigin
            // 
            this.lbCountryOfOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCountryOfOrigin.Location = new System.Drawing.Point(13, 237);
            this.lbCountryOfOrigin.Name = "lbCountryOfOrigin";
            this.lbCountryOfOrigin.Size = new System.Drawing.Size(210, 23);
            this.lbCountryOfOrigin.TabIndex = 30;
            this.lbCountryOfOrigin.Text = "Country of Origin";
            // 
            // tbCountryOfOrigin
            // 
            this.tbCountryOfOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCountryOfOrigin.ForeColor = System.Drawing.Color.Blue;
            this.tbCountryOfOrigin.Location = new System.Drawing.Point(229, 234);
            this.tbCountryOfOrigin.Name = "tbCountryOfOrigin";
            this.tbCountryOfOrigin.Size = new System.Drawing.Size(519, 26);
            this.tbCountryOfOrigin.TabIndex = 31;
            this.tbCountryOfOrigin.MaxLength = 50;
            // 
            // lbSellHaveTax
            // 
            this.lbSellHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellHaveTax.Location = new System.Drawing.Point(13, 269);
            this.lbSellHaveTax.Name = "lbSellHaveTax";
            this.lbSellHaveTax.Size = new System.Drawing.Size(210, 23);
            this.lbSellHaveTax.TabIndex = 32;
            this.lbSellHaveTax.Text = "ขาย: ภาษี";
            // 
            // cbSellHaveTax
            // 
            this.cbSellHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSellHaveTax.ForeColor = System.Drawing.Color.Blue;
            this.cbSellHaveTax.Location = new System.Drawing.Point(229, 266);
            this.cbSellHaveTax.Name = "cbSellHaveTax";
            this.cbSellHaveTax.Size = new System.Drawing.Size(519, 26);
            this.cbSellHaveTax.TabIndex = 33;
            this.cbSellHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellHaveTax.Items.AddRange(new object[] { "ไม่กำหนด (ใช้ค่าปกติ)", "ยกเว้นภาษี", "คิดภาษี" });
            // 
            // lbSellVatType
            // 
            this.lbSellVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellVatType.Location = new System.Drawing.Point(13, 301);
            this.lbSellVatType.Name = "lbSellVatType";
            this.lbSellVatType.Size = new System.Drawing.Size(210, 23);
            this.lbSellVatType.TabIndex = 34;
            this.lbSellVatType.Text = "ขาย: VAT";
            // 
            // cbSellVatType
            // 
            this.cbSellVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSellVatType.ForeColor = System.Drawing.Color.Blue;
            this.cbSellVatType.Location = new System.Drawing.Point(229, 298);
            this.cbSellVatType.Name = "cbSellVatType";
            this.cbSellVatType.Size = new System.Drawing.Size(519, 26);
            this.cbSellVatType.TabIndex = 35;
            this.cbSellVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellVatType.Items.AddRange(new object[] { "ไม่กำหนด (ใช้ค่าปกติ)", "แยกนอก", "รวมใน" });
            // 
            // lbSellAutoRunBillNumber
            // 
            this.lbSellAutoRunBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellAutoRunBillNumber.Location = new System.Drawing.Point(13, 333);
            this.lbSellAutoRunBillNumber.Name = "lbSellAutoRunBillNumber";
            this.lbSellAutoRunBillNumber.Size = new System.Drawing.Size(210, 23);
            this.lbSellAutoRunBillNumber.TabIndex = 36;
            this.lbSellAutoRunBillNumber.Text = "ขาย: เลขที่บิล";
            // 
            // cbSellAutoRunBillNumber
            // 
            this.cbSellAutoRunBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSellAutoRunBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.cbSellAutoRunBillNumber.Location = new System.Drawing.Point(229, 330);
            this.cbSellAutoRunBillNumber.Name = "cbSellAutoRunBillNumber";
            this.cbSellAutoRunBillNumber.Size = new System.Drawing.Size(519, 26);
            this.cbSellAutoRunBillNumber.TabIndex = 37;
            this.cbSellAutoRunBillNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellAutoRunBillNumber.Items.AddRange(new object[] { "ไม่กำหนด (ใช้ค่าปกติ)", "ป้อนเลขที่บิลเอง", "สร้างเลขที่บิลแบบอัตโนมัติ" });
            // 
            // lbSellBillNoteAutoRunBillNumber
            // 
            this.lbSellBillNoteAutoRunBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSellBillNoteAutoRunBillNumber.Location = new System.Drawing.Point(13, 365);
            this.lbSellBillNoteAutoRunBillNumber.Name = "lbSellBillNoteAutoRunBillNumber";
            this.lbSellBillNoteAutoRunBillNumber.Size = new System.Drawing.Size(210, 23);
            this.lbSellBillNoteAutoRunBillNumber.TabIndex = 38;
            this.lbSellBillNoteAutoRunBillNumber.Text = "ใบวางบิล: เลขที่บิล";
            // 
            // cbSellBillNoteAutoRunBillNumber
            // 
            this.cbSellBillNoteAutoRunBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSellBillNoteAutoRunBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.cbSellBillNoteAutoRunBillNumber.Location = new System.Drawing.Point(229, 362);
            this.cbSellBillNoteAutoRunBillNumber.Name = "cbSellBillNoteAutoRunBillNumber";
            this.cbSellBillNoteAutoRunBillNumber.Size = new System.Drawing.Size(519, 26);
            this.cbSellBillNoteAutoRunBillNumber.TabIndex = 39;
            this.cbSellBillNoteAutoRunBillNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSellBillNoteAutoRunBillNumber.Items.AddRange(new object[] { "ไม่กำหนด (ใช้ค่าปกติ)", "ป้อนเลขที่บิลเอง", "สร้างเลขที่บิลแบบอัตโนมัติ" });
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.Location = new System.Drawing.Point(13, 394);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(210, 23);
            this.lbStatus.TabIndex = 4;
            this.lbStatus.Text = "Status (สถานะ)";
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(229, 390);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(184, 32);
            this.cbStatus.TabIndex = 5;
            this.cbStatus.Text = "Not &use (ไม่ใช้แล้ว)";
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(530, 433);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(109, 32);
            this.btOK.TabIndex = 6;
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
            this.btCancel.Location = new System.Drawing.Point(645, 433);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(103, 32);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCompanyAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 476);
            this.Controls.Add(this.lbIDPre);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lbRDBranchName);
            this.Controls.Add(this.tbRDBranchName);
            this.Controls.Add(this.lbAddress);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.lbTel);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.lbFax);
            this.Controls.Add(this.tbFax);
            this.Controls.Add(this.lbTaxCode);
            this.Controls.Add(this.tbTaxCode);
            this.Controls.Add(this.lbCountryOfOrigin);
            this.Controls.Add(this.tbCountryOfOrigin);
            this.Controls.Add(this.lbSellHaveTax);
            this.Controls.Add(this.cbSellHaveTax);
            this.Controls.Add(this.lbSellVatType);
            this.Controls.Add(this.cbSellVatType);
            this.Controls.Add(this.lbSellAutoRunBillNumber);
            this.Controls.Add(this.cbSellAutoRunBillNumber);
            this.Controls.Add(this.lbSellBillNoteAutoRunBillNumber);
            this.Controls.Add(this.cbSellBillNoteAutoRunBillNumber);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fCompanyAddEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CompanyAddEdit";
            this.Load += new System.EventHandler(this.fCompanyAddEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
