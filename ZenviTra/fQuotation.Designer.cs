namespace ZenviTra
{
    partial class fQuotation
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctMenuStripProduct = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctChangeRowPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDetail1 = new System.Windows.Forms.TabPage();
            this.tpDetail2 = new System.Windows.Forms.TabPage();
            this.lbCustomerHead = new System.Windows.Forms.Label();
            this.btCustomer = new System.Windows.Forms.Button();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbCustomerContact = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.cbAutoInvoice = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.cbHaveTax = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbVatType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbValidety = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbQuotationID = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbNote = new System.Windows.Forms.TextBox();
            this.lbProduct = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.btAdd = new System.Windows.Forms.Button();
            this.btAddBarcode = new System.Windows.Forms.Button();
            this.btAddService = new System.Windows.Forms.Button();
            this.btAddProductSet = new System.Windows.Forms.Button();
            this.btAddNewProductSet = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.lbProductSetName = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.btAddSet = new System.Windows.Forms.Button();
            this.btAddSetBarcode = new System.Windows.Forms.Button();
            this.btEditSet = new System.Windows.Forms.Button();
            this.btDeleteSet = new System.Windows.Forms.Button();
            this.lbTotalUnit = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbDCPercent = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbDCPercent = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbDCCash = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lbSumMoney = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.tbPercentVat = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lbVat = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbTotalPrice = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.ctMenuStripProduct.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpDetail1.SuspendLayout();
            this.tpDetail2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            // 
            // ctMenuStripProduct
            // 
            this.ctMenuStripProduct.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctChangeRowPosition});
            this.ctMenuStripProduct.Name = "ctMenuStripProduct";
            this.ctMenuStripProduct.Size = new System.Drawing.Size(253, 26);
            // 
            // ctChangeRowPosition
            // 
            this.ctChangeRowPosition.Name = "ctChangeRowPosition";
            this.ctChangeRowPosition.Size = new System.Drawing.Size(252, 22);
            this.ctChangeRowPosition.Text = "Change &Row Position (ย้ายตำแหน่ง)";
            this.ctChangeRowPosition.Click += new System.EventHandler(this.ctChangeRowPosition_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpDetail1);
            this.tabControl1.Controls.Add(this.tpDetail2);
            this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl1.Location = new System.Drawing.Point(8, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(984, 132);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDetail1
            // 
            this.tpDetail1.Controls.Add(this.lbCustomerHead);
            this.tpDetail1.Controls.Add(this.btCustomer);
            this.tpDetail1.Controls.Add(this.lbCustomerName);
            this.tpDetail1.Controls.Add(this.label1);
            this.tpDetail1.Controls.Add(this.cbCustomerContact);
            this.tpDetail1.Controls.Add(this.label2);
            this.tpDetail1.Controls.Add(this.tbBillNumber);
            this.tpDetail1.Controls.Add(this.cbAutoInvoice);
            this.tpDetail1.Controls.Add(this.label3);
            this.tpDetail1.Controls.Add(this.dpDate);
            this.tpDetail1.Controls.Add(this.label4);
            this.tpDetail1.Controls.Add(this.cbHaveTax);
            this.tpDetail1.Controls.Add(this.label5);
            this.tpDetail1.Controls.Add(this.cbVatType);
            this.tpDetail1.Controls.Add(this.label6);
            this.tpDetail1.Controls.Add(this.cbPriceType);
            this.tpDetail1.Controls.Add(this.label7);
            this.tpDetail1.Controls.Add(this.tbCredit);
            this.tpDetail1.Controls.Add(this.label8);
            this.tpDetail1.Controls.Add(this.tbValidety);
            this.tpDetail1.Controls.Add(this.label9);
            this.tpDetail1.Controls.Add(this.lbDocNumber);
            this.tpDetail1.Controls.Add(this.label10);
            this.tpDetail1.Controls.Add(this.lbQuotationID);
            this.tpDetail1.Controls.Add(this.label11);
            this.tpDetail1.Controls.Add(this.cbOfficer);
            this.tpDetail1.Location = new System.Drawing.Point(4, 25);
            this.tpDetail1.Name = "tpDetail1";
            this.tpDetail1.Size = new System.Drawing.Size(976, 103);
            this.tpDetail1.Text = "Detail 1";
            this.tpDetail1.UseVisualStyleBackColor = true;
            // 
            // tpDetail2
            // 
            this.tpDetail2.Controls.Add(this.label12);
            this.tpDetail2.Controls.Add(this.tbComment);
            this.tpDetail2.Controls.Add(this.label13);
            this.tpDetail2.Controls.Add(this.tbNote);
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
            // lbCustomerName
            // 
            this.lbCustomerName.Location = new System.Drawing.Point(110, 28);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(300, 22);
            this.lbCustomerName.Text = "";
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(420, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 18);
            this.label1.Text = "Contact (ผู้ติดต่อ)";
            // 
            // cbCustomerContact
            // 
            this.cbCustomerContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerContact.Location = new System.Drawing.Point(420, 26);
            this.cbCustomerContact.Name = "cbCustomerContact";
            this.cbCustomerContact.Size = new System.Drawing.Size(220, 24);
            this.cbCustomerContact.TabIndex = 1;
            this.cbCustomerContact.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCustomerContact_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(782, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 18);
            this.label2.Text = "I&nvoice No.";
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(782, 26);
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(130, 22);
            this.tbBillNumber.TabIndex = 2;
            this.tbBillNumber.MaxLength = 20;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // cbAutoInvoice
            // 
            this.cbAutoInvoice.AutoSize = true;
            this.cbAutoInvoice.Location = new System.Drawing.Point(916, 28);
            this.cbAutoInvoice.Name = "cbAutoInvoice";
            this.cbAutoInvoice.Size = new System.Drawing.Size(55, 20);
            this.cbAutoInvoice.TabIndex = 3;
            this.cbAutoInvoice.Text = "Auto";
            this.cbAutoInvoice.CheckedChanged += new System.EventHandler(this.cbAutoInvoice_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 18);
            this.label3.Text = "DateTi&me (วันที่)";
            // 
            // dpDate
            // 
            this.dpDate.CustomFormat = "dd/MM/yyyy";
            this.dpDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDate.Location = new System.Drawing.Point(6, 76);
            this.dpDate.Name = "dpDate";
            this.dpDate.Size = new System.Drawing.Size(150, 22);
            this.dpDate.TabIndex = 4;
            this.dpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDate_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(552, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 18);
            this.label4.Text = "Ta&x (ภาษี)";
            // 
            // cbHaveTax
            // 
            this.cbHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHaveTax.Items.AddRange(new object[] {
            "ยกเว้นภาษี",
            "คิดภาษี"});
            this.cbHaveTax.Location = new System.Drawing.Point(552, 76);
            this.cbHaveTax.Name = "cbHaveTax";
            this.cbHaveTax.Size = new System.Drawing.Size(100, 24);
            this.cbHaveTax.TabIndex = 8;
            this.cbHaveTax.SelectedIndexChanged += new System.EventHandler(this.cbHaveTax_SelectedIndexChanged);
            this.cbHaveTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbHaveTax_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(658, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 18);
            this.label5.Text = "&VAT Type";
            // 
            // cbVatType
            // 
            this.cbVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatType.Items.AddRange(new object[] {
            "แยกนอก",
            "รวมใน"});
            this.cbVatType.Location = new System.Drawing.Point(658, 76);
            this.cbVatType.Name = "cbVatType";
            this.cbVatType.Size = new System.Drawing.Size(100, 24);
            this.cbVatType.TabIndex = 9;
            this.cbVatType.SelectedIndexChanged += new System.EventHandler(this.cbVatType_SelectedIndexChanged);
            this.cbVatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVatType_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(764, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 18);
            this.label6.Text = "Price T&ype (ราคาขาย)";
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
            this.cbPriceType.Location = new System.Drawing.Point(764, 76);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(120, 24);
            this.cbPriceType.TabIndex = 10;
            this.cbPriceType.SelectedIndexChanged += new System.EventHandler(this.cbPriceType_SelectedIndexChanged);
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(372, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 18);
            this.label7.Text = "Cred&it (วัน)";
            // 
            // tbCredit
            // 
            this.tbCredit.Location = new System.Drawing.Point(372, 76);
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.Size = new System.Drawing.Size(80, 22);
            this.tbCredit.TabIndex = 6;
            this.tbCredit.Text = "0";
            this.tbCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCredit.Enter += new System.EventHandler(this.tbCredit_Enter);
            this.tbCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCredit_KeyPress);
            this.tbCredit.Leave += new System.EventHandler(this.tbCredit_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(458, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 18);
            this.label8.Text = "ยืนราคา (วัน)";
            // 
            // tbValidety
            // 
            this.tbValidety.Location = new System.Drawing.Point(458, 76);
            this.tbValidety.Name = "tbValidety";
            this.tbValidety.Size = new System.Drawing.Size(80, 22);
            this.tbValidety.TabIndex = 7;
            this.tbValidety.Text = "0";
            this.tbValidety.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbValidety.Enter += new System.EventHandler(this.tbValidety_Enter);
            this.tbValidety.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbValidety_KeyPress);
            this.tbValidety.Leave += new System.EventHandler(this.tbValidety_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(650, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 18);
            this.label9.Text = "Doc No.";
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(650, 28);
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.Size = new System.Drawing.Size(60, 20);
            this.lbDocNumber.Text = "0";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(716, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 18);
            this.label10.Text = "ใบเสนอราคาเลขที่";
            // 
            // lbQuotationID
            // 
            this.lbQuotationID.Location = new System.Drawing.Point(716, 28);
            this.lbQuotationID.Name = "lbQuotationID";
            this.lbQuotationID.Size = new System.Drawing.Size(60, 20);
            this.lbQuotationID.Text = "0";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(162, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 18);
            this.label11.Text = "O&fficer (พนักงานขาย)";
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficer.Location = new System.Drawing.Point(162, 76);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new System.Drawing.Size(204, 24);
            this.cbOfficer.TabIndex = 5;
            this.cbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOfficer_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(200, 18);
            this.label12.Text = "Com&ment (หมายเหตุ)";
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(6, 26);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(700, 22);
            this.tbComment.TabIndex = 0;
            this.tbComment.MaxLength = 200;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(200, 18);
            this.label13.Text = "Note";
            // 
            // tbNote
            // 
            this.tbNote.Location = new System.Drawing.Point(6, 74);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(700, 22);
            this.tbNote.TabIndex = 1;
            this.tbNote.MaxLength = 200;
            this.tbNote.Enter += new System.EventHandler(this.tbNote_Enter);
            this.tbNote.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNote_KeyPress);
            // 
            // lbProduct
            // 
            this.lbProduct.Location = new System.Drawing.Point(8, 146);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(300, 18);
            this.lbProduct.Text = "Produc&t (รายการสินค้า)";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lbNumberItems.Location = new System.Drawing.Point(700, 146);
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
            this.dtGProduct.Location = new System.Drawing.Point(8, 166);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.Size = new System.Drawing.Size(842, 250);
            this.dtGProduct.TabIndex = 1;
            this.dtGProduct.ContextMenuStrip = this.ctMenuStripProduct;
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            this.dtGProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvProduct_KeyPress);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAdd.Location = new System.Drawing.Point(858, 166);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(134, 30);
            this.btAdd.TabIndex = 2;
            this.btAdd.Text = "&1 Add (เพิ่มสินค้า)";
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btAddBarcode
            // 
            this.btAddBarcode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddBarcode.Location = new System.Drawing.Point(858, 200);
            this.btAddBarcode.Name = "btAddBarcode";
            this.btAddBarcode.Size = new System.Drawing.Size(134, 30);
            this.btAddBarcode.TabIndex = 3;
            this.btAddBarcode.Text = "&2 Barcode (เพิ่มด้วย Barcode)";
            this.btAddBarcode.UseVisualStyleBackColor = true;
            this.btAddBarcode.Click += new System.EventHandler(this.btAddBarcode_Click);
            // 
            // btAddService
            // 
            this.btAddService.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddService.Location = new System.Drawing.Point(858, 234);
            this.btAddService.Name = "btAddService";
            this.btAddService.Size = new System.Drawing.Size(134, 30);
            this.btAddService.TabIndex = 4;
            this.btAddService.Text = "&3 Service (เพิ่มบริการ)";
            this.btAddService.UseVisualStyleBackColor = true;
            this.btAddService.Click += new System.EventHandler(this.btAddService_Click);
            // 
            // btAddProductSet
            // 
            this.btAddProductSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddProductSet.Location = new System.Drawing.Point(858, 268);
            this.btAddProductSet.Name = "btAddProductSet";
            this.btAddProductSet.Size = new System.Drawing.Size(134, 30);
            this.btAddProductSet.TabIndex = 5;
            this.btAddProductSet.Text = "&4 Product Set (เพิ่มสินค้าชุด)";
            this.btAddProductSet.UseVisualStyleBackColor = true;
            this.btAddProductSet.Click += new System.EventHandler(this.btAddProductSet_Click);
            // 
            // btAddNewProductSet
            // 
            this.btAddNewProductSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btAddNewProductSet.Location = new System.Drawing.Point(858, 302);
            this.btAddNewProductSet.Name = "btAddNewProductSet";
            this.btAddNewProductSet.Size = new System.Drawing.Size(134, 30);
            this.btAddNewProductSet.TabIndex = 6;
            this.btAddNewProductSet.Text = "&5 New Set (เพิ่มชุดใหม่)";
            this.btAddNewProductSet.UseVisualStyleBackColor = true;
            this.btAddNewProductSet.Click += new System.EventHandler(this.btAddNewProductSet_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btEdit.Location = new System.Drawing.Point(858, 336);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(134, 30);
            this.btEdit.TabIndex = 7;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.btDelete.Location = new System.Drawing.Point(858, 370);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(134, 30);
            this.btDelete.TabIndex = 8;
            this.btDelete.Text = "&Delete (ลบ)";
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // lbProductSetName
            // 
            this.lbProductSetName.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbProductSetName.Location = new System.Drawing.Point(8, 422);
            this.lbProductSetName.Name = "lbProductSetName";
            this.lbProductSetName.Size = new System.Drawing.Size(500, 18);
            this.lbProductSetName.Text = "";
            this.lbProductSetName.TextChanged += new System.EventHandler(this.lbProductSetName_TextChanged);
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
            this.dtGProductSet.Size = new System.Drawing.Size(842, 120);
            this.dtGProductSet.TabIndex = 10;
            this.dtGProductSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvProductSet_KeyPress);
            this.dtGProductSet.DoubleClick += new System.EventHandler(this.lvProductSet_DoubleClick);
            // 
            // btAddSet
            // 
            this.btAddSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btAddSet.Location = new System.Drawing.Point(858, 442);
            this.btAddSet.Name = "btAddSet";
            this.btAddSet.Size = new System.Drawing.Size(134, 27);
            this.btAddSet.TabIndex = 11;
            this.btAddSet.Text = "Add (เพิ่มสินค้าในชุด)";
            this.btAddSet.UseVisualStyleBackColor = true;
            this.btAddSet.Click += new System.EventHandler(this.btAddSet_Click);
            // 
            // btAddSetBarcode
            // 
            this.btAddSetBarcode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btAddSetBarcode.Location = new System.Drawing.Point(858, 472);
            this.btAddSetBarcode.Name = "btAddSetBarcode";
            this.btAddSetBarcode.Size = new System.Drawing.Size(134, 27);
            this.btAddSetBarcode.TabIndex = 12;
            this.btAddSetBarcode.Text = "Barcode (เพิ่มในชุด)";
            this.btAddSetBarcode.UseVisualStyleBackColor = true;
            this.btAddSetBarcode.Click += new System.EventHandler(this.btAddSetBarcode_Click);
            // 
            // btEditSet
            // 
            this.btEditSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btEditSet.Location = new System.Drawing.Point(858, 502);
            this.btEditSet.Name = "btEditSet";
            this.btEditSet.Size = new System.Drawing.Size(134, 27);
            this.btEditSet.TabIndex = 13;
            this.btEditSet.Text = "Edit (แก้ไขในชุด)";
            this.btEditSet.UseVisualStyleBackColor = true;
            this.btEditSet.Click += new System.EventHandler(this.btEditSet_Click);
            // 
            // btDeleteSet
            // 
            this.btDeleteSet.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btDeleteSet.Location = new System.Drawing.Point(858, 532);
            this.btDeleteSet.Name = "btDeleteSet";
            this.btDeleteSet.Size = new System.Drawing.Size(134, 27);
            this.btDeleteSet.TabIndex = 14;
            this.btDeleteSet.Text = "Delete (ลบในชุด)";
            this.btDeleteSet.UseVisualStyleBackColor = true;
            this.btDeleteSet.Click += new System.EventHandler(this.btDeleteSet_Click);
            // 
            // lbTotalUnit
            // 
            this.lbTotalUnit.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbTotalUnit.Location = new System.Drawing.Point(8, 570);
            this.lbTotalUnit.Name = "lbTotalUnit";
            this.lbTotalUnit.Size = new System.Drawing.Size(200, 20);
            this.lbTotalUnit.Text = "0 Unit";
            // 
            // label14
            // 
            this.label14.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label14.Location = new System.Drawing.Point(220, 570);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 18);
            this.label14.Text = "จำนวนเงิน";
            // 
            // lbMoney
            // 
            this.lbMoney.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbMoney.Location = new System.Drawing.Point(220, 590);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(95, 22);
            this.lbMoney.Text = "0";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label15
            // 
            this.label15.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label15.Location = new System.Drawing.Point(320, 570);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 18);
            this.label15.Text = "ส่วนลด %";
            // 
            // tbDCPercent
            // 
            this.tbDCPercent.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.tbDCPercent.Location = new System.Drawing.Point(320, 590);
            this.tbDCPercent.Name = "tbDCPercent";
            this.tbDCPercent.Size = new System.Drawing.Size(95, 22);
            this.tbDCPercent.TabIndex = 21;
            this.tbDCPercent.Text = "0";
            this.tbDCPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDCPercent.TextChanged += new System.EventHandler(this.tbDCPercent_TextChanged);
            this.tbDCPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCPercent_KeyPress);
            this.tbDCPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDCPercent_KeyDown);
            this.tbDCPercent.Leave += new System.EventHandler(this.tbDCPercent_Leave);
            // 
            // label16
            // 
            this.label16.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label16.Location = new System.Drawing.Point(420, 570);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(95, 18);
            this.label16.Text = "ส่วนลด %";
            // 
            // lbDCPercent
            // 
            this.lbDCPercent.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbDCPercent.Location = new System.Drawing.Point(420, 590);
            this.lbDCPercent.Name = "lbDCPercent";
            this.lbDCPercent.Size = new System.Drawing.Size(95, 22);
            this.lbDCPercent.Text = "0";
            this.lbDCPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbDCPercent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label17
            // 
            this.label17.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label17.Location = new System.Drawing.Point(520, 570);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(95, 18);
            this.label17.Text = "ส่วนลด เงินสด";
            // 
            // tbDCCash
            // 
            this.tbDCCash.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.tbDCCash.Location = new System.Drawing.Point(520, 590);
            this.tbDCCash.Name = "tbDCCash";
            this.tbDCCash.Size = new System.Drawing.Size(95, 22);
            this.tbDCCash.TabIndex = 23;
            this.tbDCCash.Text = "0";
            this.tbDCCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDCCash.TextChanged += new System.EventHandler(this.tbDCCash_TextChanged);
            this.tbDCCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCCash_KeyPress);
            this.tbDCCash.Leave += new System.EventHandler(this.tbDCCash_Leave);
            // 
            // label18
            // 
            this.label18.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label18.Location = new System.Drawing.Point(620, 570);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 18);
            this.label18.Text = "รวมเป็นเงิน";
            // 
            // lbSumMoney
            // 
            this.lbSumMoney.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbSumMoney.Location = new System.Drawing.Point(620, 590);
            this.lbSumMoney.Name = "lbSumMoney";
            this.lbSumMoney.Size = new System.Drawing.Size(95, 22);
            this.lbSumMoney.Text = "0";
            this.lbSumMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbSumMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label19
            // 
            this.label19.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label19.Location = new System.Drawing.Point(720, 570);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 18);
            this.label19.Text = "VAT %";
            // 
            // tbPercentVat
            // 
            this.tbPercentVat.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.tbPercentVat.Location = new System.Drawing.Point(720, 590);
            this.tbPercentVat.Name = "tbPercentVat";
            this.tbPercentVat.Size = new System.Drawing.Size(95, 22);
            this.tbPercentVat.TabIndex = 25;
            this.tbPercentVat.Text = "0";
            this.tbPercentVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPercentVat.TextChanged += new System.EventHandler(this.tbPercentVat_TextChanged);
            this.tbPercentVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPercentVat_KeyPress);
            this.tbPercentVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPercentVat_KeyDown);
            this.tbPercentVat.Leave += new System.EventHandler(this.tbPercentVat_Leave);
            // 
            // label20
            // 
            this.label20.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label20.Location = new System.Drawing.Point(820, 570);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(95, 18);
            this.label20.Text = "VAT";
            // 
            // lbVat
            // 
            this.lbVat.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbVat.Location = new System.Drawing.Point(820, 590);
            this.lbVat.Name = "lbVat";
            this.lbVat.Size = new System.Drawing.Size(95, 22);
            this.lbVat.Text = "0";
            this.lbVat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbVat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label21
            // 
            this.label21.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.label21.Location = new System.Drawing.Point(920, 570);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(95, 18);
            this.label21.Text = "รวมทั้งสิ้น";
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.lbTotalPrice.Location = new System.Drawing.Point(920, 590);
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.Size = new System.Drawing.Size(95, 22);
            this.lbTotalPrice.Text = "0";
            this.lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbTotalPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // btOK
            // 
            this.btOK.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btOK.Location = new System.Drawing.Point(860, 614);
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
            this.btCancel.Location = new System.Drawing.Point(930, 614);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(64, 30);
            this.btCancel.TabIndex = 31;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // fQuotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btAddBarcode);
            this.Controls.Add(this.btAddService);
            this.Controls.Add(this.btAddProductSet);
            this.Controls.Add(this.btAddNewProductSet);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbProductSetName);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGProductSet);
            this.Controls.Add(this.btAddSet);
            this.Controls.Add(this.btAddSetBarcode);
            this.Controls.Add(this.btEditSet);
            this.Controls.Add(this.btDeleteSet);
            this.Controls.Add(this.lbTotalUnit);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lbMoney);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbDCPercent);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lbDCPercent);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbDCCash);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lbSumMoney);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.tbPercentVat);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lbVat);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.lbTotalPrice);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.KeyPreview = true;
            this.Name = "fQuotation";
            this.Text = "Quotation (เสนอราคา)";
            this.Load += new System.EventHandler(this.fQuotation_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fQuotation_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            this.tpDetail2.ResumeLayout(false);
            this.tpDetail1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ctMenuStripProduct.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip ctMenuStripProduct;
        private System.Windows.Forms.ToolStripMenuItem ctChangeRowPosition;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDetail1;
        private System.Windows.Forms.TabPage tpDetail2;
        public System.Windows.Forms.Label lbCustomerHead;
        private System.Windows.Forms.Button btCustomer;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbCustomerContact;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbBillNumber;
        public System.Windows.Forms.CheckBox cbAutoInvoice;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker dpDate;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbHaveTax;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbVatType;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.ComboBox cbPriceType;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbCredit;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbValidety;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label lbDocNumber;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.Label lbQuotationID;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.ComboBox cbOfficer;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tbNote;
        private System.Windows.Forms.Label lbProduct;
        public System.Windows.Forms.Label lbNumberItems;
        public Janus.Windows.GridEX.GridEX dtGProduct;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btAddBarcode;
        private System.Windows.Forms.Button btAddService;
        private System.Windows.Forms.Button btAddProductSet;
        private System.Windows.Forms.Button btAddNewProductSet;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btDelete;
        public System.Windows.Forms.Label lbProductSetName;
        public System.Windows.Forms.Label lbNumberItems2;
        public Janus.Windows.GridEX.GridEX dtGProductSet;
        private System.Windows.Forms.Button btAddSet;
        private System.Windows.Forms.Button btAddSetBarcode;
        private System.Windows.Forms.Button btEditSet;
        private System.Windows.Forms.Button btDeleteSet;
        public System.Windows.Forms.Label lbTotalUnit;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.Label lbMoney;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox tbDCPercent;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.Label lbDCPercent;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox tbDCCash;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.Label lbSumMoney;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.TextBox tbPercentVat;
        private System.Windows.Forms.Label label20;
        public System.Windows.Forms.Label lbVat;
        private System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label lbTotalPrice;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
