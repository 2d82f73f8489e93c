/*
 * Reports sales of one chosen service, split by customer and by salesperson, either by day within
 * a month, by month within a year, or by year across a range. On load the form checks access
 * rights through myClass, fills the branch and service lists and builds fixed Daily and Monthly
 * tables; in mode 1 it then applies the caller's presets and searches at once. A search runs a
 * customer pass and then a salesperson pass, and each pass merges a name list with detail lines
 * sorted by the same number into one row per person, plus a total row at index 0. Only the
 * customer pass feeds the two charts. The grid builders and row formatters share iReportType, the
 * two view types and the year range, so they show and colour the columns of the last search.
 */
using System;

namespace ZenviTra
{
	/// <summary>
	/// The public fields are how a caller sets the form up. They must be set after construction and
	/// before the form loads, because the Load handler reads them once and does not read them
	/// again.
	/// </summary>
	public class fReportSellServiceBySingleService : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set by the caller before the form loads. It supplies the connection string,
		/// access rights, the user's branch and number formats.
		/// </summary>
		public MyClass myClass;

		public long lLoginONumber = 0L;

		public long lProductNumber = 0L;

		/// <summary>
		/// Preset service name for mode 1, matched against the loaded names on load. btSearch_Click
		/// overwrites it with the service it reports, and that value then appears in the grid
		/// labels and chart titles.
		/// </summary>
		public string strServiceName = "";

		/// <summary>
		/// 0 opens the form for manual use. 1 applies the preset fields below and runs the search
		/// on load.
		/// </summary>
		public int iMode = 0;

		/// <summary>
		/// Fore colour for zero amounts, so that empty cells recede.
		/// </summary>
		public System.Drawing.Color ColorZeroFore = System.Drawing.Color.FromArgb(230, 230, 230);

		/// <summary>
		/// Fore colour for non-zero amounts in the total row (ID 0). Zero amounts in that row still
		/// use ColorZeroFore, because the zero test comes first in the row formatters.
		/// </summary>
		public System.Drawing.Color ColorTotalRowFore = System.Drawing.Color.Red;

		/// <summary>
		/// Holds the Daily and Monthly tables, the Yearly table after a yearly search, and the
		/// Customer list filled from SQL.
		/// </summary>
		public System.Data.DataSet CustomerDataSet = new System.Data.DataSet();

		/// <summary>
		/// Salesperson counterpart of CustomerDataSet. It holds Daily and Monthly from
		/// InitReportDataSet, Yearly after a yearly search, and the Officer list filled from SQL in
		/// each salesperson pass.
		/// </summary>
		public System.Data.DataSet OfficerDataSet = new System.Data.DataSet();

		/// <summary>
		/// Receives the detail lines of the current pass and is cleared before each fill.
		/// </summary>
		public System.Data.DataSet TempDataSet = new System.Data.DataSet();

		/// <summary>
		/// Preset for mode 1: 1 daily, 2 monthly, 3 yearly, which is the cbReportType index plus
		/// one.
		/// </summary>
		public int iReportTypeIn = 0;

		/// <summary>
		/// Preset month for mode 1, from 1 to 12. Load subtracts one to get the cbMonth index, and
		/// only the daily report reads the month.
		/// </summary>
		public int iMonth = 0;

		/// <summary>
		/// Used in mode 1 only; 0 selects all branches.
		/// </summary>
		public long lBranchNumber = 0L;

		/// <summary>
		/// Preset for mode 1, used directly as the cbPriceType index: 0 stores amounts without VAT
		/// and 1 stores amounts with VAT.
		/// </summary>
		public int iPriceType = 0;

		/// <summary>
		/// Preset for mode 1, copied into dpStartYear. Only its Year part matters, because every
		/// search reads dpStartYear.Value.Year.
		/// </summary>
		public System.DateTime dtStartYear = System.DateTime.Now;

		/// <summary>
		/// Preset end for mode 1, read only by the yearly report. Its year must be greater than the
		/// year of dtStartYear, or that search stops with an error message.
		/// </summary>
		public System.DateTime dtEndYear = System.DateTime.Now;

		/// <summary>
		/// 0 until a search starts. Then 1 for daily, 2 for monthly or 3 for yearly. Grid building
		/// and row formatting switch on it.
		/// </summary>
		private int iReportType = 0;

		/// <summary>
		/// 1 shows per-period units and 2 per-period prices, taken from cbCustomerViewType.
		/// </summary>
		private int iCustomerViewType = 0;

		/// <summary>
		/// Same meaning as iCustomerViewType for the salesperson grid: 1 shows units and 2 shows
		/// prices, taken from cbOfficerViewType.
		/// </summary>
		private int iOfficerViewType = 0;

		/// <summary>
		/// Year range of the last yearly search. The grid code builds and colours one column per
		/// year in this range.
		/// </summary>
		private int iStartYear = 0;

		/// <summary>
		/// Inclusive end of the year range. The yearly search stores it only when it is greater
		/// than iStartYear, so the grid loops over at least two years.
		/// </summary>
		private int iEndYear = 0;

		/// <summary>
		/// Filled once on load from myClass. Rights are not checked again while the form stays
		/// open.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;

		/// <summary>
		/// Filled once on load. When false, the branch list is disabled and stays on the entry
		/// GetAllBranch selected.
		/// </summary>
		private bool m_bCanViewOtherBranchReport = false;

		/// <summary>
		/// Owns the context menu, which is created with this container. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btCancel;

		/// <summary>
		/// Shown only while a merge loop runs. Each pass sets its range and hides it again
		/// afterwards, even when a query failed.
		/// </summary>
		public System.Windows.Forms.ProgressBar pbPercent;

		private System.Windows.Forms.CheckBox cbShowNumber;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.DateTimePicker dpEndYear;

		private System.Windows.Forms.DateTimePicker dpStartYear;

		private System.Windows.Forms.CheckBox cbEnableChartToolbarPrice;

		private System.Windows.Forms.Label lbEndYear;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.Label lbStartYear;

		private System.Windows.Forms.CheckBox cbEnableChartToolbar;

		private System.Windows.Forms.Label lbMonth;

		private System.Windows.Forms.ComboBox cbBranchName;

		/// <summary>
		/// Hidden, disabled text box that ctCopy_Click uses only as a buffer to put grid text on
		/// the clipboard.
		/// </summary>
		private System.Windows.Forms.TextBox tbCopy;

		/// <summary>
		/// Holds the texts "1" to "12", so btSearch_Click can convert Text straight to a month
		/// number.
		/// </summary>
		private System.Windows.Forms.ComboBox cbMonth;

		private System.Windows.Forms.Label label2;

		/// <summary>
		/// Index 0 is daily, 1 monthly and 2 yearly. After a search iReportType equals this index
		/// plus one.
		/// </summary>
		private System.Windows.Forms.ComboBox cbReportType;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TabPage GridPageProduct;

		private System.Windows.Forms.ComboBox cbCustomerViewType;

		private System.Windows.Forms.Label lbGridDetailCustomer;

		public System.Windows.Forms.Label lbNumberItemsCustomer;

		/// <summary>
		/// Customer grid, rebuilt and rebound by InitGridCustomer after each successful customer
		/// pass and after each change of its view type.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGCustomer;

		/// <summary>
		/// One menu shared by both grids. Its handlers act on whichever grid has focus.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;

		private System.Windows.Forms.ToolStripMenuItem ctCopy;

		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;

		private System.Windows.Forms.Label label4;

		/// <summary>
		/// Index 0 stores amounts without VAT and index 1 amounts with VAT. It is read while rows
		/// are merged and again when column captions are built.
		/// </summary>
		private System.Windows.Forms.ComboBox cbPriceType;

		private System.Windows.Forms.Label label3;

		/// <summary>
		/// Receives one series per search, built from the customer pass. The salesperson pass never
		/// touches it.
		/// </summary>
		private Dundas.Charting.WinControl.Chart ChartPrice;

		/// <summary>
		/// Receives the per-period unit sums of the customer pass as a single column series.
		/// </summary>
		private Dundas.Charting.WinControl.Chart ChartUnits;

		private System.Windows.Forms.TabPage GraphPricePage;

		private System.Windows.Forms.TabControl tabControl1;

		private System.Windows.Forms.TabPage GridPageOfficer;

		private System.Windows.Forms.ComboBox cbOfficerViewType;

		private System.Windows.Forms.Label lbGridDetailOfficer;

		public System.Windows.Forms.Label lbNumberItemsOfficer;

		/// <summary>
		/// Salesperson grid, built by InitGridOfficer from OfficerDataSet.
		/// </summary>
		public Janus.Windows.GridEX.GridEX dtGOfficer;

		private System.Windows.Forms.TabPage GraphUnitsPage;

		private System.Windows.Forms.Button btSearch;

		/// <summary>
		/// DropDownList style, so only names loaded by LoadServiceNameToComboBox can be selected,
		/// and a search needs one selected.
		/// </summary>
		private System.Windows.Forms.ComboBox cbServiceName;

		public fReportSellServiceBySingleService()
		{
			// Work that needs myClass is left to the Load handler, because the caller can set that
			// field only after this constructor returns.
			InitializeComponent();
		}

		/// <summary>
		/// Runs once when the form opens. myClass must be set before the form is shown, because it
		/// supplies access checks, the connection string, the user's branch and number formats.
		/// </summary>
		private void fReportSellServiceBySingleService_Load(object sender, System.EventArgs e)
		{
			// isOK and strMessage follow the same pattern as btSearch_Click: setup runs only while
			// isOK is true, and the else branch shows strMessage and closes the form.
			bool isOK = true;
			string strMessage = "";
			// Without the clipboard right the Copy menu item is disabled. Without the cross-branch
			// right the branch list stays on the entry GetAllBranch selects.
			m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
			m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
			if (!m_bCanCopyGridDataToClipboard)
			{
				ctCopy.Enabled = false;
			}
			if (!m_bCanViewOtherBranchReport)
			{
				cbBranchName.Enabled = false;
			}
			if (isOK)
			{
				// Setting SelectedIndex fires the change handlers. The report type handler sets
				// which period inputs are visible. The view-type combos set iCustomerViewType and
				// iOfficerViewType to 1 (units) but build no grid, because iReportType is still 0.
				cbReportType.SelectedIndex = 0;
				// Include VAT is preselected for manual use. Mode 1 may change it below.
				cbPriceType.SelectedIndex = 1;
				// cbMonth holds "1".."12", so the current month maps to index Month - 1.
				cbMonth.SelectedIndex = System.DateTime.Now.Month - 1;
				cbCustomerViewType.SelectedIndex = 0;
				cbOfficerViewType.SelectedIndex = 0;
				// Both pickers start at today. A yearly search run without changing them fails the
				// rule that the end year must be greater than the start year.
				dpStartYear.Value = System.DateTime.Now;
				dpEndYear.Value = System.DateTime.Now;
				// Branches are loaded before the presets below. In mode 1, GetAllBranch selects
				// the branch given by lBranchNumber.
				GetAllBranch();
				// No service is selected after loading, so a manual search first asks for one.
				LoadServiceNameToComboBox();
				// The Daily and Monthly tables must exist before any search, because the daily and
				// monthly passes look them up by name and clear their rows.
				InitReportDataSet();
				// Maximized so that the wide period grids have room.
				WindowState = System.Windows.Forms.FormWindowState.Maximized;
				// Mode 1 opens the report with values preset by the caller and runs it at once.
				// iReportTypeIn and iMonth are 1-based, and iPriceType is used as a 0-based index.
				if (iMode == 1)
				{
					// iReportTypeIn must be 1, 2 or 3. Any other value gives an index outside the
					// three items, which the ComboBox rejects.
					cbReportType.SelectedIndex = iReportTypeIn - 1;
					cbPriceType.SelectedIndex = iPriceType;
					// iMonth must be 1 to 12 for the same reason, even for monthly and yearly
					// reports, which never read the month.
					cbMonth.SelectedIndex = iMonth - 1;
					dpStartYear.Value = dtStartYear;
					dpEndYear.Value = dtEndYear;
					// With DropDownList style, this text only selects an item when it matches a
					// loaded service name. Otherwise the search stops with the choose-a-service
					// message.
					cbServiceName.Text = strServiceName;
					// The search runs inside Load, so in mode 1 the results are already in the
					// grids and charts when the form first appears.
					btSearch_Click(sender, e);
				}
			}
			else
			{
				// Shows the setup message and closes the form rather than leaving it partly
				// prepared.
				System.Windows.Forms.MessageBox.Show(strMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				Close();
			}
		}

		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			// 27 is the Escape key code, so Escape closes the form from any control.
			if (msg.WParam.ToInt32() == 27)
			{
				Close();
				return true;
			}
			// Any other key keeps the normal command-key handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Fills cbBranchName with an all-branches entry at index 0, then one "number - name" entry
		/// per branch in ascending number. btSearch_Click parses that format back. In mode 0 the
		/// user's own branch is selected. In mode 1 lBranchNumber picks the branch, and 0 picks
		/// index 0.
		/// </summary>
		private void GetAllBranch()
		{
			// i is the next insert position. Index 0 holds the all-branches entry, so branch
			// entries start at 1 and a branch's list index is its row order plus one.
			int i = 0;
			// Opens a connection of its own, separate from the one btSearch_Click opens for each
			// search.
			System.Data.SqlClient.SqlConnection objConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand objCommand = objConn.CreateCommand();
			objConn.Open();
			// Ascending order lists branch entries by number below the all-branches entry.
			objCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			System.Data.SqlClient.SqlDataReader objOrderDR = objCommand.ExecuteReader();
			cbBranchName.Items.Insert(i, "ทุกสาขา");
			i++;
			while (objOrderDR.Read())
			{
				// TrimEnd drops trailing spaces from the name. The result reads "number - name",
				// and btSearch_Click keeps only the part before the first space, so the name never
				// affects the branch filter.
				cbBranchName.Items.Insert(i, objOrderDR.GetInt32(0) + " - " + objOrderDR.GetString(1).TrimEnd());
				if (iMode == 0)
				{
					// If the user's branch is missing from the table, nothing is selected here,
					// and btSearch_Click then falls back to myClass.BranchNumber.
					if (objOrderDR.GetInt32(0) == myClass.BranchNumber)
					{
						cbBranchName.SelectedIndex = i;
					}
				}
				else if (lBranchNumber == 0)
				{
					// With lBranchNumber 0 this runs for every branch but always selects index 0.
					// With no branch rows it never runs, nothing is selected, and the search uses
					// the user's branch.
					cbBranchName.SelectedIndex = 0;
				}
				else if (objOrderDR.GetInt32(0) == lBranchNumber)
				{
					// If lBranchNumber matches no branch, nothing is selected, and the search
					// reports the user's own branch, not all branches.
					cbBranchName.SelectedIndex = i;
				}
				i++;
			}
			// The reader is closed before its connection, since the reader still uses it.
			objOrderDR.Close();
			objConn.Close();
		}

		/// <summary>
		/// Enter moves focus through the inputs in order: service, report type, branch, price type,
		/// then month and years when visible, and back to service.
		/// </summary>
		private void cbServiceName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// '\r' is the character KeyPress gives for Enter. Other keys keep their normal
				// effect.
				cbReportType.Focus();
			}
		}

		private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbBranchName.Focus();
			}
		}

		private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbPriceType.Focus();
			}
		}

		private void cbPriceType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Hidden inputs are skipped, so Enter never moves focus to an invisible control.
			if (e.KeyChar == '\r')
			{
				if (cbMonth.Visible)
				{
					cbMonth.Focus();
				}
				else
				{
					// In the monthly and yearly layouts cbMonth is hidden, so Enter goes back to
					// the service box and the year pickers are left out of this chain.
					cbServiceName.Focus();
				}
			}
		}

		private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (dpStartYear.Visible)
				{
					// dpStartYear is visible in all three layouts, so this branch runs whenever
					// cbMonth itself was visible and focused.
					dpStartYear.Focus();
				}
				else
				{
					cbServiceName.Focus();
				}
			}
		}

		private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (dpEndYear.Visible)
				{
					// dpEndYear is visible only in the yearly layout. In the daily layout Enter
					// goes back to the service box from here.
					dpEndYear.Focus();
				}
				else
				{
					cbServiceName.Focus();
				}
			}
		}

		private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// The last input in the chain, so Enter goes back to the start.
				cbServiceName.Focus();
			}
		}

		private void cbShowNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// The checkbox sits outside the main chain. Enter on it also returns to the
				// service box.
				cbServiceName.Focus();
			}
		}

		/// <summary>
		/// Index 0 (daily) shows a month and one year. Index 1 (monthly) shows one year. Index 2
		/// (yearly) shows a start and an end year. These indexes match the branches in
		/// btSearch_Click.
		/// </summary>
		private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only visibility and the year label change here. No data is cleared, so the grids
			// keep the last search until Search runs again.
			if (cbReportType.SelectedIndex == 0)
			{
				lbMonth.Visible = true;
				cbMonth.Visible = true;
				lbStartYear.Text = "&Year (ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = false;
				dpEndYear.Visible = false;
			}
			else if (cbReportType.SelectedIndex == 1)
			{
				lbMonth.Visible = false;
				cbMonth.Visible = false;
				lbStartYear.Text = "&Year (ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = false;
				dpEndYear.Visible = false;
			}
			else if (cbReportType.SelectedIndex == 2)
			{
				lbMonth.Visible = false;
				cbMonth.Visible = false;
				// The same picker is the single year for daily and monthly reports and the start
				// year for yearly ones, so only its label changes.
				lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = true;
				dpEndYear.Visible = true;
			}
		}

		/// <summary>
		/// Trims the service text. If a year picker has focus, focus moves off it and back so that
		/// a year being typed is committed before Value is read.
		/// </summary>
		private void MakeTrueValue()
		{
			cbServiceName.Text = cbServiceName.Text.Trim();
			if (dpStartYear.Focused)
			{
				btSearch.Focus();
				dpStartYear.Focus();
			}
			else if (dpEndYear.Focused)
			{
				btSearch.Focus();
				dpEndYear.Focus();
			}
		}

		private void cbEnableChartToolbar_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbar.Checked)
			{
				// Affects only the units chart. The price chart has its own checkbox and handler
				// below.
				ChartUnits.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartUnits.UI.Toolbar.Enabled = false;
			}
		}

		private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbarPrice.Checked)
			{
				// Affects only the price chart.
				ChartPrice.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartPrice.UI.Toolbar.Enabled = false;
			}
		}

		/// <summary>
		/// Builds the Daily (31 days) and Monthly (12 months) tables for both data sets. Each table
		/// has ID, name, TotalUnit and TotalPrice, then an "n:Unit" and "n:Price" pair per period.
		/// The fill, grid and formatting code all address cells by these names. Must run only once,
		/// because adding a second table with the same name to a DataSet throws.
		/// </summary>
		private void InitReportDataSet()
		{
			// Other code looks these tables up by the names "Daily" and "Monthly", so the names
			// must not change.
			System.Data.DataTable dtDaily = new System.Data.DataTable("Daily");
			CustomerDataSet.Tables.Add(dtDaily);
			System.Data.DataColumn cl = new System.Data.DataColumn();
			// Int32 IDs let the row formatters find 0 on the total row through Convert.ToInt32,
			// and they make ChangeGridFormatCustomer apply "N0".
			cl.DataType = System.Type.GetType("System.Int32");
			cl.ColumnName = "CustomerID";
			dtDaily.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.String");
			cl.ColumnName = "CustomerName";
			dtDaily.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			// Decimal totals receive the sums built in btSearch_Click and are shown with the
			// configured decimal places.
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalUnit";
			dtDaily.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalPrice";
			dtDaily.Columns.Add(cl);
			// There are 31 day columns for every month. Days a month lacks stay 0 in every row; in
			// a 30-day month, day 31 stays 0.
			for (int i = 1; i <= 31; i++)
			{
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				// Example: day 5 gives the columns "5:Unit" and "5:Price", which are the names the
				// merge writes to and the grid binds to.
				cl.ColumnName = i + ":Unit";
				dtDaily.Columns.Add(cl);
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Price";
				dtDaily.Columns.Add(cl);
			}
			// Same layout as Daily with one column pair per month. It receives the MONTH() values
			// 1 to 12.
			System.Data.DataTable dtMonthly = new System.Data.DataTable("Monthly");
			CustomerDataSet.Tables.Add(dtMonthly);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Int32");
			cl.ColumnName = "CustomerID";
			dtMonthly.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.String");
			cl.ColumnName = "CustomerName";
			dtMonthly.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalUnit";
			dtMonthly.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalPrice";
			dtMonthly.Columns.Add(cl);
			// Twelve pairs, "1:Unit" up to "12:Price".
			for (int i = 1; i <= 12; i++)
			{
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Unit";
				dtMonthly.Columns.Add(cl);
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Price";
				dtMonthly.Columns.Add(cl);
			}
			// The salesperson tables repeat the customer layout under OfficerID and OfficerName,
			// the names InitGridOfficer and dtGOfficer_FormattingRow read.
			System.Data.DataTable dtDaily2 = new System.Data.DataTable("Daily");
			OfficerDataSet.Tables.Add(dtDaily2);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Int32");
			cl.ColumnName = "OfficerID";
			dtDaily2.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.String");
			cl.ColumnName = "OfficerName";
			dtDaily2.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalUnit";
			dtDaily2.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalPrice";
			dtDaily2.Columns.Add(cl);
			for (int i = 1; i <= 31; i++)
			{
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Unit";
				dtDaily2.Columns.Add(cl);
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Price";
				dtDaily2.Columns.Add(cl);
			}
			// Monthly table for salespeople, built the same way as the customer Monthly table.
			System.Data.DataTable dtMonthly2 = new System.Data.DataTable("Monthly");
			OfficerDataSet.Tables.Add(dtMonthly2);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Int32");
			cl.ColumnName = "OfficerID";
			dtMonthly2.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.String");
			cl.ColumnName = "OfficerName";
			dtMonthly2.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalUnit";
			dtMonthly2.Columns.Add(cl);
			cl = new System.Data.DataColumn();
			cl.DataType = System.Type.GetType("System.Decimal");
			cl.ColumnName = "TotalPrice";
			dtMonthly2.Columns.Add(cl);
			for (int i = 1; i <= 12; i++)
			{
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Unit";
				dtMonthly2.Columns.Add(cl);
				cl = new System.Data.DataColumn();
				cl.DataType = System.Type.GetType("System.Decimal");
				cl.ColumnName = i + ":Price";
				dtMonthly2.Columns.Add(cl);
			}
		}

		/// <summary>
		/// Loads distinct service names from detail lines of Type 2 on sales whose Status is null,
		/// the same line filter the report queries use. Null names are skipped. i counts only
		/// inserted names, so items stay contiguous.
		/// </summary>
		private void LoadServiceNameToComboBox()
		{
			int i = 0;
			System.Data.SqlClient.SqlConnection objConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand objCommand = objConn.CreateCommand();
			System.Data.SqlClient.SqlDataReader objReader;
			string strName = "";
			objConn.Open();
			// DISTINCT with ORDER BY on the alias lists each name once, in ascending order.
			objCommand.CommandText = "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName' FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber WHERE  SellD.Type = 2 AND Sell.Status IS NULL  ORDER BY ServiceName ASC ";
			objReader = objCommand.ExecuteReader();
			i = 0;
			while (objReader.Read())
			{
				strName = "";
				if (!objReader.IsDBNull(0))
				{
					strName = objReader.GetString(0).TrimEnd();
					// Inserting at i, which equals the number of names inserted so far, adds each
					// name at the end of the list.
					cbServiceName.Items.Insert(i, strName);
					i++;
				}
			}
			objReader.Close();
			objConn.Close();
		}

		/// <summary>
		/// Runs the report for the chosen service, branch, period and price type. Each period type
		/// makes two passes, customers first and then salespeople. Each pass fetches the distinct
		/// people, fetches their detail lines ordered by person number, merges them into one row
		/// per person, and adds a total row at the top. A failed query sets isOK, which skips the
		/// merge and display steps after it. Its message is shown at the end.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			// i first serves as a character index while the branch text is parsed. Later it is the
			// shared cursor into the detail rows of each pass.
			int i = 0;
			// Period number read from the current detail row: the month in the monthly report and
			// the day in the daily report.
			int iMonthRead = 0;
			int iDayRead = 0;
			System.Data.SqlClient.SqlConnection objConn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
			System.Data.SqlClient.SqlCommand objCommand = objConn.CreateCommand();
			System.Data.SqlClient.SqlDataAdapter oAdap;
			System.Data.DataRow[] rowCustomer = null;
			string strBranchCode = "";
			long lBranchCode = 0L;
			bool isOK = true;
			string strMessage = "";
			int iDaily = 0;
			int iMonthly = 0;
			// Year read from the current detail row in the yearly report.
			int iYearly = 0;
			// Local copies of the picked years. The fields iStartYear and iEndYear are set from
			// them only when the range is accepted.
			int iStartYear2 = 0;
			int iEndYear2 = 0;
			// iNumber is the quantity and iPrice the unit price of the current detail line. iPrice
			// is then reworked in place into the discounted price without VAT.
			decimal iNumber = 0m;
			decimal iPrice = 0m;
			// Line amounts without VAT (iCalPrice) and with VAT (iCalPriceIV), each rounded before
			// it is summed.
			decimal iCalPrice = 0m;
			decimal iCalPriceIV = 0m;
			// The row being built for the current person. After the loop it is reused for the
			// total row.
			System.Data.DataRow rowList = null;
			// Sums for one person, reset at the start of each person's row.
			decimal iTotalUnit = 0m;
			decimal iTotalPrice2 = 0m;
			// Set to false when the next detail row belongs to someone else, which ends the inner
			// loop. The salesperson passes use it too.
			bool isCustomerStillHave = true;
			// Grand totals over everyone in the current pass. They go into the total row and, in
			// the customer pass, into the series names.
			decimal iTotalUnitAll = 0m;
			decimal iTotalPriceAll = 0m;
			string strCustomerName = "";
			// Series names for the units and price charts. Only the customer pass sets them.
			string strSeries01 = "";
			string strSeries02 = "";
			long lCustomerNumber = 0L;
			string strOfficerName = "";
			long lOfficerNumber = 0L;
			// Sale header values. The join repeats them on every detail line of the same sale, so
			// they are read again for each line.
			decimal dPercentVat = 0m;
			decimal dMoney = 0m;
			decimal dPriceBV = 0m;
			decimal dTotalPrice = 0m;
			decimal dVatType = 0m;
			// The wait cursor stays until the end of the method, where it is reset whether or not
			// the search found anything.
			Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Runs before any control is read, so the search uses years still being typed and the
			// trimmed service text.
			MakeTrueValue();
			// The connection is opened once and left open, so every Fill below reuses it. It is
			// closed near the end of this method.
			objConn.Open();
			// Nothing is queried until a service is picked. With DropDownList style, a Text that
			// matches no item leaves SelectedIndex at -1, and the check stops here.
			if (isOK && cbServiceName.SelectedIndex < 0)
			{
				isOK = false;
				strMessage = "กรุณาเลือก Service ก่อนกดปุ่ม Search !";
				// Focus goes to the service box so that the user can pick one straight away.
				cbServiceName.Focus();
			}
			if (isOK)
			{
				// Old series are cleared before any query runs, so a failed search never shows
				// stale chart data under new names.
				try
				{
					ChartUnits.Series.Clear();
					ChartPrice.Series.Clear();
				}
				catch (System.Exception ex)
				{
					// A failure here skips the whole search. The message appears at the end.
					isOK = false;
					strMessage = ex.Message;
				}
			}
			if (isOK)
			{
				lBranchCode = 0L;
				// Index 0 is the all-branches entry; it leaves lBranchCode at 0, which adds no
				// branch filter. Other entries read "number - name", so the text up to the first
				// space is the branch number. For example, "12 - ..." gives 12.
				if (cbBranchName.SelectedIndex < 0)
				{
					// With nothing selected, for example when the user's branch was missing from
					// the list, the search reports the user's own branch and not all branches.
					lBranchCode = myClass.BranchNumber;
				}
				else if (cbBranchName.SelectedIndex != 0)
				{
					i = 0;
					strBranchCode = "";
					// Walks the text up to the first space, and Remove keeps the characters before
					// it. Setting i to the length and then i++ ends the loop. Example: "12 - ..."
					// stops at index 2 and keeps "12".
					while (i < cbBranchName.Text.Length)
					{
						if (cbBranchName.Text[i] == ' ')
						{
							strBranchCode = cbBranchName.Text.Remove(i, cbBranchName.Text.Length - i);
							i = cbBranchName.Text.Length;
						}
						i++;
					}
					// Items come only from GetAllBranch, so the text before the first space is the
					// branch number.
					lBranchCode = System.Convert.ToInt32(strBranchCode);
				}
				// Overwrites the public field, so after a search it holds the service actually
				// reported. The labels and titles below read it.
				strServiceName = cbServiceName.Text;
				// The parameter is added once and stays on objCommand for every query below,
				// because they all reuse the same command. Adding it again would give a duplicate
				// parameter name.
				objCommand.Parameters.AddWithValue("@ServiceName", cbServiceName.Text);
				// iReportType is set only inside the chosen branch below, so a yearly search with
				// a bad range leaves it at its old value.
				if (cbReportType.SelectedIndex == 0)
				{
					// iReportType 1 makes the grid builder, the format pass and the row formatter
					// use the Daily tables and 31 day columns.
					iReportType = 1;
					CustomerDataSet.Tables["Daily"].Rows.Clear();
					// In the daily report iMonthly holds the month and iDaily holds the year. In
					// the monthly and yearly branches iDaily holds the year.
					iMonthly = System.Convert.ToInt32(cbMonth.Text);
					iDaily = dpStartYear.Value.Year;
					// The labels are set before any query runs, so they show the new choices even
					// if a query then fails.
					if (cbPriceType.SelectedIndex == 0)
					{
						lbGridDetailCustomer.Text = "Report Sell Service by Customer by Single Service [ " + strServiceName + " ] Exclude VAT (EV) Daily [ " + iMonthly + " / " + iDaily + " ]";
						lbGridDetailOfficer.Text = "Report Sell Service by Officer by Single Service [ " + strServiceName + " ] Exclude VAT (EV) Daily [ " + iMonthly + " / " + iDaily + " ]";
					}
					else
					{
						lbGridDetailCustomer.Text = "Report Sell Service by Customer by Single Service [ " + strServiceName + " ] Include VAT (IV) Daily [ " + iMonthly + " / " + iDaily + " ]";
						lbGridDetailOfficer.Text = "Report Sell Service by Officer by Single Service [ " + strServiceName + " ] Include VAT (IV) Daily [ " + iMonthly + " / " + iDaily + " ]";
					}
					// The size is 32 so the day number can be used directly as an index. Slot 0
					// stays unused.
					decimal[] aryTU = new decimal[32];
					decimal[] aryTP = new decimal[32];
					iTotalUnitAll = 0m;
					iTotalPriceAll = 0m;
					// A new decimal array already holds zeros. This loop only makes the reset
					// explicit for slots 1 to 31.
					for (int iIndex = 1; iIndex <= 31; iIndex++)
					{
						aryTU[iIndex] = 0m;
						aryTP[iIndex] = 0m;
					}
					// DISTINCT over the joined rows lists each customer with at least one matching
					// line once. The service goes in as @ServiceName, while the month, year and
					// branch go into the text as numbers.
					objCommand.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonthly + " AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL  AND SellD.LineText = @ServiceName";
					// A branch code of 0 means all branches and adds no branch condition.
					if (lBranchCode > 0)
					{
						objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
					}
					objCommand.CommandText += " ORDER BY CustomerName ASC ";
					try
					{
						// Each query gets a new adapter over the shared objCommand, so Fill runs
						// the CommandText and @ServiceName set above on the connection opened
						// earlier.
						oAdap = new System.Data.SqlClient.SqlDataAdapter();
						oAdap.SelectCommand = objCommand;
						// DataSet.Clear empties every table in the set, including Daily, Monthly
						// and Yearly, not only Customer. The first Fill creates the Customer table
						// from the query's columns.
						CustomerDataSet.Clear();
						oAdap.Fill(CustomerDataSet, "Customer");
						oAdap.Dispose();
					}
					catch (System.Exception ex)
					{
						isOK = false;
						strMessage = ex.Message;
					}
					if (isOK)
					{
						// One row per matching detail line, with the sale header's VAT fields
						// carried along. DAY() gives the day column each line is added to.
						objCommand.CommandText = "SELECT Sell.CustomerNumber,DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonthly + " AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL AND SellD.LineText = @ServiceName";
						if (lBranchCode > 0)
						{
							objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
						}
						objCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";
						try
						{
							oAdap = new System.Data.SqlClient.SqlDataAdapter();
							oAdap.SelectCommand = objCommand;
							// Fill adds rows to an existing table, so Temp is emptied first.
							// Otherwise the rows of the previous pass would mix with this one.
							TempDataSet.Clear();
							oAdap.Fill(TempDataSet, "Temp");
							oAdap.Dispose();
						}
						catch (System.Exception ex)
						{
							isOK = false;
							strMessage = ex.Message;
						}
					}
					if (isOK)
					{
						// The customer list comes back ordered by name, so it is sorted again here
						// by CustomerNumber to match the ORDER BY of the detail rows. The merge
						// below depends on both lists being in the same ascending CustomerNumber
						// order, and changing either sort breaks the matching.
						rowCustomer = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
						// The bar moves once per person, from 0 up to one less than the number of
						// people.
						pbPercent.Maximum = rowCustomer.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;
						i = 0;
						// Merge walk. i is one cursor into the detail rows, shared by all
						// customers and not reset inside this loop. Both queries use the same
						// filters, so each listed customer owns a contiguous run of detail rows
						// starting at i. The loop ends once the detail rows are used up.
						for (int iLoop = 0; iLoop < rowCustomer.Length && i < TempDataSet.Tables["Temp"].Rows.Count; iLoop++)
						{
							pbPercent.Value = iLoop;
							// Both this number and the detail row's number go through
							// Convert.ToInt32, so they compare as integers.
							lCustomerNumber = System.Convert.ToInt32(rowCustomer[iLoop]["CustomerNumber"]);
							// Convert.ToString turns a null name, from a sale without a matching
							// Customer row, into an empty string before TrimEnd runs.
							strCustomerName = System.Convert.ToString(rowCustomer[iLoop]["CustomerName"]).TrimEnd();
							// NewRow takes the Daily column layout, but the row joins the table
							// only at Rows.Add after its run is merged.
							rowList = CustomerDataSet.Tables["Daily"].NewRow();
							rowList["CustomerID"] = lCustomerNumber;
							rowList["CustomerName"] = strCustomerName;
							// Every period cell starts at 0 so that days without sales hold a
							// number, not DBNull. The additions below and the row formatter both
							// convert these cells to decimal.
							for (int j = 1; j <= 31; j++)
							{
								rowList[j + ":Unit"] = 0;
								rowList[j + ":Price"] = 0;
							}
							// These sums restart for each customer and end up in the row's
							// TotalUnit and TotalPrice.
							iTotalUnit = 0m;
							iTotalPrice2 = 0m;
							isCustomerStillHave = true;
							// Consumes this customer's run of detail rows. The first row that has
							// another customer number ends the run and stays at i for the next
							// customer.
							while (i < TempDataSet.Tables["Temp"].Rows.Count && isCustomerStillHave)
							{
								// If the row at i belongs to another customer, this customer keeps
								// an all-zero row and i does not move.
								if (lCustomerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["CustomerNumber"]))
								{
									// Convert.ToDecimal and Convert.ToInt32 throw on DBNull, so
									// every column read here must hold a value.
									iDayRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["DayRead"]);
									iNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Number"]);
									iPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Price"]);
									dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PercentVat"]);
									dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Money"]);
									dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PriceBV"]);
									dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["TotalPrice"]);
									dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["VatType"]);
									decimal dVatPrice = 0m;
									// Rebuilds a discount share for the sale from its header
									// amounts. When VatType is 0, the line price excludes VAT and
									// the share is Money minus PriceBV. Otherwise the price
									// includes VAT and the share is Money minus TotalPrice.
									// dPercentDiscount expresses that share as a percentage of
									// Money.
									dVatPrice = ((!(dVatType == 0m)) ? (dMoney - dTotalPrice) : (dMoney - dPriceBV));
									decimal dPercentDiscount = 0m;
									// A zero Money would divide by zero. Treating it as a 100%
									// discount makes both the excluded and the included price of
									// the line zero.
									if (dMoney != 0m)
									{
										dPercentDiscount = 100m * dVatPrice / dMoney;
									}
									else
									{
										dPercentDiscount = 100m;
									}
									// dIV ends as the discounted unit price with VAT. iPrice ends
									// as the same price without VAT.
									decimal dIV = 0m;
									// Worked example for VatType 0: Price 100, Money 1000, PriceBV
									// 900 and PercentVat 7 give a 10% discount. The excluded price
									// is then 90 and the included price is 90 * 1.07 = 96.3.
									if (dVatType == 0m)
									{
										iPrice *= (100m - dPercentDiscount) / 100m;
										dIV = iPrice * ((100m + dPercentVat) / 100m);
									}
									else
									{
										// Worked example for a VatType other than 0: Price 107,
										// Money 1000, TotalPrice 950 and PercentVat 7 give a 5%
										// discount. The included price is 107 * 0.95 = 101.65, and
										// the excluded price is 107 / 1.07 * 0.95 = 95. dIV must
										// be taken before iPrice is divided, because it needs the
										// price that still contains VAT.
										dIV = iPrice * ((100m - dPercentDiscount) / 100m);
										iPrice /= (100m + dPercentVat) / 100m;
										iPrice *= (100m - dPercentDiscount) / 100m;
									}
									// Line amount without VAT. With the VatType 0 example above, 3
									// units at 90 give 270.
									iCalPrice = iNumber * iPrice;
									// Formatting with the configured decimal-places string and
									// parsing the text back rounds each line amount before it is
									// summed. Cells, row totals and grand totals are therefore
									// sums of rounded line amounts. Both the excluded and the
									// included amount are worked out; cbPriceType only picks which
									// one is stored.
									iCalPrice = System.Convert.ToDecimal(iCalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									// Line amount with VAT. With the same example, 3 units at 96.3
									// give 288.9 before rounding.
									iCalPriceIV = iNumber * dIV;
									iCalPriceIV = System.Convert.ToDecimal(iCalPriceIV.ToString(myClass.GetDecimalPlacesFormatString()));
									// DAY() yields 1..31, which matches the day columns and the
									// 1-based slots of aryTU and aryTP. Several sales on the same
									// day add into one cell.
									rowList[iDayRead + ":Unit"] = (iNumber + System.Convert.ToDecimal(rowList[iDayRead + ":Unit"]));
									// Units are summed as they are and are not rounded, unlike the
									// amounts.
									iTotalUnit += iNumber;
									// Column sum across every customer, kept by day. It becomes
									// the total row's day cells.
									aryTU[iDayRead] += iNumber;
									if (cbPriceType.SelectedIndex == 0)
									{
										rowList[iDayRead + ":Price"] = (iCalPrice + System.Convert.ToDecimal(rowList[iDayRead + ":Price"]));
										iTotalPrice2 += iCalPrice;
										aryTP[iDayRead] += iCalPrice;
									}
									else
									{
										rowList[iDayRead + ":Price"] = (iCalPriceIV + System.Convert.ToDecimal(rowList[iDayRead + ":Price"]));
										iTotalPrice2 += iCalPriceIV;
										aryTP[iDayRead] += iCalPriceIV;
									}
									i++;
								}
								else
								{
									// Ends this customer's run without consuming the row at i.
									isCustomerStillHave = false;
								}
							}
							rowList["TotalUnit"] = iTotalUnit;
							rowList["TotalPrice"] = iTotalPrice2;
							iTotalUnitAll += iTotalUnit;
							iTotalPriceAll += iTotalPrice2;
							// Rows.Add appends. The total row is inserted at index 0 later, so it
							// comes first in the table as well.
							CustomerDataSet.Tables["Daily"].Rows.Add(rowList);
						}
					}
					// The bar is hidden again even when a query failed.
					pbPercent.Value = 0;
					pbPercent.Visible = false;
					if (isOK)
					{
						// Total row. ID 0 marks it for the row formatting handlers. Its name
						// starts with a space, so the ascending name sort in InitGridCustomer
						// keeps it above the customers. It is also inserted at position 0.
						rowList = CustomerDataSet.Tables["Daily"].NewRow();
						rowList["CustomerID"] = 0;
						rowList["CustomerName"] = " Total (รวมทั้งสิ้น)";
						// Only the totals are set now. The day cells of this row are filled in the
						// chart loop below.
						rowList["TotalUnit"] = iTotalUnitAll;
						rowList["TotalPrice"] = iTotalPriceAll;
						// Clearing first keeps a single title per chart. Without it each search
						// would add another title.
						ChartUnits.Titles.Clear();
						ChartUnits.Titles.Add("Report Sell Service Units by Product [ " + strServiceName + " ]  Daily [ " + iMonthly + " / " + iDaily + " ]");
						ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
						ChartPrice.Titles.Clear();
						if (cbPriceType.SelectedIndex == 0)
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Product [ " + strServiceName + " ]  Exclude VAT Daily [ " + iMonthly + " / " + iDaily + " ]");
						}
						else
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Product [ " + strServiceName + " ]  Include VAT Daily [ " + iMonthly + " / " + iDaily + " ]");
						}
						ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
						// Series names carry the grand total and act as keys into Series, so each
						// series is read back by the same string that created it. Series.Clear at
						// the start of the search keeps these names unique.
						strSeries01 = "Units (" + iTotalUnitAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						strSeries02 = "Price (" + iTotalPriceAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						ChartUnits.Series.Add(strSeries01);
						ChartPrice.Series.Add(strSeries02);
						// Column type draws one bar per point added below.
						ChartUnits.Series[strSeries01].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartPrice.Series[strSeries02].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						// Value labels are set only when cbShowNumber is checked. Otherwise the
						// new series keeps whatever label settings a new series has.
						if (cbShowNumber.Checked)
						{
							ChartUnits.Series[strSeries01].ShowLabelAsValue = true;
							ChartUnits.Series[strSeries01].SmartLabels.Enabled = true;
							ChartPrice.Series[strSeries02].ShowLabelAsValue = true;
							ChartPrice.Series[strSeries02].SmartLabels.Enabled = true;
						}
						// One point per day from 1 to 31, including days the month lacks, which
						// stay at 0.
						for (int iIndex = 1; iIndex <= 31; iIndex++)
						{
							rowList[iIndex + ":Unit"] = aryTU[iIndex];
							rowList[iIndex + ":Price"] = aryTP[iIndex];
							// Chart points are rounded the same way as the line amounts, so bar
							// values agree with the grid.
							ChartUnits.Series[strSeries01].Points.AddXY(iIndex.ToString(), System.Convert.ToDecimal(aryTU[iIndex].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartPrice.Series[strSeries02].Points.AddXY(iIndex.ToString(), System.Convert.ToDecimal(aryTP[iIndex].ToString(myClass.GetDecimalPlacesFormatString())));
						}
						// The total row's per-day cells are the column sums collected in aryTU and
						// aryTP during the merge.
						CustomerDataSet.Tables["Daily"].Rows.InsertAt(rowList, 0);
						// Asks each chart area to recalculate once all points are in.
						ChartUnits.ChartAreas["Default"].ReCalc();
						ChartPrice.ChartAreas["Default"].ReCalc();
						// Binds the grid to Daily, which now holds the total row and one row per
						// customer.
						InitGridCustomer();
						// RowCount includes the total row, so three customers show as 4.
						lbNumberItemsCustomer.Text = dtGCustomer.RowCount + " รายการ";
					}
					// The salesperson pass reuses the day arrays and the grand totals, so they are
					// zeroed here. The charts keep the customer totals built above.
					iTotalUnitAll = 0m;
					iTotalPriceAll = 0m;
					for (int iIndex2 = 1; iIndex2 <= 31; iIndex2++)
					{
						aryTU[iIndex2] = 0m;
						aryTP[iIndex2] = 0m;
					}
					// Same pattern as the customer pass, keyed by OfficerNumber. The salesperson
					// results feed only the grid, not the charts.
					objCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonthly + " AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL  AND SellD.LineText = @ServiceName";
					if (lBranchCode > 0)
					{
						objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
					}
					objCommand.CommandText += " ORDER BY OfficerName ASC ";
					// This try has no isOK guard, so the salesperson list query runs even after a
					// customer failure. With isOK already false, the steps after it are still
					// skipped, and strMessage keeps the last failure.
					try
					{
						oAdap = new System.Data.SqlClient.SqlDataAdapter();
						oAdap.SelectCommand = objCommand;
						// As with CustomerDataSet.Clear above, this empties every table of
						// OfficerDataSet, not only the Officer list.
						OfficerDataSet.Clear();
						oAdap.Fill(OfficerDataSet, "Officer");
						oAdap.Dispose();
					}
					catch (System.Exception ex)
					{
						isOK = false;
						strMessage = ex.Message;
					}
					if (isOK)
					{
						// Detail query keyed by OfficerNumber. Its filters equal those of the
						// salesperson list query, which the merge below relies on.
						objCommand.CommandText = "SELECT Sell.OfficerNumber,DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonthly + " AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL AND SellD.LineText = @ServiceName";
						if (lBranchCode > 0)
						{
							objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
						}
						objCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";
						try
						{
							oAdap = new System.Data.SqlClient.SqlDataAdapter();
							oAdap.SelectCommand = objCommand;
							TempDataSet.Clear();
							oAdap.Fill(TempDataSet, "Temp");
							oAdap.Dispose();
						}
						catch (System.Exception ex)
						{
							isOK = false;
							strMessage = ex.Message;
						}
					}
					if (isOK)
					{
						// Sorted again by OfficerNumber to match the ORDER BY of the detail rows.
						// rowCustomer is reused here to hold salesperson rows.
						rowCustomer = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");
						pbPercent.Maximum = rowCustomer.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;
						// The cursor starts again at the first salesperson detail row.
						i = 0;
						for (int iLoop = 0; iLoop < rowCustomer.Length && i < TempDataSet.Tables["Temp"].Rows.Count; iLoop++)
						{
							pbPercent.Value = iLoop;
							lOfficerNumber = System.Convert.ToInt32(rowCustomer[iLoop]["OfficerNumber"]);
							strOfficerName = System.Convert.ToString(rowCustomer[iLoop]["OfficerName"]).TrimEnd();
							// Rows go to OfficerDataSet's Daily table, keyed by OfficerID and
							// OfficerName.
							rowList = OfficerDataSet.Tables["Daily"].NewRow();
							rowList["OfficerID"] = lOfficerNumber;
							rowList["OfficerName"] = strOfficerName;
							for (int j = 1; j <= 31; j++)
							{
								rowList[j + ":Unit"] = 0;
								rowList[j + ":Price"] = 0;
							}
							iTotalUnit = 0m;
							iTotalPrice2 = 0m;
							// The flag named for customers also ends each salesperson's run.
							isCustomerStillHave = true;
							while (i < TempDataSet.Tables["Temp"].Rows.Count && isCustomerStillHave)
							{
								if (lOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["OfficerNumber"]))
								{
									iDayRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["DayRead"]);
									iNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Number"]);
									iPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Price"]);
									dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PercentVat"]);
									dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Money"]);
									dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PriceBV"]);
									dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["TotalPrice"]);
									dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["VatType"]);
									decimal dVatPrice = 0m;
									dVatPrice = ((!(dVatType == 0m)) ? (dMoney - dTotalPrice) : (dMoney - dPriceBV));
									decimal dPercentDiscount = 0m;
									if (dMoney != 0m)
									{
										dPercentDiscount = 100m * dVatPrice / dMoney;
									}
									else
									{
										dPercentDiscount = 100m;
									}
									decimal dIV = 0m;
									if (dVatType == 0m)
									{
										iPrice *= (100m - dPercentDiscount) / 100m;
										dIV = iPrice * ((100m + dPercentVat) / 100m);
									}
									else
									{
										dIV = iPrice * ((100m - dPercentDiscount) / 100m);
										iPrice /= (100m + dPercentVat) / 100m;
										iPrice *= (100m - dPercentDiscount) / 100m;
									}
									iCalPrice = iNumber * iPrice;
									iCalPrice = System.Convert.ToDecimal(iCalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									iCalPriceIV = iNumber * dIV;
									iCalPriceIV = System.Convert.ToDecimal(iCalPriceIV.ToString(myClass.GetDecimalPlacesFormatString()));
									rowList[iDayRead + ":Unit"] = (iNumber + System.Convert.ToDecimal(rowList[iDayRead + ":Unit"]));
									iTotalUnit += iNumber;
									aryTU[iDayRead] += iNumber;
									if (cbPriceType.SelectedIndex == 0)
									{
										rowList[iDayRead + ":Price"] = (iCalPrice + System.Convert.ToDecimal(rowList[iDayRead + ":Price"]));
										iTotalPrice2 += iCalPrice;
										aryTP[iDayRead] += iCalPrice;
									}
									else
									{
										rowList[iDayRead + ":Price"] = (iCalPriceIV + System.Convert.ToDecimal(rowList[iDayRead + ":Price"]));
										iTotalPrice2 += iCalPriceIV;
										aryTP[iDayRead] += iCalPriceIV;
									}
									i++;
								}
								else
								{
									isCustomerStillHave = false;
								}
							}
							rowList["TotalUnit"] = iTotalUnit;
							rowList["TotalPrice"] = iTotalPrice2;
							iTotalUnitAll += iTotalUnit;
							iTotalPriceAll += iTotalPrice2;
							OfficerDataSet.Tables["Daily"].Rows.Add(rowList);
						}
					}
					pbPercent.Value = 0;
					pbPercent.Visible = false;
					if (isOK)
					{
						// Total row for salespeople, marked by OfficerID 0 for
						// dtGOfficer_FormattingRow and by the leading space in its name for the
						// sort.
						rowList = OfficerDataSet.Tables["Daily"].NewRow();
						rowList["OfficerID"] = 0;
						rowList["OfficerName"] = " Total (รวมทั้งสิ้น)";
						rowList["TotalUnit"] = iTotalUnitAll;
						rowList["TotalPrice"] = iTotalPriceAll;
						for (int iIndex = 1; iIndex <= 31; iIndex++)
						{
							rowList[iIndex + ":Unit"] = aryTU[iIndex];
							rowList[iIndex + ":Price"] = aryTP[iIndex];
						}
						OfficerDataSet.Tables["Daily"].Rows.InsertAt(rowList, 0);
						InitGridOfficer();
						// As for customers, the count includes the total row.
						lbNumberItemsOfficer.Text = dtGOfficer.RowCount + " รายการ";
					}
				}
				else if (cbReportType.SelectedIndex == 1)
				{
					// iReportType 2 selects the Monthly tables and 12 month columns in the grid
					// code.
					iReportType = 2;
					CustomerDataSet.Tables["Monthly"].Rows.Clear();
					// The monthly report reads only the year from dpStartYear. In this branch
					// iDaily holds that year.
					iDaily = dpStartYear.Value.Year;
					if (cbPriceType.SelectedIndex == 0)
					{
						lbGridDetailCustomer.Text = "Report Sell Service by Customer by Single Service [ " + strServiceName + " ]  Exclude VAT (EV) Monthly [ " + iDaily + " ]";
						lbGridDetailOfficer.Text = "Report Sell Service by Officer by Single Service [ " + strServiceName + " ]  Exclude VAT (EV) Monthly [ " + iDaily + " ]";
					}
					else
					{
						lbGridDetailCustomer.Text = "Report Sell Service by Customer by Single Service [ " + strServiceName + " ]  Include VAT (IV) Monthly [ " + iDaily + " ]";
						lbGridDetailOfficer.Text = "Report Sell Service by Officer by Single Service [ " + strServiceName + " ]  Include VAT (IV) Monthly [ " + iDaily + " ]";
					}
					// The size is 13 so the month number from MONTH() can be used directly as an
					// index. Slot 0 stays unused.
					decimal[] aryTU2 = new decimal[13];
					decimal[] aryTP2 = new decimal[13];
					iTotalUnitAll = 0m;
					iTotalPriceAll = 0m;
					for (int iIndex = 1; iIndex <= 12; iIndex++)
					{
						aryTU2[iIndex] = 0m;
						aryTP2[iIndex] = 0m;
					}
					// Same customer list query as the daily report, filtered by year only.
					objCommand.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL  AND SellD.LineText = @ServiceName";
					if (lBranchCode > 0)
					{
						objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
					}
					objCommand.CommandText += " ORDER BY CustomerName ASC ";
					try
					{
						oAdap = new System.Data.SqlClient.SqlDataAdapter();
						oAdap.SelectCommand = objCommand;
						// Empties all customer tables, including Monthly, before the new list is
						// filled.
						CustomerDataSet.Clear();
						oAdap.Fill(CustomerDataSet, "Customer");
						oAdap.Dispose();
					}
					catch (System.Exception ex)
					{
						isOK = false;
						strMessage = ex.Message;
					}
					if (isOK)
					{
						// MONTH() gives the month column each line is added to.
						objCommand.CommandText = "SELECT Sell.CustomerNumber,MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL AND SellD.LineText = @ServiceName";
						if (lBranchCode > 0)
						{
							objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
						}
						objCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";
						try
						{
							oAdap = new System.Data.SqlClient.SqlDataAdapter();
							oAdap.SelectCommand = objCommand;
							TempDataSet.Clear();
							oAdap.Fill(TempDataSet, "Temp");
							oAdap.Dispose();
						}
						catch (System.Exception ex)
						{
							isOK = false;
							strMessage = ex.Message;
						}
					}
					if (isOK)
					{
						// Sorted by CustomerNumber to match the detail rows, as in the daily pass.
						rowCustomer = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
						pbPercent.Maximum = rowCustomer.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;
						// The cursor starts at the first customer detail row.
						i = 0;
						for (int iLoop = 0; iLoop < rowCustomer.Length && i < TempDataSet.Tables["Temp"].Rows.Count; iLoop++)
						{
							pbPercent.Value = iLoop;
							lCustomerNumber = System.Convert.ToInt32(rowCustomer[iLoop]["CustomerNumber"]);
							strCustomerName = System.Convert.ToString(rowCustomer[iLoop]["CustomerName"]).TrimEnd();
							// Rows go to the Monthly table, whose 12 column pairs were built once
							// in InitReportDataSet.
							rowList = CustomerDataSet.Tables["Monthly"].NewRow();
							rowList["CustomerID"] = lCustomerNumber;
							rowList["CustomerName"] = strCustomerName;
							for (int j = 1; j <= 12; j++)
							{
								rowList[j + ":Unit"] = 0;
								rowList[j + ":Price"] = 0;
							}
							iTotalUnit = 0m;
							iTotalPrice2 = 0m;
							isCustomerStillHave = true;
							while (i < TempDataSet.Tables["Temp"].Rows.Count && isCustomerStillHave)
							{
								if (lCustomerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["CustomerNumber"]))
								{
									// MONTH() yields 1..12, which matches the month columns and
									// the 1-based slots of aryTU2 and aryTP2.
									iMonthRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["MonthRead"]);
									iNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Number"]);
									iPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Price"]);
									dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PercentVat"]);
									dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Money"]);
									dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PriceBV"]);
									dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["TotalPrice"]);
									dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["VatType"]);
									decimal dVatPrice = 0m;
									dVatPrice = ((!(dVatType == 0m)) ? (dMoney - dTotalPrice) : (dMoney - dPriceBV));
									decimal dPercentDiscount = 0m;
									if (dMoney != 0m)
									{
										dPercentDiscount = 100m * dVatPrice / dMoney;
									}
									else
									{
										dPercentDiscount = 100m;
									}
									decimal dIV = 0m;
									if (dVatType == 0m)
									{
										iPrice *= (100m - dPercentDiscount) / 100m;
										dIV = iPrice * ((100m + dPercentVat) / 100m);
									}
									else
									{
										dIV = iPrice * ((100m - dPercentDiscount) / 100m);
										iPrice /= (100m + dPercentVat) / 100m;
										iPrice *= (100m - dPercentDiscount) / 100m;
									}
									iCalPrice = iNumber * iPrice;
									iCalPrice = System.Convert.ToDecimal(iCalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									iCalPriceIV = iNumber * dIV;
									iCalPriceIV = System.Convert.ToDecimal(iCalPriceIV.ToString(myClass.GetDecimalPlacesFormatString()));
									rowList[iMonthRead + ":Unit"] = (iNumber + System.Convert.ToDecimal(rowList[iMonthRead + ":Unit"]));
									iTotalUnit += iNumber;
									aryTU2[iMonthRead] += iNumber;
									if (cbPriceType.SelectedIndex == 0)
									{
										rowList[iMonthRead + ":Price"] = (iCalPrice + System.Convert.ToDecimal(rowList[iMonthRead + ":Price"]));
										iTotalPrice2 += iCalPrice;
										aryTP2[iMonthRead] += iCalPrice;
									}
									else
									{
										rowList[iMonthRead + ":Price"] = (iCalPriceIV + System.Convert.ToDecimal(rowList[iMonthRead + ":Price"]));
										iTotalPrice2 += iCalPriceIV;
										aryTP2[iMonthRead] += iCalPriceIV;
									}
									i++;
								}
								else
								{
									isCustomerStillHave = false;
								}
							}
							rowList["TotalUnit"] = iTotalUnit;
							rowList["TotalPrice"] = iTotalPrice2;
							iTotalUnitAll += iTotalUnit;
							iTotalPriceAll += iTotalPrice2;
							// Appended. The total row is inserted at index 0 afterwards.
							CustomerDataSet.Tables["Monthly"].Rows.Add(rowList);
						}
					}
					pbPercent.Value = 0;
					pbPercent.Visible = false;
					if (isOK)
					{
						// Total row for the monthly report, marked by ID 0 and a name with a
						// leading space, as in the daily pass.
						rowList = CustomerDataSet.Tables["Monthly"].NewRow();
						rowList["CustomerID"] = 0;
						rowList["CustomerName"] = " Total (รวมทั้งสิ้น)";
						rowList["TotalUnit"] = iTotalUnitAll;
						rowList["TotalPrice"] = iTotalPriceAll;
						ChartUnits.Titles.Clear();
						ChartUnits.Titles.Add("Report Sell Service Units by Product [ " + strServiceName + " ]  Monthly [ " + iDaily + " ]");
						ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
						ChartPrice.Titles.Clear();
						if (cbPriceType.SelectedIndex == 0)
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Product [ " + strServiceName + " ]  Exclude VAT Monthly [ " + iDaily + " ]");
						}
						else
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Product [ " + strServiceName + " ]  Include VAT Monthly [ " + iDaily + " ]");
						}
						ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
						strSeries01 = "Units (" + iTotalUnitAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						strSeries02 = "Price (" + iTotalPriceAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						ChartUnits.Series.Add(strSeries01);
						ChartPrice.Series.Add(strSeries02);
						ChartUnits.Series[strSeries01].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartPrice.Series[strSeries02].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						if (cbShowNumber.Checked)
						{
							ChartUnits.Series[strSeries01].ShowLabelAsValue = true;
							ChartUnits.Series[strSeries01].SmartLabels.Enabled = true;
							ChartPrice.Series[strSeries02].ShowLabelAsValue = true;
							ChartPrice.Series[strSeries02].SmartLabels.Enabled = true;
						}
						// One point per month, from 1 to 12. Months without sales give bars of 0.
						for (int iIndex = 1; iIndex <= 12; iIndex++)
						{
							rowList[iIndex + ":Unit"] = aryTU2[iIndex];
							rowList[iIndex + ":Price"] = aryTP2[iIndex];
							ChartUnits.Series[strSeries01].Points.AddXY(iIndex.ToString(), System.Convert.ToDecimal(aryTU2[iIndex].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartPrice.Series[strSeries02].Points.AddXY(iIndex.ToString(), System.Convert.ToDecimal(aryTP2[iIndex].ToString(myClass.GetDecimalPlacesFormatString())));
						}
						// The total row goes first, then the grid is rebuilt with the month
						// columns.
						CustomerDataSet.Tables["Monthly"].Rows.InsertAt(rowList, 0);
						ChartUnits.ChartAreas["Default"].ReCalc();
						ChartPrice.ChartAreas["Default"].ReCalc();
						InitGridCustomer();
						lbNumberItemsCustomer.Text = dtGCustomer.RowCount + " รายการ";
					}
					// The salesperson pass reuses the month arrays and totals, so they are zeroed
					// first.
					iTotalUnitAll = 0m;
					iTotalPriceAll = 0m;
					for (int iIndex3 = 1; iIndex3 <= 12; iIndex3++)
					{
						aryTU2[iIndex3] = 0m;
						aryTP2[iIndex3] = 0m;
					}
					// Same salesperson list query as the daily report, filtered by year only. It
					// also runs after a customer failure.
					objCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL  AND SellD.LineText = @ServiceName";
					if (lBranchCode > 0)
					{
						objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
					}
					objCommand.CommandText += " ORDER BY OfficerName ASC ";
					try
					{
						oAdap = new System.Data.SqlClient.SqlDataAdapter();
						oAdap.SelectCommand = objCommand;
						OfficerDataSet.Clear();
						oAdap.Fill(OfficerDataSet, "Officer");
						oAdap.Dispose();
					}
					catch (System.Exception ex)
					{
						isOK = false;
						strMessage = ex.Message;
					}
					if (isOK)
					{
						// MONTH() gives the month column for each salesperson line.
						objCommand.CommandText = "SELECT Sell.OfficerNumber,MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iDaily + " AND Sell.Status IS NULL AND SellD.LineText = @ServiceName";
						if (lBranchCode > 0)
						{
							objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
						}
						objCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";
						try
						{
							oAdap = new System.Data.SqlClient.SqlDataAdapter();
							oAdap.SelectCommand = objCommand;
							TempDataSet.Clear();
							oAdap.Fill(TempDataSet, "Temp");
							oAdap.Dispose();
						}
						catch (System.Exception ex)
						{
							isOK = false;
							strMessage = ex.Message;
						}
					}
					if (isOK)
					{
						// Sorted by OfficerNumber to match the order of the detail rows.
						rowCustomer = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");
						pbPercent.Maximum = rowCustomer.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;
						i = 0;
						for (int iLoop = 0; iLoop < rowCustomer.Length && i < TempDataSet.Tables["Temp"].Rows.Count; iLoop++)
						{
							pbPercent.Value = iLoop;
							lOfficerNumber = System.Convert.ToInt32(rowCustomer[iLoop]["OfficerNumber"]);
							strOfficerName = System.Convert.ToString(rowCustomer[iLoop]["OfficerName"]).TrimEnd();
							// Rows go to OfficerDataSet's Monthly table.
							rowList = OfficerDataSet.Tables["Monthly"].NewRow();
							rowList["OfficerID"] = lOfficerNumber;
							rowList["OfficerName"] = strOfficerName;
							for (int j = 1; j <= 12; j++)
							{
								rowList[j + ":Unit"] = 0;
								rowList[j + ":Price"] = 0;
							}
							iTotalUnit = 0m;
							iTotalPrice2 = 0m;
							isCustomerStillHave = true;
							while (i < TempDataSet.Tables["Temp"].Rows.Count && isCustomerStillHave)
							{
								if (lOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["OfficerNumber"]))
								{
									iMonthRead = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["MonthRead"]);
									iNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Number"]);
									iPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Price"]);
									dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PercentVat"]);
									dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Money"]);
									dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PriceBV"]);
									dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["TotalPrice"]);
									dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["VatType"]);
									decimal dVatPrice = 0m;
									dVatPrice = ((!(dVatType == 0m)) ? (dMoney - dTotalPrice) : (dMoney - dPriceBV));
									decimal dPercentDiscount = 0m;
									if (dMoney != 0m)
									{
										dPercentDiscount = 100m * dVatPrice / dMoney;
									}
									else
									{
										dPercentDiscount = 100m;
									}
									decimal dIV = 0m;
									if (dVatType == 0m)
									{
										iPrice *= (100m - dPercentDiscount) / 100m;
										dIV = iPrice * ((100m + dPercentVat) / 100m);
									}
									else
									{
										dIV = iPrice * ((100m - dPercentDiscount) / 100m);
										iPrice /= (100m + dPercentVat) / 100m;
										iPrice *= (100m - dPercentDiscount) / 100m;
									}
									iCalPrice = iNumber * iPrice;
									iCalPrice = System.Convert.ToDecimal(iCalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
									iCalPriceIV = iNumber * dIV;
									iCalPriceIV = System.Convert.ToDecimal(iCalPriceIV.ToString(myClass.GetDecimalPlacesFormatString()));
									rowList[iMonthRead + ":Unit"] = (iNumber + System.Convert.ToDecimal(rowList[iMonthRead + ":Unit"]));
									iTotalUnit += iNumber;
									aryTU2[iMonthRead] += iNumber;
									if (cbPriceType.SelectedIndex == 0)
									{
										rowList[iMonthRead + ":Price"] = (iCalPrice + System.Convert.ToDecimal(rowList[iMonthRead + ":Price"]));
										iTotalPrice2 += iCalPrice;
										aryTP2[iMonthRead] += iCalPrice;
									}
									else
									{
										rowList[iMonthRead + ":Price"] = (iCalPriceIV + System.Convert.ToDecimal(rowList[iMonthRead + ":Price"]));
										iTotalPrice2 += iCalPriceIV;
										aryTP2[iMonthRead] += iCalPriceIV;
									}
									i++;
								}
								else
								{
									isCustomerStillHave = false;
								}
							}
							rowList["TotalUnit"] = iTotalUnit;
							rowList["TotalPrice"] = iTotalPrice2;
							iTotalUnitAll += iTotalUnit;
							iTotalPriceAll += iTotalPrice2;
							OfficerDataSet.Tables["Monthly"].Rows.Add(rowList);
						}
					}
					pbPercent.Value = 0;
					pbPercent.Visible = false;
					if (isOK)
					{
						// Salesperson total row for the monthly report, built from the zeroed and
						// refilled month arrays.
						rowList = OfficerDataSet.Tables["Monthly"].NewRow();
						rowList["OfficerID"] = 0;
						rowList["OfficerName"] = " Total (รวมทั้งสิ้น)";
						rowList["TotalUnit"] = iTotalUnitAll;
						rowList["TotalPrice"] = iTotalPriceAll;
						for (int iIndex = 1; iIndex <= 12; iIndex++)
						{
							rowList[iIndex + ":Unit"] = aryTU2[iIndex];
							rowList[iIndex + ":Price"] = aryTP2[iIndex];
						}
						OfficerDataSet.Tables["Monthly"].Rows.InsertAt(rowList, 0);
						InitGridOfficer();
						lbNumberItemsOfficer.Text = dtGOfficer.RowCount + " รายการ";
					}
				}
				else if (cbReportType.SelectedIndex == 2)
				{
					// Only the Year part of each picker is used. The rest of each date is ignored.
					iStartYear2 = dpStartYear.Value.Year;
					iEndYear2 = dpEndYear.Value.Year;
					// Only a range of at least two years is reported. An equal start and end year
					// falls through to the error message below.
					if (iEndYear2 > iStartYear2)
					{
						// The fields are set only for an accepted range, so the grid code and the
						// row formatters never see a reversed range.
						iStartYear = iStartYear2;
						iEndYear = iEndYear2;
						iReportType = 3;
						System.Data.DataColumn cl = null;
						// The Yearly table's columns depend on the chosen years. It is therefore
						// created on the first yearly search and reshaped on later ones, not built
						// in InitReportDataSet.
						if (CustomerDataSet.Tables["Yearly"] != null)
						{
							CustomerDataSet.Tables["Yearly"].Rows.Clear();
							// The first four columns (ID, name, TotalUnit, TotalPrice) are kept.
							// Every per-year column from an earlier search is removed and then
							// rebuilt for the new range. The walk runs from the end so that each
							// removal does not shift the indexes still to be visited.
							for (int iIndex = CustomerDataSet.Tables["Yearly"].Columns.Count - 1; iIndex >= 4; iIndex += -1)
							{
								// Each year column name is unique, so removing by name takes out
								// exactly the column at iIndex.
								CustomerDataSet.Tables["Yearly"].Columns.Remove(CustomerDataSet.Tables["Yearly"].Columns[iIndex].ColumnName);
							}
							// Example: 2020 to 2022 adds 2020:Unit, 2020:Price and so on up to
							// 2022:Price, six columns after the fixed four.
							for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
							{
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Unit";
								CustomerDataSet.Tables["Yearly"].Columns.Add(cl);
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Price";
								CustomerDataSet.Tables["Yearly"].Columns.Add(cl);
							}
						}
						else
						{
							// First yearly search: the table is created with the fixed four
							// columns in the same order that the removal loop keeps.
							System.Data.DataTable dtDaily = new System.Data.DataTable("Yearly");
							CustomerDataSet.Tables.Add(dtDaily);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.Int32");
							cl.ColumnName = "CustomerID";
							dtDaily.Columns.Add(cl);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.String");
							cl.ColumnName = "CustomerName";
							dtDaily.Columns.Add(cl);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.Decimal");
							cl.ColumnName = "TotalUnit";
							dtDaily.Columns.Add(cl);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.Decimal");
							cl.ColumnName = "TotalPrice";
							dtDaily.Columns.Add(cl);
							for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
							{
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Unit";
								dtDaily.Columns.Add(cl);
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Price";
								dtDaily.Columns.Add(cl);
							}
						}
						// Same reshaping for the salesperson Yearly table, which must have the
						// same year columns as the customer table.
						if (OfficerDataSet.Tables["Yearly"] != null)
						{
							OfficerDataSet.Tables["Yearly"].Rows.Clear();
							for (int iIndex = OfficerDataSet.Tables["Yearly"].Columns.Count - 1; iIndex >= 4; iIndex += -1)
							{
								OfficerDataSet.Tables["Yearly"].Columns.Remove(OfficerDataSet.Tables["Yearly"].Columns[iIndex].ColumnName);
							}
							for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
							{
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Unit";
								OfficerDataSet.Tables["Yearly"].Columns.Add(cl);
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Price";
								OfficerDataSet.Tables["Yearly"].Columns.Add(cl);
							}
						}
						else
						{
							// The salesperson Yearly table is created the same way, with OfficerID
							// and OfficerName as the fixed text columns.
							System.Data.DataTable dtDaily2 = new System.Data.DataTable("Yearly");
							OfficerDataSet.Tables.Add(dtDaily2);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.Int32");
							cl.ColumnName = "OfficerID";
							dtDaily2.Columns.Add(cl);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.String");
							cl.ColumnName = "OfficerName";
							dtDaily2.Columns.Add(cl);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.Decimal");
							cl.ColumnName = "TotalUnit";
							dtDaily2.Columns.Add(cl);
							cl = new System.Data.DataColumn();
							cl.DataType = System.Type.GetType("System.Decimal");
							cl.ColumnName = "TotalPrice";
							dtDaily2.Columns.Add(cl);
							for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
							{
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Unit";
								dtDaily2.Columns.Add(cl);
								cl = new System.Data.DataColumn();
								cl.DataType = System.Type.GetType("System.Decimal");
								cl.ColumnName = iIndex + ":Price";
								dtDaily2.Columns.Add(cl);
							}
						}
						// The labels are set before the queries, as in the other report types.
						if (cbPriceType.SelectedIndex == 0)
						{
							lbGridDetailCustomer.Text = "Report Sell Service by Customer by Single Service [ " + strServiceName + " ]  Exclude VAT (EV) Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]";
							lbGridDetailOfficer.Text = "Report Sell Service by Officer by Single Service [ " + strServiceName + " ]  Exclude VAT (EV) Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]";
						}
						else
						{
							lbGridDetailCustomer.Text = "Report Sell Service by Customer by Single Service [ " + strServiceName + " ]  Include VAT (EV) Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]";
							lbGridDetailOfficer.Text = "Report Sell Service by Officer by Single Service [ " + strServiceName + " ]  Include VAT (EV) Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]";
						}
						// Slots are indexed by year minus the start year. For 2020..2022 the slots
						// used are 0..2 of a 4-slot array, and the last slot stays unused.
						decimal[] aryTU3 = new decimal[iEndYear2 - iStartYear2 + 2];
						decimal[] aryTP3 = new decimal[iEndYear2 - iStartYear2 + 2];
						iTotalUnitAll = 0m;
						iTotalPriceAll = 0m;
						// With the range 2020 to 2022 this zeroes slots 0 to 2.
						for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
						{
							aryTU3[iIndex - iStartYear2] = 0m;
							aryTP3[iIndex - iStartYear2] = 0m;
						}
						// The year range includes both ends, matching the columns just built.
						objCommand.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear2 + " AND YEAR(Sell.DateTime) <= " + iEndYear2 + " AND Sell.Status IS NULL  AND SellD.LineText = @ServiceName";
						if (lBranchCode > 0)
						{
							objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
						}
						objCommand.CommandText += " ORDER BY CustomerName ASC ";
						try
						{
							oAdap = new System.Data.SqlClient.SqlDataAdapter();
							oAdap.SelectCommand = objCommand;
							// Empties every customer table, including Yearly, after its columns
							// were reshaped above.
							CustomerDataSet.Clear();
							oAdap.Fill(CustomerDataSet, "Customer");
							oAdap.Dispose();
						}
						catch (System.Exception ex)
						{
							isOK = false;
							strMessage = ex.Message;
						}
						if (isOK)
						{
							// YEAR() gives the year column each line is added to.
							objCommand.CommandText = "SELECT Sell.CustomerNumber,YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear2 + " AND YEAR(Sell.DateTime) <= " + iEndYear2 + " AND Sell.Status IS NULL AND SellD.LineText = @ServiceName";
							if (lBranchCode > 0)
							{
								objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
							}
							objCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";
							try
							{
								oAdap = new System.Data.SqlClient.SqlDataAdapter();
								oAdap.SelectCommand = objCommand;
								TempDataSet.Clear();
								oAdap.Fill(TempDataSet, "Temp");
								oAdap.Dispose();
							}
							catch (System.Exception ex)
							{
								isOK = false;
								strMessage = ex.Message;
							}
						}
						if (isOK)
						{
							// Sorted by CustomerNumber to match the detail rows, as in the daily
							// pass.
							rowCustomer = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
							pbPercent.Maximum = rowCustomer.Length;
							pbPercent.Minimum = 0;
							pbPercent.Value = 0;
							pbPercent.Visible = true;
							i = 0;
							for (int iLoop = 0; iLoop < rowCustomer.Length && i < TempDataSet.Tables["Temp"].Rows.Count; iLoop++)
							{
								pbPercent.Value = iLoop;
								lCustomerNumber = System.Convert.ToInt32(rowCustomer[iLoop]["CustomerNumber"]);
								strCustomerName = System.Convert.ToString(rowCustomer[iLoop]["CustomerName"]).TrimEnd();
								// Rows go to the Yearly table reshaped above for this range.
								rowList = CustomerDataSet.Tables["Yearly"].NewRow();
								rowList["CustomerID"] = lCustomerNumber;
								rowList["CustomerName"] = strCustomerName;
								// Year cells start at 0 for the same reason as the day cells.
								for (int j = iStartYear2; j <= iEndYear2; j++)
								{
									rowList[j + ":Unit"] = 0;
									rowList[j + ":Price"] = 0;
								}
								iTotalUnit = 0m;
								iTotalPrice2 = 0m;
								isCustomerStillHave = true;
								while (i < TempDataSet.Tables["Temp"].Rows.Count && isCustomerStillHave)
								{
									if (lCustomerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["CustomerNumber"]))
									{
										// The query limits YearRead to the chosen range, so
										// YearRead minus iStartYear2 stays inside the arrays and
										// YearRead names an existing column.
										iYearly = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["YearRead"]);
										iNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Number"]);
										iPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Price"]);
										dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PercentVat"]);
										dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Money"]);
										dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PriceBV"]);
										dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["TotalPrice"]);
										dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["VatType"]);
										decimal dVatPrice = 0m;
										dVatPrice = ((!(dVatType == 0m)) ? (dMoney - dTotalPrice) : (dMoney - dPriceBV));
										decimal dPercentDiscount = 0m;
										if (dMoney != 0m)
										{
											dPercentDiscount = 100m * dVatPrice / dMoney;
										}
										else
										{
											dPercentDiscount = 100m;
										}
										decimal dIV = 0m;
										if (dVatType == 0m)
										{
											iPrice *= (100m - dPercentDiscount) / 100m;
											dIV = iPrice * ((100m + dPercentVat) / 100m);
										}
										else
										{
											dIV = iPrice * ((100m - dPercentDiscount) / 100m);
											iPrice /= (100m + dPercentVat) / 100m;
											iPrice *= (100m - dPercentDiscount) / 100m;
										}
										iCalPrice = iNumber * iPrice;
										iCalPrice = System.Convert.ToDecimal(iCalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
										iCalPriceIV = iNumber * dIV;
										iCalPriceIV = System.Convert.ToDecimal(iCalPriceIV.ToString(myClass.GetDecimalPlacesFormatString()));
										rowList[iYearly + ":Unit"] = (iNumber + System.Convert.ToDecimal(rowList[iYearly + ":Unit"]));
										iTotalUnit += iNumber;
										// Example: with start year 2020, a line from 2022 adds
										// into slot 2.
										aryTU3[iYearly - iStartYear2] += iNumber;
										if (cbPriceType.SelectedIndex == 0)
										{
											rowList[iYearly + ":Price"] = (iCalPrice + System.Convert.ToDecimal(rowList[iYearly + ":Price"]));
											iTotalPrice2 += iCalPrice;
											aryTP3[iYearly - iStartYear2] += iCalPrice;
										}
										else
										{
											rowList[iYearly + ":Price"] = (iCalPriceIV + System.Convert.ToDecimal(rowList[iYearly + ":Price"]));
											iTotalPrice2 += iCalPriceIV;
											aryTP3[iYearly - iStartYear2] += iCalPriceIV;
										}
										i++;
									}
									else
									{
										isCustomerStillHave = false;
									}
								}
								rowList["TotalUnit"] = iTotalUnit;
								rowList["TotalPrice"] = iTotalPrice2;
								iTotalUnitAll += iTotalUnit;
								iTotalPriceAll += iTotalPrice2;
								// Appended. The total row goes to index 0 after the loop.
								CustomerDataSet.Tables["Yearly"].Rows.Add(rowList);
							}
						}
						pbPercent.Value = 0;
						pbPercent.Visible = false;
						if (isOK)
						{
							// Total row for the yearly report, marked by ID 0 and a leading space
							// in the name, as in the daily pass.
							rowList = CustomerDataSet.Tables["Yearly"].NewRow();
							rowList["CustomerID"] = 0;
							rowList["CustomerName"] = " Total (รวมทั้งสิ้น)";
							rowList["TotalUnit"] = iTotalUnitAll;
							rowList["TotalPrice"] = iTotalPriceAll;
							ChartUnits.Titles.Clear();
							ChartUnits.Titles.Add("Report Sell Service Units by Product [ " + strServiceName + " ]  Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]");
							ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
							ChartPrice.Titles.Clear();
							if (cbPriceType.SelectedIndex == 0)
							{
								ChartPrice.Titles.Add("Report Sell Service Price by Product [ " + strServiceName + " ]  Exclude VAT Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]");
							}
							else
							{
								ChartPrice.Titles.Add("Report Sell Service Price by Product [ " + strServiceName + " ]  Include VAT Yearly [ " + iStartYear2 + " - " + iEndYear2 + " ]");
							}
							ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
							strSeries01 = "Units (" + iTotalUnitAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
							strSeries02 = "Price (" + iTotalPriceAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
							ChartUnits.Series.Add(strSeries01);
							ChartPrice.Series.Add(strSeries02);
							ChartUnits.Series[strSeries01].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
							ChartPrice.Series[strSeries02].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
							if (cbShowNumber.Checked)
							{
								ChartUnits.Series[strSeries01].ShowLabelAsValue = true;
								ChartUnits.Series[strSeries01].SmartLabels.Enabled = true;
								ChartPrice.Series[strSeries02].ShowLabelAsValue = true;
								ChartPrice.Series[strSeries02].SmartLabels.Enabled = true;
							}
							// One point per year, labelled with the year.
							for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
							{
								rowList[iIndex + ":Unit"] = aryTU3[iIndex - iStartYear2];
								rowList[iIndex + ":Price"] = aryTP3[iIndex - iStartYear2];
								ChartUnits.Series[strSeries01].Points.AddXY(iIndex.ToString(), System.Convert.ToDecimal(aryTU3[iIndex - iStartYear2].ToString(myClass.GetDecimalPlacesFormatString())));
								ChartPrice.Series[strSeries02].Points.AddXY(iIndex.ToString(), System.Convert.ToDecimal(aryTP3[iIndex - iStartYear2].ToString(myClass.GetDecimalPlacesFormatString())));
							}
							// The total row goes first, then the grid is rebuilt with one column
							// per year in the range.
							CustomerDataSet.Tables["Yearly"].Rows.InsertAt(rowList, 0);
							ChartUnits.ChartAreas["Default"].ReCalc();
							ChartPrice.ChartAreas["Default"].ReCalc();
							InitGridCustomer();
							lbNumberItemsCustomer.Text = dtGCustomer.RowCount + " รายการ";
						}
						// The salesperson pass reuses the year arrays and totals, so they are
						// zeroed first.
						iTotalUnitAll = 0m;
						iTotalPriceAll = 0m;
						for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
						{
							aryTU3[iIndex - iStartYear2] = 0m;
							aryTP3[iIndex - iStartYear2] = 0m;
						}
						// Salesperson list for the same year range. It runs even if the customer
						// pass failed.
						objCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear2 + " AND YEAR(Sell.DateTime) <= " + iEndYear2 + " AND Sell.Status IS NULL  AND SellD.LineText = @ServiceName";
						if (lBranchCode > 0)
						{
							objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
						}
						objCommand.CommandText += " ORDER BY OfficerName ASC ";
						try
						{
							oAdap = new System.Data.SqlClient.SqlDataAdapter();
							oAdap.SelectCommand = objCommand;
							OfficerDataSet.Clear();
							oAdap.Fill(OfficerDataSet, "Officer");
							oAdap.Dispose();
						}
						catch (System.Exception ex)
						{
							isOK = false;
							strMessage = ex.Message;
						}
						if (isOK)
						{
							// YEAR() gives the year column for each salesperson line.
							objCommand.CommandText = "SELECT Sell.OfficerNumber,YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType FROM Sell LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear2 + " AND YEAR(Sell.DateTime) <= " + iEndYear2 + " AND Sell.Status IS NULL AND SellD.LineText = @ServiceName";
							if (lBranchCode > 0)
							{
								objCommand.CommandText = objCommand.CommandText + " AND Sell.BranchNumber = " + lBranchCode;
							}
							objCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";
							try
							{
								oAdap = new System.Data.SqlClient.SqlDataAdapter();
								oAdap.SelectCommand = objCommand;
								TempDataSet.Clear();
								oAdap.Fill(TempDataSet, "Temp");
								oAdap.Dispose();
							}
							catch (System.Exception ex)
							{
								isOK = false;
								strMessage = ex.Message;
							}
						}
						if (isOK)
						{
							// Sorted by OfficerNumber to match the detail rows.
							rowCustomer = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");
							pbPercent.Maximum = rowCustomer.Length;
							pbPercent.Minimum = 0;
							pbPercent.Value = 0;
							pbPercent.Visible = true;
							i = 0;
							for (int iLoop = 0; iLoop < rowCustomer.Length && i < TempDataSet.Tables["Temp"].Rows.Count; iLoop++)
							{
								pbPercent.Value = iLoop;
								lOfficerNumber = System.Convert.ToInt32(rowCustomer[iLoop]["OfficerNumber"]);
								strOfficerName = System.Convert.ToString(rowCustomer[iLoop]["OfficerName"]).TrimEnd();
								// Rows go to OfficerDataSet's Yearly table, which has the same
								// year columns as the customer table.
								rowList = OfficerDataSet.Tables["Yearly"].NewRow();
								rowList["OfficerID"] = lOfficerNumber;
								rowList["OfficerName"] = strOfficerName;
								for (int j = iStartYear2; j <= iEndYear2; j++)
								{
									rowList[j + ":Unit"] = 0;
									rowList[j + ":Price"] = 0;
								}
								iTotalUnit = 0m;
								iTotalPrice2 = 0m;
								isCustomerStillHave = true;
								while (i < TempDataSet.Tables["Temp"].Rows.Count && isCustomerStillHave)
								{
									if (lOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["OfficerNumber"]))
									{
										iYearly = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[i]["YearRead"]);
										iNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Number"]);
										iPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Price"]);
										dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PercentVat"]);
										dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["Money"]);
										dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["PriceBV"]);
										dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["TotalPrice"]);
										dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[i]["VatType"]);
										decimal dVatPrice = 0m;
										dVatPrice = ((!(dVatType == 0m)) ? (dMoney - dTotalPrice) : (dMoney - dPriceBV));
										decimal dPercentDiscount = 0m;
										if (dMoney != 0m)
										{
											dPercentDiscount = 100m * dVatPrice / dMoney;
										}
										else
										{
											dPercentDiscount = 100m;
										}
										decimal dIV = 0m;
										if (dVatType == 0m)
										{
											iPrice *= (100m - dPercentDiscount) / 100m;
											dIV = iPrice * ((100m + dPercentVat) / 100m);
										}
										else
										{
											dIV = iPrice * ((100m - dPercentDiscount) / 100m);
											iPrice /= (100m + dPercentVat) / 100m;
											iPrice *= (100m - dPercentDiscount) / 100m;
										}
										iCalPrice = iNumber * iPrice;
										iCalPrice = System.Convert.ToDecimal(iCalPrice.ToString(myClass.GetDecimalPlacesFormatString()));
										iCalPriceIV = iNumber * dIV;
										iCalPriceIV = System.Convert.ToDecimal(iCalPriceIV.ToString(myClass.GetDecimalPlacesFormatString()));
										rowList[iYearly + ":Unit"] = (iNumber + System.Convert.ToDecimal(rowList[iYearly + ":Unit"]));
										iTotalUnit += iNumber;
										aryTU3[iYearly - iStartYear2] += iNumber;
										if (cbPriceType.SelectedIndex == 0)
										{
											rowList[iYearly + ":Price"] = (iCalPrice + System.Convert.ToDecimal(rowList[iYearly + ":Price"]));
											iTotalPrice2 += iCalPrice;
											aryTP3[iYearly - iStartYear2] += iCalPrice;
										}
										else
										{
											rowList[iYearly + ":Price"] = (iCalPriceIV + System.Convert.ToDecimal(rowList[iYearly + ":Price"]));
											iTotalPrice2 += iCalPriceIV;
											aryTP3[iYearly - iStartYear2] += iCalPriceIV;
										}
										i++;
									}
									else
									{
										isCustomerStillHave = false;
									}
								}
								rowList["TotalUnit"] = iTotalUnit;
								rowList["TotalPrice"] = iTotalPrice2;
								iTotalUnitAll += iTotalUnit;
								iTotalPriceAll += iTotalPrice2;
								OfficerDataSet.Tables["Yearly"].Rows.Add(rowList);
							}
						}
						pbPercent.Value = 0;
						pbPercent.Visible = false;
						if (isOK)
						{
							// Salesperson total row for the yearly report, built from the refilled
							// year arrays.
							rowList = OfficerDataSet.Tables["Yearly"].NewRow();
							rowList["OfficerID"] = 0;
							rowList["OfficerName"] = " Total (รวมทั้งสิ้น)";
							rowList["TotalUnit"] = iTotalUnitAll;
							rowList["TotalPrice"] = iTotalPriceAll;
							for (int iIndex = iStartYear2; iIndex <= iEndYear2; iIndex++)
							{
								rowList[iIndex + ":Unit"] = aryTU3[iIndex - iStartYear2];
								rowList[iIndex + ":Price"] = aryTP3[iIndex - iStartYear2];
							}
							OfficerDataSet.Tables["Yearly"].Rows.InsertAt(rowList, 0);
							InitGridOfficer();
							lbNumberItemsOfficer.Text = dtGOfficer.RowCount + " รายการ";
						}
					}
					else
					{
						// An equal or earlier end year leaves iReportType, the year fields and the
						// grids from the last search unchanged.
						isOK = false;
						strMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
					}
				}
			}
			// Reached by every path that gets this far, including a failed query and the
			// missing-service check.
			objConn.Close();
			Cursor = System.Windows.Forms.Cursors.Default;
			if (!isOK)
			{
				// Only one message is shown per search: the last failure recorded in strMessage.
				System.Windows.Forms.MessageBox.Show(strMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Rebuilds the customer grid's columns for the current iReportType. There are four fixed
		/// columns, then one column per period showing units when iCustomerViewType is 1 or prices
		/// when it is 2. Column keys and DataMember must equal the DataTable column names, because
		/// the format pass and the row formatter look them up by those names.
		/// </summary>
		private void InitGridCustomer()
		{
			string strHeader = "";
			// Coloured backgrounds set the two total columns apart from the period columns.
			Janus.Windows.GridEX.GridEXFormatStyle fsTU = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle fsTP = new Janus.Windows.GridEX.GridEXFormatStyle();
			fsTU.BackColor = System.Drawing.Color.PaleTurquoise;
			fsTP.BackColor = System.Drawing.Color.Pink;
			dtGCustomer.DataSource = null;
			// The data source and structure are cleared first so that columns from the previous
			// period type are gone before the new ones are added.
			dtGCustomer.ClearStructure();
			// A new root table replaces the one ClearStructure removed, and every column is added
			// to it below.
			Janus.Windows.GridEX.GridEXTable tbStudent = new Janus.Windows.GridEX.GridEXTable();
			dtGCustomer.RootTable = tbStudent;
			Janus.Windows.GridEX.GridEXColumn dgc = null;
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "CustomerID";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			// NoEdit on each column keeps the report read-only, even though the grid itself allows
			// editing.
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtGCustomer.RootTable.Columns.Add(dgc);
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "CustomerName";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtGCustomer.RootTable.Columns.Add(dgc);
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "TotalUnit";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.CellStyle = fsTU;
			dtGCustomer.RootTable.Columns.Add(dgc);
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "TotalPrice";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.CellStyle = fsTP;
			dtGCustomer.RootTable.Columns.Add(dgc);
			Janus.Windows.GridEX.GridEXSortKey skProduct;
			// With iReportType 0 none of these branches runs, so only the four fixed columns are
			// built and nothing is bound.
			if (iReportType == 1)
			{
				for (int i = 1; i <= 31; i++)
				{
					// A view type other than 1 or 2 adds no period column.
					if (iCustomerViewType == 1)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						// DataMember and Key use the table column name, for example "12:Unit",
						// while the caption shows only "12".
						dgc.DataMember = i + ":Unit";
						dgc.Key = i + ":Unit";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGCustomer.RootTable.Columns.Add(dgc);
					}
					else if (iCustomerViewType == 2)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Price";
						dgc.Key = i + ":Price";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGCustomer.RootTable.Columns.Add(dgc);
					}
				}
				// Binding happens after the columns exist, so the grid shows only the columns
				// defined above.
				if (CustomerDataSet.Tables["Daily"] != null)
				{
					dtGCustomer.SetDataBinding(CustomerDataSet, "Daily");
				}
			}
			else if (iReportType == 2)
			{
				for (int i = 1; i <= 12; i++)
				{
					if (iCustomerViewType == 1)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Unit";
						dgc.Key = i + ":Unit";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGCustomer.RootTable.Columns.Add(dgc);
					}
					else if (iCustomerViewType == 2)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Price";
						dgc.Key = i + ":Price";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGCustomer.RootTable.Columns.Add(dgc);
					}
				}
				if (CustomerDataSet.Tables["Monthly"] != null)
				{
					dtGCustomer.SetDataBinding(CustomerDataSet, "Monthly");
				}
			}
			else if (iReportType == 3)
			{
				// Uses the fields from the last accepted yearly search, which match the Yearly
				// table's current columns.
				for (int i = iStartYear; i <= iEndYear; i++)
				{
					if (iCustomerViewType == 1)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Unit";
						dgc.Key = i + ":Unit";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGCustomer.RootTable.Columns.Add(dgc);
					}
					else if (iCustomerViewType == 2)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Price";
						dgc.Key = i + ":Price";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGCustomer.RootTable.Columns.Add(dgc);
					}
				}
				if (CustomerDataSet.Tables["Yearly"] != null)
				{
					dtGCustomer.SetDataBinding(CustomerDataSet, "Yearly");
				}
			}
			// Formats and captions are applied after every column exists, because both walk or
			// look up the grid's columns.
			ChangeGridFormatCustomer();
			ChangeColumnCaptionCustomer();
			// Sorting by name keeps the total row first, because its name begins with a space.
			skProduct = new Janus.Windows.GridEX.GridEXSortKey(dtGCustomer.Tables[0].Columns["CustomerName"], Janus.Windows.GridEX.SortOrder.Ascending);
			dtGCustomer.RootTable.SortKeys.Add(skProduct);
			// Columns are sized to the shown cells after formatting and sorting.
			dtGCustomer.AutoSizeColumns();
		}

		/// <summary>
		/// Sets each column's display format from the type of its bound column. Whole numbers show
		/// with grouping and no decimals; decimals use the configured decimal places. Every grid
		/// column's DataMember must exist in the table for the current report type.
		/// </summary>
		private void ChangeGridFormatCustomer()
		{
			System.Type dType = null;
			foreach (Janus.Windows.GridEX.GridEXColumn column in dtGCustomer.RootTable.Columns)
			{
				if (iReportType == 1)
				{
					dType = CustomerDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
				}
				else if (iReportType == 2)
				{
					dType = CustomerDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
				}
				else if (iReportType == 3)
				{
					dType = CustomerDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
				}
				// ID columns are Int32 and get "N0". CompareTarget Value makes them sort as
				// numbers, not as text.
				if (dType == System.Type.GetType("System.Int16") || dType == System.Type.GetType("System.Int32") || dType == System.Type.GetType("System.Int64"))
				{
					column.FormatString = "N0";
					column.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
					column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dType == System.Type.GetType("System.Decimal"))
				{
					// Amount columns are Decimal and use the configured decimal places with
					// grouping.
					column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dType == System.Type.GetType("System.DateTime"))
				{
					column.FormatString = "dd MMMM yyyy";
					column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		/// <summary>
		/// The price caption follows cbPriceType at the time the grid is built, which matches the
		/// amounts stored by the last search.
		/// </summary>
		private void ChangeColumnCaptionCustomer()
		{
			// These captions replace the raw names set in InitGridCustomer. The keys stay equal to
			// the table names.
			dtGCustomer.RootTable.Columns["CustomerID"].Caption = "ID";
			dtGCustomer.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
			dtGCustomer.RootTable.Columns["TotalUnit"].Caption = "Total Units";
			if (cbPriceType.SelectedIndex == 0)
			{
				dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
			}
			else
			{
				dtGCustomer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
			}
		}

		/// <summary>
		/// Index 0 maps to 1 (units) and index 1 to 2 (prices). Before the first search iReportType
		/// is 0, so no grid is built.
		/// </summary>
		private void cbCustomerViewType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			iCustomerViewType = cbCustomerViewType.SelectedIndex + 1;
			if (iReportType != 0)
			{
				// Rebuilds the grid from the stored tables without querying again, so only the
				// shown columns change.
				InitGridCustomer();
			}
		}

		/// <summary>
		/// Colours one customer row. The total row (ID 0) is red, with its ID cell faded. Zero
		/// amounts use ColorZeroFore so they recede, and other values are black. Only the
		/// per-period columns for the current view type are touched, because only those are in the
		/// grid.
		/// </summary>
		private void dtGCustomer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			long lCustomerNumber = 0L;
			decimal dAmount2 = 0m;
			decimal dTotalPrice = 0m;
			decimal dAmount3 = 0m;
			decimal dPrice = 0m;
			// ID 0 belongs only to the total row built in btSearch_Click.
			lCustomerNumber = System.Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
			if (lCustomerNumber == 0)
			{
				// The row style uses Color.Red itself. The name cell has no style of its own, so
				// it shows this red, while the ID cell is faded below.
				Janus.Windows.GridEX.GridEXFormatStyle fs0 = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs0.ForeColor = System.Drawing.Color.Red;
				e.Row.RowStyle = fs0;
				Janus.Windows.GridEX.GridEXFormatStyle fs = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs.ForeColor = ColorZeroFore;
				e.Row.Cells["CustomerID"].FormatStyle = fs;
			}
			// TotalUnit holds a value in every row, because the search writes it on each person
			// row and on the total row.
			dAmount2 = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
			// Zero gets ColorZeroFore in every row, including the total row.
			if (dAmount2 == 0m)
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs2 = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs2.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalUnit"].FormatStyle = fs2;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs3 = new Janus.Windows.GridEX.GridEXFormatStyle();
				if (lCustomerNumber == 0)
				{
					fs3.ForeColor = ColorTotalRowFore;
				}
				else
				{
					fs3.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalUnit"].FormatStyle = fs3;
			}
			dTotalPrice = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
			if (dTotalPrice == 0m)
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs4.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalPrice"].FormatStyle = fs4;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs5 = new Janus.Windows.GridEX.GridEXFormatStyle();
				if (lCustomerNumber == 0)
				{
					fs5.ForeColor = ColorTotalRowFore;
				}
				else
				{
					fs5.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalPrice"].FormatStyle = fs5;
			}
			if (iReportType == 1)
			{
				for (int i = 1; i <= 31; i++)
				{
					if (iCustomerViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs6 = new Janus.Windows.GridEX.GridEXFormatStyle();
						// Each period cell holds a number, because the search sets every cell to 0
						// before adding lines, and the total row takes its cells from the sum
						// arrays.
						dAmount3 = System.Convert.ToDecimal(e.Row.Cells[i + ":Unit"].Value);
						if (dAmount3 == 0m)
						{
							fs6.ForeColor = ColorZeroFore;
						}
						else if (lCustomerNumber == 0)
						{
							fs6.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs6.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Unit"].FormatStyle = fs6;
					}
					else if (iCustomerViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dPrice = System.Convert.ToDecimal(e.Row.Cells[i + ":Price"].Value);
						if (dPrice == 0m)
						{
							fs4.ForeColor = ColorZeroFore;
						}
						else if (lCustomerNumber == 0)
						{
							fs4.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs4.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Price"].FormatStyle = fs4;
					}
				}
			}
			else if (iReportType == 2)
			{
				for (int i = 1; i <= 12; i++)
				{
					if (iCustomerViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs6 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dAmount3 = System.Convert.ToDecimal(e.Row.Cells[i + ":Unit"].Value);
						if (dAmount3 == 0m)
						{
							fs6.ForeColor = ColorZeroFore;
						}
						else if (lCustomerNumber == 0)
						{
							fs6.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs6.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Unit"].FormatStyle = fs6;
					}
					else if (iCustomerViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dPrice = System.Convert.ToDecimal(e.Row.Cells[i + ":Price"].Value);
						if (dPrice == 0m)
						{
							fs4.ForeColor = ColorZeroFore;
						}
						else if (lCustomerNumber == 0)
						{
							fs4.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs4.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Price"].FormatStyle = fs4;
					}
				}
			}
			else
			{
				// Before a search iReportType is 0 and there are no period columns, so only the
				// fixed columns are coloured.
				if (iReportType != 3)
				{
					return;
				}
				// Same colouring for each year column of the last accepted range.
				for (int i = iStartYear; i <= iEndYear; i++)
				{
					if (iCustomerViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs6 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dAmount3 = System.Convert.ToDecimal(e.Row.Cells[i + ":Unit"].Value);
						if (dAmount3 == 0m)
						{
							fs6.ForeColor = ColorZeroFore;
						}
						else if (lCustomerNumber == 0)
						{
							fs6.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs6.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Unit"].FormatStyle = fs6;
					}
					else if (iCustomerViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dPrice = System.Convert.ToDecimal(e.Row.Cells[i + ":Price"].Value);
						if (dPrice == 0m)
						{
							fs4.ForeColor = ColorZeroFore;
						}
						else if (lCustomerNumber == 0)
						{
							fs4.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs4.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Price"].FormatStyle = fs4;
					}
				}
			}
		}

		/// <summary>
		/// Same as InitGridCustomer, for the salesperson grid. It is keyed by OfficerID and
		/// OfficerName and driven by iOfficerViewType.
		/// </summary>
		private void InitGridOfficer()
		{
			string strHeader = "";
			Janus.Windows.GridEX.GridEXFormatStyle fsTU = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle fsTP = new Janus.Windows.GridEX.GridEXFormatStyle();
			fsTU.BackColor = System.Drawing.Color.PaleTurquoise;
			fsTP.BackColor = System.Drawing.Color.Pink;
			dtGOfficer.DataSource = null;
			dtGOfficer.ClearStructure();
			Janus.Windows.GridEX.GridEXTable tbStudent = new Janus.Windows.GridEX.GridEXTable();
			dtGOfficer.RootTable = tbStudent;
			Janus.Windows.GridEX.GridEXColumn dgc = null;
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "OfficerID";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtGOfficer.RootTable.Columns.Add(dgc);
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "OfficerName";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtGOfficer.RootTable.Columns.Add(dgc);
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "TotalUnit";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.CellStyle = fsTU;
			dtGOfficer.RootTable.Columns.Add(dgc);
			dgc = new Janus.Windows.GridEX.GridEXColumn();
			strHeader = "TotalPrice";
			dgc.Caption = strHeader;
			dgc.DataMember = strHeader;
			dgc.Key = strHeader;
			dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
			dgc.CellStyle = fsTP;
			dtGOfficer.RootTable.Columns.Add(dgc);
			Janus.Windows.GridEX.GridEXSortKey skProduct;
			if (iReportType == 1)
			{
				for (int i = 1; i <= 31; i++)
				{
					if (iOfficerViewType == 1)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Unit";
						dgc.Key = i + ":Unit";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGOfficer.RootTable.Columns.Add(dgc);
					}
					else if (iOfficerViewType == 2)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Price";
						dgc.Key = i + ":Price";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGOfficer.RootTable.Columns.Add(dgc);
					}
				}
				// The Daily table always exists after InitReportDataSet, so this check only guards
				// the binding call.
				if (OfficerDataSet.Tables["Daily"] != null)
				{
					dtGOfficer.SetDataBinding(OfficerDataSet, "Daily");
				}
			}
			else if (iReportType == 2)
			{
				for (int i = 1; i <= 12; i++)
				{
					if (iOfficerViewType == 1)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Unit";
						dgc.Key = i + ":Unit";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGOfficer.RootTable.Columns.Add(dgc);
					}
					else if (iOfficerViewType == 2)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Price";
						dgc.Key = i + ":Price";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGOfficer.RootTable.Columns.Add(dgc);
					}
				}
				if (OfficerDataSet.Tables["Monthly"] != null)
				{
					dtGOfficer.SetDataBinding(OfficerDataSet, "Monthly");
				}
			}
			else if (iReportType == 3)
			{
				// Uses the year fields from the last accepted yearly search.
				for (int i = iStartYear; i <= iEndYear; i++)
				{
					if (iOfficerViewType == 1)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Unit";
						dgc.Key = i + ":Unit";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGOfficer.RootTable.Columns.Add(dgc);
					}
					else if (iOfficerViewType == 2)
					{
						dgc = new Janus.Windows.GridEX.GridEXColumn();
						strHeader = i.ToString();
						dgc.Caption = strHeader;
						dgc.DataMember = i + ":Price";
						dgc.Key = i + ":Price";
						dgc.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						dgc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dgc.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
						dtGOfficer.RootTable.Columns.Add(dgc);
					}
				}
				if (OfficerDataSet.Tables["Yearly"] != null)
				{
					dtGOfficer.SetDataBinding(OfficerDataSet, "Yearly");
				}
			}
			ChangeGridFormatOfficer();
			ChangeColumnCaptionOfficer();
			// Sorting by name keeps the total row first, because its name begins with a space.
			skProduct = new Janus.Windows.GridEX.GridEXSortKey(dtGOfficer.Tables[0].Columns["OfficerName"], Janus.Windows.GridEX.SortOrder.Ascending);
			dtGOfficer.RootTable.SortKeys.Add(skProduct);
			dtGOfficer.AutoSizeColumns();
		}

		/// <summary>
		/// Same format pass as ChangeGridFormatCustomer, looked up in OfficerDataSet.
		/// </summary>
		private void ChangeGridFormatOfficer()
		{
			System.Type dType = null;
			foreach (Janus.Windows.GridEX.GridEXColumn column in dtGOfficer.RootTable.Columns)
			{
				if (iReportType == 1)
				{
					dType = OfficerDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
				}
				else if (iReportType == 2)
				{
					dType = OfficerDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
				}
				else if (iReportType == 3)
				{
					dType = OfficerDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
				}
				if (dType == System.Type.GetType("System.Int16") || dType == System.Type.GetType("System.Int32") || dType == System.Type.GetType("System.Int64"))
				{
					// Same Int32 rule as for customers, applied to OfficerID.
					column.FormatString = "N0";
					column.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
					column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dType == System.Type.GetType("System.Decimal"))
				{
					column.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
				else if (dType == System.Type.GetType("System.DateTime"))
				{
					column.FormatString = "dd MMMM yyyy";
					column.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
			}
		}

		private void ChangeColumnCaptionOfficer()
		{
			// Mirrors ChangeColumnCaptionCustomer. The price caption follows cbPriceType at the
			// time the grid is built.
			dtGOfficer.RootTable.Columns["OfficerID"].Caption = "ID";
			dtGOfficer.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงานขาย (Sale Name)";
			dtGOfficer.RootTable.Columns["TotalUnit"].Caption = "Total Units";
			if (cbPriceType.SelectedIndex == 0)
			{
				dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
			}
			else
			{
				dtGOfficer.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
			}
		}

		/// <summary>
		/// Index 0 maps to 1 (units) and index 1 to 2 (prices). No grid is built before the first
		/// search.
		/// </summary>
		private void cbOfficerViewType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			iOfficerViewType = cbOfficerViewType.SelectedIndex + 1;
			if (iReportType != 0)
			{
				// Rebuilds the salesperson grid from stored data without a new query.
				InitGridOfficer();
			}
		}

		/// <summary>
		/// Same colouring rules as dtGCustomer_FormattingRow, with OfficerID 0 marking the total
		/// row.
		/// </summary>
		private void dtGOfficer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			long lOfficerNumber = 0L;
			decimal dAmount2 = 0m;
			decimal dTotalPrice = 0m;
			decimal dAmount3 = 0m;
			decimal dPrice = 0m;
			// OfficerID 0 marks only the total row built in btSearch_Click.
			lOfficerNumber = System.Convert.ToInt32(e.Row.Cells["OfficerID"].Value);
			if (lOfficerNumber == 0)
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs0 = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs0.ForeColor = System.Drawing.Color.Red;
				e.Row.RowStyle = fs0;
				Janus.Windows.GridEX.GridEXFormatStyle fs = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs.ForeColor = ColorZeroFore;
				e.Row.Cells["OfficerID"].FormatStyle = fs;
			}
			// Zero totals fade in every row, and non-zero ones use ColorTotalRowFore on the total
			// row and black elsewhere.
			dAmount2 = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
			if (dAmount2 == 0m)
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs2 = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs2.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalUnit"].FormatStyle = fs2;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs3 = new Janus.Windows.GridEX.GridEXFormatStyle();
				if (lOfficerNumber == 0)
				{
					fs3.ForeColor = ColorTotalRowFore;
				}
				else
				{
					fs3.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalUnit"].FormatStyle = fs3;
			}
			dTotalPrice = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
			if (dTotalPrice == 0m)
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
				fs4.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalPrice"].FormatStyle = fs4;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle fs5 = new Janus.Windows.GridEX.GridEXFormatStyle();
				if (lOfficerNumber == 0)
				{
					fs5.ForeColor = ColorTotalRowFore;
				}
				else
				{
					fs5.ForeColor = System.Drawing.Color.Black;
				}
				e.Row.Cells["TotalPrice"].FormatStyle = fs5;
			}
			if (iReportType == 1)
			{
				for (int i = 1; i <= 31; i++)
				{
					if (iOfficerViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs6 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dAmount3 = System.Convert.ToDecimal(e.Row.Cells[i + ":Unit"].Value);
						if (dAmount3 == 0m)
						{
							fs6.ForeColor = ColorZeroFore;
						}
						else if (lOfficerNumber == 0)
						{
							fs6.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs6.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Unit"].FormatStyle = fs6;
					}
					else if (iOfficerViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dPrice = System.Convert.ToDecimal(e.Row.Cells[i + ":Price"].Value);
						if (dPrice == 0m)
						{
							fs4.ForeColor = ColorZeroFore;
						}
						else if (lOfficerNumber == 0)
						{
							fs4.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs4.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Price"].FormatStyle = fs4;
					}
				}
			}
			else if (iReportType == 2)
			{
				for (int i = 1; i <= 12; i++)
				{
					if (iOfficerViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs6 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dAmount3 = System.Convert.ToDecimal(e.Row.Cells[i + ":Unit"].Value);
						if (dAmount3 == 0m)
						{
							fs6.ForeColor = ColorZeroFore;
						}
						else if (lOfficerNumber == 0)
						{
							fs6.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs6.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Unit"].FormatStyle = fs6;
					}
					else if (iOfficerViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dPrice = System.Convert.ToDecimal(e.Row.Cells[i + ":Price"].Value);
						if (dPrice == 0m)
						{
							fs4.ForeColor = ColorZeroFore;
						}
						else if (lOfficerNumber == 0)
						{
							fs4.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs4.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Price"].FormatStyle = fs4;
					}
				}
			}
			else
			{
				// iReportType 0 leaves only the fixed columns, so nothing more is coloured.
				if (iReportType != 3)
				{
					return;
				}
				for (int i = iStartYear; i <= iEndYear; i++)
				{
					if (iOfficerViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs6 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dAmount3 = System.Convert.ToDecimal(e.Row.Cells[i + ":Unit"].Value);
						if (dAmount3 == 0m)
						{
							fs6.ForeColor = ColorZeroFore;
						}
						else if (lOfficerNumber == 0)
						{
							fs6.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs6.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Unit"].FormatStyle = fs6;
					}
					else if (iOfficerViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle fs4 = new Janus.Windows.GridEX.GridEXFormatStyle();
						dPrice = System.Convert.ToDecimal(e.Row.Cells[i + ":Price"].Value);
						if (dPrice == 0m)
						{
							fs4.ForeColor = ColorZeroFore;
						}
						else if (lOfficerNumber == 0)
						{
							fs4.ForeColor = ColorTotalRowFore;
						}
						else
						{
							fs4.ForeColor = System.Drawing.Color.Black;
						}
						e.Row.Cells[i + ":Price"].FormatStyle = fs4;
					}
				}
			}
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// Close ends the form whether it was shown as a dialog or not.
			Close();
		}

		/// <summary>
		/// Copies the focused grid's text to the clipboard through the hidden tbCopy. If neither
		/// grid has focus, nothing is copied.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			// Only a grid with focus is copied. When neither has focus, the clipboard stays as it
			// was.
			if (dtGOfficer.Focused)
			{
				// The grid text goes through the text box because TextBox.Copy puts its selected
				// text on the clipboard.
				tbCopy.Text = dtGOfficer.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
			else if (dtGCustomer.Focused)
			{
				tbCopy.Text = dtGCustomer.GetClipString();
				tbCopy.SelectAll();
				tbCopy.Copy();
			}
		}

		/// <summary>
		/// Selects every row of the focused grid, including the total row.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			if (dtGOfficer.Focused)
			{
				// Clearing first leaves exactly all rows selected, with no leftovers from an
				// earlier selection.
				dtGOfficer.SelectedItems.Clear();
				int i = 0;
				while (i < dtGOfficer.RowCount)
				{
					// Rows are added by position, from 0 up to RowCount minus 1, so the total row
					// at the top is included.
					dtGOfficer.SelectedItems.Add(i);
					i++;
				}
			}
			else if (dtGCustomer.Focused)
			{
				dtGCustomer.SelectedItems.Clear();
				int i = 0;
				while (i < dtGCustomer.RowCount)
				{
					dtGCustomer.SelectedItems.Add(i);
					i++;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the context menu. The form's controls are released by base.Dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout built by the designer. The chart areas are named "Default", and btSearch_Click
		/// looks them up by that name. The series added here are removed by Series.Clear on the
		/// first search. The Load handler is wired at the end, so the presets in
		/// fReportSellServiceBySingleService_Load run after every control exists.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
			Dundas.Charting.WinControl.Series series1 = new Dundas.Charting.WinControl.Series();
			Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
			Dundas.Charting.WinControl.ChartArea chartArea2 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend legend2 = new Dundas.Charting.WinControl.Legend();
			Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
			Dundas.Charting.WinControl.Title title2 = new Dundas.Charting.WinControl.Title();
			this.pbPercent = new System.Windows.Forms.ProgressBar();
			this.cbShowNumber = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.dpEndYear = new System.Windows.Forms.DateTimePicker();
			this.dpStartYear = new System.Windows.Forms.DateTimePicker();
			this.cbEnableChartToolbarPrice = new System.Windows.Forms.CheckBox();
			this.lbEndYear = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lbStartYear = new System.Windows.Forms.Label();
			this.cbEnableChartToolbar = new System.Windows.Forms.CheckBox();
			this.lbMonth = new System.Windows.Forms.Label();
			this.cbBranchName = new System.Windows.Forms.ComboBox();
			this.tbCopy = new System.Windows.Forms.TextBox();
			this.cbMonth = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbReportType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.GridPageProduct = new System.Windows.Forms.TabPage();
			this.cbCustomerViewType = new System.Windows.Forms.ComboBox();
			this.lbGridDetailCustomer = new System.Windows.Forms.Label();
			this.lbNumberItemsCustomer = new System.Windows.Forms.Label();
			this.dtGCustomer = new Janus.Windows.GridEX.GridEX();
			this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
			this.label4 = new System.Windows.Forms.Label();
			this.cbPriceType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ChartPrice = new Dundas.Charting.WinControl.Chart();
			this.ChartUnits = new Dundas.Charting.WinControl.Chart();
			this.GraphPricePage = new System.Windows.Forms.TabPage();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.GridPageOfficer = new System.Windows.Forms.TabPage();
			this.cbOfficerViewType = new System.Windows.Forms.ComboBox();
			this.lbGridDetailOfficer = new System.Windows.Forms.Label();
			this.lbNumberItemsOfficer = new System.Windows.Forms.Label();
			this.dtGOfficer = new Janus.Windows.GridEX.GridEX();
			this.GraphUnitsPage = new System.Windows.Forms.TabPage();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSearch = new System.Windows.Forms.Button();
			this.cbServiceName = new System.Windows.Forms.ComboBox();
			this.GridPageProduct.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtGCustomer)).BeginInit();
			this.ctMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).BeginInit();
			this.GraphPricePage.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.GridPageOfficer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtGOfficer)).BeginInit();
			this.GraphUnitsPage.SuspendLayout();
			base.SuspendLayout();
			this.pbPercent.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pbPercent.Location = new System.Drawing.Point(122, 531);
			this.pbPercent.Name = "pbPercent";
			this.pbPercent.Size = new System.Drawing.Size(505, 23);
			this.pbPercent.TabIndex = 16;
			this.pbPercent.Visible = false;
			this.cbShowNumber.Checked = true;
			this.cbShowNumber.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbShowNumber.Location = new System.Drawing.Point(12, 104);
			this.cbShowNumber.Name = "cbShowNumber";
			this.cbShowNumber.Size = new System.Drawing.Size(265, 20);
			this.cbShowNumber.TabIndex = 14;
			this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
			this.cbShowNumber.UseVisualStyleBackColor = true;
			this.cbShowNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowNumber_KeyPress);
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(12, 54);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(229, 16);
			this.label5.TabIndex = 6;
			this.label5.Text = "&Price Type (เลือกแบบยอดขาย)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
			this.dpEndYear.CustomFormat = "yyyy";
			this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpEndYear.Location = new System.Drawing.Point(494, 71);
			this.dpEndYear.Name = "dpEndYear";
			this.dpEndYear.Size = new System.Drawing.Size(118, 22);
			this.dpEndYear.TabIndex = 13;
			this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			this.dpEndYear.Visible = false;
			this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
			this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
			this.dpStartYear.CustomFormat = "yyyy";
			this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpStartYear.Location = new System.Drawing.Point(357, 71);
			this.dpStartYear.Name = "dpStartYear";
			this.dpStartYear.Size = new System.Drawing.Size(131, 22);
			this.dpStartYear.TabIndex = 11;
			this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
			this.cbEnableChartToolbarPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cbEnableChartToolbarPrice.Location = new System.Drawing.Point(496, 6);
			this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
			this.cbEnableChartToolbarPrice.Size = new System.Drawing.Size(258, 20);
			this.cbEnableChartToolbarPrice.TabIndex = 1;
			this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
			this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
			this.cbEnableChartToolbarPrice.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
			this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
			this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbEndYear.Location = new System.Drawing.Point(494, 48);
			this.lbEndYear.Name = "lbEndYear";
			this.lbEndYear.Size = new System.Drawing.Size(118, 20);
			this.lbEndYear.TabIndex = 12;
			this.lbEndYear.Text = "&End Year (ถึงปี)";
			this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbEndYear.Visible = false;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.label7.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label7.Location = new System.Drawing.Point(15, 2);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(339, 19);
			this.label7.TabIndex = 0;
			this.label7.Text = "Ser&vice (บริการ)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
			this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbStartYear.Location = new System.Drawing.Point(357, 48);
			this.lbStartYear.Name = "lbStartYear";
			this.lbStartYear.Size = new System.Drawing.Size(131, 20);
			this.lbStartYear.TabIndex = 10;
			this.lbStartYear.Text = "&Year (ปี)";
			this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbEnableChartToolbar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.cbEnableChartToolbar.Location = new System.Drawing.Point(496, 6);
			this.cbEnableChartToolbar.Name = "cbEnableChartToolbar";
			this.cbEnableChartToolbar.Size = new System.Drawing.Size(258, 20);
			this.cbEnableChartToolbar.TabIndex = 0;
			this.cbEnableChartToolbar.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
			this.cbEnableChartToolbar.UseVisualStyleBackColor = true;
			this.cbEnableChartToolbar.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbar_CheckedChanged);
			this.lbMonth.BackColor = System.Drawing.Color.Transparent;
			this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbMonth.Location = new System.Drawing.Point(253, 48);
			this.lbMonth.Name = "lbMonth";
			this.lbMonth.Size = new System.Drawing.Size(89, 20);
			this.lbMonth.TabIndex = 8;
			this.lbMonth.Text = "&Month (เดือน)";
			this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
			this.cbBranchName.Location = new System.Drawing.Point(545, 21);
			this.cbBranchName.Name = "cbBranchName";
			this.cbBranchName.Size = new System.Drawing.Size(235, 24);
			this.cbBranchName.TabIndex = 5;
			this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
			this.tbCopy.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.tbCopy.Enabled = false;
			this.tbCopy.Location = new System.Drawing.Point(742, 5);
			this.tbCopy.Name = "tbCopy";
			this.tbCopy.Size = new System.Drawing.Size(38, 20);
			this.tbCopy.TabIndex = 19;
			this.tbCopy.Visible = false;
			this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbMonth.ForeColor = System.Drawing.Color.Brown;
			this.cbMonth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
			this.cbMonth.Location = new System.Drawing.Point(253, 71);
			this.cbMonth.Name = "cbMonth";
			this.cbMonth.Size = new System.Drawing.Size(98, 24);
			this.cbMonth.TabIndex = 9;
			this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(360, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(173, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Report &Type (เลือกรายงาน)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbReportType.ForeColor = System.Drawing.Color.Brown;
			this.cbReportType.Items.AddRange(new object[] { "Daily (รายวัน)", "Monthly (รายเดือน)", "Yearly (รายปี)" });
			this.cbReportType.Location = new System.Drawing.Point(357, 21);
			this.cbReportType.Name = "cbReportType";
			this.cbReportType.Size = new System.Drawing.Size(182, 24);
			this.cbReportType.TabIndex = 3;
			this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
			this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(545, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(191, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "&Branch Name (ชื่อสาขา)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.GridPageProduct.Controls.Add(this.cbCustomerViewType);
			this.GridPageProduct.Controls.Add(this.lbGridDetailCustomer);
			this.GridPageProduct.Controls.Add(this.lbNumberItemsCustomer);
			this.GridPageProduct.Controls.Add(this.dtGCustomer);
			this.GridPageProduct.Location = new System.Drawing.Point(4, 25);
			this.GridPageProduct.Name = "GridPageProduct";
			this.GridPageProduct.Padding = new System.Windows.Forms.Padding(3);
			this.GridPageProduct.Size = new System.Drawing.Size(760, 366);
			this.GridPageProduct.TabIndex = 1;
			this.GridPageProduct.Text = "รายงานแยกตาม ลูกค้า";
			this.GridPageProduct.UseVisualStyleBackColor = true;
			this.cbCustomerViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCustomerViewType.ForeColor = System.Drawing.Color.Brown;
			this.cbCustomerViewType.Items.AddRange(new object[] { "Units (จำนวนขาย)", "Price (ราคาขาย)" });
			this.cbCustomerViewType.Location = new System.Drawing.Point(6, 7);
			this.cbCustomerViewType.Name = "cbCustomerViewType";
			this.cbCustomerViewType.Size = new System.Drawing.Size(170, 24);
			this.cbCustomerViewType.TabIndex = 0;
			this.cbCustomerViewType.SelectedIndexChanged += new System.EventHandler(this.cbCustomerViewType_SelectedIndexChanged);
			this.lbGridDetailCustomer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lbGridDetailCustomer.BackColor = System.Drawing.Color.Transparent;
			this.lbGridDetailCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.lbGridDetailCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbGridDetailCustomer.Location = new System.Drawing.Point(179, 8);
			this.lbGridDetailCustomer.Name = "lbGridDetailCustomer";
			this.lbGridDetailCustomer.Size = new System.Drawing.Size(472, 23);
			this.lbGridDetailCustomer.TabIndex = 2;
			this.lbGridDetailCustomer.Text = "Report Customer Sell Service by Single Service";
			this.lbGridDetailCustomer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbNumberItemsCustomer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lbNumberItemsCustomer.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItemsCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.lbNumberItemsCustomer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItemsCustomer.Location = new System.Drawing.Point(663, 8);
			this.lbNumberItemsCustomer.Name = "lbNumberItemsCustomer";
			this.lbNumberItemsCustomer.Size = new System.Drawing.Size(94, 23);
			this.lbNumberItemsCustomer.TabIndex = 1;
			this.lbNumberItemsCustomer.Text = "0 รายการ";
			this.lbNumberItemsCustomer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.dtGCustomer.AccessibleDescription = "";
			this.dtGCustomer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dtGCustomer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGCustomer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dtGCustomer.AutoEdit = true;
			this.dtGCustomer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGCustomer.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.EntireRow;
			this.dtGCustomer.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCells;
			this.dtGCustomer.ContextMenuStrip = this.ctMenuStrip;
			this.dtGCustomer.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dtGCustomer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGCustomer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGCustomer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGCustomer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGCustomer.GroupByBoxVisible = false;
			this.dtGCustomer.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
			this.dtGCustomer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGCustomer.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtGCustomer.Location = new System.Drawing.Point(6, 33);
			this.dtGCustomer.Name = "dtGCustomer";
			this.dtGCustomer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGCustomer.Size = new System.Drawing.Size(748, 327);
			this.dtGCustomer.TabIndex = 3;
			this.dtGCustomer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.dtGCustomer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGCustomer_FormattingRow);
			this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
			this.ctMenuStrip.Name = "ctMenuStrip";
			this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
			this.ctCopy.Name = "ctCopy";
			this.ctCopy.Size = new System.Drawing.Size(171, 22);
			this.ctCopy.Text = "Copy to Clipboard";
			this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
			this.ctSelectAllRows.Name = "ctSelectAllRows";
			this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
			this.ctSelectAllRows.Text = "Select All Rows";
			this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(6, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(314, 20);
			this.label4.TabIndex = 1;
			this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนขาย)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
			this.cbPriceType.Items.AddRange(new object[] { "Exclude VAT (ยอดขาย ก่อนคิดภาษี)", "Include VAT (ยอดขาย รวมภาษีแล้ว)" });
			this.cbPriceType.Location = new System.Drawing.Point(12, 71);
			this.cbPriceType.Name = "cbPriceType";
			this.cbPriceType.Size = new System.Drawing.Size(235, 24);
			this.cbPriceType.TabIndex = 7;
			this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(6, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(352, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาขาย)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.ChartPrice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ChartPrice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ChartPrice.BackGradientEndColor = System.Drawing.Color.White;
			this.ChartPrice.BackGradientType = Dundas.Charting.WinControl.GradientType.TopBottom;
			this.ChartPrice.BorderLineColor = System.Drawing.Color.FromArgb(26, 59, 105);
			this.ChartPrice.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			this.ChartPrice.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
			this.ChartPrice.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
			this.ChartPrice.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
			this.ChartPrice.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
			chartArea1.Area3DStyle.Enable3D = true;
			chartArea1.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
			chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisX.Title = "วันที่ (Day)";
			chartArea1.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
			chartArea1.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY.LabelStyle.Format = "N2";
			chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY.Title = "ยอดขาย (Sum Sale)";
			chartArea1.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
			chartArea1.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea1.BackColor = System.Drawing.Color.White;
			chartArea1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
			chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			chartArea1.Name = "Default";
			chartArea1.ShadowOffset = 2;
			this.ChartPrice.ChartAreas.Add(chartArea1);
			legend1.Alignment = System.Drawing.StringAlignment.Far;
			legend1.BackColor = System.Drawing.Color.White;
			legend1.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
			legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
			legend1.Name = "Default";
			legend1.ShadowOffset = 2;
			this.ChartPrice.Legends.Add(legend1);
			this.ChartPrice.Location = new System.Drawing.Point(9, 26);
			this.ChartPrice.Name = "ChartPrice";
			this.ChartPrice.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
			series1.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			series1.CustomAttributes = "LabelStyle=Top";
			series1.Name = "Default";
			series1.ShadowOffset = 1;
			series1.ShowLabelAsValue = true;
			series1.SmartLabels.Enabled = true;
			this.ChartPrice.Series.Add(series1);
			this.ChartPrice.Size = new System.Drawing.Size(745, 334);
			this.ChartPrice.TabIndex = 2;
			title1.Name = "Title1";
			title1.Text = "PRICE REPORT";
			this.ChartPrice.Titles.Add(title1);
			this.ChartPrice.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
			this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
			this.ChartUnits.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ChartUnits.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ChartUnits.BackGradientEndColor = System.Drawing.Color.White;
			this.ChartUnits.BackGradientType = Dundas.Charting.WinControl.GradientType.TopBottom;
			this.ChartUnits.BorderLineColor = System.Drawing.Color.FromArgb(26, 59, 105);
			this.ChartUnits.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			this.ChartUnits.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
			this.ChartUnits.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
			this.ChartUnits.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
			this.ChartUnits.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
			chartArea2.Area3DStyle.Enable3D = true;
			chartArea2.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
			chartArea2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisX.Title = "วันที่ (Day)";
			chartArea2.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
			chartArea2.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisY.LabelStyle.Format = "N2";
			chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisY.Title = "ยอดขาย (Sum Sale)";
			chartArea2.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
			chartArea2.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
			chartArea2.BackColor = System.Drawing.Color.White;
			chartArea2.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
			chartArea2.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			chartArea2.Name = "Default";
			chartArea2.ShadowOffset = 2;
			this.ChartUnits.ChartAreas.Add(chartArea2);
			legend2.Alignment = System.Drawing.StringAlignment.Far;
			legend2.BackColor = System.Drawing.Color.White;
			legend2.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
			legend2.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
			legend2.Name = "Default";
			legend2.ShadowOffset = 2;
			this.ChartUnits.Legends.Add(legend2);
			this.ChartUnits.Location = new System.Drawing.Point(9, 26);
			this.ChartUnits.Name = "ChartUnits";
			this.ChartUnits.Palette = Dundas.Charting.WinControl.ChartColorPalette.SemiTransparent;
			series2.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
			series2.CustomAttributes = "LabelStyle=Top";
			series2.Name = "Default";
			series2.ShadowOffset = 1;
			series2.ShowLabelAsValue = true;
			series2.SmartLabels.Enabled = true;
			this.ChartUnits.Series.Add(series2);
			this.ChartUnits.Size = new System.Drawing.Size(745, 334);
			this.ChartUnits.TabIndex = 2;
			this.ChartUnits.Text = "Profit Report";
			title2.Name = "Title1";
			title2.Text = "UNITS REPORT";
			this.ChartUnits.Titles.Add(title2);
			this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(26, 59, 105);
			this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
			this.GraphPricePage.Controls.Add(this.cbEnableChartToolbarPrice);
			this.GraphPricePage.Controls.Add(this.label3);
			this.GraphPricePage.Controls.Add(this.ChartPrice);
			this.GraphPricePage.Location = new System.Drawing.Point(4, 25);
			this.GraphPricePage.Name = "GraphPricePage";
			this.GraphPricePage.Padding = new System.Windows.Forms.Padding(3);
			this.GraphPricePage.Size = new System.Drawing.Size(760, 366);
			this.GraphPricePage.TabIndex = 2;
			this.GraphPricePage.Text = "กราฟ Price";
			this.GraphPricePage.UseVisualStyleBackColor = true;
			this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.GridPageProduct);
			this.tabControl1.Controls.Add(this.GridPageOfficer);
			this.tabControl1.Controls.Add(this.GraphUnitsPage);
			this.tabControl1.Controls.Add(this.GraphPricePage);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.tabControl1.Location = new System.Drawing.Point(12, 130);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(768, 395);
			this.tabControl1.TabIndex = 15;
			this.GridPageOfficer.Controls.Add(this.cbOfficerViewType);
			this.GridPageOfficer.Controls.Add(this.lbGridDetailOfficer);
			this.GridPageOfficer.Controls.Add(this.lbNumberItemsOfficer);
			this.GridPageOfficer.Controls.Add(this.dtGOfficer);
			this.GridPageOfficer.Location = new System.Drawing.Point(4, 25);
			this.GridPageOfficer.Name = "GridPageOfficer";
			this.GridPageOfficer.Padding = new System.Windows.Forms.Padding(3);
			this.GridPageOfficer.Size = new System.Drawing.Size(760, 366);
			this.GridPageOfficer.TabIndex = 4;
			this.GridPageOfficer.Text = "รายงานแยกตาม พนักงานขาย";
			this.GridPageOfficer.UseVisualStyleBackColor = true;
			this.cbOfficerViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOfficerViewType.ForeColor = System.Drawing.Color.Brown;
			this.cbOfficerViewType.Items.AddRange(new object[] { "Units (จำนวนขาย)", "Price (ราคาขาย)" });
			this.cbOfficerViewType.Location = new System.Drawing.Point(6, 7);
			this.cbOfficerViewType.Name = "cbOfficerViewType";
			this.cbOfficerViewType.Size = new System.Drawing.Size(170, 24);
			this.cbOfficerViewType.TabIndex = 0;
			this.cbOfficerViewType.SelectedIndexChanged += new System.EventHandler(this.cbOfficerViewType_SelectedIndexChanged);
			this.lbGridDetailOfficer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lbGridDetailOfficer.BackColor = System.Drawing.Color.Transparent;
			this.lbGridDetailOfficer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbGridDetailOfficer.Location = new System.Drawing.Point(182, 7);
			this.lbGridDetailOfficer.Name = "lbGridDetailOfficer";
			this.lbGridDetailOfficer.Size = new System.Drawing.Size(472, 23);
			this.lbGridDetailOfficer.TabIndex = 1;
			this.lbGridDetailOfficer.Text = "Report Sale Sell Service by Single Service";
			this.lbGridDetailOfficer.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbNumberItemsOfficer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lbNumberItemsOfficer.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItemsOfficer.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItemsOfficer.Location = new System.Drawing.Point(666, 7);
			this.lbNumberItemsOfficer.Name = "lbNumberItemsOfficer";
			this.lbNumberItemsOfficer.Size = new System.Drawing.Size(94, 23);
			this.lbNumberItemsOfficer.TabIndex = 2;
			this.lbNumberItemsOfficer.Text = "0 รายการ";
			this.lbNumberItemsOfficer.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.dtGOfficer.AccessibleDescription = "";
			this.dtGOfficer.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dtGOfficer.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtGOfficer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dtGOfficer.AutoEdit = true;
			this.dtGOfficer.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGOfficer.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.EntireRow;
			this.dtGOfficer.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCells;
			this.dtGOfficer.ContextMenuStrip = this.ctMenuStrip;
			this.dtGOfficer.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.dtGOfficer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.dtGOfficer.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
			this.dtGOfficer.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGOfficer.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGOfficer.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dtGOfficer.GroupByBoxVisible = false;
			this.dtGOfficer.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
			this.dtGOfficer.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtGOfficer.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dtGOfficer.Location = new System.Drawing.Point(6, 33);
			this.dtGOfficer.Name = "dtGOfficer";
			this.dtGOfficer.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtGOfficer.Size = new System.Drawing.Size(748, 327);
			this.dtGOfficer.TabIndex = 3;
			this.dtGOfficer.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.dtGOfficer.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtGOfficer_FormattingRow);
			this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbar);
			this.GraphUnitsPage.Controls.Add(this.label4);
			this.GraphUnitsPage.Controls.Add(this.ChartUnits);
			this.GraphUnitsPage.Location = new System.Drawing.Point(4, 25);
			this.GraphUnitsPage.Name = "GraphUnitsPage";
			this.GraphUnitsPage.Padding = new System.Windows.Forms.Padding(3);
			this.GraphUnitsPage.Size = new System.Drawing.Size(760, 366);
			this.GraphUnitsPage.TabIndex = 0;
			this.GraphUnitsPage.Text = "กราฟ Units";
			this.GraphUnitsPage.UseVisualStyleBackColor = true;
			this.btCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btCancel.BackColor = System.Drawing.Color.Moccasin;
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(12, 527);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(104, 32);
			this.btCancel.TabIndex = 18;
			this.btCancel.Text = "&Close";
			this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btCancel.UseVisualStyleBackColor = false;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			this.btSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btSearch.BackColor = System.Drawing.Color.Ivory;
			this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.btSearch.Image = ZenviTra.Properties.Resources.searchsmall;
			this.btSearch.Location = new System.Drawing.Point(633, 527);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(147, 32);
			this.btSearch.TabIndex = 17;
			this.btSearch.Text = "&Search (ค้นหา)";
			this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSearch.UseVisualStyleBackColor = false;
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			this.cbServiceName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbServiceName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbServiceName.ForeColor = System.Drawing.Color.Brown;
			this.cbServiceName.Location = new System.Drawing.Point(12, 21);
			this.cbServiceName.Name = "cbServiceName";
			this.cbServiceName.Size = new System.Drawing.Size(339, 24);
			this.cbServiceName.TabIndex = 1;
			this.cbServiceName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbServiceName_KeyPress);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(792, 566);
			base.Controls.Add(this.cbServiceName);
			base.Controls.Add(this.btCancel);
			base.Controls.Add(this.pbPercent);
			base.Controls.Add(this.cbShowNumber);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.dpEndYear);
			base.Controls.Add(this.dpStartYear);
			base.Controls.Add(this.lbEndYear);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.lbStartYear);
			base.Controls.Add(this.lbMonth);
			base.Controls.Add(this.cbBranchName);
			base.Controls.Add(this.tbCopy);
			base.Controls.Add(this.cbMonth);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.cbReportType);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.cbPriceType);
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.btSearch);
			base.Name = "fReportSellServiceBySingleService";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Sell Service By Single Service (รายงานการขายบริการ แยกตามบริการแต่ละชนิด)";
			base.Load += new System.EventHandler(fReportSellServiceBySingleService_Load);
			this.GridPageProduct.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dtGCustomer).EndInit();
			this.ctMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.ChartPrice).EndInit();
			((System.ComponentModel.ISupportInitialize)this.ChartUnits).EndInit();
			this.GraphPricePage.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.GridPageOfficer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.dtGOfficer).EndInit();
			this.GraphUnitsPage.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
