namespace ZenviTra
{
    partial class fCNSupplier
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cbReturnType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btRefreshRow = new System.Windows.Forms.Button();
            this.lbCNMoneyUsed = new System.Windows.Forms.Label();
            this.lbCNMoneyUsedPre = new System.Windows.Forms.Label();
            this.lbCNMoneyCanUse = new System.Windows.Forms.Label();
            this.lbCNMoneyCanUsePre = new System.Windows.Forms.Label();
            this.lbOldPrice = new System.Windows.Forms.Label();
            this.lbOldPricePre = new System.Windows.Forms.Label();
            this.lbNewPrice = new System.Windows.Forms.Label();
            this.lbNewPricePre = new System.Windows.Forms.Label();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.tbPercentVat = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbVat = new System.Windows.Forms.Label();
            this.lbTotalPrice = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbMoneyPre = new System.Windows.Forms.Label();
            this.btAddService = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.dpBuyDate = new System.Windows.Forms.DateTimePicker();
            this.lbBuyDate = new System.Windows.Forms.Label();
            this.tbBuyDocNo = new System.Windows.Forms.TextBox();
            this.lbBuyDocNo = new System.Windows.Forms.Label();
            this.tbBuyBillNumber = new System.Windows.Forms.TextBox();
            this.lbBuyBillNumber = new System.Windows.Forms.Label();
            this.cbCNType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbHaveTax = new System.Windows.Forms.ComboBox();
            this.lbHaveTax = new System.Windows.Forms.Label();
            this.cbVatType = new System.Windows.Forms.ComboBox();
            this.lbVatType = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.lbSupplierHead = new System.Windows.Forms.Label();
            this.btSupplier = new System.Windows.Forms.Button();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.btAddSerialSelect = new System.Windows.Forms.Button();
            this.lbMaxSerial = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.btDeleteSerial = new System.Windows.Forms.Button();
            this.btAddSerial = new System.Windows.Forms.Button();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.lbAutoInput = new System.Windows.Forms.Label();
            this.btNumber = new System.Windows.Forms.Button();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.tbAutoInput = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            this.SuspendLayout();
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Size = new System.Drawing.Size(150, 23);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "การคืนเงิน";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbReturnType
            // 
            this.cbReturnType.Location = new System.Drawing.Point(164, 8);
            this.cbReturnType.Size = new System.Drawing.Size(130, 23);
            this.cbReturnType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReturnType.Name = "cbReturnType";
            this.cbReturnType.TabIndex = 1;
            this.cbReturnType.Items.AddRange(new object[] { "คืนเป็นเงินสด", "เก็บไว้หักหนี้กับใบซื้อที่ยังไม่ได้ชำระเงิน" });
            this.cbReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReturnType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReturnType_KeyPress);
            // 
            // lbCNMoneyUsedPre
            // 
            this.lbCNMoneyUsedPre.Location = new System.Drawing.Point(300, 8);
            this.lbCNMoneyUsedPre.Size = new System.Drawing.Size(150, 23);
            this.lbCNMoneyUsedPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCNMoneyUsedPre.Name = "lbCNMoneyUsedPre";
            this.lbCNMoneyUsedPre.TabIndex = 2;
            this.lbCNMoneyUsedPre.Text = "ลดหนี้ไปแล้ว";
            this.lbCNMoneyUsedPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCNMoneyUsed
            // 
            this.lbCNMoneyUsed.Location = new System.Drawing.Point(456, 8);
            this.lbCNMoneyUsed.Size = new System.Drawing.Size(150, 23);
            this.lbCNMoneyUsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCNMoneyUsed.Name = "lbCNMoneyUsed";
            this.lbCNMoneyUsed.TabIndex = 3;
            this.lbCNMoneyUsed.Text = "0";
            this.lbCNMoneyUsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCNMoneyCanUsePre
            // 
            this.lbCNMoneyCanUsePre.Location = new System.Drawing.Point(612, 8);
            this.lbCNMoneyCanUsePre.Size = new System.Drawing.Size(150, 23);
            this.lbCNMoneyCanUsePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCNMoneyCanUsePre.Name = "lbCNMoneyCanUsePre";
            this.lbCNMoneyCanUsePre.TabIndex = 4;
            this.lbCNMoneyCanUsePre.Text = "ลดหนี้ได้อีก";
            this.lbCNMoneyCanUsePre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCNMoneyCanUse
            // 
            this.lbCNMoneyCanUse.Location = new System.Drawing.Point(768, 8);
            this.lbCNMoneyCanUse.Size = new System.Drawing.Size(150, 23);
            this.lbCNMoneyCanUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCNMoneyCanUse.Name = "lbCNMoneyCanUse";
            this.lbCNMoneyCanUse.TabIndex = 5;
            this.lbCNMoneyCanUse.Text = "0";
            this.lbCNMoneyCanUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOldPricePre
            // 
            this.lbOldPricePre.Location = new System.Drawing.Point(8, 37);
            this.lbOldPricePre.Size = new System.Drawing.Size(150, 23);
            this.lbOldPricePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOldPricePre.Name = "lbOldPricePre";
            this.lbOldPricePre.TabIndex = 6;
            this.lbOldPricePre.Text = "ราคาเดิม";
            this.lbOldPricePre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOldPrice
            // 
            this.lbOldPrice.Location = new System.Drawing.Point(164, 37);
            this.lbOldPrice.Size = new System.Drawing.Size(150, 23);
            this.lbOldPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOldPrice.Name = "lbOldPrice";
            this.lbOldPrice.TabIndex = 7;
            this.lbOldPrice.Text = "0";
            this.lbOldPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewPricePre
            // 
            this.lbNewPricePre.Location = new System.Drawing.Point(320, 37);
            this.lbNewPricePre.Size = new System.Drawing.Size(150, 23);
            this.lbNewPricePre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNewPricePre.Name = "lbNewPricePre";
            this.lbNewPricePre.TabIndex = 8;
            this.lbNewPricePre.Text = "ราคาใหม่";
            this.lbNewPricePre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNewPrice
            // 
            this.lbNewPrice.Location = new System.Drawing.Point(476, 37);
            this.lbNewPrice.Size = new System.Drawing.Size(150, 23);
            this.lbNewPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNewPrice.Name = "lbNewPrice";
            this.lbNewPrice.TabIndex = 9;
            this.lbNewPrice.Text = "0";
            this.lbNewPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Location = new System.Drawing.Point(632, 37);
            this.lbHeadDetail.Size = new System.Drawing.Size(150, 23);
            this.lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.TabIndex = 10;
            this.lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(788, 37);
            this.label15.Size = new System.Drawing.Size(150, 23);
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Name = "label15";
            this.label15.TabIndex = 11;
            this.label15.Text = "% Vat";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPercentVat
            // 
            this.tbPercentVat.Location = new System.Drawing.Point(8, 66);
            this.tbPercentVat.Size = new System.Drawing.Size(130, 23);
            this.tbPercentVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPercentVat.Name = "tbPercentVat";
            this.tbPercentVat.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(144, 66);
            this.label12.Size = new System.Drawing.Size(150, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 13;
            this.label12.Text = "Vat";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVat
            // 
            this.lbVat.Location = new System.Drawing.Point(300, 66);
            this.lbVat.Size = new System.Drawing.Size(150, 23);
            this.lbVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVat.Name = "lbVat";
            this.lbVat.TabIndex = 14;
            this.lbVat.Text = "0";
            this.lbVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(456, 66);
            this.label20.Size = new System.Drawing.Size(150, 23);
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.Name = "label20";
            this.label20.TabIndex = 15;
            this.label20.Text = "รวมทั้งสิ้น";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Location = new System.Drawing.Point(612, 66);
            this.lbTotalPrice.Size = new System.Drawing.Size(150, 23);
            this.lbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.TabIndex = 16;
            this.lbTotalPrice.Text = "0";
            this.lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoneyPre
            // 
            this.lbMoneyPre.Location = new System.Drawing.Point(768, 66);
            this.lbMoneyPre.Size = new System.Drawing.Size(150, 23);
            this.lbMoneyPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyPre.Name = "lbMoneyPre";
            this.lbMoneyPre.TabIndex = 17;
            this.lbMoneyPre.Text = "รวมเงิน";
            this.lbMoneyPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoney
            // 
            this.lbMoney.Location = new System.Drawing.Point(8, 95);
            this.lbMoney.Size = new System.Drawing.Size(150, 23);
            this.lbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.TabIndex = 18;
            this.lbMoney.Text = "0";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(164, 95);
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 19;
            this.label6.Text = "รายการ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(320, 95);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 20;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(476, 95);
            this.label9.Size = new System.Drawing.Size(150, 23);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Name = "label9";
            this.label9.TabIndex = 21;
            this.label9.Text = "Commen&t (หมายเหตุ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(632, 95);
            this.tbComment.Size = new System.Drawing.Size(130, 23);
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Name = "tbComment";
            this.tbComment.TabIndex = 22;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(768, 95);
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 23;
            this.label8.Text = "Doc Number";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(8, 124);
            this.lbDocNumber.Size = new System.Drawing.Size(150, 23);
            this.lbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.TabIndex = 24;
            this.lbDocNumber.Text = "0";
            this.lbDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(164, 124);
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 25;
            this.label7.Text = "ID";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbID
            // 
            this.lbID.Location = new System.Drawing.Point(320, 124);
            this.lbID.Size = new System.Drawing.Size(150, 23);
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.Name = "lbID";
            this.lbID.TabIndex = 26;
            this.lbID.Text = "0";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBuyDate
            // 
            this.lbBuyDate.Location = new System.Drawing.Point(476, 124);
            this.lbBuyDate.Size = new System.Drawing.Size(150, 23);
            this.lbBuyDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyDate.Name = "lbBuyDate";
            this.lbBuyDate.TabIndex = 27;
            this.lbBuyDate.Text = "วันที่ใบซื้อ";
            this.lbBuyDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpBuyDate
            // 
            this.dpBuyDate.Location = new System.Drawing.Point(632, 124);
            this.dpBuyDate.Size = new System.Drawing.Size(130, 23);
            this.dpBuyDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpBuyDate.Name = "dpBuyDate";
            this.dpBuyDate.TabIndex = 28;
            this.dpBuyDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpBuyDate_KeyPress);
            // 
            // lbBuyDocNo
            // 
            this.lbBuyDocNo.Location = new System.Drawing.Point(768, 124);
            this.lbBuyDocNo.Size = new System.Drawing.Size(150, 23);
            this.lbBuyDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyDocNo.Name = "lbBuyDocNo";
            this.lbBuyDocNo.TabIndex = 29;
            this.lbBuyDocNo.Text = "Buy Doc Number";
            this.lbBuyDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBuyDocNo
            // 
            this.tbBuyDocNo.Location = new System.Drawing.Point(8, 153);
            this.tbBuyDocNo.Size = new System.Drawing.Size(130, 23);
            this.tbBuyDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyDocNo.Name = "tbBuyDocNo";
            this.tbBuyDocNo.TabIndex = 30;
            this.tbBuyDocNo.Enter += new System.EventHandler(this.tbBuyDocNo_Enter);
            this.tbBuyDocNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyDocNo_KeyPress);
            this.tbBuyDocNo.Leave += new System.EventHandler(this.tbBuyDocNo_Leave);
            // 
            // lbBuyBillNumber
            // 
            this.lbBuyBillNumber.Location = new System.Drawing.Point(144, 153);
            this.lbBuyBillNumber.Size = new System.Drawing.Size(150, 23);
            this.lbBuyBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBuyBillNumber.Name = "lbBuyBillNumber";
            this.lbBuyBillNumber.TabIndex = 31;
            this.lbBuyBillNumber.Text = "บิลซื้อเลขที่";
            this.lbBuyBillNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBuyBillNumber
            // 
            this.tbBuyBillNumber.Location = new System.Drawing.Point(300, 153);
            this.tbBuyBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBuyBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyBillNumber.Name = "tbBuyBillNumber";
            this.tbBuyBillNumber.TabIndex = 32;
            this.tbBuyBillNumber.Enter += new System.EventHandler(this.tbBuyBillNumber_Enter);
            this.tbBuyBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyBillNumber_KeyPress);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(436, 153);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 33;
            this.label1.Text = "ประเภท";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbCNType
            // 
            this.cbCNType.Location = new System.Drawing.Point(592, 153);
            this.cbCNType.Size = new System.Drawing.Size(130, 23);
            this.cbCNType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbCNType.Name = "cbCNType";
            this.cbCNType.TabIndex = 34;
            this.cbCNType.Items.AddRange(new object[] { "คืนสินค้า", "ปรับราคา (ไม่คืนสินค้า)" });
            this.cbCNType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCNType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCNType_KeyPress);
            // 
            // lbHaveTax
            // 
            this.lbHaveTax.Location = new System.Drawing.Point(728, 153);
            this.lbHaveTax.Size = new System.Drawing.Size(150, 23);
            this.lbHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHaveTax.Name = "lbHaveTax";
            this.lbHaveTax.TabIndex = 35;
            this.lbHaveTax.Text = "Tax (ภาษี)";
            this.lbHaveTax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbHaveTax
            // 
            this.cbHaveTax.Location = new System.Drawing.Point(8, 182);
            this.cbHaveTax.Size = new System.Drawing.Size(130, 23);
            this.cbHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHaveTax.Name = "cbHaveTax";
            this.cbHaveTax.TabIndex = 36;
            this.cbHaveTax.Items.AddRange(new object[] { "ยกเว้นภาษี", "คิดภาษี" });
            this.cbHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHaveTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbHaveTax_KeyPress);
            this.cbHaveTax.SelectedIndexChanged += new System.EventHandler(this.cbHaveTax_SelectedIndexChanged);
            // 
            // lbVatType
            // 
            this.lbVatType.Location = new System.Drawing.Point(144, 182);
            this.lbVatType.Size = new System.Drawing.Size(150, 23);
            this.lbVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVatType.Name = "lbVatType";
            this.lbVatType.TabIndex = 37;
            this.lbVatType.Text = "Vat Type";
            this.lbVatType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVatType
            // 
            this.cbVatType.Location = new System.Drawing.Point(300, 182);
            this.cbVatType.Size = new System.Drawing.Size(130, 23);
            this.cbVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbVatType.Name = "cbVatType";
            this.cbVatType.TabIndex = 38;
            this.cbVatType.Items.AddRange(new object[] { "ราคาสินค้า ยังไม่รวมภาษี (แยกนอก)", "ราคาสินค้า รวมภาษีแล้ว (รวมใน)" });
            this.cbVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbVatType_KeyPress);
            this.cbVatType.SelectedIndexChanged += new System.EventHandler(this.cbVatType_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(436, 182);
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 39;
            this.label4.Text = "&Date (วันที่)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpDate
            // 
            this.dpDate.Location = new System.Drawing.Point(592, 182);
            this.dpDate.Size = new System.Drawing.Size(130, 23);
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDate.Name = "dpDate";
            this.dpDate.TabIndex = 40;
            this.dpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDate_KeyPress);
            // 
            // lbSupplierHead
            // 
            this.lbSupplierHead.Location = new System.Drawing.Point(728, 182);
            this.lbSupplierHead.Size = new System.Drawing.Size(150, 23);
            this.lbSupplierHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierHead.Name = "lbSupplierHead";
            this.lbSupplierHead.TabIndex = 41;
            this.lbSupplierHead.Text = "S&upplier (ผู้จำหน่าย)";
            this.lbSupplierHead.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Location = new System.Drawing.Point(8, 211);
            this.lbSupplierName.Size = new System.Drawing.Size(150, 23);
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.TabIndex = 42;
            this.lbSupplierName.Text = "";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMaxSerial
            // 
            this.lbMaxSerial.Location = new System.Drawing.Point(164, 211);
            this.lbMaxSerial.Size = new System.Drawing.Size(150, 23);
            this.lbMaxSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMaxSerial.Name = "lbMaxSerial";
            this.lbMaxSerial.TabIndex = 43;
            this.lbMaxSerial.Text = "Max 0 รายการ";
            this.lbMaxSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(320, 211);
            this.lbSerialNumber.Size = new System.Drawing.Size(150, 23);
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.TabIndex = 44;
            this.lbSerialNumber.Text = "&Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Location = new System.Drawing.Point(476, 211);
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.TabIndex = 45;
            this.lbNumberItems3.Text = "0";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(632, 211);
            this.lbProductName.Size = new System.Drawing.Size(150, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 46;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(788, 211);
            this.label14.Size = new System.Drawing.Size(150, 23);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Name = "label14";
            this.label14.TabIndex = 47;
            this.label14.Text = "&Bill Number (บิลเลขที่)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(8, 240);
            this.tbBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 48;
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(144, 240);
            this.label19.Size = new System.Drawing.Size(150, 23);
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.Name = "label19";
            this.label19.TabIndex = 49;
            this.label19.Text = "จำนวน";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(300, 240);
            this.tbNumber.Size = new System.Drawing.Size(130, 23);
            this.tbNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.TabIndex = 50;
            this.tbNumber.Enter += new System.EventHandler(this.tbNumber_Enter);
            this.tbNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumber_KeyPress);
            this.tbNumber.Leave += new System.EventHandler(this.tbNumber_Leave);
            // 
            // lbAutoInput
            // 
            this.lbAutoInput.Location = new System.Drawing.Point(436, 240);
            this.lbAutoInput.Size = new System.Drawing.Size(150, 23);
            this.lbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAutoInput.Name = "lbAutoInput";
            this.lbAutoInput.TabIndex = 51;
            this.lbAutoInput.Text = "Barcode";
            this.lbAutoInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAutoInput
            // 
            this.tbAutoInput.Location = new System.Drawing.Point(592, 240);
            this.tbAutoInput.Size = new System.Drawing.Size(130, 23);
            this.tbAutoInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAutoInput.Name = "tbAutoInput";
            this.tbAutoInput.TabIndex = 52;
            this.tbAutoInput.Enter += new System.EventHandler(this.tbAutoInput_Enter);
            this.tbAutoInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAutoInput_KeyDown);
            this.tbAutoInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAutoInput_KeyPress);
            this.tbAutoInput.Leave += new System.EventHandler(this.tbAutoInput_Leave);
            // 
            // btRefreshRow
            // 
            this.btRefreshRow.Location = new System.Drawing.Point(8, 269);
            this.btRefreshRow.Size = new System.Drawing.Size(110, 23);
            this.btRefreshRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRefreshRow.Name = "btRefreshRow";
            this.btRefreshRow.TabIndex = 53;
            this.btRefreshRow.Text = "Refresh";
            this.btRefreshRow.Click += new System.EventHandler(this.btRefreshRow_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(124, 269);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 54;
            this.btOK.Text = "&OK (บันทึก)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(240, 269);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 55;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAddService
            // 
            this.btAddService.Location = new System.Drawing.Point(356, 269);
            this.btAddService.Size = new System.Drawing.Size(110, 23);
            this.btAddService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddService.Name = "btAddService";
            this.btAddService.TabIndex = 56;
            this.btAddService.Text = "Add Service (เพิ่มค่าบริการ)";
            this.btAddService.Click += new System.EventHandler(this.btAddService_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(472, 269);
            this.btDelete.Size = new System.Drawing.Size(110, 23);
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 57;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(588, 269);
            this.btAdd.Size = new System.Drawing.Size(110, 23);
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Name = "btAdd";
            this.btAdd.TabIndex = 58;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(704, 269);
            this.btEdit.Size = new System.Drawing.Size(110, 23);
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Name = "btEdit";
            this.btEdit.TabIndex = 59;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btSupplier
            // 
            this.btSupplier.Location = new System.Drawing.Point(820, 269);
            this.btSupplier.Size = new System.Drawing.Size(110, 23);
            this.btSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.TabIndex = 60;
            this.btSupplier.Text = "S&upplier (ผู้จำหน่าย)";
            this.btSupplier.Click += new System.EventHandler(this.btSupplier_Click);
            // 
            // btAddSerialSelect
            // 
            this.btAddSerialSelect.Location = new System.Drawing.Point(8, 298);
            this.btAddSerialSelect.Size = new System.Drawing.Size(110, 23);
            this.btAddSerialSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddSerialSelect.Name = "btAddSerialSelect";
            this.btAddSerialSelect.TabIndex = 61;
            this.btAddSerialSelect.Text = "&8 (เพิ่ม Serial แบบเลือก)";
            this.btAddSerialSelect.Click += new System.EventHandler(this.btAddSerialSelect_Click);
            // 
            // btDeleteSerial
            // 
            this.btDeleteSerial.Location = new System.Drawing.Point(124, 298);
            this.btDeleteSerial.Size = new System.Drawing.Size(110, 23);
            this.btDeleteSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteSerial.Name = "btDeleteSerial";
            this.btDeleteSerial.TabIndex = 62;
            this.btDeleteSerial.Text = "&7 (ลบSerial)";
            this.btDeleteSerial.Click += new System.EventHandler(this.btDeleteSerial_Click);
            // 
            // btAddSerial
            // 
            this.btAddSerial.Location = new System.Drawing.Point(240, 298);
            this.btAddSerial.Size = new System.Drawing.Size(110, 23);
            this.btAddSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddSerial.Name = "btAddSerial";
            this.btAddSerial.TabIndex = 63;
            this.btAddSerial.Text = "&6 (เพิ่มSerial)";
            this.btAddSerial.Click += new System.EventHandler(this.btAddSerial_Click);
            // 
            // btNumber
            // 
            this.btNumber.Location = new System.Drawing.Point(356, 298);
            this.btNumber.Size = new System.Drawing.Size(110, 23);
            this.btNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btNumber.Name = "btNumber";
            this.btNumber.TabIndex = 64;
            this.btNumber.Text = "X (จำนวน)";
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(8, 327);
            this.dtGProduct.Size = new System.Drawing.Size(960, 200);
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.TabIndex = 65;
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            this.dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGProduct_RowDoubleClick);
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(8, 533);
            this.dtGExpire.Size = new System.Drawing.Size(960, 200);
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.TabIndex = 66;
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(8, 739);
            this.dtGSN.Size = new System.Drawing.Size(960, 200);
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.TabIndex = 67;
            // 
            // fCNSupplier
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.cbReturnType);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btRefreshRow);
            this.Controls.Add(this.lbCNMoneyUsed);
            this.Controls.Add(this.lbCNMoneyUsedPre);
            this.Controls.Add(this.lbCNMoneyCanUse);
            this.Controls.Add(this.lbCNMoneyCanUsePre);
            this.Controls.Add(this.lbOldPrice);
            this.Controls.Add(this.lbOldPricePre);
            this.Controls.Add(this.lbNewPrice);
            this.Controls.Add(this.lbNewPricePre);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.tbPercentVat);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbVat);
            this.Controls.Add(this.lbTotalPrice);
            this.Controls.Add(this.lbMoney);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.lbMoneyPre);
            this.Controls.Add(this.btAddService);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.dtGProduct);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbDocNumber);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbID);
            this.Controls.Add(this.dpBuyDate);
            this.Controls.Add(this.lbBuyDate);
            this.Controls.Add(this.tbBuyDocNo);
            this.Controls.Add(this.lbBuyDocNo);
            this.Controls.Add(this.tbBuyBillNumber);
            this.Controls.Add(this.lbBuyBillNumber);
            this.Controls.Add(this.cbCNType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbHaveTax);
            this.Controls.Add(this.lbHaveTax);
            this.Controls.Add(this.cbVatType);
            this.Controls.Add(this.lbVatType);
            this.Controls.Add(this.dpDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbSupplierHead);
            this.Controls.Add(this.btSupplier);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.btAddSerialSelect);
            this.Controls.Add(this.lbMaxSerial);
            this.Controls.Add(this.lbSerialNumber);
            this.Controls.Add(this.btDeleteSerial);
            this.Controls.Add(this.btAddSerial);
            this.Controls.Add(this.lbNumberItems3);
            this.Controls.Add(this.lbProductName);
            this.Controls.Add(this.dtGExpire);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.dtGSN);
            this.Controls.Add(this.lbAutoInput);
            this.Controls.Add(this.btNumber);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbAutoInput);
            this.KeyPreview = true;
            this.Name = "fCNSupplier";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Supplier (ลดหนี้,คืนสินค้า [ผู้จำหน่าย])";
            this.Load += new System.EventHandler(this.fCNSupplier_Load);
            this.Shown += new System.EventHandler(this.fCNSupplier_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fCNSupplier_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
