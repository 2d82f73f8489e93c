namespace ZenviTra
{
    partial class fCNCustomerDetail
    {

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbCustomerName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbProductName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbReturnType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbReturnStatus = new System.Windows.Forms.ComboBox();
            this.lbApprove = new System.Windows.Forms.Label();
            this.cbApprove = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.dtGCNCustomer = new Janus.Windows.GridEX.GridEX();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.tabPageCreditUse = new System.Windows.Forms.TabPage();
            this.lbDetail = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbNumberItems4 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.label19 = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.dtGCNCustomerReceiveD = new Janus.Windows.GridEX.GridEX();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btApprove = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btPrintReport = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNCustomerReceiveD)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStartDate
            // 
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Location = new System.Drawing.Point(8, 8);
            this.lbStartDate.Size = new System.Drawing.Size(150, 24);
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbStartDate.Name = "lbStartDate";
            // 
            // dpStartDate
            // 
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Location = new System.Drawing.Point(160, 8);
            this.dpStartDate.Size = new System.Drawing.Size(170, 24);
            this.dpStartDate.CustomFormat = "dd/MM/yyyy";
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.TabIndex = 0;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Location = new System.Drawing.Point(8, 36);
            this.lbEndDate.Size = new System.Drawing.Size(150, 24);
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbEndDate.Name = "lbEndDate";
            // 
            // dpEndDate
            // 
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Location = new System.Drawing.Point(160, 36);
            this.dpEndDate.Size = new System.Drawing.Size(170, 24);
            this.dpEndDate.CustomFormat = "dd/MM/yyyy";
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 1;
            // 
            // cbDateType
            // 
            this.cbDateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDateType.Location = new System.Drawing.Point(336, 8);
            this.cbDateType.Size = new System.Drawing.Size(150, 24);
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateType.Items.AddRange(new object[] {
            "Doc Date (วันที่เอกสาร)",
            "Create Time"});
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(490, 8);
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.Text = "สาขา";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Name = "label1";
            // 
            // cbBranchName
            // 
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.Location = new System.Drawing.Point(572, 8);
            this.cbBranchName.Size = new System.Drawing.Size(200, 24);
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(8, 64);
            this.label4.Size = new System.Drawing.Size(150, 24);
            this.label4.Text = "ID";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Name = "label4";
            // 
            // tbID
            // 
            this.tbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbID.Location = new System.Drawing.Point(160, 64);
            this.tbID.Size = new System.Drawing.Size(80, 24);
            this.tbID.Text = "0";
            this.tbID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbID.Name = "tbID";
            this.tbID.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(240, 64);
            this.label10.Size = new System.Drawing.Size(96, 24);
            this.label10.Text = "เลขที่เอกสาร";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10.Name = "label10";
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.Location = new System.Drawing.Point(336, 64);
            this.tbDocNumber.Size = new System.Drawing.Size(80, 24);
            this.tbDocNumber.Text = "0";
            this.tbDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.TabIndex = 5;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(416, 64);
            this.label11.Size = new System.Drawing.Size(96, 24);
            this.label11.Text = "&Bill Number";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label11.Name = "label11";
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Location = new System.Drawing.Point(514, 64);
            this.tbBillNumber.Size = new System.Drawing.Size(120, 24);
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 6;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(8, 92);
            this.label12.Size = new System.Drawing.Size(150, 24);
            this.label12.Text = "Customer Name (ชื่อลูกค้า)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Name = "label12";
            // 
            // tbCustomerName
            // 
            this.tbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerName.Location = new System.Drawing.Point(160, 92);
            this.tbCustomerName.Size = new System.Drawing.Size(256, 24);
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(416, 92);
            this.label15.Size = new System.Drawing.Size(96, 24);
            this.label15.Text = "รหัสสินค้า";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label15.Name = "label15";
            // 
            // tbProductCode
            // 
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.Location = new System.Drawing.Point(514, 92);
            this.tbProductCode.Size = new System.Drawing.Size(120, 24);
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.TabIndex = 8;
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(8, 120);
            this.label13.Size = new System.Drawing.Size(150, 24);
            this.label13.Text = "ชื่อสินค้า";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label13.Name = "label13";
            // 
            // tbProductName
            // 
            this.tbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName.Location = new System.Drawing.Point(160, 120);
            this.tbProductName.Size = new System.Drawing.Size(256, 24);
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.TabIndex = 9;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(416, 120);
            this.label14.Size = new System.Drawing.Size(96, 24);
            this.label14.Text = "Serial Number";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label14.Name = "label14";
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSerialNumber.Location = new System.Drawing.Point(514, 120);
            this.tbSerialNumber.Size = new System.Drawing.Size(120, 24);
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.TabIndex = 10;
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(640, 36);
            this.label9.Size = new System.Drawing.Size(130, 24);
            this.label9.Text = "Status (สถานะ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Name = "label9";
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(772, 36);
            this.cbStatus.Size = new System.Drawing.Size(180, 24);
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(640, 64);
            this.label6.Size = new System.Drawing.Size(130, 24);
            this.label6.Text = "Return Type";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Name = "label6";
            // 
            // cbReturnType
            // 
            this.cbReturnType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReturnType.Location = new System.Drawing.Point(772, 64);
            this.cbReturnType.Size = new System.Drawing.Size(180, 24);
            this.cbReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReturnType.Items.AddRange(new object[] {
            "- ไม่ระบุ -",
            "คืนเป็นเงินสด",
            "เก็บไว้หักหนี้กับใบขายที่ยังไม่ได้ชำระเงิน"});
            this.cbReturnType.Name = "cbReturnType";
            this.cbReturnType.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(640, 92);
            this.label8.Size = new System.Drawing.Size(130, 24);
            this.label8.Text = "Return Finish";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Name = "label8";
            // 
            // cbReturnStatus
            // 
            this.cbReturnStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReturnStatus.Location = new System.Drawing.Point(772, 92);
            this.cbReturnStatus.Size = new System.Drawing.Size(180, 24);
            this.cbReturnStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReturnStatus.Items.AddRange(new object[] {
            "- ไม่ระบุ -",
            "Not Finish",
            "Finish"});
            this.cbReturnStatus.Name = "cbReturnStatus";
            this.cbReturnStatus.TabIndex = 13;
            // 
            // lbApprove
            // 
            this.lbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbApprove.Location = new System.Drawing.Point(640, 120);
            this.lbApprove.Size = new System.Drawing.Size(130, 24);
            this.lbApprove.Text = "Approve";
            this.lbApprove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbApprove.Name = "lbApprove";
            // 
            // cbApprove
            // 
            this.cbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbApprove.Location = new System.Drawing.Point(772, 120);
            this.cbApprove.Size = new System.Drawing.Size(180, 24);
            this.cbApprove.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApprove.Name = "cbApprove";
            this.cbApprove.TabIndex = 14;
            // 
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Location = new System.Drawing.Point(960, 8);
            this.btSearch.Size = new System.Drawing.Size(130, 52);
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.BackColor = System.Drawing.Color.Yellow;
            this.btSearch.Name = "btSearch";
            this.btSearch.TabIndex = 15;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Location = new System.Drawing.Point(960, 120);
            this.tbCopy.Size = new System.Drawing.Size(20, 24);
            this.tbCopy.Visible = false;
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(8, 150);
            this.label2.Size = new System.Drawing.Size(200, 24);
            this.label2.Text = "Credit Note Customer";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(780, 150);
            this.lbNumberItems.Size = new System.Drawing.Size(170, 24);
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems.Name = "lbNumberItems";
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumDetail.Location = new System.Drawing.Point(960, 150);
            this.lbSumDetail.Size = new System.Drawing.Size(130, 24);
            this.lbSumDetail.Text = "0";
            this.lbSumDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSumDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSumDetail.Name = "lbSumDetail";
            // 
            // dtGCNCustomer
            // 
            this.dtGCNCustomer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCNCustomer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCNCustomer.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGCNCustomer.GroupByBoxVisible = false;
            this.dtGCNCustomer.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCNCustomer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCNCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGCNCustomer.Location = new System.Drawing.Point(8, 176);
            this.dtGCNCustomer.Size = new System.Drawing.Size(1082, 220);
            this.dtGCNCustomer.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCNCustomer.Name = "dtGCNCustomer";
            this.dtGCNCustomer.TabIndex = 17;
            this.dtGCNCustomer.SelectionChanged += new System.EventHandler(this.dtGCNCustomer_SelectionChanged);
            this.dtGCNCustomer.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGCNCustomer_ColumnMoved);
            this.dtGCNCustomer.SortKeysChanged += new System.EventHandler(this.dtGCNCustomer_SortKeysChanged);
            // 
            // pbPercent
            // 
            this.pbPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pbPercent.Location = new System.Drawing.Point(8, 400);
            this.pbPercent.Size = new System.Drawing.Size(1082, 14);
            this.pbPercent.Visible = false;
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.TabIndex = 18;
            // 
            // tabControl1
            // 
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(8, 418);
            this.tabControl1.Size = new System.Drawing.Size(1082, 240);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 19;
            // 
            // tabPageItem
            // 
            this.tabPageItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabPageItem.Text = "Item";
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.TabIndex = 20;
            this.tabControl1.Controls.Add(this.tabPageItem);
            // 
            // tabPageCreditUse
            // 
            this.tabPageCreditUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabPageCreditUse.Text = "Credit Use";
            this.tabPageCreditUse.Name = "tabPageCreditUse";
            this.tabPageCreditUse.TabIndex = 21;
            this.tabControl1.Controls.Add(this.tabPageCreditUse);
            // 
            // lbDetail
            // 
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.Location = new System.Drawing.Point(4, 4);
            this.lbDetail.Size = new System.Drawing.Size(500, 24);
            this.lbDetail.Text = "";
            this.lbDetail.Name = "lbDetail";
            this.tabPageItem.Controls.Add(this.lbDetail);
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Location = new System.Drawing.Point(560, 4);
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 24);
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.tabPageItem.Controls.Add(this.lbNumberItems2);
            // 
            // dtGProduct
            // 
            this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Location = new System.Drawing.Point(4, 30);
            this.dtGProduct.Size = new System.Drawing.Size(706, 176);
            this.dtGProduct.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.TabIndex = 22;
            this.tabPageItem.Controls.Add(this.dtGProduct);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.Location = new System.Drawing.Point(716, 4);
            this.lbSerialNumber.Size = new System.Drawing.Size(100, 24);
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.Visible = false;
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.tabPageItem.Controls.Add(this.lbSerialNumber);
            // 
            // lbNumberItems4
            // 
            this.lbNumberItems4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems4.Location = new System.Drawing.Point(964, 4);
            this.lbNumberItems4.Size = new System.Drawing.Size(100, 24);
            this.lbNumberItems4.Text = "0 รายการ";
            this.lbNumberItems4.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems4.Visible = false;
            this.lbNumberItems4.Name = "lbNumberItems4";
            this.tabPageItem.Controls.Add(this.lbNumberItems4);
            // 
            // lbProductName
            // 
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(716, 30);
            this.lbProductName.Size = new System.Drawing.Size(348, 24);
            this.lbProductName.Text = "";
            this.lbProductName.Visible = false;
            this.lbProductName.Name = "lbProductName";
            this.tabPageItem.Controls.Add(this.lbProductName);
            // 
            // dtGSN
            // 
            this.dtGSN.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSN.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSN.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGSN.GroupByBoxVisible = false;
            this.dtGSN.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSN.Location = new System.Drawing.Point(716, 56);
            this.dtGSN.Size = new System.Drawing.Size(348, 150);
            this.dtGSN.Visible = false;
            this.dtGSN.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.TabIndex = 23;
            this.tabPageItem.Controls.Add(this.dtGSN);
            // 
            // dtGExpire
            // 
            this.dtGExpire.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGExpire.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGExpire.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGExpire.GroupByBoxVisible = false;
            this.dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGExpire.Location = new System.Drawing.Point(716, 56);
            this.dtGExpire.Size = new System.Drawing.Size(348, 150);
            this.dtGExpire.Visible = false;
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.TabIndex = 24;
            this.tabPageItem.Controls.Add(this.dtGExpire);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Location = new System.Drawing.Point(4, 4);
            this.label19.Size = new System.Drawing.Size(300, 24);
            this.label19.Text = "Credit Note (ลดหนี้)";
            this.label19.Name = "label19";
            this.tabPageCreditUse.Controls.Add(this.label19);
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Location = new System.Drawing.Point(914, 4);
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 24);
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.tabPageCreditUse.Controls.Add(this.lbNumberItems3);
            // 
            // dtGCNCustomerReceiveD
            // 
            this.dtGCNCustomerReceiveD.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCNCustomerReceiveD.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCNCustomerReceiveD.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGCNCustomerReceiveD.GroupByBoxVisible = false;
            this.dtGCNCustomerReceiveD.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCNCustomerReceiveD.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCNCustomerReceiveD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGCNCustomerReceiveD.Location = new System.Drawing.Point(4, 30);
            this.dtGCNCustomerReceiveD.Size = new System.Drawing.Size(1060, 176);
            this.dtGCNCustomerReceiveD.Name = "dtGCNCustomerReceiveD";
            this.dtGCNCustomerReceiveD.TabIndex = 25;
            this.tabPageCreditUse.Controls.Add(this.dtGCNCustomerReceiveD);
            this.dtGCNCustomerReceiveD.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCNCustomerReceiveD_FormattingRow);
            // 
            // btEdit
            // 
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Location = new System.Drawing.Point(8, 666);
            this.btEdit.Size = new System.Drawing.Size(118, 34);
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.BackColor = System.Drawing.Color.Aquamarine;
            this.btEdit.Name = "btEdit";
            this.btEdit.TabIndex = 26;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Location = new System.Drawing.Point(132, 666);
            this.btDelete.Size = new System.Drawing.Size(118, 34);
            this.btDelete.Text = "Cance&l (ยกเลิก)";
            this.btDelete.BackColor = System.Drawing.Color.Orange;
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 27;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btApprove
            // 
            this.btApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btApprove.Location = new System.Drawing.Point(256, 666);
            this.btApprove.Size = new System.Drawing.Size(118, 34);
            this.btApprove.Text = "Approve";
            this.btApprove.BackColor = System.Drawing.Color.LightGreen;
            this.btApprove.Name = "btApprove";
            this.btApprove.TabIndex = 28;
            this.btApprove.UseVisualStyleBackColor = false;
            this.btApprove.Click += new System.EventHandler(this.btApprove_Click);
            // 
            // btPrint
            // 
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Location = new System.Drawing.Point(380, 666);
            this.btPrint.Size = new System.Drawing.Size(118, 34);
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.BackColor = System.Drawing.Color.Yellow;
            this.btPrint.Name = "btPrint";
            this.btPrint.TabIndex = 29;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btPrintReport
            // 
            this.btPrintReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintReport.Location = new System.Drawing.Point(504, 666);
            this.btPrintReport.Size = new System.Drawing.Size(140, 34);
            this.btPrintReport.Text = "Print Report";
            this.btPrintReport.BackColor = System.Drawing.Color.Yellow;
            this.btPrintReport.Name = "btPrintReport";
            this.btPrintReport.TabIndex = 30;
            this.btPrintReport.UseVisualStyleBackColor = false;
            this.btPrintReport.Click += new System.EventHandler(this.btPrintReport_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(988, 666);
            this.btCancel.Size = new System.Drawing.Size(102, 34);
            this.btCancel.Text = "&Close";
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 31;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows,
            this.cbResetLayoutToDefault});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ctMenuStrip_Opening);
            // 
            // ctCopy
            // 
            this.ctCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ctCopyCell.Text = "Copy Cell";
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbResetLayoutToDefault
            // 
            this.cbResetLayoutToDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbResetLayoutToDefault.Text = "Reset Layout To Default";
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Click += new System.EventHandler(this.cbResetLayoutToDefault_Click);
            // 
            // fCNCustomerDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 708);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.cbDateType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbCustomerName);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbProductCode);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbProductName);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbSerialNumber);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbReturnType);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbReturnStatus);
            this.Controls.Add(this.lbApprove);
            this.Controls.Add(this.cbApprove);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.dtGCNCustomer);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btApprove);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btPrintReport);
            this.Controls.Add(this.btCancel);
            this.Name = "fCNCustomerDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Customer View (รายการลดหนี้,รับคืน [ลูกค้า])";
            this.Load += new System.EventHandler(this.CNCustomerDetail_Load);
            this.Shown += new System.EventHandler(this.fCNCustomerDetail_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNCustomerReceiveD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
