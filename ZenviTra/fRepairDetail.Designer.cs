using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fRepairDetail : Form
    {
        #region vbp-generated-new
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tbCopy = new TextBox();
            this.lbNumberItems = new Label();
            this.label8 = new Label();
            this.dtG01 = new global::Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label4 = new Label();
            this.tbRepairID = new TextBox();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label10 = new Label();
            this.tbCustomerName = new TextBox();
            this.label2 = new Label();
            this.lbRepairStatus = new Label();
            this.cbRepairStatus = new System.Windows.Forms.ComboBox();
            this.tbSupplierName = new TextBox();
            this.label3 = new Label();
            this.tbSerialNumber = new TextBox();
            this.lbSerialNumber = new Label();
            this.tbProductName = new TextBox();
            this.label6 = new Label();
            this.btSendToSupplier = new Button();
            this.btReceiveFromSupplier = new Button();
            this.btReturn = new Button();
            this.tbCustomerMobile = new TextBox();
            this.lbCustomerMobile = new Label();
            this.tbCustomerTel = new TextBox();
            this.lbCustomerTel = new Label();
            this.tbReturnSerialNumber = new TextBox();
            this.lbReturnSerialNumber = new Label();
            this.dpEndDate = new DateTimePicker();
            this.lbEndDate = new Label();
            this.dpStartDate = new DateTimePicker();
            this.lbStartDate = new Label();
            this.label7 = new Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lbSumDetail = new Label();
            this.tbComment = new TextBox();
            this.label5 = new Label();
            this.btSwapFromStock = new Button();
            this.btPrintBarcodeSN = new Button();
            this.btPrintReceiveList = new Button();
            this.btPrintPackingList = new Button();
            this.btCustomerReturnPrint = new Button();
            this.btAdd = new Button();
            this.btCancelRepair = new Button();
            this.btSupplierPrint = new Button();
            this.btEdit = new Button();
            this.btCancel = new Button();
            this.btCustomerPrint = new Button();
            this.btSearch = new Button();
            this.lbBillNumber = new Label();
            this.tbBillNumber = new TextBox();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label9 = new Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.label11 = new Label();
            this.tbModel = new TextBox();
            this.label12 = new Label();
            this.lbGroupBillNumber = new Label();
            this.tbGroupBillNumber = new TextBox();
            this.btSetGroupBill = new Button();
            this.ctCopyCell = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new global::System.Drawing.Point(966, 7);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new global::System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 60;
            this.tbCopy.Visible = false;
            //
            // lbNumberItems
            //
            this.lbNumberItems.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            this.lbNumberItems.BackColor = global::System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new global::System.Drawing.Point(899, 180);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new global::System.Drawing.Size(102, 24);
            this.lbNumberItems.TabIndex = 41;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = global::System.Drawing.ContentAlignment.BottomRight;
            //
            // label8
            //
            this.label8.BackColor = global::System.Drawing.Color.Transparent;
            this.label8.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label8.Location = new global::System.Drawing.Point(20, 181);
            this.label8.Name = "label8";
            this.label8.Size = new global::System.Drawing.Size(251, 23);
            this.label8.TabIndex = 42;
            this.label8.Text = "Repair De&tail (รายการของซ่อม)";
            this.label8.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // dtG01
            //
            this.dtG01.AllowEdit = global::Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = global::System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = global::System.Drawing.Color.White;
            this.dtG01.ColumnAutoSizeMode = global::Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = global::Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = global::System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = global::System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = global::System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = global::Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = global::System.Drawing.Color.White;
            this.dtG01.HideSelection = global::Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new global::System.Drawing.Point(20, 207);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = global::Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new global::System.Drawing.Size(984, 186);
            this.dtG01.TabIndex = 43;
            this.dtG01.VisualStyle = global::Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtG01.ColumnMoved += new ColumnActionEventHandler(this.dtG01_ColumnMoved);
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            this.dtG01.SortKeysChanged += new EventHandler(this.dtG01_SortKeysChanged);
            this.dtG01.SelectionChanged += new EventHandler(this.dtG01_SelectionChanged);
            //
            // ctMenuStrip
            //
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.ctCopy,
                this.ctCopyCell,
                this.ctSelectAllRows,
                this.ctResetLayoutToDefault});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(390, 114);

            // ctCopy
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(389, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);

            // ctSelectAllRows
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(389, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);

            // ctResetLayoutToDefault
            this.ctResetLayoutToDefault.Name = "ctResetLayoutToDefault";
            this.ctResetLayoutToDefault.Size = new System.Drawing.Size(389, 22);
            this.ctResetLayoutToDefault.Text = "Reset Layout to Default (จัดการตั้งค่า Column ให้เป็นค่าเริ่มต้น)";
            this.ctResetLayoutToDefault.Click += new System.EventHandler(this.ctResetLayoutToDefault_Click);
            //
            // label1
            //
            this.label1.BackColor = global::System.Drawing.Color.Transparent;
            this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label1.Location = new global::System.Drawing.Point(20, 96);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(241, 16);
            this.label1.TabIndex = 28;
            this.label1.Text = "Branc&h Name (ชื่อสาขา)";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // cbBranchName
            //
            this.cbBranchName.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = global::System.Drawing.Color.Brown;
            this.cbBranchName.Location = new global::System.Drawing.Point(20, 112);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new global::System.Drawing.Size(241, 24);
            this.cbBranchName.TabIndex = 29;
            this.cbBranchName.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            //
            // label4
            //
            this.label4.BackColor = global::System.Drawing.Color.Transparent;
            this.label4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label4.Location = new global::System.Drawing.Point(20, 3);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(54, 19);
            this.label4.TabIndex = 0;
            this.label4.Text = "&ID";
            this.label4.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbRepairID
            //
            this.tbRepairID.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRepairID.ForeColor = global::System.Drawing.Color.Green;
            this.tbRepairID.Location = new global::System.Drawing.Point(20, 25);
            this.tbRepairID.MaxLength = 9;
            this.tbRepairID.Name = "tbRepairID";
            this.tbRepairID.Size = new global::System.Drawing.Size(54, 22);
            this.tbRepairID.TabIndex = 1;
            this.tbRepairID.Text = "0";
            this.tbRepairID.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRepairID.Leave += new global::System.EventHandler(this.tbRepairID_Leave);
            this.tbRepairID.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbRepairID_KeyPress);
            this.tbRepairID.Enter += new global::System.EventHandler(this.tbRepairID_Enter);
            //
            // cbType
            //
            this.cbType.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbType.ForeColor = global::System.Drawing.Color.Brown;
            this.cbType.Location = new global::System.Drawing.Point(263, 112);
            this.cbType.Name = "cbType";
            this.cbType.Size = new global::System.Drawing.Size(246, 24);
            this.cbType.TabIndex = 31;
            this.cbType.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cbType_KeyPress);
            //
            // label10
            //
            this.label10.BackColor = global::System.Drawing.Color.Transparent;
            this.label10.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label10.Location = new global::System.Drawing.Point(263, 93);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(246, 19);
            this.label10.TabIndex = 30;
            this.label10.Text = "T&ype (สินค้าที่รับเคลมเป็นของ ลูกค้า / ของร้าน)";
            this.label10.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbCustomerName
            //
            this.tbCustomerName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerName.ForeColor = global::System.Drawing.Color.Blue;
            this.tbCustomerName.Location = new global::System.Drawing.Point(307, 25);
            this.tbCustomerName.MaxLength = 49;
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new global::System.Drawing.Size(130, 22);
            this.tbCustomerName.TabIndex = 7;
            this.tbCustomerName.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbCustomerName_KeyPress);
            this.tbCustomerName.Enter += new global::System.EventHandler(this.tbCustomerName_Enter);
            //
            // label2
            //
            this.label2.BackColor = global::System.Drawing.Color.Transparent;
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label2.Location = new global::System.Drawing.Point(307, 1);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(130, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Cust&omer Name";
            this.label2.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // lbRepairStatus
            //
            this.lbRepairStatus.BackColor = global::System.Drawing.Color.Transparent;
            this.lbRepairStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRepairStatus.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbRepairStatus.Location = new global::System.Drawing.Point(511, 96);
            this.lbRepairStatus.Name = "lbRepairStatus";
            this.lbRepairStatus.Size = new global::System.Drawing.Size(330, 15);
            this.lbRepairStatus.TabIndex = 32;
            this.lbRepairStatus.Text = "&Repair Status (สถานะการเคลมสินค้า)";
            this.lbRepairStatus.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // cbRepairStatus
            //
            this.cbRepairStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRepairStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbRepairStatus.ForeColor = global::System.Drawing.Color.Brown;
            this.cbRepairStatus.FormattingEnabled = true;
            this.cbRepairStatus.Location = new global::System.Drawing.Point(511, 112);
            this.cbRepairStatus.Name = "cbRepairStatus";
            this.cbRepairStatus.Size = new global::System.Drawing.Size(330, 24);
            this.cbRepairStatus.TabIndex = 33;
            this.cbRepairStatus.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cbRepairStatus_KeyPress);
            //
            // tbSupplierName
            //
            this.tbSupplierName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierName.ForeColor = global::System.Drawing.Color.Blue;
            this.tbSupplierName.Location = new global::System.Drawing.Point(626, 70);
            this.tbSupplierName.MaxLength = 49;
            this.tbSupplierName.Name = "tbSupplierName";
            this.tbSupplierName.Size = new global::System.Drawing.Size(168, 22);
            this.tbSupplierName.TabIndex = 25;
            this.tbSupplierName.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbSupplierName_KeyPress);
            this.tbSupplierName.Enter += new global::System.EventHandler(this.tbSupplierName_Enter);
            //
            // label3
            //
            this.label3.BackColor = global::System.Drawing.Color.Transparent;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label3.Location = new global::System.Drawing.Point(626, 46);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(168, 23);
            this.label3.TabIndex = 24;
            this.label3.Text = "S&upplier (ชื่อผู้จำหน่าย)";
            this.label3.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbSerialNumber
            //
            this.tbSerialNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSerialNumber.ForeColor = global::System.Drawing.Color.Blue;
            this.tbSerialNumber.Location = new global::System.Drawing.Point(307, 70);
            this.tbSerialNumber.MaxLength = 29;
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.Size = new global::System.Drawing.Size(150, 22);
            this.tbSerialNumber.TabIndex = 21;
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            this.tbSerialNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbSerialNumber_KeyPress);
            this.tbSerialNumber.Enter += new global::System.EventHandler(this.tbSerialNumber_Enter);
            //
            // lbSerialNumber
            //
            this.lbSerialNumber.BackColor = global::System.Drawing.Color.Transparent;
            this.lbSerialNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbSerialNumber.Location = new global::System.Drawing.Point(307, 46);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new global::System.Drawing.Size(150, 23);
            this.lbSerialNumber.TabIndex = 20;
            this.lbSerialNumber.Text = "S&N (Serial ที่รับเคลม)";
            this.lbSerialNumber.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbProductName
            //
            this.tbProductName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName.ForeColor = global::System.Drawing.Color.Blue;
            this.tbProductName.Location = new global::System.Drawing.Point(670, 25);
            this.tbProductName.MaxLength = 49;
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.Size = new global::System.Drawing.Size(124, 22);
            this.tbProductName.TabIndex = 13;
            this.tbProductName.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbProductName_KeyPress);
            this.tbProductName.Enter += new global::System.EventHandler(this.tbProductName_Enter);
            //
            // label6
            //
            this.label6.BackColor = global::System.Drawing.Color.Transparent;
            this.label6.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label6.Location = new global::System.Drawing.Point(670, 8);
            this.label6.Name = "label6";
            this.label6.Size = new global::System.Drawing.Size(124, 16);
            this.label6.TabIndex = 12;
            this.label6.Text = "&Product Name";
            this.label6.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // btSendToSupplier
            //
            this.btSendToSupplier.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btSendToSupplier.BackColor = global::System.Drawing.Color.Goldenrod;
            this.btSendToSupplier.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSendToSupplier.Location = new global::System.Drawing.Point(20, 427);
            this.btSendToSupplier.Name = "btSendToSupplier";
            this.btSendToSupplier.Size = new global::System.Drawing.Size(285, 32);
            this.btSendToSupplier.TabIndex = 50;
            this.btSendToSupplier.Text = "Send to Supplier (ส่งสินค้าให้ผู้จำหน่าย)";
            this.btSendToSupplier.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSendToSupplier.UseVisualStyleBackColor = false;
            this.btSendToSupplier.Click += new global::System.EventHandler(this.btSendToSupplier_Click);
            //
            // btReceiveFromSupplier
            //
            this.btReceiveFromSupplier.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btReceiveFromSupplier.BackColor = global::System.Drawing.Color.Orange;
            this.btReceiveFromSupplier.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReceiveFromSupplier.Location = new global::System.Drawing.Point(306, 427);
            this.btReceiveFromSupplier.Name = "btReceiveFromSupplier";
            this.btReceiveFromSupplier.Size = new global::System.Drawing.Size(345, 32);
            this.btReceiveFromSupplier.TabIndex = 52;
            this.btReceiveFromSupplier.Text = "Recei&ve from Supplier (รับสินค้าหรือรับเงินคืน จากผู้จำหน่าย)";
            this.btReceiveFromSupplier.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReceiveFromSupplier.UseVisualStyleBackColor = false;
            this.btReceiveFromSupplier.Click += new global::System.EventHandler(this.btReceiveFromSupplier_Click);
            //
            // btReturn
            //
            this.btReturn.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btReturn.BackColor = global::System.Drawing.Color.Yellow;
            this.btReturn.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReturn.Location = new global::System.Drawing.Point(652, 427);
            this.btReturn.Name = "btReturn";
            this.btReturn.Size = new global::System.Drawing.Size(310, 65);
            this.btReturn.TabIndex = 53;
            this.btReturn.Text = "Return to Customer (ส่งคืนให้ลูกค้า/ร้าน) [ Job Close ]";
            this.btReturn.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReturn.UseVisualStyleBackColor = false;
            this.btReturn.Click += new global::System.EventHandler(this.btReturn_Click);
            //
            // tbCustomerMobile
            //
            this.tbCustomerMobile.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerMobile.ForeColor = global::System.Drawing.Color.Blue;
            this.tbCustomerMobile.Location = new global::System.Drawing.Point(549, 25);
            this.tbCustomerMobile.MaxLength = 49;
            this.tbCustomerMobile.Name = "tbCustomerMobile";
            this.tbCustomerMobile.Size = new global::System.Drawing.Size(120, 22);
            this.tbCustomerMobile.TabIndex = 11;
            this.tbCustomerMobile.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbCustomerMobile_KeyPress);
            this.tbCustomerMobile.Enter += new global::System.EventHandler(this.tbCustomerMobile_Enter);
            //
            // lbCustomerMobile
            //
            this.lbCustomerMobile.BackColor = global::System.Drawing.Color.Transparent;
            this.lbCustomerMobile.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerMobile.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbCustomerMobile.Location = new global::System.Drawing.Point(549, 1);
            this.lbCustomerMobile.Name = "lbCustomerMobile";
            this.lbCustomerMobile.Size = new global::System.Drawing.Size(120, 23);
            this.lbCustomerMobile.TabIndex = 10;
            this.lbCustomerMobile.Text = "Custo&mer Mo&bile";
            this.lbCustomerMobile.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbCustomerTel
            //
            this.tbCustomerTel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerTel.ForeColor = global::System.Drawing.Color.Blue;
            this.tbCustomerTel.Location = new global::System.Drawing.Point(438, 25);
            this.tbCustomerTel.MaxLength = 49;
            this.tbCustomerTel.Name = "tbCustomerTel";
            this.tbCustomerTel.Size = new global::System.Drawing.Size(110, 22);
            this.tbCustomerTel.TabIndex = 9;
            this.tbCustomerTel.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbCustomerTel_KeyPress);
            this.tbCustomerTel.Enter += new global::System.EventHandler(this.tbCustomerTel_Enter);
            //
            // lbCustomerTel
            //
            this.lbCustomerTel.BackColor = global::System.Drawing.Color.Transparent;
            this.lbCustomerTel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerTel.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbCustomerTel.Location = new global::System.Drawing.Point(438, 1);
            this.lbCustomerTel.Name = "lbCustomerTel";
            this.lbCustomerTel.Size = new global::System.Drawing.Size(110, 23);
            this.lbCustomerTel.TabIndex = 8;
            this.lbCustomerTel.Text = "Custo&mer Tel";
            this.lbCustomerTel.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbReturnSerialNumber
            //
            this.tbReturnSerialNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbReturnSerialNumber.ForeColor = global::System.Drawing.Color.Blue;
            this.tbReturnSerialNumber.Location = new global::System.Drawing.Point(458, 70);
            this.tbReturnSerialNumber.MaxLength = 29;
            this.tbReturnSerialNumber.Name = "tbReturnSerialNumber";
            this.tbReturnSerialNumber.Size = new global::System.Drawing.Size(167, 22);
            this.tbReturnSerialNumber.TabIndex = 23;
            this.tbReturnSerialNumber.TextChanged += new System.EventHandler(this.tbReturnSerialNumber_TextChanged);
            this.tbReturnSerialNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbReturnSerialNumber_KeyPress);
            this.tbReturnSerialNumber.Enter += new global::System.EventHandler(this.tbReturnSerialNumber_Enter);
            //
            // lbReturnSerialNumber
            //
            this.lbReturnSerialNumber.BackColor = global::System.Drawing.Color.Transparent;
            this.lbReturnSerialNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbReturnSerialNumber.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbReturnSerialNumber.Location = new global::System.Drawing.Point(458, 46);
            this.lbReturnSerialNumber.Name = "lbReturnSerialNumber";
            this.lbReturnSerialNumber.Size = new global::System.Drawing.Size(167, 23);
            this.lbReturnSerialNumber.TabIndex = 22;
            this.lbReturnSerialNumber.Text = "Return S&N (Serial ที่ส่งคืน)";
            this.lbReturnSerialNumber.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // dpEndDate
            //
            this.dpEndDate.CalendarForeColor = global::System.Drawing.SystemColors.WindowText;
            this.dpEndDate.CustomFormat = "dd/MMMM/yyyy";
            this.dpEndDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndDate.Location = new global::System.Drawing.Point(263, 158);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.ShowCheckBox = true;
            this.dpEndDate.Size = new global::System.Drawing.Size(246, 22);
            this.dpEndDate.TabIndex = 39;
            this.dpEndDate.Value = new global::System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            //
            // lbEndDate
            //
            this.lbEndDate.BackColor = global::System.Drawing.Color.Transparent;
            this.lbEndDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbEndDate.Location = new global::System.Drawing.Point(263, 141);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new global::System.Drawing.Size(246, 16);
            this.lbEndDate.TabIndex = 38;
            this.lbEndDate.Text = "End Date (ถึงวันที่ ค้นจากวันที่รับซ่อม)";
            this.lbEndDate.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // dpStartDate
            //
            this.dpStartDate.CalendarForeColor = global::System.Drawing.SystemColors.WindowText;
            this.dpStartDate.CustomFormat = "dd/MMMM/yyyy";
            this.dpStartDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartDate.Location = new global::System.Drawing.Point(20, 158);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.ShowCheckBox = true;
            this.dpStartDate.Size = new global::System.Drawing.Size(241, 22);
            this.dpStartDate.TabIndex = 37;
            this.dpStartDate.Value = new global::System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            //
            // lbStartDate
            //
            this.lbStartDate.BackColor = global::System.Drawing.Color.Transparent;
            this.lbStartDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbStartDate.Location = new global::System.Drawing.Point(20, 141);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new global::System.Drawing.Size(241, 16);
            this.lbStartDate.TabIndex = 36;
            this.lbStartDate.Text = "Start &Date (ตั้งแต่วันที่ ค้นจากวันที่รับซ่อม)";
            this.lbStartDate.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // label7
            //
            this.label7.BackColor = global::System.Drawing.Color.Transparent;
            this.label7.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label7.Location = new global::System.Drawing.Point(844, 93);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(160, 18);
            this.label7.TabIndex = 34;
            this.label7.Text = "Status";
            this.label7.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // cbStatus
            //
            this.cbStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = global::System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "All Status",
            "ปกติ",
            "ยกเลิก"});
            this.cbStatus.Location = new global::System.Drawing.Point(844, 112);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new global::System.Drawing.Size(160, 24);
            this.cbStatus.TabIndex = 35;
            this.cbStatus.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            //
            // toolTip1
            //
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.BackColor = global::System.Drawing.Color.Yellow;
            this.toolTip1.ForeColor = global::System.Drawing.Color.Black;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.Tag = "";
            this.toolTip1.ToolTipIcon = global::System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Information";
            //
            // lbSumDetail
            //
            this.lbSumDetail.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.lbSumDetail.BackColor = global::System.Drawing.Color.Transparent;
            this.lbSumDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 11.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumDetail.ForeColor = global::System.Drawing.Color.Blue;
            this.lbSumDetail.Location = new global::System.Drawing.Point(300, 185);
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.Size = new global::System.Drawing.Size(569, 20);
            this.lbSumDetail.TabIndex = 40;
            this.lbSumDetail.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            //
            // tbComment
            //
            this.tbComment.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = global::System.Drawing.Color.Blue;
            this.tbComment.Location = new global::System.Drawing.Point(796, 70);
            this.tbComment.MaxLength = 99;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new global::System.Drawing.Size(208, 22);
            this.tbComment.TabIndex = 27;
            this.tbComment.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new global::System.EventHandler(this.tbComment_Enter);
            //
            // label5
            //
            this.label5.BackColor = global::System.Drawing.Color.Transparent;
            this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label5.Location = new global::System.Drawing.Point(796, 52);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(208, 17);
            this.label5.TabIndex = 26;
            this.label5.Text = "Comment (หมายเหตุ)";
            this.label5.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // btSwapFromStock
            //
            this.btSwapFromStock.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btSwapFromStock.BackColor = global::System.Drawing.Color.Goldenrod;
            this.btSwapFromStock.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSwapFromStock.Location = new global::System.Drawing.Point(20, 460);
            this.btSwapFromStock.Name = "btSwapFromStock";
            this.btSwapFromStock.Size = new global::System.Drawing.Size(631, 32);
            this.btSwapFromStock.TabIndex = 51;
            this.btSwapFromStock.Text = "S&wap from Stock (เปลี่ยนสินค้าจากคลัง หรือ คืนเงิน ให้ลูกค้า)";
            this.btSwapFromStock.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSwapFromStock.UseVisualStyleBackColor = false;
            this.btSwapFromStock.Click += new global::System.EventHandler(this.btSwapFromStock_Click);
            //
            // btPrintBarcodeSN
            //
            this.btPrintBarcodeSN.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btPrintBarcodeSN.BackColor = global::System.Drawing.Color.PaleGreen;
            this.btPrintBarcodeSN.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintBarcodeSN.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrintBarcodeSN.Location = new global::System.Drawing.Point(475, 394);
            this.btPrintBarcodeSN.Name = "btPrintBarcodeSN";
            this.btPrintBarcodeSN.Size = new global::System.Drawing.Size(176, 32);
            this.btPrintBarcodeSN.TabIndex = 47;
            this.btPrintBarcodeSN.Text = "Print Barcode Serial";
            this.btPrintBarcodeSN.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrintBarcodeSN.UseVisualStyleBackColor = false;
            this.btPrintBarcodeSN.Click += new global::System.EventHandler(this.btPrintBarcodeSN_Click);
            //
            // btPrintReceiveList
            //
            this.btPrintReceiveList.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btPrintReceiveList.BackColor = global::System.Drawing.Color.PaleTurquoise;
            this.btPrintReceiveList.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintReceiveList.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrintReceiveList.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrintReceiveList.Location = new global::System.Drawing.Point(20, 526);
            this.btPrintReceiveList.Name = "btPrintReceiveList";
            this.btPrintReceiveList.Size = new global::System.Drawing.Size(285, 32);
            this.btPrintReceiveList.TabIndex = 57;
            this.btPrintReceiveList.Text = "&7. Print Receive List For Customer";
            this.btPrintReceiveList.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrintReceiveList.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrintReceiveList.UseVisualStyleBackColor = false;
            this.btPrintReceiveList.Click += new global::System.EventHandler(this.btPrintReceiveList_Click);
            //
            // btPrintPackingList
            //
            this.btPrintPackingList.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btPrintPackingList.BackColor = global::System.Drawing.Color.PaleTurquoise;
            this.btPrintPackingList.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintPackingList.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrintPackingList.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrintPackingList.Location = new global::System.Drawing.Point(306, 526);
            this.btPrintPackingList.Name = "btPrintPackingList";
            this.btPrintPackingList.Size = new global::System.Drawing.Size(345, 32);
            this.btPrintPackingList.TabIndex = 58;
            this.btPrintPackingList.Text = "&8. Print Packing List For Supplier";
            this.btPrintPackingList.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btPrintPackingList.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrintPackingList.UseVisualStyleBackColor = false;
            this.btPrintPackingList.Click += new global::System.EventHandler(this.btPrintPackingList_Click);
            //
            // btCustomerReturnPrint
            //
            this.btCustomerReturnPrint.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btCustomerReturnPrint.BackColor = global::System.Drawing.Color.PaleTurquoise;
            this.btCustomerReturnPrint.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCustomerReturnPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btCustomerReturnPrint.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCustomerReturnPrint.Location = new global::System.Drawing.Point(652, 493);
            this.btCustomerReturnPrint.Name = "btCustomerReturnPrint";
            this.btCustomerReturnPrint.Size = new global::System.Drawing.Size(310, 32);
            this.btCustomerReturnPrint.TabIndex = 56;
            this.btCustomerReturnPrint.Text = "&6. Customer Return Print (พิมพ์ใบส่งคืนให้ลูกค้า)";
            this.btCustomerReturnPrint.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCustomerReturnPrint.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCustomerReturnPrint.UseVisualStyleBackColor = false;
            this.btCustomerReturnPrint.Click += new global::System.EventHandler(this.btCustomerReturnPrint_Click);
            //
            // btAdd
            //
            this.btAdd.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btAdd.BackColor = global::System.Drawing.Color.Thistle;
            this.btAdd.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.Add2small;
            this.btAdd.Location = new global::System.Drawing.Point(20, 394);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new global::System.Drawing.Size(148, 32);
            this.btAdd.TabIndex = 44;
            this.btAdd.Text = "&Add (เพิ่มรายการ)";
            this.btAdd.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btAdd.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new global::System.EventHandler(this.btAdd_Click);
            //
            // btCancelRepair
            //
            this.btCancelRepair.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btCancelRepair.BackColor = global::System.Drawing.Color.Thistle;
            this.btCancelRepair.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancelRepair.ForeColor = global::System.Drawing.Color.Black;
            this.btCancelRepair.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancelRepair.Location = new global::System.Drawing.Point(306, 394);
            this.btCancelRepair.Name = "btCancelRepair";
            this.btCancelRepair.Size = new global::System.Drawing.Size(168, 32);
            this.btCancelRepair.TabIndex = 46;
            this.btCancelRepair.Text = "Cance&l (ยกเลิกรายการ)";
            this.btCancelRepair.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancelRepair.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancelRepair.UseVisualStyleBackColor = false;
            this.btCancelRepair.Click += new global::System.EventHandler(this.btCancelRepair_Click);
            //
            // btSupplierPrint
            //
            this.btSupplierPrint.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btSupplierPrint.BackColor = global::System.Drawing.Color.PaleTurquoise;
            this.btSupplierPrint.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplierPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btSupplierPrint.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btSupplierPrint.Location = new global::System.Drawing.Point(306, 493);
            this.btSupplierPrint.Name = "btSupplierPrint";
            this.btSupplierPrint.Size = new global::System.Drawing.Size(345, 32);
            this.btSupplierPrint.TabIndex = 55;
            this.btSupplierPrint.Text = "&5. Supplier Print (พิมพ์ใบส่งสินค้าให้ผู้จำหน่าย)";
            this.btSupplierPrint.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btSupplierPrint.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSupplierPrint.UseVisualStyleBackColor = false;
            this.btSupplierPrint.Click += new global::System.EventHandler(this.btSupplierPrint_Click);
            //
            // btEdit
            //
            this.btEdit.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btEdit.BackColor = global::System.Drawing.Color.Thistle;
            this.btEdit.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new global::System.Drawing.Point(169, 394);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new global::System.Drawing.Size(136, 32);
            this.btEdit.TabIndex = 45;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btEdit.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new global::System.EventHandler(this.btEdit_Click);
            //
            // btCancel
            //
            this.btCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.BackColor = global::System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new global::System.Drawing.Point(902, 526);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new global::System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 59;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new global::System.EventHandler(this.btCancel_Click);
            //
            // btCustomerPrint
            //
            this.btCustomerPrint.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btCustomerPrint.BackColor = global::System.Drawing.Color.PaleTurquoise;
            this.btCustomerPrint.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCustomerPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btCustomerPrint.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCustomerPrint.Location = new global::System.Drawing.Point(20, 493);
            this.btCustomerPrint.Name = "btCustomerPrint";
            this.btCustomerPrint.Size = new global::System.Drawing.Size(285, 32);
            this.btCustomerPrint.TabIndex = 54;
            this.btCustomerPrint.Text = "&4. Customer Print (พิมพ์ใบรับสินค้าให้ลูกค้า)";
            this.btCustomerPrint.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.btCustomerPrint.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCustomerPrint.UseVisualStyleBackColor = false;
            this.btCustomerPrint.Click += new global::System.EventHandler(this.btCustomerPrint_Click);
            //
            // btSearch
            //
            this.btSearch.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btSearch.BackColor = global::System.Drawing.Color.Ivory;
            this.btSearch.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new global::System.Drawing.Point(858, 394);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new global::System.Drawing.Size(146, 32);
            this.btSearch.TabIndex = 49;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new global::System.EventHandler(this.btSearch_Click);
            //
            // lbBillNumber
            //
            this.lbBillNumber.BackColor = global::System.Drawing.Color.Transparent;
            this.lbBillNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillNumber.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbBillNumber.Location = new global::System.Drawing.Point(75, 5);
            this.lbBillNumber.Name = "lbBillNumber";
            this.lbBillNumber.Size = new global::System.Drawing.Size(105, 19);
            this.lbBillNumber.TabIndex = 2;
            this.lbBillNumber.Text = "&Bill Number";
            this.lbBillNumber.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbBillNumber
            //
            this.tbBillNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.ForeColor = global::System.Drawing.Color.Blue;
            this.tbBillNumber.Location = new global::System.Drawing.Point(75, 25);
            this.tbBillNumber.MaxLength = 20;
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new global::System.Drawing.Size(105, 22);
            this.tbBillNumber.TabIndex = 3;
            this.tbBillNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            this.tbBillNumber.Enter += new global::System.EventHandler(this.tbBillNumber_Enter);
            //
            // cbProductGroup
            //
            this.cbProductGroup.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.DropDownWidth = 104;
            this.cbProductGroup.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.ForeColor = global::System.Drawing.Color.Brown;
            this.cbProductGroup.Location = new global::System.Drawing.Point(796, 25);
            this.cbProductGroup.MaxDropDownItems = 10;
            this.cbProductGroup.MaxLength = 9;
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new global::System.Drawing.Size(208, 24);
            this.cbProductGroup.TabIndex = 15;
            this.cbProductGroup.SelectedIndexChanged += new global::System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            this.cbProductGroup.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            //
            // label9
            //
            this.label9.BackColor = global::System.Drawing.Color.Transparent;
            this.label9.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new global::System.Drawing.Point(796, 2);
            this.label9.Name = "label9";
            this.label9.Size = new global::System.Drawing.Size(208, 21);
            this.label9.TabIndex = 14;
            this.label9.Text = "Product &Group (กลุ่มสินค้า)";
            this.label9.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // cbBrand
            //
            this.cbBrand.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.DropDownWidth = 104;
            this.cbBrand.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.ForeColor = global::System.Drawing.Color.Brown;
            this.cbBrand.Location = new global::System.Drawing.Point(20, 70);
            this.cbBrand.MaxDropDownItems = 10;
            this.cbBrand.MaxLength = 9;
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new global::System.Drawing.Size(197, 24);
            this.cbBrand.TabIndex = 17;
            this.cbBrand.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            //
            // label11
            //
            this.label11.BackColor = global::System.Drawing.Color.Transparent;
            this.label11.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new global::System.Drawing.Point(20, 50);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(198, 18);
            this.label11.TabIndex = 16;
            this.label11.Text = "B&rand (ยี่ห้อสินค้า)";
            this.label11.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbModel
            //
            this.tbModel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbModel.ForeColor = global::System.Drawing.Color.Blue;
            this.tbModel.Location = new global::System.Drawing.Point(219, 70);
            this.tbModel.MaxLength = 49;
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new global::System.Drawing.Size(87, 22);
            this.tbModel.TabIndex = 19;
            this.tbModel.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbModel_KeyPress);
            this.tbModel.Enter += new global::System.EventHandler(this.tbModel_Enter);
            //
            // label12
            //
            this.label12.BackColor = global::System.Drawing.Color.Transparent;
            this.label12.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.label12.Location = new global::System.Drawing.Point(219, 50);
            this.label12.Name = "label12";
            this.label12.Size = new global::System.Drawing.Size(87, 19);
            this.label12.TabIndex = 18;
            this.label12.Text = "&Model (รุ่น)";
            this.label12.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // lbGroupBillNumber
            //
            this.lbGroupBillNumber.BackColor = global::System.Drawing.Color.Transparent;
            this.lbGroupBillNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGroupBillNumber.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lbGroupBillNumber.Location = new global::System.Drawing.Point(182, 5);
            this.lbGroupBillNumber.Name = "lbGroupBillNumber";
            this.lbGroupBillNumber.Size = new global::System.Drawing.Size(124, 19);
            this.lbGroupBillNumber.TabIndex = 4;
            this.lbGroupBillNumber.Text = "Gro&up Bill Number";
            this.lbGroupBillNumber.TextAlign = global::System.Drawing.ContentAlignment.BottomLeft;
            //
            // tbGroupBillNumber
            //
            this.tbGroupBillNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbGroupBillNumber.ForeColor = global::System.Drawing.Color.Blue;
            this.tbGroupBillNumber.Location = new global::System.Drawing.Point(182, 25);
            this.tbGroupBillNumber.MaxLength = 20;
            this.tbGroupBillNumber.Name = "tbGroupBillNumber";
            this.tbGroupBillNumber.Size = new global::System.Drawing.Size(124, 22);
            this.tbGroupBillNumber.TabIndex = 5;
            this.tbGroupBillNumber.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbGroupBillNumber_KeyPress);
            this.tbGroupBillNumber.Enter += new global::System.EventHandler(this.tbGroupBillNumber_Enter);
            //
            // btSetGroupBill
            //
            this.btSetGroupBill.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btSetGroupBill.BackColor = global::System.Drawing.Color.MistyRose;
            this.btSetGroupBill.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetGroupBill.Location = new global::System.Drawing.Point(652, 394);
            this.btSetGroupBill.Name = "btSetGroupBill";
            this.btSetGroupBill.Size = new global::System.Drawing.Size(142, 32);
            this.btSetGroupBill.TabIndex = 48;
            this.btSetGroupBill.Text = "Set Group Bill";
            this.btSetGroupBill.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSetGroupBill.UseVisualStyleBackColor = false;
            this.btSetGroupBill.Click += new global::System.EventHandler(this.btSetGroupBill_Click);
            //
            // ctCopyCell
            //
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Size = new System.Drawing.Size(389, 22);
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            //
            // fRepairDetail
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.Color.Wheat;
            this.ClientSize = new global::System.Drawing.Size(1016, 566);
            this.Controls.Add(this.btSetGroupBill);
            this.Controls.Add(this.lbGroupBillNumber);
            this.Controls.Add(this.tbGroupBillNumber);
            this.Controls.Add(this.tbModel);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbBillNumber);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.btPrintBarcodeSN);
            this.Controls.Add(this.btPrintReceiveList);
            this.Controls.Add(this.btSwapFromStock);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btPrintPackingList);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.btCustomerReturnPrint);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.tbCustomerMobile);
            this.Controls.Add(this.lbCustomerMobile);
            this.Controls.Add(this.tbProductName);
            this.Controls.Add(this.tbCustomerTel);
            this.Controls.Add(this.lbCustomerTel);
            this.Controls.Add(this.tbSupplierName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btSendToSupplier);
            this.Controls.Add(this.lbRepairStatus);
            this.Controls.Add(this.btReceiveFromSupplier);
            this.Controls.Add(this.tbCustomerName);
            this.Controls.Add(this.btCancelRepair);
            this.Controls.Add(this.btReturn);
            this.Controls.Add(this.cbRepairStatus);
            this.Controls.Add(this.btSupplierPrint);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbRepairID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btCustomerPrint);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.tbReturnSerialNumber);
            this.Controls.Add(this.lbReturnSerialNumber);
            this.Controls.Add(this.tbSerialNumber);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.label5);
            this.Name = "fRepairDetail";
            this.Text = "Repair Detail (รายการรับซ่อม-รับเคลมสินค้า)";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new global::System.EventHandler(this.fRepairDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
