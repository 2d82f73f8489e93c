namespace ZenviTra
{
    partial class fProductMultiEdit
    {

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbEditPrice = new System.Windows.Forms.CheckBox();
            this.cbEditMemberDiscount = new System.Windows.Forms.CheckBox();
            this.lbNotEditPrice = new System.Windows.Forms.Label();
            this.lbNotEditMemberDiscount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRoundingType = new System.Windows.Forms.ComboBox();
            this.cbEditPriceType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtGPrice = new Janus.Windows.GridEX.GridEX();
            this.dtGMemberDiscount = new Janus.Windows.GridEX.GridEX();
            this.lbMoreDetail1 = new System.Windows.Forms.Label();
            this.cbEditPoint = new System.Windows.Forms.CheckBox();
            this.tbPoint = new System.Windows.Forms.TextBox();
            this.lbPointPre = new System.Windows.Forms.Label();
            this.lbPointAfter = new System.Windows.Forms.Label();
            this.lbNotEditPoint = new System.Windows.Forms.Label();
            this.lbMainSupplierPre = new System.Windows.Forms.Label();
            this.lbNoEditMainSupplier = new System.Windows.Forms.Label();
            this.cbEditMainSupplier = new System.Windows.Forms.CheckBox();
            this.btMainSupplierChoose = new System.Windows.Forms.Button();
            this.tbMainSupplier = new System.Windows.Forms.TextBox();
            this.lbNoEditProductGroup = new System.Windows.Forms.Label();
            this.cbEditProductGroup = new System.Windows.Forms.CheckBox();
            this.lbNoEditBrand = new System.Windows.Forms.Label();
            this.cbEditBrand = new System.Windows.Forms.CheckBox();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.lbProductGroupPre = new System.Windows.Forms.Label();
            this.lbBrandPre = new System.Windows.Forms.Label();
            this.dtGNumPrice = new Janus.Windows.GridEX.GridEX();
            this.lbNotEditNumPrice = new System.Windows.Forms.Label();
            this.cbEditNumPrice = new System.Windows.Forms.CheckBox();
            this.cbEditStandardCost = new System.Windows.Forms.CheckBox();
            this.tbStandardCost = new System.Windows.Forms.TextBox();
            this.lbStandardCostPre = new System.Windows.Forms.Label();
            this.lbNoEditStandardCost = new System.Windows.Forms.Label();
            this.cbEditComment = new System.Windows.Forms.CheckBox();
            this.lbCommentPre = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lbNoEditComment = new System.Windows.Forms.Label();
            this.cbEditLocation = new System.Windows.Forms.CheckBox();
            this.lbLocationPre = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.lbNoEditLocation = new System.Windows.Forms.Label();
            this.cbEditGrossWeight = new System.Windows.Forms.CheckBox();
            this.tbGrossWeight = new System.Windows.Forms.TextBox();
            this.lbGrossWeightPre = new System.Windows.Forms.Label();
            this.lbNoEditGrossWeight = new System.Windows.Forms.Label();
            this.cbEditProductColor = new System.Windows.Forms.CheckBox();
            this.lbProductSizePre = new System.Windows.Forms.Label();
            this.lbProductColorPre = new System.Windows.Forms.Label();
            this.cbProductSize = new System.Windows.Forms.ComboBox();
            this.cbEditProductSize = new System.Windows.Forms.CheckBox();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.lbNoEditProductColor = new System.Windows.Forms.Label();
            this.lbNoEditProductSize = new System.Windows.Forms.Label();
            this.lbPrinterIDPre = new System.Windows.Forms.Label();
            this.cbPrinterID = new System.Windows.Forms.ComboBox();
            this.cbEditPrinterID = new System.Windows.Forms.CheckBox();
            this.lbNoEditPrinterID = new System.Windows.Forms.Label();
            this.lbVatStatusPre = new System.Windows.Forms.Label();
            this.cbVatStatus = new System.Windows.Forms.ComboBox();
            this.cbEditVatStatus = new System.Windows.Forms.CheckBox();
            this.lbNoEditVatStatus = new System.Windows.Forms.Label();
            this.lbProductVolumePre = new System.Windows.Forms.Label();
            this.cbProductVolume = new System.Windows.Forms.ComboBox();
            this.cbEditProductVolume = new System.Windows.Forms.CheckBox();
            this.lbNoEditProductVolume = new System.Windows.Forms.Label();
            this.cbEditHotProduct = new System.Windows.Forms.CheckBox();
            this.lbNoEditHotProduct = new System.Windows.Forms.Label();
            this.cbHotProduct = new System.Windows.Forms.CheckBox();
            this.cbEditPicName = new System.Windows.Forms.CheckBox();
            this.lbNoEditPicName = new System.Windows.Forms.Label();
            this.btPicName = new System.Windows.Forms.Button();
            this.lbPicName = new System.Windows.Forms.Label();
            this.cbCommentMultiLine = new System.Windows.Forms.CheckBox();
            this.lbShowOnWebPre = new System.Windows.Forms.Label();
            this.cbShowOnWeb = new System.Windows.Forms.ComboBox();
            this.cbEditShowOnWeb = new System.Windows.Forms.CheckBox();
            this.lbNoEditShowOnWeb = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMemberDiscount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGNumPrice)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(992, 600);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Price (ราคา)";
            // 
            // tabPage2
            // 
            this.tabPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "Other (อื่นๆ)";
            // 
            // cbEditPrice
            // 
            this.cbEditPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditPrice.Location = new System.Drawing.Point(8, 8);
            this.cbEditPrice.Name = "cbEditPrice";
            this.cbEditPrice.Size = new System.Drawing.Size(230, 24);
            this.cbEditPrice.TabIndex = 3;
            this.cbEditPrice.Text = "cbEditPrice";
            this.cbEditPrice.CheckedChanged += new System.EventHandler(this.cbEditPrice_CheckedChanged);
            // 
            // cbEditMemberDiscount
            // 
            this.cbEditMemberDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditMemberDiscount.Location = new System.Drawing.Point(248, 8);
            this.cbEditMemberDiscount.Name = "cbEditMemberDiscount";
            this.cbEditMemberDiscount.Size = new System.Drawing.Size(230, 24);
            this.cbEditMemberDiscount.TabIndex = 4;
            this.cbEditMemberDiscount.Text = "cbEditMemberDiscount";
            this.cbEditMemberDiscount.CheckedChanged += new System.EventHandler(this.cbEditMemberDiscount_CheckedChanged);
            // 
            // lbNotEditPrice
            // 
            this.lbNotEditPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNotEditPrice.Location = new System.Drawing.Point(488, 8);
            this.lbNotEditPrice.Name = "lbNotEditPrice";
            this.lbNotEditPrice.Size = new System.Drawing.Size(230, 24);
            this.lbNotEditPrice.TabIndex = 5;
            this.lbNotEditPrice.Text = "";
            // 
            // lbNotEditMemberDiscount
            // 
            this.lbNotEditMemberDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNotEditMemberDiscount.Location = new System.Drawing.Point(728, 8);
            this.lbNotEditMemberDiscount.Name = "lbNotEditMemberDiscount";
            this.lbNotEditMemberDiscount.Size = new System.Drawing.Size(230, 24);
            this.lbNotEditMemberDiscount.TabIndex = 6;
            this.lbNotEditMemberDiscount.Text = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 24);
            this.label1.TabIndex = 7;
            this.label1.Text = "";
            // 
            // cbRoundingType
            // 
            this.cbRoundingType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbRoundingType.Location = new System.Drawing.Point(248, 36);
            this.cbRoundingType.Name = "cbRoundingType";
            this.cbRoundingType.Items.AddRange(new object[] { "ไม่ปัดเศษ", "ปัดเป็นจำนวนเต็ม", "ปัดขึ้น หลัก 10", "ปัดลง หลัก 10", "ปัดขึ้น หลัก 100", "ปัดลง หลัก 100", "ปัดขึ้น หลัก 500", "ปัดลง หลัก 500", "ปัดขึ้น หลัก 1000", "ปัดลง หลัก 1000" });
            this.cbRoundingType.Size = new System.Drawing.Size(230, 24);
            this.cbRoundingType.TabIndex = 8;
            this.cbRoundingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbEditPriceType
            // 
            this.cbEditPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditPriceType.Location = new System.Drawing.Point(488, 36);
            this.cbEditPriceType.Name = "cbEditPriceType";
            this.cbEditPriceType.Items.AddRange(new object[] { "Fix Price (กำหนดราคาขาย)", "% ที่เพิ่มขึ้นจากราคาขายเดิม", "% ที่ลดลงจากราคาขายเดิม", "% ที่เพิ่มขึ้นจากราคาซื้อล่าสุดก่อน VAT", "% ที่เพิ่มขึ้นจากราคาซื้อล่าสุดรวม VAT แล้ว" });
            this.cbEditPriceType.Size = new System.Drawing.Size(230, 24);
            this.cbEditPriceType.TabIndex = 9;
            this.cbEditPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEditPriceType.SelectedIndexChanged += new System.EventHandler(this.cbEditPriceType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(728, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 24);
            this.label2.TabIndex = 10;
            this.label2.Text = "";
            // 
            // dtGPrice
            // 
            this.dtGPrice.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGPrice.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGPrice.GroupByBoxVisible = false;
            this.dtGPrice.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGPrice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGPrice.Location = new System.Drawing.Point(8, 64);
            this.dtGPrice.Name = "dtGPrice";
            this.dtGPrice.Size = new System.Drawing.Size(960, 150);
            this.dtGPrice.TabIndex = 11;
            this.dtGPrice.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGPrice_CellUpdated);
            this.dtGPrice.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGPrice_FormattingRow);
            // 
            // dtGMemberDiscount
            // 
            this.dtGMemberDiscount.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGMemberDiscount.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGMemberDiscount.GroupByBoxVisible = false;
            this.dtGMemberDiscount.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGMemberDiscount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGMemberDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGMemberDiscount.Location = new System.Drawing.Point(8, 220);
            this.dtGMemberDiscount.Name = "dtGMemberDiscount";
            this.dtGMemberDiscount.Size = new System.Drawing.Size(960, 150);
            this.dtGMemberDiscount.TabIndex = 12;
            // 
            // lbMoreDetail1
            // 
            this.lbMoreDetail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoreDetail1.Location = new System.Drawing.Point(8, 376);
            this.lbMoreDetail1.Name = "lbMoreDetail1";
            this.lbMoreDetail1.Size = new System.Drawing.Size(230, 24);
            this.lbMoreDetail1.TabIndex = 13;
            this.lbMoreDetail1.Text = "";
            // 
            // cbEditPoint
            // 
            this.cbEditPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditPoint.Location = new System.Drawing.Point(8, 8);
            this.cbEditPoint.Name = "cbEditPoint";
            this.cbEditPoint.Size = new System.Drawing.Size(230, 24);
            this.cbEditPoint.TabIndex = 14;
            this.cbEditPoint.Text = "cbEditPoint";
            this.cbEditPoint.CheckedChanged += new System.EventHandler(this.cbEditPoint_CheckedChanged);
            // 
            // tbPoint
            // 
            this.tbPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPoint.Location = new System.Drawing.Point(248, 8);
            this.tbPoint.Name = "tbPoint";
            this.tbPoint.Size = new System.Drawing.Size(230, 24);
            this.tbPoint.TabIndex = 15;
            this.tbPoint.Text = "";
            this.tbPoint.Enter += new System.EventHandler(this.tbPoint_Enter);
            this.tbPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPoint_KeyPress);
            this.tbPoint.Leave += new System.EventHandler(this.tbPoint_Leave);
            // 
            // lbPointPre
            // 
            this.lbPointPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPointPre.Location = new System.Drawing.Point(488, 8);
            this.lbPointPre.Name = "lbPointPre";
            this.lbPointPre.Size = new System.Drawing.Size(230, 24);
            this.lbPointPre.TabIndex = 16;
            this.lbPointPre.Text = "";
            // 
            // lbPointAfter
            // 
            this.lbPointAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPointAfter.Location = new System.Drawing.Point(728, 8);
            this.lbPointAfter.Name = "lbPointAfter";
            this.lbPointAfter.Size = new System.Drawing.Size(230, 24);
            this.lbPointAfter.TabIndex = 17;
            this.lbPointAfter.Text = "";
            // 
            // lbNotEditPoint
            // 
            this.lbNotEditPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNotEditPoint.Location = new System.Drawing.Point(8, 36);
            this.lbNotEditPoint.Name = "lbNotEditPoint";
            this.lbNotEditPoint.Size = new System.Drawing.Size(230, 24);
            this.lbNotEditPoint.TabIndex = 18;
            this.lbNotEditPoint.Text = "";
            // 
            // lbMainSupplierPre
            // 
            this.lbMainSupplierPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMainSupplierPre.Location = new System.Drawing.Point(248, 36);
            this.lbMainSupplierPre.Name = "lbMainSupplierPre";
            this.lbMainSupplierPre.Size = new System.Drawing.Size(230, 24);
            this.lbMainSupplierPre.TabIndex = 19;
            this.lbMainSupplierPre.Text = "";
            // 
            // lbNoEditMainSupplier
            // 
            this.lbNoEditMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditMainSupplier.Location = new System.Drawing.Point(488, 36);
            this.lbNoEditMainSupplier.Name = "lbNoEditMainSupplier";
            this.lbNoEditMainSupplier.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditMainSupplier.TabIndex = 20;
            this.lbNoEditMainSupplier.Text = "";
            // 
            // cbEditMainSupplier
            // 
            this.cbEditMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditMainSupplier.Location = new System.Drawing.Point(728, 36);
            this.cbEditMainSupplier.Name = "cbEditMainSupplier";
            this.cbEditMainSupplier.Size = new System.Drawing.Size(230, 24);
            this.cbEditMainSupplier.TabIndex = 21;
            this.cbEditMainSupplier.Text = "cbEditMainSupplier";
            this.cbEditMainSupplier.CheckedChanged += new System.EventHandler(this.cbEditMainSupplier_CheckedChanged);
            // 
            // btMainSupplierChoose
            // 
            this.btMainSupplierChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMainSupplierChoose.Location = new System.Drawing.Point(8, 64);
            this.btMainSupplierChoose.Name = "btMainSupplierChoose";
            this.btMainSupplierChoose.Size = new System.Drawing.Size(230, 24);
            this.btMainSupplierChoose.TabIndex = 22;
            this.btMainSupplierChoose.Text = "btMainSupplierChoose";
            this.btMainSupplierChoose.Click += new System.EventHandler(this.btMainSupplierChoose_Click);
            // 
            // tbMainSupplier
            // 
            this.tbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMainSupplier.Location = new System.Drawing.Point(248, 64);
            this.tbMainSupplier.Name = "tbMainSupplier";
            this.tbMainSupplier.Size = new System.Drawing.Size(230, 24);
            this.tbMainSupplier.TabIndex = 23;
            this.tbMainSupplier.Text = "";
            this.tbMainSupplier.Enter += new System.EventHandler(this.tbMainSupplier_Enter);
            // 
            // lbNoEditProductGroup
            // 
            this.lbNoEditProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditProductGroup.Location = new System.Drawing.Point(488, 64);
            this.lbNoEditProductGroup.Name = "lbNoEditProductGroup";
            this.lbNoEditProductGroup.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditProductGroup.TabIndex = 24;
            this.lbNoEditProductGroup.Text = "";
            // 
            // cbEditProductGroup
            // 
            this.cbEditProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditProductGroup.Location = new System.Drawing.Point(728, 64);
            this.cbEditProductGroup.Name = "cbEditProductGroup";
            this.cbEditProductGroup.Size = new System.Drawing.Size(230, 24);
            this.cbEditProductGroup.TabIndex = 25;
            this.cbEditProductGroup.Text = "cbEditProductGroup";
            this.cbEditProductGroup.CheckedChanged += new System.EventHandler(this.cbEditProductGroup_CheckedChanged);
            // 
            // lbNoEditBrand
            // 
            this.lbNoEditBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditBrand.Location = new System.Drawing.Point(8, 92);
            this.lbNoEditBrand.Name = "lbNoEditBrand";
            this.lbNoEditBrand.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditBrand.TabIndex = 26;
            this.lbNoEditBrand.Text = "";
            // 
            // cbEditBrand
            // 
            this.cbEditBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditBrand.Location = new System.Drawing.Point(248, 92);
            this.cbEditBrand.Name = "cbEditBrand";
            this.cbEditBrand.Size = new System.Drawing.Size(230, 24);
            this.cbEditBrand.TabIndex = 27;
            this.cbEditBrand.Text = "cbEditBrand";
            this.cbEditBrand.CheckedChanged += new System.EventHandler(this.cbEditBrand_CheckedChanged);
            // 
            // cbBrand
            // 
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.Location = new System.Drawing.Point(488, 92);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(230, 24);
            this.cbBrand.TabIndex = 28;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.Location = new System.Drawing.Point(728, 92);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(230, 24);
            this.cbProductGroup.TabIndex = 29;
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductGroupPre
            // 
            this.lbProductGroupPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductGroupPre.Location = new System.Drawing.Point(8, 120);
            this.lbProductGroupPre.Name = "lbProductGroupPre";
            this.lbProductGroupPre.Size = new System.Drawing.Size(230, 24);
            this.lbProductGroupPre.TabIndex = 30;
            this.lbProductGroupPre.Text = "";
            // 
            // lbBrandPre
            // 
            this.lbBrandPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBrandPre.Location = new System.Drawing.Point(248, 120);
            this.lbBrandPre.Name = "lbBrandPre";
            this.lbBrandPre.Size = new System.Drawing.Size(230, 24);
            this.lbBrandPre.TabIndex = 31;
            this.lbBrandPre.Text = "";
            // 
            // dtGNumPrice
            // 
            this.dtGNumPrice.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGNumPrice.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGNumPrice.GroupByBoxVisible = false;
            this.dtGNumPrice.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGNumPrice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGNumPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGNumPrice.Location = new System.Drawing.Point(8, 404);
            this.dtGNumPrice.Name = "dtGNumPrice";
            this.dtGNumPrice.Size = new System.Drawing.Size(960, 150);
            this.dtGNumPrice.TabIndex = 32;
            // 
            // lbNotEditNumPrice
            // 
            this.lbNotEditNumPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNotEditNumPrice.Location = new System.Drawing.Point(8, 560);
            this.lbNotEditNumPrice.Name = "lbNotEditNumPrice";
            this.lbNotEditNumPrice.Size = new System.Drawing.Size(230, 24);
            this.lbNotEditNumPrice.TabIndex = 33;
            this.lbNotEditNumPrice.Text = "";
            // 
            // cbEditNumPrice
            // 
            this.cbEditNumPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditNumPrice.Location = new System.Drawing.Point(248, 560);
            this.cbEditNumPrice.Name = "cbEditNumPrice";
            this.cbEditNumPrice.Size = new System.Drawing.Size(230, 24);
            this.cbEditNumPrice.TabIndex = 34;
            this.cbEditNumPrice.Text = "cbEditNumPrice";
            this.cbEditNumPrice.CheckedChanged += new System.EventHandler(this.cbEditNumPrice_CheckedChanged);
            // 
            // cbEditStandardCost
            // 
            this.cbEditStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditStandardCost.Location = new System.Drawing.Point(488, 120);
            this.cbEditStandardCost.Name = "cbEditStandardCost";
            this.cbEditStandardCost.Size = new System.Drawing.Size(230, 24);
            this.cbEditStandardCost.TabIndex = 35;
            this.cbEditStandardCost.Text = "cbEditStandardCost";
            this.cbEditStandardCost.CheckedChanged += new System.EventHandler(this.cbEditStandardCost_CheckedChanged);
            // 
            // tbStandardCost
            // 
            this.tbStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStandardCost.Location = new System.Drawing.Point(728, 120);
            this.tbStandardCost.Name = "tbStandardCost";
            this.tbStandardCost.Size = new System.Drawing.Size(230, 24);
            this.tbStandardCost.TabIndex = 36;
            this.tbStandardCost.Text = "";
            this.tbStandardCost.Enter += new System.EventHandler(this.tbStandardCost_Enter);
            this.tbStandardCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStandardCost_KeyPress);
            this.tbStandardCost.Leave += new System.EventHandler(this.tbStandardCost_Leave);
            // 
            // lbStandardCostPre
            // 
            this.lbStandardCostPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStandardCostPre.Location = new System.Drawing.Point(8, 148);
            this.lbStandardCostPre.Name = "lbStandardCostPre";
            this.lbStandardCostPre.Size = new System.Drawing.Size(230, 24);
            this.lbStandardCostPre.TabIndex = 37;
            this.lbStandardCostPre.Text = "";
            // 
            // lbNoEditStandardCost
            // 
            this.lbNoEditStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditStandardCost.Location = new System.Drawing.Point(248, 148);
            this.lbNoEditStandardCost.Name = "lbNoEditStandardCost";
            this.lbNoEditStandardCost.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditStandardCost.TabIndex = 38;
            this.lbNoEditStandardCost.Text = "";
            // 
            // cbEditComment
            // 
            this.cbEditComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditComment.Location = new System.Drawing.Point(488, 148);
            this.cbEditComment.Name = "cbEditComment";
            this.cbEditComment.Size = new System.Drawing.Size(230, 24);
            this.cbEditComment.TabIndex = 39;
            this.cbEditComment.Text = "cbEditComment";
            this.cbEditComment.CheckedChanged += new System.EventHandler(this.cbEditComment_CheckedChanged);
            // 
            // lbCommentPre
            // 
            this.lbCommentPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCommentPre.Location = new System.Drawing.Point(728, 148);
            this.lbCommentPre.Name = "lbCommentPre";
            this.lbCommentPre.Size = new System.Drawing.Size(230, 24);
            this.lbCommentPre.TabIndex = 40;
            this.lbCommentPre.Text = "";
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Location = new System.Drawing.Point(8, 176);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(230, 24);
            this.tbComment.TabIndex = 41;
            this.tbComment.Text = "";
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // lbNoEditComment
            // 
            this.lbNoEditComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditComment.Location = new System.Drawing.Point(248, 176);
            this.lbNoEditComment.Name = "lbNoEditComment";
            this.lbNoEditComment.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditComment.TabIndex = 42;
            this.lbNoEditComment.Text = "";
            // 
            // cbEditLocation
            // 
            this.cbEditLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditLocation.Location = new System.Drawing.Point(488, 176);
            this.cbEditLocation.Name = "cbEditLocation";
            this.cbEditLocation.Size = new System.Drawing.Size(230, 24);
            this.cbEditLocation.TabIndex = 43;
            this.cbEditLocation.Text = "cbEditLocation";
            this.cbEditLocation.CheckedChanged += new System.EventHandler(this.cbEditLocation_CheckedChanged);
            // 
            // lbLocationPre
            // 
            this.lbLocationPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLocationPre.Location = new System.Drawing.Point(728, 176);
            this.lbLocationPre.Name = "lbLocationPre";
            this.lbLocationPre.Size = new System.Drawing.Size(230, 24);
            this.lbLocationPre.TabIndex = 44;
            this.lbLocationPre.Text = "";
            // 
            // tbLocation
            // 
            this.tbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLocation.Location = new System.Drawing.Point(8, 204);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(230, 24);
            this.tbLocation.TabIndex = 45;
            this.tbLocation.Text = "";
            this.tbLocation.Enter += new System.EventHandler(this.tbLocation_Enter);
            // 
            // lbNoEditLocation
            // 
            this.lbNoEditLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditLocation.Location = new System.Drawing.Point(248, 204);
            this.lbNoEditLocation.Name = "lbNoEditLocation";
            this.lbNoEditLocation.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditLocation.TabIndex = 46;
            this.lbNoEditLocation.Text = "";
            // 
            // cbEditGrossWeight
            // 
            this.cbEditGrossWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditGrossWeight.Location = new System.Drawing.Point(488, 204);
            this.cbEditGrossWeight.Name = "cbEditGrossWeight";
            this.cbEditGrossWeight.Size = new System.Drawing.Size(230, 24);
            this.cbEditGrossWeight.TabIndex = 47;
            this.cbEditGrossWeight.Text = "cbEditGrossWeight";
            this.cbEditGrossWeight.CheckedChanged += new System.EventHandler(this.cbEditGrossWeight_CheckedChanged);
            // 
            // tbGrossWeight
            // 
            this.tbGrossWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbGrossWeight.Location = new System.Drawing.Point(728, 204);
            this.tbGrossWeight.Name = "tbGrossWeight";
            this.tbGrossWeight.Size = new System.Drawing.Size(230, 24);
            this.tbGrossWeight.TabIndex = 48;
            this.tbGrossWeight.Text = "";
            this.tbGrossWeight.Enter += new System.EventHandler(this.tbGrossWeight_Enter);
            this.tbGrossWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGrossWeight_KeyPress);
            this.tbGrossWeight.Leave += new System.EventHandler(this.tbGrossWeight_Leave);
            // 
            // lbGrossWeightPre
            // 
            this.lbGrossWeightPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGrossWeightPre.Location = new System.Drawing.Point(8, 232);
            this.lbGrossWeightPre.Name = "lbGrossWeightPre";
            this.lbGrossWeightPre.Size = new System.Drawing.Size(230, 24);
            this.lbGrossWeightPre.TabIndex = 49;
            this.lbGrossWeightPre.Text = "";
            // 
            // lbNoEditGrossWeight
            // 
            this.lbNoEditGrossWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditGrossWeight.Location = new System.Drawing.Point(248, 232);
            this.lbNoEditGrossWeight.Name = "lbNoEditGrossWeight";
            this.lbNoEditGrossWeight.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditGrossWeight.TabIndex = 50;
            this.lbNoEditGrossWeight.Text = "";
            // 
            // cbEditProductColor
            // 
            this.cbEditProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditProductColor.Location = new System.Drawing.Point(488, 232);
            this.cbEditProductColor.Name = "cbEditProductColor";
            this.cbEditProductColor.Size = new System.Drawing.Size(230, 24);
            this.cbEditProductColor.TabIndex = 51;
            this.cbEditProductColor.Text = "cbEditProductColor";
            this.cbEditProductColor.CheckedChanged += new System.EventHandler(this.cbEditProductColor_CheckedChanged);
            // 
            // lbProductSizePre
            // 
            this.lbProductSizePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSizePre.Location = new System.Drawing.Point(728, 232);
            this.lbProductSizePre.Name = "lbProductSizePre";
            this.lbProductSizePre.Size = new System.Drawing.Size(230, 24);
            this.lbProductSizePre.TabIndex = 52;
            this.lbProductSizePre.Text = "";
            // 
            // lbProductColorPre
            // 
            this.lbProductColorPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColorPre.Location = new System.Drawing.Point(8, 260);
            this.lbProductColorPre.Name = "lbProductColorPre";
            this.lbProductColorPre.Size = new System.Drawing.Size(230, 24);
            this.lbProductColorPre.TabIndex = 53;
            this.lbProductColorPre.Text = "";
            // 
            // cbProductSize
            // 
            this.cbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductSize.Location = new System.Drawing.Point(248, 260);
            this.cbProductSize.Name = "cbProductSize";
            this.cbProductSize.Size = new System.Drawing.Size(230, 24);
            this.cbProductSize.TabIndex = 54;
            this.cbProductSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbEditProductSize
            // 
            this.cbEditProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditProductSize.Location = new System.Drawing.Point(488, 260);
            this.cbEditProductSize.Name = "cbEditProductSize";
            this.cbEditProductSize.Size = new System.Drawing.Size(230, 24);
            this.cbEditProductSize.TabIndex = 55;
            this.cbEditProductSize.Text = "cbEditProductSize";
            this.cbEditProductSize.CheckedChanged += new System.EventHandler(this.cbEditProductSize_CheckedChanged);
            // 
            // cbProductColor
            // 
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.Location = new System.Drawing.Point(728, 260);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(230, 24);
            this.cbProductColor.TabIndex = 56;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNoEditProductColor
            // 
            this.lbNoEditProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditProductColor.Location = new System.Drawing.Point(8, 288);
            this.lbNoEditProductColor.Name = "lbNoEditProductColor";
            this.lbNoEditProductColor.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditProductColor.TabIndex = 57;
            this.lbNoEditProductColor.Text = "";
            // 
            // lbNoEditProductSize
            // 
            this.lbNoEditProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditProductSize.Location = new System.Drawing.Point(248, 288);
            this.lbNoEditProductSize.Name = "lbNoEditProductSize";
            this.lbNoEditProductSize.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditProductSize.TabIndex = 58;
            this.lbNoEditProductSize.Text = "";
            // 
            // lbPrinterIDPre
            // 
            this.lbPrinterIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrinterIDPre.Location = new System.Drawing.Point(488, 288);
            this.lbPrinterIDPre.Name = "lbPrinterIDPre";
            this.lbPrinterIDPre.Size = new System.Drawing.Size(230, 24);
            this.lbPrinterIDPre.TabIndex = 59;
            this.lbPrinterIDPre.Text = "";
            // 
            // cbPrinterID
            // 
            this.cbPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinterID.Location = new System.Drawing.Point(728, 288);
            this.cbPrinterID.Name = "cbPrinterID";
            this.cbPrinterID.Size = new System.Drawing.Size(230, 24);
            this.cbPrinterID.TabIndex = 60;
            this.cbPrinterID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbEditPrinterID
            // 
            this.cbEditPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditPrinterID.Location = new System.Drawing.Point(8, 316);
            this.cbEditPrinterID.Name = "cbEditPrinterID";
            this.cbEditPrinterID.Size = new System.Drawing.Size(230, 24);
            this.cbEditPrinterID.TabIndex = 61;
            this.cbEditPrinterID.Text = "cbEditPrinterID";
            this.cbEditPrinterID.CheckedChanged += new System.EventHandler(this.cbEditPrinterID_CheckedChanged);
            // 
            // lbNoEditPrinterID
            // 
            this.lbNoEditPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditPrinterID.Location = new System.Drawing.Point(248, 316);
            this.lbNoEditPrinterID.Name = "lbNoEditPrinterID";
            this.lbNoEditPrinterID.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditPrinterID.TabIndex = 62;
            this.lbNoEditPrinterID.Text = "";
            // 
            // lbVatStatusPre
            // 
            this.lbVatStatusPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVatStatusPre.Location = new System.Drawing.Point(488, 316);
            this.lbVatStatusPre.Name = "lbVatStatusPre";
            this.lbVatStatusPre.Size = new System.Drawing.Size(230, 24);
            this.lbVatStatusPre.TabIndex = 63;
            this.lbVatStatusPre.Text = "";
            // 
            // cbVatStatus
            // 
            this.cbVatStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbVatStatus.Location = new System.Drawing.Point(728, 316);
            this.cbVatStatus.Name = "cbVatStatus";
            this.cbVatStatus.Size = new System.Drawing.Size(230, 24);
            this.cbVatStatus.TabIndex = 64;
            this.cbVatStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatStatus.Items.AddRange(new object[] { "สินค้าไม่มี VAT", "สินค้ามี VAT" });
            // 
            // cbEditVatStatus
            // 
            this.cbEditVatStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditVatStatus.Location = new System.Drawing.Point(8, 344);
            this.cbEditVatStatus.Name = "cbEditVatStatus";
            this.cbEditVatStatus.Size = new System.Drawing.Size(230, 24);
            this.cbEditVatStatus.TabIndex = 65;
            this.cbEditVatStatus.Text = "cbEditVatStatus";
            this.cbEditVatStatus.CheckedChanged += new System.EventHandler(this.cbEditVatStatus_CheckedChanged);
            // 
            // lbNoEditVatStatus
            // 
            this.lbNoEditVatStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditVatStatus.Location = new System.Drawing.Point(248, 344);
            this.lbNoEditVatStatus.Name = "lbNoEditVatStatus";
            this.lbNoEditVatStatus.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditVatStatus.TabIndex = 66;
            this.lbNoEditVatStatus.Text = "";
            // 
            // lbProductVolumePre
            // 
            this.lbProductVolumePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductVolumePre.Location = new System.Drawing.Point(488, 344);
            this.lbProductVolumePre.Name = "lbProductVolumePre";
            this.lbProductVolumePre.Size = new System.Drawing.Size(230, 24);
            this.lbProductVolumePre.TabIndex = 67;
            this.lbProductVolumePre.Text = "";
            // 
            // cbProductVolume
            // 
            this.cbProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductVolume.Location = new System.Drawing.Point(728, 344);
            this.cbProductVolume.Name = "cbProductVolume";
            this.cbProductVolume.Size = new System.Drawing.Size(230, 24);
            this.cbProductVolume.TabIndex = 68;
            this.cbProductVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbEditProductVolume
            // 
            this.cbEditProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditProductVolume.Location = new System.Drawing.Point(8, 372);
            this.cbEditProductVolume.Name = "cbEditProductVolume";
            this.cbEditProductVolume.Size = new System.Drawing.Size(230, 24);
            this.cbEditProductVolume.TabIndex = 69;
            this.cbEditProductVolume.Text = "cbEditProductVolume";
            this.cbEditProductVolume.CheckedChanged += new System.EventHandler(this.cbEditProductVolume_CheckedChanged);
            // 
            // lbNoEditProductVolume
            // 
            this.lbNoEditProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditProductVolume.Location = new System.Drawing.Point(248, 372);
            this.lbNoEditProductVolume.Name = "lbNoEditProductVolume";
            this.lbNoEditProductVolume.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditProductVolume.TabIndex = 70;
            this.lbNoEditProductVolume.Text = "";
            // 
            // cbEditHotProduct
            // 
            this.cbEditHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditHotProduct.Location = new System.Drawing.Point(488, 372);
            this.cbEditHotProduct.Name = "cbEditHotProduct";
            this.cbEditHotProduct.Size = new System.Drawing.Size(230, 24);
            this.cbEditHotProduct.TabIndex = 71;
            this.cbEditHotProduct.Text = "cbEditHotProduct";
            this.cbEditHotProduct.CheckedChanged += new System.EventHandler(this.cbEditHotProduct_CheckedChanged);
            // 
            // lbNoEditHotProduct
            // 
            this.lbNoEditHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditHotProduct.Location = new System.Drawing.Point(728, 372);
            this.lbNoEditHotProduct.Name = "lbNoEditHotProduct";
            this.lbNoEditHotProduct.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditHotProduct.TabIndex = 72;
            this.lbNoEditHotProduct.Text = "";
            // 
            // cbHotProduct
            // 
            this.cbHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHotProduct.Location = new System.Drawing.Point(8, 400);
            this.cbHotProduct.Name = "cbHotProduct";
            this.cbHotProduct.Size = new System.Drawing.Size(230, 24);
            this.cbHotProduct.TabIndex = 73;
            this.cbHotProduct.Text = "cbHotProduct";
            // 
            // cbEditPicName
            // 
            this.cbEditPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditPicName.Location = new System.Drawing.Point(248, 400);
            this.cbEditPicName.Name = "cbEditPicName";
            this.cbEditPicName.Size = new System.Drawing.Size(230, 24);
            this.cbEditPicName.TabIndex = 74;
            this.cbEditPicName.Text = "cbEditPicName";
            this.cbEditPicName.CheckedChanged += new System.EventHandler(this.cbEditPicName_CheckedChanged);
            // 
            // lbNoEditPicName
            // 
            this.lbNoEditPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditPicName.Location = new System.Drawing.Point(488, 400);
            this.lbNoEditPicName.Name = "lbNoEditPicName";
            this.lbNoEditPicName.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditPicName.TabIndex = 75;
            this.lbNoEditPicName.Text = "";
            // 
            // btPicName
            // 
            this.btPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPicName.Location = new System.Drawing.Point(728, 400);
            this.btPicName.Name = "btPicName";
            this.btPicName.Size = new System.Drawing.Size(230, 24);
            this.btPicName.TabIndex = 76;
            this.btPicName.Text = "btPicName";
            this.btPicName.Click += new System.EventHandler(this.btPicName_Click);
            // 
            // lbPicName
            // 
            this.lbPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPicName.Location = new System.Drawing.Point(8, 428);
            this.lbPicName.Name = "lbPicName";
            this.lbPicName.Size = new System.Drawing.Size(230, 24);
            this.lbPicName.TabIndex = 77;
            this.lbPicName.Text = "";
            // 
            // cbCommentMultiLine
            // 
            this.cbCommentMultiLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCommentMultiLine.Location = new System.Drawing.Point(248, 428);
            this.cbCommentMultiLine.Name = "cbCommentMultiLine";
            this.cbCommentMultiLine.Size = new System.Drawing.Size(230, 24);
            this.cbCommentMultiLine.TabIndex = 78;
            this.cbCommentMultiLine.Text = "cbCommentMultiLine";
            this.cbCommentMultiLine.CheckedChanged += new System.EventHandler(this.cbCommentMultiLine_CheckedChanged);
            // 
            // lbShowOnWebPre
            // 
            this.lbShowOnWebPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbShowOnWebPre.Location = new System.Drawing.Point(488, 428);
            this.lbShowOnWebPre.Name = "lbShowOnWebPre";
            this.lbShowOnWebPre.Size = new System.Drawing.Size(230, 24);
            this.lbShowOnWebPre.TabIndex = 79;
            this.lbShowOnWebPre.Text = "";
            // 
            // cbShowOnWeb
            // 
            this.cbShowOnWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowOnWeb.Location = new System.Drawing.Point(728, 428);
            this.cbShowOnWeb.Name = "cbShowOnWeb";
            this.cbShowOnWeb.Size = new System.Drawing.Size(230, 24);
            this.cbShowOnWeb.TabIndex = 80;
            this.cbShowOnWeb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowOnWeb.Items.AddRange(new object[] { "ไม่แสดงบนเว็บ", "แสดงบนเว็บ" });
            // 
            // cbEditShowOnWeb
            // 
            this.cbEditShowOnWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbEditShowOnWeb.Location = new System.Drawing.Point(8, 456);
            this.cbEditShowOnWeb.Name = "cbEditShowOnWeb";
            this.cbEditShowOnWeb.Size = new System.Drawing.Size(230, 24);
            this.cbEditShowOnWeb.TabIndex = 81;
            this.cbEditShowOnWeb.Text = "cbEditShowOnWeb";
            this.cbEditShowOnWeb.CheckedChanged += new System.EventHandler(this.cbEditShowOnWeb_CheckedChanged);
            // 
            // lbNoEditShowOnWeb
            // 
            this.lbNoEditShowOnWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNoEditShowOnWeb.Location = new System.Drawing.Point(248, 456);
            this.lbNoEditShowOnWeb.Name = "lbNoEditShowOnWeb";
            this.lbNoEditShowOnWeb.Size = new System.Drawing.Size(230, 24);
            this.lbNoEditShowOnWeb.TabIndex = 82;
            this.lbNoEditShowOnWeb.Text = "";
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(770, 612);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 83;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(886, 612);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 84;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabPage1.Controls.Add(this.cbEditPrice);
            this.tabPage1.Controls.Add(this.cbEditMemberDiscount);
            this.tabPage1.Controls.Add(this.lbNotEditPrice);
            this.tabPage1.Controls.Add(this.lbNotEditMemberDiscount);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.cbRoundingType);
            this.tabPage1.Controls.Add(this.cbEditPriceType);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dtGPrice);
            this.tabPage1.Controls.Add(this.dtGMemberDiscount);
            this.tabPage1.Controls.Add(this.lbMoreDetail1);
            this.tabPage1.Controls.Add(this.dtGNumPrice);
            this.tabPage1.Controls.Add(this.lbNotEditNumPrice);
            this.tabPage1.Controls.Add(this.cbEditNumPrice);
            this.tabPage2.Controls.Add(this.cbEditPoint);
            this.tabPage2.Controls.Add(this.tbPoint);
            this.tabPage2.Controls.Add(this.lbPointPre);
            this.tabPage2.Controls.Add(this.lbPointAfter);
            this.tabPage2.Controls.Add(this.lbNotEditPoint);
            this.tabPage2.Controls.Add(this.lbMainSupplierPre);
            this.tabPage2.Controls.Add(this.lbNoEditMainSupplier);
            this.tabPage2.Controls.Add(this.cbEditMainSupplier);
            this.tabPage2.Controls.Add(this.btMainSupplierChoose);
            this.tabPage2.Controls.Add(this.tbMainSupplier);
            this.tabPage2.Controls.Add(this.lbNoEditProductGroup);
            this.tabPage2.Controls.Add(this.cbEditProductGroup);
            this.tabPage2.Controls.Add(this.lbNoEditBrand);
            this.tabPage2.Controls.Add(this.cbEditBrand);
            this.tabPage2.Controls.Add(this.cbBrand);
            this.tabPage2.Controls.Add(this.cbProductGroup);
            this.tabPage2.Controls.Add(this.lbProductGroupPre);
            this.tabPage2.Controls.Add(this.lbBrandPre);
            this.tabPage2.Controls.Add(this.cbEditStandardCost);
            this.tabPage2.Controls.Add(this.tbStandardCost);
            this.tabPage2.Controls.Add(this.lbStandardCostPre);
            this.tabPage2.Controls.Add(this.lbNoEditStandardCost);
            this.tabPage2.Controls.Add(this.cbEditComment);
            this.tabPage2.Controls.Add(this.lbCommentPre);
            this.tabPage2.Controls.Add(this.tbComment);
            this.tabPage2.Controls.Add(this.lbNoEditComment);
            this.tabPage2.Controls.Add(this.cbEditLocation);
            this.tabPage2.Controls.Add(this.lbLocationPre);
            this.tabPage2.Controls.Add(this.tbLocation);
            this.tabPage2.Controls.Add(this.lbNoEditLocation);
            this.tabPage2.Controls.Add(this.cbEditGrossWeight);
            this.tabPage2.Controls.Add(this.tbGrossWeight);
            this.tabPage2.Controls.Add(this.lbGrossWeightPre);
            this.tabPage2.Controls.Add(this.lbNoEditGrossWeight);
            this.tabPage2.Controls.Add(this.cbEditProductColor);
            this.tabPage2.Controls.Add(this.lbProductSizePre);
            this.tabPage2.Controls.Add(this.lbProductColorPre);
            this.tabPage2.Controls.Add(this.cbProductSize);
            this.tabPage2.Controls.Add(this.cbEditProductSize);
            this.tabPage2.Controls.Add(this.cbProductColor);
            this.tabPage2.Controls.Add(this.lbNoEditProductColor);
            this.tabPage2.Controls.Add(this.lbNoEditProductSize);
            this.tabPage2.Controls.Add(this.lbPrinterIDPre);
            this.tabPage2.Controls.Add(this.cbPrinterID);
            this.tabPage2.Controls.Add(this.cbEditPrinterID);
            this.tabPage2.Controls.Add(this.lbNoEditPrinterID);
            this.tabPage2.Controls.Add(this.lbVatStatusPre);
            this.tabPage2.Controls.Add(this.cbVatStatus);
            this.tabPage2.Controls.Add(this.cbEditVatStatus);
            this.tabPage2.Controls.Add(this.lbNoEditVatStatus);
            this.tabPage2.Controls.Add(this.lbProductVolumePre);
            this.tabPage2.Controls.Add(this.cbProductVolume);
            this.tabPage2.Controls.Add(this.cbEditProductVolume);
            this.tabPage2.Controls.Add(this.lbNoEditProductVolume);
            this.tabPage2.Controls.Add(this.cbEditHotProduct);
            this.tabPage2.Controls.Add(this.lbNoEditHotProduct);
            this.tabPage2.Controls.Add(this.cbHotProduct);
            this.tabPage2.Controls.Add(this.cbEditPicName);
            this.tabPage2.Controls.Add(this.lbNoEditPicName);
            this.tabPage2.Controls.Add(this.btPicName);
            this.tabPage2.Controls.Add(this.lbPicName);
            this.tabPage2.Controls.Add(this.cbCommentMultiLine);
            this.tabPage2.Controls.Add(this.lbShowOnWebPre);
            this.tabPage2.Controls.Add(this.cbShowOnWeb);
            this.tabPage2.Controls.Add(this.cbEditShowOnWeb);
            this.tabPage2.Controls.Add(this.lbNoEditShowOnWeb);
            // 
            // fProductMultiEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 656);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProductMultiEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi Edit Product (แก้ไขสินค้าหลายรายการ)";
            this.Load += new System.EventHandler(this.fProductEditPrice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGMemberDiscount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGNumPrice)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
