namespace ZenviTra
{
    partial class fStockAdjustment
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbBranchName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbDateTime = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbAutoInput = new System.Windows.Forms.Label();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            this.btAddFromStock = new System.Windows.Forms.Button();
            this.btAddFromProduct = new System.Windows.Forms.Button();
            this.btAddFromExcelFile = new System.Windows.Forms.Button();
            this.btLoadFromInventoryCount = new System.Windows.Forms.Button();
            this.btRefreshStock = new System.Windows.Forms.Button();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.lbTotalNumAdd = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbTotalNumRemove = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbTotalValueAdd = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbTotalValueRemove = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbExplain = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbMaxSerial = new System.Windows.Forms.Label();
            this.btAddSerial = new System.Windows.Forms.Button();
            this.btAddSerialSelect = new System.Windows.Forms.Button();
            this.btDeleteSerial = new System.Windows.Forms.Button();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.cbAutoExpire = new System.Windows.Forms.CheckBox();
            this.lbAutoExpire = new System.Windows.Forms.Label();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Location = new System.Drawing.Point(12, 12);
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.Size = new System.Drawing.Size(130, 23);
            this.lbHeadDetail.TabIndex = 0;
            this.lbHeadDetail.Text = " ";
            this.lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(148, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "&Branch Name (ชื่อสาขา)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBranchName
            // 
            this.lbBranchName.Location = new System.Drawing.Point(284, 12);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new System.Drawing.Size(130, 23);
            this.lbBranchName.TabIndex = 2;
            this.lbBranchName.Text = " ";
            this.lbBranchName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(420, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 23);
            this.label4.TabIndex = 3;
            this.label4.Text = "Date (วันที่)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDateTime
            // 
            this.lbDateTime.Location = new System.Drawing.Point(556, 12);
            this.lbDateTime.Name = "lbDateTime";
            this.lbDateTime.Size = new System.Drawing.Size(130, 23);
            this.lbDateTime.TabIndex = 4;
            this.lbDateTime.Text = " ";
            this.lbDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(692, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "Doc Number (เลขที่เอกสาร)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(828, 12);
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.Size = new System.Drawing.Size(130, 23);
            this.lbDocNumber.TabIndex = 6;
            this.lbDocNumber.Text = " ";
            this.lbDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 7;
            this.label2.Text = "ID";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(148, 41);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(130, 23);
            this.lbID.TabIndex = 8;
            this.lbID.Text = "0";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(284, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(130, 23);
            this.label6.TabIndex = 9;
            this.label6.Text = "Bill Comment (หมายเหตุ)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(420, 41);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(150, 22);
            this.tbComment.TabIndex = 10;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(576, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 23);
            this.label5.TabIndex = 11;
            this.label5.Text = "B&arcode";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbAutoInput
            // 
            this.lbAutoInput.Location = new System.Drawing.Point(712, 41);
            this.lbAutoInput.Name = "lbAutoInput";
            this.lbAutoInput.Size = new System.Drawing.Size(130, 23);
            this.lbAutoInput.TabIndex = 12;
            this.lbAutoInput.Text = " ";
            this.lbAutoInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.Location = new System.Drawing.Point(848, 41);
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.Size = new System.Drawing.Size(150, 22);
            this.tbAutoInput.TabIndex = 13;
            this.tbAutoInput.Enter += new System.EventHandler(this.tbAutoInput_Enter);
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            this.tbAutoInput.Leave += new System.EventHandler(this.tbAutoInput_Leave);
            // 
            // btAddFromStock
            // 
            this.btAddFromStock.Location = new System.Drawing.Point(12, 70);
            this.btAddFromStock.Name = "btAddFromStock";
            this.btAddFromStock.Size = new System.Drawing.Size(110, 30);
            this.btAddFromStock.TabIndex = 14;
            this.btAddFromStock.Text = "Add From Stock";
            this.btAddFromStock.UseVisualStyleBackColor = true;
            this.btAddFromStock.Click += new System.EventHandler(this.btAddFromStock_Click);
            // 
            // btAddFromProduct
            // 
            this.btAddFromProduct.Location = new System.Drawing.Point(128, 70);
            this.btAddFromProduct.Name = "btAddFromProduct";
            this.btAddFromProduct.Size = new System.Drawing.Size(110, 30);
            this.btAddFromProduct.TabIndex = 15;
            this.btAddFromProduct.Text = "Add From Product";
            this.btAddFromProduct.UseVisualStyleBackColor = true;
            this.btAddFromProduct.Click += new System.EventHandler(this.btAddFromProduct_Click);
            // 
            // btAddFromExcelFile
            // 
            this.btAddFromExcelFile.Location = new System.Drawing.Point(244, 70);
            this.btAddFromExcelFile.Name = "btAddFromExcelFile";
            this.btAddFromExcelFile.Size = new System.Drawing.Size(110, 30);
            this.btAddFromExcelFile.TabIndex = 16;
            this.btAddFromExcelFile.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btAddFromExcelFile.UseVisualStyleBackColor = true;
            this.btAddFromExcelFile.Click += new System.EventHandler(this.btAddFromExcelFile_Click);
            // 
            // btLoadFromInventoryCount
            // 
            this.btLoadFromInventoryCount.Location = new System.Drawing.Point(360, 70);
            this.btLoadFromInventoryCount.Name = "btLoadFromInventoryCount";
            this.btLoadFromInventoryCount.Size = new System.Drawing.Size(110, 30);
            this.btLoadFromInventoryCount.TabIndex = 17;
            this.btLoadFromInventoryCount.Text = "Load From Inventory Count (โหลดข้อมูลจากการตรวจนับสินค้า)";
            this.btLoadFromInventoryCount.UseVisualStyleBackColor = true;
            this.btLoadFromInventoryCount.Click += new System.EventHandler(this.btLoadFromInventoryCount_Click);
            // 
            // btRefreshStock
            // 
            this.btRefreshStock.Location = new System.Drawing.Point(476, 70);
            this.btRefreshStock.Name = "btRefreshStock";
            this.btRefreshStock.Size = new System.Drawing.Size(110, 30);
            this.btRefreshStock.TabIndex = 18;
            this.btRefreshStock.Text = "Refresh Stock";
            this.btRefreshStock.UseVisualStyleBackColor = true;
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(12, 106);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.Size = new System.Drawing.Size(1070, 140);
            this.dtGProduct.TabIndex = 19;
            this.dtGProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(12, 252);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems.TabIndex = 20;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(148, 252);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 30);
            this.btEdit.TabIndex = 21;
            this.btEdit.Text = "&Edit";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(264, 252);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(110, 30);
            this.btDelete.TabIndex = 22;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(380, 252);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(130, 23);
            this.label14.TabIndex = 23;
            this.label14.Text = "จำนวนที่เพิ่ม";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumAdd
            // 
            this.lbTotalNumAdd.Location = new System.Drawing.Point(516, 252);
            this.lbTotalNumAdd.Name = "lbTotalNumAdd";
            this.lbTotalNumAdd.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumAdd.TabIndex = 24;
            this.lbTotalNumAdd.Text = "0";
            this.lbTotalNumAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(652, 252);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(130, 23);
            this.label15.TabIndex = 25;
            this.label15.Text = "จำนวนที่ลด";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalNumRemove
            // 
            this.lbTotalNumRemove.Location = new System.Drawing.Point(788, 252);
            this.lbTotalNumRemove.Name = "lbTotalNumRemove";
            this.lbTotalNumRemove.Size = new System.Drawing.Size(130, 23);
            this.lbTotalNumRemove.TabIndex = 26;
            this.lbTotalNumRemove.Text = "0";
            this.lbTotalNumRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(924, 252);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 23);
            this.label10.TabIndex = 27;
            this.label10.Text = "มูลค่าที่เพิ่ม";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalValueAdd
            // 
            this.lbTotalValueAdd.Location = new System.Drawing.Point(12, 288);
            this.lbTotalValueAdd.Name = "lbTotalValueAdd";
            this.lbTotalValueAdd.Size = new System.Drawing.Size(130, 23);
            this.lbTotalValueAdd.TabIndex = 28;
            this.lbTotalValueAdd.Text = "0";
            this.lbTotalValueAdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(148, 288);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 23);
            this.label8.TabIndex = 29;
            this.label8.Text = "มูลค่าที่ลด";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalValueRemove
            // 
            this.lbTotalValueRemove.Location = new System.Drawing.Point(284, 288);
            this.lbTotalValueRemove.Name = "lbTotalValueRemove";
            this.lbTotalValueRemove.Size = new System.Drawing.Size(130, 23);
            this.lbTotalValueRemove.TabIndex = 30;
            this.lbTotalValueRemove.Text = "0";
            this.lbTotalValueRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(420, 288);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(200, 20);
            this.pbPercent.TabIndex = 31;
            // 
            // lbExplain
            // 
            this.lbExplain.Location = new System.Drawing.Point(626, 288);
            this.lbExplain.Name = "lbExplain";
            this.lbExplain.Size = new System.Drawing.Size(130, 23);
            this.lbExplain.TabIndex = 32;
            this.lbExplain.Text = " ";
            this.lbExplain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(762, 288);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(130, 23);
            this.lbSerialNumber.TabIndex = 33;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMaxSerial
            // 
            this.lbMaxSerial.Location = new System.Drawing.Point(898, 288);
            this.lbMaxSerial.Name = "lbMaxSerial";
            this.lbMaxSerial.Size = new System.Drawing.Size(130, 23);
            this.lbMaxSerial.TabIndex = 34;
            this.lbMaxSerial.Text = " ";
            this.lbMaxSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btAddSerial
            // 
            this.btAddSerial.Location = new System.Drawing.Point(12, 317);
            this.btAddSerial.Name = "btAddSerial";
            this.btAddSerial.Size = new System.Drawing.Size(110, 30);
            this.btAddSerial.TabIndex = 35;
            this.btAddSerial.Text = "เพิ่ม Serial Number";
            this.btAddSerial.UseVisualStyleBackColor = true;
            this.btAddSerial.Click += new System.EventHandler(this.btAddSerial_Click);
            // 
            // btAddSerialSelect
            // 
            this.btAddSerialSelect.Location = new System.Drawing.Point(128, 317);
            this.btAddSerialSelect.Name = "btAddSerialSelect";
            this.btAddSerialSelect.Size = new System.Drawing.Size(110, 30);
            this.btAddSerialSelect.TabIndex = 36;
            this.btAddSerialSelect.Text = "เพิ่มช่วง Serial";
            this.btAddSerialSelect.UseVisualStyleBackColor = true;
            this.btAddSerialSelect.Click += new System.EventHandler(this.btAddSerialSelect_Click);
            // 
            // btDeleteSerial
            // 
            this.btDeleteSerial.Location = new System.Drawing.Point(244, 317);
            this.btDeleteSerial.Name = "btDeleteSerial";
            this.btDeleteSerial.Size = new System.Drawing.Size(110, 30);
            this.btDeleteSerial.TabIndex = 37;
            this.btDeleteSerial.Text = "&Delete Row (ลบรายการ)";
            this.btDeleteSerial.UseVisualStyleBackColor = true;
            this.btDeleteSerial.Click += new System.EventHandler(this.btDeleteSerial_Click);
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(360, 317);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(130, 23);
            this.lbNumberItems2.TabIndex = 38;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(12, 353);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.Size = new System.Drawing.Size(1070, 140);
            this.dtGSN.TabIndex = 39;
            this.dtGSN.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // cbAutoExpire
            // 
            this.cbAutoExpire.Location = new System.Drawing.Point(12, 499);
            this.cbAutoExpire.Name = "cbAutoExpire";
            this.cbAutoExpire.Size = new System.Drawing.Size(170, 24);
            this.cbAutoExpire.TabIndex = 40;
            this.cbAutoExpire.Text = "Auto Expire";
            this.cbAutoExpire.UseVisualStyleBackColor = true;
            this.cbAutoExpire.CheckedChanged += new System.EventHandler(this.cbAutoExpire_CheckedChanged);
            // 
            // lbAutoExpire
            // 
            this.lbAutoExpire.Location = new System.Drawing.Point(188, 499);
            this.lbAutoExpire.Name = "lbAutoExpire";
            this.lbAutoExpire.Size = new System.Drawing.Size(130, 23);
            this.lbAutoExpire.TabIndex = 41;
            this.lbAutoExpire.Text = " ";
            this.lbAutoExpire.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(12, 529);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.Size = new System.Drawing.Size(1070, 140);
            this.dtGExpire.TabIndex = 42;
            this.dtGExpire.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(12, 675);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 30);
            this.btOK.TabIndex = 43;
            this.btOK.Text = "&Save (บันทึก)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(128, 675);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 30);
            this.btCancel.TabIndex = 44;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // toolTip1
            // 
            // 
            // fStockAdjustment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 760);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbBranchName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbDateTime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbDocNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbAutoInput);
            this.Controls.Add(this.tbAutoInput);
            this.Controls.Add(this.btAddFromStock);
            this.Controls.Add(this.btAddFromProduct);
            this.Controls.Add(this.btAddFromExcelFile);
            this.Controls.Add(this.btLoadFromInventoryCount);
            this.Controls.Add(this.btRefreshStock);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lbTotalNumAdd);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.lbTotalNumRemove);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbTotalValueAdd);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbTotalValueRemove);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.lbExplain);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.lbMaxSerial);
            this.Controls.Add(this.btAddSerial);
            this.Controls.Add(this.btAddSerialSelect);
            this.Controls.Add(this.btDeleteSerial);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGSN);
            this.Controls.Add(this.cbAutoExpire);
            this.Controls.Add(this.lbAutoExpire);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fStockAdjustment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stock Adjustment (ปรับปรุงจำนวนสินค้าในคลังสินค้า)";
            this.Load += new System.EventHandler(this.fStockAdjustment_Load);
            this.Shown += new System.EventHandler(this.fStockAdjustment_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fStockAdjustment_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
