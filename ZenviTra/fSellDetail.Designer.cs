namespace ZenviTra
{
    partial class fSellDetail
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ConditionSell1 = new System.Windows.Forms.TabPage();
            this.ConditionSell2 = new System.Windows.Forms.TabPage();
            this.ConditionCustomer = new System.Windows.Forms.TabPage();
            this.ConditionProduct = new System.Windows.Forms.TabPage();
            this.ConditionOfficerBranch = new System.Windows.Forms.TabPage();
            this.ConditionService = new System.Windows.Forms.TabPage();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSellNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.cbShowDiscountValue = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPayStatus = new System.Windows.Forms.ComboBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lbApprove = new System.Windows.Forms.Label();
            this.cbApprove = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbDelivery = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbCustomerName = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbCustomerCode = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tbCustomerBarcode = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbCustomerAddress = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbCustomerTel = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbCustomerMobile = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbProductName = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tbProductBarcode = new System.Windows.Forms.TextBox();
            this.lbSerialNumberPre = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbClientNumber = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.tbServiceName = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbPONumber = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtGSell = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbPayDetail = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btClone = new System.Windows.Forms.Button();
            this.btReceive = new System.Windows.Forms.Button();
            this.btApprove = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btPrintReport = new System.Windows.Forms.Button();
            this.btPrintShippingLabel = new System.Windows.Forms.Button();
            this.btPrintGatePass = new System.Windows.Forms.Button();
            this.btProfit = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.tabPagePMT = new System.Windows.Forms.TabPage();
            this.tabPagePMTMPackage = new System.Windows.Forms.TabPage();
            this.tabPageCPoint = new System.Windows.Forms.TabPage();
            this.tabPageReceiveDetail = new System.Windows.Forms.TabPage();
            this.tabPageGateCardCode = new System.Windows.Forms.TabPage();
            this.tabPageCoupon = new System.Windows.Forms.TabPage();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.pnAddText = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.tbAddText = new System.Windows.Forms.TextBox();
            this.lbBillDetail = new System.Windows.Forms.Label();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.lbSetName = new System.Windows.Forms.Label();
            this.lbProductSetName = new System.Windows.Forms.Label();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbNumberItems4 = new System.Windows.Forms.Label();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItemsSellPMT = new System.Windows.Forms.Label();
            this.dtGSellPMT = new Janus.Windows.GridEX.GridEX();
            this.label31 = new System.Windows.Forms.Label();
            this.lbNumberItemsSellPMTMPackage = new System.Windows.Forms.Label();
            this.dtGSellPMTMPackage = new Janus.Windows.GridEX.GridEX();
            this.label27 = new System.Windows.Forms.Label();
            this.lbNumberItemsSellCPoint = new System.Windows.Forms.Label();
            this.dtGSellCPoint = new Janus.Windows.GridEX.GridEX();
            this.label28 = new System.Windows.Forms.Label();
            this.lbCPoint = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbProductPoint = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbTotalPoint = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbNumberItemsReceiveDetail = new System.Windows.Forms.Label();
            this.dtGReceiveDetail = new Janus.Windows.GridEX.GridEX();
            this.label40 = new System.Windows.Forms.Label();
            this.lbNumberItemsGateCardCode = new System.Windows.Forms.Label();
            this.dtGGateCardCode = new Janus.Windows.GridEX.GridEX();
            this.label9 = new System.Windows.Forms.Label();
            this.lbNumberItemsSellCoupon = new System.Windows.Forms.Label();
            this.dtGSellCoupon = new Janus.Windows.GridEX.GridEX();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctMenuStrip.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.ConditionSell1.SuspendLayout();
            this.ConditionSell2.SuspendLayout();
            this.ConditionCustomer.SuspendLayout();
            this.ConditionProduct.SuspendLayout();
            this.ConditionOfficerBranch.SuspendLayout();
            this.ConditionService.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPageItem.SuspendLayout();
            this.tabPagePMT.SuspendLayout();
            this.tabPagePMTMPackage.SuspendLayout();
            this.tabPageCPoint.SuspendLayout();
            this.tabPageReceiveDetail.SuspendLayout();
            this.tabPageGateCardCode.SuspendLayout();
            this.tabPageCoupon.SuspendLayout();
            this.pnAddText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMTMPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellCPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGReceiveDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGGateCardCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellCoupon)).BeginInit();
            this.SuspendLayout();
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows,
            this.cbResetLayoutToDefault});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(250, 92);
            this.ctMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ctMenuStrip_Opening);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(249, 22);
            this.ctCopy.Text = "&Copy";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(249, 22);
            this.ctCopyCell.Text = "Copy C&ell";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(249, 22);
            this.ctSelectAllRows.Text = "Select &All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbResetLayoutToDefault
            // 
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Size = new System.Drawing.Size(249, 22);
            this.cbResetLayoutToDefault.Text = "Reset Layout To Default";
            this.cbResetLayoutToDefault.Click += new System.EventHandler(this.cbResetLayoutToDefault_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ConditionSell1);
            this.tabControl1.Controls.Add(this.ConditionSell2);
            this.tabControl1.Controls.Add(this.ConditionCustomer);
            this.tabControl1.Controls.Add(this.ConditionProduct);
            this.tabControl1.Controls.Add(this.ConditionOfficerBranch);
            this.tabControl1.Controls.Add(this.ConditionService);
            this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl1.Location = new System.Drawing.Point(8, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(840, 104);
            this.tabControl1.TabIndex = 0;
            // 
            // ConditionSell1
            // 
            this.ConditionSell1.Controls.Add(this.lbStartDate);
            this.ConditionSell1.Controls.Add(this.dpStartDate);
            this.ConditionSell1.Controls.Add(this.lbEndDate);
            this.ConditionSell1.Controls.Add(this.dpEndDate);
            this.ConditionSell1.Controls.Add(this.cbDateType);
            this.ConditionSell1.Controls.Add(this.label10);
            this.ConditionSell1.Controls.Add(this.tbSellNumber);
            this.ConditionSell1.Controls.Add(this.label12);
            this.ConditionSell1.Controls.Add(this.tbDocNumber);
            this.ConditionSell1.Controls.Add(this.label3);
            this.ConditionSell1.Controls.Add(this.tbBillNumber);
            this.ConditionSell1.Controls.Add(this.cbShowDiscountValue);
            this.ConditionSell1.Location = new System.Drawing.Point(4, 25);
            this.ConditionSell1.Name = "ConditionSell1";
            this.ConditionSell1.Size = new System.Drawing.Size(832, 75);
            this.ConditionSell1.Text = "Sell 1 (การขาย)";
            this.ConditionSell1.UseVisualStyleBackColor = true;
            // 
            // ConditionSell2
            // 
            this.ConditionSell2.Controls.Add(this.label6);
            this.ConditionSell2.Controls.Add(this.cbPayType);
            this.ConditionSell2.Controls.Add(this.label4);
            this.ConditionSell2.Controls.Add(this.cbPayStatus);
            this.ConditionSell2.Controls.Add(this.lbStatus);
            this.ConditionSell2.Controls.Add(this.cbStatus);
            this.ConditionSell2.Controls.Add(this.lbApprove);
            this.ConditionSell2.Controls.Add(this.cbApprove);
            this.ConditionSell2.Controls.Add(this.label23);
            this.ConditionSell2.Controls.Add(this.cbDelivery);
            this.ConditionSell2.Location = new System.Drawing.Point(4, 25);
            this.ConditionSell2.Name = "ConditionSell2";
            this.ConditionSell2.Size = new System.Drawing.Size(832, 75);
            this.ConditionSell2.Text = "Sell 2 (การขาย)";
            this.ConditionSell2.UseVisualStyleBackColor = true;
            // 
            // ConditionCustomer
            // 
            this.ConditionCustomer.Controls.Add(this.label15);
            this.ConditionCustomer.Controls.Add(this.tbCustomerName);
            this.ConditionCustomer.Controls.Add(this.label25);
            this.ConditionCustomer.Controls.Add(this.tbCustomerCode);
            this.ConditionCustomer.Controls.Add(this.label35);
            this.ConditionCustomer.Controls.Add(this.tbCustomerBarcode);
            this.ConditionCustomer.Controls.Add(this.label21);
            this.ConditionCustomer.Controls.Add(this.tbCustomerAddress);
            this.ConditionCustomer.Controls.Add(this.label19);
            this.ConditionCustomer.Controls.Add(this.tbCustomerTel);
            this.ConditionCustomer.Controls.Add(this.label20);
            this.ConditionCustomer.Controls.Add(this.tbCustomerMobile);
            this.ConditionCustomer.Location = new System.Drawing.Point(4, 25);
            this.ConditionCustomer.Name = "ConditionCustomer";
            this.ConditionCustomer.Size = new System.Drawing.Size(832, 75);
            this.ConditionCustomer.Text = "Customer (ลูกค้า)";
            this.ConditionCustomer.UseVisualStyleBackColor = true;
            // 
            // ConditionProduct
            // 
            this.ConditionProduct.Controls.Add(this.label13);
            this.ConditionProduct.Controls.Add(this.tbProductName);
            this.ConditionProduct.Controls.Add(this.label24);
            this.ConditionProduct.Controls.Add(this.tbProductCode);
            this.ConditionProduct.Controls.Add(this.label34);
            this.ConditionProduct.Controls.Add(this.tbProductBarcode);
            this.ConditionProduct.Controls.Add(this.lbSerialNumberPre);
            this.ConditionProduct.Controls.Add(this.tbSerialNumber);
            this.ConditionProduct.Controls.Add(this.label5);
            this.ConditionProduct.Controls.Add(this.cbProductGroup);
            this.ConditionProduct.Controls.Add(this.label7);
            this.ConditionProduct.Controls.Add(this.cbBrand);
            this.ConditionProduct.Location = new System.Drawing.Point(4, 25);
            this.ConditionProduct.Name = "ConditionProduct";
            this.ConditionProduct.Size = new System.Drawing.Size(832, 75);
            this.ConditionProduct.Text = "Product (สินค้า)";
            this.ConditionProduct.UseVisualStyleBackColor = true;
            // 
            // ConditionOfficerBranch
            // 
            this.ConditionOfficerBranch.Controls.Add(this.label16);
            this.ConditionOfficerBranch.Controls.Add(this.cbOfficer);
            this.ConditionOfficerBranch.Controls.Add(this.label8);
            this.ConditionOfficerBranch.Controls.Add(this.cbClientNumber);
            this.ConditionOfficerBranch.Controls.Add(this.label1);
            this.ConditionOfficerBranch.Controls.Add(this.cbBranchName);
            this.ConditionOfficerBranch.Controls.Add(this.label26);
            this.ConditionOfficerBranch.Controls.Add(this.cbCompany);
            this.ConditionOfficerBranch.Location = new System.Drawing.Point(4, 25);
            this.ConditionOfficerBranch.Name = "ConditionOfficerBranch";
            this.ConditionOfficerBranch.Size = new System.Drawing.Size(832, 75);
            this.ConditionOfficerBranch.Text = "Officer / Branch (พนักงาน / สาขา)";
            this.ConditionOfficerBranch.UseVisualStyleBackColor = true;
            // 
            // ConditionService
            // 
            this.ConditionService.Controls.Add(this.label36);
            this.ConditionService.Controls.Add(this.tbServiceName);
            this.ConditionService.Controls.Add(this.label17);
            this.ConditionService.Controls.Add(this.tbPONumber);
            this.ConditionService.Controls.Add(this.label18);
            this.ConditionService.Controls.Add(this.tbComment);
            this.ConditionService.Location = new System.Drawing.Point(4, 25);
            this.ConditionService.Name = "ConditionService";
            this.ConditionService.Size = new System.Drawing.Size(832, 75);
            this.ConditionService.Text = "Service (บริการ)";
            this.ConditionService.UseVisualStyleBackColor = true;
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(6, 6);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(160, 18);
            this.lbStartDate.Text = "Start Date (วันที่เริ่ม)";
            // 
            // dpStartDate
            // 
            this.dpStartDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(6, 26);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(160, 22);
            this.dpStartDate.TabIndex = 0;
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(172, 6);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(160, 18);
            this.lbEndDate.Text = "End Date (วันที่สิ้นสุด)";
            // 
            // dpEndDate
            // 
            this.dpEndDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(172, 26);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(160, 22);
            this.dpEndDate.TabIndex = 1;
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // cbDateType
            // 
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateType.Items.AddRange(new object[] {
            "Doc Date",
            "Create Time"});
            this.cbDateType.Location = new System.Drawing.Point(338, 26);
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.Size = new System.Drawing.Size(120, 24);
            this.cbDateType.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(464, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 18);
            this.label10.Text = "Sell ID";
            // 
            // tbSellNumber
            // 
            this.tbSellNumber.Location = new System.Drawing.Point(464, 26);
            this.tbSellNumber.Name = "tbSellNumber";
            this.tbSellNumber.Size = new System.Drawing.Size(90, 22);
            this.tbSellNumber.TabIndex = 3;
            this.tbSellNumber.Text = "0";
            this.tbSellNumber.Enter += new System.EventHandler(this.tbSellNumber_Enter);
            this.tbSellNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSellNumber_KeyPress);
            this.tbSellNumber.Leave += new System.EventHandler(this.tbSellNumber_Leave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(560, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 18);
            this.label12.Text = "Doc No.";
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(560, 26);
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.Size = new System.Drawing.Size(90, 22);
            this.tbDocNumber.TabIndex = 4;
            this.tbDocNumber.Text = "0";
            this.tbDocNumber.Enter += new System.EventHandler(this.tbDocNumber_Enter);
            this.tbDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDocNumber_KeyPress);
            this.tbDocNumber.Leave += new System.EventHandler(this.tbDocNumber_Leave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(656, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 18);
            this.label3.Text = "Invoice No.";
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(656, 26);
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(160, 22);
            this.tbBillNumber.TabIndex = 5;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // cbShowDiscountValue
            // 
            this.cbShowDiscountValue.AutoSize = true;
            this.cbShowDiscountValue.Location = new System.Drawing.Point(6, 52);
            this.cbShowDiscountValue.Name = "cbShowDiscountValue";
            this.cbShowDiscountValue.Size = new System.Drawing.Size(200, 20);
            this.cbShowDiscountValue.TabIndex = 6;
            this.cbShowDiscountValue.Text = "Show Discount (แสดงยอดส่วนลด)";
            this.cbShowDiscountValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowDiscountValue_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 18);
            this.label6.Text = "Pay Type (การชำระ)";
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.Items.AddRange(new object[] {
            "ไม่ระบุการชำระ",
            "เงินสด",
            "เช็ค",
            "เงินโอน",
            "บัตรเครดิต",
            "ผ่อนชำระ",
            "ใบลดหนี้",
            "ภาษีหัก ณ ที่จ่าย",
            "Money Card",
            "Customer ACN"});
            this.cbPayType.Location = new System.Drawing.Point(6, 26);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(150, 24);
            this.cbPayType.TabIndex = 0;
            this.cbPayType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPayType_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(162, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 18);
            this.label4.Text = "Pay Status (สถานะชำระ)";
            // 
            // cbPayStatus
            // 
            this.cbPayStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayStatus.Items.AddRange(new object[] {
            "ไม่ระบุ",
            "ยังชำระไม่ครบ",
            "ชำระแล้ว"});
            this.cbPayStatus.Location = new System.Drawing.Point(162, 26);
            this.cbPayStatus.Name = "cbPayStatus";
            this.cbPayStatus.Size = new System.Drawing.Size(140, 24);
            this.cbPayStatus.TabIndex = 1;
            this.cbPayStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPayStatus_KeyPress);
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(308, 6);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(140, 18);
            this.lbStatus.Text = "Status (สถานะ)";
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Location = new System.Drawing.Point(308, 26);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(140, 24);
            this.cbStatus.TabIndex = 2;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbApprove
            // 
            this.lbApprove.Location = new System.Drawing.Point(454, 6);
            this.lbApprove.Name = "lbApprove";
            this.lbApprove.Size = new System.Drawing.Size(120, 18);
            this.lbApprove.Text = "Approve";
            // 
            // cbApprove
            // 
            this.cbApprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApprove.Location = new System.Drawing.Point(454, 26);
            this.cbApprove.Name = "cbApprove";
            this.cbApprove.Size = new System.Drawing.Size(120, 24);
            this.cbApprove.TabIndex = 3;
            this.cbApprove.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbApprove_KeyPress);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(580, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(240, 18);
            this.label23.Text = "De&livery (การขนส่งในประเทศ)";
            // 
            // cbDelivery
            // 
            this.cbDelivery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelivery.Location = new System.Drawing.Point(580, 26);
            this.cbDelivery.Name = "cbDelivery";
            this.cbDelivery.Size = new System.Drawing.Size(240, 24);
            this.cbDelivery.TabIndex = 4;
            this.cbDelivery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDelivery_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(6, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(160, 18);
            this.label15.Text = "ชื่อลูกค้า";
            // 
            // tbCustomerName
            // 
            this.tbCustomerName.Location = new System.Drawing.Point(6, 26);
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new System.Drawing.Size(160, 22);
            this.tbCustomerName.TabIndex = 0;
            this.tbCustomerName.Enter += new System.EventHandler(this.tbCustomerName_Enter);
            this.tbCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerName_KeyPress_1);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(172, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 18);
            this.label25.Text = "รหัสลูกค้า";
            // 
            // tbCustomerCode
            // 
            this.tbCustomerCode.Location = new System.Drawing.Point(172, 26);
            this.tbCustomerCode.Name = "tbCustomerCode";
            this.tbCustomerCode.Size = new System.Drawing.Size(110, 22);
            this.tbCustomerCode.TabIndex = 1;
            this.tbCustomerCode.Enter += new System.EventHandler(this.tbCustomerCode_Enter);
            this.tbCustomerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerCode_KeyPress);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(288, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 18);
            this.label35.Text = "Barcode ลูกค้า";
            // 
            // tbCustomerBarcode
            // 
            this.tbCustomerBarcode.Location = new System.Drawing.Point(288, 26);
            this.tbCustomerBarcode.Name = "tbCustomerBarcode";
            this.tbCustomerBarcode.Size = new System.Drawing.Size(110, 22);
            this.tbCustomerBarcode.TabIndex = 2;
            this.tbCustomerBarcode.Enter += new System.EventHandler(this.tbCustomerBarcode_Enter);
            this.tbCustomerBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerBarcode_KeyPress);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(404, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(170, 18);
            this.label21.Text = "ที่อยู่";
            // 
            // tbCustomerAddress
            // 
            this.tbCustomerAddress.Location = new System.Drawing.Point(404, 26);
            this.tbCustomerAddress.Name = "tbCustomerAddress";
            this.tbCustomerAddress.Size = new System.Drawing.Size(170, 22);
            this.tbCustomerAddress.TabIndex = 3;
            this.tbCustomerAddress.Enter += new System.EventHandler(this.tbCustomerAddress_Enter);
            this.tbCustomerAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerAddress_KeyPress);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(580, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 18);
            this.label19.Text = "โทรศัพท์";
            // 
            // tbCustomerTel
            // 
            this.tbCustomerTel.Location = new System.Drawing.Point(580, 26);
            this.tbCustomerTel.Name = "tbCustomerTel";
            this.tbCustomerTel.Size = new System.Drawing.Size(110, 22);
            this.tbCustomerTel.TabIndex = 4;
            this.tbCustomerTel.Enter += new System.EventHandler(this.tbCustomerTel_Enter);
            this.tbCustomerTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerTel_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(696, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 18);
            this.label20.Text = "มือถือ";
            // 
            // tbCustomerMobile
            // 
            this.tbCustomerMobile.Location = new System.Drawing.Point(696, 26);
            this.tbCustomerMobile.Name = "tbCustomerMobile";
            this.tbCustomerMobile.Size = new System.Drawing.Size(120, 22);
            this.tbCustomerMobile.TabIndex = 5;
            this.tbCustomerMobile.Enter += new System.EventHandler(this.tbCustomerMobile_Enter);
            this.tbCustomerMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerMobile_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 18);
            this.label13.Text = "ชื่อสินค้า";
            // 
            // tbProductName
            // 
            this.tbProductName.Location = new System.Drawing.Point(6, 26);
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.Size = new System.Drawing.Size(150, 22);
            this.tbProductName.TabIndex = 0;
            this.tbProductName.Enter += new System.EventHandler(this.tbProductName_Enter);
            this.tbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName_KeyPress);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(162, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(100, 18);
            this.label24.Text = "รหัสสินค้า";
            // 
            // tbProductCode
            // 
            this.tbProductCode.Location = new System.Drawing.Point(162, 26);
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(100, 22);
            this.tbProductCode.TabIndex = 1;
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(268, 6);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(110, 18);
            this.label34.Text = "Barcode หลัก";
            // 
            // tbProductBarcode
            // 
            this.tbProductBarcode.Location = new System.Drawing.Point(268, 26);
            this.tbProductBarcode.Name = "tbProductBarcode";
            this.tbProductBarcode.Size = new System.Drawing.Size(110, 22);
            this.tbProductBarcode.TabIndex = 2;
            this.tbProductBarcode.Enter += new System.EventHandler(this.tbProductBarcode_Enter);
            this.tbProductBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductBarcode_KeyPress);
            // 
            // lbSerialNumberPre
            // 
            this.lbSerialNumberPre.Location = new System.Drawing.Point(384, 6);
            this.lbSerialNumberPre.Name = "lbSerialNumberPre";
            this.lbSerialNumberPre.Size = new System.Drawing.Size(130, 18);
            this.lbSerialNumberPre.Text = "Serial Number";
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new System.Drawing.Point(384, 26);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.Size = new System.Drawing.Size(130, 22);
            this.tbSerialNumber.TabIndex = 3;
            this.tbSerialNumber.Enter += new System.EventHandler(this.tbSerialNumber_Enter);
            this.tbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSerialNumber_KeyPress);
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(520, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 18);
            this.label5.Text = "กลุ่มสินค้า";
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.Location = new System.Drawing.Point(520, 26);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(150, 24);
            this.cbProductGroup.TabIndex = 4;
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            this.cbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(676, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(140, 18);
            this.label7.Text = "ยี่ห้อสินค้า";
            // 
            // cbBrand
            // 
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.Location = new System.Drawing.Point(676, 26);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(140, 24);
            this.cbBrand.TabIndex = 5;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(200, 18);
            this.label16.Text = "พนักงานขาย";
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficer.Location = new System.Drawing.Point(6, 26);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new System.Drawing.Size(200, 24);
            this.cbOfficer.TabIndex = 0;
            this.cbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOfficer_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(212, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(140, 18);
            this.label8.Text = "ID เครื่อง";
            // 
            // cbClientNumber
            // 
            this.cbClientNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClientNumber.Location = new System.Drawing.Point(212, 26);
            this.cbClientNumber.Name = "cbClientNumber";
            this.cbClientNumber.Size = new System.Drawing.Size(140, 24);
            this.cbClientNumber.TabIndex = 1;
            this.cbClientNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbClientNumber_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(358, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 18);
            this.label1.Text = "Branch (สาขา)";
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Location = new System.Drawing.Point(358, 26);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(220, 24);
            this.cbBranchName.TabIndex = 2;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            this.cbBranchName.SelectedIndexChanged += new System.EventHandler(this.cbBranchName_SelectedIndexChanged);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(584, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(230, 18);
            this.label26.Text = "Compan&y (บริษัท)";
            // 
            // cbCompany
            // 
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Location = new System.Drawing.Point(584, 26);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(230, 24);
            this.cbCompany.TabIndex = 3;
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(6, 6);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(250, 18);
            this.label36.Text = "ชื่อบริการ";
            // 
            // tbServiceName
            // 
            this.tbServiceName.Location = new System.Drawing.Point(6, 26);
            this.tbServiceName.Name = "tbServiceName";
            this.tbServiceName.Size = new System.Drawing.Size(250, 22);
            this.tbServiceName.TabIndex = 0;
            this.tbServiceName.Enter += new System.EventHandler(this.tbServiceName_Enter);
            this.tbServiceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbServiceName_KeyPress);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(262, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(150, 18);
            this.label17.Text = "&PO  (เลขที่ PO)";
            // 
            // tbPONumber
            // 
            this.tbPONumber.Location = new System.Drawing.Point(262, 26);
            this.tbPONumber.Name = "tbPONumber";
            this.tbPONumber.Size = new System.Drawing.Size(150, 22);
            this.tbPONumber.TabIndex = 1;
            this.tbPONumber.Enter += new System.EventHandler(this.tbPONumber_Enter);
            this.tbPONumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPONumber_KeyPress);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(418, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(300, 18);
            this.label18.Text = "Com&ment (หมายเหตุ)";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(418, 26);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(300, 22);
            this.tbComment.TabIndex = 2;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btSearch.Location = new System.Drawing.Point(856, 28);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(136, 32);
            this.btSearch.TabIndex = 1;
            this.btSearch.Text = "&Find (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = true;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btCancel.Location = new System.Drawing.Point(856, 66);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(136, 32);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtGSell
            // 
            this.dtGSell.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGSell.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSell.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSell.AutomaticSort = true;
            this.dtGSell.GroupByBoxVisible = false;
            this.dtGSell.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSell.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSell.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSell.Location = new System.Drawing.Point(8, 112);
            this.dtGSell.Name = "dtGSell";
            this.dtGSell.Size = new System.Drawing.Size(840, 230);
            this.dtGSell.TabIndex = 3;
            this.dtGSell.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSell.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSell_FormattingRow);
            this.dtGSell.SelectionChanged += new System.EventHandler(this.dtGSell_SelectionChanged);
            this.dtGSell.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGSell_ColumnMoved);
            this.dtGSell.SortKeysChanged += new System.EventHandler(this.dtGSell_SortKeysChanged);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(8, 346);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(120, 18);
            this.lbNumberItems.Text = "0 รายการ";
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Location = new System.Drawing.Point(134, 346);
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.Size = new System.Drawing.Size(500, 18);
            this.lbSumDetail.Text = "";
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(640, 346);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(208, 16);
            this.pbPercent.Visible = false;
            // 
            // lbPayDetail
            // 
            this.lbPayDetail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.lbPayDetail.Location = new System.Drawing.Point(8, 366);
            this.lbPayDetail.Name = "lbPayDetail";
            this.lbPayDetail.Size = new System.Drawing.Size(840, 18);
            this.lbPayDetail.Text = "";
            // 
            // btEdit
            // 
            this.btEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btEdit.Location = new System.Drawing.Point(856, 112);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(136, 32);
            this.btEdit.TabIndex = 10;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btDelete.Location = new System.Drawing.Point(856, 148);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(136, 32);
            this.btDelete.TabIndex = 11;
            this.btDelete.Text = "&Delete (ยกเลิกบิล)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btClone
            // 
            this.btClone.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btClone.Location = new System.Drawing.Point(856, 184);
            this.btClone.Name = "btClone";
            this.btClone.Size = new System.Drawing.Size(136, 32);
            this.btClone.TabIndex = 12;
            this.btClone.Text = "C&lone (คัดลอกบิล)";
            this.btClone.UseVisualStyleBackColor = true;
            this.btClone.Click += new System.EventHandler(this.btClone_Click);
            // 
            // btReceive
            // 
            this.btReceive.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btReceive.Location = new System.Drawing.Point(856, 220);
            this.btReceive.Name = "btReceive";
            this.btReceive.Size = new System.Drawing.Size(136, 32);
            this.btReceive.TabIndex = 13;
            this.btReceive.Text = "&Receive (รับชำระ)";
            this.btReceive.UseVisualStyleBackColor = true;
            this.btReceive.Click += new System.EventHandler(this.btReceive_Click);
            // 
            // btApprove
            // 
            this.btApprove.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btApprove.Location = new System.Drawing.Point(856, 256);
            this.btApprove.Name = "btApprove";
            this.btApprove.Size = new System.Drawing.Size(136, 32);
            this.btApprove.TabIndex = 14;
            this.btApprove.Text = "&Approve (อนุมัติ)";
            this.btApprove.UseVisualStyleBackColor = true;
            this.btApprove.Click += new System.EventHandler(this.btApprove_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btPrint.Location = new System.Drawing.Point(856, 292);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(136, 32);
            this.btPrint.TabIndex = 15;
            this.btPrint.Text = "&Print (พิมพ์บิล)";
            this.btPrint.UseVisualStyleBackColor = true;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btPrintReport
            // 
            this.btPrintReport.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btPrintReport.Location = new System.Drawing.Point(856, 328);
            this.btPrintReport.Name = "btPrintReport";
            this.btPrintReport.Size = new System.Drawing.Size(136, 32);
            this.btPrintReport.TabIndex = 16;
            this.btPrintReport.Text = "Print Re&port (พิมพ์รายงาน)";
            this.btPrintReport.UseVisualStyleBackColor = true;
            this.btPrintReport.Click += new System.EventHandler(this.btPrintReport_Click);
            // 
            // btPrintShippingLabel
            // 
            this.btPrintShippingLabel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btPrintShippingLabel.Location = new System.Drawing.Point(856, 364);
            this.btPrintShippingLabel.Name = "btPrintShippingLabel";
            this.btPrintShippingLabel.Size = new System.Drawing.Size(136, 32);
            this.btPrintShippingLabel.TabIndex = 17;
            this.btPrintShippingLabel.Text = "Shipping &Label (ใบปะหน้า)";
            this.btPrintShippingLabel.UseVisualStyleBackColor = true;
            this.btPrintShippingLabel.Click += new System.EventHandler(this.btPrintShippingLabel_Click);
            // 
            // btPrintGatePass
            // 
            this.btPrintGatePass.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btPrintGatePass.Location = new System.Drawing.Point(856, 400);
            this.btPrintGatePass.Name = "btPrintGatePass";
            this.btPrintGatePass.Size = new System.Drawing.Size(136, 32);
            this.btPrintGatePass.TabIndex = 18;
            this.btPrintGatePass.Text = "&Gate Pass";
            this.btPrintGatePass.UseVisualStyleBackColor = true;
            this.btPrintGatePass.Click += new System.EventHandler(this.btPrintGatePass_Click);
            // 
            // btProfit
            // 
            this.btProfit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btProfit.Location = new System.Drawing.Point(856, 436);
            this.btProfit.Name = "btProfit";
            this.btProfit.Size = new System.Drawing.Size(136, 32);
            this.btProfit.TabIndex = 19;
            this.btProfit.Text = "Pro&fit (กำไร)";
            this.btProfit.UseVisualStyleBackColor = true;
            this.btProfit.Click += new System.EventHandler(this.btProfit_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPageItem);
            this.tabControl2.Controls.Add(this.tabPagePMT);
            this.tabControl2.Controls.Add(this.tabPagePMTMPackage);
            this.tabControl2.Controls.Add(this.tabPageCPoint);
            this.tabControl2.Controls.Add(this.tabPageReceiveDetail);
            this.tabControl2.Controls.Add(this.tabPageGateCardCode);
            this.tabControl2.Controls.Add(this.tabPageCoupon);
            this.tabControl2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl2.Location = new System.Drawing.Point(8, 388);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Size = new System.Drawing.Size(840, 260);
            this.tabControl2.TabIndex = 4;
            // 
            // tabPageItem
            // 
            this.tabPageItem.Controls.Add(this.lbProductName);
            this.tabPageItem.Controls.Add(this.lbNumberItems2);
            this.tabPageItem.Controls.Add(this.dtGProduct);
            this.tabPageItem.Controls.Add(this.pnAddText);
            this.tabPageItem.Controls.Add(this.lbBillDetail);
            this.tabPageItem.Controls.Add(this.lbProductSet);
            this.tabPageItem.Controls.Add(this.lbNumberItems3);
            this.tabPageItem.Controls.Add(this.lbSetName);
            this.tabPageItem.Controls.Add(this.lbProductSetName);
            this.tabPageItem.Controls.Add(this.dtGProductSet);
            this.tabPageItem.Controls.Add(this.lbSerialNumber);
            this.tabPageItem.Controls.Add(this.lbNumberItems4);
            this.tabPageItem.Controls.Add(this.dtGSN);
            this.tabPageItem.Controls.Add(this.dtGExpire);
            this.tabPageItem.Location = new System.Drawing.Point(4, 25);
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.Size = new System.Drawing.Size(832, 231);
            this.tabPageItem.Text = "Item (รายการสินค้า)";
            this.tabPageItem.UseVisualStyleBackColor = true;
            // 
            // tabPagePMT
            // 
            this.tabPagePMT.Controls.Add(this.label2);
            this.tabPagePMT.Controls.Add(this.lbNumberItemsSellPMT);
            this.tabPagePMT.Controls.Add(this.dtGSellPMT);
            this.tabPagePMT.Location = new System.Drawing.Point(4, 25);
            this.tabPagePMT.Name = "tabPagePMT";
            this.tabPagePMT.Size = new System.Drawing.Size(832, 231);
            this.tabPagePMT.Text = "No Promotion";
            this.tabPagePMT.UseVisualStyleBackColor = true;
            // 
            // tabPagePMTMPackage
            // 
            this.tabPagePMTMPackage.Controls.Add(this.label31);
            this.tabPagePMTMPackage.Controls.Add(this.lbNumberItemsSellPMTMPackage);
            this.tabPagePMTMPackage.Controls.Add(this.dtGSellPMTMPackage);
            this.tabPagePMTMPackage.Location = new System.Drawing.Point(4, 25);
            this.tabPagePMTMPackage.Name = "tabPagePMTMPackage";
            this.tabPagePMTMPackage.Size = new System.Drawing.Size(832, 231);
            this.tabPagePMTMPackage.Text = "ไม่มีแพ็กเกจมือถือ";
            this.tabPagePMTMPackage.UseVisualStyleBackColor = true;
            // 
            // tabPageCPoint
            // 
            this.tabPageCPoint.Controls.Add(this.label27);
            this.tabPageCPoint.Controls.Add(this.lbNumberItemsSellCPoint);
            this.tabPageCPoint.Controls.Add(this.dtGSellCPoint);
            this.tabPageCPoint.Controls.Add(this.label28);
            this.tabPageCPoint.Controls.Add(this.lbCPoint);
            this.tabPageCPoint.Controls.Add(this.label29);
            this.tabPageCPoint.Controls.Add(this.lbProductPoint);
            this.tabPageCPoint.Controls.Add(this.label30);
            this.tabPageCPoint.Controls.Add(this.lbTotalPoint);
            this.tabPageCPoint.Location = new System.Drawing.Point(4, 25);
            this.tabPageCPoint.Name = "tabPageCPoint";
            this.tabPageCPoint.Size = new System.Drawing.Size(832, 231);
            this.tabPageCPoint.Text = "Point";
            this.tabPageCPoint.UseVisualStyleBackColor = true;
            // 
            // tabPageReceiveDetail
            // 
            this.tabPageReceiveDetail.Controls.Add(this.label14);
            this.tabPageReceiveDetail.Controls.Add(this.lbNumberItemsReceiveDetail);
            this.tabPageReceiveDetail.Controls.Add(this.dtGReceiveDetail);
            this.tabPageReceiveDetail.Location = new System.Drawing.Point(4, 25);
            this.tabPageReceiveDetail.Name = "tabPageReceiveDetail";
            this.tabPageReceiveDetail.Size = new System.Drawing.Size(832, 231);
            this.tabPageReceiveDetail.Text = "Receive Detail (การรับชำระ)";
            this.tabPageReceiveDetail.UseVisualStyleBackColor = true;
            // 
            // tabPageGateCardCode
            // 
            this.tabPageGateCardCode.Controls.Add(this.label40);
            this.tabPageGateCardCode.Controls.Add(this.lbNumberItemsGateCardCode);
            this.tabPageGateCardCode.Controls.Add(this.dtGGateCardCode);
            this.tabPageGateCardCode.Location = new System.Drawing.Point(4, 25);
            this.tabPageGateCardCode.Name = "tabPageGateCardCode";
            this.tabPageGateCardCode.Size = new System.Drawing.Size(832, 231);
            this.tabPageGateCardCode.Text = "Gate Card";
            this.tabPageGateCardCode.UseVisualStyleBackColor = true;
            // 
            // tabPageCoupon
            // 
            this.tabPageCoupon.Controls.Add(this.label9);
            this.tabPageCoupon.Controls.Add(this.lbNumberItemsSellCoupon);
            this.tabPageCoupon.Controls.Add(this.dtGSellCoupon);
            this.tabPageCoupon.Location = new System.Drawing.Point(4, 25);
            this.tabPageCoupon.Name = "tabPageCoupon";
            this.tabPageCoupon.Size = new System.Drawing.Size(832, 231);
            this.tabPageCoupon.Text = "No Coupon";
            this.tabPageCoupon.UseVisualStyleBackColor = true;
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(4, 2);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(400, 18);
            this.lbProductName.Text = "";
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(410, 2);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGProduct
            // 
            this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProduct.AutomaticSort = false;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProduct.Location = new System.Drawing.Point(4, 22);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.Size = new System.Drawing.Size(506, 140);
            this.dtGProduct.TabIndex = 0;
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // pnAddText
            // 
            this.pnAddText.Controls.Add(this.label38);
            this.pnAddText.Controls.Add(this.tbAddText);
            this.pnAddText.Location = new System.Drawing.Point(4, 164);
            this.pnAddText.Name = "pnAddText";
            this.pnAddText.Size = new System.Drawing.Size(506, 62);
            this.pnAddText.Visible = false;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(300, 18);
            this.label38.Text = "Text (ข้อความพิเศษ)";
            // 
            // tbAddText
            // 
            this.tbAddText.Location = new System.Drawing.Point(0, 20);
            this.tbAddText.Name = "tbAddText";
            this.tbAddText.Size = new System.Drawing.Size(506, 40);
            this.tbAddText.Multiline = true;
            this.tbAddText.ReadOnly = true;
            // 
            // lbBillDetail
            // 
            this.lbBillDetail.Location = new System.Drawing.Point(4, 208);
            this.lbBillDetail.Name = "lbBillDetail";
            this.lbBillDetail.Size = new System.Drawing.Size(300, 18);
            this.lbBillDetail.Text = "";
            // 
            // lbProductSet
            // 
            this.lbProductSet.Location = new System.Drawing.Point(516, 2);
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.Size = new System.Drawing.Size(150, 18);
            this.lbProductSet.Text = "&Product Set (รายการต่อ 1 ชุด)";
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbSetName
            // 
            this.lbSetName.Location = new System.Drawing.Point(516, 20);
            this.lbSetName.Name = "lbSetName";
            this.lbSetName.Size = new System.Drawing.Size(312, 18);
            this.lbSetName.Text = "";
            // 
            // lbProductSetName
            // 
            this.lbProductSetName.Location = new System.Drawing.Point(516, 38);
            this.lbProductSetName.Name = "lbProductSetName";
            this.lbProductSetName.Size = new System.Drawing.Size(312, 18);
            this.lbProductSetName.Text = "";
            // 
            // dtGProductSet
            // 
            this.dtGProductSet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSet.AutomaticSort = false;
            this.dtGProductSet.GroupByBoxVisible = false;
            this.dtGProductSet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProductSet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductSet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProductSet.Location = new System.Drawing.Point(516, 58);
            this.dtGProductSet.Name = "dtGProductSet";
            this.dtGProductSet.Size = new System.Drawing.Size(312, 70);
            this.dtGProductSet.TabIndex = 1;
            this.dtGProductSet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductSet_FormattingRow);
            this.dtGProductSet.SelectionChanged += new System.EventHandler(this.dtGProductSet_SelectionChanged);
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(516, 130);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(200, 18);
            this.lbSerialNumber.Text = "Serial Number";
            // 
            // lbNumberItems4
            // 
            this.lbNumberItems4.Location = new System.Drawing.Point(728, 130);
            this.lbNumberItems4.Name = "lbNumberItems4";
            this.lbNumberItems4.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItems4.Text = "0 รายการ";
            this.lbNumberItems4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGSN
            // 
            this.dtGSN.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSN.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSN.AutomaticSort = false;
            this.dtGSN.GroupByBoxVisible = false;
            this.dtGSN.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSN.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSN.Location = new System.Drawing.Point(516, 150);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.Size = new System.Drawing.Size(312, 76);
            this.dtGSN.TabIndex = 2;
            // 
            // dtGExpire
            // 
            this.dtGExpire.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGExpire.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGExpire.AutomaticSort = false;
            this.dtGExpire.GroupByBoxVisible = false;
            this.dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGExpire.Location = new System.Drawing.Point(516, 150);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.Size = new System.Drawing.Size(312, 76);
            this.dtGExpire.TabIndex = 3;
            this.dtGExpire.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(4, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(300, 18);
            this.label2.Text = "Promotion";
            // 
            // lbNumberItemsSellPMT
            // 
            this.lbNumberItemsSellPMT.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItemsSellPMT.Name = "lbNumberItemsSellPMT";
            this.lbNumberItemsSellPMT.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItemsSellPMT.Text = "0 รายการ";
            this.lbNumberItemsSellPMT.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGSellPMT
            // 
            this.dtGSellPMT.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGSellPMT.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellPMT.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellPMT.AutomaticSort = false;
            this.dtGSellPMT.GroupByBoxVisible = false;
            this.dtGSellPMT.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellPMT.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellPMT.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSellPMT.RowCountChanged += new System.EventHandler(this.dtGSellPMT_RowCountChanged);
            this.dtGSellPMT.Location = new System.Drawing.Point(4, 22);
            this.dtGSellPMT.Name = "dtGSellPMT";
            this.dtGSellPMT.Size = new System.Drawing.Size(824, 204);
            this.dtGSellPMT.TabIndex = 0;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(4, 2);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(300, 18);
            this.label31.Text = "Mobile Package (แพ็กเกจมือถือ)";
            // 
            // lbNumberItemsSellPMTMPackage
            // 
            this.lbNumberItemsSellPMTMPackage.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItemsSellPMTMPackage.Name = "lbNumberItemsSellPMTMPackage";
            this.lbNumberItemsSellPMTMPackage.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItemsSellPMTMPackage.Text = "0 รายการ";
            this.lbNumberItemsSellPMTMPackage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGSellPMTMPackage
            // 
            this.dtGSellPMTMPackage.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGSellPMTMPackage.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellPMTMPackage.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellPMTMPackage.AutomaticSort = false;
            this.dtGSellPMTMPackage.GroupByBoxVisible = false;
            this.dtGSellPMTMPackage.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellPMTMPackage.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellPMTMPackage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSellPMTMPackage.RowCountChanged += new System.EventHandler(this.dtGSellPMTMPackage_RowCountChanged);
            this.dtGSellPMTMPackage.Location = new System.Drawing.Point(4, 22);
            this.dtGSellPMTMPackage.Name = "dtGSellPMTMPackage";
            this.dtGSellPMTMPackage.Size = new System.Drawing.Size(824, 204);
            this.dtGSellPMTMPackage.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(4, 2);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(200, 18);
            this.label27.Text = "Point (แต้ม)";
            // 
            // lbNumberItemsSellCPoint
            // 
            this.lbNumberItemsSellCPoint.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItemsSellCPoint.Name = "lbNumberItemsSellCPoint";
            this.lbNumberItemsSellCPoint.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItemsSellCPoint.Text = "0 รายการ";
            this.lbNumberItemsSellCPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGSellCPoint
            // 
            this.dtGSellCPoint.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.dtGSellCPoint.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellCPoint.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellCPoint.AutomaticSort = false;
            this.dtGSellCPoint.GroupByBoxVisible = false;
            this.dtGSellCPoint.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellCPoint.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellCPoint.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSellCPoint.Location = new System.Drawing.Point(4, 22);
            this.dtGSellCPoint.Name = "dtGSellCPoint";
            this.dtGSellCPoint.Size = new System.Drawing.Size(600, 204);
            this.dtGSellCPoint.TabIndex = 0;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(612, 22);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(214, 18);
            this.label28.Text = "Point จากยอดขาย";
            // 
            // lbCPoint
            // 
            this.lbCPoint.Location = new System.Drawing.Point(612, 42);
            this.lbCPoint.Name = "lbCPoint";
            this.lbCPoint.Size = new System.Drawing.Size(214, 20);
            this.lbCPoint.Text = "0";
            this.lbCPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbCPoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(612, 66);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(214, 18);
            this.label29.Text = "Point จากสินค้า";
            // 
            // lbProductPoint
            // 
            this.lbProductPoint.Location = new System.Drawing.Point(612, 86);
            this.lbProductPoint.Name = "lbProductPoint";
            this.lbProductPoint.Size = new System.Drawing.Size(214, 20);
            this.lbProductPoint.Text = "0";
            this.lbProductPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbProductPoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(612, 110);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(214, 18);
            this.label30.Text = "Point ที่ได้รับทั้งหมด";
            // 
            // lbTotalPoint
            // 
            this.lbTotalPoint.Location = new System.Drawing.Point(612, 130);
            this.lbTotalPoint.Name = "lbTotalPoint";
            this.lbTotalPoint.Size = new System.Drawing.Size(214, 20);
            this.lbTotalPoint.Text = "0";
            this.lbTotalPoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalPoint.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(4, 2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(300, 18);
            this.label14.Text = "Receive Detail (การรับชำระ)";
            // 
            // lbNumberItemsReceiveDetail
            // 
            this.lbNumberItemsReceiveDetail.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItemsReceiveDetail.Name = "lbNumberItemsReceiveDetail";
            this.lbNumberItemsReceiveDetail.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItemsReceiveDetail.Text = "0 รายการ";
            this.lbNumberItemsReceiveDetail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGReceiveDetail
            // 
            this.dtGReceiveDetail.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGReceiveDetail.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGReceiveDetail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGReceiveDetail.AutomaticSort = false;
            this.dtGReceiveDetail.GroupByBoxVisible = false;
            this.dtGReceiveDetail.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGReceiveDetail.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGReceiveDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGReceiveDetail.Location = new System.Drawing.Point(4, 22);
            this.dtGReceiveDetail.Name = "dtGReceiveDetail";
            this.dtGReceiveDetail.Size = new System.Drawing.Size(824, 204);
            this.dtGReceiveDetail.TabIndex = 0;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(4, 2);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(300, 18);
            this.label40.Text = "Gate Card Code";
            // 
            // lbNumberItemsGateCardCode
            // 
            this.lbNumberItemsGateCardCode.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItemsGateCardCode.Name = "lbNumberItemsGateCardCode";
            this.lbNumberItemsGateCardCode.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItemsGateCardCode.Text = "0 รายการ";
            this.lbNumberItemsGateCardCode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGGateCardCode
            // 
            this.dtGGateCardCode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGGateCardCode.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGGateCardCode.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGGateCardCode.AutomaticSort = false;
            this.dtGGateCardCode.GroupByBoxVisible = false;
            this.dtGGateCardCode.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGGateCardCode.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGGateCardCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGGateCardCode.Location = new System.Drawing.Point(4, 22);
            this.dtGGateCardCode.Name = "dtGGateCardCode";
            this.dtGGateCardCode.Size = new System.Drawing.Size(824, 204);
            this.dtGGateCardCode.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(4, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(300, 18);
            this.label9.Text = "Coupon (คูปอง)";
            // 
            // lbNumberItemsSellCoupon
            // 
            this.lbNumberItemsSellCoupon.Location = new System.Drawing.Point(728, 2);
            this.lbNumberItemsSellCoupon.Name = "lbNumberItemsSellCoupon";
            this.lbNumberItemsSellCoupon.Size = new System.Drawing.Size(100, 18);
            this.lbNumberItemsSellCoupon.Text = "0 รายการ";
            this.lbNumberItemsSellCoupon.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dtGSellCoupon
            // 
            this.dtGSellCoupon.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.dtGSellCoupon.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellCoupon.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellCoupon.AutomaticSort = false;
            this.dtGSellCoupon.GroupByBoxVisible = false;
            this.dtGSellCoupon.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellCoupon.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellCoupon.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSellCoupon.RowCountChanged += new System.EventHandler(this.dtGSellCoupon_RowCountChanged);
            this.dtGSellCoupon.Location = new System.Drawing.Point(4, 22);
            this.dtGSellCoupon.Name = "dtGSellCoupon";
            this.dtGSellCoupon.Size = new System.Drawing.Size(824, 204);
            this.dtGSellCoupon.TabIndex = 0;
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(8, 652);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(10, 22);
            this.tbCopy.Visible = false;
            // 
            // fSellDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtGSell);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.lbPayDetail);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btClone);
            this.Controls.Add(this.btReceive);
            this.Controls.Add(this.btApprove);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btPrintReport);
            this.Controls.Add(this.btPrintShippingLabel);
            this.Controls.Add(this.btPrintGatePass);
            this.Controls.Add(this.btProfit);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tbCopy);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Name = "fSellDetail";
            this.Text = "Sell View (ดูรายการขาย)";
            this.Load += new System.EventHandler(this.fSellDetail_Load);
            this.Shown += new System.EventHandler(this.fSellDetail_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellPMTMPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellCPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGReceiveDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGGateCardCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellCoupon)).EndInit();
            this.pnAddText.ResumeLayout(false);
            this.tabPageCoupon.ResumeLayout(false);
            this.tabPageGateCardCode.ResumeLayout(false);
            this.tabPageReceiveDetail.ResumeLayout(false);
            this.tabPageCPoint.ResumeLayout(false);
            this.tabPagePMTMPackage.ResumeLayout(false);
            this.tabPagePMT.ResumeLayout(false);
            this.tabPageItem.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.ConditionService.ResumeLayout(false);
            this.ConditionOfficerBranch.ResumeLayout(false);
            this.ConditionProduct.ResumeLayout(false);
            this.ConditionCustomer.ResumeLayout(false);
            this.ConditionSell2.ResumeLayout(false);
            this.ConditionSell1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
