namespace ZenviTra
{
    partial class fCPoint
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Panel pnEdit;
        private System.Windows.Forms.Label lbID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbPrice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPoint;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbPriority;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dpSDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dpEDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nuHourFrom;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nuHourTo;
        private System.Windows.Forms.CheckBox cbMon;
        private System.Windows.Forms.CheckBox cbTue;
        private System.Windows.Forms.CheckBox cbWed;
        private System.Windows.Forms.CheckBox cbThu;
        private System.Windows.Forms.CheckBox cbFri;
        private System.Windows.Forms.CheckBox cbSat;
        private System.Windows.Forms.CheckBox cbSun;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbComment;
        private System.Windows.Forms.CheckBox cbNotUse;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbItemProductCode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbItemProductGroup;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbItemBrand;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbItemNumber;
        private System.Windows.Forms.Button btAddItem;
        private System.Windows.Forms.Button btDeleteItem;
        public Janus.Windows.GridEX.GridEX dtGCPointD;
        public Janus.Windows.GridEX.GridEX dtGBranch;
        public Janus.Windows.GridEX.GridEX dtGCPoint;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbMoneyPerPoint;
        private System.Windows.Forms.Button btSaveMoneyPerPoint;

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
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.btSearch = new System.Windows.Forms.Button();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.pnEdit = new System.Windows.Forms.Panel();
            this.lbID = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPrice = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPoint = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbPriority = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dpSDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dpEDate = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.nuHourFrom = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.nuHourTo = new System.Windows.Forms.NumericUpDown();
            this.cbMon = new System.Windows.Forms.CheckBox();
            this.cbTue = new System.Windows.Forms.CheckBox();
            this.cbWed = new System.Windows.Forms.CheckBox();
            this.cbThu = new System.Windows.Forms.CheckBox();
            this.cbFri = new System.Windows.Forms.CheckBox();
            this.cbSat = new System.Windows.Forms.CheckBox();
            this.cbSun = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.cbNotUse = new System.Windows.Forms.CheckBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btSave = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.tbItemProductCode = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbItemProductGroup = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbItemBrand = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbItemNumber = new System.Windows.Forms.TextBox();
            this.btAddItem = new System.Windows.Forms.Button();
            this.btDeleteItem = new System.Windows.Forms.Button();
            this.dtGCPointD = new Janus.Windows.GridEX.GridEX();
            this.dtGBranch = new Janus.Windows.GridEX.GridEX();
            this.dtGCPoint = new Janus.Windows.GridEX.GridEX();
            this.btClose = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.tbMoneyPerPoint = new System.Windows.Forms.TextBox();
            this.btSaveMoneyPerPoint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nuHourFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuHourTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCPointD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCPoint)).BeginInit();
            this.pnEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbStatus
            // 
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.Location = new System.Drawing.Point(12, 10);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(200, 24);
            this.cbStatus.TabIndex = 0;
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btSearch
            // 
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btSearch.Location = new System.Drawing.Point(220, 8);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(110, 28);
            this.btSearch.TabIndex = 1;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.Location = new System.Drawing.Point(838, 12);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(150, 24);
            this.lbNumberItems.TabIndex = 2;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // pnEdit
            // 
            this.pnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnEdit.Location = new System.Drawing.Point(12, 40);
            this.pnEdit.Name = "pnEdit";
            this.pnEdit.Size = new System.Drawing.Size(976, 290);
            this.pnEdit.TabIndex = 3;
            // 
            // lbID
            // 
            this.lbID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbID.Location = new System.Drawing.Point(0, 0);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(10, 10);
            this.lbID.TabIndex = 4;
            this.lbID.Text = "";
            this.lbID.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(0, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 22);
            this.label1.TabIndex = 5;
            this.label1.Text = "ประเภท";
            // 
            // cbType
            // 
            this.cbType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbType.Location = new System.Drawing.Point(94, 2);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(300, 24);
            this.cbType.TabIndex = 6;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(0, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 22);
            this.label2.TabIndex = 7;
            this.label2.Text = "ชื่อ";
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.Location = new System.Drawing.Point(94, 30);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 22);
            this.tbName.TabIndex = 8;
            this.tbName.Text = "";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(0, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 22);
            this.label3.TabIndex = 9;
            this.label3.Text = "ทุกยอดเงิน";
            // 
            // tbPrice
            // 
            this.tbPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPrice.Location = new System.Drawing.Point(94, 58);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(100, 22);
            this.tbPrice.TabIndex = 10;
            this.tbPrice.Text = "";
            this.tbPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(200, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 22);
            this.label4.TabIndex = 11;
            this.label4.Text = "ได้แต้ม";
            // 
            // tbPoint
            // 
            this.tbPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPoint.Location = new System.Drawing.Point(294, 58);
            this.tbPoint.Name = "tbPoint";
            this.tbPoint.Size = new System.Drawing.Size(100, 22);
            this.tbPoint.TabIndex = 12;
            this.tbPoint.Text = "";
            this.tbPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(0, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 22);
            this.label5.TabIndex = 13;
            this.label5.Text = "Priority";
            // 
            // tbPriority
            // 
            this.tbPriority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPriority.Location = new System.Drawing.Point(94, 86);
            this.tbPriority.Name = "tbPriority";
            this.tbPriority.Size = new System.Drawing.Size(100, 22);
            this.tbPriority.TabIndex = 14;
            this.tbPriority.Text = "";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(0, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 22);
            this.label6.TabIndex = 15;
            this.label6.Text = "วันเริ่ม";
            // 
            // dpSDate
            // 
            this.dpSDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpSDate.Location = new System.Drawing.Point(94, 114);
            this.dpSDate.Name = "dpSDate";
            this.dpSDate.Size = new System.Drawing.Size(150, 22);
            this.dpSDate.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(250, 116);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 22);
            this.label7.TabIndex = 17;
            this.label7.Text = "ถึง";
            // 
            // dpEDate
            // 
            this.dpEDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEDate.Location = new System.Drawing.Point(300, 114);
            this.dpEDate.Name = "dpEDate";
            this.dpEDate.Size = new System.Drawing.Size(150, 22);
            this.dpEDate.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(0, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(90, 22);
            this.label8.TabIndex = 19;
            this.label8.Text = "เวลา (ชั่วโมง)";
            // 
            // nuHourFrom
            // 
            this.nuHourFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.nuHourFrom.Location = new System.Drawing.Point(94, 142);
            this.nuHourFrom.Name = "nuHourFrom";
            this.nuHourFrom.Size = new System.Drawing.Size(60, 22);
            this.nuHourFrom.TabIndex = 20;
            this.nuHourFrom.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(160, 144);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 22);
            this.label9.TabIndex = 21;
            this.label9.Text = "-";
            // 
            // nuHourTo
            // 
            this.nuHourTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.nuHourTo.Location = new System.Drawing.Point(194, 142);
            this.nuHourTo.Name = "nuHourTo";
            this.nuHourTo.Size = new System.Drawing.Size(60, 22);
            this.nuHourTo.TabIndex = 22;
            this.nuHourTo.Maximum = new decimal(new int[] { 23, 0, 0, 0 });
            // 
            // cbMon
            // 
            this.cbMon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbMon.Location = new System.Drawing.Point(94, 170);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(50, 24);
            this.cbMon.TabIndex = 23;
            this.cbMon.Text = "จ.";
            // 
            // cbTue
            // 
            this.cbTue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbTue.Location = new System.Drawing.Point(146, 170);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(50, 24);
            this.cbTue.TabIndex = 24;
            this.cbTue.Text = "อ.";
            // 
            // cbWed
            // 
            this.cbWed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbWed.Location = new System.Drawing.Point(198, 170);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(50, 24);
            this.cbWed.TabIndex = 25;
            this.cbWed.Text = "พ.";
            // 
            // cbThu
            // 
            this.cbThu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbThu.Location = new System.Drawing.Point(250, 170);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(50, 24);
            this.cbThu.TabIndex = 26;
            this.cbThu.Text = "พฤ.";
            // 
            // cbFri
            // 
            this.cbFri.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbFri.Location = new System.Drawing.Point(302, 170);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(50, 24);
            this.cbFri.TabIndex = 27;
            this.cbFri.Text = "ศ.";
            // 
            // cbSat
            // 
            this.cbSat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSat.Location = new System.Drawing.Point(354, 170);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(50, 24);
            this.cbSat.TabIndex = 28;
            this.cbSat.Text = "ส.";
            // 
            // cbSun
            // 
            this.cbSun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbSun.Location = new System.Drawing.Point(406, 170);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(50, 24);
            this.cbSun.TabIndex = 29;
            this.cbSun.Text = "อา.";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(0, 200);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 22);
            this.label10.TabIndex = 30;
            this.label10.Text = "หมายเหตุ";
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.Location = new System.Drawing.Point(94, 198);
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(356, 22);
            this.tbComment.TabIndex = 31;
            this.tbComment.Text = "";
            // 
            // cbNotUse
            // 
            this.cbNotUse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbNotUse.Location = new System.Drawing.Point(94, 226);
            this.cbNotUse.Name = "cbNotUse";
            this.cbNotUse.Size = new System.Drawing.Size(120, 24);
            this.cbNotUse.TabIndex = 32;
            this.cbNotUse.Text = "ไม่ใช้แล้ว";
            // 
            // btAdd
            // 
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.BackColor = System.Drawing.Color.Yellow;
            this.btAdd.Location = new System.Drawing.Point(94, 254);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(118, 30);
            this.btAdd.TabIndex = 33;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSave.BackColor = System.Drawing.Color.LightGreen;
            this.btSave.Location = new System.Drawing.Point(218, 254);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(118, 30);
            this.btSave.TabIndex = 34;
            this.btSave.Text = "&Save (บันทึก)";
            this.btSave.UseVisualStyleBackColor = false;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(460, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 22);
            this.label11.TabIndex = 35;
            this.label11.Text = "รหัสสินค้า";
            // 
            // tbItemProductCode
            // 
            this.tbItemProductCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbItemProductCode.Location = new System.Drawing.Point(554, 2);
            this.tbItemProductCode.Name = "tbItemProductCode";
            this.tbItemProductCode.Size = new System.Drawing.Size(150, 22);
            this.tbItemProductCode.TabIndex = 36;
            this.tbItemProductCode.Text = "";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.Location = new System.Drawing.Point(460, 30);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 22);
            this.label12.TabIndex = 37;
            this.label12.Text = "กลุ่มสินค้า";
            // 
            // cbItemProductGroup
            // 
            this.cbItemProductGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbItemProductGroup.Location = new System.Drawing.Point(554, 28);
            this.cbItemProductGroup.Name = "cbItemProductGroup";
            this.cbItemProductGroup.Size = new System.Drawing.Size(150, 24);
            this.cbItemProductGroup.TabIndex = 38;
            this.cbItemProductGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.Location = new System.Drawing.Point(460, 56);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 22);
            this.label13.TabIndex = 39;
            this.label13.Text = "ยี่ห้อ";
            // 
            // cbItemBrand
            // 
            this.cbItemBrand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbItemBrand.Location = new System.Drawing.Point(554, 54);
            this.cbItemBrand.Name = "cbItemBrand";
            this.cbItemBrand.Size = new System.Drawing.Size(150, 24);
            this.cbItemBrand.TabIndex = 40;
            this.cbItemBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.Location = new System.Drawing.Point(460, 82);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(90, 22);
            this.label14.TabIndex = 41;
            this.label14.Text = "จำนวน";
            // 
            // tbItemNumber
            // 
            this.tbItemNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbItemNumber.Location = new System.Drawing.Point(554, 80);
            this.tbItemNumber.Name = "tbItemNumber";
            this.tbItemNumber.Size = new System.Drawing.Size(80, 22);
            this.tbItemNumber.TabIndex = 42;
            this.tbItemNumber.Text = "1";
            this.tbItemNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // btAddItem
            // 
            this.btAddItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAddItem.BackColor = System.Drawing.Color.Yellow;
            this.btAddItem.Location = new System.Drawing.Point(640, 78);
            this.btAddItem.Name = "btAddItem";
            this.btAddItem.Size = new System.Drawing.Size(64, 26);
            this.btAddItem.TabIndex = 43;
            this.btAddItem.Text = "เพิ่ม";
            this.btAddItem.UseVisualStyleBackColor = false;
            this.btAddItem.Click += new System.EventHandler(this.btAddItem_Click);
            // 
            // btDeleteItem
            // 
            this.btDeleteItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDeleteItem.BackColor = System.Drawing.Color.Salmon;
            this.btDeleteItem.Location = new System.Drawing.Point(640, 254);
            this.btDeleteItem.Name = "btDeleteItem";
            this.btDeleteItem.Size = new System.Drawing.Size(64, 30);
            this.btDeleteItem.TabIndex = 44;
            this.btDeleteItem.Text = "ลบ";
            this.btDeleteItem.UseVisualStyleBackColor = false;
            this.btDeleteItem.Click += new System.EventHandler(this.btDeleteItem_Click);
            // 
            // dtGCPointD
            // 
            this.dtGCPointD.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCPointD.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGCPointD.GroupByBoxVisible = false;
            this.dtGCPointD.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCPointD.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCPointD.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCPointD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGCPointD.Location = new System.Drawing.Point(460, 108);
            this.dtGCPointD.Name = "dtGCPointD";
            this.dtGCPointD.Size = new System.Drawing.Size(240, 140);
            this.dtGCPointD.TabIndex = 45;
            // 
            // dtGBranch
            // 
            this.dtGBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGBranch.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGBranch.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGBranch.GroupByBoxVisible = false;
            this.dtGBranch.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGBranch.Location = new System.Drawing.Point(712, 0);
            this.dtGBranch.Name = "dtGBranch";
            this.dtGBranch.Size = new System.Drawing.Size(262, 288);
            this.dtGBranch.TabIndex = 46;
            // 
            // dtGCPoint
            // 
            this.dtGCPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGCPoint.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGCPoint.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataWithHeader;
            this.dtGCPoint.GroupByBoxVisible = false;
            this.dtGCPoint.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGCPoint.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGCPoint.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGCPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtGCPoint.Location = new System.Drawing.Point(12, 336);
            this.dtGCPoint.Name = "dtGCPoint";
            this.dtGCPoint.Size = new System.Drawing.Size(976, 290);
            this.dtGCPoint.TabIndex = 47;
            this.dtGCPoint.SelectionChanged += new System.EventHandler(this.dtGCPoint_SelectionChanged);
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.BackColor = System.Drawing.Color.Salmon;
            this.btClose.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.Location = new System.Drawing.Point(886, 636);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(102, 32);
            this.btClose.TabIndex = 48;
            this.btClose.Text = "&Close";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(342, 260);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 22);
            this.label15.TabIndex = 49;
            this.label15.Text = "มูลค่าต่อ 1 Point (บาท)";
            // 
            // tbMoneyPerPoint
            // 
            this.tbMoneyPerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbMoneyPerPoint.Location = new System.Drawing.Point(494, 258);
            this.tbMoneyPerPoint.Name = "tbMoneyPerPoint";
            this.tbMoneyPerPoint.Size = new System.Drawing.Size(70, 22);
            this.tbMoneyPerPoint.TabIndex = 50;
            this.tbMoneyPerPoint.Text = "";
            this.tbMoneyPerPoint.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMoney_KeyPress);
            // 
            // btSaveMoneyPerPoint
            // 
            this.btSaveMoneyPerPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSaveMoneyPerPoint.BackColor = System.Drawing.Color.LightGreen;
            this.btSaveMoneyPerPoint.Location = new System.Drawing.Point(568, 254);
            this.btSaveMoneyPerPoint.Name = "btSaveMoneyPerPoint";
            this.btSaveMoneyPerPoint.Size = new System.Drawing.Size(68, 30);
            this.btSaveMoneyPerPoint.TabIndex = 51;
            this.btSaveMoneyPerPoint.Text = "บันทึก";
            this.btSaveMoneyPerPoint.UseVisualStyleBackColor = false;
            this.btSaveMoneyPerPoint.Click += new System.EventHandler(this.btSaveMoneyPerPoint_Click);
            this.pnEdit.Controls.Add(this.lbID);
            this.pnEdit.Controls.Add(this.label1);
            this.pnEdit.Controls.Add(this.cbType);
            this.pnEdit.Controls.Add(this.label2);
            this.pnEdit.Controls.Add(this.tbName);
            this.pnEdit.Controls.Add(this.label3);
            this.pnEdit.Controls.Add(this.tbPrice);
            this.pnEdit.Controls.Add(this.label4);
            this.pnEdit.Controls.Add(this.tbPoint);
            this.pnEdit.Controls.Add(this.label5);
            this.pnEdit.Controls.Add(this.tbPriority);
            this.pnEdit.Controls.Add(this.label6);
            this.pnEdit.Controls.Add(this.dpSDate);
            this.pnEdit.Controls.Add(this.label7);
            this.pnEdit.Controls.Add(this.dpEDate);
            this.pnEdit.Controls.Add(this.label8);
            this.pnEdit.Controls.Add(this.nuHourFrom);
            this.pnEdit.Controls.Add(this.label9);
            this.pnEdit.Controls.Add(this.nuHourTo);
            this.pnEdit.Controls.Add(this.cbMon);
            this.pnEdit.Controls.Add(this.cbTue);
            this.pnEdit.Controls.Add(this.cbWed);
            this.pnEdit.Controls.Add(this.cbThu);
            this.pnEdit.Controls.Add(this.cbFri);
            this.pnEdit.Controls.Add(this.cbSat);
            this.pnEdit.Controls.Add(this.cbSun);
            this.pnEdit.Controls.Add(this.label10);
            this.pnEdit.Controls.Add(this.tbComment);
            this.pnEdit.Controls.Add(this.cbNotUse);
            this.pnEdit.Controls.Add(this.btAdd);
            this.pnEdit.Controls.Add(this.btSave);
            this.pnEdit.Controls.Add(this.label11);
            this.pnEdit.Controls.Add(this.tbItemProductCode);
            this.pnEdit.Controls.Add(this.label12);
            this.pnEdit.Controls.Add(this.cbItemProductGroup);
            this.pnEdit.Controls.Add(this.label13);
            this.pnEdit.Controls.Add(this.cbItemBrand);
            this.pnEdit.Controls.Add(this.label14);
            this.pnEdit.Controls.Add(this.tbItemNumber);
            this.pnEdit.Controls.Add(this.btAddItem);
            this.pnEdit.Controls.Add(this.btDeleteItem);
            this.pnEdit.Controls.Add(this.dtGCPointD);
            this.pnEdit.Controls.Add(this.dtGBranch);
            this.pnEdit.Controls.Add(this.label15);
            this.pnEdit.Controls.Add(this.tbMoneyPerPoint);
            this.pnEdit.Controls.Add(this.btSaveMoneyPerPoint);
            // 
            // fCPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.pnEdit);
            this.Controls.Add(this.dtGCPoint);
            this.Controls.Add(this.btClose);
            this.Name = "fCPoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Collect Point (วิธีการสะสมแต้ม)";
            this.Load += new System.EventHandler(this.fCPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nuHourFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuHourTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCPointD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGBranch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGCPoint)).EndInit();
            this.pnEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
