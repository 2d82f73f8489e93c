/*
 * Lists officers from the database in a grid and, depending on iMode, either manages them or lets
 * a caller pick one. Load reads the user's rights from myClass, builds empty grid layouts from
 * one-row queries, and in picker mode searches at once; btSearch_Click then refills OfficerDataSet
 * from the name and status filters. Selecting a single row loads that officer's photo, fitted into
 * the frame size saved at load, and lists their branches in the second grid. Edits, access levels,
 * logins and search limits open modal dialogs, cancels run UPDATEs directly, and myClass,
 * lLoginONumber and iMode must be set before the form is shown.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    public class fOfficer : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pbPicture;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btDelete;
        private System.Windows.Forms.Button btAdd;
        private System.Windows.Forms.Button btPrint;
        private System.Windows.Forms.Button btSearch;
        private System.Windows.Forms.TextBox tbName;
        public System.Windows.Forms.Label lbNumberItems;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.Button btAccessLevel;
        private System.Windows.Forms.Button bSetUserNamePassword;
        /// <summary>
        /// The main officer grid. Handlers read the current officer from its Row and the selection
        /// from SelectedItems, while FormattingRow and btDelete_Click reach OfficerDataSet rows
        /// through each grid row's RowIndex, so the grid must stay bound to the "Officer" table.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGOfficer;
        /// <summary>
        /// A hidden, disabled text box that only carries grid text on its way to the clipboard in
        /// ctCopy_Click.
        /// </summary>
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        public System.Windows.Forms.Label lbNumberItems2;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Lists the branches of the main grid's current officer. ShowOfficerBranch refills it on
        /// every selection change and after an edit.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtGOfficerBranch;
        private System.Windows.Forms.Button btSetLimitSearch;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 0 runs the form as the staff manager. Any other value turns it into a picker that
        /// returns the chosen officer through sOfficerNumber and sName.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Supplies the connection string, permission checks, number formats, cancel colours, the
        /// base picture path and key filtering. Load dereferences it first thing, so it must be
        /// assigned before the form is shown.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// The photo frame's left edge, width and height as laid out by the designer. ShowPicture
        /// sizes images inside them and ClearPicture puts the frame back to them.
        /// </summary>
        private int iFX, iFW, iFH;
        /// <summary>
        /// Frame width divided by frame height. ShowPicture compares it with each image's own ratio
        /// to decide whether to fit by width or by height.
        /// </summary>
        private double iFRatio;
        public int cOfficerNumber = 0;
        public int cBarcode = 1;
        public int cSex = 2;
        public int cName = 3;
        public int cPos = 4;
        public int cPeopleID = 5;
        public int cSalary = 6;
        public int cTel = 7;
        public int cMobile = 8;
        public int cAddress = 9;
        public int cPicName = 10;
        public int cStatus = 11;
        public string sOrderBy = "";
        public string sSortBy = "";
        public int iColumnSelect = 0;
        public bool bColumnSearch = false;
        public string sSearch = "";
        /// <summary>
        /// Set by OKClick to the chosen officer's number as text. It stays at its earlier value
        /// unless a pick is confirmed, so callers should read it only after DialogResult.OK.
        /// </summary>
        public string sOfficerNumber = "";
        /// <summary>
        /// Set by OKClick to the chosen officer's trimmed name. btDelete_Click declares a local
        /// with the same name, so cancelling officers never changes this field.
        /// </summary>
        public string sName = "";
        /// <summary>
        /// The logged-in officer's number. It is passed into every dialog and written as UONumber
        /// when officers are cancelled, and the value 1 is the only one that lets officer 1's own
        /// login be edited.
        /// </summary>
        public long lLoginONumber = 0;
        public string strStatus = "ไม่ใช้แล้ว";
        /// <summary>
        /// True only while ctSelectAllRows_Click adds rows, so dtGOfficer_SelectionChanged can tell
        /// bulk selection apart from a user's click.
        /// </summary>
        bool m_bOnSelectAllRowsOfficer = false;
        /// <summary>
        /// Rights flags. All of them are false until fOfficer_Load fills them from
        /// myClass.GetAccessLevelAllow, and each gates one button or action.
        /// </summary>
        bool m_bCanManageAccessLevel = false;
        bool m_bCanManageUserNamePassword = false;
        bool m_bSetOfficerLimitSearch = false;
        bool m_bCanAddOfficer = false;
        bool m_bCanEditCancelOfficer = false;
        bool m_bCanCopyGridDataToClipboard = false;

        /// <summary>
        /// The foreground used for zero salaries in dtGOfficer_FormattingRow. It is close to white
        /// so those cells fade into the row.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Backs dtGOfficer through its "Officer" table. Each search clears and refills it, and the
        /// row lookups by RowIndex depend on it holding exactly the rows the grid shows.
        /// </summary>
        public DataSet OfficerDataSet = new DataSet();
        /// <summary>
        /// Backs dtGOfficerBranch through its "OfficerBranch" table, which ShowOfficerBranch clears
        /// and refills for each current officer.
        /// </summary>
        public DataSet OfficerBranchDataSet = new DataSet();

        /// <summary>
        /// Only builds the controls. Nothing touches myClass or the database until Load, so callers
        /// can set the public fields between construction and ShowDialog.
        /// </summary>
        public fOfficer()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.pbPicture = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btDelete = new System.Windows.Forms.Button();
            this.btAdd = new System.Windows.Forms.Button();
            this.btPrint = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.btEdit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.btAccessLevel = new System.Windows.Forms.Button();
            this.bSetUserNamePassword = new System.Windows.Forms.Button();
            this.dtGOfficer = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.dtGOfficerBranch = new Janus.Windows.GridEX.GridEX();
            this.btSetLimitSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGOfficer)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGOfficerBranch)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 23);
            this.label4.TabIndex = 5;
            this.label4.Text = "Officer De&tail (รายการพนักงาน)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pbPicture
            // 
            this.pbPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pbPicture.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbPicture.Location = new System.Drawing.Point(8, 333);
            this.pbPicture.Name = "pbPicture";
            this.pbPicture.Size = new System.Drawing.Size(232, 171);
            this.pbPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbPicture.TabIndex = 45;
            this.pbPicture.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 23);
            this.label2.TabIndex = 0;
            this.label2.Text = "Officer &Name (ชื่อพนักงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(241, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(241, 434);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(109, 32);
            this.btOK.TabIndex = 18;
            this.btOK.Text = "&OK";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Visible = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btDelete
            // 
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.BackColor = System.Drawing.Color.PaleGreen;
            this.btDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btDelete.Image = global::ZenviTra.Properties.Resources.Deletesmall;
            this.btDelete.Location = new System.Drawing.Point(241, 299);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(126, 32);
            this.btDelete.TabIndex = 12;
            this.btDelete.Text = "Cance&l (ยกเลิก)";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = false;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btAdd
            // 
            this.btAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAdd.BackColor = System.Drawing.Color.PaleGreen;
            this.btAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAdd.Image = global::ZenviTra.Properties.Resources.addsmall;
            this.btAdd.Location = new System.Drawing.Point(8, 299);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(110, 32);
            this.btAdd.TabIndex = 10;
            this.btAdd.Text = "&Add (เพิ่ม)";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = false;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(570, 331);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(118, 32);
            this.btPrint.TabIndex = 17;
            this.btPrint.Text = "&Print (พิมพ์)";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(834, 299);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(132, 32);
            this.btSearch.TabIndex = 15;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(8, 32);
            this.tbName.MaxLength = 99;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(272, 22);
            this.tbName.TabIndex = 1;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(635, 72);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 4;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.PaleGreen;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Image = global::ZenviTra.Properties.Resources.Editsmall;
            this.btEdit.Location = new System.Drawing.Point(118, 299);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(123, 32);
            this.btEdit.TabIndex = 11;
            this.btEdit.Text = "&Edit (แก้ไข)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(286, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(242, 23);
            this.label5.TabIndex = 2;
            this.label5.Text = "Status";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(286, 32);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(272, 24);
            this.cbStatus.TabIndex = 3;
            // 
            // btAccessLevel
            // 
            this.btAccessLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btAccessLevel.BackColor = System.Drawing.Color.Plum;
            this.btAccessLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAccessLevel.Location = new System.Drawing.Point(367, 299);
            this.btAccessLevel.Name = "btAccessLevel";
            this.btAccessLevel.Size = new System.Drawing.Size(203, 32);
            this.btAccessLevel.TabIndex = 13;
            this.btAccessLevel.Text = "Access Le&vel (เมนูที่ใช้งานได้)";
            this.btAccessLevel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAccessLevel.UseVisualStyleBackColor = false;
            this.btAccessLevel.Click += new System.EventHandler(this.btAccessLevel_Click);
            // 
            // bSetUserNamePassword
            // 
            this.bSetUserNamePassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSetUserNamePassword.BackColor = System.Drawing.Color.Plum;
            this.bSetUserNamePassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.bSetUserNamePassword.Location = new System.Drawing.Point(570, 299);
            this.bSetUserNamePassword.Name = "bSetUserNamePassword";
            this.bSetUserNamePassword.Size = new System.Drawing.Size(245, 32);
            this.bSetUserNamePassword.TabIndex = 14;
            this.bSetUserNamePassword.Text = "Set &User Name Password (ตั้งรหัสผ่าน)";
            this.bSetUserNamePassword.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSetUserNamePassword.UseVisualStyleBackColor = false;
            this.bSetUserNamePassword.Click += new System.EventHandler(this.bSetUserNamePassword_Click);
            // 
            // dtGOfficer
            // 
            this.dtGOfficer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGOfficer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGOfficer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGOfficer.AutoEdit = true;
            this.dtGOfficer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficer.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSource;
            this.dtGOfficer.ContextMenuStrip = this.ctMenuStrip;
            this.dtGOfficer.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGOfficer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGOfficer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGOfficer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGOfficer.GroupByBoxVisible = false;
            this.dtGOfficer.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGOfficer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficer.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGOfficer.Location = new System.Drawing.Point(8, 98);
            this.dtGOfficer.Name = "dtGOfficer";
            this.dtGOfficer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGOfficer.Size = new System.Drawing.Size(715, 200);
            this.dtGOfficer.TabIndex = 6;
            this.dtGOfficer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGOfficer.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGOfficer_RowDoubleClick);
            this.dtGOfficer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGOfficer_FormattingRow);
            this.dtGOfficer.SelectionChanged += new System.EventHandler(this.dtGOfficer_SelectionChanged);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(928, 8);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 19;
            this.tbCopy.Visible = false;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(874, 79);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(89, 16);
            this.lbNumberItems2.TabIndex = 7;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(726, 72);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(154, 23);
            this.label8.TabIndex = 8;
            this.label8.Text = "Branch (สาขาที่ login ได้)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dtGOfficerBranch
            // 
            this.dtGOfficerBranch.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGOfficerBranch.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGOfficerBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGOfficerBranch.AutoEdit = true;
            this.dtGOfficerBranch.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficerBranch.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSource;
            this.dtGOfficerBranch.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtGOfficerBranch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGOfficerBranch.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGOfficerBranch.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGOfficerBranch.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficerBranch.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGOfficerBranch.GroupByBoxVisible = false;
            this.dtGOfficerBranch.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtGOfficerBranch.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGOfficerBranch.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGOfficerBranch.Location = new System.Drawing.Point(726, 98);
            this.dtGOfficerBranch.Name = "dtGOfficerBranch";
            this.dtGOfficerBranch.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGOfficerBranch.Size = new System.Drawing.Size(240, 200);
            this.dtGOfficerBranch.TabIndex = 9;
            this.dtGOfficerBranch.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // btSetLimitSearch
            // 
            this.btSetLimitSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSetLimitSearch.BackColor = System.Drawing.Color.Pink;
            this.btSetLimitSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSetLimitSearch.Location = new System.Drawing.Point(241, 331);
            this.btSetLimitSearch.Name = "btSetLimitSearch";
            this.btSetLimitSearch.Size = new System.Drawing.Size(329, 32);
            this.btSetLimitSearch.TabIndex = 16;
            this.btSetLimitSearch.Text = "Set Limit Searc&h (ตั้งค่าการจำกัดการค้นหา)";
            this.btSetLimitSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSetLimitSearch.UseVisualStyleBackColor = false;
            this.btSetLimitSearch.Click += new System.EventHandler(this.btSetLimitSearch_Click);
            // 
            // fOfficer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(978, 516);
            this.Controls.Add(this.btSetLimitSearch);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.dtGOfficerBranch);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGOfficer);
            this.Controls.Add(this.bSetUserNamePassword);
            this.Controls.Add(this.btAccessLevel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pbPicture);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.lbNumberItems);
            this.Name = "fOfficer";
            this.ShowInTaskbar = false;
            this.Text = "Officer (พนักงาน)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fOfficer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtGOfficer)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGOfficerBranch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private void fOfficer_Load(object sender, System.EventArgs e)
        {
            // This connection stays open through both layout queries and, in picker mode, past the
            // first search, which opens a connection of its own.
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyDataAdapter;
            // bResult chains the two layout steps: once one fails, the next is skipped, and the
            // single saved message is shown after the connection is closed.
            bool bResult = true;
            string sSQLMessage = "";
            this.Cursor = Cursors.WaitCursor;
            // Open sits outside the try blocks, so a connection failure leaves Load as an
            // exception instead of going through bResult and the message box.
            MyConnection.Open();
            // The photo frame's designer position and size are captured once here. ShowPicture and
            // ClearPicture treat them as the fixed frame every image is fitted into, so they must
            // be read before any picture changes pbPicture.
            iFX = pbPicture.Location.X;
            iFW = pbPicture.Width;
            iFH = pbPicture.Height;
            iFRatio = (double)iFW / (double)iFH;
            // Items are inserted at fixed positions, so the index-to-filter mapping in
            // btSearch_Click stays the same whatever the item text says.
            cbStatus.Items.Insert(0, "ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
            cbStatus.Items.Insert(1, "ดูเฉพาะที่ใช้อยู่");
            cbStatus.Items.Insert(2, "ดูเฉพาะที่ไม่ได้ใช้แล้ว");
            // Index 1, active only, is the default filter. btSearch_Click relies on this index
            // order: 0 shows all, 1 adds Status IS NULL, 2 adds Status = 1.
            cbStatus.SelectedIndex = 1;
            // Each right is looked up once under a fixed key string, and the result is cached in
            // the matching m_b field.
            m_bCanManageAccessLevel = myClass.GetAccessLevelAllow("ManageAccessLevel");
            m_bCanManageUserNamePassword = myClass.GetAccessLevelAllow("ManageUserNamePassword");
            m_bSetOfficerLimitSearch = myClass.GetAccessLevelAllow("SetOfficerLimitSearch");
            m_bCanAddOfficer = myClass.GetAccessLevelAllow("AddOfficer");
            m_bCanEditCancelOfficer = myClass.GetAccessLevelAllow("EditCancelOfficer");
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            // The permission flags are read once at load. Later handlers, such as Enter and
            // double-click editing, check these cached values instead of asking again.
            if (!m_bCanCopyGridDataToClipboard)
            {
                // Only copying depends on this right; Select All Rows in the same menu stays
                // enabled for everyone.
                ctCopy.Enabled = false;
            }
            // Each button is both disabled and hidden without its right, so neither a click nor
            // its & mnemonic can reach the handler.
            if (m_bCanManageAccessLevel)
            {
                btAccessLevel.Enabled = true;
                btAccessLevel.Visible = true;
            }
            else
            {
                btAccessLevel.Enabled = false;
                btAccessLevel.Visible = false;
            }
            if (m_bCanManageUserNamePassword)
            {
                bSetUserNamePassword.Enabled = true;
                bSetUserNamePassword.Visible = true;
            }
            else
            {
                bSetUserNamePassword.Enabled = false;
                bSetUserNamePassword.Visible = false;
            }

            if (m_bSetOfficerLimitSearch)
            {
                btSetLimitSearch.Enabled = true;
                btSetLimitSearch.Visible = true;
            }
            else
            {
                btSetLimitSearch.Enabled = false;
                btSetLimitSearch.Visible = false;
            }

            if (m_bCanAddOfficer)
            {
                btAdd.Enabled = true;
                btAdd.Visible = true;
            }
            else
            {
                btAdd.Enabled = false;
                btAdd.Visible = false;
            }

            // A single right covers both Edit and Cancel, so the two buttons are always shown or
            // hidden together.
            if (m_bCanEditCancelOfficer)
            {
                btEdit.Enabled = true;
                btEdit.Visible = true;
                btDelete.Enabled = true;
                btDelete.Visible = true;
            }
            else
            {
                btEdit.Enabled = false;
                btEdit.Visible = false;
                btDelete.Enabled = false;
                btDelete.Visible = false;
            }
            
            if (bResult)
            {
                // The TOP 1 fetch only gives the DataSet the same columns the full search returns.
                // Its row is cleared just below, so the grid starts empty but already has its
                // structure, captions and hidden columns, which the search later rebinds onto.
                MyCommand.CommandText = "SELECT TOP 1 Officer.OfficerNumber,RTRIM(Officer.OfficerCode) AS 'OfficerCode',RTRIM(Officer.Barcode) AS 'Barcode',Officer.Sex,RTRIM(Officer.Name) AS 'Name',RTRIM(Officer.Pos) AS 'Pos',RTRIM(Officer.PeopleID) AS 'PeoPleID',Officer.Salary,RTRIM(Officer.Tel) AS 'Tel',RTRIM(Officer.Mobile) AS 'Mobile',RTRIM(Officer.Address) AS 'Address',RTRIM(Officer.PicName) AS 'PicName',RTRIM(Officer.UN) AS 'UN',Officer.PW,Officer.Class,Officer.WebAppBrandID,RTRIM(Brand.Name) AS 'WebAppBrandName',Officer.Status,RTRIM(COff.Name) AS 'COName',Officer.CTime,RTRIM(UOff.Name) AS 'UOName',Officer.UTime FROM Officer LEFT OUTER JOIN Brand ON Officer.WebAppBrandID = Brand.ID LEFT OUTER JOIN Officer COff ON Officer.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Officer.UONumber = UOff.OfficerNumber ";
                try
                {
                    // A fresh adapter runs the one-row query on the already open connection and is
                    // disposed once Fill has returned.
                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    OfficerDataSet.Clear();
                    MyDataAdapter.Fill(OfficerDataSet, "Officer");
                    MyDataAdapter.Dispose();
                    // Clearing rows keeps the columns, so the "Officer" table and the grid
                    // structure survive with no officer shown until a search runs.
                    OfficerDataSet.Tables["Officer"].Rows.Clear();
                    // SetDataBinding followed by RetrieveStructure rebuilds the grid's columns
                    // from the table. That wipes earlier column settings, so the format, hide and
                    // caption helpers must run again after every rebind, in this order.
                    dtGOfficer.SetDataBinding(OfficerDataSet, "Officer");
                    dtGOfficer.RetrieveStructure();
                    // The helpers look columns up by name, so a column removed from the SELECT
                    // must also be removed from them, or the lookup throws and Load drops into the
                    // catch with bResult false.
                    ChangeGridFormatOfficer();
                    SetColumnColorOfficer();
                    HideGridColumnOfficer();
                    ChangeColumnCaptionOfficer();
                    dtGOfficer.AutoSizeColumns();
                    // The table has no rows at this point, so this always shows "0 รายการ".
                    lbNumberItems.Text = OfficerDataSet.Tables["Officer"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    bResult = false;
                    sSQLMessage = Ex.Message;
                }
            }
            if (bResult)
            {
                // This does the same for the branch grid: one row fetched for the schema, then
                // cleared so the grid opens empty with its columns in place.
                MyCommand.CommandText = "SELECT TOP 1 OfficerBranch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM OfficerBranch LEFT OUTER JOIN Branch ON OfficerBranch.BranchNumber = Branch.BranchNumber ";
                try
                {
                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    OfficerBranchDataSet.Clear();
                    MyDataAdapter.Fill(OfficerBranchDataSet, "OfficerBranch");
                    MyDataAdapter.Dispose();
                    OfficerBranchDataSet.Tables["OfficerBranch"].Rows.Clear();
                    // The branch grid gets the same rebind-and-restyle sequence as the officer
                    // grid, here with its own helpers.
                    dtGOfficerBranch.SetDataBinding(OfficerBranchDataSet, "OfficerBranch");
                    dtGOfficerBranch.RetrieveStructure();
                    ChangeGridFormatOfficerBranch();
                    ChangeColumnCaptionOfficerBranch();
                    HideGridColumnOfficerBranch();
                    dtGOfficerBranch.AutoSizeColumns();
                    lbNumberItems.Text = OfficerBranchDataSet.Tables["OfficerBranch"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    bResult = false;
                    sSQLMessage = Ex.Message;
                }
            }

            if (iMode != 0)
            {
                // WorkingArea leaves out the taskbar, so the picker's full height stops at the
                // taskbar edge.
                int iScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
                int iScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
                this.Text = "Select Officer ( เลือกพนักงานขาย )";
                // The picker takes the right 60% of the primary working area at full height. On a
                // 1920-wide area, x = 768 and width = 1920 - 768 = 1152.
                this.SetBounds((int)(iScreenWidth * 0.4), 1, iScreenWidth - (int)(iScreenWidth * 0.4), iScreenHeight);
                // OK is hidden in the designer and shown only here, so management mode never
                // offers a pick.
                btOK.Visible = true;
                // The picker runs a search straight away so rows are listed without pressing
                // Search. It uses the default status filter, active officers only, set above.
                btSearch_Click(sender, e);
            }

            // Closed only after the picker's first search, which uses its own connection, has
            // already finished.
            MyConnection.Close();
            this.Cursor = Cursors.Default;
            // Any layout error is reported only after the cursor is restored, and the form still
            // opens with whatever grid state was reached.
            if (!bResult)
            {
                MessageBox.Show(sSQLMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Only management mode is maximised. In picker mode this would undo the bounds set
            // above.
            if (iMode == 0) {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// The raw WParam is the virtual key code without modifier bits, so Shift+Enter or
        /// Ctrl+Escape are handled the same as the plain keys.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from anywhere. Enter is taken over only while the officer
            // grid has focus; otherwise it goes through normal key handling.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                // For a form shown with ShowDialog, closing this way hands the caller
                // DialogResult.Cancel and leaves sOfficerNumber and sName unchanged.
                this.Close();
                return true;
            }
            else if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                // On the grid, Enter edits in management mode (only with edit rights) or picks the
                // row in picker mode. Returning true stops the key from also moving the grid row.
                if (dtGOfficer.Focused)
                {
                    if (iMode == 0)
                    {
                        if (m_bCanEditCancelOfficer)
                        {
                            EditOfficer();
                        }
                    }
                    else
                    {
                        OKClick();
                        // If OKClick closed the form these focus calls have no visible effect. If
                        // it did not, because of a bad selection, focus returns to the name box
                        // for another try.
                        tbName.Focus();
                        tbName.SelectAll();
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// Formats columns by each DataColumn's CLR type, so numeric or date columns added to the
        /// SELECT pick up a format without any change here.
        /// </summary>
        private void ChangeGridFormatOfficer()
        {
            System.Type oType;

            foreach (DataColumn c in OfficerDataSet.Tables["Officer"].Columns)
            {
                // Types outside the three groups below, such as strings, keep the grid's default
                // format and alignment.
                oType = c.DataType;
                // Integer columns get thousands separators and right alignment. Decimals use
                // myClass's decimal-place format, and dates show the full date and time.
                if (oType == System.Type.GetType("System.Int16") || oType == System.Type.GetType("System.Int32") || oType == System.Type.GetType("System.Int64"))
                {
                    // N0 drops decimals and adds group separators from the current culture, so
                    // 1234567 shows as 1,234,567 where the separator is a comma.
                    dtGOfficer.RootTable.Columns[c.ColumnName].FormatString = "N0";
                    dtGOfficer.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oType == System.Type.GetType("System.Decimal"))
                {
                    dtGOfficer.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGOfficer.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                 }
                else if (oType == System.Type.GetType("System.DateTime"))
                {
                    // MMMM prints the month's full name in the current culture, and the time
                    // follows in brackets on a 24-hour clock.
                    dtGOfficer.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGOfficer.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorOfficer()
        {
        }

        private void HideGridColumnOfficer()
        {
            // Login name, password and the class and brand ID columns stay in the data for
            // EditOfficer and are only hidden from view.
            dtGOfficer.RootTable.Columns["UN"].Visible = false;
            dtGOfficer.RootTable.Columns["PW"].Visible = false;
            dtGOfficer.RootTable.Columns["Class"].Visible = false;
            dtGOfficer.RootTable.Columns["WebAppBrandID"].Visible = false;
        }

        /// <summary>
        /// Captions are reapplied by column name after each rebind. Barcode and Status have no
        /// caption set here, so they keep their field names as headers.
        /// </summary>
        private void ChangeColumnCaptionOfficer()
        {
            dtGOfficer.RootTable.Columns["OfficerNumber"].Caption = "ID";
            dtGOfficer.RootTable.Columns["OfficerCode"].Caption = "รหัสพนักงาน";
            dtGOfficer.RootTable.Columns["Sex"].Caption = "เพศ";
            dtGOfficer.RootTable.Columns["Name"].Caption = "ชื่อพนักงาน";
            dtGOfficer.RootTable.Columns["Pos"].Caption = "ตำแหน่ง";
            dtGOfficer.RootTable.Columns["PeopleID"].Caption = "เลขบัตรประชาชน";
            dtGOfficer.RootTable.Columns["Salary"].Caption = "เงินเดือน";
            dtGOfficer.RootTable.Columns["Tel"].Caption = "เบอร์โทรศัพท์";
            dtGOfficer.RootTable.Columns["Mobile"].Caption = "เบอร์มือถือ";
            dtGOfficer.RootTable.Columns["Address"].Caption = "ที่อยู่";
            dtGOfficer.RootTable.Columns["PicName"].Caption = "ชื่อรูป";
            dtGOfficer.RootTable.Columns["WebAppBrandName"].Caption = "ยี่ห้อที่จำกัดให้ดูใน WebApp";
            dtGOfficer.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGOfficer.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGOfficer.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGOfficer.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>
        /// btCancel is also the form's CancelButton and carries DialogResult.Cancel, so a modal
        /// caller sees Cancel.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The add dialog gets this form as fParent along with the login number and myClass. Its
        /// iMode is 0 here and 1 in EditOfficer, which is what separates adding from editing for
        /// that dialog.
        /// </summary>
        private void btAdd_Click(object sender, System.EventArgs e)
        {
            fOfficerAddEdit fOfficerAddEditDialog = new fOfficerAddEdit();
            fOfficerAddEditDialog.iMode = 0;
            fOfficerAddEditDialog.fParent = this;
            fOfficerAddEditDialog.lLoginONumber = lLoginONumber;
            fOfficerAddEditDialog.myClass = myClass;
            fOfficerAddEditDialog.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the officer list from scratch. The WHERE text and its parameter are assembled
        /// first, then OfficerDataSet is refilled and the grid is rebound with the same helper
        /// chain Load uses.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand MyCommand = MyConnection.CreateCommand();
            SqlDataAdapter MyDataAdapter;
            string strSearch = "";
            this.Cursor = Cursors.WaitCursor;
            strSearch = "";
            // Conditions are joined with AND in order. With no name and the "all" filter, the
            // query has no WHERE clause and returns every officer sorted by name.
            if (tbName.Text != "")
            {
                if (strSearch != "")
                {
                    strSearch += " AND ";
                }
                // The name is passed as a parameter and wrapped in % on the server side, so it
                // matches anywhere in the name.
                strSearch += "Officer.Name LIKE N'%' + @Name + N'%'";
                // Only the surrounding % signs come from the query, so a % or _ that gets past
                // myClass.CheckString still works as a LIKE wildcard inside the name.
                MyCommand.Parameters.AddWithValue("@Name", tbName.Text);
            }
            // Status NULL marks an officer in use, and Status = 1 marks one cancelled
            // (btDelete_Click writes 1). Index 0 adds no status condition.
            if (cbStatus.SelectedIndex == 1)
            {
                if (strSearch != "")
                {
                    strSearch += " AND ";
                }
                strSearch += "Officer.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                if (strSearch != "")
                {
                    strSearch += " AND ";
                }
                strSearch += "Officer.Status = 1";
            } 
            // The column list must match Load's one-row layout query, since both fill the same
            // table and the helpers expect the same column names.
            MyCommand.CommandText = "SELECT Officer.OfficerNumber,RTRIM(Officer.OfficerCode) AS 'OfficerCode',RTRIM(Officer.Barcode) AS 'Barcode',Officer.Sex,RTRIM(Officer.Name) AS 'Name',RTRIM(Officer.Pos) AS 'Pos',RTRIM(Officer.PeopleID) AS 'PeoPleID',Officer.Salary,RTRIM(Officer.Tel) AS 'Tel',RTRIM(Officer.Mobile) AS 'Mobile',RTRIM(Officer.Address) AS 'Address',RTRIM(Officer.PicName) AS 'PicName',RTRIM(Officer.UN) AS 'UN',Officer.PW,Officer.Class,Officer.WebAppBrandID,RTRIM(Brand.Name) AS 'WebAppBrandName',Officer.Status,RTRIM(COff.Name) AS 'COName',Officer.CTime,RTRIM(UOff.Name) AS 'UOName',Officer.UTime FROM Officer LEFT OUTER JOIN Brand ON Officer.WebAppBrandID = Brand.ID LEFT OUTER JOIN Officer COff ON Officer.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Officer.UONumber = UOff.OfficerNumber ";
            if (strSearch != "")
            {
                MyCommand.CommandText += " WHERE " + strSearch;
            }
            // Sorting is always by name, whichever filters are applied.
            MyCommand.CommandText += " ORDER BY Officer.Name";
            try
            {
                // Open is inside the try here, so a connection error is shown in a message box and
                // the old rows stay in the grid, because the Clear below is never reached.
                MyConnection.Open();
                MyDataAdapter = new SqlDataAdapter();
                MyDataAdapter.SelectCommand = MyCommand;
                // Without this Clear, Fill would append the new result after the previous search's
                // rows in the same table.
                OfficerDataSet.Clear();
                MyDataAdapter.Fill(OfficerDataSet, "Officer");
                MyDataAdapter.Dispose();
                dtGOfficer.SetDataBinding(OfficerDataSet, "Officer");
                dtGOfficer.RetrieveStructure();
                ChangeGridFormatOfficer();
                SetColumnColorOfficer();
                HideGridColumnOfficer();
                ChangeColumnCaptionOfficer();
                dtGOfficer.AutoSizeColumns();
                // The count is taken from the table, which after this Fill holds exactly the rows
                // the grid shows.
                lbNumberItems.Text = OfficerDataSet.Tables["Officer"].Rows.Count.ToString() + " รายการ";
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Close is harmless even when Open failed inside the try, because closing a connection
            // that was never opened does nothing.
            MyConnection.Close();
            // The photo is reset before the new result set is shown. It is redrawn only when rows
            // exist and exactly one is selected (ShowPicture checks this).
            ClearPicture();
            if (dtGOfficer.RowCount > 0) {
                ShowPicture();
            }
            this.Cursor = Cursors.Default;
        }

        private void btEdit_Click(object sender, System.EventArgs e)
        {
            EditOfficer();
        }

        /// <summary>
        /// Copies the current row into a new fOfficerAddEdit in mode 1 and opens it modally. The
        /// dialog's public controls are written directly, so their names must match that form.
        /// </summary>
        private void EditOfficer()
        {
            // Editing needs exactly one selected row. The dialog's fields are filled from the
            // grid's current row.
            if (dtGOfficer.SelectedItems.Count == 1)
            {
                long iOfficerNumber = 0;
                long iSex = 0;
                // The row is read from the grid's current Row, not from SelectedItems; the count
                // check above is what ties the two to one officer.
                iOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerNumber"].Value);
                fOfficerAddEdit fOfficerAddEditDialod = new fOfficerAddEdit();
                iSex = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Sex"].Value);
                fOfficerAddEditDialod.lLoginONumber = lLoginONumber;
                fOfficerAddEditDialod.myClass = myClass;
                fOfficerAddEditDialod.fParent = this;
                fOfficerAddEditDialod.iMode = 1;
                fOfficerAddEditDialod.lbOfficerNumber.Text = iOfficerNumber.ToString();
                // Convert.ToString turns a NULL cell into an empty string, so blank fields reach
                // the dialog as empty text instead of failing.
                fOfficerAddEditDialod.tbOfficerCode.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerCode"].Value).TrimEnd();
                fOfficerAddEditDialod.tbBarcode.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Barcode"].Value).TrimEnd();
                fOfficerAddEditDialod.tbName.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Name"].Value).TrimEnd();
                // Sex 0 maps to the first item of cbSex and any other value to the second.
                if (iSex == 0)
                {
                    fOfficerAddEditDialod.cbSex.SelectedIndex = 0;
                }
                else
                {
                    fOfficerAddEditDialod.cbSex.SelectedIndex = 1;
                }
                fOfficerAddEditDialod.tbAddress.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Address"].Value).TrimEnd();
                fOfficerAddEditDialod.lbPicName.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["PicName"].Value).TrimEnd(); ;
                fOfficerAddEditDialod.tbTel.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Tel"].Value).TrimEnd();
                fOfficerAddEditDialod.tbMobile.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Mobile"].Value).TrimEnd();
                fOfficerAddEditDialod.tbPeopleID.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["PeopleID"].Value).TrimEnd();
                fOfficerAddEditDialod.tbPos.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Pos"].Value).TrimEnd();
                // Salary is written with myClass.GetDecimalPlacesFormatString, not with the
                // WithComma variant the grid column uses in ChangeGridFormatOfficer.
                fOfficerAddEditDialod.tbSalary.Text = Convert.ToDecimal(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Salary"].Value).ToString(myClass.GetDecimalPlacesFormatString());
                // The brand ID is passed only when one is set. Otherwise the dialog's
                // lWebAppBrandID keeps its own default.
                if (dtGOfficer.GetRow(dtGOfficer.Row).Cells["WebAppBrandID"].Value != System.DBNull.Value)
                {
                    fOfficerAddEditDialod.lWebAppBrandID = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["WebAppBrandID"].Value);
                }
                // A non-NULL Status, meaning cancelled, is shown in the dialog as a checked
                // cbStatus.
                if (!OfficerDataSet.Tables["Officer"].Rows[dtGOfficer.GetRow(dtGOfficer.Row).RowIndex].IsNull("Status"))
                {
                    fOfficerAddEditDialod.cbStatus.Checked = true;
                }

                // Control returns here only after the dialog closes, which is why the refresh
                // calls below come after it.
                fOfficerAddEditDialod.ShowDialog();
                
                // After the modal dialog closes, the photo and branch list are reloaded because
                // the dialog may have changed them.
                ShowPicture();
                ShowOfficerBranch();
            }
            else
            {
                // Both zero and several selected rows end up here. Focus goes back to the grid
                // only when it has rows to choose from.
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (dtGOfficer.RowCount > 0) {
                    dtGOfficer.Focus();
                }
            }

        }

        private void btPrint_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("UNDER CONSTRUCTION!");
        }

        /// <summary>
        /// Cancelling only marks officers as out of use; no row is deleted, whatever the button's
        /// name suggests.
        /// </summary>
        private void btDelete_Click(object sender, System.EventArgs e)
        {
            bool dResult = false;
            if (dtGOfficer.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("คุณต้อง ยกเลิก รายการที่ได้เลือกไว้ ใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    int iRow;
                    bool bResult;
                    SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand MyCommand = MyConnection.CreateCommand();
                    long lOfficerNumber = 0;
                    // This local hides the field of the same name, so a picked officer stored in
                    // the field is left as it was.
                    string sName = "";
                    this.Cursor = Cursors.WaitCursor;
                    // One connection serves every UPDATE in the loop, and it is closed once after
                    // all selected rows are done.
                    MyConnection.Open(); 
                    // The selected rows are walked from last to first. Each one is turned into a
                    // status update on its own, and a failure only warns about that officer and
                    // moves on.
                    for (iRow = dtGOfficer.SelectedItems.Count - 1; iRow >= 0; iRow--)
                    {
                        // SelectedItems[iRow].Position is the grid row position, and GetRow on it
                        // gives the cells for that selected officer.
                        lOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.SelectedItems[iRow].Position).Cells["OfficerNumber"].Value);
                        sName = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.SelectedItems[iRow].Position).Cells["Name"].Value).TrimEnd();
                        // Officer number 1 is handled as the admin account throughout this form
                        // and is never cancelled here. The same guard appears for access level,
                        // login and search-limit edits.
                        if (lOfficerNumber > 1)
                        {
                            // A cancel sets Status = 1 and stamps the updating officer and the
                            // server time. The row stays in the table rather than being removed.
                            MyCommand.CommandText = "UPDATE Officer SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate()  WHERE OfficerNumber = " + lOfficerNumber.ToString();
                            bResult = true;
                            try
                            {
                                // Only an exception counts as failure; the affected-row count is
                                // stored but not checked.
                                int I = MyCommand.ExecuteNonQuery(); 
                            }
                            catch (Exception)
                            {
                                bResult = false;
                            }
                            if (!bResult)
                            {
                                MessageBox.Show("ไม่สามารถยกเลิกรายการพนักงานชื่อ " + sName + " เป็นพนักงานที่ไม่ใช้แล้ว!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else {
                                // The bound row is updated in memory so the grid redraws it in the
                                // cancel colours without a new search.
                                OfficerDataSet.Tables["Officer"].Rows[dtGOfficer.GetRow(dtGOfficer.SelectedItems[iRow].Position).RowIndex]["Status"] = 1;
                                OfficerDataSet.Tables["Officer"].Rows[dtGOfficer.GetRow(dtGOfficer.SelectedItems[iRow].Position).RowIndex]["UOName"] = lLoginONumber.ToString();
                                // DateTime.Now is the client clock, while the database stamp above
                                // comes from the server's GetDate, so the two can differ until the
                                // next search reloads the row.
                                OfficerDataSet.Tables["Officer"].Rows[dtGOfficer.GetRow(dtGOfficer.SelectedItems[iRow].Position).RowIndex]["UTime"] = DateTime.Now;
                                dResult = true;
                            }
                        }
                        else
                        {
                            // This message appears once for every selected row numbered 1 or
                            // below, and the loop carries on with the others.
                            MessageBox.Show("ไม่สามารถยกเลิกข้อมูลของ Admin ได้!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    MyConnection.Close();
                    this.Cursor = Cursors.Default;
                    // The success message and picture reset appear only if at least one officer
                    // was actually cancelled.
                    if (dResult)
                    {
                        ClearPicture();
                        // Column widths are recalculated because the changed cells may now hold
                        // longer text.
                        dtGOfficer.AutoSizeColumns();
                        MessageBox.Show("โปรแกรมได้ทำการ ยกเลิกข้อมูลเสร็จเรียบร้อยแล้ว.", "Delete message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการลบ ก่อนกดปุ่ม Delete", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lvOfficer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ShowPicture();
        }

        /// <summary>
        /// Shows the current row's photo fitted into the saved frame, or resets the frame when the
        /// picture name is blank or the file is missing.
        /// </summary>
        private void ShowPicture()
        {
            // Nothing happens unless exactly one row is selected, so with several rows selected
            // the last photo stays on screen.
            if (dtGOfficer.SelectedItems.Count == 1)
            {
                // Trailing spaces are stripped so a padded name still resolves to the right file
                // name.
                string sPicName = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["PicName"].Value).TrimEnd();
                if (sPicName != "")
                {
                    int x, y;
                    Image pPicture = null;
                    bool bResult = true;
                    // A picture name that starts with a backslash is taken as relative to
                    // myClass.ZenviTraPath. The backslash is dropped first, so "\pics\a.jpg" loads
                    // ZenviTraPath + "pics\a.jpg". Any other name is passed to Image.FromFile as
                    // it stands.
                    if (sPicName[0] == '\\')
                    {
                        try
                        {
                            // The path is joined by plain concatenation, so ZenviTraPath must end
                            // with its own separator for the result to be a valid path.
                            pPicture = Image.FromFile(myClass.ZenviTraPath + sPicName.Substring(1));
                        }
                        catch (FileNotFoundException) { bResult = false; }
                    }
                    else
                    {
                        try
                        {
                            pPicture = Image.FromFile(sPicName);
                        }
                        catch (FileNotFoundException) { bResult = false; }
                    }
                    // Only a missing file is caught above, so for that case the frame is reset
                    // rather than left showing the previous officer's photo.
                    if (bResult)
                    {
                        // The image's pixel size gives its aspect ratio, which is compared against
                        // iFRatio to choose which side of the frame it fills.
                        x = pPicture.Width;
                        y = pPicture.Height;
                        double iRatio = (double)x / (double)y;
                        // This fits the photo inside the frame size saved at load, keeping its
                        // aspect ratio. With a 232x171 frame (ratio about 1.357), a 400x200 image
                        // (ratio 2) is wider, so it gets width 232 and height 200*232/400 = 116,
                        // left-aligned at iFX. A 200x400 image is narrower, so it gets height 171
                        // and width 200*171/400 = 85, shifted right by (232-85)/2 = 73 to centre
                        // it.
                        if (iFRatio <= iRatio)
                        {
                            pbPicture.Width = iFW;
                            pbPicture.Height = (int)((double)y * (double)iFW / (double)x);
                            pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
                        }
                        else
                        {
                            pbPicture.Width = (int)((double)x * (double)iFH / (double)y);
                            pbPicture.Height = iFH;
                            pbPicture.Location = new Point(iFX + (int)((iFW - pbPicture.Width) / 2), pbPicture.Location.Y);
                        }
                        // Image.FromFile keeps the file open for as long as the Image object
                        // lives, so the photo file stays locked while it is on screen.
                        pbPicture.Image = pPicture;
                    }
                    else
                    {
                        ClearPicture();
                    }
                }
                else
                {
                    // A row with no picture name also resets the frame, so the previous officer's
                    // photo is not left on screen.
                    ClearPicture();
                }
            }
        }

        /// <summary>
        /// Only X, width and height go back to their load values; Y is kept from the current
        /// location, since ShowPicture never changes it.
        /// </summary>
        private void ClearPicture()
        {
            pbPicture.Image = null;
            // This restores the frame position and size captured in fOfficer_Load, undoing any
            // resize or centring that ShowPicture applied for the last photo.
            pbPicture.Location = new Point(iFX, pbPicture.Location.Y);
            pbPicture.Width = iFW;
            pbPicture.Height = iFH;
        }

        /// <summary>
        /// Routes through btEdit_Click or btOK_Click, which call EditOfficer and OKClick, so the
        /// selection checks are the same as for the buttons.
        /// </summary>
        private void lvOfficer_DoubleClick(object sender, System.EventArgs e)
        {
            // In management mode this edits only with edit rights; in any other mode it confirms
            // the pick.
            if (iMode == 0)
            {
                if (m_bCanEditCancelOfficer)
                {
                    btEdit_Click(sender, e);
                }
            }
            else
            {
                btOK_Click(sender, e);
            }
        }

        private void lvOfficer_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                    // Enter behaves as in ProcessCmdKey: edit in management mode, otherwise pick
                    // and then return focus to the name box.
                    if (iMode == 0)
                    {
                        if (m_bCanEditCancelOfficer)
                        {
                            btEdit_Click(sender, e);
                        }
                    }
                    else
                    {
                        btOK_Click(sender, e);
                        tbName.Focus();
                        tbName.SelectAll();
                    }
            }
        }

        /// <summary>
        /// A handled character never reaches the box, and TextChanged, with its automatic search,
        /// does not fire for it.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters rejected by myClass.CheckString are dropped before they reach the box.
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // In picker mode, Enter in the name box moves focus to the result grid, so a second
            // Enter selects the officer.
            if (iMode > 0)
            {
                // (char)Keys.Enter is '\r', code 13, the character KeyPress reports for the Enter
                // key. With an empty grid focus stays in the name box.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (dtGOfficer.RowCount > 0) {
                        dtGOfficer.Focus();
                    }
                }
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            OKClick();
        }

        /// <summary>
        /// The single-row check is the only guard, so Enter, double-click and the OK button all
        /// give the same warning when the selection is wrong.
        /// </summary>
        private void OKClick()
        {
                // Picking needs exactly one selected row. The caller reads sOfficerNumber and
                // sName after DialogResult.OK.
                if (dtGOfficer.SelectedItems.Count == 1)
                {
                    // The number is converted through Int32 and stored as text, so callers get
                    // digits with no formatting.
                    sOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerNumber"].Value).ToString();
                    sName = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Name"].Value).TrimEnd();
                    // DialogResult is set before Close so the modal caller sees OK rather than the
                    // Cancel that a plain Close gives.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("กรุณาเลือกรายการที่ต้องการเพียง 1 รายการ ก่อนกดปุ่ม OK", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }

        private void btAccessLevel_Click(object sender, System.EventArgs e)
        {
            // Access levels are set for exactly one officer at a time; zero or several selected
            // rows get the warning below.
            if (dtGOfficer.SelectedItems.Count == 1)
            {
                long iOfficerNumber = 0;
                iOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerNumber"].Value);
                // Access levels cannot be set for officer 1 from here.
                if (iOfficerNumber > 1)
                {
                    // The dialog receives the officer's number and name as label text along with
                    // the login number and myClass, before it is shown modally.
                    fAccessLevel fAccessLevelDialog = new fAccessLevel();
                    fAccessLevelDialog.lbOfficerNumber.Text = iOfficerNumber.ToString();
                    fAccessLevelDialog.lbOfficerName.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Name"].Value).TrimEnd();
                    fAccessLevelDialog.lLoginONumber = lLoginONumber;
                    fAccessLevelDialog.myClass = myClass;
                    fAccessLevelDialog.ShowDialog();
                }
                else
                {
                    MessageBox.Show("ไม่สามารถ Set Access Level ของ Admin ได้!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else {
                // The grid gets focus only when it has rows, so the user can select one and try
                // again.
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ Set Access Level กดปุ่ม Access Level", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (dtGOfficer.RowCount > 0) {
                    dtGOfficer.Focus();
                }
            }
        }

        private void bSetUserNamePassword_Click(object sender, System.EventArgs e)
        {
            if (dtGOfficer.SelectedItems.Count == 1)
            {
                long iOfficerNumber = 0;
                iOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerNumber"].Value);
                // Officers numbered above 1 open the dialog directly, whoever is logged in.
                if (iOfficerNumber > 1)
                {
                    fSetUserNamePassword fSetUserNamePasswordDialog = new fSetUserNamePassword();
                    fSetUserNamePasswordDialog.lbOfficerNumber.Text = iOfficerNumber.ToString();
                    fSetUserNamePasswordDialog.lbOfficerName.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Name"].Value).TrimEnd();
                    fSetUserNamePasswordDialog.lLoginONumber = lLoginONumber;
                    fSetUserNamePasswordDialog.myClass = myClass;
                    fSetUserNamePasswordDialog.ShowDialog();
                }
                else {
                   // Officer 1's login can be changed only when officer 1 is the one logged in.
                   if (lLoginONumber == 1 && iOfficerNumber == 1)
                    {
                        // The dialog is set up exactly as in the branch above, only reached
                        // through the officer-1 self-edit case.
                        fSetUserNamePassword fSetUserNamePasswordDialog = new fSetUserNamePassword();
                        fSetUserNamePasswordDialog.lbOfficerNumber.Text = iOfficerNumber.ToString();
                        fSetUserNamePasswordDialog.lbOfficerName.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Name"].Value).TrimEnd();
                        fSetUserNamePasswordDialog.lLoginONumber = lLoginONumber;
                        fSetUserNamePasswordDialog.myClass = myClass;
                        fSetUserNamePasswordDialog.ShowDialog();
                    }
                    else {
                        // This covers officer 1 edited by anyone else, and any number below 1.
                        MessageBox.Show("ไม่สามารถ Set UserName และ Password ของ Admin ได้!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ Set UserName and Password\nก่อนกดปุ่ม Set UserName Password", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (dtGOfficer.RowCount > 0) {
                    dtGOfficer.Focus();
                }
            }
        }

        private void dtGOfficer_SelectionChanged(object sender, System.EventArgs e)
        {
            // While select-all is running, the per-selection reload is skipped (see
            // ctSelectAllRows_Click).
            if (!m_bOnSelectAllRowsOfficer)
            {
                // Every selection change reloads the photo and runs a new branch query for the
                // current row.
                ShowPicture();
                ShowOfficerBranch();
            }
        }

        private void tbName_Enter(object sender, System.EventArgs e)
        {
            // Selecting the whole text on focus lets the next keystroke replace the earlier search
            // term instead of adding to it.
            tbName.SelectAll(); 
        }

        /// <summary>
        /// Changes only what each row displays as the grid draws it. The DataTable values stay as
        /// stored, so Status and Sex keep their raw values for searches and EditOfficer.
        /// </summary>
        private void dtGOfficer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // Group, header and other non-record rows have no DataTable row behind them, so they
            // are skipped.
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                long iStatus = 0;
                // A NULL Status means active. Any value marks the row cancelled: its status text
                // is replaced and it is drawn in myClass's cancel colours.
                if (OfficerDataSet.Tables["Officer"].Rows[e.Row.RowIndex].IsNull("Status")) { 
                    iStatus = 0; 
                }
                else { 
                    iStatus = 1;
                    // Only the cell text changes; the row's Status value stays 1 in the table.
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                }

                // Sex 0 is shown as male and any other value as female. EditOfficer uses the same
                // split for cbSex indexes 0 and 1.
                if (Convert.ToInt32(OfficerDataSet.Tables["Officer"].Rows[e.Row.RowIndex]["Sex"]) == 0)
                {
                    e.Row.Cells["Sex"].Text = "ชาย";
                }
                else
                {
                    e.Row.Cells["Sex"].Text = "หญิง";
                }

                // A zero salary is drawn in the faint ColorZeroFore grey so non-zero salaries
                // stand out. Each cell gets its own style object.
                if (Convert.ToDecimal(e.Row.Cells["Salary"].Value) == decimal.Zero)
                {
                    // A new style object is built for every zero-salary cell, so no style is
                    // shared between cells or rows.
                    Janus.Windows.GridEX.GridEXFormatStyle FormatStyleMyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    FormatStyleMyStyle.ForeColor = ColorZeroFore;
                    e.Row.Cells["Salary"].FormatStyle = FormatStyleMyStyle;
                }
                else
                {
                    Janus.Windows.GridEX.GridEXFormatStyle FormatStyleMyStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    FormatStyleMyStyle.ForeColor = Color.Black;
                    e.Row.Cells["Salary"].FormatStyle = FormatStyleMyStyle;
                }

                // A NULL brand means the officer has no brand limit in the web app, and it is
                // shown as unlimited.
                if (e.Row.Cells["WebAppBrandName"].Value == System.DBNull.Value)
                {
                    e.Row.Cells["WebAppBrandName"].Text = "- ไม่จำกัด -";
                }

                // The cancel style covers the whole row, while the salary colour above stays on
                // its own cell.
                if (iStatus == 1)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle SelectionFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
                    SelectionFormatStyle.ForeColor = myClass.ColorCancelFore;
                    SelectionFormatStyle.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = SelectionFormatStyle;
                }
            }
        }

        private void tbName_TextChanged(object sender, System.EventArgs e)
        {
            // Typing searches automatically once the box holds three or more characters. Shorter
            // text needs the Search button.
            if (tbName.Text.Length >= 3) {
                // Deleting text back below three characters does not search again, so the grid
                // keeps the last results until Search is pressed. Text set from code triggers the
                // search too.
                btSearch_Click(sender, e); 
            }
        }

        private void dtGOfficer_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Double-click follows the same rules as Enter on the grid.
            if (iMode == 0)
            {
                if (m_bCanEditCancelOfficer)
                {
                    EditOfficer();
                }
            }
            else
            {
                // If OKClick closed the form the focus calls have no visible effect; otherwise
                // they send the user back to the name box.
                OKClick();
                tbName.Focus();
                tbName.SelectAll();
            }
        }

        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // With neither grid focused when the menu item is clicked, nothing is copied.
            if ( dtGOfficer.Focused)
            {
                // The grid text is copied through the hidden, disabled tbCopy box. This puts it on
                // the clipboard as plain text.
                tbCopy.Text = dtGOfficer.GetClipString();
                tbCopy.SelectAll();
                // The copied text is whatever GetClipString returns for the focused grid.
                tbCopy.Copy();
            }
            else if (dtGOfficerBranch.Focused)
            {
                tbCopy.Text = dtGOfficerBranch.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Only the grid that has focus is affected, and with neither focused the command does
            // nothing.
            if (dtGOfficer.Focused)
            {
                // This flag stops SelectionChanged from reloading the photo and branches once for
                // every row added during select-all.
                m_bOnSelectAllRowsOfficer = true;
                // Clearing first means the loop below leaves every row selected exactly once,
                // whatever was selected before.
                dtGOfficer.SelectedItems.Clear();
                for (int iRow = 0; iRow < dtGOfficer.RowCount; iRow++)
                {
                    dtGOfficer.SelectedItems.Add(iRow);
                }
                // The flag is reset without a final reload, so the photo and branch grid keep
                // showing what they had before select-all; with several rows selected ShowPicture
                // would do nothing anyway.
                m_bOnSelectAllRowsOfficer = false;
            }
            else if (dtGOfficerBranch.Focused)
            {
                // The branch grid has no SelectionChanged handler, so it needs no flag around its
                // loop.
                dtGOfficerBranch.SelectedItems.Clear();
                for (int iRow = 0; iRow < dtGOfficerBranch.RowCount; iRow++)
                {
                    dtGOfficerBranch.SelectedItems.Add(iRow);
                }
            }
        }

        private void ChangeGridFormatOfficerBranch()
        {
            System.Type oType;

            // The branch query returns a number and a trimmed name, so in practice only the
            // integer branch applies, giving BranchNumber the N0 format.
            foreach (DataColumn c in OfficerBranchDataSet.Tables["OfficerBranch"].Columns)
            {
                oType = c.DataType;
                // This matches the officer grid's formatting: integers without decimals, decimals
                // using myClass's format, and dates without the time.
                if (oType == System.Type.GetType("System.Int16") || oType == System.Type.GetType("System.Int32") || oType == System.Type.GetType("System.Int64"))
                {
                    dtGOfficerBranch.RootTable.Columns[c.ColumnName].FormatString = "N0";
                    dtGOfficerBranch.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oType == System.Type.GetType("System.Decimal"))
                {
                    dtGOfficerBranch.RootTable.Columns[c.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGOfficerBranch.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (oType == System.Type.GetType("System.DateTime"))
                {
                    dtGOfficerBranch.RootTable.Columns[c.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGOfficerBranch.RootTable.Columns[c.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnOfficerBranch()
        {
        }

        private void ChangeColumnCaptionOfficerBranch()
        {
            dtGOfficerBranch.RootTable.Columns["BranchNumber"].Caption = "ID";
            dtGOfficerBranch.RootTable.Columns["BranchName"].Caption = "Branch Name (ชื่อสาขา)";
        }

        /// <summary>
        /// Refills the branch grid for the officer in the main grid's current row, which is not
        /// always a selected one, using a connection opened just for this query.
        /// </summary>
        private void ShowOfficerBranch()
        {
            // The branch list is emptied first, so an empty officer grid leaves it blank instead
            // of showing the last officer's branches.
            OfficerBranchDataSet.Tables["OfficerBranch"].Rows.Clear();
            if (dtGOfficer.RowCount > 0)
            {
                SqlConnection MyConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand MyCommand = MyConnection.CreateCommand();
                SqlDataAdapter MyDataAdapter;
                long lOfficerNumber = 0;
                // The number comes from the current Row; with nothing selected this can still be a
                // row the user never clicked.
                lOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerNumber"].Value);
                // Officer 1 is listed with every branch. Other officers get only their rows in
                // OfficerBranch, sorted by branch number.
                if (lOfficerNumber == 1)
                {
                    MyCommand.CommandText = "SELECT Branch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM Branch  ORDER BY Branch.BranchNumber ASC";
                }
                else
                {
                    // The LEFT OUTER JOIN keeps an assignment whose branch is missing from Branch,
                    // showing its number with an empty name.
                    MyCommand.CommandText = "SELECT OfficerBranch.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName' FROM OfficerBranch LEFT OUTER JOIN Branch ON OfficerBranch.BranchNumber = Branch.BranchNumber WHERE OfficerBranch.OfficerNumber = " + lOfficerNumber.ToString() + " ORDER BY OfficerBranch.BranchNumber ASC";
                }
                try
                {
                    MyConnection.Open();
                    MyDataAdapter = new SqlDataAdapter();
                    MyDataAdapter.SelectCommand = MyCommand;
                    // Clear before Fill stops the new officer's branches from being added under
                    // the previous officer's rows.
                    OfficerBranchDataSet.Clear();
                    MyDataAdapter.Fill(OfficerBranchDataSet, "OfficerBranch");
                    MyDataAdapter.Dispose();
                    // Rebinding resets the branch grid's columns, so its format and caption
                    // helpers are applied again straight after.
                    dtGOfficerBranch.SetDataBinding(OfficerBranchDataSet, "OfficerBranch");
                    dtGOfficerBranch.RetrieveStructure();
                    ChangeGridFormatOfficerBranch();
                    HideGridColumnOfficerBranch();
                    ChangeColumnCaptionOfficerBranch();
                    dtGOfficerBranch.AutoSizeColumns();
                    // This label counts only the branch rows, separate from lbNumberItems for
                    // officers.
                    lbNumberItems2.Text = OfficerBranchDataSet.Tables["OfficerBranch"].Rows.Count.ToString() + " รายการ";
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                MyConnection.Close();
            }
        }

        private void btSetLimitSearch_Click(object sender, System.EventArgs e)
        {
            // Search limits are set for one officer at a time; zero or several selected rows get
            // the warning below.
            if (dtGOfficer.SelectedItems.Count == 1)
            {
                long iOfficerNumber = 0;
                iOfficerNumber = Convert.ToInt32(dtGOfficer.GetRow(dtGOfficer.Row).Cells["OfficerNumber"].Value);
                // The search limit cannot be set for officer 1. Other officers get the dialog with
                // their number passed in.
                if (iOfficerNumber > 1)
                {
                    fOfficerSetLimitSearch fOfficerSetLimitSearchDialog = new fOfficerSetLimitSearch();
                    // The officer number is passed twice, once as a number field and once as label
                    // text, before the dialog is shown modally.
                    fOfficerSetLimitSearchDialog.m_lEditOficerNumber = iOfficerNumber;
                    fOfficerSetLimitSearchDialog.lbOfficerNumber.Text = iOfficerNumber.ToString();
                    fOfficerSetLimitSearchDialog.lbOfficerName.Text = Convert.ToString(dtGOfficer.GetRow(dtGOfficer.Row).Cells["Name"].Value).TrimEnd();
                    fOfficerSetLimitSearchDialog.lLoginONumber = lLoginONumber;
                    fOfficerSetLimitSearchDialog.myClass = myClass;
                    fOfficerSetLimitSearchDialog.ShowDialog();
                }
                else
                {
                    MessageBox.Show("ไม่สามารถ Set Limit Search ของ Admin ได้!", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                // As with the other single-officer actions, the grid gets focus only when it has
                // rows to choose from.
                MessageBox.Show("กรุณาเลือกรายการพนักงานก่อนกดปุ่ม Set Limit Search", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (dtGOfficer.RowCount > 0) {
                    dtGOfficer.Focus();
                }
            }
        }
    }
}
