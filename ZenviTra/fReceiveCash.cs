/*
 * Collects a customer payment as system-currency cash typed into tbCash, plus foreign-currency
 * amounts kept as rows of the "DrawerCurrency" table, and compares the total with the outstanding
 * balance shown in lbTotalRemainPay. The caller must set myClass, both data sets and
 * lbTotalRemainPay before the form loads, because Load reads them. Every edit to the cash text or
 * to the foreign rows runs ShowTotalCashReceive, which rewrites lbTotalCashReceive. btOK_Click
 * parses that label to choose between a full payment, a partial payment or a refusal. It leaves
 * the outcome in the public dCash* fields, m_dRemainPay and DialogResult; the money-card path
 * leaves m_bUseMCard instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using Janus.Windows.GridEX;


namespace ZenviTra
{
	/// <summary>
	/// Summary description for fReceiveCash.
	/// </summary>
	public class fReceiveCash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
		public  System.Windows.Forms.TextBox tbCash;
		private System.Windows.Forms.Label lbSystemCash;
		private System.Windows.Forms.Label label12;
		public System.Windows.Forms.Label lbTotalRemainPay;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bDot;
		private System.Windows.Forms.Button bNum0;
		private System.Windows.Forms.Button bBack;
		private System.Windows.Forms.Button bClear;
		private System.Windows.Forms.Button bNum9;
		private System.Windows.Forms.Button bNum8;
		private System.Windows.Forms.Button bNum7;
		private System.Windows.Forms.Button bNum3;
		private System.Windows.Forms.Button bNum2;
		private System.Windows.Forms.Button bNum1;
		private System.Windows.Forms.Button bNum6;
		private System.Windows.Forms.Button bNum5;
		private System.Windows.Forms.Button bNum4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btMCard;
		public System.Windows.Forms.Label lbForeignCash;
		private System.Windows.Forms.Label lbForeignCashPre;
		public Janus.Windows.GridEX.GridEX dtGDrawerCurrency;
		private System.Windows.Forms.Button btCurrency2;
		private System.Windows.Forms.Button btCurrency3;
		private System.Windows.Forms.Button btCurrency5;
		private System.Windows.Forms.Button btCurrency4;
		private System.Windows.Forms.Button btOtherCurrency;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label lbTotalCashReceive;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btDelectCurrency;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Its lbTotalRemainPay text is read for the customer display on a full payment when
		/// iFromSell is false, so it must be set for that path.
		/// </summary>
		public fReceiveMoney fPReceiveMoney = null;
		/// <summary>
		/// Passed on unchanged to each fReceiveForeignCash dialog.
		/// </summary>
		public long lLoginONumber = 0;			
		/// <summary>
		/// When 0, Load fills tbCash with the whole outstanding amount so the cashier can just
		/// confirm.
		/// </summary>
		public int iSellAutoReceiveCash = 1;
		public string m_strSystemCurrencyName = "";
		/// <summary>
		/// When true, a full payment skips opening the drawer and the change dialog.
		/// </summary>
		public bool iFromSell = false;
		/// <summary>
		/// Parsed from lbTotalRemainPay in Load; btOK_Click compares every received total against
		/// it.
		/// </summary>
		private decimal dTotalRemainPay = 0;		
		public bool m_bUseMCard = false;
		public bool m_bShowChangeMoney = false;
		/// <summary>
		/// This and the next three fields are outputs that btOK_Click writes before it closes with
		/// OK.
		/// </summary>
		public decimal dCashPrice = 0;
		public decimal dCashReceiveMoney = 0;
		public decimal dCashChangeMoney = 0;
		public decimal dCashReceiveNet = 0;
		/// <summary>
		/// Reset to 0 on every OK press; it is positive only after a partial collection.
		/// </summary>
		public decimal m_dRemainPay = 0;
		public MyClass myClass;
		
		
		/// <summary>
		/// Its "Currency" table needs ID, Name and ExchangeRate columns; row 0 never gets a button,
		/// and rows 1 to 4 map to F2 to F5.
		/// </summary>
		public DataSet CurrencyDataSet = new DataSet();
		public DataSet DrawerCurrencyDataSet = new DataSet();

		/// <summary>
		/// Read once in Load from the access level "CollectSomeCash"; it decides whether a short
		/// payment may be accepted.
		/// </summary>
		private bool m_bCanCollectSomeCash = false;


		public fReceiveCash()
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
			this.tbCash = new System.Windows.Forms.TextBox();
			this.lbSystemCash = new System.Windows.Forms.Label();
			this.lbTotalRemainPay = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bDot = new System.Windows.Forms.Button();
			this.bNum0 = new System.Windows.Forms.Button();
			this.bBack = new System.Windows.Forms.Button();
			this.bClear = new System.Windows.Forms.Button();
			this.bNum9 = new System.Windows.Forms.Button();
			this.bNum8 = new System.Windows.Forms.Button();
			this.bNum7 = new System.Windows.Forms.Button();
			this.bNum3 = new System.Windows.Forms.Button();
			this.bNum2 = new System.Windows.Forms.Button();
			this.bNum1 = new System.Windows.Forms.Button();
			this.bNum6 = new System.Windows.Forms.Button();
			this.bNum5 = new System.Windows.Forms.Button();
			this.bNum4 = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.btMCard = new System.Windows.Forms.Button();
			this.lbForeignCash = new System.Windows.Forms.Label();
			this.lbForeignCashPre = new System.Windows.Forms.Label();
			this.dtGDrawerCurrency = new Janus.Windows.GridEX.GridEX();
			this.btCurrency2 = new System.Windows.Forms.Button();
			this.btCurrency3 = new System.Windows.Forms.Button();
			this.btCurrency5 = new System.Windows.Forms.Button();
			this.btCurrency4 = new System.Windows.Forms.Button();
			this.btOtherCurrency = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.lbTotalCashReceive = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.btDelectCurrency = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.btOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtGDrawerCurrency)).BeginInit();
			this.SuspendLayout();
			// 
			// tbCash
			// 
			this.tbCash.BackColor = System.Drawing.Color.White;
			this.tbCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.tbCash.ForeColor = System.Drawing.Color.Blue;
			this.tbCash.Location = new System.Drawing.Point(320, 128);
			this.tbCash.MaxLength = 12;
			this.tbCash.Name = "tbCash";
			this.tbCash.Size = new System.Drawing.Size(317, 62);
			this.tbCash.TabIndex = 7;
			this.tbCash.Text = "";
			this.tbCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCash.TextChanged += new System.EventHandler(this.tbCash_TextChanged);
			this.tbCash.Leave += new System.EventHandler(this.tbCash_Leave);
			this.tbCash.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCash_KeyPress);
			// 
			// lbSystemCash
			// 
			this.lbSystemCash.BackColor = System.Drawing.Color.Transparent;
			this.lbSystemCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbSystemCash.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbSystemCash.Location = new System.Drawing.Point(12, 126);
			this.lbSystemCash.Name = "lbSystemCash";
			this.lbSystemCash.Size = new System.Drawing.Size(302, 62);
			this.lbSystemCash.TabIndex = 6;
			this.lbSystemCash.Text = "เงินที่ได้รับ";
			this.lbSystemCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbTotalRemainPay
			// 
			this.lbTotalRemainPay.BackColor = System.Drawing.Color.Transparent;
			this.lbTotalRemainPay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTotalRemainPay.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbTotalRemainPay.ForeColor = System.Drawing.Color.Red;
			this.lbTotalRemainPay.Location = new System.Drawing.Point(320, 6);
			this.lbTotalRemainPay.Name = "lbTotalRemainPay";
			this.lbTotalRemainPay.Size = new System.Drawing.Size(317, 60);
			this.lbTotalRemainPay.TabIndex = 3;
			this.lbTotalRemainPay.Text = "0";
			this.lbTotalRemainPay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label12.Location = new System.Drawing.Point(14, 5);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(304, 60);
			this.label12.TabIndex = 2;
			this.label12.Text = "รวมยอดค้างชำระ";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(6, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(119, 41);
			this.label1.TabIndex = 0;
			this.label1.Text = "เงินสด";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.bDot);
			this.groupBox1.Controls.Add(this.bNum0);
			this.groupBox1.Controls.Add(this.bBack);
			this.groupBox1.Controls.Add(this.bClear);
			this.groupBox1.Controls.Add(this.bNum9);
			this.groupBox1.Controls.Add(this.bNum8);
			this.groupBox1.Controls.Add(this.bNum7);
			this.groupBox1.Controls.Add(this.bNum3);
			this.groupBox1.Controls.Add(this.bNum2);
			this.groupBox1.Controls.Add(this.bNum1);
			this.groupBox1.Controls.Add(this.bNum6);
			this.groupBox1.Controls.Add(this.bNum5);
			this.groupBox1.Controls.Add(this.bNum4);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.groupBox1.Location = new System.Drawing.Point(699, 59);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(263, 350);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Num Input";
			// 
			// bDot
			// 
			this.bDot.BackColor = System.Drawing.Color.Transparent;
			this.bDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bDot.Location = new System.Drawing.Point(171, 271);
			this.bDot.Name = "bDot";
			this.bDot.Size = new System.Drawing.Size(70, 60);
			this.bDot.TabIndex = 12;
			this.bDot.Text = ".";
			this.bDot.UseVisualStyleBackColor = false;
			this.bDot.Click += new System.EventHandler(this.bDot_Click);
			// 
			// bNum0
			// 
			this.bNum0.BackColor = System.Drawing.Color.Transparent;
			this.bNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum0.Location = new System.Drawing.Point(26, 271);
			this.bNum0.Name = "bNum0";
			this.bNum0.Size = new System.Drawing.Size(143, 60);
			this.bNum0.TabIndex = 11;
			this.bNum0.Text = "0";
			this.bNum0.UseVisualStyleBackColor = false;
			this.bNum0.Click += new System.EventHandler(this.bNum0_Click);
			// 
			// bBack
			// 
			this.bBack.BackColor = System.Drawing.Color.Violet;
			this.bBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bBack.Location = new System.Drawing.Point(171, 19);
			this.bBack.Name = "bBack";
			this.bBack.Size = new System.Drawing.Size(70, 60);
			this.bBack.TabIndex = 1;
			this.bBack.Text = "<=";
			this.bBack.UseVisualStyleBackColor = false;
			this.bBack.Click += new System.EventHandler(this.bBack_Click);
			// 
			// bClear
			// 
			this.bClear.BackColor = System.Drawing.Color.SkyBlue;
			this.bClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bClear.Location = new System.Drawing.Point(26, 19);
			this.bClear.Name = "bClear";
			this.bClear.Size = new System.Drawing.Size(143, 60);
			this.bClear.TabIndex = 0;
			this.bClear.Text = "Clear";
			this.bClear.UseVisualStyleBackColor = false;
			this.bClear.Click += new System.EventHandler(this.bClear_Click);
			// 
			// bNum9
			// 
			this.bNum9.BackColor = System.Drawing.Color.Transparent;
			this.bNum9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum9.Location = new System.Drawing.Point(171, 82);
			this.bNum9.Name = "bNum9";
			this.bNum9.Size = new System.Drawing.Size(70, 60);
			this.bNum9.TabIndex = 4;
			this.bNum9.Text = "9";
			this.bNum9.UseVisualStyleBackColor = false;
			this.bNum9.Click += new System.EventHandler(this.bNum9_Click);
			// 
			// bNum8
			// 
			this.bNum8.BackColor = System.Drawing.Color.Transparent;
			this.bNum8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum8.Location = new System.Drawing.Point(99, 82);
			this.bNum8.Name = "bNum8";
			this.bNum8.Size = new System.Drawing.Size(70, 60);
			this.bNum8.TabIndex = 3;
			this.bNum8.Text = "8";
			this.bNum8.UseVisualStyleBackColor = false;
			this.bNum8.Click += new System.EventHandler(this.bNum8_Click);
			// 
			// bNum7
			// 
			this.bNum7.BackColor = System.Drawing.Color.Transparent;
			this.bNum7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum7.Location = new System.Drawing.Point(26, 82);
			this.bNum7.Name = "bNum7";
			this.bNum7.Size = new System.Drawing.Size(70, 60);
			this.bNum7.TabIndex = 2;
			this.bNum7.Text = "7";
			this.bNum7.UseVisualStyleBackColor = false;
			this.bNum7.Click += new System.EventHandler(this.bNum7_Click);
			// 
			// bNum3
			// 
			this.bNum3.BackColor = System.Drawing.Color.Transparent;
			this.bNum3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum3.Location = new System.Drawing.Point(171, 208);
			this.bNum3.Name = "bNum3";
			this.bNum3.Size = new System.Drawing.Size(70, 60);
			this.bNum3.TabIndex = 10;
			this.bNum3.Text = "3";
			this.bNum3.UseVisualStyleBackColor = false;
			this.bNum3.Click += new System.EventHandler(this.bNum3_Click);
			// 
			// bNum2
			// 
			this.bNum2.BackColor = System.Drawing.Color.Transparent;
			this.bNum2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum2.Location = new System.Drawing.Point(99, 208);
			this.bNum2.Name = "bNum2";
			this.bNum2.Size = new System.Drawing.Size(70, 60);
			this.bNum2.TabIndex = 9;
			this.bNum2.Text = "2";
			this.bNum2.UseVisualStyleBackColor = false;
			this.bNum2.Click += new System.EventHandler(this.bNum2_Click);
			// 
			// bNum1
			// 
			this.bNum1.BackColor = System.Drawing.Color.Transparent;
			this.bNum1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum1.Location = new System.Drawing.Point(26, 208);
			this.bNum1.Name = "bNum1";
			this.bNum1.Size = new System.Drawing.Size(70, 60);
			this.bNum1.TabIndex = 8;
			this.bNum1.Text = "1";
			this.bNum1.UseVisualStyleBackColor = false;
			this.bNum1.Click += new System.EventHandler(this.bNum1_Click);
			// 
			// bNum6
			// 
			this.bNum6.BackColor = System.Drawing.Color.Transparent;
			this.bNum6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum6.Location = new System.Drawing.Point(171, 145);
			this.bNum6.Name = "bNum6";
			this.bNum6.Size = new System.Drawing.Size(70, 60);
			this.bNum6.TabIndex = 7;
			this.bNum6.Text = "6";
			this.bNum6.UseVisualStyleBackColor = false;
			this.bNum6.Click += new System.EventHandler(this.bNum6_Click);
			// 
			// bNum5
			// 
			this.bNum5.BackColor = System.Drawing.Color.Transparent;
			this.bNum5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum5.Location = new System.Drawing.Point(99, 145);
			this.bNum5.Name = "bNum5";
			this.bNum5.Size = new System.Drawing.Size(70, 60);
			this.bNum5.TabIndex = 6;
			this.bNum5.Text = "5";
			this.bNum5.UseVisualStyleBackColor = false;
			this.bNum5.Click += new System.EventHandler(this.bNum5_Click);
			// 
			// bNum4
			// 
			this.bNum4.BackColor = System.Drawing.Color.Transparent;
			this.bNum4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.bNum4.Location = new System.Drawing.Point(26, 145);
			this.bNum4.Name = "bNum4";
			this.bNum4.Size = new System.Drawing.Size(70, 60);
			this.bNum4.TabIndex = 5;
			this.bNum4.Text = "4";
			this.bNum4.UseVisualStyleBackColor = false;
			this.bNum4.Click += new System.EventHandler(this.bNum4_Click);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(640, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 62);
			this.label4.TabIndex = 8;
			this.label4.Text = "<==";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btMCard
			// 
			this.btMCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btMCard.BackColor = System.Drawing.Color.Pink;
			this.btMCard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btMCard.Location = new System.Drawing.Point(699, 5);
			this.btMCard.Name = "btMCard";
			this.btMCard.Size = new System.Drawing.Size(263, 45);
			this.btMCard.TabIndex = 18;
			this.btMCard.Text = "[F10] &Money Card (ใช้บัตรเงินสด)";
			this.btMCard.UseVisualStyleBackColor = false;
			this.btMCard.Visible = false;
			this.btMCard.Click += new System.EventHandler(this.btMCard_Click);
			// 
			// lbForeignCash
			// 
			this.lbForeignCash.BackColor = System.Drawing.Color.PaleGoldenrod;
			this.lbForeignCash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbForeignCash.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbForeignCash.ForeColor = System.Drawing.Color.Blue;
			this.lbForeignCash.Location = new System.Drawing.Point(318, 192);
			this.lbForeignCash.Name = "lbForeignCash";
			this.lbForeignCash.Size = new System.Drawing.Size(319, 60);
			this.lbForeignCash.TabIndex = 10;
			this.lbForeignCash.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbForeignCash.TextChanged += new System.EventHandler(this.lbForeignCash_TextChanged);
			// 
			// lbForeignCashPre
			// 
			this.lbForeignCashPre.BackColor = System.Drawing.Color.Transparent;
			this.lbForeignCashPre.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbForeignCashPre.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbForeignCashPre.Location = new System.Drawing.Point(12, 191);
			this.lbForeignCashPre.Name = "lbForeignCashPre";
			this.lbForeignCashPre.Size = new System.Drawing.Size(304, 60);
			this.lbForeignCashPre.TabIndex = 9;
			this.lbForeignCashPre.Text = "มูลค่าเงินต่างประเทศที่ได้รับ";
			this.lbForeignCashPre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtGDrawerCurrency
			// 
			this.dtGDrawerCurrency.AccessibleDescription = "";
			this.dtGDrawerCurrency.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGDrawerCurrency.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGDrawerCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this.dtGDrawerCurrency.AutoEdit = true;
			this.dtGDrawerCurrency.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGDrawerCurrency.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGDrawerCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dtGDrawerCurrency.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGDrawerCurrency.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGDrawerCurrency.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGDrawerCurrency.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGDrawerCurrency.GroupByBoxVisible = false;
			this.dtGDrawerCurrency.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGDrawerCurrency.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGDrawerCurrency.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.dtGDrawerCurrency.Location = new System.Drawing.Point(12, 254);
			this.dtGDrawerCurrency.Name = "dtGDrawerCurrency";
			this.dtGDrawerCurrency.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGDrawerCurrency.Size = new System.Drawing.Size(625, 189);
			this.dtGDrawerCurrency.TabIndex = 11;
			this.dtGDrawerCurrency.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// btCurrency2
			// 
			this.btCurrency2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCurrency2.BackColor = System.Drawing.Color.LightSkyBlue;
			this.btCurrency2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCurrency2.Location = new System.Drawing.Point(12, 444);
			this.btCurrency2.Name = "btCurrency2";
			this.btCurrency2.Size = new System.Drawing.Size(115, 55);
			this.btCurrency2.TabIndex = 12;
			this.btCurrency2.Text = "[F2]";
			this.btCurrency2.UseVisualStyleBackColor = false;
			this.btCurrency2.Visible = false;
			this.btCurrency2.Click += new System.EventHandler(this.btCurrency2_Click);
			// 
			// btCurrency3
			// 
			this.btCurrency3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCurrency3.BackColor = System.Drawing.Color.LightSkyBlue;
			this.btCurrency3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCurrency3.Location = new System.Drawing.Point(126, 444);
			this.btCurrency3.Name = "btCurrency3";
			this.btCurrency3.Size = new System.Drawing.Size(115, 55);
			this.btCurrency3.TabIndex = 13;
			this.btCurrency3.Text = "[F3]";
			this.btCurrency3.UseVisualStyleBackColor = false;
			this.btCurrency3.Visible = false;
			this.btCurrency3.Click += new System.EventHandler(this.btCurrency3_Click);
			// 
			// btCurrency5
			// 
			this.btCurrency5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCurrency5.BackColor = System.Drawing.Color.LightSkyBlue;
			this.btCurrency5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCurrency5.Location = new System.Drawing.Point(354, 444);
			this.btCurrency5.Name = "btCurrency5";
			this.btCurrency5.Size = new System.Drawing.Size(115, 55);
			this.btCurrency5.TabIndex = 15;
			this.btCurrency5.Text = "[F5]";
			this.btCurrency5.UseVisualStyleBackColor = false;
			this.btCurrency5.Visible = false;
			this.btCurrency5.Click += new System.EventHandler(this.btCurrency5_Click);
			// 
			// btCurrency4
			// 
			this.btCurrency4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCurrency4.BackColor = System.Drawing.Color.LightSkyBlue;
			this.btCurrency4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCurrency4.Location = new System.Drawing.Point(240, 444);
			this.btCurrency4.Name = "btCurrency4";
			this.btCurrency4.Size = new System.Drawing.Size(115, 55);
			this.btCurrency4.TabIndex = 14;
			this.btCurrency4.Text = "[F4]";
			this.btCurrency4.UseVisualStyleBackColor = false;
			this.btCurrency4.Visible = false;
			this.btCurrency4.Click += new System.EventHandler(this.btCurrency4_Click);
			// 
			// btOtherCurrency
			// 
			this.btOtherCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btOtherCurrency.BackColor = System.Drawing.Color.LightSkyBlue;
			this.btOtherCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOtherCurrency.Location = new System.Drawing.Point(468, 444);
			this.btOtherCurrency.Name = "btOtherCurrency";
			this.btOtherCurrency.Size = new System.Drawing.Size(95, 55);
			this.btOtherCurrency.TabIndex = 16;
			this.btOtherCurrency.Text = "[F6] Other";
			this.btOtherCurrency.UseVisualStyleBackColor = false;
			this.btOtherCurrency.Visible = false;
			this.btOtherCurrency.Click += new System.EventHandler(this.btOtherCurrency_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(6, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(119, 41);
			this.label3.TabIndex = 1;
			this.label3.Text = "Cash";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbTotalCashReceive
			// 
			this.lbTotalCashReceive.BackColor = System.Drawing.Color.Transparent;
			this.lbTotalCashReceive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbTotalCashReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.lbTotalCashReceive.ForeColor = System.Drawing.Color.Blue;
			this.lbTotalCashReceive.Location = new System.Drawing.Point(320, 67);
			this.lbTotalCashReceive.Name = "lbTotalCashReceive";
			this.lbTotalCashReceive.Size = new System.Drawing.Size(317, 60);
			this.lbTotalCashReceive.TabIndex = 5;
			this.lbTotalCashReceive.Text = "0";
			this.lbTotalCashReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label6.Location = new System.Drawing.Point(14, 66);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(304, 60);
			this.label6.TabIndex = 4;
			this.label6.Text = "รวมเงินที่ได้รับ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btDelectCurrency
			// 
			this.btDelectCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btDelectCurrency.BackColor = System.Drawing.Color.LightCoral;
			this.btDelectCurrency.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btDelectCurrency.Location = new System.Drawing.Point(562, 444);
			this.btDelectCurrency.Name = "btDelectCurrency";
			this.btDelectCurrency.Size = new System.Drawing.Size(75, 55);
			this.btDelectCurrency.TabIndex = 17;
			this.btDelectCurrency.Text = "&Delete";
			this.btDelectCurrency.UseVisualStyleBackColor = false;
			this.btDelectCurrency.Visible = false;
			this.btDelectCurrency.Click += new System.EventHandler(this.btDelectCurrency_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.OrangeRed;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Cancelsmall;
			this.btCancel.Location = new System.Drawing.Point(828, 415);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(134, 84);
			this.btCancel.TabIndex = 21;
			this.btCancel.Text = "&Cancel";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btOK.BackColor = System.Drawing.Color.Yellow;
			this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
			this.btOK.Location = new System.Drawing.Point(699, 415);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(123, 84);
			this.btOK.TabIndex = 20;
			this.btOK.Text = "&OK";
			this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOK.UseVisualStyleBackColor = false;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// fReceiveCash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.SpringGreen;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(974, 512);
			this.Controls.Add(this.btDelectCurrency);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lbTotalCashReceive);
			this.Controls.Add(this.btOtherCurrency);
			this.Controls.Add(this.btCurrency5);
			this.Controls.Add(this.btCurrency4);
			this.Controls.Add(this.btCurrency3);
			this.Controls.Add(this.btCurrency2);
			this.Controls.Add(this.dtGDrawerCurrency);
			this.Controls.Add(this.lbForeignCash);
			this.Controls.Add(this.lbForeignCashPre);
			this.Controls.Add(this.btMCard);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbCash);
			this.Controls.Add(this.lbSystemCash);
			this.Controls.Add(this.lbTotalRemainPay);
			this.Controls.Add(this.label12);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(990, 550);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(990, 550);
			this.Name = "fReceiveCash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Receive Cash (รับเงินสดจากลูกค้า)";
			this.Load += new System.EventHandler(this.ReceiveCash_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtGDrawerCurrency)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void ReceiveCash_Load(object sender, System.EventArgs e)
		{
			string strShowButtonX = "";

			// Adds the system currency name to the caption; this runs once per Load.
			lbSystemCash.Text = lbSystemCash.Text + " (" + m_strSystemCurrencyName + ")";
			m_bCanCollectSomeCash = myClass.GetAccessLevelAllow("CollectSomeCash");

			//Set Foreign Currency 1-4
			for (int i = 1; i < CurrencyDataSet.Tables["Currency"].Rows.Count && i < 5; i++)
			{
				// Row i goes to the button for F(i+1), and that same i is the row index passed to
				// ReceiveForeignCash by both the button and the key handler.
				strShowButtonX = Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[i]["Name"]).TrimEnd();
				switch (i)
				{
					case 1:
						btCurrency2.Text = "[F2] " + strShowButtonX;
						btCurrency2.Visible = true;
						break;

					case 2:
						btCurrency3.Text = "[F3] " + strShowButtonX;
						btCurrency3.Visible = true;
						break;

					case 3:
						btCurrency4.Text = "[F4] " + strShowButtonX;
						btCurrency4.Visible = true;
						break;

					case 4:
						btCurrency5.Text = "[F5] " + strShowButtonX;
						btCurrency5.Visible = true;
						break;
				}
				btDelectCurrency.Visible = true;
			}
			// If Currency > 4 (excluding Local Currency) Show Other Currency Button
			if (CurrencyDataSet.Tables["Currency"].Rows.Count > 5)
			{
				// More than five rows means some currencies beyond rows 1 to 4 have no button of
				// their own, so they are reached through the picker.
				btOtherCurrency.Visible = true;
			}


			//Set Datasource Drawer Currency
			dtGDrawerCurrency.SetDataBinding(DrawerCurrencyDataSet, "DrawerCurrency");
			// Builds the grid columns from the bound table; the four helpers below look columns up
			// by name, so they must run after this call.
			dtGDrawerCurrency.RetrieveStructure();
			ChangeGridFormatCurrency();
			HideGridCurrency();
			SetColumnColorCurrency();
			ChangeGridColumnNameCurrency();
			dtGDrawerCurrency.AutoSizeColumns();

			if (iSellAutoReceiveCash == 0)
			{
				// CutComma strips the thousands separators so the prefilled text parses as a
				// number.
				tbCash.Text = myClass.CutComma(lbTotalRemainPay.Text);
			}
			else
			{
			}
			// For example, a label of "1,250.00" gives 1250.00.
			dTotalRemainPay = Convert.ToDecimal(myClass.CutComma(lbTotalRemainPay.Text));

			if (myClass.bCanUseMCard)
			{
				btMCard.Visible = true;
			}
			// The first total already includes any foreign rows the caller placed in
			// DrawerCurrency.
			ShowTotalCashReceive();
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// WParam is compared with Windows virtual-key codes: 27 is Esc, 113 to 117 are F2 to
			// F6, and 121 is F10. Each of these keys is consumed even when its button is hidden.
			if (msg.WParam.ToInt32() == 27)	//Esc
			{
				this.Close();
				return true;
			}
			else if (msg.WParam.ToInt32() == 113)	//F2
			{
				if (btCurrency2.Visible)
				{
					ReceiveForeignCash(1);
				}
				return true;
			}
			else if (msg.WParam.ToInt32() == 114)	//F3
			{
				if (btCurrency3.Visible)
				{
					ReceiveForeignCash(2);
				}
				return true;
			}
			else if (msg.WParam.ToInt32() == 115)	//F4
			{
				if (btCurrency4.Visible)
				{
					ReceiveForeignCash(3);
				}
				return true;
			}
			else if (msg.WParam.ToInt32() == 116)		//F5
			{
				if (btCurrency5.Visible)
				{
					ReceiveForeignCash(4);
				}
				return true;
			}
			else if (msg.WParam.ToInt32() == 117)		//F6
			{
				if (btOtherCurrency.Visible)
				{
					btOtherCurrencyClick();
				}
				return true;
			}
			else if (msg.WParam.ToInt32() == 121)	// F10
			{
				// Unlike the button handler, F10 also requires that myClass is not in offline
				// mode.
				if (myClass.bCanUseMCard && !myClass.m_bOffLineMode)
				{
					btMCardClick();
				}
				return true;
			}

			//Call the original function to process the other keys
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ChangeGridFormatCurrency()
		{
			System.Type type1;
			// Integer columns get grouped whole numbers. ExchangeRate gets its own format, other
			// decimals use the application's decimal-place format, and dates show the day, full
			// month and year. All numbers are right-aligned.
			foreach(DataColumn dtCol in DrawerCurrencyDataSet.Tables["DrawerCurrency"].Columns)
			{
				type1 = dtCol.DataType;
				if (type1 == System.Type.GetType("System.Int16") || type1 == System.Type.GetType("System.Int32") || type1 == System.Type.GetType("System.Int64"))
				{
					dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].FormatString = "N0";
					dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (type1 == System.Type.GetType("System.Decimal"))
				{
					if(dtCol.ColumnName == "ExchangeRate")
					{
						dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].FormatString = myClass.m_strExchangeRateFormatString;
					}
					else
					{
						dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					}

					dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].TextAlignment = TextAlignment.Far;
				}
				else if (type1 == System.Type.GetType("System.DateTime"))
				{
					dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].FormatString = "dd MMMM yyyy";
					dtGDrawerCurrency.RootTable.Columns[dtCol.ColumnName].TextAlignment = TextAlignment.Near;
				}
			}
		}

		private void SetColumnColorCurrency()
		{
			GridEXFormatStyle StyleSnow = new GridEXFormatStyle();
			// SystemMoney cells take the colour of lbForeignCash, because that label shows their
			// sum.
			StyleSnow.BackColor = lbForeignCash.BackColor;

			dtGDrawerCurrency.RootTable.Columns["SystemMoney"].CellStyle = StyleSnow;
		}

		private void HideGridCurrency()
		{
			// The column is only hidden; ReceiveForeignCash still selects rows by CurrencyID.
			dtGDrawerCurrency.RootTable.Columns["CurrencyID"].Visible = false;
		}

		private void ChangeGridColumnNameCurrency()
		{
			dtGDrawerCurrency.RootTable.Columns["CurrencyName"].Caption = "เงินตรา";
			dtGDrawerCurrency.RootTable.Columns["ExchangeRate"].Caption = "อัตราแลกเปลี่ยน";
			dtGDrawerCurrency.RootTable.Columns["ForeignMoney"].Caption = "เงินต่างประเทศที่ได้รับ";
			dtGDrawerCurrency.RootTable.Columns["SystemMoney"].Caption = "มูลค่าเงินต่างประเทศที่ได้รับ";
		}

		private void tbCash_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// CheckMoney receives the caret and the selection so it can judge the text as it would
			// be after the key; rejected keys are swallowed.
			if (!myClass.CheckMoney(e.KeyChar, tbCash.Text, tbCash.SelectionStart, tbCash.SelectionLength)) 
			{
				e.Handled = true;
			}

			// Enter calls btOK_Click whatever CheckMoney returned.
			if (e.KeyChar == 13)
			{
				this.btOK_Click(sender, e);
			}
		}

		private void tbCash_Leave(object sender, System.EventArgs e)
		{
		}

		private void tbCashLeave()
		{
			// Normalises the cash text to two decimals. For example "12.5" becomes "12.50", and
			// empty or unparseable text becomes "0.00". The new text raises TextChanged, which
			// recomputes the totals.
			decimal deTemp=0;

			try
			{
				deTemp=Convert.ToDecimal(tbCash.Text);	
			}
			catch
			{
				deTemp=0;
			}
			tbCash.Text = deTemp.ToString("#0.00");
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			decimal dReceiveMoney, dChangerMoney = 0.00M;
			DateTime DateTimeNow = DateTime.Now;
			fChangeMoney fChangeMoney = new fChangeMoney();

			// The text is normalised and the total recomputed first, so the label parsed below
			// reflects the final input.
			tbCashLeave();
			ShowTotalCashReceive();

			m_dRemainPay = 0;

			//Checking Money for Pay
			dReceiveMoney = Convert.ToDecimal(myClass.CutComma(lbTotalCashReceive.Text));
			// Full payment. For example, with 1250 outstanding and 1300 received, the change is 50
			// and both price and net are 1250.
			if (dReceiveMoney >= dTotalRemainPay)
			{
				//Get Message BackWord [Show Only When Enough]
				dChangerMoney = dReceiveMoney - dTotalRemainPay;

				dCashPrice = dTotalRemainPay;
				dCashChangeMoney = dChangerMoney;
				dCashReceiveMoney = dReceiveMoney;
				dCashReceiveNet = dTotalRemainPay;
				m_bShowChangeMoney = true;

				// Only outside the sell flow does this form open the drawer, show the change and
				// update the customer display.
				if (!iFromSell)
				{
					myClass.OpenDrawer();

					fChangeMoney.lbChangeMoney.Text = dChangerMoney.ToString("#,##0.00");
					myClass.ShowCustomerDisplay(0, "Receive = " + dReceiveMoney.ToString("#,##0.00"), "Change  = " + dChangerMoney.ToString("#,##0.00"), 0.00M, 0.00M, Convert.ToDecimal(myClass.CutComma(fPReceiveMoney.lbTotalRemainPay.Text)), dChangerMoney, 4);
					fChangeMoney.ShowDialog();
				}

				// Setting DialogResult to OK is what tells the caller to read the output fields.
				DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				//in case Collect Some Cash =========================================
				if (m_bCanCollectSomeCash)
				{
					// Partial payment. For example, with 1250 outstanding and 1000 received,
					// m_dRemainPay is 250, net is 1000 and change is 0. With 0 received, the whole
					// balance remains and the drawer stays shut.
					m_dRemainPay = dTotalRemainPay - dReceiveMoney;
					dCashPrice = dTotalRemainPay;
					dCashChangeMoney = 0;
					dCashReceiveMoney = dReceiveMoney;
					dCashReceiveNet = dReceiveMoney;
					if (dReceiveMoney > 0)
					{
						myClass.OpenDrawer();
					}

					DialogResult = DialogResult.OK;
					this.Close();
				}
				else
				{
					// Without the permission, a short positive amount keeps the form open with an
					// error, while zero closes it without DialogResult being set to OK.
					if (dReceiveMoney > 0)
					{
						MessageBox.Show("ขออภัย !\nคุณไม่มีสิทธิ์เก็บเงินสดบางส่วน\nกรุณาเก็บสดให้ครบตามจำนวนหรือมากกว่าเท่านั้น !", "Error !", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						this.Close();
					}
				}
			}
		}



		//######  Num Button  ######//

		private void bNum0_Click(object sender, System.EventArgs e)
		{
			// Typing stops at 12 characters, the box's MaxLength. It also stops when two digits
			// already follow the point: for "12.34" the character at index 2 is '.', so the digit
			// is ignored.
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "0";
				}
			}
		}

		private void bNum1_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "1";
				}
			}
		}

		private void bNum2_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "2";
				}
			}
		}

		private void bNum3_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "3";
				}
			}
		}

		private void bNum4_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "4";
				}
			}
		}

		private void bNum5_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "5";
				}
			}
		}

		private void bNum6_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "6";
				}
			}
		}

		private void bNum7_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "7";
				}
			}
		}

		private void bNum8_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "8";
				}
			}
		}

		private void bNum9_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				if (tbCash.Text.Length >= 3 && tbCash.Text[tbCash.Text.Length - 3] == '.')
				{
				}
				else
				{
					tbCash.Text = tbCash.Text + "9";
				}
			}
		}

		private void bDot_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length < 12)
			{
				bool Found = false;

				// Scans for an existing point so the text never holds two of them.
				for (int i=0;i<tbCash.Text.Length;i++)
				{
					if(tbCash.Text[i]=='.')
					{
						Found = true;
					}
				}
				if (!Found)
				{
					tbCash.Text = tbCash.Text + ".";
				}
			}
		}

		private void bBack_Click(object sender, System.EventArgs e)
		{
			if (tbCash.Text.Length > 0)
			{
				// Removes the last character; TextChanged then updates the totals.
				tbCash.Text = tbCash.Text.Remove(tbCash.Text.Length-1, 1);
			}
		}

		private void bClear_Click(object sender, System.EventArgs e)
		{
			tbCash.Text = "";
		}


		private void btMCard_Click(object sender, System.EventArgs e)
		{
			btMCardClick();
		}

		/// <summary>
		/// No cash output fields are set on this path, so after OK the caller must check
		/// m_bUseMCard.
		/// </summary>
		private void btMCardClick()
		{
			m_bUseMCard = true;
			DialogResult = DialogResult.OK;
		}

		private void ShowTotalCashReceive()
		{
			decimal dTotalCashReceive = 0;
			decimal dCashReceive = 0;
			decimal dForeignCashReceive = 0;

			try
			{
				// Empty or unparseable cash text counts as 0.
				dCashReceive = Convert.ToDecimal(tbCash.Text);
			}
			catch
			{
				dCashReceive = 0;
			}

			for (int i = 0; i < DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows.Count; i++)
			{

				// Adds the system-currency value of each foreign row. For example, cash 500 with
				// rows of 300 and 200 gives a foreign total of 500 and a grand total of 1000.
				dForeignCashReceive = dForeignCashReceive + Convert.ToDecimal(DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows[i]["SystemMoney"]);
			}
			// Setting this text raises lbForeignCash_TextChanged, which calls this method again.
			// On that second pass the text is unchanged, so no further event is raised.
			lbForeignCash.Text = dForeignCashReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());

			dTotalCashReceive = dCashReceive + dForeignCashReceive;
			lbTotalCashReceive.Text = dTotalCashReceive.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
		}

		private void tbCash_TextChanged(object sender, System.EventArgs e)
		{
			ShowTotalCashReceive();
		}

		private void lbForeignCash_TextChanged(object sender, System.EventArgs e)
		{
			ShowTotalCashReceive();
		}


		#region Foreign Currency
		//############ Foreign Currency Region ##############
		private void btCurrency2_Click(object sender, System.EventArgs e)
		{
			ReceiveForeignCash(1);
		}
		
		private void btCurrency3_Click(object sender, System.EventArgs e)
		{
			ReceiveForeignCash(2);
		}

		private void btCurrency4_Click(object sender, System.EventArgs e)
		{
			ReceiveForeignCash(3);
		}

		private void btCurrency5_Click(object sender, System.EventArgs e)
		{
			ReceiveForeignCash(4);
		}

		public void ReceiveForeignCash(int RowIndexIn)
		{
			fReceiveForeignCash fReceiveForeignCash = new fReceiveForeignCash();
			long lCurrencyID = 0;
			string strCurrencyName = "";
			decimal dExchangeRate = 0;

			// RowIndexIn indexes the Currency table: 1 to 4 come from the F-keys, and any other
			// value comes from the other-currency picker.
			lCurrencyID = Convert.ToInt32(CurrencyDataSet.Tables["Currency"].Rows[RowIndexIn]["ID"]);
			strCurrencyName = Convert.ToString(CurrencyDataSet.Tables["Currency"].Rows[RowIndexIn]["Name"]).TrimEnd();
			dExchangeRate = Convert.ToDecimal(CurrencyDataSet.Tables["Currency"].Rows[RowIndexIn]["ExchangeRate"]);
			//Send Data
			fReceiveForeignCash.myClass = myClass;
			fReceiveForeignCash.lLoginONumber = lLoginONumber;
			fReceiveForeignCash.m_strCurrencyName = strCurrencyName;
			fReceiveForeignCash.m_dExchangeRate = dExchangeRate;

			if (fReceiveForeignCash.ShowDialog() == DialogResult.OK)
			{
				DataRow[] DrawerCurrencyDataSetRow = null;
				DataRow DrawerCurrencyDataSetRowNew = null;

				decimal dForeignMoney = 0;
				decimal dSystemMoney = 0;
										
				// The dialog returns the foreign amount in its text box and the converted system
				// amount in its label, which may contain commas.
				dForeignMoney = Convert.ToDecimal(fReceiveForeignCash.tbCash.Text);
				dSystemMoney = Convert.ToDecimal(myClass.CutComma(fReceiveForeignCash.lbSystemCash.Text));

				// Each currency has at most one row: an existing row is overwritten, or deleted
				// when the new value is not positive.
				DrawerCurrencyDataSetRow = DrawerCurrencyDataSet.Tables["DrawerCurrency"].Select("CurrencyID = " + lCurrencyID.ToString());
				if(DrawerCurrencyDataSetRow.Length != 0)
				{
					// If Edit Currency
					if(dSystemMoney > 0)
					{
						DrawerCurrencyDataSetRow[0]["ForeignMoney"] = dForeignMoney;
						DrawerCurrencyDataSetRow[0]["SystemMoney"] = dSystemMoney;
					}
					else
					{
						DrawerCurrencyDataSetRow[0].Delete();
						// AcceptChanges removes the deleted row from Rows, so the index-based sum
						// and the grid no longer see it.
						DrawerCurrencyDataSet.Tables["DrawerCurrency"].AcceptChanges();
					}
				}
				else
				{
					// A new row is added only for a positive amount, so a zero entry for an unused
					// currency adds nothing.
					if(dSystemMoney > 0)
					{
						// If New Currency
						DrawerCurrencyDataSetRowNew = DrawerCurrencyDataSet.Tables["DrawerCurrency"].NewRow();
		
						DrawerCurrencyDataSetRowNew["CurrencyID"] = lCurrencyID;
						DrawerCurrencyDataSetRowNew["CurrencyName"] = strCurrencyName;
						DrawerCurrencyDataSetRowNew["ExchangeRate"] = dExchangeRate;
						DrawerCurrencyDataSetRowNew["ForeignMoney"] = dForeignMoney;
						DrawerCurrencyDataSetRowNew["SystemMoney"] = dSystemMoney;

						DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows.Add(DrawerCurrencyDataSetRowNew);
					}
				}
				ShowTotalCashReceive();
			}
			// Focus returns to the cash box whether or not the dialog was confirmed.
			tbCash.Focus();
		}


		private void btDelectCurrency_Click(object sender, System.EventArgs e)
		{
			if(dtGDrawerCurrency.RowCount > 0)
			{
				// The grid's current row index is used as the position in the DataTable, which
				// assumes the grid shows rows in table order.
				DrawerCurrencyDataSet.Tables["DrawerCurrency"].Rows[dtGDrawerCurrency.GetRow(dtGDrawerCurrency.Row).RowIndex].Delete();
				DrawerCurrencyDataSet.Tables["DrawerCurrency"].AcceptChanges();
				ShowTotalCashReceive();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกเงินต่างประเทศที่ได้รับ ก่อนกดปุ่ม Delete !", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			tbCash.Focus();
		}

		private void btOtherCurrency_Click(object sender, System.EventArgs e)
		{
			btOtherCurrencyClick();
		}

		private void btOtherCurrencyClick()
		{
			fReceiveCashSelectOtherCurrency fReceiveCashSelectOtherCurrency = new fReceiveCashSelectOtherCurrency();
			fReceiveCashSelectOtherCurrency.myClass = myClass;
			// The picker works on a copy of the currency table. The row index it returns is used
			// against this form's own table, which has the same row order.
			fReceiveCashSelectOtherCurrency.CurrencyDataSet = CurrencyDataSet.Copy();
			if (fReceiveCashSelectOtherCurrency.ShowDialog() == DialogResult.OK)
			{
				ReceiveForeignCash(fReceiveCashSelectOtherCurrency.m_iSelectRowIndex);
			}
		}
		#endregion
	}
}
