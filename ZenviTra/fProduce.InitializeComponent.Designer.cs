namespace ZenviTra
{
    partial class fProduce
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label13 = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lbFinishProduct = new System.Windows.Forms.Label();
            this.btAddFinishProduct = new System.Windows.Forms.Button();
            this.btEditFinishProduct = new System.Windows.Forms.Button();
            this.btDeleteFinishProduct = new System.Windows.Forms.Button();
            this.dtGFinishProduct = new Janus.Windows.GridEX.GridEX();
            this.lbNumItemsFinishProduct = new System.Windows.Forms.Label();
            this.lbSerialNumberFinishProduct = new System.Windows.Forms.Label();
            this.btAddSerialFinishProduct = new System.Windows.Forms.Button();
            this.btAddSerialGroupFinishProduct = new System.Windows.Forms.Button();
            this.btDeleteSerialFinishProduct = new System.Windows.Forms.Button();
            this.dtGSNFinishProduct = new Janus.Windows.GridEX.GridEX();
            this.dtGExpireFinishProduct = new Janus.Windows.GridEX.GridEX();
            this.lbNumItemsFinishProductSN = new System.Windows.Forms.Label();
            this.lbRawMaterial = new System.Windows.Forms.Label();
            this.btAddRawMaterial = new System.Windows.Forms.Button();
            this.btEditRawMaterial = new System.Windows.Forms.Button();
            this.btDeleteRawMaterial = new System.Windows.Forms.Button();
            this.dtGRawMaterial = new Janus.Windows.GridEX.GridEX();
            this.lbNumItemsRawMaterial = new System.Windows.Forms.Label();
            this.lbSerialNumberRawMaterial = new System.Windows.Forms.Label();
            this.btAddSerialRawMaterial = new System.Windows.Forms.Button();
            this.btAddSerialSelectRawMaterial = new System.Windows.Forms.Button();
            this.btDeleteSerialRawMaterial = new System.Windows.Forms.Button();
            this.cbAutoExpireRawMaterial = new System.Windows.Forms.CheckBox();
            this.lbAutoExpireRawMaterial = new System.Windows.Forms.Label();
            this.dtGSNRawMaterial = new Janus.Windows.GridEX.GridEX();
            this.dtGExpireRawMaterial = new Janus.Windows.GridEX.GridEX();
            this.lbNumItemsRawMaterialSN = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSNFinishProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpireFinishProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSNRawMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpireRawMaterial)).BeginInit();
            this.SuspendLayout();
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 23);
            this.label13.TabIndex = 0;
            this.label13.Text = "Date (วันที่)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpDate
            // 
            this.dpDate.Location = new System.Drawing.Point(148, 12);
            this.dpDate.Name = "dpDate";
            this.dpDate.Size = new System.Drawing.Size(150, 22);
            this.dpDate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(304, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "Doc Number (เลขที่เอกสาร)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(440, 12);
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.Size = new System.Drawing.Size(130, 23);
            this.lbDocNumber.TabIndex = 3;
            this.lbDocNumber.Text = "0";
            this.lbDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(576, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "ID";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(712, 12);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(130, 23);
            this.lbID.TabIndex = 5;
            this.lbID.Text = "0";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(848, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 23);
            this.label4.TabIndex = 6;
            this.label4.Text = "Bill Comment (หมายเหตุ)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(12, 41);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(150, 22);
            this.tbComment.TabIndex = 7;
            // 
            // lbFinishProduct
            // 
            this.lbFinishProduct.Location = new System.Drawing.Point(168, 41);
            this.lbFinishProduct.Name = "lbFinishProduct";
            this.lbFinishProduct.Size = new System.Drawing.Size(130, 23);
            this.lbFinishProduct.TabIndex = 8;
            this.lbFinishProduct.Text = "Finish Product (สินค้าสำเร็จรูป)";
            this.lbFinishProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btAddFinishProduct
            // 
            this.btAddFinishProduct.Location = new System.Drawing.Point(304, 41);
            this.btAddFinishProduct.Name = "btAddFinishProduct";
            this.btAddFinishProduct.Size = new System.Drawing.Size(110, 30);
            this.btAddFinishProduct.TabIndex = 9;
            this.btAddFinishProduct.Text = "Add Finish Product";
            this.btAddFinishProduct.UseVisualStyleBackColor = true;
            this.btAddFinishProduct.Click += new System.EventHandler(this.btAddFinishProduct_Click);
            // 
            // btEditFinishProduct
            // 
            this.btEditFinishProduct.Location = new System.Drawing.Point(420, 41);
            this.btEditFinishProduct.Name = "btEditFinishProduct";
            this.btEditFinishProduct.Size = new System.Drawing.Size(110, 30);
            this.btEditFinishProduct.TabIndex = 10;
            this.btEditFinishProduct.Text = "&Edit";
            this.btEditFinishProduct.UseVisualStyleBackColor = true;
            this.btEditFinishProduct.Click += new System.EventHandler(this.btEditFinishProduct_Click);
            // 
            // btDeleteFinishProduct
            // 
            this.btDeleteFinishProduct.Location = new System.Drawing.Point(536, 41);
            this.btDeleteFinishProduct.Name = "btDeleteFinishProduct";
            this.btDeleteFinishProduct.Size = new System.Drawing.Size(110, 30);
            this.btDeleteFinishProduct.TabIndex = 11;
            this.btDeleteFinishProduct.Text = "&Delete Row (ลบรายการ)";
            this.btDeleteFinishProduct.UseVisualStyleBackColor = true;
            this.btDeleteFinishProduct.Click += new System.EventHandler(this.btDeleteFinishProduct_Click);
            // 
            // dtGFinishProduct
            // 
            this.dtGFinishProduct.Location = new System.Drawing.Point(12, 77);
            this.dtGFinishProduct.Name = "dtGFinishProduct";
            this.dtGFinishProduct.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProduct.TabIndex = 12;
            this.dtGFinishProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProduct.SelectionChanged += new System.EventHandler(this.dtGFinishProduct_SelectionChanged);
            this.dtGFinishProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGFinishProduct_RowDoubleClick);
            // 
            // lbNumItemsFinishProduct
            // 
            this.lbNumItemsFinishProduct.Location = new System.Drawing.Point(12, 203);
            this.lbNumItemsFinishProduct.Name = "lbNumItemsFinishProduct";
            this.lbNumItemsFinishProduct.Size = new System.Drawing.Size(130, 23);
            this.lbNumItemsFinishProduct.TabIndex = 13;
            this.lbNumItemsFinishProduct.Text = "0 รายการ";
            this.lbNumItemsFinishProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumberFinishProduct
            // 
            this.lbSerialNumberFinishProduct.Location = new System.Drawing.Point(148, 203);
            this.lbSerialNumberFinishProduct.Name = "lbSerialNumberFinishProduct";
            this.lbSerialNumberFinishProduct.Size = new System.Drawing.Size(130, 23);
            this.lbSerialNumberFinishProduct.TabIndex = 14;
            this.lbSerialNumberFinishProduct.Text = "S&erial Number";
            this.lbSerialNumberFinishProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSerialNumberFinishProduct.Visible = false;
            // 
            // btAddSerialFinishProduct
            // 
            this.btAddSerialFinishProduct.Location = new System.Drawing.Point(284, 203);
            this.btAddSerialFinishProduct.Name = "btAddSerialFinishProduct";
            this.btAddSerialFinishProduct.Size = new System.Drawing.Size(110, 30);
            this.btAddSerialFinishProduct.TabIndex = 15;
            this.btAddSerialFinishProduct.Text = "เพิ่ม Serial Number";
            this.btAddSerialFinishProduct.Visible = false;
            this.btAddSerialFinishProduct.UseVisualStyleBackColor = true;
            this.btAddSerialFinishProduct.Click += new System.EventHandler(this.btAddSerialFinishProduct_Click);
            // 
            // btAddSerialGroupFinishProduct
            // 
            this.btAddSerialGroupFinishProduct.Location = new System.Drawing.Point(400, 203);
            this.btAddSerialGroupFinishProduct.Name = "btAddSerialGroupFinishProduct";
            this.btAddSerialGroupFinishProduct.Size = new System.Drawing.Size(110, 30);
            this.btAddSerialGroupFinishProduct.TabIndex = 16;
            this.btAddSerialGroupFinishProduct.Text = "เพิ่มช่วง Serial";
            this.btAddSerialGroupFinishProduct.Visible = false;
            this.btAddSerialGroupFinishProduct.UseVisualStyleBackColor = true;
            this.btAddSerialGroupFinishProduct.Click += new System.EventHandler(this.btAddSerialGroupFinishProduct_Click);
            // 
            // btDeleteSerialFinishProduct
            // 
            this.btDeleteSerialFinishProduct.Location = new System.Drawing.Point(516, 203);
            this.btDeleteSerialFinishProduct.Name = "btDeleteSerialFinishProduct";
            this.btDeleteSerialFinishProduct.Size = new System.Drawing.Size(110, 30);
            this.btDeleteSerialFinishProduct.TabIndex = 17;
            this.btDeleteSerialFinishProduct.Text = "ลบ Serial";
            this.btDeleteSerialFinishProduct.Visible = false;
            this.btDeleteSerialFinishProduct.UseVisualStyleBackColor = true;
            this.btDeleteSerialFinishProduct.Click += new System.EventHandler(this.btDeleteSerialFinishProduct_Click);
            // 
            // dtGSNFinishProduct
            // 
            this.dtGSNFinishProduct.Location = new System.Drawing.Point(12, 239);
            this.dtGSNFinishProduct.Name = "dtGSNFinishProduct";
            this.dtGSNFinishProduct.Size = new System.Drawing.Size(1070, 120);
            this.dtGSNFinishProduct.TabIndex = 18;
            this.dtGSNFinishProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSNFinishProduct.Visible = false;
            // 
            // dtGExpireFinishProduct
            // 
            this.dtGExpireFinishProduct.Location = new System.Drawing.Point(12, 365);
            this.dtGExpireFinishProduct.Name = "dtGExpireFinishProduct";
            this.dtGExpireFinishProduct.Size = new System.Drawing.Size(1070, 120);
            this.dtGExpireFinishProduct.TabIndex = 19;
            this.dtGExpireFinishProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGExpireFinishProduct.Visible = false;
            // 
            // lbNumItemsFinishProductSN
            // 
            this.lbNumItemsFinishProductSN.Location = new System.Drawing.Point(12, 491);
            this.lbNumItemsFinishProductSN.Name = "lbNumItemsFinishProductSN";
            this.lbNumItemsFinishProductSN.Size = new System.Drawing.Size(130, 23);
            this.lbNumItemsFinishProductSN.TabIndex = 20;
            this.lbNumItemsFinishProductSN.Text = "0 รายการ";
            this.lbNumItemsFinishProductSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNumItemsFinishProductSN.Visible = false;
            // 
            // lbRawMaterial
            // 
            this.lbRawMaterial.Location = new System.Drawing.Point(148, 491);
            this.lbRawMaterial.Name = "lbRawMaterial";
            this.lbRawMaterial.Size = new System.Drawing.Size(130, 23);
            this.lbRawMaterial.TabIndex = 21;
            this.lbRawMaterial.Text = "Raw Material (วัตถุดิบ)";
            this.lbRawMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btAddRawMaterial
            // 
            this.btAddRawMaterial.Location = new System.Drawing.Point(284, 491);
            this.btAddRawMaterial.Name = "btAddRawMaterial";
            this.btAddRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btAddRawMaterial.TabIndex = 22;
            this.btAddRawMaterial.Text = "Add Raw Material";
            this.btAddRawMaterial.UseVisualStyleBackColor = true;
            // 
            // btEditRawMaterial
            // 
            this.btEditRawMaterial.Location = new System.Drawing.Point(400, 491);
            this.btEditRawMaterial.Name = "btEditRawMaterial";
            this.btEditRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btEditRawMaterial.TabIndex = 23;
            this.btEditRawMaterial.Text = "Edit";
            this.btEditRawMaterial.UseVisualStyleBackColor = true;
            // 
            // btDeleteRawMaterial
            // 
            this.btDeleteRawMaterial.Location = new System.Drawing.Point(516, 491);
            this.btDeleteRawMaterial.Name = "btDeleteRawMaterial";
            this.btDeleteRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btDeleteRawMaterial.TabIndex = 24;
            this.btDeleteRawMaterial.Text = "Delete Row (ลบรายการ)";
            this.btDeleteRawMaterial.UseVisualStyleBackColor = true;
            // 
            // dtGRawMaterial
            // 
            this.dtGRawMaterial.Location = new System.Drawing.Point(12, 527);
            this.dtGRawMaterial.Name = "dtGRawMaterial";
            this.dtGRawMaterial.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterial.TabIndex = 25;
            this.dtGRawMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterial.SelectionChanged += new System.EventHandler(this.dtGRawMaterial_SelectionChanged);
            // 
            // lbNumItemsRawMaterial
            // 
            this.lbNumItemsRawMaterial.Location = new System.Drawing.Point(12, 653);
            this.lbNumItemsRawMaterial.Name = "lbNumItemsRawMaterial";
            this.lbNumItemsRawMaterial.Size = new System.Drawing.Size(130, 23);
            this.lbNumItemsRawMaterial.TabIndex = 26;
            this.lbNumItemsRawMaterial.Text = "0 รายการ";
            this.lbNumItemsRawMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumberRawMaterial
            // 
            this.lbSerialNumberRawMaterial.Location = new System.Drawing.Point(148, 653);
            this.lbSerialNumberRawMaterial.Name = "lbSerialNumberRawMaterial";
            this.lbSerialNumberRawMaterial.Size = new System.Drawing.Size(130, 23);
            this.lbSerialNumberRawMaterial.TabIndex = 27;
            this.lbSerialNumberRawMaterial.Text = "&Serial Number";
            this.lbSerialNumberRawMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbSerialNumberRawMaterial.Visible = false;
            // 
            // btAddSerialRawMaterial
            // 
            this.btAddSerialRawMaterial.Location = new System.Drawing.Point(284, 653);
            this.btAddSerialRawMaterial.Name = "btAddSerialRawMaterial";
            this.btAddSerialRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btAddSerialRawMaterial.TabIndex = 28;
            this.btAddSerialRawMaterial.Text = "เพิ่ม Serial Number";
            this.btAddSerialRawMaterial.Visible = false;
            this.btAddSerialRawMaterial.UseVisualStyleBackColor = true;
            this.btAddSerialRawMaterial.Click += new System.EventHandler(this.btAddSerialRawMaterial_Click);
            // 
            // btAddSerialSelectRawMaterial
            // 
            this.btAddSerialSelectRawMaterial.Location = new System.Drawing.Point(400, 653);
            this.btAddSerialSelectRawMaterial.Name = "btAddSerialSelectRawMaterial";
            this.btAddSerialSelectRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btAddSerialSelectRawMaterial.TabIndex = 29;
            this.btAddSerialSelectRawMaterial.Text = "Select Serial";
            this.btAddSerialSelectRawMaterial.Visible = false;
            this.btAddSerialSelectRawMaterial.UseVisualStyleBackColor = true;
            this.btAddSerialSelectRawMaterial.Click += new System.EventHandler(this.btAddSerialSelectRawMaterial_Click);
            // 
            // btDeleteSerialRawMaterial
            // 
            this.btDeleteSerialRawMaterial.Location = new System.Drawing.Point(516, 653);
            this.btDeleteSerialRawMaterial.Name = "btDeleteSerialRawMaterial";
            this.btDeleteSerialRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btDeleteSerialRawMaterial.TabIndex = 30;
            this.btDeleteSerialRawMaterial.Text = "ลบ Serial";
            this.btDeleteSerialRawMaterial.Visible = false;
            this.btDeleteSerialRawMaterial.UseVisualStyleBackColor = true;
            this.btDeleteSerialRawMaterial.Click += new System.EventHandler(this.btDeleteSerialRawMaterial_Click);
            // 
            // cbAutoExpireRawMaterial
            // 
            this.cbAutoExpireRawMaterial.Location = new System.Drawing.Point(632, 653);
            this.cbAutoExpireRawMaterial.Name = "cbAutoExpireRawMaterial";
            this.cbAutoExpireRawMaterial.Size = new System.Drawing.Size(170, 24);
            this.cbAutoExpireRawMaterial.TabIndex = 31;
            this.cbAutoExpireRawMaterial.Text = "Auto Expire";
            this.cbAutoExpireRawMaterial.Visible = false;
            this.cbAutoExpireRawMaterial.UseVisualStyleBackColor = true;
            this.cbAutoExpireRawMaterial.CheckedChanged += new System.EventHandler(this.cbAutoExpireRawMaterial_CheckedChanged);
            // 
            // lbAutoExpireRawMaterial
            // 
            this.lbAutoExpireRawMaterial.Location = new System.Drawing.Point(808, 653);
            this.lbAutoExpireRawMaterial.Name = "lbAutoExpireRawMaterial";
            this.lbAutoExpireRawMaterial.Size = new System.Drawing.Size(130, 23);
            this.lbAutoExpireRawMaterial.TabIndex = 32;
            this.lbAutoExpireRawMaterial.Text = " ";
            this.lbAutoExpireRawMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbAutoExpireRawMaterial.Visible = false;
            // 
            // dtGSNRawMaterial
            // 
            this.dtGSNRawMaterial.Location = new System.Drawing.Point(12, 689);
            this.dtGSNRawMaterial.Name = "dtGSNRawMaterial";
            this.dtGSNRawMaterial.Size = new System.Drawing.Size(1070, 120);
            this.dtGSNRawMaterial.TabIndex = 33;
            this.dtGSNRawMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSNRawMaterial.Visible = false;
            // 
            // dtGExpireRawMaterial
            // 
            this.dtGExpireRawMaterial.Location = new System.Drawing.Point(12, 815);
            this.dtGExpireRawMaterial.Name = "dtGExpireRawMaterial";
            this.dtGExpireRawMaterial.Size = new System.Drawing.Size(1070, 120);
            this.dtGExpireRawMaterial.TabIndex = 34;
            this.dtGExpireRawMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGExpireRawMaterial.Visible = false;
            // 
            // lbNumItemsRawMaterialSN
            // 
            this.lbNumItemsRawMaterialSN.Location = new System.Drawing.Point(12, 941);
            this.lbNumItemsRawMaterialSN.Name = "lbNumItemsRawMaterialSN";
            this.lbNumItemsRawMaterialSN.Size = new System.Drawing.Size(130, 23);
            this.lbNumItemsRawMaterialSN.TabIndex = 35;
            this.lbNumItemsRawMaterialSN.Text = "0 รายการ";
            this.lbNumItemsRawMaterialSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNumItemsRawMaterialSN.Visible = false;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(148, 941);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 36;
            this.btOK.Text = "&Save (บันทึก)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(264, 941);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 37;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fProduce
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 983);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dpDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbDocNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lbFinishProduct);
            this.Controls.Add(this.btAddFinishProduct);
            this.Controls.Add(this.btEditFinishProduct);
            this.Controls.Add(this.btDeleteFinishProduct);
            this.Controls.Add(this.dtGFinishProduct);
            this.Controls.Add(this.lbNumItemsFinishProduct);
            this.Controls.Add(this.lbSerialNumberFinishProduct);
            this.Controls.Add(this.btAddSerialFinishProduct);
            this.Controls.Add(this.btAddSerialGroupFinishProduct);
            this.Controls.Add(this.btDeleteSerialFinishProduct);
            this.Controls.Add(this.dtGSNFinishProduct);
            this.Controls.Add(this.dtGExpireFinishProduct);
            this.Controls.Add(this.lbNumItemsFinishProductSN);
            this.Controls.Add(this.lbRawMaterial);
            this.Controls.Add(this.btAddRawMaterial);
            this.Controls.Add(this.btEditRawMaterial);
            this.Controls.Add(this.btDeleteRawMaterial);
            this.Controls.Add(this.dtGRawMaterial);
            this.Controls.Add(this.lbNumItemsRawMaterial);
            this.Controls.Add(this.lbSerialNumberRawMaterial);
            this.Controls.Add(this.btAddSerialRawMaterial);
            this.Controls.Add(this.btAddSerialSelectRawMaterial);
            this.Controls.Add(this.btDeleteSerialRawMaterial);
            this.Controls.Add(this.cbAutoExpireRawMaterial);
            this.Controls.Add(this.lbAutoExpireRawMaterial);
            this.Controls.Add(this.dtGSNRawMaterial);
            this.Controls.Add(this.dtGExpireRawMaterial);
            this.Controls.Add(this.lbNumItemsRawMaterialSN);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProduce";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Produce (ผลิตสินค้า)";
            this.Load += new System.EventHandler(this.fProduce_Load);
            this.Shown += new System.EventHandler(this.fProduce_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fProduce_FormClosing);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fProduce_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSNFinishProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpireFinishProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSNRawMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpireRawMaterial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
