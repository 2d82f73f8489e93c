/*
 * Maintains the automatic bill-number rules for branches and, when online, for companies, each
 * shown in its own Janus grid bound to a DataSet field. Load reads the access rights and runs a
 * one-row query per grid so the columns can be built and formatted. It then fills the company and
 * branch filter combos and runs the first searches. Each search turns combo indexes into a WHERE
 * clause, refills the bound table and reapplies the column setup. Edit copies the current grid row
 * into a modal fAutorunBillNumberEdit, and m_iMode tells it whether the row is a branch rule or a
 * company rule. Reset sets NextNumber to 1 for the selected rows inside one transaction, then
 * writes the same value into the bound table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ZenviTra
{
	/// <summary>
	/// Maintenance screen for automatic bill-number rules. Branch rules are kept in BillNumberRun,
	/// keyed by BillType and BranchNumber. Company rules are kept in BillNumberRunCompany, keyed by
	/// BillType and CompanyID. In offline mode only the branch tab exists.
	/// </summary>
	public class fAutorunBillNumber : Form
	{
		/// <summary>
		/// Supplies the connection string, the offline flag, the login BranchNumber and the
		/// access-right lookup. It must be set before the form loads, because Load reads it first.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// This form's own queries never use it; it is only passed on to each edit dialog. It stays
		/// 0 if the caller never sets it.
		/// </summary>
		public long lLoginONumber = 0;
		/// <summary>
		/// Bound to dtG01. Its single table, "BillNumberRun", is cleared and refilled by every
		/// branch search, and the reset handler writes NextNumber straight into it.
		/// </summary>
		public DataSet BillNumberRunDataSet = new DataSet();
		/// <summary>
		/// Plays the same role for dtGCompany. It is never filled in offline mode, because every
		/// company query is skipped there.
		/// </summary>
		public DataSet BillNumberRunCompanyDataSet = new DataSet();
		/// <summary>
		/// Data source of cbCompany. It holds the active companies plus the placeholder row that
		/// Load inserts at position 0.
		/// </summary>
		public DataSet CompanyDataSet = new DataSet();
		/// <summary>
		/// Display text of the placeholder company row, whose ID is 0.
		/// </summary>
		public const string tCompanyName = "All Company (ทุกบริษัท)";
		private TextBox tbCopy;
		private ContextMenuStrip ctMenuStrip;
		private ToolStripMenuItem ctCopy;
		private ToolStripMenuItem ctSelectAllRows;
		private Button btCancel;
		private TabControl tabControl1;
		private TabPage tpBranch;
		private Button btResetNextNumber;
		public Label lbPayDetail;
		public ComboBox cbBillType;
		private Label label10;
		private ComboBox cbBranchName;
		private Label label1;
		public Janus.Windows.GridEX.GridEX dtG01;
		private Label label4;
		public Label lbNumberItems;
		private Button btSearch;
		private Button btEdit;
		private TabPage tpCompany;
		private Button btResetNextNumberCompany;
		public Label label2;
		public ComboBox cbCompanyBillType;
		private Label label3;
		private ComboBox cbCompany;
		private Label label5;
		public Janus.Windows.GridEX.GridEX dtGCompany;
		private Label label6;
		public Label lbNumberItemsCompany;
		private Button btSearchCompany;
		private Button btEditCompany;
		private Label lbOffLine;
		/// <summary>
		/// Read once in Load. It gates the Edit button, Enter on the branch grid and double-click
		/// on either grid; the reset buttons do not consult it.
		/// </summary>
		private bool m_bCanEditAutorunBillNumber = false;
		/// <summary>
		/// Only disables the Copy menu entry. Select All Rows stays usable either way.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;
		/// <summary>
		/// The index into this array is the stored BillType value, so BillType must stay within
		/// 0..6. A larger value makes the row formatting and the edit dialog throw
		/// IndexOutOfRangeException. The order also matches the items of cbBillType, whose
		/// SelectedIndex is used directly as the BillType filter.
		/// </summary>
		private string[] m_strBillType = new string[]{"- Type 0 -", "Sell Invoice (ใบขาย)", "PO (ใบสั่งซื้อ)", "Quotation (ใบเสนอราคา)", "Repair Job (งานรับซ่อม)", "Repair Product (รับเคลมสินค้า)", "Sell Bill Note (วางบิล)"};
		/// <summary>
		/// Company rules use their own numbering, so here BillType 2 means Sell Bill Note, not PO.
		/// The valid range is 0..2, and the order matches the items of cbCompanyBillType.
		/// </summary>
		private string[] m_strCompanyBillType = new string[]{"- Type 0 -", "Sell Invoice (ใบขาย)", "Sell Bill Note (วางบิล)"};
		/// <summary>
		/// The index is the stored ResetMode value, so ResetMode must stay within 0..3 for the grid
		/// text lookup to succeed.
		/// </summary>
		private string[] m_strResetMode = new string[]{"ไม่มีการ Reset", "นับ 1 ใหม่ทุกปี", "นับ 1 ใหม่ทุกเดือน", "นับ 1 ใหม่ทุกวัน"};
		/// <summary>
		/// Container for designer components that need disposal, such as ctMenuStrip; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fAutorunBillNumber()
		{
			// The controls and their event handlers exist only after this call, so nothing may
			// touch them earlier.
			this.InitializeComponent();
		}

		/// <summary>
		/// Every step is gated on bSuccess. The first failure skips the remaining queries, shows
		/// its message and closes the form.
		/// </summary>
		private void fAutorunBillNumber_Load(object sender, EventArgs e)
		{
			// This connection serves only the three setup queries in Load. It is closed before
			// GetAllBranch and the searches run, and each of those opens its own.
			SqlConnection cnSp01 = new SqlConnection(this.myClass.ConnectionString);
			SqlCommand cmSp01 = cnSp01.CreateCommand();
			SqlDataAdapter drSp01;
			bool bSuccess = true;
			string tErrorMessage = "";
			this.Cursor = Cursors.WaitCursor;
			cnSp01.Open();
			// Index 0 is the "no bill type" entry, which means no BillType filter when searching.
			this.cbBillType.SelectedIndex = 0;
			// Company index 0 likewise means no bill-type filter. It is set even offline, where
			// the company tab is removed.
			this.cbCompanyBillType.SelectedIndex = 0;
			// Offline mode has no company tab, and every company query below is skipped.
			if (this.myClass.m_bOffLineMode)
			{
				this.lbOffLine.Visible = true;
				// Removing the page only detaches it from the tab control, and the company
				// controls still exist. That is why every company query and search is guarded by
				// m_bOffLineMode.
				this.tabControl1.TabPages.Remove(this.tpCompany);
			}		
			// The rights are cached in fields, so a change to them while the form is open takes
			// effect only on the next load.
			this.m_bCanEditAutorunBillNumber = this.myClass.GetAccessLevelAllow("EditAutorunBillNumber");
			this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			if (!this.m_bCanCopyGridDataToClipboard)
			{
				this.ctCopy.Enabled = false;
			}
			if (bSuccess)
			{
				// Only the column schema is wanted here. One row is fetched and then cleared so
				// the grid can build its columns before any search runs. The actual rows come from
				// btSearchClick at the end of Load.
				cmSp01.CommandText = "SELECT Top 1 BillNumberRun.BillType,BillNumberRun.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',BillNumberRun.ResetMode,BillNumberRun.BillYear,BillNumberRun.BillMonth,BillNumberRun.BillDay,RTRIM(BillNumberRun.Prefix) AS 'Prefix',CAST(BillNumberRun.IncludeBranch AS bit) AS 'IncludeBranch',CAST(BillNumberRun.IncludeClientID AS bit) AS 'IncludeClientID',CAST(BillNumberRun.IncludeYear AS bit) AS 'IncludeYear',CAST(BillNumberRun.IncludeMonth AS bit) AS 'IncludeMonth',CAST(BillNumberRun.IncludeDay AS bit) AS 'IncludeDay',BillNumberRun.NumDigit,BillNumberRun.NextNumber,RTRIM(COff.Name) AS 'COName',BillNumberRun.CTime,RTRIM(UOff.Name) AS 'UOName',BillNumberRun.UTime FROM BillNumberRun LEFT OUTER JOIN Branch ON BillNumberRun.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON BillNumberRun.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON BillNumberRun.UONumber = UOff.OfficerNumber ";
				try
				{
					drSp01 = new SqlDataAdapter();
					drSp01.SelectCommand = cmSp01;
					this.BillNumberRunDataSet.Clear();
					// Fill creates the table and its columns from the result set. Those column
					// types then decide the formatting in ChangeGridFormat; for example, BillYear
					// comes back as DateTime and is shown as "yyyy".
					drSp01.Fill(this.BillNumberRunDataSet,"BillNumberRun");
					drSp01.Dispose();
					// Clears the single row fetched for the schema so the grid starts empty. The
					// count label therefore shows 0 until the search fills it.
					this.BillNumberRunDataSet.Tables["BillNumberRun"].Rows.Clear();
					// Columns are rebuilt on every RetrieveStructure. Formatting, hiding and
					// captions must therefore be applied after it, and AutoSizeColumns must come
					// last so it measures the final captions.
					this.dtG01.SetDataBinding(this.BillNumberRunDataSet,"BillNumberRun");
					this.dtG01.RetrieveStructure();
					this.ChangeGridFormat();
					this.HideGridColumn();
					this.ChangeColumnCaption();
					this.dtG01.AutoSizeColumns();
					this.lbNumberItems.Text = this.BillNumberRunDataSet.Tables["BillNumberRun"].Rows.Count.ToString() + " รายการ";
				}
				catch (Exception ex01)
				{
					bSuccess = false;
					tErrorMessage = ex01.Message;
				}
			}
			if (bSuccess)
			{
				if (!this.myClass.m_bOffLineMode)
				{
					// Same schema-only trick as the branch query, for the company grid.
					cmSp01.CommandText = "SELECT Top 1 BillNumberRunCompany.BillType,BillNumberRunCompany.CompanyID,RTRIM(Company.Name) AS 'CompanyName',BillNumberRunCompany.ResetMode,BillNumberRunCompany.BillYear,BillNumberRunCompany.BillMonth,BillNumberRunCompany.BillDay,RTRIM(BillNumberRunCompany.Prefix) AS 'Prefix',CAST(BillNumberRunCompany.IncludeCompany AS bit) AS 'IncludeCompany',CAST(BillNumberRunCompany.IncludeYear AS bit) AS 'IncludeYear',CAST(BillNumberRunCompany.IncludeMonth AS bit) AS 'IncludeMonth',CAST(BillNumberRunCompany.IncludeDay AS bit) AS 'IncludeDay',BillNumberRunCompany.NumDigit,BillNumberRunCompany.NextNumber,RTRIM(COff.Name) AS 'COName',BillNumberRunCompany.CTime,RTRIM(UOff.Name) AS 'UOName',BillNumberRunCompany.UTime FROM BillNumberRunCompany LEFT OUTER JOIN Company ON BillNumberRunCompany.CompanyID = Company.ID LEFT OUTER JOIN Officer COff ON BillNumberRunCompany.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON BillNumberRunCompany.UONumber = UOff.OfficerNumber ";
					try
					{
						drSp01 = new SqlDataAdapter();
						drSp01.SelectCommand = cmSp01;
						this.BillNumberRunCompanyDataSet.Clear();
						drSp01.Fill(this.BillNumberRunCompanyDataSet,"BillNumberRunCompany");
						drSp01.Dispose();
						this.BillNumberRunCompanyDataSet.Tables["BillNumberRunCompany"].Rows.Clear();
						this.dtGCompany.SetDataBinding(this.BillNumberRunCompanyDataSet,"BillNumberRunCompany");
						this.dtGCompany.RetrieveStructure();
						this.ChangeGridFormatCompany();
						this.HideGridColumnCompany();
						this.ChangeColumnCaptionCompany();
						this.dtGCompany.AutoSizeColumns();
						this.lbNumberItemsCompany.Text = this.BillNumberRunCompanyDataSet.Tables["BillNumberRunCompany"].Rows.Count.ToString() + " รายการ";
					}
					catch (Exception ex01)
					{
						bSuccess = false;
						tErrorMessage = ex01.Message;
					}
				}
			}
			if (bSuccess)
			{
				if (!this.myClass.m_bOffLineMode)
				{
					try
					{
						// Only companies with a NULL Status are offered, sorted by name, which
						// matches the Status condition that btSearchCompanyClick applies to the
						// rules.
						cmSp01.CommandText = "SELECT Company.ID,RTRIM(Company.Name) AS 'Name' FROM Company WHERE Company.Status IS NULL ORDER BY Company.Name ASC ";
						drSp01 = new SqlDataAdapter();
						drSp01.SelectCommand = cmSp01;
						this.CompanyDataSet.Clear();
						drSp01.Fill(this.CompanyDataSet,"Company");
						drSp01.Dispose();
						// A placeholder row with ID 0 is inserted at position 0 to mean "all
						// companies". The company search treats SelectedIndex 0 as "no company
						// filter", so this row must stay first.
						DataRow drowCompany;
						// NewRow takes the schema created by the Fill just above, so the ID and
						// Name columns already exist.
						drowCompany = this.CompanyDataSet.Tables["Company"].NewRow();
						drowCompany["ID"] = 0;
						drowCompany["Name"] = ZenviTra.fAutorunBillNumber.tCompanyName;
						this.CompanyDataSet.Tables["Company"].Rows.InsertAt(drowCompany,0);
						this.cbCompany.ValueMember = "ID";
						this.cbCompany.DisplayMember = "Name";
						// ValueMember and DisplayMember are set before DataSource. SelectedValue
						// therefore returns the ID column, which btSearchCompanyClick relies on.
						this.cbCompany.DataSource = this.CompanyDataSet.Tables["Company"];
						this.cbCompany.SelectedIndex = 0;
					}
					catch (Exception ex01)
					{
						bSuccess = false;
						tErrorMessage = ex01.Message;
					}
				}
			}
			// Closed before GetAllBranch and the searches, which each open their own connection.
			cnSp01.Close();
			if (bSuccess)
			{			
				// GetAllBranch is called only here. It never clears cbBranchName, so calling it a
				// second time would append a second full set of items.
				this.GetAllBranch();
				if (this.m_bCanEditAutorunBillNumber)
				{
					this.btEdit.Enabled = true;
					this.btEdit.Visible = true;
				}
				else
				{
					this.btEdit.Enabled = false;
					this.btEdit.Visible = false;
				}
				this.Cursor = Cursors.Default;
				// The maximized window is set here, after the setup queries succeed. On failure
				// the form is closed before it is ever shown.
				this.WindowState = FormWindowState.Maximized;
				// Loads the visible rows using the filters just set: all bill types, and the login
				// branch if GetAllBranch found it.
				this.btSearchClick();
				if (!this.myClass.m_bOffLineMode)
				{
					// The company grid is searched only online, because offline it no longer has a
					// tab.
					this.btSearchCompanyClick();
				}
			}
			else
			{
				MessageBox.Show(tErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				// Closing from inside Load means the user sees only the error message and never
				// the form.
				this.Close();
			}
		}

		/// <summary>
		/// Escape closes the form from any control. Enter on the branch grid opens the edit dialog
		/// if the user holds the edit right. Enter is swallowed either way so the grid does not act
		/// on it. The company grid is not handled here.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg,Keys keyData)
		{
			// WParam holds the bare virtual-key code, so the test ignores modifier keys. For
			// example, Shift+Escape also closes the form.
			if (msg.WParam.ToInt32() == (int) Keys.Escape)
			{
				this.Close();
				return true;
			}
			if (msg.WParam.ToInt32() == (int) Keys.Enter)
			{
				if (this.dtG01.Focused)
				{
					if (this.m_bCanEditAutorunBillNumber)
					{
						this.btEditClick();
					}
					// Returning true marks Enter as handled, so neither the grid nor the form
					// processes it further.
					return true;
				}
			}
			// All other keys, and Enter outside dtG01, go through normal processing.
			return base.ProcessCmdKey(ref msg,keyData);
		}

		/// <summary>
		/// Integer columns are shown with thousands separators. BillType and ResetMode are centred
		/// because FormattingRow replaces their numbers with text. BillYear is a DateTime but only
		/// its year is shown.
		/// </summary>
		private void ChangeGridFormat()
		{
			Type columnType;
			foreach (DataColumn column in this.BillNumberRunDataSet.Tables["BillNumberRun"].Columns)
			{
				columnType = column.DataType;
				// Type.GetType with these names returns the runtime types, so this branch matches
				// short, int and long columns. The bit columns arrive as Boolean, and those and
				// the string columns keep the grid's default format.
				if (columnType == System.Type.GetType("System.Int16") || columnType == System.Type.GetType("System.Int32") || columnType == System.Type.GetType("System.Int64"))
				{
					// N0 adds group separators and no decimals; for example, a NextNumber of 12345
					// shows as 12,345.
					this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
					if (column.ColumnName == "BillType" || column.ColumnName == "ResetMode")
					{
						this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
					else
					{
						this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					}
				}
				else if (columnType == System.Type.GetType("System.Decimal"))
				{
					// N uses the culture's default number of decimal places, right-aligned.
					this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N";
					this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (columnType == System.Type.GetType("System.DateTime"))
				{
					if (column.ColumnName == "BillYear")
					{
						// Only the year part of the stored BillYear value is displayed; its month
						// and day are hidden.
						this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "yyyy";
					}
					else
					{
						// CTime, UTime and any other date column use the full date-and-time
						// pattern.
						this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					}
					this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
		}

		/// <summary>
		/// BranchNumber stays in the bound table because search, edit and reset read it from the
		/// row. Hiding it only removes it from view.
		/// </summary>
		private void HideGridColumn()
		{
			this.dtG01.RootTable.Columns["BranchNumber"].Visible = false;
		}

		/// <summary>
		/// Every caption is looked up by column name, so each name must match an alias in the
		/// SELECT. Renaming an alias in the query breaks the lookup here.
		/// </summary>
		private void ChangeColumnCaption()
		{
			this.dtG01.RootTable.Columns["BillType"].Caption = "ประเภทบิล";
			this.dtG01.RootTable.Columns["BranchName"].Caption = "Branch (สาขา)";
			this.dtG01.RootTable.Columns["ResetMode"].Caption = "Reset Mode";
			this.dtG01.RootTable.Columns["BillYear"].Caption = "ปีของเลขที่บิล";
			this.dtG01.RootTable.Columns["BillMonth"].Caption = "เดือนของเลขที่บิล";
			this.dtG01.RootTable.Columns["BillDay"].Caption = "วันของเลขที่บิล";
			this.dtG01.RootTable.Columns["Prefix"].Caption = "Prefix (คำนำหน้าเเลขที่บิล)";
			this.dtG01.RootTable.Columns["IncludeBranch"].Caption = "แทรกเลขสาขา";
			this.dtG01.RootTable.Columns["IncludeClientID"].Caption = "แทรกเลขเครื่องในสาขา";
			this.dtG01.RootTable.Columns["IncludeYear"].Caption = "แทรกปี";
			this.dtG01.RootTable.Columns["IncludeMonth"].Caption = "แทรกเดือน";
			this.dtG01.RootTable.Columns["IncludeDay"].Caption = "แทรกวัน";
			this.dtG01.RootTable.Columns["NumDigit"].Caption = "จำนวนหลักของตัวเลขที่นับ";
			this.dtG01.RootTable.Columns["NextNumber"].Caption = "เลขที่บิล หมายเลขถัดไป";
			this.dtG01.RootTable.Columns["COName"].Caption = "Create Officer";
			this.dtG01.RootTable.Columns["CTime"].Caption = "Create Time";
			this.dtG01.RootTable.Columns["UOName"].Caption = "Update Officer";
			this.dtG01.RootTable.Columns["UTime"].Caption = "Update Time";
		}

		private void btCancel_Click(object sender,EventArgs e)
		{
			// Same effect as pressing Escape.
			this.Close();
		}

		/// <summary>
		/// Fills the branch filter. Index 0 is "all branches", and every other item has the form
		/// "number - name". btSearchClick parses that form back into a number. The item for the
		/// login branch is preselected. If no branch matches, nothing is selected.
		/// </summary>
		private void GetAllBranch()
		{
			SqlDataReader drSp01 = null;
			int i = 0;
			SqlConnection cnSp01 = new SqlConnection(this.myClass.ConnectionString);
			SqlCommand cmSp01 = cnSp01.CreateCommand();
			cnSp01.Open();
			// Rows are ordered by number, so the combo lists branches in ascending branch-number
			// order after the "all" entry.
			cmSp01.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			drSp01 = cmSp01.ExecuteReader();
			// Must stay at index 0, because btSearchClick applies the branch filter only when
			// SelectedIndex is above 0.
			this.cbBranchName.Items.Insert(i,"ทุกสาขา");
			i++;
			while (drSp01.Read())
			{
				// GetInt32 and GetString expect an int BranchNumber and a non-null BranchName.
				// TrimEnd(null) strips trailing white space, so a padded "Main   " becomes "Main".
				this.cbBranchName.Items.Insert(i,drSp01.GetInt32(0).ToString() + " - " + drSp01.GetString(1).TrimEnd(null));
				if (drSp01.GetInt32(0) == this.myClass.BranchNumber)
				{
					this.cbBranchName.SelectedIndex = i;
				}
				i++;
			}
			// Both the reader and the connection are closed only on this normal path; an exception
			// in the loop leaves this method before reaching them.
			drSp01.Close();
			cnSp01.Close();
		}

		/// <summary>
		/// Builds the WHERE clause from the filters and reloads the branch grid. A SQL error is
		/// shown in a message box and the grid keeps whatever Clear left.
		/// </summary>
		private void btSearchClick()
		{
			SqlConnection cnSp01 = new SqlConnection(this.myClass.ConnectionString);
			SqlCommand cmSp01 = cnSp01.CreateCommand();
			SqlDataAdapter drSp01;
			string tWhere = "";
			int i;
			string tBranchNo;
			long lBranchNumber = 0;
			this.Cursor = Cursors.WaitCursor;
			// tWhere grows by joining each active condition with AND. For example, bill type 2 and
			// branch "3 - East" give "BillNumberRun.BillType = 2 AND BillNumberRun.BranchNumber =
			// 3".
			tWhere = "";
			// SelectedIndex is used directly as the BillType value, so the combo item order must
			// match m_strBillType.
			if (this.cbBillType.SelectedIndex > 0)
			{
				if (tWhere != "")
				{
					tWhere = tWhere + " AND ";
				}
				tWhere = tWhere + "BillNumberRun.BillType = " + this.cbBillType.SelectedIndex.ToString();
			}
			// SelectedIndex is -1 when GetAllBranch found no login branch, and that skips the
			// branch filter just as index 0 does.
			if (this.cbBranchName.SelectedIndex > 0)
			{
				i = 0;
				tBranchNo = "";
				// Takes the text before the first space as the branch number. For example, "12 -
				// Main Store" gives "12". A space inside the branch name does not matter, because
				// only the first space is used.
				while (i < this.cbBranchName.Text.Length)
				{
					if (this.cbBranchName.Text[i] == ' ')
					{
						tBranchNo = this.cbBranchName.Text.Remove(i,this.cbBranchName.Text.Length - i);
						i = this.cbBranchName.Text.Length;
					}
					i++;
				}
				// The parsed text must be a whole number; the result is widened into a long before
				// being written into the SQL.
				lBranchNumber = Convert.ToInt32(tBranchNo);
				if (tWhere != "")
				{
					tWhere = tWhere + " AND ";
				}
				tWhere = tWhere + "BillNumberRun.BranchNumber = " + lBranchNumber.ToString();
			}
			// Offline, only BillType 1 is listed. The condition is joined with AND, so choosing
			// any other bill type in the filter returns no rows.
			if (this.myClass.m_bOffLineMode)
			{
				if (tWhere != "")
				{
					tWhere = tWhere + " AND ";
				}
				tWhere = tWhere + "BillNumberRun.BillType = 1";
			}
			cmSp01.CommandText = "SELECT BillNumberRun.BillType,BillNumberRun.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',BillNumberRun.ResetMode,BillNumberRun.BillYear,BillNumberRun.BillMonth,BillNumberRun.BillDay,RTRIM(BillNumberRun.Prefix) AS 'Prefix',CAST(BillNumberRun.IncludeBranch AS bit) AS 'IncludeBranch',CAST(BillNumberRun.IncludeClientID AS bit) AS 'IncludeClientID',CAST(BillNumberRun.IncludeYear AS bit) AS 'IncludeYear',CAST(BillNumberRun.IncludeMonth AS bit) AS 'IncludeMonth',CAST(BillNumberRun.IncludeDay AS bit) AS 'IncludeDay',BillNumberRun.NumDigit,BillNumberRun.NextNumber,RTRIM(COff.Name) AS 'COName',BillNumberRun.CTime,RTRIM(UOff.Name) AS 'UOName',BillNumberRun.UTime FROM BillNumberRun LEFT OUTER JOIN Branch ON BillNumberRun.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON BillNumberRun.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON BillNumberRun.UONumber = UOff.OfficerNumber ";
			if (tWhere != "")
			{
				cmSp01.CommandText = cmSp01.CommandText + " WHERE " + tWhere;
			}
			// Rows come back sorted by bill type and then by branch number, and that is the order
			// the grid shows until the user sorts it.
			cmSp01.CommandText += " ORDER BY BillNumberRun.BillType ASC, BillNumberRun.BranchNumber ASC";
			try
			{
				// Unlike Load, the Open call is inside the try here, so a connection failure is
				// reported in the same message box as a query error.
				cnSp01.Open();
				drSp01 = new SqlDataAdapter();
				drSp01.SelectCommand = cmSp01;
				// Clear empties the table first; without it, the rows of this Fill would be added
				// after the rows of the previous search.
				this.BillNumberRunDataSet.Clear();
				drSp01.Fill(this.BillNumberRunDataSet,"BillNumberRun");
				drSp01.Dispose();
				this.dtG01.SetDataBinding(this.BillNumberRunDataSet,"BillNumberRun");
				this.dtG01.RetrieveStructure();
				this.ChangeGridFormat();
				this.HideGridColumn();
				this.ChangeColumnCaption();
				this.dtG01.AutoSizeColumns();
				this.lbNumberItems.Text = this.BillNumberRunDataSet.Tables["BillNumberRun"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception ex01)
			{
				MessageBox.Show(ex01.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			// The close runs after the catch, so the connection is closed whether or not the Fill
			// succeeded.
			cnSp01.Close();
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Opens the edit dialog for the current row of the branch grid. Exactly one row must be
		/// selected. Values are copied into the dialog's controls. m_iMode 0 marks a branch rule.
		/// </summary>
		private void btEditClick()
		{
			// The count is taken from SelectedItems, but every value below is read from GetRow(),
			// which is the grid's current row.
			if (this.dtG01.SelectedItems.Count == 1)
			{
				fAutorunBillNumberEdit ftAutorunBillNumberEdit = new fAutorunBillNumberEdit();
				long lBranchNumber = 0;
				long lBillType = 0;
				long lResetMode = 0;
				DateTime tBillYear = DateTime.Now;
				long lBillMonth = 0;
				long lBillDay = 0;
				string tPrefix = "";
				long lIncludeBranch = 0;
				long lIncludeClientID = 0;
				long lIncludeYear = 0;
				long lIncludeMonth = 0;
				long lIncludeDay = 0;
				long lNumDigit = 0;
				long lNextNumber = 0;
				string tBranchName = "";
				// BranchNumber is taken from the hidden column, which is still bound.
				lBranchNumber = Convert.ToInt32(this.dtG01.GetRow().Cells["BranchNumber"].Value);
				tBranchName = Convert.ToString(this.dtG01.GetRow().Cells["BranchName"].Value).TrimEnd(null);
				lBillType = Convert.ToInt32(this.dtG01.GetRow().Cells["BillType"].Value);
				lResetMode = Convert.ToInt32(this.dtG01.GetRow().Cells["ResetMode"].Value);
				tBillYear = Convert.ToDateTime(this.dtG01.GetRow().Cells["BillYear"].Value);
				lBillMonth = Convert.ToInt32(this.dtG01.GetRow().Cells["BillMonth"].Value);
				lBillDay = Convert.ToInt32(this.dtG01.GetRow().Cells["BillDay"].Value);
				// A NULL Prefix is passed to the dialog as an empty string.
				if (!(this.dtG01.GetRow().Cells["Prefix"].Value == System.DBNull.Value))
				{
					tPrefix = Convert.ToString(this.dtG01.GetRow().Cells["Prefix"].Value).TrimEnd(null);
				}
				// Each Include flag arrives as a bit column and is turned into 0 or 1. That number
				// is then used as a combo SelectedIndex in the dialog.
				if (Convert.ToBoolean(this.dtG01.GetRow().Cells["IncludeBranch"].Value))
				{
					lIncludeBranch = 1;
				}
				if (Convert.ToBoolean(this.dtG01.GetRow().Cells["IncludeClientID"].Value))
				{
					lIncludeClientID = 1;
				}
				if (Convert.ToBoolean(this.dtG01.GetRow().Cells["IncludeYear"].Value))
				{
					lIncludeYear = 1;
				}
				if (Convert.ToBoolean(this.dtG01.GetRow().Cells["IncludeMonth"].Value))
				{
					lIncludeMonth = 1;
				}
				if (Convert.ToBoolean(this.dtG01.GetRow().Cells["IncludeDay"].Value))
				{
					lIncludeDay = 1;
				}
				lNumDigit = Convert.ToInt32(this.dtG01.GetRow().Cells["NumDigit"].Value);
				lNextNumber = Convert.ToInt32(this.dtG01.GetRow().Cells["NextNumber"].Value);
				ftAutorunBillNumberEdit.myClass = this.myClass;
				ftAutorunBillNumberEdit.fParent = this;
				ftAutorunBillNumberEdit.lLoginONumber = this.lLoginONumber;
				ftAutorunBillNumberEdit.lBillType = lBillType;
				ftAutorunBillNumberEdit.lBranchNumber = lBranchNumber;
				// Throws if BillType is outside 0..6.
				ftAutorunBillNumberEdit.lbBillType.Text = this.m_strBillType[(int) lBillType];
				ftAutorunBillNumberEdit.lbBranchName.Text = tBranchName;
				// ResetMode is used as a combo index, so it must be 0..3.
				ftAutorunBillNumberEdit.cbResetMode.SelectedIndex = (int) lResetMode;
				ftAutorunBillNumberEdit.dpBillYear.Value = tBillYear;
				// Month, day and digit count are passed to the dialog combos as text, not as
				// indexes.
				ftAutorunBillNumberEdit.cbBillMonth.Text = lBillMonth.ToString();
				ftAutorunBillNumberEdit.cbBillDay.Text = lBillDay.ToString();
				ftAutorunBillNumberEdit.tbPrefix.Text = tPrefix;
				ftAutorunBillNumberEdit.cbIncludeBranch.SelectedIndex = (int) lIncludeBranch;
				ftAutorunBillNumberEdit.cbIncludeClientID.SelectedIndex = (int) lIncludeClientID;
				ftAutorunBillNumberEdit.cbIncludeYear.SelectedIndex = (int) lIncludeYear;
				ftAutorunBillNumberEdit.cbIncludeMonth.SelectedIndex = (int) lIncludeMonth;
				ftAutorunBillNumberEdit.cbIncludeDay.SelectedIndex = (int) lIncludeDay;
				ftAutorunBillNumberEdit.cbNumDigit.Text = lNumDigit.ToString();
				ftAutorunBillNumberEdit.tbNextNumber.Text = lNextNumber.ToString();
				ftAutorunBillNumberEdit.m_iMode = 0;
				// ShowDialog blocks until the dialog closes. Nothing after it in this method
				// reloads the grid.
				ftAutorunBillNumberEdit.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				// Focus is moved only when there is a row to select.
				if (this.dtG01.RowCount > 0)
				{
					this.dtG01.Focus();
				}
			}
		}

		/// <summary>
		/// The grid text is put on the clipboard through the hidden tbCopy text box. This menu
		/// entry is disabled at load without the CopyGridDataToClipboard right.
		/// </summary>
		private void ctCopy_Click(object sender,EventArgs e)
		{
			// SourceControl is the grid the menu was opened on. Any other source falls back to the
			// branch grid.
			if (this.ctMenuStrip.SourceControl == this.dtGCompany)
			{
				this.tbCopy.Text = this.dtGCompany.GetClipString();
			}
			else
			{
				this.tbCopy.Text = this.dtG01.GetClipString();
			}
			// Selecting the whole text and calling Copy puts the grid's clip string on the
			// clipboard as plain text.
			this.tbCopy.SelectAll();
			this.tbCopy.Copy();
		}

		private void ctSelectAllRows_Click(object sender,EventArgs e)
		{
			// Works on whichever grid opened the menu, with the same fallback to dtG01 as Copy.
			Janus.Windows.GridEX.GridEX dtGrid = (this.ctMenuStrip.SourceControl == this.dtGCompany) ? this.dtGCompany : this.dtG01;
			dtGrid.SelectedItems.Clear();
			// For example, RowCount 3 adds positions 0, 1 and 2. With RowCount 0 the loop does not
			// run and the selection stays empty.
			for (int i = 0; i <= dtGrid.RowCount - 1; i++)
			{
				dtGrid.SelectedItems.Add(i);
			}
		}

		/// <summary>
		/// Sets NextNumber to 1 for every selected branch rule. The old values are not kept. The
		/// confirmation dialog opens with its second button, No, as the default.
		/// </summary>
		private void btResetNextNumberClick()
		{
			if (this.dtG01.SelectedItems.Count > 0)
			{
				fWarningMessage ftWarningMessage = new fWarningMessage();
				ftWarningMessage.lbHead.Text = "WARNING (คำเตือน)";
				ftWarningMessage.lbMessage.Text = "คุณกำลังจะตั้งค่าตัวเลขถัดไปของรายการที่ได้เลือกไว้ ให้เป็น 1 ทั้งหมด\n\nโปรแกรมจะไม่มีการจำค่าเก่าก่อนที่จะ Reset\nดังนั้้นหากทำการ Reset ไปแล้วถ้าเกิดพลาดขึ้นมา\nคุณจะต้องตั้งค่าใหม่เองทีละรายการ\n\nคุณต้องการ ตั้งค่าตัวเลขถัดไปของรายการที่เลือกไว้ ให้เป็น 1 แน่ใจหรือไม่ ?";
				ftWarningMessage.btOK.Text = "Yes";
				ftWarningMessage.btCancel.Text = "No";
				ftWarningMessage.m_bDefaultButton = 2;
				// Only OK, which comes from the button relabelled Yes, goes on. No or closing the
				// dialog leaves every row unchanged.
				if (ftWarningMessage.ShowDialog() == DialogResult.OK)
				{
					SqlConnection cnSp01 = new SqlConnection(this.myClass.ConnectionString);
					SqlCommand cmSp01 = cnSp01.CreateCommand();
					SqlTransaction trSp01 = null;
					bool bSuccess = true;
					string tErrorMessage = "";
					long lBillType = 0;
					long lBranchNumber = 0;
					this.Cursor = Cursors.WaitCursor;
					cnSp01.Open();
					// All selected rows are updated in one transaction, so either all of them are
					// reset or none are.
					trSp01 = cnSp01.BeginTransaction();
					cmSp01.Transaction = trSp01;
					// The loop stops at the first failed UPDATE because the condition also tests
					// bSuccess.
					for (int iRow = 0; iRow <= this.dtG01.SelectedItems.Count - 1 & bSuccess; iRow++)
					{
						lBillType = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.SelectedItems[iRow].Position).Cells["BillType"].Value);
						lBranchNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.SelectedItems[iRow].Position).Cells["BranchNumber"].Value);
						try
						{
							// Each UPDATE matches on BillType and BranchNumber read from the row's
							// underlying values, not from the text shown by FormattingRow.
							cmSp01.CommandText = "UPDATE BillNumberRun SET NextNumber = 1 WHERE BillNumberRun.BillType = " + lBillType.ToString() + " AND BillNumberRun.BranchNumber = " + lBranchNumber.ToString();
							cmSp01.ExecuteNonQuery();
						}
						catch (Exception ex01)
						{
							bSuccess = false;
							tErrorMessage = ex01.Message;
						}
					}
					if (bSuccess)
					{
						// The in-memory table is changed only after the commit. This makes the
						// grid show 1 without a fresh query.
						trSp01.Commit();
						// Setting trSp01 to null after Commit keeps the rollback branch from
						// touching a finished transaction.
						trSp01 = null;
						for (int iRow = 0; iRow <= this.dtG01.SelectedItems.Count - 1 & bSuccess; iRow++)
						{							
							// RowIndex of the grid row selects the matching row of the bound
							// table, so only the rows just updated in the database change in
							// memory.
							this.BillNumberRunDataSet.Tables["BillNumberRun"].Rows[this.dtG01.GetRow(this.dtG01.SelectedItems[iRow].Position).RowIndex]["NextNumber"] = 1;
						}
						// Resizes the columns because NextNumber now shows 1, which may need less
						// width.
						this.dtG01.AutoSizeColumns();
					}
					else
					{
						// Disposing an uncommitted SqlTransaction rolls it back, so none of the
						// updates made before the failure remain.
						if (!(trSp01 == null))
						{
							trSp01.Dispose();
							trSp01 = null;
						}
					}
					// The connection is closed on both the commit and the rollback paths.
					cnSp01.Close();
					this.Cursor = Cursors.Default;
					if (bSuccess)
                    {
                        MessageBox.Show("Reset Next Number to 1 is done.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
					else
					{
						MessageBox.Show(tErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
				}
			}
			else
			{
				// Shown when nothing is selected; no connection is opened in that case.
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการตั้งค่าตัวเลขถัดไปให้เป็น 1\nก่อนกดปุ่ม Reset Next Number !","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Enter in either branch-filter combo only moves focus; it never starts a search.
		/// </summary>
		private void cbBillType_KeyPress(object sender,KeyPressEventArgs e)
		{
			// Enter moves focus between the two filter combos, going back and forth.
			if (e.KeyChar == '\r')
			{
				this.cbBranchName.Focus();
			}
		}

		private void cbBranchName_KeyPress(object sender,KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.cbBillType.Focus();
			}
		}

		/// <summary>
		/// The button handlers only forward to the ...Click methods. Load and the key handlers call
		/// those methods directly as well.
		/// </summary>
		private void btSearch_Click(object sender,EventArgs e)
		{
			this.btSearchClick();
		}

		private void btEdit_Click(object sender,EventArgs e)
		{
			this.btEditClick();
		}

		private void dtG01_RowDoubleClick(object sender,Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// Without the edit right a double-click does nothing and shows no message.
			if (this.m_bCanEditAutorunBillNumber)
			{
				this.btEditClick();
			}
		}

		private void btResetNextNumber_Click(object sender,EventArgs e)
		{
			// This path makes no access-right check; the confirmation dialog is the only step
			// before the update.
			this.btResetNextNumberClick();
		}

		/// <summary>
		/// Replaces the numeric BillType and ResetMode with their text. Only record rows are
		/// handled, because group and header rows have no such cells.
		/// </summary>
		private void dtG01_FormattingRow(object sender,Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lBillType = 0;
				long lResetMode = 0;
				// Only the displayed Text is replaced, and the cell Value stays numeric. For
				// example, BillType 2 shows as "PO (ใบสั่งซื้อ)" while edit and reset still read
				// the number 2.
				lBillType = Convert.ToInt32(e.Row.Cells["BillType"].Value);
				lResetMode = Convert.ToInt32(e.Row.Cells["ResetMode"].Value);
				e.Row.Cells["BillType"].Text = this.m_strBillType[(int) lBillType];
				e.Row.Cells["ResetMode"].Text = this.m_strResetMode[(int) lResetMode];
			}
		}

		/// <summary>
		/// Focus starts on the grid so Enter opens the edit dialog straight away.
		/// </summary>
		private void fAutorunBillNumber_Shown(object sender,EventArgs e)
		{
			// Shown is raised after Load has finished its searches, so the grid already holds its
			// first rows when it receives focus.
			this.dtG01.Focus();
		}

		/// <summary>
		/// These two handlers make Enter move focus between the company filter combos, just as on
		/// the branch tab.
		/// </summary>
		private void cbCompanyBillType_KeyPress(object sender,KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.cbCompany.Focus();
			}
		}

		private void cbCompany_KeyPress(object sender,KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				this.cbCompanyBillType.Focus();
			}
		}

		/// <summary>
		/// Same formatting rules as ChangeGridFormat, applied to the company grid.
		/// </summary>
		private void ChangeGridFormatCompany()
		{
			Type columnType;
			foreach (DataColumn column in this.BillNumberRunCompanyDataSet.Tables["BillNumberRunCompany"].Columns)
			{
				columnType = column.DataType;
				// The same type tests as in ChangeGridFormat; only the grid and the table name
				// differ.
				if (columnType == System.Type.GetType("System.Int16") || columnType == System.Type.GetType("System.Int32") || columnType == System.Type.GetType("System.Int64"))
				{
					this.dtGCompany.RootTable.Columns[column.ColumnName].FormatString = "N0";
					if (column.ColumnName == "BillType" || column.ColumnName == "ResetMode")
					{
						this.dtGCompany.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
					}
					else
					{
						this.dtGCompany.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
					}
				}
				else if (columnType == System.Type.GetType("System.Decimal"))
				{
					this.dtGCompany.RootTable.Columns[column.ColumnName].FormatString = "N";
					this.dtGCompany.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (columnType == System.Type.GetType("System.DateTime"))
				{
					if (column.ColumnName == "BillYear")
					{
						this.dtGCompany.RootTable.Columns[column.ColumnName].FormatString = "yyyy";
					}
					else
					{
						this.dtGCompany.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy HH:mm:ss";
					}
					this.dtGCompany.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
				}
			}
		}

		/// <summary>
		/// CompanyID is hidden but stays bound, because edit and reset read it from the row.
		/// </summary>
		private void HideGridColumnCompany()
		{
			this.dtGCompany.RootTable.Columns["CompanyID"].Visible = false;
		}

		/// <summary>
		/// The captions match the company query's aliases, where CompanyName and IncludeCompany
		/// take the place of the branch columns.
		/// </summary>
		private void ChangeColumnCaptionCompany()
		{
			this.dtGCompany.RootTable.Columns["BillType"].Caption = "ประเภทบิล";
			this.dtGCompany.RootTable.Columns["CompanyName"].Caption = "Company (บริษัท)";
			this.dtGCompany.RootTable.Columns["ResetMode"].Caption = "Reset Mode";
			this.dtGCompany.RootTable.Columns["BillYear"].Caption = "ปีของเลขที่บิล";
			this.dtGCompany.RootTable.Columns["BillMonth"].Caption = "เดือนของเลขที่บิล";
			this.dtGCompany.RootTable.Columns["BillDay"].Caption = "วันของเลขที่บิล";
			this.dtGCompany.RootTable.Columns["Prefix"].Caption = "Prefix (คำนำหน้าเเลขที่บิล)";
			this.dtGCompany.RootTable.Columns["IncludeCompany"].Caption = "แทรกเลขบริษัท";
			this.dtGCompany.RootTable.Columns["IncludeYear"].Caption = "แทรกปี";
			this.dtGCompany.RootTable.Columns["IncludeMonth"].Caption = "แทรกเดือน";
			this.dtGCompany.RootTable.Columns["IncludeDay"].Caption = "แทรกวัน";
			this.dtGCompany.RootTable.Columns["NumDigit"].Caption = "จำนวนหลักของตัวเลขที่นับ";
			this.dtGCompany.RootTable.Columns["NextNumber"].Caption = "เลขที่บิล หมายเลขถัดไป";
			this.dtGCompany.RootTable.Columns["COName"].Caption = "Create Officer";
			this.dtGCompany.RootTable.Columns["CTime"].Caption = "Create Time";
			this.dtGCompany.RootTable.Columns["UOName"].Caption = "Update Officer";
			this.dtGCompany.RootTable.Columns["UTime"].Caption = "Update Time";
		}

		private void btSearchCompany_Click(object sender,EventArgs e)
		{
			this.btSearchCompanyClick();
		}

		/// <summary>
		/// Reloads the company grid. Rules whose company has Status set are left out. A rule with
		/// no matching company row still passes, because the outer join leaves Company.Status NULL.
		/// </summary>
		private void btSearchCompanyClick()
		{
			SqlConnection cnSp01 = new SqlConnection(this.myClass.ConnectionString);
			SqlCommand cmSp01 = cnSp01.CreateCommand();
			SqlDataAdapter drSp01;
			string tWhere = "";
			long lCompanyID = 0;
			this.Cursor = Cursors.WaitCursor;
			// Because tWhere starts non-empty, every later condition is joined with AND and the
			// query always has a WHERE clause.
			tWhere = "Company.Status IS NULL";
			// SelectedIndex is the company BillType value, so the combo order must match
			// m_strCompanyBillType.
			if (this.cbCompanyBillType.SelectedIndex > 0)
			{
				if (tWhere != "")
				{
					tWhere = tWhere + " AND ";
				}
				tWhere = tWhere + "BillNumberRunCompany.BillType = " + this.cbCompanyBillType.SelectedIndex.ToString();
			}
			// Index 0 is the "all companies" row with ID 0 inserted at load. Any other index
			// filters on the selected company's ID.
			if (this.cbCompany.SelectedIndex != 0)
			{
				// SelectedValue is the ID column set as ValueMember in Load. For example, company
				// ID 5 with bill type 2 gives "Company.Status IS NULL AND
				// BillNumberRunCompany.BillType = 2 AND BillNumberRunCompany.CompanyID = 5".
				lCompanyID = Convert.ToInt32(this.cbCompany.SelectedValue);
				if (tWhere != "")
				{
					tWhere = tWhere + " AND ";
				}
				tWhere = tWhere + "BillNumberRunCompany.CompanyID = " + lCompanyID.ToString();
			}			
			cmSp01.CommandText = "SELECT BillNumberRunCompany.BillType,BillNumberRunCompany.CompanyID,RTRIM(Company.Name) AS 'CompanyName',BillNumberRunCompany.ResetMode,BillNumberRunCompany.BillYear,BillNumberRunCompany.BillMonth,BillNumberRunCompany.BillDay,RTRIM(BillNumberRunCompany.Prefix) AS 'Prefix',CAST(BillNumberRunCompany.IncludeCompany AS bit) AS 'IncludeCompany',CAST(BillNumberRunCompany.IncludeYear AS bit) AS 'IncludeYear',CAST(BillNumberRunCompany.IncludeMonth AS bit) AS 'IncludeMonth',CAST(BillNumberRunCompany.IncludeDay AS bit) AS 'IncludeDay',BillNumberRunCompany.NumDigit,BillNumberRunCompany.NextNumber,RTRIM(COff.Name) AS 'COName',BillNumberRunCompany.CTime,RTRIM(UOff.Name) AS 'UOName',BillNumberRunCompany.UTime FROM BillNumberRunCompany LEFT OUTER JOIN Company ON BillNumberRunCompany.CompanyID = Company.ID LEFT OUTER JOIN Officer COff ON BillNumberRunCompany.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON BillNumberRunCompany.UONumber = UOff.OfficerNumber ";
			if (tWhere != "")
			{
				cmSp01.CommandText = cmSp01.CommandText + " WHERE " + tWhere;
			}
			// Sorted by company bill type and then by company ID.
			cmSp01.CommandText += " ORDER BY BillNumberRunCompany.BillType ASC, BillNumberRunCompany.CompanyID ASC";
			try
			{
				cnSp01.Open();
				drSp01 = new SqlDataAdapter();
				drSp01.SelectCommand = cmSp01;
				// Cleared before the refill for the same reason as in btSearchClick.
				this.BillNumberRunCompanyDataSet.Clear();
				drSp01.Fill(this.BillNumberRunCompanyDataSet,"BillNumberRunCompany");
				drSp01.Dispose();
				this.dtGCompany.SetDataBinding(this.BillNumberRunCompanyDataSet,"BillNumberRunCompany");
				this.dtGCompany.RetrieveStructure();
				this.ChangeGridFormatCompany();
				this.HideGridColumnCompany();
				this.ChangeColumnCaptionCompany();
				this.dtGCompany.AutoSizeColumns();
				this.lbNumberItemsCompany.Text = this.BillNumberRunCompanyDataSet.Tables["BillNumberRunCompany"].Rows.Count.ToString() + " รายการ";
			}
			catch (Exception ex01)
			{
				MessageBox.Show(ex01.Message,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
			cnSp01.Close();
			this.Cursor = Cursors.Default;
		}

		private void btEditCompany_Click(object sender,EventArgs e)
		{
			this.btEditCompanyClick();
		}

		private void dtGCompany_RowDoubleClick(object sender,Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// Like the branch grid, a double-click without the edit right is silently ignored.
			if (this.m_bCanEditAutorunBillNumber)
			{
				this.btEditCompanyClick();
			}
		}

		/// <summary>
		/// Reuses the branch edit dialog for a company rule. CompanyID goes into lBranchNumber,
		/// CompanyName into the branch label, and IncludeCompany into the IncludeBranch combo.
		/// m_iMode 1 tells the dialog it is a company rule. There is no client-ID flag for
		/// companies, so that combo is left untouched.
		/// </summary>
		private void btEditCompanyClick()
		{
			if (this.dtGCompany.SelectedItems.Count == 1)
			{
				fAutorunBillNumberEdit ftAutorunBillNumberEdit = new fAutorunBillNumberEdit();
				long lBranchNumber = 0;
				long lBillType = 0;
				long lResetMode = 0;
				DateTime tBillYear = DateTime.Now;
				long lBillMonth = 0;
				long lBillDay = 0;
				string tPrefix = "";
				long lIncludeBranch = 0;
				long lIncludeYear = 0;
				long lIncludeMonth = 0;
				long lIncludeDay = 0;
				long lNumDigit = 0;
				long lNextNumber = 0;
				string tBranchName = "";
				lBranchNumber = Convert.ToInt32(this.dtGCompany.GetRow().Cells["CompanyID"].Value);
				tBranchName = Convert.ToString(this.dtGCompany.GetRow().Cells["CompanyName"].Value).TrimEnd(null);
				// As in btEditClick, the values come from GetRow(), the current row of dtGCompany.
				lBillType = Convert.ToInt32(this.dtGCompany.GetRow().Cells["BillType"].Value);
				lResetMode = Convert.ToInt32(this.dtGCompany.GetRow().Cells["ResetMode"].Value);
				tBillYear = Convert.ToDateTime(this.dtGCompany.GetRow().Cells["BillYear"].Value);
				lBillMonth = Convert.ToInt32(this.dtGCompany.GetRow().Cells["BillMonth"].Value);
				lBillDay = Convert.ToInt32(this.dtGCompany.GetRow().Cells["BillDay"].Value);
				if (!(this.dtGCompany.GetRow().Cells["Prefix"].Value == System.DBNull.Value))
				{
					tPrefix = Convert.ToString(this.dtGCompany.GetRow().Cells["Prefix"].Value).TrimEnd(null);
				}
				if (Convert.ToBoolean(this.dtGCompany.GetRow().Cells["IncludeCompany"].Value))
				{
					lIncludeBranch = 1;
				}
				if (Convert.ToBoolean(this.dtGCompany.GetRow().Cells["IncludeYear"].Value))
				{
					lIncludeYear = 1;
				}
				if (Convert.ToBoolean(this.dtGCompany.GetRow().Cells["IncludeMonth"].Value))
				{
					lIncludeMonth = 1;
				}
				if (Convert.ToBoolean(this.dtGCompany.GetRow().Cells["IncludeDay"].Value))
				{
					lIncludeDay = 1;
				}
				lNumDigit = Convert.ToInt32(this.dtGCompany.GetRow().Cells["NumDigit"].Value);
				lNextNumber = Convert.ToInt32(this.dtGCompany.GetRow().Cells["NextNumber"].Value);
				ftAutorunBillNumberEdit.myClass = this.myClass;
				ftAutorunBillNumberEdit.fParent = this;
				ftAutorunBillNumberEdit.lLoginONumber = this.lLoginONumber;
				ftAutorunBillNumberEdit.lBillType = lBillType;
				ftAutorunBillNumberEdit.lBranchNumber = lBranchNumber;
				// Throws if the company BillType is outside 0..2.
				ftAutorunBillNumberEdit.lbBillType.Text = this.m_strCompanyBillType[(int) lBillType];
				ftAutorunBillNumberEdit.lbBranchName.Text = tBranchName;
				// ResetMode is used as a combo index here too, so it must be within 0..3.
				ftAutorunBillNumberEdit.cbResetMode.SelectedIndex = (int) lResetMode;
				ftAutorunBillNumberEdit.dpBillYear.Value = tBillYear;
				ftAutorunBillNumberEdit.cbBillMonth.Text = lBillMonth.ToString();
				ftAutorunBillNumberEdit.cbBillDay.Text = lBillDay.ToString();
				ftAutorunBillNumberEdit.tbPrefix.Text = tPrefix;
				ftAutorunBillNumberEdit.cbIncludeBranch.SelectedIndex = (int) lIncludeBranch;
				ftAutorunBillNumberEdit.cbIncludeYear.SelectedIndex = (int) lIncludeYear;
				ftAutorunBillNumberEdit.cbIncludeMonth.SelectedIndex = (int) lIncludeMonth;
				ftAutorunBillNumberEdit.cbIncludeDay.SelectedIndex = (int) lIncludeDay;
				ftAutorunBillNumberEdit.cbNumDigit.Text = lNumDigit.ToString();
				ftAutorunBillNumberEdit.tbNextNumber.Text = lNextNumber.ToString();
				ftAutorunBillNumberEdit.m_iMode = 1;
				ftAutorunBillNumberEdit.ShowDialog();
			}
			else
			{
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				// Focus goes back to the company grid only when it has rows to select.
				if (this.dtGCompany.RowCount > 0)
				{
					this.dtGCompany.Focus();
				}
			}
		}

		/// <summary>
		/// Uses the company bill-type names, so BillType 2 shows as Sell Bill Note here.
		/// </summary>
		private void dtGCompany_FormattingRow(object sender,Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				long lBillType = 0;
				long lResetMode = 0;
				lBillType = Convert.ToInt32(e.Row.Cells["BillType"].Value);
				lResetMode = Convert.ToInt32(e.Row.Cells["ResetMode"].Value);
				// A company BillType above 2 makes this lookup throw, even though the branch grid
				// accepts values up to 6.
				e.Row.Cells["BillType"].Text = this.m_strCompanyBillType[(int) lBillType];
				e.Row.Cells["ResetMode"].Text = this.m_strResetMode[(int) lResetMode];
			}
		}

		private void btResetNextNumberCompany_Click(object sender,EventArgs e)
		{
			// Like the branch reset, this makes no access-right check before the confirmation
			// dialog.
			this.btResetNextNumberCompanyClick();
		}

		/// <summary>
		/// Same reset flow as the branch tab, applied to BillNumberRunCompany and keyed by BillType
		/// and CompanyID. It runs in a single transaction and is mirrored into the bound table only
		/// after the commit.
		/// </summary>
		private void btResetNextNumberCompanyClick()
		{
			if (this.dtGCompany.SelectedItems.Count > 0)
			{
				fWarningMessage ftWarningMessage = new fWarningMessage();
				ftWarningMessage.lbHead.Text = "WARNING (คำเตือน)";
				ftWarningMessage.lbMessage.Text = "คุณกำลังจะตั้งค่าตัวเลขถัดไปของรายการที่ได้เลือกไว้ ให้เป็น 1 ทั้งหมด\n\nโปรแกรมจะไม่มีการจำค่าเก่าก่อนที่จะ Reset\nดังนั้้นหากทำการ Reset ไปแล้วถ้าเกิดพลาดขึ้นมา\nคุณจะต้องตั้งค่าใหม่เองทีละรายการ\n\nคุณต้องการ ตั้งค่าตัวเลขถัดไปของรายการที่เลือกไว้ ให้เป็น 1 แน่ใจหรือไม่ ?";
				ftWarningMessage.btOK.Text = "Yes";
				ftWarningMessage.btCancel.Text = "No";
				ftWarningMessage.m_bDefaultButton = 2;
				if (ftWarningMessage.ShowDialog() == DialogResult.OK)
				{
					SqlConnection cnSp01 = new SqlConnection(this.myClass.ConnectionString);
					SqlCommand cmSp01 = cnSp01.CreateCommand();
					SqlTransaction trSp01 = null;
					bool bSuccess = true;
					string tErrorMessage = "";
					long lBillType = 0;
					long lCompanyID = 0;
					this.Cursor = Cursors.WaitCursor;
					cnSp01.Open();
					trSp01 = cnSp01.BeginTransaction();
					cmSp01.Transaction = trSp01;
					// Same stopping rule as the branch loop. For example, with two rows selected
					// and the first UPDATE failing, the second is never run.
					for (int iRow = 0; iRow <= this.dtGCompany.SelectedItems.Count - 1 & bSuccess; iRow++)
					{
						lBillType = Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[iRow].Position).Cells["BillType"].Value);
						lCompanyID = Convert.ToInt32(this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[iRow].Position).Cells["CompanyID"].Value);
						try
						{
							// Matches on BillType and CompanyID taken from the row's underlying
							// values.
							cmSp01.CommandText = "UPDATE BillNumberRunCompany SET NextNumber = 1 WHERE BillNumberRunCompany.BillType = " + lBillType.ToString() + " AND BillNumberRunCompany.CompanyID = " + lCompanyID.ToString();
							cmSp01.ExecuteNonQuery();
						}
						catch (Exception ex01)
						{
							bSuccess = false;
							tErrorMessage = ex01.Message;
						}
					}
					if (bSuccess)
					{
						// The table row is found through the grid row's RowIndex. Only rows that
						// were selected and committed are set to 1.
						trSp01.Commit();
						trSp01 = null;
						for (int iRow = 0; iRow <= this.dtGCompany.SelectedItems.Count - 1 & bSuccess; iRow++)
						{							
							this.BillNumberRunCompanyDataSet.Tables["BillNumberRunCompany"].Rows[this.dtGCompany.GetRow(this.dtGCompany.SelectedItems[iRow].Position).RowIndex]["NextNumber"] = 1;
						}
						// Resizes the columns after the NextNumber cells change to 1.
						this.dtGCompany.AutoSizeColumns();
					}
					else
					{
						// Disposing the uncommitted transaction rolls back every UPDATE already
						// run in the loop.
						if (!(trSp01 == null))
						{
							trSp01.Dispose();
							trSp01 = null;
						}
					}
					// The connection is closed whether the transaction was committed or rolled
					// back.
					cnSp01.Close();
					this.Cursor = Cursors.Default;
					if (bSuccess)
					{
                        MessageBox.Show("Reset Next Number to 1 is done.", "Cancel message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					else
					{
						MessageBox.Show(tErrorMessage,"Error!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					}
				}
			}
			else
			{
				// Shown when no company row is selected; nothing is sent to the database.
				MessageBox.Show("กรุณาเลือกรายการ ที่ต้องการตั้งค่าตัวเลขถัดไปให้เป็น 1\nก่อนกดปุ่ม Reset Next Number !","Guide message",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Releases the designer components, including the context menu, before the base form
		/// disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only when disposing is true, which means an explicit
			// Dispose rather than finalization; it is null only if InitializeComponent never ran.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			// The base call runs on both paths and disposes the form's child controls and window.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Both grids share ctMenuStrip, and both tabs use the same positions for
		/// their controls. The item order of the bill-type combos defines the BillType values used
		/// when filtering.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenviTra.fAutorunBillNumber));
			this.tbCopy = new System.Windows.Forms.TextBox();
			this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
			this.btCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpBranch = new System.Windows.Forms.TabPage();
			this.btResetNextNumber = new System.Windows.Forms.Button();
			this.lbPayDetail = new System.Windows.Forms.Label();
			this.cbBillType = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cbBranchName = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dtG01 = new Janus.Windows.GridEX.GridEX();
			this.label4 = new System.Windows.Forms.Label();
			this.lbNumberItems = new System.Windows.Forms.Label();
			this.btSearch = new System.Windows.Forms.Button();
			this.btEdit = new System.Windows.Forms.Button();
			this.tpCompany = new System.Windows.Forms.TabPage();
			this.btResetNextNumberCompany = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.cbCompanyBillType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cbCompany = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.dtGCompany = new Janus.Windows.GridEX.GridEX();
			this.label6 = new System.Windows.Forms.Label();
			this.lbNumberItemsCompany = new System.Windows.Forms.Label();
			this.btSearchCompany = new System.Windows.Forms.Button();
			this.btEditCompany = new System.Windows.Forms.Button();
			this.lbOffLine = new System.Windows.Forms.Label();
			this.ctMenuStrip.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tpBranch.SuspendLayout();
			System.ComponentModel.ISupportInitialize dtG01_ISupportInitialize = (System.ComponentModel.ISupportInitialize) this.dtG01;
			dtG01_ISupportInitialize.BeginInit();
			this.tpCompany.SuspendLayout();
			System.ComponentModel.ISupportInitialize dtGCompany_ISupportInitialize = (System.ComponentModel.ISupportInitialize) this.dtGCompany;
			dtGCompany_ISupportInitialize.BeginInit();
			this.SuspendLayout();
			this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCopy.Enabled = false;
			this.tbCopy.Location = new System.Drawing.Point(783,2);
			this.tbCopy.Name = "tbCopy";
			this.tbCopy.Size = new System.Drawing.Size(38,20);
			this.tbCopy.TabIndex = 2;
			this.tbCopy.Visible = false;
			this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{this.ctCopy,this.ctSelectAllRows});
			this.ctMenuStrip.Name = "ctMenuStrip";
			this.ctMenuStrip.Size = new System.Drawing.Size(172,48);
			this.ctCopy.Name = "ctCopy";
			this.ctCopy.Size = new System.Drawing.Size(171,22);
			this.ctCopy.Text = "Copy to Clipboard";
			this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
			this.ctSelectAllRows.Name = "ctSelectAllRows";
			this.ctSelectAllRows.Size = new System.Drawing.Size(171,22);
			this.ctSelectAllRows.Text = "Select All Rows";
			this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btCancel.BackColor = System.Drawing.Color.Moccasin;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(723,475);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(102,32);
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tpBranch);
			this.tabControl1.Controls.Add(this.tpCompany);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.tabControl1.Location = new System.Drawing.Point(12,3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(813,461);
			this.tabControl1.TabIndex = 0;
			this.tpBranch.BackColor = System.Drawing.Color.Wheat;
			this.tpBranch.Controls.Add(this.lbOffLine);
			this.tpBranch.Controls.Add(this.btResetNextNumber);
			this.tpBranch.Controls.Add(this.lbPayDetail);
			this.tpBranch.Controls.Add(this.cbBillType);
			this.tpBranch.Controls.Add(this.label10);
			this.tpBranch.Controls.Add(this.cbBranchName);
			this.tpBranch.Controls.Add(this.label1);
			this.tpBranch.Controls.Add(this.dtG01);
			this.tpBranch.Controls.Add(this.label4);
			this.tpBranch.Controls.Add(this.lbNumberItems);
			this.tpBranch.Controls.Add(this.btSearch);
			this.tpBranch.Controls.Add(this.btEdit);
			this.tpBranch.Location = new System.Drawing.Point(4,25);
			this.tpBranch.Name = "tpBranch";
			this.tpBranch.Padding = new System.Windows.Forms.Padding(3);
			this.tpBranch.Size = new System.Drawing.Size(805,432);
			this.tpBranch.TabIndex = 0;
			this.tpBranch.Text = "Branch (สาขา)";
			this.btResetNextNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btResetNextNumber.BackColor = System.Drawing.Color.Orchid;
			this.btResetNextNumber.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btResetNextNumber.Location = new System.Drawing.Point(317,352);
			this.btResetNextNumber.Name = "btResetNextNumber";
			this.btResetNextNumber.Size = new System.Drawing.Size(287,32);
			this.btResetNextNumber.TabIndex = 8;
			this.btResetNextNumber.Text = "&Reset Next Number (ตั้งค่าตัวเลขถัดไปให้เป็น 1)";
			this.btResetNextNumber.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btResetNextNumber.UseVisualStyleBackColor = false;
			this.btResetNextNumber.Click += new System.EventHandler(this.btResetNextNumber_Click);
			this.lbPayDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lbPayDetail.BackColor = System.Drawing.Color.PaleTurquoise;
			this.lbPayDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbPayDetail.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.lbPayDetail.ForeColor = System.Drawing.Color.Black;
			this.lbPayDetail.Location = new System.Drawing.Point(6,387);
			this.lbPayDetail.Name = "lbPayDetail";
			this.lbPayDetail.Size = new System.Drawing.Size(793,39);
			this.lbPayDetail.TabIndex = 10;
			this.lbPayDetail.Text = resources.GetString("lbPayDetail.Text");
			this.lbPayDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBillType.DropDownWidth = 104;
			this.cbBillType.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.cbBillType.ForeColor = System.Drawing.Color.Brown;
			this.cbBillType.Items.AddRange(new object[]{"- ไม่ระบุประเภทบิล -","เลขที่ใบกำกับใบขาย (Sell Invoice)","เลขที่ใบกำกับใบสั่งซื้อ (PO)","เลขที่ใบกำกับใบเสนอราคา (Quotation)","เลขที่ใบกำกับใบรับงานซ่อม (Repair Job)","เลขที่ใบกำกับใบรับงานเคลม (Repair)","เลขที่ใบกำกับใบวางบิล (Sell Bill Note)"});
			this.cbBillType.Location = new System.Drawing.Point(6,24);
			this.cbBillType.MaxDropDownItems = 10;
			this.cbBillType.MaxLength = 9;
			this.cbBillType.Name = "cbBillType";
			this.cbBillType.Size = new System.Drawing.Size(268,24);
			this.cbBillType.TabIndex = 1;
			this.cbBillType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBillType_KeyPress);
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label10.Location = new System.Drawing.Point(6,4);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(268,18);
			this.label10.TabIndex = 0;
			this.label10.Text = "Bill T&ype (ประเภทบิล)";
			this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
			this.cbBranchName.Location = new System.Drawing.Point(280,24);
			this.cbBranchName.Name = "cbBranchName";
			this.cbBranchName.Size = new System.Drawing.Size(355,24);
			this.cbBranchName.TabIndex = 3;
			this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(280,3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(355,19);
			this.label1.TabIndex = 2;
			this.label1.Text = "&Branch Name (ชื่อสาขา)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtG01.AutoEdit = true;
			this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.ContextMenuStrip = this.ctMenuStrip;
			this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
			this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (0)));
			this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtG01.GroupByBoxVisible = false;
			this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.dtG01.Location = new System.Drawing.Point(6,82);
			this.dtG01.Name = "dtG01";
			this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtG01.Size = new System.Drawing.Size(793,269);
			this.dtG01.TabIndex = 6;
			this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
			this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(6,56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(398,23);
			this.label4.TabIndex = 5;
			this.label4.Text = "Autorun Bill Number De&tail (รายการสร้างเลขที่บิลแบบอัตโนมัติ)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbNumberItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.lbNumberItems.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems.Location = new System.Drawing.Point(711,56);
			this.lbNumberItems.Name = "lbNumberItems";
			this.lbNumberItems.Size = new System.Drawing.Size(88,23);
			this.lbNumberItems.TabIndex = 4;
			this.lbNumberItems.Text = "0 รายการ";
			this.lbNumberItems.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btSearch.BackColor = System.Drawing.Color.Ivory;
			this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btSearch.Image = ZenviTra.Properties.Resources.searchsmall;
			this.btSearch.Location = new System.Drawing.Point(656,352);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(143,32);
			this.btSearch.TabIndex = 9;
			this.btSearch.Text = "&Search (ค้นหา)";
			this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSearch.UseVisualStyleBackColor = false;
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btEdit.BackColor = System.Drawing.Color.Lavender;
			this.btEdit.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btEdit.Image = ZenviTra.Properties.Resources.Editsmall;
			this.btEdit.Location = new System.Drawing.Point(6,352);
			this.btEdit.Name = "btEdit";
			this.btEdit.Size = new System.Drawing.Size(305,32);
			this.btEdit.TabIndex = 7;
			this.btEdit.Text = "&Edit Bill Number Run (แก้ไขวิธีการสร้างเลขที่บิล)";
			this.btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btEdit.UseVisualStyleBackColor = false;
			this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
			this.tpCompany.BackColor = System.Drawing.Color.PaleGreen;
			this.tpCompany.Controls.Add(this.btResetNextNumberCompany);
			this.tpCompany.Controls.Add(this.label2);
			this.tpCompany.Controls.Add(this.cbCompanyBillType);
			this.tpCompany.Controls.Add(this.label3);
			this.tpCompany.Controls.Add(this.cbCompany);
			this.tpCompany.Controls.Add(this.label5);
			this.tpCompany.Controls.Add(this.dtGCompany);
			this.tpCompany.Controls.Add(this.label6);
			this.tpCompany.Controls.Add(this.lbNumberItemsCompany);
			this.tpCompany.Controls.Add(this.btSearchCompany);
			this.tpCompany.Controls.Add(this.btEditCompany);
			this.tpCompany.Location = new System.Drawing.Point(4,25);
			this.tpCompany.Name = "tpCompany";
			this.tpCompany.Padding = new System.Windows.Forms.Padding(3);
			this.tpCompany.Size = new System.Drawing.Size(805,432);
			this.tpCompany.TabIndex = 1;
			this.tpCompany.Text = "Company (บริษัท)";
			this.btResetNextNumberCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btResetNextNumberCompany.BackColor = System.Drawing.Color.Orchid;
			this.btResetNextNumberCompany.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btResetNextNumberCompany.Location = new System.Drawing.Point(317,352);
			this.btResetNextNumberCompany.Name = "btResetNextNumberCompany";
			this.btResetNextNumberCompany.Size = new System.Drawing.Size(287,32);
			this.btResetNextNumberCompany.TabIndex = 8;
			this.btResetNextNumberCompany.Text = "&Reset Next Number (ตั้งค่าตัวเลขถัดไปให้เป็น 1)";
			this.btResetNextNumberCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btResetNextNumberCompany.UseVisualStyleBackColor = false;
			this.btResetNextNumberCompany.Click += new System.EventHandler(this.btResetNextNumberCompany_Click);
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.BackColor = System.Drawing.Color.Khaki;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(6,387);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(793,39);
			this.label2.TabIndex = 10;
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cbCompanyBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCompanyBillType.DropDownWidth = 104;
			this.cbCompanyBillType.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.cbCompanyBillType.ForeColor = System.Drawing.Color.Brown;
			this.cbCompanyBillType.Items.AddRange(new object[]{"- ไม่ระบุประเภทบิล -","เลขที่ใบกำกับใบขาย (Sell Invoice)","เลขที่ใบกำกับใบวางบิล (Sell Bill Note)"});
			this.cbCompanyBillType.Location = new System.Drawing.Point(6,24);
			this.cbCompanyBillType.MaxDropDownItems = 10;
			this.cbCompanyBillType.MaxLength = 9;
			this.cbCompanyBillType.Name = "cbCompanyBillType";
			this.cbCompanyBillType.Size = new System.Drawing.Size(268,24);
			this.cbCompanyBillType.TabIndex = 1;
			this.cbCompanyBillType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompanyBillType_KeyPress);
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label3.Location = new System.Drawing.Point(6,4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(268,18);
			this.label3.TabIndex = 0;
			this.label3.Text = "Bill T&ype (ประเภทบิล)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCompany.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.cbCompany.ForeColor = System.Drawing.Color.Brown;
			this.cbCompany.Location = new System.Drawing.Point(280,24);
			this.cbCompany.Name = "cbCompany";
			this.cbCompany.Size = new System.Drawing.Size(355,24);
			this.cbCompany.TabIndex = 3;
			this.cbCompany.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbCompany_KeyPress);
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(280,3);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(355,19);
			this.label5.TabIndex = 2;
			this.label5.Text = "Company &Name (ชื่อบริษัท)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dtGCompany.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.dtGCompany.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dtGCompany.AutoEdit = true;
			this.dtGCompany.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGCompany.ContextMenuStrip = this.ctMenuStrip;
			this.dtGCompany.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Standard;
			this.dtGCompany.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (0)));
			this.dtGCompany.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGCompany.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGCompany.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGCompany.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGCompany.GroupByBoxVisible = false;
			this.dtGCompany.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
			this.dtGCompany.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGCompany.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.dtGCompany.Location = new System.Drawing.Point(6,82);
			this.dtGCompany.Name = "dtGCompany";
			this.dtGCompany.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGCompany.Size = new System.Drawing.Size(793,269);
			this.dtGCompany.TabIndex = 6;
			this.dtGCompany.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.dtGCompany.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtGCompany_RowDoubleClick);
			this.dtGCompany.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCompany_FormattingRow);
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.label6.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label6.Location = new System.Drawing.Point(6,56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(398,23);
			this.label6.TabIndex = 5;
			this.label6.Text = "Autorun Bill Number De&tail (รายการสร้างเลขที่บิลแบบอัตโนมัติ)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbNumberItemsCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItemsCompany.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItemsCompany.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.lbNumberItemsCompany.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItemsCompany.Location = new System.Drawing.Point(711,56);
			this.lbNumberItemsCompany.Name = "lbNumberItemsCompany";
			this.lbNumberItemsCompany.Size = new System.Drawing.Size(88,23);
			this.lbNumberItemsCompany.TabIndex = 4;
			this.lbNumberItemsCompany.Text = "0 รายการ";
			this.lbNumberItemsCompany.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.btSearchCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btSearchCompany.BackColor = System.Drawing.Color.Ivory;
			this.btSearchCompany.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btSearchCompany.Image = ZenviTra.Properties.Resources.searchsmall;
			this.btSearchCompany.Location = new System.Drawing.Point(656,352);
			this.btSearchCompany.Name = "btSearchCompany";
			this.btSearchCompany.Size = new System.Drawing.Size(143,32);
			this.btSearchCompany.TabIndex = 9;
			this.btSearchCompany.Text = "&Search (ค้นหา)";
			this.btSearchCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSearchCompany.UseVisualStyleBackColor = false;
			this.btSearchCompany.Click += new System.EventHandler(this.btSearchCompany_Click);
			this.btEditCompany.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btEditCompany.BackColor = System.Drawing.Color.Lavender;
			this.btEditCompany.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.btEditCompany.Image = ZenviTra.Properties.Resources.Editsmall;
			this.btEditCompany.Location = new System.Drawing.Point(6,352);
			this.btEditCompany.Name = "btEditCompany";
			this.btEditCompany.Size = new System.Drawing.Size(305,32);
			this.btEditCompany.TabIndex = 7;
			this.btEditCompany.Text = "&Edit Bill Number Run (แก้ไขวิธีการสร้างเลขที่บิล)";
			this.btEditCompany.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btEditCompany.UseVisualStyleBackColor = false;
			this.btEditCompany.Click += new System.EventHandler(this.btEditCompany_Click);
			this.lbOffLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbOffLine.BackColor = System.Drawing.Color.Black;
			this.lbOffLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbOffLine.Font = new System.Drawing.Font("Microsoft Sans Serif",15f,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte) (222)));
			this.lbOffLine.ForeColor = System.Drawing.Color.Red;
			this.lbOffLine.Location = new System.Drawing.Point(679,5);
			this.lbOffLine.Name = "lbOffLine";
			this.lbOffLine.Size = new System.Drawing.Size(117,51);
			this.lbOffLine.TabIndex = 17;
			this.lbOffLine.Text = "OFF LINE";
			this.lbOffLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lbOffLine.Visible = false;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f,13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834,516);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.tbCopy);
			this.Controls.Add(this.tabControl1);
			this.Name = "fAutorunBillNumber";
			this.ShowInTaskbar = false;
			this.Text = "Autorun Bill Number (กำหนดวิธี สร้างเลขที่บิลแบบอัตโนมัติ)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fAutorunBillNumber_Load);
			this.Shown += new System.EventHandler(this.fAutorunBillNumber_Shown);
			this.ctMenuStrip.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tpBranch.ResumeLayout(false);
			dtG01_ISupportInitialize.EndInit();
			this.tpCompany.ResumeLayout(false);
			dtGCompany_ISupportInitialize.EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
