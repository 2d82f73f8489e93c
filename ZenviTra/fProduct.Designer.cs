namespace ZenviTra
{
    partial class fProduct
    {

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMainSupplier = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lbLimitSearch = new System.Windows.Forms.Label();
            this.cbLimitSearch = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.lbProductColor = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.lbProductSize = new System.Windows.Forms.Label();
            this.cbProductSize = new System.Windows.Forms.ComboBox();
            this.cbShowLastBuyPrice = new System.Windows.Forms.CheckBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.lbJoinBarcode = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.dtGJoinBarcode = new Janus.Windows.GridEX.GridEX();
            this.btAddJoinBarcode = new System.Windows.Forms.Button();
            this.btDeleteJoinBarcode = new System.Windows.Forms.Button();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtGUnit = new Janus.Windows.GridEX.GridEX();
            this.btAddUnit = new System.Windows.Forms.Button();
            this.btEditUnit = new System.Windows.Forms.Button();
            this.btDeleteUnit = new System.Windows.Forms.Button();
            this.btDefault = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btEditPrice = new System.Windows.Forms.Button();
            this.btClone = new System.Windows.Forms.Button();
            this.btRawMaterial = new System.Windows.Forms.Button();
            this.btAddFromExcelFile = new System.Windows.Forms.Button();
            this.btEditFromExcelFile = new System.Windows.Forms.Button();
            this.btUploadPictures = new System.Windows.Forms.Button();
            this.btUploadPictureToWebsite = new System.Windows.Forms.Button();
            this.btGroupPrice = new System.Windows.Forms.Button();
            this.btProductVolume = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGJoinBarcode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGUnit)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 22);
            this.label1.TabIndex = 0;
            this.label1.Text = "ชื่อสินค้า";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.Location = new System.Drawing.Point(90, 6);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 22);
            this.tbName.TabIndex = 1;
            this.tbName.Text = "";
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(296, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 22);
            this.label8.TabIndex = 2;
            this.label8.Text = "รหัสสินค้า";
            // 
            // tbProductCode
            // 
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.Location = new System.Drawing.Point(378, 6);
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(130, 22);
            this.tbProductCode.TabIndex = 3;
            this.tbProductCode.Text = "";
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(514, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "Barcode";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.Location = new System.Drawing.Point(586, 6);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(130, 22);
            this.tbBarcode.TabIndex = 5;
            this.tbBarcode.Text = "";
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(722, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 22);
            this.label9.TabIndex = 6;
            this.label9.Text = "หมายเหตุ";
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Location = new System.Drawing.Point(794, 6);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(130, 22);
            this.tbComment.TabIndex = 7;
            this.tbComment.Text = "";
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(8, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 22);
            this.label11.TabIndex = 8;
            this.label11.Text = "ผู้จำหน่ายหลัก";
            // 
            // tbMainSupplier
            // 
            this.tbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMainSupplier.Location = new System.Drawing.Point(90, 34);
            this.tbMainSupplier.Name = "tbMainSupplier";
            this.tbMainSupplier.Size = new System.Drawing.Size(200, 22);
            this.tbMainSupplier.TabIndex = 9;
            this.tbMainSupplier.Text = "";
            this.tbMainSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMainSupplier_KeyPress);
            this.tbMainSupplier.Enter += new System.EventHandler(this.tbMainSupplier_Enter);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(296, 36);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(80, 22);
            this.label12.TabIndex = 10;
            this.label12.Text = "ที่เก็บ";
            // 
            // tbLocation
            // 
            this.tbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLocation.Location = new System.Drawing.Point(378, 34);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(130, 22);
            this.tbLocation.TabIndex = 11;
            this.tbLocation.Text = "";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(514, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 22);
            this.label5.TabIndex = 12;
            this.label5.Text = "สถานะ";
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(586, 34);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(130, 24);
            this.cbStatus.TabIndex = 13;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbLimitSearch
            // 
            this.lbLimitSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLimitSearch.Location = new System.Drawing.Point(722, 36);
            this.lbLimitSearch.Name = "lbLimitSearch";
            this.lbLimitSearch.Size = new System.Drawing.Size(70, 22);
            this.lbLimitSearch.TabIndex = 14;
            this.lbLimitSearch.Text = "จำนวน";
            // 
            // cbLimitSearch
            // 
            this.cbLimitSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLimitSearch.Location = new System.Drawing.Point(794, 34);
            this.cbLimitSearch.Name = "cbLimitSearch";
            this.cbLimitSearch.Size = new System.Drawing.Size(130, 24);
            this.cbLimitSearch.TabIndex = 15;
            this.cbLimitSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLimitSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLimitSearch_KeyPress);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(8, 64);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 22);
            this.label7.TabIndex = 16;
            this.label7.Text = "หมวดสินค้า";
            // 
            // cbCategory
            // 
            this.cbCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCategory.Location = new System.Drawing.Point(90, 62);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(200, 24);
            this.cbCategory.TabIndex = 17;
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(296, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 22);
            this.label6.TabIndex = 18;
            this.label6.Text = "กลุ่มสินค้า";
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.Location = new System.Drawing.Point(378, 62);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(130, 24);
            this.cbProductGroup.TabIndex = 19;
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(514, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 22);
            this.label10.TabIndex = 20;
            this.label10.Text = "ยี่ห้อ";
            // 
            // cbBrand
            // 
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.Location = new System.Drawing.Point(586, 62);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(130, 24);
            this.cbBrand.TabIndex = 21;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // lbProductColor
            // 
            this.lbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColor.Location = new System.Drawing.Point(722, 64);
            this.lbProductColor.Name = "lbProductColor";
            this.lbProductColor.Size = new System.Drawing.Size(70, 22);
            this.lbProductColor.TabIndex = 22;
            this.lbProductColor.Text = "สี";
            // 
            // cbProductColor
            // 
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.Location = new System.Drawing.Point(794, 62);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(130, 24);
            this.cbProductColor.TabIndex = 23;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductSize
            // 
            this.lbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSize.Location = new System.Drawing.Point(8, 92);
            this.lbProductSize.Name = "lbProductSize";
            this.lbProductSize.Size = new System.Drawing.Size(80, 22);
            this.lbProductSize.TabIndex = 24;
            this.lbProductSize.Text = "ขนาด";
            // 
            // cbProductSize
            // 
            this.cbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductSize.Location = new System.Drawing.Point(90, 90);
            this.cbProductSize.Name = "cbProductSize";
            this.cbProductSize.Size = new System.Drawing.Size(200, 24);
            this.cbProductSize.TabIndex = 25;
            this.cbProductSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbShowLastBuyPrice
            // 
            this.cbShowLastBuyPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowLastBuyPrice.Location = new System.Drawing.Point(296, 90);
            this.cbShowLastBuyPrice.Name = "cbShowLastBuyPrice";
            this.cbShowLastBuyPrice.Size = new System.Drawing.Size(250, 24);
            this.cbShowLastBuyPrice.TabIndex = 26;
            this.cbShowLastBuyPrice.Text = "แสดงราคาซื้อล่าสุด";
            this.cbShowLastBuyPrice.CheckedChanged += new System.EventHandler(this.cbShowLastBuyPrice_CheckedChanged);
            this.cbShowLastBuyPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowLastBuyPrice_KeyPress);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btSearch.Location = new System.Drawing.Point(876, 88);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(114, 30);
            this.btSearch.TabIndex = 27;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(8, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 22);
            this.label4.TabIndex = 28;
            this.label4.Text = "Product (สินค้า)";
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(470, 124);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 22);
            this.lbNumberItems.TabIndex = 29;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(320, 124);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(140, 18);
            this.pbPercent.TabIndex = 30;
            this.pbPercent.Visible = false;
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctCopy, this.ctCopyCell, this.ctSelectAllRows, this.cbResetLayoutToDefault });
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctCopyCell
            // 
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Text = "Copy Cell";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // cbResetLayoutToDefault
            // 
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Text = "Reset Layout To Default";
            this.cbResetLayoutToDefault.Click += new System.EventHandler(this.cbResetLayoutToDefault_Click);
            // 
            // dtGProduct
            // 
            this.dtGProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Location = new System.Drawing.Point(8, 148);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.Size = new System.Drawing.Size(612, 330);
            this.dtGProduct.TabIndex = 31;
            this.dtGProduct.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dtGProduct_KeyPress);
            this.dtGProduct.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGProduct_ColumnMoved);
            this.dtGProduct.SortKeysChanged += new System.EventHandler(this.dtGProduct_SortKeysChanged);
            // 
            // lbJoinBarcode
            // 
            this.lbJoinBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbJoinBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbJoinBarcode.Location = new System.Drawing.Point(630, 124);
            this.lbJoinBarcode.Name = "lbJoinBarcode";
            this.lbJoinBarcode.Size = new System.Drawing.Size(200, 22);
            this.lbJoinBarcode.TabIndex = 32;
            this.lbJoinBarcode.Text = "Join Barcode (บาร์โค้ดร่วม)";
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Location = new System.Drawing.Point(840, 124);
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 22);
            this.lbNumberItems3.TabIndex = 33;
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGJoinBarcode
            // 
            this.dtGJoinBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGJoinBarcode.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGJoinBarcode.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGJoinBarcode.GroupByBoxVisible = false;
            this.dtGJoinBarcode.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGJoinBarcode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGJoinBarcode.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGJoinBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGJoinBarcode.Location = new System.Drawing.Point(630, 148);
            this.dtGJoinBarcode.Name = "dtGJoinBarcode";
            this.dtGJoinBarcode.Size = new System.Drawing.Size(360, 290);
            this.dtGJoinBarcode.TabIndex = 34;
            // 
            // btAddJoinBarcode
            // 
            this.btAddJoinBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddJoinBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddJoinBarcode.BackColor = System.Drawing.Color.Yellow;
            this.btAddJoinBarcode.Location = new System.Drawing.Point(630, 444);
            this.btAddJoinBarcode.Name = "btAddJoinBarcode";
            this.btAddJoinBarcode.Size = new System.Drawing.Size(176, 30);
            this.btAddJoinBarcode.TabIndex = 35;
            this.btAddJoinBarcode.Text = "Add Join Barcode";
            this.btAddJoinBarcode.UseVisualStyleBackColor = false;
            this.btAddJoinBarcode.Click += new System.EventHandler(this.btAddJoinBarcode_Click);
            // 
            // btDeleteJoinBarcode
            // 
            this.btDeleteJoinBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteJoinBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteJoinBarcode.BackColor = System.Drawing.Color.Salmon;
            this.btDeleteJoinBarcode.Location = new System.Drawing.Point(814, 444);
            this.btDeleteJoinBarcode.Name = "btDeleteJoinBarcode";
            this.btDeleteJoinBarcode.Size = new System.Drawing.Size(176, 30);
            this.btDeleteJoinBarcode.TabIndex = 36;
            this.btDeleteJoinBarcode.Text = "Delete Join Barcode";
            this.btDeleteJoinBarcode.UseVisualStyleBackColor = false;
            this.btDeleteJoinBarcode.Click += new System.EventHandler(this.btDeleteJoinBarcode_Click);
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbPicture.Location = new System.Drawing.Point(8, 486);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(150, 130);
            this.pbPicture.TabIndex = 37;
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(166, 486);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(450, 22);
            this.lbProductName.TabIndex = 38;
            this.lbProductName.Text = "";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(620, 486);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 22);
            this.label2.TabIndex = 39;
            this.label2.Text = "หน่วย";
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Location = new System.Drawing.Point(840, 486);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 22);
            this.lbNumberItems2.TabIndex = 40;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGUnit
            // 
            this.dtGUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGUnit.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGUnit.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGUnit.GroupByBoxVisible = false;
            this.dtGUnit.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGUnit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGUnit.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGUnit.Location = new System.Drawing.Point(166, 510);
            this.dtGUnit.Name = "dtGUnit";
            this.dtGUnit.Size = new System.Drawing.Size(690, 106);
            this.dtGUnit.TabIndex = 41;
            this.dtGUnit.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGUnit_FormattingRow);
            this.dtGUnit.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGUnit_RowDoubleClick);
            // 
            // btAddUnit
            // 
            this.btAddUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAddUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddUnit.BackColor = System.Drawing.Color.Yellow;
            this.btAddUnit.Location = new System.Drawing.Point(862, 510);
            this.btAddUnit.Name = "btAddUnit";
            this.btAddUnit.Size = new System.Drawing.Size(128, 24);
            this.btAddUnit.TabIndex = 42;
            this.btAddUnit.Text = "Add Unit";
            this.btAddUnit.UseVisualStyleBackColor = false;
            this.btAddUnit.Click += new System.EventHandler(this.btAddUnit_Click);
            // 
            // btEditUnit
            // 
            this.btEditUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEditUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditUnit.BackColor = System.Drawing.Color.Yellow;
            this.btEditUnit.Location = new System.Drawing.Point(862, 537);
            this.btEditUnit.Name = "btEditUnit";
            this.btEditUnit.Size = new System.Drawing.Size(128, 24);
            this.btEditUnit.TabIndex = 43;
            this.btEditUnit.Text = "Edit Unit";
            this.btEditUnit.UseVisualStyleBackColor = false;
            this.btEditUnit.Click += new System.EventHandler(this.btEditUnit_Click);
            // 
            // btDeleteUnit
            // 
            this.btDeleteUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDeleteUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteUnit.BackColor = System.Drawing.Color.Salmon;
            this.btDeleteUnit.Location = new System.Drawing.Point(862, 564);
            this.btDeleteUnit.Name = "btDeleteUnit";
            this.btDeleteUnit.Size = new System.Drawing.Size(128, 24);
            this.btDeleteUnit.TabIndex = 44;
            this.btDeleteUnit.Text = "Delete Unit";
            this.btDeleteUnit.UseVisualStyleBackColor = false;
            this.btDeleteUnit.Click += new System.EventHandler(this.btDeleteUnit_Click);
            // 
            // btDefault
            // 
            this.btDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDefault.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btDefault.Location = new System.Drawing.Point(862, 591);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(128, 24);
            this.btDefault.TabIndex = 45;
            this.btDefault.Text = "Default Unit";
            this.btDefault.UseVisualStyleBackColor = false;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.Yellow;
            this.btAdd.Location = new System.Drawing.Point(8, 624);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(90, 30);
            this.btAdd.TabIndex = 46;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.BackColor = System.Drawing.Color.Yellow;
            this.btEdit.Location = new System.Drawing.Point(102, 624);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(90, 30);
            this.btEdit.TabIndex = 47;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.BackColor = System.Drawing.Color.Salmon;
            this.btDelete.Location = new System.Drawing.Point(196, 624);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(90, 30);
            this.btDelete.TabIndex = 48;
            this.btDelete.Text = "&Delete (ยกเลิก)";
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btEditPrice
            // 
            this.btEditPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditPrice.BackColor = System.Drawing.Color.Yellow;
            this.btEditPrice.Location = new System.Drawing.Point(290, 624);
            this.btEditPrice.Name = "btEditPrice";
            this.btEditPrice.Size = new System.Drawing.Size(100, 30);
            this.btEditPrice.TabIndex = 49;
            this.btEditPrice.Text = "Edit Price";
            this.btEditPrice.UseVisualStyleBackColor = false;
            this.btEditPrice.Click += new System.EventHandler(this.btEditPrice_Click);
            // 
            // btClone
            // 
            this.btClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btClone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClone.BackColor = System.Drawing.Color.Yellow;
            this.btClone.Location = new System.Drawing.Point(394, 624);
            this.btClone.Name = "btClone";
            this.btClone.Size = new System.Drawing.Size(90, 30);
            this.btClone.TabIndex = 50;
            this.btClone.Text = "Clone";
            this.btClone.UseVisualStyleBackColor = false;
            this.btClone.Click += new System.EventHandler(this.btClone_Click);
            // 
            // btRawMaterial
            // 
            this.btRawMaterial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btRawMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRawMaterial.BackColor = System.Drawing.Color.Yellow;
            this.btRawMaterial.Location = new System.Drawing.Point(488, 624);
            this.btRawMaterial.Name = "btRawMaterial";
            this.btRawMaterial.Size = new System.Drawing.Size(110, 30);
            this.btRawMaterial.TabIndex = 51;
            this.btRawMaterial.Text = "Raw Material";
            this.btRawMaterial.UseVisualStyleBackColor = false;
            this.btRawMaterial.Visible = false;
            this.btRawMaterial.Click += new System.EventHandler(this.btRawMaterial_Click);
            // 
            // btAddFromExcelFile
            // 
            this.btAddFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAddFromExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddFromExcelFile.BackColor = System.Drawing.Color.LightGreen;
            this.btAddFromExcelFile.Location = new System.Drawing.Point(8, 660);
            this.btAddFromExcelFile.Name = "btAddFromExcelFile";
            this.btAddFromExcelFile.Size = new System.Drawing.Size(140, 30);
            this.btAddFromExcelFile.TabIndex = 52;
            this.btAddFromExcelFile.Text = "Add From Excel";
            this.btAddFromExcelFile.UseVisualStyleBackColor = false;
            this.btAddFromExcelFile.Click += new System.EventHandler(this.btAddFromExcelFile_Click);
            // 
            // btEditFromExcelFile
            // 
            this.btEditFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEditFromExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditFromExcelFile.BackColor = System.Drawing.Color.LightGreen;
            this.btEditFromExcelFile.Location = new System.Drawing.Point(152, 660);
            this.btEditFromExcelFile.Name = "btEditFromExcelFile";
            this.btEditFromExcelFile.Size = new System.Drawing.Size(140, 30);
            this.btEditFromExcelFile.TabIndex = 53;
            this.btEditFromExcelFile.Text = "Edit From Excel";
            this.btEditFromExcelFile.UseVisualStyleBackColor = false;
            this.btEditFromExcelFile.Click += new System.EventHandler(this.btEditFromExcelFile_Click);
            // 
            // btUploadPictures
            // 
            this.btUploadPictures.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUploadPictures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUploadPictures.BackColor = System.Drawing.Color.LightGreen;
            this.btUploadPictures.Location = new System.Drawing.Point(296, 660);
            this.btUploadPictures.Name = "btUploadPictures";
            this.btUploadPictures.Size = new System.Drawing.Size(120, 30);
            this.btUploadPictures.TabIndex = 54;
            this.btUploadPictures.Text = "Upload Pictures";
            this.btUploadPictures.UseVisualStyleBackColor = false;
            // 
            // btUploadPictureToWebsite
            // 
            this.btUploadPictureToWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btUploadPictureToWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUploadPictureToWebsite.BackColor = System.Drawing.Color.LightGreen;
            this.btUploadPictureToWebsite.Location = new System.Drawing.Point(420, 660);
            this.btUploadPictureToWebsite.Name = "btUploadPictureToWebsite";
            this.btUploadPictureToWebsite.Size = new System.Drawing.Size(150, 30);
            this.btUploadPictureToWebsite.TabIndex = 55;
            this.btUploadPictureToWebsite.Text = "Upload To Website";
            this.btUploadPictureToWebsite.UseVisualStyleBackColor = false;
            this.btUploadPictureToWebsite.Click += new System.EventHandler(this.btUploadPictureToWebsite_Click);
            // 
            // btGroupPrice
            // 
            this.btGroupPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btGroupPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btGroupPrice.BackColor = System.Drawing.Color.LightGreen;
            this.btGroupPrice.Location = new System.Drawing.Point(574, 660);
            this.btGroupPrice.Name = "btGroupPrice";
            this.btGroupPrice.Size = new System.Drawing.Size(110, 30);
            this.btGroupPrice.TabIndex = 56;
            this.btGroupPrice.Text = "Group Price";
            this.btGroupPrice.UseVisualStyleBackColor = false;
            this.btGroupPrice.Click += new System.EventHandler(this.btGroupPrice_Click);
            // 
            // btProductVolume
            // 
            this.btProductVolume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProductVolume.BackColor = System.Drawing.Color.LightGreen;
            this.btProductVolume.Location = new System.Drawing.Point(688, 660);
            this.btProductVolume.Name = "btProductVolume";
            this.btProductVolume.Size = new System.Drawing.Size(120, 30);
            this.btProductVolume.TabIndex = 57;
            this.btProductVolume.Text = "Product Volume";
            this.btProductVolume.UseVisualStyleBackColor = false;
            this.btProductVolume.Click += new System.EventHandler(this.btProductVolume_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btPrint.Location = new System.Drawing.Point(700, 624);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(90, 30);
            this.btPrint.TabIndex = 58;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(794, 624);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 30);
            this.btOK.TabIndex = 59;
            this.btOK.Text = "&OK";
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
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.Location = new System.Drawing.Point(888, 624);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 30);
            this.btCancel.TabIndex = 60;
            this.btCancel.Text = "&Close";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Location = new System.Drawing.Point(0, 0);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(10, 20);
            this.tbCopy.TabIndex = 61;
            this.tbCopy.Text = "";
            this.tbCopy.Visible = false;
            // 
            // fProduct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbProductCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbBarcode);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbMainSupplier);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbLimitSearch);
            this.Controls.Add(this.cbLimitSearch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbProductGroup);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.lbProductColor);
            this.Controls.Add(this.cbProductColor);
            this.Controls.Add(this.lbProductSize);
            this.Controls.Add(this.cbProductSize);
            this.Controls.Add(this.cbShowLastBuyPrice);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbJoinBarcode);
            this.Controls.Add(this.lbNumberItems3);
            this.Controls.Add(this.dtGJoinBarcode);
            this.Controls.Add(this.btAddJoinBarcode);
            this.Controls.Add(this.btDeleteJoinBarcode);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGUnit);
            this.Controls.Add(this.btAddUnit);
            this.Controls.Add(this.btEditUnit);
            this.Controls.Add(this.btDeleteUnit);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btEditPrice);
            this.Controls.Add(this.btClone);
            this.Controls.Add(this.btRawMaterial);
            this.Controls.Add(this.btAddFromExcelFile);
            this.Controls.Add(this.btEditFromExcelFile);
            this.Controls.Add(this.btUploadPictures);
            this.Controls.Add(this.btUploadPictureToWebsite);
            this.Controls.Add(this.btGroupPrice);
            this.Controls.Add(this.btProductVolume);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbCopy);
            this.Name = "fProduct";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product (สินค้า)";
            this.Load += new System.EventHandler(this.fProduct_Load);
            this.Shown += new System.EventHandler(this.fProduct_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGJoinBarcode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGUnit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
