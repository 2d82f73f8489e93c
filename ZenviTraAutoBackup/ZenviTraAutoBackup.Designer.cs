namespace ZenviTraAutoBackup
{
    partial class ZenviTraAutoBackup
    {
        /// <summary>
        /// Variable สำหรับการออกแบบโดย 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// การล้างข้อมูลทรัพยากรต่างๆ ที่ถูกใช้งานอยู่
        /// </summary>
        /// <param name="disposing">เป็นจริงหากต้องการทำลายการจัดการทรัพยากรอื่น มิฉะนั้นให้เป็นเท็จ</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region โค้ดที่สร้างโดย Windows Form Designer

        /// <summary>
        /// ตัวเรียกใช้ระเบียน initialize components -  ปรับปรุง
        /// เมธอด modify ใด ๆ ของโค้ดนี้กับตัวแก้ไขโค้ด
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenviTraAutoBackup));
            this.btBackupDatabase = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lbDetail = new System.Windows.Forms.Label();
            this.btCloseProgram = new System.Windows.Forms.Button();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.lbLogData = new System.Windows.Forms.Label();
            this.btSetting = new System.Windows.Forms.Button();
            this.lbSetting = new System.Windows.Forms.Label();
            this.ZenlaTroTray = new System.Windows.Forms.NotifyIcon(this.components);
            this.myMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ShowDialogToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbLastBackup = new System.Windows.Forms.Label();
            this.lbNextBackup = new System.Windows.Forms.Label();
            this.lbNextBackupTime = new System.Windows.Forms.Label();
            this.tmTimer = new System.Windows.Forms.Timer(this.components);
            this.dtG02 = new Janus.Windows.GridEX.GridEX();
            this.lbLogData2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.lbCustomerCode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lbLastUpdatePublicIP = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbLastUpdateDDNS = new System.Windows.Forms.Label();
            this.lbNextUpdateDDNS = new System.Windows.Forms.Label();
            this.lbNextUpdateDDNSTime = new System.Windows.Forms.Label();
            this.btUpdateDDNS = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.myMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG02)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btBackupDatabase
            // 
            this.btBackupDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btBackupDatabase.BackColor = System.Drawing.Color.Yellow;
            this.btBackupDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btBackupDatabase.Location = new System.Drawing.Point(12, 526);
            this.btBackupDatabase.Name = "btBackupDatabase";
            this.btBackupDatabase.Size = new System.Drawing.Size(125, 44);
            this.btBackupDatabase.TabIndex = 3;
            this.btBackupDatabase.Text = "&Backup Now";
            this.btBackupDatabase.UseVisualStyleBackColor = false;
            this.btBackupDatabase.Click += new System.EventHandler(this.btBackupDatabase_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(12, 166);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Database Backup Detail";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbDetail
            // 
            this.lbDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.Color.Black;
            this.lbDetail.Location = new System.Drawing.Point(12, 5);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(984, 50);
            this.lbDetail.TabIndex = 0;
            this.lbDetail.Text = "FenvoNix Database Auto Backup Database and Update DDNS ฉุกเฉิน (V 1.8)";
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCloseProgram
            // 
            this.btCloseProgram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCloseProgram.BackColor = System.Drawing.Color.Salmon;
            this.btCloseProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCloseProgram.Location = new System.Drawing.Point(870, 526);
            this.btCloseProgram.Name = "btCloseProgram";
            this.btCloseProgram.Size = new System.Drawing.Size(126, 44);
            this.btCloseProgram.TabIndex = 5;
            this.btCloseProgram.Text = "&Close";
            this.btCloseProgram.UseVisualStyleBackColor = false;
            this.btCloseProgram.Click += new System.EventHandler(this.btCloseProgram_Click);
            // 
            // dtG01
            // 
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG01.Location = new System.Drawing.Point(12, 191);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(602, 334);
            this.dtG01.TabIndex = 6;
            // 
            // lbLogData
            // 
            this.lbLogData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLogData.BackColor = System.Drawing.Color.Transparent;
            this.lbLogData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLogData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLogData.Location = new System.Drawing.Point(485, 168);
            this.lbLogData.Name = "lbLogData";
            this.lbLogData.Size = new System.Drawing.Size(129, 21);
            this.lbLogData.TabIndex = 7;
            this.lbLogData.Text = "0 รายการ";
            this.lbLogData.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btSetting
            // 
            this.btSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSetting.BackColor = System.Drawing.Color.Tan;
            this.btSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetting.Location = new System.Drawing.Point(143, 526);
            this.btSetting.Name = "btSetting";
            this.btSetting.Size = new System.Drawing.Size(107, 44);
            this.btSetting.TabIndex = 8;
            this.btSetting.Text = "&Setting";
            this.btSetting.UseVisualStyleBackColor = false;
            this.btSetting.Click += new System.EventHandler(this.btSetting_Click);
            // 
            // lbSetting
            // 
            this.lbSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSetting.BackColor = System.Drawing.Color.Transparent;
            this.lbSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbSetting.ForeColor = System.Drawing.Color.Black;
            this.lbSetting.Location = new System.Drawing.Point(256, 527);
            this.lbSetting.Name = "lbSetting";
            this.lbSetting.Size = new System.Drawing.Size(358, 43);
            this.lbSetting.TabIndex = 9;
            this.lbSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZenlaTroTray
            // 
            this.ZenlaTroTray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ZenlaTroTray.BalloonTipText = "Right click on this icon and select Exit for exit program.";
            this.ZenlaTroTray.BalloonTipTitle = "FenvoNix Auto Backup";
            this.ZenlaTroTray.ContextMenuStrip = this.myMenuStrip;
            this.ZenlaTroTray.Icon = ((System.Drawing.Icon)(resources.GetObject("ZenlaTroTray.Icon")));
            this.ZenlaTroTray.Text = "FenvoNix Auto Backup";
            this.ZenlaTroTray.Visible = true;
            this.ZenlaTroTray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ZenlaTroTray_MouseDoubleClick);
            // 
            // myMenuStrip
            // 
            this.myMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowDialogToolStrip,
            this.ExitToolStrip});
            this.myMenuStrip.Name = "CaptureScreenTrayMenuStrip";
            this.myMenuStrip.ShowImageMargin = false;
            this.myMenuStrip.Size = new System.Drawing.Size(116, 48);
            // 
            // ShowDialogToolStrip
            // 
            this.ShowDialogToolStrip.Name = "ShowDialogToolStrip";
            this.ShowDialogToolStrip.Size = new System.Drawing.Size(115, 22);
            this.ShowDialogToolStrip.Text = "Show Dialog";
            this.ShowDialogToolStrip.Click += new System.EventHandler(this.ShowDialogToolStrip_Click);
            // 
            // ExitToolStrip
            // 
            this.ExitToolStrip.Name = "ExitToolStrip";
            this.ExitToolStrip.Size = new System.Drawing.Size(115, 22);
            this.ExitToolStrip.Text = "Exit";
            this.ExitToolStrip.Click += new System.EventHandler(this.ExitToolStrip_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(12, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 23);
            this.label2.TabIndex = 10;
            this.label2.Text = "Last Backup :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(12, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 23);
            this.label3.TabIndex = 11;
            this.label3.Text = "Next Backup :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbLastBackup
            // 
            this.lbLastBackup.BackColor = System.Drawing.Color.Transparent;
            this.lbLastBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLastBackup.ForeColor = System.Drawing.Color.Black;
            this.lbLastBackup.Location = new System.Drawing.Point(129, 6);
            this.lbLastBackup.Name = "lbLastBackup";
            this.lbLastBackup.Size = new System.Drawing.Size(231, 23);
            this.lbLastBackup.TabIndex = 12;
            this.lbLastBackup.Text = "-";
            // 
            // lbNextBackup
            // 
            this.lbNextBackup.BackColor = System.Drawing.Color.Transparent;
            this.lbNextBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNextBackup.ForeColor = System.Drawing.Color.Black;
            this.lbNextBackup.Location = new System.Drawing.Point(129, 29);
            this.lbNextBackup.Name = "lbNextBackup";
            this.lbNextBackup.Size = new System.Drawing.Size(231, 23);
            this.lbNextBackup.TabIndex = 13;
            this.lbNextBackup.Text = "-";
            // 
            // lbNextBackupTime
            // 
            this.lbNextBackupTime.BackColor = System.Drawing.Color.Transparent;
            this.lbNextBackupTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNextBackupTime.ForeColor = System.Drawing.Color.Black;
            this.lbNextBackupTime.Location = new System.Drawing.Point(129, 52);
            this.lbNextBackupTime.Name = "lbNextBackupTime";
            this.lbNextBackupTime.Size = new System.Drawing.Size(231, 23);
            this.lbNextBackupTime.TabIndex = 14;
            this.lbNextBackupTime.Text = "-";
            // 
            // tmTimer
            // 
            this.tmTimer.Interval = 1000;
            this.tmTimer.Tick += new System.EventHandler(this.tmTimer_Tick);
            // 
            // dtG02
            // 
            this.dtG02.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.dtG02.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG02.AutoEdit = true;
            this.dtG02.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG02.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG02.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtG02.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG02.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG02.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG02.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG02.GroupByBoxVisible = false;
            this.dtG02.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG02.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG02.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtG02.Location = new System.Drawing.Point(620, 191);
            this.dtG02.Name = "dtG02";
            this.dtG02.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG02.Size = new System.Drawing.Size(376, 334);
            this.dtG02.TabIndex = 15;
            // 
            // lbLogData2
            // 
            this.lbLogData2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbLogData2.BackColor = System.Drawing.Color.Transparent;
            this.lbLogData2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLogData2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLogData2.Location = new System.Drawing.Point(867, 168);
            this.lbLogData2.Name = "lbLogData2";
            this.lbLogData2.Size = new System.Drawing.Size(129, 21);
            this.lbLogData2.TabIndex = 16;
            this.lbLogData2.Text = "0 รายการ";
            this.lbLogData2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(620, 166);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(151, 23);
            this.label5.TabIndex = 17;
            this.label5.Text = "DDNS ฉุกเฉิน Detail";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.SkyBlue;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.lbCustomerCode);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lbLastBackup);
            this.panel1.Controls.Add(this.lbNextBackup);
            this.panel1.Controls.Add(this.lbNextBackupTime);
            this.panel1.Location = new System.Drawing.Point(12, 58);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(602, 105);
            this.panel1.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(12, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 23);
            this.label8.TabIndex = 15;
            this.label8.Text = "Customer Code :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbCustomerCode
            // 
            this.lbCustomerCode.BackColor = System.Drawing.Color.Transparent;
            this.lbCustomerCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerCode.ForeColor = System.Drawing.Color.Black;
            this.lbCustomerCode.Location = new System.Drawing.Point(129, 75);
            this.lbCustomerCode.Name = "lbCustomerCode";
            this.lbCustomerCode.Size = new System.Drawing.Size(231, 23);
            this.lbCustomerCode.TabIndex = 16;
            this.lbCustomerCode.Text = "-";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Thistle;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.lbLastUpdatePublicIP);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lbLastUpdateDDNS);
            this.panel2.Controls.Add(this.lbNextUpdateDDNS);
            this.panel2.Controls.Add(this.lbNextUpdateDDNSTime);
            this.panel2.Location = new System.Drawing.Point(620, 58);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(376, 105);
            this.panel2.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(3, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 23);
            this.label7.TabIndex = 15;
            this.label7.Text = "Last Update Public IP :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbLastUpdatePublicIP
            // 
            this.lbLastUpdatePublicIP.BackColor = System.Drawing.Color.Transparent;
            this.lbLastUpdatePublicIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLastUpdatePublicIP.ForeColor = System.Drawing.Color.Black;
            this.lbLastUpdatePublicIP.Location = new System.Drawing.Point(155, 75);
            this.lbLastUpdatePublicIP.Name = "lbLastUpdatePublicIP";
            this.lbLastUpdatePublicIP.Size = new System.Drawing.Size(214, 23);
            this.lbLastUpdatePublicIP.TabIndex = 16;
            this.lbLastUpdatePublicIP.Text = "-";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(146, 23);
            this.label4.TabIndex = 10;
            this.label4.Text = "Last Update DDNS :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(3, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(146, 23);
            this.label6.TabIndex = 11;
            this.label6.Text = "Next Update DDNS :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbLastUpdateDDNS
            // 
            this.lbLastUpdateDDNS.BackColor = System.Drawing.Color.Transparent;
            this.lbLastUpdateDDNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLastUpdateDDNS.ForeColor = System.Drawing.Color.Black;
            this.lbLastUpdateDDNS.Location = new System.Drawing.Point(155, 6);
            this.lbLastUpdateDDNS.Name = "lbLastUpdateDDNS";
            this.lbLastUpdateDDNS.Size = new System.Drawing.Size(214, 23);
            this.lbLastUpdateDDNS.TabIndex = 12;
            this.lbLastUpdateDDNS.Text = "-";
            // 
            // lbNextUpdateDDNS
            // 
            this.lbNextUpdateDDNS.BackColor = System.Drawing.Color.Transparent;
            this.lbNextUpdateDDNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNextUpdateDDNS.ForeColor = System.Drawing.Color.Black;
            this.lbNextUpdateDDNS.Location = new System.Drawing.Point(155, 29);
            this.lbNextUpdateDDNS.Name = "lbNextUpdateDDNS";
            this.lbNextUpdateDDNS.Size = new System.Drawing.Size(214, 23);
            this.lbNextUpdateDDNS.TabIndex = 13;
            this.lbNextUpdateDDNS.Text = "-";
            // 
            // lbNextUpdateDDNSTime
            // 
            this.lbNextUpdateDDNSTime.BackColor = System.Drawing.Color.Transparent;
            this.lbNextUpdateDDNSTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNextUpdateDDNSTime.ForeColor = System.Drawing.Color.Black;
            this.lbNextUpdateDDNSTime.Location = new System.Drawing.Point(155, 52);
            this.lbNextUpdateDDNSTime.Name = "lbNextUpdateDDNSTime";
            this.lbNextUpdateDDNSTime.Size = new System.Drawing.Size(214, 23);
            this.lbNextUpdateDDNSTime.TabIndex = 14;
            this.lbNextUpdateDDNSTime.Text = "-";
            // 
            // btUpdateDDNS
            // 
            this.btUpdateDDNS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btUpdateDDNS.BackColor = System.Drawing.Color.Yellow;
            this.btUpdateDDNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btUpdateDDNS.Location = new System.Drawing.Point(620, 526);
            this.btUpdateDDNS.Name = "btUpdateDDNS";
            this.btUpdateDDNS.Size = new System.Drawing.Size(138, 44);
            this.btUpdateDDNS.TabIndex = 20;
            this.btUpdateDDNS.Text = "&Update DDNS ฉุกเฉิน Now";
            this.btUpdateDDNS.UseVisualStyleBackColor = false;
            this.btUpdateDDNS.Click += new System.EventHandler(this.btUpdateDDNS_Click);
            // 
            // ZenviTraAutoBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PaleGreen;
            this.ClientSize = new System.Drawing.Size(1008, 582);
            this.Controls.Add(this.btUpdateDDNS);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbLogData2);
            this.Controls.Add(this.dtG02);
            this.Controls.Add(this.lbSetting);
            this.Controls.Add(this.btSetting);
            this.Controls.Add(this.dtG01);
            this.Controls.Add(this.lbLogData);
            this.Controls.Add(this.lbDetail);
            this.Controls.Add(this.btCloseProgram);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btBackupDatabase);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ZenviTraAutoBackup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FenvoNix Auto Backup Database";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZenviTraAutoBackup_FormClosing);
            this.Load += new System.EventHandler(this.ZenviTraAutoBackup_Load);
            this.Shown += new System.EventHandler(this.ZenviTraAutoBackup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.myMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG02)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btBackupDatabase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbDetail;
        private System.Windows.Forms.Button btCloseProgram;
        public Janus.Windows.GridEX.GridEX dtG01;
        private System.Windows.Forms.Label lbLogData;
        private System.Windows.Forms.Button btSetting;
        private System.Windows.Forms.Label lbSetting;
        private System.Windows.Forms.NotifyIcon ZenlaTroTray;
        private System.Windows.Forms.ContextMenuStrip myMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ShowDialogToolStrip;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStrip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbLastBackup;
        private System.Windows.Forms.Label lbNextBackup;
        private System.Windows.Forms.Label lbNextBackupTime;
        private System.Windows.Forms.Timer tmTimer;
        public Janus.Windows.GridEX.GridEX dtG02;
        private System.Windows.Forms.Label lbLogData2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbLastUpdateDDNS;
        private System.Windows.Forms.Label lbNextUpdateDDNS;
        private System.Windows.Forms.Label lbNextUpdateDDNSTime;
        private System.Windows.Forms.Button btUpdateDDNS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbLastUpdatePublicIP;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbCustomerCode;


    }
}
