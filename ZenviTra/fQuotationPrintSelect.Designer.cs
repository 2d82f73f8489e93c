namespace ZenviTra
{
  partial class fQuotationPrintSelect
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
      this.cbPrintSetType = new System.Windows.Forms.ComboBox();
      this.lbProductSetSelect = new System.Windows.Forms.Label();
      this.btOK = new System.Windows.Forms.Button();
      this.btCancel = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.btEditLangPageNormal = new System.Windows.Forms.Button();
      this.btSettingSignatures = new System.Windows.Forms.Button();
      this.btSetColumn = new System.Windows.Forms.Button();
      this.btSetupPaper = new System.Windows.Forms.Button();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.rbLong1 = new System.Windows.Forms.RadioButton();
      this.rbPaper3 = new System.Windows.Forms.RadioButton();
      this.rbPaper2 = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btExportToFile = new System.Windows.Forms.Button();
      this.btImportFromFile = new System.Windows.Forms.Button();
      this.tbLine4 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.tbLine3 = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.tbLine2 = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.btEditSave = new System.Windows.Forms.Button();
      this.tbLine1 = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.cbPrinter = new System.Windows.Forms.ComboBox();
      this.cbPrintPreview = new System.Windows.Forms.CheckBox();
      this.cbPrintBorder = new System.Windows.Forms.CheckBox();
      this.cbPrintComment = new System.Windows.Forms.CheckBox();
      this.cbPrintProductComment = new System.Windows.Forms.CheckBox();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // cbPrintSetType
      // 
      this.cbPrintSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPrintSetType.Enabled = false;
      this.cbPrintSetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cbPrintSetType.ForeColor = System.Drawing.Color.Brown;
      this.cbPrintSetType.Items.AddRange(new object[] {
            "พิมพ์สินค้าชุดแบบรวม",
            "พิมพ์สินค้าชุดแบบแยก แล้วระบุจำนวน",
            "พิมพ์สินค้าชุดแบบแยก แล้วระบุจำนวน กับ ราคา",
            "ไม่พิมพ์รายการสินค้าในชุด",
            "พิมพ์สินค้าชุดแบบแยก แต่ไม่ระบุ จำนวน กับ ราคา"});
      this.cbPrintSetType.Location = new System.Drawing.Point(229, 217);
      this.cbPrintSetType.Name = "cbPrintSetType";
      this.cbPrintSetType.Size = new System.Drawing.Size(409, 24);
      this.cbPrintSetType.TabIndex = 7;
      this.cbPrintSetType.Visible = false;
      this.cbPrintSetType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintSetType_KeyPress);
      // 
      // lbProductSetSelect
      // 
      this.lbProductSetSelect.BackColor = System.Drawing.Color.Transparent;
      this.lbProductSetSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.lbProductSetSelect.ForeColor = System.Drawing.SystemColors.WindowText;
      this.lbProductSetSelect.Location = new System.Drawing.Point(18, 217);
      this.lbProductSetSelect.Name = "lbProductSetSelect";
      this.lbProductSetSelect.Size = new System.Drawing.Size(205, 23);
      this.lbProductSetSelect.TabIndex = 6;
      this.lbProductSetSelect.Text = "พิมพ์สินค้าชุด (&Product Set)";
      this.lbProductSetSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbProductSetSelect.Visible = false;
      // 
      // btOK
      // 
      this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btOK.BackColor = System.Drawing.Color.Yellow;
      this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
      this.btOK.Location = new System.Drawing.Point(742, 403);
      this.btOK.Name = "btOK";
      this.btOK.Size = new System.Drawing.Size(100, 32);
      this.btOK.TabIndex = 10;
      this.btOK.Text = "&OK";
      this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btOK.UseVisualStyleBackColor = false;
      this.btOK.Click += new System.EventHandler(this.btOK_Click);
      // 
      // btCancel
      // 
      this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btCancel.BackColor = System.Drawing.Color.Salmon;
      this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
      this.btCancel.Location = new System.Drawing.Point(848, 403);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(104, 32);
      this.btCancel.TabIndex = 11;
      this.btCancel.Text = "&Cancel";
      this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btCancel.UseVisualStyleBackColor = false;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.btEditLangPageNormal);
      this.groupBox2.Controls.Add(this.btSettingSignatures);
      this.groupBox2.Controls.Add(this.btSetColumn);
      this.groupBox2.Controls.Add(this.btSetupPaper);
      this.groupBox2.Controls.Add(this.label7);
      this.groupBox2.Controls.Add(this.label6);
      this.groupBox2.Controls.Add(this.rbLong1);
      this.groupBox2.Controls.Add(this.rbPaper3);
      this.groupBox2.Controls.Add(this.rbPaper2);
      this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.groupBox2.Location = new System.Drawing.Point(15, 42);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(640, 167);
      this.groupBox2.TabIndex = 2;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = " เลือกขนาดกระดาษที่ใช้พิมพ์ ";
      // 
      // btEditLangPageNormal
      // 
      this.btEditLangPageNormal.BackColor = System.Drawing.Color.Tan;
      this.btEditLangPageNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btEditLangPageNormal.Location = new System.Drawing.Point(568, 46);
      this.btEditLangPageNormal.Name = "btEditLangPageNormal";
      this.btEditLangPageNormal.Size = new System.Drawing.Size(55, 51);
      this.btEditLangPageNormal.TabIndex = 5;
      this.btEditLangPageNormal.Text = "Lang";
      this.btEditLangPageNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btEditLangPageNormal.UseVisualStyleBackColor = false;
      this.btEditLangPageNormal.Visible = false;
      this.btEditLangPageNormal.Click += new System.EventHandler(this.btEditLangPageNormal_Click);
      // 
      // btSettingSignatures
      // 
      this.btSettingSignatures.BackColor = System.Drawing.Color.MistyRose;
      this.btSettingSignatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btSettingSignatures.Location = new System.Drawing.Point(399, 46);
      this.btSettingSignatures.Name = "btSettingSignatures";
      this.btSettingSignatures.Size = new System.Drawing.Size(163, 51);
      this.btSettingSignatures.TabIndex = 4;
      this.btSettingSignatures.Text = "ตั้งค่ารูปภาพลายเซ็น [มีผลเฉพาะเครื่องนี้เท่านั้น]";
      this.btSettingSignatures.UseVisualStyleBackColor = false;
      this.btSettingSignatures.Click += new System.EventHandler(this.btSettingSignatures_Click);
      // 
      // btSetColumn
      // 
      this.btSetColumn.BackColor = System.Drawing.Color.Aquamarine;
      this.btSetColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btSetColumn.Location = new System.Drawing.Point(186, 46);
      this.btSetColumn.Name = "btSetColumn";
      this.btSetColumn.Size = new System.Drawing.Size(207, 51);
      this.btSetColumn.TabIndex = 3;
      this.btSetColumn.Text = "&0. กำหนดหัวข้อที่ต้องการพิมพ์ [มีผลเฉพาะเครื่องนี้เท่านั้น]";
      this.btSetColumn.UseVisualStyleBackColor = false;
      this.btSetColumn.Click += new System.EventHandler(this.btSetColumn_Click);
      // 
      // btSetupPaper
      // 
      this.btSetupPaper.BackColor = System.Drawing.Color.Chartreuse;
      this.btSetupPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btSetupPaper.Location = new System.Drawing.Point(332, 126);
      this.btSetupPaper.Name = "btSetupPaper";
      this.btSetupPaper.Size = new System.Drawing.Size(291, 30);
      this.btSetupPaper.TabIndex = 8;
      this.btSetupPaper.Text = "ตั้งค่ากระดาษที่ทำบล๊อกมาแล้ว ( &Set Paper )";
      this.btSetupPaper.UseVisualStyleBackColor = false;
      this.btSetupPaper.Visible = false;
      this.btSetupPaper.Click += new System.EventHandler(this.btSetupPaper_Click);
      // 
      // label7
      // 
      this.label7.BackColor = System.Drawing.Color.Transparent;
      this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
      this.label7.Location = new System.Drawing.Point(11, 22);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(352, 23);
      this.label7.TabIndex = 0;
      this.label7.Text = "กระดาษปกติ";
      this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // label6
      // 
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
      this.label6.Location = new System.Drawing.Point(11, 103);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(349, 23);
      this.label6.TabIndex = 6;
      this.label6.Text = "พิมพ์กระดาษที่ทำบล็อกมาแล้ว ( กำหนดขนาดกระดาษเอง )";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // rbLong1
      // 
      this.rbLong1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.rbLong1.Location = new System.Drawing.Point(30, 129);
      this.rbLong1.Name = "rbLong1";
      this.rbLong1.Size = new System.Drawing.Size(296, 24);
      this.rbLong1.TabIndex = 7;
      this.rbLong1.Text = "&3 ) พิมพ์เฉพาะส่วน (สำหรับกระดาษที่ทำหัวบิลมาแล้ว)";
      this.rbLong1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbLong1_KeyPress);
      this.rbLong1.CheckedChanged += new System.EventHandler(this.rbLong1_CheckedChanged);
      // 
      // rbPaper3
      // 
      this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.rbPaper3.Location = new System.Drawing.Point(30, 76);
      this.rbPaper3.Name = "rbPaper3";
      this.rbPaper3.Size = new System.Drawing.Size(150, 24);
      this.rbPaper3.TabIndex = 2;
      this.rbPaper3.Text = "&2 ) ขนาด (9 x 11 นิ้ว)";
      this.rbPaper3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper3_KeyPress);
      this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
      // 
      // rbPaper2
      // 
      this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.rbPaper2.Location = new System.Drawing.Point(30, 46);
      this.rbPaper2.Name = "rbPaper2";
      this.rbPaper2.Size = new System.Drawing.Size(150, 24);
      this.rbPaper2.TabIndex = 1;
      this.rbPaper2.Text = "&1 ) ขนาด (9 x 5.5 นิ้ว)";
      this.rbPaper2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.rbPaper2_KeyPress);
      this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.btExportToFile);
      this.groupBox1.Controls.Add(this.btImportFromFile);
      this.groupBox1.Controls.Add(this.tbLine4);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.tbLine3);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.tbLine2);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.btEditSave);
      this.groupBox1.Controls.Add(this.tbLine1);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.groupBox1.Location = new System.Drawing.Point(15, 250);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(937, 144);
      this.groupBox1.TabIndex = 8;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = " Comment ท้ายใบบิล (กระดาษขนาด 9 x 5.5 จะแสดงแค่ 2 บรรทัดแรกเท่านั้น)  [มีผลเฉพาะเครื่องนี้เท่านั้น]";
      // 
      // btExportToFile
      // 
      this.btExportToFile.BackColor = System.Drawing.Color.Plum;
      this.btExportToFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btExportToFile.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btExportToFile.Location = new System.Drawing.Point(14, 104);
      this.btExportToFile.Name = "btExportToFile";
      this.btExportToFile.Size = new System.Drawing.Size(127, 32);
      this.btExportToFile.TabIndex = 2;
      this.btExportToFile.Text = "E&xport To File";
      this.btExportToFile.UseVisualStyleBackColor = false;
      this.btExportToFile.Click += new System.EventHandler(this.btExportToFile_Click);
      // 
      // btImportFromFile
      // 
      this.btImportFromFile.BackColor = System.Drawing.Color.GreenYellow;
      this.btImportFromFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btImportFromFile.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btImportFromFile.Location = new System.Drawing.Point(14, 73);
      this.btImportFromFile.Name = "btImportFromFile";
      this.btImportFromFile.Size = new System.Drawing.Size(127, 32);
      this.btImportFromFile.TabIndex = 1;
      this.btImportFromFile.Text = "Import &From File";
      this.btImportFromFile.UseVisualStyleBackColor = false;
      this.btImportFromFile.Click += new System.EventHandler(this.btImportFromFile_Click);
      // 
      // tbLine4
      // 
      this.tbLine4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbLine4.Enabled = false;
      this.tbLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.tbLine4.ForeColor = System.Drawing.Color.Blue;
      this.tbLine4.Location = new System.Drawing.Point(226, 110);
      this.tbLine4.MaxLength = 199;
      this.tbLine4.Name = "tbLine4";
      this.tbLine4.Size = new System.Drawing.Size(695, 22);
      this.tbLine4.TabIndex = 10;
      this.tbLine4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine4_KeyPress);
      this.tbLine4.Enter += new System.EventHandler(this.tbLine4_Enter);
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label3.Location = new System.Drawing.Point(145, 109);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(75, 23);
      this.label3.TabIndex = 9;
      this.label3.Text = "Line 4";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tbLine3
      // 
      this.tbLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbLine3.Enabled = false;
      this.tbLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.tbLine3.ForeColor = System.Drawing.Color.Blue;
      this.tbLine3.Location = new System.Drawing.Point(226, 82);
      this.tbLine3.MaxLength = 199;
      this.tbLine3.Name = "tbLine3";
      this.tbLine3.Size = new System.Drawing.Size(695, 22);
      this.tbLine3.TabIndex = 8;
      this.tbLine3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine3_KeyPress);
      this.tbLine3.Enter += new System.EventHandler(this.tbLine3_Enter);
      // 
      // label5
      // 
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label5.Location = new System.Drawing.Point(145, 81);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(75, 23);
      this.label5.TabIndex = 7;
      this.label5.Text = "Line 3";
      this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // tbLine2
      // 
      this.tbLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbLine2.Enabled = false;
      this.tbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.tbLine2.ForeColor = System.Drawing.Color.Blue;
      this.tbLine2.Location = new System.Drawing.Point(226, 54);
      this.tbLine2.MaxLength = 199;
      this.tbLine2.Name = "tbLine2";
      this.tbLine2.Size = new System.Drawing.Size(695, 22);
      this.tbLine2.TabIndex = 6;
      this.tbLine2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine2_KeyPress);
      this.tbLine2.Enter += new System.EventHandler(this.tbLine2_Enter);
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label4.Location = new System.Drawing.Point(145, 53);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(75, 23);
      this.label4.TabIndex = 5;
      this.label4.Text = "Line 2";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btEditSave
      // 
      this.btEditSave.BackColor = System.Drawing.Color.Moccasin;
      this.btEditSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.btEditSave.Location = new System.Drawing.Point(13, 22);
      this.btEditSave.Name = "btEditSave";
      this.btEditSave.Size = new System.Drawing.Size(127, 50);
      this.btEditSave.TabIndex = 0;
      this.btEditSave.Text = "&Edit (แก้ไข)";
      this.btEditSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btEditSave.UseVisualStyleBackColor = false;
      this.btEditSave.Click += new System.EventHandler(this.btEditSave_Click);
      // 
      // tbLine1
      // 
      this.tbLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.tbLine1.Enabled = false;
      this.tbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.tbLine1.ForeColor = System.Drawing.Color.Blue;
      this.tbLine1.Location = new System.Drawing.Point(226, 26);
      this.tbLine1.MaxLength = 199;
      this.tbLine1.Name = "tbLine1";
      this.tbLine1.Size = new System.Drawing.Size(695, 22);
      this.tbLine1.TabIndex = 4;
      this.tbLine1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLine1_KeyPress);
      this.tbLine1.Enter += new System.EventHandler(this.tbLine1_Enter);
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label1.Location = new System.Drawing.Point(145, 25);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(75, 23);
      this.label1.TabIndex = 3;
      this.label1.Text = "&Line 1";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.Color.Transparent;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.label2.Location = new System.Drawing.Point(15, 2);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(232, 23);
      this.label2.TabIndex = 0;
      this.label2.Text = "เลือกเครื่องพิมพ์ (Se&lect Printer)";
      this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
      // 
      // cbPrinter
      // 
      this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPrinter.DropDownWidth = 104;
      this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cbPrinter.ForeColor = System.Drawing.Color.Brown;
      this.cbPrinter.Location = new System.Drawing.Point(253, 5);
      this.cbPrinter.MaxDropDownItems = 10;
      this.cbPrinter.MaxLength = 9;
      this.cbPrinter.Name = "cbPrinter";
      this.cbPrinter.Size = new System.Drawing.Size(573, 24);
      this.cbPrinter.TabIndex = 1;
      this.cbPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrinter_KeyPress);
      // 
      // cbPrintPreview
      // 
      this.cbPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cbPrintPreview.Location = new System.Drawing.Point(15, 403);
      this.cbPrintPreview.Name = "cbPrintPreview";
      this.cbPrintPreview.Size = new System.Drawing.Size(277, 27);
      this.cbPrintPreview.TabIndex = 9;
      this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
      this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPrintPreview_KeyPress);
      // 
      // cbPrintBorder
      // 
      this.cbPrintBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cbPrintBorder.Location = new System.Drawing.Point(661, 45);
      this.cbPrintBorder.Name = "cbPrintBorder";
      this.cbPrintBorder.Size = new System.Drawing.Size(219, 24);
      this.cbPrintBorder.TabIndex = 3;
      this.cbPrintBorder.Text = "Pr&int Border (พิมพ์เส้นขอบตาราง)";
      this.cbPrintBorder.CheckedChanged += new System.EventHandler(this.cbPrintBorder_CheckedChanged);
      // 
      // cbPrintComment
      // 
      this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cbPrintComment.Location = new System.Drawing.Point(661, 70);
      this.cbPrintComment.Name = "cbPrintComment";
      this.cbPrintComment.Size = new System.Drawing.Size(219, 24);
      this.cbPrintComment.TabIndex = 4;
      this.cbPrintComment.Text = "Print Co&mment (พิมพ์หมายเหตุ)";
      this.cbPrintComment.CheckedChanged += new System.EventHandler(this.cbPrintComment_CheckedChanged);
      // 
      // cbPrintProductComment
      // 
      this.cbPrintProductComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.cbPrintProductComment.Location = new System.Drawing.Point(661, 95);
      this.cbPrintProductComment.Name = "cbPrintProductComment";
      this.cbPrintProductComment.Size = new System.Drawing.Size(287, 24);
      this.cbPrintProductComment.TabIndex = 5;
      this.cbPrintProductComment.Text = "Print Prod&uct Comment (พิมพ์หมายเหตุของสินค้า)";
      this.cbPrintProductComment.CheckedChanged += new System.EventHandler(this.cbPrintProductComment_CheckedChanged);
      // 
      // fQuotationPrintSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Thistle;
      this.CancelButton = this.btCancel;
      this.ClientSize = new System.Drawing.Size(965, 447);
      this.Controls.Add(this.cbPrintProductComment);
      this.Controls.Add(this.cbPrintComment);
      this.Controls.Add(this.cbPrintBorder);
      this.Controls.Add(this.cbPrintPreview);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.cbPrinter);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.cbPrintSetType);
      this.Controls.Add(this.lbProductSetSelect);
      this.Controls.Add(this.btOK);
      this.Controls.Add(this.btCancel);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(981, 485);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(981, 485);
      this.Name = "fQuotationPrintSelect";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Quotation Print Select ( พิมพ์ใบเสนอราคา )";
      this.Load += new System.EventHandler(this.QuotationPrintSelect_Load);
      this.Shown += new System.EventHandler(this.fQuotationPrintSelect_Shown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fQuotationPrintSelect_FormClosing);
      this.groupBox2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
    }

    public System.Windows.Forms.ComboBox cbPrintSetType;
    private System.Windows.Forms.Label lbProductSetSelect;
    private System.Windows.Forms.Button btOK;
    private System.Windows.Forms.Button btCancel;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton rbPaper3;
    private System.Windows.Forms.RadioButton rbPaper2;
    private System.Windows.Forms.GroupBox groupBox1;
    public System.Windows.Forms.TextBox tbLine4;
    private System.Windows.Forms.Label label3;
    public System.Windows.Forms.TextBox tbLine3;
    private System.Windows.Forms.Label label5;
    public System.Windows.Forms.TextBox tbLine2;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button btEditSave;
    public System.Windows.Forms.TextBox tbLine1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    public System.Windows.Forms.ComboBox cbPrinter;
    public System.Windows.Forms.CheckBox cbPrintPreview;
    private System.Windows.Forms.CheckBox cbPrintBorder;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.RadioButton rbLong1;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button btSetupPaper;
    private System.Windows.Forms.CheckBox cbPrintComment;
    private System.Windows.Forms.Button btSetColumn;
    private System.Windows.Forms.Button btSettingSignatures;
    private System.Windows.Forms.Button btEditLangPageNormal;
    private System.Windows.Forms.Button btExportToFile;
    private System.Windows.Forms.Button btImportFromFile;
    private System.Windows.Forms.CheckBox cbPrintProductComment;
  }
}
