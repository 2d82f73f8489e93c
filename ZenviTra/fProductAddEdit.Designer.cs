namespace ZenviTra
{
    partial class fProductAddEdit
    {

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpInformation = new System.Windows.Forms.TabPage();
            this.tpWebsite = new System.Windows.Forms.TabPage();
            this.cbAllowDecimal = new System.Windows.Forms.CheckBox();
            this.lbHelpProductPrice = new System.Windows.Forms.Label();
            this.lbHelpStandardCost = new System.Windows.Forms.Label();
            this.cbVatStatus = new System.Windows.Forms.CheckBox();
            this.cbHotProduct = new System.Windows.Forms.CheckBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cbAutoGenCode = new System.Windows.Forms.CheckBox();
            this.lbMonth = new System.Windows.Forms.Label();
            this.lbYear = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btPicName = new System.Windows.Forms.Button();
            this.lbPicName = new System.Windows.Forms.Label();
            this.lbWarrenty = new System.Windows.Forms.Label();
            this.lbDay = new System.Windows.Forms.Label();
            this.tbYear = new System.Windows.Forms.TextBox();
            this.tbMonth = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.lbBarcode = new System.Windows.Forms.Label();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            this.lbPN = new System.Windows.Forms.Label();
            this.cbSUnit = new System.Windows.Forms.ComboBox();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.CheckBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.tbDay = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMDiscountP1 = new System.Windows.Forms.TextBox();
            this.tbMDiscountP2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbMDiscountP3 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cbCommentMultiLine = new System.Windows.Forms.CheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.tbPrice5 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbPrice4 = new System.Windows.Forms.TextBox();
            this.lbPoint = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.tbPoint = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbNumPrice2 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbNumPrice3 = new System.Windows.Forms.TextBox();
            this.tbLength = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbWidth = new System.Windows.Forms.TextBox();
            this.tbNumPrice4 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbHeight = new System.Windows.Forms.TextBox();
            this.tbPrice3 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbNumPrice5 = new System.Windows.Forms.TextBox();
            this.tbPrice2 = new System.Windows.Forms.TextBox();
            this.tbPrice1 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMainSupplier = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.btMainSupplierChoose = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbMinPrice = new System.Windows.Forms.TextBox();
            this.tbGrossWeight = new System.Windows.Forms.TextBox();
            this.lbBuyPriceBeforeVatPre = new System.Windows.Forms.Label();
            this.lbBuyPriceBeforeVat = new System.Windows.Forms.Label();
            this.pbHelpHotProduct = new System.Windows.Forms.PictureBox();
            this.lbBuyPriceAfterVatPre = new System.Windows.Forms.Label();
            this.lbHelpHotProduct = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.lbBuyPriceAfterVat = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbStandardCost = new System.Windows.Forms.Label();
            this.tbStandardCost = new System.Windows.Forms.TextBox();
            this.pbHelpStandardCost = new System.Windows.Forms.PictureBox();
            this.tbWeight = new System.Windows.Forms.TextBox();
            this.lbProfit4 = new System.Windows.Forms.Label();
            this.lbProfit3 = new System.Windows.Forms.Label();
            this.lbProfit5 = new System.Windows.Forms.Label();
            this.lbProfit2 = new System.Windows.Forms.Label();
            this.lbProfit1 = new System.Windows.Forms.Label();
            this.lbMinProfit = new System.Windows.Forms.Label();
            this.cbCanCollectPoint = new System.Windows.Forms.CheckBox();
            this.lbProductColor = new System.Windows.Forms.Label();
            this.cbProductColor = new System.Windows.Forms.ComboBox();
            this.lbProductSize = new System.Windows.Forms.Label();
            this.cbProductSize = new System.Windows.Forms.ComboBox();
            this.lbPrinterID = new System.Windows.Forms.Label();
            this.cbPrinterID = new System.Windows.Forms.ComboBox();
            this.cbAlert = new System.Windows.Forms.CheckBox();
            this.lbNumAlertAfter = new System.Windows.Forms.Label();
            this.tbNumAlert = new System.Windows.Forms.TextBox();
            this.lbNumMustHaveAfter = new System.Windows.Forms.Label();
            this.tbNumMustHave = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.pbHelpProductPrice = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.cbProductVolume = new System.Windows.Forms.ComboBox();
            this.btHotProductExceptBranch = new System.Windows.Forms.Button();
            this.cbShowOnWeb = new System.Windows.Forms.CheckBox();
            this.btPicSmall = new System.Windows.Forms.Button();
            this.lbPicSmall = new System.Windows.Forms.Label();
            this.pbPicSmall = new System.Windows.Forms.PictureBox();
            this.tbWebDetail = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lvPicLarge = new System.Windows.Forms.ListView();
            this.btAddPicLarge = new System.Windows.Forms.Button();
            this.btDeletePicLarge = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btEditPicLarge = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpHotProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpStandardCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpProductPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicSmall)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpInformation.SuspendLayout();
            this.tpWebsite.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1240, 816);
            this.tabControl1.TabIndex = 0;
            // 
            // tpInformation
            // 
            this.tpInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tpInformation.Name = "tpInformation";
            this.tpInformation.TabIndex = 1;
            this.tpInformation.Text = "[F2] Information (ข้อมูลสินค้า)";
            // 
            // tpWebsite
            // 
            this.tpWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tpWebsite.Name = "tpWebsite";
            this.tpWebsite.TabIndex = 2;
            this.tpWebsite.Text = "[F3] Website";
            // 
            // cbAllowDecimal
            // 
            this.cbAllowDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAllowDecimal.Location = new System.Drawing.Point(8, 8);
            this.cbAllowDecimal.Name = "cbAllowDecimal";
            this.cbAllowDecimal.Size = new System.Drawing.Size(230, 24);
            this.cbAllowDecimal.TabIndex = 3;
            this.cbAllowDecimal.Text = "Allow Decimal (ขายเป็นทศนิยมได้)";
            this.cbAllowDecimal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbAllowDecimal_KeyPress);
            this.cbAllowDecimal.Enter += new System.EventHandler(this.cbAllowDecimal_Enter);
            this.cbAllowDecimal.Leave += new System.EventHandler(this.cbAllowDecimal_Leave);
            // 
            // lbHelpProductPrice
            // 
            this.lbHelpProductPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelpProductPrice.Location = new System.Drawing.Point(253, 8);
            this.lbHelpProductPrice.Name = "lbHelpProductPrice";
            this.lbHelpProductPrice.Size = new System.Drawing.Size(230, 24);
            this.lbHelpProductPrice.TabIndex = 4;
            this.lbHelpProductPrice.Text = "";
            // 
            // lbHelpStandardCost
            // 
            this.lbHelpStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelpStandardCost.Location = new System.Drawing.Point(498, 8);
            this.lbHelpStandardCost.Name = "lbHelpStandardCost";
            this.lbHelpStandardCost.Size = new System.Drawing.Size(230, 24);
            this.lbHelpStandardCost.TabIndex = 5;
            this.lbHelpStandardCost.Text = "";
            // 
            // cbVatStatus
            // 
            this.cbVatStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbVatStatus.Location = new System.Drawing.Point(743, 8);
            this.cbVatStatus.Name = "cbVatStatus";
            this.cbVatStatus.Size = new System.Drawing.Size(230, 24);
            this.cbVatStatus.TabIndex = 6;
            this.cbVatStatus.Text = "มี VAT";
            // 
            // cbHotProduct
            // 
            this.cbHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHotProduct.Location = new System.Drawing.Point(988, 8);
            this.cbHotProduct.Name = "cbHotProduct";
            this.cbHotProduct.Size = new System.Drawing.Size(230, 24);
            this.cbHotProduct.TabIndex = 7;
            this.cbHotProduct.Text = "Hot Product";
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.Location = new System.Drawing.Point(8, 36);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(230, 24);
            this.label36.TabIndex = 8;
            this.label36.Text = "";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(253, 36);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(230, 24);
            this.label11.TabIndex = 9;
            this.label11.Text = "";
            // 
            // cbAutoGenCode
            // 
            this.cbAutoGenCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoGenCode.Location = new System.Drawing.Point(498, 36);
            this.cbAutoGenCode.Name = "cbAutoGenCode";
            this.cbAutoGenCode.Size = new System.Drawing.Size(230, 24);
            this.cbAutoGenCode.TabIndex = 10;
            this.cbAutoGenCode.Text = "Auto Gen Code";
            // 
            // lbMonth
            // 
            this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMonth.Location = new System.Drawing.Point(743, 36);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(230, 24);
            this.lbMonth.TabIndex = 11;
            this.lbMonth.Text = "";
            // 
            // lbYear
            // 
            this.lbYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbYear.Location = new System.Drawing.Point(988, 36);
            this.lbYear.Name = "lbYear";
            this.lbYear.Size = new System.Drawing.Size(230, 24);
            this.lbYear.TabIndex = 12;
            this.lbYear.Text = "";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Location = new System.Drawing.Point(8, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(230, 24);
            this.label16.TabIndex = 13;
            this.label16.Text = "";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(253, 64);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(230, 24);
            this.label13.TabIndex = 14;
            this.label13.Text = "";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(498, 64);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(230, 24);
            this.label15.TabIndex = 15;
            this.label15.Text = "";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(743, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(230, 24);
            this.label1.TabIndex = 16;
            this.label1.Text = "";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.Location = new System.Drawing.Point(988, 64);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(230, 24);
            this.tbName.TabIndex = 17;
            this.tbName.Text = "";
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(8, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(230, 24);
            this.label2.TabIndex = 18;
            this.label2.Text = "";
            // 
            // btPicName
            // 
            this.btPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPicName.Location = new System.Drawing.Point(253, 92);
            this.btPicName.Name = "btPicName";
            this.btPicName.Size = new System.Drawing.Size(230, 24);
            this.btPicName.TabIndex = 19;
            this.btPicName.Text = "รูปภาพ";
            this.btPicName.Click += new System.EventHandler(this.btPicName_Click);
            // 
            // lbPicName
            // 
            this.lbPicName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPicName.Location = new System.Drawing.Point(498, 92);
            this.lbPicName.Name = "lbPicName";
            this.lbPicName.Size = new System.Drawing.Size(230, 24);
            this.lbPicName.TabIndex = 20;
            this.lbPicName.Text = "";
            // 
            // lbWarrenty
            // 
            this.lbWarrenty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWarrenty.Location = new System.Drawing.Point(743, 92);
            this.lbWarrenty.Name = "lbWarrenty";
            this.lbWarrenty.Size = new System.Drawing.Size(230, 24);
            this.lbWarrenty.TabIndex = 21;
            this.lbWarrenty.Text = "";
            // 
            // lbDay
            // 
            this.lbDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDay.Location = new System.Drawing.Point(988, 92);
            this.lbDay.Name = "lbDay";
            this.lbDay.Size = new System.Drawing.Size(230, 24);
            this.lbDay.TabIndex = 22;
            this.lbDay.Text = "";
            // 
            // tbYear
            // 
            this.tbYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbYear.Location = new System.Drawing.Point(8, 120);
            this.tbYear.Name = "tbYear";
            this.tbYear.Size = new System.Drawing.Size(230, 24);
            this.tbYear.TabIndex = 23;
            this.tbYear.Text = "";
            this.tbYear.Enter += new System.EventHandler(this.tbYear_Enter);
            // 
            // tbMonth
            // 
            this.tbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMonth.Location = new System.Drawing.Point(253, 120);
            this.tbMonth.Name = "tbMonth";
            this.tbMonth.Size = new System.Drawing.Size(230, 24);
            this.tbMonth.TabIndex = 24;
            this.tbMonth.Text = "";
            this.tbMonth.Enter += new System.EventHandler(this.tbMonth_Enter);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(498, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(230, 24);
            this.label10.TabIndex = 25;
            this.label10.Text = "";
            // 
            // pbPicture
            // 
            this.pbPicture.Location = new System.Drawing.Point(743, 120);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(150, 110);
            this.pbPicture.TabIndex = 26;
            // 
            // lbBarcode
            // 
            this.lbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBarcode.Location = new System.Drawing.Point(988, 120);
            this.lbBarcode.Name = "lbBarcode";
            this.lbBarcode.Size = new System.Drawing.Size(230, 24);
            this.lbBarcode.TabIndex = 27;
            this.lbBarcode.Text = "";
            // 
            // tbBarcode
            // 
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.Location = new System.Drawing.Point(8, 148);
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.Size = new System.Drawing.Size(230, 24);
            this.tbBarcode.TabIndex = 28;
            this.tbBarcode.Text = "";
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            // 
            // lbPN
            // 
            this.lbPN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPN.Location = new System.Drawing.Point(253, 148);
            this.lbPN.Name = "lbPN";
            this.lbPN.Size = new System.Drawing.Size(230, 24);
            this.lbPN.TabIndex = 29;
            this.lbPN.Text = "";
            // 
            // cbSUnit
            // 
            this.cbSUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSUnit.Location = new System.Drawing.Point(498, 148);
            this.cbSUnit.Name = "cbSUnit";
            this.cbSUnit.Size = new System.Drawing.Size(230, 24);
            this.cbSUnit.TabIndex = 30;
            this.cbSUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cbSUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbSUnit_KeyPress);
            this.cbSUnit.Enter += new System.EventHandler(this.cbSUnit_Enter);
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Location = new System.Drawing.Point(743, 148);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(230, 24);
            this.tbComment.TabIndex = 31;
            this.tbComment.Text = "";
            this.tbComment.Multiline = true;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(988, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(230, 24);
            this.label5.TabIndex = 32;
            this.label5.Text = "";
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(8, 176);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(230, 24);
            this.cbStatus.TabIndex = 33;
            this.cbStatus.Text = "ไม่ใช้แล้ว";
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.Location = new System.Drawing.Point(253, 176);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(230, 24);
            this.lbStatus.TabIndex = 34;
            this.lbStatus.Text = "";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(498, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(230, 24);
            this.label3.TabIndex = 35;
            this.label3.Text = "";
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.Location = new System.Drawing.Point(743, 176);
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.Size = new System.Drawing.Size(230, 24);
            this.cbProductGroup.TabIndex = 36;
            this.cbProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // tbDay
            // 
            this.tbDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDay.Location = new System.Drawing.Point(988, 176);
            this.tbDay.Name = "tbDay";
            this.tbDay.Size = new System.Drawing.Size(230, 24);
            this.tbDay.TabIndex = 37;
            this.tbDay.Text = "";
            this.tbDay.Leave += new System.EventHandler(this.tbDay_Leave);
            this.tbDay.Enter += new System.EventHandler(this.tbDay_Enter);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(8, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(230, 24);
            this.label8.TabIndex = 38;
            this.label8.Text = "";
            // 
            // tbProductCode
            // 
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.Location = new System.Drawing.Point(253, 204);
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.Size = new System.Drawing.Size(230, 24);
            this.tbProductCode.TabIndex = 39;
            this.tbProductCode.Text = "";
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(498, 204);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(230, 24);
            this.label12.TabIndex = 40;
            this.label12.Text = "";
            // 
            // tbMDiscountP1
            // 
            this.tbMDiscountP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMDiscountP1.Location = new System.Drawing.Point(743, 204);
            this.tbMDiscountP1.Name = "tbMDiscountP1";
            this.tbMDiscountP1.Size = new System.Drawing.Size(230, 24);
            this.tbMDiscountP1.TabIndex = 41;
            this.tbMDiscountP1.Text = "";
            this.tbMDiscountP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMDiscountP1_KeyPress);
            this.tbMDiscountP1.Enter += new System.EventHandler(this.tbMDiscountP1_Enter);
            this.tbMDiscountP1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMDiscountP1_KeyDown);
            this.tbMDiscountP1.Leave += new System.EventHandler(this.tbMDiscountP1_Leave);
            // 
            // tbMDiscountP2
            // 
            this.tbMDiscountP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMDiscountP2.Location = new System.Drawing.Point(988, 204);
            this.tbMDiscountP2.Name = "tbMDiscountP2";
            this.tbMDiscountP2.Size = new System.Drawing.Size(230, 24);
            this.tbMDiscountP2.TabIndex = 42;
            this.tbMDiscountP2.Text = "";
            this.tbMDiscountP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMDiscountP2_KeyPress);
            this.tbMDiscountP2.Enter += new System.EventHandler(this.tbMDiscountP2_Enter);
            this.tbMDiscountP2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMDiscountP2_KeyDown);
            this.tbMDiscountP2.Leave += new System.EventHandler(this.tbMDiscountP2_Leave);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(8, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(230, 24);
            this.label9.TabIndex = 43;
            this.label9.Text = "";
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.Location = new System.Drawing.Point(253, 232);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(230, 24);
            this.label28.TabIndex = 44;
            this.label28.Text = "";
            // 
            // tbMDiscountP3
            // 
            this.tbMDiscountP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMDiscountP3.Location = new System.Drawing.Point(498, 232);
            this.tbMDiscountP3.Name = "tbMDiscountP3";
            this.tbMDiscountP3.Size = new System.Drawing.Size(230, 24);
            this.tbMDiscountP3.TabIndex = 45;
            this.tbMDiscountP3.Text = "";
            this.tbMDiscountP3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMDiscountP3_KeyPress);
            this.tbMDiscountP3.Enter += new System.EventHandler(this.tbMDiscountP3_Enter);
            this.tbMDiscountP3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbMDiscountP3_KeyDown);
            this.tbMDiscountP3.Leave += new System.EventHandler(this.tbMDiscountP3_Leave);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(743, 232);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(230, 24);
            this.label29.TabIndex = 46;
            this.label29.Text = "";
            // 
            // cbCommentMultiLine
            // 
            this.cbCommentMultiLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCommentMultiLine.Location = new System.Drawing.Point(988, 232);
            this.cbCommentMultiLine.Name = "cbCommentMultiLine";
            this.cbCommentMultiLine.Size = new System.Drawing.Size(230, 24);
            this.cbCommentMultiLine.TabIndex = 47;
            this.cbCommentMultiLine.Text = "Multi Line";
            this.cbCommentMultiLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCommentMultiLine_KeyPress);
            this.cbCommentMultiLine.CheckedChanged += new System.EventHandler(this.cbCommentMultiLine_CheckedChanged);
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.Location = new System.Drawing.Point(8, 260);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(230, 24);
            this.label30.TabIndex = 48;
            this.label30.Text = "";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.Location = new System.Drawing.Point(253, 260);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(230, 24);
            this.label17.TabIndex = 49;
            this.label17.Text = "";
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.Location = new System.Drawing.Point(498, 260);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(230, 24);
            this.label31.TabIndex = 50;
            this.label31.Text = "";
            // 
            // cbBrand
            // 
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.Location = new System.Drawing.Point(743, 260);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(230, 24);
            this.cbBrand.TabIndex = 51;
            this.cbBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // tbPrice5
            // 
            this.tbPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice5.Location = new System.Drawing.Point(988, 260);
            this.tbPrice5.Name = "tbPrice5";
            this.tbPrice5.Size = new System.Drawing.Size(230, 24);
            this.tbPrice5.TabIndex = 52;
            this.tbPrice5.Text = "";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.Location = new System.Drawing.Point(8, 288);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(230, 24);
            this.label18.TabIndex = 53;
            this.label18.Text = "";
            // 
            // tbPrice4
            // 
            this.tbPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice4.Location = new System.Drawing.Point(253, 288);
            this.tbPrice4.Name = "tbPrice4";
            this.tbPrice4.Size = new System.Drawing.Size(230, 24);
            this.tbPrice4.TabIndex = 54;
            this.tbPrice4.Text = "";
            // 
            // lbPoint
            // 
            this.lbPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPoint.Location = new System.Drawing.Point(498, 288);
            this.lbPoint.Name = "lbPoint";
            this.lbPoint.Size = new System.Drawing.Size(230, 24);
            this.lbPoint.TabIndex = 55;
            this.lbPoint.Text = "";
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label27.Location = new System.Drawing.Point(743, 288);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(230, 24);
            this.label27.TabIndex = 56;
            this.label27.Text = "";
            // 
            // tbPoint
            // 
            this.tbPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPoint.Location = new System.Drawing.Point(988, 288);
            this.tbPoint.Name = "tbPoint";
            this.tbPoint.Size = new System.Drawing.Size(230, 24);
            this.tbPoint.TabIndex = 57;
            this.tbPoint.Text = "";
            this.tbPoint.Enter += new System.EventHandler(this.tbPoint_Enter);
            this.tbPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPoint_KeyPress);
            this.tbPoint.Leave += new System.EventHandler(this.tbPoint_Leave);
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.Location = new System.Drawing.Point(8, 316);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(230, 24);
            this.label25.TabIndex = 58;
            this.label25.Text = "";
            // 
            // tbNumPrice2
            // 
            this.tbNumPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice2.Location = new System.Drawing.Point(253, 316);
            this.tbNumPrice2.Name = "tbNumPrice2";
            this.tbNumPrice2.Size = new System.Drawing.Size(230, 24);
            this.tbNumPrice2.TabIndex = 59;
            this.tbNumPrice2.Text = "";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label23.Location = new System.Drawing.Point(498, 316);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(230, 24);
            this.label23.TabIndex = 60;
            this.label23.Text = "";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.Location = new System.Drawing.Point(743, 316);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(230, 24);
            this.label26.TabIndex = 61;
            this.label26.Text = "";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.Location = new System.Drawing.Point(988, 316);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(230, 24);
            this.label20.TabIndex = 62;
            this.label20.Text = "";
            // 
            // tbNumPrice3
            // 
            this.tbNumPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice3.Location = new System.Drawing.Point(8, 344);
            this.tbNumPrice3.Name = "tbNumPrice3";
            this.tbNumPrice3.Size = new System.Drawing.Size(230, 24);
            this.tbNumPrice3.TabIndex = 63;
            this.tbNumPrice3.Text = "";
            // 
            // tbLength
            // 
            this.tbLength.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLength.Location = new System.Drawing.Point(253, 344);
            this.tbLength.Name = "tbLength";
            this.tbLength.Size = new System.Drawing.Size(230, 24);
            this.tbLength.TabIndex = 64;
            this.tbLength.Text = "";
            this.tbLength.Enter += new System.EventHandler(this.tbLength_Enter);
            this.tbLength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbLength_KeyPress);
            this.tbLength.Leave += new System.EventHandler(this.tbLength_Leave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(498, 344);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(230, 24);
            this.label6.TabIndex = 65;
            this.label6.Text = "";
            // 
            // tbWidth
            // 
            this.tbWidth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbWidth.Location = new System.Drawing.Point(743, 344);
            this.tbWidth.Name = "tbWidth";
            this.tbWidth.Size = new System.Drawing.Size(230, 24);
            this.tbWidth.TabIndex = 66;
            this.tbWidth.Text = "";
            this.tbWidth.Enter += new System.EventHandler(this.tbWidth_Enter);
            this.tbWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbWidth_KeyPress);
            this.tbWidth.Leave += new System.EventHandler(this.tbWidth_Leave);
            // 
            // tbNumPrice4
            // 
            this.tbNumPrice4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice4.Location = new System.Drawing.Point(988, 344);
            this.tbNumPrice4.Name = "tbNumPrice4";
            this.tbNumPrice4.Size = new System.Drawing.Size(230, 24);
            this.tbNumPrice4.TabIndex = 67;
            this.tbNumPrice4.Text = "";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Location = new System.Drawing.Point(8, 372);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(230, 24);
            this.label19.TabIndex = 68;
            this.label19.Text = "";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(253, 372);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(230, 24);
            this.label4.TabIndex = 69;
            this.label4.Text = "";
            // 
            // tbHeight
            // 
            this.tbHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbHeight.Location = new System.Drawing.Point(498, 372);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(230, 24);
            this.tbHeight.TabIndex = 70;
            this.tbHeight.Text = "";
            this.tbHeight.Enter += new System.EventHandler(this.tbHeight_Enter);
            this.tbHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHeight_KeyPress);
            this.tbHeight.Leave += new System.EventHandler(this.tbHeight_Leave);
            // 
            // tbPrice3
            // 
            this.tbPrice3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice3.Location = new System.Drawing.Point(743, 372);
            this.tbPrice3.Name = "tbPrice3";
            this.tbPrice3.Size = new System.Drawing.Size(230, 24);
            this.tbPrice3.TabIndex = 71;
            this.tbPrice3.Text = "";
            this.tbPrice3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice3_KeyPress);
            this.tbPrice3.Leave += new System.EventHandler(this.tbPrice3_Leave);
            this.tbPrice3.Enter += new System.EventHandler(this.tbPrice3_Enter);
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.Location = new System.Drawing.Point(988, 372);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(230, 24);
            this.label21.TabIndex = 72;
            this.label21.Text = "";
            // 
            // tbNumPrice5
            // 
            this.tbNumPrice5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumPrice5.Location = new System.Drawing.Point(8, 400);
            this.tbNumPrice5.Name = "tbNumPrice5";
            this.tbNumPrice5.Size = new System.Drawing.Size(230, 24);
            this.tbNumPrice5.TabIndex = 73;
            this.tbNumPrice5.Text = "";
            // 
            // tbPrice2
            // 
            this.tbPrice2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice2.Location = new System.Drawing.Point(253, 400);
            this.tbPrice2.Name = "tbPrice2";
            this.tbPrice2.Size = new System.Drawing.Size(230, 24);
            this.tbPrice2.TabIndex = 74;
            this.tbPrice2.Text = "";
            this.tbPrice2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice2_KeyPress);
            this.tbPrice2.Leave += new System.EventHandler(this.tbPrice2_Leave);
            this.tbPrice2.Enter += new System.EventHandler(this.tbPrice2_Enter);
            // 
            // tbPrice1
            // 
            this.tbPrice1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice1.Location = new System.Drawing.Point(498, 400);
            this.tbPrice1.Name = "tbPrice1";
            this.tbPrice1.Size = new System.Drawing.Size(230, 24);
            this.tbPrice1.TabIndex = 75;
            this.tbPrice1.Text = "";
            this.tbPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrice1_KeyPress);
            this.tbPrice1.Leave += new System.EventHandler(this.tbPrice1_Leave);
            this.tbPrice1.Enter += new System.EventHandler(this.tbPrice1_Enter);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.Location = new System.Drawing.Point(743, 400);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(230, 24);
            this.label22.TabIndex = 76;
            this.label22.Text = "";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(988, 400);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(230, 24);
            this.label7.TabIndex = 77;
            this.label7.Text = "";
            // 
            // tbMainSupplier
            // 
            this.tbMainSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMainSupplier.Location = new System.Drawing.Point(8, 428);
            this.tbMainSupplier.Name = "tbMainSupplier";
            this.tbMainSupplier.Size = new System.Drawing.Size(230, 24);
            this.tbMainSupplier.TabIndex = 78;
            this.tbMainSupplier.Text = "";
            this.tbMainSupplier.Enter += new System.EventHandler(this.tbMainSupplier_Enter);
            this.tbMainSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMainSupplier_KeyPress);
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.Location = new System.Drawing.Point(253, 428);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(230, 24);
            this.label32.TabIndex = 79;
            this.label32.Text = "";
            // 
            // btMainSupplierChoose
            // 
            this.btMainSupplierChoose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btMainSupplierChoose.Location = new System.Drawing.Point(498, 428);
            this.btMainSupplierChoose.Name = "btMainSupplierChoose";
            this.btMainSupplierChoose.Size = new System.Drawing.Size(230, 24);
            this.btMainSupplierChoose.TabIndex = 80;
            this.btMainSupplierChoose.Text = "...";
            this.btMainSupplierChoose.Click += new System.EventHandler(this.btMainSupplierChoose_Click);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(743, 428);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(230, 24);
            this.label14.TabIndex = 81;
            this.label14.Text = "";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label24.Location = new System.Drawing.Point(988, 428);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(230, 24);
            this.label24.TabIndex = 82;
            this.label24.Text = "";
            // 
            // tbMinPrice
            // 
            this.tbMinPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMinPrice.Location = new System.Drawing.Point(8, 456);
            this.tbMinPrice.Name = "tbMinPrice";
            this.tbMinPrice.Size = new System.Drawing.Size(230, 24);
            this.tbMinPrice.TabIndex = 83;
            this.tbMinPrice.Text = "";
            // 
            // tbGrossWeight
            // 
            this.tbGrossWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbGrossWeight.Location = new System.Drawing.Point(253, 456);
            this.tbGrossWeight.Name = "tbGrossWeight";
            this.tbGrossWeight.Size = new System.Drawing.Size(230, 24);
            this.tbGrossWeight.TabIndex = 84;
            this.tbGrossWeight.Text = "";
            // 
            // lbBuyPriceBeforeVatPre
            // 
            this.lbBuyPriceBeforeVatPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceBeforeVatPre.Location = new System.Drawing.Point(498, 456);
            this.lbBuyPriceBeforeVatPre.Name = "lbBuyPriceBeforeVatPre";
            this.lbBuyPriceBeforeVatPre.Size = new System.Drawing.Size(230, 24);
            this.lbBuyPriceBeforeVatPre.TabIndex = 85;
            this.lbBuyPriceBeforeVatPre.Text = "";
            // 
            // lbBuyPriceBeforeVat
            // 
            this.lbBuyPriceBeforeVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceBeforeVat.Location = new System.Drawing.Point(743, 456);
            this.lbBuyPriceBeforeVat.Name = "lbBuyPriceBeforeVat";
            this.lbBuyPriceBeforeVat.Size = new System.Drawing.Size(230, 24);
            this.lbBuyPriceBeforeVat.TabIndex = 86;
            this.lbBuyPriceBeforeVat.Text = "";
            // 
            // pbHelpHotProduct
            // 
            this.pbHelpHotProduct.Location = new System.Drawing.Point(988, 456);
            this.pbHelpHotProduct.Name = "pbHelpHotProduct";
            this.pbHelpHotProduct.Size = new System.Drawing.Size(150, 110);
            this.pbHelpHotProduct.TabIndex = 87;
            // 
            // lbBuyPriceAfterVatPre
            // 
            this.lbBuyPriceAfterVatPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceAfterVatPre.Location = new System.Drawing.Point(8, 486);
            this.lbBuyPriceAfterVatPre.Name = "lbBuyPriceAfterVatPre";
            this.lbBuyPriceAfterVatPre.Size = new System.Drawing.Size(230, 24);
            this.lbBuyPriceAfterVatPre.TabIndex = 88;
            this.lbBuyPriceAfterVatPre.Text = "";
            // 
            // lbHelpHotProduct
            // 
            this.lbHelpHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelpHotProduct.Location = new System.Drawing.Point(253, 486);
            this.lbHelpHotProduct.Name = "lbHelpHotProduct";
            this.lbHelpHotProduct.Size = new System.Drawing.Size(230, 24);
            this.lbHelpHotProduct.TabIndex = 89;
            this.lbHelpHotProduct.Text = "";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label33.Location = new System.Drawing.Point(498, 486);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(230, 24);
            this.label33.TabIndex = 90;
            this.label33.Text = "";
            // 
            // tbLocation
            // 
            this.tbLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLocation.Location = new System.Drawing.Point(743, 486);
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.Size = new System.Drawing.Size(230, 24);
            this.tbLocation.TabIndex = 91;
            this.tbLocation.Text = "";
            // 
            // lbBuyPriceAfterVat
            // 
            this.lbBuyPriceAfterVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyPriceAfterVat.Location = new System.Drawing.Point(988, 486);
            this.lbBuyPriceAfterVat.Name = "lbBuyPriceAfterVat";
            this.lbBuyPriceAfterVat.Size = new System.Drawing.Size(230, 24);
            this.lbBuyPriceAfterVat.TabIndex = 92;
            this.lbBuyPriceAfterVat.Text = "";
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label35.Location = new System.Drawing.Point(8, 514);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(230, 24);
            this.label35.TabIndex = 93;
            this.label35.Text = "";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label34.Location = new System.Drawing.Point(253, 514);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(230, 24);
            this.label34.TabIndex = 94;
            this.label34.Text = "";
            // 
            // lbStandardCost
            // 
            this.lbStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStandardCost.Location = new System.Drawing.Point(498, 514);
            this.lbStandardCost.Name = "lbStandardCost";
            this.lbStandardCost.Size = new System.Drawing.Size(230, 24);
            this.lbStandardCost.TabIndex = 95;
            this.lbStandardCost.Text = "";
            // 
            // tbStandardCost
            // 
            this.tbStandardCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStandardCost.Location = new System.Drawing.Point(743, 514);
            this.tbStandardCost.Name = "tbStandardCost";
            this.tbStandardCost.Size = new System.Drawing.Size(230, 24);
            this.tbStandardCost.TabIndex = 96;
            this.tbStandardCost.Text = "";
            // 
            // pbHelpStandardCost
            // 
            this.pbHelpStandardCost.Location = new System.Drawing.Point(988, 514);
            this.pbHelpStandardCost.Name = "pbHelpStandardCost";
            this.pbHelpStandardCost.Size = new System.Drawing.Size(150, 110);
            this.pbHelpStandardCost.TabIndex = 97;
            // 
            // tbWeight
            // 
            this.tbWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbWeight.Location = new System.Drawing.Point(8, 544);
            this.tbWeight.Name = "tbWeight";
            this.tbWeight.Size = new System.Drawing.Size(230, 24);
            this.tbWeight.TabIndex = 98;
            this.tbWeight.Text = "";
            this.tbWeight.Enter += new System.EventHandler(this.tbWeight_Enter);
            this.tbWeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbWeight_KeyPress);
            this.tbWeight.Leave += new System.EventHandler(this.tbWeight_Leave);
            // 
            // lbProfit4
            // 
            this.lbProfit4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit4.Location = new System.Drawing.Point(253, 544);
            this.lbProfit4.Name = "lbProfit4";
            this.lbProfit4.Size = new System.Drawing.Size(230, 24);
            this.lbProfit4.TabIndex = 99;
            this.lbProfit4.Text = "";
            // 
            // lbProfit3
            // 
            this.lbProfit3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit3.Location = new System.Drawing.Point(498, 544);
            this.lbProfit3.Name = "lbProfit3";
            this.lbProfit3.Size = new System.Drawing.Size(230, 24);
            this.lbProfit3.TabIndex = 100;
            this.lbProfit3.Text = "";
            // 
            // lbProfit5
            // 
            this.lbProfit5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit5.Location = new System.Drawing.Point(743, 544);
            this.lbProfit5.Name = "lbProfit5";
            this.lbProfit5.Size = new System.Drawing.Size(230, 24);
            this.lbProfit5.TabIndex = 101;
            this.lbProfit5.Text = "";
            // 
            // lbProfit2
            // 
            this.lbProfit2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit2.Location = new System.Drawing.Point(988, 544);
            this.lbProfit2.Name = "lbProfit2";
            this.lbProfit2.Size = new System.Drawing.Size(230, 24);
            this.lbProfit2.TabIndex = 102;
            this.lbProfit2.Text = "";
            // 
            // lbProfit1
            // 
            this.lbProfit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit1.Location = new System.Drawing.Point(8, 572);
            this.lbProfit1.Name = "lbProfit1";
            this.lbProfit1.Size = new System.Drawing.Size(230, 24);
            this.lbProfit1.TabIndex = 103;
            this.lbProfit1.Text = "";
            // 
            // lbMinProfit
            // 
            this.lbMinProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMinProfit.Location = new System.Drawing.Point(253, 572);
            this.lbMinProfit.Name = "lbMinProfit";
            this.lbMinProfit.Size = new System.Drawing.Size(230, 24);
            this.lbMinProfit.TabIndex = 104;
            this.lbMinProfit.Text = "";
            // 
            // cbCanCollectPoint
            // 
            this.cbCanCollectPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCanCollectPoint.Location = new System.Drawing.Point(498, 572);
            this.cbCanCollectPoint.Name = "cbCanCollectPoint";
            this.cbCanCollectPoint.Size = new System.Drawing.Size(230, 24);
            this.cbCanCollectPoint.TabIndex = 105;
            this.cbCanCollectPoint.Text = "สะสมแต้มได้";
            // 
            // lbProductColor
            // 
            this.lbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductColor.Location = new System.Drawing.Point(743, 572);
            this.lbProductColor.Name = "lbProductColor";
            this.lbProductColor.Size = new System.Drawing.Size(230, 24);
            this.lbProductColor.TabIndex = 106;
            this.lbProductColor.Text = "";
            // 
            // cbProductColor
            // 
            this.cbProductColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductColor.Location = new System.Drawing.Point(988, 572);
            this.cbProductColor.Name = "cbProductColor";
            this.cbProductColor.Size = new System.Drawing.Size(230, 24);
            this.cbProductColor.TabIndex = 107;
            this.cbProductColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbProductSize
            // 
            this.lbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSize.Location = new System.Drawing.Point(8, 600);
            this.lbProductSize.Name = "lbProductSize";
            this.lbProductSize.Size = new System.Drawing.Size(230, 24);
            this.lbProductSize.TabIndex = 108;
            this.lbProductSize.Text = "";
            // 
            // cbProductSize
            // 
            this.cbProductSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductSize.Location = new System.Drawing.Point(253, 600);
            this.cbProductSize.Name = "cbProductSize";
            this.cbProductSize.Size = new System.Drawing.Size(230, 24);
            this.cbProductSize.TabIndex = 109;
            this.cbProductSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbPrinterID
            // 
            this.lbPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrinterID.Location = new System.Drawing.Point(498, 600);
            this.lbPrinterID.Name = "lbPrinterID";
            this.lbPrinterID.Size = new System.Drawing.Size(230, 24);
            this.lbPrinterID.TabIndex = 110;
            this.lbPrinterID.Text = "";
            // 
            // cbPrinterID
            // 
            this.cbPrinterID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinterID.Location = new System.Drawing.Point(743, 600);
            this.cbPrinterID.Name = "cbPrinterID";
            this.cbPrinterID.Size = new System.Drawing.Size(230, 24);
            this.cbPrinterID.TabIndex = 111;
            this.cbPrinterID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cbAlert
            // 
            this.cbAlert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbAlert.Location = new System.Drawing.Point(988, 600);
            this.cbAlert.Name = "cbAlert";
            this.cbAlert.Size = new System.Drawing.Size(230, 24);
            this.cbAlert.TabIndex = 112;
            this.cbAlert.Text = "แจ้งเตือนสินค้าใกล้หมด";
            // 
            // lbNumAlertAfter
            // 
            this.lbNumAlertAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumAlertAfter.Location = new System.Drawing.Point(8, 628);
            this.lbNumAlertAfter.Name = "lbNumAlertAfter";
            this.lbNumAlertAfter.Size = new System.Drawing.Size(230, 24);
            this.lbNumAlertAfter.TabIndex = 113;
            this.lbNumAlertAfter.Text = "";
            // 
            // tbNumAlert
            // 
            this.tbNumAlert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumAlert.Location = new System.Drawing.Point(253, 628);
            this.tbNumAlert.Name = "tbNumAlert";
            this.tbNumAlert.Size = new System.Drawing.Size(230, 24);
            this.tbNumAlert.TabIndex = 114;
            this.tbNumAlert.Text = "";
            // 
            // lbNumMustHaveAfter
            // 
            this.lbNumMustHaveAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumMustHaveAfter.Location = new System.Drawing.Point(498, 628);
            this.lbNumMustHaveAfter.Name = "lbNumMustHaveAfter";
            this.lbNumMustHaveAfter.Size = new System.Drawing.Size(230, 24);
            this.lbNumMustHaveAfter.TabIndex = 115;
            this.lbNumMustHaveAfter.Text = "";
            // 
            // tbNumMustHave
            // 
            this.tbNumMustHave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumMustHave.Location = new System.Drawing.Point(743, 628);
            this.tbNumMustHave.Name = "tbNumMustHave";
            this.tbNumMustHave.Size = new System.Drawing.Size(230, 24);
            this.tbNumMustHave.TabIndex = 116;
            this.tbNumMustHave.Text = "";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label37.Location = new System.Drawing.Point(988, 628);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(230, 24);
            this.label37.TabIndex = 117;
            this.label37.Text = "";
            // 
            // pbHelpProductPrice
            // 
            this.pbHelpProductPrice.Location = new System.Drawing.Point(8, 656);
            this.pbHelpProductPrice.Name = "pbHelpProductPrice";
            this.pbHelpProductPrice.Size = new System.Drawing.Size(150, 110);
            this.pbHelpProductPrice.TabIndex = 118;
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label38.Location = new System.Drawing.Point(253, 656);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(230, 24);
            this.label38.TabIndex = 119;
            this.label38.Text = "";
            // 
            // cbProductVolume
            // 
            this.cbProductVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductVolume.Location = new System.Drawing.Point(498, 656);
            this.cbProductVolume.Name = "cbProductVolume";
            this.cbProductVolume.Size = new System.Drawing.Size(230, 24);
            this.cbProductVolume.TabIndex = 120;
            this.cbProductVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btHotProductExceptBranch
            // 
            this.btHotProductExceptBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductExceptBranch.Location = new System.Drawing.Point(743, 656);
            this.btHotProductExceptBranch.Name = "btHotProductExceptBranch";
            this.btHotProductExceptBranch.Size = new System.Drawing.Size(230, 24);
            this.btHotProductExceptBranch.TabIndex = 121;
            this.btHotProductExceptBranch.Text = "Hot Product Except Branch";
            this.btHotProductExceptBranch.Click += new System.EventHandler(this.btHotProductExceptBranch_Click);
            // 
            // cbShowOnWeb
            // 
            this.cbShowOnWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowOnWeb.Location = new System.Drawing.Point(8, 8);
            this.cbShowOnWeb.Name = "cbShowOnWeb";
            this.cbShowOnWeb.Size = new System.Drawing.Size(230, 24);
            this.cbShowOnWeb.TabIndex = 122;
            this.cbShowOnWeb.Text = "Show On Web";
            this.cbShowOnWeb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowOnWeb_KeyPress);
            // 
            // btPicSmall
            // 
            this.btPicSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPicSmall.Location = new System.Drawing.Point(253, 8);
            this.btPicSmall.Name = "btPicSmall";
            this.btPicSmall.Size = new System.Drawing.Size(230, 24);
            this.btPicSmall.TabIndex = 123;
            this.btPicSmall.Text = "Small Picture";
            this.btPicSmall.Click += new System.EventHandler(this.btPicSmall_Click);
            // 
            // lbPicSmall
            // 
            this.lbPicSmall.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPicSmall.Location = new System.Drawing.Point(498, 8);
            this.lbPicSmall.Name = "lbPicSmall";
            this.lbPicSmall.Size = new System.Drawing.Size(230, 24);
            this.lbPicSmall.TabIndex = 124;
            this.lbPicSmall.Text = "";
            // 
            // pbPicSmall
            // 
            this.pbPicSmall.Location = new System.Drawing.Point(743, 8);
            this.pbPicSmall.Name = "pbPicSmall";
            this.pbPicSmall.Size = new System.Drawing.Size(230, 110);
            this.pbPicSmall.TabIndex = 125;
            // 
            // tbWebDetail
            // 
            this.tbWebDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbWebDetail.Location = new System.Drawing.Point(8, 124);
            this.tbWebDetail.Name = "tbWebDetail";
            this.tbWebDetail.Size = new System.Drawing.Size(230, 24);
            this.tbWebDetail.TabIndex = 126;
            this.tbWebDetail.Text = "";
            this.tbWebDetail.Multiline = true;
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label39.Location = new System.Drawing.Point(253, 124);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(230, 24);
            this.label39.TabIndex = 127;
            this.label39.Text = "";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label40.Location = new System.Drawing.Point(498, 124);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(230, 24);
            this.label40.TabIndex = 128;
            this.label40.Text = "";
            // 
            // lvPicLarge
            // 
            this.lvPicLarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lvPicLarge.Location = new System.Drawing.Point(743, 124);
            this.lvPicLarge.Name = "lvPicLarge";
            this.lvPicLarge.Size = new System.Drawing.Size(230, 110);
            this.lvPicLarge.TabIndex = 129;
            this.lvPicLarge.DoubleClick += new System.EventHandler(this.lvPicLarge_DoubleClick);
            // 
            // btAddPicLarge
            // 
            this.btAddPicLarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddPicLarge.Location = new System.Drawing.Point(8, 240);
            this.btAddPicLarge.Name = "btAddPicLarge";
            this.btAddPicLarge.Size = new System.Drawing.Size(230, 24);
            this.btAddPicLarge.TabIndex = 130;
            this.btAddPicLarge.Text = "Add";
            this.btAddPicLarge.Click += new System.EventHandler(this.btAddPicLarge_Click);
            // 
            // btDeletePicLarge
            // 
            this.btDeletePicLarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeletePicLarge.Location = new System.Drawing.Point(253, 240);
            this.btDeletePicLarge.Name = "btDeletePicLarge";
            this.btDeletePicLarge.Size = new System.Drawing.Size(230, 24);
            this.btDeletePicLarge.TabIndex = 131;
            this.btDeletePicLarge.Text = "Delete";
            this.btDeletePicLarge.Click += new System.EventHandler(this.btDeletePicLarge_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(498, 240);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(230, 24);
            this.lbNumberItems.TabIndex = 132;
            this.lbNumberItems.Text = "0 รายการ";
            // 
            // btEditPicLarge
            // 
            this.btEditPicLarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditPicLarge.Location = new System.Drawing.Point(743, 240);
            this.btEditPicLarge.Name = "btEditPicLarge";
            this.btEditPicLarge.Size = new System.Drawing.Size(230, 24);
            this.btEditPicLarge.TabIndex = 133;
            this.btEditPicLarge.Text = "Edit";
            this.btEditPicLarge.Click += new System.EventHandler(this.btEditPicLarge_Click);
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label41.Location = new System.Drawing.Point(8, 356);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(230, 24);
            this.label41.TabIndex = 134;
            this.label41.Text = "";
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label42.Location = new System.Drawing.Point(253, 356);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(230, 24);
            this.label42.TabIndex = 135;
            this.label42.Text = "";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label43.Location = new System.Drawing.Point(498, 356);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(230, 24);
            this.label43.TabIndex = 136;
            this.label43.Text = "";
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.BackColor = System.Drawing.Color.LightGreen;
            this.btOK.Location = new System.Drawing.Point(1000, 826);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(110, 32);
            this.btOK.TabIndex = 137;
            this.btOK.Text = "&OK";
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Location = new System.Drawing.Point(1120, 826);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(110, 32);
            this.btCancel.TabIndex = 138;
            this.btCancel.Text = "&Cancel";
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.tabControl1.Controls.Add(this.tpInformation);
            this.tabControl1.Controls.Add(this.tpWebsite);
            this.tpInformation.Controls.Add(this.cbAllowDecimal);
            this.tpInformation.Controls.Add(this.lbHelpProductPrice);
            this.tpInformation.Controls.Add(this.lbHelpStandardCost);
            this.tpInformation.Controls.Add(this.cbVatStatus);
            this.tpInformation.Controls.Add(this.cbHotProduct);
            this.tpInformation.Controls.Add(this.label36);
            this.tpInformation.Controls.Add(this.label11);
            this.tpInformation.Controls.Add(this.cbAutoGenCode);
            this.tpInformation.Controls.Add(this.lbMonth);
            this.tpInformation.Controls.Add(this.lbYear);
            this.tpInformation.Controls.Add(this.label16);
            this.tpInformation.Controls.Add(this.label13);
            this.tpInformation.Controls.Add(this.label15);
            this.tpInformation.Controls.Add(this.label1);
            this.tpInformation.Controls.Add(this.tbName);
            this.tpInformation.Controls.Add(this.label2);
            this.tpInformation.Controls.Add(this.btPicName);
            this.tpInformation.Controls.Add(this.lbPicName);
            this.tpInformation.Controls.Add(this.lbWarrenty);
            this.tpInformation.Controls.Add(this.lbDay);
            this.tpInformation.Controls.Add(this.tbYear);
            this.tpInformation.Controls.Add(this.tbMonth);
            this.tpInformation.Controls.Add(this.label10);
            this.tpInformation.Controls.Add(this.pbPicture);
            this.tpInformation.Controls.Add(this.lbBarcode);
            this.tpInformation.Controls.Add(this.tbBarcode);
            this.tpInformation.Controls.Add(this.lbPN);
            this.tpInformation.Controls.Add(this.cbSUnit);
            this.tpInformation.Controls.Add(this.tbComment);
            this.tpInformation.Controls.Add(this.label5);
            this.tpInformation.Controls.Add(this.cbStatus);
            this.tpInformation.Controls.Add(this.lbStatus);
            this.tpInformation.Controls.Add(this.label3);
            this.tpInformation.Controls.Add(this.cbProductGroup);
            this.tpInformation.Controls.Add(this.tbDay);
            this.tpInformation.Controls.Add(this.label8);
            this.tpInformation.Controls.Add(this.tbProductCode);
            this.tpInformation.Controls.Add(this.label12);
            this.tpInformation.Controls.Add(this.tbMDiscountP1);
            this.tpInformation.Controls.Add(this.tbMDiscountP2);
            this.tpInformation.Controls.Add(this.label9);
            this.tpInformation.Controls.Add(this.label28);
            this.tpInformation.Controls.Add(this.tbMDiscountP3);
            this.tpInformation.Controls.Add(this.label29);
            this.tpInformation.Controls.Add(this.cbCommentMultiLine);
            this.tpInformation.Controls.Add(this.label30);
            this.tpInformation.Controls.Add(this.label17);
            this.tpInformation.Controls.Add(this.label31);
            this.tpInformation.Controls.Add(this.cbBrand);
            this.tpInformation.Controls.Add(this.tbPrice5);
            this.tpInformation.Controls.Add(this.label18);
            this.tpInformation.Controls.Add(this.tbPrice4);
            this.tpInformation.Controls.Add(this.lbPoint);
            this.tpInformation.Controls.Add(this.label27);
            this.tpInformation.Controls.Add(this.tbPoint);
            this.tpInformation.Controls.Add(this.label25);
            this.tpInformation.Controls.Add(this.tbNumPrice2);
            this.tpInformation.Controls.Add(this.label23);
            this.tpInformation.Controls.Add(this.label26);
            this.tpInformation.Controls.Add(this.label20);
            this.tpInformation.Controls.Add(this.tbNumPrice3);
            this.tpInformation.Controls.Add(this.tbLength);
            this.tpInformation.Controls.Add(this.label6);
            this.tpInformation.Controls.Add(this.tbWidth);
            this.tpInformation.Controls.Add(this.tbNumPrice4);
            this.tpInformation.Controls.Add(this.label19);
            this.tpInformation.Controls.Add(this.label4);
            this.tpInformation.Controls.Add(this.tbHeight);
            this.tpInformation.Controls.Add(this.tbPrice3);
            this.tpInformation.Controls.Add(this.label21);
            this.tpInformation.Controls.Add(this.tbNumPrice5);
            this.tpInformation.Controls.Add(this.tbPrice2);
            this.tpInformation.Controls.Add(this.tbPrice1);
            this.tpInformation.Controls.Add(this.label22);
            this.tpInformation.Controls.Add(this.label7);
            this.tpInformation.Controls.Add(this.tbMainSupplier);
            this.tpInformation.Controls.Add(this.label32);
            this.tpInformation.Controls.Add(this.btMainSupplierChoose);
            this.tpInformation.Controls.Add(this.label14);
            this.tpInformation.Controls.Add(this.label24);
            this.tpInformation.Controls.Add(this.tbMinPrice);
            this.tpInformation.Controls.Add(this.tbGrossWeight);
            this.tpInformation.Controls.Add(this.lbBuyPriceBeforeVatPre);
            this.tpInformation.Controls.Add(this.lbBuyPriceBeforeVat);
            this.tpInformation.Controls.Add(this.pbHelpHotProduct);
            this.tpInformation.Controls.Add(this.lbBuyPriceAfterVatPre);
            this.tpInformation.Controls.Add(this.lbHelpHotProduct);
            this.tpInformation.Controls.Add(this.label33);
            this.tpInformation.Controls.Add(this.tbLocation);
            this.tpInformation.Controls.Add(this.lbBuyPriceAfterVat);
            this.tpInformation.Controls.Add(this.label35);
            this.tpInformation.Controls.Add(this.label34);
            this.tpInformation.Controls.Add(this.lbStandardCost);
            this.tpInformation.Controls.Add(this.tbStandardCost);
            this.tpInformation.Controls.Add(this.pbHelpStandardCost);
            this.tpInformation.Controls.Add(this.tbWeight);
            this.tpInformation.Controls.Add(this.lbProfit4);
            this.tpInformation.Controls.Add(this.lbProfit3);
            this.tpInformation.Controls.Add(this.lbProfit5);
            this.tpInformation.Controls.Add(this.lbProfit2);
            this.tpInformation.Controls.Add(this.lbProfit1);
            this.tpInformation.Controls.Add(this.lbMinProfit);
            this.tpInformation.Controls.Add(this.cbCanCollectPoint);
            this.tpInformation.Controls.Add(this.lbProductColor);
            this.tpInformation.Controls.Add(this.cbProductColor);
            this.tpInformation.Controls.Add(this.lbProductSize);
            this.tpInformation.Controls.Add(this.cbProductSize);
            this.tpInformation.Controls.Add(this.lbPrinterID);
            this.tpInformation.Controls.Add(this.cbPrinterID);
            this.tpInformation.Controls.Add(this.cbAlert);
            this.tpInformation.Controls.Add(this.lbNumAlertAfter);
            this.tpInformation.Controls.Add(this.tbNumAlert);
            this.tpInformation.Controls.Add(this.lbNumMustHaveAfter);
            this.tpInformation.Controls.Add(this.tbNumMustHave);
            this.tpInformation.Controls.Add(this.label37);
            this.tpInformation.Controls.Add(this.pbHelpProductPrice);
            this.tpInformation.Controls.Add(this.label38);
            this.tpInformation.Controls.Add(this.cbProductVolume);
            this.tpInformation.Controls.Add(this.btHotProductExceptBranch);
            this.tpWebsite.Controls.Add(this.cbShowOnWeb);
            this.tpWebsite.Controls.Add(this.btPicSmall);
            this.tpWebsite.Controls.Add(this.lbPicSmall);
            this.tpWebsite.Controls.Add(this.pbPicSmall);
            this.tpWebsite.Controls.Add(this.tbWebDetail);
            this.tpWebsite.Controls.Add(this.label39);
            this.tpWebsite.Controls.Add(this.label40);
            this.tpWebsite.Controls.Add(this.lvPicLarge);
            this.tpWebsite.Controls.Add(this.btAddPicLarge);
            this.tpWebsite.Controls.Add(this.btDeletePicLarge);
            this.tpWebsite.Controls.Add(this.lbNumberItems);
            this.tpWebsite.Controls.Add(this.btEditPicLarge);
            this.tpWebsite.Controls.Add(this.label41);
            this.tpWebsite.Controls.Add(this.label42);
            this.tpWebsite.Controls.Add(this.label43);
            // 
            // fProductAddEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 868);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Name = "fProductAddEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Product (สินค้า)";
            this.Load += new System.EventHandler(this.fProductAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpHotProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpStandardCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpProductPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicSmall)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpInformation.ResumeLayout(false);
            this.tpWebsite.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
