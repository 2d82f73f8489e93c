/*
 * Searches loan records in a database and shows the matches in an upper Janus grid, with the
 * sale-linked detail rows of the current loan in a lower grid. It also lets the user change one
 * loan's received status. On load it fills the bank list, gives both grids their columns and
 * formats from TOP 1 queries whose rows are then removed, fills the branch list, and applies the
 * user's access flags. btSearch_Click turns the filter controls into a WHERE clause and refills
 * LoanDataSet. A selection change on the loan grid calls ViewLoanDetail, which refills
 * LoanDetailDataSet for that loan. myClass must be assigned before the form loads, because every
 * database step reads its connection string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fLoan.
	/// </summary>
	public class fLoan : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label lbNumberItems2;
		private System.Windows.Forms.DateTimePicker dpEndDate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.DateTimePicker dpStartDate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btCancel;
		public System.Windows.Forms.Label lbNumberItems;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.Label lbLoanDetail;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ComboBox cbStatus;
		public Janus.Windows.GridEX.GridEX dtGLoanDetail;
		public Janus.Windows.GridEX.GridEX dtGLoan;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.TextBox tbCopy;
		public System.Windows.Forms.TextBox tbCustomerName;
		private System.Windows.Forms.ComboBox cbBFI;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox cbDateType;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ComboBox cbLoanStatus;
		private System.Windows.Forms.Button btEdit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Must be set by the caller before Load. It supplies the connection string, the user's
		/// branch, access checks, the decimal format string, the cancel and zero colours, and the
		/// key filter used by this form.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Display text of the placeholder bank row that fLoan_Load inserts at index 0 of the bank
		/// combo with BFINumber 0.
		/// </summary>
		public const string tBFIName = "ไม่ระบุสถาบันการเงิน";
		public long lLoginONumber = 0;
		/// <summary>
		/// Holds the table "Loan" bound to dtGLoan. Each search replaces its rows, and
		/// dtGLoan_FormattingRow and EditLoanStatus read its rows by grid row index.
		/// </summary>
		public DataSet LoanDataSet = new DataSet();
		/// <summary>
		/// Holds the table "LoanDetail" bound to dtGLoanDetail. ViewLoanDetail refills it for one
		/// loan, and ClearViewData empties it.
		/// </summary>
		public DataSet LoanDetailDataSet = new DataSet();
		/// <summary>
		/// Holds the table "BFI" that is the DataSource of cbBFI, with the placeholder row at
		/// position 0.
		/// </summary>
		public DataSet BFIDataSet = new DataSet();
		/// <summary>
		/// Set from the "Loan" access level at load. Only when it is true is the Search button
		/// shown and enabled.
		/// </summary>
		bool bCanViewLoan = false;
		bool m_bCanViewOtherBranchSell = false;
		bool m_bCanCopyGridDataToClipboard = false;
		/// <summary>
		/// True only while ctSelectAllRows_Click is adding rows to a grid selection.
		/// </summary>
		bool m_bOnSelectAllRows = false;

		public fLoan()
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
            this.components = new System.ComponentModel.Container();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.lbLoanDetail = new System.Windows.Forms.Label();
            this.dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbNumberItems = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.dtGLoanDetail = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.dtGLoan = new Janus.Windows.GridEX.GridEX();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.tbCustomerName = new System.Windows.Forms.TextBox();
            this.cbBFI = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbDateType = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbLoanStatus = new System.Windows.Forms.ComboBox();
            this.btEdit = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGLoanDetail)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtGLoan)).BeginInit();
            this.SuspendLayout();
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(742, 344);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(88, 16);
            this.lbNumberItems2.TabIndex = 20;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // lbLoanDetail
            // 
            this.lbLoanDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLoanDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbLoanDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLoanDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbLoanDetail.Location = new System.Drawing.Point(8, 344);
            this.lbLoanDetail.Name = "lbLoanDetail";
            this.lbLoanDetail.Size = new System.Drawing.Size(240, 16);
            this.lbLoanDetail.TabIndex = 21;
            this.lbLoanDetail.Text = "Loan De&tail (รายละเอียด เงินผ่อน)";
            this.lbLoanDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpEndDate
            // 
            this.dpEndDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndDate.Location = new System.Drawing.Point(300, 77);
            this.dpEndDate.Name = "dpEndDate";
            this.dpEndDate.Size = new System.Drawing.Size(144, 22);
            this.dpEndDate.TabIndex = 10;
            this.dpEndDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpEndDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndDate_KeyPress);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label7.Location = new System.Drawing.Point(300, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(144, 16);
            this.label7.TabIndex = 9;
            this.label7.Text = "E&nd Date (ถึงวันที่)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpStartDate
            // 
            this.dpStartDate.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartDate.Location = new System.Drawing.Point(8, 77);
            this.dpStartDate.Name = "dpStartDate";
            this.dpStartDate.Size = new System.Drawing.Size(286, 22);
            this.dpStartDate.TabIndex = 8;
            this.dpStartDate.Value = new System.DateTime(2004, 12, 19, 0, 0, 0, 0);
            this.dpStartDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartDate_KeyPress);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label6.Location = new System.Drawing.Point(8, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "Sta&rt Date ";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(532, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(532, 26);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(295, 24);
            this.cbBranchName.TabIndex = 5;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(8, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 23);
            this.label4.TabIndex = 16;
            this.label4.Text = "&Loan (รายการเงินผ่อน)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems
            // 
            this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems.Location = new System.Drawing.Point(742, 104);
            this.lbNumberItems.Name = "lbNumberItems";
            this.lbNumberItems.Size = new System.Drawing.Size(88, 23);
            this.lbNumberItems.TabIndex = 15;
            this.lbNumberItems.Text = "0 รายการ";
            this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label8.Location = new System.Drawing.Point(662, 57);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(165, 19);
            this.label8.TabIndex = 13;
            this.label8.Text = "Status";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Location = new System.Drawing.Point(662, 77);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(165, 24);
            this.cbStatus.TabIndex = 14;
            this.cbStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbStatus_KeyPress);
            // 
            // dtGLoanDetail
            // 
            this.dtGLoanDetail.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGLoanDetail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGLoanDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGLoanDetail.AutoEdit = true;
            this.dtGLoanDetail.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoanDetail.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSourceWithHeader;
            this.dtGLoanDetail.ContextMenuStrip = this.ctMenuStrip;
            this.dtGLoanDetail.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.dtGLoanDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.dtGLoanDetail.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGLoanDetail.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLoanDetail.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoanDetail.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLoanDetail.GroupByBoxVisible = false;
            this.dtGLoanDetail.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGLoanDetail.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoanDetail.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGLoanDetail.Location = new System.Drawing.Point(8, 364);
            this.dtGLoanDetail.Name = "dtGLoanDetail";
            this.dtGLoanDetail.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGLoanDetail.Size = new System.Drawing.Size(822, 102);
            this.dtGLoanDetail.TabIndex = 22;
            this.dtGLoanDetail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGLoanDetail.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGLoanDetail_FormattingRow);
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
            // dtGLoan
            // 
            this.dtGLoan.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtGLoan.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtGLoan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtGLoan.AutoEdit = true;
            this.dtGLoan.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoan.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSourceWithHeader;
            this.dtGLoan.ContextMenuStrip = this.ctMenuStrip;
            this.dtGLoan.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.dtGLoan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtGLoan.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtGLoan.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLoan.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoan.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtGLoan.GroupByBoxVisible = false;
            this.dtGLoan.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
            this.dtGLoan.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtGLoan.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.dtGLoan.Location = new System.Drawing.Point(8, 130);
            this.dtGLoan.Name = "dtGLoan";
            this.dtGLoan.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGLoan.Size = new System.Drawing.Size(822, 173);
            this.dtGLoan.TabIndex = 17;
            this.dtGLoan.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dtGLoan.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGLoan_FormattingRow);
            this.dtGLoan.SelectionChanged += new System.EventHandler(this.dtGLoan_SelectionChanged);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(789, 1);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 24;
            this.tbCopy.Visible = false;
            // 
            // tbCustomerName
            // 
            this.tbCustomerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.tbCustomerName.Location = new System.Drawing.Point(340, 26);
            this.tbCustomerName.MaxLength = 149;
            this.tbCustomerName.Name = "tbCustomerName";
            this.tbCustomerName.Size = new System.Drawing.Size(186, 22);
            this.tbCustomerName.TabIndex = 3;
            this.tbCustomerName.Enter += new System.EventHandler(this.tbCustomerName_Enter);
            this.tbCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCustomerName_KeyPress);
            // 
            // cbBFI
            // 
            this.cbBFI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBFI.ForeColor = System.Drawing.Color.Brown;
            this.cbBFI.FormattingEnabled = true;
            this.cbBFI.Location = new System.Drawing.Point(8, 26);
            this.cbBFI.Name = "cbBFI";
            this.cbBFI.Size = new System.Drawing.Size(326, 24);
            this.cbBFI.TabIndex = 1;
            this.cbBFI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBFI_KeyPress);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(341, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(185, 21);
            this.label3.TabIndex = 2;
            this.label3.Text = "C&ustomer Name (ชื่อลูกค้า)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(8, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(326, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "Ban&k (ธนาคาร)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbDateType
            // 
            this.cbDateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateType.DropDownWidth = 104;
            this.cbDateType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbDateType.ForeColor = System.Drawing.Color.Brown;
            this.cbDateType.Items.AddRange(new object[] {
            "Contract Date (วันที่ทำสัญญา)",
            "Create Time"});
            this.cbDateType.Location = new System.Drawing.Point(98, 53);
            this.cbDateType.MaxDropDownItems = 10;
            this.cbDateType.MaxLength = 9;
            this.cbDateType.Name = "cbDateType";
            this.cbDateType.Size = new System.Drawing.Size(196, 24);
            this.cbDateType.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label9.Location = new System.Drawing.Point(450, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(206, 19);
            this.label9.TabIndex = 11;
            this.label9.Text = "Loan St&atus (สถานะเงินผ่อน)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbLoanStatus
            // 
            this.cbLoanStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoanStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLoanStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbLoanStatus.FormattingEnabled = true;
            this.cbLoanStatus.Items.AddRange(new object[] {
            "-- ไม่ระบุสถานะเงินผ่อน --",
            "ยังไม่ได้เงิน",
            "ได้รับเงินแล้ว"});
            this.cbLoanStatus.Location = new System.Drawing.Point(450, 77);
            this.cbLoanStatus.Name = "cbLoanStatus";
            this.cbLoanStatus.Size = new System.Drawing.Size(206, 24);
            this.cbLoanStatus.TabIndex = 12;
            this.cbLoanStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLoanStatus_KeyPress);
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEdit.BackColor = System.Drawing.Color.GreenYellow;
            this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btEdit.Location = new System.Drawing.Point(8, 304);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(184, 32);
            this.btEdit.TabIndex = 18;
            this.btEdit.Text = "&Edit (แก้ไขสถานะเงินผ่อน)";
            this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(726, 472);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 23;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(684, 304);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(146, 32);
            this.btSearch.TabIndex = 19;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fLoan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(839, 516);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbLoanStatus);
            this.Controls.Add(this.cbDateType);
            this.Controls.Add(this.tbCustomerName);
            this.Controls.Add(this.cbBFI);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.dtGLoanDetail);
            this.Controls.Add(this.dtGLoan);
            this.Controls.Add(this.lbNumberItems2);
            this.Controls.Add(this.lbLoanDetail);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbStatus);
            this.Controls.Add(this.dpEndDate);
            this.Controls.Add(this.dpStartDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbNumberItems);
            this.Controls.Add(this.btSearch);
            this.Name = "fLoan";
            this.ShowInTaskbar = false;
            this.Text = "Loan (เงินผ่อน)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fLoan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtGLoanDetail)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtGLoan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Runs its load steps in a fixed order: open the connection, load banks, build the two
		/// grid schemas, then branches and rights. Each step runs only while
		/// blSuccessfullyReadAllData is still true, so the first failure skips every later step and
		/// its message is the one shown.
		/// </summary>
		private void fLoan_Load(object sender, System.EventArgs e)
		{
			// One connection is shared by the bank step and both schema steps, and it is closed
			// once at the end.
			SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand Comm = Conn.CreateCommand();
			SqlDataAdapter DataAdapter;

			bool blSuccessfullyReadAllData = true;
			string tMessage = "";

			this.Cursor = Cursors.WaitCursor;

			dpStartDate.Value = DateTime.Now;
			dpEndDate.Value = DateTime.Now;
			// Index 1 filters on create time by default; index 0 uses the contract date.
			cbDateType.SelectedIndex = 1;
			// The three cbStatus items are added here, not in the designer. btSearch_Click
			// compares against their positions: 0 adds no status condition, 1 shows rows with
			// Status NULL, and 2 shows rows with Status = 1.
			cbStatus.Items.Insert(0,"ดูทั้งที่ใช้อยู่และไม่ได้ใช้แล้ว");
			cbStatus.Items.Insert(1,"ดูเฉพาะที่ใช้อยู่");
			cbStatus.Items.Insert(2,"ดูเฉพาะที่ไม่ได้ใช้แล้ว");
			// The default shows only loans in use (Status IS NULL).
			cbStatus.SelectedIndex = 1;
			// Index 0 is the no-filter item, so a new search does not restrict LoanStatus until
			// the user picks one.
			cbLoanStatus.SelectedIndex = 0;

			//#########################################################################################
			//# Open Connection
			//#########################################################################################
			if (blSuccessfullyReadAllData == true)
			{
				try
				{	
					// If Open throws, the message is kept, and the later steps and the final
					// MessageBox path take over.
					Conn.Open();
				}
				catch (Exception Ex)
				{
					blSuccessfullyReadAllData = false;
					tMessage = Ex.Message;
				}
			}

			//#########################################################################################
			//# Banks Of Company
			//#########################################################################################	
			if (blSuccessfullyReadAllData == true)
			{
				try
				{
					// Only banks whose Status is NULL are listed, sorted by name, so the combo
					// order after the placeholder is alphabetical.
					Comm.CommandText = "SELECT BFI.BFINumber,RTRIM(BFI.Name) AS 'Name' " +
						"FROM BFI " +
						"WHERE BFI.Status IS NULL " +
						"ORDER BY BFI.Name ASC ";
					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = Comm;
					// Clearing first keeps rows from piling up if this load step ever runs again
					// on the same DataSet.
					BFIDataSet.Clear();
					DataAdapter.Fill(BFIDataSet,"BFI");
					DataAdapter.Dispose();
					// Add No Bank Name
					System.Data.DataRow NewBankRow;
					// Adds a placeholder bank with BFINumber 0 at the top so the first entry means
					// any bank.
					NewBankRow = BFIDataSet.Tables["BFI"].NewRow();
					NewBankRow["BFINumber"] = 0;
					NewBankRow["Name"] = tBFIName;
					BFIDataSet.Tables["BFI"].Rows.InsertAt(NewBankRow,0);

					// Bind To Combo
					cbBFI.ValueMember = "BFINumber";
					cbBFI.DisplayMember = "Name";
					cbBFI.DataSource = BFIDataSet.Tables["BFI"];
					// Selecting the placeholder means a new search does not filter by bank.
					cbBFI.SelectedIndex = 0;
				}
				catch (Exception Ex)
				{
					blSuccessfullyReadAllData = false;
					tMessage = Ex.Message;
				}
			}

			//#########################################################################################
			//# Create Main Schema & Select
			//#########################################################################################
			if (blSuccessfullyReadAllData == true)
			{
				// The TOP 1 queries use the same column lists as the search and detail queries.
				// The filled tables therefore get the right columns and types. The fetched row is
				// then removed, so the grids start empty but already have captions and formats.
				try
				{
					// #################################################################################
					// # Schema Loan
					// #################################################################################
					Comm.CommandText = "SELECT TOP 1 Loan.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Loan.LoanNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(BFI.Name) AS 'BFIName',Loan.Money,Loan.LoanMoney,Loan.Interest,Loan.NumMonth,Loan.DateTime,Loan.LoanStatus,Loan.Status,RTRIM(COff.Name) AS 'COName',Loan.CTime,RTRIM(UOff.Name) AS 'UOName',Loan.UTime FROM Loan LEFT OUTER JOIN Branch ON Branch.BranchNumber = Loan.BranchNumber LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Loan.CustomerNumber LEFT OUTER JOIN BFI ON BFI.BFINumber = Loan.BFINumber LEFT OUTER JOIN Officer COff ON Loan.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Loan.UONumber = UOff.OfficerNumber ";
					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = Comm;
					LoanDataSet.Clear();
					DataAdapter.Fill(LoanDataSet,"Loan");
					DataAdapter.Dispose();
					// Removing the sample row leaves only the schema, so no real loan appears
					// before the first search.
					LoanDataSet.Tables["Loan"].Rows.Clear();
					// RetrieveStructure must run after SetDataBinding so that RootTable has
					// columns. The three helpers after it look those columns up by name, so they
					// must come after it too.
					dtGLoan.SetDataBinding(LoanDataSet,"Loan");
					dtGLoan.RetrieveStructure();
					ChangeGridFormatdtGLoan();
					ChangeColumnCaptiondtGLoan();
					HideGridColumndtGLoan();
					dtGLoan.AutoSizeColumns();

					// #################################################################################
					// # Schema LoanDetail
					// #################################################################################
					Comm.CommandText = "SELECT TOP 1 LoanDetail.SellNumber,Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,LoanDetail.Money,LoanDetail.Status,RTRIM(COff.Name) AS 'COName',LoanDetail.CTime,RTRIM(UOff.Name) AS 'UOName',LoanDetail.UTime FROM LoanDetail LEFT OUTER JOIN Sell ON Sell.SellNumber = LoanDetail.SellNumber  AND Sell.BranchNumber = LoanDetail.BranchNumber LEFT OUTER JOIN Officer COff ON LoanDetail.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON LoanDetail.UONumber = UOff.OfficerNumber ";
					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = Comm;
					LoanDetailDataSet.Clear();
					DataAdapter.Fill(LoanDetailDataSet,"LoanDetail");
					DataAdapter.Dispose();
					LoanDetailDataSet.Tables["LoanDetail"].Rows.Clear();
					// Same schema-then-format sequence as the loan grid, applied to the detail
					// table.
					dtGLoanDetail.SetDataBinding(LoanDetailDataSet,"LoanDetail");
					dtGLoanDetail.RetrieveStructure();
					ChangeGridFormatdtGLoanDetail();
					ChangeColumnCaptiondtGLoanDetail();
					HideGridColumndtGLoanDetail();
					dtGLoanDetail.AutoSizeColumns();
				}
				catch(Exception Ex)
				{
					blSuccessfullyReadAllData = false;
					tMessage = Ex.Message;
				}
			}
			//#########################################################################################
			//#    Find All Branch
			//#########################################################################################
			if (blSuccessfullyReadAllData == true)
			{
				// GetAllBranch opens its own connection and also preselects the user's branch.
				// That preselection is what a user without the ViewOtherBranchSell right is then
				// locked to.
				GetAllBranch();
				// The Search button is shown only to users allowed to view loans.
				bCanViewLoan = myClass.GetAccessLevelAllow("Loan");
				m_bCanViewOtherBranchSell = myClass.GetAccessLevelAllow("ViewOtherBranchSell");
				m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
				// Without the clipboard right, only the Copy menu item is disabled; Select All
				// Rows stays available.
				if (m_bCanCopyGridDataToClipboard == false)
				{
					ctCopy.Enabled = false;
				}

				// Hidden and disabled by default, then turned back on only for users with the Loan
				// right.
				btSearch.Enabled = false;
				btSearch.Visible = false;
				if (bCanViewLoan == true)
				{
					btSearch.Enabled = true;
					btSearch.Visible = true;
				}
				// Users without the right to view other branches' sales stay on their own branch,
				// which GetAllBranch preselects.
				if (m_bCanViewOtherBranchSell == true)
				{
					cbBranchName.Enabled = true;
				}
				else
				{
					cbBranchName.Enabled = false;
				}
			}

			// Reached on both success and failure. Close on a connection that never opened does
			// not throw.
			Conn.Close();
			this.Cursor = Cursors.Default;
			this.WindowState = FormWindowState.Maximized;
			// On any failure during load the error is shown and the form closes.
			if (blSuccessfullyReadAllData == false)
			{
				MessageBox.Show(tMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// Overridden at form level so Escape is seen here before the focused control handles it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{	
			// 27 is the Escape key code, which closes the form from any control.
			if (msg.WParam.ToInt32() == 27)
			{
				Close();
				return true; // signal that we've processed this key
			}	
			
			// Call the original
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Fills cbBranchName with an all-branches item at index 0, then one item per Branch row in
		/// branch-number order. btSearch_Click relies on this layout to parse the number back out
		/// of the item text.
		/// </summary>
		private void GetAllBranch()
		{
			int iRow = 0;
			SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand Comm = Conn.CreateCommand();
			
			Conn.Open();

			Comm.CommandText = "SELECT BranchNumber,BranchName " +
				"FROM Branch " +
				"ORDER BY BranchNumber ASC";
			SqlDataReader Reader = Comm.ExecuteReader();
			// Items are inserted at increasing positions, so Insert here behaves like Add. iRow
			// tracks the index of the item just added.
			cbBranchName.Items.Insert(iRow,"ทุกสาขา");
			iRow++;
			while (Reader.Read())
			{
				// For example, branch 3 with name "Main   " becomes "3 - Main", because the
				// trailing spaces are removed.
				cbBranchName.Items.Insert(iRow,Reader.GetInt32(0).ToString() + " - " + Reader.GetString(1).TrimEnd());
				// Preselects the logged-in user's branch; if it is not found the selection stays
				// as it was.
				if (Reader.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = iRow;
				}
				iRow++;
			}
			Reader.Close();

			Conn.Close();
		}


		/// <summary>
		/// Formats each dtGLoan column from its DataTable type. Int16, Int32 and Int64 use N0 and
		/// are centred, for example 12345 shows as 12,345 where the culture groups with commas.
		/// Decimal uses myClass's format string and is centred. DateTime is aligned Far. Columns of
		/// any other type keep the grid defaults.
		/// </summary>
		private void ChangeGridFormatdtGLoan()
		{
			System.Type FormatType;
			foreach (System.Data.DataColumn Column in LoanDataSet.Tables["Loan"].Columns)
			{
				FormatType = Column.DataType;
				// Type.GetType with these full names returns the same Type objects as
				// DataColumn.DataType, so plain == comparison works.
				if (FormatType == System.Type.GetType("System.Int16") ||
					FormatType == System.Type.GetType("System.Int32") ||
					FormatType == System.Type.GetType("System.Int64"))
				{
					dtGLoan.RootTable.Columns[Column.ColumnName].FormatString = "N0";
					dtGLoan.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (FormatType == System.Type.GetType("System.Decimal"))
				{
					dtGLoan.RootTable.Columns[Column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGLoan.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (FormatType == System.Type.GetType("System.DateTime"))
				{
					// The contract date column shows the date only; create and update times also
					// show the clock time.
					if (Column.ColumnName == "DateTime")
					{
						dtGLoan.RootTable.Columns[Column.ColumnName].FormatString = "dd MMMM yyyy";
					}
					else
					{
						dtGLoan.RootTable.Columns[Column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					}
					dtGLoan.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
			}
		}

		/// <summary>
		/// Each name here must match a column alias in the Loan SELECT lists, both the schema query
		/// and the search query. Renaming an alias there means changing it here too.
		/// </summary>
		private void ChangeColumnCaptiondtGLoan()
		{
			dtGLoan.RootTable.Columns["LoanNumber"].Caption = "ID";
			dtGLoan.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า";
			dtGLoan.RootTable.Columns["BFIName"].Caption = "สถาบันการเงิน";
			dtGLoan.RootTable.Columns["Money"].Caption = "จำนวนเงินที่ได้รับ";
			dtGLoan.RootTable.Columns["LoanMoney"].Caption = "จำนวนเงินที่ผ่อน (หลังหักเงินดาวน์)";
			dtGLoan.RootTable.Columns["Interest"].Caption = "% ดอกเบี้ย";
			dtGLoan.RootTable.Columns["NumMonth"].Caption = "จำนวนเดือนที่ผ่อน";
			dtGLoan.RootTable.Columns["DateTime"].Caption = "วันที่ทำสัญญา";
			dtGLoan.RootTable.Columns["BranchName"].Caption = "สาขา";
			dtGLoan.RootTable.Columns["LoanStatus"].Caption = "สถานะเงินผ่อน";
			dtGLoan.RootTable.Columns["COName"].Caption = "Create Officer";
			dtGLoan.RootTable.Columns["CTime"].Caption = "Create Time";
			dtGLoan.RootTable.Columns["UOName"].Caption = "Update Officer";
			dtGLoan.RootTable.Columns["UTime"].Caption = "Update Time";
		}
		
		/// <summary>
		/// BranchNumber stays in the data because ViewLoanDetail and EditLoanStatus read it from
		/// the row, but the branch name column already shows it to the user.
		/// </summary>
		private void HideGridColumndtGLoan()
		{
			// Hide the specified column.
			dtGLoan.RootTable.Columns["BranchNumber"].Visible = false;
		}


		/// <summary>
		/// Same type-based rules as ChangeGridFormatdtGLoan, except that every DateTime column,
		/// including the sale date, shows the clock time as well.
		/// </summary>
		private void ChangeGridFormatdtGLoanDetail()
		{
			System.Type FormatType;
			foreach (System.Data.DataColumn Column in LoanDetailDataSet.Tables["LoanDetail"].Columns)
			{
				FormatType = Column.DataType;
				if (FormatType == System.Type.GetType("System.Int16") ||
					FormatType == System.Type.GetType("System.Int32") ||
					FormatType == System.Type.GetType("System.Int64"))
				{
					dtGLoanDetail.RootTable.Columns[Column.ColumnName].FormatString = "N0";
					dtGLoanDetail.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (FormatType == System.Type.GetType("System.Decimal"))
				{
					dtGLoanDetail.RootTable.Columns[Column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					dtGLoanDetail.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (FormatType == System.Type.GetType("System.DateTime"))
				{
					dtGLoanDetail.RootTable.Columns[Column.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
					dtGLoanDetail.RootTable.Columns[Column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
			}
		}

		/// <summary>
		/// Only the sale-related columns get new captions. The others keep the names from the
		/// LoanDetail query.
		/// </summary>
		private void ChangeColumnCaptiondtGLoanDetail()
		{
			dtGLoanDetail.RootTable.Columns["SellNumber"].Caption = "Sell ID";
			dtGLoanDetail.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
			dtGLoanDetail.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับภาษี";
			dtGLoanDetail.RootTable.Columns["Money"].Caption = "จำนวนเงินที่ลูกค้าชำระในบิลนี้";
			dtGLoanDetail.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
		}
		
		private void HideGridColumndtGLoanDetail()
		{
		}


		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Enter (char 13) moves focus along a chain: start date, end date, loan status, status,
		/// bank, customer name, then the branch combo or the start date. Each KeyPress handler
		/// below does one step of it.
		/// </summary>
		private void dpStartDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				dpEndDate.Focus();
			}
		}

		private void dpEndDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				cbLoanStatus.Focus();
			}
		}

		/// <summary>
		/// Trailing spaces are removed from the name, so a name of only spaces becomes empty and
		/// adds no customer filter.
		/// </summary>
		private void MakeTrueValue()
		{
			tbCustomerName.Text = tbCustomerName.Text.TrimEnd();
			// Moving focus away and back makes a date picker commit any value still being typed
			// before the search reads it.
			if (dpStartDate.Focused == true)
			{
				btSearch.Focus();
				dpStartDate.Focus();
			}
			else if (dpEndDate.Focused == true)
			{
				btSearch.Focus();
				dpEndDate.Focus();
			}
		}

		/// <summary>
		/// Builds the filter in tBranchNumberString as conditions joined by " AND ". The date range
		/// always comes first, followed by bank, customer name, branch, loan status and cancel
		/// status when each is set. It appends WHERE and ORDER BY to the full Loan query and then
		/// replaces LoanDataSet's rows with the result.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
			SqlCommand Comm = Conn.CreateCommand();
			SqlDataAdapter DataAdapter;
			
			// Receives the digits cut from the branch item text, for example "12" from "12 -
			// Name".
			string tBranchNumber;
			string tBranchNumberString = "";
			int iBranchNumber;

			bool blSuccessfullyReadAllData = true;
			string tMessage = "";

			int iLoanStatus = 0;

			this.Cursor = Cursors.WaitCursor;

			// Make Sure Value of Every Conponent Are already changed
			MakeTrueValue();

			// Clear Borrow DataSet
			LoanDataSet.Tables["Loan"].Rows.Clear();

			// String Date
			if (cbDateType.SelectedIndex == 0)
			{
				// The date range is built as month-day-year literals, e.g. 3 March 2024 to 5 March
				// 2024 gives '3-3-2024 00:00:00.00' through '3-5-2024 23:59:59.99', so the end day
				// is included whole.
				tBranchNumberString = "(Loan.DateTime>='" + 
					dpStartDate.Value.Month.ToString() + 
					"-" + 
					dpStartDate.Value.Day.ToString() +
					"-" +
					dpStartDate.Value.Year.ToString() +
					" 00:00:00.00' AND Loan.DateTime<='" +
					dpEndDate.Value.Month.ToString() +
					"-" + 
					dpEndDate.Value.Day.ToString() +
					"-" +
					dpEndDate.Value.Year.ToString() +
					" 23:59:59.99')";
			}
			else
			{
				// Same range, but applied to the record's create time instead of the contract
				// date.
				tBranchNumberString = "(Loan.CTime>='" + 
					dpStartDate.Value.Month.ToString() + 
					"-" + 
					dpStartDate.Value.Day.ToString() +
					"-" +
					dpStartDate.Value.Year.ToString() +
					" 00:00:00.00' AND Loan.CTime<='" +
					dpEndDate.Value.Month.ToString() +
					"-" + 
					dpEndDate.Value.Day.ToString() +
					"-" +
					dpEndDate.Value.Year.ToString() +
					" 23:59:59.99')";
			}

			// Check Name of Bank
			if (cbBFI.SelectedIndex != 0)
			{							
				// The date condition is always set first, so this check is always true here and
				// the bank condition is always joined with " AND ".
				if (tBranchNumberString != "")
				{
					tBranchNumberString = tBranchNumberString + " AND ";
				}
				// Index 0 is the "no bank" row added at load with BFINumber 0, so it means no bank
				// filter.
				tBranchNumberString = tBranchNumberString + "Loan.BFINumber = " + Convert.ToInt32(cbBFI.SelectedValue).ToString();
			}

			// Check CustomerName
			if (tbCustomerName.Text != "")
			{
				if (tBranchNumberString != "")
				{
					tBranchNumberString = tBranchNumberString + " AND ";
				}
				// The customer name is passed as a parameter and wrapped in wildcards, so any part
				// of the name matches.
				tBranchNumberString = tBranchNumberString + "Customer.Name LIKE N'%' + @CustomerName + N'%'";
				// The parameter value is the trimmed text from MakeTrueValue. For example, "Som"
				// matches every name containing "Som".
				Comm.Parameters.AddWithValue("@CustomerName", tbCustomerName.Text);
			}

			// String Bracn
			if (cbBranchName.SelectedIndex != 0)
			{
				tBranchNumber = "";
				// Branch items look like "12 - Name", so the text before the first space is the
				// branch number; index 0 is the all-branches item and is skipped by the check
				// above.
				for (int i = 0; i < cbBranchName.Text.Length; i++)
				{
					if (cbBranchName.Text[i] == ' ')
					{
						// Remove keeps only the characters before position i. For "12 - Name" the
						// first space is at 2, which leaves "12".
						tBranchNumber = cbBranchName.Text.Remove(i,(cbBranchName.Text.Length) - i);
						// Setting i to the length ends the loop after the first space, so later
						// spaces in the branch name are ignored.
						i = cbBranchName.Text.Length;
					}
				}
				// If no space was found, tBranchNumber stays empty, and the logged-in user's
				// branch number is used instead.
				iBranchNumber = (tBranchNumber != "") ? Int32.Parse(tBranchNumber) : (int)myClass.BranchNumber;
				if (tBranchNumberString != "")
				{
					tBranchNumberString = tBranchNumberString + " AND ";
				}
				tBranchNumberString = tBranchNumberString + "Loan.BranchNumber = " + iBranchNumber.ToString();
			}

			// String LoanStatus
			if (cbLoanStatus.SelectedIndex > 0)
			{
				// cbLoanStatus index 0 means no filter, so the stored code is index minus one
				// (index 1 gives 0 = not yet received, index 2 gives 1 = received).
				iLoanStatus = cbLoanStatus.SelectedIndex - 1;
				// Joined with " AND " without checking for an empty string; this holds because the
				// date condition above always fills tBranchNumberString first.
				tBranchNumberString = tBranchNumberString + " AND Loan.LoanStatus = " + iLoanStatus.ToString();
			}

			// String Cancel Status
			if (cbStatus.SelectedIndex == 1)			//ดูเฉพาะที่ใช้อยู่
			{
				if (tBranchNumberString != "")
				{
					tBranchNumberString = tBranchNumberString + " AND ";
				}
				// A NULL Status means the loan is in use; Status = 1 marks it cancelled.
				tBranchNumberString = tBranchNumberString + "Loan.Status IS NULL";
			}
			else if (cbStatus.SelectedIndex == 2)			// ดูเฉพาะที่ไม่ได้ใช้แล้ว
			{							
				if (tBranchNumberString != "")
				{
					tBranchNumberString = tBranchNumberString + " AND ";
				}
				// When index 0 is selected, no status condition is added, so both in-use and
				// cancelled loans are returned.
				tBranchNumberString = tBranchNumberString + "Loan.Status = 1";
			}


			// Create Select String
			Comm.CommandText = "SELECT Loan.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',Loan.LoanNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(BFI.Name) AS 'BFIName',Loan.Money,Loan.LoanMoney,Loan.Interest,Loan.NumMonth,Loan.DateTime,Loan.LoanStatus,Loan.Status,RTRIM(COff.Name) AS 'COName',Loan.CTime,RTRIM(UOff.Name) AS 'UOName',Loan.UTime FROM Loan LEFT OUTER JOIN Branch ON Branch.BranchNumber = Loan.BranchNumber LEFT OUTER JOIN Customer ON Customer.CustomerNumber = Loan.CustomerNumber LEFT OUTER JOIN BFI ON BFI.BFINumber = Loan.BFINumber LEFT OUTER JOIN Officer COff ON Loan.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON Loan.UONumber = UOff.OfficerNumber ";
			if (tBranchNumberString != "")
			{
				Comm.CommandText = Comm.CommandText + " WHERE " + tBranchNumberString;
			}
			// Rows come back oldest contract date first, then by branch and loan number.
			// FormattingRow and EditLoanStatus index LoanDataSet by the grid's row index in this
			// order.
			Comm.CommandText = Comm.CommandText + " ORDER BY Loan.DateTime ASC, Loan.BranchNumber ASC, Loan.LoanNumber ASC";

			Conn.Open();
			//#########################################################################################
			//####               Show Loan Data In Grid
			//#########################################################################################
			if (blSuccessfullyReadAllData == true)
			{
				try
				{
					DataAdapter = new SqlDataAdapter();
					DataAdapter.SelectCommand = Comm;
					// Clearing before Fill makes the new result replace the previous search
					// instead of adding to it.
					LoanDataSet.Clear();
					DataAdapter.Fill(LoanDataSet,"Loan");
					DataAdapter.Dispose();
			
					// Set Grid Format
					dtGLoan.SetDataBinding(LoanDataSet,"Loan");
					dtGLoan.RetrieveStructure();
					ChangeGridFormatdtGLoan();
					ChangeColumnCaptiondtGLoan();
					HideGridColumndtGLoan();
					dtGLoan.AutoSizeColumns();

					// The count label reflects the grid's RowCount, so zero matches shows "0" with
					// the item suffix.
					lbNumberItems.Text = dtGLoan.RowCount.ToString() + " รายการ";
				}
				catch (Exception Ex)
				{
					blSuccessfullyReadAllData = false;
					tMessage = Ex.Message;
				}
			}


			Conn.Close();
			this.Cursor = Cursors.Default;
			if (blSuccessfullyReadAllData == false)
			{
				MessageBox.Show(tMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				cbBFI.Focus();
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				dpStartDate.Focus();
			}
		}

		/// <summary>
		/// Styles each record row as it is drawn. Cancelled rows (Status not NULL) get the cancel
		/// colours and a cancelled label in the Status cell. Uncancelled rows with LoanStatus 0 get
		/// a yellow background. LoanStatus 0 and 1 are shown as text. Money, LoanMoney, Interest
		/// and NumMonth cells that equal zero are drawn in myClass's zero colour.
		/// </summary>
		private void dtGLoan_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// Only Record rows carry loan values. Other row types, such as headers, are left
			// unstyled.
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				decimal dMoney = 0;
				decimal dLoanMoney = 0;
				decimal dInterest = 0;
				long lNumMonth = 0;
				long lStatus = 0;
				long LoanStatus = 0;

				// The cells are converted to numbers here for the zero checks further down.
				dMoney = Convert.ToDecimal(e.Row.Cells["Money"].Value);
				dLoanMoney = Convert.ToDecimal(e.Row.Cells["LoanMoney"].Value);
				dInterest = Convert.ToDecimal(e.Row.Cells["Interest"].Value);
				lNumMonth = Convert.ToInt32(e.Row.Cells["NumMonth"].Value);
				LoanStatus = Convert.ToInt32(e.Row.Cells["LoanStatus"].Value);
				// Reads Status from the DataTable because the grid cell text is replaced with the
				// cancelled label below.
				if (LoanDataSet.Tables["Loan"].Rows[e.Row.RowIndex].IsNull("Status") == true)
				{
					lStatus = 0;
				}
				else
				{
					lStatus = 1;
					e.Row.Cells["Status"].Text = "ยกเลิก";
				}

				// Cancelled rows take the cancel colours; only uncancelled rows that have not yet
				// received money are highlighted yellow.
				if (lStatus == 1)
				{
					Janus.Windows.GridEX.GridEXFormatStyle StyleCancel = new Janus.Windows.GridEX.GridEXFormatStyle();
					StyleCancel.ForeColor = myClass.ColorCancelFore;
					StyleCancel.BackColor = myClass.ColorCancelBack;
					e.Row.RowStyle = StyleCancel;
				}
				else if (LoanStatus == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle StyleBackColor = new Janus.Windows.GridEX.GridEXFormatStyle();
					StyleBackColor.BackColor = System.Drawing.Color.Yellow;
					e.Row.RowStyle = StyleBackColor;
				}

				// Only codes 0 and 1 are given text. Any other stored code keeps its number in the
				// cell.
				if (LoanStatus == 0)
				{
					e.Row.Cells["LoanStatus"].Text = "ยังไม่ได้เงิน";
				}
				else if (LoanStatus == 1)
				{
					e.Row.Cells["LoanStatus"].Text = "ได้รับเงินแล้ว";
				}
		


				// Zero takes priority: a cancelled loan with Money 0 still gets the zero colour on
				// that cell. A nonzero value on an uncancelled row is set explicitly to black.
				if (dMoney == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					Style.ForeColor = myClass.ColorZeroFore;
					e.Row.Cells["Money"].FormatStyle = Style;
				}
				else
				{
					// For cancelled rows the black fore colour is skipped so the cancel colour
					// from the row style stays visible.
					if (lStatus != 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
						Style.ForeColor = System.Drawing.Color.Black;
						e.Row.Cells["Money"].FormatStyle = Style;
					}
				}

				if (dLoanMoney == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					Style.ForeColor = myClass.ColorZeroFore;
					e.Row.Cells["LoanMoney"].FormatStyle = Style;
				}
				else
				{
					if (lStatus != 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
						Style.ForeColor = System.Drawing.Color.Black;
						e.Row.Cells["LoanMoney"].FormatStyle = Style;
					}
				}

				if (dInterest == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					Style.ForeColor = myClass.ColorZeroFore;
					e.Row.Cells["Interest"].FormatStyle = Style;
				}
				else
				{
					if (lStatus != 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
						Style.ForeColor = System.Drawing.Color.Black;
						e.Row.Cells["Interest"].FormatStyle = Style;
					}
				}

				if (lNumMonth == 0)
				{
					Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					Style.ForeColor = myClass.ColorZeroFore;
					e.Row.Cells["NumMonth"].FormatStyle = Style;
				}
				else
				{
					if (lStatus != 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
						Style.ForeColor = System.Drawing.Color.Black;
						e.Row.Cells["NumMonth"].FormatStyle = Style;
					}
				}
			}
		}

		private void dtGLoan_SelectionChanged(object sender, System.EventArgs e)
		{
			// Suppresses a detail reload for every row added while Select All Rows runs.
			if (m_bOnSelectAllRows == false)
			{
				ViewLoanDetail();
			}
		}

		/// <summary>
		/// dtGLoan.Row is the current row index. The branch and loan numbers of that row select the
		/// LoanDetail rows, and the detail grid and its count label are refilled with them.
		/// </summary>
		private void ViewLoanDetail()
		{
			// With no current row the detail grid is emptied instead of queried.
			if (dtGLoan.Row >= 0)
			{
				SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
				SqlCommand Comm = Conn.CreateCommand();
				SqlDataAdapter DataAdapter;

				long lBranchNumber = 0;
				long lLoanNumber = 0;

				bool blSuccessfullyReadAllData = true;
				string tMessage = "";

				this.Cursor = Cursors.WaitCursor;

				// Detail rows are keyed by both branch and loan number, so both must come from the
				// selected loan row.
				lBranchNumber = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["BranchNumber"].Value);
				// Both values are read from the current row even when several rows are selected,
				// so the detail always follows the current row.
				lLoanNumber = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["LoanNumber"].Value);

				// Create Select String
				Comm.CommandText = "SELECT LoanDetail.SellNumber,Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,LoanDetail.Money,LoanDetail.Status,RTRIM(COff.Name) AS 'COName',LoanDetail.CTime,RTRIM(UOff.Name) AS 'UOName',LoanDetail.UTime FROM LoanDetail LEFT OUTER JOIN Sell ON Sell.SellNumber = LoanDetail.SellNumber  AND Sell.BranchNumber = LoanDetail.BranchNumber LEFT OUTER JOIN Officer COff ON LoanDetail.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON LoanDetail.UONumber = UOff.OfficerNumber " +  
					"WHERE LoanDetail.BranchNumber = " + lBranchNumber.ToString() + " AND LoanDetail.LoanNumber = " + lLoanNumber.ToString() + " ORDER BY LoanDetail.SellNumber ASC";
				Conn.Open();
				//#########################################################################################
				//####               Show LoanDetail Data In Grid
				//#########################################################################################
				if (blSuccessfullyReadAllData == true)
				{
					try
					{
						DataAdapter = new SqlDataAdapter();
						DataAdapter.SelectCommand = Comm;
						// Clearing first makes the grid show only the newly selected loan's detail
						// rows.
						LoanDetailDataSet.Clear();
						DataAdapter.Fill(LoanDetailDataSet,"LoanDetail");
						DataAdapter.Dispose();
			
						// Set Grid Format
						dtGLoanDetail.SetDataBinding(LoanDetailDataSet,"LoanDetail");
						dtGLoanDetail.RetrieveStructure();
						ChangeGridFormatdtGLoanDetail();
						ChangeColumnCaptiondtGLoanDetail();
						HideGridColumndtGLoanDetail();
						dtGLoanDetail.AutoSizeColumns();

						// The lower count label tracks the detail grid in the same way
						// lbNumberItems tracks the loan grid.
						lbNumberItems2.Text = dtGLoanDetail.RowCount.ToString() + " รายการ";
					}
					catch (Exception Ex)
					{
						blSuccessfullyReadAllData = false;
						tMessage = Ex.Message;
					}
				}


				Conn.Close();
				this.Cursor = Cursors.Default;
				if (blSuccessfullyReadAllData == false)
				{
					MessageBox.Show(tMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
			{
				// Without a current row, the previous loan's detail rows would stay on screen, so
				// they are removed here.
				ClearViewData();
			}
		}

		/// <summary>
		/// Uses the same cancel rule as the loan grid: a non-NULL Status gets the cancelled label
		/// and the cancel row colours. It reads Status from LoanDetailDataSet by the grid row
		/// index.
		/// </summary>
		private void dtGLoanDetail_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lStatus = 0;
				if (LoanDetailDataSet.Tables["LoanDetail"].Rows[e.Row.RowIndex].IsNull("Status") == true)
				{
					lStatus = 0;
				}
				else
				{
					lStatus = 1;
					e.Row.Cells["Status"].Text = "ยกเลิก";
				}

				if (lStatus == 1)
				{
					Janus.Windows.GridEX.GridEXFormatStyle Style = new Janus.Windows.GridEX.GridEXFormatStyle();
					Style.ForeColor = myClass.ColorCancelFore;
					Style.BackColor = myClass.ColorCancelBack;
					e.Row.RowStyle = Style;
				}
			}
		}

		/// <summary>
		/// Copies from whichever grid has focus. If neither grid is focused, nothing is copied. The
		/// menu item is disabled at load for users without the clipboard right.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			if (dtGLoan.Focused == true)
			{
				// The clip text goes through the hidden tbCopy so the TextBox copy command puts it
				// on the clipboard.
				tbCopy.Text = dtGLoan.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else if (dtGLoanDetail.Focused == true)
			{
				tbCopy.Text = dtGLoanDetail.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}

		/// <summary>
		/// Adds every row index from 0 to RowCount - 1 to the focused grid's selection. If neither
		/// grid is focused, the flag is simply set and cleared with no change.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			// Set before changing selections so SelectionChanged does not reload details for each
			// added row, and cleared afterwards.
			m_bOnSelectAllRows = true;
			if (dtGLoan.Focused == true)
			{
				dtGLoan.SelectedItems.Clear();
				for (int i = 0; i < dtGLoan.RowCount; i++)
				{
					dtGLoan.SelectedItems.Add(i);
				}
			}
			if (dtGLoanDetail.Focused == true)
			{
				dtGLoanDetail.SelectedItems.Clear();
				for (int i = 0; i < dtGLoanDetail.RowCount; i++)
				{
					dtGLoanDetail.SelectedItems.Add(i);
				}
			}
			m_bOnSelectAllRows = false;

		}

		/// <summary>
		/// The detail grid is bound to this table, so removing its rows empties the grid. The label
		/// is reset to match.
		/// </summary>
		private void ClearViewData()
		{
			lbNumberItems2.Text = "0 รายการ";
			LoanDetailDataSet.Tables["LoanDetail"].Rows.Clear();
		}

		private void cbBFI_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Any key in the bank combo moves focus to the customer name, not only Enter.
			tbCustomerName.Focus();
		}

		private void tbCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters rejected by CheckString are swallowed; Enter still moves focus.
			if (myClass.CheckString(e.KeyChar) == false)
			{
				e.Handled = true;
			}
			if (e.KeyChar == 13)
			{
				// When the branch combo is disabled, Enter skips it and goes to the start date.
				if (cbBranchName.Enabled == true)
				{
					cbBranchName.Focus();
				}
				else
				{
					dpStartDate.Focus();
				}
			}
		}

		/// <summary>
		/// Selecting the whole text on entry lets the user type a new name straight over the
		/// previous one.
		/// </summary>
		private void tbCustomerName_Enter(object sender, System.EventArgs e)
		{
			tbCustomerName.SelectAll();
		}

		private void cbLoanStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				cbStatus.Focus();
			}
		}

		/// <summary>
		/// All editing goes through EditLoanStatus, which checks the selection itself.
		/// </summary>
		private void btEdit_Click(object sender, System.EventArgs e)
		{
			EditLoanStatus();
		}

		/// <summary>
		/// Edits the LoanStatus of exactly one loan. It re-reads the stored status, shows fLoanEdit
		/// preselected with it, and on OK runs the UPDATE in a transaction. After the commit it
		/// writes the new value into the bound DataRow. A message appears only after a successful
		/// edit or on an error; cancelling the dialog shows nothing.
		/// </summary>
		private void EditLoanStatus()
		{
			// Only a single selected row is edited; the loan keys come from the current row
			// (dtGLoan.Row), not from the selected item.
			if (dtGLoan.SelectedItems.Count == 1)
			{
				SqlConnection conn = new SqlConnection(myClass.ConnectionString);
				SqlCommand cmd = conn.CreateCommand();
				SqlTransaction Transaction = null;
				SqlDataReader rs;

				long lLoanNumber = 0;
				long lBranchNumber = 0;
				bool blSuccessfullyReadAllData = true;
				string tMessage = "";

				int iLoanStatus_OrdinalPosition = 0;

				System.Data.DataRow Row = null;

				bool blSuccessfullyAction = false;

				long lEdit_LoanStatus = 0;

				// The keys come from the current row, which normally is the one selected row when
				// the count is 1.
				lLoanNumber = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["LoanNumber"].Value);
				lBranchNumber = Convert.ToInt32(dtGLoan.GetRow(dtGLoan.Row).Cells["BranchNumber"].Value);

				// Create Select String
				this.Cursor = Cursors.WaitCursor;
				try
				{
					conn.Open();
					// Re-reads the row just before editing so that a loan cancelled since the
					// search (Status not NULL) returns no row and is refused.
					cmd.CommandText = "SELECT Loan.LoanStatus FROM Loan WHERE  Loan.LoanNumber = " + lLoanNumber.ToString() + " AND Loan.BranchNumber = " + lBranchNumber.ToString() + " AND Loan.Status IS NULL";
					// The SELECT adds Status IS NULL, so both an already-cancelled loan and a
					// missing loan produce the same cancelled message.
					rs = cmd.ExecuteReader();
					// Check number of records
					if (rs.HasRows == true)
					{
						if (rs.Read())
						{
							iLoanStatus_OrdinalPosition = rs.GetOrdinal("LoanStatus");
							// A NULL LoanStatus leaves lEdit_LoanStatus at 0, so the dialog then
							// preselects its first item.
							if (rs.IsDBNull(iLoanStatus_OrdinalPosition) == false)
							{
								lEdit_LoanStatus = rs.GetInt32(iLoanStatus_OrdinalPosition);
							}
						}
						else
						{
							blSuccessfullyReadAllData = false;
							tMessage = "รายการที่ต้องการแก้ไขได้ถูกยกเลิกไปแล้ว ไม่สามารถแก้ไขได้ !";
						}
					}
					else
					{
						blSuccessfullyReadAllData = false;
						tMessage = "รายการที่ต้องการแก้ไขได้ถูกยกเลิกไปแล้ว ไม่สามารถแก้ไขได้ !";
					}
					// The reader must be closed before the UPDATE can run on the same connection.
					rs.Close();

					// Show Input Box Edit Loan Status
					if (blSuccessfullyReadAllData == true)
					{
						fLoanEdit fLoanEdit = new fLoanEdit();
						// Casts the stored status straight to a combo index; a stored value
						// outside the dialog's item range makes this assignment throw, and the
						// catch below reports it.
						fLoanEdit.cbLoanStatus.SelectedIndex = (int)(lEdit_LoanStatus);
						// The transaction is started only after the dialog returns OK, so no
						// transaction is open while the user is deciding.
						if (fLoanEdit.ShowDialog() == DialogResult.OK)
						{
							Transaction = conn.BeginTransaction();
							cmd.Transaction = Transaction;
							// The new LoanStatus is the dialog's selected index as-is, so the
							// order of items in fLoanEdit.cbLoanStatus must match the stored codes
							// (0 = not yet received, 1 = received, as shown in the grid).
							cmd.CommandText = "UPDATE Loan SET LoanStatus = " + fLoanEdit.cbLoanStatus.SelectedIndex.ToString()
								+ " WHERE Loan.BranchNumber = " + lBranchNumber.ToString() + " AND Loan.LoanNumber = " + lLoanNumber.ToString();
							// The UPDATE is keyed by branch and loan number only, without the
							// Status check used by the SELECT above.
							cmd.ExecuteNonQuery();

							// blSuccessfullyReadAllData is already true whenever this branch is
							// reached, so the commit path always runs once the UPDATE succeeds.
							if (blSuccessfullyReadAllData == true)
							{
								Transaction.Commit();
								Transaction = null;
								// The grid row index is used as an index into the Loan table,
								// which holds only while the grid shows the table rows unsorted
								// and unfiltered; the same assumption is made in both
								// FormattingRow handlers.
								Row = LoanDataSet.Tables["Loan"].Rows[dtGLoan.GetRow(dtGLoan.Row).RowIndex];
								// Writes the new status into the bound row so the grid refreshes
								// without a new search.
								Row["LoanStatus"] = fLoanEdit.cbLoanStatus.SelectedIndex;
								dtGLoan.AutoSizeColumns();
								blSuccessfullyAction = true;
							}
							else
							{
								if (Transaction != null)
								{
									Transaction.Dispose();
									Transaction = null;
								}
							}
						}
					}
				}
				catch (Exception Ex)
				{
					// If the UPDATE or the commit throws, the transaction is not committed.
					// Closing the connection below then rolls it back, and the error is shown as a
					// warning.
					tMessage = Ex.Message;
					blSuccessfullyReadAllData = false;
				}

				conn.Close();
				this.Cursor = Cursors.Default;
				if (blSuccessfullyReadAllData == true)
				{
					if (blSuccessfullyAction == true)
					{
						MessageBox.Show("โปรแกรมได้ทำการแก้ไขรายการเรียบร้อยแล้ว.", "Edit Done.", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
				}
				else
				{
					MessageBox.Show(tMessage, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
			else
			{
				// Shown when no row, or more than one row, is selected in the loan grid.
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit", "Guide message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
			}
		}
	}
}
