namespace ZenviTra
{
    partial class fProductAddFromExcelFile
    {

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpAssignColumn1 = new System.Windows.Forms.TabPage();
            this.tpAssignColumn2 = new System.Windows.Forms.TabPage();
            this.tpAssignColumn3 = new System.Windows.Forms.TabPage();
            this.lbProductCode = new System.Windows.Forms.Label();
            this.cbProductCode = new System.Windows.Forms.ComboBox();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.cbBarcode = new System.Windows.Forms.ComboBox();
            this.lbProductName = new System.Windows.Forms.Label();
            this.cbProductName = new System.Windows.Forms.ComboBox();
            this.lbSUnit = new System.Windows.Forms.Label();
            this.cbSUnit = new System.Windows.Forms.ComboBox();
            this.lbStandardCost = new System.Windows.Forms.Label();
            this.cbStandardCost = new System.Windows.Forms.ComboBox();
            this.lbGroupName = new System.Windows.Forms.Label();
            this.cbGroupName = new System.Windows.Forms.ComboBox();
            this.lbBrandName = new System.Windows.Forms.Label();
            this.cbBrandName = new System.Windows.Forms.ComboBox();
            this.lbComment = new System.Windows.Forms.Label();
            this.cbComment = new System.Windows.Forms.ComboBox();
            this.lbWarranty = new System.Windows.Forms.Label();
            this.cbWarranty = new System.Windows.Forms.ComboBox();
            this.lbLocation = new System.Windows.Forms.Label();
            this.cbLocation = new System.Windows.Forms.ComboBox();
            this.lbMainSupplier = new System.Windows.Forms.Label();
            this.cbMainSupplier = new System.Windows.Forms.ComboBox();
            this.lbProductColor = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.lbProductSize = new System.Windows.Forms.Label();
            this.cbProductSize = new System.Windows.Forms.ComboBox();
            this.lbVatStatus = new System.Windows.Forms.Label();
            this.cbVatStatus = new System.Windows.Forms.ComboBox();
            this.lbMDiscountP1 = new System.Windows.Forms.Label();
            this.cbMDiscountP1 = new System.Windows.Forms.ComboBox();
            this.lbMDiscountP2 = new System.Windows.Forms.Label();
            this.cbMDiscountP2 = new System.Windows.Forms.ComboBox();
            this.lbMDiscountP3 = new System.Windows.Forms.Label();
            this.cbMDiscountP3 = new System.Windows.Forms.ComboBox();
            this.lbPrice1 = new System.Windows.Forms.Label();
            this.cbPrice1 = new System.Windows.Forms.ComboBox();
            this.lbPrice2 = new System.Windows.Forms.Label();
            this.cbPrice2 = new System.Windows.Forms.ComboBox();
            this.lbPrice3 = new System.Windows.Forms.Label();
            this.cbPrice3 = new System.Windows.Forms.ComboBox();
            this.lbPrice4 = new System.Windows.Forms.Label();
            this.cbPrice4 = new System.Windows.Forms.ComboBox();
            this.lbPrice5 = new System.Windows.Forms.Label();
            this.cbPrice5 = new System.Windows.Forms.ComboBox();
            this.lbMinPrice = new System.Windows.Forms.Label();
            this.cbMinPrice = new System.Windows.Forms.ComboBox();
            this.lbNumPrice2 = new System.Windows.Forms.Label();
            this.cbNumPrice2 = new System.Windows.Forms.ComboBox();
            this.lbNumPrice3 = new System.Windows.Forms.Label();
            this.cbNumPrice3 = new System.Windows.Forms.ComboBox();
            this.lbNumPrice4 = new System.Windows.Forms.Label();
            this.cbNumPrice4 = new System.Windows.Forms.ComboBox();
            this.lbNumPrice5 = new System.Windows.Forms.Label();
            this.cbNumPrice5 = new System.Windows.Forms.ComboBox();
            this.lbLUnit = new System.Windows.Forms.Label();
            this.cbLUnit = new System.Windows.Forms.ComboBox();
            this.lbNumSPerLUnit = new System.Windows.Forms.Label();
            this.cbNumSPerLUnit = new System.Windows.Forms.ComboBox();
            this.lbBarcodeLUnit = new System.Windows.Forms.Label();
            this.cbBarcodeLUnit = new System.Windows.Forms.ComboBox();
            this.lbLUnitPrice1 = new System.Windows.Forms.Label();
            this.cbLUnitPrice1 = new System.Windows.Forms.ComboBox();
            this.lbLUnitPrice2 = new System.Windows.Forms.Label();
            this.cbLUnitPrice2 = new System.Windows.Forms.ComboBox();
            this.lbLUnitPrice3 = new System.Windows.Forms.Label();
            this.cbLUnitPrice3 = new System.Windows.Forms.ComboBox();
            this.lbLUnitPrice4 = new System.Windows.Forms.Label();
            this.cbLUnitPrice4 = new System.Windows.Forms.ComboBox();
            this.lbLUnitPrice5 = new System.Windows.Forms.Label();
            this.cbLUnitPrice5 = new System.Windows.Forms.ComboBox();
            this.lbLUnitMinPrice = new System.Windows.Forms.Label();
            this.cbLUnitMinPrice = new System.Windows.Forms.ComboBox();
            this.lbLUnitNumberPrice2 = new System.Windows.Forms.Label();
            this.cbLUnitNumPrice2 = new System.Windows.Forms.ComboBox();
            this.lbLUnitNumberPrice3 = new System.Windows.Forms.Label();
            this.cbLUnitNumPrice3 = new System.Windows.Forms.ComboBox();
            this.lbLUnitNumberPrice4 = new System.Windows.Forms.Label();
            this.cbLUnitNumPrice4 = new System.Windows.Forms.ComboBox();
            this.lbLUnitNumberPrice5 = new System.Windows.Forms.Label();
            this.cbLUnitNumPrice5 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbFileName = new System.Windows.Forms.Label();
            this.btFileName = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSheets = new System.Windows.Forms.ComboBox();
            this.cbAutoBarcode = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAllowDuplicateProductName = new System.Windows.Forms.CheckBox();
            this.btSaveToDefaultAssignColumn = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.lbImportDetail = new System.Windows.Forms.Label();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGSheet = new Janus.Windows.GridEX.GridEX();
            this.btDelete = new System.Windows.Forms.Button();
            this.btMoveColumnDataToOtherColumn = new System.Windows.Forms.Button();
            this.btInsertTextInColumn = new System.Windows.Forms.Button();
            this.btDeleteTextFromColumn = new System.Windows.Forms.Button();
            this.btChangeTextInColumn = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpAssignColumn1.SuspendLayout();
            this.tpAssignColumn2.SuspendLayout();
            this.tpAssignColumn3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(8, 70);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(976, 170);
            this.tabControl1.TabIndex = 0;
            // 
            // tpAssignColumn1
            // 
            this.tpAssignColumn1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tpAssignColumn1.Name = "tpAssignColumn1";
            this.tpAssignColumn1.TabIndex = 1;
            this.tpAssignColumn1.Text = "Assign Column 1";
            // 
            // tpAssignColumn2
            // 
            this.tpAssignColumn2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tpAssignColumn2.Name = "tpAssignColumn2";
            this.tpAssignColumn2.TabIndex = 2;
            this.tpAssignColumn2.Text = "Assign Column 2";
            // 
            // tpAssignColumn3
            // 
            this.tpAssignColumn3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tpAssignColumn3.Name = "tpAssignColumn3";
            this.tpAssignColumn3.TabIndex = 3;
            this.tpAssignColumn3.Text = "Assign Column 3";
            // 
            // lbProductCode
            // 
            this.lbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductCode.Location = new System.Drawing.Point(8, 10);
            this.lbProductCode.Name = "lbProductCode";
            this.lbProductCode.Size = new System.Drawing.Size(100, 22);
            this.lbProductCode.TabIndex = 4;
            this.lbProductCode.Text = "ProductCode";
            // 
            // cbProductCode
            // 
            this.cbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductCode.Location = new System.Drawing.Point(112, 8);
            this.cbProductCode.Name = "cbProductCode";
            this.cbProductCode.Size = new System.Drawing.Size(130, 24);
            this.cbProductCode.TabIndex = 5;
            this.cbProductCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.Location = new System.Drawing.Point(248, 10);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(100, 22);
            this.lbBarcode.TabIndex = 6;
            this.lbBarcode.Text = "Barcode";
            // 
            // cbBarcode
            // 
            this.cbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBarcode.Location = new System.Drawing.Point(352, 8);
            this.cbBarcode.Name = "cbBarcode";
            this.cbBarcode.Size = new System.Drawing.Size(130, 24);
            this.cbBarcode.TabIndex = 7;
            this.cbBarcode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductName
            // 
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Location = new System.Drawing.Point(488, 10);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(100, 22);
            this.lbProductName.TabIndex = 8;
            this.lbProductName.Text = "ProductName";
            // 
            // cbProductName
            // 
            this.cbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductName.Location = new System.Drawing.Point(592, 8);
            this.cbProductName.Name = "cbProductName";
            this.cbProductName.Size = new System.Drawing.Size(130, 24);
            this.cbProductName.TabIndex = 9;
            this.cbProductName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbSUnit
            // 
            this.lbSUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSUnit.Location = new System.Drawing.Point(728, 10);
            this.lbSUnit.Name = "lbSUnit";
            this.lbSUnit.Size = new System.Drawing.Size(100, 22);
            this.lbSUnit.TabIndex = 10;
            this.lbSUnit.Text = "SUnit";
            // 
            // cbSUnit
            // 
            this.cbSUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSUnit.Location = new System.Drawing.Point(832, 8);
            this.cbSUnit.Name = "cbSUnit";
            this.cbSUnit.Size = new System.Drawing.Size(130, 24);
            this.cbSUnit.TabIndex = 11;
            this.cbSUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbStandardCost
            // 
            this.lbStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStandardCost.Location = new System.Drawing.Point(8, 38);
            this.lbStandardCost.Name = "lbStandardCost";
            this.lbStandardCost.Size = new System.Drawing.Size(100, 22);
            this.lbStandardCost.TabIndex = 12;
            this.lbStandardCost.Text = "StandardCost";
            // 
            // cbStandardCost
            // 
            this.cbStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStandardCost.Location = new System.Drawing.Point(112, 36);
            this.cbStandardCost.Name = "cbStandardCost";
            this.cbStandardCost.Size = new System.Drawing.Size(130, 24);
            this.cbStandardCost.TabIndex = 13;
            this.cbStandardCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbGroupName
            // 
            this.lbGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGroupName.Location = new System.Drawing.Point(248, 38);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(100, 22);
            this.lbGroupName.TabIndex = 14;
            this.lbGroupName.Text = "GroupName";
            // 
            // cbGroupName
            // 
            this.cbGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbGroupName.Location = new System.Drawing.Point(352, 36);
            this.cbGroupName.Name = "cbGroupName";
            this.cbGroupName.Size = new System.Drawing.Size(130, 24);
            this.cbGroupName.TabIndex = 15;
            this.cbGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbBrandName
            // 
            this.lbBrandName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBrandName.Location = new System.Drawing.Point(488, 38);
            this.lbBrandName.Name = "lbBrandName";
            this.lbBrandName.Size = new System.Drawing.Size(100, 22);
            this.lbBrandName.TabIndex = 16;
            this.lbBrandName.Text = "BrandName";
            // 
            // cbBrandName
            // 
            this.cbBrandName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrandName.Location = new System.Drawing.Point(592, 36);
            this.cbBrandName.Name = "cbBrandName";
            this.cbBrandName.Size = new System.Drawing.Size(130, 24);
            this.cbBrandName.TabIndex = 17;
            this.cbBrandName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbComment
            // 
            this.lbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbComment.Location = new System.Drawing.Point(728, 38);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(100, 22);
            this.lbComment.TabIndex = 18;
            this.lbComment.Text = "Comment";
            // 
            // cbComment
            // 
            this.cbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbComment.Location = new System.Drawing.Point(832, 36);
            this.cbComment.Name = "cbComment";
            this.cbComment.Size = new System.Drawing.Size(130, 24);
            this.cbComment.TabIndex = 19;
            this.cbComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbWarranty
            // 
            this.lbWarranty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWarranty.Location = new System.Drawing.Point(8, 66);
            this.lbWarranty.Name = "lbWarranty";
            this.lbWarranty.Size = new System.Drawing.Size(100, 22);
            this.lbWarranty.TabIndex = 20;
            this.lbWarranty.Text = "Warranty";
            // 
            // cbWarranty
            // 
            this.cbWarranty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbWarranty.Location = new System.Drawing.Point(112, 64);
            this.cbWarranty.Name = "cbWarranty";
            this.cbWarranty.Size = new System.Drawing.Size(130, 24);
            this.cbWarranty.TabIndex = 21;
            this.cbWarranty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLocation
            // 
            this.lbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLocation.Location = new System.Drawing.Point(248, 66);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(100, 22);
            this.lbLocation.TabIndex = 22;
            this.lbLocation.Text = "Location";
            // 
            // cbLocation
            // 
            this.cbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLocation.Location = new System.Drawing.Point(352, 64);
            this.cbLocation.Name = "cbLocation";
            this.cbLocation.Size = new System.Drawing.Size(130, 24);
            this.cbLocation.TabIndex = 23;
            this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbMainSupplier
            // 
            this.lbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMainSupplier.Location = new System.Drawing.Point(488, 66);
            this.lbMainSupplier.Name = "lbMainSupplier";
            this.lbMainSupplier.Size = new System.Drawing.Size(100, 22);
            this.lbMainSupplier.TabIndex = 24;
            this.lbMainSupplier.Text = "MainSupplier";
            // 
            // cbMainSupplier
            // 
            this.cbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMainSupplier.Location = new System.Drawing.Point(592, 64);
            this.cbMainSupplier.Name = "cbMainSupplier";
            this.cbMainSupplier.Size = new System.Drawing.Size(130, 24);
            this.cbMainSupplier.TabIndex = 25;
            this.cbMainSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductColor
            // 
            this.lbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColor.Location = new System.Drawing.Point(728, 66);
            this.lbProductColor.Name = "lbProductColor";
            this.lbProductColor.Size = new System.Drawing.Size(100, 22);
            this.lbProductColor.TabIndex = 26;
            this.lbProductColor.Text = "ProductColor";
            // 
            // cbProductColor
            // 
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.Location = new System.Drawing.Point(832, 64);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(130, 24);
            this.cbProductColor.TabIndex = 27;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductSize
            // 
            this.lbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSize.Location = new System.Drawing.Point(8, 94);
            this.lbProductSize.Name = "lbProductSize";
            this.lbProductSize.Size = new System.Drawing.Size(100, 22);
            this.lbProductSize.TabIndex = 28;
            this.lbProductSize.Text = "ProductSize";
            // 
            // cbProductSize
            // 
            this.cbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductSize.Location = new System.Drawing.Point(112, 92);
            this.cbProductSize.Name = "cbProductSize";
            this.cbProductSize.Size = new System.Drawing.Size(130, 24);
            this.cbProductSize.TabIndex = 29;
            this.cbProductSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbVatStatus
            // 
            this.lbVatStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVatStatus.Location = new System.Drawing.Point(248, 94);
            this.lbVatStatus.Name = "lbVatStatus";
            this.lbVatStatus.Size = new System.Drawing.Size(100, 22);
            this.lbVatStatus.TabIndex = 30;
            this.lbVatStatus.Text = "VatStatus";
            // 
            // cbVatStatus
            // 
            this.cbVatStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbVatStatus.Location = new System.Drawing.Point(352, 92);
            this.cbVatStatus.Name = "cbVatStatus";
            this.cbVatStatus.Size = new System.Drawing.Size(130, 24);
            this.cbVatStatus.TabIndex = 31;
            this.cbVatStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbMDiscountP1
            // 
            this.lbMDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMDiscountP1.Location = new System.Drawing.Point(488, 94);
            this.lbMDiscountP1.Name = "lbMDiscountP1";
            this.lbMDiscountP1.Size = new System.Drawing.Size(100, 22);
            this.lbMDiscountP1.TabIndex = 32;
            this.lbMDiscountP1.Text = "MDiscountP1";
            // 
            // cbMDiscountP1
            // 
            this.cbMDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMDiscountP1.Location = new System.Drawing.Point(592, 92);
            this.cbMDiscountP1.Name = "cbMDiscountP1";
            this.cbMDiscountP1.Size = new System.Drawing.Size(130, 24);
            this.cbMDiscountP1.TabIndex = 33;
            this.cbMDiscountP1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbMDiscountP2
            // 
            this.lbMDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMDiscountP2.Location = new System.Drawing.Point(728, 94);
            this.lbMDiscountP2.Name = "lbMDiscountP2";
            this.lbMDiscountP2.Size = new System.Drawing.Size(100, 22);
            this.lbMDiscountP2.TabIndex = 34;
            this.lbMDiscountP2.Text = "MDiscountP2";
            // 
            // cbMDiscountP2
            // 
            this.cbMDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMDiscountP2.Location = new System.Drawing.Point(832, 92);
            this.cbMDiscountP2.Name = "cbMDiscountP2";
            this.cbMDiscountP2.Size = new System.Drawing.Size(130, 24);
            this.cbMDiscountP2.TabIndex = 35;
            this.cbMDiscountP2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbMDiscountP3
            // 
            this.lbMDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMDiscountP3.Location = new System.Drawing.Point(8, 122);
            this.lbMDiscountP3.Name = "lbMDiscountP3";
            this.lbMDiscountP3.Size = new System.Drawing.Size(100, 22);
            this.lbMDiscountP3.TabIndex = 36;
            this.lbMDiscountP3.Text = "MDiscountP3";
            // 
            // cbMDiscountP3
            // 
            this.cbMDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMDiscountP3.Location = new System.Drawing.Point(112, 120);
            this.cbMDiscountP3.Name = "cbMDiscountP3";
            this.cbMDiscountP3.Size = new System.Drawing.Size(130, 24);
            this.cbMDiscountP3.TabIndex = 37;
            this.cbMDiscountP3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrice1
            // 
            this.lbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice1.Location = new System.Drawing.Point(8, 10);
            this.lbPrice1.Name = "lbPrice1";
            this.lbPrice1.Size = new System.Drawing.Size(100, 22);
            this.lbPrice1.TabIndex = 38;
            this.lbPrice1.Text = "Price1";
            // 
            // cbPrice1
            // 
            this.cbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice1.Location = new System.Drawing.Point(112, 8);
            this.cbPrice1.Name = "cbPrice1";
            this.cbPrice1.Size = new System.Drawing.Size(130, 24);
            this.cbPrice1.TabIndex = 39;
            this.cbPrice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrice2
            // 
            this.lbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice2.Location = new System.Drawing.Point(248, 10);
            this.lbPrice2.Name = "lbPrice2";
            this.lbPrice2.Size = new System.Drawing.Size(100, 22);
            this.lbPrice2.TabIndex = 40;
            this.lbPrice2.Text = "Price2";
            // 
            // cbPrice2
            // 
            this.cbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice2.Location = new System.Drawing.Point(352, 8);
            this.cbPrice2.Name = "cbPrice2";
            this.cbPrice2.Size = new System.Drawing.Size(130, 24);
            this.cbPrice2.TabIndex = 41;
            this.cbPrice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrice3
            // 
            this.lbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice3.Location = new System.Drawing.Point(488, 10);
            this.lbPrice3.Name = "lbPrice3";
            this.lbPrice3.Size = new System.Drawing.Size(100, 22);
            this.lbPrice3.TabIndex = 42;
            this.lbPrice3.Text = "Price3";
            // 
            // cbPrice3
            // 
            this.cbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice3.Location = new System.Drawing.Point(592, 8);
            this.cbPrice3.Name = "cbPrice3";
            this.cbPrice3.Size = new System.Drawing.Size(130, 24);
            this.cbPrice3.TabIndex = 43;
            this.cbPrice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrice4
            // 
            this.lbPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice4.Location = new System.Drawing.Point(728, 10);
            this.lbPrice4.Name = "lbPrice4";
            this.lbPrice4.Size = new System.Drawing.Size(100, 22);
            this.lbPrice4.TabIndex = 44;
            this.lbPrice4.Text = "Price4";
            // 
            // cbPrice4
            // 
            this.cbPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice4.Location = new System.Drawing.Point(832, 8);
            this.cbPrice4.Name = "cbPrice4";
            this.cbPrice4.Size = new System.Drawing.Size(130, 24);
            this.cbPrice4.TabIndex = 45;
            this.cbPrice4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrice5
            // 
            this.lbPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrice5.Location = new System.Drawing.Point(8, 38);
            this.lbPrice5.Name = "lbPrice5";
            this.lbPrice5.Size = new System.Drawing.Size(100, 22);
            this.lbPrice5.TabIndex = 46;
            this.lbPrice5.Text = "Price5";
            // 
            // cbPrice5
            // 
            this.cbPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrice5.Location = new System.Drawing.Point(112, 36);
            this.cbPrice5.Name = "cbPrice5";
            this.cbPrice5.Size = new System.Drawing.Size(130, 24);
            this.cbPrice5.TabIndex = 47;
            this.cbPrice5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbMinPrice
            // 
            this.lbMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMinPrice.Location = new System.Drawing.Point(248, 38);
            this.lbMinPrice.Name = "lbMinPrice";
            this.lbMinPrice.Size = new System.Drawing.Size(100, 22);
            this.lbMinPrice.TabIndex = 48;
            this.lbMinPrice.Text = "MinPrice";
            // 
            // cbMinPrice
            // 
            this.cbMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMinPrice.Location = new System.Drawing.Point(352, 36);
            this.cbMinPrice.Name = "cbMinPrice";
            this.cbMinPrice.Size = new System.Drawing.Size(130, 24);
            this.cbMinPrice.TabIndex = 49;
            this.cbMinPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumPrice2
            // 
            this.lbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice2.Location = new System.Drawing.Point(488, 38);
            this.lbNumPrice2.Name = "lbNumPrice2";
            this.lbNumPrice2.Size = new System.Drawing.Size(100, 22);
            this.lbNumPrice2.TabIndex = 50;
            this.lbNumPrice2.Text = "NumPrice2";
            // 
            // cbNumPrice2
            // 
            this.cbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumPrice2.Location = new System.Drawing.Point(592, 36);
            this.cbNumPrice2.Name = "cbNumPrice2";
            this.cbNumPrice2.Size = new System.Drawing.Size(130, 24);
            this.cbNumPrice2.TabIndex = 51;
            this.cbNumPrice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumPrice3
            // 
            this.lbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice3.Location = new System.Drawing.Point(728, 38);
            this.lbNumPrice3.Name = "lbNumPrice3";
            this.lbNumPrice3.Size = new System.Drawing.Size(100, 22);
            this.lbNumPrice3.TabIndex = 52;
            this.lbNumPrice3.Text = "NumPrice3";
            // 
            // cbNumPrice3
            // 
            this.cbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumPrice3.Location = new System.Drawing.Point(832, 36);
            this.cbNumPrice3.Name = "cbNumPrice3";
            this.cbNumPrice3.Size = new System.Drawing.Size(130, 24);
            this.cbNumPrice3.TabIndex = 53;
            this.cbNumPrice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumPrice4
            // 
            this.lbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice4.Location = new System.Drawing.Point(8, 66);
            this.lbNumPrice4.Name = "lbNumPrice4";
            this.lbNumPrice4.Size = new System.Drawing.Size(100, 22);
            this.lbNumPrice4.TabIndex = 54;
            this.lbNumPrice4.Text = "NumPrice4";
            // 
            // cbNumPrice4
            // 
            this.cbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumPrice4.Location = new System.Drawing.Point(112, 64);
            this.cbNumPrice4.Name = "cbNumPrice4";
            this.cbNumPrice4.Size = new System.Drawing.Size(130, 24);
            this.cbNumPrice4.TabIndex = 55;
            this.cbNumPrice4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumPrice5
            // 
            this.lbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumPrice5.Location = new System.Drawing.Point(248, 66);
            this.lbNumPrice5.Name = "lbNumPrice5";
            this.lbNumPrice5.Size = new System.Drawing.Size(100, 22);
            this.lbNumPrice5.TabIndex = 56;
            this.lbNumPrice5.Text = "NumPrice5";
            // 
            // cbNumPrice5
            // 
            this.cbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumPrice5.Location = new System.Drawing.Point(352, 64);
            this.cbNumPrice5.Name = "cbNumPrice5";
            this.cbNumPrice5.Size = new System.Drawing.Size(130, 24);
            this.cbNumPrice5.TabIndex = 57;
            this.cbNumPrice5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnit
            // 
            this.lbLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnit.Location = new System.Drawing.Point(8, 10);
            this.lbLUnit.Name = "lbLUnit";
            this.lbLUnit.Size = new System.Drawing.Size(100, 22);
            this.lbLUnit.TabIndex = 58;
            this.lbLUnit.Text = "LUnit";
            // 
            // cbLUnit
            // 
            this.cbLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnit.Location = new System.Drawing.Point(112, 8);
            this.cbLUnit.Name = "cbLUnit";
            this.cbLUnit.Size = new System.Drawing.Size(130, 24);
            this.cbLUnit.TabIndex = 59;
            this.cbLUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbNumSPerLUnit
            // 
            this.lbNumSPerLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumSPerLUnit.Location = new System.Drawing.Point(248, 10);
            this.lbNumSPerLUnit.Name = "lbNumSPerLUnit";
            this.lbNumSPerLUnit.Size = new System.Drawing.Size(100, 22);
            this.lbNumSPerLUnit.TabIndex = 60;
            this.lbNumSPerLUnit.Text = "NumSPerLUnit";
            // 
            // cbNumSPerLUnit
            // 
            this.cbNumSPerLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNumSPerLUnit.Location = new System.Drawing.Point(352, 8);
            this.cbNumSPerLUnit.Name = "cbNumSPerLUnit";
            this.cbNumSPerLUnit.Size = new System.Drawing.Size(130, 24);
            this.cbNumSPerLUnit.TabIndex = 61;
            this.cbNumSPerLUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbBarcodeLUnit
            // 
            this.lbBarcodeLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcodeLUnit.Location = new System.Drawing.Point(488, 10);
            this.lbBarcodeLUnit.Name = "lbBarcodeLUnit";
            this.lbBarcodeLUnit.Size = new System.Drawing.Size(100, 22);
            this.lbBarcodeLUnit.TabIndex = 62;
            this.lbBarcodeLUnit.Text = "BarcodeLUnit";
            // 
            // cbBarcodeLUnit
            // 
            this.cbBarcodeLUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBarcodeLUnit.Location = new System.Drawing.Point(592, 8);
            this.cbBarcodeLUnit.Name = "cbBarcodeLUnit";
            this.cbBarcodeLUnit.Size = new System.Drawing.Size(130, 24);
            this.cbBarcodeLUnit.TabIndex = 63;
            this.cbBarcodeLUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitPrice1
            // 
            this.lbLUnitPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitPrice1.Location = new System.Drawing.Point(728, 10);
            this.lbLUnitPrice1.Name = "lbLUnitPrice1";
            this.lbLUnitPrice1.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitPrice1.TabIndex = 64;
            this.lbLUnitPrice1.Text = "LUnitPrice1";
            // 
            // cbLUnitPrice1
            // 
            this.cbLUnitPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitPrice1.Location = new System.Drawing.Point(832, 8);
            this.cbLUnitPrice1.Name = "cbLUnitPrice1";
            this.cbLUnitPrice1.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitPrice1.TabIndex = 65;
            this.cbLUnitPrice1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitPrice2
            // 
            this.lbLUnitPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitPrice2.Location = new System.Drawing.Point(8, 38);
            this.lbLUnitPrice2.Name = "lbLUnitPrice2";
            this.lbLUnitPrice2.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitPrice2.TabIndex = 66;
            this.lbLUnitPrice2.Text = "LUnitPrice2";
            // 
            // cbLUnitPrice2
            // 
            this.cbLUnitPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitPrice2.Location = new System.Drawing.Point(112, 36);
            this.cbLUnitPrice2.Name = "cbLUnitPrice2";
            this.cbLUnitPrice2.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitPrice2.TabIndex = 67;
            this.cbLUnitPrice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitPrice3
            // 
            this.lbLUnitPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitPrice3.Location = new System.Drawing.Point(248, 38);
            this.lbLUnitPrice3.Name = "lbLUnitPrice3";
            this.lbLUnitPrice3.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitPrice3.TabIndex = 68;
            this.lbLUnitPrice3.Text = "LUnitPrice3";
            // 
            // cbLUnitPrice3
            // 
            this.cbLUnitPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitPrice3.Location = new System.Drawing.Point(352, 36);
            this.cbLUnitPrice3.Name = "cbLUnitPrice3";
            this.cbLUnitPrice3.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitPrice3.TabIndex = 69;
            this.cbLUnitPrice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitPrice4
            // 
            this.lbLUnitPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitPrice4.Location = new System.Drawing.Point(488, 38);
            this.lbLUnitPrice4.Name = "lbLUnitPrice4";
            this.lbLUnitPrice4.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitPrice4.TabIndex = 70;
            this.lbLUnitPrice4.Text = "LUnitPrice4";
            // 
            // cbLUnitPrice4
            // 
            this.cbLUnitPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitPrice4.Location = new System.Drawing.Point(592, 36);
            this.cbLUnitPrice4.Name = "cbLUnitPrice4";
            this.cbLUnitPrice4.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitPrice4.TabIndex = 71;
            this.cbLUnitPrice4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitPrice5
            // 
            this.lbLUnitPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitPrice5.Location = new System.Drawing.Point(728, 38);
            this.lbLUnitPrice5.Name = "lbLUnitPrice5";
            this.lbLUnitPrice5.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitPrice5.TabIndex = 72;
            this.lbLUnitPrice5.Text = "LUnitPrice5";
            // 
            // cbLUnitPrice5
            // 
            this.cbLUnitPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitPrice5.Location = new System.Drawing.Point(832, 36);
            this.cbLUnitPrice5.Name = "cbLUnitPrice5";
            this.cbLUnitPrice5.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitPrice5.TabIndex = 73;
            this.cbLUnitPrice5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitMinPrice
            // 
            this.lbLUnitMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitMinPrice.Location = new System.Drawing.Point(8, 66);
            this.lbLUnitMinPrice.Name = "lbLUnitMinPrice";
            this.lbLUnitMinPrice.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitMinPrice.TabIndex = 74;
            this.lbLUnitMinPrice.Text = "LUnitMinPrice";
            // 
            // cbLUnitMinPrice
            // 
            this.cbLUnitMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitMinPrice.Location = new System.Drawing.Point(112, 64);
            this.cbLUnitMinPrice.Name = "cbLUnitMinPrice";
            this.cbLUnitMinPrice.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitMinPrice.TabIndex = 75;
            this.cbLUnitMinPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitNumberPrice2
            // 
            this.lbLUnitNumberPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitNumberPrice2.Location = new System.Drawing.Point(248, 66);
            this.lbLUnitNumberPrice2.Name = "lbLUnitNumberPrice2";
            this.lbLUnitNumberPrice2.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitNumberPrice2.TabIndex = 76;
            this.lbLUnitNumberPrice2.Text = "LUnitNumPrice2";
            // 
            // cbLUnitNumPrice2
            // 
            this.cbLUnitNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitNumPrice2.Location = new System.Drawing.Point(352, 64);
            this.cbLUnitNumPrice2.Name = "cbLUnitNumPrice2";
            this.cbLUnitNumPrice2.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitNumPrice2.TabIndex = 77;
            this.cbLUnitNumPrice2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitNumberPrice3
            // 
            this.lbLUnitNumberPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitNumberPrice3.Location = new System.Drawing.Point(488, 66);
            this.lbLUnitNumberPrice3.Name = "lbLUnitNumberPrice3";
            this.lbLUnitNumberPrice3.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitNumberPrice3.TabIndex = 78;
            this.lbLUnitNumberPrice3.Text = "LUnitNumPrice3";
            // 
            // cbLUnitNumPrice3
            // 
            this.cbLUnitNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitNumPrice3.Location = new System.Drawing.Point(592, 64);
            this.cbLUnitNumPrice3.Name = "cbLUnitNumPrice3";
            this.cbLUnitNumPrice3.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitNumPrice3.TabIndex = 79;
            this.cbLUnitNumPrice3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitNumberPrice4
            // 
            this.lbLUnitNumberPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitNumberPrice4.Location = new System.Drawing.Point(728, 66);
            this.lbLUnitNumberPrice4.Name = "lbLUnitNumberPrice4";
            this.lbLUnitNumberPrice4.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitNumberPrice4.TabIndex = 80;
            this.lbLUnitNumberPrice4.Text = "LUnitNumPrice4";
            // 
            // cbLUnitNumPrice4
            // 
            this.cbLUnitNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitNumPrice4.Location = new System.Drawing.Point(832, 64);
            this.cbLUnitNumPrice4.Name = "cbLUnitNumPrice4";
            this.cbLUnitNumPrice4.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitNumPrice4.TabIndex = 81;
            this.cbLUnitNumPrice4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbLUnitNumberPrice5
            // 
            this.lbLUnitNumberPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLUnitNumberPrice5.Location = new System.Drawing.Point(8, 94);
            this.lbLUnitNumberPrice5.Name = "lbLUnitNumberPrice5";
            this.lbLUnitNumberPrice5.Size = new System.Drawing.Size(100, 22);
            this.lbLUnitNumberPrice5.TabIndex = 82;
            this.lbLUnitNumberPrice5.Text = "LUnitNumPrice5";
            // 
            // cbLUnitNumPrice5
            // 
            this.cbLUnitNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLUnitNumPrice5.Location = new System.Drawing.Point(112, 92);
            this.cbLUnitNumPrice5.Name = "cbLUnitNumPrice5";
            this.cbLUnitNumPrice5.Size = new System.Drawing.Size(130, 24);
            this.cbLUnitNumPrice5.TabIndex = 83;
            this.cbLUnitNumPrice5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 22);
            this.label1.TabIndex = 84;
            this.label1.Text = "File";
            // 
            // lbFileName
            // 
            this.lbFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFileName.Location = new System.Drawing.Point(90, 10);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(600, 22);
            this.lbFileName.TabIndex = 85;
            this.lbFileName.Text = "";
            // 
            // btFileName
            // 
            this.btFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFileName.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btFileName.Location = new System.Drawing.Point(700, 6);
            this.btFileName.Name = "btFileName";
            this.btFileName.Size = new System.Drawing.Size(120, 28);
            this.btFileName.TabIndex = 86;
            this.btFileName.Text = "Select File";
            this.btFileName.Click += new System.EventHandler(this.btFileName_Click);
            this.btFileName.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(8, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 22);
            this.label4.TabIndex = 87;
            this.label4.Text = "Sheet";
            // 
            // cbSheets
            // 
            this.cbSheets.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSheets.Location = new System.Drawing.Point(90, 38);
            this.cbSheets.Name = "cbSheets";
            this.cbSheets.SelectedIndexChanged += new System.EventHandler(this.cbSheets_SelectedIndexChanged);
            this.cbSheets.Size = new System.Drawing.Size(250, 24);
            this.cbSheets.TabIndex = 88;
            this.cbSheets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbAutoBarcode
            // 
            this.cbAutoBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoBarcode.Location = new System.Drawing.Point(350, 38);
            this.cbAutoBarcode.Name = "cbAutoBarcode";
            this.cbAutoBarcode.Size = new System.Drawing.Size(160, 24);
            this.cbAutoBarcode.TabIndex = 89;
            this.cbAutoBarcode.Text = "Auto Barcode";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(520, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 22);
            this.label2.TabIndex = 90;
            this.label2.Text = "";
            // 
            // cbAllowDuplicateProductName
            // 
            this.cbAllowDuplicateProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAllowDuplicateProductName.Location = new System.Drawing.Point(610, 38);
            this.cbAllowDuplicateProductName.Name = "cbAllowDuplicateProductName";
            this.cbAllowDuplicateProductName.Size = new System.Drawing.Size(260, 24);
            this.cbAllowDuplicateProductName.TabIndex = 91;
            this.cbAllowDuplicateProductName.Text = "ยอมให้ชื่อสินค้าซ้ำได้";
            // 
            // btSaveToDefaultAssignColumn
            // 
            this.btSaveToDefaultAssignColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSaveToDefaultAssignColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSaveToDefaultAssignColumn.BackColor = System.Drawing.Color.LightGreen;
            this.btSaveToDefaultAssignColumn.Location = new System.Drawing.Point(830, 6);
            this.btSaveToDefaultAssignColumn.Name = "btSaveToDefaultAssignColumn";
            this.btSaveToDefaultAssignColumn.Size = new System.Drawing.Size(154, 28);
            this.btSaveToDefaultAssignColumn.TabIndex = 92;
            this.btSaveToDefaultAssignColumn.Text = "Save Default";
            this.btSaveToDefaultAssignColumn.Click += new System.EventHandler(this.btSaveToDefaultAssignColumn_Click);
            this.btSaveToDefaultAssignColumn.UseVisualStyleBackColor = false;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(834, 246);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 22);
            this.lbNumberItems.TabIndex = 93;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(8, 248);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(300, 18);
            this.pbPercent.TabIndex = 94;
            // 
            // lbImportDetail
            // 
            this.lbImportDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbImportDetail.Location = new System.Drawing.Point(320, 246);
            this.lbImportDetail.Name = "lbImportDetail";
            this.lbImportDetail.Size = new System.Drawing.Size(500, 22);
            this.lbImportDetail.TabIndex = 95;
            this.lbImportDetail.Text = "";
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // dtGSheet
            // 
            this.dtGSheet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGSheet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSheet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGSheet.GroupByBoxVisible = false;
            this.dtGSheet.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGSheet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGSheet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSheet.Location = new System.Drawing.Point(8, 270);
            this.dtGSheet.Name = "dtGSheet";
            this.dtGSheet.Size = new System.Drawing.Size(976, 330);
            this.dtGSheet.TabIndex = 96;
            this.dtGSheet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGSheet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGSheet_FormattingRow);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.BackColor = System.Drawing.Color.Salmon;
            this.btDelete.Location = new System.Drawing.Point(8, 612);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(110, 32);
            this.btDelete.TabIndex = 97;
            this.btDelete.Text = "&Delete (ลบ)";
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btMoveColumnDataToOtherColumn
            // 
            this.btMoveColumnDataToOtherColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btMoveColumnDataToOtherColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMoveColumnDataToOtherColumn.BackColor = System.Drawing.Color.Yellow;
            this.btMoveColumnDataToOtherColumn.Location = new System.Drawing.Point(124, 612);
            this.btMoveColumnDataToOtherColumn.Name = "btMoveColumnDataToOtherColumn";
            this.btMoveColumnDataToOtherColumn.Size = new System.Drawing.Size(170, 32);
            this.btMoveColumnDataToOtherColumn.TabIndex = 98;
            this.btMoveColumnDataToOtherColumn.Text = "Move Column Data";
            this.btMoveColumnDataToOtherColumn.UseVisualStyleBackColor = false;
            this.btMoveColumnDataToOtherColumn.Click += new System.EventHandler(this.btMoveColumnDataToOtherColumn_Click);
            // 
            // btInsertTextInColumn
            // 
            this.btInsertTextInColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btInsertTextInColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btInsertTextInColumn.BackColor = System.Drawing.Color.Yellow;
            this.btInsertTextInColumn.Location = new System.Drawing.Point(300, 612);
            this.btInsertTextInColumn.Name = "btInsertTextInColumn";
            this.btInsertTextInColumn.Size = new System.Drawing.Size(150, 32);
            this.btInsertTextInColumn.TabIndex = 99;
            this.btInsertTextInColumn.Text = "Insert Text";
            this.btInsertTextInColumn.UseVisualStyleBackColor = false;
            this.btInsertTextInColumn.Click += new System.EventHandler(this.btInsertTextInColumn_Click);
            // 
            // btDeleteTextFromColumn
            // 
            this.btDeleteTextFromColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDeleteTextFromColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteTextFromColumn.BackColor = System.Drawing.Color.Yellow;
            this.btDeleteTextFromColumn.Location = new System.Drawing.Point(456, 612);
            this.btDeleteTextFromColumn.Name = "btDeleteTextFromColumn";
            this.btDeleteTextFromColumn.Size = new System.Drawing.Size(150, 32);
            this.btDeleteTextFromColumn.TabIndex = 100;
            this.btDeleteTextFromColumn.Text = "Delete Text";
            this.btDeleteTextFromColumn.UseVisualStyleBackColor = false;
            this.btDeleteTextFromColumn.Click += new System.EventHandler(this.btDeleteTextFromColumn_Click);
            // 
            // btChangeTextInColumn
            // 
            this.btChangeTextInColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btChangeTextInColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btChangeTextInColumn.BackColor = System.Drawing.Color.Yellow;
            this.btChangeTextInColumn.Location = new System.Drawing.Point(612, 612);
            this.btChangeTextInColumn.Name = "btChangeTextInColumn";
            this.btChangeTextInColumn.Size = new System.Drawing.Size(150, 32);
            this.btChangeTextInColumn.TabIndex = 101;
            this.btChangeTextInColumn.Text = "Change Text";
            this.btChangeTextInColumn.UseVisualStyleBackColor = false;
            this.btChangeTextInColumn.Click += new System.EventHandler(this.btChangeTextInColumn_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(768, 612);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 102;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(884, 612);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 32);
            this.btCancel.TabIndex = 103;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Location = new System.Drawing.Point(0, 0);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(10, 20);
            this.tbCopy.TabIndex = 104;
            this.tbCopy.Text = "";
            this.tbCopy.Visible = false;
            this.tabControl1.Controls.Add(this.tpAssignColumn1);
            this.tabControl1.Controls.Add(this.tpAssignColumn2);
            this.tabControl1.Controls.Add(this.tpAssignColumn3);
            this.tpAssignColumn1.Controls.Add(this.lbProductCode);
            this.tpAssignColumn1.Controls.Add(this.cbProductCode);
            this.tpAssignColumn1.Controls.Add(this.lbBarcode);
            this.tpAssignColumn1.Controls.Add(this.cbBarcode);
            this.tpAssignColumn1.Controls.Add(this.lbProductName);
            this.tpAssignColumn1.Controls.Add(this.cbProductName);
            this.tpAssignColumn1.Controls.Add(this.lbSUnit);
            this.tpAssignColumn1.Controls.Add(this.cbSUnit);
            this.tpAssignColumn1.Controls.Add(this.lbStandardCost);
            this.tpAssignColumn1.Controls.Add(this.cbStandardCost);
            this.tpAssignColumn1.Controls.Add(this.lbGroupName);
            this.tpAssignColumn1.Controls.Add(this.cbGroupName);
            this.tpAssignColumn1.Controls.Add(this.lbBrandName);
            this.tpAssignColumn1.Controls.Add(this.cbBrandName);
            this.tpAssignColumn1.Controls.Add(this.lbComment);
            this.tpAssignColumn1.Controls.Add(this.cbComment);
            this.tpAssignColumn1.Controls.Add(this.lbWarranty);
            this.tpAssignColumn1.Controls.Add(this.cbWarranty);
            this.tpAssignColumn1.Controls.Add(this.lbLocation);
            this.tpAssignColumn1.Controls.Add(this.cbLocation);
            this.tpAssignColumn1.Controls.Add(this.lbMainSupplier);
            this.tpAssignColumn1.Controls.Add(this.cbMainSupplier);
            this.tpAssignColumn1.Controls.Add(this.lbProductColor);
            this.tpAssignColumn1.Controls.Add(this.cbProductColor);
            this.tpAssignColumn1.Controls.Add(this.lbProductSize);
            this.tpAssignColumn1.Controls.Add(this.cbProductSize);
            this.tpAssignColumn1.Controls.Add(this.lbVatStatus);
            this.tpAssignColumn1.Controls.Add(this.cbVatStatus);
            this.tpAssignColumn1.Controls.Add(this.lbMDiscountP1);
            this.tpAssignColumn1.Controls.Add(this.cbMDiscountP1);
            this.tpAssignColumn1.Controls.Add(this.lbMDiscountP2);
            this.tpAssignColumn1.Controls.Add(this.cbMDiscountP2);
            this.tpAssignColumn1.Controls.Add(this.lbMDiscountP3);
            this.tpAssignColumn1.Controls.Add(this.cbMDiscountP3);
            this.tpAssignColumn2.Controls.Add(this.lbPrice1);
            this.tpAssignColumn2.Controls.Add(this.cbPrice1);
            this.tpAssignColumn2.Controls.Add(this.lbPrice2);
            this.tpAssignColumn2.Controls.Add(this.cbPrice2);
            this.tpAssignColumn2.Controls.Add(this.lbPrice3);
            this.tpAssignColumn2.Controls.Add(this.cbPrice3);
            this.tpAssignColumn2.Controls.Add(this.lbPrice4);
            this.tpAssignColumn2.Controls.Add(this.cbPrice4);
            this.tpAssignColumn2.Controls.Add(this.lbPrice5);
            this.tpAssignColumn2.Controls.Add(this.cbPrice5);
            this.tpAssignColumn2.Controls.Add(this.lbMinPrice);
            this.tpAssignColumn2.Controls.Add(this.cbMinPrice);
            this.tpAssignColumn2.Controls.Add(this.lbNumPrice2);
            this.tpAssignColumn2.Controls.Add(this.cbNumPrice2);
            this.tpAssignColumn2.Controls.Add(this.lbNumPrice3);
            this.tpAssignColumn2.Controls.Add(this.cbNumPrice3);
            this.tpAssignColumn2.Controls.Add(this.lbNumPrice4);
            this.tpAssignColumn2.Controls.Add(this.cbNumPrice4);
            this.tpAssignColumn2.Controls.Add(this.lbNumPrice5);
            this.tpAssignColumn2.Controls.Add(this.cbNumPrice5);
            this.tpAssignColumn3.Controls.Add(this.lbLUnit);
            this.tpAssignColumn3.Controls.Add(this.cbLUnit);
            this.tpAssignColumn3.Controls.Add(this.lbNumSPerLUnit);
            this.tpAssignColumn3.Controls.Add(this.cbNumSPerLUnit);
            this.tpAssignColumn3.Controls.Add(this.lbBarcodeLUnit);
            this.tpAssignColumn3.Controls.Add(this.cbBarcodeLUnit);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitPrice1);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitPrice1);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitPrice2);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitPrice2);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitPrice3);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitPrice3);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitPrice4);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitPrice4);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitPrice5);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitPrice5);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitMinPrice);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitMinPrice);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitNumberPrice2);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitNumPrice2);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitNumberPrice3);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitNumPrice3);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitNumberPrice4);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitNumPrice4);
            this.tpAssignColumn3.Controls.Add(this.lbLUnitNumberPrice5);
            this.tpAssignColumn3.Controls.Add(this.cbLUnitNumPrice5);
            // 
            // fProductAddFromExcelFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 656);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbFileName);
            this.Controls.Add(this.btFileName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbSheets);
            this.Controls.Add(this.cbAutoBarcode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAllowDuplicateProductName);
            this.Controls.Add(this.btSaveToDefaultAssignColumn);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.lbImportDetail);
            this.Controls.Add(this.dtGSheet);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btMoveColumnDataToOtherColumn);
            this.Controls.Add(this.btInsertTextInColumn);
            this.Controls.Add(this.btDeleteTextFromColumn);
            this.Controls.Add(this.btChangeTextInColumn);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbCopy);
            this.Name = "fProductAddFromExcelFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Add Product From Excel File (เพิ่มข้อมูลสินค้าจากไฟล์ Excel)";
            this.Load += new System.EventHandler(this.fProductAddFromExcelFile_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSheet)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpAssignColumn1.ResumeLayout(false);
            this.tpAssignColumn2.ResumeLayout(false);
            this.tpAssignColumn3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
