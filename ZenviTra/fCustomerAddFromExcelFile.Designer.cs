namespace ZenviTra
{
    partial class fCustomerAddFromExcelFile
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbAllowDuplicateName = new System.Windows.Forms.CheckBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbCustomerCode = new System.Windows.Forms.Label();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbCustomerCode = new System.Windows.Forms.ComboBox();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.cbCustomerName = new System.Windows.Forms.ComboBox();
            this.lbFileName = new System.Windows.Forms.Label();
            this.cbCredit = new System.Windows.Forms.ComboBox();
            this.lbCredit = new System.Windows.Forms.Label();
            this.btChangeTextInColumn = new System.Windows.Forms.Button();
            this.btDeleteTextFromColumn = new System.Windows.Forms.Button();
            this.btInsertTextInColumn = new System.Windows.Forms.Button();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.lbSubDistrict = new System.Windows.Forms.Label();
            this.cbSubDistrict = new System.Windows.Forms.ComboBox();
            this.lbPortOfDischarge = new System.Windows.Forms.Label();
            this.cbPortOfDischarge = new System.Windows.Forms.ComboBox();
            this.lbPortOfLoading = new System.Windows.Forms.Label();
            this.cbPortOfLoading = new System.Windows.Forms.ComboBox();
            this.lbModeOfShipment = new System.Windows.Forms.Label();
            this.cbModeOfShipment = new System.Windows.Forms.ComboBox();
            this.lbIncoterms = new System.Windows.Forms.Label();
            this.cbIncoterms = new System.Windows.Forms.ComboBox();
            this.lbZipCode = new System.Windows.Forms.Label();
            this.cbZipCode = new System.Windows.Forms.ComboBox();
            this.lbCountry = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lbProvince = new System.Windows.Forms.Label();
            this.cbProvince = new System.Windows.Forms.ComboBox();
            this.lbDistrict = new System.Windows.Forms.Label();
            this.cbDistrict = new System.Windows.Forms.ComboBox();
            this.lbStreetAddress = new System.Windows.Forms.Label();
            this.cbStreetAddress = new System.Windows.Forms.ComboBox();
            this.lbTaxCode = new System.Windows.Forms.Label();
            this.cbTaxCode = new System.Windows.Forms.ComboBox();
            this.lbFax = new System.Windows.Forms.Label();
            this.cbFax = new System.Windows.Forms.ComboBox();
            this.lbMobile = new System.Windows.Forms.Label();
            this.cbMobile = new System.Windows.Forms.ComboBox();
            this.lbTel = new System.Windows.Forms.Label();
            this.cbTel = new System.Windows.Forms.ComboBox();
            this.lbAddress = new System.Windows.Forms.Label();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.lbContactName = new System.Windows.Forms.Label();
            this.cbContactName = new System.Windows.Forms.ComboBox();
            this.btMoveColumnDataToOtherColumn = new System.Windows.Forms.Button();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.gbColumn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbAllowDuplicateName
            // 
            this.cbAllowDuplicateName.AutoSize = true;
            this.cbAllowDuplicateName.Location = new System.Drawing.Point(14, 77);
            this.cbAllowDuplicateName.Name = "cbAllowDuplicateName";
            this.cbAllowDuplicateName.Size = new System.Drawing.Size(51, 20);
            this.cbAllowDuplicateName.TabIndex = 4;
            this.cbAllowDuplicateName.Text = "ซ้ำได้";
            this.cbAllowDuplicateName.UseVisualStyleBackColor = true;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(272, -5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 0;
            this.tbCopy.Visible = false;
            // 
            // lbCustomerCode
            // 
            this.lbCustomerCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCustomerCode.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCustomerCode.Location = new System.Drawing.Point(6, 23);
            this.lbCustomerCode.Name = "lbCustomerCode";
            this.lbCustomerCode.Size = new System.Drawing.Size(165, 23);
            this.lbCustomerCode.TabIndex = 0;
            this.lbCustomerCode.Text = "&Customer Code (รหัสลูกค้า)";
            this.lbCustomerCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBarcode.BackColor = System.Drawing.Color.Transparent;
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBarcode.Location = new System.Drawing.Point(9, 49);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(162, 23);
            this.lbBarcode.TabIndex = 2;
            this.lbBarcode.Text = "B&arcode";
            this.lbBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCustomerCode
            // 
            this.cbCustomerCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCustomerCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerCode.DropDownWidth = 104;
            this.cbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCustomerCode.ForeColor = System.Drawing.Color.Brown;
            this.cbCustomerCode.Location = new System.Drawing.Point(177, 23);
            this.cbCustomerCode.MaxDropDownItems = 10;
            this.cbCustomerCode.MaxLength = 9;
            this.cbCustomerCode.Name = "cbCustomerCode";
            this.cbCustomerCode.Size = new System.Drawing.Size(123, 24);
            this.cbCustomerCode.TabIndex = 1;
            this.cbCustomerCode.SelectedIndexChanged += new System.EventHandler(this.cbCustomerCode_SelectedIndexChanged);
            this.cbCustomerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCustomerCode_KeyPress);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerName.Location = new System.Drawing.Point(64, 75);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(107, 23);
            this.lbCustomerName.TabIndex = 5;
            this.lbCustomerName.Text = "&Name (ชื่อลูกค้า)";
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPercent.Location = new System.Drawing.Point(226, 66);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(346, 24);
            this.pbPercent.TabIndex = 4;
            this.pbPercent.Visible = false;
            // 
            // cbBarcode
            // 
            this.cbBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBarcode.DropDownWidth = 104;
            this.cbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBarcode.ForeColor = System.Drawing.Color.Brown;
            this.cbBarcode.Location = new System.Drawing.Point(177, 49);
            this.cbBarcode.MaxDropDownItems = 10;
            this.cbBarcode.MaxLength = 9;
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(123, 24);
            this.cbBarcode.TabIndex = 3;
            this.cbBarcode.SelectedIndexChanged += new System.EventHandler(this.cbBarcode_SelectedIndexChanged);
            this.cbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBarcode_KeyPress);
            // 
            // cbCustomerName
            // 
            this.cbCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerName.DropDownWidth = 104;
            this.cbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCustomerName.ForeColor = System.Drawing.Color.Brown;
            this.cbCustomerName.Location = new System.Drawing.Point(177, 75);
            this.cbCustomerName.MaxDropDownItems = 10;
            this.cbCustomerName.MaxLength = 9;
            this.cbCustomerName.Name = "cbCustomerName";
            this.cbCustomerName.Size = new System.Drawing.Size(123, 24);
            this.cbCustomerName.TabIndex = 6;
            this.cbCustomerName.SelectedIndexChanged += new System.EventHandler(this.cbCustomerName_SelectedIndexChanged);
            this.cbCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCustomerName_KeyPress);
            // 
            // lbFileName
            // 
            this.lbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFileName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFileName.ForeColor = System.Drawing.Color.Blue;
            this.lbFileName.Location = new System.Drawing.Point(247, 14);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(435, 23);
            this.lbFileName.TabIndex = 1;
            this.lbFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCredit
            // 
            this.cbCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCredit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCredit.DropDownWidth = 104;
            this.cbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCredit.ForeColor = System.Drawing.Color.Brown;
            this.cbCredit.Location = new System.Drawing.Point(177, 517);
            this.cbCredit.MaxDropDownItems = 10;
            this.cbCredit.MaxLength = 9;
            this.cbCredit.Name = "cbCredit";
            this.cbCredit.Size = new System.Drawing.Size(123, 24);
            this.cbCredit.TabIndex = 40;
            this.cbCredit.SelectedIndexChanged += new System.EventHandler(this.cbCredit_SelectedIndexChanged);
            this.cbCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCredit_KeyPress);
            // 
            // lbCredit
            // 
            this.lbCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCredit.BackColor = System.Drawing.Color.Transparent;
            this.lbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCredit.Location = new System.Drawing.Point(12, 517);
            this.lbCredit.Name = "lbCredit";
            this.lbCredit.Size = new System.Drawing.Size(159, 23);
            this.lbCredit.TabIndex = 39;
            this.lbCredit.Text = "Credit (วัน)";
            this.lbCredit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btChangeTextInColumn
            // 
            this.btChangeTextInColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btChangeTextInColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btChangeTextInColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btChangeTextInColumn.Location = new System.Drawing.Point(184, 450);
            this.btChangeTextInColumn.Name = "btChangeTextInColumn";
            this.btChangeTextInColumn.Size = new System.Drawing.Size(165, 32);
            this.btChangeTextInColumn.TabIndex = 9;
            this.btChangeTextInColumn.Text = "เปลี่ยนข้อความใน Column";
            this.btChangeTextInColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btChangeTextInColumn.UseVisualStyleBackColor = false;
            this.btChangeTextInColumn.Click += new System.EventHandler(this.btChangeTextInColumn_Click);
            // 
            // btDeleteTextFromColumn
            // 
            this.btDeleteTextFromColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteTextFromColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btDeleteTextFromColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteTextFromColumn.Location = new System.Drawing.Point(355, 450);
            this.btDeleteTextFromColumn.Name = "btDeleteTextFromColumn";
            this.btDeleteTextFromColumn.Size = new System.Drawing.Size(139, 32);
            this.btDeleteTextFromColumn.TabIndex = 10;
            this.btDeleteTextFromColumn.Text = "ลบข้อความใน Column";
            this.btDeleteTextFromColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteTextFromColumn.UseVisualStyleBackColor = false;
            this.btDeleteTextFromColumn.Click += new System.EventHandler(this.btDeleteTextFromColumn_Click);
            // 
            // btInsertTextInColumn
            // 
            this.btInsertTextInColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btInsertTextInColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btInsertTextInColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btInsertTextInColumn.Location = new System.Drawing.Point(12, 450);
            this.btInsertTextInColumn.Name = "btInsertTextInColumn";
            this.btInsertTextInColumn.Size = new System.Drawing.Size(166, 32);
            this.btInsertTextInColumn.TabIndex = 8;
            this.btInsertTextInColumn.Text = "แทรกข้อความใน Column";
            this.btInsertTextInColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsertTextInColumn.UseVisualStyleBackColor = false;
            this.btInsertTextInColumn.Click += new System.EventHandler(this.btInsertTextInColumn_Click);
            // 
            // lbImportDetail
            // 
            this.lbImportDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbImportDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbImportDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbImportDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbImportDetail.Location = new System.Drawing.Point(12, 451);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(670, 30);
            this.lbImportDetail.TabIndex = 13;
            this.lbImportDetail.Text = "รายการทั้งหมด X รายการ, เพิ่มข้อมูลสำเร็จ A รายการ, เพิ่มข้อมูลไม่สำเร็จ B รายการ";
            this.lbImportDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbImportDetail.Visible = false;
            // 
            // gbColumn
            // 
            this.gbColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbColumn.Controls.Add(this.lbSubDistrict);
            this.gbColumn.Controls.Add(this.cbSubDistrict);
            this.gbColumn.Controls.Add(this.lbPortOfDischarge);
            this.gbColumn.Controls.Add(this.cbPortOfDischarge);
            this.gbColumn.Controls.Add(this.lbPortOfLoading);
            this.gbColumn.Controls.Add(this.cbPortOfLoading);
            this.gbColumn.Controls.Add(this.lbModeOfShipment);
            this.gbColumn.Controls.Add(this.cbModeOfShipment);
            this.gbColumn.Controls.Add(this.lbIncoterms);
            this.gbColumn.Controls.Add(this.cbIncoterms);
            this.gbColumn.Controls.Add(this.lbZipCode);
            this.gbColumn.Controls.Add(this.cbZipCode);
            this.gbColumn.Controls.Add(this.lbCountry);
            this.gbColumn.Controls.Add(this.cbCountry);
            this.gbColumn.Controls.Add(this.lbProvince);
            this.gbColumn.Controls.Add(this.cbProvince);
            this.gbColumn.Controls.Add(this.lbDistrict);
            this.gbColumn.Controls.Add(this.cbDistrict);
            this.gbColumn.Controls.Add(this.lbStreetAddress);
            this.gbColumn.Controls.Add(this.cbStreetAddress);
            this.gbColumn.Controls.Add(this.lbTaxCode);
            this.gbColumn.Controls.Add(this.cbTaxCode);
            this.gbColumn.Controls.Add(this.lbFax);
            this.gbColumn.Controls.Add(this.cbFax);
            this.gbColumn.Controls.Add(this.lbMobile);
            this.gbColumn.Controls.Add(this.cbMobile);
            this.gbColumn.Controls.Add(this.lbTel);
            this.gbColumn.Controls.Add(this.cbTel);
            this.gbColumn.Controls.Add(this.lbAddress);
            this.gbColumn.Controls.Add(this.cbAddress);
            this.gbColumn.Controls.Add(this.lbContactName);
            this.gbColumn.Controls.Add(this.cbContactName);
            this.gbColumn.Controls.Add(this.cbAllowDuplicateName);
            this.gbColumn.Controls.Add(this.tbCopy);
            this.gbColumn.Controls.Add(this.lbCustomerCode);
            this.gbColumn.Controls.Add(this.lbBarcode);
            this.gbColumn.Controls.Add(this.cbCustomerCode);
            this.gbColumn.Controls.Add(this.cbBarcode);
            this.gbColumn.Controls.Add(this.lbCustomerName);
            this.gbColumn.Controls.Add(this.cbCustomerName);
            this.gbColumn.Controls.Add(this.cbCredit);
            this.gbColumn.Controls.Add(this.lbCredit);
            this.gbColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbColumn.Location = new System.Drawing.Point(688, 6);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(310, 547);
            this.gbColumn.TabIndex = 17;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Assign Column (กำหนดค่า Column)";
            // 
            // lbSubDistrict
            // 
            this.lbSubDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSubDistrict.BackColor = System.Drawing.Color.Transparent;
            this.lbSubDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSubDistrict.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbSubDistrict.Location = new System.Drawing.Point(12, 284);
            this.lbSubDistrict.Name = "lbSubDistrict";
            this.lbSubDistrict.Size = new System.Drawing.Size(159, 23);
            this.lbSubDistrict.TabIndex = 21;
            this.lbSubDistrict.Text = "Sub District (ตำบล)";
            this.lbSubDistrict.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbSubDistrict
            // 
            this.cbSubDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSubDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSubDistrict.DropDownWidth = 104;
            this.cbSubDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSubDistrict.ForeColor = System.Drawing.Color.Brown;
            this.cbSubDistrict.Location = new System.Drawing.Point(177, 283);
            this.cbSubDistrict.MaxDropDownItems = 10;
            this.cbSubDistrict.MaxLength = 9;
            this.cbSubDistrict.Name = "cbSubDistrict";
            this.cbSubDistrict.Size = new System.Drawing.Size(123, 24);
            this.cbSubDistrict.TabIndex = 22;
            this.cbSubDistrict.SelectedIndexChanged += new System.EventHandler(this.cbSubDistrict_SelectedIndexChanged);
            this.cbSubDistrict.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSubDistrict_KeyPress);
            // 
            // lbPortOfDischarge
            // 
            this.lbPortOfDischarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPortOfDischarge.BackColor = System.Drawing.Color.Transparent;
            this.lbPortOfDischarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPortOfDischarge.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPortOfDischarge.Location = new System.Drawing.Point(12, 492);
            this.lbPortOfDischarge.Name = "lbPortOfDischarge";
            this.lbPortOfDischarge.Size = new System.Drawing.Size(159, 23);
            this.lbPortOfDischarge.TabIndex = 37;
            this.lbPortOfDischarge.Text = "Port of Discharge";
            this.lbPortOfDischarge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPortOfDischarge
            // 
            this.cbPortOfDischarge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPortOfDischarge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortOfDischarge.DropDownWidth = 104;
            this.cbPortOfDischarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPortOfDischarge.ForeColor = System.Drawing.Color.Brown;
            this.cbPortOfDischarge.Location = new System.Drawing.Point(177, 491);
            this.cbPortOfDischarge.MaxDropDownItems = 10;
            this.cbPortOfDischarge.MaxLength = 9;
            this.cbPortOfDischarge.Name = "cbPortOfDischarge";
            this.cbPortOfDischarge.Size = new System.Drawing.Size(123, 24);
            this.cbPortOfDischarge.TabIndex = 38;
            this.cbPortOfDischarge.SelectedIndexChanged += new System.EventHandler(this.cbPortOfDischarge_SelectedIndexChanged);
            this.cbPortOfDischarge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPortOfDischarge_KeyPress);
            // 
            // lbPortOfLoading
            // 
            this.lbPortOfLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbPortOfLoading.BackColor = System.Drawing.Color.Transparent;
            this.lbPortOfLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPortOfLoading.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbPortOfLoading.Location = new System.Drawing.Point(12, 466);
            this.lbPortOfLoading.Name = "lbPortOfLoading";
            this.lbPortOfLoading.Size = new System.Drawing.Size(159, 23);
            this.lbPortOfLoading.TabIndex = 35;
            this.lbPortOfLoading.Text = "Port of Loading";
            this.lbPortOfLoading.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbPortOfLoading
            // 
            this.cbPortOfLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbPortOfLoading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortOfLoading.DropDownWidth = 104;
            this.cbPortOfLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPortOfLoading.ForeColor = System.Drawing.Color.Brown;
            this.cbPortOfLoading.Location = new System.Drawing.Point(177, 465);
            this.cbPortOfLoading.MaxDropDownItems = 10;
            this.cbPortOfLoading.MaxLength = 9;
            this.cbPortOfLoading.Name = "cbPortOfLoading";
            this.cbPortOfLoading.Size = new System.Drawing.Size(123, 24);
            this.cbPortOfLoading.TabIndex = 36;
            this.cbPortOfLoading.SelectedIndexChanged += new System.EventHandler(this.cbPortOfLoading_SelectedIndexChanged);
            this.cbPortOfLoading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPortOfLoading_KeyPress);
            // 
            // lbModeOfShipment
            // 
            this.lbModeOfShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbModeOfShipment.BackColor = System.Drawing.Color.Transparent;
            this.lbModeOfShipment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbModeOfShipment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbModeOfShipment.Location = new System.Drawing.Point(12, 440);
            this.lbModeOfShipment.Name = "lbModeOfShipment";
            this.lbModeOfShipment.Size = new System.Drawing.Size(159, 23);
            this.lbModeOfShipment.TabIndex = 33;
            this.lbModeOfShipment.Text = "Mode of Shipment";
            this.lbModeOfShipment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbModeOfShipment
            // 
            this.cbModeOfShipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbModeOfShipment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeOfShipment.DropDownWidth = 104;
            this.cbModeOfShipment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbModeOfShipment.ForeColor = System.Drawing.Color.Brown;
            this.cbModeOfShipment.Location = new System.Drawing.Point(177, 439);
            this.cbModeOfShipment.MaxDropDownItems = 10;
            this.cbModeOfShipment.MaxLength = 9;
            this.cbModeOfShipment.Name = "cbModeOfShipment";
            this.cbModeOfShipment.Size = new System.Drawing.Size(123, 24);
            this.cbModeOfShipment.TabIndex = 34;
            this.cbModeOfShipment.SelectedIndexChanged += new System.EventHandler(this.cbModeOfShipment_SelectedIndexChanged);
            this.cbModeOfShipment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbModeOfShipment_KeyPress);
            // 
            // lbIncoterms
            // 
            this.lbIncoterms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbIncoterms.BackColor = System.Drawing.Color.Transparent;
            this.lbIncoterms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbIncoterms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbIncoterms.Location = new System.Drawing.Point(12, 414);
            this.lbIncoterms.Name = "lbIncoterms";
            this.lbIncoterms.Size = new System.Drawing.Size(159, 23);
            this.lbIncoterms.TabIndex = 31;
            this.lbIncoterms.Text = "Incoterms";
            this.lbIncoterms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbIncoterms
            // 
            this.cbIncoterms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbIncoterms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIncoterms.DropDownWidth = 104;
            this.cbIncoterms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbIncoterms.ForeColor = System.Drawing.Color.Brown;
            this.cbIncoterms.Location = new System.Drawing.Point(177, 413);
            this.cbIncoterms.MaxDropDownItems = 10;
            this.cbIncoterms.MaxLength = 9;
            this.cbIncoterms.Name = "cbIncoterms";
            this.cbIncoterms.Size = new System.Drawing.Size(123, 24);
            this.cbIncoterms.TabIndex = 32;
            this.cbIncoterms.SelectedIndexChanged += new System.EventHandler(this.cbIncoterms_SelectedIndexChanged);
            this.cbIncoterms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbIncoterms_KeyPress);
            // 
            // lbZipCode
            // 
            this.lbZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbZipCode.BackColor = System.Drawing.Color.Transparent;
            this.lbZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbZipCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbZipCode.Location = new System.Drawing.Point(12, 388);
            this.lbZipCode.Name = "lbZipCode";
            this.lbZipCode.Size = new System.Drawing.Size(159, 23);
            this.lbZipCode.TabIndex = 29;
            this.lbZipCode.Text = "Zip Code (รหัสไปรษณีย์)";
            this.lbZipCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbZipCode
            // 
            this.cbZipCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbZipCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbZipCode.DropDownWidth = 104;
            this.cbZipCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbZipCode.ForeColor = System.Drawing.Color.Brown;
            this.cbZipCode.Location = new System.Drawing.Point(177, 387);
            this.cbZipCode.MaxDropDownItems = 10;
            this.cbZipCode.MaxLength = 9;
            this.cbZipCode.Name = "cbZipCode";
            this.cbZipCode.Size = new System.Drawing.Size(123, 24);
            this.cbZipCode.TabIndex = 30;
            this.cbZipCode.SelectedIndexChanged += new System.EventHandler(this.cbZipCode_SelectedIndexChanged);
            this.cbZipCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbZipCode_KeyPress);
            // 
            // lbCountry
            // 
            this.lbCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCountry.BackColor = System.Drawing.Color.Transparent;
            this.lbCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbCountry.Location = new System.Drawing.Point(12, 362);
            this.lbCountry.Name = "lbCountry";
            this.lbCountry.Size = new System.Drawing.Size(159, 23);
            this.lbCountry.TabIndex = 27;
            this.lbCountry.Text = "Country (ประเทศ)";
            this.lbCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCountry
            // 
            this.cbCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.DropDownWidth = 104;
            this.cbCountry.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCountry.ForeColor = System.Drawing.Color.Brown;
            this.cbCountry.Location = new System.Drawing.Point(177, 361);
            this.cbCountry.MaxDropDownItems = 10;
            this.cbCountry.MaxLength = 9;
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(123, 24);
            this.cbCountry.TabIndex = 28;
            this.cbCountry.SelectedIndexChanged += new System.EventHandler(this.cbCountry_SelectedIndexChanged);
            this.cbCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCountry_KeyPress);
            // 
            // lbProvince
            // 
            this.lbProvince.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProvince.BackColor = System.Drawing.Color.Transparent;
            this.lbProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProvince.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbProvince.Location = new System.Drawing.Point(12, 336);
            this.lbProvince.Name = "lbProvince";
            this.lbProvince.Size = new System.Drawing.Size(159, 23);
            this.lbProvince.TabIndex = 25;
            this.lbProvince.Text = "Province (จังหวัด)";
            this.lbProvince.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbProvince
            // 
            this.cbProvince.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProvince.DropDownWidth = 104;
            this.cbProvince.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProvince.ForeColor = System.Drawing.Color.Brown;
            this.cbProvince.Location = new System.Drawing.Point(177, 335);
            this.cbProvince.MaxDropDownItems = 10;
            this.cbProvince.MaxLength = 9;
            this.cbProvince.Name = "cbProvince";
            this.cbProvince.Size = new System.Drawing.Size(123, 24);
            this.cbProvince.TabIndex = 26;
            this.cbProvince.SelectedIndexChanged += new System.EventHandler(this.cbProvince_SelectedIndexChanged);
            this.cbProvince.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProvince_KeyPress);
            // 
            // lbDistrict
            // 
            this.lbDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDistrict.BackColor = System.Drawing.Color.Transparent;
            this.lbDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDistrict.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbDistrict.Location = new System.Drawing.Point(12, 310);
            this.lbDistrict.Name = "lbDistrict";
            this.lbDistrict.Size = new System.Drawing.Size(159, 23);
            this.lbDistrict.TabIndex = 23;
            this.lbDistrict.Text = "District (อำเภอ)";
            this.lbDistrict.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDistrict
            // 
            this.cbDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDistrict.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDistrict.DropDownWidth = 104;
            this.cbDistrict.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDistrict.ForeColor = System.Drawing.Color.Brown;
            this.cbDistrict.Location = new System.Drawing.Point(177, 309);
            this.cbDistrict.MaxDropDownItems = 10;
            this.cbDistrict.MaxLength = 9;
            this.cbDistrict.Name = "cbDistrict";
            this.cbDistrict.Size = new System.Drawing.Size(123, 24);
            this.cbDistrict.TabIndex = 24;
            this.cbDistrict.SelectedIndexChanged += new System.EventHandler(this.cbDistrict_SelectedIndexChanged);
            this.cbDistrict.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDistrict_KeyPress);
            // 
            // lbStreetAddress
            // 
            this.lbStreetAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStreetAddress.BackColor = System.Drawing.Color.Transparent;
            this.lbStreetAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStreetAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbStreetAddress.Location = new System.Drawing.Point(12, 258);
            this.lbStreetAddress.Name = "lbStreetAddress";
            this.lbStreetAddress.Size = new System.Drawing.Size(159, 23);
            this.lbStreetAddress.TabIndex = 19;
            this.lbStreetAddress.Text = "Street Address (เลขที่)";
            this.lbStreetAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbStreetAddress
            // 
            this.cbStreetAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbStreetAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStreetAddress.DropDownWidth = 104;
            this.cbStreetAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStreetAddress.ForeColor = System.Drawing.Color.Brown;
            this.cbStreetAddress.Location = new System.Drawing.Point(177, 257);
            this.cbStreetAddress.MaxDropDownItems = 10;
            this.cbStreetAddress.MaxLength = 9;
            this.cbStreetAddress.Name = "cbStreetAddress";
            this.cbStreetAddress.Size = new System.Drawing.Size(123, 24);
            this.cbStreetAddress.TabIndex = 20;
            this.cbStreetAddress.SelectedIndexChanged += new System.EventHandler(this.cbStreetAddress_SelectedIndexChanged);
            this.cbStreetAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStreetAddress_KeyPress);
            // 
            // lbTaxCode
            // 
            this.lbTaxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTaxCode.BackColor = System.Drawing.Color.Transparent;
            this.lbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTaxCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTaxCode.Location = new System.Drawing.Point(12, 232);
            this.lbTaxCode.Name = "lbTaxCode";
            this.lbTaxCode.Size = new System.Drawing.Size(159, 23);
            this.lbTaxCode.TabIndex = 17;
            this.lbTaxCode.Text = "Ta&x Code (เลขผู้เสียภาษี)";
            this.lbTaxCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTaxCode
            // 
            this.cbTaxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTaxCode.DropDownWidth = 104;
            this.cbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTaxCode.ForeColor = System.Drawing.Color.Brown;
            this.cbTaxCode.Location = new System.Drawing.Point(177, 231);
            this.cbTaxCode.MaxDropDownItems = 10;
            this.cbTaxCode.MaxLength = 9;
            this.cbTaxCode.Name = "cbTaxCode";
            this.cbTaxCode.Size = new System.Drawing.Size(123, 24);
            this.cbTaxCode.TabIndex = 18;
            this.cbTaxCode.SelectedIndexChanged += new System.EventHandler(this.cbTaxCode_SelectedIndexChanged);
            this.cbTaxCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTaxCode_KeyPress);
            // 
            // lbFax
            // 
            this.lbFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFax.BackColor = System.Drawing.Color.Transparent;
            this.lbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFax.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbFax.Location = new System.Drawing.Point(12, 206);
            this.lbFax.Name = "lbFax";
            this.lbFax.Size = new System.Drawing.Size(159, 23);
            this.lbFax.TabIndex = 15;
            this.lbFax.Text = "Fa&x (แฟกซ์)";
            this.lbFax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbFax
            // 
            this.cbFax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbFax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFax.DropDownWidth = 104;
            this.cbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbFax.ForeColor = System.Drawing.Color.Brown;
            this.cbFax.Location = new System.Drawing.Point(177, 205);
            this.cbFax.MaxDropDownItems = 10;
            this.cbFax.MaxLength = 9;
            this.cbFax.Name = "cbFax";
            this.cbFax.Size = new System.Drawing.Size(123, 24);
            this.cbFax.TabIndex = 16;
            this.cbFax.SelectedIndexChanged += new System.EventHandler(this.cbFax_SelectedIndexChanged);
            this.cbFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbFax_KeyPress);
            // 
            // lbMobile
            // 
            this.lbMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMobile.BackColor = System.Drawing.Color.Transparent;
            this.lbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMobile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbMobile.Location = new System.Drawing.Point(12, 180);
            this.lbMobile.Name = "lbMobile";
            this.lbMobile.Size = new System.Drawing.Size(159, 23);
            this.lbMobile.TabIndex = 13;
            this.lbMobile.Text = "Mo&bile (มือถือ)";
            this.lbMobile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMobile
            // 
            this.cbMobile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbMobile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMobile.DropDownWidth = 104;
            this.cbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMobile.ForeColor = System.Drawing.Color.Brown;
            this.cbMobile.Location = new System.Drawing.Point(177, 179);
            this.cbMobile.MaxDropDownItems = 10;
            this.cbMobile.MaxLength = 9;
            this.cbMobile.Name = "cbMobile";
            this.cbMobile.Size = new System.Drawing.Size(123, 24);
            this.cbMobile.TabIndex = 14;
            this.cbMobile.SelectedIndexChanged += new System.EventHandler(this.cbMobile_SelectedIndexChanged);
            this.cbMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMobile_KeyPress);
            // 
            // lbTel
            // 
            this.lbTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTel.BackColor = System.Drawing.Color.Transparent;
            this.lbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTel.Location = new System.Drawing.Point(12, 154);
            this.lbTel.Name = "lbTel";
            this.lbTel.Size = new System.Drawing.Size(159, 23);
            this.lbTel.TabIndex = 11;
            this.lbTel.Text = "Te&l (โทรศัพท์)";
            this.lbTel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbTel
            // 
            this.cbTel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTel.DropDownWidth = 104;
            this.cbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTel.ForeColor = System.Drawing.Color.Brown;
            this.cbTel.Location = new System.Drawing.Point(177, 153);
            this.cbTel.MaxDropDownItems = 10;
            this.cbTel.MaxLength = 9;
            this.cbTel.Name = "cbTel";
            this.cbTel.Size = new System.Drawing.Size(123, 24);
            this.cbTel.TabIndex = 12;
            this.cbTel.SelectedIndexChanged += new System.EventHandler(this.cbTel_SelectedIndexChanged);
            this.cbTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbTel_KeyPress);
            // 
            // lbAddress
            // 
            this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAddress.BackColor = System.Drawing.Color.Transparent;
            this.lbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbAddress.Location = new System.Drawing.Point(12, 128);
            this.lbAddress.Name = "lbAddress";
            this.lbAddress.Size = new System.Drawing.Size(159, 23);
            this.lbAddress.TabIndex = 9;
            this.lbAddress.Text = "&Full Address (ที่อยู่แบบเต็ม)";
            this.lbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbAddress
            // 
            this.cbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddress.DropDownWidth = 104;
            this.cbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAddress.ForeColor = System.Drawing.Color.Brown;
            this.cbAddress.Location = new System.Drawing.Point(177, 127);
            this.cbAddress.MaxDropDownItems = 10;
            this.cbAddress.MaxLength = 9;
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(123, 24);
            this.cbAddress.TabIndex = 10;
            this.cbAddress.SelectedIndexChanged += new System.EventHandler(this.cbAddress_SelectedIndexChanged);
            this.cbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAddress_KeyPress);
            // 
            // lbContactName
            // 
            this.lbContactName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbContactName.BackColor = System.Drawing.Color.Transparent;
            this.lbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbContactName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbContactName.Location = new System.Drawing.Point(12, 102);
            this.lbContactName.Name = "lbContactName";
            this.lbContactName.Size = new System.Drawing.Size(159, 23);
            this.lbContactName.TabIndex = 7;
            this.lbContactName.Text = "Contact Na&me (ชื่อผู้ติดต่อ)";
            this.lbContactName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbContactName
            // 
            this.cbContactName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbContactName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContactName.DropDownWidth = 104;
            this.cbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbContactName.ForeColor = System.Drawing.Color.Brown;
            this.cbContactName.Location = new System.Drawing.Point(177, 101);
            this.cbContactName.MaxDropDownItems = 10;
            this.cbContactName.MaxLength = 9;
            this.cbContactName.Name = "cbContactName";
            this.cbContactName.Size = new System.Drawing.Size(123, 24);
            this.cbContactName.TabIndex = 8;
            this.cbContactName.SelectedIndexChanged += new System.EventHandler(this.cbContactName_SelectedIndexChanged);
            this.cbContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbContactName_KeyPress);
            // 
            // btMoveColumnDataToOtherColumn
            // 
            this.btMoveColumnDataToOtherColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btMoveColumnDataToOtherColumn.BackColor = System.Drawing.Color.SkyBlue;
            this.btMoveColumnDataToOtherColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMoveColumnDataToOtherColumn.Location = new System.Drawing.Point(12, 482);
            this.btMoveColumnDataToOtherColumn.Name = "btMoveColumnDataToOtherColumn";
            this.btMoveColumnDataToOtherColumn.Size = new System.Drawing.Size(337, 32);
            this.btMoveColumnDataToOtherColumn.TabIndex = 12;
            this.btMoveColumnDataToOtherColumn.Text = "ย้ายข้อความจาก Column หนึ่งมาต่อท้ายข้อความอีก Column หนึ่ง";
            this.btMoveColumnDataToOtherColumn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btMoveColumnDataToOtherColumn.UseVisualStyleBackColor = false;
            this.btMoveColumnDataToOtherColumn.Click += new System.EventHandler(this.btMoveColumnDataToOtherColumn_Click);
            // 
            // dtGSheet
            // 
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSheet.AutoEdit = true;
            this.dtGSheet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSheet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSheet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSheet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSheet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSheet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSheet.Location = new System.Drawing.Point(12, 92);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSheet.Size = new System.Drawing.Size(670, 357);
            this.dtGSheet.TabIndex = 7;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(578, 67);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(104, 23);
            this.lbNumberItems.TabIndex = 5;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(12, 67);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Excel Da&ta (ข้อมูลในไฟล์ Excel)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbSheets
            // 
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSheets.DropDownWidth = 104;
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSheets.ForeColor = System.Drawing.Color.Brown;
            this.cbSheets.Location = new System.Drawing.Point(247, 40);
            this.cbSheets.MaxDropDownItems = 10;
            this.cbSheets.MaxLength = 9;
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.Size = new System.Drawing.Size(247, 24);
            this.cbSheets.TabIndex = 3;
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 23);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Sheets Name";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btFileName
            // 
            this.btFileName.BackColor = System.Drawing.Color.PaleGreen;
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.Location = new System.Drawing.Point(12, 12);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(229, 25);
            this.btFileName.TabIndex = 0;
            this.btFileName.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btFileName.UseVisualStyleBackColor = false;
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(499, 450);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(183, 32);
            this.btDelete.TabIndex = 11;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(397, 521);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(177, 32);
            this.btOK.TabIndex = 15;
            this.btOK.Text = "&OK (เพิ่มข้อมูลสินค้า)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(580, 521);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fCustomerAddFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.btChangeTextInColumn);
            this.Controls.Add(this.btDeleteTextFromColumn);
            this.Controls.Add(this.btInsertTextInColumn);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbImportDetail);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.btMoveColumnDataToOtherColumn);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btFileName);
            this.Name = "fCustomerAddFromExcelFile";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Customer From Excel File (เพิ่มข้อมูลลูกค้าจากไฟล์ Excel)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fCustomerAddFromExcelFile_Load);
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbAllowDuplicateName;
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label lbCustomerCode;
        private System.Windows.Forms.Label lbBarcode;
        public System.Windows.Forms.ComboBox cbCustomerCode;
        private System.Windows.Forms.Label lbCustomerName;
        public System.Windows.Forms.ProgressBar pbPercent;
        public System.Windows.Forms.ComboBox cbBarcode;
        public System.Windows.Forms.ComboBox cbCustomerName;
        public System.Windows.Forms.Label lbFileName;
        public System.Windows.Forms.ComboBox cbCredit;
        private System.Windows.Forms.Label lbCredit;
        private System.Windows.Forms.Button btChangeTextInColumn;
        private System.Windows.Forms.Button btDeleteTextFromColumn;
        private System.Windows.Forms.Button btInsertTextInColumn;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbImportDetail;
        private System.Windows.Forms.GroupBox gbColumn;
        private System.Windows.Forms.Button btMoveColumnDataToOtherColumn;
        public Janus.Windows.GridEX.GridEX dtGSheet;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbSheets;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btFileName;
        private System.Windows.Forms.Label lbContactName;
        public System.Windows.Forms.ComboBox cbContactName;
        private System.Windows.Forms.Label lbFax;
        public System.Windows.Forms.ComboBox cbFax;
        private System.Windows.Forms.Label lbMobile;
        public System.Windows.Forms.ComboBox cbMobile;
        private System.Windows.Forms.Label lbTel;
        public System.Windows.Forms.ComboBox cbTel;
        private System.Windows.Forms.Label lbAddress;
        public System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.Label lbTaxCode;
        public System.Windows.Forms.ComboBox cbTaxCode;
        private System.Windows.Forms.Label lbPortOfDischarge;
        public System.Windows.Forms.ComboBox cbPortOfDischarge;
        private System.Windows.Forms.Label lbPortOfLoading;
        public System.Windows.Forms.ComboBox cbPortOfLoading;
        private System.Windows.Forms.Label lbModeOfShipment;
        public System.Windows.Forms.ComboBox cbModeOfShipment;
        private System.Windows.Forms.Label lbIncoterms;
        public System.Windows.Forms.ComboBox cbIncoterms;
        private System.Windows.Forms.Label lbZipCode;
        public System.Windows.Forms.ComboBox cbZipCode;
        private System.Windows.Forms.Label lbCountry;
        public System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.Label lbProvince;
        public System.Windows.Forms.ComboBox cbProvince;
        private System.Windows.Forms.Label lbDistrict;
        public System.Windows.Forms.ComboBox cbDistrict;
        private System.Windows.Forms.Label lbStreetAddress;
        public System.Windows.Forms.ComboBox cbStreetAddress;
        private System.Windows.Forms.Label lbSubDistrict;
        public System.Windows.Forms.ComboBox cbSubDistrict;
    }
}
