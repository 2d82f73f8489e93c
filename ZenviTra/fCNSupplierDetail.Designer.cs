namespace ZenviTra
{
    partial class fCNSupplierDetail
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtGExpire = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btPrint = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbDetail = new System.Windows.Forms.Label();
            this.cbReturnType = new System.Windows.Forms.ComboBox();
            this.cbReturnStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbProductName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.dtGProduct = new Janus.Windows.GridEX.GridEX();
            this.tbSupplierName = new System.Windows.Forms.TextBox();
            this.tbDocNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSerialNumber = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dtGCNSupplier = new Janus.Windows.GridEX.GridEX();
            this.tbProductName = new System.Windows.Forms.TextBox();
            this.tbID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbSumDetail = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.lbSerialNumber = new System.Windows.Forms.Label();
            this.lbNumberItems4 = new System.Windows.Forms.Label();
            this.btDelete = new System.Windows.Forms.Button();
            this.tbBillNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPageItem = new System.Windows.Forms.TabPage();
            this.tabPageCreditUse = new System.Windows.Forms.TabPage();
            this.label15 = new System.Windows.Forms.Label();
            this.dtGCNSupplierPayD = new Janus.Windows.GridEX.GridEX();
            this.lbNumberItems3 = new System.Windows.Forms.Label();
            this.btPrintReport = new System.Windows.Forms.Button();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.cbResetLayoutToDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGSN = new Janus.Windows.GridEX.GridEX();
            this.cbApprove = new System.Windows.Forms.ComboBox();
            this.btApprove = new System.Windows.Forms.Button();
            this.ctCopyCell = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNSupplierPayD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).BeginInit();
            this.SuspendLayout();
            // 
            // tbCopy
            // 
            this.tbCopy.Location = new System.Drawing.Point(8, 8);
            this.tbCopy.Size = new System.Drawing.Size(130, 23);
            this.tbCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.TabIndex = 0;
            this.tbCopy.Visible = false;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Location = new System.Drawing.Point(144, 8);
            this.lbNumberItems.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.TabIndex = 1;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDetail
            // 
            this.lbDetail.Location = new System.Drawing.Point(300, 8);
            this.lbDetail.Size = new System.Drawing.Size(150, 23);
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.TabIndex = 2;
            this.lbDetail.Text = "กำลังรอข้อมูล ...";
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(456, 8);
            this.label4.Size = new System.Drawing.Size(150, 23);
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "การคืนเงิน";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbReturnType
            // 
            this.cbReturnType.Location = new System.Drawing.Point(612, 8);
            this.cbReturnType.Size = new System.Drawing.Size(130, 23);
            this.cbReturnType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReturnType.Name = "cbReturnType";
            this.cbReturnType.TabIndex = 4;
            this.cbReturnType.Items.AddRange(new object[] { "- ไม่ระบุ -", "คืนเป็นเงินสด", "เก็บไว้หักหนี้กับใบซื้อที่ยังไม่ได้ชำระเงิน" });
            this.cbReturnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(748, 8);
            this.label6.Size = new System.Drawing.Size(150, 23);
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Name = "label6";
            this.label6.TabIndex = 5;
            this.label6.Text = "สถานะการคืนเงิน";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbReturnStatus
            // 
            this.cbReturnStatus.Location = new System.Drawing.Point(8, 37);
            this.cbReturnStatus.Size = new System.Drawing.Size(130, 23);
            this.cbReturnStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbReturnStatus.Name = "cbReturnStatus";
            this.cbReturnStatus.TabIndex = 6;
            this.cbReturnStatus.Items.AddRange(new object[] { "- ไม่ระบุ -", "ได้รับเงินคืนยังไม่ครบ", "ได้รับเงินคืนครบแล้ว" });
            this.cbReturnStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Location = new System.Drawing.Point(144, 37);
            this.lbEndDate.Size = new System.Drawing.Size(150, 23);
            this.lbEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.TabIndex = 7;
            this.lbEndDate.Text = "E&nd Date (ถึงวันที่)";
            this.lbEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Location = new System.Drawing.Point(300, 37);
            this.dpEndDate.Size = new System.Drawing.Size(130, 23);
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.TabIndex = 8;
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(436, 37);
            this.lbStartDate.Size = new System.Drawing.Size(150, 23);
            this.lbStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.TabIndex = 9;
            this.lbStartDate.Text = "Sta&rt Date (จากวันที่)";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Location = new System.Drawing.Point(592, 37);
            this.dpStartDate.Size = new System.Drawing.Size(130, 23);
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(728, 37);
            this.label1.Size = new System.Drawing.Size(150, 23);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Name = "label1";
            this.label1.TabIndex = 11;
            this.label1.Text = "Branch (สาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Location = new System.Drawing.Point(8, 66);
            this.cbBranchName.Size = new System.Drawing.Size(130, 23);
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(144, 66);
            this.label2.Size = new System.Drawing.Size(150, 23);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Name = "label2";
            this.label2.TabIndex = 13;
            this.label2.Text = "S&upplier (ผู้จำหน่าย)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSupplierName
            // 
            this.tbSupplierName.Location = new System.Drawing.Point(300, 66);
            this.tbSupplierName.Size = new System.Drawing.Size(130, 23);
            this.tbSupplierName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSupplierName.Name = "tbSupplierName";
            this.tbSupplierName.TabIndex = 14;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(436, 66);
            this.label12.Size = new System.Drawing.Size(150, 23);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Name = "label12";
            this.label12.TabIndex = 15;
            this.label12.Text = "&Doc Number";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDocNumber
            // 
            this.tbDocNumber.Location = new System.Drawing.Point(592, 66);
            this.tbDocNumber.Size = new System.Drawing.Size(130, 23);
            this.tbDocNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDocNumber.Name = "tbDocNumber";
            this.tbDocNumber.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(728, 66);
            this.label13.Size = new System.Drawing.Size(150, 23);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Name = "label13";
            this.label13.TabIndex = 17;
            this.label13.Text = "Serial Number";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSerialNumber
            // 
            this.tbSerialNumber.Location = new System.Drawing.Point(8, 95);
            this.tbSerialNumber.Size = new System.Drawing.Size(130, 23);
            this.tbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSerialNumber.Name = "tbSerialNumber";
            this.tbSerialNumber.TabIndex = 18;
            this.tbSerialNumber.TextChanged += new System.EventHandler(this.tbSerialNumber_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(144, 95);
            this.label9.Size = new System.Drawing.Size(150, 23);
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Name = "label9";
            this.label9.TabIndex = 19;
            this.label9.Text = "Product &Name (ชื่อสินค้า)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductName
            // 
            this.tbProductName.Location = new System.Drawing.Point(300, 95);
            this.tbProductName.Size = new System.Drawing.Size(130, 23);
            this.tbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductName.Name = "tbProductName";
            this.tbProductName.TabIndex = 20;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(436, 95);
            this.label10.Size = new System.Drawing.Size(150, 23);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Name = "label10";
            this.label10.TabIndex = 21;
            this.label10.Text = "&ID";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(592, 95);
            this.tbID.Size = new System.Drawing.Size(130, 23);
            this.tbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbID.Name = "tbID";
            this.tbID.TabIndex = 22;
            // 
            // lbSumDetail
            // 
            this.lbSumDetail.Location = new System.Drawing.Point(728, 95);
            this.lbSumDetail.Size = new System.Drawing.Size(150, 23);
            this.lbSumDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSumDetail.Name = "lbSumDetail";
            this.lbSumDetail.TabIndex = 23;
            this.lbSumDetail.Text = "";
            this.lbSumDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 124);
            this.label8.Size = new System.Drawing.Size(150, 23);
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Name = "label8";
            this.label8.TabIndex = 24;
            this.label8.Text = "S&tatus (สถานะ)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Location = new System.Drawing.Point(164, 124);
            this.cbStatus.Size = new System.Drawing.Size(130, 23);
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(300, 124);
            this.label3.Size = new System.Drawing.Size(150, 23);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Name = "label3";
            this.label3.TabIndex = 26;
            this.label3.Text = "&Bill Number (บิลเลขที่)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Location = new System.Drawing.Point(456, 124);
            this.tbBillNumber.Size = new System.Drawing.Size(130, 23);
            this.tbBillNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.TabIndex = 27;
            // 
            // pbPercent
            // 
            this.pbPercent.Location = new System.Drawing.Point(592, 124);
            this.pbPercent.Size = new System.Drawing.Size(200, 23);
            this.pbPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.TabIndex = 28;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(798, 124);
            this.label14.Size = new System.Drawing.Size(150, 23);
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Name = "label14";
            this.label14.TabIndex = 29;
            this.label14.Text = "Approve";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbApprove
            // 
            this.cbApprove.Location = new System.Drawing.Point(8, 153);
            this.cbApprove.Size = new System.Drawing.Size(130, 23);
            this.cbApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbApprove.Name = "cbApprove";
            this.cbApprove.TabIndex = 30;
            this.cbApprove.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbApprove_KeyPress);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(8, 182);
            this.btCancel.Size = new System.Drawing.Size(110, 23);
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Name = "btCancel";
            this.btCancel.TabIndex = 31;
            this.btCancel.Text = "&Close";
            // 
            // btEdit
            // 
            this.btEdit.Location = new System.Drawing.Point(124, 182);
            this.btEdit.Size = new System.Drawing.Size(110, 23);
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Name = "btEdit";
            this.btEdit.TabIndex = 32;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(240, 182);
            this.btPrint.Size = new System.Drawing.Size(110, 23);
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Name = "btPrint";
            this.btPrint.TabIndex = 33;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btSearch
            // 
            this.btSearch.Location = new System.Drawing.Point(356, 182);
            this.btSearch.Size = new System.Drawing.Size(110, 23);
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Name = "btSearch";
            this.btSearch.TabIndex = 34;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // btDelete
            // 
            this.btDelete.Location = new System.Drawing.Point(472, 182);
            this.btDelete.Size = new System.Drawing.Size(110, 23);
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Name = "btDelete";
            this.btDelete.TabIndex = 35;
            this.btDelete.Text = "&Delete Row (ลบรายการ)";
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btPrintReport
            // 
            this.btPrintReport.Location = new System.Drawing.Point(588, 182);
            this.btPrintReport.Size = new System.Drawing.Size(110, 23);
            this.btPrintReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintReport.Name = "btPrintReport";
            this.btPrintReport.TabIndex = 36;
            this.btPrintReport.Text = "Print Report";
            this.btPrintReport.Click += new System.EventHandler(this.btPrintReport_Click);
            // 
            // btApprove
            // 
            this.btApprove.Location = new System.Drawing.Point(704, 182);
            this.btApprove.Size = new System.Drawing.Size(110, 23);
            this.btApprove.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btApprove.Name = "btApprove";
            this.btApprove.TabIndex = 37;
            this.btApprove.Text = "Approve";
            this.btApprove.Click += new System.EventHandler(this.btApprove_Click);
            // 
            // dtGCNSupplier
            // 
            this.dtGCNSupplier.Location = new System.Drawing.Point(8, 211);
            this.dtGCNSupplier.Size = new System.Drawing.Size(960, 200);
            this.dtGCNSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGCNSupplier.Name = "dtGCNSupplier";
            this.dtGCNSupplier.TabIndex = 38;
            this.dtGCNSupplier.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCNSupplier.ColumnMoved += new Janus.Windows.GridEX.ColumnActionEventHandler(this.dtGCNSupplier_ColumnMoved);
            this.dtGCNSupplier.SortKeysChanged += new System.EventHandler(this.dtGCNSupplier_SortKeysChanged);
            this.dtGCNSupplier.SelectionChanged += new System.EventHandler(this.dtGCNSupplier_SelectionChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(8, 417);
            this.tabControl1.Size = new System.Drawing.Size(970, 420);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.TabIndex = 39;
            this.tabControl1.Controls.Add(this.tabPageItem);
            this.tabControl1.Controls.Add(this.tabPageCreditUse);
            // 
            // dtGExpire
            // 
            this.dtGExpire.Location = new System.Drawing.Point(8, 8);
            this.dtGExpire.Size = new System.Drawing.Size(940, 110);
            this.dtGExpire.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGExpire.Name = "dtGExpire";
            this.dtGExpire.TabIndex = 0;
            this.dtGExpire.ContextMenuStrip = this.ctMenuStrip;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Location = new System.Drawing.Point(8, 124);
            this.lbNumberItems2.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.TabIndex = 1;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbProductName
            // 
            this.lbProductName.Location = new System.Drawing.Point(164, 124);
            this.lbProductName.Size = new System.Drawing.Size(150, 23);
            this.lbProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 2;
            this.lbProductName.Text = "";
            this.lbProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGProduct
            // 
            this.dtGProduct.Location = new System.Drawing.Point(8, 153);
            this.dtGProduct.Size = new System.Drawing.Size(940, 110);
            this.dtGProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.TabIndex = 3;
            this.dtGProduct.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduct.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.dtGProduct.SelectionChanged += new System.EventHandler(this.dtGProduct_SelectionChanged);
            // 
            // lbSerialNumber
            // 
            this.lbSerialNumber.Location = new System.Drawing.Point(8, 269);
            this.lbSerialNumber.Size = new System.Drawing.Size(150, 23);
            this.lbSerialNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSerialNumber.Name = "lbSerialNumber";
            this.lbSerialNumber.TabIndex = 4;
            this.lbSerialNumber.Text = "Serial Number";
            this.lbSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems4
            // 
            this.lbNumberItems4.Location = new System.Drawing.Point(164, 269);
            this.lbNumberItems4.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems4.Name = "lbNumberItems4";
            this.lbNumberItems4.TabIndex = 5;
            this.lbNumberItems4.Text = "0 รายการ";
            this.lbNumberItems4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageItem
            // 
            this.tabPageItem.Name = "tabPageItem";
            this.tabPageItem.TabIndex = 0;
            this.tabPageItem.Text = "รายการสินค้า";
            this.tabPageItem.Controls.Add(this.dtGExpire);
            this.tabPageItem.Controls.Add(this.lbNumberItems2);
            this.tabPageItem.Controls.Add(this.lbProductName);
            this.tabPageItem.Controls.Add(this.dtGProduct);
            this.tabPageItem.Controls.Add(this.lbSerialNumber);
            this.tabPageItem.Controls.Add(this.lbNumberItems4);
            this.tabPageItem.Controls.Add(this.dtGSN);
            // 
            // tabPageCreditUse
            // 
            this.tabPageCreditUse.Name = "tabPageCreditUse";
            this.tabPageCreditUse.TabIndex = 1;
            this.tabPageCreditUse.Text = "การใช้หักหนี้";
            this.tabPageCreditUse.Controls.Add(this.label15);
            this.tabPageCreditUse.Controls.Add(this.dtGCNSupplierPayD);
            this.tabPageCreditUse.Controls.Add(this.lbNumberItems3);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 8);
            this.label15.Size = new System.Drawing.Size(150, 23);
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Name = "label15";
            this.label15.TabIndex = 0;
            this.label15.Text = "รายการใบซื้อที่ใช้ใบลดหนี้นี้หักหนี้";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGCNSupplierPayD
            // 
            this.dtGCNSupplierPayD.Location = new System.Drawing.Point(8, 37);
            this.dtGCNSupplierPayD.Size = new System.Drawing.Size(940, 110);
            this.dtGCNSupplierPayD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGCNSupplierPayD.Name = "dtGCNSupplierPayD";
            this.dtGCNSupplierPayD.TabIndex = 1;
            this.dtGCNSupplierPayD.ContextMenuStrip = this.ctMenuStrip;
            this.dtGCNSupplierPayD.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCNSupplierPayD_FormattingRow);
            // 
            // lbNumberItems3
            // 
            this.lbNumberItems3.Location = new System.Drawing.Point(8, 153);
            this.lbNumberItems3.Size = new System.Drawing.Size(150, 23);
            this.lbNumberItems3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems3.Name = "lbNumberItems3";
            this.lbNumberItems3.TabIndex = 2;
            this.lbNumberItems3.Text = "0 รายการ";
            this.lbNumberItems3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtGSN
            // 
            this.dtGSN.Location = new System.Drawing.Point(8, 298);
            this.dtGSN.Size = new System.Drawing.Size(940, 110);
            this.dtGSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGSN.Name = "dtGSN";
            this.dtGSN.TabIndex = 6;
            this.dtGSN.ContextMenuStrip = this.ctMenuStrip;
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
            // fCNSupplierDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.cbReturnType);
            this.Controls.Add(this.cbReturnStatus);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.tbSupplierName);
            this.Controls.Add(this.tbDocNumber);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbSerialNumber);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.dtGCNSupplier);
            this.Controls.Add(this.tbProductName);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lbSumDetail);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btPrintReport);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.cbApprove);
            this.Controls.Add(this.btApprove);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.Name = "fCNSupplierDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credit Note Supplier View (รายการลดหนี้,คืนสินค้า [ผู้จำหน่าย])";
            this.Load += new System.EventHandler(this.fCNSupplierDetail_Load);
            this.Shown += new System.EventHandler(this.fCNSupplierDetail_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtGExpire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNSupplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCNSupplierPayD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGSN)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
