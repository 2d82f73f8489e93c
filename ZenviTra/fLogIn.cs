/*
 * Shows a log-in dialog over a list of saved SQL Server connections and, on a good log-in, loads
 * the chosen connection into the shared myClass object and closes with DialogResult OK. LogIn_Load
 * builds the in-memory "Connection" table, binds the grid to it and then fills it from the binary
 * file connection.dat. Add, edit and delete handlers change that table and rewrite the whole file
 * through SaveConnectionToFile. CheckUserNamePassword is the main path: it reads the selected row,
 * picks the online or offline address from m_lMode and may resolve or rewrite that address. It
 * then sets myClass, runs Admin maintenance codes that carry a time-derived suffix, or checks the
 * officer's password in the database. When m_bUserEditMode is set before the form is shown, the
 * form becomes a connection manager instead. The caller must assign myClass before showing the
 * form, because Load and the key handlers use it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Summary description for LogIn.
    /// </summary>
    public class fLogIn : System.Windows.Forms.Form
	{
        /// <summary>
        /// Officer number read from Officer.OfficerNumber during a normal log-in. It is 0 until
        /// then. AddConnectionByUser also passes it to the branch dialog.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Officer display name, trimmed, taken from the same Officer row as lLoginONumber.
        /// </summary>
        public string strOfficerName = "";
        /// <summary>
        /// Comment of the selected connection row. It is copied into myClass.m_strConnectionDetail
        /// once the address checks pass.
        /// </summary>
        public string m_strComment = "";
        /// <summary>
        /// Connection mode: 0 uses the online DataSource/DatabaseName columns and 1 uses the
        /// offline pair. Only ChangeMode writes it. Any other value leaves myClass.m_bOffLineMode
        /// as it was during log-in.
        /// </summary>
        public long m_lMode = 0;
        /// <summary>
        /// Set by the caller before Load. When true, the form hides the log-in fields, shows
        /// Add/Edit/Delete and sends those buttons to the user-level handlers.
        /// </summary>
        public bool m_bUserEditMode = false;
        /// <summary>
        /// Shared state object that receives the chosen connection and supplies the helper methods.
        /// It must be non-null before the form loads.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Holds the single "Connection" table created by InitialDataSet. The grid is bound to it,
        /// so it is the in-memory copy of connection.dat.
        /// </summary>
        public System.Data.DataSet ConnectionDataSet = new System.Data.DataSet();

        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUserName;

        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbUserName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbDetail;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        /// <summary>
        /// The grid the code reads the selected connection from. GetRow(...).RowIndex maps a grid
        /// row back to its row in the DataTable, so edits and deletes reach the right record even
        /// if grid order differs.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGConnection;
        private System.Windows.Forms.Button btCreateLogin;
        private System.Windows.Forms.Button btCreateDatabase;
        private System.Windows.Forms.Button btCreateDatabaseOffLine;
        private System.Windows.Forms.CheckBox cbOffLineMode;
        private System.Windows.Forms.Label lbOffLineDetail1;
        private System.Windows.Forms.Label lbOffLineDetail3;
        private System.Windows.Forms.Label lbOffLineDetail2;
        private System.Windows.Forms.Label lbOffLineDetail4;
        private System.Windows.Forms.Label lbOffLineDetail5;
        private System.Windows.Forms.Label lbOffLineHead;
        public System.Windows.Forms.Label lbHeadDetail;
        private System.Windows.Forms.PictureBox pbOnlineFAQ;
        private System.Windows.Forms.Label lbOnlineFAQ;
        /// <summary>
        /// Stays visible only in online mode while the selected data source lacks "(local)".
        /// CheckUseEmergencyDDNS unchecks it whenever it hides it, so the emergency lookup can only
        /// run from a visible box.
        /// </summary>
        private System.Windows.Forms.CheckBox cbUseEmergencyDDNS;

		public fLogIn()
		{
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbDetail = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.dtGConnection = new Janus.Windows.GridEX.GridEX();
            this.btCreateLogin = new System.Windows.Forms.Button();
            this.btCreateDatabase = new System.Windows.Forms.Button();
            this.btCreateDatabaseOffLine = new System.Windows.Forms.Button();
            this.cbOffLineMode = new System.Windows.Forms.CheckBox();
            this.lbOffLineDetail1 = new System.Windows.Forms.Label();
            this.lbOffLineDetail3 = new System.Windows.Forms.Label();
            this.lbOffLineDetail2 = new System.Windows.Forms.Label();
            this.lbOffLineDetail4 = new System.Windows.Forms.Label();
            this.lbOffLineDetail5 = new System.Windows.Forms.Label();
            this.lbOffLineHead = new System.Windows.Forms.Label();
            this.lbHeadDetail = new System.Windows.Forms.Label();
            this.lbOnlineFAQ = new System.Windows.Forms.Label();
            this.pbOnlineFAQ = new System.Windows.Forms.PictureBox();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btEdit = new System.Windows.Forms.Button();
            this.cbUseEmergencyDDNS = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtGConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnlineFAQ)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbPassword.ForeColor = System.Drawing.Color.Blue;
            this.tbPassword.Location = new System.Drawing.Point(111, 37);
            this.tbPassword.MaxLength = 50;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(207, 22);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
            this.tbPassword.Enter += new System.EventHandler(this.tbPassword_Enter);
            // 
            // tbUserName
            // 
            this.tbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbUserName.ForeColor = System.Drawing.Color.Blue;
            this.tbUserName.Location = new System.Drawing.Point(111, 8);
            this.tbUserName.MaxLength = 19;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(207, 22);
            this.tbUserName.TabIndex = 1;
            this.tbUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUserName_KeyPress);
            this.tbUserName.Enter += new System.EventHandler(this.tbUserName_Enter);
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.Transparent;
            this.lbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPassword.Location = new System.Drawing.Point(12, 38);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(90, 21);
            this.lbPassword.TabIndex = 2;
            this.lbPassword.Text = "&Password";
            this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUserName
            // 
            this.lbUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUserName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbUserName.Location = new System.Drawing.Point(12, 9);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(90, 21);
            this.lbUserName.TabIndex = 0;
            this.lbUserName.Text = "&User Name";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbDetail
            // 
            this.lbDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbDetail.Location = new System.Drawing.Point(12, 76);
            this.lbDetail.Name = "lbDetail";
            this.lbDetail.Size = new System.Drawing.Size(367, 23);
            this.lbDetail.TabIndex = 8;
            this.lbDetail.Text = "Choose Connec&tion (เลือกรายการ Connection)";
            this.lbDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(617, 76);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(99, 23);
            this.lbNumberItems.TabIndex = 7;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtGConnection
            // 
            this.dtGConnection.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGConnection.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGConnection.AutoEdit = true;
            this.dtGConnection.AutomaticSort = false;
            this.dtGConnection.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGConnection.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGConnection.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGConnection.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGConnection.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGConnection.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGConnection.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGConnection.GroupByBoxVisible = false;
            this.dtGConnection.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGConnection.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGConnection.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtGConnection.Location = new System.Drawing.Point(12, 102);
            this.dtGConnection.Name = "dtGConnection";
            this.dtGConnection.SelectedInactiveFormatStyle.BackColor = System.Drawing.Color.LightBlue;
            this.dtGConnection.Size = new System.Drawing.Size(704, 325);
            this.dtGConnection.TabIndex = 9;
            this.dtGConnection.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGConnection.SelectionChanged += new System.EventHandler(this.dtGConnection_SelectionChanged);
            // 
            // btCreateLogin
            // 
            this.btCreateLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreateLogin.BackColor = System.Drawing.Color.NavajoWhite;
            this.btCreateLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreateLogin.Location = new System.Drawing.Point(310, 343);
            this.btCreateLogin.Name = "btCreateLogin";
            this.btCreateLogin.Size = new System.Drawing.Size(406, 32);
            this.btCreateLogin.TabIndex = 13;
            this.btCreateLogin.Text = "Create Login (สร้าง Login ZenviTra ใน Data Source ที่เลือก)";
            this.btCreateLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCreateLogin.UseVisualStyleBackColor = false;
            this.btCreateLogin.Visible = false;
            this.btCreateLogin.Click += new System.EventHandler(this.btCreateLogin_Click);
            // 
            // btCreateDatabase
            // 
            this.btCreateDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreateDatabase.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btCreateDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreateDatabase.Location = new System.Drawing.Point(310, 381);
            this.btCreateDatabase.Name = "btCreateDatabase";
            this.btCreateDatabase.Size = new System.Drawing.Size(190, 32);
            this.btCreateDatabase.TabIndex = 14;
            this.btCreateDatabase.Text = "Create Database";
            this.btCreateDatabase.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCreateDatabase.UseVisualStyleBackColor = false;
            this.btCreateDatabase.Visible = false;
            this.btCreateDatabase.Click += new System.EventHandler(this.btCreateDatabase_Click);
            // 
            // btCreateDatabaseOffLine
            // 
            this.btCreateDatabaseOffLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCreateDatabaseOffLine.BackColor = System.Drawing.Color.AntiqueWhite;
            this.btCreateDatabaseOffLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCreateDatabaseOffLine.ForeColor = System.Drawing.Color.Blue;
            this.btCreateDatabaseOffLine.Location = new System.Drawing.Point(506, 381);
            this.btCreateDatabaseOffLine.Name = "btCreateDatabaseOffLine";
            this.btCreateDatabaseOffLine.Size = new System.Drawing.Size(210, 32);
            this.btCreateDatabaseOffLine.TabIndex = 15;
            this.btCreateDatabaseOffLine.Text = "Create Database Off Line";
            this.btCreateDatabaseOffLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCreateDatabaseOffLine.UseVisualStyleBackColor = false;
            this.btCreateDatabaseOffLine.Visible = false;
            this.btCreateDatabaseOffLine.Click += new System.EventHandler(this.btCreateDatabaseOffLine_Click);
            // 
            // cbOffLineMode
            // 
            this.cbOffLineMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbOffLineMode.AutoSize = true;
            this.cbOffLineMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbOffLineMode.Location = new System.Drawing.Point(12, 458);
            this.cbOffLineMode.Name = "cbOffLineMode";
            this.cbOffLineMode.Size = new System.Drawing.Size(149, 20);
            this.cbOffLineMode.TabIndex = 24;
            this.cbOffLineMode.Text = "OFF LINE Mode (F5)";
            this.cbOffLineMode.UseVisualStyleBackColor = true;
            this.cbOffLineMode.CheckedChanged += new System.EventHandler(this.cbOffLineMode_CheckedChanged);
            // 
            // lbOffLineDetail1
            // 
            this.lbOffLineDetail1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOffLineDetail1.BackColor = System.Drawing.Color.Transparent;
            this.lbOffLineDetail1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOffLineDetail1.ForeColor = System.Drawing.Color.Red;
            this.lbOffLineDetail1.Location = new System.Drawing.Point(12, 302);
            this.lbOffLineDetail1.Name = "lbOffLineDetail1";
            this.lbOffLineDetail1.Size = new System.Drawing.Size(590, 23);
            this.lbOffLineDetail1.TabIndex = 18;
            this.lbOffLineDetail1.Text = "โหมด OFF LINE จะทำงานควบคู่ไปกับโปรแกรม Data Transmission และต้องใช้กับระบบ Stock ติดลบได้เท่านั้น";
            this.lbOffLineDetail1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbOffLineDetail1.Visible = false;
            // 
            // lbOffLineDetail3
            // 
            this.lbOffLineDetail3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOffLineDetail3.BackColor = System.Drawing.Color.Transparent;
            this.lbOffLineDetail3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOffLineDetail3.ForeColor = System.Drawing.Color.White;
            this.lbOffLineDetail3.Location = new System.Drawing.Point(12, 351);
            this.lbOffLineDetail3.Name = "lbOffLineDetail3";
            this.lbOffLineDetail3.Size = new System.Drawing.Size(567, 23);
            this.lbOffLineDetail3.TabIndex = 20;
            this.lbOffLineDetail3.Text = "หรือค่อนข้างช้า (lag) โดยจะเป็นการเอาข้อมูลขาย พักไว้ในเครื่อง client ชั่วคราว";
            this.lbOffLineDetail3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbOffLineDetail3.Visible = false;
            // 
            // lbOffLineDetail2
            // 
            this.lbOffLineDetail2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOffLineDetail2.BackColor = System.Drawing.Color.Transparent;
            this.lbOffLineDetail2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOffLineDetail2.ForeColor = System.Drawing.Color.White;
            this.lbOffLineDetail2.Location = new System.Drawing.Point(12, 325);
            this.lbOffLineDetail2.Name = "lbOffLineDetail2";
            this.lbOffLineDetail2.Size = new System.Drawing.Size(567, 23);
            this.lbOffLineDetail2.TabIndex = 19;
            this.lbOffLineDetail2.Text = "ซึ่งโหมดนี้จะใช้ในกรณีที่ไม่สามารถเชื่อมต่อไปยัง sever ได้ หรือใช้ในกรณีที่การเชื่อมต่อไป" +
                "ยัง server เกิดการสะดุด";
            this.lbOffLineDetail2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbOffLineDetail2.Visible = false;
            // 
            // lbOffLineDetail4
            // 
            this.lbOffLineDetail4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOffLineDetail4.BackColor = System.Drawing.Color.Transparent;
            this.lbOffLineDetail4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOffLineDetail4.ForeColor = System.Drawing.Color.White;
            this.lbOffLineDetail4.Location = new System.Drawing.Point(12, 378);
            this.lbOffLineDetail4.Name = "lbOffLineDetail4";
            this.lbOffLineDetail4.Size = new System.Drawing.Size(567, 23);
            this.lbOffLineDetail4.TabIndex = 21;
            this.lbOffLineDetail4.Text = "จากนั้นโปรแกรม Data Transmission จะทำหน้าที่ดึงข้อมูลขาย ที่พักไว้ไปทำการขายจริงที่เครื่" +
                "อง server อีกทีหนึ่ง";
            this.lbOffLineDetail4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbOffLineDetail4.Visible = false;
            // 
            // lbOffLineDetail5
            // 
            this.lbOffLineDetail5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbOffLineDetail5.BackColor = System.Drawing.Color.Transparent;
            this.lbOffLineDetail5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOffLineDetail5.ForeColor = System.Drawing.Color.Yellow;
            this.lbOffLineDetail5.Location = new System.Drawing.Point(12, 402);
            this.lbOffLineDetail5.Name = "lbOffLineDetail5";
            this.lbOffLineDetail5.Size = new System.Drawing.Size(440, 23);
            this.lbOffLineDetail5.TabIndex = 22;
            this.lbOffLineDetail5.Text = "โดยในโหมดนี้ จะอนุญาติให้ใช้เมนู ที่จำเป็นเกี่ยวกับการขายสินค้าเท่านั้น";
            this.lbOffLineDetail5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbOffLineDetail5.Visible = false;
            // 
            // lbOffLineHead
            // 
            this.lbOffLineHead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbOffLineHead.BackColor = System.Drawing.Color.Transparent;
            this.lbOffLineHead.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOffLineHead.ForeColor = System.Drawing.Color.Yellow;
            this.lbOffLineHead.Location = new System.Drawing.Point(629, 9);
            this.lbOffLineHead.Name = "lbOffLineHead";
            this.lbOffLineHead.Size = new System.Drawing.Size(87, 51);
            this.lbOffLineHead.TabIndex = 16;
            this.lbOffLineHead.Text = "OFF LINE";
            this.lbOffLineHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbOffLineHead.Visible = false;
            // 
            // lbHeadDetail
            // 
            this.lbHeadDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeadDetail.BackColor = System.Drawing.Color.LightGreen;
            this.lbHeadDetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbHeadDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHeadDetail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHeadDetail.Location = new System.Drawing.Point(12, 9);
            this.lbHeadDetail.Name = "lbHeadDetail";
            this.lbHeadDetail.Size = new System.Drawing.Size(704, 51);
            this.lbHeadDetail.TabIndex = 5;
            this.lbHeadDetail.Text = "Manage Connections (จัดการ การเชื่อมต่อ)";
            this.lbHeadDetail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHeadDetail.Visible = false;
            // 
            // lbOnlineFAQ
            // 
            this.lbOnlineFAQ.BackColor = System.Drawing.Color.Transparent;
            this.lbOnlineFAQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbOnlineFAQ.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbOnlineFAQ.Location = new System.Drawing.Point(359, 73);
            this.lbOnlineFAQ.Name = "lbOnlineFAQ";
            this.lbOnlineFAQ.Size = new System.Drawing.Size(187, 21);
            this.lbOnlineFAQ.TabIndex = 17;
            this.lbOnlineFAQ.Text = "Online FAQ (คำถามที่ถามบ่อย)";
            this.lbOnlineFAQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbOnlineFAQ
            // 
            this.pbOnlineFAQ.Image = ZenviTra.Properties.Resources.HelpSmall;
            this.pbOnlineFAQ.Location = new System.Drawing.Point(324, 67);
            this.pbOnlineFAQ.Name = "pbOnlineFAQ";
            this.pbOnlineFAQ.Size = new System.Drawing.Size(32, 32);
            this.pbOnlineFAQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbOnlineFAQ.TabIndex = 62;
            this.pbOnlineFAQ.TabStop = false;
            this.pbOnlineFAQ.MouseLeave += new System.EventHandler(this.pbOnlineFAQ_MouseLeave);
            this.pbOnlineFAQ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbOnlineFAQ_MouseClick);
            this.pbOnlineFAQ.MouseEnter += new System.EventHandler(this.pbOnlineFAQ_MouseEnter);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(615, 431);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(101, 50);
            this.btCancel.TabIndex = 25;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(324, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(134, 52);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK (Log In)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btDelete.BackColor = System.Drawing.Color.Lavender;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(591, 305);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(125, 32);
            this.btDelete.TabIndex = 12;
            this.btDelete.Text = "&Delete (ลบ)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Visible = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAdd.BackColor = System.Drawing.Color.Lavender;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = ZenviTra.Properties.Resources.Add2small;
            this.btAdd.Location = new System.Drawing.Point(331, 305);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(124, 32);
            this.btAdd.TabIndex = 10;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Visible = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdit.BackColor = System.Drawing.Color.Lavender;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(461, 305);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(124, 32);
            this.btEdit.TabIndex = 11;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Visible = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // cbUseEmergencyDDNS
            // 
            this.cbUseEmergencyDDNS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUseEmergencyDDNS.AutoSize = true;
            this.cbUseEmergencyDDNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbUseEmergencyDDNS.Location = new System.Drawing.Point(12, 432);
            this.cbUseEmergencyDDNS.Name = "cbUseEmergencyDDNS";
            this.cbUseEmergencyDDNS.Size = new System.Drawing.Size(583, 20);
            this.cbUseEmergencyDDNS.TabIndex = 23;
            this.cbUseEmergencyDDNS.Text = "ใช้ DDNS ฉุกเฉิน (เฉพาะระบบ Online ใช้ในกรณีที่ Server DDNS ฟรีที่ทาง FenvoNix " +
                "สมัครให้มีปัญหาเท่านั้น)";
            this.cbUseEmergencyDDNS.UseVisualStyleBackColor = true;
            // 
            // fLogIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(728, 489);
            this.Controls.Add(this.cbUseEmergencyDDNS);
            this.Controls.Add(this.lbOnlineFAQ);
            this.Controls.Add(this.pbOnlineFAQ);
            this.Controls.Add(this.lbOffLineHead);
            this.Controls.Add(this.cbOffLineMode);
            this.Controls.Add(this.btCreateDatabaseOffLine);
            this.Controls.Add(this.btCreateDatabase);
            this.Controls.Add(this.btCreateLogin);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.tbUserName);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.lbUserName);
            this.Controls.Add(this.lbOffLineDetail5);
            this.Controls.Add(this.lbOffLineDetail4);
            this.Controls.Add(this.lbOffLineDetail2);
            this.Controls.Add(this.lbOffLineDetail3);
            this.Controls.Add(this.lbOffLineDetail1);
            this.Controls.Add(this.dtGConnection);
            this.Controls.Add(this.lbHeadDetail);
            this.Controls.Add(this.lbDetail);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fLogIn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Log In";
            this.Load += new System.EventHandler(this.LogIn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOnlineFAQ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        /// <summary>
        /// The order of steps matters. The table must exist before SetDataBinding.
        /// RetrieveStructure must create the grid columns before the formatting, caption and hide
        /// steps index them by name. Rows are loaded last.
        /// </summary>
        private void LogIn_Load(object sender, System.EventArgs e)
        {
            // Adds the "Connection" table. Calling it a second time on the same DataSet would
            // fail, because a table with that name would already exist.
            InitialDataSet();
            dtGConnection.SetDataBinding(ConnectionDataSet, "Connection");
            // Builds grid columns from the bound table's schema. Without it, the
            // RootTable.Columns["..."] lookups in the next three calls would find no columns.
            dtGConnection.RetrieveStructure();
            ChangeGridFormat();
            ChangeColumnName();
            HideColumn();
            dtGConnection.AutoSizeColumns();
            // Fills rows from connection.dat and restores the row that was selected when the file
            // was last saved.
            LoadConnectionFromFile();

            // Edit mode turns the dialog into a resizable connection manager. The log-in controls
            // are hidden and the OK button is removed, so no log-in can start from here.
            if (m_bUserEditMode == true)
            {
                this.Text = "Manage Connections (จัดการการเชื่อมต่อ - สำหรับเครื่องนี้)";
                lbDetail.Text = "Log in Connections Detail (รายการ การเชื่อมต่อที่แสดงในหน้า Log in)";
                lbUserName.Visible = false;
                tbUserName.Visible = false;
                lbPassword.Visible = false;
                tbPassword.Visible = false;
                lbHeadDetail.Visible = true;
                cbOffLineMode.Visible = false;
                btAdd.Visible = true;
                btEdit.Visible = true;
                btDelete.Visible = true;
                btOK.Visible = false;
                pbOnlineFAQ.Visible = false;
                lbOnlineFAQ.Visible = false;
                // Lays out Add, Edit and Delete from the grid's left edge with 5-pixel gaps. For
                // example, with the grid at Left 12 and Add 124 wide, Edit starts at 141.
                btAdd.Left = dtGConnection.Left;
                btEdit.Left = btAdd.Right + 5;
                btDelete.Left = btEdit.Right + 5;
                // Places the button row 5 pixels above Cancel. With Cancel at Top 431 and Add 32
                // high, the buttons sit at Top 394.
                btAdd.Top = btCancel.Top - 5 - btAdd.Height;
                btEdit.Top = btAdd.Top;
                btDelete.Top = btAdd.Top;
                // The anchors are switched to bottom-left so the repositioned buttons follow the
                // grid's left edge when the maximizable form is resized.
                btAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
                btEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
                btDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
                // Stretches the grid to end 3 pixels above the button row. With the grid Top 102
                // and buttons at 394, the height becomes 289.
                dtGConnection.Height = btAdd.Top - dtGConnection.Top - 3;
                btCancel.Text = "&Close";
                this.MaximizeBox = true;
                this.MinimizeBox = true;
                // Widens the form to the primary screen's working area and pins it near the left
                // edge, so the extra columns shown in this mode fit.
                this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                this.Left = 1;
            }
            else
            {
                lbUserName.Visible = true;
                tbUserName.Visible = true;
                lbPassword.Visible = true;
                tbPassword.Visible = true;
                lbHeadDetail.Visible = false;
                // Setting Checked raises CheckedChanged, which calls ChangeMode(1). An offline
                // default therefore applies the black offline layout before the user types
                // anything.
                if (myClass.bDefaultModeIsOffline == true)
                {
                    cbOffLineMode.Checked = true;
                }
            }
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them. It compares the key code in
        /// msg.WParam with 27 for Escape and with the F5 code.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form, and returning true stops the key from reaching other
            // controls.
            if (msg.WParam.ToInt32() == 27)
            {
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.F5)
            {
                // F5 flips the offline check box, and that change drives ChangeMode. In edit mode
                // the key is still consumed but does nothing.
                if (m_bUserEditMode == false)
                {
                    if (cbOffLineMode.Checked == true)
                    {
                        cbOffLineMode.Checked = false;
                    }
                    else
                    {
                        cbOffLineMode.Checked = true;
                    }
                }
                return true;
            }
            else
            {
                // Every other key follows normal WinForms processing, so mnemonics and Tab keep
                // working.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Defines the eight columns of the connection table. Their order matches the per-row field
        /// order that SaveConnectionToFile writes and the new-format loader reads.
        /// </summary>
        private void InitialDataSet()
        {
            // Named "Connection" because the grid binding and every Tables["Connection"] lookup in
            // this form use that exact name.
            DataTable ConnectionTable = new DataTable("Connection");
            ConnectionDataSet.Tables.Add(ConnectionTable);

            System.Data.DataColumn Item_Column = new System.Data.DataColumn();
            Item_Column.DataType = System.Type.GetType("System.Int32");
            Item_Column.ColumnName = "Item";
            ConnectionTable.Columns.Add(Item_Column);

            System.Data.DataColumn DataSource_Column = new System.Data.DataColumn();
            DataSource_Column.DataType = System.Type.GetType("System.String");
            DataSource_Column.ColumnName = "DataSource";
            ConnectionTable.Columns.Add(DataSource_Column);

            System.Data.DataColumn DatabaseName_Column = new System.Data.DataColumn();
            DatabaseName_Column.DataType = System.Type.GetType("System.String");
            DatabaseName_Column.ColumnName = "DatabaseName";
            ConnectionTable.Columns.Add(DatabaseName_Column);

            System.Data.DataColumn DataSourceOffLine_Column = new System.Data.DataColumn();
            DataSourceOffLine_Column.DataType = System.Type.GetType("System.String");
            DataSourceOffLine_Column.ColumnName = "DataSourceOffLine";
            ConnectionTable.Columns.Add(DataSourceOffLine_Column);

            System.Data.DataColumn DatabaseNameOffLine_Column = new System.Data.DataColumn();
            DatabaseNameOffLine_Column.DataType = System.Type.GetType("System.String");
            DatabaseNameOffLine_Column.ColumnName = "DatabaseNameOffLine";
            ConnectionTable.Columns.Add(DatabaseNameOffLine_Column);

            System.Data.DataColumn BranchNumber_Column = new System.Data.DataColumn();
            BranchNumber_Column.DataType = System.Type.GetType("System.Int32");
            BranchNumber_Column.ColumnName = "BranchNumber";
            ConnectionTable.Columns.Add(BranchNumber_Column);

            System.Data.DataColumn ClientNumber_Column = new System.Data.DataColumn();
            ClientNumber_Column.DataType = System.Type.GetType("System.Int32");
            ClientNumber_Column.ColumnName = "ClientNumber";
            ConnectionTable.Columns.Add(ClientNumber_Column);

            System.Data.DataColumn Comment_Column = new System.Data.DataColumn();
            Comment_Column.DataType = System.Type.GetType("System.String");
            Comment_Column.ColumnName = "Comment";
            // Comment is the only column marked nullable explicitly. When a Comment value is null,
            // Convert.ToString turns it into an empty string on read.
            Comment_Column.AllowDBNull = true;
            ConnectionTable.Columns.Add(Comment_Column);

        }

        /// <summary>
        /// Sets display formats by column type: integers get N0 and right alignment, decimals use
        /// myClass's decimal format, and dates use day-month-year. With the current schema only
        /// Item, BranchNumber and ClientNumber match.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type myDataType;
            foreach (System.Data.DataColumn myColumn in ConnectionDataSet.Tables["Connection"].Columns)
            {
                myDataType = myColumn.DataType;
                // Type.GetType with full names gives the runtime Type objects, so the equality
                // checks compare exact types. Nullable variants would not match.
                if (myDataType == System.Type.GetType("System.Int16") || myDataType == System.Type.GetType("System.Int32") || myDataType == System.Type.GetType("System.Int64"))
                {
                    dtGConnection.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtGConnection.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myDataType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal formatting is delegated to myClass so the decimal places follow its
                    // settings. No decimal column exists in the table built here.
                    dtGConnection.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGConnection.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myDataType == System.Type.GetType("System.DateTime"))
                {
                    dtGConnection.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGConnection.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Sets readable captions. DataSourceOffLine and DatabaseNameOffLine keep their column
        /// names as captions when ShowColumn reveals them.
        /// </summary>
        private void ChangeColumnName()
        {
            dtGConnection.RootTable.Columns["DataSource"].Caption = "DataSource";
            dtGConnection.RootTable.Columns["DatabaseName"].Caption = "Database Name";
            dtGConnection.RootTable.Columns["BranchNumber"].Caption = "Branch ID (หมายเลขสาขา)";
            dtGConnection.RootTable.Columns["ClientNumber"].Caption = "Client ID (หมายเลขเครื่องในสาขา)";
            dtGConnection.RootTable.Columns["Comment"].Caption = "Connection Detail (รายละเอียดการเชื่อมต่อ)";
        }

        /// <summary>
        /// Hides the four address columns in every mode. Branch and client numbers stay visible
        /// only in edit mode, so a log-in user sees just the item and comment.
        /// </summary>
        private void HideColumn()
        {
            dtGConnection.RootTable.Columns["DataSource"].Visible = false;
            dtGConnection.RootTable.Columns["DatabaseName"].Visible = false;
            dtGConnection.RootTable.Columns["DataSourceOffLine"].Visible = false;
            dtGConnection.RootTable.Columns["DatabaseNameOffLine"].Visible = false;
            // In log-in mode BranchNumber and ClientNumber are hidden too, but their cells can
            // still be read for the log-in checks.
            if (m_bUserEditMode == false)
            {
                dtGConnection.RootTable.Columns["BranchNumber"].Visible = false;
                dtGConnection.RootTable.Columns["ClientNumber"].Visible = false;
            }
        }

        /// <summary>
        /// Reveals every address and number column. The Admin setup codes call it so an operator
        /// can see which server and database each row points at.
        /// </summary>
        private void ShowColumn()
        {
            dtGConnection.RootTable.Columns["DataSource"].Visible = true;
            dtGConnection.RootTable.Columns["DatabaseName"].Visible = true;
            dtGConnection.RootTable.Columns["DataSourceOffLine"].Visible = true;
            dtGConnection.RootTable.Columns["DatabaseNameOffLine"].Visible = true;
            dtGConnection.RootTable.Columns["BranchNumber"].Visible = true;
            dtGConnection.RootTable.Columns["ClientNumber"].Visible = true;
        }

        /// <summary>
        /// Selecting the whole text on focus lets a retry overwrite the previous entry.
        /// </summary>
        private void tbUserName_Enter(object sender, System.EventArgs e)
        {
            this.tbUserName.SelectAll();
        }      

        /// <summary>
        /// Filters each typed character through myClass.CheckString and swallows rejected ones.
        /// Enter then moves focus to the password box.
        /// </summary>
        private void tbUserName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // This check runs even when the character was marked handled, so Enter still moves
            // focus if CheckString rejects it.
            if (e.KeyChar == (char)13)
            {
                tbPassword.Focus();
            }
        }

        /// <summary>
        /// Same select-all behaviour for the password box, so after a failed attempt the old
        /// password is replaced as the user types.
        /// </summary>
        private void tbPassword_Enter(object sender, System.EventArgs e)
        {
            this.tbPassword.SelectAll();
        }

        /// <summary>
        /// Applies the same character filter as the user name box, and Enter submits the log-in
        /// just like the OK button.
        /// </summary>
        private void tbPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // Enter calls CheckUserNamePassword directly, so the keyboard path and btOK_Click
            // share one validation path.
            if (e.KeyChar == (char)13)
            {
                CheckUserNamePassword();
            }
        }

        /// <summary>
        /// Works as a chain of stages gated by bConditionIsOk. Each stage runs only while it is
        /// still true and may set strConditionDetail. A single message box at the end shows the
        /// first failure's text.
        /// </summary>
        private void CheckUserNamePassword()
        {
            string strMinute = "";
            DateTime dtCurrent = DateTime.Now;
            string strDataSource = "";
            string strDataSourceOriginal = "";
            string strDataBaseName = "";
            string strDataSourceOffLineOriginal = "";
            string strDataBaseNameOffLine = "";
            string strConnectionDetail = "";
            long lBranchNumber = 0;
            long lClientNumber = 0;
            long lCanLoginAtMultipleClient = 0;
            bool bConditionIsOk = true;
            string strConditionDetail = "";

            // Schema version read from MainStatus.Version during a normal log-in. It decides
            // whether the branch client-count check runs.
            Decimal cWPOSSqlVersion = 0;

            // The first stage needs only a non-empty user name. The password is checked later,
            // after any Admin code has had a chance to match.
            if (bConditionIsOk == true)
            {
                if (tbUserName.Text == "")
                {
                    bConditionIsOk = false;
                    strConditionDetail = "กรุณาใส่ UserName !";
                    tbUserName.Focus();
                }
            }

            if (bConditionIsOk == true)
            {
                // With more than one row, the file is rewritten so the currently selected row
                // index is stored and becomes the default selection next time.
                if (dtGConnection.RowCount > 1)
                {
                    SaveConnectionToFile();
                }

                // All connection values come from the grid's current row. TrimEnd removes trailing
                // spaces that may be stored with the text.
                strDataSource = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSource"].Value).TrimEnd();
                // Keeps the unresolved online address. It is stored in myClass and used for the
                // "(local)" test in the connection error message, even after strDataSource has
                // been replaced.
                strDataSourceOriginal = strDataSource;

                strDataBaseName = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseName"].Value).TrimEnd();

                strDataSourceOffLineOriginal = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSourceOffLine"].Value).TrimEnd();
                strDataBaseNameOffLine = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseNameOffLine"].Value).TrimEnd();

                // BranchNumber and ClientNumber are Int32 columns widened into long locals.
                // myClass.BranchNumber and m_lClientNumber take them only after the address stage
                // succeeds.
                lBranchNumber = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["BranchNumber"].Value);
                lClientNumber = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["ClientNumber"].Value);
                m_strComment = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["Comment"].Value).TrimEnd();

                // Mode 0 keeps the online pair and clears the offline flag. Mode 1 swaps in the
                // offline data source and database name and sets the flag. The original online
                // values are still saved separately.
                if (m_lMode == 0)
                {
                    myClass.m_bOffLineMode = false;
                }
                else if (m_lMode == 1)
                {
                    // In offline mode the offline address replaces strDataSource, so the bracket
                    // resolution and later connection string use it. The emergency DDNS path
                    // cannot run here, because CheckUseEmergencyDDNS keeps the box unchecked.
                    strDataSource = strDataSourceOffLineOriginal;
                    strDataBaseName = strDataBaseNameOffLine;
                    myClass.m_bOffLineMode = true;
                }
            }

            if (bConditionIsOk == true)
            {
                // An empty data source skips address resolution entirely and goes straight to
                // filling myClass.
                if (strDataSource != "")
                {
                    // A data source starting with '[' is a name that
                    // myClass.GetDataSourceIPAddress turns into an address. Only non-bracketed
                    // sources can use the emergency DDNS lookup.
                    if (strDataSource[0] == '[')
                    {
                        strDataSource = myClass.GetDataSourceIPAddress(strDataSource);
                    }
                    else if (cbUseEmergencyDDNS.Checked == true)
                    {
                        // Emergency DDNS path: read the customer code, connect to a remote server,
                        // confirm that emergency mode is enabled, fetch this customer's server WAN
                        // IP, then splice that IP into the data source. Each step runs only if the
                        // previous one succeeded.
                        System.Data.SqlClient.SqlConnection myConnection = null;
                        System.Data.SqlClient.SqlCommand myCommand = null;
                        System.Data.SqlClient.SqlDataReader myReader;
                        string strFenvoNixServerDataSource = "";
                        string strServerConnectionString = "";
                        bool bEmergencyFenvoNixServerDDNSOpen = false;
                        string strNewServerWanIP = "";
                        string strCustomerCode = "";
                        string strNewDDNSDataSource = "";

                        if (bConditionIsOk == true)
                        {
                            try
                            {
                                //********************************************
                                // 1. อ่าน Customer Code
                                //********************************************
                                System.IO.StreamReader fCustomerCode = null;
                                // Opens customercode.dat relative to the current directory and
                                // reads only its first line, trimmed, as the customer code. The
                                // Default encoding is the system ANSI code page.
                                fCustomerCode = new System.IO.StreamReader(System.IO.File.OpenRead("customercode.dat"), System.Text.Encoding.Default);
                                fCustomerCode.BaseStream.Seek((long)0, System.IO.SeekOrigin.Begin);
                                strCustomerCode = "";
                                // An empty file leaves the code as "", which the next stage
                                // rejects with its own message.
                                if (fCustomerCode.EndOfStream == false)
                                {
                                    strCustomerCode = fCustomerCode.ReadLine().Trim();
                                }
                            }
                            catch (Exception myException)
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจาก มีปัญหาระหว่างการอ่านข้อมูลจากไฟล์ customercode.dat !\n" + myException.Message;
                            }

                        }

                        if (bConditionIsOk == true)
                        {
                            // Without a customer code the server lookup at step 4 cannot identify
                            // the row, so the path stops here.
                            if (strCustomerCode == "")
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจาก ไม่มีรหัสลูกค้า !\n";
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            //********************************************
                            // อ่าน FenvoNix Server Data Source
                            //********************************************
                            bConditionIsOk = myClass.ReadFenvoNixServerDataSourceFromFile(out strFenvoNixServerDataSource, out strConditionDetail);
                        }

                        if (bConditionIsOk == true)
                        {
                            //********************************************
                            // 2. ต่อเข้า FenvoNix Server ใช้ SQL Server Sa (Server ของ FenvoNix)
                            //********************************************
                            try
                            {
                                // The connection string uses the remote database name, user and
                                // password held in myClass, not the user's selected connection.
                                strServerConnectionString = "Data Source=" + strFenvoNixServerDataSource + ";database=" + myClass.m_strDatabaseNameFenvoNixServer + ";uid=" + myClass.m_strUserNameFenvoNixServer + ";pwd=" + myClass.m_strPasswordFenvoNixServer;
                                myConnection = new System.Data.SqlClient.SqlConnection(strServerConnectionString);
                                myCommand = myConnection.CreateCommand();
                                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                                // The wait cursor is set before Open, and the block at 1017 resets
                                // it whatever the outcome.
                                myConnection.Open();
                            }
                            catch (Exception myException)
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจาก\nCannot open connection\nไม่สามารถเชื่อมต่อกับ Server FenvoNix Dynamic DNS ได้ !\n\n" + myException.Message;
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            //********************************************
                            // 3. ตรวจสอบว่า ให้เปิดใช้ FenvoNix Emergency Dynamic DDNS หรือไม่
                            //********************************************
                            try
                            {
                                // Reads EmergencyDDNS from the first MainStatus row. Only an
                                // integer 1 enables emergency use; null, any other value or no row
                                // leaves it disabled.
                                myCommand.CommandText = "SELECT EmergencyDDNS FROM MainStatus ";
                                myReader = myCommand.ExecuteReader();
                                if (myReader.Read() == true)
                                {
                                    if (myReader.IsDBNull(0) == false)
                                    {
                                        // GetInt32 requires the column to be an int. Any other
                                        // type throws, and the catch turns that into a failure
                                        // message.
                                        if (myReader.GetInt32(0) == 1)
                                        {
                                            bEmergencyFenvoNixServerDDNSOpen = true;
                                        }
                                    }
                                }
                                myReader.Close();
                            }
                            catch (Exception myException)
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจาก\n" + myException.Message;
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            // When emergency mode is off, the user gets an explanation that the
                            // fallback is only opened when the normal DDNS service fails.
                            if (bEmergencyFenvoNixServerDDNSOpen == false)
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจากยังไม่ใช่กรณีฉุกเฉิน !!\n\nทาง FenvoNix จะเปิดระบบ FenvoNix Emergency Dynamic DNS ฉุกเฉินให้กับลูกค้าใช้งาน ในกรณีที่ Server Dynamic DNS ฟรีที่ทาง FenvoNix สมัครให้ลูกค้าใช้งาน มีปัญหาเท่านั้น\nซึ่งในสถานการ์ณปกติ จะไม่สามารถใช้ FenvoNix Emergency Dynamic DNS ได้";
                            }

                        }

                        if (bConditionIsOk == true)
                        {
                            //********************************************
                            // 4. ขอ Server's WANIP จาก Server (อ่านจาก Table Customer คอลัมน์ ServerWANIP) โดยใช้ รหัสลูกค้า
                            //********************************************
                            try
                            {
                                // Parameterised lookup of the customer's ServerWANIP. RTRIM in SQL
                                // and TrimEnd here both strip trailing padding.
                                myCommand.CommandText = "SELECT RTRIM(ServerWANIP) AS 'ServerWANIP' FROM Customer WHERE CustomerCode = @CustomerCode";
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@CustomerCode", strCustomerCode);
                                myReader = myCommand.ExecuteReader();
                                strNewServerWanIP = "";
                                // No matching customer fails with a message that includes the
                                // code. A row with a null IP leaves strNewServerWanIP empty, and
                                // the check at 974 rejects that.
                                if (myReader.HasRows == true)
                                {
                                    if (myReader.Read() == true)
                                    {
                                        if (myReader.IsDBNull(0) == false)
                                        {
                                            strNewServerWanIP = myReader.GetString(0).TrimEnd();
                                        }
                                    }
                                }
                                else
                                {
                                    bConditionIsOk = false;
                                    strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจาก\nไม่พบรหัสลูกค้า (" + strCustomerCode + ") ในระบบ !";
                                }
                                myReader.Close();
                            }
                            catch (Exception myException)
                            {
                                bConditionIsOk = false;
                                strConditionDetail = myException.Message;
                            }

                            if (bConditionIsOk == true)
                            {
                                // An empty IP means the server has never reported its address, so
                                // no usable data source can be built.
                                if (strNewServerWanIP == "")
                                {
                                    bConditionIsOk = false;
                                    strConditionDetail = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้\nเนื่องจาก ยังไม่มีการ Update Server WAN IP จากเครื่อง Server !";
                                }
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            //********************************************
                            // 5. Server's WANIP ที่พบใน ข้อ 4 แทนที่ Data Source IP เดิม
                            //********************************************
                            int i = 0;
                            // The first loop finds the first '\\' or ',' in strDataSource. The
                            // second copies everything from that character onward after the new
                            // IP, so an instance name or port suffix survives.
                            bool bContinueFind = true;
                            // The new source starts as the bare WAN IP. If strDataSource has no
                            // separator, nothing is appended and the IP alone is used.
                            strNewDDNSDataSource = strNewServerWanIP;

                            //********************************************
                            // หาตำแหน่ง \ หรือ , 
                            // แล้วเริ่มนับ จาก IP + \ 
                            // เพราะเราจะใช้ SQL SERVER ไม่มี instante
                            //********************************************
                            for (i = 0; (i < strDataSource.Length & bContinueFind == true); i++)
                            {
                                // The for header adds one after the body runs. Decrementing here
                                // cancels that, so i ends up pointing at the separator itself. For
                                // "host\\SQLEXPRESS", i ends at 4.
                                if (strDataSource[i] == '\\')
                                {
                                    // The separator at index 0 also works: i becomes -1 and the
                                    // header brings it back to 0.
                                    i--;
                                    bContinueFind = false;
                                }
                                else if (strDataSource[i] == ',')
                                {
                                    i--;
                                    bContinueFind = false;
                                }
                            }

                            for (; i < strDataSource.Length; i++)
                            {
                                strNewDDNSDataSource = strNewDDNSDataSource + strDataSource[i].ToString();
                            }
                            // From here on the spliced address replaces the selected row's online
                            // address, for both the connection string and the Admin codes.
                            strDataSource = strNewDDNSDataSource;
                        }

                        // Runs whether or not the DDNS steps succeeded. Close on a connection that
                        // never opened is harmless for SqlConnection, and the cursor is restored
                        // in every case.
                        if (myConnection != null)
                        {
                            myConnection.Close();
                        }
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            }

            if (bConditionIsOk == true)
            {
                // myClass is filled before any Admin code or password check, so every maintenance
                // tool below and the normal log-in all work against the selected, resolved
                // connection.
                myClass.m_strDataSource = strDataSource;
                myClass.m_strDataSourceOriginal = strDataSourceOriginal;
                myClass.m_strDatabaseName = strDataBaseName;
                myClass.m_strDataSourceOfflineOriginal = strDataSourceOffLineOriginal;
                myClass.m_strDatabaseNameOffline = strDataBaseNameOffLine;
                myClass.m_strConnectionDetail = m_strComment;
                // The connection string uses myClass's own SQL user and password, not the
                // officer's credentials, which are checked separately against the Officer table.
                myClass.ConnectionString = "Data Source=" + myClass.m_strDataSource + ";database=" + strDataBaseName + ";uid=" + myClass.m_strUserName + ";pwd=" + myClass.m_strPassword;
                myClass.BranchNumber = lBranchNumber;
                myClass.m_lClientNumber = lClientNumber;
                // The suffix is minute then hour, two digits each. At 14:07 it is "0714", so these
                // codes only match during the minute they are typed.
                strMinute = dtCurrent.Minute.ToString("#00") + dtCurrent.Hour.ToString("#00");
                // Each Admin branch compares the password with a fixed prefix plus the time
                // suffix. The branch and limit-access codes also append the two-digit day, so at
                // 09:45 on the 3rd the suffix is "450903".
                if (tbUserName.Text == "Admin" && tbPassword.Text == "setupzenvitra" + strMinute)
                {
                    // Opens the setup program dialog with the shared myClass, then closes this
                    // form without setting OK, so the caller does not treat it as a log-in.
                    fSetUpProgram myForm = new fSetUpProgram();
                    myForm.myClass = myClass;
                    myForm.ShowDialog();
                    // Calling Close on a modal dialog without a DialogResult set ends it with
                    // Cancel.
                    this.Close();
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setupconnection" + strMinute)
                {
                    // This code, like most of the maintenance codes, clears both boxes so the code
                    // cannot be resubmitted, and leaves the form open for further work.
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    btAdd.Visible = true;
                    btEdit.Visible = true;
                    btDelete.Visible = true;
                    ShowColumn();
                    // Uses btAdd's designer Top (305) because Load only moves the buttons in edit
                    // mode. With the grid at 102 the height becomes 200, leaving room for the
                    // buttons.
                    dtGConnection.Height = btAdd.Top - dtGConnection.Top - 3;
                    this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    this.Left = 1;
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setuplogin" + strMinute)
                {
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    // Only the create-login button is revealed. Its handler works on the selected
                    // row's online address.
                    btCreateLogin.Visible = true;
                    ShowColumn();
                    dtGConnection.Height = btAdd.Top - dtGConnection.Top - 3;
                    this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    this.Left = 1;
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setupdatabase" + strMinute)
                {
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    // Reveals both creation buttons. The offline one reads the DataSourceOffLine
                    // and DatabaseNameOffLine columns instead.
                    btCreateDatabase.Visible = true;
                    btCreateDatabaseOffLine.Visible = true;
                    ShowColumn();
                    dtGConnection.Height = btAdd.Top - dtGConnection.Top - 3;
                    this.Width = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                    this.Left = 1;
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setupdatabaseexpire" + strMinute)
                {
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    // The maintenance tools need a selected connection, so an empty grid shows a
                    // warning instead. That path sets bConditionIsOk false with no detail text, so
                    // no second message appears.
                    if (dtGConnection.RowCount > 0)
                    {
                        // The expiry dialog shows the resolved source and database. On OK, the
                        // chosen date is encoded by myClass and written to MainStatus.ExpD.
                        fSetupDatabaseExpire fSetupExpire = new fSetupDatabaseExpire();
                        fSetupExpire.lbDataSource.Text = strDataSource;
                        fSetupExpire.lbDatabaseName.Text = strDataBaseName;
                        if (fSetupExpire.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                            System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
                            System.Data.SqlClient.SqlTransaction myTran = null;
                            string strExpireDateEncode = "";
                            DateTime dtExpire = fSetupExpire.m_dtExpireDate;
                            // EncodeDatabaseExpire turns the chosen date into the stored string.
                            // GetDatabaseExpire under the showdatabaseexpire code is the reader
                            // for the same field.
                            strExpireDateEncode = myClass.EncodeDatabaseExpire(dtExpire);

                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            myConnection.Open();
                            // The UPDATE runs inside a transaction. It is committed only when the
                            // command succeeds; otherwise the transaction is disposed without
                            // commit, which rolls it back.
                            myTran = myConnection.BeginTransaction();
                            myCommand.Transaction = myTran;
                            try
                            {
                                // Updates every MainStatus row. The parameter carries the encoded
                                // date, so its text never becomes part of the SQL.
                                myCommand.CommandText = "UPDATE MainStatus SET ExpD = @ExpD";
                                myCommand.Parameters.AddWithValue("@ExpD", strExpireDateEncode);
                                myCommand.ExecuteNonQuery();
                            }
                            catch (Exception myException)
                            {
                                bConditionIsOk = false;
                                strConditionDetail = myException.Message;
                            }
                            // On failure strConditionDetail holds the exception text, which the
                            // final block shows once.
                            if (bConditionIsOk == true)
                            {
                                myTran.Commit();
                                myTran = null;
                            }
                            else
                            {
                                if (myTran != null)
                                {
                                    myTran.Dispose();
                                    myTran = null;
                                }
                            }
                            myConnection.Close();
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            if (bConditionIsOk == true)
                            {
                                MessageBox.Show("Setup database expire is done.", "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        bConditionIsOk = false;
                        MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "showdatabaseexpire" + strMinute)
                {
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    // Reads the stored expiry through myClass using the connection already set
                    // above and shows it as a long date. A false return becomes the "Cannot find"
                    // message.
                    if (dtGConnection.RowCount > 0)
                    {
                        DateTime dtExpire = DateTime.Now;
                        if (myClass.GetDatabaseExpire(out dtExpire) == true)
                        {
                            MessageBox.Show("Database Expire Date = " + dtExpire.ToLongDateString(), "Database Data", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            bConditionIsOk = false;
                            strConditionDetail = "Cannot find database expire date!";
                        }
                    }
                    else
                    {
                        bConditionIsOk = false;
                        MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setupbranch" + strMinute + dtCurrent.Day.ToString("#00"))
                {
                    // Opens branch maintenance in mode 0 with officer number 1 and add/edit/delete
                    // allowed. The label shows which source and database it will change.
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    if (dtGConnection.RowCount > 0)
                    {
                        fBranch fBranch = new fBranch();
                        fBranch.myClass = myClass;
                        fBranch.iMode = 0;
                        fBranch.lLoginONumber = 1;
                        fBranch.m_bCanAddEditDeleteBranch = true;
                        fBranch.lbDetail.Text = "Data Source = " + strDataSource + ", Database Name = " + strDataBaseName;
                        fBranch.ShowDialog();
                    }
                    else
                    {
                        bConditionIsOk = false;
                        MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setuplda" + strMinute + dtCurrent.Day.ToString("#00"))
                {
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    if (dtGConnection.RowCount > 0)
                    {
                        // Opens the limit-database-access dialog with officer number 1 against the
                        // connection already stored in myClass.
                        fLimitDatabaseAccess fLDA = new fLimitDatabaseAccess();
                        fLDA.myClass = myClass;
                        fLDA.lLoginONumber = 1;
                        fLDA.lbDetail.Text = "Data Source = " + strDataSource + ", Database Name = " + strDataBaseName;
                        fLDA.ShowDialog();
                    }
                    else
                    {
                        bConditionIsOk = false;
                        MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "showcomputerdetail" + strMinute)
                {
                    // Shows hardware identity data for this machine. The grid must still hold a
                    // row, even though the connection is not used.
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    if (dtGConnection.RowCount > 0)
                    {
                        System.IO.StreamReader fCustomerCode = null;
                        string strCustomerCodeLine = "";
                        string strCustomerCode = "";
                        string strHDDModel = "";
                        string strHDDInterfaceType = "";
                        string strHDDSerialNumber = "";
                        string strProcessorID = "";
                        string strProcessorName = "";
                        string[] x = null;
                        string[] y = null;
                        
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        //**********************************************************
                        // 1. อ่าน CustomerCode จากไฟล์ customercode.dat
                        //**********************************************************
                        try
                        {
                            // Unlike the DDNS path, this reads every line and keeps the last one,
                            // and uses it only if it is non-empty.
                            fCustomerCode = new System.IO.StreamReader(System.IO.File.OpenRead("customercode.dat"), System.Text.Encoding.Default);
                            fCustomerCode.BaseStream.Seek((long)0, System.IO.SeekOrigin.Begin);
                            // Any read error is swallowed, and the customer code then shows as
                            // empty in the report.
                            while (fCustomerCode.EndOfStream == false)
                            {
                                strCustomerCodeLine = fCustomerCode.ReadLine().Trim();
                            }
                            if (strCustomerCodeLine != "")
                            {
                                strCustomerCode = strCustomerCodeLine;
                            }
                        }
                        catch
                        {
                        }

                        // Empty strings are passed for the last two arguments. The setupsql branch
                        // passes the saved model and serial number there instead.
                        myClass.GetHDDData(out strHDDModel, out strHDDInterfaceType, out strHDDSerialNumber, out strProcessorID, out strProcessorName, out x,"","");

                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        
                        strCustomerCodeLine = "Customer Code = " + strCustomerCode + "\n";
                        strCustomerCodeLine =
                            strCustomerCodeLine + "\n" +
                            "HDD Model = " + strHDDModel + "\n" +
                            "HDD Interface Type = " + strHDDInterfaceType + "\n" +
                            "HDD Serial Number = " + strHDDSerialNumber + "\n" +
                            "Processor ID = " + strProcessorID + "\n" +
                            "Processor Name = " + strProcessorName;
                        // The extra section appears only when more than one drive entry is
                        // returned. Each entry is split on ';' into model, interface and serial
                        // number.
                        if (x != null)
                        {
                            if (x.Length > 1)
                            {
                                strCustomerCodeLine = strCustomerCodeLine + "\n\n[More HDD Detail]\n";
                                // j counts every entry, including skipped ones, so an entry with
                                // fewer than three fields leaves a gap in the numbering.
                                for (int i = 0,j = 1; i < x.Length; i++,j++)
                                {
                                    y = x[i].Split(';');
                                    if (y.Length > 2)
                                    {
                                        strCustomerCodeLine = strCustomerCodeLine + j.ToString() +". [Model = " + y[0] + "] , [Interface = " + y[1] + "] , [SN = " + y[2] + "]\n";
                                    }
                                }
                            }
                        }

                        MessageBox.Show(strCustomerCodeLine, "Hardware Detail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        bConditionIsOk = false;
                        MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setupalpa" + strMinute)
                {
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    if (dtGConnection.RowCount > 0)
                    {
                        fInputALPAString fInputALPA = new fInputALPAString();
                        fInputALPA.myClass = myClass;
                        if (fInputALPA.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            if (myClass.SetupALPAFromALPAString(strDataBaseName, fInputALPA.tbALPA.Text) == true)
                            {
                                MessageBox.Show("Setup ALPA success.", "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        bConditionIsOk = false;
                        MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนที่จะใช้ Function นี้ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "readlogfile" + strMinute)
                {
                    // Lets an operator read binary log files from the LogFile folder under
                    // myClass.ZenviTraPath. The open dialog repeats until the user cancels.
                    string strLogFilePath = "";
                    OpenFileDialog open = new OpenFileDialog();
                    string strLogFilePathFileName = "";
                    System.IO.FileStream LogFileStream = null;
                    System.IO.BinaryReader LogFileBinaryReader = null;
                    string strLogFileText = "";
                    int iA = 0, iB = 0, iC = 0, iW = 0, iIndividual = 0;

                    // Creates the folder first so the dialog can start in it even on a machine
                    // that has never written a log.
                    strLogFilePath = myClass.ZenviTraPath + "LogFile";
                    if (!System.IO.Directory.Exists(strLogFilePath))
                    {
                        System.IO.Directory.CreateDirectory(strLogFilePath);
                    }

                    open.Filter = "Log Files (*.log)|*.log|All files (*.*)|*.*";
                    open.InitialDirectory = strLogFilePath;
                    // The loop shows one decoded file per pass. A read failure, such as a
                    // truncated file, is reported and the dialog opens again.
                    while (open.ShowDialog() == DialogResult.OK)
                    {
                        strLogFilePathFileName = open.FileName;
                        strLogFileText = "";
                        try
                        {
                            LogFileStream = new System.IO.FileStream(strLogFilePathFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                            LogFileBinaryReader = new System.IO.BinaryReader(LogFileStream);

                            // Three header integers come first. Each later Int32 is adjusted by
                            // its position: index mod 3 of 0 subtracts the first, 1 adds the
                            // second, 2 subtracts the third.
                            iA = LogFileBinaryReader.ReadInt32();
                            iB = LogFileBinaryReader.ReadInt32();
                            iC = LogFileBinaryReader.ReadInt32();

                            iIndividual = 0;
                            // Reading stops when the position reaches the stream length. A tail
                            // shorter than four bytes makes ReadInt32 throw, and the catch shows
                            // that error.
                            while (LogFileBinaryReader.BaseStream.Position != LogFileBinaryReader.BaseStream.Length)
                            {
                                iW = LogFileBinaryReader.ReadInt32();
                                
                                // For example, with a header of 5, 7, 2 and values 70, 60, 103,
                                // the characters are 65 'A', 67 'C' and 101 'e'.
                                if (iIndividual % 3 == 0)
                                {
                                    iW = iW - iA;
                                }
                                else if (iIndividual % 3 == 1)
                                {
                                    iW = iW + iB;
                                }
                                else if (iIndividual % 3 == 2)
                                {
                                    iW = iW - iC;
                                }

                                strLogFileText = strLogFileText + ((char)iW).ToString();
                                iIndividual++;
                            }

                            // The decoded text is shown in a warning box titled "Error". The
                            // message box is the only output.
                            MessageBox.Show(strLogFileText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception myExceptionLogFile)
                        {
                            MessageBox.Show(myExceptionLogFile.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    // The file dialog can change the process's current directory. Resetting it
                    // matters because connection.dat and customercode.dat are opened by relative
                    // path.
                    System.IO.Directory.SetCurrentDirectory(myClass.ZenviTraPath);
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "revoke" + strMinute)
                {
                    // Asks first, with No as the default button. On Yes, myClass marks the
                    // registry so this machine cannot use the program and removes its data file,
                    // then the form closes.
                    if (MessageBox.Show("Do you want to revoke privilege from this computer?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        myClass.MarkRegistryCannotUseProgram();
                        myClass.DestroyZenviTraDatFile();
                        MessageBox.Show("Revoke Privilege Sccess.", "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Close();
                    }
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "activate")
                {
                    // This code has no time suffix. It opens the activation dialog with the shared
                    // myClass.
                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();

                    fActivateProgram fAP = new fActivateProgram();
                    fAP.myClass = myClass;
                    fAP.ShowDialog();
                }
                else if (tbUserName.Text == "Admin" && tbPassword.Text == "setupsql")
                {
                    // Before creating anything, this path checks that the machine is allowed to
                    // run the program. Only then does it create the SQL login, database, tables,
                    // initial values, expiry and ALPA data for the selected connection.
                    string strHDDModel = "";
                    string strHDDInterfaceType = "";
                    string strHDDSerialNumber = "";
                    string strProcessorID = "";
                    string strProcessorName = "";
                    string[] strHDDDataArray = null;
                    string strHDDModelSave = "";
                    string strHDDSerialNumberSave = "";
                    string strProcessorIDSave = "";
                    string strProcessorNameSave = "";
                    string strSetupSQLDetail = "";
                    // Starts ten years in the past so an unread date would count as expired.
                    // ReadComputerDataFromFile overwrites it through its out parameter.
                    DateTime dtExpireDate = DateTime.Now.AddYears(-10);
                    bool bComputerCompority = false;

                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                    if (dtGConnection.RowCount > 0)
                    {
                        if (MessageBox.Show("คุณต้องการกำหนดค่าเริ่มต้นให้ SQL\nเพื่อให้รองรับกับโปรแกรม FenvoNix ใช่หรือไม่?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                            // The default denial text. It is cleared only when the hardware check
                            // passes, and the expiry check appends its reason to it.
                            strSetupSQLDetail = "ขออภัย คอมพิวเตอร์เครื่องนี้ไม่ได้รับอนุญาติให้ใช้โปรแกรม !";
                            if (bConditionIsOk == true)
                            {
                                // A registry mark left by a revoke blocks setup immediately and
                                // clears myClass.m_bCanUseProgram.
                                if (myClass.CheckRegistryCannotUseProgram() == true)
                                {
                                    bConditionIsOk = false;
                                    bComputerCompority = false;
                                    myClass.m_bCanUseProgram = false;                                   
                                }
                            }

                            //**************************************************
                            // ตรวจสอบว่า ReadComputerDataFromFile ได้ผลหรือไม่
                            //**************************************************
                            if (bConditionIsOk == true)
                            {
                                string strVM_Version = "";
                                // Reads the saved licence data: expiry date, drive model and
                                // serial, processor ID and name. A false return stops setup with
                                // the default denial text.
                                if (myClass.ReadComputerDataFromFile(out dtExpireDate, out strHDDModelSave, out strHDDSerialNumberSave, out strProcessorIDSave, out strProcessorNameSave, out strVM_Version) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            //**************************************************
                            // ตรวจสอบว่า GetHDDData ได้ผลหรือไม่
                            //**************************************************
                            if (bConditionIsOk == true)
                            {
                                // The saved model and serial are passed in, and a result of zero
                                // or less counts as a failure to read hardware.
                                if (myClass.GetHDDData(out strHDDModel, out strHDDInterfaceType, out strHDDSerialNumber, out strProcessorID, out strProcessorName, out strHDDDataArray, strHDDModelSave, strHDDSerialNumberSave) <= 0)
                                {
                                    bConditionIsOk = false;
                                    strSetupSQLDetail = "Error : Cannot get Computer Data !";
                                    myClass.m_bCanUseProgram = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                // An expiry date at or before now fails and adds the date to the
                                // message.
                                if (dtExpireDate <= DateTime.Now)
                                {
                                    bConditionIsOk = false;
                                    strSetupSQLDetail = strSetupSQLDetail + "เนื่องจาก โปรแกรมหมดอายุ (Expire Date = " + dtExpireDate.ToLongDateString() + ")";
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                // The drive model must match according to myClass.IsSameHDDModel,
                                // and the processor ID must match exactly.
                                if (myClass.IsSameHDDModel(strHDDModel, strHDDModelSave) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                if (strProcessorID != strProcessorIDSave)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                // The processor name is compared only when a saved name exists, so
                                // files without one skip this check.
                                if (strProcessorNameSave != "")
                                {
                                    if (strProcessorName != strProcessorNameSave)
                                    {
                                        bConditionIsOk = false;
                                    }
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                // The drive serial number is compared only for non-SCSI
                                // interfaces. A SCSI interface passes on model and processor
                                // alone.
                                if (strHDDInterfaceType.ToUpper() != "SCSI")
                                {
                                    if (myClass.CompareHDDSN(strHDDSerialNumber, strHDDSerialNumberSave) == true)
                                    {
                                        myClass.m_bCanUseProgram = true;
                                        bComputerCompority = true;
                                        strSetupSQLDetail = "";
                                    }
                                }
                                else
                                {
                                    // A match sets both the program-wide permission flag and the
                                    // local success flag, and clears the denial text.
                                    myClass.m_bCanUseProgram = true;
                                    bComputerCompority = true;
                                    strSetupSQLDetail = "";
                                }
                            }

                            // If the hardware did not match, the connection string and
                            // access-level data are cleared and the branch is set to 9999.
                            if (bComputerCompority == false)
                            {
                                myClass.ConnectionString = "";
                                myClass.AccessLevelDataSet.Clear();
                                myClass.BranchNumber = 9999;
                                bConditionIsOk = false;
                            }

                            if (bConditionIsOk == true)
                            {
                                // A CreateZenviTraUser result of 0 counts as failure. The
                                // create-login button also treats 1 as created and 2 as already
                                // present.
                                if (myClass.CreateZenviTraUser("ZenviTra", "<SQL_LOGIN_PASSWORD>") == 0)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                // Database, tables, initial values, expiry (the licence date read
                                // above) and ALPA data from file are created in that order. Each
                                // step runs only if the previous one returned true.
                                if (myClass.CreateDatabase(strDataBaseName) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                if (myClass.CreateTable(strDataBaseName) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                if (myClass.InitialDatabaseValue(strDataBaseName) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                if (myClass.SetupDatabaseExpire(strDataBaseName, dtExpireDate) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            if (bConditionIsOk == true)
                            {
                                if (myClass.SetupALPAFromFile(strDataBaseName) == false)
                                {
                                    bConditionIsOk = false;
                                }
                            }

                            this.Cursor = System.Windows.Forms.Cursors.Default;

                            if (bConditionIsOk == true)
                            {
                                MessageBox.Show("โปรแกรมได้ทำการกำหนดค่าเริ่มต้นใน SQL\nใน Datasource \"" + strDataSource + "\" เรียบร้อยแล้วดังนี้\n\n- Create SQL Login\n- Create Database Name \"" + strDataBaseName + "\"\n- Initial Database Value\n", "Setup SQL message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // The denial depends on myClass.m_bCanUseProgram. This branch sets it
                            // false on a registry mark or a hardware read failure and true on a
                            // match; other failures keep its earlier value.
                            if (myClass.m_bCanUseProgram == false)
                            {
                                MessageBox.Show(strSetupSQLDetail, "Access Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                this.Close();
                            }
                        }
                    }
                    else
                    {
                        // With no connections nothing is attempted. bConditionIsOk stays true
                        // here, so the final block shows nothing more.
                        MessageBox.Show("ไม่สามารถทำการ ตั้งค่าเริ่มต้นการใช้งาน SQL ได้\nเนื่องจากไม่มีรายการ Connection !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (tbPassword.Text != "")
                {
                    // Normal log-in for any user name with a non-empty password that matched none
                    // of the codes above.
                    if (bConditionIsOk == true)
                    {
                        // An empty grid means there is no connection to use, so the user is asked
                        // to add one first.
                        if (dtGConnection.RowCount == 0)
                        {
                            bConditionIsOk = false;
                            strConditionDetail = "กรุณาเลือก Connection ก่อน LogIn\nถ้าหากยังไม่มี Connection ให้เพิ่ม Connection ก่อนแล้วค่อย LogIn !";
                            tbUserName.Focus();
                        }
                    }

                    if (bConditionIsOk == true)
                    {
                        // The connection uses the string built at 1034. It is opened once and
                        // reused for the version, branch, officer and branch-permission queries,
                        // then closed at 1700.
                        System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
                        System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
                        System.Data.SqlClient.SqlDataReader myReader;
                        Decimal cPassword;
                        cPassword = 0;
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        try
                        {
                            myConnection.Open();
                        }
                        catch (Exception myException)
                        {
                            bConditionIsOk = false;
                            // The advice depends on the original online address. A "(local)"
                            // server points the user at the local SQL Server service; any other
                            // address points at the network.
                            if (strDataSourceOriginal.Contains("(local)") == true)
                            {
                                strConditionDetail = "ไม่สามารถติดต่อไปยังฐานข้อมูล SQL Server ได้ !\nฐานข้อมูลอาจหยุดการทำงาน หรือ เสียหาย\nเบื้องต้นให้ตรวจสอบการทำงานของฐานข้อมูลโดยเข้าไปที่\nโปรแกรม SQL Server Configuration Manager\nเพื่อเช็ค SQL Server ว่าตอนนี้ State เป็น Running หรือไม่\nถ้าหากเป็น Stopped ให้คลิ๊กขวาแล้วเลือก Start เพื่อให้ฐานข้อมูลทำงาน\nหรือติดต่อ Support FenvoNix !\n\n" + myException.Message;
                            }
                            else
                            {
                                strConditionDetail = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever ได้ !\nโปรดตรวจสอบระบบ internet ก่อน login อีกครั้ง\n\n" + myException.Message;
                            }

                        }
                        if (bConditionIsOk == true)
                        {
                            // Reads the schema version from the first MainStatus row. GetDecimal
                            // requires a decimal column, and no row leaves it 0, which skips the
                            // branch check.
                            myCommand.CommandText = "SELECT MainStatus.Version FROM MainStatus ";
                            myReader = myCommand.ExecuteReader();
                            cWPOSSqlVersion = 0;
                            if (myReader.HasRows == true)
                            {
                                if (myReader.Read() == true)
                                {
                                    cWPOSSqlVersion = myReader.GetDecimal(0);
                                }
                            }
                            myReader.Close();
                        }

                        if (bConditionIsOk == true)
                        {
                            // From version 1.07 on, each branch limits how many client numbers may
                            // log in, using Branch.NumClient.
                            if (cWPOSSqlVersion >= 1.07M)
                            {
                                // The branch number is a long formatted into the SQL text. The
                                // officer number in the later OfficerBranch query is built the
                                // same way.
                                myCommand.CommandText = "SELECT Branch.NumClient FROM Branch WHERE Branch.BranchNumber = " + myClass.BranchNumber.ToString();
                                myReader = myCommand.ExecuteReader();
                                lCanLoginAtMultipleClient = 0;
                                // A missing branch row sets a "branch not allowed" message. The
                                // client check below then also fails for any client number above
                                // 0, and its message replaces the first one.
                                if (myReader.HasRows == true)
                                {
                                    if (myReader.Read() == true)
                                    {
                                        lCanLoginAtMultipleClient = myReader.GetInt32(0);
                                    }
                                }
                                else
                                {
                                    bConditionIsOk = false;
                                    strConditionDetail = "สาขา " + myClass.BranchNumber.ToString() + "\nไม่อนุญาติให้ใช้งาน!";
                                }
                                myReader.Close();

                                // The client number must not exceed NumClient. For example,
                                // NumClient 3 allows clients 1 to 3 and rejects client 4.
                                if (myClass.m_lClientNumber > lCanLoginAtMultipleClient)
                                {
                                    bConditionIsOk = false;
                                    strConditionDetail = "สาขา " + myClass.BranchNumber.ToString() + "\nเครื่องที่ " + myClass.m_lClientNumber.ToString() + "\nไม่อนุญาติให้ใช้งาน!";
                                }

                            }

                        }

                        if (bConditionIsOk == true)
                        {
                            // Finds an active officer (Status IS NULL) by user name and reads the
                            // number, the stored password value and the name. No row gives the
                            // same message as a wrong password.
                            myCommand.CommandText = "SELECT OfficerNumber,PW,Name FROM Officer WHERE UN = @UN AND Status IS NULL";
                            myCommand.Parameters.AddWithValue("@UN", tbUserName.Text);
                            myReader = myCommand.ExecuteReader();
                            if (myReader.Read() == true)
                            {
                                // The columns must be int, decimal and string, because the typed
                                // getters throw on other types.
                                lLoginONumber = myReader.GetInt32(0);
                                cPassword = myReader.GetDecimal(1);
                                strOfficerName = (myReader.GetString(2)).TrimEnd();
                            }
                            else
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่พบ UserName กับ Password นี้ในระบบ กรุณาลองใหม่อีกครั้ง!";
                            }
                            myReader.Close();

                        }

                        if (bConditionIsOk == true)
                        {
                            // Officer number 1 may log in to any branch. Others need an
                            // OfficerBranch row for this branch once the database version is 5.223
                            // or later.
                            if (lLoginONumber > 1)
                            {
                                if (myClass.GetDatabaseVersion() >= 5.223M)
                                {
                                    myCommand.CommandText = "SELECT OfficerBranch.BranchNumber FROM OfficerBranch " +
                                                            " WHERE OfficerBranch.OfficerNumber = " + lLoginONumber.ToString() + " AND OfficerBranch.BranchNumber = " + myClass.BranchNumber.ToString();
                                    myReader = myCommand.ExecuteReader();
                                    if (myReader.HasRows == false)
                                    {
                                        bConditionIsOk = false;
                                        strConditionDetail = "ขออภัย คุณ " + strOfficerName + "\nไม่มีสิทธิ์ Login เข้าใช้งานในสาขาที่ " + myClass.BranchNumber.ToString() + "  !!!";
                                    }
                                    myReader.Close();
                                }
                            }

                        }

                        // The connection is closed before the password comparison, which needs
                        // only values already read.
                        myConnection.Close();
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        if (bConditionIsOk == true)
                        {
                            // Cleared on every attempt, so only a log-in that uses the secret
                            // password leaves it true.
                            myClass.m_bSecretPasswordActive = false;
                            // The stored PW is compared with myClass.CalPassword, which derives a
                            // decimal from the officer number, user name and typed password. Equal
                            // values mean the password is right.
                            if (cPassword == myClass.CalPassword(lLoginONumber, tbUserName.Text, tbPassword.Text))
                            {
                                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                            }
                            else if(tbUserName.Text == "Admin")
                            {
                                // For Admin, a second chance compares the same derived value with
                                // myClass.SecretPassword and flags that this route was used.
                                if (myClass.SecretPassword == myClass.CalPassword(lLoginONumber, tbUserName.Text, tbPassword.Text))
                                {
                                    myClass.m_bSecretPasswordActive = true;
                                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                                }
                                else
                                {
                                    bConditionIsOk = false;
                                    strConditionDetail = "ไม่พบ UserName กับ Password นี้ในระบบ กรุณาลองใหม่อีกครั้ง!";
                                }
                            }
                            else
                            {
                                bConditionIsOk = false;
                                strConditionDetail = "ไม่พบ UserName กับ Password นี้ในระบบ กรุณาลองใหม่อีกครั้ง!";
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            long lNumRef = 0;
                            decimal dValue = 0;
                            string strText = "";

                            // Reads a DataConfig entry whose reference number decides whether
                            // drive serial numbers are saved: 0 turns saving off, and any other
                            // value turns it on.
                            myClass.GetDataConfigValue(myClass.m_lDCSaveHDDSN, out lNumRef, out dValue, out strText);
                            if (lNumRef == 0)
                            {
                                // ไม่ save
                                myClass.m_bSaveHDDSN = false;
                            }
                            else
                            {
                                // ให้ save
                                myClass.m_bSaveHDDSN = true;
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            // For a local, online server, the auto-backup executable gets a
                            // run-as-administrator compatibility flag in the current user's
                            // registry if it lacks one, then starts unless already running.
                            if (strDataSource.Contains("(local)") == true && myClass.m_bOffLineMode == false)
                            {
                                try
                                {
                                    // The registry value name is the full path of the executable
                                    // under myClass.ZenviTraPath. Any exception in this block is
                                    // ignored so log-in still succeeds.
                                    if (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers").GetValue(myClass.ZenviTraPath + "FenvoNixAutoBackup.exe") == null)
                                    {
                                        Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\AppCompatFlags\\Layers").SetValue(myClass.ZenviTraPath + "FenvoNixAutoBackup.exe", "RUNASADMIN", Microsoft.Win32.RegistryValueKind.String);
                                    }
                                }
                                catch
                                {
                                }

                                try
                                {
                                    // Processes are matched by name without the extension. An
                                    // empty array means no copy is running, so one is started from
                                    // the program folder.
                                    System.Diagnostics.Process[] myProcceses = null;
                                    myProcceses = System.Diagnostics.Process.GetProcessesByName("FenvoNixAutoBackup");
                                    if (myProcceses.Length == 0)
                                    {
                                        System.Diagnostics.Process.Start(myClass.ZenviTraPath + "FenvoNixAutoBackup.exe");
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        if (bConditionIsOk == true)
                        {
                            // When the selected row has both offline fields filled, the data
                            // transmission program is started if it is not already running. Errors
                            // are ignored.
                            if (strDataSourceOffLineOriginal != "" && strDataBaseNameOffLine != "")
                            {
                                try
                                {
                                    System.Diagnostics.Process[] myProcceses = null;
                                    myProcceses = System.Diagnostics.Process.GetProcessesByName("DataTransmission");
                                    if (myProcceses.Length == 0)
                                    {
                                        System.Diagnostics.Process.Start(myClass.ZenviTraPath + "DataTransmission.exe");
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        // Success closes the form with the OK result set above. Failure keeps the
                        // form open with the password selected for another try.
                        if (bConditionIsOk == true)
                        {
                            this.Close();
                        }
                        else
                        {
                            this.tbPassword.SelectAll();
                            this.tbPassword.Focus();
                        }
                    }
                }
                else
                {
                    bConditionIsOk = false;
                    strConditionDetail = "กรุณาใส่ Password !";
                    tbPassword.Focus();
                }
            }

            // The single error display for the whole method. Branches that already showed their
            // own box leave the detail empty, so nothing is shown twice.
            if (bConditionIsOk == false)
            {
                if (strConditionDetail != "")
                {
                    MessageBox.Show(strConditionDetail, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Same entry point as pressing Enter in the password box.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            CheckUserNamePassword();  
        }

        /// <summary>
        /// Full add with every address field in Admin mode; the branch-based add in edit mode.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            if (m_bUserEditMode == false)
            {
                AddConnection();
            }
            else
            {
                AddConnectionByUser();
            }
        }

        /// <summary>
        /// Opens the add dialog in mode 0. On OK, a row is appended with Item set to the current
        /// row count plus one, and the file is saved.
        /// </summary>
        private void AddConnection()
        {
            fConnectionAddEdit fAddConnection = new fConnectionAddEdit();
            fAddConnection.Text = "Add New Connection (เพิ่ม Connection)";
            fAddConnection.iMode = 0;
            fAddConnection.myClass = myClass;
            if (fAddConnection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Data.DataRow newRow = null;
                newRow = ConnectionDataSet.Tables["Connection"].NewRow();
                // Item numbers run 1 to n in grid order. btDelete_Click renumbers them after a
                // removal to keep that true.
                newRow["Item"] = dtGConnection.RowCount + 1;
                newRow["DataSource"] = fAddConnection.tbDataSource.Text;
                newRow["DatabaseName"] = fAddConnection.tbDatabaseName.Text;
                newRow["DataSourceOffLine"] = fAddConnection.tbDataSourceOffLine.Text;
                newRow["DatabaseNameOffLine"] = fAddConnection.tbDatabaseNameOffLine.Text;
                // The branch and client text is assigned to Int32 columns, and DataRow converts it
                // on assignment. Text that is not a number would throw here.
                newRow["BranchNumber"] = fAddConnection.tbBranchNumber.Text;
                newRow["ClientNumber"] = fAddConnection.tbClientNumber.Text;
                newRow["Comment"] = fAddConnection.tbComment.Text;
                ConnectionDataSet.Tables["Connection"].Rows.Add(newRow);

                dtGConnection.AutoSizeColumns();
                lbNumberItems.Text = dtGConnection.RowCount.ToString() + " รายการ";

                // Saving straight away keeps connection.dat in step with the grid after each
                // change.
                SaveConnectionToFile();
            }
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            if (m_bUserEditMode == false)
            {
                EditConnection();
            }
            else
            {
                EditConnectionByUser();
            }
        }

        /// <summary>
        /// Pre-fills the dialog from the selected row, opens it in mode 1, then writes the results
        /// back to the same DataTable row through RowIndex. Item is left unchanged.
        /// </summary>
        private void EditConnection()
        {
            if (dtGConnection.Row >= 0)
            {
                fConnectionAddEdit fEditConnection = new fConnectionAddEdit();
                fEditConnection.Text = "Edit Connection (แก้ไขรายการ Connection)";
                fEditConnection.tbDataSource.Text = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSource"].Value).TrimEnd();
                fEditConnection.tbDatabaseName.Text = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseName"].Value).TrimEnd();
                fEditConnection.tbDataSourceOffLine.Text = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSourceOffLine"].Value).TrimEnd();
                fEditConnection.tbDatabaseNameOffLine.Text = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseNameOffLine"].Value).TrimEnd();
                fEditConnection.tbBranchNumber.Text = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["BranchNumber"].Value).ToString();
                fEditConnection.tbClientNumber.Text = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["ClientNumber"].Value).ToString();
                fEditConnection.tbComment.Text = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["Comment"].Value).TrimEnd();
                fEditConnection.iMode = 1;
                fEditConnection.myClass = myClass;
                if (fEditConnection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Data.DataRow EditRow = null;
                    // RowIndex maps the grid row to the DataTable row, so the edit reaches the
                    // right record even if grid order differs.
                    EditRow = ConnectionDataSet.Tables["Connection"].Rows[dtGConnection.GetRow(dtGConnection.Row).RowIndex];
                    EditRow["DataSource"] = fEditConnection.tbDataSource.Text;
                    EditRow["DatabaseName"] = fEditConnection.tbDatabaseName.Text;
                    EditRow["DataSourceOffLine"] = fEditConnection.tbDataSourceOffLine.Text;
                    EditRow["DatabaseNameOffLine"] = fEditConnection.tbDatabaseNameOffLine.Text;
                    EditRow["BranchNumber"] = fEditConnection.tbBranchNumber.Text;
                    EditRow["ClientNumber"] = fEditConnection.tbClientNumber.Text;
                    EditRow["Comment"] = fEditConnection.tbComment.Text;

                    dtGConnection.AutoSizeColumns();
                    SaveConnectionToFile();
                }
            }
        }

        /// <summary>
        /// Deletes the selected connection after confirmation, with No as the default button. At
        /// least one connection must remain, so a single-row grid only shows a warning.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            if (dtGConnection.RowCount > 1)
            {
                if (MessageBox.Show("คุณต้องการลบรายการ Connection ที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // AcceptChanges removes the deleted row from the table at once, so the grid
                    // count and the renumbering loop see only the remaining rows.
                    ConnectionDataSet.Tables["Connection"].Rows[dtGConnection.GetRow(dtGConnection.Row).RowIndex].Delete();
                    ConnectionDataSet.Tables["Connection"].AcceptChanges();

                    // Renumbers Item from 1 in grid order. For example, after deleting the second
                    // of three rows, the remaining rows become 1 and 2.
                    for (int i = 0; i < dtGConnection.RowCount; i++)
                    {
                        ConnectionDataSet.Tables["Connection"].Rows[dtGConnection.GetRow(i).RowIndex]["Item"] = i + 1;
                    }

                    lbNumberItems.Text = dtGConnection.RowCount.ToString() + " รายการ";
                    SaveConnectionToFile();
                }
            }
            else
            {
                MessageBox.Show("ไม่สามารถลบรายการได้ เนื่องจากจะต้องเหลือ Connection ไว้อย่างน้อย 1 รายการ !", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rewrites connection.dat in the current directory from the grid's rows. A failure is
        /// reported in a message box and leaves whatever was written.
        /// </summary>
        public void SaveConnectionToFile()
        {
            System.IO.FileStream fs = null;
            try
            {
                // FileMode.Create truncates an existing file, so the file always holds exactly the
                // rows written below.
                fs = new System.IO.FileStream("connection.dat", System.IO.FileMode.Create);
                System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs);

                long lItem = 0;
                string strDataSource = "";
                string strDataBaseName = "";
                string strDataSourceOffLine = "";
                string strDataBaseNameOffLine = "";
                long lClientNumber = 0;
                string strComment = "";
                long lBranchNumber = 0;
                long lNumberOfRows = 0;
                long lRow = 0;
                byte bMarkNewVersion = 0;
                long lMarkNewVersion = 1;

                // Header: a zero byte, then Int32 version 1. The loader reads a leading zero byte
                // as the marker of this layout.
                bw.Write(bMarkNewVersion);
                bw.Write((int)lMarkNewVersion);

                // Next come the row count and the selected grid row index. The loader restores
                // that selection after reading.
                lNumberOfRows = dtGConnection.RowCount;
                bw.Write((int)lNumberOfRows);
                lRow = dtGConnection.Row;
                bw.Write((int)lRow);

                // Each row is written as an Int32 Item, four length-prefixed strings (online
                // source and database, offline source and database), Int32 branch, Int32 client,
                // then the comment string.
                for (int i = 0; i < dtGConnection.RowCount; i++)
                {
                    lItem = Convert.ToInt32(dtGConnection.GetRow(i).Cells["Item"].Value);
                    strDataSource = Convert.ToString(dtGConnection.GetRow(i).Cells["DataSource"].Value).TrimEnd();
                    strDataBaseName = Convert.ToString(dtGConnection.GetRow(i).Cells["DataBaseName"].Value).TrimEnd();
                    strDataSourceOffLine = Convert.ToString(dtGConnection.GetRow(i).Cells["DataSourceOffLine"].Value).TrimEnd();
                    strDataBaseNameOffLine = Convert.ToString(dtGConnection.GetRow(i).Cells["DataBaseNameOffLine"].Value).TrimEnd();
                    lBranchNumber = Convert.ToInt32(dtGConnection.GetRow(i).Cells["BranchNumber"].Value);
                    lClientNumber = Convert.ToInt32(dtGConnection.GetRow(i).Cells["ClientNumber"].Value);
                    strComment = Convert.ToString(dtGConnection.GetRow(i).Cells["Comment"].Value).TrimEnd();

                    bw.Write((int)lItem);
                    // BinaryWriter.Write(string) adds a length prefix and writes UTF-8, which
                    // BinaryReader.ReadString in the loader expects.
                    bw.Write(strDataSource);
                    bw.Write(strDataBaseName);
                    bw.Write(strDataSourceOffLine);
                    bw.Write(strDataBaseNameOffLine);
                    bw.Write((int)lBranchNumber);
                    bw.Write((int)lClientNumber);
                    bw.Write(strComment);
                }

                bw.Close();
                fs.Close();
            }
            catch (Exception myException)
            {
                if (fs != null)
                {
                    fs.Close();
                }
                MessageBox.Show(myException.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads connection.dat in either of two layouts and adds the rows to the table. Any error,
        /// including a missing file, shows a message and leaves the grid with the rows added so
        /// far.
        /// </summary>
        private void LoadConnectionFromFile()
        {
            try
            {
                // The relative path resolves against the current directory, which is why the
                // log-file viewer resets it afterwards.
                System.IO.FileStream fs = new System.IO.FileStream("connection.dat", System.IO.FileMode.Open);
                System.IO.BinaryReader br = new System.IO.BinaryReader(fs);

                long lItem = 0;
                string strDataSource = "";
                string strDataBaseName = "";
                string strDataSourceOffLine = "";
                string strDataBaseNameOffLine = "";
                long lClientNumber = 1;
                string strComment = "";
                int lRow = 0;
                int lNumberOfRows = 0;
                System.Data.DataRow myRow = null;
                long lBranchNumber = 0;
                long lNumber = 0;
                byte bMarkNewVersion = 0;
                long lMarkNewVersion = 0;

                // A non-zero first byte means the older layout, which starts with an Int32 row
                // count. A zero byte is followed by the version number of the newer layout.
                bMarkNewVersion = br.ReadByte();
                if (bMarkNewVersion != 0)
                {
                    lMarkNewVersion = 0;
                }
                else
                {
                    lMarkNewVersion = br.ReadInt32();
                }

                if (lMarkNewVersion == 0)
                {
                    // The older layout is read from the start, so the first byte becomes part of
                    // the row count again.
                    br.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);

                    lNumberOfRows = br.ReadInt32();
                    lRow = br.ReadInt32();

                    for (int i = 0; i < lNumberOfRows; i++)
                    {
                        lItem = br.ReadInt32();
                        strDataSource = br.ReadString();
                        strDataBaseName = br.ReadString();
                        lNumber = br.ReadInt32();
                        // In the older layout the stored branch value is divided by the row count
                        // plus the selected index, using integer division. For example, 15 with 2
                        // rows and index 1 gives 5.
                        lNumber = lNumber / (lNumberOfRows + lRow);
                        lBranchNumber = lNumber;
                        strComment = br.ReadString();
                        myRow = ConnectionDataSet.Tables["Connection"].NewRow();
                        myRow["Item"] = lItem;
                        myRow["DataSource"] = strDataSource;
                        myRow["DatabaseName"] = strDataBaseName;
                        // The older layout has no offline fields or client number, so these rows
                        // get empty offline values and client 1.
                        myRow["DataSourceOffLine"] = "";
                        myRow["DatabaseNameOffLine"] = "";
                        myRow["BranchNumber"] = lBranchNumber;
                        myRow["ClientNumber"] = 1;
                        myRow["Comment"] = strComment;
                        ConnectionDataSet.Tables["Connection"].Rows.Add(myRow);
                    }
                }
                else if (lMarkNewVersion == 1)
                {
                    // Version 1 reads the fields in exactly the order SaveConnectionToFile writes
                    // them.
                    lNumberOfRows = br.ReadInt32();
                    lRow = br.ReadInt32();

                    for (int i = 0; i < lNumberOfRows; i++)
                    {
                        lItem = br.ReadInt32();
                        strDataSource = br.ReadString();
                        strDataBaseName = br.ReadString();
                        strDataSourceOffLine = br.ReadString();
                        strDataBaseNameOffLine = br.ReadString();
                        lBranchNumber = br.ReadInt32();
                        lClientNumber = br.ReadInt32();
                        strComment = br.ReadString();
                        myRow = ConnectionDataSet.Tables["Connection"].NewRow();
                        myRow["Item"] = lItem;
                        myRow["DataSource"] = strDataSource;
                        myRow["DatabaseName"] = strDataBaseName;
                        myRow["DataSourceOffLine"] = strDataSourceOffLine;
                        myRow["DatabaseNameOffLine"] = strDataBaseNameOffLine;
                        myRow["BranchNumber"] = lBranchNumber;
                        myRow["ClientNumber"] = lClientNumber;
                        myRow["Comment"] = strComment;
                        ConnectionDataSet.Tables["Connection"].Rows.Add(myRow);
                    }
                }
                br.Close();
                fs.Close();

                dtGConnection.AutoSizeColumns();
                lbNumberItems.Text = dtGConnection.RowCount.ToString() + " รายการ";
                // The saved selection is restored only when rows exist. Selecting a row in an
                // empty grid has no meaning.
                if (dtGConnection.RowCount > 0)
                {
                    dtGConnection.Row = lRow;
                }
            }
            catch (Exception myException)
            {
                // Errors here include a missing or truncated file. The dialog still opens, with an
                // empty or partial list.
                MessageBox.Show(myException.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Creates the program's SQL login on the selected row's online server after confirmation.
        /// myClass is pointed at that source and database first, because CreateZenviTraUser works
        /// against them.
        /// </summary>
        private void btCreateLogin_Click(object sender, System.EventArgs e)
        {
            string strSource = "";
            string strDatabase = "";
            int iCreate = 0;
            if (dtGConnection.RowCount > 0)
            {
                strSource = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSource"].Value).TrimEnd();
                strDatabase = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseName"].Value).TrimEnd();
                if (MessageBox.Show("คุณต้องสร้าง Login สำหรับโปรแกรม FenvoNix\nใน Datasource = " + strSource + "\nใช่หรือไม่ ?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    // Bracketed names are resolved to an address the same way as during log-in.
                    // Unlike log-in, no emergency DDNS rewrite happens here.
                    if (strSource != "")
                    {
                        if (strSource[0] == '[')
                        {
                            strSource = myClass.GetDataSourceIPAddress(strSource);
                        }
                    }

                    myClass.m_strDataSource = strSource;
                    myClass.m_strDatabaseName = strDatabase;
                    iCreate = myClass.CreateZenviTraUser("ZenviTra", "<SQL_LOGIN_PASSWORD>");
                    // A result of 1 means the login was created and 2 means it already existed.
                    // Any other result shows no message from this handler.
                    if (iCreate == 1)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        MessageBox.Show("โปรแกรมได้ทำการสร้าง Login สำหรับโปรแกรม FenvoNix\nใน Datasource = " + strSource + "\nเรียบร้อยแล้ว", "Create done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (iCreate == 2)
                    {
                        MessageBox.Show("Login สำหรับโปรแกรม FenvoNix\nได้เคยถูกสร้างไว้ใน Datasource = " + strSource + " อยู่แล้ว\nไม่จำเป็นต้องสร้างซ้ำอีก", "Create done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }                    
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนทำการสร้าง Login ใน Datasource ที่ได้เลือกไว้!", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Creates the database, its tables and its initial values on the selected online
        /// connection after confirmation. Each step runs only if the previous one returned true.
        /// </summary>
        private void btCreateDatabase_Click(object sender, System.EventArgs e)
        {
            string strSource = "";
            string strDatabase = "";
            if (dtGConnection.RowCount > 0)
            {
                strSource = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSource"].Value).TrimEnd();
                strDatabase = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseName"].Value).TrimEnd();
                if (MessageBox.Show("คุณต้องสร้าง Database\nDatabase Name = " + strDatabase + "\nDatasource = " + strSource + "\nใช่หรือไม่ ?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    if (strSource != "")
                    {
                        if (strSource[0] == '[')
                        {
                            strSource = myClass.GetDataSourceIPAddress(strSource);
                        }
                    }
                    myClass.m_strDataSource = strSource;
                    myClass.m_strDatabaseName = strDatabase;

                    // The success message appears only when all three steps succeed. The cursor is
                    // restored below in every case.
                    if (myClass.CreateDatabase(strDatabase) == true)
                    {
                        if (myClass.CreateTable(strDatabase) == true)
                        {
                            if (myClass.InitialDatabaseValue(strDatabase) == true)
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                MessageBox.Show("โปรแกรมได้ทำการสร้าง Database\nDatabase Name = " + strDatabase + "\nพร้อมกับได้ทำการสร้าง Table และ Initial Database Value\nใน Datasource = " + strSource + "\nเรียบร้อยแล้ว", "Create done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนทำการสร้าง Database ใน Datasource ที่ได้เลือกไว้!", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same as database creation, but against the row's offline source and database. It also
        /// creates the SQL login first and stamps a database expiry.
        /// </summary>
        private void btCreateDatabaseOffLine_Click(object sender, System.EventArgs e)
        {
            string strSource = "";
            string strDatabase = "";
            // The offline database gets an expiry 50 years after now, taken when the handler
            // starts.
            DateTime dtExpire = DateTime.Now.AddYears(50);
            if (dtGConnection.RowCount > 0)
            {
                strSource = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSourceOffLine"].Value).TrimEnd();
                strDatabase = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DatabaseNameOffLine"].Value).TrimEnd();
                if (MessageBox.Show("คุณต้องสร้าง Database (Off Line)\nDatabase Name = " + strDatabase + "\nDatasource = " + strSource + "\nใช่หรือไม่ ?\n", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    if (strSource != "")
                    {
                        if (strSource[0] == '[')
                        {
                            strSource = myClass.GetDataSourceIPAddress(strSource);
                        }
                    }
                    myClass.m_strDataSource = strSource;
                    myClass.m_strDatabaseName = strDatabase;
                    // The login is created before the database, and its result is ignored. An
                    // existing login does not stop the offline setup.
                    myClass.CreateZenviTraUser("ZenviTra", "<SQL_LOGIN_PASSWORD>");

                    if (myClass.CreateDatabase(strDatabase) == true)
                    {
                        if (myClass.CreateTable(strDatabase) == true)
                        {
                            if (myClass.InitialDatabaseValue(strDatabase) == true)
                            {
                                // The success message requires every step, including the expiry
                                // write, to succeed.
                                if (myClass.SetupDatabaseExpire(strDatabase, dtExpire) == true)
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    MessageBox.Show("โปรแกรมได้ทำการสร้าง Dababase (Off Line)\nDatabase Name = " + strDatabase + "\nพร้อมกับได้ทำการสร้าง Table และ Initial Database Value\nใน Datasource = " + strSource + "\nและกำหนดวันหมดอายุ Database เป็นวันที่ " + dtExpire.ToLongDateString() + "\nเรียบร้อยแล้ว", "Create done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการ Connection\nก่อนทำการสร้าง Database ใน Datasource ที่ได้เลือกไว้!", "Warnning message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Switches between the online (0) and offline (1) layouts. The colours and labels change
        /// so the offline state is obvious, and the emergency DDNS box is re-evaluated for the new
        /// mode.
        /// </summary>
        private void ChangeMode(long ModeIn)
        {
            if (ModeIn == 0)
            {
                m_lMode = 0;
                // Both branches set the same height, stretching the grid to 3 pixels above Cancel
                // whether or not the address columns are shown.
                if (dtGConnection.RootTable.Columns["DataSource"].Visible == true)
                {
                    dtGConnection.Height = btCancel.Top - dtGConnection.Top - 3;
                }
                else
                {
                    dtGConnection.Height = btCancel.Top - dtGConnection.Top - 3;
                }
                lbOffLineHead.Visible = false;
                lbOffLineDetail1.Visible = false;
                lbOffLineDetail2.Visible = false;
                lbOffLineDetail3.Visible = false;
                lbOffLineDetail4.Visible = false;
                lbOffLineDetail5.Visible = false;
                this.BackColor = System.Drawing.Color.SkyBlue;
                lbUserName.ForeColor = System.Drawing.SystemColors.WindowText;
                lbPassword.ForeColor = System.Drawing.SystemColors.WindowText;
                lbDetail.ForeColor = System.Drawing.SystemColors.WindowText;
                lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
                cbOffLineMode.ForeColor = System.Drawing.SystemColors.WindowText;
                lbOnlineFAQ.ForeColor = System.Drawing.SystemColors.WindowText;
            }
            else if (ModeIn == 1)
            {
                m_lMode = 1;
                // In offline mode the grid ends above the first explanatory label. With the label
                // at 302 and the grid at 102, the height is 197.
                dtGConnection.Height = lbOffLineDetail1.Top - dtGConnection.Top - 3;
                lbOffLineHead.Visible = true;
                lbOffLineDetail1.Visible = true;
                lbOffLineDetail2.Visible = true;
                lbOffLineDetail3.Visible = true;
                lbOffLineDetail4.Visible = true;
                lbOffLineDetail5.Visible = true;
                // The black background is the main visual cue for offline mode, so labels placed
                // on the form switch to white to stay readable.
                this.BackColor = System.Drawing.Color.Black;
                lbUserName.ForeColor = System.Drawing.Color.White;
                lbPassword.ForeColor = System.Drawing.Color.White;
                lbDetail.ForeColor = System.Drawing.Color.White;
                lbNumberItems.ForeColor = System.Drawing.Color.White;
                cbOffLineMode.ForeColor = System.Drawing.Color.White;
                lbOnlineFAQ.ForeColor = System.Drawing.Color.White;
            }

            // Runs after m_lMode changes so the DDNS box is hidden and unchecked in offline mode.
            CheckUseEmergencyDDNS();
        }

        /// <summary>
        /// The check box is the single place the mode changes. Load's offline default and the F5
        /// key both go through it.
        /// </summary>
        private void cbOffLineMode_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbOffLineMode.Checked == true)
            {
                ChangeMode(1);
            }
            else
            {
                ChangeMode(0);
            }
        }

        //*********************************************************
        // โหมดตั้งค่าการใช้งาน เพิ่มให้ user สามารถ ลบ Connection ของตัวเองได้
        // การ auto ใส่ column หรือ แก้ไข column สามารถทำได้เอง 
        // และให้ เปลี่ยน Connection Detail ได้ตามต้องการ
        //*********************************************************
        private void AddConnectionByUser()
        {
            // Opens the branch dialog in mode 2 and gives it this form through fPLogIn. No row is
            // added and nothing is saved in this method.
            fBranch fBranch = new fBranch();
            fBranch.iMode = 2;
            fBranch.WindowState = System.Windows.Forms.FormWindowState.Normal;
            fBranch.myClass = myClass;
            fBranch.lLoginONumber = lLoginONumber;
            fBranch.fPLogIn = this;
            fBranch.ShowDialog();
        }


        /// <summary>
        /// Users may change only the comment and the client number. Item and branch are shown
        /// read-only, and the row is saved back to the file on OK.
        /// </summary>
        private void EditConnectionByUser()
        {
            if (dtGConnection.Row >= 0)
            {
                fConnectionEditByUser fEditConnection = new fConnectionEditByUser();
                fEditConnection.myClass = myClass;
                fEditConnection.lbConnectionID.Text = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["Item"].Value).ToString();
                fEditConnection.lbBranchNumber.Text = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["BranchNumber"].Value).ToString();
                fEditConnection.tbClientNumber.Text = Convert.ToInt32(dtGConnection.GetRow(dtGConnection.Row).Cells["ClientNumber"].Value).ToString();
                fEditConnection.tbComment.Text = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["Comment"].Value).TrimEnd();
                if (fEditConnection.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    System.Data.DataRow EditRow = null;
                    EditRow = ConnectionDataSet.Tables["Connection"].Rows[dtGConnection.GetRow(dtGConnection.Row).RowIndex];
                    EditRow["Comment"] = fEditConnection.tbComment.Text;
                    // Convert.ToInt32 on the dialog's text would throw if it were not a number.
                    EditRow["ClientNumber"] = Convert.ToInt32(fEditConnection.tbClientNumber.Text);
                    dtGConnection.AutoSizeColumns();
                    SaveConnectionToFile();
                }
            }
        }

        private void pbOnlineFAQ_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Opens the FAQ address from the AddressForFAQ app setting through the shell. When the
            // setting is missing, a built-in default address is used.
            System.Diagnostics.Process.Start(System.Configuration.ConfigurationManager.AppSettings["AddressForFAQ"] ?? "http://www.fenvonix.example/help/FAQ.html");
        }

        /// <summary>
        /// Hover feedback: a highlighted icon and a hand cursor. The cursor is set on the whole
        /// form, and MouseLeave puts both back.
        /// </summary>
        private void pbOnlineFAQ_MouseEnter(object sender, System.EventArgs e)
        {
            pbOnlineFAQ.Image = ZenviTra.Properties.Resources.HelpSmall2;
            this.Cursor = System.Windows.Forms.Cursors.Hand;

        }

        private void pbOnlineFAQ_MouseLeave(object sender, System.EventArgs e)
        {
            pbOnlineFAQ.Image = ZenviTra.Properties.Resources.HelpSmall;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// A new row selection can change whether the selected address is local, so the DDNS box is
        /// re-evaluated.
        /// </summary>
        private void dtGConnection_SelectionChanged(object sender, EventArgs e)
        {
            CheckUseEmergencyDDNS();
        }

        /// <summary>
        /// Shows the emergency DDNS box only in online mode with a selected row whose data source
        /// does not contain "(local)".
        /// </summary>
        private void CheckUseEmergencyDDNS()
        {
            string strDataSource = "";
            if (m_lMode == 0)
            {
                if (dtGConnection.RowCount > 0)
                {
                    strDataSource = Convert.ToString(dtGConnection.GetRow(dtGConnection.Row).Cells["DataSource"].Value).TrimEnd();
                    if (strDataSource.Contains("(local)") == false)
                    {
                        cbUseEmergencyDDNS.Visible = true;
                    }
                    else
                    {
                        // Every hide also unchecks the box, so a hidden box can never send log-in
                        // down the emergency DDNS path.
                        cbUseEmergencyDDNS.Checked = false;
                        cbUseEmergencyDDNS.Visible = false;
                    }
                }
                else
                {
                    cbUseEmergencyDDNS.Checked = false;
                    cbUseEmergencyDDNS.Visible = false;
                }
            }
            else
            {
                cbUseEmergencyDDNS.Checked = false;
                cbUseEmergencyDDNS.Visible = false;
            }
        }


    }
}
