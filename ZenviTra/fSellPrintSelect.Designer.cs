namespace ZenviTra
{
    partial class fSellPrintSelect
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbPrintType;
        private System.Windows.Forms.Label lbBillTitle;
        private System.Windows.Forms.TextBox tbBillTitle;
        private System.Windows.Forms.Label lbBillSignatureType;
        private System.Windows.Forms.TextBox tbBillSignatureType;
        private System.Windows.Forms.Label lbPrintForm;
        private System.Windows.Forms.ComboBox cbPrintForm;
        private System.Windows.Forms.Button btSetupPaper;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbPaper1;
        private System.Windows.Forms.RadioButton rbPaper2;
        private System.Windows.Forms.RadioButton rbPaper3;
        private System.Windows.Forms.GroupBox gbPage;
        private System.Windows.Forms.CheckBox cbPageA;
        private System.Windows.Forms.CheckBox cbPageB;
        private System.Windows.Forms.CheckBox cbPageD;
        private System.Windows.Forms.CheckBox cbPageE;
        private System.Windows.Forms.CheckBox cbPageF;
        private System.Windows.Forms.CheckBox cbPageG;
        public System.Windows.Forms.CheckBox cbPrintShopName;
        public System.Windows.Forms.CheckBox cbPrintShopAddress;
        public System.Windows.Forms.CheckBox cbPrintTel;
        public System.Windows.Forms.CheckBox cbPrintLogo;
        public System.Windows.Forms.CheckBox cbPrintBranchName;
        public System.Windows.Forms.CheckBox cbPrintTaxID;
        public System.Windows.Forms.CheckBox cbPrintDate;
        public System.Windows.Forms.CheckBox cbPrintTime;
        public System.Windows.Forms.CheckBox cbPrintSalesName;
        public System.Windows.Forms.CheckBox cbPrintCreditTerm;
        public System.Windows.Forms.CheckBox cbPrintPayType;
        public System.Windows.Forms.CheckBox cbPrintCustomerNameToCash;
        public System.Windows.Forms.CheckBox cbPrintUnpaid;
        public System.Windows.Forms.CheckBox cbPrintPrice;
        public System.Windows.Forms.CheckBox cbPrintPriceBV;
        public System.Windows.Forms.CheckBox cbPrintBillPBD_DC_Charge;
        public System.Windows.Forms.CheckBox cbPrintOtherCurrencyTotalPrice;
        public System.Windows.Forms.CheckBox cbPrintGroupByProductUnitPrice;
        public System.Windows.Forms.CheckBox cbPrintTotalWeight;
        public System.Windows.Forms.CheckBox cbPrintPoint;
        public System.Windows.Forms.CheckBox cbPrintSerialNumber;
        public System.Windows.Forms.CheckBox cbPrintExpire;
        public System.Windows.Forms.CheckBox cbPrintProductComment;
        public System.Windows.Forms.CheckBox cbPrintComment;
        public System.Windows.Forms.CheckBox cbPrintBorder;
        private System.Windows.Forms.Label lbProductSetSelect;
        public System.Windows.Forms.ComboBox cbPrintSetType;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbFontLevel;
        private System.Windows.Forms.Label lbComment;
        private System.Windows.Forms.TextBox tbLine1;
        private System.Windows.Forms.Button btEditSave;
        private System.Windows.Forms.TextBox tbLine2;
        private System.Windows.Forms.Button btSetColumn;
        private System.Windows.Forms.Button btSettingSignatures;
        private System.Windows.Forms.Button btSetRequisitionFooter;
        private System.Windows.Forms.Button btEditLangPageSmallWidth3;
        private System.Windows.Forms.Button btEditLangPageNormal;
        public System.Windows.Forms.CheckBox cbPrintPreview;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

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
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrintType = new System.Windows.Forms.ComboBox();
            this.lbBillTitle = new System.Windows.Forms.Label();
            this.tbBillTitle = new System.Windows.Forms.TextBox();
            this.lbBillSignatureType = new System.Windows.Forms.Label();
            this.tbBillSignatureType = new System.Windows.Forms.TextBox();
            this.lbPrintForm = new System.Windows.Forms.Label();
            this.cbPrintForm = new System.Windows.Forms.ComboBox();
            this.btSetupPaper = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbPaper1 = new System.Windows.Forms.RadioButton();
            this.rbPaper2 = new System.Windows.Forms.RadioButton();
            this.rbPaper3 = new System.Windows.Forms.RadioButton();
            this.gbPage = new System.Windows.Forms.GroupBox();
            this.cbPageA = new System.Windows.Forms.CheckBox();
            this.cbPageB = new System.Windows.Forms.CheckBox();
            this.cbPageD = new System.Windows.Forms.CheckBox();
            this.cbPageE = new System.Windows.Forms.CheckBox();
            this.cbPageF = new System.Windows.Forms.CheckBox();
            this.cbPageG = new System.Windows.Forms.CheckBox();
            this.cbPrintShopName = new System.Windows.Forms.CheckBox();
            this.cbPrintShopAddress = new System.Windows.Forms.CheckBox();
            this.cbPrintTel = new System.Windows.Forms.CheckBox();
            this.cbPrintLogo = new System.Windows.Forms.CheckBox();
            this.cbPrintBranchName = new System.Windows.Forms.CheckBox();
            this.cbPrintTaxID = new System.Windows.Forms.CheckBox();
            this.cbPrintDate = new System.Windows.Forms.CheckBox();
            this.cbPrintTime = new System.Windows.Forms.CheckBox();
            this.cbPrintSalesName = new System.Windows.Forms.CheckBox();
            this.cbPrintCreditTerm = new System.Windows.Forms.CheckBox();
            this.cbPrintPayType = new System.Windows.Forms.CheckBox();
            this.cbPrintCustomerNameToCash = new System.Windows.Forms.CheckBox();
            this.cbPrintUnpaid = new System.Windows.Forms.CheckBox();
            this.cbPrintPrice = new System.Windows.Forms.CheckBox();
            this.cbPrintPriceBV = new System.Windows.Forms.CheckBox();
            this.cbPrintBillPBD_DC_Charge = new System.Windows.Forms.CheckBox();
            this.cbPrintOtherCurrencyTotalPrice = new System.Windows.Forms.CheckBox();
            this.cbPrintGroupByProductUnitPrice = new System.Windows.Forms.CheckBox();
            this.cbPrintTotalWeight = new System.Windows.Forms.CheckBox();
            this.cbPrintPoint = new System.Windows.Forms.CheckBox();
            this.cbPrintSerialNumber = new System.Windows.Forms.CheckBox();
            this.cbPrintExpire = new System.Windows.Forms.CheckBox();
            this.cbPrintProductComment = new System.Windows.Forms.CheckBox();
            this.cbPrintComment = new System.Windows.Forms.CheckBox();
            this.cbPrintBorder = new System.Windows.Forms.CheckBox();
            this.lbProductSetSelect = new System.Windows.Forms.Label();
            this.cbPrintSetType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbFontLevel = new System.Windows.Forms.ComboBox();
            this.lbComment = new System.Windows.Forms.Label();
            this.tbLine1 = new System.Windows.Forms.TextBox();
            this.btEditSave = new System.Windows.Forms.Button();
            this.tbLine2 = new System.Windows.Forms.TextBox();
            this.btSetColumn = new System.Windows.Forms.Button();
            this.btSettingSignatures = new System.Windows.Forms.Button();
            this.btSetRequisitionFooter = new System.Windows.Forms.Button();
            this.btEditLangPageSmallWidth3 = new System.Windows.Forms.Button();
            this.btEditLangPageNormal = new System.Windows.Forms.Button();
            this.cbPrintPreview = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.gbPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Text = "เลือกเครื่องพิมพ์ (Se&lect Printer)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(221, 24);
            this.label2.TabIndex = 0;
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_KeyPress);
            this.cbPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrinter.Location = new System.Drawing.Point(239, 9);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(460, 24);
            this.cbPrinter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Text = "เลือกแบบการพิมพ์ใบขาย";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 24);
            this.label1.TabIndex = 2;
            // 
            // cbPrintType
            // 
            this.cbPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintType.Items.AddRange(new object[] {
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของชั่วคราว",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น บิลเงินสด",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบส่งของ / ใบเสร็จรับเงิน",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษี",
            "พิมพ์ใบขายแบบ พิมพ์เฉพาะส่วนข้อมูล (กระดาษที่ทำบล๊อกมาแล้ว)",
            "พิมพ์ใบขายแบบ ใบกำกับภาษีเต็มรูปแบบ พิมพ์ทั้งหน้า",
            "พิมพ์ใบขายแบบย่อ หัวกระดาษเป็น ใบเสร็จรับเงิน / ใบกำกับภาษีอย่างย่อ",
            "พิมพ์ใบขายแบบย่อ กำหนดหัวกระดาษเอง [.........]",
            "พิมพ์ใบเบิกสินค้า"});
            this.cbPrintType.SelectedIndexChanged += new System.EventHandler(this.cbPrintType_SelectedIndexChanged);
            this.cbPrintType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_KeyPress);
            this.cbPrintType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintType.Location = new System.Drawing.Point(239, 39);
            this.cbPrintType.Name = "cbPrintType";
            this.cbPrintType.Size = new System.Drawing.Size(460, 24);
            this.cbPrintType.TabIndex = 3;
            // 
            // lbBillTitle
            // 
            this.lbBillTitle.Text = "หัวกระดาษ";
            this.lbBillTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBillTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillTitle.Location = new System.Drawing.Point(12, 69);
            this.lbBillTitle.Name = "lbBillTitle";
            this.lbBillTitle.Size = new System.Drawing.Size(221, 24);
            this.lbBillTitle.TabIndex = 4;
            // 
            // tbBillTitle
            // 
            this.tbBillTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillTitle.Location = new System.Drawing.Point(239, 69);
            this.tbBillTitle.Name = "tbBillTitle";
            this.tbBillTitle.Size = new System.Drawing.Size(220, 24);
            this.tbBillTitle.TabIndex = 5;
            // 
            // lbBillSignatureType
            // 
            this.lbBillSignatureType.Text = "ผู้ลงชื่อ";
            this.lbBillSignatureType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbBillSignatureType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillSignatureType.Location = new System.Drawing.Point(465, 69);
            this.lbBillSignatureType.Name = "lbBillSignatureType";
            this.lbBillSignatureType.Size = new System.Drawing.Size(80, 24);
            this.lbBillSignatureType.TabIndex = 6;
            // 
            // tbBillSignatureType
            // 
            this.tbBillSignatureType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillSignatureType.Location = new System.Drawing.Point(551, 69);
            this.tbBillSignatureType.Name = "tbBillSignatureType";
            this.tbBillSignatureType.Size = new System.Drawing.Size(148, 24);
            this.tbBillSignatureType.TabIndex = 7;
            // 
            // lbPrintForm
            // 
            this.lbPrintForm.Text = "แบบฟอร์มการพิมพ์ (Print Form)";
            this.lbPrintForm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPrintForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrintForm.Location = new System.Drawing.Point(12, 69);
            this.lbPrintForm.Name = "lbPrintForm";
            this.lbPrintForm.Size = new System.Drawing.Size(221, 24);
            this.lbPrintForm.TabIndex = 8;
            // 
            // cbPrintForm
            // 
            this.cbPrintForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintForm.Location = new System.Drawing.Point(239, 69);
            this.cbPrintForm.Name = "cbPrintForm";
            this.cbPrintForm.Size = new System.Drawing.Size(340, 24);
            this.cbPrintForm.TabIndex = 9;
            // 
            // btSetupPaper
            // 
            this.btSetupPaper.Text = "Setup Paper";
            this.btSetupPaper.Click += new System.EventHandler(this.btSetupPaper_Click);
            this.btSetupPaper.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetupPaper.Location = new System.Drawing.Point(585, 67);
            this.btSetupPaper.Name = "btSetupPaper";
            this.btSetupPaper.Size = new System.Drawing.Size(114, 28);
            this.btSetupPaper.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.Location = new System.Drawing.Point(12, 99);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(687, 50);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " เลือกขนาดกระดาษ ";
            // 
            // rbPaper1
            // 
            this.rbPaper1.Text = "&X ) ขนาดเล็ก (กว้าง 3 นิ้ว)";
            this.rbPaper1.CheckedChanged += new System.EventHandler(this.rbPaper1_CheckedChanged);
            this.rbPaper1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper1.Location = new System.Drawing.Point(15, 20);
            this.rbPaper1.Name = "rbPaper1";
            this.rbPaper1.Size = new System.Drawing.Size(220, 24);
            this.rbPaper1.TabIndex = 12;
            // 
            // rbPaper2
            // 
            this.rbPaper2.Text = "&Y ) ขนาด (9 x 5.5 นิ้ว)";
            this.rbPaper2.CheckedChanged += new System.EventHandler(this.rbPaper2_CheckedChanged);
            this.rbPaper2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper2.Location = new System.Drawing.Point(245, 20);
            this.rbPaper2.Name = "rbPaper2";
            this.rbPaper2.Size = new System.Drawing.Size(200, 24);
            this.rbPaper2.TabIndex = 13;
            // 
            // rbPaper3
            // 
            this.rbPaper3.Text = "&Z ) ขนาด (9 x 11 นิ้ว)";
            this.rbPaper3.CheckedChanged += new System.EventHandler(this.rbPaper3_CheckedChanged);
            this.rbPaper3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rbPaper3.Location = new System.Drawing.Point(455, 20);
            this.rbPaper3.Name = "rbPaper3";
            this.rbPaper3.Size = new System.Drawing.Size(200, 24);
            this.rbPaper3.TabIndex = 14;
            // 
            // gbPage
            // 
            this.gbPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbPage.Location = new System.Drawing.Point(12, 99);
            this.gbPage.Name = "gbPage";
            this.gbPage.Size = new System.Drawing.Size(687, 100);
            this.gbPage.TabIndex = 15;
            this.gbPage.TabStop = false;
            this.gbPage.Text = " เลือกหน้าที่ต้องการพิมพ์ ";
            // 
            // cbPageA
            // 
            this.cbPageA.Text = "ต้นฉบับใบกำกับภาษี / ต้นฉบับใบเสร็จรับเงิน";
            this.cbPageA.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPageA.Location = new System.Drawing.Point(15, 20);
            this.cbPageA.Name = "cbPageA";
            this.cbPageA.Size = new System.Drawing.Size(330, 24);
            this.cbPageA.TabIndex = 16;
            // 
            // cbPageB
            // 
            this.cbPageB.Text = "สำเนาใบกำกับภาษี / สำเนาใบเสร็จรับเงิน (ไม่ใช่ใบกำกับภาษี)";
            this.cbPageB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPageB.Location = new System.Drawing.Point(350, 20);
            this.cbPageB.Name = "cbPageB";
            this.cbPageB.Size = new System.Drawing.Size(330, 24);
            this.cbPageB.TabIndex = 17;
            // 
            // cbPageD
            // 
            this.cbPageD.Text = "ต้นฉบับใบกำกับภาษี / ต้นฉบับใบส่งสินค้า / ต้นฉบับใบแจ้งหนี้";
            this.cbPageD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPageD.Location = new System.Drawing.Point(15, 45);
            this.cbPageD.Name = "cbPageD";
            this.cbPageD.Size = new System.Drawing.Size(330, 24);
            this.cbPageD.TabIndex = 18;
            // 
            // cbPageE
            // 
            this.cbPageE.Text = "สำเนาใบกำกับภาษี / สำเนาใบส่งสินค้า / สำเนาใบแจ้งหนี้ (ไม่ใช่ใบกำกับภาษี)";
            this.cbPageE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPageE.Location = new System.Drawing.Point(350, 45);
            this.cbPageE.Name = "cbPageE";
            this.cbPageE.Size = new System.Drawing.Size(330, 24);
            this.cbPageE.TabIndex = 19;
            // 
            // cbPageF
            // 
            this.cbPageF.Text = "ต้นฉบับใบเสร็จรับเงิน (ไม่ใช่ใบกำกับภาษี)";
            this.cbPageF.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPageF.Location = new System.Drawing.Point(15, 70);
            this.cbPageF.Name = "cbPageF";
            this.cbPageF.Size = new System.Drawing.Size(330, 24);
            this.cbPageF.TabIndex = 20;
            // 
            // cbPageG
            // 
            this.cbPageG.Text = "สำเนาใบเสร็จรับเงิน (ไม่ใช่ใบกำกับภาษี)";
            this.cbPageG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPageG.Location = new System.Drawing.Point(350, 70);
            this.cbPageG.Name = "cbPageG";
            this.cbPageG.Size = new System.Drawing.Size(330, 24);
            this.cbPageG.TabIndex = 21;
            // 
            // cbPrintShopName
            // 
            this.cbPrintShopName.Text = "พิมพ์ ชื่อร้าน (Shop Name)";
            this.cbPrintShopName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintShopName.Location = new System.Drawing.Point(12, 205);
            this.cbPrintShopName.Name = "cbPrintShopName";
            this.cbPrintShopName.Size = new System.Drawing.Size(340, 24);
            this.cbPrintShopName.TabIndex = 22;
            // 
            // cbPrintShopAddress
            // 
            this.cbPrintShopAddress.Text = "พิมพ์ ที่อยู่ร้าน (Shop Address)";
            this.cbPrintShopAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintShopAddress.Location = new System.Drawing.Point(357, 205);
            this.cbPrintShopAddress.Name = "cbPrintShopAddress";
            this.cbPrintShopAddress.Size = new System.Drawing.Size(340, 24);
            this.cbPrintShopAddress.TabIndex = 23;
            // 
            // cbPrintTel
            // 
            this.cbPrintTel.Text = "พิมพ์ เบอร์โทรศัพท์ (Tel)";
            this.cbPrintTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintTel.Location = new System.Drawing.Point(12, 230);
            this.cbPrintTel.Name = "cbPrintTel";
            this.cbPrintTel.Size = new System.Drawing.Size(340, 24);
            this.cbPrintTel.TabIndex = 24;
            // 
            // cbPrintLogo
            // 
            this.cbPrintLogo.Text = "พิมพ์ Logo";
            this.cbPrintLogo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintLogo.Location = new System.Drawing.Point(357, 230);
            this.cbPrintLogo.Name = "cbPrintLogo";
            this.cbPrintLogo.Size = new System.Drawing.Size(340, 24);
            this.cbPrintLogo.TabIndex = 25;
            // 
            // cbPrintBranchName
            // 
            this.cbPrintBranchName.Text = "พิมพ์ ชื่อสาขา (Branch Name)";
            this.cbPrintBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintBranchName.Location = new System.Drawing.Point(12, 255);
            this.cbPrintBranchName.Name = "cbPrintBranchName";
            this.cbPrintBranchName.Size = new System.Drawing.Size(340, 24);
            this.cbPrintBranchName.TabIndex = 26;
            // 
            // cbPrintTaxID
            // 
            this.cbPrintTaxID.Text = "พิมพ์ เลขประจำตัวผู้เสียภาษี (Tax ID)";
            this.cbPrintTaxID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintTaxID.Location = new System.Drawing.Point(357, 255);
            this.cbPrintTaxID.Name = "cbPrintTaxID";
            this.cbPrintTaxID.Size = new System.Drawing.Size(340, 24);
            this.cbPrintTaxID.TabIndex = 27;
            // 
            // cbPrintDate
            // 
            this.cbPrintDate.Text = "พิมพ์ วันที่ในใบขาย (Date)";
            this.cbPrintDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintDate.Location = new System.Drawing.Point(12, 280);
            this.cbPrintDate.Name = "cbPrintDate";
            this.cbPrintDate.Size = new System.Drawing.Size(340, 24);
            this.cbPrintDate.TabIndex = 28;
            // 
            // cbPrintTime
            // 
            this.cbPrintTime.Text = "พิมพ์ เวลาในใบขาย (Time)";
            this.cbPrintTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintTime.Location = new System.Drawing.Point(357, 280);
            this.cbPrintTime.Name = "cbPrintTime";
            this.cbPrintTime.Size = new System.Drawing.Size(340, 24);
            this.cbPrintTime.TabIndex = 29;
            // 
            // cbPrintSalesName
            // 
            this.cbPrintSalesName.Text = "พิมพ์ ชื่อพนักงานขาย (Sales Name)";
            this.cbPrintSalesName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSalesName.Location = new System.Drawing.Point(12, 305);
            this.cbPrintSalesName.Name = "cbPrintSalesName";
            this.cbPrintSalesName.Size = new System.Drawing.Size(340, 24);
            this.cbPrintSalesName.TabIndex = 30;
            // 
            // cbPrintCreditTerm
            // 
            this.cbPrintCreditTerm.Text = "พิมพ์ เครดิต (Credit Term)";
            this.cbPrintCreditTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintCreditTerm.Location = new System.Drawing.Point(357, 305);
            this.cbPrintCreditTerm.Name = "cbPrintCreditTerm";
            this.cbPrintCreditTerm.Size = new System.Drawing.Size(340, 24);
            this.cbPrintCreditTerm.TabIndex = 31;
            // 
            // cbPrintPayType
            // 
            this.cbPrintPayType.Text = "พิมพ์ ประเภทการชำระเงิน (Pay Type)";
            this.cbPrintPayType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPayType.Location = new System.Drawing.Point(12, 330);
            this.cbPrintPayType.Name = "cbPrintPayType";
            this.cbPrintPayType.Size = new System.Drawing.Size(340, 24);
            this.cbPrintPayType.TabIndex = 32;
            // 
            // cbPrintCustomerNameToCash
            // 
            this.cbPrintCustomerNameToCash.Text = "พิมพ์ ชื่อลูกค้าเงินสด (Customer Name To Cash)";
            this.cbPrintCustomerNameToCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintCustomerNameToCash.Location = new System.Drawing.Point(357, 330);
            this.cbPrintCustomerNameToCash.Name = "cbPrintCustomerNameToCash";
            this.cbPrintCustomerNameToCash.Size = new System.Drawing.Size(340, 24);
            this.cbPrintCustomerNameToCash.TabIndex = 33;
            // 
            // cbPrintUnpaid
            // 
            this.cbPrintUnpaid.Text = "พิมพ์ ยอดค้างชำระของลูกค้า (Unpaid)";
            this.cbPrintUnpaid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintUnpaid.Location = new System.Drawing.Point(12, 355);
            this.cbPrintUnpaid.Name = "cbPrintUnpaid";
            this.cbPrintUnpaid.Size = new System.Drawing.Size(340, 24);
            this.cbPrintUnpaid.TabIndex = 34;
            // 
            // cbPrintPrice
            // 
            this.cbPrintPrice.Text = "พิมพ์ ราคา (Price)";
            this.cbPrintPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPrice.Location = new System.Drawing.Point(357, 355);
            this.cbPrintPrice.Name = "cbPrintPrice";
            this.cbPrintPrice.Size = new System.Drawing.Size(340, 24);
            this.cbPrintPrice.TabIndex = 35;
            // 
            // cbPrintPriceBV
            // 
            this.cbPrintPriceBV.Text = "พิมพ์ ราคาก่อน Vat (Price BV)";
            this.cbPrintPriceBV.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPriceBV.Location = new System.Drawing.Point(12, 380);
            this.cbPrintPriceBV.Name = "cbPrintPriceBV";
            this.cbPrintPriceBV.Size = new System.Drawing.Size(340, 24);
            this.cbPrintPriceBV.TabIndex = 36;
            // 
            // cbPrintBillPBD_DC_Charge
            // 
            this.cbPrintBillPBD_DC_Charge.Text = "พิมพ์ ราคาก่อนลด, ส่วนลด, ส่วนเพิ่ม ท้ายใบขาย";
            this.cbPrintBillPBD_DC_Charge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintBillPBD_DC_Charge.Location = new System.Drawing.Point(357, 380);
            this.cbPrintBillPBD_DC_Charge.Name = "cbPrintBillPBD_DC_Charge";
            this.cbPrintBillPBD_DC_Charge.Size = new System.Drawing.Size(340, 24);
            this.cbPrintBillPBD_DC_Charge.TabIndex = 37;
            // 
            // cbPrintOtherCurrencyTotalPrice
            // 
            this.cbPrintOtherCurrencyTotalPrice.Text = "พิมพ์ ยอดรวมสกุลเงินอื่น (Other Currency)";
            this.cbPrintOtherCurrencyTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintOtherCurrencyTotalPrice.Location = new System.Drawing.Point(12, 405);
            this.cbPrintOtherCurrencyTotalPrice.Name = "cbPrintOtherCurrencyTotalPrice";
            this.cbPrintOtherCurrencyTotalPrice.Size = new System.Drawing.Size(340, 24);
            this.cbPrintOtherCurrencyTotalPrice.TabIndex = 38;
            // 
            // cbPrintGroupByProductUnitPrice
            // 
            this.cbPrintGroupByProductUnitPrice.Text = "รวมรายการที่ ชื่อสินค้า, หน่วย และ ราคา เหมือนกัน";
            this.cbPrintGroupByProductUnitPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintGroupByProductUnitPrice.Location = new System.Drawing.Point(357, 405);
            this.cbPrintGroupByProductUnitPrice.Name = "cbPrintGroupByProductUnitPrice";
            this.cbPrintGroupByProductUnitPrice.Size = new System.Drawing.Size(340, 24);
            this.cbPrintGroupByProductUnitPrice.TabIndex = 39;
            // 
            // cbPrintTotalWeight
            // 
            this.cbPrintTotalWeight.Text = "พิมพ์ น้ำหนักรวม (Total Weight)";
            this.cbPrintTotalWeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintTotalWeight.Location = new System.Drawing.Point(12, 430);
            this.cbPrintTotalWeight.Name = "cbPrintTotalWeight";
            this.cbPrintTotalWeight.Size = new System.Drawing.Size(340, 24);
            this.cbPrintTotalWeight.TabIndex = 40;
            // 
            // cbPrintPoint
            // 
            this.cbPrintPoint.Text = "พิมพ์ แต้มสะสม (Point)";
            this.cbPrintPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPoint.Location = new System.Drawing.Point(357, 430);
            this.cbPrintPoint.Name = "cbPrintPoint";
            this.cbPrintPoint.Size = new System.Drawing.Size(340, 24);
            this.cbPrintPoint.TabIndex = 41;
            // 
            // cbPrintSerialNumber
            // 
            this.cbPrintSerialNumber.Text = "พิมพ์ Serial Number";
            this.cbPrintSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSerialNumber.Location = new System.Drawing.Point(12, 455);
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.Size = new System.Drawing.Size(340, 24);
            this.cbPrintSerialNumber.TabIndex = 42;
            // 
            // cbPrintExpire
            // 
            this.cbPrintExpire.Text = "พิมพ์ วันหมดอายุ (Expire)";
            this.cbPrintExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintExpire.Location = new System.Drawing.Point(357, 455);
            this.cbPrintExpire.Name = "cbPrintExpire";
            this.cbPrintExpire.Size = new System.Drawing.Size(340, 24);
            this.cbPrintExpire.TabIndex = 43;
            // 
            // cbPrintProductComment
            // 
            this.cbPrintProductComment.Text = "พิมพ์ หมายเหตุของสินค้า (Product Comment)";
            this.cbPrintProductComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintProductComment.Location = new System.Drawing.Point(12, 480);
            this.cbPrintProductComment.Name = "cbPrintProductComment";
            this.cbPrintProductComment.Size = new System.Drawing.Size(340, 24);
            this.cbPrintProductComment.TabIndex = 44;
            // 
            // cbPrintComment
            // 
            this.cbPrintComment.Text = "พิมพ์ หมายเหตุท้ายบิล (Comment)";
            this.cbPrintComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintComment.Location = new System.Drawing.Point(357, 480);
            this.cbPrintComment.Name = "cbPrintComment";
            this.cbPrintComment.Size = new System.Drawing.Size(340, 24);
            this.cbPrintComment.TabIndex = 45;
            // 
            // cbPrintBorder
            // 
            this.cbPrintBorder.Text = "พิมพ์ เส้นขอบตาราง (Border)";
            this.cbPrintBorder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintBorder.Location = new System.Drawing.Point(12, 505);
            this.cbPrintBorder.Name = "cbPrintBorder";
            this.cbPrintBorder.Size = new System.Drawing.Size(340, 24);
            this.cbPrintBorder.TabIndex = 46;
            // 
            // lbProductSetSelect
            // 
            this.lbProductSetSelect.Text = "การพิมพ์สินค้าชุด";
            this.lbProductSetSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbProductSetSelect.Visible = false;
            this.lbProductSetSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSetSelect.Location = new System.Drawing.Point(12, 536);
            this.lbProductSetSelect.Name = "lbProductSetSelect";
            this.lbProductSetSelect.Size = new System.Drawing.Size(221, 24);
            this.lbProductSetSelect.TabIndex = 47;
            // 
            // cbPrintSetType
            // 
            this.cbPrintSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintSetType.Enabled = false;
            this.cbPrintSetType.Items.AddRange(new object[] {
            "พิมพ์สินค้าชุดแบบรวม",
            "พิมพ์สินค้าชุดแบบแยก แล้วระบุจำนวน",
            "พิมพ์สินค้าชุดแบบแยก แล้วระบุจำนวน กับ ราคา",
            "ไม่พิมพ์รายการสินค้าในชุด",
            "พิมพ์สินค้าชุดแบบแยก แต่ไม่ระบุ จำนวน กับ ราคา"});
            this.cbPrintSetType.Visible = false;
            this.cbPrintSetType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_KeyPress);
            this.cbPrintSetType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSetType.Location = new System.Drawing.Point(239, 536);
            this.cbPrintSetType.Name = "cbPrintSetType";
            this.cbPrintSetType.Size = new System.Drawing.Size(460, 24);
            this.cbPrintSetType.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.Text = "ขนาดตัวอักษร (Font Level)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 566);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(221, 24);
            this.label3.TabIndex = 49;
            // 
            // cbFontLevel
            // 
            this.cbFontLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontLevel.Items.AddRange(new object[] {
            "+0",
            "+0.5",
            "+1 (Default)",
            "+1.5",
            "+2",
            "+2.5",
            "+3",
            "+3.5",
            "+4",
            "+4.5",
            "+5"});
            this.cbFontLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbFontLevel.Location = new System.Drawing.Point(239, 566);
            this.cbFontLevel.Name = "cbFontLevel";
            this.cbFontLevel.Size = new System.Drawing.Size(120, 24);
            this.cbFontLevel.TabIndex = 50;
            // 
            // lbComment
            // 
            this.lbComment.Text = "Comment ท้ายบิล";
            this.lbComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbComment.Location = new System.Drawing.Point(12, 596);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(687, 24);
            this.lbComment.TabIndex = 51;
            // 
            // tbLine1
            // 
            this.tbLine1.Enabled = false;
            this.tbLine1.MaxLength = 100;
            this.tbLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine1.Location = new System.Drawing.Point(12, 622);
            this.tbLine1.Name = "tbLine1";
            this.tbLine1.Size = new System.Drawing.Size(560, 24);
            this.tbLine1.TabIndex = 52;
            // 
            // btEditSave
            // 
            this.btEditSave.Text = "&Edit (แก้ไข)";
            this.btEditSave.Click += new System.EventHandler(this.btEditSave_Click);
            this.btEditSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditSave.Location = new System.Drawing.Point(578, 622);
            this.btEditSave.Name = "btEditSave";
            this.btEditSave.Size = new System.Drawing.Size(121, 54);
            this.btEditSave.TabIndex = 53;
            // 
            // tbLine2
            // 
            this.tbLine2.Enabled = false;
            this.tbLine2.MaxLength = 100;
            this.tbLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbLine2.Location = new System.Drawing.Point(12, 652);
            this.tbLine2.Name = "tbLine2";
            this.tbLine2.Size = new System.Drawing.Size(560, 24);
            this.tbLine2.TabIndex = 54;
            // 
            // btSetColumn
            // 
            this.btSetColumn.Text = "Set Column";
            this.btSetColumn.Click += new System.EventHandler(this.btSetColumn_Click);
            this.btSetColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetColumn.Location = new System.Drawing.Point(12, 686);
            this.btSetColumn.Name = "btSetColumn";
            this.btSetColumn.Size = new System.Drawing.Size(170, 30);
            this.btSetColumn.TabIndex = 55;
            // 
            // btSettingSignatures
            // 
            this.btSettingSignatures.Text = "ลายเซ็น (Signatures)";
            this.btSettingSignatures.Click += new System.EventHandler(this.btSettingSignatures_Click);
            this.btSettingSignatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSettingSignatures.Location = new System.Drawing.Point(187, 686);
            this.btSettingSignatures.Name = "btSettingSignatures";
            this.btSettingSignatures.Size = new System.Drawing.Size(170, 30);
            this.btSettingSignatures.TabIndex = 56;
            // 
            // btSetRequisitionFooter
            // 
            this.btSetRequisitionFooter.Text = "ท้ายใบเบิกสินค้า 3 นิ้ว";
            this.btSetRequisitionFooter.Click += new System.EventHandler(this.btSetRequisitionFooter_Click);
            this.btSetRequisitionFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetRequisitionFooter.Location = new System.Drawing.Point(362, 686);
            this.btSetRequisitionFooter.Name = "btSetRequisitionFooter";
            this.btSetRequisitionFooter.Size = new System.Drawing.Size(170, 30);
            this.btSetRequisitionFooter.TabIndex = 57;
            // 
            // btEditLangPageSmallWidth3
            // 
            this.btEditLangPageSmallWidth3.Text = "Edit Language 3\"";
            this.btEditLangPageSmallWidth3.Visible = false;
            this.btEditLangPageSmallWidth3.Click += new System.EventHandler(this.btEditLangPageSmallWidth3_Click);
            this.btEditLangPageSmallWidth3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPageSmallWidth3.Location = new System.Drawing.Point(12, 720);
            this.btEditLangPageSmallWidth3.Name = "btEditLangPageSmallWidth3";
            this.btEditLangPageSmallWidth3.Size = new System.Drawing.Size(170, 30);
            this.btEditLangPageSmallWidth3.TabIndex = 58;
            // 
            // btEditLangPageNormal
            // 
            this.btEditLangPageNormal.Text = "Edit Language Page Normal";
            this.btEditLangPageNormal.Visible = false;
            this.btEditLangPageNormal.Click += new System.EventHandler(this.btEditLangPageNormal_Click);
            this.btEditLangPageNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPageNormal.Location = new System.Drawing.Point(187, 720);
            this.btEditLangPageNormal.Name = "btEditLangPageNormal";
            this.btEditLangPageNormal.Size = new System.Drawing.Size(170, 30);
            this.btEditLangPageNormal.TabIndex = 59;
            // 
            // cbPrintPreview
            // 
            this.cbPrintPreview.Text = "Print Previe&w (แสดงตัวอย่างก่อนพิมพ์)";
            this.cbPrintPreview.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cb_KeyPress);
            this.cbPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintPreview.Location = new System.Drawing.Point(12, 760);
            this.cbPrintPreview.Name = "cbPrintPreview";
            this.cbPrintPreview.Size = new System.Drawing.Size(300, 27);
            this.cbPrintPreview.TabIndex = 60;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Location = new System.Drawing.Point(503, 760);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(95, 32);
            this.btOK.TabIndex = 61;
            // 
            // btCancel
            // 
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new System.Drawing.Point(604, 760);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(95, 32);
            this.btCancel.TabIndex = 62;
            // 
            // fSellPrintSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(711, 804);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPrinter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbPrintType);
            this.Controls.Add(this.lbBillTitle);
            this.Controls.Add(this.tbBillTitle);
            this.Controls.Add(this.lbBillSignatureType);
            this.Controls.Add(this.tbBillSignatureType);
            this.Controls.Add(this.lbPrintForm);
            this.Controls.Add(this.cbPrintForm);
            this.Controls.Add(this.btSetupPaper);
            this.Controls.Add(this.groupBox2);
            this.groupBox2.Controls.Add(this.rbPaper1);
            this.groupBox2.Controls.Add(this.rbPaper2);
            this.groupBox2.Controls.Add(this.rbPaper3);
            this.Controls.Add(this.gbPage);
            this.gbPage.Controls.Add(this.cbPageA);
            this.gbPage.Controls.Add(this.cbPageB);
            this.gbPage.Controls.Add(this.cbPageD);
            this.gbPage.Controls.Add(this.cbPageE);
            this.gbPage.Controls.Add(this.cbPageF);
            this.gbPage.Controls.Add(this.cbPageG);
            this.Controls.Add(this.cbPrintShopName);
            this.Controls.Add(this.cbPrintShopAddress);
            this.Controls.Add(this.cbPrintTel);
            this.Controls.Add(this.cbPrintLogo);
            this.Controls.Add(this.cbPrintBranchName);
            this.Controls.Add(this.cbPrintTaxID);
            this.Controls.Add(this.cbPrintDate);
            this.Controls.Add(this.cbPrintTime);
            this.Controls.Add(this.cbPrintSalesName);
            this.Controls.Add(this.cbPrintCreditTerm);
            this.Controls.Add(this.cbPrintPayType);
            this.Controls.Add(this.cbPrintCustomerNameToCash);
            this.Controls.Add(this.cbPrintUnpaid);
            this.Controls.Add(this.cbPrintPrice);
            this.Controls.Add(this.cbPrintPriceBV);
            this.Controls.Add(this.cbPrintBillPBD_DC_Charge);
            this.Controls.Add(this.cbPrintOtherCurrencyTotalPrice);
            this.Controls.Add(this.cbPrintGroupByProductUnitPrice);
            this.Controls.Add(this.cbPrintTotalWeight);
            this.Controls.Add(this.cbPrintPoint);
            this.Controls.Add(this.cbPrintSerialNumber);
            this.Controls.Add(this.cbPrintExpire);
            this.Controls.Add(this.cbPrintProductComment);
            this.Controls.Add(this.cbPrintComment);
            this.Controls.Add(this.cbPrintBorder);
            this.Controls.Add(this.lbProductSetSelect);
            this.Controls.Add(this.cbPrintSetType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbFontLevel);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.tbLine1);
            this.Controls.Add(this.btEditSave);
            this.Controls.Add(this.tbLine2);
            this.Controls.Add(this.btSetColumn);
            this.Controls.Add(this.btSettingSignatures);
            this.Controls.Add(this.btSetRequisitionFooter);
            this.Controls.Add(this.btEditLangPageSmallWidth3);
            this.Controls.Add(this.btEditLangPageNormal);
            this.Controls.Add(this.cbPrintPreview);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fSellPrintSelect";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sell Print Select (เลือกแบบการพิมพ์ใบขาย)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fSellPrintSelect_FormClosing);
            this.Load += new System.EventHandler(this.fSellPrintSelect_Load);
            this.Shown += new System.EventHandler(this.fSellPrintSelect_Shown);
            this.groupBox2.ResumeLayout(false);
            this.gbPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
