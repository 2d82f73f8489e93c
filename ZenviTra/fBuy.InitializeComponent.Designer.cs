namespace ZenviTra
{
    partial class fBuy
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btSupplier = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.lbSumMoney = new System.Windows.Forms.Label();
            this.lbTotalPrice = new System.Windows.Forms.Label();
            this.lbVat = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btDeleteSet = new System.Windows.Forms.Button();
            this.btAddSet = new System.Windows.Forms.Button();
            this.btEditSet = new System.Windows.Forms.Button();
            this.btDeleteSerial = new System.Windows.Forms.Button();
            this.btAddSerial = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btAddProductSet = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.lbDCPercent = new System.Windows.Forms.Label();
            this.btAddNewProductSet = new System.Windows.Forms.Button();
            this.btAddSerialGroup = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.btViewLastBuyPrice = new System.Windows.Forms.Button();
            this.btProductSizeDown = new System.Windows.Forms.Button();
            this.btProductSizeUp = new System.Windows.Forms.Button();
            this.btEditSellPrice = new System.Windows.Forms.Button();
            this.btAddProductCode = new System.Windows.Forms.Button();
            this.btAddSetProductCode = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbAutoInput = new System.Windows.Forms.Label();
            this.btNumber = new System.Windows.Forms.Button();
            this.lbNumberSet = new System.Windows.Forms.Label();
            this.lbAutoInputSet = new System.Windows.Forms.Label();
            this.btAddService = new System.Windows.Forms.Button();
            this.lbFrameSummary = new System.Windows.Forms.Label();
            this.btAddFromExcelFile = new System.Windows.Forms.Button();
            this.cbCurrency = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSetProductColor = new System.Windows.Forms.ToolStripMenuItem();
            this.dpDateTimeTax = new System.Windows.Forms.DateTimePicker();
            this.lbDateTimeTax = new System.Windows.Forms.Label();
            this.btAddFromMobile = new System.Windows.Forms.Button();
            this.lbHiddenDiscount = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            this.tbNumberSet = new System.Windows.Forms.TextBox();
            this.tbAutoInputSet = new System.Windows.Forms.TextBox();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.tbDCCash = new System.Windows.Forms.TextBox();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.cbVatType = new System.Windows.Forms.ComboBox();
            this.tbDCPercent = new System.Windows.Forms.TextBox();
            this.cbHaveTax = new System.Windows.Forms.ComboBox();
            this.tbPercentVat = new System.Windows.Forms.TextBox();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lbBuyNumber = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbSetName = new System.Windows.Forms.Label();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.lbMaxSerial = new System.Windows.Forms.Label();
            this.lbPOID = new System.Windows.Forms.Label();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.lbLastInputItem = new System.Windows.Forms.Label();
            this.lbTotalUnit = new System.Windows.Forms.Label();
            this.tbHiddenCost = new System.Windows.Forms.TextBox();
            this.cbHiddenCost = new System.Windows.Forms.ComboBox();
            this.tbExchangeRate = new System.Windows.Forms.TextBox();
            this.tbHiddenDiscount = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 8);
            this.label14.Size = new System.Drawing.Size(150, 23);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Name = "label14";
            this.label14.TabIndex = 0;
            this.label14.Text = "รวมเงิน";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoney
            // 
            this.lbMoney.Location = new System.Drawing.Point(164, 8);
            this.lbMoney.Size = new System.Drawing.Size(150, 23);
            this.lbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.TabIndex = 1;
            this.lbMoney.Text = "0";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(320, 8);
            this.label16.Size = new System.Drawing.Size(150, 23);
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.Name = "label16";
            this.label16.TabIndex = 2;
            this.label16.Text = "ราคาก่อน Vat";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSumMoney
            // 
            this.lbSumMoney.Location = new System.Drawing.Point(476, 8);
            this.lbSumMoney.Size = new System.Drawing.Size(150, 23);
            this.lbSumMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumMoney.Name = "lbSumMoney";
            this.lbSumMoney.TabIndex = 3;
            this.lbSumMoney.Text = "0";
            this.lbSumMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(632, 8);
            this.label19.Size = new System.Drawing.Size(150, 23);
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Name = "label19";
            this.label19.TabIndex = 4;
            this.label19.Text = "รวมทั้งสิ้น";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Location = new System.Drawing.Point(788, 8);
            this.lbTotalPrice.Size = new System.Drawing.Size(150, 23);
            this.lbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.TabIndex = 5;
            this.lbTotalPrice.Text = "0";
            this.lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 37);
            this.label17.Size = new System.Drawing.Size(150, 23);
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.Name = "label17";
            this.label17.TabIndex = 6;
            this.label17.Text = "Vat";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVat
            // 
            this.lbVat.Location = new System.Drawing.Point(164, 37);
            this.lbVat.Size = new System.Drawing.Size(150, 23);
            this.lbVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVat.Name = "lbVat";
            this.lbVat.TabIndex = 7;
            this.lbVat.Text = "0";
            this.lbVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(320, 37);
            this.label15.Size = new System.Drawing.Size(150, 23);
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Name = "label15";
            this.label15.TabIndex = 8;
            this.label15.Text = "ส่วนลด";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDCPercent
            // 
            this.lbDCPercent.Location = new System.Drawing.Point(476, 37);
            this.lbDCPercent.Size = new System.Drawing.Size(150, 23);
            this.lbDCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDCPercent.Name = "lbDCPercent";
            this.lbDCPercent.TabIndex = 9;
            this.lbDCPercent.Text = "0";
            this.lbDCPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(632, 37);
            this.lbSerialNumber.Size = new System.Drawing.Size(150, 23);
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.TabIndex = 10;
            this.lbSerialNumber.Text = "&Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductSet
            // 
            this.lbProductSet.Location = new System.Drawing.Point(788, 37);
            this.lbProductSet.Size = new System.Drawing.Size(150, 23);
            this.lbProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.TabIndex = 11;
            this.lbProductSet.Text = "&Product Set (รายการต่อ 1 ชุด)";
            this.lbProductSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFrameSummary
            // 
            this.lbFrameSummary.Location = new System.Drawing.Point(8, 66);
            this.lbFrameSummary.Size = new System.Drawing.Size(150, 23);
            this.lbFrameSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFrameSummary.Name = "lbFrameSummary";
            this.lbFrameSummary.TabIndex = 12;
            this.lbFrameSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(164, 66);
            this.label18.Size = new System.Drawing.Size(150, 23);
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.Name = "label18";
            this.label18.TabIndex = 13;
            this.label18.Text = "Currency (สกุลเงิน)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCurrency
            // 
            this.cbCurrency.Location = new System.Drawing.Point(320, 66);
            this.cbCurrency.Size = new System.Drawing.Size(130, 23);
            this.cbCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.TabIndex = 14;
            this.cbCurrency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCurrency_KeyPress);
            this.cbCurrency.SelectedIndexChanged += new System.EventHandler(this.cbCurrency_SelectedIndexChanged);
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(456, 66);
            this.tbCopy.Size = new System.Drawing.Size(130, 23);
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.TabIndex = 15;
            this.tbCopy.Visible = false;
            // 
            // lbDateTimeTax
            // 
            this.lbDateTimeTax.Location = new System.Drawing.Point(592, 66);
            this.lbDateTimeTax.Size = new System.Drawing.Size(150, 23);
            this.lbDateTimeTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDateTimeTax.Name = "lbDateTimeTax";
            this.lbDateTimeTax.TabIndex = 16;
            this.lbDateTimeTax.Text = "วันที่ใบกำกับภาษี";
            this.lbDateTimeTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpDateTimeTax
            // 
            this.dpDateTimeTax.Location = new System.Drawing.Point(748, 66);
            this.dpDateTimeTax.Size = new System.Drawing.Size(130, 23);
            this.dpDateTimeTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDateTimeTax.Name = "dpDateTimeTax";
            this.dpDateTimeTax.TabIndex = 17;
            this.dpDateTimeTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDateTimeTax_KeyPress);
            this.dpDateTimeTax.ValueChanged += new System.EventHandler(this.dpDateTimeTax_ValueChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 95);
            this.label10.Size = new System.Drawing.Size(150, 23);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Name = "label10";
            this.label10.TabIndex = 18;
            this.label10.Text = "จำนวน";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(164, 95);
            this.tbNumber.Size = new System.Drawing.Size(130, 23);
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.TabIndex = 19;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            // 
            // lbAutoInput
            // 
            this.lbAutoInput.Location = new System.Drawing.Point(300, 95);
            this.lbAutoInput.Size = new System.Drawing.Size(150, 23);
            this.lbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoInput.Name = "lbAutoInput";
            this.lbAutoInput.TabIndex = 20;
            this.lbAutoInput.Text = "Barcode";
            this.lbAutoInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.Location = new System.Drawing.Point(456, 95);
            this.tbAutoInput.Size = new System.Drawing.Size(130, 23);
            this.tbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.TabIndex = 21;
            this.tbAutoInput.Enter += new System.EventHandler(this.tbAutoInput_Enter);
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            this.tbAutoInput.Leave += new System.EventHandler(this.tbAutoInput_Leave);
            this.tbAutoInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAutoInput_KeyDown);
            // 
            // lbNumberSet
            // 
            this.lbNumberSet.Location = new System.Drawing.Point(592, 95);
            this.lbNumberSet.Size = new System.Drawing.Size(150, 23);
            this.lbNumberSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberSet.Name = "lbNumberSet";
            this.lbNumberSet.TabIndex = 22;
            this.lbNumberSet.Text = "จำนวน";
            this.lbNumberSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumberSet
            // 
            this.tbNumberSet.Location = new System.Drawing.Point(748, 95);
            this.tbNumberSet.Size = new System.Drawing.Size(130, 23);
            this.tbNumberSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumberSet.Name = "tbNumberSet";
            this.tbNumberSet.TabIndex = 23;
            this.tbNumberSet.EnabledChanged += new System.EventHandler(this.tbNumberSet_EnabledChanged);
            this.tbNumberSet.Enter += new System.EventHandler(this.tbNumberSet_Enter);
            this.tbNumberSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumberSet_KeyPress);
            this.tbNumberSet.Leave += new System.EventHandler(this.tbNumberSet_Leave);
            // 
            // lbAutoInputSet
            // 
            this.lbAutoInputSet.Location = new System.Drawing.Point(8, 124);
            this.lbAutoInputSet.Size = new System.Drawing.Size(150, 23);
            this.lbAutoInputSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoInputSet.Name = "lbAutoInputSet";
            this.lbAutoInputSet.TabIndex = 24;
            this.lbAutoInputSet.Text = "Barcode";
            this.lbAutoInputSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAutoInputSet
            // 
            this.tbAutoInputSet.Location = new System.Drawing.Point(164, 124);
            this.tbAutoInputSet.Size = new System.Drawing.Size(130, 23);
            this.tbAutoInputSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAutoInputSet.Name = "tbAutoInputSet";
            this.tbAutoInputSet.TabIndex = 25;
            this.tbAutoInputSet.EnabledChanged += new System.EventHandler(this.tbAutoInputSet_EnabledChanged);
            this.tbAutoInputSet.Enter += new System.EventHandler(this.tbAutoInputSet_Enter);
            this.tbAutoInputSet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInputSet_KeyPress);
            this.tbAutoInputSet.Leave += new System.EventHandler(this.tbAutoInputSet_Leave);
            this.tbAutoInputSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAutoInputSet_KeyDown);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(300, 124);
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 26;
            this.label3.Text = "Cre&dit (เครดิต วัน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCredit
            // 
            this.tbCredit.Location = new System.Drawing.Point(456, 124);
            this.tbCredit.Size = new System.Drawing.Size(130, 23);
            this.tbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.TabIndex = 27;
            this.tbCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCredit_KeyPress);
            this.tbCredit.Leave += new System.EventHandler(this.tbCredit_Leave);
            this.tbCredit.Enter += new System.EventHandler(this.tbCredit_Enter);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(592, 124);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 28;
            this.label1.Text = "&Bill Number (บิลเลขที่)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(748, 124);
            this.tbBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 29;
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 153);
            this.label9.Size = new System.Drawing.Size(150, 23);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Name = "label9";
            this.label9.TabIndex = 30;
            this.label9.Text = "ส่วนลดเงินสด";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDCCash
            // 
            this.tbDCCash.Location = new System.Drawing.Point(164, 153);
            this.tbDCCash.Size = new System.Drawing.Size(130, 23);
            this.tbDCCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDCCash.Name = "tbDCCash";
            this.tbDCCash.TabIndex = 31;
            this.tbDCCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCCash_KeyPress);
            this.tbDCCash.Leave += new System.EventHandler(this.tbDCCash_Leave);
            this.tbDCCash.TextChanged += new System.EventHandler(this.tbDCCash_TextChanged);
            this.tbDCCash.Enter += new System.EventHandler(this.tbDCCash_Enter);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(300, 153);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 32;
            this.label2.Text = "&Date (วันที่)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpDate
            // 
            this.dpDate.Location = new System.Drawing.Point(456, 153);
            this.dpDate.Size = new System.Drawing.Size(130, 23);
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDate.Name = "dpDate";
            this.dpDate.TabIndex = 33;
            this.dpDate.ValueChanged += new System.EventHandler(this.dpDate_ValueChanged);
            this.dpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDate_KeyPress);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(592, 153);
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 34;
            this.label4.Text = "Vat Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVatType
            // 
            this.cbVatType.Location = new System.Drawing.Point(748, 153);
            this.cbVatType.Size = new System.Drawing.Size(130, 23);
            this.cbVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbVatType.Name = "cbVatType";
            this.cbVatType.TabIndex = 35;
            this.cbVatType.Items.AddRange(new object[] { "ราคาสินค้า ยังไม่รวมภาษี (แยกนอก)", "ราคาสินค้า รวมภาษีแล้ว (รวมใน)" });
            this.cbVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVatType_KeyPress);
            this.cbVatType.SelectedIndexChanged += new System.EventHandler(this.cbVatType_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 182);
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 36;
            this.label8.Text = "ส่วนลด %";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDCPercent
            // 
            this.tbDCPercent.Location = new System.Drawing.Point(164, 182);
            this.tbDCPercent.Size = new System.Drawing.Size(130, 23);
            this.tbDCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDCPercent.Name = "tbDCPercent";
            this.tbDCPercent.TabIndex = 37;
            this.tbDCPercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDCPercent_KeyPress);
            this.tbDCPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDCPercent_KeyDown);
            this.tbDCPercent.Leave += new System.EventHandler(this.tbDCPercent_Leave);
            this.tbDCPercent.TextChanged += new System.EventHandler(this.tbDCPercent_TextChanged);
            this.tbDCPercent.Enter += new System.EventHandler(this.tbDCPercent_Enter);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(300, 182);
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 38;
            this.label5.Text = "Tax (ภาษี)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbHaveTax
            // 
            this.cbHaveTax.Location = new System.Drawing.Point(456, 182);
            this.cbHaveTax.Size = new System.Drawing.Size(130, 23);
            this.cbHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHaveTax.Name = "cbHaveTax";
            this.cbHaveTax.TabIndex = 39;
            this.cbHaveTax.Items.AddRange(new object[] { "ยกเว้นภาษี", "คิดภาษี" });
            this.cbHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHaveTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbHaveTax_KeyPress);
            this.cbHaveTax.SelectedIndexChanged += new System.EventHandler(this.cbHaveTax_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(592, 182);
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 40;
            this.label7.Text = "% Vat";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPercentVat
            // 
            this.tbPercentVat.Location = new System.Drawing.Point(748, 182);
            this.tbPercentVat.Size = new System.Drawing.Size(130, 23);
            this.tbPercentVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPercentVat.Name = "tbPercentVat";
            this.tbPercentVat.TabIndex = 41;
            this.tbPercentVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbPercentVat_KeyDown);
            this.tbPercentVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPercentVat_KeyPress);
            this.tbPercentVat.Leave += new System.EventHandler(this.tbPercentVat_Leave);
            this.tbPercentVat.TextChanged += new System.EventHandler(this.tbPercentVat_TextChanged);
            this.tbPercentVat.Enter += new System.EventHandler(this.tbPercentVat_Enter);
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(8, 211);
            this.pbPercent.Size = new System.Drawing.Size(200, 23);
            this.pbPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.TabIndex = 42;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(214, 211);
            this.label11.Size = new System.Drawing.Size(150, 23);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Name = "label11";
            this.label11.TabIndex = 43;
            this.label11.Text = "Commen&t (หมายเหตุ)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(370, 211);
            this.tbComment.Size = new System.Drawing.Size(130, 23);
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Name = "tbComment";
            this.tbComment.TabIndex = 44;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(506, 211);
            this.label20.Size = new System.Drawing.Size(150, 23);
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.Name = "label20";
            this.label20.TabIndex = 45;
            this.label20.Text = "Buy ID";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBuyNumber
            // 
            this.lbBuyNumber.Location = new System.Drawing.Point(662, 211);
            this.lbBuyNumber.Size = new System.Drawing.Size(150, 23);
            this.lbBuyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyNumber.Name = "lbBuyNumber";
            this.lbBuyNumber.TabIndex = 46;
            this.lbBuyNumber.Text = "0";
            this.lbBuyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(818, 211);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 47;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(8, 240);
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.TabIndex = 48;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Location = new System.Drawing.Point(164, 240);
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.TabIndex = 49;
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(320, 240);
            this.lbProductName.Size = new System.Drawing.Size(150, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 50;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSetName
            // 
            this.lbSetName.Location = new System.Drawing.Point(476, 240);
            this.lbSetName.Size = new System.Drawing.Size(150, 23);
            this.lbSetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSetName.Name = "lbSetName";
            this.lbSetName.TabIndex = 51;
            this.lbSetName.Text = "";
            this.lbSetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(632, 240);
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 52;
            this.label6.Text = "S&upplier (ผู้จำหน่าย)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Location = new System.Drawing.Point(788, 240);
            this.lbSupplierName.Size = new System.Drawing.Size(150, 23);
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.TabIndex = 53;
            this.lbSupplierName.Text = "";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMaxSerial
            // 
            this.lbMaxSerial.Location = new System.Drawing.Point(8, 269);
            this.lbMaxSerial.Size = new System.Drawing.Size(150, 23);
            this.lbMaxSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMaxSerial.Name = "lbMaxSerial";
            this.lbMaxSerial.TabIndex = 54;
            this.lbMaxSerial.Text = "Max 0 รายการ";
            this.lbMaxSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPOID
            // 
            this.lbPOID.Location = new System.Drawing.Point(164, 269);
            this.lbPOID.Size = new System.Drawing.Size(150, 23);
            this.lbPOID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPOID.Name = "lbPOID";
            this.lbPOID.TabIndex = 55;
            this.lbPOID.Text = "0";
            this.lbPOID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Location = new System.Drawing.Point(320, 269);
            this.lbHeadDetail.Size = new System.Drawing.Size(150, 23);
            this.lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.TabIndex = 56;
            this.lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(476, 269);
            this.lbDocNumber.Size = new System.Drawing.Size(150, 23);
            this.lbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.TabIndex = 57;
            this.lbDocNumber.Text = "0";
            this.lbDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbLastInputItem
            // 
            this.lbLastInputItem.Location = new System.Drawing.Point(632, 269);
            this.lbLastInputItem.Size = new System.Drawing.Size(150, 23);
            this.lbLastInputItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLastInputItem.Name = "lbLastInputItem";
            this.lbLastInputItem.TabIndex = 58;
            this.lbLastInputItem.Text = "";
            this.lbLastInputItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalUnit
            // 
            this.lbTotalUnit.Location = new System.Drawing.Point(788, 269);
            this.lbTotalUnit.Size = new System.Drawing.Size(150, 23);
            this.lbTotalUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalUnit.Name = "lbTotalUnit";
            this.lbTotalUnit.TabIndex = 59;
            this.lbTotalUnit.Text = "0 Unit";
            this.lbTotalUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 298);
            this.label12.Size = new System.Drawing.Size(150, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 60;
            this.label12.Text = "ต้นทุนแฝง";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbHiddenCost
            // 
            this.tbHiddenCost.Location = new System.Drawing.Point(164, 298);
            this.tbHiddenCost.Size = new System.Drawing.Size(130, 23);
            this.tbHiddenCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbHiddenCost.Name = "tbHiddenCost";
            this.tbHiddenCost.TabIndex = 61;
            this.tbHiddenCost.Enter += new System.EventHandler(this.tbHiddenCost_Enter);
            this.tbHiddenCost.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHiddenCost_KeyPress);
            this.tbHiddenCost.Leave += new System.EventHandler(this.tbHiddenCost_Leave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(300, 298);
            this.label13.Size = new System.Drawing.Size(150, 23);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Name = "label13";
            this.label13.TabIndex = 62;
            this.label13.Text = "เฉลี่ยต้นทุนแฝง";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbHiddenCost
            // 
            this.cbHiddenCost.Location = new System.Drawing.Point(456, 298);
            this.cbHiddenCost.Size = new System.Drawing.Size(130, 23);
            this.cbHiddenCost.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHiddenCost.Name = "cbHiddenCost";
            this.cbHiddenCost.TabIndex = 63;
            this.cbHiddenCost.Items.AddRange(new object[] { "เฉลี่ยตามราคาซื้อ", "เฉลี่ยตามจำนวน", "เฉลี่ยตามน้ำหนักรวมบรรจุภัณฑ์" });
            this.cbHiddenCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(592, 298);
            this.label21.Size = new System.Drawing.Size(150, 23);
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.Name = "label21";
            this.label21.TabIndex = 64;
            this.label21.Text = "Exchange Rate";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbExchangeRate
            // 
            this.tbExchangeRate.Location = new System.Drawing.Point(748, 298);
            this.tbExchangeRate.Size = new System.Drawing.Size(130, 23);
            this.tbExchangeRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbExchangeRate.Name = "tbExchangeRate";
            this.tbExchangeRate.TabIndex = 65;
            this.tbExchangeRate.Enter += new System.EventHandler(this.tbExchangeRate_Enter);
            this.tbExchangeRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbExchangeRate_KeyPress);
            this.tbExchangeRate.Leave += new System.EventHandler(this.tbExchangeRate_Leave);
            // 
            // lbHiddenDiscount
            // 
            this.lbHiddenDiscount.Location = new System.Drawing.Point(8, 327);
            this.lbHiddenDiscount.Size = new System.Drawing.Size(150, 23);
            this.lbHiddenDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHiddenDiscount.Name = "lbHiddenDiscount";
            this.lbHiddenDiscount.TabIndex = 66;
            this.lbHiddenDiscount.Text = "ส่วนลดแฝง";
            this.lbHiddenDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbHiddenDiscount
            // 
            this.tbHiddenDiscount.Location = new System.Drawing.Point(164, 327);
            this.tbHiddenDiscount.Size = new System.Drawing.Size(130, 23);
            this.tbHiddenDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbHiddenDiscount.Name = "tbHiddenDiscount";
            this.tbHiddenDiscount.TabIndex = 67;
            this.tbHiddenDiscount.Enter += new System.EventHandler(this.tbHiddenDiscount_Enter);
            this.tbHiddenDiscount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHiddenDiscount_KeyPress);
            this.tbHiddenDiscount.Leave += new System.EventHandler(this.tbHiddenDiscount_Leave);
            // 
            // btSupplier
            // 
            this.btSupplier.Location = new System.Drawing.Point(8, 356);
            this.btSupplier.Size = new System.Drawing.Size(110, 23);
            this.btSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.TabIndex = 68;
            this.btSupplier.Text = "S&upplier (ผู้จำหน่าย)";
            this.btSupplier.Click += new System.EventHandler(this.btSupplier_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(124, 356);
            this.btDelete.Size = new System.Drawing.Size(110, 23);
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 69;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(240, 356);
            this.btAdd.Size = new System.Drawing.Size(110, 23);
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Name = "btAdd";
            this.btAdd.TabIndex = 70;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(356, 356);
            this.btEdit.Size = new System.Drawing.Size(110, 23);
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Name = "btEdit";
            this.btEdit.TabIndex = 71;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btDeleteSet
            // 
            this.btDeleteSet.Location = new System.Drawing.Point(472, 356);
            this.btDeleteSet.Size = new System.Drawing.Size(110, 23);
            this.btDeleteSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteSet.Name = "btDeleteSet";
            this.btDeleteSet.TabIndex = 72;
            this.btDeleteSet.Text = "Delete (ลบในชุด)";
            this.btDeleteSet.Click += new System.EventHandler(this.btDeleteSet_Click);
            // 
            // btAddSet
            // 
            this.btAddSet.Location = new System.Drawing.Point(588, 356);
            this.btAddSet.Size = new System.Drawing.Size(110, 23);
            this.btAddSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddSet.Name = "btAddSet";
            this.btAddSet.TabIndex = 73;
            this.btAddSet.Text = "Add (เพิ่มสินค้าในชุด)";
            this.btAddSet.Click += new System.EventHandler(this.btAddSet_Click);
            // 
            // btEditSet
            // 
            this.btEditSet.Location = new System.Drawing.Point(704, 356);
            this.btEditSet.Size = new System.Drawing.Size(110, 23);
            this.btEditSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditSet.Name = "btEditSet";
            this.btEditSet.TabIndex = 74;
            this.btEditSet.Text = "Edit (แก้ไขในชุด)";
            this.btEditSet.Click += new System.EventHandler(this.btEditSet_Click);
            // 
            // btDeleteSerial
            // 
            this.btDeleteSerial.Location = new System.Drawing.Point(820, 356);
            this.btDeleteSerial.Size = new System.Drawing.Size(110, 23);
            this.btDeleteSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteSerial.Name = "btDeleteSerial";
            this.btDeleteSerial.TabIndex = 75;
            this.btDeleteSerial.Text = "&7 (ลบSerial)";
            this.btDeleteSerial.Click += new System.EventHandler(this.btDeleteSerial_Click);
            // 
            // btAddSerial
            // 
            this.btAddSerial.Location = new System.Drawing.Point(8, 385);
            this.btAddSerial.Size = new System.Drawing.Size(110, 23);
            this.btAddSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddSerial.Name = "btAddSerial";
            this.btAddSerial.TabIndex = 76;
            this.btAddSerial.Text = "&6 (เพิ่มSerial)";
            this.btAddSerial.Click += new System.EventHandler(this.btAddSerial_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(124, 385);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 77;
            this.btOK.Text = "&OK (บันทึก)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(240, 385);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 78;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAddProductSet
            // 
            this.btAddProductSet.Location = new System.Drawing.Point(356, 385);
            this.btAddProductSet.Size = new System.Drawing.Size(110, 23);
            this.btAddProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddProductSet.Name = "btAddProductSet";
            this.btAddProductSet.TabIndex = 79;
            this.btAddProductSet.Text = "&4 Product Set (เพิ่มสินค้าชุด)";
            this.btAddProductSet.Click += new System.EventHandler(this.btAddProductSet_Click);
            // 
            // btAddNewProductSet
            // 
            this.btAddNewProductSet.Location = new System.Drawing.Point(472, 385);
            this.btAddNewProductSet.Size = new System.Drawing.Size(110, 23);
            this.btAddNewProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddNewProductSet.Name = "btAddNewProductSet";
            this.btAddNewProductSet.TabIndex = 80;
            this.btAddNewProductSet.Text = "&5 New Set (เพิ่มชุดใหม่)";
            this.btAddNewProductSet.Click += new System.EventHandler(this.btAddNewProductSet_Click);
            // 
            // btAddSerialGroup
            // 
            this.btAddSerialGroup.Location = new System.Drawing.Point(588, 385);
            this.btAddSerialGroup.Size = new System.Drawing.Size(110, 23);
            this.btAddSerialGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddSerialGroup.Name = "btAddSerialGroup";
            this.btAddSerialGroup.TabIndex = 81;
            this.btAddSerialGroup.Text = "Add Serial Group";
            this.btAddSerialGroup.Click += new System.EventHandler(this.btAddSerialGroup_Click);
            // 
            // btViewLastBuyPrice
            // 
            this.btViewLastBuyPrice.Location = new System.Drawing.Point(704, 385);
            this.btViewLastBuyPrice.Size = new System.Drawing.Size(110, 23);
            this.btViewLastBuyPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btViewLastBuyPrice.Name = "btViewLastBuyPrice";
            this.btViewLastBuyPrice.TabIndex = 82;
            this.btViewLastBuyPrice.Text = "View Last Buy Price";
            this.btViewLastBuyPrice.Click += new System.EventHandler(this.btViewLastBuyPrice_Click);
            // 
            // btProductSizeDown
            // 
            this.btProductSizeDown.Location = new System.Drawing.Point(820, 385);
            this.btProductSizeDown.Size = new System.Drawing.Size(110, 23);
            this.btProductSizeDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProductSizeDown.Name = "btProductSizeDown";
            this.btProductSizeDown.TabIndex = 83;
            this.btProductSizeDown.Text = "-";
            this.btProductSizeDown.Click += new System.EventHandler(this.btProductSizeDown_Click);
            // 
            // btProductSizeUp
            // 
            this.btProductSizeUp.Location = new System.Drawing.Point(8, 414);
            this.btProductSizeUp.Size = new System.Drawing.Size(110, 23);
            this.btProductSizeUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProductSizeUp.Name = "btProductSizeUp";
            this.btProductSizeUp.TabIndex = 84;
            this.btProductSizeUp.Text = "+";
            this.btProductSizeUp.Click += new System.EventHandler(this.btProductSizeUp_Click);
            // 
            // btEditSellPrice
            // 
            this.btEditSellPrice.Location = new System.Drawing.Point(124, 414);
            this.btEditSellPrice.Size = new System.Drawing.Size(110, 23);
            this.btEditSellPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditSellPrice.Name = "btEditSellPrice";
            this.btEditSellPrice.TabIndex = 85;
            this.btEditSellPrice.Text = "Edit Sell Price";
            this.btEditSellPrice.Click += new System.EventHandler(this.btEditSellPrice_Click);
            // 
            // btAddProductCode
            // 
            this.btAddProductCode.Location = new System.Drawing.Point(240, 414);
            this.btAddProductCode.Size = new System.Drawing.Size(110, 23);
            this.btAddProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddProductCode.Name = "btAddProductCode";
            this.btAddProductCode.TabIndex = 86;
            this.btAddProductCode.Text = "Add Product Code";
            this.btAddProductCode.Click += new System.EventHandler(this.btAddProductCode_Click);
            // 
            // btAddSetProductCode
            // 
            this.btAddSetProductCode.Location = new System.Drawing.Point(356, 414);
            this.btAddSetProductCode.Size = new System.Drawing.Size(110, 23);
            this.btAddSetProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddSetProductCode.Name = "btAddSetProductCode";
            this.btAddSetProductCode.TabIndex = 87;
            this.btAddSetProductCode.Text = "Add Set Product Code";
            this.btAddSetProductCode.Click += new System.EventHandler(this.btAddSetProductCode_Click);
            // 
            // btNumber
            // 
            this.btNumber.Location = new System.Drawing.Point(472, 414);
            this.btNumber.Size = new System.Drawing.Size(110, 23);
            this.btNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btNumber.Name = "btNumber";
            this.btNumber.TabIndex = 88;
            this.btNumber.Text = "X (จำนวน)";
            // 
            // btAddService
            // 
            this.btAddService.Location = new System.Drawing.Point(588, 414);
            this.btAddService.Size = new System.Drawing.Size(110, 23);
            this.btAddService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddService.Name = "btAddService";
            this.btAddService.TabIndex = 89;
            this.btAddService.Text = "&3 Service (เพิ่มบริการ)";
            this.btAddService.Click += new System.EventHandler(this.btAddService_Click);
            // 
            // btAddFromExcelFile
            // 
            this.btAddFromExcelFile.Location = new System.Drawing.Point(704, 414);
            this.btAddFromExcelFile.Size = new System.Drawing.Size(110, 23);
            this.btAddFromExcelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddFromExcelFile.Name = "btAddFromExcelFile";
            this.btAddFromExcelFile.TabIndex = 90;
            this.btAddFromExcelFile.Text = "&Load Excel File (โหลดไฟล์ Excel)";
            this.btAddFromExcelFile.Click += new System.EventHandler(this.btAddFromExcelFile_Click);
            // 
            // btAddFromMobile
            // 
            this.btAddFromMobile.Location = new System.Drawing.Point(820, 414);
            this.btAddFromMobile.Size = new System.Drawing.Size(110, 23);
            this.btAddFromMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddFromMobile.Name = "btAddFromMobile";
            this.btAddFromMobile.TabIndex = 91;
            this.btAddFromMobile.Text = "Add From Mobile";
            this.btAddFromMobile.Click += new System.EventHandler(this.btAddFromMobile_Click);
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(8, 443);
            this.dtGProduct.Size = new System.Drawing.Size(960, 200);
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.TabIndex = 92;
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            // 
            // dtGProductSet
            // 
            this.dtGProductSet.Location = new System.Drawing.Point(8, 649);
            this.dtGProductSet.Size = new System.Drawing.Size(960, 200);
            this.dtGProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProductSet.Name = "dtGProductSet";
            this.dtGProductSet.TabIndex = 93;
            this.dtGProductSet.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProductSet_RowDoubleClick);
            this.dtGProductSet.SelectionChanged += new System.EventHandler(this.dtGProductSet_SelectionChanged);
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(8, 855);
            this.dtGSN.Size = new System.Drawing.Size(960, 200);
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.TabIndex = 94;
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(8, 1061);
            this.dtGExpire.Size = new System.Drawing.Size(960, 200);
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.TabIndex = 95;
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            this.ctSetProductColor.Name = "ctSetProductColor";
            this.ctSetProductColor.Text = "Set Product Color";
            this.ctSetProductColor.Click += new System.EventHandler(this.ctSetProductColor_Click);
            // 
            // fBuy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btSupplier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbMoney);
            this.Controls.Add(this.lbSumMoney);
            this.Controls.Add(this.lbTotalPrice);
            this.Controls.Add(this.lbVat);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDeleteSet);
            this.Controls.Add(this.btAddSet);
            this.Controls.Add(this.btEditSet);
            this.Controls.Add(this.btDeleteSerial);
            this.Controls.Add(this.btAddSerial);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btAddProductSet);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.lbDCPercent);
            this.Controls.Add(this.btAddNewProductSet);
            this.Controls.Add(this.btAddSerialGroup);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.lbProductSet);
            this.Controls.Add(this.btViewLastBuyPrice);
            this.Controls.Add(this.btProductSizeDown);
            this.Controls.Add(this.btProductSizeUp);
            this.Controls.Add(this.btEditSellPrice);
            this.Controls.Add(this.btAddProductCode);
            this.Controls.Add(this.btAddSetProductCode);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbAutoInput);
            this.Controls.Add(this.btNumber);
            this.Controls.Add(this.lbNumberSet);
            this.Controls.Add(this.lbAutoInputSet);
            this.Controls.Add(this.btAddService);
            this.Controls.Add(this.lbFrameSummary);
            this.Controls.Add(this.btAddFromExcelFile);
            this.Controls.Add(this.cbCurrency);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dpDateTimeTax);
            this.Controls.Add(this.lbDateTimeTax);
            this.Controls.Add(this.btAddFromMobile);
            this.Controls.Add(this.lbHiddenDiscount);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.dtGProductSet);
            this.Controls.Add(this.dtGSN);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbAutoInput);
            this.Controls.Add(this.tbNumberSet);
            this.Controls.Add(this.tbAutoInputSet);
            this.Controls.Add(this.tbCredit);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.tbDCCash);
            this.Controls.Add(this.dpDate);
            this.Controls.Add(this.cbVatType);
            this.Controls.Add(this.tbDCPercent);
            this.Controls.Add(this.cbHaveTax);
            this.Controls.Add(this.tbPercentVat);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lbBuyNumber);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.lbNumberItems3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.lbSetName);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.lbMaxSerial);
            this.Controls.Add(this.lbPOID);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.lbDocNumber);
            this.Controls.Add(this.lbLastInputItem);
            this.Controls.Add(this.lbTotalUnit);
            this.Controls.Add(this.tbHiddenCost);
            this.Controls.Add(this.cbHiddenCost);
            this.Controls.Add(this.tbExchangeRate);
            this.Controls.Add(this.tbHiddenDiscount);
            this.KeyPreview = true;
            this.Name = "fBuy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "&Buy (ซื้อสินค้า)";
            this.Load += new System.EventHandler(this.fBuy_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.fBuy_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
