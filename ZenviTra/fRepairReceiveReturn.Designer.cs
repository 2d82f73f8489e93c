namespace ZenviTra
{
    partial class fRepairReceiveReturn
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbSNReceive = new System.Windows.Forms.Label();
            this.tbSNReceive = new System.Windows.Forms.TextBox();
            this.btProductReceive = new System.Windows.Forms.Button();
            this.lbProductReceiveName = new System.Windows.Forms.Label();
            this.lbCostReceive = new System.Windows.Forms.Label();
            this.tbCostReceive = new System.Windows.Forms.TextBox();
            this.lbCostReceiveAfter = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.lbComment = new System.Windows.Forms.Label();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbCostReturnAfter = new System.Windows.Forms.Label();
            this.lbCostReturn = new System.Windows.Forms.Label();
            this.tbCostReturn = new System.Windows.Forms.TextBox();
            this.lbSerialNumberPre = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbRepairType = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbID = new System.Windows.Forms.Label();
            this.btSupplier = new System.Windows.Forms.Button();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.btCustomer = new System.Windows.Forms.Button();
            this.lbCustomerName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbVoidShop = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbVoidSupplier = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbSymtom = new System.Windows.Forms.TextBox();
            this.dpDateSend = new System.Windows.Forms.DateTimePicker();
            this.lbDateSend = new System.Windows.Forms.Label();
            this.lbDateReceive = new System.Windows.Forms.Label();
            this.dpDateReceive = new System.Windows.Forms.DateTimePicker();
            this.lbDateReturn = new System.Windows.Forms.Label();
            this.dpDateReturn = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.cbRepairStatus = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dpDateStart = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.tbAccessory = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbBrandName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbGroupName = new System.Windows.Forms.Label();
            this.lbBillNumberPre = new System.Windows.Forms.Label();
            this.gbReceive = new System.Windows.Forms.GroupBox();
            this.btNotReceiveProduct = new System.Windows.Forms.Button();
            this.lbMoneyReceiveAfter = new System.Windows.Forms.Label();
            this.lbMoneyReceive = new System.Windows.Forms.Label();
            this.tbMoneyReceive = new System.Windows.Forms.TextBox();
            this.btSelectSN = new System.Windows.Forms.Button();
            this.lbSwapFromStockDetail = new System.Windows.Forms.Label();
            this.gbReturn = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMoneyReturn = new System.Windows.Forms.TextBox();
            this.gbSwap = new System.Windows.Forms.GroupBox();
            this.btNotSwapProduct = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbMoneySwap = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btProductSwap = new System.Windows.Forms.Button();
            this.lbProductSwapName = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tbSNSwap = new System.Windows.Forms.TextBox();
            this.dpDateSwap = new System.Windows.Forms.DateTimePicker();
            this.tbCostSwap = new System.Windows.Forms.TextBox();
            this.lbSNSwap = new System.Windows.Forms.Label();
            this.lbReturnMoneyDetail = new System.Windows.Forms.Label();
            this.lbSNColorName = new System.Windows.Forms.Label();
            this.lbSNSwapColorName = new System.Windows.Forms.Label();
            this.cbSNReceiveColor = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.gbReceive.SuspendLayout();
            this.gbReturn.SuspendLayout();
            this.gbSwap.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSNReceive
            // 
            this.lbSNReceive.BackColor = System.Drawing.Color.Transparent;
            this.lbSNReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSNReceive.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSNReceive.Location = new System.Drawing.Point(13, 91);
            this.lbSNReceive.Name = "lbSNReceive";
            this.lbSNReceive.Size = new System.Drawing.Size(285, 19);
            this.lbSNReceive.TabIndex = 7;
            this.lbSNReceive.Text = "&Serial Receive ( SN ที่ได้รับคืนจากผู้จำหน่าย )";
            this.lbSNReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSNReceive
            // 
            this.tbSNReceive.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSNReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSNReceive.ForeColor = System.Drawing.Color.Blue;
            this.tbSNReceive.Location = new System.Drawing.Point(304, 89);
            this.tbSNReceive.MaxLength = 29;
            this.tbSNReceive.Name = "tbSNReceive";
            this.tbSNReceive.Size = new System.Drawing.Size(384, 22);
            this.tbSNReceive.TabIndex = 8;
            this.tbSNReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSerialNumberReceive_KeyPress);
            this.tbSNReceive.Enter += new System.EventHandler(this.tbSerialNumberReceive_Enter);
            // 
            // btProductReceive
            // 
            this.btProductReceive.BackColor = System.Drawing.Color.Cyan;
            this.btProductReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProductReceive.Location = new System.Drawing.Point(9, 64);
            this.btProductReceive.Name = "btProductReceive";
            this.btProductReceive.Size = new System.Drawing.Size(289, 25);
            this.btProductReceive.TabIndex = 4;
            this.btProductReceive.Text = "&Product Receive (สินค้าที่รับคืนจากผู้จำหน่าย)";
            this.btProductReceive.UseVisualStyleBackColor = false;
            this.btProductReceive.Click += new System.EventHandler(this.btProductReceive_Click);
            // 
            // lbProductReceiveName
            // 
            this.lbProductReceiveName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductReceiveName.BackColor = System.Drawing.SystemColors.Control;
            this.lbProductReceiveName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductReceiveName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductReceiveName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductReceiveName.Location = new System.Drawing.Point(304, 65);
            this.lbProductReceiveName.Name = "lbProductReceiveName";
            this.lbProductReceiveName.Size = new System.Drawing.Size(553, 24);
            this.lbProductReceiveName.TabIndex = 5;
            this.lbProductReceiveName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCostReceive
            // 
            this.lbCostReceive.BackColor = System.Drawing.Color.Transparent;
            this.lbCostReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCostReceive.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCostReceive.Location = new System.Drawing.Point(13, 113);
            this.lbCostReceive.Name = "lbCostReceive";
            this.lbCostReceive.Size = new System.Drawing.Size(285, 19);
            this.lbCostReceive.TabIndex = 10;
            this.lbCostReceive.Text = "Pay to Supplier (เงินที่ชำระให้ผู้จำหน่าย)";
            this.lbCostReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCostReceive
            // 
            this.tbCostReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCostReceive.ForeColor = System.Drawing.Color.Red;
            this.tbCostReceive.Location = new System.Drawing.Point(304, 111);
            this.tbCostReceive.MaxLength = 12;
            this.tbCostReceive.Name = "tbCostReceive";
            this.tbCostReceive.Size = new System.Drawing.Size(106, 22);
            this.tbCostReceive.TabIndex = 11;
            this.tbCostReceive.Text = "0";
            this.tbCostReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCostReceive.Leave += new System.EventHandler(this.tbCostReceive_Leave);
            this.tbCostReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCostReceive_KeyPress);
            this.tbCostReceive.Enter += new System.EventHandler(this.tbCostReceive_Enter);
            // 
            // lbCostReceiveAfter
            // 
            this.lbCostReceiveAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbCostReceiveAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCostReceiveAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCostReceiveAfter.Location = new System.Drawing.Point(414, 113);
            this.lbCostReceiveAfter.Name = "lbCostReceiveAfter";
            this.lbCostReceiveAfter.Size = new System.Drawing.Size(48, 19);
            this.lbCostReceiveAfter.TabIndex = 12;
            this.lbCostReceiveAfter.Text = "บาท";
            this.lbCostReceiveAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(316, 495);
            this.tbComment.MaxLength = 149;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(680, 22);
            this.tbComment.TabIndex = 4;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // lbComment
            // 
            this.lbComment.BackColor = System.Drawing.Color.Transparent;
            this.lbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbComment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbComment.Location = new System.Drawing.Point(13, 497);
            this.lbComment.Name = "lbComment";
            this.lbComment.Size = new System.Drawing.Size(297, 19);
            this.lbComment.TabIndex = 3;
            this.lbComment.Text = "Co&mment ( หมายเหตุ )";
            this.lbComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(784, 523);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(101, 32);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(891, 523);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(105, 32);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbCostReturnAfter
            // 
            this.lbCostReturnAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbCostReturnAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCostReturnAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCostReturnAfter.Location = new System.Drawing.Point(414, 46);
            this.lbCostReturnAfter.Name = "lbCostReturnAfter";
            this.lbCostReturnAfter.Size = new System.Drawing.Size(48, 19);
            this.lbCostReturnAfter.TabIndex = 4;
            this.lbCostReturnAfter.Text = "บาท";
            this.lbCostReturnAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCostReturn
            // 
            this.lbCostReturn.BackColor = System.Drawing.Color.Transparent;
            this.lbCostReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCostReturn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbCostReturn.Location = new System.Drawing.Point(6, 46);
            this.lbCostReturn.Name = "lbCostReturn";
            this.lbCostReturn.Size = new System.Drawing.Size(292, 19);
            this.lbCostReturn.TabIndex = 2;
            this.lbCostReturn.Text = "Cost Ret&urn ( ค่าซ่อมเรียกเก็บจากลูกค้า )";
            this.lbCostReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCostReturn
            // 
            this.tbCostReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCostReturn.ForeColor = System.Drawing.Color.Red;
            this.tbCostReturn.Location = new System.Drawing.Point(304, 43);
            this.tbCostReturn.MaxLength = 12;
            this.tbCostReturn.Name = "tbCostReturn";
            this.tbCostReturn.Size = new System.Drawing.Size(106, 22);
            this.tbCostReturn.TabIndex = 3;
            this.tbCostReturn.Text = "0";
            this.tbCostReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCostReturn.Leave += new System.EventHandler(this.tbCostReturn_Leave);
            this.tbCostReturn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCostReturn_KeyPress);
            this.tbCostReturn.Enter += new System.EventHandler(this.tbCostReturn_Enter);
            // 
            // lbSerialNumberPre
            // 
            this.lbSerialNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumberPre.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSerialNumberPre.Location = new System.Drawing.Point(9, 118);
            this.lbSerialNumberPre.Name = "lbSerialNumberPre";
            this.lbSerialNumberPre.Size = new System.Drawing.Size(289, 19);
            this.lbSerialNumberPre.TabIndex = 14;
            this.lbSerialNumberPre.Text = "Serial Number ( SN ที่ส่งเคลม )";
            this.lbSerialNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbSerialNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.ForeColor = System.Drawing.Color.Blue;
            this.lbSerialNumber.Location = new System.Drawing.Point(304, 115);
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.Size = new System.Drawing.Size(282, 24);
            this.lbSerialNumber.TabIndex = 15;
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(9, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(289, 19);
            this.label2.TabIndex = 8;
            this.label2.Text = "Product ( สินค้าที่รับเคลม )";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbProductName
            // 
            this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductName.BackColor = System.Drawing.Color.Transparent;
            this.lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductName.Location = new System.Drawing.Point(304, 67);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(674, 24);
            this.lbProductName.TabIndex = 9;
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbRepairType
            // 
            this.lbRepairType.BackColor = System.Drawing.Color.Transparent;
            this.lbRepairType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbRepairType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRepairType.ForeColor = System.Drawing.Color.Blue;
            this.lbRepairType.Location = new System.Drawing.Point(304, 43);
            this.lbRepairType.Name = "lbRepairType";
            this.lbRepairType.Size = new System.Drawing.Size(106, 24);
            this.lbRepairType.TabIndex = 5;
            this.lbRepairType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label10.Location = new System.Drawing.Point(6, 46);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(292, 19);
            this.label10.TabIndex = 4;
            this.label10.Text = "Repair Type (สินค้าที่รับเคลมเป็นของ ลูกค้า / ของร้าน)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label11.Location = new System.Drawing.Point(852, 19);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 25);
            this.label11.TabIndex = 0;
            this.label11.Text = "ID";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            this.lbID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbID.BackColor = System.Drawing.Color.Transparent;
            this.lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.ForeColor = System.Drawing.Color.Green;
            this.lbID.Location = new System.Drawing.Point(908, 20);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(70, 25);
            this.lbID.TabIndex = 1;
            this.lbID.Text = "0";
            this.lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btSupplier
            // 
            this.btSupplier.BackColor = System.Drawing.Color.GreenYellow;
            this.btSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplier.Location = new System.Drawing.Point(166, 185);
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.Size = new System.Drawing.Size(132, 25);
            this.btSupplier.TabIndex = 24;
            this.btSupplier.Text = "Supp&lier (ผู้จำหน่าย)";
            this.btSupplier.UseVisualStyleBackColor = false;
            this.btSupplier.Click += new System.EventHandler(this.btSupplier_Click);
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSupplierName.BackColor = System.Drawing.Color.Transparent;
            this.lbSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.ForeColor = System.Drawing.Color.Blue;
            this.lbSupplierName.Location = new System.Drawing.Point(304, 187);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new System.Drawing.Size(674, 24);
            this.lbSupplierName.TabIndex = 25;
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btCustomer
            // 
            this.btCustomer.BackColor = System.Drawing.Color.LightSalmon;
            this.btCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCustomer.Location = new System.Drawing.Point(166, 161);
            this.btCustomer.Name = "btCustomer";
            this.btCustomer.Size = new System.Drawing.Size(132, 25);
            this.btCustomer.TabIndex = 22;
            this.btCustomer.Text = "C&ustomer (ลูกค้า)";
            this.btCustomer.UseVisualStyleBackColor = false;
            this.btCustomer.Click += new System.EventHandler(this.btCustomer_Click);
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.lbCustomerName.Location = new System.Drawing.Point(304, 163);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new System.Drawing.Size(674, 24);
            this.lbCustomerName.TabIndex = 23;
            this.lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.Location = new System.Drawing.Point(515, 234);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(173, 19);
            this.label12.TabIndex = 30;
            this.label12.Text = "Void S&hop (ประกันร้าน)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVoidShop
            // 
            this.tbVoidShop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbVoidShop.ForeColor = System.Drawing.Color.Blue;
            this.tbVoidShop.Location = new System.Drawing.Point(690, 233);
            this.tbVoidShop.MaxLength = 29;
            this.tbVoidShop.Name = "tbVoidShop";
            this.tbVoidShop.Size = new System.Drawing.Size(288, 22);
            this.tbVoidShop.TabIndex = 31;
            this.tbVoidShop.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVoidShop_KeyPress);
            this.tbVoidShop.Enter += new System.EventHandler(this.tbVoidShop_Enter);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(6, 234);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(292, 19);
            this.label13.TabIndex = 28;
            this.label13.Text = "&Void Supplier (ประกันผู้จำหน่าย)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbVoidSupplier
            // 
            this.tbVoidSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbVoidSupplier.ForeColor = System.Drawing.Color.Blue;
            this.tbVoidSupplier.Location = new System.Drawing.Point(304, 233);
            this.tbVoidSupplier.MaxLength = 29;
            this.tbVoidSupplier.Name = "tbVoidSupplier";
            this.tbVoidSupplier.Size = new System.Drawing.Size(205, 22);
            this.tbVoidSupplier.TabIndex = 29;
            this.tbVoidSupplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbVoidSupplier_KeyPress);
            this.tbVoidSupplier.Enter += new System.EventHandler(this.tbVoidSupplier_Enter);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(6, 212);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(292, 19);
            this.label14.TabIndex = 26;
            this.label14.Text = "S&ymtom (อาการเสีย)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSymtom
            // 
            this.tbSymtom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSymtom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSymtom.ForeColor = System.Drawing.Color.Blue;
            this.tbSymtom.Location = new System.Drawing.Point(304, 211);
            this.tbSymtom.MaxLength = 149;
            this.tbSymtom.Name = "tbSymtom";
            this.tbSymtom.Size = new System.Drawing.Size(674, 22);
            this.tbSymtom.TabIndex = 27;
            this.tbSymtom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSymtom_KeyPress);
            this.tbSymtom.Enter += new System.EventHandler(this.tbSymtom_Enter);
            // 
            // dpDateSend
            // 
            this.dpDateSend.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpDateSend.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dpDateSend.Enabled = false;
            this.dpDateSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDateSend.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDateSend.Location = new System.Drawing.Point(304, 21);
            this.dpDateSend.Name = "dpDateSend";
            this.dpDateSend.Size = new System.Drawing.Size(205, 22);
            this.dpDateSend.TabIndex = 1;
            this.dpDateSend.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpDateSend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDateSend_KeyPress);
            // 
            // lbDateSend
            // 
            this.lbDateSend.BackColor = System.Drawing.Color.Transparent;
            this.lbDateSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDateSend.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDateSend.Location = new System.Drawing.Point(12, 22);
            this.lbDateSend.Name = "lbDateSend";
            this.lbDateSend.Size = new System.Drawing.Size(286, 19);
            this.lbDateSend.TabIndex = 0;
            this.lbDateSend.Text = "Date Send (วันที่ส่งของซ่อมให้ผู้จำหน่าย)";
            this.lbDateSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDateReceive
            // 
            this.lbDateReceive.BackColor = System.Drawing.Color.Transparent;
            this.lbDateReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDateReceive.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDateReceive.Location = new System.Drawing.Point(12, 44);
            this.lbDateReceive.Name = "lbDateReceive";
            this.lbDateReceive.Size = new System.Drawing.Size(286, 19);
            this.lbDateReceive.TabIndex = 2;
            this.lbDateReceive.Text = "Date Receive (วันที่รับของคืนจากผู้จำหน่าย)";
            this.lbDateReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpDateReceive
            // 
            this.dpDateReceive.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpDateReceive.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dpDateReceive.Enabled = false;
            this.dpDateReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDateReceive.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDateReceive.Location = new System.Drawing.Point(304, 43);
            this.dpDateReceive.Name = "dpDateReceive";
            this.dpDateReceive.Size = new System.Drawing.Size(205, 22);
            this.dpDateReceive.TabIndex = 3;
            this.dpDateReceive.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpDateReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDateReceive_KeyPress);
            // 
            // lbDateReturn
            // 
            this.lbDateReturn.BackColor = System.Drawing.Color.Transparent;
            this.lbDateReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDateReturn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDateReturn.Location = new System.Drawing.Point(6, 23);
            this.lbDateReturn.Name = "lbDateReturn";
            this.lbDateReturn.Size = new System.Drawing.Size(292, 19);
            this.lbDateReturn.TabIndex = 0;
            this.lbDateReturn.Text = "Date Return (วันที่คืนสินค้าให้กับ ลูกค้า / ร้าน)";
            this.lbDateReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpDateReturn
            // 
            this.dpDateReturn.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpDateReturn.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dpDateReturn.Enabled = false;
            this.dpDateReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDateReturn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDateReturn.Location = new System.Drawing.Point(304, 21);
            this.dpDateReturn.Name = "dpDateReturn";
            this.dpDateReturn.Size = new System.Drawing.Size(205, 22);
            this.dpDateReturn.TabIndex = 1;
            this.dpDateReturn.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label19.Location = new System.Drawing.Point(6, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(292, 19);
            this.label19.TabIndex = 2;
            this.label19.Text = "&Repair Status (สถานะการเคลมสินค้า)";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRepairStatus
            // 
            this.cbRepairStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRepairStatus.Enabled = false;
            this.cbRepairStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbRepairStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbRepairStatus.FormattingEnabled = true;
            this.cbRepairStatus.Items.AddRange(new object[] {
            "เพิ่งรับสินค้าจากลูกค้า/ร้าน",
            "ส่งสินค้าให้ผู้จำหน่ายแล้ว แต่ยังไม่รับคืน",
            "รับคืนจากผู้จำหน่ายแล้ว แต่ยังไม่ส่งคืนลูกค้า/ร้าน",
            "เปลี่ยนสินค้าจากในคลังแล้ว แต่ยังไม่ส่งคืนลูกค้า",
            "คืนสินค้าหรือคืนเงินให้ลูกค้า/ร้านแล้ว"});
            this.cbRepairStatus.Location = new System.Drawing.Point(304, 18);
            this.cbRepairStatus.Name = "cbRepairStatus";
            this.cbRepairStatus.Size = new System.Drawing.Size(511, 24);
            this.cbRepairStatus.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(6, 140);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(292, 19);
            this.label1.TabIndex = 18;
            this.label1.Text = "Start Date (วันที่รับของจากลูกค้า)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dpDateStart
            // 
            this.dpDateStart.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpDateStart.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dpDateStart.Enabled = false;
            this.dpDateStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDateStart.Location = new System.Drawing.Point(304, 140);
            this.dpDateStart.Name = "dpDateStart";
            this.dpDateStart.Size = new System.Drawing.Size(205, 22);
            this.dpDateStart.TabIndex = 19;
            this.dpDateStart.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightYellow;
            this.groupBox1.Controls.Add(this.lbSNColorName);
            this.groupBox1.Controls.Add(this.tbBillNumber);
            this.groupBox1.Controls.Add(this.tbModel);
            this.groupBox1.Controls.Add(this.tbAccessory);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.lbBrandName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lbGroupName);
            this.groupBox1.Controls.Add(this.lbBillNumberPre);
            this.groupBox1.Controls.Add(this.lbRepairType);
            this.groupBox1.Controls.Add(this.lbSerialNumberPre);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lbSerialNumber);
            this.groupBox1.Controls.Add(this.dpDateStart);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.lbProductName);
            this.groupBox1.Controls.Add(this.cbRepairStatus);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lbID);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.lbCustomerName);
            this.groupBox1.Controls.Add(this.btCustomer);
            this.groupBox1.Controls.Add(this.lbSupplierName);
            this.groupBox1.Controls.Add(this.btSupplier);
            this.groupBox1.Controls.Add(this.tbSymtom);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.tbVoidSupplier);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.tbVoidShop);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(984, 261);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Receive From Customer / Shop (รับสินค้าจากลูกค้า / ร้าน)";
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Enabled = false;
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.ForeColor = System.Drawing.Color.Blue;
            this.tbBillNumber.Location = new System.Drawing.Point(609, 44);
            this.tbBillNumber.MaxLength = 19;
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new System.Drawing.Size(206, 22);
            this.tbBillNumber.TabIndex = 7;
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            // 
            // tbModel
            // 
            this.tbModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbModel.ForeColor = System.Drawing.Color.Blue;
            this.tbModel.Location = new System.Drawing.Point(784, 116);
            this.tbModel.MaxLength = 49;
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new System.Drawing.Size(194, 22);
            this.tbModel.TabIndex = 17;
            this.tbModel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbModel_KeyPress);
            this.tbModel.Enter += new System.EventHandler(this.tbModel_Enter);
            // 
            // tbAccessory
            // 
            this.tbAccessory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAccessory.ForeColor = System.Drawing.Color.Blue;
            this.tbAccessory.Location = new System.Drawing.Point(690, 139);
            this.tbAccessory.MaxLength = 99;
            this.tbAccessory.Name = "tbAccessory";
            this.tbAccessory.Size = new System.Drawing.Size(288, 22);
            this.tbAccessory.TabIndex = 21;
            this.tbAccessory.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAccessory_KeyPress);
            this.tbAccessory.Enter += new System.EventHandler(this.tbAccessory_Enter);
            // 
            // label22
            // 
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label22.Location = new System.Drawing.Point(515, 142);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(173, 19);
            this.label22.TabIndex = 20;
            this.label22.Text = "&Accessory (อุปกรณ์ที่นำมา)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(690, 118);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(88, 19);
            this.label20.TabIndex = 16;
            this.label20.Text = "&Model (รุ่น)";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label15.Location = new System.Drawing.Point(590, 94);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 19);
            this.label15.TabIndex = 12;
            this.label15.Text = "Brand (ยี่ห้อ)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbBrandName
            // 
            this.lbBrandName.BackColor = System.Drawing.Color.Transparent;
            this.lbBrandName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBrandName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBrandName.ForeColor = System.Drawing.Color.Blue;
            this.lbBrandName.Location = new System.Drawing.Point(690, 91);
            this.lbBrandName.Name = "lbBrandName";
            this.lbBrandName.Size = new System.Drawing.Size(288, 24);
            this.lbBrandName.TabIndex = 13;
            this.lbBrandName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(9, 94);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(289, 19);
            this.label3.TabIndex = 10;
            this.label3.Text = "Product Group (กลุ่มสินค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbGroupName
            // 
            this.lbGroupName.BackColor = System.Drawing.Color.Transparent;
            this.lbGroupName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbGroupName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGroupName.ForeColor = System.Drawing.Color.Blue;
            this.lbGroupName.Location = new System.Drawing.Point(304, 91);
            this.lbGroupName.Name = "lbGroupName";
            this.lbGroupName.Size = new System.Drawing.Size(282, 24);
            this.lbGroupName.TabIndex = 11;
            this.lbGroupName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBillNumberPre
            // 
            this.lbBillNumberPre.BackColor = System.Drawing.Color.Transparent;
            this.lbBillNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillNumberPre.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbBillNumberPre.Location = new System.Drawing.Point(416, 43);
            this.lbBillNumberPre.Name = "lbBillNumberPre";
            this.lbBillNumberPre.Size = new System.Drawing.Size(188, 22);
            this.lbBillNumberPre.TabIndex = 6;
            this.lbBillNumberPre.Text = "B&ill Number (เลขที่ใบรับซ่อม)";
            this.lbBillNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbReceive
            // 
            this.gbReceive.BackColor = System.Drawing.Color.LightYellow;
            this.gbReceive.Controls.Add(this.cbSNReceiveColor);
            this.gbReceive.Controls.Add(this.btNotReceiveProduct);
            this.gbReceive.Controls.Add(this.lbMoneyReceiveAfter);
            this.gbReceive.Controls.Add(this.lbMoneyReceive);
            this.gbReceive.Controls.Add(this.tbMoneyReceive);
            this.gbReceive.Controls.Add(this.lbCostReceiveAfter);
            this.gbReceive.Controls.Add(this.btProductReceive);
            this.gbReceive.Controls.Add(this.lbProductReceiveName);
            this.gbReceive.Controls.Add(this.dpDateSend);
            this.gbReceive.Controls.Add(this.lbDateReceive);
            this.gbReceive.Controls.Add(this.lbCostReceive);
            this.gbReceive.Controls.Add(this.lbDateSend);
            this.gbReceive.Controls.Add(this.tbSNReceive);
            this.gbReceive.Controls.Add(this.dpDateReceive);
            this.gbReceive.Controls.Add(this.tbCostReceive);
            this.gbReceive.Controls.Add(this.lbSNReceive);
            this.gbReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbReceive.Location = new System.Drawing.Point(12, 271);
            this.gbReceive.Name = "gbReceive";
            this.gbReceive.Size = new System.Drawing.Size(984, 140);
            this.gbReceive.TabIndex = 1;
            this.gbReceive.TabStop = false;
            this.gbReceive.Text = "Claim to Supplier (ส่งซ่อม และ รับคืนจากผู้จำหน่าย)";
            // 
            // btNotReceiveProduct
            // 
            this.btNotReceiveProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNotReceiveProduct.BackColor = System.Drawing.Color.Pink;
            this.btNotReceiveProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btNotReceiveProduct.Location = new System.Drawing.Point(858, 64);
            this.btNotReceiveProduct.Name = "btNotReceiveProduct";
            this.btNotReceiveProduct.Size = new System.Drawing.Size(120, 24);
            this.btNotReceiveProduct.TabIndex = 6;
            this.btNotReceiveProduct.Text = "ไม่ได้รับสินค้าคืน";
            this.btNotReceiveProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNotReceiveProduct.UseVisualStyleBackColor = false;
            this.btNotReceiveProduct.Click += new System.EventHandler(this.btNotReceiveProduct_Click);
            // 
            // lbMoneyReceiveAfter
            // 
            this.lbMoneyReceiveAfter.BackColor = System.Drawing.Color.Transparent;
            this.lbMoneyReceiveAfter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyReceiveAfter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMoneyReceiveAfter.Location = new System.Drawing.Point(834, 114);
            this.lbMoneyReceiveAfter.Name = "lbMoneyReceiveAfter";
            this.lbMoneyReceiveAfter.Size = new System.Drawing.Size(48, 19);
            this.lbMoneyReceiveAfter.TabIndex = 15;
            this.lbMoneyReceiveAfter.Text = "บาท";
            this.lbMoneyReceiveAfter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoneyReceive
            // 
            this.lbMoneyReceive.BackColor = System.Drawing.Color.Transparent;
            this.lbMoneyReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoneyReceive.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMoneyReceive.Location = new System.Drawing.Point(448, 113);
            this.lbMoneyReceive.Name = "lbMoneyReceive";
            this.lbMoneyReceive.Size = new System.Drawing.Size(271, 19);
            this.lbMoneyReceive.TabIndex = 13;
            this.lbMoneyReceive.Text = "Money from Supplier (เงินที่ได้รับจากผู้จำหน่าย)";
            this.lbMoneyReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMoneyReceive
            // 
            this.tbMoneyReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoneyReceive.ForeColor = System.Drawing.Color.Red;
            this.tbMoneyReceive.Location = new System.Drawing.Point(724, 113);
            this.tbMoneyReceive.MaxLength = 12;
            this.tbMoneyReceive.Name = "tbMoneyReceive";
            this.tbMoneyReceive.Size = new System.Drawing.Size(106, 22);
            this.tbMoneyReceive.TabIndex = 14;
            this.tbMoneyReceive.Text = "0";
            this.tbMoneyReceive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoneyReceive.Leave += new System.EventHandler(this.tbMoneyReceive_Leave);
            this.tbMoneyReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoneyReceive_KeyPress);
            this.tbMoneyReceive.Enter += new System.EventHandler(this.tbMoneyReceive_Enter);
            // 
            // btSelectSN
            // 
            this.btSelectSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btSelectSN.BackColor = System.Drawing.Color.Violet;
            this.btSelectSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSelectSN.Location = new System.Drawing.Point(587, 89);
            this.btSelectSN.Name = "btSelectSN";
            this.btSelectSN.Size = new System.Drawing.Size(165, 24);
            this.btSelectSN.TabIndex = 8;
            this.btSelectSN.Text = "Select S&N (เลือก Serial)";
            this.btSelectSN.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSelectSN.UseVisualStyleBackColor = false;
            this.btSelectSN.Click += new System.EventHandler(this.btSelectSN_Click);
            // 
            // lbSwapFromStockDetail
            // 
            this.lbSwapFromStockDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSwapFromStockDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbSwapFromStockDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSwapFromStockDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSwapFromStockDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSwapFromStockDetail.Location = new System.Drawing.Point(9, 19);
            this.lbSwapFromStockDetail.Name = "lbSwapFromStockDetail";
            this.lbSwapFromStockDetail.Size = new System.Drawing.Size(969, 23);
            this.lbSwapFromStockDetail.TabIndex = 0;
            this.lbSwapFromStockDetail.Text = "สินค้าที่จะเปลี่ยนให้กับลูกค้า จะต้องมีอยู่ในคลังสินค้าของ สาขาที่ใช้งานอยู่ (หากไม่มีจะไม่สามารถทำรายการเปลี่ยนได้)";
            this.lbSwapFromStockDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbReturn
            // 
            this.gbReturn.BackColor = System.Drawing.Color.LightYellow;
            this.gbReturn.Controls.Add(this.label5);
            this.gbReturn.Controls.Add(this.lbDateReturn);
            this.gbReturn.Controls.Add(this.label6);
            this.gbReturn.Controls.Add(this.tbCostReturn);
            this.gbReturn.Controls.Add(this.tbMoneyReturn);
            this.gbReturn.Controls.Add(this.lbCostReturn);
            this.gbReturn.Controls.Add(this.dpDateReturn);
            this.gbReturn.Controls.Add(this.lbCostReturnAfter);
            this.gbReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbReturn.Location = new System.Drawing.Point(12, 418);
            this.gbReturn.Name = "gbReturn";
            this.gbReturn.Size = new System.Drawing.Size(984, 72);
            this.gbReturn.TabIndex = 2;
            this.gbReturn.TabStop = false;
            this.gbReturn.Text = "Return to Customer / Shop (ส่งคืนให้กับลูกค้า / ร้าน)";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(863, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 19);
            this.label5.TabIndex = 7;
            this.label5.Text = "บาท";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(448, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(271, 19);
            this.label6.TabIndex = 5;
            this.label6.Text = "Pay to Customer (เงินที่คืนให้ลูกค้า)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMoneyReturn
            // 
            this.tbMoneyReturn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoneyReturn.ForeColor = System.Drawing.Color.Red;
            this.tbMoneyReturn.Location = new System.Drawing.Point(724, 44);
            this.tbMoneyReturn.MaxLength = 12;
            this.tbMoneyReturn.Name = "tbMoneyReturn";
            this.tbMoneyReturn.Size = new System.Drawing.Size(133, 22);
            this.tbMoneyReturn.TabIndex = 6;
            this.tbMoneyReturn.Text = "0";
            this.tbMoneyReturn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoneyReturn.Leave += new System.EventHandler(this.tbMoneyReturn_Leave);
            this.tbMoneyReturn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoneyReturn_KeyPress);
            this.tbMoneyReturn.Enter += new System.EventHandler(this.tbMoneyReturn_Enter);
            // 
            // gbSwap
            // 
            this.gbSwap.BackColor = System.Drawing.Color.LightYellow;
            this.gbSwap.Controls.Add(this.btNotSwapProduct);
            this.gbSwap.Controls.Add(this.lbSNSwapColorName);
            this.gbSwap.Controls.Add(this.label7);
            this.gbSwap.Controls.Add(this.btSelectSN);
            this.gbSwap.Controls.Add(this.label8);
            this.gbSwap.Controls.Add(this.tbMoneySwap);
            this.gbSwap.Controls.Add(this.label9);
            this.gbSwap.Controls.Add(this.btProductSwap);
            this.gbSwap.Controls.Add(this.lbProductSwapName);
            this.gbSwap.Controls.Add(this.label16);
            this.gbSwap.Controls.Add(this.label17);
            this.gbSwap.Controls.Add(this.tbSNSwap);
            this.gbSwap.Controls.Add(this.lbSwapFromStockDetail);
            this.gbSwap.Controls.Add(this.dpDateSwap);
            this.gbSwap.Controls.Add(this.tbCostSwap);
            this.gbSwap.Controls.Add(this.lbSNSwap);
            this.gbSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbSwap.Location = new System.Drawing.Point(12, 271);
            this.gbSwap.Name = "gbSwap";
            this.gbSwap.Size = new System.Drawing.Size(984, 140);
            this.gbSwap.TabIndex = 1;
            this.gbSwap.TabStop = false;
            this.gbSwap.Text = "Swap From Stock or Give Money to Customer (เปลี่ยนสินค้าจากคลังให้ลูกค้า หรือ คืนเงินให้ลูกค้า) ";
            // 
            // btNotSwapProduct
            // 
            this.btNotSwapProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btNotSwapProduct.BackColor = System.Drawing.Color.Pink;
            this.btNotSwapProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btNotSwapProduct.Location = new System.Drawing.Point(858, 65);
            this.btNotSwapProduct.Name = "btNotSwapProduct";
            this.btNotSwapProduct.Size = new System.Drawing.Size(120, 24);
            this.btNotSwapProduct.TabIndex = 5;
            this.btNotSwapProduct.Text = "ไม่เปลี่ยนสินค้า";
            this.btNotSwapProduct.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNotSwapProduct.UseVisualStyleBackColor = false;
            this.btNotSwapProduct.Click += new System.EventHandler(this.btNotSwapProduct_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(863, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 19);
            this.label7.TabIndex = 14;
            this.label7.Text = "บาท";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(448, 113);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(271, 19);
            this.label8.TabIndex = 12;
            this.label8.Text = "Money for Customer (เงินที่ต้องคืนให้ลูกค้า)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMoneySwap
            // 
            this.tbMoneySwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoneySwap.ForeColor = System.Drawing.Color.Red;
            this.tbMoneySwap.Location = new System.Drawing.Point(724, 111);
            this.tbMoneySwap.MaxLength = 12;
            this.tbMoneySwap.Name = "tbMoneySwap";
            this.tbMoneySwap.Size = new System.Drawing.Size(133, 22);
            this.tbMoneySwap.TabIndex = 13;
            this.tbMoneySwap.Text = "0";
            this.tbMoneySwap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMoneySwap.Leave += new System.EventHandler(this.tbMoneySwap_Leave);
            this.tbMoneySwap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoneySwap_KeyPress);
            this.tbMoneySwap.Enter += new System.EventHandler(this.tbMoneySwap_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(414, 113);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 19);
            this.label9.TabIndex = 11;
            this.label9.Text = "บาท";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btProductSwap
            // 
            this.btProductSwap.BackColor = System.Drawing.Color.Cyan;
            this.btProductSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btProductSwap.Location = new System.Drawing.Point(9, 64);
            this.btProductSwap.Name = "btProductSwap";
            this.btProductSwap.Size = new System.Drawing.Size(289, 25);
            this.btProductSwap.TabIndex = 3;
            this.btProductSwap.Text = "&Product Swap (สินค้าที่เปลี่ยนให้ลูกค้า)";
            this.btProductSwap.UseVisualStyleBackColor = false;
            this.btProductSwap.Click += new System.EventHandler(this.btProductSwap_Click);
            // 
            // lbProductSwapName
            // 
            this.lbProductSwapName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProductSwapName.BackColor = System.Drawing.SystemColors.Control;
            this.lbProductSwapName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbProductSwapName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSwapName.ForeColor = System.Drawing.Color.Blue;
            this.lbProductSwapName.Location = new System.Drawing.Point(304, 65);
            this.lbProductSwapName.Name = "lbProductSwapName";
            this.lbProductSwapName.Size = new System.Drawing.Size(554, 24);
            this.lbProductSwapName.TabIndex = 4;
            this.lbProductSwapName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label16.Location = new System.Drawing.Point(12, 44);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(286, 19);
            this.label16.TabIndex = 1;
            this.label16.Text = "Swap Date (วันที่เปลี่ยนสินค้าให้ลูกค้า)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(13, 113);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(285, 19);
            this.label17.TabIndex = 9;
            this.label17.Text = "Cost Swap (ค่าเปลี่ยนสินค้าที่ต้องเรียกเก็บจากลูกค้า)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSNSwap
            // 
            this.tbSNSwap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSNSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSNSwap.ForeColor = System.Drawing.Color.Blue;
            this.tbSNSwap.Location = new System.Drawing.Point(304, 89);
            this.tbSNSwap.MaxLength = 29;
            this.tbSNSwap.Name = "tbSNSwap";
            this.tbSNSwap.Size = new System.Drawing.Size(282, 22);
            this.tbSNSwap.TabIndex = 7;
            this.tbSNSwap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSNSwap_KeyPress);
            this.tbSNSwap.Enter += new System.EventHandler(this.tbSNSwap_Enter);
            // 
            // dpDateSwap
            // 
            this.dpDateSwap.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpDateSwap.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            this.dpDateSwap.Enabled = false;
            this.dpDateSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDateSwap.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpDateSwap.Location = new System.Drawing.Point(304, 43);
            this.dpDateSwap.Name = "dpDateSwap";
            this.dpDateSwap.Size = new System.Drawing.Size(205, 22);
            this.dpDateSwap.TabIndex = 2;
            this.dpDateSwap.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpDateSwap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpDateSwap_KeyPress);
            // 
            // tbCostSwap
            // 
            this.tbCostSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCostSwap.ForeColor = System.Drawing.Color.Red;
            this.tbCostSwap.Location = new System.Drawing.Point(304, 111);
            this.tbCostSwap.MaxLength = 12;
            this.tbCostSwap.Name = "tbCostSwap";
            this.tbCostSwap.Size = new System.Drawing.Size(106, 22);
            this.tbCostSwap.TabIndex = 10;
            this.tbCostSwap.Text = "0";
            this.tbCostSwap.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCostSwap.Leave += new System.EventHandler(this.tbCostSwap_Leave);
            this.tbCostSwap.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCostSwap_KeyPress);
            this.tbCostSwap.Enter += new System.EventHandler(this.tbCostSwap_Enter);
            // 
            // lbSNSwap
            // 
            this.lbSNSwap.BackColor = System.Drawing.Color.Transparent;
            this.lbSNSwap.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSNSwap.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbSNSwap.Location = new System.Drawing.Point(13, 91);
            this.lbSNSwap.Name = "lbSNSwap";
            this.lbSNSwap.Size = new System.Drawing.Size(285, 19);
            this.lbSNSwap.TabIndex = 6;
            this.lbSNSwap.Text = "&Serial Swap (SN ที่เปลี่ยนให้ลูกค้า)";
            this.lbSNSwap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbReturnMoneyDetail
            // 
            this.lbReturnMoneyDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbReturnMoneyDetail.BackColor = System.Drawing.Color.Black;
            this.lbReturnMoneyDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbReturnMoneyDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbReturnMoneyDetail.ForeColor = System.Drawing.Color.White;
            this.lbReturnMoneyDetail.Location = new System.Drawing.Point(12, 524);
            this.lbReturnMoneyDetail.Name = "lbReturnMoneyDetail";
            this.lbReturnMoneyDetail.Size = new System.Drawing.Size(766, 30);
            this.lbReturnMoneyDetail.TabIndex = 5;
            this.lbReturnMoneyDetail.Text = "จำนวนเงินค่าซ่อมที่เรีบกเก็บจากลูกค้า และ จำนวนเงินที่คืนให้ลูกค้า จะไม่ส่งผลต่อจำนวนเงินในลิ้นชักเก็บเงิน";
            this.lbReturnMoneyDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbReturnMoneyDetail.Visible = false;
            // 
            // lbSNColorName
            // 
            this.lbSNColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbSNColorName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSNColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSNColorName.ForeColor = System.Drawing.Color.Blue;
            this.lbSNColorName.Location = new System.Drawing.Point(587, 115);
            this.lbSNColorName.Name = "lbSNColorName";
            this.lbSNColorName.Size = new System.Drawing.Size(101, 24);
            this.lbSNColorName.TabIndex = 32;
            this.lbSNColorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSNSwapColorName
            // 
            this.lbSNSwapColorName.BackColor = System.Drawing.Color.Transparent;
            this.lbSNSwapColorName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSNSwapColorName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSNSwapColorName.ForeColor = System.Drawing.Color.Blue;
            this.lbSNSwapColorName.Location = new System.Drawing.Point(753, 89);
            this.lbSNSwapColorName.Name = "lbSNSwapColorName";
            this.lbSNSwapColorName.Size = new System.Drawing.Size(105, 22);
            this.lbSNSwapColorName.TabIndex = 33;
            this.lbSNSwapColorName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSNReceiveColor
            // 
            this.cbSNReceiveColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSNReceiveColor.DropDownWidth = 104;
            this.cbSNReceiveColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSNReceiveColor.ForeColor = System.Drawing.Color.Brown;
            this.cbSNReceiveColor.Location = new System.Drawing.Point(690, 89);
            this.cbSNReceiveColor.MaxDropDownItems = 10;
            this.cbSNReceiveColor.MaxLength = 9;
            this.cbSNReceiveColor.Name = "cbSNReceiveColor";
            this.cbSNReceiveColor.Size = new System.Drawing.Size(140, 24);
            this.cbSNReceiveColor.TabIndex = 9;
            this.cbSNReceiveColor.SelectedIndexChanged += new System.EventHandler(this.cbSNReceiveColor_SelectedIndexChanged);
            // 
            // fRepairReceiveReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.lbReturnMoneyDetail);
            this.Controls.Add(this.gbReturn);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.lbComment);
            this.Controls.Add(this.gbSwap);
            this.Controls.Add(this.gbReceive);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fRepairReceiveReturn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Repair Receive From Supplier  ( รับของซ่อมคืนจากผู้ขาย )";
            this.Load += new System.EventHandler(this.fRepairReceiveReturn_Load);
            this.Shown += new System.EventHandler(this.fRepairReceiveReturn_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbReceive.ResumeLayout(false);
            this.gbReceive.PerformLayout();
            this.gbReturn.ResumeLayout(false);
            this.gbReturn.PerformLayout();
            this.gbSwap.ResumeLayout(false);
            this.gbSwap.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbSNReceive;
        public System.Windows.Forms.TextBox tbSNReceive;
        private System.Windows.Forms.Button btProductReceive;
        public System.Windows.Forms.Label lbProductReceiveName;
        private System.Windows.Forms.Label lbCostReceive;
        public System.Windows.Forms.TextBox tbCostReceive;
        private System.Windows.Forms.Label lbCostReceiveAfter;
        public System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.Label lbComment;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lbCostReturnAfter;
        private System.Windows.Forms.Label lbCostReturn;
        public System.Windows.Forms.TextBox tbCostReturn;
        private System.Windows.Forms.Label lbSerialNumberPre;
        public System.Windows.Forms.Label lbSerialNumber;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lbProductName;
        public System.Windows.Forms.Label lbRepairType;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Button btSupplier;
        public System.Windows.Forms.Label lbSupplierName;
        private System.Windows.Forms.Button btCustomer;
        public System.Windows.Forms.Label lbCustomerName;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tbVoidShop;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tbVoidSupplier;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tbSymtom;
        private System.Windows.Forms.Label lbDateSend;
        private System.Windows.Forms.Label lbDateReceive;
        private System.Windows.Forms.Label lbDateReturn;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.DateTimePicker dpDateSend;
        public System.Windows.Forms.DateTimePicker dpDateReceive;
        public System.Windows.Forms.DateTimePicker dpDateReturn;
        public System.Windows.Forms.ComboBox cbRepairStatus;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker dpDateStart;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbReceive;
        private System.Windows.Forms.GroupBox gbReturn;
        private System.Windows.Forms.Label lbSwapFromStockDetail;
        private System.Windows.Forms.Button btSelectSN;
        private System.Windows.Forms.Label lbMoneyReceiveAfter;
        private System.Windows.Forms.Label lbMoneyReceive;
        public System.Windows.Forms.TextBox tbMoneyReceive;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbMoneyReturn;
        private System.Windows.Forms.GroupBox gbSwap;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbMoneySwap;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btProductSwap;
        public System.Windows.Forms.Label lbProductSwapName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox tbSNSwap;
        public System.Windows.Forms.DateTimePicker dpDateSwap;
        public System.Windows.Forms.TextBox tbCostSwap;
        private System.Windows.Forms.Label lbSNSwap;
        private System.Windows.Forms.Button btNotSwapProduct;
        private System.Windows.Forms.Button btNotReceiveProduct;
        private System.Windows.Forms.Label lbReturnMoneyDetail;
        private System.Windows.Forms.Label lbBillNumberPre;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.Label lbBrandName;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lbGroupName;
        public System.Windows.Forms.TextBox tbAccessory;
        private System.Windows.Forms.Label label22;
        public System.Windows.Forms.TextBox tbModel;
        public System.Windows.Forms.TextBox tbBillNumber;
        public System.Windows.Forms.Label lbSNColorName;
        public System.Windows.Forms.Label lbSNSwapColorName;
        public System.Windows.Forms.ComboBox cbSNReceiveColor;
    }
}
