using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX;
using System.Net.NetworkInformation;
using Janus.Data;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

namespace ZenviTra
{
	public partial class fCNCustomer : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the controls; dtGSN and dtGExpire share one location, so only one should be
        /// visible at a time.
        /// </summary>
        private void InitializeComponent()
        {
            lbCustomerHead = new System.Windows.Forms.Label();
            btCustomer = new System.Windows.Forms.Button();
            lbCustomerName = new System.Windows.Forms.Label();
            dpDate = new System.Windows.Forms.DateTimePicker();
            label4 = new System.Windows.Forms.Label();
            cbHaveTax = new System.Windows.Forms.ComboBox();
            label10 = new System.Windows.Forms.Label();
            cbVatType = new System.Windows.Forms.ComboBox();
            label17 = new System.Windows.Forms.Label();
            cbCNType = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            tbSellBillNumber = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            tbSellDocNo = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            dpSellDate = new System.Windows.Forms.DateTimePicker();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            lbDocNumber = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            lbID = new System.Windows.Forms.Label();
            tbComment = new System.Windows.Forms.TextBox();
            label8 = new System.Windows.Forms.Label();
            dtGProduct = new Janus.Windows.GridEX.GridEX();
            lbNumberItems = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            btAddSerialSelect = new System.Windows.Forms.Button();
            lbMaxSerial = new System.Windows.Forms.Label();
            lbSerialNumber = new System.Windows.Forms.Label();
            btDeleteSerial = new System.Windows.Forms.Button();
            btAddSerial = new System.Windows.Forms.Button();
            lbProductName = new System.Windows.Forms.Label();
            lbNumberItems3 = new System.Windows.Forms.Label();
            tbPercentVat = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            lbVat = new System.Windows.Forms.Label();
            lbTotalPrice = new System.Windows.Forms.Label();
            lbMoney = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            lbHeadDetail = new System.Windows.Forms.Label();
            lbNewPrice = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            lbOldPrice = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            lbCNMoneyUsed = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            lbCNMoneyCanUse = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            btRefreshRow = new System.Windows.Forms.Button();
            cbReturnType = new System.Windows.Forms.ComboBox();
            label11 = new System.Windows.Forms.Label();
            dtGExpire = new Janus.Windows.GridEX.GridEX();
            btOK = new System.Windows.Forms.Button();
            btCancel = new System.Windows.Forms.Button();
            btAddService = new System.Windows.Forms.Button();
            btDelete = new System.Windows.Forms.Button();
            btAdd = new System.Windows.Forms.Button();
            btEdit = new System.Windows.Forms.Button();
            label19 = new System.Windows.Forms.Label();
            tbBillNumber = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            dtGSN = new Janus.Windows.GridEX.GridEX();
            lbPriceV = new System.Windows.Forms.Label();
            lbPriceNV = new System.Windows.Forms.Label();
            label25 = new System.Windows.Forms.Label();
            label26 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtGExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dtGSN)).BeginInit();
            SuspendLayout();
            // 
            // lbCustomerHead
            // 
            lbCustomerHead.BackColor = System.Drawing.Color.Transparent;
            lbCustomerHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbCustomerHead.ForeColor = System.Drawing.SystemColors.WindowText;
            lbCustomerHead.Location = new System.Drawing.Point(122, 9);
            lbCustomerHead.Name = "lbCustomerHead";
            lbCustomerHead.Size = new System.Drawing.Size(251, 16);
            lbCustomerHead.TabIndex = 0;
            lbCustomerHead.Text = "ลูกค้า";
            lbCustomerHead.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCustomer
            // 
            btCustomer.BackColor = System.Drawing.Color.Lavender;
            btCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btCustomer.Location = new System.Drawing.Point(8, 24);
            btCustomer.Name = "btCustomer";
            btCustomer.Size = new System.Drawing.Size(113, 25);
            btCustomer.TabIndex = 1;
            btCustomer.Text = "C&ustomer";
            btCustomer.UseVisualStyleBackColor = false;
            btCustomer.Click += new System.EventHandler(btCustomer_Click);
            // 
            // lbCustomerName
            // 
            lbCustomerName.BackColor = System.Drawing.Color.Transparent;
            lbCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbCustomerName.ForeColor = System.Drawing.Color.Blue;
            lbCustomerName.Location = new System.Drawing.Point(122, 25);
            lbCustomerName.Name = "lbCustomerName";
            lbCustomerName.Size = new System.Drawing.Size(251, 24);
            lbCustomerName.TabIndex = 2;
            lbCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpDate
            // 
            dpDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            dpDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dpDate.Location = new System.Drawing.Point(528, 25);
            dpDate.Name = "dpDate";
            dpDate.Size = new System.Drawing.Size(148, 22);
            dpDate.TabIndex = 6;
            dpDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            dpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dpDate_KeyPress);
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label4.ForeColor = System.Drawing.SystemColors.WindowText;
            label4.Location = new System.Drawing.Point(528, 9);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(148, 16);
            label4.TabIndex = 5;
            label4.Text = "DateTime (วันที่เอกสาร)";
            label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbHaveTax
            // 
            cbHaveTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbHaveTax.Enabled = false;
            cbHaveTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            cbHaveTax.ForeColor = System.Drawing.Color.Brown;
            cbHaveTax.Items.AddRange(new object[] {
            "ยกเว้นภาษี",
            "คิดภาษี"});
            cbHaveTax.Location = new System.Drawing.Point(608, 70);
            cbHaveTax.Name = "cbHaveTax";
            cbHaveTax.Size = new System.Drawing.Size(116, 24);
            cbHaveTax.TabIndex = 20;
            cbHaveTax.SelectedIndexChanged += new System.EventHandler(cbHaveTax_SelectedIndexChanged);
            cbHaveTax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbHaveTax_KeyPress);
            // 
            // label10
            // 
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label10.ForeColor = System.Drawing.SystemColors.WindowText;
            label10.Location = new System.Drawing.Point(608, 54);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(116, 16);
            label10.TabIndex = 19;
            label10.Text = "Ta&x (ภาษี)";
            label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbVatType
            // 
            cbVatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbVatType.Enabled = false;
            cbVatType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            cbVatType.ForeColor = System.Drawing.Color.Brown;
            cbVatType.Items.AddRange(new object[] {
            "ราคาสินค้า ยังไม่รวมภาษี (แยกนอก)",
            "ราคาสินค้า รวมภาษีแล้ว (รวมใน)"});
            cbVatType.Location = new System.Drawing.Point(730, 70);
            cbVatType.Name = "cbVatType";
            cbVatType.Size = new System.Drawing.Size(199, 24);
            cbVatType.TabIndex = 22;
            cbVatType.SelectedIndexChanged += new System.EventHandler(cbVatType_SelectedIndexChanged);
            cbVatType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbVatType_KeyPress);
            // 
            // label17
            // 
            label17.BackColor = System.Drawing.Color.Transparent;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label17.ForeColor = System.Drawing.SystemColors.WindowText;
            label17.Location = new System.Drawing.Point(730, 54);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(199, 16);
            label17.TabIndex = 21;
            label17.Text = "&VAT Type (ลักษณะภาษี)";
            label17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbCNType
            // 
            cbCNType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbCNType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            cbCNType.ForeColor = System.Drawing.Color.Brown;
            cbCNType.Items.AddRange(new object[] {
            "รับสินค้าคืน",
            "ปรับราคา (ไม่รับสินค้าคืน)"});
            cbCNType.Location = new System.Drawing.Point(682, 25);
            cbCNType.Name = "cbCNType";
            cbCNType.Size = new System.Drawing.Size(165, 24);
            cbCNType.TabIndex = 8;
            cbCNType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbCNType_KeyPress);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label1.ForeColor = System.Drawing.SystemColors.WindowText;
            label1.Location = new System.Drawing.Point(682, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(165, 16);
            label1.TabIndex = 7;
            label1.Text = "CN T&ype (ประเภทใบลดหนี้)";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbSellBillNumber
            // 
            tbSellBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbSellBillNumber.ForeColor = System.Drawing.Color.Blue;
            tbSellBillNumber.Location = new System.Drawing.Point(324, 70);
            tbSellBillNumber.MaxLength = 19;
            tbSellBillNumber.Name = "tbSellBillNumber";
            tbSellBillNumber.Size = new System.Drawing.Size(112, 22);
            tbSellBillNumber.TabIndex = 16;
            tbSellBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbSellBillNumber_KeyPress);
            tbSellBillNumber.Enter += new System.EventHandler(tbSellBillNumber_Enter);
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label2.ForeColor = System.Drawing.SystemColors.WindowText;
            label2.Location = new System.Drawing.Point(324, 53);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(112, 17);
            label2.TabIndex = 15;
            label2.Text = "Sell I&nvoice No.";
            label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbSellDocNo
            // 
            tbSellDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbSellDocNo.ForeColor = System.Drawing.Color.Green;
            tbSellDocNo.Location = new System.Drawing.Point(225, 70);
            tbSellDocNo.MaxLength = 9;
            tbSellDocNo.Name = "tbSellDocNo";
            tbSellDocNo.Size = new System.Drawing.Size(93, 22);
            tbSellDocNo.TabIndex = 14;
            tbSellDocNo.Text = "0";
            tbSellDocNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            tbSellDocNo.Leave += new System.EventHandler(this.tbSellDocNo_Leave);
            tbSellDocNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbSellDocNo_KeyPress);
            tbSellDocNo.Enter += new System.EventHandler(tbSellDocNo_Enter);
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label3.ForeColor = System.Drawing.SystemColors.WindowText;
            label3.Location = new System.Drawing.Point(225, 53);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(93, 17);
            label3.TabIndex = 13;
            label3.Text = "&Sell Doc No.";
            label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpSellDate
            // 
            dpSellDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            dpSellDate.Enabled = false;
            dpSellDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dpSellDate.Location = new System.Drawing.Point(442, 70);
            dpSellDate.Name = "dpSellDate";
            dpSellDate.Size = new System.Drawing.Size(160, 22);
            dpSellDate.TabIndex = 18;
            dpSellDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            dpSellDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(dpSellDate_KeyPress);
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label5.ForeColor = System.Drawing.SystemColors.WindowText;
            label5.Location = new System.Drawing.Point(442, 54);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(160, 16);
            label5.TabIndex = 17;
            label5.Text = "Se&ll DateTime (วันที่ขาย)";
            label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            label6.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label6.ForeColor = System.Drawing.SystemColors.WindowText;
            label6.Location = new System.Drawing.Point(960, 48);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(80, 16);
            label6.TabIndex = 25;
            label6.Text = "Doc No.";
            label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDocNumber
            // 
            lbDocNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbDocNumber.BackColor = System.Drawing.Color.Transparent;
            lbDocNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbDocNumber.ForeColor = System.Drawing.Color.Green;
            lbDocNumber.Location = new System.Drawing.Point(960, 64);
            lbDocNumber.Name = "lbDocNumber";
            lbDocNumber.Size = new System.Drawing.Size(80, 23);
            lbDocNumber.TabIndex = 26;
            lbDocNumber.Text = "0";
            lbDocNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            label7.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label7.ForeColor = System.Drawing.SystemColors.WindowText;
            label7.Location = new System.Drawing.Point(960, 9);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(80, 16);
            label7.TabIndex = 23;
            label7.Text = "ID";
            label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbID
            // 
            lbID.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbID.BackColor = System.Drawing.Color.Transparent;
            lbID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbID.ForeColor = System.Drawing.Color.Green;
            lbID.Location = new System.Drawing.Point(960, 25);
            lbID.Name = "lbID";
            lbID.Size = new System.Drawing.Size(80, 23);
            lbID.TabIndex = 24;
            lbID.Text = "0";
            lbID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbComment
            // 
            tbComment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbComment.ForeColor = System.Drawing.Color.Blue;
            tbComment.Location = new System.Drawing.Point(853, 25);
            tbComment.MaxLength = 99;
            tbComment.Name = "tbComment";
            tbComment.Size = new System.Drawing.Size(101, 22);
            tbComment.TabIndex = 10;
            tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbComment_KeyPress);
            tbComment.Enter += new System.EventHandler(tbComment_Enter);
            // 
            // label8
            // 
            label8.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label8.ForeColor = System.Drawing.SystemColors.WindowText;
            label8.Location = new System.Drawing.Point(853, 8);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(101, 17);
            label8.TabIndex = 9;
            label8.Text = "Comme&nt (เหตุผลการลดหนี้)";
            label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGProduct
            // 
            dtGProduct.AllowEdit = InheritableBoolean.True;
            dtGProduct.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            dtGProduct.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            dtGProduct.AutoEdit = true;
            dtGProduct.AutomaticSort = false;
            dtGProduct.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            dtGProduct.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
            dtGProduct.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtGProduct.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            dtGProduct.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            dtGProduct.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dtGProduct.GroupByBoxVisible = false;
            dtGProduct.GroupMode = GroupMode.Collapsed;
            dtGProduct.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            dtGProduct.HideSelection = HideSelection.Highlight;
            dtGProduct.Location = new System.Drawing.Point(8, 122);
            dtGProduct.Name = "dtGProduct";
            dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            dtGProduct.Size = new System.Drawing.Size(828, 140);
            dtGProduct.TabIndex = 29;
            dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            dtGProduct.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(dtGProduct_RowDoubleClick);
            dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // lbNumberItems
            // 
            lbNumberItems.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            lbNumberItems.Location = new System.Drawing.Point(736, 99);
            lbNumberItems.Name = "lbNumberItems";
            lbNumberItems.Size = new System.Drawing.Size(100, 20);
            lbNumberItems.TabIndex = 27;
            lbNumberItems.Text = "0 รายการ";
            lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label9
            // 
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label9.ForeColor = System.Drawing.SystemColors.WindowText;
            label9.Location = new System.Drawing.Point(8, 103);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(190, 16);
            label9.TabIndex = 28;
            label9.Text = "Produc&t (รายการสินค้า)";
            label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btAddSerialSelect
            // 
            btAddSerialSelect.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            btAddSerialSelect.BackColor = System.Drawing.Color.PaleGreen;
            btAddSerialSelect.Enabled = false;
            btAddSerialSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btAddSerialSelect.Location = new System.Drawing.Point(842, 295);
            btAddSerialSelect.Name = "btAddSerialSelect";
            btAddSerialSelect.Size = new System.Drawing.Size(198, 32);
            btAddSerialSelect.TabIndex = 43;
            btAddSerialSelect.Text = "&8 (เพิ่ม Serial แบบเลือก)";
            btAddSerialSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btAddSerialSelect.UseVisualStyleBackColor = false;
            btAddSerialSelect.Visible = false;
            btAddSerialSelect.Click += new System.EventHandler(btAddSerialSelect_Click);
            // 
            // lbMaxSerial
            // 
            lbMaxSerial.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbMaxSerial.BackColor = System.Drawing.Color.Transparent;
            lbMaxSerial.ForeColor = System.Drawing.SystemColors.WindowText;
            lbMaxSerial.Location = new System.Drawing.Point(891, 86);
            lbMaxSerial.Name = "lbMaxSerial";
            lbMaxSerial.Size = new System.Drawing.Size(149, 18);
            lbMaxSerial.TabIndex = 35;
            lbMaxSerial.Text = "Max 0 รายการ";
            lbMaxSerial.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            lbMaxSerial.Visible = false;
            // 
            // lbSerialNumber
            // 
            lbSerialNumber.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbSerialNumber.BackColor = System.Drawing.Color.Transparent;
            lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbSerialNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            lbSerialNumber.Location = new System.Drawing.Point(842, 104);
            lbSerialNumber.Name = "lbSerialNumber";
            lbSerialNumber.Size = new System.Drawing.Size(102, 16);
            lbSerialNumber.TabIndex = 38;
            lbSerialNumber.Text = "Se&rial Number";
            lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            lbSerialNumber.Visible = false;
            // 
            // btDeleteSerial
            // 
            btDeleteSerial.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            btDeleteSerial.BackColor = System.Drawing.Color.PaleGreen;
            btDeleteSerial.Enabled = false;
            btDeleteSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btDeleteSerial.Location = new System.Drawing.Point(947, 263);
            btDeleteSerial.Name = "btDeleteSerial";
            btDeleteSerial.Size = new System.Drawing.Size(93, 32);
            btDeleteSerial.TabIndex = 42;
            btDeleteSerial.Text = "&7 (ลบSerial)";
            btDeleteSerial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btDeleteSerial.UseVisualStyleBackColor = false;
            btDeleteSerial.Visible = false;
            btDeleteSerial.Click += new System.EventHandler(btDeleteSerial_Click);
            // 
            // btAddSerial
            // 
            btAddSerial.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            btAddSerial.BackColor = System.Drawing.Color.PaleGreen;
            btAddSerial.Enabled = false;
            btAddSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btAddSerial.Location = new System.Drawing.Point(842, 263);
            btAddSerial.Name = "btAddSerial";
            btAddSerial.Size = new System.Drawing.Size(104, 32);
            btAddSerial.TabIndex = 41;
            btAddSerial.Text = "&6 (เพิ่มSerial)";
            btAddSerial.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btAddSerial.UseVisualStyleBackColor = false;
            btAddSerial.Visible = false;
            btAddSerial.Click += new System.EventHandler(btAddSerial_Click);
            // 
            // lbProductName
            // 
            lbProductName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbProductName.BackColor = System.Drawing.Color.Transparent;
            lbProductName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbProductName.ForeColor = System.Drawing.Color.Blue;
            lbProductName.Location = new System.Drawing.Point(842, 122);
            lbProductName.Name = "lbProductName";
            lbProductName.Size = new System.Drawing.Size(198, 35);
            lbProductName.TabIndex = 37;
            lbProductName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            lbProductName.Visible = false;
            // 
            // lbNumberItems3
            // 
            lbNumberItems3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Right))));
            lbNumberItems3.BackColor = System.Drawing.Color.Transparent;
            lbNumberItems3.ForeColor = System.Drawing.SystemColors.WindowText;
            lbNumberItems3.Location = new System.Drawing.Point(944, 104);
            lbNumberItems3.Name = "lbNumberItems3";
            lbNumberItems3.Size = new System.Drawing.Size(96, 16);
            lbNumberItems3.TabIndex = 36;
            lbNumberItems3.Text = "0 รายการ";
            lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            lbNumberItems3.Visible = false;
            // 
            // tbPercentVat
            // 
            tbPercentVat.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            tbPercentVat.Enabled = false;
            tbPercentVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbPercentVat.ForeColor = System.Drawing.Color.Green;
            tbPercentVat.Location = new System.Drawing.Point(785, 405);
            tbPercentVat.MaxLength = 7;
            tbPercentVat.Name = "tbPercentVat";
            tbPercentVat.Size = new System.Drawing.Size(69, 22);
            tbPercentVat.TabIndex = 55;
            tbPercentVat.Text = "0";
            tbPercentVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            label15.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label15.BackColor = System.Drawing.Color.Transparent;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label15.ForeColor = System.Drawing.SystemColors.WindowText;
            label15.Location = new System.Drawing.Point(854, 403);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(16, 24);
            label15.TabIndex = 56;
            label15.Text = "%";
            label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbVat
            // 
            lbVat.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbVat.BackColor = System.Drawing.Color.Transparent;
            lbVat.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbVat.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbVat.ForeColor = System.Drawing.Color.Red;
            lbVat.Location = new System.Drawing.Point(895, 403);
            lbVat.Name = "lbVat";
            lbVat.Size = new System.Drawing.Size(145, 24);
            lbVat.TabIndex = 57;
            lbVat.Text = "0";
            lbVat.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbTotalPrice
            // 
            lbTotalPrice.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbTotalPrice.BackColor = System.Drawing.Color.Transparent;
            lbTotalPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbTotalPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbTotalPrice.ForeColor = System.Drawing.Color.Red;
            lbTotalPrice.Location = new System.Drawing.Point(785, 427);
            lbTotalPrice.Name = "lbTotalPrice";
            lbTotalPrice.Size = new System.Drawing.Size(255, 47);
            lbTotalPrice.TabIndex = 59;
            lbTotalPrice.Text = "0";
            lbTotalPrice.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbMoney
            // 
            lbMoney.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbMoney.BackColor = System.Drawing.Color.Transparent;
            lbMoney.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbMoney.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbMoney.ForeColor = System.Drawing.Color.Red;
            lbMoney.Location = new System.Drawing.Point(895, 379);
            lbMoney.Name = "lbMoney";
            lbMoney.Size = new System.Drawing.Size(145, 24);
            lbMoney.TabIndex = 53;
            lbMoney.Text = "0";
            lbMoney.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label12
            // 
            label12.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label12.BackColor = System.Drawing.Color.Transparent;
            label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label12.ForeColor = System.Drawing.SystemColors.WindowText;
            label12.Location = new System.Drawing.Point(694, 427);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(92, 47);
            label12.TabIndex = 58;
            label12.Text = "รวมทั้งสิ้น";
            label12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label20
            // 
            label20.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label20.BackColor = System.Drawing.Color.Transparent;
            label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label20.ForeColor = System.Drawing.SystemColors.WindowText;
            label20.Location = new System.Drawing.Point(698, 403);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(88, 24);
            label20.TabIndex = 54;
            label20.Text = "VAT";
            label20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label16
            // 
            label16.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label16.BackColor = System.Drawing.Color.Transparent;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label16.ForeColor = System.Drawing.SystemColors.WindowText;
            label16.Location = new System.Drawing.Point(698, 379);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(172, 24);
            label16.TabIndex = 52;
            label16.Text = "รวมผลต่าง";
            label16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbHeadDetail
            // 
            lbHeadDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            lbHeadDetail.BackColor = System.Drawing.Color.Violet;
            lbHeadDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbHeadDetail.ForeColor = System.Drawing.Color.Black;
            lbHeadDetail.Location = new System.Drawing.Point(8, 405);
            lbHeadDetail.Name = "lbHeadDetail";
            lbHeadDetail.Size = new System.Drawing.Size(684, 102);
            lbHeadDetail.TabIndex = 60;
            lbHeadDetail.Text = "ลดหนี้,รับคืน [ลูกค้า]";
            lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNewPrice
            // 
            lbNewPrice.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbNewPrice.BackColor = System.Drawing.Color.Transparent;
            lbNewPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbNewPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbNewPrice.ForeColor = System.Drawing.Color.Red;
            lbNewPrice.Location = new System.Drawing.Point(895, 355);
            lbNewPrice.Name = "lbNewPrice";
            lbNewPrice.Size = new System.Drawing.Size(145, 24);
            lbNewPrice.TabIndex = 51;
            lbNewPrice.Text = "0";
            lbNewPrice.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label13
            // 
            label13.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label13.BackColor = System.Drawing.Color.Transparent;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label13.ForeColor = System.Drawing.SystemColors.WindowText;
            label13.Location = new System.Drawing.Point(698, 355);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(172, 24);
            label13.TabIndex = 50;
            label13.Text = "มูลค่าที่ถูกต้อง";
            label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbOldPrice
            // 
            lbOldPrice.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbOldPrice.BackColor = System.Drawing.Color.Transparent;
            lbOldPrice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbOldPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbOldPrice.ForeColor = System.Drawing.Color.Red;
            lbOldPrice.Location = new System.Drawing.Point(895, 331);
            lbOldPrice.Name = "lbOldPrice";
            lbOldPrice.Size = new System.Drawing.Size(145, 24);
            lbOldPrice.TabIndex = 47;
            lbOldPrice.Text = "0";
            lbOldPrice.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label18
            // 
            label18.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label18.BackColor = System.Drawing.Color.Transparent;
            label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label18.ForeColor = System.Drawing.SystemColors.WindowText;
            label18.Location = new System.Drawing.Point(698, 331);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(172, 24);
            label18.TabIndex = 46;
            label18.Text = "มูลค่าตามเอกสารเดิม";
            label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbCNMoneyUsed
            // 
            lbCNMoneyUsed.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbCNMoneyUsed.BackColor = System.Drawing.Color.Transparent;
            lbCNMoneyUsed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbCNMoneyUsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbCNMoneyUsed.ForeColor = System.Drawing.Color.Red;
            lbCNMoneyUsed.Location = new System.Drawing.Point(547, 331);
            lbCNMoneyUsed.Name = "lbCNMoneyUsed";
            lbCNMoneyUsed.Size = new System.Drawing.Size(145, 24);
            lbCNMoneyUsed.TabIndex = 45;
            lbCNMoneyUsed.Text = "0";
            lbCNMoneyUsed.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label21
            // 
            label21.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label21.BackColor = System.Drawing.Color.Transparent;
            label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label21.ForeColor = System.Drawing.SystemColors.WindowText;
            label21.Location = new System.Drawing.Point(290, 331);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(258, 24);
            label21.TabIndex = 44;
            label21.Text = "จำนวนเงินที่เคยลดหนี้ จากใบขายใบนี้ไปแล้ว";
            label21.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbCNMoneyCanUse
            // 
            lbCNMoneyCanUse.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbCNMoneyCanUse.BackColor = System.Drawing.Color.Transparent;
            lbCNMoneyCanUse.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbCNMoneyCanUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbCNMoneyCanUse.ForeColor = System.Drawing.Color.Red;
            lbCNMoneyCanUse.Location = new System.Drawing.Point(547, 355);
            lbCNMoneyCanUse.Name = "lbCNMoneyCanUse";
            lbCNMoneyCanUse.Size = new System.Drawing.Size(145, 24);
            lbCNMoneyCanUse.TabIndex = 49;
            lbCNMoneyCanUse.Text = "0";
            lbCNMoneyCanUse.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label23
            // 
            label23.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label23.BackColor = System.Drawing.Color.Transparent;
            label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label23.ForeColor = System.Drawing.SystemColors.WindowText;
            label23.Location = new System.Drawing.Point(290, 355);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(258, 24);
            label23.TabIndex = 48;
            label23.Text = "จำนวนเงินที่เหลือให้ลดหนี้ได้";
            label23.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btRefreshRow
            // 
            btRefreshRow.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            btRefreshRow.BackColor = System.Drawing.Color.LavenderBlush;
            btRefreshRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btRefreshRow.Location = new System.Drawing.Point(706, 263);
            btRefreshRow.Name = "btRefreshRow";
            btRefreshRow.Size = new System.Drawing.Size(130, 32);
            btRefreshRow.TabIndex = 34;
            btRefreshRow.Text = "Refres&h Row";
            btRefreshRow.UseVisualStyleBackColor = false;
            btRefreshRow.Click += new System.EventHandler(btRefreshRow_Click);
            // 
            // cbReturnType
            // 
            cbReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbReturnType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            cbReturnType.ForeColor = System.Drawing.Color.Brown;
            cbReturnType.Items.AddRange(new object[] {
            "คืนเป็นเงินสด",
            "เก็บไว้หักหนี้กับใบขายที่ยังไม่ได้ชำระเงิน"});
            cbReturnType.Location = new System.Drawing.Point(8, 70);
            cbReturnType.Name = "cbReturnType";
            cbReturnType.Size = new System.Drawing.Size(211, 24);
            cbReturnType.TabIndex = 12;
            cbReturnType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cbReturnType_KeyPress);
            // 
            // label11
            // 
            label11.BackColor = System.Drawing.Color.Transparent;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label11.ForeColor = System.Drawing.SystemColors.WindowText;
            label11.Location = new System.Drawing.Point(8, 54);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(211, 16);
            label11.TabIndex = 11;
            label11.Text = "&Return Type (วิธีการคืนเงิน)";
            label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGExpire
            // 
            dtGExpire.AllowEdit = InheritableBoolean.True;
            dtGExpire.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            dtGExpire.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            dtGExpire.AutoEdit = true;
            dtGExpire.AutomaticSort = false;
            dtGExpire.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            dtGExpire.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
            dtGExpire.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtGExpire.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            dtGExpire.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            dtGExpire.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            dtGExpire.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dtGExpire.GroupByBoxVisible = false;
            dtGExpire.GroupMode = GroupMode.Collapsed;
            dtGExpire.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            dtGExpire.HideSelection = HideSelection.Highlight;
            dtGExpire.Location = new System.Drawing.Point(842, 157);
            dtGExpire.Name = "dtGExpire";
            dtGExpire.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            dtGExpire.Size = new System.Drawing.Size(198, 105);
            dtGExpire.TabIndex = 40;
            dtGExpire.Visible = false;
            dtGExpire.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btOK
            // 
            btOK.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            btOK.BackColor = System.Drawing.Color.Yellow;
            btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btOK.Image = global::ZenviTra.Properties.Resources.Savesmall;
            btOK.Location = new System.Drawing.Point(785, 477);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(147, 32);
            btOK.TabIndex = 62;
            btOK.Text = "[F9] &OK (Save)";
            btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btOK.UseVisualStyleBackColor = false;
            btOK.Click += new System.EventHandler(btOK_Click);
            // 
            // btCancel
            // 
            btCancel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            btCancel.BackColor = System.Drawing.Color.Salmon;
            btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            btCancel.Location = new System.Drawing.Point(935, 477);
            btCancel.Name = "btCancel";
            btCancel.Size = new System.Drawing.Size(105, 32);
            btCancel.TabIndex = 63;
            btCancel.Text = "&Cancel";
            btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btCancel.UseVisualStyleBackColor = false;
            btCancel.Click += new System.EventHandler(btCancel_Click);
            // 
            // btAddService
            // 
            btAddService.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            btAddService.BackColor = System.Drawing.Color.Lavender;
            btAddService.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btAddService.Image = global::ZenviTra.Properties.Resources.addsmall;
            btAddService.Location = new System.Drawing.Point(8, 296);
            btAddService.Name = "btAddService";
            btAddService.Size = new System.Drawing.Size(260, 32);
            btAddService.TabIndex = 33;
            btAddService.Text = "[F4] [ &Z ] Add Service (เพิ่มบริการ)";
            btAddService.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btAddService.UseVisualStyleBackColor = false;
            btAddService.Visible = false;
            // 
            // btDelete
            // 
            btDelete.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            btDelete.BackColor = System.Drawing.Color.Lavender;
            btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            btDelete.Location = new System.Drawing.Point(268, 263);
            btDelete.Name = "btDelete";
            btDelete.Size = new System.Drawing.Size(126, 32);
            btDelete.TabIndex = 32;
            btDelete.Text = "&Delete (ลบ)";
            btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btDelete.UseVisualStyleBackColor = false;
            btDelete.Click += new System.EventHandler(btDelete_Click);
            // 
            // btAdd
            // 
            btAdd.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            btAdd.BackColor = System.Drawing.Color.Lavender;
            btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            btAdd.Location = new System.Drawing.Point(8, 263);
            btAdd.Name = "btAdd";
            btAdd.Size = new System.Drawing.Size(136, 32);
            btAdd.TabIndex = 30;
            btAdd.Text = "&Add (เพิ่มสินค้า)";
            btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btAdd.UseVisualStyleBackColor = false;
            btAdd.Click += new System.EventHandler(btAdd_Click);
            // 
            // btEdit
            // 
            btEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            btEdit.BackColor = System.Drawing.Color.Lavender;
            btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            btEdit.Location = new System.Drawing.Point(147, 263);
            btEdit.Name = "btEdit";
            btEdit.Size = new System.Drawing.Size(118, 32);
            btEdit.TabIndex = 31;
            btEdit.Text = "&Edit (แก้ไข)";
            btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btEdit.UseVisualStyleBackColor = false;
            btEdit.Click += new System.EventHandler(btEdit_Click);
            // 
            // label19
            // 
            label19.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            label19.BackColor = System.Drawing.Color.Transparent;
            label19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label19.ForeColor = System.Drawing.Color.Black;
            label19.Location = new System.Drawing.Point(8, 296);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(700, 31);
            label19.TabIndex = 61;
            label19.Text = "การทำลดหนี้ ลูกค้า จะทำให้จำนวนเงินที่มีอยู่ในลิ้นชัก ถูกหักออกไป เท่ากับจำนวนเ" +
                "งินที่ลดหนี้";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbBillNumber
            // 
            tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            tbBillNumber.ForeColor = System.Drawing.Color.Blue;
            tbBillNumber.Location = new System.Drawing.Point(379, 25);
            tbBillNumber.MaxLength = 19;
            tbBillNumber.Name = "tbBillNumber";
            tbBillNumber.Size = new System.Drawing.Size(143, 22);
            tbBillNumber.TabIndex = 4;
            tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tbBillNumber_KeyPress);
            tbBillNumber.Enter += new System.EventHandler(tbBillNumber_Enter);
            // 
            // label14
            // 
            label14.BackColor = System.Drawing.Color.Transparent;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label14.ForeColor = System.Drawing.SystemColors.WindowText;
            label14.Location = new System.Drawing.Point(379, 9);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(143, 16);
            label14.TabIndex = 3;
            label14.Text = "Bil&l Number (เลขที่บิล)";
            label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGSN
            // 
            dtGSN.AllowEdit = InheritableBoolean.True;
            dtGSN.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            dtGSN.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            dtGSN.AutoEdit = true;
            dtGSN.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            dtGSN.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
            dtGSN.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            dtGSN.FocusCellDisplayMode = FocusCellDisplayMode.ActiveCell;
            dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtGSN.GridLineStyle = Janus.Windows.GridEX.GridLineStyle.Solid;
            dtGSN.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            dtGSN.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            dtGSN.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            dtGSN.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dtGSN.GroupByBoxVisible = false;
            dtGSN.GroupMode = GroupMode.Collapsed;
            dtGSN.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            dtGSN.HideSelection = HideSelection.Highlight;
            dtGSN.Location = new System.Drawing.Point(842, 157);
            dtGSN.Name = "dtGSN";
            dtGSN.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            dtGSN.Size = new System.Drawing.Size(198, 105);
            dtGSN.TabIndex = 39;
            dtGSN.Visible = false;
            dtGSN.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // lbPriceV
            // 
            lbPriceV.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbPriceV.BackColor = System.Drawing.Color.Transparent;
            lbPriceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbPriceV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbPriceV.ForeColor = System.Drawing.Color.DarkOrange;
            lbPriceV.Location = new System.Drawing.Point(547, 379);
            lbPriceV.Name = "lbPriceV";
            lbPriceV.Size = new System.Drawing.Size(145, 24);
            lbPriceV.TabIndex = 64;
            lbPriceV.Text = "0";
            lbPriceV.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbPriceNV
            // 
            lbPriceNV.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            lbPriceNV.BackColor = System.Drawing.Color.Transparent;
            lbPriceNV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lbPriceNV.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            lbPriceNV.ForeColor = System.Drawing.Color.DarkOrange;
            lbPriceNV.Location = new System.Drawing.Point(366, 379);
            lbPriceNV.Name = "lbPriceNV";
            lbPriceNV.Size = new System.Drawing.Size(145, 24);
            lbPriceNV.TabIndex = 65;
            lbPriceNV.Text = "0";
            lbPriceNV.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label25
            // 
            label25.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label25.BackColor = System.Drawing.Color.Transparent;
            label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label25.ForeColor = System.Drawing.SystemColors.WindowText;
            label25.Location = new System.Drawing.Point(290, 379);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(75, 24);
            label25.TabIndex = 66;
            label25.Text = "ผลต่าง NV";
            label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label26
            // 
            label26.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            label26.BackColor = System.Drawing.Color.Transparent;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label26.ForeColor = System.Drawing.SystemColors.WindowText;
            label26.Location = new System.Drawing.Point(515, 379);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(26, 24);
            label26.TabIndex = 67;
            label26.Text = "V";
            label26.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // fCNCustomer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Khaki;
            ClientSize = new System.Drawing.Size(1048, 516);
            Controls.Add(label25);
            Controls.Add(lbPriceNV);
            Controls.Add(lbPriceV);
            Controls.Add(dtGSN);
            Controls.Add(tbBillNumber);
            Controls.Add(label14);
            Controls.Add(cbReturnType);
            Controls.Add(label11);
            Controls.Add(btRefreshRow);
            Controls.Add(lbCNMoneyUsed);
            Controls.Add(label21);
            Controls.Add(lbCNMoneyCanUse);
            Controls.Add(label23);
            Controls.Add(lbOldPrice);
            Controls.Add(label18);
            Controls.Add(lbNewPrice);
            Controls.Add(label13);
            Controls.Add(lbHeadDetail);
            Controls.Add(tbPercentVat);
            Controls.Add(label15);
            Controls.Add(btOK);
            Controls.Add(btCancel);
            Controls.Add(lbVat);
            Controls.Add(lbTotalPrice);
            Controls.Add(lbMoney);
            Controls.Add(label12);
            Controls.Add(label20);
            Controls.Add(label16);
            Controls.Add(btAddService);
            Controls.Add(btDelete);
            Controls.Add(btAdd);
            Controls.Add(btEdit);
            Controls.Add(dtGProduct);
            Controls.Add(lbNumberItems);
            Controls.Add(label9);
            Controls.Add(tbComment);
            Controls.Add(label8);
            Controls.Add(label6);
            Controls.Add(lbDocNumber);
            Controls.Add(label7);
            Controls.Add(lbID);
            Controls.Add(dpSellDate);
            Controls.Add(label5);
            Controls.Add(tbSellDocNo);
            Controls.Add(label3);
            Controls.Add(tbSellBillNumber);
            Controls.Add(label2);
            Controls.Add(cbCNType);
            Controls.Add(label1);
            Controls.Add(cbHaveTax);
            Controls.Add(label10);
            Controls.Add(cbVatType);
            Controls.Add(label17);
            Controls.Add(dpDate);
            Controls.Add(label4);
            Controls.Add(lbCustomerHead);
            Controls.Add(btCustomer);
            Controls.Add(lbCustomerName);
            Controls.Add(btAddSerialSelect);
            Controls.Add(lbMaxSerial);
            Controls.Add(lbSerialNumber);
            Controls.Add(btDeleteSerial);
            Controls.Add(btAddSerial);
            Controls.Add(lbProductName);
            Controls.Add(lbNumberItems3);
            Controls.Add(dtGExpire);
            Controls.Add(label26);
            Controls.Add(label19);
            Name = "fCNCustomer";
            ShowInTaskbar = false;
            Text = "Credit Note Customer (ลดหนี้, รับคืน [ลูกค้า])";
            Load += new System.EventHandler(CNCustomer_Load);
            Shown += new System.EventHandler(fCNCustomer_Shown);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(fCNCustomer_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtGExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dtGSN)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
	}
}
