/*
 * Provides the dialog that adds a new branch or edits an existing one. It is driven by the public
 * fields and text boxes the caller sets before showing it, with iMode choosing between add and
 * edit. Enter moves focus along a fixed chain of fields, and KeyPress and Leave handlers filter
 * and normalize what is typed. OK, or Enter at the end of the chain, runs InsertData or
 * EditBranch. Both methods validate in order, check the database for clashing codes and names,
 * write inside a transaction, and then copy the saved values into the parent form's Branch dataset
 * so its grid shows them without a reload.
 */
using System ;
using System.Windows.Forms ;
using System.Drawing ;
using System.Data ;
using System.Data.SqlClient ;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for BranchEdit.
	/// </summary>
	public class fBranchEdit : System.Windows.Forms.Form
	{
        private Label label3;
        private Button btCancel;
        private Button btOK;
        private Label label7;
        private Label label4;
        private Label label2;
        /// <summary>
        /// Public so the caller can fill it before showing the form in edit mode. EditBranch and
        /// InsertData read its trimmed text as the business name, which must not be empty.
        /// </summary>
        public TextBox tbName;
        private Label label1;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Holds the branch number as text. Both EditBranch queries and the DataTable filter use
        /// this text as the key for the row, so in edit mode the caller must set it before the form
        /// is shown.
        /// </summary>
        public Label lbBranchNumber;
        public TextBox tbBranchName;
        public TextBox tbAddress;
        public TextBox tbTel;
        public TextBox tbFax;
        public TextBox tbTaxCode;
        /// <summary>
        /// The text the caller leaves here at load time is captured as the original client count.
        /// MaxLength 9 keeps typed input within Int32 range when it is parsed, for example
        /// "999999999".
        /// </summary>
        public TextBox tbNumClient;
        private Label label8;
        /// <summary>
        /// Optional. When empty, it skips the duplicate check and is saved as NULL, so any number
        /// of branches may have no code.
        /// </summary>
        public TextBox tbBranchCode;
        private Label label16;
        public TextBox tbDiscountP;
        private Label label9;
        private Label label10;
        private Label lbDateTimeDetail;
        public TextBox tbCountryOfOrigin;
        private Label label11;
        private Label label12;
        public TextBox tbRDBranchName;
        private Label label13;
        private Label label14;
        private Label label15;
        public TextBox tbChargePercent;
        private Label label17;
        public TextBox tbWebsite;
        private Label lbWebsite;
        /// <summary>
        /// Login number written into the creator and updater columns (CONumber, UONumber) of rows
        /// this form inserts or updates. It stays 0 unless the caller sets it.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Parent form whose BranchDataSet, dtGBranch grid and lbNumberItems label are updated
        /// after a successful save. It must be set before OK is pressed.
        /// </summary>
        public fBranch fParent;
        public fMain fPMain;
        /// <summary>
        /// Supplies the connection strings, the key filters, the percent format string and the
        /// bill-type count. It must be set before the form loads, because add mode calls
        /// GetMaxBranchNumber during Load.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// 0 means add and 1 means edit. The value sets the window and button captions at load,
        /// picks the method OK runs, and decides what Enter does in the last field.
        /// </summary>
        public int iMode;
        /// <summary>
        /// Lets the client count be changed to a value above 10.
        /// </summary>
        public bool m_bCanEditMoreThan10NumClient = false;
        /// <summary>
        /// When set, adding a branch needs a nonzero AddBranchRemain for the customer on the
        /// FenvoNix server and decrements it.
        /// </summary>
        public bool m_bCheckAddBranchRemain = false;   //ต้องตรวจสอบว่าสามารถเพิ่มสาขาได้อีกหรือไม่
        /// <summary>
        /// When true, Load shows the website label and text box. Otherwise both stay hidden, as set
        /// in the designer.
        /// </summary>
        public bool m_bCanEditWebsite = false;  //แก้ไข Website ได้หรือไม่
        /// <summary>
        /// Client count as loaded. EditBranch compares against it, so the 10-client cap applies
        /// only to changed counts.
        /// </summary>
        private long m_lNumClientBeforeEdit = 0;   //จำนวนเครื่องก่อนทำการแก้ไขในสาขา
           
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent builds the controls and wires every handler. The public fields are
		/// set by the caller after construction, and Load reads them later.
		/// </summary>
		public fBranchEdit()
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
			// Disposes designer-held components only when called from Dispose(); the base class
			// then releases the form's own resources.
			if( disposing )
			{
				if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fBranchEdit));
            this.label3 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbBranchName = new System.Windows.Forms.TextBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.tbTel = new System.Windows.Forms.TextBox();
            this.tbFax = new System.Windows.Forms.TextBox();
            this.tbTaxCode = new System.Windows.Forms.TextBox();
            this.lbBranchNumber = new System.Windows.Forms.Label();
            this.tbNumClient = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbBranchCode = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tbDiscountP = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbDateTimeDetail = new System.Windows.Forms.Label();
            this.tbCountryOfOrigin = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tbRDBranchName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tbChargePercent = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbWebsite = new System.Windows.Forms.TextBox();
            this.lbWebsite = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 200);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(215, 23);
            this.label3.TabIndex = 13;
            this.label3.Text = "&Tel (เบอร์โทรศัพท์)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
            this.btCancel.Location = new System.Drawing.Point(672, 421);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 33;
            this.btCancel.Text = "&Cancel";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(552, 421);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(114, 32);
            this.btOK.TabIndex = 32;
            this.btOK.Text = "&OK (แก้ไข)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(11, 81);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(216, 23);
            this.label7.TabIndex = 6;
            this.label7.Text = "B&ranch Name (ชื่อสาขา)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(12, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(215, 23);
            this.label4.TabIndex = 11;
            this.label4.Text = "&Address (ที่อยู่)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 23);
            this.label2.TabIndex = 2;
            this.label2.Text = "* &Name (ชื่อกิจการ)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbName
            // 
            this.tbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbName.ForeColor = System.Drawing.Color.Blue;
            this.tbName.Location = new System.Drawing.Point(233, 35);
            this.tbName.MaxLength = 149;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(541, 22);
            this.tbName.TabIndex = 3;
            this.tbName.Enter += new System.EventHandler(this.tbName_Enter);
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(215, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "Branch ID (ID สาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(13, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(215, 23);
            this.label5.TabIndex = 15;
            this.label5.Text = "&Fax (เบอร์โทรสาร)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(12, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(215, 23);
            this.label6.TabIndex = 17;
            this.label6.Text = "Ta&xCode (หมายเลขผู้เสียภาษี)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBranchName
            // 
            this.tbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBranchName.ForeColor = System.Drawing.Color.Blue;
            this.tbBranchName.Location = new System.Drawing.Point(233, 81);
            this.tbBranchName.MaxLength = 99;
            this.tbBranchName.Name = "tbBranchName";
            this.tbBranchName.Size = new System.Drawing.Size(380, 22);
            this.tbBranchName.TabIndex = 7;
            this.tbBranchName.Enter += new System.EventHandler(this.tbBranchName_Enter);
            this.tbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBranchName_KeyPress);
            // 
            // tbAddress
            // 
            this.tbAddress.BackColor = System.Drawing.SystemColors.Window;
            this.tbAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbAddress.ForeColor = System.Drawing.Color.Blue;
            this.tbAddress.Location = new System.Drawing.Point(233, 127);
            this.tbAddress.MaxLength = 299;
            this.tbAddress.Multiline = true;
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbAddress.Size = new System.Drawing.Size(541, 72);
            this.tbAddress.TabIndex = 12;
            this.tbAddress.Enter += new System.EventHandler(this.tbAddress_Enter);
            this.tbAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAddress_KeyPress);
            // 
            // tbTel
            // 
            this.tbTel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTel.ForeColor = System.Drawing.Color.Blue;
            this.tbTel.Location = new System.Drawing.Point(233, 200);
            this.tbTel.MaxLength = 49;
            this.tbTel.Name = "tbTel";
            this.tbTel.Size = new System.Drawing.Size(232, 22);
            this.tbTel.TabIndex = 14;
            this.tbTel.Enter += new System.EventHandler(this.tbTel_Enter);
            this.tbTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTel_KeyPress);
            // 
            // tbFax
            // 
            this.tbFax.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbFax.ForeColor = System.Drawing.Color.Blue;
            this.tbFax.Location = new System.Drawing.Point(233, 223);
            this.tbFax.MaxLength = 49;
            this.tbFax.Name = "tbFax";
            this.tbFax.Size = new System.Drawing.Size(232, 22);
            this.tbFax.TabIndex = 16;
            this.tbFax.Enter += new System.EventHandler(this.tbFax_Enter);
            this.tbFax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbFax_KeyPress);
            // 
            // tbTaxCode
            // 
            this.tbTaxCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbTaxCode.ForeColor = System.Drawing.Color.Blue;
            this.tbTaxCode.Location = new System.Drawing.Point(233, 246);
            this.tbTaxCode.MaxLength = 19;
            this.tbTaxCode.Name = "tbTaxCode";
            this.tbTaxCode.Size = new System.Drawing.Size(232, 22);
            this.tbTaxCode.TabIndex = 18;
            this.tbTaxCode.Enter += new System.EventHandler(this.tbTaxCode_Enter);
            this.tbTaxCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTaxCode_KeyPress);
            // 
            // lbBranchNumber
            // 
            this.lbBranchNumber.BackColor = System.Drawing.Color.Transparent;
            this.lbBranchNumber.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbBranchNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbBranchNumber.ForeColor = System.Drawing.Color.Green;
            this.lbBranchNumber.Location = new System.Drawing.Point(233, 9);
            this.lbBranchNumber.Name = "lbBranchNumber";
            this.lbBranchNumber.Size = new System.Drawing.Size(99, 23);
            this.lbBranchNumber.TabIndex = 1;
            this.lbBranchNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbNumClient
            // 
            this.tbNumClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbNumClient.ForeColor = System.Drawing.Color.Green;
            this.tbNumClient.Location = new System.Drawing.Point(232, 338);
            this.tbNumClient.MaxLength = 9;
            this.tbNumClient.Name = "tbNumClient";
            this.tbNumClient.Size = new System.Drawing.Size(100, 22);
            this.tbNumClient.TabIndex = 29;
            this.tbNumClient.Text = "1";
            this.tbNumClient.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNumClient.Enter += new System.EventHandler(this.tbNumClient_Enter);
            this.tbNumClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbNumClient_KeyPress);
            this.tbNumClient.Leave += new System.EventHandler(this.tbNumClient_Leave);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.Location = new System.Drawing.Point(12, 338);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(215, 23);
            this.label8.TabIndex = 28;
            this.label8.Text = "N&um Client (จำนวนเครื่องที่มีในสาขานี้)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbBranchCode
            // 
            this.tbBranchCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbBranchCode.ForeColor = System.Drawing.Color.Blue;
            this.tbBranchCode.Location = new System.Drawing.Point(233, 58);
            this.tbBranchCode.MaxLength = 49;
            this.tbBranchCode.Name = "tbBranchCode";
            this.tbBranchCode.Size = new System.Drawing.Size(233, 22);
            this.tbBranchCode.TabIndex = 5;
            this.tbBranchCode.Enter += new System.EventHandler(this.tbBranchCode_Enter);
            this.tbBranchCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBranchCode_KeyPress);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(29, 59);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(198, 23);
            this.label16.TabIndex = 4;
            this.label16.Text = "&Branch Code (รหัสสาขา)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbDiscountP
            // 
            this.tbDiscountP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbDiscountP.ForeColor = System.Drawing.Color.Red;
            this.tbDiscountP.Location = new System.Drawing.Point(233, 292);
            this.tbDiscountP.MaxLength = 9;
            this.tbDiscountP.Name = "tbDiscountP";
            this.tbDiscountP.Size = new System.Drawing.Size(100, 22);
            this.tbDiscountP.TabIndex = 23;
            this.tbDiscountP.Text = "0";
            this.tbDiscountP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDiscountP.Enter += new System.EventHandler(this.tbDiscountP_Enter);
            this.tbDiscountP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbDiscountP_KeyDown);
            this.tbDiscountP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbDiscountP_KeyPress);
            this.tbDiscountP.Leave += new System.EventHandler(this.tbDiscountP_Leave);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(13, 292);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(215, 23);
            this.label9.TabIndex = 22;
            this.label9.Text = "&Discount (ส่วนลดท้ายบิล ของสาขานี้)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(339, 292);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 23);
            this.label10.TabIndex = 24;
            this.label10.Text = "%";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbDateTimeDetail
            // 
            this.lbDateTimeDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDateTimeDetail.BackColor = System.Drawing.Color.PeachPuff;
            this.lbDateTimeDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDateTimeDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDateTimeDetail.ForeColor = System.Drawing.Color.Black;
            this.lbDateTimeDetail.Location = new System.Drawing.Point(338, 338);
            this.lbDateTimeDetail.Name = "lbDateTimeDetail";
            this.lbDateTimeDetail.Size = new System.Drawing.Size(435, 55);
            this.lbDateTimeDetail.TabIndex = 30;
            this.lbDateTimeDetail.Text = resources.GetString("lbDateTimeDetail.Text");
            // 
            // tbCountryOfOrigin
            // 
            this.tbCountryOfOrigin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCountryOfOrigin.ForeColor = System.Drawing.Color.Blue;
            this.tbCountryOfOrigin.Location = new System.Drawing.Point(233, 269);
            this.tbCountryOfOrigin.MaxLength = 50;
            this.tbCountryOfOrigin.Name = "tbCountryOfOrigin";
            this.tbCountryOfOrigin.Size = new System.Drawing.Size(232, 22);
            this.tbCountryOfOrigin.TabIndex = 20;
            this.tbCountryOfOrigin.Enter += new System.EventHandler(this.tbCountryOfOrigin_Enter);
            this.tbCountryOfOrigin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCountryOfOrigin_KeyPress);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(13, 269);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(215, 23);
            this.label11.TabIndex = 19;
            this.label11.Text = "Countr&y of Origin (แหล่งกำเนิดสินค้า)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(470, 269);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(304, 22);
            this.label12.TabIndex = 21;
            this.label12.Text = "<- ใช้สำหรับเป็นข้อมูลในการพิมพ์ใบส่งออก";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbRDBranchName
            // 
            this.tbRDBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbRDBranchName.ForeColor = System.Drawing.Color.Blue;
            this.tbRDBranchName.Location = new System.Drawing.Point(233, 104);
            this.tbRDBranchName.MaxLength = 50;
            this.tbRDBranchName.Name = "tbRDBranchName";
            this.tbRDBranchName.Size = new System.Drawing.Size(232, 22);
            this.tbRDBranchName.TabIndex = 9;
            this.tbRDBranchName.Enter += new System.EventHandler(this.tbRDBranchName_Enter);
            this.tbRDBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbRDBranchName_KeyPress);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(10, 104);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(217, 23);
            this.label13.TabIndex = 8;
            this.label13.Text = "&RD Branch (ชื่อสาขาตามกรมสรรพากร)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(470, 104);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(156, 22);
            this.label14.TabIndex = 10;
            this.label14.Text = "<- ใช้แสดงในใบขาย";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.Location = new System.Drawing.Point(339, 315);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 23);
            this.label15.TabIndex = 27;
            this.label15.Text = "%";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbChargePercent
            // 
            this.tbChargePercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbChargePercent.ForeColor = System.Drawing.Color.Red;
            this.tbChargePercent.Location = new System.Drawing.Point(233, 315);
            this.tbChargePercent.MaxLength = 9;
            this.tbChargePercent.Name = "tbChargePercent";
            this.tbChargePercent.Size = new System.Drawing.Size(100, 22);
            this.tbChargePercent.TabIndex = 26;
            this.tbChargePercent.Text = "0";
            this.tbChargePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbChargePercent.Enter += new System.EventHandler(this.tbChargePercent_Enter);
            this.tbChargePercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbChargePercent_KeyDown);
            this.tbChargePercent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbChargePercent_KeyPress);
            this.tbChargePercent.Leave += new System.EventHandler(this.tbChargePercent_Leave);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label17.Location = new System.Drawing.Point(13, 315);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(215, 23);
            this.label17.TabIndex = 25;
            this.label17.Text = "Ser&vice Charge (ของสาขานี้)";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbWebsite
            // 
            this.tbWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbWebsite.ForeColor = System.Drawing.Color.Blue;
            this.tbWebsite.Location = new System.Drawing.Point(232, 396);
            this.tbWebsite.MaxLength = 100;
            this.tbWebsite.Name = "tbWebsite";
            this.tbWebsite.Size = new System.Drawing.Size(434, 22);
            this.tbWebsite.TabIndex = 35;
            this.tbWebsite.Visible = false;
            // 
            // lbWebsite
            // 
            this.lbWebsite.BackColor = System.Drawing.Color.Transparent;
            this.lbWebsite.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWebsite.Location = new System.Drawing.Point(12, 396);
            this.lbWebsite.Name = "lbWebsite";
            this.lbWebsite.Size = new System.Drawing.Size(215, 23);
            this.lbWebsite.TabIndex = 34;
            this.lbWebsite.Text = "&Website";
            this.lbWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbWebsite.Visible = false;
            // 
            // fBranchEdit
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(786, 461);
            this.Controls.Add(this.tbWebsite);
            this.Controls.Add(this.lbWebsite);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbChargePercent);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbRDBranchName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbCountryOfOrigin);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbDateTimeDetail);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbDiscountP);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbBranchCode);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.tbNumClient);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbBranchNumber);
            this.Controls.Add(this.tbTaxCode);
            this.Controls.Add(this.tbFax);
            this.Controls.Add(this.tbTel);
            this.Controls.Add(this.tbAddress);
            this.Controls.Add(this.tbBranchName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fBranchEdit";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Branch Edit ( แก้ไขสาขา )";
            this.Load += new System.EventHandler(this.BranchEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// Captures the client count the caller placed in tbNumClient before showing the form, so
        /// EditBranch can tell whether the user changed it. Add mode (iMode 0) shows the next free
        /// branch number and resets both percentages to "0.00"; any other mode keeps the values the
        /// caller filled in.
        /// </summary>
        private void BranchEdit_Load(object sender, System.EventArgs e)
        {
            decimal deZero;
            // Kept as a decimal so that formatting with "#0.00" produces "0.00" rather than "0".
            deZero = 0;

            // Must run before any edit of tbNumClient. Convert.ToInt32 throws here if the caller
            // left the box non-numeric; an empty box converts to 0.
            m_lNumClientBeforeEdit = Convert.ToInt32(tbNumClient.Text);
            
            // Add mode; any iMode other than 0 takes the edit branch below, even values that OK
            // later ignores.
            if (iMode == 0)
            {
                // In add mode the window and button captions change, so the user can see which
                // action OK performs.
                this.Text = "เพิ่มรายการสาขา ( Add New Branch )";
                btOK.Text = "&OK (เพิ่ม)";
                // This number is only a preview. InsertData queries the maximum again and uses
                // that fresh value for the row it writes.
                lbBranchNumber.Text = GetMaxBranchNumber().ToString();
                // "#0.00" is used here, while leaving the box reformats it with myClass's
                // decimal-places format. The two can differ until the box first loses focus.
                tbDiscountP.Text = deZero.ToString("#0.00");

                tbChargePercent.Text = deZero.ToString("#0.00");
            }
            else
            {
                // Edit mode leaves every text box as the caller filled it, including both
                // percentages.
                this.Text = "แก้ไขรายการสาขา ( Edit Branch )";
                btOK.Text = "&OK (แก้ไข)";
            }

            // The website row stays hidden unless the caller grants this right. A hidden box still
            // reaches the database as NULL, or keeps whatever value the caller loaded into it.
            if (m_bCanEditWebsite == true)
            {
                lbWebsite.Visible = true;
                tbWebsite.Visible = true;
            }

        }

        /// <summary>
        /// Characters that myClass.CheckString rejects are dropped. Enter moves through a fixed
        /// chain: Name, BranchCode, BranchName, RDBranchName, Address, Tel, Fax, TaxCode,
        /// CountryOfOrigin, DiscountP, ChargePercent, and then NumClient.
        /// </summary>
        private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // Convert.ToChar(13) is the carriage return that Enter produces in KeyPress.
            if (e.KeyChar == Convert.ToChar(13))
            {
                tbBranchCode.Focus();
            }
        }

        private void tbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                tbRDBranchName.Focus();
                // Selecting the contents lets the user overwrite the next field at once; the Enter
                // handlers of the target boxes do the same.
                tbRDBranchName.SelectAll();
            }
        }

        private void tbAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            // Marking Enter as handled keeps it from inserting a new line in the multiline address
            // box; Enter moves to Tel instead.
            if (e.KeyChar == Convert.ToChar(13))
            {
                e.Handled = true;
                tbTel.Focus();
                tbTel.SelectAll();
            }
        }

        /// <summary>
        /// Tel and Fax are free text filtered by CheckString, not number-only fields; both are
        /// saved even when empty.
        /// </summary>
        private void tbTel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                tbFax.Focus();
                tbFax.SelectAll();
            }
        }

        private void tbFax_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                tbTaxCode.Focus();
                tbTaxCode.SelectAll();
            }
        }

        private void tbTaxCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                // TaxCode leads to CountryOfOrigin; that box's own Enter handler selects its text.
                tbCountryOfOrigin.Focus();
            }
        }

        /// <summary>
        /// iMode 0 adds a branch and iMode 1 edits one. Any other value makes OK do nothing.
        /// </summary>
        private void btOK_Click(object sender, System.EventArgs e)
        {
            if (iMode == 0)
            {
                // Runs the whole add, including all validation; the form stays open afterwards.
                InsertData();
            }
            else if (iMode == 1)
            {
                // On success, EditBranch closes the dialog with DialogResult.OK.
                EditBranch();
            }
        }

        /// <summary>
        /// Validates the fields, rejects a branch code or branch name already used by another
        /// branch, and checks the client count against existing BranchClient rows. It then updates
        /// the Branch row in a transaction and mirrors the result into the parent's dataset. Checks
        /// run in order, and the first failure sets the message and focus; later checks are
        /// skipped.
        /// </summary>
        private void EditBranch()
        {
            // The connection is created here but opened only after the field checks pass, so a
            // blank name never touches the database.
            SqlConnection Con = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Con.CreateCommand();
            // A null Tx means no transaction has started; the cleanup at the end tests for it
            // before disposing.
            SqlTransaction Tx = null;
            SqlDataReader DtR;
            DataRow[] drR = null;

            // Parsed client count, checked against the 10-client cap and against the BranchClient
            // row count.
            long lNumClient = 0;
            decimal deDiscountP;
            deDiscountP = 0;
            string strBranchName = "";
            // Holds the message for the first failing check; it is shown only when bSuccess ends
            // false.
            string strErrorMessage = "";
            // Every later step is guarded by this flag, which gives the early-exit behavior
            // without returning before the connection is closed and the cursor restored.
            bool bSuccess = true;
            decimal deChargePercent;
            deChargePercent = 0;

            // Restored to the default cursor after the connection is closed, on both success and
            // failure.
            this.Cursor = Cursors.WaitCursor;

            // Trims the text boxes and normalizes the numeric boxes before parsing. An empty
            // client box becomes "0" and is then rejected by the positive-count check below.
            MakeTrueValue();
            // By this point MakeTrueValue has turned an empty box into "0" and stripped leading
            // zeros, so "007" arrives as "7".
            lNumClient = Convert.ToInt32(tbNumClient.Text);
            // Leave normalization has already turned unparseable percent text into 0, so these
            // conversions get a formatted number.
            deDiscountP = Convert.ToDecimal(tbDiscountP.Text);
            deChargePercent = Convert.ToDecimal(tbChargePercent.Text);

            if (bSuccess == true)
            {
                // Tested after TrimEnd, so a name made only of spaces counts as empty.
                if (tbName.Text == "")
                {
                    bSuccess = false;
                    strErrorMessage = "กรุณาป้อนชื่อกิจการ ก่อนกดปุ่ม OK";
                    tbName.Focus();
                }
            }
            if (bSuccess == true)
            {
                if (tbBranchName.Text == "")
                {
                    bSuccess = false;
                    strErrorMessage = "กรุณาป้อนชื่อสาขา ก่อนกดปุ่ม OK";
                    tbBranchName.Focus();
                }
            }
            if (bSuccess == true)
            {
                // This also catches a box that was emptied, since MakeTrueValue turned it into
                // "0".
                if (lNumClient <= 0)
                {
                    bSuccess = false;
                    strErrorMessage = "Max Client (จำนวนเครื่องที่มีในสาขา) ต้องมากกว่า 0 !";
                    tbNumClient.Focus();
                }
            }
            if (bSuccess == true)
            {
                // The 10-client cap applies only when the count was changed. A branch already
                // above 10 can still be saved with its count untouched, for example 15 staying at
                // 15.
                if (lNumClient != m_lNumClientBeforeEdit)
                {
                    // Example: a branch loaded with 8 clients and changed to 12 is rejected unless
                    // m_bCanEditMoreThan10NumClient is true; changed to 9, it passes.
                    if ((lNumClient > 10) && (m_bCanEditMoreThan10NumClient == false))
                    {
                        bSuccess = false;
                        strErrorMessage = "Num Client (จำนวนเครื่องในสาขา) ต้องไม่เกิน 10 เครื่อง !";
                        tbNumClient.Focus();
                    }
                }
            }


            if (bSuccess == true)
            {
                try
                {
                    // The exception text becomes the error message, and the UPDATE is never
                    // attempted.
                    Con.Open();
                }
                catch (Exception myException)
                {
                    bSuccess = false;
                    strErrorMessage = myException.Message;
                }
            }
            if (bSuccess == true)
            {
                // An empty code is written as NULL later, so it cannot clash and is not checked.
                if (tbBranchCode.Text != "")
                {
                    // The branch's own number is excluded, so saving without changing the code
                    // does not count as a duplicate of itself.
                    Cmd.CommandText = "SELECT Name FROM Branch WHERE BranchCode = @BranchCode AND BranchNumber != @BranchNumber";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@BranchCode", tbBranchCode.Text);
                    Cmd.Parameters.AddWithValue("@BranchNumber", lbBranchNumber.Text);
                    // Each reader is closed before the next command runs, because the connection
                    // allows only one open reader at a time.
                    DtR = Cmd.ExecuteReader();
                    // HasRows decides the clash; Read only fetches a name to show in the message.
                    if (DtR.HasRows == true)
                    {
                        strBranchName = "";
                        // Only the first clashing branch's name is shown in the message.
                        if (DtR.Read())
                        {
                            strBranchName = DtR.GetString(0).TrimEnd();
                        }

                        bSuccess = false;
                        strErrorMessage = "Branch Code (รหัสสาขา) ซ้ำกับสาขา \"" + strBranchName + "\"\nกรุณาป้อนใหม่อีกครั้ง!";
                        tbBranchCode.Focus();
                        tbBranchCode.SelectAll();
                    }
                    // Closed in both outcomes, before the branch-name query reuses Cmd.
                    DtR.Close();
                }
            }
            if (bSuccess == true)
            {
                // Always true here, because an empty branch name was already rejected above.
                if (tbBranchName.Text != "")
                {
                    // The same self-exclusion applies to the branch name.
                    Cmd.CommandText = "SELECT Name FROM Branch WHERE BranchName = @BranchName AND BranchNumber != @BranchNumber";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@BranchName", tbBranchName.Text);
                    Cmd.Parameters.AddWithValue("@BranchNumber", lbBranchNumber.Text);
                    DtR = Cmd.ExecuteReader();
                    if (DtR.HasRows == true)
                    {
                        strBranchName = "";
                        if (DtR.Read())
                        {
                            strBranchName = DtR.GetString(0).TrimEnd();
                        }

                        bSuccess = false;
                        strErrorMessage = "Branch Name (ชื่อสาขา) ซ้ำกับสาขา \"" + strBranchName + "\"\nกรุณาป้อนใหม่อีกครั้ง!";
                        tbBranchName.Focus();
                        tbBranchName.SelectAll();
                    }
                    DtR.Close();
                }
            }
            // The client count may not drop below the number of BranchClient rows already created
            // for this branch. For example, with 4 such rows, entering 3 is rejected.
            if (bSuccess == true)
            {
                long lCountBranchClient = 0;
                // Counts the per-client rows already created for this branch; the new count may
                // not fall below it.
                Cmd.CommandText = "SELECT COUNT(*) FROM BranchClient WHERE BranchClient.BranchNumber = @BranchNumber";
                Cmd.Parameters.Clear();
                Cmd.Parameters.AddWithValue("@BranchNumber", lbBranchNumber.Text);
                DtR = Cmd.ExecuteReader();
                if (DtR.Read())
                {
                    // COUNT(*) comes back as a SQL int, so it is read as Int32 and widened to
                    // long.
                    lCountBranchClient = DtR.GetInt32(0);
                }
                DtR.Close();

                // Equal is allowed: 4 rows with a count of 4 passes.
                if (lNumClient < lCountBranchClient)
                {
                    bSuccess = false;
                    strErrorMessage = "จำนวนเครื่องที่มีในสาขานี้ ต้องไม่น้อยกว่า " + lCountBranchClient.ToString() + "\nเนื่องจากได้มีการสร้างข้อมูลเพิ่มเติมของ เครื่องในสาขานี้ไปแล้ว " + lCountBranchClient.ToString() + " เครื่อง !" + "\nกรุณาป้อนใหม่อีกครั้ง!";
                    tbNumClient.Focus();
                    tbNumClient.SelectAll();
                }
                DtR.Close();
            }
            if (bSuccess == true)
            {
                // The transaction covers only the single UPDATE below; the checks above ran
                // outside it.
                Tx = Con.BeginTransaction();
                Cmd.Transaction = Tx;
                try
                {
                    // Clears the parameters left over from the lookups, so the UPDATE gets only
                    // its own.
                    Cmd.Parameters.Clear();
                    // The statement is built piece by piece. Empty optional text fields are
                    // written as SQL NULL rather than as empty strings, while Address, Tel, Fax
                    // and TaxCode are always sent as parameters, even when empty.
                    Cmd.CommandText = "UPDATE Branch SET ";

                    Cmd.CommandText += "BranchCode=";
                    if (tbBranchCode.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + "@BranchCode" + ",";
                        Cmd.Parameters.AddWithValue("@BranchCode", tbBranchCode.Text);
                    }
                    else
                    {
                        Cmd.CommandText += "NULL" + ",";
                    }
                    // Name and BranchName are always parameters, since both were checked to be
                    // non-empty.
                    Cmd.CommandText = Cmd.CommandText + "Name=@Name"
                        + ",BranchName=@BranchName";
                    Cmd.Parameters.AddWithValue("@Name", tbName.Text);
                    Cmd.Parameters.AddWithValue("@BranchName", tbBranchName.Text);

                    if (tbRDBranchName.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + ",RDBranchName=@RDBranchName";
                        Cmd.Parameters.AddWithValue("@RDBranchName", tbRDBranchName.Text);
                    }
                    else
                    {
                        Cmd.CommandText += ",RDBranchName=NULL";
                    }

                    Cmd.CommandText = Cmd.CommandText + ",Address=@Address"
                        + ",Tel=@Tel,Fax=@Fax,TaxCode=@TaxCode";
                    Cmd.Parameters.AddWithValue("@Address", tbAddress.Text);
                    Cmd.Parameters.AddWithValue("@Tel", tbTel.Text);
                    Cmd.Parameters.AddWithValue("@Fax", tbFax.Text);
                    Cmd.Parameters.AddWithValue("@TaxCode", tbTaxCode.Text);

                    if (tbCountryOfOrigin.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + ",CountryOfOrigin=@CountryOfOrigin";
                        Cmd.Parameters.AddWithValue("@CountryOfOrigin", tbCountryOfOrigin.Text);
                    }
                    else
                    {
                        Cmd.CommandText += ",CountryOfOrigin=NULL";
                    }

                    // The numeric values are placed directly into the SQL text. The "#0.00" format
                    // gives, for example, 5 → "5.00" and 12.345 → "12.35".
                    Cmd.CommandText = Cmd.CommandText + ",DiscountP=" + deDiscountP.ToString("#0.00")
                        + ",ChargePercent=" + deChargePercent.ToString("#0.00")
                        + ",NumClient=" + lNumClient.ToString()
                        ;

                    if (tbWebsite.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + ",Website=@Website";
                        Cmd.Parameters.AddWithValue("@Website", tbWebsite.Text);
                    }
                    else
                    {
                        Cmd.CommandText += ",Website=NULL";
                    }

                    // Records the login number of the editor and the server time of the change.
                    Cmd.CommandText = Cmd.CommandText
                        + ",UONumber=" + lLoginONumber.ToString()
                        + ",UTime=GetDate() WHERE BranchNumber=@BranchNumber"
                        ;
                    // Added last, to match the WHERE clause appended just above.
                    Cmd.Parameters.AddWithValue("@BranchNumber", lbBranchNumber.Text);

                    // The affected-row count is not read; if no row matches, this step still
                    // leaves bSuccess true.
                    Cmd.ExecuteNonQuery();
                }
                catch (Exception myException)
                {
                    // A failed UPDATE leaves Tx open but uncommitted; the failure branch below
                    // disposes it.
                    bSuccess = false;
                    strErrorMessage = myException.Message;
                }
            }

            // Commits the transaction before touching the in-memory grid, so the grid only
            // reflects saved data. In the dataset, empty fields are stored as empty strings, even
            // where the database now holds NULL.
            if (bSuccess == true)
            {
                // Committing first means a failure in the dataset update below cannot undo the
                // database change.
                Tx.Commit();
                Tx = null;

                //Select from BranchDataSet but now Edit
                drR = fParent.BranchDataSet.Tables["Branch"].Select("BranchNumber = " + lbBranchNumber.Text);
                // If the parent's dataset has no row with this number, the database is still
                // updated and the grid is left as it was.
                if (drR.Length != 0)
                {
                    // Read and Write from BranchDataSet
                    drR[0]["BranchCode"] = tbBranchCode.Text;
                    // Each column is overwritten from the trimmed text boxes, so the grid shows
                    // exactly what was submitted.
                    drR[0]["Name"] = tbName.Text;
                    drR[0]["BranchName"] = tbBranchName.Text;
                    drR[0]["RDBranchName"] = tbRDBranchName.Text;
                    drR[0]["Address"] = tbAddress.Text;
                    drR[0]["Tel"] = tbTel.Text;
                    drR[0]["Fax"] = tbFax.Text;
                    drR[0]["TaxCode"] = tbTaxCode.Text;
                    drR[0]["CountryOfOrigin"] = tbCountryOfOrigin.Text;
                    // The percentages go in as parsed decimals, not as the formatted text sent in
                    // the SQL.
                    drR[0]["DiscountP"] = deDiscountP;
                    drR[0]["ChargePercent"] = deChargePercent;
                    drR[0]["NumClient"] = lNumClient;
                    // Copied even when the website box was hidden, so whatever the caller loaded
                    // into it is written back.
                    drR[0]["Website"]=tbWebsite.Text;
                }
                // Columns are resized so that longer edited values fit in the parent's grid.
                fParent.dtGBranch.AutoSizeColumns();
            }
            else
            {
                // Disposing an uncommitted transaction rolls back the UPDATE.
                if (Tx != null)
                {
                    // Reached only when the UPDATE itself threw; earlier failures never create Tx.
                    Tx.Dispose();
                    Tx = null;
                }
            }

            // Closing a connection that never opened, because an earlier check failed, has no
            // effect.
            Con.Close();

            // The cursor is restored before any message box, so the error dialog does not show a
            // wait cursor.
            this.Cursor = Cursors.Default;

            // Only a successful edit closes the dialog with OK. On failure the dialog stays open
            // so the user can correct the focused field.
            if (bSuccess == true)
            {
                //แก้ไขรายการเรียบร้อยแล้ว
                System.Windows.Forms.MessageBox.Show("แก้ไขรายการเรียบร้อยแล้ว", "Edit success", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // Setting DialogResult lets a caller that used ShowDialog see the OK result after
                // Close.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The dialog stays open, with focus already placed on the field that failed.
                System.Windows.Forms.MessageBox.Show(strErrorMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// This method is to find Max BranchNumber from table.
        /// </summary>
        private int GetMaxBranchNumber()
        {
            // The default of 1 is what an empty Branch table yields.
            int iMaxBranchNumber = 1;
            SqlConnection Con = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Con.CreateCommand();
            // This open is not wrapped in try, so a connection failure propagates to the caller,
            // whether Load or InsertData.
            Con.Open();

            // MAX returns a single row, holding NULL when the table is empty.
            Cmd.CommandText = "SELECT MAX(BranchNumber) FROM Branch";
            SqlDataReader DtR = Cmd.ExecuteReader();
            while (DtR.Read())
            {
                // With the NULL row the default is kept; otherwise, for example, a maximum of 12
                // gives 13.
                if (!DtR.IsDBNull(0))
                {
                    // Reading with GetInt32 expects BranchNumber to be an int column.
                    iMaxBranchNumber = 1 + DtR.GetInt32(0);
                }
            }
            DtR.Close();
            Con.Close();

            return iMaxBranchNumber;
        }

        /// <summary>
        /// Removes trailing spaces only; leading spaces are kept. The numeric boxes are run through
        /// the same normalizers used when focus leaves them, so values are consistent even if a box
        /// never lost focus.
        /// </summary>
        private void MakeTrueValue()
        {
            // Trimmed values are written back into the boxes, so the checks, the SQL and the
            // dataset all use the same text.
            tbName.Text = tbName.Text.TrimEnd();
            tbBranchCode.Text = tbBranchCode.Text.TrimEnd();
            tbBranchName.Text = tbBranchName.Text.TrimEnd();
            tbRDBranchName.Text = tbRDBranchName.Text.TrimEnd();
            tbAddress.Text = tbAddress.Text.TrimEnd();
            tbTel.Text = tbTel.Text.TrimEnd();
            tbFax.Text = tbFax.Text.TrimEnd();
            tbTaxCode.Text = tbTaxCode.Text.TrimEnd();
            tbCountryOfOrigin.Text = tbCountryOfOrigin.Text.TrimEnd();
            // Trimmed even when the website box is hidden.
            tbWebsite.Text = tbWebsite.Text.TrimEnd();

            // Runs the three Leave normalizers, because pressing Enter can submit without the
            // number boxes ever losing focus.
            tbNumClientLeave();
            tbDiscountPLeave();
            tbChargePercentLeave();
        }

        /// <summary>
        /// Adds a branch. When m_bCheckAddBranchRemain is set, it also spends one unit of the
        /// customer's remaining-branch quota on the FenvoNix server. A new branch gets a
        /// BillNumberRun row for each bill type. On success the form stays open and clears itself
        /// for the next entry; no DialogResult is set.
        /// </summary>
        private void InsertData()
        {
            // Local database connection. The Branch insert and its BillNumberRun rows share one
            // transaction on it.
            SqlConnection Con = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Con.CreateCommand();
            SqlTransaction Tx = null;
            SqlDataReader DtR;

            //For update AddBranchRemain in Customer in FenvoNixServer
            SqlConnection ConServer = null;
            // Both server objects stay null unless the quota check is requested, and the cleanup
            // tests for that.
            SqlCommand CmdServer = null;
            SqlTransaction TxServer = null;

            DateTime CurrentDateTime = DateTime.Now;
            // Set from GetMaxBranchNumber below, before validation; it is used for both the Branch
            // row and its BillNumberRun rows.
            long lBranchNumber = 0;
            string strBranchNamed = "";
            DataRow drBranch = null;
            long lNumClient = 1;
            decimal deDiscountP;
            deDiscountP = 0;
            // As in EditBranch, each step runs only while this flag is true, and strBranchNamed
            // carries the first error message.
            bool bSuccess = true;
            string strBranchName = "";
            decimal deChargePercent;
            deChargePercent = 0;
            // Quota read from the server; it stays 0 when the check is off or when no customer row
            // is found.
            long lAddBranchRemain = 0;

            this.Cursor = Cursors.WaitCursor;

            // Trims the text fields and normalizes the number boxes, as in EditBranch.
            MakeTrueValue();
            // After MakeTrueValue an empty client box is "0", which the positive-count check below
            // rejects.
            lNumClient = Convert.ToInt32(tbNumClient.Text);
            deDiscountP = Convert.ToDecimal(tbDiscountP.Text);
            deChargePercent = Convert.ToDecimal(tbChargePercent.Text);

            // The number is taken at the moment of insert, not from the label shown at load.
            lBranchNumber = GetMaxBranchNumber();

            if (bSuccess == true)
            {
                // A name of only spaces is empty after TrimEnd and is rejected here.
                if (tbName.Text == "")
                {
                    bSuccess = false;
                    strBranchNamed = "กรุณาป้อนชื่อกิจการ ก่อนกดปุ่ม OK";
                    tbName.Focus();
                }
            }
            if (bSuccess == true)
            {
                if (tbBranchName.Text == "")
                {
                    bSuccess = false;
                    strBranchNamed = "กรุณาป้อนชื่อสาขา ก่อนกดปุ่ม OK";
                    tbBranchName.Focus();
                }
            }

            if (bSuccess == true)
            {
                // Add mode has no 10-client cap; only zero is rejected, so any count up to Int32
                // range is accepted.
                if (lNumClient <= 0)
                {
                    bSuccess = false;
                    strBranchNamed = "Max Client (จำนวนเครื่องที่มีในสาขา) ต้องมากกว่า 0 !";
                    tbNumClient.Focus();
                }
            }
            if (bSuccess == true)
            {
                try
                {
                    // The open failure's text becomes the message, and neither server is
                    // contacted.
                    Con.Open();
                }
                catch (Exception myException)
                {
                    bSuccess = false;
                    strBranchNamed = myException.Message;
                }
            }
            if (bSuccess == true)
            {
                if (tbBranchCode.Text != "")
                {
                    // No self-exclusion here, because the new branch has no row yet; any existing
                    // branch with this code is a clash.
                    Cmd.CommandText = "SELECT Name FROM Branch WHERE BranchCode = @BranchCode";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@BranchCode", tbBranchCode.Text);
                    DtR = Cmd.ExecuteReader();
                    // The first clashing branch's Name is quoted in the error message.
                    if (DtR.HasRows == true)
                    {
                        strBranchName = "";
                        if (DtR.Read())
                        {
                            strBranchName = DtR.GetString(0).TrimEnd();
                        }

                        bSuccess = false;
                        strBranchNamed = "Branch Code (รหัสสาขา) ซ้ำกับสาขา \"" + strBranchName + "\"\nกรุณาป้อนใหม่อีกครั้ง!";
                        tbBranchCode.Focus();
                        tbBranchCode.SelectAll();
                    }
                    // Closed before the next query reuses Cmd on the same connection.
                    DtR.Close();
                }
            }
            if (bSuccess == true)
            {
                if (tbBranchName.Text != "")
                {
                    // Branch names must be unique across all existing branches.
                    Cmd.CommandText = "SELECT Name FROM Branch WHERE BranchName = @BranchName";
                    Cmd.Parameters.Clear();
                    Cmd.Parameters.AddWithValue("@BranchName", tbBranchName.Text);
                    DtR = Cmd.ExecuteReader();
                    if (DtR.HasRows == true)
                    {
                        strBranchName = "";
                        if (DtR.Read())
                        {
                            strBranchName = DtR.GetString(0).TrimEnd();
                        }

                        bSuccess = false;
                        strBranchNamed = "Branch Name (ชื่อสาขา) ซ้ำกับสาขา \"" + strBranchName + "\"\nกรุณาป้อนใหม่อีกครั้ง!";
                        tbBranchName.Focus();
                        tbBranchName.SelectAll();
                    }
                    DtR.Close();
                }
            }

            if (bSuccess == true)
            {
                // The server connection and its transaction are opened before the local insert, so
                // a quota server that cannot be reached stops the add before anything is written
                // locally.
                if (m_bCheckAddBranchRemain == true)
                {
                    // Any failure while building, opening or starting the transaction is reported
                    // as a server contact error, and the local database stays untouched.
                    try
                    {
                        // The connection string is rebuilt from the stored server settings on each
                        // add.
                        myClass.ConnectionStringFenvoNixServer = "Data Source=" + myClass.m_strDataSourceFenvoNixServer
                            + ";database=" + myClass.m_strDatabaseNameFenvoNixServer + ";uid=" + myClass.m_strUserNameFenvoNixServer + ";pwd=" + myClass.m_strPasswordFenvoNixServer;
                        ConServer = new SqlConnection(myClass.ConnectionStringFenvoNixServer);
                        CmdServer = ConServer.CreateCommand();

                        // The server transaction starts here and stays open through the read and
                        // the decrement below, until the final commit or dispose.
                        ConServer.Open();
                        TxServer = ConServer.BeginTransaction();
                        // Every later server command must carry this transaction, or it would run
                        // outside it.
                        CmdServer.Transaction = TxServer;
                    }
                    catch (Exception myException)
                    {
                        bSuccess = false;
                        strBranchNamed = "ไม่สามารถติดต่อไปยัง Server FenvoNix ได้ !\n"  + myException.Message;
                    }
                }
            }
            if (bSuccess == true)
            {
                if (m_bCheckAddBranchRemain == true)
                {
                    // Reads the quota for the customer code held by myClass.
                    CmdServer.CommandText = "SELECT AddBranchRemain FROM Customer WHERE Customer.CustomerCode = @CustomerCode";
                    CmdServer.Parameters.Clear();
                    // A null customer code is sent as an empty string.
                    CmdServer.Parameters.AddWithValue("@CustomerCode", myClass.m_strCustomerCode ?? "");
                    // This reader is on the server connection, so it does not conflict with
                    // readers on the local connection.
                    DtR = CmdServer.ExecuteReader();
                    // If no Customer row matches, the quota stays at 0 and the add is refused, the
                    // same as an exhausted quota.
                    if (DtR.Read() == true)
                    {
                        // Only the first matching row is read.
                        lAddBranchRemain = (long)DtR.GetInt32(0);
                    }
                    // Closed before the server command is reused for the UPDATE.
                    DtR.Close();

                    // Only an exact 0 blocks the add.
                    if (lAddBranchRemain == 0)
                    {
                        // The open server transaction is disposed in the failure branch at the
                        // end.
                        bSuccess = false;
                        strBranchNamed = "ขออภัย Code : " + myClass.m_strCustomerCode + "\nไม่มีสิทธิ์เพิ่มสาขา!";
                    }
                }
            }

            if (bSuccess == true)
            {
                // The local transaction starts only after the server quota check passed.
                Tx = Con.BeginTransaction();
                Cmd.Transaction = Tx;
                try
                {
                    // Clears the lookup parameters before the INSERT adds its own.
                    Cmd.Parameters.Clear();
                    // The column list and the values must stay in the same order. Each optional
                    // field adds either a parameter or NULL, followed by its comma.
                    Cmd.CommandText = "INSERT INTO Branch(BranchNumber,BranchCode,Name,BranchName,RDBranchName,Address,Tel,Fax,TaxCode,CountryOfOrigin,DiscountP,ChargePercent,NumClient,Website" +
                        ",CONumber,UONumber,CTime,UTime) Values(" + lBranchNumber.ToString() + ",";

                    // With an empty code the value list so far reads, for a branch numbered 13:
                    // "Values(13,NULL,@Name,@BranchName,".
                    if (tbBranchCode.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + "@BranchCode" + "," + "@Name,@BranchName" + ",";
                        Cmd.Parameters.AddWithValue("@BranchCode", tbBranchCode.Text);
                    }
                    else
                    {
                        Cmd.CommandText += "NULL" + "," + "@Name,@BranchName" + ",";
                    }
                    // Name and BranchName are added after the text that references them;
                    // SqlCommand matches parameters by name, so the order does not matter.
                    Cmd.Parameters.AddWithValue("@Name", tbName.Text);
                    Cmd.Parameters.AddWithValue("@BranchName", tbBranchName.Text);

                    if (tbRDBranchName.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + "@RDBranchName" + ",";
                        Cmd.Parameters.AddWithValue("@RDBranchName", tbRDBranchName.Text);
                    }
                    else
                    {
                        Cmd.CommandText += "NULL" + ",";
                    }

                    // Unlike the optional fields, these four carry no trailing comma; the next
                    // segment begins with its own.
                    Cmd.CommandText = Cmd.CommandText + "@Address,"
                        + "@Tel,@Fax,@TaxCode";
                    Cmd.Parameters.AddWithValue("@Address", tbAddress.Text);
                    Cmd.Parameters.AddWithValue("@Tel", tbTel.Text);
                    Cmd.Parameters.AddWithValue("@Fax", tbFax.Text);
                    Cmd.Parameters.AddWithValue("@TaxCode", tbTaxCode.Text);

                    // CountryOfOrigin supplies its own leading comma, unlike the fields above it.
                    if (tbCountryOfOrigin.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + "," + "@CountryOfOrigin";
                        Cmd.Parameters.AddWithValue("@CountryOfOrigin", tbCountryOfOrigin.Text);
                    }
                    else
                    {
                        Cmd.CommandText += "," + "NULL";
                    }

                    // Here the percentages use myClass's decimal-places format, not the "#0.00"
                    // used in EditBranch.
                    Cmd.CommandText = Cmd.CommandText + "," + deDiscountP.ToString(myClass.GetDecimalPlacesFormatString())   
                        + "," + deChargePercent.ToString(myClass.GetDecimalPlacesFormatString()) + "," + lNumClient.ToString()
                        ;

                    // Website is written as NULL when empty, even if its box was hidden.
                    if (tbWebsite.Text != "")
                    {
                        Cmd.CommandText = Cmd.CommandText + ",@Website";
                        Cmd.Parameters.AddWithValue("@Website", tbWebsite.Text);
                    }
                    else
                    {
                        Cmd.CommandText += ",NULL";
                    }

                    // The same login number fills both the creator and the updater, and both
                    // timestamps use the server time.
                    Cmd.CommandText = Cmd.CommandText
                        + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";

                    // Any failure of the INSERT, such as a key clash on BranchNumber, is caught
                    // and reported with its message.
                    Cmd.ExecuteNonQuery();
                }
                catch (Exception myException)
                {
                    bSuccess = false;
                    strBranchNamed = myException.Message;
                }
            }

            //Row in BillNumberRun
            if (bSuccess == true)
            {
                // Clears the parameters the Branch insert added; the BillNumberRun inserts use
                // none.
                Cmd.Parameters.Clear();
                // One BillNumberRun row is added per bill type, from 1 to
                // m_lBillNumberRunMaxBillType. A maximum of 0 adds none. These rows run on Cmd,
                // which is still bound to Tx, so they commit or roll back together with the Branch
                // insert.
                for(int iI = 1; iI <= myClass.m_lBillNumberRunMaxBillType; iI ++)
                {
                    // Every new row starts with ResetMode 1, NextNumber 1, 7 digits, the year
                    // included, and no prefix.
                    Cmd.CommandText = "INSERT INTO BillNumberRun(BillType,BranchNumber,ResetMode,BillYear,BillMonth,BillDay,Prefix,IncludeBranch,IncludeClientID,IncludeYear,IncludeMonth,IncludeDay,NumDigit,NextNumber,CONumber,UONumber,CTime,UTime)" +
                        " VALUES(" + iI.ToString() + "," + lBranchNumber.ToString() + ",1,GetDate(),MONTH(GetDate()),DAY(GetDate()),NULL,0,0,1,0,0,7,1,1,1,GetDate(),GetDate())";

                    // This call is outside any try block, so a failure here is not turned into an
                    // error message.
                    Cmd.ExecuteNonQuery();
                }
            }
            if (bSuccess == true)
            {
                // The decrement runs after both local inserts, so a failed local insert never
                // spends quota.
                if (m_bCheckAddBranchRemain == true)
                {
                    try
                    {
                        // Spends one unit of the quota. For example, 3 remaining is written back
                        // as 2. The new value is computed from the read taken earlier in this
                        // method.
                        lAddBranchRemain -= 1;

                        // The new value is written as a literal computed locally rather than
                        // decremented on the server.
                        CmdServer.CommandText = "UPDATE Customer SET AddBranchRemain = " + lAddBranchRemain.ToString() + " WHERE CustomerCode = @CustomerCode";
                        CmdServer.Parameters.Clear();
                        CmdServer.Parameters.AddWithValue("@CustomerCode", myClass.m_strCustomerCode ?? "");
                        // Runs inside TxServer; nothing is final until the commit below.
                        CmdServer.ExecuteNonQuery();
                    }
                    catch (Exception myException)
                    {
                        // The error message is the server exception's text; both transactions are
                        // then disposed without committing.
                        bSuccess = false;
                        strBranchNamed = myException.Message;
                    }
                }
            }
            // The server quota commits before the local transaction. Both are committed only after
            // every step above has succeeded.
            if (bSuccess == true)
            {
                if (m_bCheckAddBranchRemain == true)
                {
                    // If this commit succeeds and the local commit below then fails, the quota has
                    // already been spent.
                    TxServer.Commit();
                    TxServer = null;
                }

                // Makes the Branch row and its BillNumberRun rows permanent together.
                Tx.Commit();
                Tx = null;

                // Set Values adding in DataSet
                drBranch = fParent.BranchDataSet.Tables["Branch"].NewRow();
                // The dataset row gets the same number that was used in the INSERT.
                drBranch["BranchNumber"] = lBranchNumber.ToString();
                drBranch["BranchCode"] = tbBranchCode.Text;
                drBranch["Name"] = tbName.Text;
                drBranch["BranchName"] = tbBranchName.Text;
                drBranch["RDBranchName"] = tbRDBranchName.Text;
                drBranch["Tel"] = tbTel.Text;
                drBranch["Fax"] = tbFax.Text;
                drBranch["TaxCode"] = tbTaxCode.Text;
                drBranch["Address"] = tbAddress.Text;
                drBranch["CountryOfOrigin"] = tbCountryOfOrigin.Text;
                // Stored as parsed decimals, matching EditBranch.
                drBranch["DiscountP"] = deDiscountP;
                drBranch["ChargePercent"] = deChargePercent;
                drBranch["NumClient"] = lNumClient;
                // The dataset keeps empty strings where the database stored NULL.
                drBranch["Website"] = tbWebsite.Text;
                // Adding the row to the parent's table makes the new branch appear in the grid.
                // The row count label is then refreshed from the grid.
                fParent.BranchDataSet.Tables["Branch"].Rows.Add(drBranch);

                // Counted after the new row is added, so the label includes it.
                fParent.lbNumberItems.Text = fParent.dtGBranch.RowCount.ToString() + " รายการ";

                // The fields are cleared for the next entry; the form stays in add mode.
                tbName.Text = "";
                tbBranchCode.Text = "";
                tbBranchName.Text = "";
                tbRDBranchName.Text = "";
                tbAddress.Text = "";
                tbTel.Text = "";
                tbFax.Text = "";
                tbTaxCode.Text = "";
                tbCountryOfOrigin.Text = "";

                decimal deZero;
                deZero = 0;
                // Reset with "#0.00", the same format Load uses.
                tbDiscountP.Text = deZero.ToString("#0.00");

                tbChargePercent.Text = deZero.ToString("#0.00");
                // Back to the designer default of one client.
                tbNumClient.Text = "1";
                // Shows the number the next branch would receive, read again after this insert.
                lbBranchNumber.Text = GetMaxBranchNumber().ToString();
                tbWebsite.Text = "";

                // Focus returns to the first field of the entry chain.
                tbName.Focus();
            }
            else
            {
                // Disposing the open transactions rolls back whatever each one had written.
                if (TxServer != null)
                {
                    // The server transaction is disposed first. It exists only when the quota
                    // check started it.
                    TxServer.Dispose();
                    TxServer = null;
                }
                if (Tx != null)
                {
                    // Tx is non-null only if the INSERT or a later step failed after the
                    // transaction began.
                    Tx.Dispose();
                    Tx = null;
                }
            }

            // ConServer may be null when the check was not requested or when opening the
            // connection failed.
            if (m_bCheckAddBranchRemain == true)
            {
                // Closed whether the add succeeded or not, once the server transaction was
                // committed or disposed.
                if (ConServer != null)
                {
                    ConServer.Close();
                }
            }
            // Always reached on a normal exit, so the local connection is not left open between
            // adds.
            Con.Close();

            this.Cursor = Cursors.Default;

            // A successful add shows no message; the cleared form and the new grid row are the
            // only signs.
            if (bSuccess == false)
            {
                System.Windows.Forms.MessageBox.Show(strBranchNamed, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Every Enter handler selects the whole text, so typing in a field reached by Tab or by
        /// the Enter chain replaces its contents.
        /// </summary>
        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }

        private void tbBranchName_Enter(object sender, System.EventArgs e)
        {
            tbBranchName.SelectAll();
        }

        private void tbAddress_Enter(object sender, System.EventArgs e)
        {
            tbAddress.SelectAll();
        }

        private void tbTel_Enter(object sender, System.EventArgs e)
        {
            tbTel.SelectAll();
        }

        private void tbFax_Enter(object sender, System.EventArgs e)
        {
            tbFax.SelectAll();
        }

        private void tbTaxCode_Enter(object sender, System.EventArgs e)
        {
            tbTaxCode.SelectAll();
        }

        private void tbNumClient_Enter(object sender, System.EventArgs e)
        {
            tbNumClient.SelectAll();
        }

        /// <summary>
        /// Only characters accepted by CheckNumber get through. In add mode, Enter here submits the
        /// branch directly; in edit mode it moves back to the first field.
        /// </summary>
        private void tbNumClient_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Characters that myClass.CheckNumber rejects are dropped.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                if (iMode == 0 )
                {
                    // Submits while focus is still here; InsertData normalizes this box itself
                    // through MakeTrueValue.
                    InsertData();
                }
                else
                {
                    // Edit mode never submits from Enter; only the OK button runs EditBranch.
                    tbName.Focus();
                    tbName.SelectAll();
                }
            }
        }

        private void tbNumClient_Leave(object sender, System.EventArgs e)
        {
            // Normalizes as focus leaves. MakeTrueValue calls the same routine before saving.
            tbNumClientLeave();    
        }

        /// <summary>
        /// Empty text becomes "0". Otherwise the round-trip through Int32 strips leading zeros, for
        /// example "007" → "7". Text that is not an integer makes Convert throw.
        /// </summary>
        private void tbNumClientLeave()
        {
            // Note that the Load capture of the original count does not go through this
            // normalizer.
            if (tbNumClient.Text == "")
                tbNumClient.Text = "0";
            else
                tbNumClient.Text = Convert.ToInt32(tbNumClient.Text).ToString() ;
        }

        private void tbBranchCode_Enter(object sender, System.EventArgs e)
        {
            tbBranchCode.SelectAll();
        }

        private void tbBranchCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                // BranchCode leads to BranchName in the Enter chain.
                tbBranchName.Focus();
                tbBranchName.SelectAll();
            }
        }

        private void tbDiscountP_Enter(object sender, System.EventArgs e)
        {
            tbDiscountP.SelectAll();
        }

        /// <summary>
        /// CheckPercent is given the current text and selection so it can judge the text that would
        /// result from the key, not just the key itself.
        /// </summary>
        private void tbDiscountP_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Whether a character is accepted is left entirely to myClass.CheckPercent.
            if (myClass.CheckPercent(e.KeyChar, tbDiscountP.Text, tbDiscountP.SelectionStart, tbDiscountP.SelectionLength) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                // Discount leads to service charge in the Enter chain.
                tbChargePercent.Focus();
            }
        }

        /// <summary>
        /// KeyValue 46 is the Delete key. This works out what the text would be after the deletion,
        /// whether removing the selection or one character at the caret, and marks the key handled
        /// if the result would exceed 99.99.
        /// </summary>
        private void tbDiscountP_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 46)
            {
                string strAmount;
                if (tbDiscountP.SelectionLength > 0)
                {
                    // Example: with "12.50" and "2." selected, the result would be "150", which is
                    // above 99.99, so the key is marked handled.
                    strAmount = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart, tbDiscountP.SelectionLength);
                }
                else if (tbDiscountP.SelectionStart < tbDiscountP.Text.Length)
                {
                    // Example: caret before the dot in "12.50" gives "1250", which is above 99.99
                    // and is marked handled.
                    strAmount = tbDiscountP.Text.Remove(tbDiscountP.SelectionStart, 1);
                }
                else
                {
                    // With the caret at the end nothing would be removed, so the current text is
                    // tested unchanged.
                    strAmount = tbDiscountP.Text;

                }
                if (strAmount != "")
                {
                    // Text that does not parse is left alone here; the Leave normalizer turns it
                    // into 0.
                    if (double.TryParse(strAmount, out double dAmount) && dAmount > 99.99)
                    {
                        e.Handled = true;
                    }
                }
            } 
        }

        private void tbDiscountP_Leave(object sender, System.EventArgs e)
        {
            tbDiscountPLeave();
        }

        /// <summary>
        /// Text that cannot be parsed becomes 0. The value is then rewritten in myClass's
        /// decimal-places format, so the box always holds a number that EditBranch and InsertData
        /// can convert.
        /// </summary>
        private void tbDiscountPLeave()
        {
            decimal deDiscountP;
            deDiscountP = 0;

            try
            {
                // Convert.ToDecimal uses the current culture; empty or malformed text throws and
                // falls to the catch.
                deDiscountP = Convert.ToDecimal(tbDiscountP.Text);
            }
            catch
            {
                deDiscountP = 0;
            }

            // Rewrites even valid input, so the box always ends in the format myClass chooses.
            tbDiscountP.Text = deDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
        }

        private void tbCountryOfOrigin_Enter(object sender, System.EventArgs e)
        {
            tbCountryOfOrigin.SelectAll();
        }

        private void tbCountryOfOrigin_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                // CountryOfOrigin leads to the discount box; that box's Enter handler selects its
                // text.
                tbDiscountP.Focus();
            }
        }

        private void tbRDBranchName_Enter(object sender, System.EventArgs e)
        {
            tbRDBranchName.SelectAll();
        }

        private void tbRDBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (myClass.CheckString(e.KeyChar) == false)
            {
                e.Handled = true;
            }
            if (e.KeyChar == Convert.ToChar(13))
            {
                // RDBranchName leads to Address.
                tbAddress.Focus();
                tbAddress.SelectAll();
            }
        }

        private void tbChargePercent_Enter(object sender, System.EventArgs e)
        {
            tbChargePercent.SelectAll();
        }

        /// <summary>
        /// This repeats the Delete-key check from the discount box, applied to the service charge.
        /// </summary>
        private void tbChargePercent_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 46)
            {
                string strAmount;
                if (tbChargePercent.SelectionLength > 0)
                {
                    // Same selection rule as the discount box: a selection is removed as a whole.
                    strAmount = tbChargePercent.Text.Remove(tbChargePercent.SelectionStart, tbChargePercent.SelectionLength);
                }
                else if (tbChargePercent.SelectionStart < tbChargePercent.Text.Length)
                {
                    // Otherwise the single character after the caret is the one that would be
                    // deleted.
                    strAmount = tbChargePercent.Text.Remove(tbChargePercent.SelectionStart, 1);
                }
                else
                {
                    strAmount = tbChargePercent.Text;

                }
                if (strAmount != "")
                {
                    // The same 99.99 ceiling as the discount; unparseable text is not blocked.
                    if (double.TryParse(strAmount, out double dAmount) && dAmount > 99.99)
                    {
                        e.Handled = true;
                    }
                }
            } 
        }

        private void tbChargePercent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // CheckPercent judges the key against the current text and selection, as for the
            // discount.
            if (myClass.CheckPercent(e.KeyChar, tbChargePercent.Text, tbChargePercent.SelectionStart, tbChargePercent.SelectionLength) == false)
            {
                e.Handled = true;
            }
            // When the client count box is disabled, service charge is the last field to fill.
            // Enter then acts as the final key: it submits in add mode, or wraps back to the name
            // in edit mode.
            if (e.KeyChar == Convert.ToChar(13))
            {
                if (tbNumClient.Enabled == true)
                {
                    // When the client box is enabled, it is the next stop in the chain.
                    tbNumClient.Focus();
                }
                else
                {
                    if (iMode == 0)
                    {
                        // Submits straight from this box; MakeTrueValue normalizes the charge even
                        // though focus never left.
                        InsertData();
                    }
                    else
                    {
                        tbName.Focus();
                        tbName.SelectAll();
                    }
                }
            }
        }

        private void tbChargePercent_Leave(object sender, System.EventArgs e)
        {
            tbChargePercentLeave();
        }

        /// <summary>
        /// As with the discount, input that cannot be parsed becomes 0 and is reformatted with
        /// myClass's decimal-places format.
        /// </summary>
        private void tbChargePercentLeave()
        {
            decimal deChargePercent;
            deChargePercent = 0;

            try
            {
                // An empty box throws here and becomes 0 in the catch.
                deChargePercent = Convert.ToDecimal(tbChargePercent.Text);
            }
            catch
            {
                deChargePercent = 0;
            }

            // Uses the same format string as the discount box, so both percentages look alike in
            // the form.
            tbChargePercent.Text = deChargePercent.ToString(myClass.GetDecimalPlacesFormatString());
        }
    }
}
