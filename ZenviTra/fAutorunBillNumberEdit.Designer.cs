namespace ZenviTra
{
    partial class fAutorunBillNumberEdit
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbBillTypePre;
        public System.Windows.Forms.Label lbBillType;
        private System.Windows.Forms.Label lbBranchNamePre;
        public System.Windows.Forms.Label lbBranchName;
        private System.Windows.Forms.Label lbResetMode;
        public System.Windows.Forms.ComboBox cbResetMode;
        private System.Windows.Forms.Label lbBillYear;
        public System.Windows.Forms.DateTimePicker dpBillYear;
        private System.Windows.Forms.Label lbBillMonth;
        public System.Windows.Forms.ComboBox cbBillMonth;
        private System.Windows.Forms.Label lbBillDay;
        public System.Windows.Forms.ComboBox cbBillDay;
        private System.Windows.Forms.Label lbPrefix;
        public System.Windows.Forms.TextBox tbPrefix;
        private System.Windows.Forms.Label lbIncludeBranch;
        public System.Windows.Forms.ComboBox cbIncludeBranch;
        private System.Windows.Forms.Label lbIncludeClientID;
        public System.Windows.Forms.ComboBox cbIncludeClientID;
        private System.Windows.Forms.Label lbIncludeYear;
        public System.Windows.Forms.ComboBox cbIncludeYear;
        private System.Windows.Forms.Label lbIncludeMonth;
        public System.Windows.Forms.ComboBox cbIncludeMonth;
        private System.Windows.Forms.Label lbIncludeDay;
        public System.Windows.Forms.ComboBox cbIncludeDay;
        private System.Windows.Forms.Label lbNumDigit;
        public System.Windows.Forms.ComboBox cbNumDigit;
        private System.Windows.Forms.Label lbNextNumber;
        public System.Windows.Forms.TextBox tbNextNumber;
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
            this.lbBillTypePre = new System.Windows.Forms.Label();
            this.lbBillType = new System.Windows.Forms.Label();
            this.lbBranchNamePre = new System.Windows.Forms.Label();
            this.lbBranchName = new System.Windows.Forms.Label();
            this.lbResetMode = new System.Windows.Forms.Label();
            this.cbResetMode = new System.Windows.Forms.ComboBox();
            this.lbBillYear = new System.Windows.Forms.Label();
            this.dpBillYear = new System.Windows.Forms.DateTimePicker();
            this.lbBillMonth = new System.Windows.Forms.Label();
            this.cbBillMonth = new System.Windows.Forms.ComboBox();
            this.lbBillDay = new System.Windows.Forms.Label();
            this.cbBillDay = new System.Windows.Forms.ComboBox();
            this.lbPrefix = new System.Windows.Forms.Label();
            this.tbPrefix = new System.Windows.Forms.TextBox();
            this.lbIncludeBranch = new System.Windows.Forms.Label();
            this.cbIncludeBranch = new System.Windows.Forms.ComboBox();
            this.lbIncludeClientID = new System.Windows.Forms.Label();
            this.cbIncludeClientID = new System.Windows.Forms.ComboBox();
            this.lbIncludeYear = new System.Windows.Forms.Label();
            this.cbIncludeYear = new System.Windows.Forms.ComboBox();
            this.lbIncludeMonth = new System.Windows.Forms.Label();
            this.cbIncludeMonth = new System.Windows.Forms.ComboBox();
            this.lbIncludeDay = new System.Windows.Forms.Label();
            this.cbIncludeDay = new System.Windows.Forms.ComboBox();
            this.lbNumDigit = new System.Windows.Forms.Label();
            this.cbNumDigit = new System.Windows.Forms.ComboBox();
            this.lbNextNumber = new System.Windows.Forms.Label();
            this.tbNextNumber = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbBillTypePre
            // 
            this.lbBillTypePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillTypePre.Location = new System.Drawing.Point(12, 12);
            this.lbBillTypePre.Name = "lbBillTypePre";
            this.lbBillTypePre.Size = new System.Drawing.Size(200, 24);
            this.lbBillTypePre.TabIndex = 0;
            this.lbBillTypePre.Text = "Bill Type";
            this.lbBillTypePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBillType
            // 
            this.lbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillType.ForeColor = System.Drawing.Color.Blue;
            this.lbBillType.Location = new System.Drawing.Point(218, 12);
            this.lbBillType.Name = "lbBillType";
            this.lbBillType.Size = new System.Drawing.Size(300, 24);
            this.lbBillType.TabIndex = 1;
            this.lbBillType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBranchNamePre
            // 
            this.lbBranchNamePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranchNamePre.Location = new System.Drawing.Point(12, 42);
            this.lbBranchNamePre.Name = "lbBranchNamePre";
            this.lbBranchNamePre.Size = new System.Drawing.Size(200, 24);
            this.lbBranchNamePre.TabIndex = 2;
            this.lbBranchNamePre.Text = "Branch / Company";
            this.lbBranchNamePre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBranchName
            // 
            this.lbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranchName.ForeColor = System.Drawing.Color.Blue;
            this.lbBranchName.Location = new System.Drawing.Point(218, 42);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new System.Drawing.Size(300, 24);
            this.lbBranchName.TabIndex = 3;
            this.lbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbResetMode
            // 
            this.lbResetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbResetMode.Location = new System.Drawing.Point(12, 72);
            this.lbResetMode.Name = "lbResetMode";
            this.lbResetMode.Size = new System.Drawing.Size(200, 24);
            this.lbResetMode.TabIndex = 4;
            this.lbResetMode.Text = "Reset Mode";
            this.lbResetMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbResetMode
            // 
            this.cbResetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbResetMode.ForeColor = System.Drawing.Color.Blue;
            this.cbResetMode.Location = new System.Drawing.Point(218, 72);
            this.cbResetMode.Name = "cbResetMode";
            this.cbResetMode.Size = new System.Drawing.Size(300, 24);
            this.cbResetMode.TabIndex = 5;
            this.cbResetMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResetMode.Items.AddRange(new object[] { "ไม่มีการ Reset", "นับ 1 ใหม่ทุกปี", "นับ 1 ใหม่ทุกเดือน", "นับ 1 ใหม่ทุกวัน" });
            // 
            // lbBillYear
            // 
            this.lbBillYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillYear.Location = new System.Drawing.Point(12, 102);
            this.lbBillYear.Name = "lbBillYear";
            this.lbBillYear.Size = new System.Drawing.Size(200, 24);
            this.lbBillYear.TabIndex = 6;
            this.lbBillYear.Text = "ปีของเลขที่บิล";
            this.lbBillYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpBillYear
            // 
            this.dpBillYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpBillYear.ForeColor = System.Drawing.Color.Blue;
            this.dpBillYear.Location = new System.Drawing.Point(218, 102);
            this.dpBillYear.Name = "dpBillYear";
            this.dpBillYear.Size = new System.Drawing.Size(300, 24);
            this.dpBillYear.TabIndex = 7;
            this.dpBillYear.CustomFormat = "yyyy";
            this.dpBillYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpBillYear.ShowUpDown = true;
            // 
            // lbBillMonth
            // 
            this.lbBillMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillMonth.Location = new System.Drawing.Point(12, 132);
            this.lbBillMonth.Name = "lbBillMonth";
            this.lbBillMonth.Size = new System.Drawing.Size(200, 24);
            this.lbBillMonth.TabIndex = 8;
            this.lbBillMonth.Text = "เดือนของเลขที่บิล";
            this.lbBillMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBillMonth
            // 
            this.cbBillMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBillMonth.ForeColor = System.Drawing.Color.Blue;
            this.cbBillMonth.Location = new System.Drawing.Point(218, 132);
            this.cbBillMonth.Name = "cbBillMonth";
            this.cbBillMonth.Size = new System.Drawing.Size(300, 24);
            this.cbBillMonth.TabIndex = 9;
            this.cbBillMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbBillDay
            // 
            this.lbBillDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillDay.Location = new System.Drawing.Point(12, 162);
            this.lbBillDay.Name = "lbBillDay";
            this.lbBillDay.Size = new System.Drawing.Size(200, 24);
            this.lbBillDay.TabIndex = 10;
            this.lbBillDay.Text = "วันของเลขที่บิล";
            this.lbBillDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBillDay
            // 
            this.cbBillDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBillDay.ForeColor = System.Drawing.Color.Blue;
            this.cbBillDay.Location = new System.Drawing.Point(218, 162);
            this.cbBillDay.Name = "cbBillDay";
            this.cbBillDay.Size = new System.Drawing.Size(300, 24);
            this.cbBillDay.TabIndex = 11;
            this.cbBillDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrefix
            // 
            this.lbPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrefix.Location = new System.Drawing.Point(12, 192);
            this.lbPrefix.Name = "lbPrefix";
            this.lbPrefix.Size = new System.Drawing.Size(200, 24);
            this.lbPrefix.TabIndex = 12;
            this.lbPrefix.Text = "Prefix (คำนำหน้าเเลขที่บิล)";
            this.lbPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPrefix
            // 
            this.tbPrefix.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrefix.ForeColor = System.Drawing.Color.Blue;
            this.tbPrefix.Location = new System.Drawing.Point(218, 192);
            this.tbPrefix.Name = "tbPrefix";
            this.tbPrefix.Size = new System.Drawing.Size(300, 24);
            this.tbPrefix.TabIndex = 13;
            this.tbPrefix.MaxLength = 20;
            // 
            // lbIncludeBranch
            // 
            this.lbIncludeBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIncludeBranch.Location = new System.Drawing.Point(12, 222);
            this.lbIncludeBranch.Name = "lbIncludeBranch";
            this.lbIncludeBranch.Size = new System.Drawing.Size(200, 24);
            this.lbIncludeBranch.TabIndex = 14;
            this.lbIncludeBranch.Text = "แทรกเลขสาขา";
            this.lbIncludeBranch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIncludeBranch
            // 
            this.cbIncludeBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeBranch.ForeColor = System.Drawing.Color.Blue;
            this.cbIncludeBranch.Location = new System.Drawing.Point(218, 222);
            this.cbIncludeBranch.Name = "cbIncludeBranch";
            this.cbIncludeBranch.Size = new System.Drawing.Size(300, 24);
            this.cbIncludeBranch.TabIndex = 15;
            this.cbIncludeBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeBranch.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
            // 
            // lbIncludeClientID
            // 
            this.lbIncludeClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIncludeClientID.Location = new System.Drawing.Point(12, 252);
            this.lbIncludeClientID.Name = "lbIncludeClientID";
            this.lbIncludeClientID.Size = new System.Drawing.Size(200, 24);
            this.lbIncludeClientID.TabIndex = 16;
            this.lbIncludeClientID.Text = "แทรกเลขเครื่องในสาขา";
            this.lbIncludeClientID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIncludeClientID
            // 
            this.cbIncludeClientID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeClientID.ForeColor = System.Drawing.Color.Blue;
            this.cbIncludeClientID.Location = new System.Drawing.Point(218, 252);
            this.cbIncludeClientID.Name = "cbIncludeClientID";
            this.cbIncludeClientID.Size = new System.Drawing.Size(300, 24);
            this.cbIncludeClientID.TabIndex = 17;
            this.cbIncludeClientID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeClientID.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
            // 
            // lbIncludeYear
            // 
            this.lbIncludeYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIncludeYear.Location = new System.Drawing.Point(12, 282);
            this.lbIncludeYear.Name = "lbIncludeYear";
            this.lbIncludeYear.Size = new System.Drawing.Size(200, 24);
            this.lbIncludeYear.TabIndex = 18;
            this.lbIncludeYear.Text = "แทรกปี";
            this.lbIncludeYear.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIncludeYear
            // 
            this.cbIncludeYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeYear.ForeColor = System.Drawing.Color.Blue;
            this.cbIncludeYear.Location = new System.Drawing.Point(218, 282);
            this.cbIncludeYear.Name = "cbIncludeYear";
            this.cbIncludeYear.Size = new System.Drawing.Size(300, 24);
            this.cbIncludeYear.TabIndex = 19;
            this.cbIncludeYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeYear.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
            // 
            // lbIncludeMonth
            // 
            this.lbIncludeMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIncludeMonth.Location = new System.Drawing.Point(12, 312);
            this.lbIncludeMonth.Name = "lbIncludeMonth";
            this.lbIncludeMonth.Size = new System.Drawing.Size(200, 24);
            this.lbIncludeMonth.TabIndex = 20;
            this.lbIncludeMonth.Text = "แทรกเดือน";
            this.lbIncludeMonth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIncludeMonth
            // 
            this.cbIncludeMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeMonth.ForeColor = System.Drawing.Color.Blue;
            this.cbIncludeMonth.Location = new System.Drawing.Point(218, 312);
            this.cbIncludeMonth.Name = "cbIncludeMonth";
            this.cbIncludeMonth.Size = new System.Drawing.Size(300, 24);
            this.cbIncludeMonth.TabIndex = 21;
            this.cbIncludeMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeMonth.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
            // 
            // lbIncludeDay
            // 
            this.lbIncludeDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIncludeDay.Location = new System.Drawing.Point(12, 342);
            this.lbIncludeDay.Name = "lbIncludeDay";
            this.lbIncludeDay.Size = new System.Drawing.Size(200, 24);
            this.lbIncludeDay.TabIndex = 22;
            this.lbIncludeDay.Text = "แทรกวัน";
            this.lbIncludeDay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIncludeDay
            // 
            this.cbIncludeDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncludeDay.ForeColor = System.Drawing.Color.Blue;
            this.cbIncludeDay.Location = new System.Drawing.Point(218, 342);
            this.cbIncludeDay.Name = "cbIncludeDay";
            this.cbIncludeDay.Size = new System.Drawing.Size(300, 24);
            this.cbIncludeDay.TabIndex = 23;
            this.cbIncludeDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncludeDay.Items.AddRange(new object[] { "ไม่แทรก", "แทรก" });
            // 
            // lbNumDigit
            // 
            this.lbNumDigit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumDigit.Location = new System.Drawing.Point(12, 372);
            this.lbNumDigit.Name = "lbNumDigit";
            this.lbNumDigit.Size = new System.Drawing.Size(200, 24);
            this.lbNumDigit.TabIndex = 24;
            this.lbNumDigit.Text = "จำนวนหลักของตัวเลขที่นับ";
            this.lbNumDigit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbNumDigit
            // 
            this.cbNumDigit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumDigit.ForeColor = System.Drawing.Color.Blue;
            this.cbNumDigit.Location = new System.Drawing.Point(218, 372);
            this.cbNumDigit.Name = "cbNumDigit";
            this.cbNumDigit.Size = new System.Drawing.Size(300, 24);
            this.cbNumDigit.TabIndex = 25;
            this.cbNumDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNextNumber
            // 
            this.lbNextNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNextNumber.Location = new System.Drawing.Point(12, 402);
            this.lbNextNumber.Name = "lbNextNumber";
            this.lbNextNumber.Size = new System.Drawing.Size(200, 24);
            this.lbNextNumber.TabIndex = 26;
            this.lbNextNumber.Text = "เลขที่บิล หมายเลขถัดไป";
            this.lbNextNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNextNumber
            // 
            this.tbNextNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNextNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbNextNumber.Location = new System.Drawing.Point(218, 402);
            this.tbNextNumber.Name = "tbNextNumber";
            this.tbNextNumber.Size = new System.Drawing.Size(300, 24);
            this.tbNextNumber.TabIndex = 27;
            this.tbNextNumber.MaxLength = 9;
            this.tbNextNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNextNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(322, 440);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 28;
            this.btOK.Text = "&OK (แก้ไข)";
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
            this.btCancel.Location = new System.Drawing.Point(423, 440);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 29;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fAutorunBillNumberEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(530, 484);
            this.Controls.Add(this.lbBillTypePre);
            this.Controls.Add(this.lbBillType);
            this.Controls.Add(this.lbBranchNamePre);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.lbResetMode);
            this.Controls.Add(this.cbResetMode);
            this.Controls.Add(this.lbBillYear);
            this.Controls.Add(this.dpBillYear);
            this.Controls.Add(this.lbBillMonth);
            this.Controls.Add(this.cbBillMonth);
            this.Controls.Add(this.lbBillDay);
            this.Controls.Add(this.cbBillDay);
            this.Controls.Add(this.lbPrefix);
            this.Controls.Add(this.tbPrefix);
            this.Controls.Add(this.lbIncludeBranch);
            this.Controls.Add(this.cbIncludeBranch);
            this.Controls.Add(this.lbIncludeClientID);
            this.Controls.Add(this.cbIncludeClientID);
            this.Controls.Add(this.lbIncludeYear);
            this.Controls.Add(this.cbIncludeYear);
            this.Controls.Add(this.lbIncludeMonth);
            this.Controls.Add(this.cbIncludeMonth);
            this.Controls.Add(this.lbIncludeDay);
            this.Controls.Add(this.cbIncludeDay);
            this.Controls.Add(this.lbNumDigit);
            this.Controls.Add(this.cbNumDigit);
            this.Controls.Add(this.lbNextNumber);
            this.Controls.Add(this.tbNextNumber);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fAutorunBillNumberEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Autorun Bill Number ( แก้ไขการสร้างเลขที่บิลแบบอัตโนมัติ )";
            this.Load += new System.EventHandler(this.fAutorunBillNumberEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
