using System;

namespace ZenviTra
{
    public partial class fCustomer
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label9 = new System.Windows.Forms.Label();
            this.tbCustomerCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbContactName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMobile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbLimitSearch = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGCustomer = new Janus.Windows.GridEX.GridEX();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpShippingAddress = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGShippingAddress = new Janus.Windows.GridEX.GridEX();
            this.btAddShippingAddress = new System.Windows.Forms.Button();
            this.btEditShippingAddress = new System.Windows.Forms.Button();
            this.btDeleteShippingAddress = new System.Windows.Forms.Button();
            this.btDefault = new System.Windows.Forms.Button();
            this.tpContactName = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.dtGCustomerContact = new Janus.Windows.GridEX.GridEX();
            this.btAddContact = new System.Windows.Forms.Button();
            this.btEditContact = new System.Windows.Forms.Button();
            this.btDeleteContact = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btManagePoint = new System.Windows.Forms.Button();
            this.btManageAdvanceCN = new System.Windows.Forms.Button();
            this.btAddFromExcelFile = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGShippingAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomerContact)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpShippingAddress.SuspendLayout();
            this.tpContactName.SuspendLayout();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(8, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 23);
            this.label9.TabIndex = 0;
            this.label9.Text = "Co&de (รหัสลูกค้า)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCustomerCode
            // 
            this.tbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerCode.ForeColor = System.Drawing.Color.Blue;
            this.tbCustomerCode.Location = new System.Drawing.Point(8, 32);
            this.tbCustomerCode.MaxLength = 50;
            this.tbCustomerCode.Name = "tbCustomerCode";
            this.tbCustomerCode.Size = new System.Drawing.Size(110, 22);
            this.tbCustomerCode.TabIndex = 1;
            this.tbCustomerCode.Enter += new System.EventHandler(this.tbCustomerCode_Enter);
            this.tbCustomerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerCode_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(124, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Name (ชื่อลูกค้า)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(124, 32);
            this.tbName.MaxLength = 150;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(180, 22);
            this.tbName.TabIndex = 3;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(310, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 23);
            this.label10.TabIndex = 4;
            this.label10.Text = "Contact Na&me (ผู้ติดต่อ)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbContactName
            // 
            this.tbContactName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbContactName.ForeColor = System.Drawing.Color.Blue;
            this.tbContactName.Location = new System.Drawing.Point(310, 32);
            this.tbContactName.MaxLength = 100;
            this.tbContactName.Name = "tbContactName";
            this.tbContactName.Size = new System.Drawing.Size(140, 22);
            this.tbContactName.TabIndex = 5;
            this.tbContactName.Enter += new System.EventHandler(this.tbContactName_Enter);
            this.tbContactName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbContactName_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(456, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "&Tel (โทรศัพท์)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTel.ForeColor = System.Drawing.Color.Blue;
            this.tbTel.Location = new System.Drawing.Point(456, 32);
            this.tbTel.MaxLength = 50;
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(120, 22);
            this.tbTel.TabIndex = 7;
            this.tbTel.Enter += new System.EventHandler(this.tbTel_Enter);
            this.tbTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTel_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(582, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 23);
            this.label3.TabIndex = 8;
            this.label3.Text = "Mo&bile (มือถือ)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbMobile
            // 
            this.tbMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMobile.ForeColor = System.Drawing.Color.Blue;
            this.tbMobile.Location = new System.Drawing.Point(582, 32);
            this.tbMobile.MaxLength = 50;
            this.tbMobile.Name = "tbMobile";
            this.tbMobile.Size = new System.Drawing.Size(120, 22);
            this.tbMobile.TabIndex = 9;
            this.tbMobile.Enter += new System.EventHandler(this.tbMobile_Enter);
            this.tbMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMobile_KeyPress);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(8, 58);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(296, 23);
            this.label6.TabIndex = 10;
            this.label6.Text = "Add&ress (ที่อยู่)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbAddress
            // 
            this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbAddress.Location = new System.Drawing.Point(8, 82);
            this.tbAddress.MaxLength = 300;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(296, 22);
            this.tbAddress.TabIndex = 11;
            this.tbAddress.Enter += new System.EventHandler(this.tbAddress_Enter);
            this.tbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddress_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(310, 58);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(140, 23);
            this.label11.TabIndex = 12;
            this.label11.Text = "Barcode (บาร์โค้ด)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbBarcode.Location = new System.Drawing.Point(310, 82);
            this.tbBarcode.MaxLength = 50;
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(140, 22);
            this.tbBarcode.TabIndex = 13;
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(456, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.TabIndex = 14;
            this.label5.Text = "Status (สถานะ)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.Location = new System.Drawing.Point(456, 82);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(150, 24);
            this.cbStatus.TabIndex = 15;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(612, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 23);
            this.label7.TabIndex = 16;
            this.label7.Text = "Limit Search (จำกัดการค้นหา)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbLimitSearch
            // 
            this.cbLimitSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLimitSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitSearch.ForeColor = System.Drawing.Color.Brown;
            this.cbLimitSearch.Location = new System.Drawing.Point(612, 82);
            this.cbLimitSearch.Name = "cbLimitSearch";
            this.cbLimitSearch.Size = new System.Drawing.Size(180, 24);
            this.cbLimitSearch.TabIndex = 17;
            this.cbLimitSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLimitSearch_KeyPress);
            // 
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(798, 78);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 18;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.Location = new System.Drawing.Point(850, 8);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(140, 66);
            this.pbPicture.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(8, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 23);
            this.label4.TabIndex = 20;
            this.label4.Text = "Customer De&tail (รายการลูกค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(840, 112);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.TabIndex = 21;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGCustomer
            // 
            this.dtGCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCustomer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCustomer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCustomer.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCustomer.GroupByBoxVisible = false;
            this.dtGCustomer.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCustomer.Location = new System.Drawing.Point(8, 138);
            this.dtGCustomer.Name = "dtGCustomer";
            this.dtGCustomer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCustomer.Size = new System.Drawing.Size(982, 262);
            this.dtGCustomer.TabIndex = 22;
            this.dtGCustomer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGCustomer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCustomer_FormattingRow);
            this.dtGCustomer.SelectionChanged += new System.EventHandler(this.dtGCustomer_SelectionChanged);
            this.dtGCustomer.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCustomer_RowDoubleClick);
            this.dtGCustomer.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGCustomer_ColumnMoved);
            this.dtGCustomer.SortKeysChanged += new System.EventHandler(this.dtGCustomer_SortKeysChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(8, 406);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(982, 216);
            this.tabControl1.TabIndex = 23;
            // 
            // tpShippingAddress
            // 
            this.tpShippingAddress.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tpShippingAddress.Location = new System.Drawing.Point(4, 25);
            this.tpShippingAddress.Name = "tpShippingAddress";
            this.tpShippingAddress.Size = new System.Drawing.Size(974, 187);
            this.tpShippingAddress.TabIndex = 24;
            this.tpShippingAddress.Text = "Shipping Address (ที่อยู่จัดส่ง)";
            this.tpShippingAddress.UseVisualStyleBackColor = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(6, 2);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(300, 23);
            this.label8.TabIndex = 25;
            this.label8.Text = "Shipping Address (ที่อยู่จัดส่ง)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Location = new System.Drawing.Point(818, 2);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.TabIndex = 26;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGShippingAddress
            // 
            this.dtGShippingAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGShippingAddress.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGShippingAddress.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGShippingAddress.ContextMenuStrip = this.ctMenuStrip;
            this.dtGShippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGShippingAddress.GroupByBoxVisible = false;
            this.dtGShippingAddress.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGShippingAddress.Location = new System.Drawing.Point(6, 28);
            this.dtGShippingAddress.Name = "dtGShippingAddress";
            this.dtGShippingAddress.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGShippingAddress.Size = new System.Drawing.Size(962, 116);
            this.dtGShippingAddress.TabIndex = 27;
            this.dtGShippingAddress.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGShippingAddress.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGShippingAddress_FormattingRow);
            this.dtGShippingAddress.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGShippingAddress_RowDoubleClick);
            // 
            // btAddShippingAddress
            // 
            this.btAddShippingAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddShippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddShippingAddress.BackColor = System.Drawing.Color.LightGreen;
            this.btAddShippingAddress.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddShippingAddress.Location = new System.Drawing.Point(6, 150);
            this.btAddShippingAddress.Name = "btAddShippingAddress";
            this.btAddShippingAddress.Size = new System.Drawing.Size(220, 32);
            this.btAddShippingAddress.TabIndex = 28;
            this.btAddShippingAddress.Text = "Add (เพิ่มที่อยู่จัดส่ง)";
            this.btAddShippingAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddShippingAddress.UseVisualStyleBackColor = false;
            this.btAddShippingAddress.Click += new System.EventHandler(this.btAddShippingAddress_Click);
            // 
            // btEditShippingAddress
            // 
            this.btEditShippingAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditShippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditShippingAddress.BackColor = System.Drawing.Color.Khaki;
            this.btEditShippingAddress.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditShippingAddress.Location = new System.Drawing.Point(232, 150);
            this.btEditShippingAddress.Name = "btEditShippingAddress";
            this.btEditShippingAddress.Size = new System.Drawing.Size(220, 32);
            this.btEditShippingAddress.TabIndex = 29;
            this.btEditShippingAddress.Text = "Edit (แก้ไขที่อยู่จัดส่ง)";
            this.btEditShippingAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditShippingAddress.UseVisualStyleBackColor = false;
            this.btEditShippingAddress.Click += new System.EventHandler(this.btEditShippingAddress_Click);
            // 
            // btDeleteShippingAddress
            // 
            this.btDeleteShippingAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteShippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteShippingAddress.BackColor = System.Drawing.Color.Pink;
            this.btDeleteShippingAddress.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteShippingAddress.Location = new System.Drawing.Point(458, 150);
            this.btDeleteShippingAddress.Name = "btDeleteShippingAddress";
            this.btDeleteShippingAddress.Size = new System.Drawing.Size(220, 32);
            this.btDeleteShippingAddress.TabIndex = 30;
            this.btDeleteShippingAddress.Text = "Cancel (ยกเลิกที่อยู่จัดส่ง)";
            this.btDeleteShippingAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteShippingAddress.UseVisualStyleBackColor = false;
            this.btDeleteShippingAddress.Click += new System.EventHandler(this.btDeleteShippingAddress_Click);
            // 
            // btDefault
            // 
            this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDefault.BackColor = System.Drawing.Color.Yellow;
            this.btDefault.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btDefault.Location = new System.Drawing.Point(684, 150);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(160, 32);
            this.btDefault.TabIndex = 31;
            this.btDefault.Text = "Default (ใช้บ่อย)";
            this.btDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // tpContactName
            // 
            this.tpContactName.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tpContactName.Location = new System.Drawing.Point(4, 25);
            this.tpContactName.Name = "tpContactName";
            this.tpContactName.Size = new System.Drawing.Size(974, 187);
            this.tpContactName.TabIndex = 32;
            this.tpContactName.Text = "Contact Name (ผู้ติดต่อ)";
            this.tpContactName.UseVisualStyleBackColor = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(6, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(300, 23);
            this.label12.TabIndex = 33;
            this.label12.Text = "Contact Name (ผู้ติดต่อ)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Location = new System.Drawing.Point(818, 2);
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems3.TabIndex = 34;
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGCustomerContact
            // 
            this.dtGCustomerContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCustomerContact.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCustomerContact.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCustomerContact.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCustomerContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGCustomerContact.GroupByBoxVisible = false;
            this.dtGCustomerContact.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCustomerContact.Location = new System.Drawing.Point(6, 28);
            this.dtGCustomerContact.Name = "dtGCustomerContact";
            this.dtGCustomerContact.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGCustomerContact.Size = new System.Drawing.Size(962, 116);
            this.dtGCustomerContact.TabIndex = 35;
            this.dtGCustomerContact.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2010;
            this.dtGCustomerContact.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCustomerContact_FormattingRow);
            // 
            // btAddContact
            // 
            this.btAddContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddContact.BackColor = System.Drawing.Color.LightGreen;
            this.btAddContact.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddContact.Location = new System.Drawing.Point(6, 150);
            this.btAddContact.Name = "btAddContact";
            this.btAddContact.Size = new System.Drawing.Size(220, 32);
            this.btAddContact.TabIndex = 36;
            this.btAddContact.Text = "Add (เพิ่มผู้ติดต่อ)";
            this.btAddContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddContact.UseVisualStyleBackColor = false;
            this.btAddContact.Click += new System.EventHandler(this.btAddContact_Click);
            // 
            // btEditContact
            // 
            this.btEditContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditContact.BackColor = System.Drawing.Color.Khaki;
            this.btEditContact.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditContact.Location = new System.Drawing.Point(232, 150);
            this.btEditContact.Name = "btEditContact";
            this.btEditContact.Size = new System.Drawing.Size(220, 32);
            this.btEditContact.TabIndex = 37;
            this.btEditContact.Text = "Edit (แก้ไขผู้ติดต่อ)";
            this.btEditContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditContact.UseVisualStyleBackColor = false;
            this.btEditContact.Click += new System.EventHandler(this.btEditContact_Click);
            // 
            // btDeleteContact
            // 
            this.btDeleteContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteContact.BackColor = System.Drawing.Color.Pink;
            this.btDeleteContact.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteContact.Location = new System.Drawing.Point(458, 150);
            this.btDeleteContact.Name = "btDeleteContact";
            this.btDeleteContact.Size = new System.Drawing.Size(220, 32);
            this.btDeleteContact.TabIndex = 38;
            this.btDeleteContact.Text = "Cancel (ยกเลิกผู้ติดต่อ)";
            this.btDeleteContact.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteContact.UseVisualStyleBackColor = false;
            this.btDeleteContact.Click += new System.EventHandler(this.btDeleteContact_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.LightGreen;
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 628);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(110, 32);
            this.btAdd.TabIndex = 39;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.BackColor = System.Drawing.Color.Khaki;
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(124, 628);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(110, 32);
            this.btEdit.TabIndex = 40;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.BackColor = System.Drawing.Color.Pink;
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(240, 628);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(120, 32);
            this.btDelete.TabIndex = 41;
            this.btDelete.Text = "Cance&l (ยกเลิก)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btManagePoint
            // 
            this.btManagePoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btManagePoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btManagePoint.BackColor = System.Drawing.Color.Gainsboro;
            this.btManagePoint.Location = new System.Drawing.Point(366, 628);
            this.btManagePoint.Name = "btManagePoint";
            this.btManagePoint.Size = new System.Drawing.Size(150, 32);
            this.btManagePoint.TabIndex = 42;
            this.btManagePoint.Text = "Manage &Point (แต้ม)";
            this.btManagePoint.UseVisualStyleBackColor = false;
            this.btManagePoint.Visible = false;
            this.btManagePoint.Click += new System.EventHandler(this.btManagePoint_Click);
            // 
            // btManageAdvanceCN
            // 
            this.btManageAdvanceCN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btManageAdvanceCN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btManageAdvanceCN.BackColor = System.Drawing.Color.Gainsboro;
            this.btManageAdvanceCN.Location = new System.Drawing.Point(522, 628);
            this.btManageAdvanceCN.Name = "btManageAdvanceCN";
            this.btManageAdvanceCN.Size = new System.Drawing.Size(250, 32);
            this.btManageAdvanceCN.TabIndex = 43;
            this.btManageAdvanceCN.Text = "Manage Advance CN (เงินชำระล่วงหน้า)";
            this.btManageAdvanceCN.UseVisualStyleBackColor = false;
            this.btManageAdvanceCN.Click += new System.EventHandler(this.btManageAdvanceCN_Click);
            // 
            // btAddFromExcelFile
            // 
            this.btAddFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddFromExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddFromExcelFile.BackColor = System.Drawing.Color.LightGreen;
            this.btAddFromExcelFile.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddFromExcelFile.Location = new System.Drawing.Point(778, 628);
            this.btAddFromExcelFile.Name = "btAddFromExcelFile";
            this.btAddFromExcelFile.Size = new System.Drawing.Size(240, 32);
            this.btAddFromExcelFile.TabIndex = 44;
            this.btAddFromExcelFile.Text = "Add From E&xcel File (เพิ่มจาก Excel)";
            this.btAddFromExcelFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAddFromExcelFile.UseVisualStyleBackColor = false;
            this.btAddFromExcelFile.Visible = false;
            this.btAddFromExcelFile.Click += new System.EventHandler(this.btAddFromExcelFile_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.BackColor = System.Drawing.Color.LightBlue;
            this.btPrint.Location = new System.Drawing.Point(1024, 628);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(100, 32);
            this.btPrint.TabIndex = 45;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(760, 628);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(112, 32);
            this.btOK.TabIndex = 46;
            this.btOK.Text = "&OK (เลือก)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(878, 628);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(112, 32);
            this.btCancel.TabIndex = 47;
            this.btCancel.Text = "&Close (ปิด)";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.ForeColor = System.Drawing.Color.Blue;
            this.tbCopy.Location = new System.Drawing.Point(8, 0);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(10, 22);
            this.tbCopy.TabIndex = 48;
            this.tbCopy.Visible = false;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ctCopy, this.ctCopyCell, this.ctSelectAllRows, this.cbResetLayoutToDefault});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(260, 92);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(200, 22);
            this.ctCopy.Text = "Copy (คัดลอก)";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(200, 22);
            this.ctCopyCell.Text = "Copy Cell (คัดลอกช่อง)";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(200, 22);
            this.ctSelectAllRows.Text = "Select All (เลือกทั้งหมด)";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbResetLayoutToDefault
            // 
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Size = new System.Drawing.Size(200, 22);
            this.cbResetLayoutToDefault.Text = "Reset Layout To Default (คืนค่าเริ่มต้นของตาราง)";
            this.cbResetLayoutToDefault.Click += new System.EventHandler(this.cbResetLayoutToDefault_Click);
            // 
            // fCustomer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(998, 668);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbCustomerCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbContactName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbMobile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbLimitSearch);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.dtGCustomer);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btManagePoint);
            this.Controls.Add(this.btManageAdvanceCN);
            this.Controls.Add(this.btAddFromExcelFile);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbCopy);
            this.tabControl1.Controls.Add(this.tpShippingAddress);
            this.tabControl1.Controls.Add(this.tpContactName);
            this.tpShippingAddress.Controls.Add(this.label8);
            this.tpShippingAddress.Controls.Add(this.lbNumberItems2);
            this.tpShippingAddress.Controls.Add(this.dtGShippingAddress);
            this.tpShippingAddress.Controls.Add(this.btAddShippingAddress);
            this.tpShippingAddress.Controls.Add(this.btEditShippingAddress);
            this.tpShippingAddress.Controls.Add(this.btDeleteShippingAddress);
            this.tpShippingAddress.Controls.Add(this.btDefault);
            this.tpContactName.Controls.Add(this.label12);
            this.tpContactName.Controls.Add(this.lbNumberItems3);
            this.tpContactName.Controls.Add(this.dtGCustomerContact);
            this.tpContactName.Controls.Add(this.btAddContact);
            this.tpContactName.Controls.Add(this.btEditContact);
            this.tpContactName.Controls.Add(this.btDeleteContact);
            this.Name = "fCustomer";
            this.ShowInTaskbar = false;
            this.Text = "Customer (ลูกหนี้, ลูกค้า)";
            this.Load += new System.EventHandler(this.fCustomer_Load);
            this.Shown += new System.EventHandler(this.fCustomer_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGShippingAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCustomerContact)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpShippingAddress.ResumeLayout(false);
            this.tpShippingAddress.PerformLayout();
            this.tpContactName.ResumeLayout(false);
            this.tpContactName.PerformLayout();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
