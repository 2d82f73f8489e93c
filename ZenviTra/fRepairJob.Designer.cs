namespace ZenviTra
{
    public partial class fRepairJob
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.lbBranchName = new global::System.Windows.Forms.Label();
            this.cbBranchName = new global::System.Windows.Forms.ComboBox();
            this.lbJobStatus = new global::System.Windows.Forms.Label();
            this.cbJobStatus = new global::System.Windows.Forms.ComboBox();
            this.lbStatus = new global::System.Windows.Forms.Label();
            this.cbStatus = new global::System.Windows.Forms.ComboBox();
            this.lbStartDate = new global::System.Windows.Forms.Label();
            this.dpStartDate = new global::System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new global::System.Windows.Forms.Label();
            this.dpEndDate = new global::System.Windows.Forms.DateTimePicker();
            this.ID = new global::System.Windows.Forms.Label();
            this.tbID = new global::System.Windows.Forms.TextBox();
            this.lbBillNumber = new global::System.Windows.Forms.Label();
            this.tbBillNumber = new global::System.Windows.Forms.TextBox();
            this.lbCustomerName = new global::System.Windows.Forms.Label();
            this.tbCustomerName = new global::System.Windows.Forms.TextBox();
            this.lbCustomerTel = new global::System.Windows.Forms.Label();
            this.tbCustomerTel = new global::System.Windows.Forms.TextBox();
            this.lbCustomerMobile = new global::System.Windows.Forms.Label();
            this.tbCustomerMobile = new global::System.Windows.Forms.TextBox();
            this.lbProductDetail = new global::System.Windows.Forms.Label();
            this.tbProductDetail = new global::System.Windows.Forms.TextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.tbGroupName = new global::System.Windows.Forms.TextBox();
            this.label3 = new global::System.Windows.Forms.Label();
            this.tbBrandName = new global::System.Windows.Forms.TextBox();
            this.label4 = new global::System.Windows.Forms.Label();
            this.tbModel = new global::System.Windows.Forms.TextBox();
            this.label5 = new global::System.Windows.Forms.Label();
            this.tbSN = new global::System.Windows.Forms.TextBox();
            this.lbSymptom = new global::System.Windows.Forms.Label();
            this.tbSymptom = new global::System.Windows.Forms.TextBox();
            this.lbFixDetail = new global::System.Windows.Forms.Label();
            this.tbFixDetail = new global::System.Windows.Forms.TextBox();
            this.label1 = new global::System.Windows.Forms.Label();
            this.tbComment = new global::System.Windows.Forms.TextBox();
            this.btSearch = new global::System.Windows.Forms.Button();
            this.lbRepairJobDetail = new global::System.Windows.Forms.Label();
            this.lbDetail = new global::System.Windows.Forms.Label();
            this.lbNumberItems = new global::System.Windows.Forms.Label();
            this.lbNumberItemsAfter = new global::System.Windows.Forms.Label();
            this.dtG01 = new global::Janus.Windows.GridEX.GridEX();
            this.pbPercent = new global::System.Windows.Forms.ProgressBar();
            this.btAdd = new global::System.Windows.Forms.Button();
            this.btEdit = new global::System.Windows.Forms.Button();
            this.btDelete = new global::System.Windows.Forms.Button();
            this.btFixFinish = new global::System.Windows.Forms.Button();
            this.btReturnToCustomer = new global::System.Windows.Forms.Button();
            this.btPrint = new global::System.Windows.Forms.Button();
            this.btPrintReport = new global::System.Windows.Forms.Button();
            this.btCreateSell = new global::System.Windows.Forms.Button();
            this.btEditSell = new global::System.Windows.Forms.Button();
            this.btDeleteSell = new global::System.Windows.Forms.Button();
            this.btReceiveSell = new global::System.Windows.Forms.Button();
            this.btViewSell = new global::System.Windows.Forms.Button();
            this.btCancel = new global::System.Windows.Forms.Button();
            this.tbCopy = new global::System.Windows.Forms.TextBox();
            this.ctMenuStrip = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ctCopyCell = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new global::System.Windows.Forms.ToolStripMenuItem();
            this.cbResetLayoutToDefault = new global::System.Windows.Forms.ToolStripMenuItem();
            ((global::System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctCopyCell,
            this.ctSelectAllRows,
            this.cbResetLayoutToDefault});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new global::System.EventHandler(this.ctCopy_Click);
            this.ctCopyCell.Name = "ctCopyCell";
            this.ctCopyCell.Text = "Copy Cell to Clipboard";
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new global::System.EventHandler(this.ctSelectAllRows_Click);
            this.cbResetLayoutToDefault.Name = "cbResetLayoutToDefault";
            this.cbResetLayoutToDefault.Text = "Reset Layout to Default (จัดการตั้งค่า Column ให้เป็นค่าเริ่มต้น)";
            // 
            // lbBranchName
            // 
            this.lbBranchName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranchName.Location = new global::System.Drawing.Point(20, 5);
            this.lbBranchName.Name = "lbBranchName";
            this.lbBranchName.Size = new global::System.Drawing.Size(200, 20);
            this.lbBranchName.TabIndex = 0;
            this.lbBranchName.Text = "Branc&h Name (ชื่อสาขา)";
            this.lbBranchName.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.Location = new global::System.Drawing.Point(20, 25);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new global::System.Drawing.Size(200, 24);
            this.cbBranchName.TabIndex = 1;
            this.cbBranchName.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbJobStatus
            // 
            this.lbJobStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbJobStatus.Location = new global::System.Drawing.Point(230, 5);
            this.lbJobStatus.Name = "lbJobStatus";
            this.lbJobStatus.Size = new global::System.Drawing.Size(300, 20);
            this.lbJobStatus.TabIndex = 2;
            this.lbJobStatus.Text = "Job Status (สถานะงานรับซ่อม)";
            this.lbJobStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbJobStatus
            // 
            this.cbJobStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbJobStatus.Location = new global::System.Drawing.Point(230, 25);
            this.cbJobStatus.Name = "cbJobStatus";
            this.cbJobStatus.Size = new global::System.Drawing.Size(300, 24);
            this.cbJobStatus.TabIndex = 3;
            this.cbJobStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStatus.Location = new global::System.Drawing.Point(540, 5);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new global::System.Drawing.Size(160, 20);
            this.lbStatus.TabIndex = 4;
            this.lbStatus.Text = "Status";
            this.lbStatus.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new global::System.Drawing.Point(540, 25);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new global::System.Drawing.Size(160, 24);
            this.cbStatus.TabIndex = 5;
            this.cbStatus.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbStartDate
            // 
            this.lbStartDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartDate.Location = new global::System.Drawing.Point(710, 5);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new global::System.Drawing.Size(140, 20);
            this.lbStartDate.TabIndex = 6;
            this.lbStartDate.Text = "Start Date";
            this.lbStartDate.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Location = new global::System.Drawing.Point(710, 25);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new global::System.Drawing.Size(140, 22);
            this.dpStartDate.TabIndex = 7;
            this.dpStartDate.CustomFormat = "dd/MM/yyyy";
            this.dpStartDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // lbEndDate
            // 
            this.lbEndDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndDate.Location = new global::System.Drawing.Point(860, 5);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new global::System.Drawing.Size(140, 20);
            this.lbEndDate.TabIndex = 8;
            this.lbEndDate.Text = "End Date";
            this.lbEndDate.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Location = new global::System.Drawing.Point(860, 25);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new global::System.Drawing.Size(140, 22);
            this.dpEndDate.TabIndex = 9;
            this.dpEndDate.CustomFormat = "dd/MM/yyyy";
            this.dpEndDate.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // ID
            // 
            this.ID.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ID.Location = new global::System.Drawing.Point(20, 52);
            this.ID.Name = "ID";
            this.ID.Size = new global::System.Drawing.Size(60, 20);
            this.ID.TabIndex = 10;
            this.ID.Text = "ID";
            this.ID.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbID
            // 
            this.tbID.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbID.Location = new global::System.Drawing.Point(20, 72);
            this.tbID.Name = "tbID";
            this.tbID.Size = new global::System.Drawing.Size(60, 22);
            this.tbID.TabIndex = 11;
            // 
            // lbBillNumber
            // 
            this.lbBillNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBillNumber.Location = new global::System.Drawing.Point(90, 52);
            this.lbBillNumber.Name = "lbBillNumber";
            this.lbBillNumber.Size = new global::System.Drawing.Size(150, 20);
            this.lbBillNumber.TabIndex = 12;
            this.lbBillNumber.Text = "Bill Number (เลขที่ใบรับซ่อม)";
            this.lbBillNumber.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBillNumber
            // 
            this.tbBillNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBillNumber.Location = new global::System.Drawing.Point(90, 72);
            this.tbBillNumber.Name = "tbBillNumber";
            this.tbBillNumber.Size = new global::System.Drawing.Size(150, 22);
            this.tbBillNumber.TabIndex = 13;
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.Location = new global::System.Drawing.Point(250, 52);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new global::System.Drawing.Size(200, 20);
            this.lbCustomerName.TabIndex = 14;
            this.lbCustomerName.Text = "Customer Name (ชื่อ ลูกค้า)";
            this.lbCustomerName.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCustomerName
            // 
            this.tbCustomerName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerName.Location = new global::System.Drawing.Point(250, 72);
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new global::System.Drawing.Size(200, 22);
            this.tbCustomerName.TabIndex = 15;
            // 
            // lbCustomerTel
            // 
            this.lbCustomerTel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerTel.Location = new global::System.Drawing.Point(460, 52);
            this.lbCustomerTel.Name = "lbCustomerTel";
            this.lbCustomerTel.Size = new global::System.Drawing.Size(130, 20);
            this.lbCustomerTel.TabIndex = 16;
            this.lbCustomerTel.Text = "Customer Tel";
            this.lbCustomerTel.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCustomerTel
            // 
            this.tbCustomerTel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerTel.Location = new global::System.Drawing.Point(460, 72);
            this.tbCustomerTel.Name = "tbCustomerTel";
            this.tbCustomerTel.Size = new global::System.Drawing.Size(130, 22);
            this.tbCustomerTel.TabIndex = 17;
            // 
            // lbCustomerMobile
            // 
            this.lbCustomerMobile.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerMobile.Location = new global::System.Drawing.Point(600, 52);
            this.lbCustomerMobile.Name = "lbCustomerMobile";
            this.lbCustomerMobile.Size = new global::System.Drawing.Size(130, 20);
            this.lbCustomerMobile.TabIndex = 18;
            this.lbCustomerMobile.Text = "Customer Mobile";
            this.lbCustomerMobile.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCustomerMobile
            // 
            this.tbCustomerMobile.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerMobile.Location = new global::System.Drawing.Point(600, 72);
            this.tbCustomerMobile.Name = "tbCustomerMobile";
            this.tbCustomerMobile.Size = new global::System.Drawing.Size(130, 22);
            this.tbCustomerMobile.TabIndex = 19;
            this.tbCustomerMobile.Enter += new global::System.EventHandler(this.tbCustomerMobile_Enter);
            this.tbCustomerMobile.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.tbCustomerMobile_KeyPress);
            // 
            // lbProductDetail
            // 
            this.lbProductDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductDetail.Location = new global::System.Drawing.Point(740, 52);
            this.lbProductDetail.Name = "lbProductDetail";
            this.lbProductDetail.Size = new global::System.Drawing.Size(260, 20);
            this.lbProductDetail.TabIndex = 20;
            this.lbProductDetail.Text = "Product Detail (ข้อมูลสินค้าที่รับซ่อม)";
            this.lbProductDetail.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbProductDetail
            // 
            this.tbProductDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbProductDetail.Location = new global::System.Drawing.Point(740, 72);
            this.tbProductDetail.Name = "tbProductDetail";
            this.tbProductDetail.Size = new global::System.Drawing.Size(260, 22);
            this.tbProductDetail.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new global::System.Drawing.Point(20, 99);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(150, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "Group (กลุ่ม/ประเภท)";
            this.label2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbGroupName
            // 
            this.tbGroupName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbGroupName.Location = new global::System.Drawing.Point(20, 119);
            this.tbGroupName.Name = "tbGroupName";
            this.tbGroupName.Size = new global::System.Drawing.Size(150, 22);
            this.tbGroupName.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new global::System.Drawing.Point(180, 99);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(150, 20);
            this.label3.TabIndex = 24;
            this.label3.Text = "Brand (ยี่ห้อ)";
            this.label3.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbBrandName
            // 
            this.tbBrandName.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBrandName.Location = new global::System.Drawing.Point(180, 119);
            this.tbBrandName.Name = "tbBrandName";
            this.tbBrandName.Size = new global::System.Drawing.Size(150, 22);
            this.tbBrandName.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new global::System.Drawing.Point(340, 99);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(150, 20);
            this.label4.TabIndex = 26;
            this.label4.Text = "Model (รุ่น)";
            this.label4.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbModel
            // 
            this.tbModel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbModel.Location = new global::System.Drawing.Point(340, 119);
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new global::System.Drawing.Size(150, 22);
            this.tbModel.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new global::System.Drawing.Point(500, 99);
            this.label5.Name = "label5";
            this.label5.Size = new global::System.Drawing.Size(150, 20);
            this.label5.TabIndex = 28;
            this.label5.Text = "Serial Number";
            this.label5.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSN
            // 
            this.tbSN.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSN.Location = new global::System.Drawing.Point(500, 119);
            this.tbSN.Name = "tbSN";
            this.tbSN.Size = new global::System.Drawing.Size(150, 22);
            this.tbSN.TabIndex = 29;
            // 
            // lbSymptom
            // 
            this.lbSymptom.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSymptom.Location = new global::System.Drawing.Point(660, 99);
            this.lbSymptom.Name = "lbSymptom";
            this.lbSymptom.Size = new global::System.Drawing.Size(170, 20);
            this.lbSymptom.TabIndex = 30;
            this.lbSymptom.Text = "Symptom (อาการที่แจ้งซ่อม)";
            this.lbSymptom.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSymptom
            // 
            this.tbSymptom.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbSymptom.Location = new global::System.Drawing.Point(660, 119);
            this.tbSymptom.Name = "tbSymptom";
            this.tbSymptom.Size = new global::System.Drawing.Size(170, 22);
            this.tbSymptom.TabIndex = 31;
            // 
            // lbFixDetail
            // 
            this.lbFixDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbFixDetail.Location = new global::System.Drawing.Point(840, 99);
            this.lbFixDetail.Name = "lbFixDetail";
            this.lbFixDetail.Size = new global::System.Drawing.Size(160, 20);
            this.lbFixDetail.TabIndex = 32;
            this.lbFixDetail.Text = "Fix Detail (ข้อมูลการซ่อม)";
            this.lbFixDetail.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFixDetail
            // 
            this.tbFixDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbFixDetail.Location = new global::System.Drawing.Point(840, 119);
            this.tbFixDetail.Name = "tbFixDetail";
            this.tbFixDetail.Size = new global::System.Drawing.Size(160, 22);
            this.tbFixDetail.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new global::System.Drawing.Point(20, 146);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(200, 20);
            this.label1.TabIndex = 34;
            this.label1.Text = "Comment (หมายเหตุ)";
            this.label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbComment
            // 
            this.tbComment.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Location = new global::System.Drawing.Point(20, 166);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new global::System.Drawing.Size(400, 22);
            this.tbComment.TabIndex = 35;
            // 
            // btSearch
            // 
            this.btSearch.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Location = new global::System.Drawing.Point(430, 160);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new global::System.Drawing.Size(150, 32);
            this.btSearch.TabIndex = 36;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left;
            this.btSearch.BackColor = global::System.Drawing.Color.LightSkyBlue;
            this.btSearch.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new global::System.EventHandler(this.btSearch_Click);
            // 
            // lbRepairJobDetail
            // 
            this.lbRepairJobDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbRepairJobDetail.Location = new global::System.Drawing.Point(20, 196);
            this.lbRepairJobDetail.Name = "lbRepairJobDetail";
            this.lbRepairJobDetail.Size = new global::System.Drawing.Size(300, 20);
            this.lbRepairJobDetail.TabIndex = 37;
            this.lbRepairJobDetail.Text = "Repair Job Detail (รายการงานรับซ่อม)";
            this.lbRepairJobDetail.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDetail
            // 
            this.lbDetail.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.Location = new global::System.Drawing.Point(330, 196);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new global::System.Drawing.Size(400, 20);
            this.lbDetail.TabIndex = 38;
            this.lbDetail.Text = "";
            this.lbDetail.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new global::System.Drawing.Point(740, 196);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new global::System.Drawing.Size(120, 20);
            this.lbNumberItems.TabIndex = 39;
            this.lbNumberItems.Text = "0";
            this.lbNumberItems.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbNumberItemsAfter
            // 
            this.lbNumberItemsAfter.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItemsAfter.Location = new global::System.Drawing.Point(870, 196);
            this.lbNumberItemsAfter.Name = "lbNumberItemsAfter";
            this.lbNumberItemsAfter.Size = new global::System.Drawing.Size(130, 20);
            this.lbNumberItemsAfter.TabIndex = 40;
            this.lbNumberItemsAfter.Text = "รายการ";
            this.lbNumberItemsAfter.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = global::Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.Location = new global::System.Drawing.Point(20, 218);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = global::Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new global::System.Drawing.Size(980, 300);
            this.dtG01.TabIndex = 41;
            this.dtG01.SelectionChanged += new global::System.EventHandler(this.dtG01_SelectionChanged);
            // 
            // pbPercent
            // 
            this.pbPercent.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.pbPercent.Location = new global::System.Drawing.Point(20, 522);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new global::System.Drawing.Size(980, 10);
            this.pbPercent.Visible = false;
            // 
            // btAdd
            // 
            this.btAdd.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Location = new global::System.Drawing.Point(20, 540);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new global::System.Drawing.Size(140, 32);
            this.btAdd.TabIndex = 42;
            this.btAdd.Text = "&Add (เพิ่มรายการ)";
            this.btAdd.Image = global::ZenviTra.Properties.Resources.Add2small;
            this.btAdd.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btAdd.BackColor = global::System.Drawing.Color.Yellow;
            this.btAdd.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new global::System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Location = new global::System.Drawing.Point(165, 540);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new global::System.Drawing.Size(140, 32);
            this.btEdit.TabIndex = 43;
            this.btEdit.Text = "&Edit Job (แก้ไข)";
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btEdit.BackColor = global::System.Drawing.Color.Yellow;
            this.btEdit.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new global::System.EventHandler(this.btEdit_Click);
            // 
            // btDelete
            // 
            this.btDelete.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Location = new global::System.Drawing.Point(310, 540);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new global::System.Drawing.Size(150, 32);
            this.btDelete.TabIndex = 44;
            this.btDelete.Text = "Cance&l Job (ยกเลิก)";
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btDelete.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btDelete.BackColor = global::System.Drawing.Color.Salmon;
            this.btDelete.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new global::System.EventHandler(this.btDelete_Click);
            // 
            // btFixFinish
            // 
            this.btFixFinish.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFixFinish.Location = new global::System.Drawing.Point(465, 540);
            this.btFixFinish.Name = "btFixFinish";
            this.btFixFinish.Size = new global::System.Drawing.Size(170, 32);
            this.btFixFinish.TabIndex = 45;
            this.btFixFinish.Text = "Fix Finish (ซ่อมเสร็จแล้ว)";
            this.btFixFinish.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btFixFinish.BackColor = global::System.Drawing.Color.Orange;
            this.btFixFinish.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFixFinish.UseVisualStyleBackColor = false;
            this.btFixFinish.Click += new global::System.EventHandler(this.btFixFinish_Click);
            // 
            // btReturnToCustomer
            // 
            this.btReturnToCustomer.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReturnToCustomer.Location = new global::System.Drawing.Point(640, 540);
            this.btReturnToCustomer.Name = "btReturnToCustomer";
            this.btReturnToCustomer.Size = new global::System.Drawing.Size(220, 32);
            this.btReturnToCustomer.TabIndex = 46;
            this.btReturnToCustomer.Text = "Return to Customer (ส่งคืนให้ลูกค้า)";
            this.btReturnToCustomer.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btReturnToCustomer.BackColor = global::System.Drawing.Color.LightGreen;
            this.btReturnToCustomer.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReturnToCustomer.UseVisualStyleBackColor = false;
            this.btReturnToCustomer.Click += new global::System.EventHandler(this.btReturnToCustomer_Click);
            // 
            // btPrint
            // 
            this.btPrint.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Location = new global::System.Drawing.Point(20, 576);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new global::System.Drawing.Size(200, 32);
            this.btPrint.TabIndex = 47;
            this.btPrint.Text = "&Print (พิมพ์ใบรับซ่อมให้ลูกค้า)";
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btPrint.BackColor = global::System.Drawing.Color.LightSkyBlue;
            this.btPrint.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Click += new global::System.EventHandler(this.btPrint_Click);
            // 
            // btPrintReport
            // 
            this.btPrintReport.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrintReport.Location = new global::System.Drawing.Point(225, 576);
            this.btPrintReport.Name = "btPrintReport";
            this.btPrintReport.Size = new global::System.Drawing.Size(200, 32);
            this.btPrintReport.TabIndex = 48;
            this.btPrintReport.Text = "Print Report (พิมพ์รายงานรับซ่อม)";
            this.btPrintReport.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrintReport.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btPrintReport.BackColor = global::System.Drawing.Color.LightSkyBlue;
            this.btPrintReport.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrintReport.UseVisualStyleBackColor = false;
            this.btPrintReport.Click += new global::System.EventHandler(this.btPrintReport_Click);
            // 
            // btCreateSell
            // 
            this.btCreateSell.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreateSell.Location = new global::System.Drawing.Point(430, 576);
            this.btCreateSell.Name = "btCreateSell";
            this.btCreateSell.Size = new global::System.Drawing.Size(140, 32);
            this.btCreateSell.TabIndex = 49;
            this.btCreateSell.Text = "Create Sell (เปิดใบขาย)";
            this.btCreateSell.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btCreateSell.BackColor = global::System.Drawing.Color.Khaki;
            this.btCreateSell.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCreateSell.UseVisualStyleBackColor = false;
            this.btCreateSell.Click += new global::System.EventHandler(this.btCreateSell_Click);
            // 
            // btEditSell
            // 
            this.btEditSell.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEditSell.Location = new global::System.Drawing.Point(430, 576);
            this.btEditSell.Name = "btEditSell";
            this.btEditSell.Size = new global::System.Drawing.Size(140, 32);
            this.btEditSell.TabIndex = 50;
            this.btEditSell.Text = "Edit Sell (แก้ไขใบขาย)";
            this.btEditSell.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btEditSell.BackColor = global::System.Drawing.Color.Khaki;
            this.btEditSell.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEditSell.UseVisualStyleBackColor = false;
            this.btEditSell.Click += new global::System.EventHandler(this.btEditSell_Click);
            // 
            // btDeleteSell
            // 
            this.btDeleteSell.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteSell.Location = new global::System.Drawing.Point(575, 576);
            this.btDeleteSell.Name = "btDeleteSell";
            this.btDeleteSell.Size = new global::System.Drawing.Size(150, 32);
            this.btDeleteSell.TabIndex = 51;
            this.btDeleteSell.Text = "Cancel Sell (ยกเลิกใบขาย)";
            this.btDeleteSell.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btDeleteSell.BackColor = global::System.Drawing.Color.Khaki;
            this.btDeleteSell.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDeleteSell.UseVisualStyleBackColor = false;
            this.btDeleteSell.Click += new global::System.EventHandler(this.btDeleteSell_Click);
            // 
            // btReceiveSell
            // 
            this.btReceiveSell.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReceiveSell.Location = new global::System.Drawing.Point(730, 576);
            this.btReceiveSell.Name = "btReceiveSell";
            this.btReceiveSell.Size = new global::System.Drawing.Size(150, 32);
            this.btReceiveSell.TabIndex = 52;
            this.btReceiveSell.Text = "Receive Money (เก็บเงิน)";
            this.btReceiveSell.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btReceiveSell.BackColor = global::System.Drawing.Color.Khaki;
            this.btReceiveSell.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReceiveSell.UseVisualStyleBackColor = false;
            this.btReceiveSell.Click += new global::System.EventHandler(this.btReceiveSell_Click);
            // 
            // btViewSell
            // 
            this.btViewSell.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btViewSell.Location = new global::System.Drawing.Point(885, 576);
            this.btViewSell.Name = "btViewSell";
            this.btViewSell.Size = new global::System.Drawing.Size(115, 32);
            this.btViewSell.TabIndex = 53;
            this.btViewSell.Text = "View Sell (ดูรายการขาย)";
            this.btViewSell.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left;
            this.btViewSell.BackColor = global::System.Drawing.Color.Khaki;
            this.btViewSell.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btViewSell.UseVisualStyleBackColor = false;
            this.btViewSell.Click += new global::System.EventHandler(this.btViewSell_Click);
            // 
            // btCancel
            // 
            this.btCancel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Location = new global::System.Drawing.Point(880, 540);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new global::System.Drawing.Size(120, 32);
            this.btCancel.TabIndex = 54;
            this.btCancel.Text = "&Close";
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right;
            this.btCancel.BackColor = global::System.Drawing.Color.Salmon;
            this.btCancel.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new global::System.EventHandler(this.btCancel_Click);
            this.btCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            // 
            // tbCopy
            // 
            this.tbCopy.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCopy.Location = new global::System.Drawing.Point(0, 0);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new global::System.Drawing.Size(10, 22);
            this.tbCopy.TabIndex = 55;
            this.tbCopy.Visible = false;
            // 
            // fRepairJob
            // 
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 13);
            this.CancelButton = this.btCancel;
            this.ClientSize = new global::System.Drawing.Size(1016, 620);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btViewSell);
            this.Controls.Add(this.btReceiveSell);
            this.Controls.Add(this.btDeleteSell);
            this.Controls.Add(this.btEditSell);
            this.Controls.Add(this.btCreateSell);
            this.Controls.Add(this.btPrintReport);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btReturnToCustomer);
            this.Controls.Add(this.btFixFinish);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbNumberItemsAfter);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.lbRepairJobDetail);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbFixDetail);
            this.Controls.Add(this.lbFixDetail);
            this.Controls.Add(this.tbSymptom);
            this.Controls.Add(this.lbSymptom);
            this.Controls.Add(this.tbSN);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbModel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbBrandName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbGroupName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbProductDetail);
            this.Controls.Add(this.lbProductDetail);
            this.Controls.Add(this.tbCustomerMobile);
            this.Controls.Add(this.lbCustomerMobile);
            this.Controls.Add(this.tbCustomerTel);
            this.Controls.Add(this.lbCustomerTel);
            this.Controls.Add(this.tbCustomerName);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.tbBillNumber);
            this.Controls.Add(this.lbBillNumber);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.ID);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.lbEndDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.cbJobStatus);
            this.Controls.Add(this.lbJobStatus);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.lbBranchName);
            this.KeyPreview = true;
            this.Name = "fRepairJob";
            this.Text = "Repair Job (งานรับซ่อม)";
            this.Load += new global::System.EventHandler(this.fRepairJob_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
