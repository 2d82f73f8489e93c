namespace ZenviTra
{
    partial class fSalesOrder
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tmTimeChange = new System.Windows.Forms.Timer(this.components);
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDetail1 = new System.Windows.Forms.TabPage();
            this.tpDetail2 = new System.Windows.Forms.TabPage();
            this.lbCustomerHead = new System.Windows.Forms.Label();
            this.btCustomer = new System.Windows.Forms.Button();
            this.bCustomerBarcode = new System.Windows.Forms.Button();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSellNumber = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dpShipDate = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.cbHaveTax = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbVatType = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.lbQuotationIDPre = new System.Windows.Forms.Label();
            this.lbQuotationID = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.lbPONumber = new System.Windows.Forms.Label();
            this.tbPONumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbDelivery = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbShippingAddress = new System.Windows.Forms.ComboBox();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbTotalUnit = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.btAdd = new System.Windows.Forms.Button();
            this.btAddService = new System.Windows.Forms.Button();
            this.btAddProductSet = new System.Windows.Forms.Button();
            this.btAddNewProductSet = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btViewLastSellPrice = new System.Windows.Forms.Button();
            this.btRefreshStock = new System.Windows.Forms.Button();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.btAddSet = new System.Windows.Forms.Button();
            this.btEditSet = new System.Windows.Forms.Button();
            this.btDeleteSet = new System.Windows.Forms.Button();
            this.pnSummary = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbDCPMT = new System.Windows.Forms.Label();
            this.lbDCPercentPre = new System.Windows.Forms.Label();
            this.tbDCPercent = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbDCPercent = new System.Windows.Forms.Label();
            this.lbDCCashPre = new System.Windows.Forms.Label();
            this.tbDCCash = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbChargePercent = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.lbChargePercent = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbPriceNV = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbPriceV = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbSumMoney = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbPercentVat = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lbVat = new System.Windows.Forms.Label();
            this.btDCPMT = new System.Windows.Forms.Button();
            this.lbTotalPrice = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tpDetail1.SuspendLayout();
            this.tpDetail2.SuspendLayout();
            this.pnSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            // 
            // tmTimeChange
            // 
            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new System.EventHandler(this.tmTimeChange_Tick);
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Location = new System.Drawing.Point(8, 4);
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.Size = new System.Drawing.Size(400, 24);
            this.lbHeadDetail.Text = "SALES ORDER (สั่งขายสินค้า)";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDetail1);
            this.tabControl1.Controls.Add(this.tpDetail2);
            this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl1.Location = new System.Drawing.Point(8, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(984, 132);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDetail1
            // 
            this.tpDetail1.Controls.Add(this.lbCustomerHead);
            this.tpDetail1.Controls.Add(this.btCustomer);
            this.tpDetail1.Controls.Add(this.bCustomerBarcode);
            this.tpDetail1.Controls.Add(this.lbCustomerName);
            this.tpDetail1.Controls.Add(this.label8);
            this.tpDetail1.Controls.Add(this.cbCompany);
            this.tpDetail1.Controls.Add(this.label1);
            this.tpDetail1.Controls.Add(this.lbSellNumber);
            this.tpDetail1.Controls.Add(this.label6);
            this.tpDetail1.Controls.Add(this.lbDocNumber);
            this.tpDetail1.Controls.Add(this.label4);
            this.tpDetail1.Controls.Add(this.dpDate);
            this.tpDetail1.Controls.Add(this.label2);
            this.tpDetail1.Controls.Add(this.dpShipDate);
            this.tpDetail1.Controls.Add(this.label10);
            this.tpDetail1.Controls.Add(this.cbHaveTax);
            this.tpDetail1.Controls.Add(this.label17);
            this.tpDetail1.Controls.Add(this.cbVatType);
            this.tpDetail1.Controls.Add(this.label18);
            this.tpDetail1.Controls.Add(this.cbPriceType);
            this.tpDetail1.Controls.Add(this.label16);
            this.tpDetail1.Controls.Add(this.tbCredit);
            this.tpDetail1.Controls.Add(this.lbQuotationIDPre);
            this.tpDetail1.Controls.Add(this.lbQuotationID);
            this.tpDetail1.Location = new System.Drawing.Point(4, 25);
            this.tpDetail1.Name = "tpDetail1";
            this.tpDetail1.Size = new System.Drawing.Size(976, 103);
            this.tpDetail1.Text = "Detail 1";
            this.tpDetail1.UseVisualStyleBackColor = true;
            // 
            // tpDetail2
            // 
            this.tpDetail2.Controls.Add(this.label5);
            this.tpDetail2.Controls.Add(this.cbOfficer);
            this.tpDetail2.Controls.Add(this.lbPONumber);
            this.tpDetail2.Controls.Add(this.tbPONumber);
            this.tpDetail2.Controls.Add(this.label3);
            this.tpDetail2.Controls.Add(this.tbComment);
            this.tpDetail2.Controls.Add(this.label14);
            this.tpDetail2.Controls.Add(this.cbDelivery);
            this.tpDetail2.Controls.Add(this.label22);
            this.tpDetail2.Controls.Add(this.cbShippingAddress);
            this.tpDetail2.Location = new System.Drawing.Point(4, 25);
            this.tpDetail2.Name = "tpDetail2";
            this.tpDetail2.Size = new System.Drawing.Size(976, 103);
            this.tpDetail2.Text = "Detail 2";
            this.tpDetail2.UseVisualStyleBackColor = true;
            // 
            // lbCustomerHead
            // 
            this.lbCustomerHead.Location = new System.Drawing.Point(6, 6);
            this.lbCustomerHead.Name = "lbCustomerHead";
            this.lbCustomerHead.Size = new System.Drawing.Size(300, 18);
            this.lbCustomerHead.Text = "ลูกค้า";
            // 
            // btCustomer
            // 
            this.btCustomer.Location = new System.Drawing.Point(6, 26);
            this.btCustomer.Name = "btCustomer";
            this.btCustomer.Size = new System.Drawing.Size(100, 26);
            this.btCustomer.TabIndex = 0;
            this.btCustomer.Text = "C&ustomer";
            this.btCustomer.UseVisualStyleBackColor = true;
            this.btCustomer.Click += new System.EventHandler(this.btCustomer_Click);
            // 
            // bCustomerBarcode
            // 
            this.bCustomerBarcode.Location = new System.Drawing.Point(110, 26);
            this.bCustomerBarcode.Name = "bCustomerBarcode";
            this.bCustomerBarcode.Size = new System.Drawing.Size(140, 26);
            this.bCustomerBarcode.TabIndex = 1;
            this.bCustomerBarcode.Text = "[F4] Barcode ลูกค้า";
            this.bCustomerBarcode.UseVisualStyleBackColor = true;
            this.bCustomerBarcode.Click += new System.EventHandler(this.bCustomerBarcode_Click);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.Location = new System.Drawing.Point(254, 28);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(300, 22);
            this.lbCustomerName.Text = "";
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(560, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 18);
            this.label8.Text = "Compan&y (บริษัท)";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new System.Drawing.Point(560, 26);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(220, 24);
            this.cbCompany.TabIndex = 2;
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            this.cbCompany.SelectedIndexChanged += new System.EventHandler(this.cbCompany_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(786, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 18);
            this.label1.Text = "ID";
            // 
            // lbSellNumber
            // 
            this.lbSellNumber.Location = new System.Drawing.Point(786, 28);
            this.lbSellNumber.Name = "lbSellNumber";
            this.lbSellNumber.Size = new System.Drawing.Size(60, 20);
            this.lbSellNumber.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(852, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 18);
            this.label6.Text = "Doc No.";
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(852, 28);
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.Size = new System.Drawing.Size(60, 20);
            this.lbDocNumber.Text = "0";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 18);
            this.label4.Text = "DateTi&me (วันที่)";
            // 
            // dpDate
            // 
            this.dpDate.CustomFormat = "dd/MM/yyyy";
            this.dpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDate.Location = new System.Drawing.Point(6, 76);
            this.dpDate.Name = "dpDate";
            this.dpDate.Size = new System.Drawing.Size(150, 22);
            this.dpDate.TabIndex = 3;
            this.dpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDate_KeyPress);
            this.dpDate.ValueChanged += new System.EventHandler(this.dpDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(162, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.Text = "Ship Date (วันที่ส่งของ)";
            // 
            // dpShipDate
            // 
            this.dpShipDate.CustomFormat = "dd/MM/yyyy";
            this.dpShipDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpShipDate.Location = new System.Drawing.Point(162, 76);
            this.dpShipDate.Name = "dpShipDate";
            this.dpShipDate.Size = new System.Drawing.Size(150, 22);
            this.dpShipDate.TabIndex = 4;
            this.dpShipDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpShipDate_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(318, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 18);
            this.label10.Text = "Ta&x (ภาษี)";
            // 
            // cbHaveTax
            // 
            this.cbHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHaveTax.Items.AddRange(new object[] {
            "ยกเว้นภาษี",
            "คิดภาษี"});
            this.cbHaveTax.Location = new System.Drawing.Point(318, 76);
            this.cbHaveTax.Name = "cbHaveTax";
            this.cbHaveTax.Size = new System.Drawing.Size(100, 24);
            this.cbHaveTax.TabIndex = 5;
            this.cbHaveTax.SelectedIndexChanged += new System.EventHandler(this.cbHaveTax_SelectedIndexChanged);
            this.cbHaveTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbHaveTax_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(424, 56);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 18);
            this.label17.Text = "&VAT Type";
            // 
            // cbVatType
            // 
            this.cbVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatType.Items.AddRange(new object[] {
            "แยกนอก",
            "รวมใน"});
            this.cbVatType.Location = new System.Drawing.Point(424, 76);
            this.cbVatType.Name = "cbVatType";
            this.cbVatType.Size = new System.Drawing.Size(100, 24);
            this.cbVatType.TabIndex = 6;
            this.cbVatType.SelectedIndexChanged += new System.EventHandler(this.cbVatType_SelectedIndexChanged);
            this.cbVatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVatType_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(530, 56);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(160, 18);
            this.label18.Text = "Price T&ype (ราคาขาย)";
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPriceType.Items.AddRange(new object[] {
            "ราคาขาย 1",
            "ราคาขาย 2",
            "ราคาขาย 3",
            "ราคาขาย 4",
            "ราคาขาย 5"});
            this.cbPriceType.Location = new System.Drawing.Point(530, 76);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(120, 24);
            this.cbPriceType.TabIndex = 7;
            this.cbPriceType.SelectedIndexChanged += new System.EventHandler(this.cbPriceType_SelectedIndexChanged);
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(656, 56);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(100, 18);
            this.label16.Text = "Cred&it (วัน)";
            // 
            // tbCredit
            // 
            this.tbCredit.Location = new System.Drawing.Point(656, 76);
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.Size = new System.Drawing.Size(80, 22);
            this.tbCredit.TabIndex = 8;
            this.tbCredit.Text = "0";
            this.tbCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCredit.Enter += new System.EventHandler(this.tbCredit_Enter);
            this.tbCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCredit_KeyPress);
            this.tbCredit.Leave += new System.EventHandler(this.tbCredit_Leave);
            // 
            // lbQuotationIDPre
            // 
            this.lbQuotationIDPre.Location = new System.Drawing.Point(742, 56);
            this.lbQuotationIDPre.Name = "lbQuotationIDPre";
            this.lbQuotationIDPre.Size = new System.Drawing.Size(130, 18);
            this.lbQuotationIDPre.Text = "ใบเสนอราคาเลขที่";
            // 
            // lbQuotationID
            // 
            this.lbQuotationID.Location = new System.Drawing.Point(742, 78);
            this.lbQuotationID.Name = "lbQuotationID";
            this.lbQuotationID.Size = new System.Drawing.Size(70, 20);
            this.lbQuotationID.Text = "0";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 18);
            this.label5.Text = "O&fficer (พนักงานขาย)";
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficer.Location = new System.Drawing.Point(6, 26);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new System.Drawing.Size(220, 24);
            this.cbOfficer.TabIndex = 0;
            this.cbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOfficer_KeyPress);
            // 
            // lbPONumber
            // 
            this.lbPONumber.Location = new System.Drawing.Point(232, 6);
            this.lbPONumber.Name = "lbPONumber";
            this.lbPONumber.Size = new System.Drawing.Size(150, 18);
            this.lbPONumber.Text = "&PO  (เลขที่ PO)";
            // 
            // tbPONumber
            // 
            this.tbPONumber.Location = new System.Drawing.Point(232, 26);
            this.tbPONumber.Name = "tbPONumber";
            this.tbPONumber.Size = new System.Drawing.Size(150, 22);
            this.tbPONumber.TabIndex = 1;
            this.tbPONumber.MaxLength = 20;
            this.tbPONumber.Enter += new System.EventHandler(this.tbPONumber_Enter);
            this.tbPONumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPONumber_KeyPress);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(388, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 18);
            this.label3.Text = "Com&ment (หมายเหตุ)";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(388, 26);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(580, 22);
            this.tbComment.TabIndex = 2;
            this.tbComment.MaxLength = 200;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(250, 18);
            this.label14.Text = "De&livery (การขนส่งในประเทศ)";
            // 
            // cbDelivery
            // 
            this.cbDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelivery.Location = new System.Drawing.Point(6, 74);
            this.cbDelivery.Name = "cbDelivery";
            this.cbDelivery.Size = new System.Drawing.Size(300, 24);
            this.cbDelivery.TabIndex = 3;
            this.cbDelivery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDelivery_KeyPress);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(312, 54);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(250, 18);
            this.label22.Text = "Shippin&g Address (สถานที่จัดส่ง)";
            // 
            // cbShippingAddress
            // 
            this.cbShippingAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShippingAddress.Location = new System.Drawing.Point(312, 74);
            this.cbShippingAddress.Name = "cbShippingAddress";
            this.cbShippingAddress.Size = new System.Drawing.Size(400, 24);
            this.cbShippingAddress.TabIndex = 4;
            this.cbShippingAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShippingAddress_KeyPress);
            // 
            // lbProduct
            // 
            this.lbProduct.Location = new System.Drawing.Point(8, 168);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(300, 18);
            this.lbProduct.Text = "Produc&t (รายการสินค้า)";
            // 
            // lbTotalUnit
            // 
            this.lbTotalUnit.Location = new System.Drawing.Point(400, 168);
            this.lbTotalUnit.Name = "lbTotalUnit";
            this.lbTotalUnit.Size = new System.Drawing.Size(200, 18);
            this.lbTotalUnit.Text = "0 Unit";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbNumberItems.Location = new System.Drawing.Point(700, 168);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 18);
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGProduct
            // 
            this.dtGProduct.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProduct.AutomaticSort = false;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProduct.Location = new System.Drawing.Point(8, 188);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.Size = new System.Drawing.Size(842, 230);
            this.dtGProduct.TabIndex = 1;
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAdd.Location = new System.Drawing.Point(858, 188);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(134, 27);
            this.btAdd.TabIndex = 2;
            this.btAdd.Text = "&1 Add (เพิ่มสินค้า)";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btAddService
            // 
            this.btAddService.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddService.Location = new System.Drawing.Point(858, 218);
            this.btAddService.Name = "btAddService";
            this.btAddService.Size = new System.Drawing.Size(134, 27);
            this.btAddService.TabIndex = 3;
            this.btAddService.Text = "&3 Service (เพิ่มบริการ)";
            this.btAddService.UseVisualStyleBackColor = true;
            this.btAddService.Click += new System.EventHandler(this.btAddService_Click);
            // 
            // btAddProductSet
            // 
            this.btAddProductSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddProductSet.Location = new System.Drawing.Point(858, 248);
            this.btAddProductSet.Name = "btAddProductSet";
            this.btAddProductSet.Size = new System.Drawing.Size(134, 27);
            this.btAddProductSet.TabIndex = 4;
            this.btAddProductSet.Text = "&4 Product Set (เพิ่มสินค้าชุด)";
            this.btAddProductSet.UseVisualStyleBackColor = true;
            this.btAddProductSet.Click += new System.EventHandler(this.btAddProductSet_Click);
            // 
            // btAddNewProductSet
            // 
            this.btAddNewProductSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddNewProductSet.Location = new System.Drawing.Point(858, 278);
            this.btAddNewProductSet.Name = "btAddNewProductSet";
            this.btAddNewProductSet.Size = new System.Drawing.Size(134, 27);
            this.btAddNewProductSet.TabIndex = 5;
            this.btAddNewProductSet.Text = "&5 New Set (เพิ่มชุดใหม่)";
            this.btAddNewProductSet.UseVisualStyleBackColor = true;
            this.btAddNewProductSet.Click += new System.EventHandler(this.btAddNewProductSet_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btEdit.Location = new System.Drawing.Point(858, 308);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(134, 27);
            this.btEdit.TabIndex = 6;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btDelete.Location = new System.Drawing.Point(858, 338);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(134, 27);
            this.btDelete.TabIndex = 7;
            this.btDelete.Text = "&Delete (ลบ)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btViewLastSellPrice
            // 
            this.btViewLastSellPrice.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btViewLastSellPrice.Location = new System.Drawing.Point(858, 368);
            this.btViewLastSellPrice.Name = "btViewLastSellPrice";
            this.btViewLastSellPrice.Size = new System.Drawing.Size(134, 27);
            this.btViewLastSellPrice.TabIndex = 8;
            this.btViewLastSellPrice.Text = "Last Sell Price";
            this.btViewLastSellPrice.UseVisualStyleBackColor = true;
            this.btViewLastSellPrice.Click += new System.EventHandler(this.btViewLastSellPrice_Click);
            // 
            // btRefreshStock
            // 
            this.btRefreshStock.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btRefreshStock.Location = new System.Drawing.Point(858, 398);
            this.btRefreshStock.Name = "btRefreshStock";
            this.btRefreshStock.Size = new System.Drawing.Size(134, 27);
            this.btRefreshStock.TabIndex = 9;
            this.btRefreshStock.Text = "Refres&h Stock";
            this.btRefreshStock.UseVisualStyleBackColor = true;
            this.btRefreshStock.Click += new System.EventHandler(this.btRefreshStock_Click);
            // 
            // lbProductSet
            // 
            this.lbProductSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbProductSet.Location = new System.Drawing.Point(8, 422);
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.Size = new System.Drawing.Size(300, 18);
            this.lbProductSet.Text = "&Product Set (รายการต่อ 1 ชุด)";
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.lbNumberItems2.Location = new System.Drawing.Point(700, 422);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 18);
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGProductSet
            // 
            this.dtGProductSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGProductSet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSet.AutomaticSort = false;
            this.dtGProductSet.GroupByBoxVisible = false;
            this.dtGProductSet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProductSet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductSet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProductSet.Location = new System.Drawing.Point(8, 442);
            this.dtGProductSet.Name = "dtGProductSet";
            this.dtGProductSet.Size = new System.Drawing.Size(842, 110);
            this.dtGProductSet.TabIndex = 10;
            this.dtGProductSet.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductSet_RowDoubleClick);
            this.dtGProductSet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductSet_FormattingRow);
            // 
            // btAddSet
            // 
            this.btAddSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btAddSet.Location = new System.Drawing.Point(858, 442);
            this.btAddSet.Name = "btAddSet";
            this.btAddSet.Size = new System.Drawing.Size(134, 28);
            this.btAddSet.TabIndex = 11;
            this.btAddSet.Text = "Add (เพิ่มสินค้าในชุด)";
            this.btAddSet.UseVisualStyleBackColor = true;
            this.btAddSet.Click += new System.EventHandler(this.btAddSet_Click);
            // 
            // btEditSet
            // 
            this.btEditSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btEditSet.Location = new System.Drawing.Point(858, 474);
            this.btEditSet.Name = "btEditSet";
            this.btEditSet.Size = new System.Drawing.Size(134, 28);
            this.btEditSet.TabIndex = 12;
            this.btEditSet.Text = "Edit (แก้ไขในชุด)";
            this.btEditSet.UseVisualStyleBackColor = true;
            this.btEditSet.Click += new System.EventHandler(this.btEditSet_Click);
            // 
            // btDeleteSet
            // 
            this.btDeleteSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btDeleteSet.Location = new System.Drawing.Point(858, 506);
            this.btDeleteSet.Name = "btDeleteSet";
            this.btDeleteSet.Size = new System.Drawing.Size(134, 28);
            this.btDeleteSet.TabIndex = 13;
            this.btDeleteSet.Text = "Delete (ลบในชุด)";
            this.btDeleteSet.UseVisualStyleBackColor = true;
            this.btDeleteSet.Click += new System.EventHandler(this.btDeleteSet_Click);
            // 
            // pnSummary
            // 
            this.pnSummary.Controls.Add(this.label7);
            this.pnSummary.Controls.Add(this.lbMoney);
            this.pnSummary.Controls.Add(this.label13);
            this.pnSummary.Controls.Add(this.lbDCPMT);
            this.pnSummary.Controls.Add(this.lbDCPercentPre);
            this.pnSummary.Controls.Add(this.tbDCPercent);
            this.pnSummary.Controls.Add(this.label15);
            this.pnSummary.Controls.Add(this.lbDCPercent);
            this.pnSummary.Controls.Add(this.lbDCCashPre);
            this.pnSummary.Controls.Add(this.tbDCCash);
            this.pnSummary.Controls.Add(this.label30);
            this.pnSummary.Controls.Add(this.tbChargePercent);
            this.pnSummary.Controls.Add(this.label31);
            this.pnSummary.Controls.Add(this.lbChargePercent);
            this.pnSummary.Controls.Add(this.label11);
            this.pnSummary.Controls.Add(this.lbPriceNV);
            this.pnSummary.Controls.Add(this.label21);
            this.pnSummary.Controls.Add(this.lbPriceV);
            this.pnSummary.Controls.Add(this.label19);
            this.pnSummary.Controls.Add(this.lbSumMoney);
            this.pnSummary.Controls.Add(this.label20);
            this.pnSummary.Controls.Add(this.tbPercentVat);
            this.pnSummary.Controls.Add(this.label12);
            this.pnSummary.Controls.Add(this.lbVat);
            this.pnSummary.Controls.Add(this.btDCPMT);
            this.pnSummary.Controls.Add(this.lbTotalPrice);
            this.pnSummary.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.pnSummary.Location = new System.Drawing.Point(8, 558);
            this.pnSummary.Name = "pnSummary";
            this.pnSummary.Size = new System.Drawing.Size(984, 70);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 18);
            this.label7.Text = "จำนวนเงิน";
            // 
            // lbMoney
            // 
            this.lbMoney.Location = new System.Drawing.Point(0, 20);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(74, 22);
            this.lbMoney.Text = "0";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(78, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 18);
            this.label13.Text = "ส่วนลด Promotion";
            // 
            // lbDCPMT
            // 
            this.lbDCPMT.Location = new System.Drawing.Point(78, 20);
            this.lbDCPMT.Name = "lbDCPMT";
            this.lbDCPMT.Size = new System.Drawing.Size(74, 22);
            this.lbDCPMT.Text = "0";
            this.lbDCPMT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDCPMT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lbDCPercentPre
            // 
            this.lbDCPercentPre.Location = new System.Drawing.Point(156, 0);
            this.lbDCPercentPre.Name = "lbDCPercentPre";
            this.lbDCPercentPre.Size = new System.Drawing.Size(74, 18);
            this.lbDCPercentPre.Text = "ส่วนลด %";
            // 
            // tbDCPercent
            // 
            this.tbDCPercent.Location = new System.Drawing.Point(156, 20);
            this.tbDCPercent.Name = "tbDCPercent";
            this.tbDCPercent.Size = new System.Drawing.Size(74, 22);
            this.tbDCPercent.TabIndex = 22;
            this.tbDCPercent.Text = "0";
            this.tbDCPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDCPercent.TextChanged += new System.EventHandler(this.tbDCPercent_TextChanged);
            this.tbDCPercent.Enter += new System.EventHandler(this.tbDCPercent_Enter);
            this.tbDCPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCPercent_KeyPress);
            this.tbDCPercent.Leave += new System.EventHandler(this.tbDCPercent_Leave);
            this.tbDCPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDCPercent_KeyDown);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(234, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(74, 18);
            this.label15.Text = "ส่วนลด %";
            // 
            // lbDCPercent
            // 
            this.lbDCPercent.Location = new System.Drawing.Point(234, 20);
            this.lbDCPercent.Name = "lbDCPercent";
            this.lbDCPercent.Size = new System.Drawing.Size(74, 22);
            this.lbDCPercent.Text = "0";
            this.lbDCPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDCPercent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // lbDCCashPre
            // 
            this.lbDCCashPre.Location = new System.Drawing.Point(312, 0);
            this.lbDCCashPre.Name = "lbDCCashPre";
            this.lbDCCashPre.Size = new System.Drawing.Size(74, 18);
            this.lbDCCashPre.Text = "ส่วนลด เงินสด";
            // 
            // tbDCCash
            // 
            this.tbDCCash.Location = new System.Drawing.Point(312, 20);
            this.tbDCCash.Name = "tbDCCash";
            this.tbDCCash.Size = new System.Drawing.Size(74, 22);
            this.tbDCCash.TabIndex = 24;
            this.tbDCCash.Text = "0";
            this.tbDCCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDCCash.TextChanged += new System.EventHandler(this.tbDCCash_TextChanged);
            this.tbDCCash.Enter += new System.EventHandler(this.tbDCCash_Enter);
            this.tbDCCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCCash_KeyPress);
            this.tbDCCash.Leave += new System.EventHandler(this.tbDCCash_Leave);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(390, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(74, 18);
            this.label30.Text = "Service Charge %";
            // 
            // tbChargePercent
            // 
            this.tbChargePercent.Location = new System.Drawing.Point(390, 20);
            this.tbChargePercent.Name = "tbChargePercent";
            this.tbChargePercent.Size = new System.Drawing.Size(74, 22);
            this.tbChargePercent.TabIndex = 25;
            this.tbChargePercent.Text = "0";
            this.tbChargePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbChargePercent.TextChanged += new System.EventHandler(this.tbChargePercent_TextChanged);
            this.tbChargePercent.Enter += new System.EventHandler(this.tbChargePercent_Enter);
            this.tbChargePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChargePercent_KeyPress);
            this.tbChargePercent.Leave += new System.EventHandler(this.tbChargePercent_Leave);
            this.tbChargePercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbChargePercent_KeyDown);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(468, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(74, 18);
            this.label31.Text = "Service Charge";
            // 
            // lbChargePercent
            // 
            this.lbChargePercent.Location = new System.Drawing.Point(468, 20);
            this.lbChargePercent.Name = "lbChargePercent";
            this.lbChargePercent.Size = new System.Drawing.Size(74, 22);
            this.lbChargePercent.Text = "0";
            this.lbChargePercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbChargePercent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(546, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 18);
            this.label11.Text = "ไม่คิดภาษี";
            // 
            // lbPriceNV
            // 
            this.lbPriceNV.Location = new System.Drawing.Point(546, 20);
            this.lbPriceNV.Name = "lbPriceNV";
            this.lbPriceNV.Size = new System.Drawing.Size(74, 22);
            this.lbPriceNV.Text = "0";
            this.lbPriceNV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceNV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(624, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(74, 18);
            this.label21.Text = "คิดภาษี";
            // 
            // lbPriceV
            // 
            this.lbPriceV.Location = new System.Drawing.Point(624, 20);
            this.lbPriceV.Name = "lbPriceV";
            this.lbPriceV.Size = new System.Drawing.Size(74, 22);
            this.lbPriceV.Text = "0";
            this.lbPriceV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbPriceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(702, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 18);
            this.label19.Text = "รวมเป็นเงิน";
            // 
            // lbSumMoney
            // 
            this.lbSumMoney.Location = new System.Drawing.Point(702, 20);
            this.lbSumMoney.Name = "lbSumMoney";
            this.lbSumMoney.Size = new System.Drawing.Size(74, 22);
            this.lbSumMoney.Text = "0";
            this.lbSumMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSumMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(780, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 18);
            this.label20.Text = "VAT %";
            // 
            // tbPercentVat
            // 
            this.tbPercentVat.Location = new System.Drawing.Point(780, 20);
            this.tbPercentVat.Name = "tbPercentVat";
            this.tbPercentVat.Size = new System.Drawing.Size(74, 22);
            this.tbPercentVat.TabIndex = 30;
            this.tbPercentVat.Text = "0";
            this.tbPercentVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPercentVat.TextChanged += new System.EventHandler(this.tbPercentVat_TextChanged);
            this.tbPercentVat.Enter += new System.EventHandler(this.tbPercentVat_Enter);
            this.tbPercentVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPercentVat_KeyPress);
            this.tbPercentVat.Leave += new System.EventHandler(this.tbPercentVat_Leave);
            this.tbPercentVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPercentVat_KeyDown);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(858, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 18);
            this.label12.Text = "VAT";
            // 
            // lbVat
            // 
            this.lbVat.Location = new System.Drawing.Point(858, 20);
            this.lbVat.Name = "lbVat";
            this.lbVat.Size = new System.Drawing.Size(74, 22);
            this.lbVat.Text = "0";
            this.lbVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbVat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // btDCPMT
            // 
            this.btDCPMT.Location = new System.Drawing.Point(78, 44);
            this.btDCPMT.Name = "btDCPMT";
            this.btDCPMT.Size = new System.Drawing.Size(74, 24);
            this.btDCPMT.TabIndex = 40;
            this.btDCPMT.Text = "Promotion";
            this.btDCPMT.UseVisualStyleBackColor = true;
            this.btDCPMT.Click += new System.EventHandler(this.btDCPMT_Click);
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Location = new System.Drawing.Point(936, 20);
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.Size = new System.Drawing.Size(110, 22);
            this.lbTotalPrice.Text = "0";
            this.lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // btOK
            // 
            this.btOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btOK.Location = new System.Drawing.Point(830, 632);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(64, 30);
            this.btOK.TabIndex = 30;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btCancel.Location = new System.Drawing.Point(900, 632);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(64, 30);
            this.btCancel.TabIndex = 31;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fSalesOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 668);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.lbTotalUnit);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btAddService);
            this.Controls.Add(this.btAddProductSet);
            this.Controls.Add(this.btAddNewProductSet);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btViewLastSellPrice);
            this.Controls.Add(this.btRefreshStock);
            this.Controls.Add(this.lbProductSet);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGProductSet);
            this.Controls.Add(this.btAddSet);
            this.Controls.Add(this.btEditSet);
            this.Controls.Add(this.btDeleteSet);
            this.Controls.Add(this.pnSummary);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.KeyPreview = true;
            this.Name = "fSalesOrder";
            this.Text = "Sales Order (สั่งขาย)";
            this.Load += new System.EventHandler(this.fSalesOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            this.pnSummary.ResumeLayout(false);
            this.tpDetail2.ResumeLayout(false);
            this.tpDetail1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
