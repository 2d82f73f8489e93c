using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Microsoft.DirectX.AudioVideoPlayback;
using Microsoft.Office.Interop;

namespace ZenviTra
{
    public partial class fSell : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbPercentVat = new System.Windows.Forms.TextBox();
            this.lbVatPreAfter = new System.Windows.Forms.Label();
            this.lbQuotationID = new System.Windows.Forms.Label();
            this.lbQuotationIDPre = new System.Windows.Forms.Label();
            this.cbHaveTax = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lbMaxSerial = new System.Windows.Forms.Label();
            this.lbDCPercent = new System.Windows.Forms.Label();
            this.tbDCPercent = new System.Windows.Forms.TextBox();
            this.lbDCPercentPreAfter = new System.Windows.Forms.Label();
            this.cbVatType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btDeleteSerial = new System.Windows.Forms.Button();
            this.btAddSerial = new System.Windows.Forms.Button();
            this.lbSetName = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.tbDCCash = new System.Windows.Forms.TextBox();
            this.lbVat = new System.Windows.Forms.Label();
            this.lbTotalPrice = new System.Windows.Forms.Label();
            this.lbSumMoney = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbPreVatPre = new System.Windows.Forms.Label();
            this.lbDCCashPre = new System.Windows.Forms.Label();
            this.lbDCPercentPre = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbProduct = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbSellNumber = new System.Windows.Forms.Label();
            this.lbCustomerHead = new System.Windows.Forms.Label();
            this.btCustomer = new System.Windows.Forms.Button();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbPriceType = new System.Windows.Forms.ComboBox();
            this.btRefreshStock = new System.Windows.Forms.Button();
            this.btAddSerialSelect = new System.Windows.Forms.Button();
            this.btViewLastSellPrice = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.cbAutoInvoice = new System.Windows.Forms.CheckBox();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.ctMenuStripProduct = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctChangeRowPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.ctAddText = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.btProductSizeDown = new System.Windows.Forms.Button();
            this.btProductSizeUp = new System.Windows.Forms.Button();
            this.lbProfit = new System.Windows.Forms.Label();
            this.bCustomerBarcode = new System.Windows.Forms.Button();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lbPONumber = new System.Windows.Forms.Label();
            this.tbPONumber = new System.Windows.Forms.TextBox();
            this.lbRepairJobBillNumberPre = new System.Windows.Forms.Label();
            this.cbDelivery = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbShippingAddress = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lbAutoInput = new System.Windows.Forms.Label();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.tbAutoInputSet = new System.Windows.Forms.TextBox();
            this.lbAutoInputSet = new System.Windows.Forms.Label();
            this.lbNumberSet = new System.Windows.Forms.Label();
            this.tbNumberSet = new System.Windows.Forms.TextBox();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.cbAutoExpire = new System.Windows.Forms.CheckBox();
            this.lbAutoExpire = new System.Windows.Forms.Label();
            this.lbRepairJobBillNumber = new System.Windows.Forms.Label();
            this.btNumber = new System.Windows.Forms.Button();
            this.btDCPercent = new System.Windows.Forms.Button();
            this.btDCCash = new System.Windows.Forms.Button();
            this.tbDCPercentLine = new System.Windows.Forms.TextBox();
            this.btDCPercentLine = new System.Windows.Forms.Button();
            this.lbDCPercentLineAfter = new System.Windows.Forms.Label();
            this.btDCPMT = new System.Windows.Forms.Button();
            this.lbVatPre = new System.Windows.Forms.Label();
            this.cbPrintSellBillRepeatedly = new System.Windows.Forms.CheckBox();
            this.lbLastInputItem = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDetail1 = new System.Windows.Forms.TabPage();
            this.lbTableFoodID = new System.Windows.Forms.Label();
            this.lbTableFoodIDPre = new System.Windows.Forms.Label();
            this.lbCustomerPoint = new System.Windows.Forms.Label();
            this.cbCompany = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tpDetail2 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.cbOfficer = new System.Windows.Forms.ComboBox();
            this.tpDetail3 = new System.Windows.Forms.TabPage();
            this.tbCountryOfOrigin = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.tbTermOfPayment = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tbPortOfDischarge = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbPortOfLoading = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbModeOfShipment = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tbIncoterms = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lbTotalUnit = new System.Windows.Forms.Label();
            this.lbTotalPoint = new System.Windows.Forms.Label();
            this.btUsePoint = new System.Windows.Forms.Button();
            this.lbDCPoint = new System.Windows.Forms.Label();
            this.lbPointUse = new System.Windows.Forms.Label();
            this.lbUsePointAfter = new System.Windows.Forms.Label();
            this.lbUsePoint = new System.Windows.Forms.Label();
            this.tmTimeChange = new System.Windows.Forms.Timer(this.components);
            this.lvHotProduct = new System.Windows.Forms.ListView();
            this.pnHotProductGroup = new System.Windows.Forms.Panel();
            this.pnHotProductGroupOption = new System.Windows.Forms.Panel();
            this.lbHotProductGroupPage = new System.Windows.Forms.Label();
            this.btHotProductGroupPageRight = new System.Windows.Forms.Button();
            this.btHotProductGroupPageLeft = new System.Windows.Forms.Button();
            this.pnHotProductOption = new System.Windows.Forms.Panel();
            this.btHotProductFontSizeUp = new System.Windows.Forms.Button();
            this.btHotProductFontSizeDown = new System.Windows.Forms.Button();
            this.btHotProductImageSizeUp = new System.Windows.Forms.Button();
            this.btHotProductImageSizeDown = new System.Windows.Forms.Button();
            this.lbHotProductPage = new System.Windows.Forms.Label();
            this.btHotProductPageLeft = new System.Windows.Forms.Button();
            this.btHotProductPageRight = new System.Windows.Forms.Button();
            this.pnProduct = new System.Windows.Forms.Panel();
            this.btHotProduct = new System.Windows.Forms.Button();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.btEditLangPageFoodInvoice = new System.Windows.Forms.Button();
            this.pnSummary = new System.Windows.Forms.Panel();
            this.lbDCCoupon = new System.Windows.Forms.Label();
            this.tbChargePercent = new System.Windows.Forms.TextBox();
            this.lbChargePercent = new System.Windows.Forms.Label();
            this.lbServiceChargeAfter = new System.Windows.Forms.Label();
            this.lbPriceV = new System.Windows.Forms.Label();
            this.lbPriceNV = new System.Windows.Forms.Label();
            this.lbDCPMT = new System.Windows.Forms.Label();
            this.lbServiceCharge = new System.Windows.Forms.Label();
            this.btUseCoupon = new System.Windows.Forms.Button();
            this.btSumMoneyDetail = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.lbUseCoupon = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.btAddNewProductSet = new System.Windows.Forms.Button();
            this.btAddProductSet = new System.Windows.Forms.Button();
            this.btImport = new System.Windows.Forms.Button();
            this.btPrintFoodInvoice = new System.Windows.Forms.Button();
            this.btAddService = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btDeleteSet = new System.Windows.Forms.Button();
            this.btAddSet = new System.Windows.Forms.Button();
            this.btEditSet = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.pnAddText = new System.Windows.Forms.Panel();
            this.tbAddText = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.pbLogoSell = new System.Windows.Forms.PictureBox();
            this.pbPicture = new System.Windows.Forms.PictureBox();

            this.ctMenuStripProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpDetail1.SuspendLayout();
            this.tpDetail2.SuspendLayout();
            this.tpDetail3.SuspendLayout();
            this.pnHotProductGroupOption.SuspendLayout();
            this.pnHotProductOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            this.pnSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            this.pnAddText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPercentVat
            // 
            this.tbPercentVat.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.tbPercentVat.Enabled = false;
            this.tbPercentVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tbPercentVat.ForeColor = System.Drawing.Color.Green;
            this.tbPercentVat.Location = new System.Drawing.Point(102, 200);
            this.tbPercentVat.MaxLength = 7;
            this.tbPercentVat.Name = "tbPercentVat";
            this.tbPercentVat.Size = new System.Drawing.Size(76, 24);
            this.tbPercentVat.TabIndex = 31;
            this.tbPercentVat.Text = "0";
            this.tbPercentVat.TextAlign = HorizontalAlignment.Right;
            this.tbPercentVat.TextChanged += new System.EventHandler(this.tbPercentVat_TextChanged);
            this.tbPercentVat.Enter += new System.EventHandler(this.tbPercentVat_Enter);
            this.tbPercentVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPercentVat_KeyDown);
            this.tbPercentVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPercentVat_KeyPress);
            this.tbPercentVat.Leave += new System.EventHandler(this.tbPercentVat_Leave);
            // 
            // lbVatPreAfter
            // 
            this.lbVatPreAfter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbVatPreAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbVatPreAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbVatPreAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbVatPreAfter.Location = new System.Drawing.Point(178, 200);
            this.lbVatPreAfter.Name = "lbVatPreAfter";
            this.lbVatPreAfter.Size = new System.Drawing.Size(16, 24);
            this.lbVatPreAfter.TabIndex = 32;
            this.lbVatPreAfter.Text = "%";
            this.lbVatPreAfter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbQuotationID
            // 
            this.lbQuotationID.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbQuotationID.BackColor = System.Drawing.Color.Transparent;
            this.lbQuotationID.BorderStyle = BorderStyle.Fixed3D;
            this.lbQuotationID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbQuotationID.ForeColor = System.Drawing.Color.Green;
            this.lbQuotationID.Location = new System.Drawing.Point(738, 22);
            this.lbQuotationID.Name = "lbQuotationID";
            this.lbQuotationID.Size = new System.Drawing.Size(110, 23);
            this.lbQuotationID.TabIndex = 5;
            this.lbQuotationID.Text = "0";
            this.lbQuotationID.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbQuotationIDPre
            // 
            this.lbQuotationIDPre.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbQuotationIDPre.BackColor = System.Drawing.Color.Transparent;
            this.lbQuotationIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbQuotationIDPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbQuotationIDPre.Location = new System.Drawing.Point(738, 6);
            this.lbQuotationIDPre.Name = "lbQuotationIDPre";
            this.lbQuotationIDPre.Size = new System.Drawing.Size(108, 16);
            this.lbQuotationIDPre.TabIndex = 4;
            this.lbQuotationIDPre.Text = "ใบเสนอราคาเลขที่";
            this.lbQuotationIDPre.TextAlign = ContentAlignment.BottomRight;
            // 
            // cbHaveTax
            // 
            this.cbHaveTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbHaveTax.ForeColor = System.Drawing.Color.Brown;
            this.cbHaveTax.Items.AddRange(new object[] {
            "ยกเว้นภาษี",
            "คิดภาษี"});
            this.cbHaveTax.Location = new System.Drawing.Point(4, 66);
            this.cbHaveTax.Name = "cbHaveTax";
            this.cbHaveTax.Size = new System.Drawing.Size(92, 24);
            this.cbHaveTax.TabIndex = 12;
            this.cbHaveTax.SelectedIndexChanged += new System.EventHandler(this.cbHaveTax_SelectedIndexChanged);
            this.cbHaveTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbHaveTax_KeyPress);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(4, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 16);
            this.label10.TabIndex = 11;
            this.label10.Text = "Ta&x (ภาษี)";
            this.label10.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbMaxSerial
            // 
            this.lbMaxSerial.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbMaxSerial.BackColor = System.Drawing.Color.Transparent;
            this.lbMaxSerial.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMaxSerial.Location = new System.Drawing.Point(891, 124);
            this.lbMaxSerial.Name = "lbMaxSerial";
            this.lbMaxSerial.Size = new System.Drawing.Size(148, 18);
            this.lbMaxSerial.TabIndex = 37;
            this.lbMaxSerial.Text = "Max 0 รายการ";
            this.lbMaxSerial.TextAlign = ContentAlignment.BottomRight;
            this.lbMaxSerial.Visible = false;
            // 
            // lbDCPercent
            // 
            this.lbDCPercent.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCPercent.BackColor = System.Drawing.Color.Transparent;
            this.lbDCPercent.BorderStyle = BorderStyle.FixedSingle;
            this.lbDCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPercent.ForeColor = System.Drawing.Color.Red;
            this.lbDCPercent.Location = new System.Drawing.Point(201, 100);
            this.lbDCPercent.Name = "lbDCPercent";
            this.lbDCPercent.Size = new System.Drawing.Size(144, 26);
            this.lbDCPercent.TabIndex = 16;
            this.lbDCPercent.Text = "0";
            this.lbDCPercent.TextAlign = ContentAlignment.BottomRight;
            // 
            // tbDCPercent
            // 
            this.tbDCPercent.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.tbDCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tbDCPercent.ForeColor = System.Drawing.Color.Green;
            this.tbDCPercent.Location = new System.Drawing.Point(102, 102);
            this.tbDCPercent.MaxLength = 7;
            this.tbDCPercent.Name = "tbDCPercent";
            this.tbDCPercent.Size = new System.Drawing.Size(76, 24);
            this.tbDCPercent.TabIndex = 14;
            this.tbDCPercent.Text = "0";
            this.tbDCPercent.TextAlign = HorizontalAlignment.Right;
            this.tbDCPercent.TextChanged += new System.EventHandler(this.tbDCPercent_TextChanged);
            this.tbDCPercent.Enter += new System.EventHandler(this.tbDCPercent_Enter);
            this.tbDCPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDCPercent_KeyDown);
            this.tbDCPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCPercent_KeyPress);
            this.tbDCPercent.Leave += new System.EventHandler(this.tbDCPercent_Leave);
            // 
            // lbDCPercentPreAfter
            // 
            this.lbDCPercentPreAfter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCPercentPreAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbDCPercentPreAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPercentPreAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDCPercentPreAfter.Location = new System.Drawing.Point(178, 102);
            this.lbDCPercentPreAfter.Name = "lbDCPercentPreAfter";
            this.lbDCPercentPreAfter.Size = new System.Drawing.Size(16, 24);
            this.lbDCPercentPreAfter.TabIndex = 15;
            this.lbDCPercentPreAfter.Text = "%";
            this.lbDCPercentPreAfter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbVatType
            // 
            this.cbVatType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbVatType.ForeColor = System.Drawing.Color.Brown;
            this.cbVatType.Items.AddRange(new object[] {
            "แยกนอก",
            "รวมใน"});
            this.cbVatType.Location = new System.Drawing.Point(99, 66);
            this.cbVatType.Name = "cbVatType";
            this.cbVatType.Size = new System.Drawing.Size(106, 24);
            this.cbVatType.TabIndex = 14;
            this.cbVatType.SelectedIndexChanged += new System.EventHandler(this.cbVatType_SelectedIndexChanged);
            this.cbVatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVatType_KeyPress);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(99, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(106, 16);
            this.label17.TabIndex = 13;
            this.label17.Text = "&VAT Type";
            this.label17.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbCredit
            // 
            this.tbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbCredit.ForeColor = System.Drawing.Color.Green;
            this.tbCredit.Location = new System.Drawing.Point(208, 66);
            this.tbCredit.MaxLength = 3;
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.Size = new System.Drawing.Size(81, 22);
            this.tbCredit.TabIndex = 16;
            this.tbCredit.Text = "0";
            this.tbCredit.TextAlign = HorizontalAlignment.Right;
            this.tbCredit.Enter += new System.EventHandler(this.tbCredit_Enter);
            this.tbCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCredit_KeyPress);
            this.tbCredit.Leave += new System.EventHandler(this.tbCredit_Leave);
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSerialNumber.Location = new System.Drawing.Point(842, 141);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(102, 16);
            this.lbSerialNumber.TabIndex = 41;
            this.lbSerialNumber.Text = "Se&rial Number";
            this.lbSerialNumber.TextAlign = ContentAlignment.BottomLeft;
            this.lbSerialNumber.Visible = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label16.Location = new System.Drawing.Point(208, 49);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 16);
            this.label16.TabIndex = 15;
            this.label16.Text = "Cred&it (วัน)";
            this.label16.TextAlign = ContentAlignment.BottomRight;
            // 
            // btDeleteSerial
            // 
            this.btDeleteSerial.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDeleteSerial.BackColor = System.Drawing.Color.PaleGreen;
            this.btDeleteSerial.Enabled = false;
            this.btDeleteSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteSerial.Location = new System.Drawing.Point(943, 232);
            this.btDeleteSerial.Name = "btDeleteSerial";
            this.btDeleteSerial.Size = new System.Drawing.Size(95, 26);
            this.btDeleteSerial.TabIndex = 46;
            this.btDeleteSerial.Text = "&7 (ลบSerial)";
            this.btDeleteSerial.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDeleteSerial.UseVisualStyleBackColor = false;
            this.btDeleteSerial.Visible = false;
            this.btDeleteSerial.Click += new System.EventHandler(this.btDeleteSerial_Click);
            // 
            // btAddSerial
            // 
            this.btAddSerial.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btAddSerial.BackColor = System.Drawing.Color.PaleGreen;
            this.btAddSerial.Enabled = false;
            this.btAddSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddSerial.Location = new System.Drawing.Point(842, 232);
            this.btAddSerial.Name = "btAddSerial";
            this.btAddSerial.Size = new System.Drawing.Size(100, 26);
            this.btAddSerial.TabIndex = 45;
            this.btAddSerial.Text = "&6 (เพิ่มSerial)";
            this.btAddSerial.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddSerial.UseVisualStyleBackColor = false;
            this.btAddSerial.Visible = false;
            this.btAddSerial.Click += new System.EventHandler(this.btAddSerial_Click);
            // 
            // lbSetName
            // 
            this.lbSetName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbSetName.BackColor = System.Drawing.Color.Transparent;
            this.lbSetName.BorderStyle = BorderStyle.Fixed3D;
            this.lbSetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbSetName.ForeColor = System.Drawing.Color.DarkMagenta;
            this.lbSetName.Location = new System.Drawing.Point(842, 158);
            this.lbSetName.Name = "lbSetName";
            this.lbSetName.Size = new System.Drawing.Size(196, 20);
            this.lbSetName.TabIndex = 39;
            this.lbSetName.TextAlign = ContentAlignment.TopCenter;
            this.lbSetName.Visible = false;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(614, 355);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(75, 16);
            this.lbNumberItems2.TabIndex = 29;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = ContentAlignment.BottomRight;
            this.lbNumberItems2.Visible = false;
            // 
            // tbDCCash
            // 
            this.tbDCCash.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.tbDCCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tbDCCash.ForeColor = System.Drawing.Color.Red;
            this.tbDCCash.Location = new System.Drawing.Point(201, 125);
            this.tbDCCash.MaxLength = 12;
            this.tbDCCash.Name = "tbDCCash";
            this.tbDCCash.Size = new System.Drawing.Size(144, 24);
            this.tbDCCash.TabIndex = 19;
            this.tbDCCash.Text = "0";
            this.tbDCCash.TextAlign = HorizontalAlignment.Right;
            this.tbDCCash.TextChanged += new System.EventHandler(this.tbDCCash_TextChanged);
            this.tbDCCash.Enter += new System.EventHandler(this.tbDCCash_Enter);
            this.tbDCCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCCash_KeyPress);
            this.tbDCCash.Leave += new System.EventHandler(this.tbDCCash_Leave);
            // 
            // lbVat
            // 
            this.lbVat.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbVat.BackColor = System.Drawing.Color.Transparent;
            this.lbVat.BorderStyle = BorderStyle.FixedSingle;
            this.lbVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbVat.ForeColor = System.Drawing.Color.Red;
            this.lbVat.Location = new System.Drawing.Point(201, 199);
            this.lbVat.Name = "lbVat";
            this.lbVat.Size = new System.Drawing.Size(144, 25);
            this.lbVat.TabIndex = 33;
            this.lbVat.Text = "0";
            this.lbVat.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbTotalPrice.BackColor = System.Drawing.Color.Black;
            this.lbTotalPrice.BorderStyle = BorderStyle.Fixed3D;
            this.lbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPrice.ForeColor = System.Drawing.Color.LawnGreen;
            this.lbTotalPrice.Location = new System.Drawing.Point(102, 223);
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.Size = new System.Drawing.Size(243, 45);
            this.lbTotalPrice.TabIndex = 35;
            this.lbTotalPrice.Text = "0";
            this.lbTotalPrice.TextAlign = ContentAlignment.BottomRight;
            this.lbTotalPrice.TextChanged += new System.EventHandler(this.lbTotalPrice_TextChanged);
            // 
            // lbSumMoney
            // 
            this.lbSumMoney.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbSumMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbSumMoney.BorderStyle = BorderStyle.FixedSingle;
            this.lbSumMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbSumMoney.ForeColor = System.Drawing.Color.Red;
            this.lbSumMoney.Location = new System.Drawing.Point(201, 174);
            this.lbSumMoney.Name = "lbSumMoney";
            this.lbSumMoney.Size = new System.Drawing.Size(144, 26);
            this.lbSumMoney.TabIndex = 28;
            this.lbSumMoney.Text = "0";
            this.lbSumMoney.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbMoney
            // 
            this.lbMoney.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbMoney.BackColor = System.Drawing.Color.Transparent;
            this.lbMoney.BorderStyle = BorderStyle.FixedSingle;
            this.lbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney.ForeColor = System.Drawing.Color.Red;
            this.lbMoney.Location = new System.Drawing.Point(201, 50);
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.Size = new System.Drawing.Size(144, 26);
            this.lbMoney.TabIndex = 8;
            this.lbMoney.Text = "0";
            this.lbMoney.TextAlign = ContentAlignment.BottomRight;
            // 
            // label12
            // 
            this.label12.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.Location = new System.Drawing.Point(3, 223);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 45);
            this.label12.TabIndex = 34;
            this.label12.Text = "รวมทั้งสิ้น";
            this.label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbPreVatPre
            // 
            this.lbPreVatPre.BackColor = System.Drawing.Color.Transparent;
            this.lbPreVatPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbPreVatPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPreVatPre.Location = new System.Drawing.Point(10, 200);
            this.lbPreVatPre.Name = "lbPreVatPre";
            this.lbPreVatPre.Size = new System.Drawing.Size(85, 22);
            this.lbPreVatPre.TabIndex = 29;
            this.lbPreVatPre.Text = "&Z)";
            this.lbPreVatPre.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbDCCashPre
            // 
            this.lbDCCashPre.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCCashPre.BackColor = System.Drawing.Color.Transparent;
            this.lbDCCashPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCCashPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDCCashPre.Location = new System.Drawing.Point(10, 123);
            this.lbDCCashPre.Name = "lbDCCashPre";
            this.lbDCCashPre.Size = new System.Drawing.Size(144, 24);
            this.lbDCCashPre.TabIndex = 17;
            this.lbDCCashPre.Text = "&0)";
            this.lbDCCashPre.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbDCPercentPre
            // 
            this.lbDCPercentPre.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCPercentPre.BackColor = System.Drawing.Color.Transparent;
            this.lbDCPercentPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPercentPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDCPercentPre.Location = new System.Drawing.Point(10, 99);
            this.lbDCPercentPre.Name = "lbDCPercentPre";
            this.lbDCPercentPre.Size = new System.Drawing.Size(70, 22);
            this.lbDCPercentPre.TabIndex = 12;
            this.lbDCPercentPre.Text = "&9)";
            this.lbDCPercentPre.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(29, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(165, 23);
            this.label7.TabIndex = 7;
            this.label7.Text = "จำนวนเงิน";
            this.label7.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbProductSet
            // 
            this.lbProductSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbProductSet.BackColor = System.Drawing.Color.Transparent;
            this.lbProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbProductSet.Location = new System.Drawing.Point(8, 355);
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.Size = new System.Drawing.Size(186, 16);
            this.lbProductSet.TabIndex = 30;
            this.lbProductSet.Text = "&Product Set (รายการต่อ 1 ชุด)";
            this.lbProductSet.TextAlign = ContentAlignment.BottomLeft;
            this.lbProductSet.Visible = false;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(842, 178);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(196, 30);
            this.lbProductName.TabIndex = 40;
            this.lbProductName.TextAlign = ContentAlignment.TopCenter;
            this.lbProductName.Visible = false;
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbNumberItems3.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems3.Location = new System.Drawing.Point(944, 141);
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.Size = new System.Drawing.Size(96, 16);
            this.lbNumberItems3.TabIndex = 38;
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = ContentAlignment.BottomRight;
            this.lbNumberItems3.Visible = false;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(750, 142);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(87, 16);
            this.lbNumberItems.TabIndex = 8;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbProduct
            // 
            this.lbProduct.BackColor = System.Drawing.Color.Transparent;
            this.lbProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbProduct.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbProduct.Location = new System.Drawing.Point(8, 142);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new System.Drawing.Size(145, 16);
            this.lbProduct.TabIndex = 9;
            this.lbProduct.Text = "Produc&t (รายการสินค้า)";
            this.lbProduct.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dpDate
            // 
            this.dpDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpDate.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.dpDate.Format = DateTimePickerFormat.Custom;
            this.dpDate.Location = new System.Drawing.Point(608, 22);
            this.dpDate.Name = "dpDate";
            this.dpDate.Size = new System.Drawing.Size(163, 22);
            this.dpDate.TabIndex = 8;
            this.dpDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpDate.ValueChanged += new System.EventHandler(this.dpDate_ValueChanged);
            this.dpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDate_KeyPress);
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbBillNumber.Location = new System.Drawing.Point(466, 22);
            this.tbBillNumber.MaxLength = 19;
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(139, 22);
            this.tbBillNumber.TabIndex = 6;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(466, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 17);
            this.label2.TabIndex = 5;
            this.label2.Text = "I&nvoice No.";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(608, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 16);
            this.label4.TabIndex = 7;
            this.label4.Text = "DateTi&me (วันที่)";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(851, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 23;
            this.label1.Text = "ID";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbSellNumber
            // 
            this.lbSellNumber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbSellNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSellNumber.BorderStyle = BorderStyle.FixedSingle;
            this.lbSellNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbSellNumber.ForeColor = System.Drawing.Color.Green;
            this.lbSellNumber.Location = new System.Drawing.Point(851, 64);
            this.lbSellNumber.Name = "lbSellNumber";
            this.lbSellNumber.Size = new System.Drawing.Size(80, 23);
            this.lbSellNumber.TabIndex = 24;
            this.lbSellNumber.Text = "0";
            this.lbSellNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbCustomerHead
            // 
            this.lbCustomerHead.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerHead.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCustomerHead.Location = new System.Drawing.Point(183, 2);
            this.lbCustomerHead.Name = "lbCustomerHead";
            this.lbCustomerHead.Size = new System.Drawing.Size(170, 20);
            this.lbCustomerHead.TabIndex = 2;
            this.lbCustomerHead.Text = "ลูกค้า";
            this.lbCustomerHead.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btCustomer
            // 
            this.btCustomer.BackColor = System.Drawing.Color.Lime;
            this.btCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btCustomer.Location = new System.Drawing.Point(100, 5);
            this.btCustomer.Name = "btCustomer";
            this.btCustomer.Size = new System.Drawing.Size(83, 42);
            this.btCustomer.TabIndex = 0;
            this.btCustomer.Text = "C&ustomer";
            this.btCustomer.UseVisualStyleBackColor = false;
            this.btCustomer.Click += new System.EventHandler(this.btCustomer_Click);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerName.BorderStyle = BorderStyle.Fixed3D;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerName.Location = new System.Drawing.Point(183, 22);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(280, 24);
            this.lbCustomerName.TabIndex = 3;
            this.lbCustomerName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label18.Location = new System.Drawing.Point(292, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(143, 16);
            this.label18.TabIndex = 17;
            this.label18.Text = "Price T&ype (ราคาขาย)";
            this.label18.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbPriceType
            // 
            this.cbPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] {
            "ราคาขาย 1",
            "ราคาขาย 2",
            "ราคาขาย 3",
            "ราคาขาย 4",
            "ราคาขาย 5"});
            this.cbPriceType.Location = new System.Drawing.Point(292, 65);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(143, 24);
            this.cbPriceType.TabIndex = 18;
            this.cbPriceType.SelectedIndexChanged += new System.EventHandler(this.cbPriceType_SelectedIndexChanged);
            this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
            // 
            // btRefreshStock
            // 
            this.btRefreshStock.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btRefreshStock.BackColor = System.Drawing.Color.Coral;
            this.btRefreshStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btRefreshStock.Location = new System.Drawing.Point(368, 314);
            this.btRefreshStock.Name = "btRefreshStock";
            this.btRefreshStock.Size = new System.Drawing.Size(99, 32);
            this.btRefreshStock.TabIndex = 20;
            this.btRefreshStock.Text = "Refres&h Stock";
            this.btRefreshStock.UseVisualStyleBackColor = false;
            this.btRefreshStock.Click += new System.EventHandler(this.btRefreshStock_Click);
            // 
            // btAddSerialSelect
            // 
            this.btAddSerialSelect.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btAddSerialSelect.BackColor = System.Drawing.Color.PaleGreen;
            this.btAddSerialSelect.Enabled = false;
            this.btAddSerialSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddSerialSelect.Location = new System.Drawing.Point(842, 257);
            this.btAddSerialSelect.Name = "btAddSerialSelect";
            this.btAddSerialSelect.Size = new System.Drawing.Size(196, 26);
            this.btAddSerialSelect.TabIndex = 47;
            this.btAddSerialSelect.Text = "&8 (เพิ่ม Serial แบบเลือก)";
            this.btAddSerialSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddSerialSelect.UseVisualStyleBackColor = false;
            this.btAddSerialSelect.Visible = false;
            this.btAddSerialSelect.Click += new System.EventHandler(this.btAddSerialSelect_Click);
            // 
            // btViewLastSellPrice
            // 
            this.btViewLastSellPrice.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btViewLastSellPrice.BackColor = System.Drawing.Color.LightPink;
            this.btViewLastSellPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btViewLastSellPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btViewLastSellPrice.Location = new System.Drawing.Point(467, 314);
            this.btViewLastSellPrice.Name = "btViewLastSellPrice";
            this.btViewLastSellPrice.Size = new System.Drawing.Size(104, 32);
            this.btViewLastSellPrice.TabIndex = 21;
            this.btViewLastSellPrice.Text = "Last Sell Price";
            this.btViewLastSellPrice.UseVisualStyleBackColor = false;
            this.btViewLastSellPrice.Click += new System.EventHandler(this.btViewLastSellPrice_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(934, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 25;
            this.label6.Text = "Doc No.";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbDocNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbDocNumber.BorderStyle = BorderStyle.FixedSingle;
            this.lbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbDocNumber.ForeColor = System.Drawing.Color.Green;
            this.lbDocNumber.Location = new System.Drawing.Point(934, 64);
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.Size = new System.Drawing.Size(80, 23);
            this.lbDocNumber.TabIndex = 26;
            this.lbDocNumber.Text = "0";
            this.lbDocNumber.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbAutoInvoice
            // 
            this.cbAutoInvoice.AutoSize = true;
            this.cbAutoInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoInvoice.Location = new System.Drawing.Point(557, 5);
            this.cbAutoInvoice.Name = "cbAutoInvoice";
            this.cbAutoInvoice.Size = new System.Drawing.Size(54, 20);
            this.cbAutoInvoice.TabIndex = 4;
            this.cbAutoInvoice.Text = "Auto";
            this.cbAutoInvoice.UseVisualStyleBackColor = true;
            this.cbAutoInvoice.CheckedChanged += new System.EventHandler(this.cbAutoInvoice_CheckedChanged);
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbHeadDetail.BackColor = System.Drawing.Color.Pink;
            this.lbHeadDetail.BorderStyle = BorderStyle.Fixed3D;
            this.lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 54F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbHeadDetail.ForeColor = System.Drawing.Color.Black;
            this.lbHeadDetail.Location = new System.Drawing.Point(8, 374);
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.Size = new System.Drawing.Size(681, 180);
            this.lbHeadDetail.TabIndex = 73;
            this.lbHeadDetail.Text = "SELL (ขายสินค้า)";
            this.lbHeadDetail.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctMenuStripProduct
            // 
            this.ctMenuStripProduct.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctChangeRowPosition,
            this.ctAddText});
            this.ctMenuStripProduct.Name = "ctMenuStrip";
            this.ctMenuStripProduct.Size = new System.Drawing.Size(253, 48);
            // 
            // ctChangeRowPosition
            // 
            this.ctChangeRowPosition.Name = "ctChangeRowPosition";
            this.ctChangeRowPosition.Size = new System.Drawing.Size(252, 22);
            this.ctChangeRowPosition.Text = "Change &Row Position (ย้ายตำแหน่ง)";
            this.ctChangeRowPosition.Click += new System.EventHandler(this.ctChangeRowPosition_Click);
            // 
            // ctAddText
            // 
            this.ctAddText.Name = "ctAddText";
            this.ctAddText.Size = new System.Drawing.Size(252, 22);
            this.ctAddText.Text = "Add &Text (เพิ่มข้อความพิเศษ)";
            this.ctAddText.Click += new System.EventHandler(this.ctAddText_Click);
            // 
            // dtGProductSet
            // 
            this.dtGProductSet.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProductSet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProductSet.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dtGProductSet.AutoEdit = true;
            this.dtGProductSet.AutomaticSort = false;
            this.dtGProductSet.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSet.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGProductSet.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtGProductSet.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProductSet.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSet.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSet.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProductSet.GroupByBoxVisible = false;
            this.dtGProductSet.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProductSet.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProductSet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProductSet.Location = new System.Drawing.Point(8, 374);
            this.dtGProductSet.Name = "dtGProductSet";
            this.dtGProductSet.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProductSet.Size = new System.Drawing.Size(681, 180);
            this.dtGProductSet.TabIndex = 31;
            this.dtGProductSet.Visible = false;
            this.dtGProductSet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProductSet.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductSet_RowDoubleClick);
            this.dtGProductSet.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProductSet_FormattingRow);
            this.dtGProductSet.SelectionChanged += new System.EventHandler(this.dtGProductSet_SelectionChanged);
            // 
            // btProductSizeDown
            // 
            this.btProductSizeDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btProductSizeDown.BackColor = System.Drawing.Color.Transparent;
            this.btProductSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btProductSizeDown.Location = new System.Drawing.Point(651, 283);
            this.btProductSizeDown.Name = "btProductSizeDown";
            this.btProductSizeDown.Size = new System.Drawing.Size(38, 32);
            this.btProductSizeDown.TabIndex = 24;
            this.btProductSizeDown.Text = "-";
            this.btProductSizeDown.UseVisualStyleBackColor = false;
            this.btProductSizeDown.Click += new System.EventHandler(this.btProductSizeDown_Click);
            // 
            // btProductSizeUp
            // 
            this.btProductSizeUp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btProductSizeUp.BackColor = System.Drawing.Color.Transparent;
            this.btProductSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btProductSizeUp.Location = new System.Drawing.Point(614, 283);
            this.btProductSizeUp.Name = "btProductSizeUp";
            this.btProductSizeUp.Size = new System.Drawing.Size(38, 32);
            this.btProductSizeUp.TabIndex = 23;
            this.btProductSizeUp.Text = "+";
            this.btProductSizeUp.UseVisualStyleBackColor = false;
            this.btProductSizeUp.Click += new System.EventHandler(this.btProductSizeUp_Click);
            // 
            // lbProfit
            // 
            this.lbProfit.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbProfit.BackColor = System.Drawing.Color.Transparent;
            this.lbProfit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbProfit.ForeColor = System.Drawing.Color.Blue;
            this.lbProfit.Location = new System.Drawing.Point(424, 554);
            this.lbProfit.Name = "lbProfit";
            this.lbProfit.Size = new System.Drawing.Size(65, 29);
            this.lbProfit.TabIndex = 35;
            this.lbProfit.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // bCustomerBarcode
            // 
            this.bCustomerBarcode.BackColor = System.Drawing.Color.Orange;
            this.bCustomerBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.bCustomerBarcode.Location = new System.Drawing.Point(4, 5);
            this.bCustomerBarcode.Name = "bCustomerBarcode";
            this.bCustomerBarcode.Size = new System.Drawing.Size(97, 42);
            this.bCustomerBarcode.TabIndex = 1;
            this.bCustomerBarcode.Text = "[F4] Barcode ลูกค้า";
            this.bCustomerBarcode.UseVisualStyleBackColor = false;
            this.bCustomerBarcode.Click += new System.EventHandler(this.bCustomerBarcode_Click);
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(547, 65);
            this.tbComment.MaxLength = 199;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(301, 22);
            this.tbComment.TabIndex = 22;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(547, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(256, 16);
            this.label3.TabIndex = 21;
            this.label3.Text = "Com&ment (หมายเหตุ)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbPONumber
            // 
            this.lbPONumber.BackColor = System.Drawing.Color.Transparent;
            this.lbPONumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbPONumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPONumber.Location = new System.Drawing.Point(438, 49);
            this.lbPONumber.Name = "lbPONumber";
            this.lbPONumber.Size = new System.Drawing.Size(104, 16);
            this.lbPONumber.TabIndex = 19;
            this.lbPONumber.Text = "&PO  (เลขที่ PO)";
            this.lbPONumber.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbPONumber
            // 
            this.tbPONumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbPONumber.ForeColor = System.Drawing.Color.Blue;
            this.tbPONumber.Location = new System.Drawing.Point(438, 66);
            this.tbPONumber.MaxLength = 19;
            this.tbPONumber.Name = "tbPONumber";
            this.tbPONumber.Size = new System.Drawing.Size(106, 22);
            this.tbPONumber.TabIndex = 20;
            this.tbPONumber.Enter += new System.EventHandler(this.tbPONumber_Enter);
            this.tbPONumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPONumber_KeyPress);
            // 
            // lbRepairJobBillNumberPre
            // 
            this.lbRepairJobBillNumberPre.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbRepairJobBillNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbRepairJobBillNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbRepairJobBillNumberPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbRepairJobBillNumberPre.Location = new System.Drawing.Point(851, 5);
            this.lbRepairJobBillNumberPre.Name = "lbRepairJobBillNumberPre";
            this.lbRepairJobBillNumberPre.Size = new System.Drawing.Size(167, 16);
            this.lbRepairJobBillNumberPre.TabIndex = 6;
            this.lbRepairJobBillNumberPre.Text = "Job ID (เลขที่ใบงานรับซ่อม)";
            this.lbRepairJobBillNumberPre.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbDelivery
            // 
            this.cbDelivery.BackColor = System.Drawing.SystemColors.Window;
            this.cbDelivery.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDelivery.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbDelivery.ForeColor = System.Drawing.Color.Brown;
            this.cbDelivery.Location = new System.Drawing.Point(4, 22);
            this.cbDelivery.Name = "cbDelivery";
            this.cbDelivery.Size = new System.Drawing.Size(283, 24);
            this.cbDelivery.TabIndex = 1;
            this.cbDelivery.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbDelivery_KeyPress);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(4, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(283, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "De&livery (การขนส่งในประเทศ)";
            this.label14.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbShippingAddress
            // 
            this.cbShippingAddress.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbShippingAddress.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbShippingAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbShippingAddress.ForeColor = System.Drawing.Color.Brown;
            this.cbShippingAddress.Location = new System.Drawing.Point(290, 22);
            this.cbShippingAddress.Name = "cbShippingAddress";
            this.cbShippingAddress.Size = new System.Drawing.Size(446, 24);
            this.cbShippingAddress.TabIndex = 3;
            this.cbShippingAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShippingAddress_KeyPress);
            // 
            // label22
            // 
            this.label22.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label22.Location = new System.Drawing.Point(290, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(444, 16);
            this.label22.TabIndex = 2;
            this.label22.Text = "Shippin&g Address (สถานที่จัดส่ง)";
            this.label22.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbAutoInput
            // 
            this.lbAutoInput.BackColor = System.Drawing.Color.Transparent;
            this.lbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoInput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbAutoInput.Location = new System.Drawing.Point(138, 136);
            this.lbAutoInput.Name = "lbAutoInput";
            this.lbAutoInput.Size = new System.Drawing.Size(128, 18);
            this.lbAutoInput.TabIndex = 1;
            this.lbAutoInput.Text = "[F2] Auto Input =>";
            this.lbAutoInput.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.BackColor = System.Drawing.SystemColors.Window;
            this.tbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbAutoInput.ForeColor = System.Drawing.Color.Blue;
            this.tbAutoInput.Location = new System.Drawing.Point(269, 131);
            this.tbAutoInput.MaxLength = 30;
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.Size = new System.Drawing.Size(150, 26);
            this.tbAutoInput.TabIndex = 2;
            this.tbAutoInput.Enter += new System.EventHandler(this.tbAutoInput_Enter);
            this.tbAutoInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAutoInput_KeyDown);
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            this.tbAutoInput.Leave += new System.EventHandler(this.tbAutoInput_Leave);
            // 
            // tbNumber
            // 
            this.tbNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbNumber.Location = new System.Drawing.Point(510, 131);
            this.tbNumber.MaxLength = 9;
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(80, 26);
            this.tbNumber.TabIndex = 4;
            this.tbNumber.Text = "1";
            this.tbNumber.TextAlign = HorizontalAlignment.Right;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            // 
            // tbAutoInputSet
            // 
            this.tbAutoInputSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tbAutoInputSet.BackColor = System.Drawing.SystemColors.Window;
            this.tbAutoInputSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbAutoInputSet.ForeColor = System.Drawing.Color.Blue;
            this.tbAutoInputSet.Location = new System.Drawing.Point(326, 347);
            this.tbAutoInputSet.MaxLength = 30;
            this.tbAutoInputSet.Name = "tbAutoInputSet";
            this.tbAutoInputSet.Size = new System.Drawing.Size(122, 26);
            this.tbAutoInputSet.TabIndex = 26;
            this.tbAutoInputSet.Visible = false;
            this.tbAutoInputSet.EnabledChanged += new System.EventHandler(this.tbAutoInputSet_EnabledChanged);
            this.tbAutoInputSet.Enter += new System.EventHandler(this.tbAutoInputSet_Enter);
            this.tbAutoInputSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAutoInputSet_KeyDown);
            this.tbAutoInputSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInputSet_KeyPress);
            this.tbAutoInputSet.Leave += new System.EventHandler(this.tbAutoInputSet_Leave);
            // 
            // lbAutoInputSet
            // 
            this.lbAutoInputSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbAutoInputSet.BackColor = System.Drawing.Color.Transparent;
            this.lbAutoInputSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoInputSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbAutoInputSet.Location = new System.Drawing.Point(199, 352);
            this.lbAutoInputSet.Name = "lbAutoInputSet";
            this.lbAutoInputSet.Size = new System.Drawing.Size(125, 18);
            this.lbAutoInputSet.TabIndex = 25;
            this.lbAutoInputSet.Text = "[F5] Auto Input =>";
            this.lbAutoInputSet.TextAlign = ContentAlignment.MiddleRight;
            this.lbAutoInputSet.Visible = false;
            // 
            // lbNumberSet
            // 
            this.lbNumberSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbNumberSet.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberSet.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberSet.Location = new System.Drawing.Point(454, 351);
            this.lbNumberSet.Name = "lbNumberSet";
            this.lbNumberSet.Size = new System.Drawing.Size(91, 18);
            this.lbNumberSet.TabIndex = 27;
            this.lbNumberSet.Text = "x [F6] จำนวน";
            this.lbNumberSet.TextAlign = ContentAlignment.MiddleRight;
            this.lbNumberSet.Visible = false;
            // 
            // tbNumberSet
            // 
            this.tbNumberSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.tbNumberSet.BackColor = System.Drawing.SystemColors.Window;
            this.tbNumberSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbNumberSet.ForeColor = System.Drawing.Color.Blue;
            this.tbNumberSet.Location = new System.Drawing.Point(546, 347);
            this.tbNumberSet.MaxLength = 9;
            this.tbNumberSet.Name = "tbNumberSet";
            this.tbNumberSet.Size = new System.Drawing.Size(67, 26);
            this.tbNumberSet.TabIndex = 28;
            this.tbNumberSet.Text = "1";
            this.tbNumberSet.TextAlign = HorizontalAlignment.Right;
            this.tbNumberSet.Visible = false;
            this.tbNumberSet.EnabledChanged += new System.EventHandler(this.tbNumberSet_EnabledChanged);
            this.tbNumberSet.Enter += new System.EventHandler(this.tbNumberSet_Enter);
            this.tbNumberSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumberSet_KeyPress);
            this.tbNumberSet.Leave += new System.EventHandler(this.tbNumberSet_Leave);
            // 
            // dtGExpire
            // 
            this.dtGExpire.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGExpire.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGExpire.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.dtGExpire.AutoEdit = true;
            this.dtGExpire.AutomaticSort = false;
            this.dtGExpire.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGExpire.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtGExpire.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGExpire.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGExpire.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGExpire.GroupByBoxVisible = false;
            this.dtGExpire.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGExpire.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGExpire.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGExpire.Location = new System.Drawing.Point(842, 208);
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGExpire.Size = new System.Drawing.Size(196, 24);
            this.dtGExpire.TabIndex = 43;
            this.dtGExpire.Visible = false;
            this.dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // cbAutoExpire
            // 
            this.cbAutoExpire.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cbAutoExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbAutoExpire.Location = new System.Drawing.Point(897, 257);
            this.cbAutoExpire.Name = "cbAutoExpire";
            this.cbAutoExpire.Size = new System.Drawing.Size(141, 26);
            this.cbAutoExpire.TabIndex = 48;
            this.cbAutoExpire.Text = "&8 Auto Expire";
            this.cbAutoExpire.Visible = false;
            this.cbAutoExpire.CheckedChanged += new System.EventHandler(this.cbAutoExpire_CheckedChanged);
            // 
            // lbAutoExpire
            // 
            this.lbAutoExpire.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.lbAutoExpire.BackColor = System.Drawing.Color.Black;
            this.lbAutoExpire.BorderStyle = BorderStyle.Fixed3D;
            this.lbAutoExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoExpire.ForeColor = System.Drawing.Color.Yellow;
            this.lbAutoExpire.Location = new System.Drawing.Point(842, 210);
            this.lbAutoExpire.Name = "lbAutoExpire";
            this.lbAutoExpire.Size = new System.Drawing.Size(197, 48);
            this.lbAutoExpire.TabIndex = 38;
            this.lbAutoExpire.Text = "โปรแกรมจะทำการตัดสินค้าที่ใกล้หมดอายุออกไปก่อน โดยอัตโนมัติ";
            this.lbAutoExpire.TextAlign = ContentAlignment.MiddleCenter;
            this.lbAutoExpire.Visible = false;
            // 
            // lbRepairJobBillNumber
            // 
            this.lbRepairJobBillNumber.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbRepairJobBillNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbRepairJobBillNumber.BorderStyle = BorderStyle.Fixed3D;
            this.lbRepairJobBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbRepairJobBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.lbRepairJobBillNumber.Location = new System.Drawing.Point(851, 22);
            this.lbRepairJobBillNumber.Name = "lbRepairJobBillNumber";
            this.lbRepairJobBillNumber.Size = new System.Drawing.Size(167, 23);
            this.lbRepairJobBillNumber.TabIndex = 7;
            this.lbRepairJobBillNumber.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btNumber
            // 
            this.btNumber.BackColor = System.Drawing.Color.Tan;
            this.btNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btNumber.Location = new System.Drawing.Point(420, 130);
            this.btNumber.Name = "btNumber";
            this.btNumber.Size = new System.Drawing.Size(90, 28);
            this.btNumber.TabIndex = 3;
            this.btNumber.Text = "x [F3]จำนวน";
            this.btNumber.UseVisualStyleBackColor = false;
            this.btNumber.Click += new System.EventHandler(this.btNumber_Click);
            // 
            // btDCPercent
            // 
            this.btDCPercent.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDCPercent.BackColor = System.Drawing.Color.Violet;
            this.btDCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDCPercent.Location = new System.Drawing.Point(29, 101);
            this.btDCPercent.Name = "btDCPercent";
            this.btDCPercent.Size = new System.Drawing.Size(73, 27);
            this.btDCPercent.TabIndex = 13;
            this.btDCPercent.Text = "ส่วนลด %";
            this.btDCPercent.TextAlign = ContentAlignment.MiddleLeft;
            this.btDCPercent.UseVisualStyleBackColor = false;
            this.btDCPercent.Click += new System.EventHandler(this.btDCPercent_Click);
            // 
            // btDCCash
            // 
            this.btDCCash.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDCCash.BackColor = System.Drawing.Color.Violet;
            this.btDCCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDCCash.Location = new System.Drawing.Point(29, 126);
            this.btDCCash.Name = "btDCCash";
            this.btDCCash.Size = new System.Drawing.Size(150, 27);
            this.btDCCash.TabIndex = 18;
            this.btDCCash.Text = "ส่วนลด เงินสด";
            this.btDCCash.TextAlign = ContentAlignment.MiddleLeft;
            this.btDCCash.UseVisualStyleBackColor = false;
            this.btDCCash.Click += new System.EventHandler(this.btDCCash_Click);
            // 
            // tbDCPercentLine
            // 
            this.tbDCPercentLine.BackColor = System.Drawing.SystemColors.Window;
            this.tbDCPercentLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbDCPercentLine.ForeColor = System.Drawing.Color.Blue;
            this.tbDCPercentLine.Location = new System.Drawing.Point(680, 131);
            this.tbDCPercentLine.MaxLength = 9;
            this.tbDCPercentLine.Name = "tbDCPercentLine";
            this.tbDCPercentLine.Size = new System.Drawing.Size(65, 26);
            this.tbDCPercentLine.TabIndex = 6;
            this.tbDCPercentLine.Text = "0";
            this.tbDCPercentLine.TextAlign = HorizontalAlignment.Right;
            this.tbDCPercentLine.Enter += new System.EventHandler(this.tbDCPercentLine_Enter);
            this.tbDCPercentLine.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDCPercentLine_KeyDown);
            this.tbDCPercentLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCPercentLine_KeyPress);
            this.tbDCPercentLine.Leave += new System.EventHandler(this.tbDCPercentLine_Leave);
            // 
            // btDCPercentLine
            // 
            this.btDCPercentLine.BackColor = System.Drawing.Color.Tan;
            this.btDCPercentLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDCPercentLine.Location = new System.Drawing.Point(590, 130);
            this.btDCPercentLine.Name = "btDCPercentLine";
            this.btDCPercentLine.Size = new System.Drawing.Size(90, 28);
            this.btDCPercentLine.TabIndex = 5;
            this.btDCPercentLine.Text = "[F8]ส่วนลด";
            this.btDCPercentLine.UseVisualStyleBackColor = false;
            this.btDCPercentLine.Click += new System.EventHandler(this.btDCPercentLine_Click);
            // 
            // lbDCPercentLineAfter
            // 
            this.lbDCPercentLineAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbDCPercentLineAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPercentLineAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDCPercentLineAfter.Location = new System.Drawing.Point(746, 130);
            this.lbDCPercentLineAfter.Name = "lbDCPercentLineAfter";
            this.lbDCPercentLineAfter.Size = new System.Drawing.Size(27, 28);
            this.lbDCPercentLineAfter.TabIndex = 7;
            this.lbDCPercentLineAfter.Text = "%";
            this.lbDCPercentLineAfter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btDCPMT
            // 
            this.btDCPMT.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btDCPMT.BackColor = System.Drawing.Color.Orange;
            this.btDCPMT.Enabled = false;
            this.btDCPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDCPMT.Location = new System.Drawing.Point(29, 25);
            this.btDCPMT.Name = "btDCPMT";
            this.btDCPMT.Size = new System.Drawing.Size(150, 27);
            this.btDCPMT.TabIndex = 5;
            this.btDCPMT.Text = "ส่วนลด Promotion";
            this.btDCPMT.TextAlign = ContentAlignment.BottomLeft;
            this.btDCPMT.UseVisualStyleBackColor = false;
            this.btDCPMT.Click += new System.EventHandler(this.btDCPMT_Click);
            // 
            // lbVatPre
            // 
            this.lbVatPre.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbVatPre.BackColor = System.Drawing.Color.Transparent;
            this.lbVatPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbVatPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbVatPre.Location = new System.Drawing.Point(26, 200);
            this.lbVatPre.Name = "lbVatPre";
            this.lbVatPre.Size = new System.Drawing.Size(84, 22);
            this.lbVatPre.TabIndex = 30;
            this.lbVatPre.Text = "VAT";
            this.lbVatPre.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbPrintSellBillRepeatedly
            // 
            this.cbPrintSellBillRepeatedly.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cbPrintSellBillRepeatedly.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbPrintSellBillRepeatedly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbPrintSellBillRepeatedly.Location = new System.Drawing.Point(484, 559);
            this.cbPrintSellBillRepeatedly.Name = "cbPrintSellBillRepeatedly";
            this.cbPrintSellBillRepeatedly.Size = new System.Drawing.Size(205, 24);
            this.cbPrintSellBillRepeatedly.TabIndex = 36;
            this.cbPrintSellBillRepeatedly.Text = "Repeat Print &[พิมพ์ซ้ำ X ครั้ง]";
            this.cbPrintSellBillRepeatedly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbLastInputItem
            // 
            this.lbLastInputItem.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lbLastInputItem.BackColor = System.Drawing.Color.Khaki;
            this.lbLastInputItem.BorderStyle = BorderStyle.FixedSingle;
            this.lbLastInputItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbLastInputItem.ForeColor = System.Drawing.Color.Black;
            this.lbLastInputItem.Location = new System.Drawing.Point(573, 315);
            this.lbLastInputItem.Name = "lbLastInputItem";
            this.lbLastInputItem.Size = new System.Drawing.Size(116, 31);
            this.lbLastInputItem.TabIndex = 22;
            this.lbLastInputItem.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.BackColor = System.Drawing.Color.Yellow;
            this.toolTip1.ForeColor = System.Drawing.Color.Black;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.Tag = "";
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Information";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpDetail1);
            this.tabControl1.Controls.Add(this.tpDetail2);
            this.tabControl1.Controls.Add(this.tpDetail3);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(8, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1031, 123);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDetail1
            // 
            this.tpDetail1.BackColor = System.Drawing.Color.Pink;
            this.tpDetail1.Controls.Add(this.tbPONumber);
            this.tpDetail1.Controls.Add(this.lbPONumber);
            this.tpDetail1.Controls.Add(this.lbTableFoodID);
            this.tpDetail1.Controls.Add(this.lbTableFoodIDPre);
            this.tpDetail1.Controls.Add(this.lbCustomerPoint);
            this.tpDetail1.Controls.Add(this.cbCompany);
            this.tpDetail1.Controls.Add(this.label8);
            this.tpDetail1.Controls.Add(this.bCustomerBarcode);
            this.tpDetail1.Controls.Add(this.lbCustomerName);
            this.tpDetail1.Controls.Add(this.lbCustomerHead);
            this.tpDetail1.Controls.Add(this.btCustomer);
            this.tpDetail1.Controls.Add(this.tbBillNumber);
            this.tpDetail1.Controls.Add(this.cbAutoInvoice);
            this.tpDetail1.Controls.Add(this.label4);
            this.tpDetail1.Controls.Add(this.label2);
            this.tpDetail1.Controls.Add(this.dpDate);
            this.tpDetail1.Controls.Add(this.label10);
            this.tpDetail1.Controls.Add(this.lbDocNumber);
            this.tpDetail1.Controls.Add(this.cbHaveTax);
            this.tpDetail1.Controls.Add(this.cbVatType);
            this.tpDetail1.Controls.Add(this.label17);
            this.tpDetail1.Controls.Add(this.tbCredit);
            this.tpDetail1.Controls.Add(this.label16);
            this.tpDetail1.Controls.Add(this.cbPriceType);
            this.tpDetail1.Controls.Add(this.label18);
            this.tpDetail1.Controls.Add(this.tbComment);
            this.tpDetail1.Controls.Add(this.label3);
            this.tpDetail1.Controls.Add(this.lbSellNumber);
            this.tpDetail1.Controls.Add(this.label1);
            this.tpDetail1.Controls.Add(this.label6);
            this.tpDetail1.Location = new System.Drawing.Point(4, 25);
            this.tpDetail1.Name = "tpDetail1";
            this.tpDetail1.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetail1.Size = new System.Drawing.Size(1023, 94);
            this.tpDetail1.TabIndex = 0;
            this.tpDetail1.Text = "Detail 1";
            // 
            // lbTableFoodID
            // 
            this.lbTableFoodID.BackColor = System.Drawing.Color.Transparent;
            this.lbTableFoodID.BorderStyle = BorderStyle.FixedSingle;
            this.lbTableFoodID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbTableFoodID.ForeColor = System.Drawing.Color.Green;
            this.lbTableFoodID.Location = new System.Drawing.Point(438, 66);
            this.lbTableFoodID.Name = "lbTableFoodID";
            this.lbTableFoodID.Size = new System.Drawing.Size(105, 23);
            this.lbTableFoodID.TabIndex = 28;
            this.lbTableFoodID.Text = "0";
            this.lbTableFoodID.TextAlign = ContentAlignment.MiddleRight;
            this.lbTableFoodID.Visible = false;
            // 
            // lbTableFoodIDPre
            // 
            this.lbTableFoodIDPre.BackColor = System.Drawing.Color.Transparent;
            this.lbTableFoodIDPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbTableFoodIDPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbTableFoodIDPre.Location = new System.Drawing.Point(438, 49);
            this.lbTableFoodIDPre.Name = "lbTableFoodIDPre";
            this.lbTableFoodIDPre.Size = new System.Drawing.Size(105, 16);
            this.lbTableFoodIDPre.TabIndex = 21;
            this.lbTableFoodIDPre.Text = "โต๊ะเลขที่";
            this.lbTableFoodIDPre.TextAlign = ContentAlignment.BottomRight;
            this.lbTableFoodIDPre.Visible = false;
            // 
            // lbCustomerPoint
            // 
            this.lbCustomerPoint.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerPoint.BorderStyle = BorderStyle.FixedSingle;
            this.lbCustomerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerPoint.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCustomerPoint.Location = new System.Drawing.Point(353, 2);
            this.lbCustomerPoint.Name = "lbCustomerPoint";
            this.lbCustomerPoint.Size = new System.Drawing.Size(110, 20);
            this.lbCustomerPoint.TabIndex = 27;
            this.lbCustomerPoint.Text = "0 Point";
            this.lbCustomerPoint.TextAlign = ContentAlignment.BottomRight;
            // 
            // cbCompany
            // 
            this.cbCompany.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.cbCompany.BackColor = System.Drawing.SystemColors.Window;
            this.cbCompany.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbCompany.ForeColor = System.Drawing.Color.Brown;
            this.cbCompany.Location = new System.Drawing.Point(774, 22);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.Size = new System.Drawing.Size(241, 24);
            this.cbCompany.TabIndex = 10;
            this.cbCompany.SelectedIndexChanged += new System.EventHandler(this.cbCompany_SelectedIndexChanged);
            this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
            // 
            // label8
            // 
            this.label8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(774, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(241, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "Compan&y (บริษัท)";
            this.label8.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tpDetail2
            // 
            this.tpDetail2.BackColor = System.Drawing.Color.Pink;
            this.tpDetail2.Controls.Add(this.label5);
            this.tpDetail2.Controls.Add(this.cbOfficer);
            this.tpDetail2.Controls.Add(this.cbDelivery);
            this.tpDetail2.Controls.Add(this.label14);
            this.tpDetail2.Controls.Add(this.cbShippingAddress);
            this.tpDetail2.Controls.Add(this.label22);
            this.tpDetail2.Controls.Add(this.lbQuotationID);
            this.tpDetail2.Controls.Add(this.lbQuotationIDPre);
            this.tpDetail2.Controls.Add(this.lbRepairJobBillNumber);
            this.tpDetail2.Controls.Add(this.lbRepairJobBillNumberPre);
            this.tpDetail2.Location = new System.Drawing.Point(4, 25);
            this.tpDetail2.Name = "tpDetail2";
            this.tpDetail2.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetail2.Size = new System.Drawing.Size(1023, 94);
            this.tpDetail2.TabIndex = 1;
            this.tpDetail2.Text = "Detail 2";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(4, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(283, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "O&fficer (พนักงานขาย)";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            // 
            // cbOfficer
            // 
            this.cbOfficer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.cbOfficer.ForeColor = System.Drawing.Color.Brown;
            this.cbOfficer.FormattingEnabled = true;
            this.cbOfficer.Location = new System.Drawing.Point(4, 66);
            this.cbOfficer.Name = "cbOfficer";
            this.cbOfficer.Size = new System.Drawing.Size(283, 24);
            this.cbOfficer.TabIndex = 9;
            this.cbOfficer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbOfficer_KeyPress);
            // 
            // tpDetail3
            // 
            this.tpDetail3.BackColor = System.Drawing.Color.LightPink;
            this.tpDetail3.Controls.Add(this.tbCountryOfOrigin);
            this.tpDetail3.Controls.Add(this.label29);
            this.tpDetail3.Controls.Add(this.tbTermOfPayment);
            this.tpDetail3.Controls.Add(this.label28);
            this.tpDetail3.Controls.Add(this.tbPortOfDischarge);
            this.tpDetail3.Controls.Add(this.label26);
            this.tpDetail3.Controls.Add(this.tbPortOfLoading);
            this.tpDetail3.Controls.Add(this.label27);
            this.tpDetail3.Controls.Add(this.tbModeOfShipment);
            this.tpDetail3.Controls.Add(this.label25);
            this.tpDetail3.Controls.Add(this.tbIncoterms);
            this.tpDetail3.Controls.Add(this.label23);
            this.tpDetail3.Location = new System.Drawing.Point(4, 25);
            this.tpDetail3.Name = "tpDetail3";
            this.tpDetail3.Size = new System.Drawing.Size(1023, 94);
            this.tpDetail3.TabIndex = 2;
            this.tpDetail3.Text = "Detail 3 (ส่งออก)";
            // 
            // tbCountryOfOrigin
            // 
            this.tbCountryOfOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbCountryOfOrigin.ForeColor = System.Drawing.Color.Blue;
            this.tbCountryOfOrigin.Location = new System.Drawing.Point(677, 66);
            this.tbCountryOfOrigin.MaxLength = 50;
            this.tbCountryOfOrigin.Name = "tbCountryOfOrigin";
            this.tbCountryOfOrigin.Size = new System.Drawing.Size(334, 22);
            this.tbCountryOfOrigin.TabIndex = 11;
            this.tbCountryOfOrigin.Enter += new System.EventHandler(this.tbCountryOfOrigin_Enter);
            this.tbCountryOfOrigin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCountryOfOrigin_KeyPress);
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label29.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label29.Location = new System.Drawing.Point(677, 49);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(334, 16);
            this.label29.TabIndex = 10;
            this.label29.Text = "Country O&f Origin (แหล่งกำเนิดสินค้า)";
            this.label29.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbTermOfPayment
            // 
            this.tbTermOfPayment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbTermOfPayment.ForeColor = System.Drawing.Color.Blue;
            this.tbTermOfPayment.Location = new System.Drawing.Point(3, 22);
            this.tbTermOfPayment.MaxLength = 50;
            this.tbTermOfPayment.Name = "tbTermOfPayment";
            this.tbTermOfPayment.Size = new System.Drawing.Size(334, 22);
            this.tbTermOfPayment.TabIndex = 1;
            this.tbTermOfPayment.Enter += new System.EventHandler(this.tbTermOfPayment_Enter);
            this.tbTermOfPayment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTermOfPayment_KeyPress);
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label28.Location = new System.Drawing.Point(3, 5);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(334, 16);
            this.label28.TabIndex = 0;
            this.label28.Text = "Term Of Pa&yment (เงื่อนไขการชำระเงิน)";
            this.label28.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbPortOfDischarge
            // 
            this.tbPortOfDischarge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbPortOfDischarge.ForeColor = System.Drawing.Color.Blue;
            this.tbPortOfDischarge.Location = new System.Drawing.Point(340, 66);
            this.tbPortOfDischarge.MaxLength = 50;
            this.tbPortOfDischarge.Name = "tbPortOfDischarge";
            this.tbPortOfDischarge.Size = new System.Drawing.Size(334, 22);
            this.tbPortOfDischarge.TabIndex = 9;
            this.tbPortOfDischarge.Enter += new System.EventHandler(this.tbPortOfDischarge_Enter);
            this.tbPortOfDischarge.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPortOfDischarge_KeyPress);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label26.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label26.Location = new System.Drawing.Point(340, 49);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(334, 16);
            this.label26.TabIndex = 8;
            this.label26.Text = "Port of Dischar&ge (เมืองท่าปลายทาง)";
            this.label26.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbPortOfLoading
            // 
            this.tbPortOfLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbPortOfLoading.ForeColor = System.Drawing.Color.Blue;
            this.tbPortOfLoading.Location = new System.Drawing.Point(3, 66);
            this.tbPortOfLoading.MaxLength = 50;
            this.tbPortOfLoading.Name = "tbPortOfLoading";
            this.tbPortOfLoading.Size = new System.Drawing.Size(334, 22);
            this.tbPortOfLoading.TabIndex = 7;
            this.tbPortOfLoading.Enter += new System.EventHandler(this.tbPortOfLoading_Enter);
            this.tbPortOfLoading.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPortOfLoading_KeyPress);
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label27.Location = new System.Drawing.Point(3, 49);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(334, 16);
            this.label27.TabIndex = 6;
            this.label27.Text = "Port of &Loading (เมืองท่าต้นทางที่ส่งออก)";
            this.label27.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbModeOfShipment
            // 
            this.tbModeOfShipment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbModeOfShipment.ForeColor = System.Drawing.Color.Blue;
            this.tbModeOfShipment.Location = new System.Drawing.Point(677, 22);
            this.tbModeOfShipment.MaxLength = 50;
            this.tbModeOfShipment.Name = "tbModeOfShipment";
            this.tbModeOfShipment.Size = new System.Drawing.Size(334, 22);
            this.tbModeOfShipment.TabIndex = 5;
            this.tbModeOfShipment.Enter += new System.EventHandler(this.tbModeOfShipment_Enter);
            this.tbModeOfShipment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbModeOfShipment_KeyPress);
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label25.Location = new System.Drawing.Point(677, 5);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(334, 16);
            this.label25.TabIndex = 4;
            this.label25.Text = "&Mode of Shipment (วิธีการขนส่ง)";
            this.label25.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tbIncoterms
            // 
            this.tbIncoterms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbIncoterms.ForeColor = System.Drawing.Color.Blue;
            this.tbIncoterms.Location = new System.Drawing.Point(340, 22);
            this.tbIncoterms.MaxLength = 50;
            this.tbIncoterms.Name = "tbIncoterms";
            this.tbIncoterms.Size = new System.Drawing.Size(334, 22);
            this.tbIncoterms.TabIndex = 3;
            this.tbIncoterms.Enter += new System.EventHandler(this.tbIncoterms_Enter);
            this.tbIncoterms.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbIncoterms_KeyPress);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label23.Location = new System.Drawing.Point(340, 5);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(334, 16);
            this.label23.TabIndex = 2;
            this.label23.Text = "&Incoterms (เงื่อนไขการขนส่ง)";
            this.label23.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbTotalUnit
            // 
            this.lbTotalUnit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbTotalUnit.BackColor = System.Drawing.Color.Khaki;
            this.lbTotalUnit.BorderStyle = BorderStyle.FixedSingle;
            this.lbTotalUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalUnit.ForeColor = System.Drawing.Color.Black;
            this.lbTotalUnit.Location = new System.Drawing.Point(427, 284);
            this.lbTotalUnit.Name = "lbTotalUnit";
            this.lbTotalUnit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbTotalUnit.Size = new System.Drawing.Size(85, 30);
            this.lbTotalUnit.TabIndex = 15;
            this.lbTotalUnit.Text = "0 Unit";
            this.lbTotalUnit.TextAlign = ContentAlignment.MiddleRight;
            this.lbTotalUnit.UseCompatibleTextRendering = true;
            // 
            // lbTotalPoint
            // 
            this.lbTotalPoint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbTotalPoint.BackColor = System.Drawing.Color.Khaki;
            this.lbTotalPoint.BorderStyle = BorderStyle.FixedSingle;
            this.lbTotalPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPoint.ForeColor = System.Drawing.Color.Black;
            this.lbTotalPoint.Location = new System.Drawing.Point(513, 284);
            this.lbTotalPoint.Name = "lbTotalPoint";
            this.lbTotalPoint.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbTotalPoint.Size = new System.Drawing.Size(101, 30);
            this.lbTotalPoint.TabIndex = 16;
            this.lbTotalPoint.Text = "0 Point";
            this.lbTotalPoint.TextAlign = ContentAlignment.MiddleRight;
            this.lbTotalPoint.UseCompatibleTextRendering = true;
            this.lbTotalPoint.Click += new System.EventHandler(this.lbTotalPoint_Click);
            this.lbTotalPoint.MouseEnter += new System.EventHandler(this.lbTotalPoint_MouseEnter);
            this.lbTotalPoint.MouseLeave += new System.EventHandler(this.lbTotalPoint_MouseLeave);
            // 
            // btUsePoint
            // 
            this.btUsePoint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btUsePoint.BackColor = System.Drawing.Color.Orange;
            this.btUsePoint.Enabled = false;
            this.btUsePoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btUsePoint.Location = new System.Drawing.Point(29, -1);
            this.btUsePoint.Name = "btUsePoint";
            this.btUsePoint.Size = new System.Drawing.Size(67, 27);
            this.btUsePoint.TabIndex = 1;
            this.btUsePoint.Text = "ลด Point";
            this.btUsePoint.TextAlign = ContentAlignment.BottomLeft;
            this.btUsePoint.UseVisualStyleBackColor = false;
            this.btUsePoint.Click += new System.EventHandler(this.btUsePoint_Click);
            // 
            // lbDCPoint
            // 
            this.lbDCPoint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCPoint.BackColor = System.Drawing.Color.Transparent;
            this.lbDCPoint.BorderStyle = BorderStyle.FixedSingle;
            this.lbDCPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPoint.ForeColor = System.Drawing.Color.Red;
            this.lbDCPoint.Location = new System.Drawing.Point(201, 0);
            this.lbDCPoint.Name = "lbDCPoint";
            this.lbDCPoint.Size = new System.Drawing.Size(144, 26);
            this.lbDCPoint.TabIndex = 4;
            this.lbDCPoint.Text = "0";
            this.lbDCPoint.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbPointUse
            // 
            this.lbPointUse.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbPointUse.BackColor = System.Drawing.Color.Transparent;
            this.lbPointUse.BorderStyle = BorderStyle.FixedSingle;
            this.lbPointUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbPointUse.ForeColor = System.Drawing.Color.Blue;
            this.lbPointUse.Location = new System.Drawing.Point(96, 0);
            this.lbPointUse.Name = "lbPointUse";
            this.lbPointUse.Size = new System.Drawing.Size(67, 25);
            this.lbPointUse.TabIndex = 2;
            this.lbPointUse.Text = "0";
            this.lbPointUse.TextAlign = ContentAlignment.BottomRight;
            this.lbPointUse.UseCompatibleTextRendering = true;
            // 
            // lbUsePointAfter
            // 
            this.lbUsePointAfter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbUsePointAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbUsePointAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbUsePointAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbUsePointAfter.Location = new System.Drawing.Point(152, 1);
            this.lbUsePointAfter.Name = "lbUsePointAfter";
            this.lbUsePointAfter.Size = new System.Drawing.Size(49, 23);
            this.lbUsePointAfter.TabIndex = 3;
            this.lbUsePointAfter.Text = "Point";
            this.lbUsePointAfter.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbUsePoint
            // 
            this.lbUsePoint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbUsePoint.BackColor = System.Drawing.Color.Transparent;
            this.lbUsePoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbUsePoint.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbUsePoint.Location = new System.Drawing.Point(0, 1);
            this.lbUsePoint.Name = "lbUsePoint";
            this.lbUsePoint.Size = new System.Drawing.Size(80, 22);
            this.lbUsePoint.TabIndex = 0;
            this.lbUsePoint.Text = "F11";
            this.lbUsePoint.TextAlign = ContentAlignment.BottomLeft;
            // 
            // tmTimeChange
            // 
            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new System.EventHandler(this.tmTimeChange_Tick);
            // 
            // lvHotProduct
            // 
            this.lvHotProduct.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lvHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lvHotProduct.Location = new System.Drawing.Point(8, 92);
            this.lvHotProduct.Name = "lvHotProduct";
            this.lvHotProduct.Scrollable = false;
            this.lvHotProduct.Size = new System.Drawing.Size(946, 192);
            this.lvHotProduct.TabIndex = 77;
            this.lvHotProduct.UseCompatibleStateImageBehavior = false;
            this.lvHotProduct.Visible = false;
            this.lvHotProduct.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvHotProduct_MouseUp);
            // 
            // pnHotProductGroup
            // 
            this.pnHotProductGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnHotProductGroup.BorderStyle = BorderStyle.FixedSingle;
            this.pnHotProductGroup.Location = new System.Drawing.Point(8, 1);
            this.pnHotProductGroup.Name = "pnHotProductGroup";
            this.pnHotProductGroup.Size = new System.Drawing.Size(946, 91);
            this.pnHotProductGroup.TabIndex = 49;
            this.pnHotProductGroup.Visible = false;
            // 
            // pnHotProductGroupOption
            // 
            this.pnHotProductGroupOption.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pnHotProductGroupOption.BorderStyle = BorderStyle.FixedSingle;
            this.pnHotProductGroupOption.Controls.Add(this.lbHotProductGroupPage);
            this.pnHotProductGroupOption.Controls.Add(this.btHotProductGroupPageRight);
            this.pnHotProductGroupOption.Controls.Add(this.btHotProductGroupPageLeft);
            this.pnHotProductGroupOption.Location = new System.Drawing.Point(954, 1);
            this.pnHotProductGroupOption.Name = "pnHotProductGroupOption";
            this.pnHotProductGroupOption.Size = new System.Drawing.Size(85, 91);
            this.pnHotProductGroupOption.TabIndex = 79;
            this.pnHotProductGroupOption.Visible = false;
            // 
            // lbHotProductGroupPage
            // 
            this.lbHotProductGroupPage.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbHotProductGroupPage.BackColor = System.Drawing.Color.Transparent;
            this.lbHotProductGroupPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbHotProductGroupPage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbHotProductGroupPage.Location = new System.Drawing.Point(-1, 38);
            this.lbHotProductGroupPage.Name = "lbHotProductGroupPage";
            this.lbHotProductGroupPage.Size = new System.Drawing.Size(85, 15);
            this.lbHotProductGroupPage.TabIndex = 0;
            this.lbHotProductGroupPage.Text = "Page 1/1";
            this.lbHotProductGroupPage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btHotProductGroupPageRight
            // 
            this.btHotProductGroupPageRight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btHotProductGroupPageRight.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductGroupPageRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductGroupPageRight.Image = global::ZenviTra.Properties.Resources.ArrowRightRed;
            this.btHotProductGroupPageRight.Location = new System.Drawing.Point(40, 53);
            this.btHotProductGroupPageRight.Name = "btHotProductGroupPageRight";
            this.btHotProductGroupPageRight.Size = new System.Drawing.Size(44, 38);
            this.btHotProductGroupPageRight.TabIndex = 2;
            this.btHotProductGroupPageRight.UseVisualStyleBackColor = false;
            this.btHotProductGroupPageRight.Click += new System.EventHandler(this.btHotProductGroupPageRight_Click);
            // 
            // btHotProductGroupPageLeft
            // 
            this.btHotProductGroupPageLeft.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btHotProductGroupPageLeft.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductGroupPageLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductGroupPageLeft.Image = global::ZenviTra.Properties.Resources.ArrowLeftRed;
            this.btHotProductGroupPageLeft.Location = new System.Drawing.Point(-2, 53);
            this.btHotProductGroupPageLeft.Name = "btHotProductGroupPageLeft";
            this.btHotProductGroupPageLeft.Size = new System.Drawing.Size(43, 38);
            this.btHotProductGroupPageLeft.TabIndex = 1;
            this.btHotProductGroupPageLeft.UseVisualStyleBackColor = false;
            this.btHotProductGroupPageLeft.Click += new System.EventHandler(this.btHotProductGroupPageLeft_Click);
            // 
            // pnHotProductOption
            // 
            this.pnHotProductOption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.pnHotProductOption.BorderStyle = BorderStyle.FixedSingle;
            this.pnHotProductOption.Controls.Add(this.btHotProductFontSizeUp);
            this.pnHotProductOption.Controls.Add(this.btHotProductFontSizeDown);
            this.pnHotProductOption.Controls.Add(this.btHotProductImageSizeUp);
            this.pnHotProductOption.Controls.Add(this.btHotProductImageSizeDown);
            this.pnHotProductOption.Controls.Add(this.lbHotProductPage);
            this.pnHotProductOption.Controls.Add(this.btHotProductPageLeft);
            this.pnHotProductOption.Controls.Add(this.btHotProductPageRight);
            this.pnHotProductOption.Location = new System.Drawing.Point(953, 92);
            this.pnHotProductOption.Name = "pnHotProductOption";
            this.pnHotProductOption.Size = new System.Drawing.Size(85, 191);
            this.pnHotProductOption.TabIndex = 51;
            this.pnHotProductOption.Visible = false;
            // 
            // btHotProductFontSizeUp
            // 
            this.btHotProductFontSizeUp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHotProductFontSizeUp.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductFontSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductFontSizeUp.Image = global::ZenviTra.Properties.Resources.FontSizeUp;
            this.btHotProductFontSizeUp.Location = new System.Drawing.Point(-1, 153);
            this.btHotProductFontSizeUp.Name = "btHotProductFontSizeUp";
            this.btHotProductFontSizeUp.Size = new System.Drawing.Size(43, 38);
            this.btHotProductFontSizeUp.TabIndex = 5;
            this.btHotProductFontSizeUp.UseVisualStyleBackColor = false;
            this.btHotProductFontSizeUp.Click += new System.EventHandler(this.btHotProductFontSizeUp_Click);
            // 
            // btHotProductFontSizeDown
            // 
            this.btHotProductFontSizeDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHotProductFontSizeDown.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductFontSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductFontSizeDown.Image = global::ZenviTra.Properties.Resources.FontSizeDown;
            this.btHotProductFontSizeDown.Location = new System.Drawing.Point(41, 153);
            this.btHotProductFontSizeDown.Name = "btHotProductFontSizeDown";
            this.btHotProductFontSizeDown.Size = new System.Drawing.Size(44, 38);
            this.btHotProductFontSizeDown.TabIndex = 6;
            this.btHotProductFontSizeDown.UseVisualStyleBackColor = false;
            this.btHotProductFontSizeDown.Click += new System.EventHandler(this.btHotProductFontSizeDown_Click);
            // 
            // btHotProductImageSizeUp
            // 
            this.btHotProductImageSizeUp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHotProductImageSizeUp.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductImageSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductImageSizeUp.Image = global::ZenviTra.Properties.Resources.ImageSizeUp;
            this.btHotProductImageSizeUp.Location = new System.Drawing.Point(-1, 117);
            this.btHotProductImageSizeUp.Name = "btHotProductImageSizeUp";
            this.btHotProductImageSizeUp.Size = new System.Drawing.Size(43, 38);
            this.btHotProductImageSizeUp.TabIndex = 3;
            this.btHotProductImageSizeUp.UseVisualStyleBackColor = false;
            this.btHotProductImageSizeUp.Click += new System.EventHandler(this.btHotProductImageSizeUp_Click);
            // 
            // btHotProductImageSizeDown
            // 
            this.btHotProductImageSizeDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHotProductImageSizeDown.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductImageSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductImageSizeDown.Image = global::ZenviTra.Properties.Resources.ImageSizeDown;
            this.btHotProductImageSizeDown.Location = new System.Drawing.Point(41, 117);
            this.btHotProductImageSizeDown.Name = "btHotProductImageSizeDown";
            this.btHotProductImageSizeDown.Size = new System.Drawing.Size(44, 38);
            this.btHotProductImageSizeDown.TabIndex = 4;
            this.btHotProductImageSizeDown.UseVisualStyleBackColor = false;
            this.btHotProductImageSizeDown.Click += new System.EventHandler(this.btHotProductImageSizeDown_Click);
            // 
            // lbHotProductPage
            // 
            this.lbHotProductPage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbHotProductPage.BackColor = System.Drawing.Color.Transparent;
            this.lbHotProductPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbHotProductPage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbHotProductPage.Location = new System.Drawing.Point(0, 54);
            this.lbHotProductPage.Name = "lbHotProductPage";
            this.lbHotProductPage.Size = new System.Drawing.Size(85, 15);
            this.lbHotProductPage.TabIndex = 0;
            this.lbHotProductPage.Text = "Page 1/1";
            this.lbHotProductPage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btHotProductPageLeft
            // 
            this.btHotProductPageLeft.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHotProductPageLeft.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductPageLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductPageLeft.Image = global::ZenviTra.Properties.Resources.ArrowLeftRed;
            this.btHotProductPageLeft.Location = new System.Drawing.Point(-1, 69);
            this.btHotProductPageLeft.Name = "btHotProductPageLeft";
            this.btHotProductPageLeft.Size = new System.Drawing.Size(43, 50);
            this.btHotProductPageLeft.TabIndex = 1;
            this.btHotProductPageLeft.UseVisualStyleBackColor = false;
            this.btHotProductPageLeft.Click += new System.EventHandler(this.btHotProductPageLeft_Click);
            // 
            // btHotProductPageRight
            // 
            this.btHotProductPageRight.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btHotProductPageRight.BackColor = System.Drawing.Color.Transparent;
            this.btHotProductPageRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProductPageRight.Image = global::ZenviTra.Properties.Resources.ArrowRightRed;
            this.btHotProductPageRight.Location = new System.Drawing.Point(41, 69);
            this.btHotProductPageRight.Name = "btHotProductPageRight";
            this.btHotProductPageRight.Size = new System.Drawing.Size(44, 50);
            this.btHotProductPageRight.TabIndex = 2;
            this.btHotProductPageRight.UseVisualStyleBackColor = false;
            this.btHotProductPageRight.Click += new System.EventHandler(this.btHotProductPageRight_Click);
            // 
            // pnProduct
            // 
            this.pnProduct.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnProduct.Location = new System.Drawing.Point(8, 284);
            this.pnProduct.Name = "pnProduct";
            this.pnProduct.Size = new System.Drawing.Size(681, 306);
            this.pnProduct.TabIndex = 55;
            this.pnProduct.Visible = false;
            // 
            // btHotProduct
            // 
            this.btHotProduct.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btHotProduct.BackColor = System.Drawing.Color.Aqua;
            this.btHotProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btHotProduct.Location = new System.Drawing.Point(953, 1);
            this.btHotProduct.Name = "btHotProduct";
            this.btHotProduct.Size = new System.Drawing.Size(87, 40);
            this.btHotProduct.TabIndex = 50;
            this.btHotProduct.Text = "[F7] Show Hot Product";
            this.btHotProduct.UseVisualStyleBackColor = false;
            this.btHotProduct.Click += new System.EventHandler(this.btHotProduct_Click);
            // 
            // dtGSN
            // 
            this.dtGSN.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGSN.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGSN.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.dtGSN.AutoEdit = true;
            this.dtGSN.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGSN.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGSN.FocusCellDisplayMode = Janus.Windows.GridEX.FocusCellDisplayMode.UseSelectedFormatStyle;
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtGSN.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Dotted;
            this.dtGSN.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGSN.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSN.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGSN.GroupByBoxVisible = false;
            this.dtGSN.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGSN.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGSN.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGSN.Location = new System.Drawing.Point(842, 208);
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGSN.Size = new System.Drawing.Size(196, 24);
            this.dtGSN.TabIndex = 44;
            this.dtGSN.Visible = false;
            this.dtGSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btEditLangPageFoodInvoice
            // 
            this.btEditLangPageFoodInvoice.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btEditLangPageFoodInvoice.BackColor = System.Drawing.Color.Tan;
            this.btEditLangPageFoodInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btEditLangPageFoodInvoice.Location = new System.Drawing.Point(692, 554);
            this.btEditLangPageFoodInvoice.Name = "btEditLangPageFoodInvoice";
            this.btEditLangPageFoodInvoice.Size = new System.Drawing.Size(55, 32);
            this.btEditLangPageFoodInvoice.TabIndex = 53;
            this.btEditLangPageFoodInvoice.Text = "Lang";
            this.btEditLangPageFoodInvoice.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEditLangPageFoodInvoice.UseVisualStyleBackColor = false;
            this.btEditLangPageFoodInvoice.Visible = false;
            this.btEditLangPageFoodInvoice.Click += new System.EventHandler(this.btEditLangPageFoodInvoice_Click);
            // 
            // pnSummary
            // 
            this.pnSummary.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.pnSummary.BackColor = System.Drawing.Color.LightCyan;
            this.pnSummary.BorderStyle = BorderStyle.FixedSingle;
            this.pnSummary.Controls.Add(this.btDCPercent);
            this.pnSummary.Controls.Add(this.lbDCCoupon);
            this.pnSummary.Controls.Add(this.tbChargePercent);
            this.pnSummary.Controls.Add(this.lbChargePercent);
            this.pnSummary.Controls.Add(this.lbServiceChargeAfter);
            this.pnSummary.Controls.Add(this.lbPriceV);
            this.pnSummary.Controls.Add(this.lbPriceNV);
            this.pnSummary.Controls.Add(this.tbPercentVat);
            this.pnSummary.Controls.Add(this.btDCCash);
            this.pnSummary.Controls.Add(this.tbDCPercent);
            this.pnSummary.Controls.Add(this.btDCPMT);
            this.pnSummary.Controls.Add(this.btUsePoint);
            this.pnSummary.Controls.Add(this.lbUsePoint);
            this.pnSummary.Controls.Add(this.lbPointUse);
            this.pnSummary.Controls.Add(this.lbDCPoint);
            this.pnSummary.Controls.Add(this.lbDCCashPre);
            this.pnSummary.Controls.Add(this.label7);
            this.pnSummary.Controls.Add(this.lbUsePointAfter);
            this.pnSummary.Controls.Add(this.lbVatPreAfter);
            this.pnSummary.Controls.Add(this.lbDCPercent);
            this.pnSummary.Controls.Add(this.lbDCPercentPreAfter);
            this.pnSummary.Controls.Add(this.lbMoney);
            this.pnSummary.Controls.Add(this.lbDCPMT);
            this.pnSummary.Controls.Add(this.tbDCCash);
            this.pnSummary.Controls.Add(this.lbSumMoney);
            this.pnSummary.Controls.Add(this.lbVat);
            this.pnSummary.Controls.Add(this.lbTotalPrice);
            this.pnSummary.Controls.Add(this.label12);
            this.pnSummary.Controls.Add(this.lbVatPre);
            this.pnSummary.Controls.Add(this.lbPreVatPre);
            this.pnSummary.Controls.Add(this.lbServiceCharge);
            this.pnSummary.Controls.Add(this.btUseCoupon);
            this.pnSummary.Controls.Add(this.lbDCPercentPre);
            this.pnSummary.Controls.Add(this.btSumMoneyDetail);
            this.pnSummary.Controls.Add(this.label13);
            this.pnSummary.Controls.Add(this.lbUseCoupon);
            this.pnSummary.Location = new System.Drawing.Point(692, 284);
            this.pnSummary.Name = "pnSummary";
            this.pnSummary.Size = new System.Drawing.Size(346, 270);
            this.pnSummary.TabIndex = 52;
            // 
            // lbDCCoupon
            // 
            this.lbDCCoupon.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCCoupon.BackColor = System.Drawing.Color.Transparent;
            this.lbDCCoupon.BorderStyle = BorderStyle.FixedSingle;
            this.lbDCCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCCoupon.ForeColor = System.Drawing.Color.Red;
            this.lbDCCoupon.Location = new System.Drawing.Point(201, 75);
            this.lbDCCoupon.Name = "lbDCCoupon";
            this.lbDCCoupon.Size = new System.Drawing.Size(144, 26);
            this.lbDCCoupon.TabIndex = 11;
            this.lbDCCoupon.Text = "0";
            this.lbDCCoupon.TextAlign = ContentAlignment.BottomRight;
            this.lbDCCoupon.TextChanged += new System.EventHandler(this.lbDCCoupon_TextChanged);
            // 
            // tbChargePercent
            // 
            this.tbChargePercent.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.tbChargePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tbChargePercent.ForeColor = System.Drawing.Color.Green;
            this.tbChargePercent.Location = new System.Drawing.Point(102, 152);
            this.tbChargePercent.MaxLength = 7;
            this.tbChargePercent.Name = "tbChargePercent";
            this.tbChargePercent.Size = new System.Drawing.Size(76, 24);
            this.tbChargePercent.TabIndex = 21;
            this.tbChargePercent.Text = "0";
            this.tbChargePercent.TextAlign = HorizontalAlignment.Right;
            this.tbChargePercent.TextChanged += new System.EventHandler(this.tbChargePercent_TextChanged);
            this.tbChargePercent.Enter += new System.EventHandler(this.tbChargePercent_Enter);
            this.tbChargePercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbChargePercent_KeyDown);
            this.tbChargePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChargePercent_KeyPress);
            this.tbChargePercent.Leave += new System.EventHandler(this.tbChargePercent_Leave);
            // 
            // lbChargePercent
            // 
            this.lbChargePercent.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbChargePercent.BackColor = System.Drawing.Color.Transparent;
            this.lbChargePercent.BorderStyle = BorderStyle.FixedSingle;
            this.lbChargePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbChargePercent.ForeColor = System.Drawing.Color.Red;
            this.lbChargePercent.Location = new System.Drawing.Point(201, 149);
            this.lbChargePercent.Name = "lbChargePercent";
            this.lbChargePercent.Size = new System.Drawing.Size(144, 26);
            this.lbChargePercent.TabIndex = 23;
            this.lbChargePercent.Text = "0";
            this.lbChargePercent.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbServiceChargeAfter
            // 
            this.lbServiceChargeAfter.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbServiceChargeAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbServiceChargeAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbServiceChargeAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbServiceChargeAfter.Location = new System.Drawing.Point(178, 152);
            this.lbServiceChargeAfter.Name = "lbServiceChargeAfter";
            this.lbServiceChargeAfter.Size = new System.Drawing.Size(16, 24);
            this.lbServiceChargeAfter.TabIndex = 22;
            this.lbServiceChargeAfter.Text = "%";
            this.lbServiceChargeAfter.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbPriceV
            // 
            this.lbPriceV.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbPriceV.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceV.BorderStyle = BorderStyle.FixedSingle;
            this.lbPriceV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceV.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbPriceV.Location = new System.Drawing.Point(152, 174);
            this.lbPriceV.Name = "lbPriceV";
            this.lbPriceV.Size = new System.Drawing.Size(26, 26);
            this.lbPriceV.TabIndex = 27;
            this.lbPriceV.Text = "0";
            this.lbPriceV.TextAlign = ContentAlignment.BottomRight;
            this.lbPriceV.Visible = false;
            // 
            // lbPriceNV
            // 
            this.lbPriceNV.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbPriceNV.BackColor = System.Drawing.Color.Transparent;
            this.lbPriceNV.BorderStyle = BorderStyle.FixedSingle;
            this.lbPriceNV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbPriceNV.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbPriceNV.Location = new System.Drawing.Point(127, 174);
            this.lbPriceNV.Name = "lbPriceNV";
            this.lbPriceNV.Size = new System.Drawing.Size(25, 26);
            this.lbPriceNV.TabIndex = 26;
            this.lbPriceNV.Text = "0";
            this.lbPriceNV.TextAlign = ContentAlignment.BottomRight;
            this.lbPriceNV.Visible = false;
            // 
            // lbDCPMT
            // 
            this.lbDCPMT.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbDCPMT.BackColor = System.Drawing.Color.Transparent;
            this.lbDCPMT.BorderStyle = BorderStyle.FixedSingle;
            this.lbDCPMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPMT.ForeColor = System.Drawing.Color.Red;
            this.lbDCPMT.Location = new System.Drawing.Point(201, 25);
            this.lbDCPMT.Name = "lbDCPMT";
            this.lbDCPMT.Size = new System.Drawing.Size(144, 26);
            this.lbDCPMT.TabIndex = 6;
            this.lbDCPMT.Text = "0";
            this.lbDCPMT.TextAlign = ContentAlignment.BottomRight;
            // 
            // lbServiceCharge
            // 
            this.lbServiceCharge.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbServiceCharge.BackColor = System.Drawing.Color.Transparent;
            this.lbServiceCharge.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbServiceCharge.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbServiceCharge.Location = new System.Drawing.Point(3, 152);
            this.lbServiceCharge.Name = "lbServiceCharge";
            this.lbServiceCharge.Size = new System.Drawing.Size(192, 22);
            this.lbServiceCharge.TabIndex = 20;
            this.lbServiceCharge.Text = "Sevice Charge";
            this.lbServiceCharge.TextAlign = ContentAlignment.BottomLeft;
            // 
            // btUseCoupon
            // 
            this.btUseCoupon.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btUseCoupon.BackColor = System.Drawing.Color.Violet;
            this.btUseCoupon.Enabled = false;
            this.btUseCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btUseCoupon.Location = new System.Drawing.Point(29, 75);
            this.btUseCoupon.Name = "btUseCoupon";
            this.btUseCoupon.Size = new System.Drawing.Size(150, 27);
            this.btUseCoupon.TabIndex = 10;
            this.btUseCoupon.Text = "ส่วนลด Coupon";
            this.btUseCoupon.TextAlign = ContentAlignment.BottomLeft;
            this.btUseCoupon.UseVisualStyleBackColor = false;
            this.btUseCoupon.Click += new System.EventHandler(this.btUseCoupon_Click);
            // 
            // btSumMoneyDetail
            // 
            this.btSumMoneyDetail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btSumMoneyDetail.BackColor = System.Drawing.Color.BurlyWood;
            this.btSumMoneyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btSumMoneyDetail.Location = new System.Drawing.Point(101, 174);
            this.btSumMoneyDetail.Name = "btSumMoneyDetail";
            this.btSumMoneyDetail.Size = new System.Drawing.Size(77, 27);
            this.btSumMoneyDetail.TabIndex = 25;
            this.btSumMoneyDetail.Text = "Detail ...";
            this.btSumMoneyDetail.TextAlign = ContentAlignment.MiddleLeft;
            this.btSumMoneyDetail.UseVisualStyleBackColor = false;
            this.btSumMoneyDetail.Click += new System.EventHandler(this.btSumMoneyDetail_Click);
            // 
            // label13
            // 
            this.label13.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(26, 174);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(167, 25);
            this.label13.TabIndex = 24;
            this.label13.Text = "รวมเป็นเงิน";
            this.label13.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lbUseCoupon
            // 
            this.lbUseCoupon.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.lbUseCoupon.BackColor = System.Drawing.Color.Transparent;
            this.lbUseCoupon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.lbUseCoupon.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbUseCoupon.Location = new System.Drawing.Point(0, 77);
            this.lbUseCoupon.Name = "lbUseCoupon";
            this.lbUseCoupon.Size = new System.Drawing.Size(80, 22);
            this.lbUseCoupon.TabIndex = 9;
            this.lbUseCoupon.Text = "F10";
            this.lbUseCoupon.TextAlign = ContentAlignment.BottomLeft;
            // 
            // dtGProduct
            // 
            this.dtGProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGProduct.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dtGProduct.AutoEdit = true;
            this.dtGProduct.AutomaticSort = false;
            this.dtGProduct.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProduct.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGProduct.ContextMenuStrip = this.ctMenuStripProduct;
            this.dtGProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtGProduct.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGProduct.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGProduct.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGProduct.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGProduct.Location = new System.Drawing.Point(8, 158);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.Size = new System.Drawing.Size(829, 125);
            this.dtGProduct.TabIndex = 10;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // btAddNewProductSet
            // 
            this.btAddNewProductSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btAddNewProductSet.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddNewProductSet.Enabled = false;
            this.btAddNewProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddNewProductSet.Image = global::ZenviTra.Properties.Resources.Add2small;
            this.btAddNewProductSet.Location = new System.Drawing.Point(240, 314);
            this.btAddNewProductSet.Name = "btAddNewProductSet";
            this.btAddNewProductSet.Size = new System.Drawing.Size(128, 32);
            this.btAddNewProductSet.TabIndex = 19;
            this.btAddNewProductSet.Text = "Add Ne&w Set";
            this.btAddNewProductSet.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddNewProductSet.UseVisualStyleBackColor = false;
            this.btAddNewProductSet.Visible = false;
            this.btAddNewProductSet.Click += new System.EventHandler(this.btAddNewProductSet_Click);
            // 
            // btAddProductSet
            // 
            this.btAddProductSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btAddProductSet.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddProductSet.Enabled = false;
            this.btAddProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddProductSet.Image = global::ZenviTra.Properties.Resources.Add2small;
            this.btAddProductSet.Location = new System.Drawing.Point(141, 314);
            this.btAddProductSet.Name = "btAddProductSet";
            this.btAddProductSet.Size = new System.Drawing.Size(99, 32);
            this.btAddProductSet.TabIndex = 18;
            this.btAddProductSet.Text = "Add &Set";
            this.btAddProductSet.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddProductSet.UseVisualStyleBackColor = false;
            this.btAddProductSet.Visible = false;
            this.btAddProductSet.Click += new System.EventHandler(this.btAddProductSet_Click);
            // 
            // btImport
            // 
            this.btImport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btImport.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btImport.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btImport.Location = new System.Drawing.Point(8, 314);
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(133, 32);
            this.btImport.TabIndex = 17;
            this.btImport.Text = "Import (นำเข้า)";
            this.btImport.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btImport.UseVisualStyleBackColor = false;
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // btPrintFoodInvoice
            // 
            this.btPrintFoodInvoice.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btPrintFoodInvoice.BackColor = System.Drawing.Color.Aquamarine;
            this.btPrintFoodInvoice.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btPrintFoodInvoice.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrintFoodInvoice.Location = new System.Drawing.Point(692, 554);
            this.btPrintFoodInvoice.Name = "btPrintFoodInvoice";
            this.btPrintFoodInvoice.Size = new System.Drawing.Size(103, 37);
            this.btPrintFoodInvoice.TabIndex = 54;
            this.btPrintFoodInvoice.Text = "พิมพ์ใบแจ้งค่าอาหาร";
            this.btPrintFoodInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btPrintFoodInvoice.UseVisualStyleBackColor = false;
            this.btPrintFoodInvoice.Visible = false;
            this.btPrintFoodInvoice.Click += new System.EventHandler(this.btPrintFoodInvoice_Click);
            // 
            // btAddService
            // 
            this.btAddService.Anchor = ((AnchorStyles)((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.btAddService.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddService.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddService.Location = new System.Drawing.Point(141, 283);
            this.btAddService.Name = "btAddService";
            this.btAddService.Size = new System.Drawing.Size(122, 32);
            this.btAddService.TabIndex = 12;
            this.btAddService.Text = "Add Se&rvice";
            this.btAddService.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddService.UseVisualStyleBackColor = false;
            this.btAddService.Click += new System.EventHandler(this.btAddService_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.Savesmall;
            this.btOK.Location = new System.Drawing.Point(795, 554);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(140, 37);
            this.btOK.TabIndex = 56;
            this.btOK.Text = "[F9] &OK (Save)";
            this.btOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(935, 554);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(105, 37);
            this.btCancel.TabIndex = 57;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btDeleteSet
            // 
            this.btDeleteSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btDeleteSet.BackColor = System.Drawing.Color.SkyBlue;
            this.btDeleteSet.Enabled = false;
            this.btDeleteSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteSet.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDeleteSet.Location = new System.Drawing.Point(291, 554);
            this.btDeleteSet.Name = "btDeleteSet";
            this.btDeleteSet.Size = new System.Drawing.Size(131, 32);
            this.btDeleteSet.TabIndex = 34;
            this.btDeleteSet.Text = "&3 (ลบสินค้าในชุด)";
            this.btDeleteSet.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDeleteSet.UseVisualStyleBackColor = false;
            this.btDeleteSet.Visible = false;
            this.btDeleteSet.Click += new System.EventHandler(this.btDeleteSet_Click);
            // 
            // btAddSet
            // 
            this.btAddSet.Anchor = ((AnchorStyles)((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.btAddSet.BackColor = System.Drawing.Color.SkyBlue;
            this.btAddSet.Enabled = false;
            this.btAddSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAddSet.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAddSet.Location = new System.Drawing.Point(8, 554);
            this.btAddSet.Name = "btAddSet";
            this.btAddSet.Size = new System.Drawing.Size(136, 32);
            this.btAddSet.TabIndex = 32;
            this.btAddSet.Text = "&1 (เพิ่มสินค้าในชุด)";
            this.btAddSet.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAddSet.UseVisualStyleBackColor = false;
            this.btAddSet.Visible = false;
            this.btAddSet.Click += new System.EventHandler(this.btAddSet_Click);
            // 
            // btEditSet
            // 
            this.btEditSet.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btEditSet.BackColor = System.Drawing.Color.SkyBlue;
            this.btEditSet.Enabled = false;
            this.btEditSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btEditSet.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEditSet.Location = new System.Drawing.Point(145, 554);
            this.btEditSet.Name = "btEditSet";
            this.btEditSet.Size = new System.Drawing.Size(145, 32);
            this.btEditSet.TabIndex = 33;
            this.btEditSet.Text = "&2 (แก้ไขสินค้าในชุด)";
            this.btEditSet.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEditSet.UseVisualStyleBackColor = false;
            this.btEditSet.Visible = false;
            this.btEditSet.Click += new System.EventHandler(this.btEditSet_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((AnchorStyles)((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.btAdd.BackColor = System.Drawing.Color.SkyBlue;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 283);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(133, 32);
            this.btAdd.TabIndex = 11;
            this.btAdd.Text = "&Add (เพิ่มสินค้า)";
            this.btAdd.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.SkyBlue;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(338, 283);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(89, 32);
            this.btDelete.TabIndex = 14;
            this.btDelete.Text = "&Delete";
            this.btDelete.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.SkyBlue;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(263, 283);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(75, 32);
            this.btEdit.TabIndex = 13;
            this.btEdit.Text = "&Edit";
            this.btEdit.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // pnAddText
            // 
            this.pnAddText.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pnAddText.BackColor = System.Drawing.Color.PaleGreen;
            this.pnAddText.BorderStyle = BorderStyle.FixedSingle;
            this.pnAddText.Controls.Add(this.tbAddText);
            this.pnAddText.Controls.Add(this.label32);
            this.pnAddText.Location = new System.Drawing.Point(8, 347);
            this.pnAddText.Name = "pnAddText";
            this.pnAddText.Size = new System.Drawing.Size(682, 244);
            this.pnAddText.TabIndex = 50;
            this.pnAddText.Visible = false;
            // 
            // tbAddText
            // 
            this.tbAddText.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tbAddText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.tbAddText.ForeColor = System.Drawing.Color.Blue;
            this.tbAddText.Location = new System.Drawing.Point(5, 27);
            this.tbAddText.MaxLength = 2000;
            this.tbAddText.Multiline = true;
            this.tbAddText.Name = "tbAddText";
            this.tbAddText.ScrollBars = ScrollBars.Vertical;
            this.tbAddText.Size = new System.Drawing.Size(671, 208);
            this.tbAddText.TabIndex = 2;
            this.tbAddText.TextChanged += new System.EventHandler(this.tbAddText_TextChanged);
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.label32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label32.Location = new System.Drawing.Point(5, 7);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(249, 16);
            this.label32.TabIndex = 1;
            this.label32.Text = "Add Text (เพิ่มข้อความพิเศษ)";
            // 
            // pbLogoSell
            // 
            this.pbLogoSell.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.pbLogoSell.BackColor = System.Drawing.Color.Wheat;
            this.pbLogoSell.BorderStyle = BorderStyle.Fixed3D;
            this.pbLogoSell.Location = new System.Drawing.Point(8, 374);
            this.pbLogoSell.Name = "pbLogoSell";
            this.pbLogoSell.Size = new System.Drawing.Size(232, 180);
            this.pbLogoSell.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLogoSell.TabIndex = 81;
            this.pbLogoSell.TabStop = false;
            this.pbLogoSell.Visible = false;
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right)));
            this.pbPicture.BackColor = System.Drawing.Color.LightGray;
            this.pbPicture.BorderStyle = BorderStyle.FixedSingle;
            this.pbPicture.Location = new System.Drawing.Point(348, 158);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(690, 125);
            this.pbPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 82;
            this.pbPicture.TabStop = false;
            this.pbPicture.Visible = false;
            this.pbPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbPicture_MouseClick);
            // 
            // fSell
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(1048, 592);
            this.Controls.Add(this.lbAutoInput);
            this.Controls.Add(this.btAddNewProductSet);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.btAddProductSet);
            this.Controls.Add(this.pnAddText);
            this.Controls.Add(this.pnHotProductOption);
            this.Controls.Add(this.pnSummary);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btImport);
            this.Controls.Add(this.btRefreshStock);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.btViewLastSellPrice);
            this.Controls.Add(this.btEditLangPageFoodInvoice);
            this.Controls.Add(this.btPrintFoodInvoice);
            this.Controls.Add(this.dtGSN);
            this.Controls.Add(this.btHotProduct);
            this.Controls.Add(this.pnHotProductGroupOption);
            this.Controls.Add(this.pnHotProductGroup);
            this.Controls.Add(this.lbTotalPoint);
            this.Controls.Add(this.lbTotalUnit);
            this.Controls.Add(this.cbPrintSellBillRepeatedly);
            this.Controls.Add(this.tbDCPercentLine);
            this.Controls.Add(this.lbLastInputItem);
            this.Controls.Add(this.lbProfit);
            this.Controls.Add(this.btDCPercentLine);
            this.Controls.Add(this.btNumber);
            this.Controls.Add(this.lbNumberSet);
            this.Controls.Add(this.tbNumberSet);
            this.Controls.Add(this.tbAutoInputSet);
            this.Controls.Add(this.lbAutoInputSet);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbAutoInput);
            this.Controls.Add(this.btAddService);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.lbSetName);
            this.Controls.Add(this.btDeleteSet);
            this.Controls.Add(this.btDeleteSerial);
            this.Controls.Add(this.btAddSerial);
            this.Controls.Add(this.btAddSet);
            this.Controls.Add(this.btEditSet);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.lbProductSet);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbDCPercentLineAfter);
            this.Controls.Add(this.dtGProductSet);
            this.Controls.Add(this.btProductSizeUp);
            this.Controls.Add(this.btProductSizeDown);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.cbAutoExpire);
            this.Controls.Add(this.lbAutoExpire);
            this.Controls.Add(this.btAddSerialSelect);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pbLogoSell);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.lbMaxSerial);
            this.Controls.Add(this.lvHotProduct);
            this.Controls.Add(this.pnProduct);
            this.Name = "fSell";
            this.ShowInTaskbar = false;
            this.Text = "Sell (ขายสินค้า)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.fSell_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fSell_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.fSell_FormClosed);
            this.Load += new System.EventHandler(this.fSell_Load);
            this.Shown += new System.EventHandler(this.fSell_Shown);
            this.SizeChanged += new System.EventHandler(this.fSell_SizeChanged);

            this.ctMenuStripProduct.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpDetail1.ResumeLayout(false);
            this.tpDetail1.PerformLayout();
            this.tpDetail2.ResumeLayout(false);
            this.tpDetail3.ResumeLayout(false);
            this.tpDetail3.PerformLayout();
            this.pnHotProductGroupOption.ResumeLayout(false);
            this.pnHotProductOption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.pnSummary.ResumeLayout(false);
            this.pnSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            this.pnAddText.ResumeLayout(false);
            this.pnAddText.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogoSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
