namespace ZenviTra
{
    partial class fInventoryCount
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.btRefresh = new System.Windows.Forms.Button();
            this.lbAutoInput = new System.Windows.Forms.Label();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            this.lbNumber = new System.Windows.Forms.Label();
            this.btSymbol = new System.Windows.Forms.Button();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.btAddFromProduct = new System.Windows.Forms.Button();
            this.btAddFromExcelFile = new System.Windows.Forms.Button();
            this.lbLastInput = new System.Windows.Forms.Label();
            this.lbCannotInputInventoryCount = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpInventoryCount = new System.Windows.Forms.TabPage();
            this.tpSNOver = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.dtGStock = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtGStockOver = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsOver = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dtGSNOver = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItemsSNOver = new System.Windows.Forms.Label();
            this.lbTotalNumStockPre = new System.Windows.Forms.Label();
            this.lbTotalNumStock = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbTotalNumCount = new System.Windows.Forms.Label();
            this.lbTotalNumLostPre = new System.Windows.Forms.Label();
            this.lbTotalNumLost = new System.Windows.Forms.Label();
            this.lbTotalNumOverPre = new System.Windows.Forms.Label();
            this.lbTotalNumOver = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.btPrint = new System.Windows.Forms.Button();
            this.btClearCountingData = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllLostAndCopyToCB = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllOverAndCopyToCB = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dtGStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGStockOver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSNOver)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(148, 12);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(160, 24);
            this.cbBranchName.TabIndex = 1;
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(314, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.TabIndex = 2;
            this.label6.Text = "Product &Group (กลุ่มสินค้า)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Location = new System.Drawing.Point(450, 12);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(160, 24);
            this.cbProductGroup.TabIndex = 3;
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(616, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 23);
            this.label10.TabIndex = 4;
            this.label10.Text = "B&rand (ยี่ห้อสินค้า)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBrand
            // 
            this.cbBrand.Location = new System.Drawing.Point(752, 12);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(160, 24);
            this.cbBrand.TabIndex = 5;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(918, 12);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(110, 30);
            this.btRefresh.TabIndex = 6;
            this.btRefresh.Text = "&Refresh";
            this.btRefresh.UseVisualStyleBackColor = true;
            this.btRefresh.Click += new System.EventHandler(this.btRefresh_Click);
            // 
            // lbAutoInput
            // 
            this.lbAutoInput.Location = new System.Drawing.Point(12, 48);
            this.lbAutoInput.Name = "lbAutoInput";
            this.lbAutoInput.Size = new System.Drawing.Size(130, 23);
            this.lbAutoInput.TabIndex = 7;
            this.lbAutoInput.Text = "B&arcode";
            this.lbAutoInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.Location = new System.Drawing.Point(148, 48);
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.Size = new System.Drawing.Size(150, 22);
            this.tbAutoInput.TabIndex = 8;
            this.tbAutoInput.Enter += new System.EventHandler(this.tbAutoInput_Enter);
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            this.tbAutoInput.Leave += new System.EventHandler(this.tbAutoInput_Leave);
            // 
            // lbNumber
            // 
            this.lbNumber.Location = new System.Drawing.Point(304, 48);
            this.lbNumber.Name = "lbNumber";
            this.lbNumber.Size = new System.Drawing.Size(130, 23);
            this.lbNumber.TabIndex = 9;
            this.lbNumber.Text = "Nu&mber (จำนวน)";
            this.lbNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSymbol
            // 
            this.btSymbol.Location = new System.Drawing.Point(440, 48);
            this.btSymbol.Name = "btSymbol";
            this.btSymbol.Size = new System.Drawing.Size(110, 30);
            this.btSymbol.TabIndex = 10;
            this.btSymbol.Text = "+";
            this.btSymbol.UseVisualStyleBackColor = true;
            this.btSymbol.Click += new System.EventHandler(this.btSymbol_Click);
            this.btSymbol.TextChanged += new System.EventHandler(this.btSymbol_TextChanged);
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(556, 48);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(150, 22);
            this.tbNumber.TabIndex = 11;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            // 
            // btAddFromProduct
            // 
            this.btAddFromProduct.Location = new System.Drawing.Point(712, 48);
            this.btAddFromProduct.Name = "btAddFromProduct";
            this.btAddFromProduct.Size = new System.Drawing.Size(110, 30);
            this.btAddFromProduct.TabIndex = 12;
            this.btAddFromProduct.Text = "Add From Product";
            this.btAddFromProduct.UseVisualStyleBackColor = true;
            this.btAddFromProduct.Click += new System.EventHandler(this.btAddFromProduct_Click);
            // 
            // btAddFromExcelFile
            // 
            this.btAddFromExcelFile.Location = new System.Drawing.Point(828, 48);
            this.btAddFromExcelFile.Name = "btAddFromExcelFile";
            this.btAddFromExcelFile.Size = new System.Drawing.Size(110, 30);
            this.btAddFromExcelFile.TabIndex = 13;
            this.btAddFromExcelFile.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btAddFromExcelFile.UseVisualStyleBackColor = true;
            this.btAddFromExcelFile.Click += new System.EventHandler(this.btAddFromExcelFile_Click);
            // 
            // lbLastInput
            // 
            this.lbLastInput.Location = new System.Drawing.Point(944, 48);
            this.lbLastInput.Name = "lbLastInput";
            this.lbLastInput.Size = new System.Drawing.Size(130, 23);
            this.lbLastInput.TabIndex = 14;
            this.lbLastInput.Text = " ";
            this.lbLastInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCannotInputInventoryCount
            // 
            this.lbCannotInputInventoryCount.Location = new System.Drawing.Point(12, 84);
            this.lbCannotInputInventoryCount.Name = "lbCannotInputInventoryCount";
            this.lbCannotInputInventoryCount.Size = new System.Drawing.Size(130, 23);
            this.lbCannotInputInventoryCount.TabIndex = 15;
            this.lbCannotInputInventoryCount.Text = " ";
            this.lbCannotInputInventoryCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(12, 113);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1070, 330);
            this.tabControl1.TabIndex = 16;
            // 
            // tpInventoryCount
            // 
            this.tpInventoryCount.Name = "tpInventoryCount";
            this.tpInventoryCount.Text = "Inventory Count (ตรวจนับสินค้า)";
            this.tpInventoryCount.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tpInventoryCount);
            // 
            // tpSNOver
            // 
            this.tpSNOver.Name = "tpSNOver";
            this.tpSNOver.Text = "Serial Number";
            this.tpSNOver.UseVisualStyleBackColor = true;
            this.tabControl1.Controls.Add(this.tpSNOver);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 23);
            this.label4.TabIndex = 17;
            this.label4.Text = " ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGStock
            // 
            this.dtGStock.Location = new System.Drawing.Point(12, 35);
            this.dtGStock.Name = "dtGStock";
            this.dtGStock.Size = new System.Drawing.Size(1070, 120);
            this.dtGStock.TabIndex = 18;
            this.dtGStock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGStock.ContextMenuStrip = this.ctMenuStrip;
            this.dtGStock.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGStock_FormattingRow);
            this.dtGStock.SelectionChanged += new System.EventHandler(this.dtGStock_SelectionChanged);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 161);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 19;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(148, 161);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(130, 23);
            this.lbSerialNumber.TabIndex = 20;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(12, 190);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.Size = new System.Drawing.Size(1070, 120);
            this.dtGSN.TabIndex = 21;
            this.dtGSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSN.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSN.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSN_FormattingRow);
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(12, 316);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems2.TabIndex = 22;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 23;
            this.label3.Text = " ";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGStockOver
            // 
            this.dtGStockOver.Location = new System.Drawing.Point(12, 35);
            this.dtGStockOver.Name = "dtGStockOver";
            this.dtGStockOver.Size = new System.Drawing.Size(1070, 120);
            this.dtGStockOver.TabIndex = 24;
            this.dtGStockOver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGStockOver.ContextMenuStrip = this.ctMenuStrip;
            this.dtGStockOver.SelectionChanged += new System.EventHandler(this.dtGStockOver_SelectionChanged);
            // 
            // lbNumberItemsOver
            // 
            this.lbNumberItemsOver.Location = new System.Drawing.Point(12, 161);
            this.lbNumberItemsOver.Name = "lbNumberItemsOver";
            this.lbNumberItemsOver.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsOver.TabIndex = 25;
            this.lbNumberItemsOver.Text = "0 รายการ";
            this.lbNumberItemsOver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(148, 161);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 23);
            this.label5.TabIndex = 26;
            this.label5.Text = "Serial Number";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGSNOver
            // 
            this.dtGSNOver.Location = new System.Drawing.Point(12, 190);
            this.dtGSNOver.Name = "dtGSNOver";
            this.dtGSNOver.Size = new System.Drawing.Size(1070, 120);
            this.dtGSNOver.TabIndex = 27;
            this.dtGSNOver.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSNOver.ContextMenuStrip = this.ctMenuStrip;
            // 
            // lbNumberItemsSNOver
            // 
            this.lbNumberItemsSNOver.Location = new System.Drawing.Point(12, 316);
            this.lbNumberItemsSNOver.Name = "lbNumberItemsSNOver";
            this.lbNumberItemsSNOver.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItemsSNOver.TabIndex = 28;
            this.lbNumberItemsSNOver.Text = "0 รายการ";
            this.lbNumberItemsSNOver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumStockPre
            // 
            this.lbTotalNumStockPre.Location = new System.Drawing.Point(12, 449);
            this.lbTotalNumStockPre.Name = "lbTotalNumStockPre";
            this.lbTotalNumStockPre.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumStockPre.TabIndex = 29;
            this.lbTotalNumStockPre.Text = "จำนวนใน Stock";
            this.lbTotalNumStockPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumStock
            // 
            this.lbTotalNumStock.Location = new System.Drawing.Point(148, 449);
            this.lbTotalNumStock.Name = "lbTotalNumStock";
            this.lbTotalNumStock.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumStock.TabIndex = 30;
            this.lbTotalNumStock.Text = "0";
            this.lbTotalNumStock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(284, 449);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(130, 23);
            this.label13.TabIndex = 31;
            this.label13.Text = "จำนวนที่นับได้";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumCount
            // 
            this.lbTotalNumCount.Location = new System.Drawing.Point(420, 449);
            this.lbTotalNumCount.Name = "lbTotalNumCount";
            this.lbTotalNumCount.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumCount.TabIndex = 32;
            this.lbTotalNumCount.Text = "0";
            this.lbTotalNumCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumLostPre
            // 
            this.lbTotalNumLostPre.Location = new System.Drawing.Point(556, 449);
            this.lbTotalNumLostPre.Name = "lbTotalNumLostPre";
            this.lbTotalNumLostPre.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumLostPre.TabIndex = 33;
            this.lbTotalNumLostPre.Text = "จำนวนขาด";
            this.lbTotalNumLostPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumLost
            // 
            this.lbTotalNumLost.Location = new System.Drawing.Point(692, 449);
            this.lbTotalNumLost.Name = "lbTotalNumLost";
            this.lbTotalNumLost.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumLost.TabIndex = 34;
            this.lbTotalNumLost.Text = "0";
            this.lbTotalNumLost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumOverPre
            // 
            this.lbTotalNumOverPre.Location = new System.Drawing.Point(828, 449);
            this.lbTotalNumOverPre.Name = "lbTotalNumOverPre";
            this.lbTotalNumOverPre.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumOverPre.TabIndex = 35;
            this.lbTotalNumOverPre.Text = "จำนวนเกิน";
            this.lbTotalNumOverPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumOver
            // 
            this.lbTotalNumOver.Location = new System.Drawing.Point(12, 478);
            this.lbTotalNumOver.Name = "lbTotalNumOver";
            this.lbTotalNumOver.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumOver.TabIndex = 36;
            this.lbTotalNumOver.Text = "0";
            this.lbTotalNumOver.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(148, 478);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(200, 20);
            this.pbPercent.TabIndex = 37;
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(354, 478);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(110, 30);
            this.btPrint.TabIndex = 38;
            this.btPrint.Text = "&Print";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btClearCountingData
            // 
            this.btClearCountingData.Location = new System.Drawing.Point(470, 478);
            this.btClearCountingData.Name = "btClearCountingData";
            this.btClearCountingData.Size = new System.Drawing.Size(110, 30);
            this.btClearCountingData.TabIndex = 39;
            this.btClearCountingData.Text = "Clear Counting Data";
            this.btClearCountingData.UseVisualStyleBackColor = true;
            this.btClearCountingData.Click += new System.EventHandler(this.btClearCountingData_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(586, 478);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 40;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(702, 478);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(150, 22);
            this.tbCopy.TabIndex = 41;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows,
            this.ctSelectAllLostAndCopyToCB,
            this.ctSelectAllOverAndCopyToCB});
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
            // ctSelectAllLostAndCopyToCB
            // 
            this.ctSelectAllLostAndCopyToCB.Name = "ctSelectAllLostAndCopyToCB";
            this.ctSelectAllLostAndCopyToCB.Text = "Select All Lost And Copy To CB";
            this.ctSelectAllLostAndCopyToCB.Click += new System.EventHandler(this.ctSelectAllLostAndCopyToCB_Click);
            // 
            // ctSelectAllOverAndCopyToCB
            // 
            this.ctSelectAllOverAndCopyToCB.Name = "ctSelectAllOverAndCopyToCB";
            this.ctSelectAllOverAndCopyToCB.Text = "Select All Over And Copy To CB";
            this.ctSelectAllOverAndCopyToCB.Click += new System.EventHandler(this.ctSelectAllOverAndCopyToCB_Click);
            // 
            // toolTip1
            // 
            // 
            // fInventoryCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 800);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.btRefresh);
            this.Controls.Add(this.lbAutoInput);
            this.Controls.Add(this.tbAutoInput);
            this.Controls.Add(this.lbNumber);
            this.Controls.Add(this.btSymbol);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.btAddFromProduct);
            this.Controls.Add(this.btAddFromExcelFile);
            this.Controls.Add(this.lbLastInput);
            this.Controls.Add(this.lbCannotInputInventoryCount);
            this.Controls.Add(this.tabControl1);
            this.tpInventoryCount.Controls.Add(this.label4);
            this.tpInventoryCount.Controls.Add(this.dtGStock);
            this.tpInventoryCount.Controls.Add(this.lbNumberItems);
            this.tpInventoryCount.Controls.Add(this.lbSerialNumber);
            this.tpInventoryCount.Controls.Add(this.dtGSN);
            this.tpInventoryCount.Controls.Add(this.lbNumberItems2);
            this.tpSNOver.Controls.Add(this.label3);
            this.tpSNOver.Controls.Add(this.dtGStockOver);
            this.tpSNOver.Controls.Add(this.lbNumberItemsOver);
            this.tpSNOver.Controls.Add(this.label5);
            this.tpSNOver.Controls.Add(this.dtGSNOver);
            this.tpSNOver.Controls.Add(this.lbNumberItemsSNOver);
            this.Controls.Add(this.lbTotalNumStockPre);
            this.Controls.Add(this.lbTotalNumStock);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lbTotalNumCount);
            this.Controls.Add(this.lbTotalNumLostPre);
            this.Controls.Add(this.lbTotalNumLost);
            this.Controls.Add(this.lbTotalNumOverPre);
            this.Controls.Add(this.lbTotalNumOver);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btClearCountingData);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbCopy);
            this.Name = "fInventoryCount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Inventory Count (ตรวจนับสินค้า ในคลังสินค้า)";
            this.Load += new System.EventHandler(this.fInventoryCount_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fInventoryCount_FormClosing);
            this.Shown += new System.EventHandler(this.fInventoryCount_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGStockOver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSNOver)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
