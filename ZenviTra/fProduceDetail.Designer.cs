namespace ZenviTra
{
    partial class fProduceDetail
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btSearch = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ConditionProduce = new System.Windows.Forms.TabPage();
            this.ConditionFinishProduct = new System.Windows.Forms.TabPage();
            this.ConditionRawMaterial = new System.Windows.Forms.TabPage();
            this.ConditionBranch = new System.Windows.Forms.TabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFinishProductName = new System.Windows.Forms.TextBox();
            this.lbFinishProductSNPre = new System.Windows.Forms.Label();
            this.tbFinishProductSN = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbRawMaterialProductName = new System.Windows.Forms.TextBox();
            this.lbRawMaterialSNPre = new System.Windows.Forms.Label();
            this.tbRawMaterialSN = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.dtGProduce = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dtGFinishProduct = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsFinishProduct = new System.Windows.Forms.Label();
            this.lbFinishProductSN = new System.Windows.Forms.Label();
            this.dtGFinishProductSN = new Janus.Windows.GridEX.GridEX();
            this.dtGFinishProductExpire = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsFinishProductSN = new System.Windows.Forms.Label();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.dtGRawMaterial = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsRawMaterial = new System.Windows.Forms.Label();
            this.lbRawMaterialSN = new System.Windows.Forms.Label();
            this.dtGRawMaterialSN = new Janus.Windows.GridEX.GridEX();
            this.dtGRawMaterialExpire = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsRawMaterialSN = new System.Windows.Forms.Label();
            this.btPrint = new System.Windows.Forms.Button();
            this.btPrintBarcodeProduct = new System.Windows.Forms.Button();
            this.btPrintBarcodeSN = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btApprove = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // cbDateType
            // 
            this.cbDateType.Location = new System.Drawing.Point(12, 12);
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.Size = new System.Drawing.Size(160, 24);
            this.cbDateType.TabIndex = 0;
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateType.Items.AddRange(new object[] { "วันที่เอกสาร", "เวลาสร้าง" });
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(178, 12);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(130, 23);
            this.lbStartDate.TabIndex = 1;
            this.lbStartDate.Text = "Start &Date (ตั้งแต่วันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(314, 12);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(150, 22);
            this.dpStartDate.TabIndex = 2;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(470, 12);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(130, 23);
            this.lbEndDate.TabIndex = 3;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(606, 12);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(150, 22);
            this.dpEndDate.TabIndex = 4;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(762, 12);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(110, 30);
            this.btSearch.TabIndex = 5;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(878, 12);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 23);
            this.label8.TabIndex = 6;
            this.label8.Text = " ";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1070, 110);
            this.tabControl1.TabIndex = 7;
            // 
            // ConditionProduce
            // 
            this.ConditionProduce.Name = "ConditionProduce";
            this.ConditionProduce.Text = "Produce";
            this.ConditionProduce.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.ConditionProduce);
            // 
            // ConditionFinishProduct
            // 
            this.ConditionFinishProduct.Name = "ConditionFinishProduct";
            this.ConditionFinishProduct.Text = "Finish Product";
            this.ConditionFinishProduct.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.ConditionFinishProduct);
            // 
            // ConditionRawMaterial
            // 
            this.ConditionRawMaterial.Name = "ConditionRawMaterial";
            this.ConditionRawMaterial.Text = "Raw Material";
            this.ConditionRawMaterial.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.ConditionRawMaterial);
            // 
            // ConditionBranch
            // 
            this.ConditionBranch.Name = "ConditionBranch";
            this.ConditionBranch.Text = "&Branch Name (ชื่อสาขา)";
            this.ConditionBranch.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.ConditionBranch);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 23);
            this.label18.TabIndex = 8;
            this.label18.Text = "Doc Number (เลขที่เอกสาร)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(142, 6);
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.Size = new System.Drawing.Size(150, 22);
            this.tbDocNumber.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(298, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 23);
            this.label14.TabIndex = 10;
            this.label14.Text = "ID";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(434, 6);
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(150, 22);
            this.tbID.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(590, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 23);
            this.label10.TabIndex = 12;
            this.label10.Text = "Bill Comment (หมายเหตุ)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(726, 6);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(150, 22);
            this.tbComment.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(882, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 23);
            this.label9.TabIndex = 14;
            this.label9.Text = "Status";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(12, 35);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(160, 24);
            this.cbStatus.TabIndex = 15;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 16;
            this.label3.Text = "Product &Name (ชื่อสินค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFinishProductName
            // 
            this.tbFinishProductName.Location = new System.Drawing.Point(142, 6);
            this.tbFinishProductName.Name = "tbFinishProductName";
            this.tbFinishProductName.Size = new System.Drawing.Size(150, 22);
            this.tbFinishProductName.TabIndex = 17;
            // 
            // lbFinishProductSNPre
            // 
            this.lbFinishProductSNPre.Location = new System.Drawing.Point(298, 6);
            this.lbFinishProductSNPre.Name = "lbFinishProductSNPre";
            this.lbFinishProductSNPre.Size = new System.Drawing.Size(130, 23);
            this.lbFinishProductSNPre.TabIndex = 18;
            this.lbFinishProductSNPre.Text = "Serial Number";
            this.lbFinishProductSNPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFinishProductSNPre.Visible = false;
            // 
            // tbFinishProductSN
            // 
            this.tbFinishProductSN.Location = new System.Drawing.Point(434, 6);
            this.tbFinishProductSN.Name = "tbFinishProductSN";
            this.tbFinishProductSN.Size = new System.Drawing.Size(150, 22);
            this.tbFinishProductSN.TabIndex = 19;
            this.tbFinishProductSN.Visible = false;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(6, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(130, 23);
            this.label28.TabIndex = 20;
            this.label28.Text = "Product &Name (ชื่อสินค้า)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRawMaterialProductName
            // 
            this.tbRawMaterialProductName.Location = new System.Drawing.Point(142, 6);
            this.tbRawMaterialProductName.Name = "tbRawMaterialProductName";
            this.tbRawMaterialProductName.Size = new System.Drawing.Size(150, 22);
            this.tbRawMaterialProductName.TabIndex = 21;
            // 
            // lbRawMaterialSNPre
            // 
            this.lbRawMaterialSNPre.Location = new System.Drawing.Point(298, 6);
            this.lbRawMaterialSNPre.Name = "lbRawMaterialSNPre";
            this.lbRawMaterialSNPre.Size = new System.Drawing.Size(130, 23);
            this.lbRawMaterialSNPre.TabIndex = 22;
            this.lbRawMaterialSNPre.Text = "Serial Number";
            this.lbRawMaterialSNPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRawMaterialSNPre.Visible = false;
            // 
            // tbRawMaterialSN
            // 
            this.tbRawMaterialSN.Location = new System.Drawing.Point(434, 6);
            this.tbRawMaterialSN.Name = "tbRawMaterialSN";
            this.tbRawMaterialSN.Size = new System.Drawing.Size(150, 22);
            this.tbRawMaterialSN.TabIndex = 23;
            this.tbRawMaterialSN.Visible = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 24;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(142, 6);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(160, 24);
            this.cbBranchName.TabIndex = 25;
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // dtGProduce
            // 
            this.dtGProduce.Location = new System.Drawing.Point(12, 164);
            this.dtGProduce.Name = "dtGProduce";
            this.dtGProduce.Size = new System.Drawing.Size(1070, 120);
            this.dtGProduce.TabIndex = 26;
            this.dtGProduce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProduce.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduce.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduce_FormattingRow);
            this.dtGProduce.SelectionChanged += new System.EventHandler(this.dtGProduce_SelectionChanged);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 290);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 27;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(148, 290);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 23);
            this.label11.TabIndex = 28;
            this.label11.Text = "Finish Product";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGFinishProduct
            // 
            this.dtGFinishProduct.Location = new System.Drawing.Point(12, 319);
            this.dtGFinishProduct.Name = "dtGFinishProduct";
            this.dtGFinishProduct.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProduct.TabIndex = 29;
            this.dtGFinishProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProduct.ContextMenuStrip = this.ctMenuStrip;
            this.dtGFinishProduct.SelectionChanged += new System.EventHandler(this.dtGFinishProduct_SelectionChanged);
            // 
            // lbNumberItemsFinishProduct
            // 
            this.lbNumberItemsFinishProduct.Location = new System.Drawing.Point(12, 445);
            this.lbNumberItemsFinishProduct.Name = "lbNumberItemsFinishProduct";
            this.lbNumberItemsFinishProduct.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsFinishProduct.TabIndex = 30;
            this.lbNumberItemsFinishProduct.Text = "0 รายการ";
            this.lbNumberItemsFinishProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFinishProductSN
            // 
            this.lbFinishProductSN.Location = new System.Drawing.Point(148, 445);
            this.lbFinishProductSN.Name = "lbFinishProductSN";
            this.lbFinishProductSN.Size = new System.Drawing.Size(130, 23);
            this.lbFinishProductSN.TabIndex = 31;
            this.lbFinishProductSN.Text = "Serial Number";
            this.lbFinishProductSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbFinishProductSN.Visible = false;
            // 
            // dtGFinishProductSN
            // 
            this.dtGFinishProductSN.Location = new System.Drawing.Point(12, 474);
            this.dtGFinishProductSN.Name = "dtGFinishProductSN";
            this.dtGFinishProductSN.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProductSN.TabIndex = 32;
            this.dtGFinishProductSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProductSN.ContextMenuStrip = this.ctMenuStrip;
            this.dtGFinishProductSN.Visible = false;
            // 
            // dtGFinishProductExpire
            // 
            this.dtGFinishProductExpire.Location = new System.Drawing.Point(12, 600);
            this.dtGFinishProductExpire.Name = "dtGFinishProductExpire";
            this.dtGFinishProductExpire.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProductExpire.TabIndex = 33;
            this.dtGFinishProductExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProductExpire.ContextMenuStrip = this.ctMenuStrip;
            this.dtGFinishProductExpire.Visible = false;
            // 
            // lbNumberItemsFinishProductSN
            // 
            this.lbNumberItemsFinishProductSN.Location = new System.Drawing.Point(12, 726);
            this.lbNumberItemsFinishProductSN.Name = "lbNumberItemsFinishProductSN";
            this.lbNumberItemsFinishProductSN.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsFinishProductSN.TabIndex = 34;
            this.lbNumberItemsFinishProductSN.Text = "0 รายการ";
            this.lbNumberItemsFinishProductSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNumberItemsFinishProductSN.Visible = false;
            // 
            // lbProductSet
            // 
            this.lbProductSet.Location = new System.Drawing.Point(148, 726);
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.Size = new System.Drawing.Size(130, 23);
            this.lbProductSet.TabIndex = 35;
            this.lbProductSet.Text = "Raw Material";
            this.lbProductSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGRawMaterial
            // 
            this.dtGRawMaterial.Location = new System.Drawing.Point(12, 755);
            this.dtGRawMaterial.Name = "dtGRawMaterial";
            this.dtGRawMaterial.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterial.TabIndex = 36;
            this.dtGRawMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterial.ContextMenuStrip = this.ctMenuStrip;
            this.dtGRawMaterial.SelectionChanged += new System.EventHandler(this.dtGRawMaterial_SelectionChanged);
            // 
            // lbNumberItemsRawMaterial
            // 
            this.lbNumberItemsRawMaterial.Location = new System.Drawing.Point(12, 881);
            this.lbNumberItemsRawMaterial.Name = "lbNumberItemsRawMaterial";
            this.lbNumberItemsRawMaterial.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsRawMaterial.TabIndex = 37;
            this.lbNumberItemsRawMaterial.Text = "0 รายการ";
            this.lbNumberItemsRawMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRawMaterialSN
            // 
            this.lbRawMaterialSN.Location = new System.Drawing.Point(148, 881);
            this.lbRawMaterialSN.Name = "lbRawMaterialSN";
            this.lbRawMaterialSN.Size = new System.Drawing.Size(130, 23);
            this.lbRawMaterialSN.TabIndex = 38;
            this.lbRawMaterialSN.Text = "Serial Number";
            this.lbRawMaterialSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbRawMaterialSN.Visible = false;
            // 
            // dtGRawMaterialSN
            // 
            this.dtGRawMaterialSN.Location = new System.Drawing.Point(12, 910);
            this.dtGRawMaterialSN.Name = "dtGRawMaterialSN";
            this.dtGRawMaterialSN.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterialSN.TabIndex = 39;
            this.dtGRawMaterialSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterialSN.ContextMenuStrip = this.ctMenuStrip;
            this.dtGRawMaterialSN.Visible = false;
            // 
            // dtGRawMaterialExpire
            // 
            this.dtGRawMaterialExpire.Location = new System.Drawing.Point(12, 1036);
            this.dtGRawMaterialExpire.Name = "dtGRawMaterialExpire";
            this.dtGRawMaterialExpire.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterialExpire.TabIndex = 40;
            this.dtGRawMaterialExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterialExpire.ContextMenuStrip = this.ctMenuStrip;
            this.dtGRawMaterialExpire.Visible = false;
            // 
            // lbNumberItemsRawMaterialSN
            // 
            this.lbNumberItemsRawMaterialSN.Location = new System.Drawing.Point(12, 1162);
            this.lbNumberItemsRawMaterialSN.Name = "lbNumberItemsRawMaterialSN";
            this.lbNumberItemsRawMaterialSN.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsRawMaterialSN.TabIndex = 41;
            this.lbNumberItemsRawMaterialSN.Text = "0 รายการ";
            this.lbNumberItemsRawMaterialSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbNumberItemsRawMaterialSN.Visible = false;
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(148, 1162);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(110, 30);
            this.btPrint.TabIndex = 42;
            this.btPrint.Text = "&Print";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btPrintBarcodeProduct
            // 
            this.btPrintBarcodeProduct.Location = new System.Drawing.Point(264, 1162);
            this.btPrintBarcodeProduct.Name = "btPrintBarcodeProduct";
            this.btPrintBarcodeProduct.Size = new System.Drawing.Size(110, 30);
            this.btPrintBarcodeProduct.TabIndex = 43;
            this.btPrintBarcodeProduct.Text = "Print Barcode Product";
            this.btPrintBarcodeProduct.UseVisualStyleBackColor = true;
            this.btPrintBarcodeProduct.Click += new System.EventHandler(this.btPrintBarcodeProduct_Click);
            // 
            // btPrintBarcodeSN
            // 
            this.btPrintBarcodeSN.Location = new System.Drawing.Point(380, 1162);
            this.btPrintBarcodeSN.Name = "btPrintBarcodeSN";
            this.btPrintBarcodeSN.Size = new System.Drawing.Size(110, 30);
            this.btPrintBarcodeSN.TabIndex = 44;
            this.btPrintBarcodeSN.Text = "Print Barcode SN";
            this.btPrintBarcodeSN.Visible = false;
            this.btPrintBarcodeSN.UseVisualStyleBackColor = true;
            this.btPrintBarcodeSN.Click += new System.EventHandler(this.btPrintBarcodeSN_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(496, 1162);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 30);
            this.btEdit.TabIndex = 45;
            this.btEdit.Text = "Edit";
            this.btEdit.Visible = false;
            this.btEdit.UseVisualStyleBackColor = true;
            // 
            // btApprove
            // 
            this.btApprove.Location = new System.Drawing.Point(612, 1162);
            this.btApprove.Name = "btApprove";
            this.btApprove.Size = new System.Drawing.Size(110, 30);
            this.btApprove.TabIndex = 46;
            this.btApprove.Text = "Approve";
            this.btApprove.Visible = false;
            this.btApprove.UseVisualStyleBackColor = true;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(728, 1162);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(110, 30);
            this.btDelete.TabIndex = 47;
            this.btDelete.Text = "Cancel Produce (ยกเลิก)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(844, 1162);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 48;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(12, 1198);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(150, 22);
            this.tbCopy.TabIndex = 49;
            this.tbCopy.Visible = false;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows,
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
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // fProduceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 1232);
            this.Controls.Add(this.cbDateType);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tabControl1);
            this.ConditionProduce.Controls.Add(this.label18);
            this.ConditionProduce.Controls.Add(this.tbDocNumber);
            this.ConditionProduce.Controls.Add(this.label14);
            this.ConditionProduce.Controls.Add(this.tbID);
            this.ConditionProduce.Controls.Add(this.label10);
            this.ConditionProduce.Controls.Add(this.tbComment);
            this.ConditionProduce.Controls.Add(this.label9);
            this.ConditionProduce.Controls.Add(this.cbStatus);
            this.ConditionFinishProduct.Controls.Add(this.label3);
            this.ConditionFinishProduct.Controls.Add(this.tbFinishProductName);
            this.ConditionFinishProduct.Controls.Add(this.lbFinishProductSNPre);
            this.ConditionFinishProduct.Controls.Add(this.tbFinishProductSN);
            this.ConditionRawMaterial.Controls.Add(this.label28);
            this.ConditionRawMaterial.Controls.Add(this.tbRawMaterialProductName);
            this.ConditionRawMaterial.Controls.Add(this.lbRawMaterialSNPre);
            this.ConditionRawMaterial.Controls.Add(this.tbRawMaterialSN);
            this.ConditionBranch.Controls.Add(this.label1);
            this.ConditionBranch.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.dtGProduce);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dtGFinishProduct);
            this.Controls.Add(this.lbNumberItemsFinishProduct);
            this.Controls.Add(this.lbFinishProductSN);
            this.Controls.Add(this.dtGFinishProductSN);
            this.Controls.Add(this.dtGFinishProductExpire);
            this.Controls.Add(this.lbNumberItemsFinishProductSN);
            this.Controls.Add(this.lbProductSet);
            this.Controls.Add(this.dtGRawMaterial);
            this.Controls.Add(this.lbNumberItemsRawMaterial);
            this.Controls.Add(this.lbRawMaterialSN);
            this.Controls.Add(this.dtGRawMaterialSN);
            this.Controls.Add(this.dtGRawMaterialExpire);
            this.Controls.Add(this.lbNumberItemsRawMaterialSN);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btPrintBarcodeProduct);
            this.Controls.Add(this.btPrintBarcodeSN);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btApprove);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbCopy);
            this.Name = "fProduceDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Produce View (รายการผลิตสินค้า)";
            this.Load += new System.EventHandler(this.ProduceDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialExpire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
