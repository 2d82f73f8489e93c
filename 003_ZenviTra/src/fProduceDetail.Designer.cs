namespace ZenviTra
{
    partial class fProduceDetail
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btApprove = new System.Windows.Forms.Button();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btPrintBarcodeSN = new System.Windows.Forms.Button();
            this.dtGProduce = new Janus.Windows.GridEX.GridEX();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.btPrintBarcodeProduct = new System.Windows.Forms.Button();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btPrint = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ConditionProduce = new System.Windows.Forms.TabPage();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.tbID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ConditionFinishProduct = new System.Windows.Forms.TabPage();
            this.ConditionRawMaterial = new System.Windows.Forms.TabPage();
            this.lbRawMaterialSNPre = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbRawMaterialProductName = new System.Windows.Forms.TextBox();
            this.tbRawMaterialSN = new System.Windows.Forms.TextBox();
            this.ConditionBranch = new System.Windows.Forms.TabPage();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbFinishProductSNPre = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFinishProductName = new System.Windows.Forms.TextBox();
            this.tbFinishProductSN = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbNumberItemsFinishProduct = new System.Windows.Forms.Label();
            this.dtGRawMaterial = new Janus.Windows.GridEX.GridEX();
            this.dtGFinishProduct = new Janus.Windows.GridEX.GridEX();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.lbNumberItemsRawMaterial = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtGFinishProductSN = new Janus.Windows.GridEX.GridEX();
            this.dtGFinishProductExpire = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsFinishProductSN = new System.Windows.Forms.Label();
            this.lbFinishProductSN = new System.Windows.Forms.Label();
            this.lbNumberItemsRawMaterialSN = new System.Windows.Forms.Label();
            this.lbRawMaterialSN = new System.Windows.Forms.Label();
            this.dtGRawMaterialSN = new Janus.Windows.GridEX.GridEX();
            this.dtGRawMaterialExpire = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // btApprove
            // 
            this.btApprove.Location = new System.Drawing.Point(12, 12);
            this.btApprove.Name = "btApprove";
            this.btApprove.Size = new System.Drawing.Size(110, 30);
            this.btApprove.TabIndex = 0;
            this.btApprove.Text = "Approve";
            this.btApprove.UseVisualStyleBackColor = true;
            // 
            // cbDateType
            // 
            this.cbDateType.Location = new System.Drawing.Point(128, 12);
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.Size = new System.Drawing.Size(160, 24);
            this.cbDateType.TabIndex = 1;
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(294, 12);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(150, 22);
            this.tbCopy.TabIndex = 2;
            // 
            // btPrintBarcodeSN
            // 
            this.btPrintBarcodeSN.Location = new System.Drawing.Point(450, 12);
            this.btPrintBarcodeSN.Name = "btPrintBarcodeSN";
            this.btPrintBarcodeSN.Size = new System.Drawing.Size(110, 30);
            this.btPrintBarcodeSN.TabIndex = 3;
            this.btPrintBarcodeSN.Text = "Print Barcode SN";
            this.btPrintBarcodeSN.UseVisualStyleBackColor = true;
            this.btPrintBarcodeSN.Click += new System.EventHandler(this.btPrintBarcodeSN_Click);
            // 
            // dtGProduce
            // 
            this.dtGProduce.Location = new System.Drawing.Point(12, 48);
            this.dtGProduce.Name = "dtGProduce";
            this.dtGProduce.Size = new System.Drawing.Size(1070, 120);
            this.dtGProduce.TabIndex = 4;
            this.dtGProduce.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProduce.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduce.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduce_FormattingRow);
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(12, 174);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(130, 23);
            this.lbStartDate.TabIndex = 5;
            this.lbStartDate.Text = "Start &Date (ตั้งแต่วันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btPrintBarcodeProduct
            // 
            this.btPrintBarcodeProduct.Location = new System.Drawing.Point(148, 174);
            this.btPrintBarcodeProduct.Name = "btPrintBarcodeProduct";
            this.btPrintBarcodeProduct.Size = new System.Drawing.Size(110, 30);
            this.btPrintBarcodeProduct.TabIndex = 6;
            this.btPrintBarcodeProduct.Text = "Print Barcode Product";
            this.btPrintBarcodeProduct.UseVisualStyleBackColor = true;
            this.btPrintBarcodeProduct.Click += new System.EventHandler(this.btPrintBarcodeProduct_Click);
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(264, 174);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(150, 22);
            this.dpStartDate.TabIndex = 7;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(420, 174);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(130, 23);
            this.lbEndDate.TabIndex = 8;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(556, 174);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(150, 22);
            this.dpEndDate.TabIndex = 9;
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(712, 174);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 30);
            this.btEdit.TabIndex = 10;
            this.btEdit.Text = "Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(828, 174);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(110, 30);
            this.btSearch.TabIndex = 11;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(944, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 23);
            this.label8.TabIndex = 12;
            this.label8.Text = "";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(12, 210);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(110, 30);
            this.btPrint.TabIndex = 13;
            this.btPrint.Text = "Print";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(128, 210);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 14;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 246);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1070, 40);
            this.tabControl1.TabIndex = 15;
            // 
            // ConditionProduce
            // 
            this.ConditionProduce.Name = "ConditionProduce";
            this.ConditionProduce.Text = "Produce";
            this.ConditionProduce.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.ConditionProduce);
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(12, 292);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(150, 22);
            this.tbComment.TabIndex = 16;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(168, 292);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(130, 23);
            this.label18.TabIndex = 17;
            this.label18.Text = "";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(304, 292);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 23);
            this.label14.TabIndex = 18;
            this.label14.Text = "";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(440, 292);
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.Size = new System.Drawing.Size(150, 22);
            this.tbDocNumber.TabIndex = 19;
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(596, 292);
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(150, 22);
            this.tbID.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(752, 292);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 23);
            this.label10.TabIndex = 21;
            this.label10.Text = "";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // lbRawMaterialSNPre
            // 
            this.lbRawMaterialSNPre.Location = new System.Drawing.Point(888, 292);
            this.lbRawMaterialSNPre.Name = "lbRawMaterialSNPre";
            this.lbRawMaterialSNPre.Size = new System.Drawing.Size(130, 23);
            this.lbRawMaterialSNPre.TabIndex = 22;
            this.lbRawMaterialSNPre.Text = "Raw Material SNPre";
            this.lbRawMaterialSNPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(12, 321);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(130, 23);
            this.label28.TabIndex = 23;
            this.label28.Text = "";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRawMaterialProductName
            // 
            this.tbRawMaterialProductName.Location = new System.Drawing.Point(148, 321);
            this.tbRawMaterialProductName.Name = "tbRawMaterialProductName";
            this.tbRawMaterialProductName.Size = new System.Drawing.Size(150, 22);
            this.tbRawMaterialProductName.TabIndex = 24;
            // 
            // tbRawMaterialSN
            // 
            this.tbRawMaterialSN.Location = new System.Drawing.Point(304, 321);
            this.tbRawMaterialSN.Name = "tbRawMaterialSN";
            this.tbRawMaterialSN.Size = new System.Drawing.Size(150, 22);
            this.tbRawMaterialSN.TabIndex = 25;
            // 
            // ConditionBranch
            // 
            this.ConditionBranch.Name = "ConditionBranch";
            this.ConditionBranch.Text = "&Branch Name (ชื่อสาขา)";
            this.ConditionBranch.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.ConditionBranch);
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(460, 321);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(160, 24);
            this.cbBranchName.TabIndex = 26;
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(626, 321);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 27;
            this.label1.Text = "";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(762, 321);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(110, 30);
            this.btDelete.TabIndex = 28;
            this.btDelete.Text = "Delete";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(878, 321);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(160, 24);
            this.cbStatus.TabIndex = 29;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 357);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 23);
            this.label9.TabIndex = 30;
            this.label9.Text = "";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFinishProductSNPre
            // 
            this.lbFinishProductSNPre.Location = new System.Drawing.Point(148, 357);
            this.lbFinishProductSNPre.Name = "lbFinishProductSNPre";
            this.lbFinishProductSNPre.Size = new System.Drawing.Size(130, 23);
            this.lbFinishProductSNPre.TabIndex = 31;
            this.lbFinishProductSNPre.Text = "Finish Product SNPre";
            this.lbFinishProductSNPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(284, 357);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 32;
            this.label3.Text = "";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFinishProductName
            // 
            this.tbFinishProductName.Location = new System.Drawing.Point(420, 357);
            this.tbFinishProductName.Name = "tbFinishProductName";
            this.tbFinishProductName.Size = new System.Drawing.Size(150, 22);
            this.tbFinishProductName.TabIndex = 33;
            // 
            // tbFinishProductSN
            // 
            this.tbFinishProductSN.Location = new System.Drawing.Point(576, 357);
            this.tbFinishProductSN.Name = "tbFinishProductSN";
            this.tbFinishProductSN.Size = new System.Drawing.Size(150, 22);
            this.tbFinishProductSN.TabIndex = 34;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(732, 357);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(130, 23);
            this.label11.TabIndex = 35;
            this.label11.Text = "";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItemsFinishProduct
            // 
            this.lbNumberItemsFinishProduct.Location = new System.Drawing.Point(868, 357);
            this.lbNumberItemsFinishProduct.Name = "lbNumberItemsFinishProduct";
            this.lbNumberItemsFinishProduct.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsFinishProduct.TabIndex = 36;
            this.lbNumberItemsFinishProduct.Text = "Number Items Finish Product";
            this.lbNumberItemsFinishProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGRawMaterial
            // 
            this.dtGRawMaterial.Location = new System.Drawing.Point(12, 386);
            this.dtGRawMaterial.Name = "dtGRawMaterial";
            this.dtGRawMaterial.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterial.TabIndex = 37;
            this.dtGRawMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterial.ContextMenuStrip = this.ctMenuStrip;
            this.dtGRawMaterial.SelectionChanged += new System.EventHandler(this.dtGRawMaterial_SelectionChanged);
            // 
            // dtGFinishProduct
            // 
            this.dtGFinishProduct.Location = new System.Drawing.Point(12, 512);
            this.dtGFinishProduct.Name = "dtGFinishProduct";
            this.dtGFinishProduct.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProduct.TabIndex = 38;
            this.dtGFinishProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProduct.ContextMenuStrip = this.ctMenuStrip;
            // 
            // lbProductSet
            // 
            this.lbProductSet.Location = new System.Drawing.Point(12, 638);
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.Size = new System.Drawing.Size(130, 23);
            this.lbProductSet.TabIndex = 39;
            this.lbProductSet.Text = "Product Set";
            this.lbProductSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItemsRawMaterial
            // 
            this.lbNumberItemsRawMaterial.Location = new System.Drawing.Point(148, 638);
            this.lbNumberItemsRawMaterial.Name = "lbNumberItemsRawMaterial";
            this.lbNumberItemsRawMaterial.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsRawMaterial.TabIndex = 40;
            this.lbNumberItemsRawMaterial.Text = "Number Items Raw Material";
            this.lbNumberItemsRawMaterial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(284, 638);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 41;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtGFinishProductSN
            // 
            this.dtGFinishProductSN.Location = new System.Drawing.Point(12, 674);
            this.dtGFinishProductSN.Name = "dtGFinishProductSN";
            this.dtGFinishProductSN.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProductSN.TabIndex = 42;
            this.dtGFinishProductSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProductSN.ContextMenuStrip = this.ctMenuStrip;
            // 
            // dtGFinishProductExpire
            // 
            this.dtGFinishProductExpire.Location = new System.Drawing.Point(12, 800);
            this.dtGFinishProductExpire.Name = "dtGFinishProductExpire";
            this.dtGFinishProductExpire.Size = new System.Drawing.Size(1070, 120);
            this.dtGFinishProductExpire.TabIndex = 43;
            this.dtGFinishProductExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGFinishProductExpire.ContextMenuStrip = this.ctMenuStrip;
            // 
            // lbNumberItemsFinishProductSN
            // 
            this.lbNumberItemsFinishProductSN.Location = new System.Drawing.Point(12, 926);
            this.lbNumberItemsFinishProductSN.Name = "lbNumberItemsFinishProductSN";
            this.lbNumberItemsFinishProductSN.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsFinishProductSN.TabIndex = 44;
            this.lbNumberItemsFinishProductSN.Text = "Number Items Finish Product SN";
            this.lbNumberItemsFinishProductSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFinishProductSN
            // 
            this.lbFinishProductSN.Location = new System.Drawing.Point(148, 926);
            this.lbFinishProductSN.Name = "lbFinishProductSN";
            this.lbFinishProductSN.Size = new System.Drawing.Size(130, 23);
            this.lbFinishProductSN.TabIndex = 45;
            this.lbFinishProductSN.Text = "Finish Product SN";
            this.lbFinishProductSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItemsRawMaterialSN
            // 
            this.lbNumberItemsRawMaterialSN.Location = new System.Drawing.Point(284, 926);
            this.lbNumberItemsRawMaterialSN.Name = "lbNumberItemsRawMaterialSN";
            this.lbNumberItemsRawMaterialSN.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsRawMaterialSN.TabIndex = 46;
            this.lbNumberItemsRawMaterialSN.Text = "Number Items Raw Material SN";
            this.lbNumberItemsRawMaterialSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRawMaterialSN
            // 
            this.lbRawMaterialSN.Location = new System.Drawing.Point(420, 926);
            this.lbRawMaterialSN.Name = "lbRawMaterialSN";
            this.lbRawMaterialSN.Size = new System.Drawing.Size(130, 23);
            this.lbRawMaterialSN.TabIndex = 47;
            this.lbRawMaterialSN.Text = "Raw Material SN";
            this.lbRawMaterialSN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGRawMaterialSN
            // 
            this.dtGRawMaterialSN.Location = new System.Drawing.Point(12, 955);
            this.dtGRawMaterialSN.Name = "dtGRawMaterialSN";
            this.dtGRawMaterialSN.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterialSN.TabIndex = 48;
            this.dtGRawMaterialSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterialSN.ContextMenuStrip = this.ctMenuStrip;
            // 
            // dtGRawMaterialExpire
            // 
            this.dtGRawMaterialExpire.Location = new System.Drawing.Point(12, 1081);
            this.dtGRawMaterialExpire.Name = "dtGRawMaterialExpire";
            this.dtGRawMaterialExpire.Size = new System.Drawing.Size(1070, 120);
            this.dtGRawMaterialExpire.TabIndex = 49;
            this.dtGRawMaterialExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGRawMaterialExpire.ContextMenuStrip = this.ctMenuStrip;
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
            this.ctCopy.Text = "Copy";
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
            this.ctCopyCell.Text = "Copy Cell";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // fProduceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 1219);
            this.Controls.Add(this.btApprove);
            this.Controls.Add(this.cbDateType);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btPrintBarcodeSN);
            this.Controls.Add(this.dtGProduce);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.btPrintBarcodeProduct);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbRawMaterialSNPre);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.tbRawMaterialProductName);
            this.Controls.Add(this.tbRawMaterialSN);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbFinishProductSNPre);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbFinishProductName);
            this.Controls.Add(this.tbFinishProductSN);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbNumberItemsFinishProduct);
            this.Controls.Add(this.dtGRawMaterial);
            this.Controls.Add(this.dtGFinishProduct);
            this.Controls.Add(this.lbProductSet);
            this.Controls.Add(this.lbNumberItemsRawMaterial);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtGFinishProductSN);
            this.Controls.Add(this.dtGFinishProductExpire);
            this.Controls.Add(this.lbNumberItemsFinishProductSN);
            this.Controls.Add(this.lbFinishProductSN);
            this.Controls.Add(this.lbNumberItemsRawMaterialSN);
            this.Controls.Add(this.lbRawMaterialSN);
            this.Controls.Add(this.dtGRawMaterialSN);
            this.Controls.Add(this.dtGRawMaterialExpire);
            this.Name = "fProduceDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Produce View (รายการผลิตสินค้า)";
            this.Load += new System.EventHandler(this.ProduceDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGFinishProductExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGRawMaterialExpire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
