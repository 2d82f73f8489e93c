namespace ZenviTra
{
    partial class fBuyDetail
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSupplierName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbPayStatus = new System.Windows.Forms.ComboBox();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.cbPayType = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbProductSetName = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.lbSetName = new System.Windows.Forms.Label();
            this.lbProductName = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbNumberItems4 = new System.Windows.Forms.Label();
            this.lbPayDetail = new System.Windows.Forms.Label();
            this.lbBillDetail = new System.Windows.Forms.Label();
            this.btPay = new System.Windows.Forms.Button();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbProductSet = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.tbBuyNumber = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.tbProductName = new System.Windows.Forms.TextBox();
            this.dtGBuy = new Janus.Windows.GridEX.GridEX();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.btPrintBarcodeProduct = new System.Windows.Forms.Button();
            this.btEditPrice = new System.Windows.Forms.Button();
            this.dtGProductSet = new Janus.Windows.GridEX.GridEX();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.cbProductGroup = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ConditionBuy1 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.ConditionBuy2 = new System.Windows.Forms.TabPage();
            this.ConditionSupplier = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.tbSupplierAddress = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tbSupplierMobile = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tbSupplierTel = new System.Windows.Forms.TextBox();
            this.ConditionProduct = new System.Windows.Forms.TabPage();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lbSerialNumberPre = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.ConditionBranch = new System.Windows.Forms.TabPage();
            this.btPrintBarcodeSN = new System.Windows.Forms.Button();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.tabPagePayDetail = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lbNumberItemsPayDetail = new System.Windows.Forms.Label();
            this.dtGPayDetail = new Janus.Windows.GridEX.GridEX();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.btPrintReport = new System.Windows.Forms.Button();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tbProductCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btCancelPay = new System.Windows.Forms.Button();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.btApprove = new System.Windows.Forms.Button();
            this.lbApprove = new System.Windows.Forms.Label();
            this.cbApprove = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tbPODocNumber = new System.Windows.Forms.TextBox();
            this.tbPOBillNumber = new System.Windows.Forms.TextBox();
            this.ConditionService = new System.Windows.Forms.TabPage();
            this.label37 = new System.Windows.Forms.Label();
            this.tbServiceName = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.tbBarcode = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPayDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(8, 8);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 0;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBillDetail
            // 
            this.lbBillDetail.Location = new System.Drawing.Point(164, 8);
            this.lbBillDetail.Size = new System.Drawing.Size(150, 23);
            this.lbBillDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillDetail.Name = "lbBillDetail";
            this.lbBillDetail.TabIndex = 1;
            this.lbBillDetail.Text = "";
            this.lbBillDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Location = new System.Drawing.Point(320, 8);
            this.lbSumDetail.Size = new System.Drawing.Size(150, 23);
            this.lbSumDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.TabIndex = 2;
            this.lbSumDetail.Text = "";
            this.lbSumDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(476, 8);
            this.tbCopy.Size = new System.Drawing.Size(130, 23);
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.TabIndex = 3;
            this.tbCopy.Visible = false;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(612, 8);
            this.pbPercent.Size = new System.Drawing.Size(200, 23);
            this.pbPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(8, 37);
            this.tabControl1.Size = new System.Drawing.Size(970, 130);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 5;
            this.tabControl1.Controls.Add(this.ConditionBuy1);
            this.tabControl1.Controls.Add(this.ConditionBuy2);
            this.tabControl1.Controls.Add(this.ConditionSupplier);
            this.tabControl1.Controls.Add(this.ConditionProduct);
            this.tabControl1.Controls.Add(this.ConditionBranch);
            this.tabControl1.Controls.Add(this.ConditionService);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(8, 173);
            this.btDelete.Size = new System.Drawing.Size(110, 23);
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 6;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(124, 173);
            this.btPrint.Size = new System.Drawing.Size(110, 23);
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Name = "btPrint";
            this.btPrint.TabIndex = 7;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(240, 173);
            this.btEdit.Size = new System.Drawing.Size(110, 23);
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Name = "btEdit";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            this.btEdit.TabIndex = 8;
            this.btEdit.Text = "&Edit (แก้ไข)";
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(356, 173);
            this.btSearch.Size = new System.Drawing.Size(110, 23);
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Name = "btSearch";
            this.btSearch.TabIndex = 9;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(472, 173);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "&Close";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btPay
            // 
            this.btPay.Location = new System.Drawing.Point(588, 173);
            this.btPay.Size = new System.Drawing.Size(110, 23);
            this.btPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPay.Name = "btPay";
            this.btPay.TabIndex = 11;
            this.btPay.Text = "Pay";
            this.btPay.Click += new System.EventHandler(this.btPay_Click);
            // 
            // btPrintBarcodeProduct
            // 
            this.btPrintBarcodeProduct.Location = new System.Drawing.Point(704, 173);
            this.btPrintBarcodeProduct.Size = new System.Drawing.Size(110, 23);
            this.btPrintBarcodeProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintBarcodeProduct.Name = "btPrintBarcodeProduct";
            this.btPrintBarcodeProduct.TabIndex = 12;
            this.btPrintBarcodeProduct.Text = "Print Barcode Product";
            this.btPrintBarcodeProduct.Click += new System.EventHandler(this.btPrintBarcode_Click);
            // 
            // btEditPrice
            // 
            this.btEditPrice.Location = new System.Drawing.Point(820, 173);
            this.btEditPrice.Size = new System.Drawing.Size(110, 23);
            this.btEditPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditPrice.Name = "btEditPrice";
            this.btEditPrice.TabIndex = 13;
            this.btEditPrice.Text = "Edit Price";
            this.btEditPrice.Click += new System.EventHandler(this.btEditPrice_Click);
            // 
            // btPrintBarcodeSN
            // 
            this.btPrintBarcodeSN.Location = new System.Drawing.Point(8, 202);
            this.btPrintBarcodeSN.Size = new System.Drawing.Size(110, 23);
            this.btPrintBarcodeSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintBarcodeSN.Name = "btPrintBarcodeSN";
            this.btPrintBarcodeSN.TabIndex = 14;
            this.btPrintBarcodeSN.Text = "Print Barcode Serial";
            this.btPrintBarcodeSN.Click += new System.EventHandler(this.btPrintBarcodeSN_Click);
            // 
            // btPrintReport
            // 
            this.btPrintReport.Location = new System.Drawing.Point(124, 202);
            this.btPrintReport.Size = new System.Drawing.Size(110, 23);
            this.btPrintReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintReport.Name = "btPrintReport";
            this.btPrintReport.TabIndex = 15;
            this.btPrintReport.Text = "Print Report";
            this.btPrintReport.Click += new System.EventHandler(this.btPrintReport_Click);
            // 
            // btCancelPay
            // 
            this.btCancelPay.Location = new System.Drawing.Point(240, 202);
            this.btCancelPay.Size = new System.Drawing.Size(110, 23);
            this.btCancelPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancelPay.Name = "btCancelPay";
            this.btCancelPay.TabIndex = 16;
            this.btCancelPay.Text = "Cancel Pay";
            this.btCancelPay.Click += new System.EventHandler(this.btCancelPay_Click);
            // 
            // btApprove
            // 
            this.btApprove.Location = new System.Drawing.Point(356, 202);
            this.btApprove.Size = new System.Drawing.Size(110, 23);
            this.btApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btApprove.Name = "btApprove";
            this.btApprove.TabIndex = 17;
            this.btApprove.Text = "Approve";
            this.btApprove.Click += new System.EventHandler(this.btApprove_Click);
            // 
            // dtGBuy
            // 
            this.dtGBuy.Location = new System.Drawing.Point(8, 231);
            this.dtGBuy.Size = new System.Drawing.Size(960, 200);
            this.dtGBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGBuy.Name = "dtGBuy";
            this.dtGBuy.TabIndex = 18;
            this.dtGBuy.ContextMenuStrip = this.ctMenuStrip;
            this.dtGBuy.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGBuy_ColumnMoved);
            this.dtGBuy.SortKeysChanged += new System.EventHandler(this.dtGBuy_SortKeysChanged);
            this.dtGBuy.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGBuy_FormattingRow);
            this.dtGBuy.SelectionChanged += new System.EventHandler(this.dtGBuy_SelectionChanged);
            // 
            // tabControl2
            // 
            this.tabControl2.Location = new System.Drawing.Point(8, 437);
            this.tabControl2.Size = new System.Drawing.Size(970, 420);
            this.tabControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.TabIndex = 19;
            this.tabControl2.Controls.Add(this.tabPageItem);
            this.tabControl2.Controls.Add(this.tabPagePayDetail);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch (สาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(164, 8);
            this.cbBranchName.Size = new System.Drawing.Size(130, 23);
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.TabIndex = 1;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "&Bill Number (บิลเลขที่)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(164, 8);
            this.tbBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 1;
            this.tbBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBillNumber_KeyPress);
            this.tbBillNumber.Enter += new System.EventHandler(this.tbBillNumber_Enter);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            this.label4.Text = "S&upplier (ผู้จำหน่าย)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierName
            // 
            this.tbSupplierName.Location = new System.Drawing.Point(164, 8);
            this.tbSupplierName.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierName.Name = "tbSupplierName";
            this.tbSupplierName.TabIndex = 1;
            this.tbSupplierName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSupplierName_KeyPress);
            this.tbSupplierName.Enter += new System.EventHandler(this.tbSupplierName_Enter);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "Pay Status (สถานะการชำระเงิน)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPayStatus
            // 
            this.cbPayStatus.Location = new System.Drawing.Point(164, 8);
            this.cbPayStatus.Size = new System.Drawing.Size(130, 23);
            this.cbPayStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPayStatus.Name = "cbPayStatus";
            this.cbPayStatus.TabIndex = 1;
            this.cbPayStatus.Items.AddRange(new object[] { "- ไม่ระบุ -", "ยังไม่ได้ชำระ", "ชำระแล้ว" });
            this.cbPayStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPayStatus_KeyPress);
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(300, 8);
            this.lbStartDate.Size = new System.Drawing.Size(150, 23);
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.TabIndex = 2;
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(456, 8);
            this.dpStartDate.Size = new System.Drawing.Size(130, 23);
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.TabIndex = 3;
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(592, 8);
            this.lbEndDate.Size = new System.Drawing.Size(150, 23);
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.TabIndex = 4;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(748, 8);
            this.dpEndDate.Size = new System.Drawing.Size(130, 23);
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 5;
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(300, 8);
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 2;
            this.label8.Text = "Pay Type (ชำระโดย)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPayType
            // 
            this.cbPayType.Location = new System.Drawing.Point(456, 8);
            this.cbPayType.Size = new System.Drawing.Size(130, 23);
            this.cbPayType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.TabIndex = 3;
            this.cbPayType.Items.AddRange(new object[] { "- ไม่ระบุ -", "เงินสด", "เช็ค", "เงินโอน", "ลดหนี้", "หัก ณ ที่จ่าย", "หักจากเงินที่ชำระล่วงหน้า" });
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPayType_KeyPress);
            // 
            // lbProductSetName
            // 
            this.lbProductSetName.Location = new System.Drawing.Point(8, 8);
            this.lbProductSetName.Size = new System.Drawing.Size(150, 23);
            this.lbProductSetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSetName.Name = "lbProductSetName";
            this.lbProductSetName.TabIndex = 0;
            this.lbProductSetName.Text = "";
            this.lbProductSetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Location = new System.Drawing.Point(164, 8);
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.TabIndex = 1;
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(320, 8);
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.TabIndex = 2;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSetName
            // 
            this.lbSetName.Location = new System.Drawing.Point(476, 8);
            this.lbSetName.Size = new System.Drawing.Size(150, 23);
            this.lbSetName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSetName.Name = "lbSetName";
            this.lbSetName.TabIndex = 3;
            this.lbSetName.Text = "";
            this.lbSetName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(632, 8);
            this.lbProductName.Size = new System.Drawing.Size(150, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 4;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems4
            // 
            this.lbNumberItems4.Location = new System.Drawing.Point(788, 8);
            this.lbNumberItems4.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems4.Name = "lbNumberItems4";
            this.lbNumberItems4.TabIndex = 5;
            this.lbNumberItems4.Text = "0 รายการ";
            this.lbNumberItems4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPayDetail
            // 
            this.lbPayDetail.Location = new System.Drawing.Point(8, 8);
            this.lbPayDetail.Size = new System.Drawing.Size(150, 23);
            this.lbPayDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPayDetail.Name = "lbPayDetail";
            this.lbPayDetail.TabIndex = 0;
            this.lbPayDetail.Text = "";
            this.lbPayDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(8, 37);
            this.lbSerialNumber.Size = new System.Drawing.Size(150, 23);
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.TabIndex = 6;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductSet
            // 
            this.lbProductSet.Location = new System.Drawing.Point(164, 37);
            this.lbProductSet.Size = new System.Drawing.Size(150, 23);
            this.lbProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductSet.Name = "lbProductSet";
            this.lbProductSet.TabIndex = 7;
            this.lbProductSet.Text = "&Product Set (รายการต่อ 1 ชุด)";
            this.lbProductSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 37);
            this.label9.Size = new System.Drawing.Size(150, 23);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Name = "label9";
            this.label9.TabIndex = 6;
            this.label9.Text = "S&tatus (สถานะ)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(164, 37);
            this.cbStatus.Size = new System.Drawing.Size(130, 23);
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.TabIndex = 7;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(300, 37);
            this.label10.Size = new System.Drawing.Size(150, 23);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Name = "label10";
            this.label10.TabIndex = 8;
            this.label10.Text = "Buy &ID";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBuyNumber
            // 
            this.tbBuyNumber.Location = new System.Drawing.Point(456, 37);
            this.tbBuyNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBuyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBuyNumber.Name = "tbBuyNumber";
            this.tbBuyNumber.TabIndex = 9;
            this.tbBuyNumber.Text = "0";
            this.tbBuyNumber.Enter += new System.EventHandler(this.tbBuyNumber_Enter);
            this.tbBuyNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBuyNumber_KeyPress);
            this.tbBuyNumber.Leave += new System.EventHandler(this.tbBuyNumber_Leave);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 8);
            this.label11.Size = new System.Drawing.Size(150, 23);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Serial Number";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new System.Drawing.Point(164, 8);
            this.tbSerialNumber.Size = new System.Drawing.Size(130, 23);
            this.tbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.TabIndex = 1;
            this.tbSerialNumber.Enter += new System.EventHandler(this.tbSerialNumber_Enter);
            this.tbSerialNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSerialNumber_KeyPress);
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(300, 8);
            this.label26.Size = new System.Drawing.Size(150, 23);
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.Name = "label26";
            this.label26.TabIndex = 2;
            this.label26.Text = "Product &Name (ชื่อสินค้า)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductName
            // 
            this.tbProductName.Location = new System.Drawing.Point(456, 8);
            this.tbProductName.Size = new System.Drawing.Size(130, 23);
            this.tbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.TabIndex = 3;
            this.tbProductName.Enter += new System.EventHandler(this.tbProductName_Enter);
            this.tbProductName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductName_KeyPress);
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(8, 66);
            this.dtGProduct.Size = new System.Drawing.Size(940, 110);
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.TabIndex = 8;
            this.dtGProduct.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // dtGProductSet
            // 
            this.dtGProductSet.Location = new System.Drawing.Point(8, 182);
            this.dtGProductSet.Size = new System.Drawing.Size(940, 110);
            this.dtGProductSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProductSet.Name = "dtGProductSet";
            this.dtGProductSet.TabIndex = 9;
            this.dtGProductSet.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProductSet.SelectionChanged += new System.EventHandler(this.dtGProductSet_SelectionChanged);
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(8, 298);
            this.dtGExpire.Size = new System.Drawing.Size(940, 110);
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.TabIndex = 10;
            this.dtGExpire.ContextMenuStrip = this.ctMenuStrip;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(592, 8);
            this.label28.Size = new System.Drawing.Size(150, 23);
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.Name = "label28";
            this.label28.TabIndex = 4;
            this.label28.Text = "Product Group (กลุ่มสินค้า)";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbProductGroup
            // 
            this.cbProductGroup.Location = new System.Drawing.Point(748, 8);
            this.cbProductGroup.Size = new System.Drawing.Size(130, 23);
            this.cbProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProductGroup.Name = "cbProductGroup";
            this.cbProductGroup.TabIndex = 5;
            this.cbProductGroup.SelectedIndexChanged += new System.EventHandler(this.cbProductGroup_SelectedIndexChanged);
            this.cbProductGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProductGroup_KeyPress);
            // 
            // ConditionBuy1
            // 
            this.ConditionBuy1.Name = "ConditionBuy1";
            this.ConditionBuy1.TabIndex = 0;
            this.ConditionBuy1.Text = "Buy (ซื้อ)";
            this.ConditionBuy1.Controls.Add(this.tbBillNumber);
            this.ConditionBuy1.Controls.Add(this.label2);
            this.ConditionBuy1.Controls.Add(this.dpStartDate);
            this.ConditionBuy1.Controls.Add(this.lbStartDate);
            this.ConditionBuy1.Controls.Add(this.dpEndDate);
            this.ConditionBuy1.Controls.Add(this.lbEndDate);
            this.ConditionBuy1.Controls.Add(this.label9);
            this.ConditionBuy1.Controls.Add(this.cbStatus);
            this.ConditionBuy1.Controls.Add(this.tbBuyNumber);
            this.ConditionBuy1.Controls.Add(this.label10);
            this.ConditionBuy1.Controls.Add(this.label7);
            this.ConditionBuy1.Controls.Add(this.label14);
            this.ConditionBuy1.Controls.Add(this.tbDocNumber);
            this.ConditionBuy1.Controls.Add(this.cbDateType);
            this.ConditionBuy1.Controls.Add(this.lbApprove);
            this.ConditionBuy1.Controls.Add(this.cbApprove);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(592, 37);
            this.label7.Size = new System.Drawing.Size(150, 23);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            this.label7.Text = "&Doc Number";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(748, 37);
            this.tbDocNumber.Size = new System.Drawing.Size(130, 23);
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.TabIndex = 11;
            this.tbDocNumber.Text = "0";
            this.tbDocNumber.Enter += new System.EventHandler(this.tbDocNumber_Enter);
            this.tbDocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDocNumber_KeyPress);
            this.tbDocNumber.Leave += new System.EventHandler(this.tbDocNumber_Leave);
            // 
            // ConditionBuy2
            // 
            this.ConditionBuy2.Name = "ConditionBuy2";
            this.ConditionBuy2.TabIndex = 1;
            this.ConditionBuy2.Text = "Buy 2 (ซื้อ)";
            this.ConditionBuy2.Controls.Add(this.cbPayStatus);
            this.ConditionBuy2.Controls.Add(this.label6);
            this.ConditionBuy2.Controls.Add(this.cbPayType);
            this.ConditionBuy2.Controls.Add(this.label8);
            this.ConditionBuy2.Controls.Add(this.tbComment);
            this.ConditionBuy2.Controls.Add(this.label18);
            this.ConditionBuy2.Controls.Add(this.label12);
            this.ConditionBuy2.Controls.Add(this.label13);
            this.ConditionBuy2.Controls.Add(this.tbPODocNumber);
            this.ConditionBuy2.Controls.Add(this.tbPOBillNumber);
            // 
            // ConditionSupplier
            // 
            this.ConditionSupplier.Name = "ConditionSupplier";
            this.ConditionSupplier.TabIndex = 2;
            this.ConditionSupplier.Text = "Supplier (ผู้จำหน่าย)";
            this.ConditionSupplier.Controls.Add(this.tbSupplierName);
            this.ConditionSupplier.Controls.Add(this.label4);
            this.ConditionSupplier.Controls.Add(this.label22);
            this.ConditionSupplier.Controls.Add(this.tbSupplierAddress);
            this.ConditionSupplier.Controls.Add(this.label23);
            this.ConditionSupplier.Controls.Add(this.tbSupplierMobile);
            this.ConditionSupplier.Controls.Add(this.label24);
            this.ConditionSupplier.Controls.Add(this.tbSupplierTel);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(300, 8);
            this.label22.Size = new System.Drawing.Size(150, 23);
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.Name = "label22";
            this.label22.TabIndex = 2;
            this.label22.Text = "Address (ที่อยู่)";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierAddress
            // 
            this.tbSupplierAddress.Location = new System.Drawing.Point(456, 8);
            this.tbSupplierAddress.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierAddress.Name = "tbSupplierAddress";
            this.tbSupplierAddress.TabIndex = 3;
            this.tbSupplierAddress.Enter += new System.EventHandler(this.tbSupplierAddress_Enter);
            this.tbSupplierAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSupplierAddress_KeyPress);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(592, 8);
            this.label23.Size = new System.Drawing.Size(150, 23);
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label23.Name = "label23";
            this.label23.TabIndex = 4;
            this.label23.Text = "Mobile (มือถือ)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierMobile
            // 
            this.tbSupplierMobile.Location = new System.Drawing.Point(748, 8);
            this.tbSupplierMobile.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierMobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierMobile.Name = "tbSupplierMobile";
            this.tbSupplierMobile.TabIndex = 5;
            this.tbSupplierMobile.Enter += new System.EventHandler(this.tbSupplierMobile_Enter);
            this.tbSupplierMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSupplierMobile_KeyPress);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 37);
            this.label24.Size = new System.Drawing.Size(150, 23);
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label24.Name = "label24";
            this.label24.TabIndex = 6;
            this.label24.Text = "Tel (โทรศัพท์)";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierTel
            // 
            this.tbSupplierTel.Location = new System.Drawing.Point(164, 37);
            this.tbSupplierTel.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierTel.Name = "tbSupplierTel";
            this.tbSupplierTel.TabIndex = 7;
            this.tbSupplierTel.Enter += new System.EventHandler(this.tbSupplierTel_Enter);
            this.tbSupplierTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSupplierTel_KeyPress);
            // 
            // ConditionProduct
            // 
            this.ConditionProduct.Name = "ConditionProduct";
            this.ConditionProduct.TabIndex = 3;
            this.ConditionProduct.Text = "Product (สินค้า)";
            this.ConditionProduct.Controls.Add(this.label11);
            this.ConditionProduct.Controls.Add(this.tbSerialNumber);
            this.ConditionProduct.Controls.Add(this.tbProductName);
            this.ConditionProduct.Controls.Add(this.cbProductGroup);
            this.ConditionProduct.Controls.Add(this.cbBrand);
            this.ConditionProduct.Controls.Add(this.label26);
            this.ConditionProduct.Controls.Add(this.label27);
            this.ConditionProduct.Controls.Add(this.label28);
            this.ConditionProduct.Controls.Add(this.tbProductCode);
            this.ConditionProduct.Controls.Add(this.label5);
            this.ConditionProduct.Controls.Add(this.label36);
            this.ConditionProduct.Controls.Add(this.tbBarcode);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 37);
            this.label27.Size = new System.Drawing.Size(150, 23);
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label27.Name = "label27";
            this.label27.TabIndex = 6;
            this.label27.Text = "Brand (ยี่ห้อ)";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBrand
            // 
            this.cbBrand.Location = new System.Drawing.Point(164, 37);
            this.cbBrand.Size = new System.Drawing.Size(130, 23);
            this.cbBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.TabIndex = 7;
            this.cbBrand.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBrand_KeyPress);
            // 
            // lbSerialNumberPre
            // 
            this.lbSerialNumberPre.Location = new System.Drawing.Point(8, 414);
            this.lbSerialNumberPre.Size = new System.Drawing.Size(150, 23);
            this.lbSerialNumberPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumberPre.Name = "lbSerialNumberPre";
            this.lbSerialNumberPre.TabIndex = 11;
            this.lbSerialNumberPre.Text = "Serial Number ( SN ที่ส่งเคลม )";
            this.lbSerialNumberPre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ConditionBranch
            // 
            this.ConditionBranch.Name = "ConditionBranch";
            this.ConditionBranch.TabIndex = 4;
            this.ConditionBranch.Text = "Branch (สาขา) - Company (บริษัท) - Officer (พนักงาน)";
            this.ConditionBranch.Controls.Add(this.label1);
            this.ConditionBranch.Controls.Add(this.cbBranchName);
            // 
            // tabPageItem
            // 
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.TabIndex = 0;
            this.tabPageItem.Text = "รายการสินค้า";
            this.tabPageItem.Controls.Add(this.lbProductSetName);
            this.tabPageItem.Controls.Add(this.lbNumberItems3);
            this.tabPageItem.Controls.Add(this.lbNumberItems2);
            this.tabPageItem.Controls.Add(this.lbSetName);
            this.tabPageItem.Controls.Add(this.lbProductName);
            this.tabPageItem.Controls.Add(this.lbNumberItems4);
            this.tabPageItem.Controls.Add(this.lbSerialNumber);
            this.tabPageItem.Controls.Add(this.lbProductSet);
            this.tabPageItem.Controls.Add(this.dtGProduct);
            this.tabPageItem.Controls.Add(this.dtGProductSet);
            this.tabPageItem.Controls.Add(this.dtGExpire);
            this.tabPageItem.Controls.Add(this.lbSerialNumberPre);
            this.tabPageItem.Controls.Add(this.dtGSN);
            // 
            // tabPagePayDetail
            // 
            this.tabPagePayDetail.Name = "tabPagePayDetail";
            this.tabPagePayDetail.TabIndex = 1;
            this.tabPagePayDetail.Text = "รายละเอียดการชำระเงิน";
            this.tabPagePayDetail.Controls.Add(this.lbPayDetail);
            this.tabPagePayDetail.Controls.Add(this.label3);
            this.tabPagePayDetail.Controls.Add(this.lbNumberItemsPayDetail);
            this.tabPagePayDetail.Controls.Add(this.dtGPayDetail);
            // 
            // lbNumberItemsPayDetail
            // 
            this.lbNumberItemsPayDetail.Location = new System.Drawing.Point(164, 8);
            this.lbNumberItemsPayDetail.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItemsPayDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsPayDetail.Name = "lbNumberItemsPayDetail";
            this.lbNumberItemsPayDetail.TabIndex = 1;
            this.lbNumberItemsPayDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(320, 8);
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "รายละเอียดการชำระเงิน";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGPayDetail
            // 
            this.dtGPayDetail.Location = new System.Drawing.Point(8, 37);
            this.dtGPayDetail.Size = new System.Drawing.Size(940, 110);
            this.dtGPayDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGPayDetail.Name = "dtGPayDetail";
            this.dtGPayDetail.TabIndex = 3;
            this.dtGPayDetail.ContextMenuStrip = this.ctMenuStrip;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 66);
            this.label14.Size = new System.Drawing.Size(150, 23);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Name = "label14";
            this.label14.TabIndex = 12;
            this.label14.Text = "Date Type (ค้นหาตามวันที่)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbDateType
            // 
            this.cbDateType.Location = new System.Drawing.Point(164, 66);
            this.cbDateType.Size = new System.Drawing.Size(130, 23);
            this.cbDateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.TabIndex = 13;
            this.cbDateType.Items.AddRange(new object[] { "วันที่เอกสาร", "เวลาสร้าง" });
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(592, 8);
            this.label18.Size = new System.Drawing.Size(150, 23);
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.Name = "label18";
            this.label18.TabIndex = 4;
            this.label18.Text = "Commen&t (หมายเหตุ)";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Location = new System.Drawing.Point(748, 8);
            this.tbComment.Size = new System.Drawing.Size(130, 23);
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Name = "tbComment";
            this.tbComment.TabIndex = 5;
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(300, 37);
            this.label5.Size = new System.Drawing.Size(150, 23);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            this.label5.Text = "Pro&duct Code";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductCode
            // 
            this.tbProductCode.Location = new System.Drawing.Point(456, 37);
            this.tbProductCode.Size = new System.Drawing.Size(130, 23);
            this.tbProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductCode.Name = "tbProductCode";
            this.tbProductCode.TabIndex = 9;
            this.tbProductCode.Enter += new System.EventHandler(this.tbProductCode_Enter);
            this.tbProductCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbProductCode_KeyPress);
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(8, 443);
            this.dtGSN.Size = new System.Drawing.Size(940, 110);
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.TabIndex = 12;
            this.dtGSN.ContextMenuStrip = this.ctMenuStrip;
            // 
            // lbApprove
            // 
            this.lbApprove.Location = new System.Drawing.Point(300, 66);
            this.lbApprove.Size = new System.Drawing.Size(150, 23);
            this.lbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbApprove.Name = "lbApprove";
            this.lbApprove.TabIndex = 14;
            this.lbApprove.Text = "Approve";
            this.lbApprove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbApprove
            // 
            this.cbApprove.Location = new System.Drawing.Point(456, 66);
            this.cbApprove.Size = new System.Drawing.Size(130, 23);
            this.cbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbApprove.Name = "cbApprove";
            this.cbApprove.TabIndex = 15;
            this.cbApprove.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbApprove_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 37);
            this.label12.Size = new System.Drawing.Size(150, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 6;
            this.label12.Text = "PO Doc Number";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPODocNumber
            // 
            this.tbPODocNumber.Location = new System.Drawing.Point(164, 37);
            this.tbPODocNumber.Size = new System.Drawing.Size(130, 23);
            this.tbPODocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPODocNumber.Name = "tbPODocNumber";
            this.tbPODocNumber.TabIndex = 7;
            this.tbPODocNumber.Text = "0";
            this.tbPODocNumber.Enter += new System.EventHandler(this.tbPODocNumber_Enter);
            this.tbPODocNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPODocNumber_KeyPress);
            this.tbPODocNumber.Leave += new System.EventHandler(this.tbPODocNumber_Leave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(300, 37);
            this.label13.Size = new System.Drawing.Size(150, 23);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Name = "label13";
            this.label13.TabIndex = 8;
            this.label13.Text = "PO Bill Number";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPOBillNumber
            // 
            this.tbPOBillNumber.Location = new System.Drawing.Point(456, 37);
            this.tbPOBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbPOBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPOBillNumber.Name = "tbPOBillNumber";
            this.tbPOBillNumber.TabIndex = 9;
            this.tbPOBillNumber.Enter += new System.EventHandler(this.tbPOBillNumber_Enter);
            this.tbPOBillNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPOBillNumber_KeyPress);
            // 
            // ConditionService
            // 
            this.ConditionService.Name = "ConditionService";
            this.ConditionService.TabIndex = 5;
            this.ConditionService.Text = "Service (ค่าบริการ)";
            this.ConditionService.Controls.Add(this.label37);
            this.ConditionService.Controls.Add(this.tbServiceName);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 8);
            this.label37.Size = new System.Drawing.Size(150, 23);
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label37.Name = "label37";
            this.label37.TabIndex = 0;
            this.label37.Text = "Service Name (ชื่อค่าบริการ)";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbServiceName
            // 
            this.tbServiceName.Location = new System.Drawing.Point(164, 8);
            this.tbServiceName.Size = new System.Drawing.Size(130, 23);
            this.tbServiceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbServiceName.Name = "tbServiceName";
            this.tbServiceName.TabIndex = 1;
            this.tbServiceName.Enter += new System.EventHandler(this.tbServiceName_Enter);
            this.tbServiceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbServiceName_KeyPress);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(592, 37);
            this.label36.Size = new System.Drawing.Size(150, 23);
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.Name = "label36";
            this.label36.TabIndex = 10;
            this.label36.Text = "&Barcode หลัก";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBarcode
            // 
            this.tbBarcode.Location = new System.Drawing.Point(748, 37);
            this.tbBarcode.Size = new System.Drawing.Size(130, 23);
            this.tbBarcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBarcode.Name = "tbBarcode";
            this.tbBarcode.TabIndex = 11;
            this.tbBarcode.Enter += new System.EventHandler(this.tbBarcode_Enter);
            this.tbBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBarcode_KeyPress);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows,
            this.cbResetLayoutToDefault,
            this.ctCopyCell});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ctMenuStrip_Opening);
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Text = "Reset Layout To Default";
            this.cbResetLayoutToDefault.Click += new System.EventHandler(this.cbResetLayoutToDefault_Click);
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctCopyCell.Click += new System.EventHandler(this.ctCopyCell_Click);
            // 
            // fBuyDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbBillDetail);
            this.Controls.Add(this.btPay);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.dtGBuy);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btPrintBarcodeProduct);
            this.Controls.Add(this.btEditPrice);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btPrintBarcodeSN);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.btPrintReport);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btCancelPay);
            this.Controls.Add(this.btApprove);
            this.KeyPreview = true;
            this.Name = "fBuyDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Buy View (รายการซื้อสินค้า)";
            this.Load += new System.EventHandler(this.fBuyDetail_Load);
            this.Shown += new System.EventHandler(this.fBuyDetail_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProductSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGPayDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
