namespace ZenviTra
{
    partial class fStock
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCondition1 = new System.Windows.Forms.TabPage();
            this.tpCondition2 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.lbProductColor = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.lbProductSize = new System.Windows.Forms.Label();
            this.cbProductSize = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMainSupplier = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbVatStatus = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbLimitSearch = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.cbExpandGroup = new System.Windows.Forms.CheckBox();
            this.btGroupView = new System.Windows.Forms.Button();
            this.dtGStock = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.dtGMoreDetail = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.lbExpire = new System.Windows.Forms.Label();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsExpire = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.btViewSN = new System.Windows.Forms.Button();
            this.btPrintBarcodeProduct = new System.Windows.Forms.Button();
            this.btEditSellPrice = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btClearNegativeStock = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtGStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMoreDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1070, 40);
            this.tabControl1.TabIndex = 0;
            // 
            // tpCondition1
            // 
            this.tpCondition1.Name = "tpCondition1";
            this.tpCondition1.Text = "Condition (เงื่อนไขในการค้นหาสินค้า)";
            this.tpCondition1.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tpCondition1);
            // 
            // tpCondition2
            // 
            this.tpCondition2.Name = "tpCondition2";
            this.tpCondition2.Text = "Condition 2";
            this.tpCondition2.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tpCondition2);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "Product &Name (ชื่อสินค้า)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(148, 58);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(150, 22);
            this.tbName.TabIndex = 2;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(304, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 23);
            this.label9.TabIndex = 3;
            this.label9.Text = "Pro&duct Code";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductCode
            // 
            this.tbProductCode.Location = new System.Drawing.Point(440, 58);
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(150, 22);
            this.tbProductCode.TabIndex = 4;
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(596, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "&Barcode หลัก";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new System.Drawing.Point(732, 58);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(150, 22);
            this.tbBarcode.TabIndex = 6;
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(888, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.TabIndex = 7;
            this.label6.Text = "Product &Group (กลุ่มสินค้า)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Location = new System.Drawing.Point(12, 87);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(160, 24);
            this.cbProductGroup.TabIndex = 8;
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(178, 87);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 23);
            this.label10.TabIndex = 9;
            this.label10.Text = "B&rand (ยี่ห้อสินค้า)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBrand
            // 
            this.cbBrand.Location = new System.Drawing.Point(314, 87);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(160, 24);
            this.cbBrand.TabIndex = 10;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(480, 87);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 23);
            this.label14.TabIndex = 11;
            this.label14.Text = "Category (ประเภท)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCategory
            // 
            this.cbCategory.Location = new System.Drawing.Point(616, 87);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(160, 24);
            this.cbCategory.TabIndex = 12;
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(782, 87);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 13;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(918, 87);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(160, 24);
            this.cbBranchName.TabIndex = 14;
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // lbProductColor
            // 
            this.lbProductColor.Location = new System.Drawing.Point(12, 117);
            this.lbProductColor.Name = "lbProductColor";
            this.lbProductColor.Size = new System.Drawing.Size(130, 23);
            this.lbProductColor.TabIndex = 15;
            this.lbProductColor.Text = "Co&lor (สี)";
            this.lbProductColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductColor
            // 
            this.cbProductColor.Location = new System.Drawing.Point(148, 117);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(160, 24);
            this.cbProductColor.TabIndex = 16;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductSize
            // 
            this.lbProductSize.Location = new System.Drawing.Point(314, 117);
            this.lbProductSize.Name = "lbProductSize";
            this.lbProductSize.Size = new System.Drawing.Size(130, 23);
            this.lbProductSize.TabIndex = 17;
            this.lbProductSize.Text = "Size (ขนาด)";
            this.lbProductSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductSize
            // 
            this.cbProductSize.Location = new System.Drawing.Point(450, 117);
            this.cbProductSize.Name = "cbProductSize";
            this.cbProductSize.Size = new System.Drawing.Size(160, 24);
            this.cbProductSize.TabIndex = 18;
            this.cbProductSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(616, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 23);
            this.label11.TabIndex = 19;
            this.label11.Text = "Main Supplier";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbMainSupplier
            // 
            this.tbMainSupplier.Location = new System.Drawing.Point(752, 117);
            this.tbMainSupplier.Name = "tbMainSupplier";
            this.tbMainSupplier.Size = new System.Drawing.Size(150, 22);
            this.tbMainSupplier.TabIndex = 20;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(908, 117);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(130, 23);
            this.label12.TabIndex = 21;
            this.label12.Text = "Location";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLocation
            // 
            this.tbLocation.Location = new System.Drawing.Point(12, 147);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(150, 22);
            this.tbLocation.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(168, 147);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 23);
            this.label13.TabIndex = 23;
            this.label13.Text = "VAT";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVatStatus
            // 
            this.cbVatStatus.Location = new System.Drawing.Point(304, 147);
            this.cbVatStatus.Name = "cbVatStatus";
            this.cbVatStatus.Size = new System.Drawing.Size(160, 24);
            this.cbVatStatus.TabIndex = 24;
            this.cbVatStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatStatus.Items.AddRange(new object[] { "- ทั้งหมด -", "สินค้าไม่มี VAT", "สินค้ามี VAT" });
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(470, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 23);
            this.label8.TabIndex = 25;
            this.label8.Text = "Comment (หมายเหตุ)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(606, 147);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(150, 22);
            this.tbComment.TabIndex = 26;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(762, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 23);
            this.label7.TabIndex = 27;
            this.label7.Text = "Limit Search";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbLimitSearch
            // 
            this.cbLimitSearch.Location = new System.Drawing.Point(898, 147);
            this.cbLimitSearch.Name = "cbLimitSearch";
            this.cbLimitSearch.Size = new System.Drawing.Size(160, 24);
            this.cbLimitSearch.TabIndex = 28;
            this.cbLimitSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLimitSearch_KeyPress);
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(12, 177);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(110, 30);
            this.btSearch.TabIndex = 29;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbExpandGroup
            // 
            this.cbExpandGroup.Location = new System.Drawing.Point(128, 177);
            this.cbExpandGroup.Name = "cbExpandGroup";
            this.cbExpandGroup.Size = new System.Drawing.Size(170, 24);
            this.cbExpandGroup.TabIndex = 30;
            this.cbExpandGroup.Text = "Expand Group";
            this.cbExpandGroup.UseVisualStyleBackColor = true;
            this.cbExpandGroup.CheckedChanged += new System.EventHandler(this.cbExpandGroup_CheckedChanged);
            // 
            // btGroupView
            // 
            this.btGroupView.Location = new System.Drawing.Point(304, 177);
            this.btGroupView.Name = "btGroupView";
            this.btGroupView.Size = new System.Drawing.Size(110, 30);
            this.btGroupView.TabIndex = 31;
            this.btGroupView.Text = "Group View";
            this.btGroupView.UseVisualStyleBackColor = true;
            this.btGroupView.Click += new System.EventHandler(this.btGroupView_Click);
            // 
            // dtGStock
            // 
            this.dtGStock.Location = new System.Drawing.Point(12, 213);
            this.dtGStock.Name = "dtGStock";
            this.dtGStock.Size = new System.Drawing.Size(1070, 140);
            this.dtGStock.TabIndex = 32;
            this.dtGStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGStock.ContextMenuStrip = this.ctMenuStrip;
            this.dtGStock.SelectionChanged += new System.EventHandler(this.dtGStock_SelectionChanged);
            this.dtGStock.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGStock_FormattingRow);
            this.dtGStock.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGStock_RowDoubleClick);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 359);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 33;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Location = new System.Drawing.Point(148, 359);
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.Size = new System.Drawing.Size(130, 23);
            this.lbSumDetail.TabIndex = 34;
            this.lbSumDetail.Text = " ";
            this.lbSumDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(284, 359);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(200, 20);
            this.pbPercent.TabIndex = 35;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(490, 359);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 23);
            this.label4.TabIndex = 36;
            this.label4.Text = " ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGMoreDetail
            // 
            this.dtGMoreDetail.Location = new System.Drawing.Point(12, 388);
            this.dtGMoreDetail.Name = "dtGMoreDetail";
            this.dtGMoreDetail.Size = new System.Drawing.Size(1070, 140);
            this.dtGMoreDetail.TabIndex = 37;
            this.dtGMoreDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGMoreDetail.ContextMenuStrip = this.ctMenuStrip;
            this.dtGMoreDetail.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGMoreDetail_FormattingRow);
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(12, 534);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems2.TabIndex = 38;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbExpire
            // 
            this.lbExpire.Location = new System.Drawing.Point(148, 534);
            this.lbExpire.Name = "lbExpire";
            this.lbExpire.Size = new System.Drawing.Size(130, 23);
            this.lbExpire.TabIndex = 39;
            this.lbExpire.Text = "Expire";
            this.lbExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(12, 563);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.Size = new System.Drawing.Size(1070, 140);
            this.dtGExpire.TabIndex = 40;
            this.dtGExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGExpire.ContextMenuStrip = this.ctMenuStrip;
            // 
            // lbNumberItemsExpire
            // 
            this.lbNumberItemsExpire.Location = new System.Drawing.Point(12, 709);
            this.lbNumberItemsExpire.Name = "lbNumberItemsExpire";
            this.lbNumberItemsExpire.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsExpire.TabIndex = 41;
            this.lbNumberItemsExpire.Text = "0 รายการ";
            this.lbNumberItemsExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(148, 709);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 23);
            this.label5.TabIndex = 42;
            this.label5.Text = " ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPicture
            // 
            this.pbPicture.Location = new System.Drawing.Point(284, 709);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(100, 100);
            this.pbPicture.TabIndex = 43;
            // 
            // btViewSN
            // 
            this.btViewSN.Location = new System.Drawing.Point(390, 709);
            this.btViewSN.Name = "btViewSN";
            this.btViewSN.Size = new System.Drawing.Size(110, 30);
            this.btViewSN.TabIndex = 44;
            this.btViewSN.Text = "View SN";
            this.btViewSN.UseVisualStyleBackColor = true;
            this.btViewSN.Click += new System.EventHandler(this.btViewSN_Click);
            // 
            // btPrintBarcodeProduct
            // 
            this.btPrintBarcodeProduct.Location = new System.Drawing.Point(506, 709);
            this.btPrintBarcodeProduct.Name = "btPrintBarcodeProduct";
            this.btPrintBarcodeProduct.Size = new System.Drawing.Size(110, 30);
            this.btPrintBarcodeProduct.TabIndex = 45;
            this.btPrintBarcodeProduct.Text = "Print Barcode Product";
            this.btPrintBarcodeProduct.UseVisualStyleBackColor = true;
            this.btPrintBarcodeProduct.Click += new System.EventHandler(this.btPrintBarcodeProduct_Click);
            // 
            // btEditSellPrice
            // 
            this.btEditSellPrice.Location = new System.Drawing.Point(622, 709);
            this.btEditSellPrice.Name = "btEditSellPrice";
            this.btEditSellPrice.Size = new System.Drawing.Size(110, 30);
            this.btEditSellPrice.TabIndex = 46;
            this.btEditSellPrice.Text = "Edit Sell Price";
            this.btEditSellPrice.UseVisualStyleBackColor = true;
            this.btEditSellPrice.Click += new System.EventHandler(this.btEditSellPrice_Click);
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(738, 709);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(110, 30);
            this.btPrint.TabIndex = 47;
            this.btPrint.Text = "Print";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(854, 709);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 48;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(970, 709);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 49;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btClearNegativeStock
            // 
            this.btClearNegativeStock.Location = new System.Drawing.Point(390, 745);
            this.btClearNegativeStock.Name = "btClearNegativeStock";
            this.btClearNegativeStock.Size = new System.Drawing.Size(110, 30);
            this.btClearNegativeStock.TabIndex = 51;
            this.btClearNegativeStock.Text = "Clear Negative Stock";
            this.btClearNegativeStock.UseVisualStyleBackColor = true;
            this.btClearNegativeStock.Click += new System.EventHandler(this.btClearNegativeStock_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(12, 815);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(150, 22);
            this.tbCopy.TabIndex = 50;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows,
            this.cbResetLayoutToDefault,
            this.ctCopyCell});
            this.ctMenuStrip.Name = "ctMenuStrip";
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbResetLayoutToDefault
            // 
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Text = "Reset Layout To Default";
            // 
            // toolTip1
            // 
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            // 
            // fStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 849);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbProductCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.lbProductColor);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.lbProductSize);
            this.Controls.Add(this.cbProductSize);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbMainSupplier);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbVatStatus);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbLimitSearch);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.cbExpandGroup);
            this.Controls.Add(this.btGroupView);
            this.Controls.Add(this.dtGStock);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtGMoreDetail);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.lbExpire);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.lbNumberItemsExpire);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.btViewSN);
            this.Controls.Add(this.btPrintBarcodeProduct);
            this.Controls.Add(this.btEditSellPrice);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btClearNegativeStock);
            this.Controls.Add(this.tbCopy);
            this.Name = "fStock";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock View (คลังสินค้า)";
            this.Load += new System.EventHandler(this.fStock_Load);
            this.Shown += new System.EventHandler(this.fStock_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMoreDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
