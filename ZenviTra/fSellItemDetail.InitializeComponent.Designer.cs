using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;


namespace ZenviTra
{
    public partial class fSellItemDetail : Form
    {
        #region VsvFixedArea

        #region VsfInitializeComponent

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbClientNumber = new System.Windows.Forms.ComboBox();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.tbCustomerName = new System.Windows.Forms.TextBox();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbProductName = new System.Windows.Forms.TextBox();
            this.tbSellNumber = new System.Windows.Forms.TextBox();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbProductBarcode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.dtGSellItem = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.chbProductGroup = new System.Windows.Forms.CheckBox();
            this.chbOfficer = new System.Windows.Forms.CheckBox();
            this.chbClientNumber = new System.Windows.Forms.CheckBox();
            this.chbCustomerName = new System.Windows.Forms.CheckBox();
            this.chbBranchName = new System.Windows.Forms.CheckBox();
            this.lbTotalDetail = new System.Windows.Forms.Label();
            this.cbSerialNumber = new System.Windows.Forms.CheckBox();
            this.cbSellID = new System.Windows.Forms.CheckBox();
            this.cbDocNo = new System.Windows.Forms.CheckBox();
            this.cbBillNumber = new System.Windows.Forms.CheckBox();
            this.cbExpandGroup = new System.Windows.Forms.CheckBox();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.chbBrand = new System.Windows.Forms.CheckBox();
            this.cbSellComment = new System.Windows.Forms.CheckBox();
            this.tbMainSupplier = new System.Windows.Forms.TextBox();
            this.cbMainSupplier = new System.Windows.Forms.CheckBox();
            this.btPrint = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ConditionProduct = new System.Windows.Forms.TabPage();
            this.chbProductComment = new System.Windows.Forms.CheckBox();
            this.cbProductSize = new System.Windows.Forms.ComboBox();
            this.chbProductSize = new System.Windows.Forms.CheckBox();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.chbProductColor = new System.Windows.Forms.CheckBox();
            this.ConditionSell = new System.Windows.Forms.TabPage();
            this.ConditionCustomer = new System.Windows.Forms.TabPage();
            this.tbCustomerCode = new System.Windows.Forms.TextBox();
            this.chbCustomerCode = new System.Windows.Forms.CheckBox();
            this.ConditionBranch = new System.Windows.Forms.TabPage();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.chbCompany = new System.Windows.Forms.CheckBox();
            this.ConditionBuy = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tbBuyDocNumber = new System.Windows.Forms.TextBox();
            this.tbBuyBillNumber = new System.Windows.Forms.TextBox();
            this.tbBuyID = new System.Windows.Forms.TextBox();
            this.cbBuyBillNumber = new System.Windows.Forms.CheckBox();
            this.cbBuyID = new System.Windows.Forms.CheckBox();
            this.cbBuyDocNumber = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellItem)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.ConditionProduct.SuspendLayout();
            this.ConditionSell.SuspendLayout();
            this.ConditionCustomer.SuspendLayout();
            this.ConditionBranch.SuspendLayout();
            this.ConditionBuy.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbClientNumber
            // 
            this.cbClientNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbClientNumber.Enabled = false;
            this.cbClientNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbClientNumber.ForeColor = System.Drawing.Color.Brown;
            this.cbClientNumber.Location = new System.Drawing.Point(508, 25);
            this.cbClientNumber.Name = "cbClientNumber";
            this.cbClientNumber.Size = new System.Drawing.Size(176, 24);
            this.cbClientNumber.TabIndex = 5;
            this.cbClientNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbClientNumber_KeyPress);
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfficer.Enabled = false;
            this.cbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbOfficer.ForeColor = System.Drawing.Color.Brown;
            this.cbOfficer.Location = new System.Drawing.Point(5, 25);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new System.Drawing.Size(227, 24);
            this.cbOfficer.TabIndex = 1;
            this.cbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOfficer_KeyPress);
            // 
            // tbCustomerName
            // 
            this.tbCustomerName.Enabled = false;
            this.tbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.tbCustomerName.Location = new System.Drawing.Point(5, 25);
            this.tbCustomerName.MaxLength = 99;
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new System.Drawing.Size(255, 22);
            this.tbCustomerName.TabIndex = 1;
            this.tbCustomerName.Enter += new System.EventHandler(this.tbCustomerName_Enter);
            this.tbCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerName_KeyPress);
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Enabled = false;
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.ForeColor = System.Drawing.Color.Green;
            this.tbDocNumber.Location = new System.Drawing.Point(84, 25);
            this.tbDocNumber.MaxLength = 9;
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.Size = new System.Drawing.Size(206, 22);
            this.tbDocNumber.TabIndex = 3;
            this.tbDocNumber.Text = "0";
            this.tbDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDocNumber.Enter += new System.EventHandler(this.tbDocNumber_Enter);
            this.tbDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDocNumber_KeyPress);
            this.tbDocNumber.Leave += new System.EventHandler(this.tbDocNumber_Leave);
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Enabled = false;
            this.tbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSerialNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbSerialNumber.Location = new System.Drawing.Point(488, 25);
            this.tbSerialNumber.MaxLength = 29;
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.Size = new System.Drawing.Size(131, 22);
            this.tbSerialNumber.TabIndex = 7;
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            this.tbSerialNumber.Enter += new System.EventHandler(this.tbSerialNumber_Enter);
            this.tbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSerialNumber_KeyPress);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(5, 5);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(186, 19);
            this.label13.TabIndex = 0;
            this.label13.Text = "&Product Name (ชื่อสินค้า)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbProductName
            // 
            this.tbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName.ForeColor = System.Drawing.Color.Blue;
            this.tbProductName.Location = new System.Drawing.Point(5, 25);
            this.tbProductName.MaxLength = 99;
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.Size = new System.Drawing.Size(186, 22);
            this.tbProductName.TabIndex = 1;
            this.tbProductName.Enter += new System.EventHandler(this.tbProductName_Enter);
            this.tbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName_KeyPress);
            // 
            // tbSellNumber
            // 
            this.tbSellNumber.Enabled = false;
            this.tbSellNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSellNumber.ForeColor = System.Drawing.Color.Green;
            this.tbSellNumber.Location = new System.Drawing.Point(5, 25);
            this.tbSellNumber.MaxLength = 9;
            this.tbSellNumber.Name = "tbSellNumber";
            this.tbSellNumber.Size = new System.Drawing.Size(76, 22);
            this.tbSellNumber.TabIndex = 1;
            this.tbSellNumber.Text = "0";
            this.tbSellNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSellNumber.Enter += new System.EventHandler(this.tbSellNumber_Enter);
            this.tbSellNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSellNumber_KeyPress);
            this.tbSellNumber.Leave += new System.EventHandler(this.tbSellNumber_Leave);
            // 
            // dpEndDate
            // 
            this.dpEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new System.Drawing.Point(826, 73);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(184, 22);
            this.dpEndDate.TabIndex = 5;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // lbEndDate
            // 
            this.lbEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndDate.Location = new System.Drawing.Point(826, 57);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(184, 16);
            this.lbEndDate.TabIndex = 4;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd/MM/yyyy HH:mm";
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new System.Drawing.Point(826, 28);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(184, 22);
            this.dpStartDate.TabIndex = 3;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // lbStartDate
            // 
            this.lbStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartDate.Location = new System.Drawing.Point(826, 12);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(99, 16);
            this.lbStartDate.TabIndex = 2;
            this.lbStartDate.Text = "Sta&rt Date";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Enabled = false;
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbBillNumber.Location = new System.Drawing.Point(293, 25);
            this.tbBillNumber.MaxLength = 19;
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(237, 22);
            this.tbBillNumber.TabIndex = 5;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Enabled = false;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(235, 25);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(270, 24);
            this.cbBranchName.TabIndex = 3;
            this.cbBranchName.SelectedIndexChanged += new System.EventHandler(this.cbBranchName_SelectedIndexChanged);
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // tbProductCode
            // 
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.ForeColor = System.Drawing.Color.Blue;
            this.tbProductCode.Location = new System.Drawing.Point(194, 25);
            this.tbProductCode.MaxLength = 49;
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(132, 22);
            this.tbProductCode.TabIndex = 3;
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(194, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 19);
            this.label8.TabIndex = 2;
            this.label8.Text = "Product Co&de";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbProductBarcode
            // 
            this.tbProductBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductBarcode.ForeColor = System.Drawing.Color.Blue;
            this.tbProductBarcode.Location = new System.Drawing.Point(329, 25);
            this.tbProductBarcode.MaxLength = 49;
            this.tbProductBarcode.Name = "tbProductBarcode";
            this.tbProductBarcode.Size = new System.Drawing.Size(156, 22);
            this.tbProductBarcode.TabIndex = 5;
            this.tbProductBarcode.Enter += new System.EventHandler(this.tbProductBarcode_Enter);
            this.tbProductBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductBarcode_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(329, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(155, 19);
            this.label11.TabIndex = 4;
            this.label11.Text = "Barcod&e หลัก";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.DropDownWidth = 104;
            this.cbProductGroup.Enabled = false;
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.ForeColor = System.Drawing.Color.Brown;
            this.cbProductGroup.Location = new System.Drawing.Point(5, 72);
            this.cbProductGroup.MaxDropDownItems = 10;
            this.cbProductGroup.MaxLength = 9;
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(248, 24);
            this.cbProductGroup.TabIndex = 11;
            this.cbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // dtGSellItem
            // 
            this.dtGSellItem.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSellItem.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSellItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSellItem.AutoEdit = true;
            this.dtGSellItem.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSellItem.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSellItem.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSellItem.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSellItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGSellItem.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSellItem.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSellItem.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSellItem.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSellItem.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSellItem.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSellItem.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSellItem.Location = new System.Drawing.Point(10, 166);
            this.dtGSellItem.Name = "dtGSellItem";
            this.dtGSellItem.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSellItem.Size = new System.Drawing.Size(1000, 258);
            this.dtGSellItem.TabIndex = 9;
            this.dtGSellItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
            this.dtGSellItem.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGSellItem_RowDoubleClick);
            this.dtGSellItem.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSellItem_FormattingRow);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(195, 70);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(194, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(194, 22);
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(194, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(899, 140);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(111, 24);
            this.lbNumberItems.TabIndex = 7;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(10, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(207, 23);
            this.label4.TabIndex = 8;
            this.label4.Text = "Sell I&tem (รายการขาย แยกตามสินค้า)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(972, 110);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 22);
            this.tbCopy.TabIndex = 15;
            this.tbCopy.Visible = false;
            // 
            // chbProductGroup
            // 
            this.chbProductGroup.AutoSize = true;
            this.chbProductGroup.Location = new System.Drawing.Point(5, 53);
            this.chbProductGroup.Name = "chbProductGroup";
            this.chbProductGroup.Size = new System.Drawing.Size(169, 20);
            this.chbProductGroup.TabIndex = 10;
            this.chbProductGroup.Text = "Product &Group (กลุ่มสินค้า)";
            this.chbProductGroup.UseVisualStyleBackColor = true;
            this.chbProductGroup.CheckedChanged += new System.EventHandler(this.chbProductGroup_CheckedChanged);
            this.chbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbProductGroup_KeyPress);
            // 
            // chbOfficer
            // 
            this.chbOfficer.AutoSize = true;
            this.chbOfficer.Location = new System.Drawing.Point(5, 6);
            this.chbOfficer.Name = "chbOfficer";
            this.chbOfficer.Size = new System.Drawing.Size(133, 20);
            this.chbOfficer.TabIndex = 0;
            this.chbOfficer.Text = "O&fficer (พนักงานขาย)";
            this.chbOfficer.UseVisualStyleBackColor = true;
            this.chbOfficer.CheckedChanged += new System.EventHandler(this.chbOfficer_CheckedChanged);
            this.chbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbOfficer_KeyPress);
            // 
            // chbClientNumber
            // 
            this.chbClientNumber.AutoSize = true;
            this.chbClientNumber.Location = new System.Drawing.Point(508, 7);
            this.chbClientNumber.Name = "chbClientNumber";
            this.chbClientNumber.Size = new System.Drawing.Size(157, 20);
            this.chbClientNumber.TabIndex = 4;
            this.chbClientNumber.Text = "Clien&t ID (หมายเลขเครื่อง)";
            this.chbClientNumber.UseVisualStyleBackColor = true;
            this.chbClientNumber.CheckedChanged += new System.EventHandler(this.chbClientNumber_CheckedChanged);
            this.chbClientNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbClientNumber_KeyPress);
            // 
            // chbCustomerName
            // 
            this.chbCustomerName.AutoSize = true;
            this.chbCustomerName.Location = new System.Drawing.Point(5, 6);
            this.chbCustomerName.Name = "chbCustomerName";
            this.chbCustomerName.Size = new System.Drawing.Size(172, 20);
            this.chbCustomerName.TabIndex = 0;
            this.chbCustomerName.Text = "C&ustomer Name (ชื่อลูกค้า)";
            this.chbCustomerName.UseVisualStyleBackColor = true;
            this.chbCustomerName.CheckedChanged += new System.EventHandler(this.chbCustomerName_CheckedChanged);
            this.chbCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbCustomerName_KeyPress);
            // 
            // chbBranchName
            // 
            this.chbBranchName.AutoSize = true;
            this.chbBranchName.Checked = true;
            this.chbBranchName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbBranchName.Location = new System.Drawing.Point(235, 7);
            this.chbBranchName.Name = "chbBranchName";
            this.chbBranchName.Size = new System.Drawing.Size(157, 20);
            this.chbBranchName.TabIndex = 2;
            this.chbBranchName.Text = "&Branch Name (ชื่อสาขา)";
            this.chbBranchName.UseVisualStyleBackColor = true;
            this.chbBranchName.CheckedChanged += new System.EventHandler(this.chbBranchName_CheckedChanged);
            this.chbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbBranchName_KeyPress);
            // 
            // lbTotalDetail
            // 
            this.lbTotalDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTotalDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalDetail.ForeColor = System.Drawing.Color.Blue;
            this.lbTotalDetail.Location = new System.Drawing.Point(121, 427);
            this.lbTotalDetail.Name = "lbTotalDetail";
            this.lbTotalDetail.Size = new System.Drawing.Size(745, 83);
            this.lbTotalDetail.TabIndex = 11;
            // 
            // cbSerialNumber
            // 
            this.cbSerialNumber.AutoSize = true;
            this.cbSerialNumber.Location = new System.Drawing.Point(488, 6);
            this.cbSerialNumber.Name = "cbSerialNumber";
            this.cbSerialNumber.Size = new System.Drawing.Size(113, 20);
            this.cbSerialNumber.TabIndex = 6;
            this.cbSerialNumber.Text = "Serial Nu&mber";
            this.cbSerialNumber.UseVisualStyleBackColor = true;
            this.cbSerialNumber.CheckedChanged += new System.EventHandler(this.cbSerialNumber_CheckedChanged);
            this.cbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSerialNumber_KeyPress);
            // 
            // cbSellID
            // 
            this.cbSellID.AutoSize = true;
            this.cbSellID.Location = new System.Drawing.Point(5, 6);
            this.cbSellID.Name = "cbSellID";
            this.cbSellID.Size = new System.Drawing.Size(66, 20);
            this.cbSellID.TabIndex = 0;
            this.cbSellID.Text = "Sell &ID";
            this.cbSellID.UseVisualStyleBackColor = true;
            this.cbSellID.CheckedChanged += new System.EventHandler(this.cbSellID_CheckedChanged);
            this.cbSellID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSellID_KeyPress);
            // 
            // cbDocNo
            // 
            this.cbDocNo.AutoSize = true;
            this.cbDocNo.Location = new System.Drawing.Point(84, 6);
            this.cbDocNo.Name = "cbDocNo";
            this.cbDocNo.Size = new System.Drawing.Size(185, 20);
            this.cbDocNo.TabIndex = 2;
            this.cbDocNo.Text = "Sell Doc No&.(เลขที่เอกสารขาย)";
            this.cbDocNo.UseVisualStyleBackColor = true;
            this.cbDocNo.CheckedChanged += new System.EventHandler(this.cbDocNo_CheckedChanged);
            this.cbDocNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDocNo_KeyPress);
            // 
            // cbBillNumber
            // 
            this.cbBillNumber.AutoSize = true;
            this.cbBillNumber.Location = new System.Drawing.Point(293, 6);
            this.cbBillNumber.Name = "cbBillNumber";
            this.cbBillNumber.Size = new System.Drawing.Size(221, 20);
            this.cbBillNumber.TabIndex = 4;
            this.cbBillNumber.Text = "Sell In&voice No. (เลขที่ใบกำกับใบขาย)";
            this.cbBillNumber.UseVisualStyleBackColor = true;
            this.cbBillNumber.CheckedChanged += new System.EventHandler(this.cbBillNumber_CheckedChanged);
            this.cbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBillNumber_KeyPress);
            // 
            // cbExpandGroup
            // 
            this.cbExpandGroup.AutoSize = true;
            this.cbExpandGroup.Location = new System.Drawing.Point(223, 145);
            this.cbExpandGroup.Name = "cbExpandGroup";
            this.cbExpandGroup.Size = new System.Drawing.Size(167, 20);
            this.cbExpandGroup.TabIndex = 6;
            this.cbExpandGroup.Text = "&Expand Group (ขยายกลุ่ม)";
            this.cbExpandGroup.UseVisualStyleBackColor = true;
            this.cbExpandGroup.CheckedChanged += new System.EventHandler(this.cbExpandGroup_CheckedChanged);
            // 
            // cbBrand
            // 
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.DropDownWidth = 104;
            this.cbBrand.Enabled = false;
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.ForeColor = System.Drawing.Color.Brown;
            this.cbBrand.Location = new System.Drawing.Point(256, 72);
            this.cbBrand.MaxDropDownItems = 10;
            this.cbBrand.MaxLength = 9;
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(229, 24);
            this.cbBrand.TabIndex = 13;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // chbBrand
            // 
            this.chbBrand.AutoSize = true;
            this.chbBrand.Location = new System.Drawing.Point(256, 53);
            this.chbBrand.Name = "chbBrand";
            this.chbBrand.Size = new System.Drawing.Size(120, 20);
            this.chbBrand.TabIndex = 12;
            this.chbBrand.Text = "&Brand (ยี่ห้อสินค้า)";
            this.chbBrand.UseVisualStyleBackColor = true;
            this.chbBrand.CheckedChanged += new System.EventHandler(this.chbBrand_CheckedChanged);
            this.chbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbBrand_KeyPress);
            // 
            // cbSellComment
            // 
            this.cbSellComment.AutoSize = true;
            this.cbSellComment.Enabled = false;
            this.cbSellComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSellComment.Location = new System.Drawing.Point(533, 26);
            this.cbSellComment.Name = "cbSellComment";
            this.cbSellComment.Size = new System.Drawing.Size(110, 20);
            this.cbSellComment.TabIndex = 6;
            this.cbSellComment.Text = "S&ell Comment";
            this.cbSellComment.UseVisualStyleBackColor = true;
            this.cbSellComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSellComment_KeyPress);
            // 
            // tbMainSupplier
            // 
            this.tbMainSupplier.Enabled = false;
            this.tbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMainSupplier.ForeColor = System.Drawing.Color.Blue;
            this.tbMainSupplier.Location = new System.Drawing.Point(622, 25);
            this.tbMainSupplier.MaxLength = 150;
            this.tbMainSupplier.Name = "tbMainSupplier";
            this.tbMainSupplier.Size = new System.Drawing.Size(143, 22);
            this.tbMainSupplier.TabIndex = 9;
            this.tbMainSupplier.Enter += new System.EventHandler(this.tbMainSupplier_Enter);
            this.tbMainSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMainSupplier_KeyPress);
            // 
            // cbMainSupplier
            // 
            this.cbMainSupplier.AutoSize = true;
            this.cbMainSupplier.Location = new System.Drawing.Point(622, 6);
            this.cbMainSupplier.Name = "cbMainSupplier";
            this.cbMainSupplier.Size = new System.Drawing.Size(109, 20);
            this.cbMainSupplier.TabIndex = 8;
            this.cbMainSupplier.Text = "M&ain Supplier";
            this.cbMainSupplier.UseVisualStyleBackColor = true;
            this.cbMainSupplier.CheckedChanged += new System.EventHandler(this.cbMainSupplier_CheckedChanged);
            this.cbMainSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMainSupplier_KeyPress);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(10, 425);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(105, 32);
            this.btPrint.TabIndex = 10;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(10, 478);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 32);
            this.btOK.TabIndex = 13;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(912, 478);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 32);
            this.btCancel.TabIndex = 14;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(872, 425);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(138, 32);
            this.btSearch.TabIndex = 12;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // cbDateType
            // 
            this.cbDateType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateType.DropDownWidth = 104;
            this.cbDateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDateType.ForeColor = System.Drawing.Color.Brown;
            this.cbDateType.Items.AddRange(new object[] {
            "Doc Date",
            "Create Time"});
            this.cbDateType.Location = new System.Drawing.Point(899, 4);
            this.cbDateType.MaxDropDownItems = 10;
            this.cbDateType.MaxLength = 9;
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.Size = new System.Drawing.Size(111, 24);
            this.cbDateType.TabIndex = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.ConditionProduct);
            this.tabControl1.Controls.Add(this.ConditionSell);
            this.tabControl1.Controls.Add(this.ConditionCustomer);
            this.tabControl1.Controls.Add(this.ConditionBranch);
            this.tabControl1.Controls.Add(this.ConditionBuy);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(10, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(810, 132);
            this.tabControl1.TabIndex = 0;
            // 
            // ConditionProduct
            // 
            this.ConditionProduct.BackColor = System.Drawing.Color.PaleGreen;
            this.ConditionProduct.Controls.Add(this.chbProductComment);
            this.ConditionProduct.Controls.Add(this.cbProductSize);
            this.ConditionProduct.Controls.Add(this.chbProductSize);
            this.ConditionProduct.Controls.Add(this.cbProductColor);
            this.ConditionProduct.Controls.Add(this.chbProductColor);
            this.ConditionProduct.Controls.Add(this.tbSerialNumber);
            this.ConditionProduct.Controls.Add(this.tbProductName);
            this.ConditionProduct.Controls.Add(this.cbSerialNumber);
            this.ConditionProduct.Controls.Add(this.tbMainSupplier);
            this.ConditionProduct.Controls.Add(this.label13);
            this.ConditionProduct.Controls.Add(this.cbBrand);
            this.ConditionProduct.Controls.Add(this.cbMainSupplier);
            this.ConditionProduct.Controls.Add(this.label8);
            this.ConditionProduct.Controls.Add(this.label11);
            this.ConditionProduct.Controls.Add(this.tbProductCode);
            this.ConditionProduct.Controls.Add(this.tbProductBarcode);
            this.ConditionProduct.Controls.Add(this.cbProductGroup);
            this.ConditionProduct.Controls.Add(this.chbProductGroup);
            this.ConditionProduct.Controls.Add(this.chbBrand);
            this.ConditionProduct.Location = new System.Drawing.Point(4, 25);
            this.ConditionProduct.Name = "ConditionProduct";
            this.ConditionProduct.Size = new System.Drawing.Size(802, 103);
            this.ConditionProduct.TabIndex = 3;
            this.ConditionProduct.Text = "Product (สินค้า)";
            // 
            // chbProductComment
            // 
            this.chbProductComment.AutoSize = true;
            this.chbProductComment.Location = new System.Drawing.Point(694, 74);
            this.chbProductComment.Name = "chbProductComment";
            this.chbProductComment.Size = new System.Drawing.Size(133, 20);
            this.chbProductComment.TabIndex = 18;
            this.chbProductComment.Text = "Product Co&mment";
            this.chbProductComment.UseVisualStyleBackColor = true;
            this.chbProductComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbProductComment_KeyPress);
            // 
            // cbProductSize
            // 
            this.cbProductSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductSize.DropDownWidth = 104;
            this.cbProductSize.Enabled = false;
            this.cbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductSize.ForeColor = System.Drawing.Color.Brown;
            this.cbProductSize.Location = new System.Drawing.Point(591, 72);
            this.cbProductSize.MaxDropDownItems = 10;
            this.cbProductSize.MaxLength = 9;
            this.cbProductSize.Name = "cbProductSize";
            this.cbProductSize.Size = new System.Drawing.Size(100, 24);
            this.cbProductSize.TabIndex = 17;
            this.cbProductSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductSize_KeyPress);
            // 
            // chbProductSize
            // 
            this.chbProductSize.AutoSize = true;
            this.chbProductSize.Location = new System.Drawing.Point(591, 53);
            this.chbProductSize.Name = "chbProductSize";
            this.chbProductSize.Size = new System.Drawing.Size(90, 20);
            this.chbProductSize.TabIndex = 16;
            this.chbProductSize.Text = "Si&ze (ขนาด)";
            this.chbProductSize.UseVisualStyleBackColor = true;
            this.chbProductSize.CheckedChanged += new System.EventHandler(this.chbProductSize_CheckedChanged);
            this.chbProductSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbProductSize_KeyPress);
            // 
            // cbProductColor
            // 
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductColor.DropDownWidth = 104;
            this.cbProductColor.Enabled = false;
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.ForeColor = System.Drawing.Color.Brown;
            this.cbProductColor.Location = new System.Drawing.Point(488, 72);
            this.cbProductColor.MaxDropDownItems = 10;
            this.cbProductColor.MaxLength = 9;
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(100, 24);
            this.cbProductColor.TabIndex = 15;
            this.cbProductColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductColor_KeyPress);
            // 
            // chbProductColor
            // 
            this.chbProductColor.AutoSize = true;
            this.chbProductColor.Location = new System.Drawing.Point(488, 53);
            this.chbProductColor.Name = "chbProductColor";
            this.chbProductColor.Size = new System.Drawing.Size(77, 20);
            this.chbProductColor.TabIndex = 14;
            this.chbProductColor.Text = "Co&lor (สี)";
            this.chbProductColor.UseVisualStyleBackColor = true;
            this.chbProductColor.CheckedChanged += new System.EventHandler(this.chbProductColor_CheckedChanged);
            this.chbProductColor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbProductColor_KeyPress);
            // 
            // ConditionSell
            // 
            this.ConditionSell.BackColor = System.Drawing.Color.PaleGreen;
            this.ConditionSell.Controls.Add(this.tbDocNumber);
            this.ConditionSell.Controls.Add(this.tbBillNumber);
            this.ConditionSell.Controls.Add(this.tbSellNumber);
            this.ConditionSell.Controls.Add(this.cbBillNumber);
            this.ConditionSell.Controls.Add(this.cbSellID);
            this.ConditionSell.Controls.Add(this.cbSellComment);
            this.ConditionSell.Controls.Add(this.cbDocNo);
            this.ConditionSell.Location = new System.Drawing.Point(4, 25);
            this.ConditionSell.Name = "ConditionSell";
            this.ConditionSell.Padding = new System.Windows.Forms.Padding(3);
            this.ConditionSell.Size = new System.Drawing.Size(802, 103);
            this.ConditionSell.TabIndex = 0;
            this.ConditionSell.Text = "Sell (ขาย)";
            // 
            // ConditionCustomer
            // 
            this.ConditionCustomer.BackColor = System.Drawing.Color.PaleGreen;
            this.ConditionCustomer.Controls.Add(this.tbCustomerCode);
            this.ConditionCustomer.Controls.Add(this.chbCustomerCode);
            this.ConditionCustomer.Controls.Add(this.tbCustomerName);
            this.ConditionCustomer.Controls.Add(this.chbCustomerName);
            this.ConditionCustomer.Location = new System.Drawing.Point(4, 25);
            this.ConditionCustomer.Name = "ConditionCustomer";
            this.ConditionCustomer.Padding = new System.Windows.Forms.Padding(3);
            this.ConditionCustomer.Size = new System.Drawing.Size(802, 103);
            this.ConditionCustomer.TabIndex = 2;
            this.ConditionCustomer.Text = "Customer (ลูกค้า)";
            // 
            // tbCustomerCode
            // 
            this.tbCustomerCode.Enabled = false;
            this.tbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerCode.ForeColor = System.Drawing.Color.Blue;
            this.tbCustomerCode.Location = new System.Drawing.Point(266, 25);
            this.tbCustomerCode.MaxLength = 49;
            this.tbCustomerCode.Name = "tbCustomerCode";
            this.tbCustomerCode.Size = new System.Drawing.Size(193, 22);
            this.tbCustomerCode.TabIndex = 3;
            this.tbCustomerCode.Enter += new System.EventHandler(this.tbCustomerCode_Enter);
            this.tbCustomerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerCode_KeyPress);
            // 
            // chbCustomerCode
            // 
            this.chbCustomerCode.AutoSize = true;
            this.chbCustomerCode.Location = new System.Drawing.Point(266, 6);
            this.chbCustomerCode.Name = "chbCustomerCode";
            this.chbCustomerCode.Size = new System.Drawing.Size(176, 20);
            this.chbCustomerCode.TabIndex = 2;
            this.chbCustomerCode.Text = "C&ustomer Code (รหัสลูกค้า)";
            this.chbCustomerCode.UseVisualStyleBackColor = true;
            this.chbCustomerCode.CheckedChanged += new System.EventHandler(this.chbCustomerCode_CheckedChanged);
            this.chbCustomerCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbCustomerCode_KeyPress);
            // 
            // ConditionBranch
            // 
            this.ConditionBranch.BackColor = System.Drawing.Color.PaleGreen;
            this.ConditionBranch.Controls.Add(this.cbCompany);
            this.ConditionBranch.Controls.Add(this.chbCompany);
            this.ConditionBranch.Controls.Add(this.cbBranchName);
            this.ConditionBranch.Controls.Add(this.cbClientNumber);
            this.ConditionBranch.Controls.Add(this.chbBranchName);
            this.ConditionBranch.Controls.Add(this.chbClientNumber);
            this.ConditionBranch.Controls.Add(this.cbOfficer);
            this.ConditionBranch.Controls.Add(this.chbOfficer);
            this.ConditionBranch.Location = new System.Drawing.Point(4, 25);
            this.ConditionBranch.Name = "ConditionBranch";
            this.ConditionBranch.Size = new System.Drawing.Size(802, 103);
            this.ConditionBranch.TabIndex = 4;
            this.ConditionBranch.Text = "Branch (สาขา) - Company (บริษัท) - Officer (พนักงาน)";
            // 
            // cbCompany
            // 
            this.cbCompany.BackColor = System.Drawing.SystemColors.Window;
            this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCompany.Enabled = false;
            this.cbCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCompany.ForeColor = System.Drawing.Color.Brown;
            this.cbCompany.Location = new System.Drawing.Point(5, 72);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(311, 24);
            this.cbCompany.TabIndex = 7;
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            // 
            // chbCompany
            // 
            this.chbCompany.AutoSize = true;
            this.chbCompany.Location = new System.Drawing.Point(5, 54);
            this.chbCompany.Name = "chbCompany";
            this.chbCompany.Size = new System.Drawing.Size(124, 20);
            this.chbCompany.TabIndex = 6;
            this.chbCompany.Text = "Compan&y (บริษัท)";
            this.chbCompany.UseVisualStyleBackColor = true;
            this.chbCompany.CheckedChanged += new System.EventHandler(this.chbCompany_CheckedChanged);
            this.chbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.chbCompany_KeyPress);
            // 
            // ConditionBuy
            // 
            this.ConditionBuy.BackColor = System.Drawing.Color.PaleGreen;
            this.ConditionBuy.Controls.Add(this.label1);
            this.ConditionBuy.Controls.Add(this.tbBuyDocNumber);
            this.ConditionBuy.Controls.Add(this.tbBuyBillNumber);
            this.ConditionBuy.Controls.Add(this.tbBuyID);
            this.ConditionBuy.Controls.Add(this.cbBuyBillNumber);
            this.ConditionBuy.Controls.Add(this.cbBuyID);
            this.ConditionBuy.Controls.Add(this.cbBuyDocNumber);
            this.ConditionBuy.Location = new System.Drawing.Point(4, 25);
            this.ConditionBuy.Name = "ConditionBuy";
            this.ConditionBuy.Size = new System.Drawing.Size(802, 103);
            this.ConditionBuy.TabIndex = 5;
            this.ConditionBuy.Text = "Buy (ซื้อ)";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(5, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(507, 42);
            this.label1.TabIndex = 6;
            this.label1.Text = "การค้นหาโดยการระบุข้อมูลการซื้อ จะสามารถค้นได้เฉพาะรายการขายสินค้า ที่มาจากการซื้อสิ" +
    "นค้าในสาขาเดียวกันเท่านั้น";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBuyDocNumber
            // 
            this.tbBuyDocNumber.Enabled = false;
            this.tbBuyDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyDocNumber.ForeColor = System.Drawing.Color.Green;
            this.tbBuyDocNumber.Location = new System.Drawing.Point(84, 25);
            this.tbBuyDocNumber.MaxLength = 9;
            this.tbBuyDocNumber.Name = "tbBuyDocNumber";
            this.tbBuyDocNumber.Size = new System.Drawing.Size(196, 22);
            this.tbBuyDocNumber.TabIndex = 3;
            this.tbBuyDocNumber.Text = "0";
            this.tbBuyDocNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBuyDocNumber.Enter += new System.EventHandler(this.tbBuyDocNumber_Enter);
            this.tbBuyDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyDocNumber_KeyPress);
            this.tbBuyDocNumber.Leave += new System.EventHandler(this.tbBuyDocNumber_Leave);
            // 
            // tbBuyBillNumber
            // 
            this.tbBuyBillNumber.Enabled = false;
            this.tbBuyBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbBuyBillNumber.Location = new System.Drawing.Point(283, 25);
            this.tbBuyBillNumber.MaxLength = 19;
            this.tbBuyBillNumber.Name = "tbBuyBillNumber";
            this.tbBuyBillNumber.Size = new System.Drawing.Size(229, 22);
            this.tbBuyBillNumber.TabIndex = 5;
            this.tbBuyBillNumber.Enter += new System.EventHandler(this.tbBuyBillNumber_Enter);
            this.tbBuyBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyBillNumber_KeyPress);
            // 
            // tbBuyID
            // 
            this.tbBuyID.Enabled = false;
            this.tbBuyID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyID.ForeColor = System.Drawing.Color.Green;
            this.tbBuyID.Location = new System.Drawing.Point(5, 25);
            this.tbBuyID.MaxLength = 9;
            this.tbBuyID.Name = "tbBuyID";
            this.tbBuyID.Size = new System.Drawing.Size(76, 22);
            this.tbBuyID.TabIndex = 1;
            this.tbBuyID.Text = "0";
            this.tbBuyID.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbBuyID.Enter += new System.EventHandler(this.tbBuyID_Enter);
            this.tbBuyID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyID_KeyPress);
            this.tbBuyID.Leave += new System.EventHandler(this.tbBuyID_Leave);
            // 
            // cbBuyBillNumber
            // 
            this.cbBuyBillNumber.AutoSize = true;
            this.cbBuyBillNumber.Location = new System.Drawing.Point(283, 6);
            this.cbBuyBillNumber.Name = "cbBuyBillNumber";
            this.cbBuyBillNumber.Size = new System.Drawing.Size(216, 20);
            this.cbBuyBillNumber.TabIndex = 4;
            this.cbBuyBillNumber.Text = "Buy In&voice No. (เลขที่ใบกำกับใบซื้อ)";
            this.cbBuyBillNumber.UseVisualStyleBackColor = true;
            this.cbBuyBillNumber.CheckedChanged += new System.EventHandler(this.cbBuyBillNumber_CheckedChanged);
            this.cbBuyBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBuyBillNumber_KeyPress);
            // 
            // cbBuyID
            // 
            this.cbBuyID.AutoSize = true;
            this.cbBuyID.Location = new System.Drawing.Point(5, 6);
            this.cbBuyID.Name = "cbBuyID";
            this.cbBuyID.Size = new System.Drawing.Size(66, 20);
            this.cbBuyID.TabIndex = 0;
            this.cbBuyID.Text = "Buy &ID";
            this.cbBuyID.UseVisualStyleBackColor = true;
            this.cbBuyID.CheckedChanged += new System.EventHandler(this.cbBuyID_CheckedChanged);
            this.cbBuyID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBuyID_KeyPress);
            // 
            // cbBuyDocNumber
            // 
            this.cbBuyDocNumber.AutoSize = true;
            this.cbBuyDocNumber.Location = new System.Drawing.Point(84, 6);
            this.cbBuyDocNumber.Name = "cbBuyDocNumber";
            this.cbBuyDocNumber.Size = new System.Drawing.Size(180, 20);
            this.cbBuyDocNumber.TabIndex = 2;
            this.cbBuyDocNumber.Text = "Buy Doc No&.(เลขที่เอกสารซื้อ)";
            this.cbBuyDocNumber.UseVisualStyleBackColor = true;
            this.cbBuyDocNumber.CheckedChanged += new System.EventHandler(this.cbBuyDocNumber_CheckedChanged);
            this.cbBuyDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBuyDocNumber_KeyPress);
            // 
            // fSellItemDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Pink;
            this.ClientSize = new System.Drawing.Size(1016, 516);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.cbDateType);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbExpandGroup);
            this.Controls.Add(this.lbTotalDetail);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtGSellItem);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.lbNumberItems);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "fSellItemDetail";
            this.ShowInTaskbar = false;
            this.Text = "Sell Item View ( รายการขาย แยกตามสินค้า )";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fSellItemDetail_Load);
            this.Shown += new System.EventHandler(this.fSellItemDetail_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSellItem)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ConditionProduct.ResumeLayout(false);
            this.ConditionProduct.PerformLayout();
            this.ConditionSell.ResumeLayout(false);
            this.ConditionSell.PerformLayout();
            this.ConditionCustomer.ResumeLayout(false);
            this.ConditionCustomer.PerformLayout();
            this.ConditionBranch.ResumeLayout(false);
            this.ConditionBranch.PerformLayout();
            this.ConditionBuy.ResumeLayout(false);
            this.ConditionBuy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
