namespace ZenviTra
{
    partial class fPO
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btSupplier = new System.Windows.Forms.Button();
            this.lbSupplierName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dpDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCredit = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbHaveTax = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbVatType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbPercentVat = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDCPercent = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbDCCash = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lbDocNumber = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbMoney = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbSumMoney = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lbVat = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbTotalPrice = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btAdd = new System.Windows.Forms.Button();
            this.btAddBarcode = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSupplierName
            // 
            this.lbSupplierName.Location = new System.Drawing.Point(8, 8);
            this.lbSupplierName.Size = new System.Drawing.Size(150, 23);
            this.lbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.TabIndex = 0;
            this.lbSupplierName.Text = "";
            this.lbSupplierName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(164, 8);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "&Bill Number (บิลเลขที่)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(320, 8);
            this.tbBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(456, 8);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "&Date (วันที่)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpDate
            // 
            this.dpDate.Location = new System.Drawing.Point(612, 8);
            this.dpDate.Size = new System.Drawing.Size(130, 23);
            this.dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpDate.Name = "dpDate";
            this.dpDate.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(748, 8);
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Cre&dit (เครดิต วัน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCredit
            // 
            this.tbCredit.Location = new System.Drawing.Point(8, 37);
            this.tbCredit.Size = new System.Drawing.Size(130, 23);
            this.tbCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCredit.Name = "tbCredit";
            this.tbCredit.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(144, 37);
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Tax (ภาษี)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbHaveTax
            // 
            this.cbHaveTax.Location = new System.Drawing.Point(300, 37);
            this.cbHaveTax.Size = new System.Drawing.Size(130, 23);
            this.cbHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbHaveTax.Name = "cbHaveTax";
            this.cbHaveTax.TabIndex = 8;
            this.cbHaveTax.Items.AddRange(new object[] { "ยกเว้นภาษี", "คิดภาษี" });
            this.cbHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHaveTax.SelectedIndexChanged += new System.EventHandler(this.cbHaveTax_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(436, 37);
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "Vat Type";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbVatType
            // 
            this.cbVatType.Location = new System.Drawing.Point(592, 37);
            this.cbVatType.Size = new System.Drawing.Size(130, 23);
            this.cbVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbVatType.Name = "cbVatType";
            this.cbVatType.TabIndex = 10;
            this.cbVatType.Items.AddRange(new object[] { "ราคาสินค้า ยังไม่รวมภาษี (แยกนอก)", "ราคาสินค้า รวมภาษีแล้ว (รวมใน)" });
            this.cbVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVatType.SelectedIndexChanged += new System.EventHandler(this.cbVatType_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(728, 37);
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "% Vat";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPercentVat
            // 
            this.tbPercentVat.Location = new System.Drawing.Point(8, 66);
            this.tbPercentVat.Size = new System.Drawing.Size(130, 23);
            this.tbPercentVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPercentVat.Name = "tbPercentVat";
            this.tbPercentVat.TabIndex = 12;
            this.tbPercentVat.Leave += new System.EventHandler(this.tbPercentVat_Leave);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(144, 66);
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "ส่วนลด %";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDCPercent
            // 
            this.tbDCPercent.Location = new System.Drawing.Point(300, 66);
            this.tbDCPercent.Size = new System.Drawing.Size(130, 23);
            this.tbDCPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDCPercent.Name = "tbDCPercent";
            this.tbDCPercent.TabIndex = 14;
            this.tbDCPercent.Leave += new System.EventHandler(this.tbDCPercent_Leave);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(436, 66);
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 15;
            this.label8.Text = "ส่วนลดเงินสด";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDCCash
            // 
            this.tbDCCash.Location = new System.Drawing.Point(592, 66);
            this.tbDCCash.Size = new System.Drawing.Size(130, 23);
            this.tbDCCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDCCash.Name = "tbDCCash";
            this.tbDCCash.TabIndex = 16;
            this.tbDCCash.Leave += new System.EventHandler(this.tbDCCash_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(728, 66);
            this.label9.Size = new System.Drawing.Size(150, 23);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Name = "label9";
            this.label9.TabIndex = 17;
            this.label9.Text = "Commen&t (หมายเหตุ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(8, 95);
            this.tbComment.Size = new System.Drawing.Size(130, 23);
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Name = "tbComment";
            this.tbComment.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(144, 95);
            this.label10.Size = new System.Drawing.Size(150, 23);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Name = "label10";
            this.label10.TabIndex = 19;
            this.label10.Text = "Doc Number";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDocNumber
            // 
            this.lbDocNumber.Location = new System.Drawing.Point(300, 95);
            this.lbDocNumber.Size = new System.Drawing.Size(150, 23);
            this.lbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDocNumber.Name = "lbDocNumber";
            this.lbDocNumber.TabIndex = 20;
            this.lbDocNumber.Text = "0";
            this.lbDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(456, 95);
            this.label11.Size = new System.Drawing.Size(150, 23);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Name = "label11";
            this.label11.TabIndex = 21;
            this.label11.Text = "รวมเงิน";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMoney
            // 
            this.lbMoney.Location = new System.Drawing.Point(612, 95);
            this.lbMoney.Size = new System.Drawing.Size(150, 23);
            this.lbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMoney.Name = "lbMoney";
            this.lbMoney.TabIndex = 22;
            this.lbMoney.Text = "0";
            this.lbMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(768, 95);
            this.label12.Size = new System.Drawing.Size(150, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 23;
            this.label12.Text = "ราคาก่อน Vat";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSumMoney
            // 
            this.lbSumMoney.Location = new System.Drawing.Point(8, 124);
            this.lbSumMoney.Size = new System.Drawing.Size(150, 23);
            this.lbSumMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumMoney.Name = "lbSumMoney";
            this.lbSumMoney.TabIndex = 24;
            this.lbSumMoney.Text = "0";
            this.lbSumMoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(164, 124);
            this.label13.Size = new System.Drawing.Size(150, 23);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Name = "label13";
            this.label13.TabIndex = 25;
            this.label13.Text = "Vat";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVat
            // 
            this.lbVat.Location = new System.Drawing.Point(320, 124);
            this.lbVat.Size = new System.Drawing.Size(150, 23);
            this.lbVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVat.Name = "lbVat";
            this.lbVat.TabIndex = 26;
            this.lbVat.Text = "0";
            this.lbVat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(476, 124);
            this.label14.Size = new System.Drawing.Size(150, 23);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Name = "label14";
            this.label14.TabIndex = 27;
            this.label14.Text = "รวมทั้งสิ้น";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTotalPrice
            // 
            this.lbTotalPrice.Location = new System.Drawing.Point(632, 124);
            this.lbTotalPrice.Size = new System.Drawing.Size(150, 23);
            this.lbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTotalPrice.Name = "lbTotalPrice";
            this.lbTotalPrice.TabIndex = 28;
            this.lbTotalPrice.Text = "0";
            this.lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(788, 124);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 29;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btSupplier
            // 
            this.btSupplier.Location = new System.Drawing.Point(8, 153);
            this.btSupplier.Size = new System.Drawing.Size(110, 23);
            this.btSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.TabIndex = 30;
            this.btSupplier.Text = "S&upplier (ผู้จำหน่าย)";
            this.btSupplier.Click += new System.EventHandler(this.btSupplier_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(124, 153);
            this.btAdd.Size = new System.Drawing.Size(110, 23);
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Name = "btAdd";
            this.btAdd.TabIndex = 31;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btAddBarcode
            // 
            this.btAddBarcode.Location = new System.Drawing.Point(240, 153);
            this.btAddBarcode.Size = new System.Drawing.Size(110, 23);
            this.btAddBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddBarcode.Name = "btAddBarcode";
            this.btAddBarcode.TabIndex = 32;
            this.btAddBarcode.Text = "Add &Barcode";
            this.btAddBarcode.Click += new System.EventHandler(this.btAddBarcode_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(356, 153);
            this.btDelete.Size = new System.Drawing.Size(110, 23);
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 33;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(472, 153);
            this.btOK.Size = new System.Drawing.Size(110, 23);
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Name = "btOK";
            this.btOK.TabIndex = 34;
            this.btOK.Text = "&OK (บันทึก)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(588, 153);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 35;
            this.btCancel.Text = "&Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(8, 182);
            this.dtGProduct.Size = new System.Drawing.Size(960, 200);
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.TabIndex = 36;
            this.dtGProduct.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGProduct_CellUpdated);
            // 
            // fPO
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Controls.Add(this.btSupplier);
            this.Controls.Add(this.lbSupplierName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dpDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCredit);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbHaveTax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbVatType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbPercentVat);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbDCPercent);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbDCCash);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbDocNumber);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbMoney);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lbSumMoney);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lbVat);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lbTotalPrice);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btAddBarcode);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dtGProduct);
            this.KeyPreview = true;
            this.Name = "fPO";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "&Purchase Order (สั่งซื้อสินค้า)";
            this.Load += new System.EventHandler(this.fPO_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
