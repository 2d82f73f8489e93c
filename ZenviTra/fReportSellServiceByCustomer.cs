/*
 * Builds a per-customer report of service sales, counting only sale lines whose SellD.Type is 2,
 * in one of three layouts: by day for one month, by month for one year, or by year over a range of
 * years. Load fills the branch list and creates the Daily and Monthly tables. btSearch_Click reads
 * a customer list and the matching sale lines, merges them by customer number into one row per
 * customer in ReportDataSet, adds a total row and fills two column charts, then calls InitGrid to
 * rebuild and bind the grid. The fields iReportType, iViewType and the year range carry the last
 * search to InitGrid, the row formatter and the detail form opened on double-click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fReportSellServiceByCustomer.
	/// </summary>
	public class fReportSellServiceByCustomer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the connection string, access rights, login branch number and decimal format
		/// strings. Load calls it straight away, so the caller must set it before the form is
		/// shown.
		/// </summary>
		public MyClass myClass;
		/// <summary>
		/// Not read here; only handed on to the detail form opened from dtG01_RowDoubleClick.
		/// </summary>
		public long lLoginONumber = 0;

		/// <summary>
		/// Pale fore color for grid cells whose value is 0, and for the CustomerID cell of the
		/// total row, so those cells fade into the background.
		/// </summary>
		public Color ColorZeroFore = Color.FromArgb(230,230,230);
		/// <summary>
		/// Fore color for non-zero cells of the total row, which is the row with CustomerID 0.
		/// </summary>
		public Color ColorTotalRowFore = Color.Red;
		
		/* DataSet */
		public System.Data.DataSet CustomerDataSet = new System.Data.DataSet();
		/// <summary>
		/// Holds the Daily and Monthly tables made by InitReportDataSet, and a Yearly table made on
		/// the first yearly search. Each table has CustomerID, CustomerName, TotalUnit and
		/// TotalPrice, followed by a "key:Unit" and "key:Price" pair for each day, month or year.
		/// </summary>
		public System.Data.DataSet ReportDataSet = new System.Data.DataSet();
		/// <summary>
		/// Table "Temp" gets one row per service sale line, ordered by CustomerNumber.
		/// CustomerDataSet gets table "Customer", with one row per customer found by the same
		/// filters.
		/// </summary>
		public System.Data.DataSet TempDataSet = new System.Data.DataSet();
		
		/* Private variable */
		// Refer Report Type
		// 1 = Daily
		// 2 = Monthly
		// 3 = Yearly
		private int iReportType = 0;
		/// <summary>
		/// 1 shows the unit columns in the grid and 2 shows the price columns. It is set from
		/// cbViewType, whose first selection happens in Load.
		/// </summary>
		private int iViewType = 0;
		/// <summary>
		/// Year range of the last yearly report. InitGrid and dtG01_FormattingRow loop over it to
		/// build column names, so it must match the columns of the Yearly table.
		/// </summary>
		private int iStartYear = 0;
		private int iEndYear = 0;
		private int iMonth = 0;
		/// <summary>
		/// Fields 37 to 40 keep the branch, price type, month and year pickers as they were at the
		/// last search, so the detail form gets the values that built the grid. A branch of 0 means
		/// all branches.
		/// </summary>
		private long lBranchNumber = 0;
		private int iPriceType = 0;
		private DateTime dtStartYear = DateTime.Now;
		private DateTime dtEndYear = DateTime.Now;
		
		/// <summary>
		/// Permission flags read once in Load.
		/// </summary>
		private bool m_bCanCopyGridDataToClipboard = false;
		private bool m_bCanViewOtherBranchReport = false;

		private System.Windows.Forms.TabPage GraphUnitsPage;
		private System.Windows.Forms.CheckBox cbEnableChartToolbarUnits;
		private System.Windows.Forms.Label label4;
		private Dundas.Charting.WinControl.Chart ChartUnits;
		/// <summary>
		/// Hidden, disabled text box that ctCopy_Click uses to place grid text on the clipboard.
		/// </summary>
		private System.Windows.Forms.TextBox tbCopy;
		private System.Windows.Forms.CheckBox cbEnableChartToolbarPrice;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btCancel;
		private Dundas.Charting.WinControl.Chart ChartPrice;
		private System.Windows.Forms.TabPage GraphPricePage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbReportType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cbBranchName;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage GridPage;
		private System.Windows.Forms.ComboBox cbViewType;
		private System.Windows.Forms.Label lbGridDetail;
		public System.Windows.Forms.Label lbNumberItems2;
		public Janus.Windows.GridEX.GridEX dtG01;
		private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem ctCopy;
		private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
		private System.Windows.Forms.Label lbMonth;
		private System.Windows.Forms.Label lbEndYear;
		private System.Windows.Forms.ComboBox cbPriceType;
		private System.Windows.Forms.Button btSearch;
		private System.Windows.Forms.DateTimePicker dpEndYear;
		/// <summary>
		/// Shown only while customer rows are being merged in btSearch_Click.
		/// </summary>
		public System.Windows.Forms.ProgressBar pbPercent;
		private System.Windows.Forms.DateTimePicker dpStartYear;
		private System.Windows.Forms.Label lbStartYear;
		private System.Windows.Forms.ComboBox cbMonth;
		private System.Windows.Forms.CheckBox cbShowNumber;
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds only the controls. Data work starts in Load, which needs myClass to be set
		/// already.
		/// </summary>
		public fReportSellServiceByCustomer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Applies the two access rights, then sets default selections. Those selections fire the
		/// SelectedIndexChanged handlers, which set the visibility of the month and year controls
		/// and set iViewType. The method then fills the branch list and creates the report tables.
		/// </summary>
		private void fReportSellServiceByCustomer_Load(object sender, System.EventArgs e)
		{
			bool complete = true;
			string message = "";

			// Without the copy right the context menu item is disabled. Without the branch right
			// the branch list is locked to whatever GetAllBranch selects.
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

			if (complete)
			{
				// Setting index 0 runs cbReportType_SelectedIndexChanged, which shows the month
				// and single-year controls used by the daily report.
				cbReportType.SelectedIndex = 0;
				// Index 1 is Include VAT, so prices include VAT until the user picks otherwise.
				cbPriceType.SelectedIndex = 1;
				// cbMonth items are "1" to "12", so month m sits at index m-1. For example, month
				// 3 gives index 2, whose text is "3".
				cbMonth.SelectedIndex = (DateTime.Now.Month) - 1;
				// Fires cbViewType_SelectedIndexChanged, which sets iViewType to 1. No grid is
				// built then, because iReportType is still 0.
				cbViewType.SelectedIndex = 0;
				dpStartYear.Value = DateTime.Now;
				dpEndYear.Value = DateTime.Now;

				// Must run before the user can search, because btSearch_Click parses the branch
				// number out of the text of the selected item.
				GetAllBranch();
				
				/* Init DataSet */
				InitReportDataSet();

				// Maximizes the form at load.
				WindowState = FormWindowState.Maximized;
			}
			else
			{
				MessageBox.Show(message, "Error!", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				this.Close();
			}
		}

		/// <summary>
		/// Closes the form on Escape from any child control, before that control sees the key.
		/// Returning true marks the key as handled. All other keys get the normal processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(msg.WParam.ToInt32() == (int) Keys.Escape)
			{
				Close();
				return true;
			}

			// Call the base method
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Fills cbBranchName with an entry at index 0, which btSearch_Click reads as "no branch
		/// filter", followed by one "number - name" entry per branch, in branch-number order. It
		/// selects the login branch if one matches. If none matches, nothing is selected, and
		/// btSearch_Click then falls back to myClass.BranchNumber.
		/// </summary>
		private void GetAllBranch()
		{
			int i = 0;

			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			myConnection.Open();

			myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
			SqlDataReader objDataReader = myCommand.ExecuteReader();

			// Index 0 is reserved for the all-branches entry. Branch entries therefore start at
			// index 1, and i tracks the next free index.
			cbBranchName.Items.Insert(i,"ทุกสาขา");
			i = i + 1;
			
			while (objDataReader.Read())
			{
				// btSearch_Click reads the branch number back as the text before the first space.
				// For example, "12 - Main" gives 12. Changing this format would break that
				// parsing.
				cbBranchName.Items.Insert(i,objDataReader.GetInt32(0).ToString() + " - " + objDataReader.GetString(1).TrimEnd());
				if (objDataReader.GetInt32(0) == myClass.BranchNumber)
				{
					cbBranchName.SelectedIndex = i;
				}
				i = i + 1;
			}
			
			// The reader is closed before the connection that it uses.
			objDataReader.Close();
			myConnection.Close();
		}

		/// <summary>
		/// The KeyPress handlers form an Enter-key chain: report type, branch, price type, month or
		/// start year, end year, then back to report type. Controls hidden for the current report
		/// type are skipped.
		/// </summary>
		private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbBranchName.Focus();
			}
		}

		private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbPriceType.Focus();
			}
		}

		private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// cbMonth is visible only for the daily report, so the monthly and yearly reports
				// go straight to the year picker.
				if (cbMonth.Visible)
				{
					cbMonth.Focus();
				}
				else
				{
					dpStartYear.Focus();
				}
			}
		}

		private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (dpStartYear.Visible)
				{
					dpStartYear.Focus();
				}
				else
				{
					cbReportType.Focus();
				}
			}
		}

		private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				// dpEndYear is visible only for the yearly report. Otherwise Enter wraps back to
				// the first field.
				if (dpEndYear.Visible)
				{
					dpEndYear.Focus();
				}
				else
				{
					cbReportType.Focus();
				}
			}
		}

		private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbReportType.Focus();
			}
		}

		/// <summary>
		/// Enter on the show-number box also wraps to the first field. No other handler moves focus
		/// onto this box.
		/// </summary>
		private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				cbReportType.Focus();
			}
		}

		/// <summary>
		/// Index 0 (daily) shows the month and one year. Index 1 (monthly) shows one year. Index 2
		/// (yearly) shows start and end year and relabels the first picker. The Enter chain and
		/// btSearch_Click both follow these choices.
		/// </summary>
		private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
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
				lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
				lbStartYear.Visible = true;
				dpStartYear.Visible = true;
				lbEndYear.Visible = true;
				dpEndYear.Visible = true;
			}
		}
		
		/// <summary>
		/// If a year picker has focus, focus moves to btSearch and back, so the picker leaves and
		/// re-enters editing before btSearch_Click reads its Value. A picker without focus is left
		/// alone.
		/// </summary>
		private void MakeTrueValue()
		{
			if (dpStartYear.Focused == true)
			{
				btSearch.Focus();
				dpStartYear.Focus();
			}
			else if (dpEndYear.Focused == true)
			{
				btSearch.Focus();
				dpEndYear.Focus();
			}
		}

		/// <summary>
		/// Shows or hides the built-in toolbar of the units chart to match the check box.
		/// </summary>
		private void cbEnableChartToolbarUnits_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbarUnits.Checked)
			{
				ChartUnits.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartUnits.UI.Toolbar.Enabled = false;
			}
		}

		/// <summary>
		/// Same as above, for the price chart.
		/// </summary>
		private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbEnableChartToolbarPrice.Checked)
			{
				ChartPrice.UI.Toolbar.Enabled = true;
			}
			else
			{
				ChartPrice.UI.Toolbar.Enabled = false;
			}
		}

		/// <summary>
		/// Creates the two fixed-shape tables once, from Load. Daily gets 4 + 31×2 = 66 columns and
		/// Monthly gets 4 + 12×2 = 28. Yearly is not made here, because its columns depend on the
		/// chosen year range. Calling this a second time would try to add tables with names that
		/// already exist.
		/// </summary>
		private void InitReportDataSet()
		{
			/* Init Daily Table */
			System.Data.DataTable DailyTable = new System.Data.DataTable("Daily");
			this.ReportDataSet.Tables.Add(DailyTable);

			System.Data.DataColumn DailyCol1 = new System.Data.DataColumn();
			DailyCol1.DataType = System.Type.GetType("System.Int32");
			DailyCol1.ColumnName = "CustomerID";
			DailyTable.Columns.Add(DailyCol1);

			System.Data.DataColumn DailyCol2 = new System.Data.DataColumn();
			DailyCol2.DataType = System.Type.GetType("System.String");
			DailyCol2.ColumnName = "CustomerName";
			DailyTable.Columns.Add(DailyCol2);

			System.Data.DataColumn DailyCol3 = new System.Data.DataColumn();
			DailyCol3.DataType = System.Type.GetType("System.Decimal");
			DailyCol3.ColumnName = "TotalUnit";
			DailyTable.Columns.Add(DailyCol3);

			System.Data.DataColumn DailyCol4 = new System.Data.DataColumn();
			DailyCol4.DataType = System.Type.GetType("System.Decimal");
			DailyCol4.ColumnName = "TotalPrice";
			DailyTable.Columns.Add(DailyCol4);

			// Column names are the day number, a colon, and "Unit" or "Price", from "1:Unit" to
			// "31:Price". btSearch_Click, InitGrid and the row formatter all rebuild these names
			// from the number, so the scheme must stay the same in all four places.
			for (int i = 1; i <= 31; i = i + 1)
			{
				System.Data.DataColumn DailyCol5 = new System.Data.DataColumn();
				DailyCol5.DataType = System.Type.GetType("System.Decimal");
				DailyCol5.ColumnName = i.ToString() + ":Unit";
				DailyTable.Columns.Add(DailyCol5);
				
				System.Data.DataColumn DailyCol6 = new System.Data.DataColumn();
				DailyCol6.DataType = System.Type.GetType("System.Decimal");
				DailyCol6.ColumnName = i.ToString() + ":Price";
				DailyTable.Columns.Add(DailyCol6);
			}

			/* Init Monthly Table */
			System.Data.DataTable MonthlyTable = new System.Data.DataTable("Monthly");
			this.ReportDataSet.Tables.Add(MonthlyTable);
			
			System.Data.DataColumn MonthlyCol1 = new System.Data.DataColumn();
			MonthlyCol1.DataType = System.Type.GetType("System.Int32");
			MonthlyCol1.ColumnName = "CustomerID";
			MonthlyTable.Columns.Add(MonthlyCol1);
			
			System.Data.DataColumn MonthlyCol2 = new System.Data.DataColumn();
			MonthlyCol2.DataType = System.Type.GetType("System.String");
			MonthlyCol2.ColumnName = "CustomerName";
			MonthlyTable.Columns.Add(MonthlyCol2);

			System.Data.DataColumn MonthlyCol3 = new System.Data.DataColumn();
			MonthlyCol3.DataType = System.Type.GetType("System.Decimal");
			MonthlyCol3.ColumnName = "TotalUnit";
			MonthlyTable.Columns.Add(MonthlyCol3);
			
			System.Data.DataColumn MonthlyCol4 = new System.Data.DataColumn();
			MonthlyCol4.DataType = System.Type.GetType("System.Decimal");
			MonthlyCol4.ColumnName = "TotalPrice";
			MonthlyTable.Columns.Add(MonthlyCol4);
			
			// Same naming for months "1" to "12" in the Monthly table.
			for (int i = 1; i <= 12; i = i + 1)
			{
				System.Data.DataColumn MonthlyCol5 = new System.Data.DataColumn();
				MonthlyCol5.DataType = System.Type.GetType("System.Decimal");
				MonthlyCol5.ColumnName = i.ToString() + ":Unit";
				MonthlyTable.Columns.Add(MonthlyCol5);
				
				System.Data.DataColumn MonthlyCol6 = new System.Data.DataColumn();
				MonthlyCol6.DataType = System.Type.GetType("System.Decimal");
				MonthlyCol6.ColumnName = i.ToString() + ":Price";
				MonthlyTable.Columns.Add(MonthlyCol6);
			}
		}
		
		/// <summary>
		/// Runs the selected report. Each step sets complete to false and stores a message on
		/// failure, later steps are skipped, and the message is shown once at the end. A successful
		/// run rebuilds one ReportDataSet table, adds a total row, refills both charts and rebinds
		/// the grid.
		/// </summary>
		private void btSearch_Click(object sender, System.EventArgs e)
		{
			SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
			SqlCommand myCommand = myConnection.CreateCommand();
			SqlDataAdapter ReportDataAdapter;
			
			// Customers sorted by number, walked in step with the Temp rows.
			DataRow[] foundDataSet = null;
			string sTemp = "";

			long BranchNumber = 0;			
			
			bool complete = true;
			string message = "";
			
			int EndYear = 0;
			int sYear = 0;
			
			long CustomerNumber = 0;
			string CustomerName = "";
			
			decimal TempNumber, TempPrice;
			TempNumber = 0;
			TempPrice = 0;
			
			DataRow myRow = null;
			decimal TotalNumber, TotalPrice;
			TotalNumber = 0;
			TotalPrice = 0;
			int iRowStart = 0;
			
			// Stays true while the Temp row under the cursor still belongs to the current
			// customer.
			bool findRow = true;
			
			decimal GNumber, GPrice;
			GNumber = 0;
			GPrice = 0;
			string GraphKeyNumber = "";
			string GraphKeyPrice = "";

			decimal XNumber, XPrice;
			decimal XPriceBV, XTotal, XMoney;
			decimal XPercentVat, XPercentReduce;
			XNumber = 0;
			XPrice = 0;
			decimal XVatType;
			decimal XCalcVat;
			decimal XCalcDiscount;

			// The wait cursor stays until the method ends, including failed runs.
			this.Cursor = Cursors.WaitCursor;
			
			// Make some value true
			MakeTrueValue();
			
			// One open connection serves all queries of this search through myCommand. It is
			// closed near the end of the method.
			myConnection.Open();

			if (complete == true)
			{
				/* Clear Old Chart */
				try
				{
					// Removes the series of the previous search, so each successful run ends with
					// exactly one series per chart, named after its grand total.
					ChartUnits.Series.Clear();
					ChartPrice.Series.Clear();
				}
				catch (Exception er)
				{
					complete = false;
					message = er.Message;
				}
			}

			if (complete == true)
			{
				BranchNumber = 0;

				// With no item selected, the login branch is used. Index 0 leaves BranchNumber at
				// 0, which means no branch filter. Any other index takes the number from the text
				// before the first space.
				if (cbBranchName.SelectedIndex < 0)
				{
					BranchNumber = myClass.BranchNumber;
				}
				else if (cbBranchName.SelectedIndex != 0)
				{
					// Stops at the first space by moving i to the end. For example, "7 - East"
					// gives sTemp "7".
					for (int i = 0; i < cbBranchName.Text.Length; i++)
					{
						if (cbBranchName.Text[i] == Convert.ToChar(" "))
						{
							sTemp = cbBranchName.Text.Remove(i, cbBranchName.Text.Length-i);
							i = cbBranchName.Text.Length;
						}
					}

					BranchNumber = Convert.ToInt32(sTemp);
				}	

				// Fields 487 to 491 store the inputs for the detail form before the report runs,
				// so they are updated even if the query fails later.
				lBranchNumber = BranchNumber;
				iPriceType = cbPriceType.SelectedIndex;
				// The month is read for every report type, so the detail form always gets a value.
				iMonth = Convert.ToInt32(cbMonth.Text);
				dtStartYear = dpStartYear.Value;
				dtEndYear = dpEndYear.Value;
				
				// Daily report: one column pair per day of the chosen month.
				if (cbReportType.SelectedIndex == 0)
				{
					int iDay = 0;
					// Totals over all customers per day, indexed by day 1 to 31. Index 0 is
					// unused. They fill the total row and the chart points.
					decimal[] iUnit = new decimal[32];
					decimal[] iPrice = new decimal[32];
					
					for (int i=1; i<=31; i=i+1)
					{
						iUnit[i] = 0;
						iPrice[i] = 0;
					}
					
					// Refer Report Type = Daily
					iReportType = 1;

					/* Clear Old Data */
					ReportDataSet.Tables["Daily"].Rows.Clear();

					/* Get Parameter */
					iMonth = Convert.ToInt32(cbMonth.Text);
					// Only the year part of the picker value is used.
					sYear = dpStartYear.Value.Year;

					// Price type index 0 means exclude VAT; any other index means include VAT.
					if (cbPriceType.SelectedIndex == 0)
					{
						lbGridDetail.Text = "Report Sell Service by Customer Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + sYear.ToString() + " ]";
					}
					else
					{
						lbGridDetail.Text = "Report Sell Service by Customer Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + sYear.ToString() + " ]";
					}
					
					/* Create Customer DataSet */
					myCommand.CommandText = "select DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) as 'CustomerName' ";
					// The customer query returns one row per customer that has service lines in
					// the month, with the name trimmed. It is sorted by name here, but the merge
					// sorts it again by number.
					myCommand.CommandText = myCommand.CommandText + "FROM Sell ";
					myCommand.CommandText = myCommand.CommandText + "left outer join Customer on Sell.CustomerNumber = Customer.CustomerNumber ";
					myCommand.CommandText = myCommand.CommandText + "left outer join SellD on Sell.BranchNumber = SellD.BranchNumber and Sell.SellNumber = SellD.SellNumber ";
					// Only lines with Type 2 are counted, and only sales whose Status is NULL.
					myCommand.CommandText = myCommand.CommandText + "WHERE  SellD.Type = 2 ";
					myCommand.CommandText = myCommand.CommandText + "and MONTH(Sell.DateTime) = " + iMonth.ToString() + " ";
					myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) = " + sYear.ToString() + " ";
					myCommand.CommandText = myCommand.CommandText + "and Sell.Status is NULL ";
					
					// A BranchNumber of 0 adds no branch condition, which gives all branches.
					if (BranchNumber > 0)
					{
						myCommand.CommandText = myCommand.CommandText + " and Sell.BranchNumber = " + BranchNumber.ToString();
					}

					myCommand.CommandText = myCommand.CommandText + " ORDER BY CustomerName ASC ";
					
					try
					{
						ReportDataAdapter = new SqlDataAdapter();
						ReportDataAdapter.SelectCommand = myCommand;
						
						// Removes the previous search's rows, because Fill would otherwise add to
						// them.
						CustomerDataSet.Clear();
						
						ReportDataAdapter.Fill(CustomerDataSet,"Customer");
						ReportDataAdapter.Dispose();
					}
					catch(Exception er)
					{
						complete = false;
						message = er.Message;
					}

					if(complete == true)
					{
						/* Create Temp DataSet */
						myCommand.CommandText = "select Sell.CustomerNumber,DAY(Sell.DateTime) as 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType ";
						// The sale-line query returns one row per line: customer, day, quantity,
						// unit price, and the sale-level fields used to spread the bill discount
						// and VAT over each line. Its filters match the customer query.
						myCommand.CommandText = myCommand.CommandText + "FROM Sell ";
						myCommand.CommandText = myCommand.CommandText + "left outer join SellD on Sell.BranchNumber = SellD.BranchNumber and Sell.SellNumber = SellD.SellNumber ";
						myCommand.CommandText = myCommand.CommandText + "WHERE  SellD.Type = 2 ";
						myCommand.CommandText = myCommand.CommandText + "and MONTH(Sell.DateTime) = " + iMonth.ToString() + " ";
						myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) = " + sYear.ToString() + " ";
						myCommand.CommandText = myCommand.CommandText + "and Sell.Status is NULL";
						
						if (BranchNumber > 0)
						{
							myCommand.CommandText = myCommand.CommandText + " and Sell.BranchNumber = " + BranchNumber.ToString();
						}
						
						// Ordering by CustomerNumber is required by the merge below, which walks
						// Temp with a cursor that only moves forward.
						myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.CustomerNumber ASC ";

						try
						{
							ReportDataAdapter = new SqlDataAdapter();
							ReportDataAdapter.SelectCommand = myCommand;

							TempDataSet.Clear();
							
							ReportDataAdapter.Fill(TempDataSet,"Temp");
							ReportDataAdapter.Dispose();
						}
						catch(Exception er)
						{
							complete = false;
							message = er.Message;
						}
					}

					if(complete == true)
					{
						// An empty filter with sort "CustomerNumber ASC" puts the customers in the
						// same order as Temp. If the two orders differed, lines would be skipped
						// or matched to the wrong customer.
						foundDataSet = this.CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
						pbPercent.Maximum = foundDataSet.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;

						// Cursor into Temp, shared by all customers. Each customer starts where
						// the previous one stopped.
						iRowStart = 0;

						for (int d = 0; d < foundDataSet.Length; d++)
						{
							// Once every Temp row has been used, no further customer rows are
							// added. Both queries share the same filters, so any customers left
							// over have no Temp rows to add.
							if(iRowStart >= TempDataSet.Tables["Temp"].Rows.Count)
							{
								break;
							}

							pbPercent.Value = d;
							
							CustomerNumber = Convert.ToInt32(foundDataSet[d]["CustomerNumber"]);
							CustomerName = Convert.ToString(foundDataSet[d]["CustomerName"]).TrimEnd();
							
							// One report row per customer. The day cells are set to 0 first, so
							// the sums below start from zero instead of from an empty value.
							myRow = this.ReportDataSet.Tables["Daily"].NewRow();
							
							myRow["CustomerID"] = CustomerNumber;
							myRow["CustomerName"] = CustomerName;
							
							for(int i=1; i<=31; i=i+1)
							{
								myRow[i.ToString() + ":Unit"] = 0;
								myRow[i.ToString() + ":Price"] = 0;
							}
							
							TotalNumber = 0;
							TotalPrice = 0;
							
							findRow = true;

							// Takes the run of Temp rows with this customer's number. It stops at
							// the first row of another customer and leaves the cursor there for
							// the next customer.
							while ((iRowStart < TempDataSet.Tables["Temp"].Rows.Count) & findRow == true)
							{
								if (CustomerNumber == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["CustomerNumber"]))
								{
									// The day of the month, 1 to 31, picks both the column pair
									// and the slot in the per-day arrays.
									iDay = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["DayRead"]);
									
									TempNumber = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Number"]);
									TempPrice  = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Price"]);

									XPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["PercentVat"]);
									XMoney = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Money"]);
									XPriceBV = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["PriceBV"]);
									XTotal = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["TotalPrice"]);
									XVatType = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["VatType"]);

									// For VatType 0 the bill discount is Money minus PriceBV; for
									// any other VatType it is Money minus TotalPrice.
									if (XVatType == 0)
									{
										XCalcDiscount = XMoney - XPriceBV;
									}
									else
									{
										XCalcDiscount = XMoney - XTotal;
									}

									// Turns the discount into a percentage of Money. For example,
									// Money 1000 and discount 100 give 10. When Money is 0 the
									// percentage is 100, which makes both line amounts below zero.
									if (XMoney != 0)
										XPercentReduce = (((Convert.ToDecimal(100) * (XCalcDiscount)) / (XMoney)));
									else
										XPercentReduce = 100;

									// VatType 0: discount the unit price, then add VAT. For
									// example, price 200 with 10 percent off and VAT 7 gives 180
									// before VAT and 192.6 with VAT.
									if (XVatType == 0)
									{
										TempPrice = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
										XCalcVat = (TempPrice) * ((Convert.ToDecimal(100) + (XPercentVat)) / 100);
									}
									else
									{
										// Other VatTypes treat the price as including VAT. For
										// example, price 214 with 10 percent off and VAT 7 gives
										// 192.6 with VAT, and 214 / 1.07 × 0.9 = 180 before VAT.
										XCalcVat = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
										TempPrice = (TempPrice) / ((Convert.ToDecimal(100) + (XPercentVat)) / 100);
										TempPrice = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
									}

									// Line amount before VAT, rounded through myClass's decimal
									// format string, so totals are sums of rounded line amounts.
									XNumber = (TempNumber) * (TempPrice);
									XNumber = Convert.ToDecimal(XNumber.ToString(myClass.GetDecimalPlacesFormatString()));
									
									// Line amount including VAT, rounded the same way.
									XPrice  = (TempNumber) * (XCalcVat);
									XPrice  = Convert.ToDecimal(XPrice.ToString(myClass.GetDecimalPlacesFormatString()));

									// The quantity is added to the customer's day cell, the
									// customer total and the day total for all customers.
									myRow[iDay.ToString() + ":Unit"] = TempNumber + Convert.ToDecimal(myRow[iDay.ToString() + ":Unit"]);
									TotalNumber = TotalNumber + TempNumber;
									iUnit[iDay] = iUnit[iDay] + TempNumber;
									
									// Index 0 adds the amount before VAT; otherwise the amount
									// including VAT is added.
									if (cbPriceType.SelectedIndex == 0)
									{
										myRow[iDay.ToString() + ":Price"] = XNumber + Convert.ToDecimal(myRow[iDay.ToString() + ":Price"]);
										TotalPrice = TotalPrice + XNumber;
										iPrice[iDay] = iPrice[iDay] + XNumber;
									}
									else
									{
										myRow[iDay.ToString() + ":Price"] = XPrice + Convert.ToDecimal(myRow[iDay.ToString() + ":Price"]);
										TotalPrice = TotalPrice + XPrice;
										iPrice[iDay] = iPrice[iDay] + XPrice;
									}

									// Moves the cursor on only when the row was used. A row for
									// another customer stays for the next customer.
									iRowStart = iRowStart + 1;
								}
								else
								{
									// Ends this customer's run without moving the cursor.
									findRow = false;
								}
							}
							
							// Per-customer totals. The running sums GNumber and GPrice become the
							// totals of the total row and the chart legend text.
							myRow["TotalUnit"] = TotalNumber;
							myRow["TotalPrice"] = TotalPrice;
							
							GNumber = GNumber + TotalNumber;
							GPrice  = GPrice  + TotalPrice;
							
							// Customer rows are added in customer-number order; the grid sorts
							// them later.
							this.ReportDataSet.Tables["Daily"].Rows.Add(myRow);
						}
					}
					
					// The progress bar is reset and hidden even when a query failed.
					pbPercent.Value = 0;
					pbPercent.Visible = false;

					if (complete == true)
					{
						// The total row is built only after a successful run.
						myRow = ReportDataSet.Tables["Daily"].NewRow();

						// CustomerID 0 marks the total row. The row formatter colors it, and
						// double-click ignores it.
						myRow["CustomerID"] = 0;
						myRow["CustomerName"] = " Total (รวมทั้งสิ้น)";
						myRow["TotalUnit"] = GNumber;
						myRow["TotalPrice"] = GPrice;

						ChartUnits.Titles.Clear();
						ChartUnits.Titles.Add("Report Sell Service Units by Customer Daily [ " + iMonth.ToString() + " / " + sYear.ToString() + " ]");
						ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
						
						ChartPrice.Titles.Clear();

						if (cbPriceType.SelectedIndex == 0)
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Customer Exclude VAT Daily [ " + iMonth.ToString() + " / " + sYear.ToString() + " ]");
						}
						else
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Customer Include VAT Daily [ " + iMonth.ToString() + " / " + sYear.ToString() + " ]");
						}

						ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

						// The series names include the grand totals formatted with myClass's comma
						// format, so each legend shows a total. The same names are used as keys to
						// look up the series below.
						GraphKeyNumber = "Units (" + GNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						GraphKeyPrice =  "Price (" + GPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						ChartUnits.Series.Add(GraphKeyNumber);
						ChartPrice.Series.Add(GraphKeyPrice);
						
						ChartUnits.Series[GraphKeyNumber].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartPrice.Series[GraphKeyPrice].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						
						// Shows the value labels on the bars only when cbShowNumber is checked.
						if (cbShowNumber.Checked)
						{
							ChartUnits.Series[GraphKeyNumber].ShowLabelAsValue = true;
							ChartUnits.Series[GraphKeyNumber].SmartLabels.Enabled = true;
							ChartPrice.Series[GraphKeyPrice].ShowLabelAsValue = true;
							ChartPrice.Series[GraphKeyPrice].SmartLabels.Enabled = true;
						}
						
						// Fills the total row's day cells from the per-day arrays and adds one
						// chart point per day. All 31 days are plotted, so days past the end of a
						// short month appear with 0.
						for (int i=1; i<=31; i=i+1)
						{
							myRow[i.ToString() + ":Unit"] = iUnit[i];
							myRow[i.ToString() + ":Price"] = iPrice[i];

							ChartUnits.Series[GraphKeyNumber].Points.AddXY(i.ToString(), Convert.ToDecimal(iUnit[i].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartPrice.Series[GraphKeyPrice].Points.AddXY(i.ToString(), Convert.ToDecimal(iPrice[i].ToString(myClass.GetDecimalPlacesFormatString())));
						}
						
						// The total row goes to index 0 of the table. The grid then applies its
						// own sort by name.
						ReportDataSet.Tables["Daily"].Rows.InsertAt(myRow,0);
					
						ChartUnits.ChartAreas["Default"].ReCalc();
						ChartPrice.ChartAreas["Default"].ReCalc();
						
						// Rebuilds the grid for iReportType, which was just set to 1.
						InitGrid();

						// The row count shown includes the total row.
						lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
					}
					
				}
				else if (cbReportType.SelectedIndex == 1)
				{
					// Monthly report: the same merge as the daily report, with months 1 to 12 in
					// place of days.
					int iMonthRead = 0;
					// Indexed by month 1 to 12. Index 0 is unused.
					decimal[] iUnit = new decimal[13];
					decimal[] iPrice = new decimal[13];
					
					for (int i=1; i<=12; i=i+1)
					{
						iUnit[i] = 0;
						iPrice[i] = 0;
					}
					
					// Refer Report Type = Monthly
					iReportType = 2;

					/* Clear Old Data */
					ReportDataSet.Tables["Monthly"].Rows.Clear();
					
					/* Get Parameter */
					sYear = dpStartYear.Value.Year;

					if (cbPriceType.SelectedIndex == 0)
					{
						lbGridDetail.Text = "Report Sell by Customer Exclude VAT (EV) Monthly [ " + sYear.ToString() + " ]";
					}
					else
					{
						lbGridDetail.Text = "Report Sell by Customer Include VAT (IV) Monthly [ " + sYear.ToString() + " ]";
					}
					
					/* Create Customer DataSet */
					myCommand.CommandText = "select DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) as 'CustomerName' ";
					// Customers with service lines at any time in the chosen year.
					myCommand.CommandText = myCommand.CommandText + "FROM Sell ";
					myCommand.CommandText = myCommand.CommandText + "left outer join Customer on Sell.CustomerNumber = Customer.CustomerNumber ";
					myCommand.CommandText = myCommand.CommandText + "left outer join SellD on Sell.BranchNumber = SellD.BranchNumber and Sell.SellNumber = SellD.SellNumber ";
					myCommand.CommandText = myCommand.CommandText + "WHERE  SellD.Type = 2 ";
					myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) = " + sYear.ToString() + " ";
					myCommand.CommandText = myCommand.CommandText + "and Sell.Status is NULL ";
					
					if (BranchNumber > 0)
					{
						myCommand.CommandText = myCommand.CommandText + " and Sell.BranchNumber = " + BranchNumber.ToString();
					}
					
					myCommand.CommandText = myCommand.CommandText + " ORDER BY CustomerName ASC ";
					
					try
					{
						ReportDataAdapter = new SqlDataAdapter();
						ReportDataAdapter.SelectCommand = myCommand;
						
						CustomerDataSet.Clear();
						
						ReportDataAdapter.Fill(CustomerDataSet,"Customer");
						ReportDataAdapter.Dispose();
					}
					catch(Exception er)
					{
						complete = false;
						message = er.Message;
					}

					if(complete == true)
					{
						/* Create Temp DataSet */
						myCommand.CommandText = "select Sell.CustomerNumber,MONTH(Sell.DateTime) as 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType ";
						// Sale lines for the year, each tagged with its month. They are ordered by
						// customer number for the merge.
						myCommand.CommandText = myCommand.CommandText + "FROM Sell ";
						myCommand.CommandText = myCommand.CommandText + "left outer join SellD on Sell.BranchNumber = SellD.BranchNumber and Sell.SellNumber = SellD.SellNumber ";
						myCommand.CommandText = myCommand.CommandText + "WHERE  SellD.Type = 2 ";
						myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) = " + sYear.ToString() + " ";
						myCommand.CommandText = myCommand.CommandText + "and Sell.Status is NULL";
						
						if (BranchNumber > 0)
						{
							myCommand.CommandText = myCommand.CommandText + " and Sell.BranchNumber = " + BranchNumber.ToString();
						}
						
						myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
						
						try
						{
							ReportDataAdapter = new SqlDataAdapter();
							ReportDataAdapter.SelectCommand = myCommand;
							TempDataSet.Clear();
							
							ReportDataAdapter.Fill(TempDataSet,"Temp");
							ReportDataAdapter.Dispose();
						}
						catch(Exception er)
						{
							complete = false;
							message = er.Message;
						}
					}
					
					if(complete == true)
					{
						// Sorted by number to match Temp, as in the daily report.
						foundDataSet = this.CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
						pbPercent.Maximum = foundDataSet.Length;
						pbPercent.Minimum = 0;
						pbPercent.Value = 0;
						pbPercent.Visible = true;
						
						iRowStart = 0;
						
						// Same merge walk as the daily report.
						for (int d = 0; d < foundDataSet.Length; d++)
						{
							if(iRowStart >= TempDataSet.Tables["Temp"].Rows.Count)
							{
								break;
							}

							pbPercent.Value = d;
							CustomerNumber = Convert.ToInt32(foundDataSet[d]["CustomerNumber"]);
							CustomerName = Convert.ToString(foundDataSet[d]["CustomerName"]).TrimEnd();
							
							myRow = this.ReportDataSet.Tables["Monthly"].NewRow();
							
							myRow["CustomerID"] = CustomerNumber;
							myRow["CustomerName"] = CustomerName;
							
							for(int i=1; i<=12; i=i+1)
							{
								myRow[i.ToString() + ":Unit"] = 0;
								myRow[i.ToString() + ":Price"] = 0;
							}
							
							TotalNumber = 0;
							TotalPrice = 0;
							
							findRow = true;

							while ((iRowStart < TempDataSet.Tables["Temp"].Rows.Count) & findRow == true)
							{
								if (CustomerNumber == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["CustomerNumber"]))
								{
									// Month 1 to 12 picks the column pair and the slot in the
									// per-month arrays.
									iMonthRead = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["MonthRead"]);
									
									TempNumber = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Number"]);
									TempPrice  = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Price"]);

									XPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["PercentVat"]);
									XMoney = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Money"]);
									XPriceBV = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["PriceBV"]);
									XTotal = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["TotalPrice"]);
									XVatType = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["VatType"]);

									if (XVatType == 0)
									{
										XCalcDiscount = XMoney - XPriceBV;
									}
									else
									{
										XCalcDiscount = XMoney - XTotal;
									}

									if (XMoney != 0)
										XPercentReduce = (((Convert.ToDecimal(100) * (XCalcDiscount)) / (XMoney)));
									else
										XPercentReduce = 100;

									if (XVatType == 0)
									{
										TempPrice = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
										XCalcVat = (TempPrice) * ((Convert.ToDecimal(100) + (XPercentVat)) / 100);
									}
									else
									{
										XCalcVat = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
										TempPrice = (TempPrice) / ((Convert.ToDecimal(100) + (XPercentVat)) / 100);
										TempPrice = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
									}

									XNumber = (TempNumber) * (TempPrice);
									XNumber = Convert.ToDecimal(XNumber.ToString(myClass.GetDecimalPlacesFormatString()));
									
									XPrice  = (TempNumber) * (XCalcVat);
									XPrice  = Convert.ToDecimal(XPrice.ToString(myClass.GetDecimalPlacesFormatString()));

									// Sums are kept in the same three places as in the daily
									// report, keyed by month.
									myRow[iMonthRead.ToString() + ":Unit"] = TempNumber + Convert.ToDecimal(myRow[iMonthRead.ToString() + ":Unit"]);
									TotalNumber = TotalNumber + TempNumber;
									iUnit[iMonthRead] = iUnit[iMonthRead] + TempNumber;
									
									if (cbPriceType.SelectedIndex == 0)
									{
										myRow[iMonthRead.ToString() + ":Price"] = XNumber + Convert.ToDecimal(myRow[iMonthRead.ToString() + ":Price"]);
										TotalPrice = TotalPrice + XNumber;
										iPrice[iMonthRead] = iPrice[iMonthRead] + XNumber;
									}
									else
									{
										myRow[iMonthRead.ToString() + ":Price"] = XPrice + Convert.ToDecimal(myRow[iMonthRead.ToString() + ":Price"]);
										TotalPrice = TotalPrice + XPrice;
										iPrice[iMonthRead] = iPrice[iMonthRead] + XPrice;
									}

									iRowStart = iRowStart + 1;
								}
								else
								{
									findRow = false;
								}
							}
							
							myRow["TotalUnit"] = TotalNumber;
							myRow["TotalPrice"] = TotalPrice;
							
							GNumber = GNumber + TotalNumber;
							GPrice  = GPrice  + TotalPrice;
							
							// Customer rows are added in customer-number order.
							this.ReportDataSet.Tables["Monthly"].Rows.Add(myRow);
						}
					}
					
					pbPercent.Value = 0;
					pbPercent.Visible = false;
					
					if (complete == true)
					{
						myRow = ReportDataSet.Tables["Monthly"].NewRow();
						
						myRow["CustomerID"] = 0;
						// The same total-row marker as in the daily report.
						myRow["CustomerName"] = " Total (รวมทั้งสิ้น)";
						myRow["TotalUnit"] = GNumber;
						myRow["TotalPrice"] = GPrice;

						ChartUnits.Titles.Clear();
						ChartUnits.Titles.Add("Report Sell Service Units by Customer Monthly [ " + sYear.ToString() + " ]");
						// The axis titles are the same text as in the daily report.
						ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
						
						ChartPrice.Titles.Clear();

						if (cbPriceType.SelectedIndex == 0)
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Customer Exclude VAT Monthly [ " + sYear.ToString() + " ]");
						}
						else
						{
							ChartPrice.Titles.Add("Report Sell Service Price by Customer Include VAT Monthly [ " + sYear.ToString() + " ]");
						}

						ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
						ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

						GraphKeyNumber = "Units (" + GNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						GraphKeyPrice =  "Price (" + GPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
						ChartUnits.Series.Add(GraphKeyNumber);
						ChartPrice.Series.Add(GraphKeyPrice);
						
						ChartUnits.Series[GraphKeyNumber].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						ChartPrice.Series[GraphKeyPrice].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
						
						if (cbShowNumber.Checked)
						{
							ChartUnits.Series[GraphKeyNumber].ShowLabelAsValue = true;
							ChartUnits.Series[GraphKeyNumber].SmartLabels.Enabled = true;
							ChartPrice.Series[GraphKeyPrice].ShowLabelAsValue = true;
							ChartPrice.Series[GraphKeyPrice].SmartLabels.Enabled = true;
						}
						
						// One chart point and one total-row cell pair per month.
						for (int i=1; i<=12; i=i+1)
						{
							myRow[i.ToString() + ":Unit"] = iUnit[i];
							myRow[i.ToString() + ":Price"] = iPrice[i];
							
							ChartUnits.Series[GraphKeyNumber].Points.AddXY(i.ToString(), Convert.ToDecimal(iUnit[i].ToString(myClass.GetDecimalPlacesFormatString())));
							ChartPrice.Series[GraphKeyPrice].Points.AddXY(i.ToString(), Convert.ToDecimal(iPrice[i].ToString(myClass.GetDecimalPlacesFormatString())));
						}
						
						ReportDataSet.Tables["Monthly"].Rows.InsertAt(myRow,0);
					
						ChartUnits.ChartAreas["Default"].ReCalc();
						ChartPrice.ChartAreas["Default"].ReCalc();
						
						InitGrid();

						lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
					}
					
				}
				else if (cbReportType.SelectedIndex == 2)
				{
					/* Get Parameter */
					sYear = dpStartYear.Value.Year;
					// Only the year part of the end picker is used.
					EndYear = dpEndYear.Value.Year;


					// The end year must be strictly after the start year. Equal years go to the
					// error message at the end.
					if (EndYear > sYear)
					{
						// Stored so InitGrid and the row formatter can rebuild the year column
						// names.
						iStartYear = sYear;
						iEndYear = EndYear;
						int iYear = 0;
						// Indexed by year minus start year. For start S and end S+2 the arrays
						// have 4 slots, and slots 0 to 2 are used.
						decimal[] iUnit = new decimal[EndYear-sYear+2];
						decimal[] iPrice = new decimal[EndYear-sYear+2];
						
						for (int i=sYear; i<=EndYear; i=i+1)
						{
							iUnit[i-sYear] = 0;
							iPrice[i-sYear] = 0;
						}

						// Refer Report Type = Yearly
						iReportType = 3;
						
						// The Yearly table is kept between searches. Its year columns are rebuilt
						// for the new range.
						if (ReportDataSet.Tables["Yearly"] != null)
						{
							/* Clear Old Data */
							ReportDataSet.Tables["Yearly"].Rows.Clear();

							// Removes every column after the four fixed ones. It walks backwards
							// so that the remaining positions stay valid while columns are
							// removed.
							for (int i = (ReportDataSet.Tables["Yearly"].Columns.Count)-1; i >= 4; i--)
							{
								ReportDataSet.Tables["Yearly"].Columns.Remove(ReportDataSet.Tables["Yearly"].Columns[i].ColumnName);
							}
							
							// Adds a "year:Unit" and "year:Price" pair for each year from start to
							// end inclusive.
							for (int i = sYear; i <= EndYear; i = i + 1)
							{
								System.Data.DataColumn YearlyCol5 = new System.Data.DataColumn();
								YearlyCol5.DataType = System.Type.GetType("System.Decimal");
								YearlyCol5.ColumnName = i.ToString() + ":Unit";
								ReportDataSet.Tables["Yearly"].Columns.Add(YearlyCol5);
								
								System.Data.DataColumn YearlyCol6 = new System.Data.DataColumn();
								YearlyCol6.DataType = System.Type.GetType("System.Decimal");
								YearlyCol6.ColumnName = i.ToString() + ":Price";
								ReportDataSet.Tables["Yearly"].Columns.Add(YearlyCol6);
							}
						}
						else
						{
							/* Init Yearly Table */
							System.Data.DataTable YearlyTable = new System.Data.DataTable("Yearly");
							// First yearly search: creates the table with the same four fixed
							// columns as Daily and Monthly.
							ReportDataSet.Tables.Add(YearlyTable);
							
							System.Data.DataColumn YearlyCol1 = new System.Data.DataColumn();
							YearlyCol1.DataType = System.Type.GetType("System.Int32");
							YearlyCol1.ColumnName = "CustomerID";
							YearlyTable.Columns.Add(YearlyCol1);
							
							System.Data.DataColumn YearlyCol2 = new System.Data.DataColumn();
							YearlyCol2.DataType = System.Type.GetType("System.String");
							YearlyCol2.ColumnName = "CustomerName";
							YearlyTable.Columns.Add(YearlyCol2);
							
							System.Data.DataColumn YearlyCol3 = new System.Data.DataColumn();
							YearlyCol3.DataType = System.Type.GetType("System.Decimal");
							YearlyCol3.ColumnName = "TotalUnit";
							YearlyTable.Columns.Add(YearlyCol3);
							
							System.Data.DataColumn YearlyCol4 = new System.Data.DataColumn();
							YearlyCol4.DataType = System.Type.GetType("System.Decimal");
							YearlyCol4.ColumnName = "TotalPrice";
							YearlyTable.Columns.Add(YearlyCol4);
							
							// Year column pairs for the new table.
							for (int i = sYear; i <= EndYear; i = i + 1)
							{
								System.Data.DataColumn YearlyCol5 = new System.Data.DataColumn();
								YearlyCol5.DataType = System.Type.GetType("System.Decimal");
								YearlyCol5.ColumnName = i.ToString() + ":Unit";
								YearlyTable.Columns.Add(YearlyCol5);
								
								System.Data.DataColumn YearlyCol6 = new System.Data.DataColumn();
								YearlyCol6.DataType = System.Type.GetType("System.Decimal");
								YearlyCol6.ColumnName = i.ToString() + ":Price";
								YearlyTable.Columns.Add(YearlyCol6);
							}
						}
						
						if (cbPriceType.SelectedIndex == 0)
						{
							lbGridDetail.Text = "Report Sell Service by Customer Exclude VAT (EV) Yearly [ " + sYear.ToString() + " - " + EndYear.ToString() + " ]";
						}
						else
						{
							lbGridDetail.Text = "Report Sell Service by Customer Include VAT (IV) Yearly [ " + sYear.ToString() + " - " + EndYear.ToString() + " ]";
						}
						
						/* Create Customer DataSet */
						myCommand.CommandText = "select DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) as 'CustomerName' ";
						myCommand.CommandText = myCommand.CommandText + "FROM Sell ";
						myCommand.CommandText = myCommand.CommandText + "left outer join Customer on Sell.CustomerNumber = Customer.CustomerNumber ";
						myCommand.CommandText = myCommand.CommandText + "left outer join SellD on Sell.BranchNumber = SellD.BranchNumber and Sell.SellNumber = SellD.SellNumber ";
						myCommand.CommandText = myCommand.CommandText + "WHERE  SellD.Type = 2 ";
						// Customers with service lines in any year of the inclusive range.
						myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) >= " + sYear.ToString() + " ";
						myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) <= " + EndYear.ToString() + " ";
						myCommand.CommandText = myCommand.CommandText + "and Sell.Status is NULL ";
						
						if (BranchNumber > 0)
						{
							myCommand.CommandText = myCommand.CommandText + " and Sell.BranchNumber = " + BranchNumber.ToString();
						}
						
						myCommand.CommandText = myCommand.CommandText + " ORDER BY CustomerName ASC ";
						
						try
						{
							ReportDataAdapter = new SqlDataAdapter();
							ReportDataAdapter.SelectCommand = myCommand;
							
							CustomerDataSet.Clear();
							
							ReportDataAdapter.Fill(CustomerDataSet,"Customer");
							ReportDataAdapter.Dispose();
						}
						catch(Exception er)
						{
							complete = false;
							message = er.Message;
						}

						if(complete == true)
						{
							/* Create Temp DataSet */
							myCommand.CommandText = "select Sell.CustomerNumber,YEAR(Sell.DateTime) as 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType ";
							// Sale lines in the year range, each tagged with its year. They are
							// ordered by customer number for the merge.
							myCommand.CommandText = myCommand.CommandText + "FROM Sell ";
							myCommand.CommandText = myCommand.CommandText + "left outer join SellD on Sell.BranchNumber = SellD.BranchNumber and Sell.SellNumber = SellD.SellNumber ";
							myCommand.CommandText = myCommand.CommandText + "WHERE  SellD.Type = 2 ";
							myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) >= " + sYear.ToString() + " ";
							myCommand.CommandText = myCommand.CommandText + "and YEAR(Sell.DateTime) <= " + EndYear.ToString() + " ";
							myCommand.CommandText = myCommand.CommandText + "and Sell.Status is NULL";
							
							if (BranchNumber > 0)
							{
								myCommand.CommandText = myCommand.CommandText + " and Sell.BranchNumber = " + BranchNumber.ToString();
							}
							
							myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
							
							try
							{
								ReportDataAdapter = new SqlDataAdapter();
								ReportDataAdapter.SelectCommand = myCommand;
								TempDataSet.Clear();
								
								ReportDataAdapter.Fill(TempDataSet,"Temp");
								ReportDataAdapter.Dispose();
							}
							catch(Exception er)
							{
								complete = false;
								message = er.Message;
							}
						}
						
						if(complete == true)
						{
							// Sorted by number to match Temp.
							foundDataSet = this.CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
							pbPercent.Maximum = foundDataSet.Length;
							pbPercent.Minimum = 0;
							pbPercent.Value = 0;
							pbPercent.Visible = true;
							
							iRowStart = 0;
							
							for (int d = 0; d < foundDataSet.Length; d++)
							{
								if(iRowStart >= TempDataSet.Tables["Temp"].Rows.Count)
								{
									break;
								}

								pbPercent.Value = d;
								CustomerNumber = Convert.ToInt32(foundDataSet[d]["CustomerNumber"]);
								CustomerName = Convert.ToString(foundDataSet[d]["CustomerName"]).TrimEnd();
								
								myRow = this.ReportDataSet.Tables["Yearly"].NewRow();
								
								myRow["CustomerID"] = CustomerNumber;
								myRow["CustomerName"] = CustomerName;
								
								// Zeroes only the year columns of the current range.
								for(int i = sYear; i <= EndYear; i = i + 1)
								{
									myRow[i.ToString() + ":Unit"] = 0;
									myRow[i.ToString() + ":Price"] = 0;
								}
								
								TotalNumber = 0;
								TotalPrice = 0;
								
								findRow = true;

								while ((iRowStart < TempDataSet.Tables["Temp"].Rows.Count) & findRow == true)
								{
									if (CustomerNumber == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["CustomerNumber"]))
									{
										// The year picks the column name directly, and year minus
										// sYear gives the array slot.
										iYear = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["YearRead"]);
										
										TempNumber = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Number"]);
										TempPrice  = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Price"]);
										
										XPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["PercentVat"]);
										XMoney = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["Money"]);
										XPriceBV = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["PriceBV"]);
										XTotal = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["TotalPrice"]);
										XVatType = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iRowStart]["VatType"]);

										if (XVatType == 0)
										{
											XCalcDiscount = XMoney - XPriceBV;
										}
										else
										{
											XCalcDiscount = XMoney - XTotal;
										}

										if (XMoney != 0)
											XPercentReduce = (((Convert.ToDecimal(100) * (XCalcDiscount)) / (XMoney)));
										else
											XPercentReduce = 100;

										if (XVatType == 0)
										{
											TempPrice = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
											XCalcVat = (TempPrice) * ((Convert.ToDecimal(100) + (XPercentVat)) / 100);
										}
										else
										{
											XCalcVat = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
											TempPrice = (TempPrice) / ((Convert.ToDecimal(100) + (XPercentVat)) / 100);
											TempPrice = (TempPrice) * ((Convert.ToDecimal(100) - (XPercentReduce)) / 100);
										}

										XNumber = (TempNumber) * (TempPrice);
										XNumber = Convert.ToDecimal(XNumber.ToString(myClass.GetDecimalPlacesFormatString()));
										
										XPrice  = (TempNumber) * (XCalcVat);
										XPrice  = Convert.ToDecimal(XPrice.ToString(myClass.GetDecimalPlacesFormatString()));

										myRow[iYear.ToString() + ":Unit"] = TempNumber + Convert.ToDecimal(myRow[iYear.ToString() + ":Unit"]);
										TotalNumber = TotalNumber + TempNumber;
										// For example, year S+1 goes to slot 1.
										iUnit[iYear-sYear] = iUnit[iYear-sYear] + TempNumber;
										
										if (cbPriceType.SelectedIndex == 0)
										{
											myRow[iYear.ToString() + ":Price"] = XNumber + Convert.ToDecimal(myRow[iYear.ToString() + ":Price"]);
											TotalPrice = TotalPrice + XNumber;
											iPrice[iYear-sYear] = iPrice[iYear-sYear] + XNumber;
										}
										else
										{
											myRow[iYear.ToString() + ":Price"] = XPrice + Convert.ToDecimal(myRow[iYear.ToString() + ":Price"]);
											TotalPrice = TotalPrice + XPrice;
											iPrice[iYear-sYear] = iPrice[iYear-sYear] + XPrice;
										}

										iRowStart = iRowStart + 1;
									}
									else
									{
										findRow = false;
									}
								}
								
								myRow["TotalUnit"] = TotalNumber;
								myRow["TotalPrice"] = TotalPrice;
								
								GNumber = GNumber + TotalNumber;
								GPrice  = GPrice  + TotalPrice;
								
								// Customer rows are added in customer-number order.
								this.ReportDataSet.Tables["Yearly"].Rows.Add(myRow);
							}
						}
						
						pbPercent.Value = 0;
						pbPercent.Visible = false;
						
						if (complete == true)
						{
							myRow = ReportDataSet.Tables["Yearly"].NewRow();
							
							myRow["CustomerID"] = 0;
							myRow["CustomerName"] = " Total (รวมทั้งสิ้น)";
							myRow["TotalUnit"] = GNumber;
							myRow["TotalPrice"] = GPrice;

							ChartUnits.Titles.Clear();
							ChartUnits.Titles.Add("Report Sell Service Units by Customer Yearly [ " + sYear.ToString() + " - " + EndYear.ToString() + " ]");
							ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
							
							ChartPrice.Titles.Clear();
							
							if (cbPriceType.SelectedIndex == 0)
							{
								ChartPrice.Titles.Add("Report Sell Service Price by Customer Exclude VAT Yearly [ " + sYear.ToString() + " - " + EndYear.ToString() + " ]");
							}
							else
							{
								ChartPrice.Titles.Add("Report Sell Service Price by Customer Include VAT Yearly [ " + sYear.ToString() + " - " + EndYear.ToString() + " ]");
							}
							
							ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
							ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

							GraphKeyNumber = "Units (" + GNumber.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
							GraphKeyPrice =  "Price (" + GPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
							ChartUnits.Series.Add(GraphKeyNumber);
							ChartPrice.Series.Add(GraphKeyPrice);
							
							ChartUnits.Series[GraphKeyNumber].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
							ChartPrice.Series[GraphKeyPrice].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
							
							if (cbShowNumber.Checked)
							{
								ChartUnits.Series[GraphKeyNumber].ShowLabelAsValue = true;
								ChartUnits.Series[GraphKeyNumber].SmartLabels.Enabled = true;
								ChartPrice.Series[GraphKeyPrice].ShowLabelAsValue = true;
								ChartPrice.Series[GraphKeyPrice].SmartLabels.Enabled = true;
							}
							
							// One chart point and one total-row cell pair per year, labelled with
							// the year.
							for (int i=sYear; i<=EndYear; i=i+1)
							{
								myRow[i.ToString() + ":Unit"] = iUnit[i-sYear];
								myRow[i.ToString() + ":Price"] = iPrice[i-sYear];
								
								ChartUnits.Series[GraphKeyNumber].Points.AddXY(i.ToString(), Convert.ToDecimal(iUnit[i-sYear].ToString(myClass.GetDecimalPlacesFormatString())));
								ChartPrice.Series[GraphKeyPrice].Points.AddXY(i.ToString(), Convert.ToDecimal(iPrice[i-sYear].ToString(myClass.GetDecimalPlacesFormatString())));
							}
							
							// The total row goes first in the table.
							ReportDataSet.Tables["Yearly"].Rows.InsertAt(myRow,0);
						
							ChartUnits.ChartAreas["Default"].ReCalc();
							ChartPrice.ChartAreas["Default"].ReCalc();
							
							InitGrid();

							lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
						}
					}
					else
					{
						// The table and grid keep the previous report, but the charts stay empty
						// because their series were cleared above.
						complete = false;
						message = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
					}
				}
			}

			// The connection is closed whether or not the search succeeded.
			myConnection.Close();

			this.Cursor = Cursors.Default;
			
			// Shows the first error collected during the run.
			if (!complete)
			{
				MessageBox.Show(message, "Error!", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rebuilds the grid from scratch: four fixed columns, then one column per period showing
		/// units or prices according to iViewType, bound to the table chosen by iReportType. It is
		/// called after each search and whenever the view type changes, so switching views does not
		/// query the database again.
		/// </summary>
		private void InitGrid()
		{
			string sGridDetail = "";
			Janus.Windows.GridEX.GridEXFormatStyle FormatValueUnit = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle FormatValuePrice = new Janus.Windows.GridEX.GridEXFormatStyle();
			Janus.Windows.GridEX.GridEXFormatStyle FormatNumberBack = new Janus.Windows.GridEX.GridEXFormatStyle();
			
			FormatValueUnit.BackColor = Color.PaleTurquoise;
			FormatValuePrice.BackColor = Color.Pink;
			FormatNumberBack.BackColor = Color.PaleGreen;

			// Unbinding and clearing the old structure stops columns from the previous report type
			// staying in the grid.
			dtG01.DataSource = null;
			dtG01.ClearStructure();

			// A new root table receives the columns added below.
			Janus.Windows.GridEX.GridEXTable myTable1 = new Janus.Windows.GridEX.GridEXTable();
			dtG01.RootTable = myTable1;

			Janus.Windows.GridEX.GridEXColumn gridEXColumn = null;

			// Each column's Key and DataMember equal the table column name, which ChangeGridFormat
			// and the row formatter rely on.
			gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
			sGridDetail = "CustomerID";
			gridEXColumn.Caption = sGridDetail;
			gridEXColumn.DataMember = sGridDetail;
			gridEXColumn.Key = sGridDetail;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtG01.RootTable.Columns.Add(gridEXColumn);

			gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
			sGridDetail = "CustomerName";
			gridEXColumn.Caption = sGridDetail;
			gridEXColumn.DataMember = sGridDetail;
			gridEXColumn.Key = sGridDetail;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			dtG01.RootTable.Columns.Add(gridEXColumn);

			gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
			sGridDetail = "TotalUnit";
			gridEXColumn.Caption = sGridDetail;
			gridEXColumn.DataMember = sGridDetail;
			gridEXColumn.Key = sGridDetail;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			// Cell styles give the total-units column a turquoise background and the total-price
			// column a pink one.
			gridEXColumn.CellStyle = FormatValueUnit;
			dtG01.RootTable.Columns.Add(gridEXColumn);

			gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
			sGridDetail = "TotalPrice";
			gridEXColumn.Caption = sGridDetail;
			gridEXColumn.DataMember = sGridDetail;
			gridEXColumn.Key = sGridDetail;
			gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
			gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			gridEXColumn.CellStyle = FormatValuePrice;
			dtG01.RootTable.Columns.Add(gridEXColumn);
			
			// Period column captions are just the number, and the key picks the Unit or Price
			// column for that number.
			if (iReportType == 1)
			{
				for (int i = 1; i <= 31; i = i + 1)
				{
					if (iViewType == 1)
					{
						gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
						sGridDetail = i.ToString();
						gridEXColumn.Caption = sGridDetail;
						gridEXColumn.DataMember = i.ToString() + ":Unit";
						gridEXColumn.Key = i.ToString() + ":Unit";
						gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						dtG01.RootTable.Columns.Add(gridEXColumn);
					}
					else if (iViewType == 2)
					{
						gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
						sGridDetail = i.ToString();
						gridEXColumn.Caption = sGridDetail;
						gridEXColumn.DataMember = i.ToString() + ":Price";
						gridEXColumn.Key = i.ToString() + ":Price";
						gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						dtG01.RootTable.Columns.Add(gridEXColumn);
					}
				}

				// Binds only if the table exists, after the columns are defined.
				if (ReportDataSet.Tables["Daily"] != null)
				{
					dtG01.SetDataBinding(ReportDataSet,"Daily");
				}
			}
			else if (iReportType == 2)
			{
				// Months 1 to 12, chosen the same way as days.
				for (int i = 1; i <= 12; i = i + 1)
				{
					if (iViewType == 1)
					{
						gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
						sGridDetail = i.ToString();
						gridEXColumn.Caption = sGridDetail;
						gridEXColumn.DataMember = i.ToString() + ":Unit";
						gridEXColumn.Key = i.ToString() + ":Unit";
						gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						dtG01.RootTable.Columns.Add(gridEXColumn);
					}
					else if (iViewType == 2)
					{
						gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
						sGridDetail = i.ToString();
						gridEXColumn.Caption = sGridDetail;
						gridEXColumn.DataMember = i.ToString() + ":Price";
						gridEXColumn.Key = i.ToString() + ":Price";
						gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						dtG01.RootTable.Columns.Add(gridEXColumn);
					}
				}

				if (ReportDataSet.Tables["Monthly"] != null)
				{
					dtG01.SetDataBinding(ReportDataSet,"Monthly");
				}
			}
			else if (iReportType == 3)
			{
				// Years come from the stored range, not from the pickers, so the grid matches the
				// Yearly table even if the pickers have changed since.
				for (int i = iStartYear; i <= iEndYear; i = i + 1)
				{
					if (iViewType == 1)
					{
						gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
						sGridDetail = i.ToString();
						gridEXColumn.Caption = sGridDetail;
						gridEXColumn.DataMember = i.ToString() + ":Unit";
						gridEXColumn.Key = i.ToString() + ":Unit";
						gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						dtG01.RootTable.Columns.Add(gridEXColumn);
					}
					else if (iViewType == 2)
					{
						gridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
						sGridDetail = i.ToString();
						gridEXColumn.Caption = sGridDetail;
						gridEXColumn.DataMember = i.ToString() + ":Price";
						gridEXColumn.Key = i.ToString() + ":Price";
						gridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
						gridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						gridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
						dtG01.RootTable.Columns.Add(gridEXColumn);
					}
				}

				// Binds to Yearly, whose year columns match iStartYear to iEndYear.
				if (ReportDataSet.Tables["Yearly"] != null)
				{
					dtG01.SetDataBinding(ReportDataSet,"Yearly");
				}
			}

			// Formatting looks up each grid column's DataMember in the bound table, so it runs
			// after the columns are built.
			ChangeGridFormat();
			ChangeColumnCaption();
			
			/*  Sort By Customer Name  */
			Janus.Windows.GridEX.GridEXSortKey SortPMT = new Janus.Windows.GridEX.GridEXSortKey(dtG01.Tables[0].Columns["CustomerName"], Janus.Windows.GridEX.SortOrder.Ascending);
			// Displays rows sorted by customer name, regardless of the table order.
			dtG01.RootTable.SortKeys.Add(SortPMT);
			
			// Sizes the columns after the data is bound.
			dtG01.AutoSizeColumns();
		}

		/// <summary>
		/// Sets the number format and alignment of each grid column from the data type of the table
		/// column it shows. Every grid column built by InitGrid has a matching table column, so the
		/// lookup finds it.
		/// </summary>
		private void ChangeGridFormat()
		{
			System.Type DataMemberType = null;

			foreach (Janus.Windows.GridEX.GridEXColumn myColumn in dtG01.RootTable.Columns)
			{
				if (iReportType == 1)
				{
					// The table is chosen by iReportType, in the same way as in InitGrid.
					DataMemberType = ReportDataSet.Tables["Daily"].Columns[myColumn.DataMember].DataType;
				}
				else if (iReportType == 2)
				{
					DataMemberType = ReportDataSet.Tables["Monthly"].Columns[myColumn.DataMember].DataType;
				}
				else if (iReportType == 3)
				{
					DataMemberType = ReportDataSet.Tables["Yearly"].Columns[myColumn.DataMember].DataType;
				}
				
				// Integer columns, such as CustomerID, get "N0" and compare by value.
				if (DataMemberType == System.Type.GetType("System.Int16") || DataMemberType == System.Type.GetType("System.Int32") || DataMemberType == System.Type.GetType("System.Int64"))
				{
					myColumn.FormatString = "N0";
					myColumn.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
					myColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (DataMemberType == System.Type.GetType("System.Decimal"))
				{
					// Decimal columns take myClass's decimal format with thousands separators.
					myColumn.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
					myColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				}
				else if (DataMemberType == System.Type.GetType("System.DateTime"))
				{
					myColumn.FormatString = "dd MMMM yyyy"; 
					myColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
				}
			}
		}

		/// <summary>
		/// Gives the fixed columns readable captions. The price caption follows the price type
		/// combo box at the time of the call.
		/// </summary>
		private void ChangeColumnCaption()
		{
			dtG01.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
			dtG01.RootTable.Columns["TotalUnit"].Caption = "Total Units";

			// Index 0 labels the total price column EV; any other index labels it IV.
			if (cbPriceType.SelectedIndex == 0)
			{
				dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
			}
			else
			{
				dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
			}
		}
		
		/// <summary>
		/// Switches between unit and price columns without a new query.
		/// </summary>
		private void cbViewType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0 (Units) gives 1 and index 1 (Price) gives 2.
			iViewType = cbViewType.SelectedIndex + 1;

			// Before the first search there is no report table to show, so nothing is rebuilt.
			if (iReportType != 0)
			{
				InitGrid();
			}
		}
		
		/// <summary>
		/// Closes the form; Escape does the same through ProcessCmdKey.
		/// </summary>
		private void btCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Copies the grid's clip text by putting it into the hidden text box, selecting all of it
		/// and copying. Without the copy right the menu item stays disabled.
		/// </summary>
		private void ctCopy_Click(object sender, System.EventArgs e)
		{
			tbCopy.Text = dtG01.GetClipString();
			tbCopy.SelectAll();
			tbCopy.Copy();	  
		}
		
		/// <summary>
		/// Selects every row by position, 0 to RowCount-1. The total row is included.
		/// </summary>
		private void ctSelectAllRows_Click(object sender, System.EventArgs e)
		{
			dtG01.SelectedItems.Clear();

			// The loop adds each row index to the selection.
			for (int i = 0; i < dtG01.RowCount; i++)
			{
				dtG01.SelectedItems.Add(i);
			}
		}
		
		/// <summary>
		/// Runs for each grid row as it is drawn. Zero values are faded, the total row (CustomerID
		/// 0) is red, and all other non-zero cells are black. Only the period columns of the
		/// current view are styled, because only those exist in the grid.
		/// </summary>
		private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			long lCustomerNumber = 0;
			decimal RowValueUnit, RowValuePrice;
			RowValueUnit = 0;
			RowValuePrice = 0;
			
			decimal CellValueUnit, CellValuePrice;
			CellValueUnit = 0;
			CellValuePrice = 0;
			
			// A CustomerID of 0 is used throughout to recognise the total row.
			lCustomerNumber = Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
			
			// The total row's text is red, and its ID cell is faded so that its 0 barely shows.
			if (lCustomerNumber == 0)
			{
				Janus.Windows.GridEX.GridEXFormatStyle DefaultRow = new Janus.Windows.GridEX.GridEXFormatStyle();
				DefaultRow.ForeColor = Color.Red;
				e.Row.RowStyle = DefaultRow;
				
				Janus.Windows.GridEX.GridEXFormatStyle DefaultCell = new Janus.Windows.GridEX.GridEXFormatStyle();
				DefaultCell.ForeColor = ColorZeroFore;
				e.Row.Cells["CustomerID"].FormatStyle = DefaultCell;
			}
			
			// The TotalUnit cell takes the same three-way coloring as the period cells.
			RowValueUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
			
			if (RowValueUnit == 0)
			{
				Janus.Windows.GridEX.GridEXFormatStyle DefaultCell = new Janus.Windows.GridEX.GridEXFormatStyle();
				DefaultCell.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalUnit"].FormatStyle = DefaultCell;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle DefaultCell = new Janus.Windows.GridEX.GridEXFormatStyle();
				
				if (lCustomerNumber == 0)
				{
					DefaultCell.ForeColor = ColorTotalRowFore;
				}
				else
				{
					DefaultCell.ForeColor = Color.Black;
				}
				e.Row.Cells["TotalUnit"].FormatStyle = DefaultCell;
			}
			
			// The TotalPrice cell takes the same three-way coloring.
			RowValuePrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
			
			if (RowValuePrice == 0)
			{
				Janus.Windows.GridEX.GridEXFormatStyle DefaultCell = new Janus.Windows.GridEX.GridEXFormatStyle();
				DefaultCell.ForeColor = ColorZeroFore;
				e.Row.Cells["TotalPrice"].FormatStyle = DefaultCell;
			}
			else
			{
				Janus.Windows.GridEX.GridEXFormatStyle DefaultCell = new Janus.Windows.GridEX.GridEXFormatStyle();
				
				if (lCustomerNumber == 0)
				{
					DefaultCell.ForeColor = ColorTotalRowFore;
				}
				else
				{
					DefaultCell.ForeColor = Color.Black;
				}
				e.Row.Cells["TotalPrice"].FormatStyle = DefaultCell;
			}
			
			// The loop limits here must match the columns built by InitGrid for the same report
			// type.
			if (iReportType == 1)
			{
				for (int i = 1; i <= 31; i = i + 1)
				{
					// Reads and styles only the unit cells when units are shown; the price view
					// takes the other branch.
					if (iViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle UnitCell = new Janus.Windows.GridEX.GridEXFormatStyle();
						
						// A cell value of 0 is faded.
						CellValueUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
						if (CellValueUnit == 0)
						{
							UnitCell.ForeColor =  ColorZeroFore;
						}
						else
						{
							if (lCustomerNumber == 0)
							{
								UnitCell.ForeColor =  ColorTotalRowFore;
							}
							else
							{
								UnitCell.ForeColor =  Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = UnitCell;
					}
					else if (iViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle PriceCell = new Janus.Windows.GridEX.GridEXFormatStyle();
					
						CellValuePrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
						if (CellValuePrice == 0)
						{
							PriceCell.ForeColor =  ColorZeroFore;
						}
						else
						{
							if (lCustomerNumber == 0)
							{
								PriceCell.ForeColor =  ColorTotalRowFore;
							}
							else
							{
								PriceCell.ForeColor =  Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Price"].FormatStyle = PriceCell;
					}
				}
			}
			else if (iReportType == 2)
			{
				// Months 1 to 12.
				for (int i = 1; i <= 12; i = i + 1)
				{
					if (iViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle UnitCell = new Janus.Windows.GridEX.GridEXFormatStyle();
						
						CellValueUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
						if (CellValueUnit == 0)
						{
							UnitCell.ForeColor =  ColorZeroFore;
						}
						else
						{
							if (lCustomerNumber == 0)
							{
								UnitCell.ForeColor =  ColorTotalRowFore;
							}
							else
							{
								UnitCell.ForeColor =  Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = UnitCell;
					}
					else if (iViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle PriceCell = new Janus.Windows.GridEX.GridEXFormatStyle();
					
						CellValuePrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
						if (CellValuePrice == 0)
						{
							PriceCell.ForeColor =  ColorZeroFore;
						}
						else
						{
							if (lCustomerNumber == 0)
							{
								PriceCell.ForeColor =  ColorTotalRowFore;
							}
							else
							{
								PriceCell.ForeColor =  Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Price"].FormatStyle = PriceCell;
					}
				}
			}
			else if (iReportType == 3)
			{
				// Years from the stored range, matching the Yearly columns.
				for (int i = iStartYear; i <= iEndYear; i = i + 1)
				{
					if (iViewType == 1)
					{
						Janus.Windows.GridEX.GridEXFormatStyle UnitCell = new Janus.Windows.GridEX.GridEXFormatStyle();
						
						CellValueUnit = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
						if (CellValueUnit == 0)
						{
							UnitCell.ForeColor =  ColorZeroFore;
						}
						else
						{
							if (lCustomerNumber == 0)
							{
								UnitCell.ForeColor =  ColorTotalRowFore;
							}
							else
							{
								UnitCell.ForeColor =  Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = UnitCell;
					}
					else if (iViewType == 2)
					{
						Janus.Windows.GridEX.GridEXFormatStyle PriceCell = new Janus.Windows.GridEX.GridEXFormatStyle();
					
						CellValuePrice = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
						if (CellValuePrice == 0)
						{
							PriceCell.ForeColor =  ColorZeroFore;
						}
						else
						{
							if (lCustomerNumber == 0)
							{
								PriceCell.ForeColor =  ColorTotalRowFore;
							}
							else
							{
								PriceCell.ForeColor =  Color.Black;
							}
						}
						e.Row.Cells[i.ToString() + ":Price"].FormatStyle = PriceCell;
					}
				}
			}
		}
		
		/// <summary>
		/// Opens the single-customer detail form only when the current column is one of the first
		/// two, which InitGrid makes CustomerID and CustomerName.
		/// </summary>
		private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			// Double-clicks on total or period cells do nothing.
			if (dtG01.Col == 0 || dtG01.Col == 1)
			{
				long lCustomerNumber = 0;
				string lCustomerName = "";

				lCustomerNumber = Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
				lCustomerName = Convert.ToString(e.Row.Cells["CustomerName"].Value).TrimEnd();

				// A CustomerID of 0 is the total row, so it opens nothing.
				if (lCustomerNumber > 0)
				{
					// The detail form receives the stored parameters of the last search, not the
					// current values of the controls.
					fReportSellServiceBySingleCustomer frmSub = new fReportSellServiceBySingleCustomer();

					frmSub.myClass = myClass;
					frmSub.lLoginONumber = lLoginONumber;
					frmSub.iMode = 1;
					frmSub.lCustomerNumber = lCustomerNumber;
					frmSub.lbCustomerName.Text = lCustomerName;
					// The report type set by the last successful search: 1 daily, 2 monthly, 3
					// yearly.
					frmSub.iReportTypeIn = iReportType;
					frmSub.lBranchNumber = lBranchNumber;
					frmSub.iPriceType = iPriceType;
					frmSub.iMonth = iMonth;
					frmSub.dtStartYear = dtStartYear;
					frmSub.dtEndYear = dtEndYear;
					// Shown modally, so this form waits until the detail form closes.
					frmSub.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container owns the context menu strip, so disposing it releases the
			// menu too.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base form disposes its child controls.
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
			Dundas.Charting.WinControl.ChartArea chartArea1 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend legend1 = new Dundas.Charting.WinControl.Legend();
			Dundas.Charting.WinControl.Series series2 = new Dundas.Charting.WinControl.Series();
			Dundas.Charting.WinControl.Title title1 = new Dundas.Charting.WinControl.Title();
			Dundas.Charting.WinControl.ChartArea chartArea2 = new Dundas.Charting.WinControl.ChartArea();
			Dundas.Charting.WinControl.Legend legend2 = new Dundas.Charting.WinControl.Legend();
			Dundas.Charting.WinControl.Series series3 = new Dundas.Charting.WinControl.Series();
			Dundas.Charting.WinControl.Title title2 = new Dundas.Charting.WinControl.Title();
			this.GraphUnitsPage = new System.Windows.Forms.TabPage();
			this.cbEnableChartToolbarUnits = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.ChartUnits = new Dundas.Charting.WinControl.Chart();
			this.tbCopy = new System.Windows.Forms.TextBox();
			this.cbEnableChartToolbarPrice = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.ChartPrice = new Dundas.Charting.WinControl.Chart();
			this.GraphPricePage = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.cbReportType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbBranchName = new System.Windows.Forms.ComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.GridPage = new System.Windows.Forms.TabPage();
			this.cbViewType = new System.Windows.Forms.ComboBox();
			this.lbGridDetail = new System.Windows.Forms.Label();
			this.lbNumberItems2 = new System.Windows.Forms.Label();
			this.dtG01 = new Janus.Windows.GridEX.GridEX();
			this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
			this.lbMonth = new System.Windows.Forms.Label();
			this.lbEndYear = new System.Windows.Forms.Label();
			this.cbPriceType = new System.Windows.Forms.ComboBox();
			this.dpEndYear = new System.Windows.Forms.DateTimePicker();
			this.pbPercent = new System.Windows.Forms.ProgressBar();
			this.dpStartYear = new System.Windows.Forms.DateTimePicker();
			this.lbStartYear = new System.Windows.Forms.Label();
			this.cbMonth = new System.Windows.Forms.ComboBox();
			this.cbShowNumber = new System.Windows.Forms.CheckBox();
			this.btCancel = new System.Windows.Forms.Button();
			this.btSearch = new System.Windows.Forms.Button();
			this.GraphUnitsPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).BeginInit();
			this.GraphPricePage.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.GridPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
			this.ctMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// GraphUnitsPage
			// 
			this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbarUnits);
			this.GraphUnitsPage.Controls.Add(this.label4);
			this.GraphUnitsPage.Controls.Add(this.ChartUnits);
			this.GraphUnitsPage.Location = new System.Drawing.Point(4, 25);
			this.GraphUnitsPage.Name = "GraphUnitsPage";
			this.GraphUnitsPage.Padding = new System.Windows.Forms.Padding(3);
			this.GraphUnitsPage.Size = new System.Drawing.Size(760, 366);
			this.GraphUnitsPage.TabIndex = 0;
			this.GraphUnitsPage.Text = "กราฟ Units";
			this.GraphUnitsPage.UseVisualStyleBackColor = true;
			// 
			// cbEnableChartToolbarUnits
			// 
			this.cbEnableChartToolbarUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbEnableChartToolbarUnits.Location = new System.Drawing.Point(496, 6);
			this.cbEnableChartToolbarUnits.Name = "cbEnableChartToolbarUnits";
			this.cbEnableChartToolbarUnits.Size = new System.Drawing.Size(258, 20);
			this.cbEnableChartToolbarUnits.TabIndex = 0;
			this.cbEnableChartToolbarUnits.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
			this.cbEnableChartToolbarUnits.UseVisualStyleBackColor = true;
			this.cbEnableChartToolbarUnits.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarUnits_CheckedChanged);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(6, 3);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(352, 20);
			this.label4.TabIndex = 1;
			this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนขาย)";
			this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ChartUnits
			// 
			this.ChartUnits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ChartUnits.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ChartUnits.BackGradientEndColor = System.Drawing.Color.White;
			this.ChartUnits.BackGradientType = Dundas.Charting.WinControl.GradientType.TopBottom;
			this.ChartUnits.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			this.ChartUnits.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			this.ChartUnits.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
			this.ChartUnits.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
			this.ChartUnits.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
			this.ChartUnits.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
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
			chartArea1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			chartArea1.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			chartArea1.Name = "Default";
			chartArea1.ShadowOffset = 2;
			this.ChartUnits.ChartAreas.Add(chartArea1);
			legend1.Alignment = System.Drawing.StringAlignment.Far;
			legend1.BackColor = System.Drawing.Color.White;
			legend1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			legend1.Docking = Dundas.Charting.WinControl.LegendDocking.Bottom;
			legend1.Name = "Default";
			legend1.ShadowOffset = 2;
			this.ChartUnits.Legends.Add(legend1);
			this.ChartUnits.Location = new System.Drawing.Point(9, 26);
			this.ChartUnits.Name = "ChartUnits";
			this.ChartUnits.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
			series2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			series2.CustomAttributes = "LabelStyle=Top";
			series2.Name = "Default";
			series2.ShadowOffset = 1;
			series2.ShowLabelAsValue = true;
			series2.SmartLabels.Enabled = true;
			this.ChartUnits.Series.Add(series2);
			this.ChartUnits.Size = new System.Drawing.Size(745, 334);
			this.ChartUnits.TabIndex = 2;
			title1.Name = "Title1";
			title1.Text = "UNITS REPORT";
			this.ChartUnits.Titles.Add(title1);
			this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
			// 
			// tbCopy
			// 
			this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCopy.Enabled = false;
			this.tbCopy.Location = new System.Drawing.Point(742, 12);
			this.tbCopy.Name = "tbCopy";
			this.tbCopy.Size = new System.Drawing.Size(38, 20);
			this.tbCopy.TabIndex = 17;
			this.tbCopy.Visible = false;
			// 
			// cbEnableChartToolbarPrice
			// 
			this.cbEnableChartToolbarPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cbEnableChartToolbarPrice.Location = new System.Drawing.Point(496, 6);
			this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
			this.cbEnableChartToolbarPrice.Size = new System.Drawing.Size(258, 20);
			this.cbEnableChartToolbarPrice.TabIndex = 1;
			this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
			this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
			this.cbEnableChartToolbarPrice.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label3.Location = new System.Drawing.Point(6, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(352, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาขาย)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ChartPrice
			// 
			this.ChartPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.ChartPrice.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ChartPrice.BackGradientEndColor = System.Drawing.Color.White;
			this.ChartPrice.BackGradientType = Dundas.Charting.WinControl.GradientType.TopBottom;
			this.ChartPrice.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			this.ChartPrice.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			this.ChartPrice.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
			this.ChartPrice.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
			this.ChartPrice.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
			this.ChartPrice.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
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
			chartArea2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			chartArea2.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
			chartArea2.Name = "Default";
			chartArea2.ShadowOffset = 2;
			this.ChartPrice.ChartAreas.Add(chartArea2);
			legend2.Alignment = System.Drawing.StringAlignment.Far;
			legend2.BackColor = System.Drawing.Color.White;
			legend2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			legend2.Docking = Dundas.Charting.WinControl.LegendDocking.Bottom;
			legend2.Name = "Default";
			legend2.ShadowOffset = 2;
			this.ChartPrice.Legends.Add(legend2);
			this.ChartPrice.Location = new System.Drawing.Point(9, 26);
			this.ChartPrice.Name = "ChartPrice";
			this.ChartPrice.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
			series3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			series3.CustomAttributes = "LabelStyle=Top";
			series3.Name = "Default";
			series3.ShadowOffset = 1;
			series3.ShowLabelAsValue = true;
			series3.SmartLabels.Enabled = true;
			this.ChartPrice.Series.Add(series3);
			this.ChartPrice.Size = new System.Drawing.Size(745, 334);
			this.ChartPrice.TabIndex = 2;
			title2.Name = "Title1";
			title2.Text = "PRICE REPORT";
			this.ChartPrice.Titles.Add(title2);
			this.ChartPrice.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
			this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
			this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
			// 
			// GraphPricePage
			// 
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
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label2.Location = new System.Drawing.Point(12, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(229, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "Report &Type (เลือกรายงาน)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbReportType
			// 
			this.cbReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbReportType.ForeColor = System.Drawing.Color.Brown;
			this.cbReportType.Items.AddRange(new object[] {
            "Daily (รายวัน)",
            "Monthly (รายเดือน)",
            "Yearly (รายปี)"});
			this.cbReportType.Location = new System.Drawing.Point(12, 25);
			this.cbReportType.Name = "cbReportType";
			this.cbReportType.Size = new System.Drawing.Size(235, 24);
			this.cbReportType.TabIndex = 1;
			this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
			this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label1.Location = new System.Drawing.Point(253, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(235, 16);
			this.label1.TabIndex = 2;
			this.label1.Text = "&Branch Name (ชื่อสาขา)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label5.Location = new System.Drawing.Point(494, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(229, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "&Price Type (เลือกแบบยอดขาย)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbBranchName
			// 
			this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
			this.cbBranchName.Location = new System.Drawing.Point(253, 25);
			this.cbBranchName.Name = "cbBranchName";
			this.cbBranchName.Size = new System.Drawing.Size(235, 24);
			this.cbBranchName.TabIndex = 3;
			this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.GridPage);
			this.tabControl1.Controls.Add(this.GraphUnitsPage);
			this.tabControl1.Controls.Add(this.GraphPricePage);
			this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.tabControl1.Location = new System.Drawing.Point(12, 130);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(768, 395);
			this.tabControl1.TabIndex = 13;
			// 
			// GridPage
			// 
			this.GridPage.Controls.Add(this.cbViewType);
			this.GridPage.Controls.Add(this.lbGridDetail);
			this.GridPage.Controls.Add(this.lbNumberItems2);
			this.GridPage.Controls.Add(this.dtG01);
			this.GridPage.Location = new System.Drawing.Point(4, 25);
			this.GridPage.Name = "GridPage";
			this.GridPage.Padding = new System.Windows.Forms.Padding(3);
			this.GridPage.Size = new System.Drawing.Size(760, 366);
			this.GridPage.TabIndex = 1;
			this.GridPage.Text = "รายงาน";
			this.GridPage.UseVisualStyleBackColor = true;
			// 
			// cbViewType
			// 
			this.cbViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbViewType.ForeColor = System.Drawing.Color.Brown;
			this.cbViewType.Items.AddRange(new object[] {
            "Units (จำนวนขาย)",
            "Price (ราคาขาย)"});
			this.cbViewType.Location = new System.Drawing.Point(6, 7);
			this.cbViewType.Name = "cbViewType";
			this.cbViewType.Size = new System.Drawing.Size(170, 24);
			this.cbViewType.TabIndex = 0;
			this.cbViewType.SelectedIndexChanged += new System.EventHandler(this.cbViewType_SelectedIndexChanged);
			// 
			// lbGridDetail
			// 
			this.lbGridDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lbGridDetail.BackColor = System.Drawing.Color.Transparent;
			this.lbGridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbGridDetail.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbGridDetail.Location = new System.Drawing.Point(182, 3);
			this.lbGridDetail.Name = "lbGridDetail";
			this.lbGridDetail.Size = new System.Drawing.Size(378, 23);
			this.lbGridDetail.TabIndex = 1;
			this.lbGridDetail.Text = "Report Sell by Customer";
			this.lbGridDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbNumberItems2
			// 
			this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
			this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbNumberItems2.Location = new System.Drawing.Point(666, 3);
			this.lbNumberItems2.Name = "lbNumberItems2";
			this.lbNumberItems2.Size = new System.Drawing.Size(94, 23);
			this.lbNumberItems2.TabIndex = 2;
			this.lbNumberItems2.Text = "0 รายการ";
			this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// dtG01
			// 
			this.dtG01.AccessibleDescription = "";
			this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
			this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
			this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dtG01.AutoEdit = true;
			this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
			this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DataSourceAndDisplayRange;
			this.dtG01.ContextMenuStrip = this.ctMenuStrip;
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
			this.dtG01.Location = new System.Drawing.Point(6, 32);
			this.dtG01.Name = "dtG01";
			this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.dtG01.Size = new System.Drawing.Size(748, 328);
			this.dtG01.TabIndex = 3;
			this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
			this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
			this.dtG01.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.dtG01_RowDoubleClick);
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
			// lbMonth
			// 
			this.lbMonth.BackColor = System.Drawing.Color.Transparent;
			this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbMonth.Location = new System.Drawing.Point(12, 53);
			this.lbMonth.Name = "lbMonth";
			this.lbMonth.Size = new System.Drawing.Size(89, 20);
			this.lbMonth.TabIndex = 6;
			this.lbMonth.Text = "&Month (เดือน)";
			this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lbEndYear
			// 
			this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
			this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbEndYear.Location = new System.Drawing.Point(253, 53);
			this.lbEndYear.Name = "lbEndYear";
			this.lbEndYear.Size = new System.Drawing.Size(112, 20);
			this.lbEndYear.TabIndex = 10;
			this.lbEndYear.Text = "&End Year (ถึงปี)";
			this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbEndYear.Visible = false;
			// 
			// cbPriceType
			// 
			this.cbPriceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPriceType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
			this.cbPriceType.Items.AddRange(new object[] {
            "Exclude VAT (ยอดขาย ก่อนคิดภาษี)",
            "Include VAT (ยอดขาย รวมภาษีแล้ว)"});
			this.cbPriceType.Location = new System.Drawing.Point(494, 25);
			this.cbPriceType.Name = "cbPriceType";
			this.cbPriceType.Size = new System.Drawing.Size(235, 24);
			this.cbPriceType.TabIndex = 5;
			this.cbPriceType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbPriceType_KeyPress);
			// 
			// dpEndYear
			// 
			this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
			this.dpEndYear.CustomFormat = "yyyy";
			this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpEndYear.Location = new System.Drawing.Point(253, 76);
			this.dpEndYear.Name = "dpEndYear";
			this.dpEndYear.Size = new System.Drawing.Size(112, 22);
			this.dpEndYear.TabIndex = 11;
			this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			this.dpEndYear.Visible = false;
			this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
			// 
			// pbPercent
			// 
			this.pbPercent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pbPercent.Location = new System.Drawing.Point(122, 531);
			this.pbPercent.Name = "pbPercent";
			this.pbPercent.Size = new System.Drawing.Size(512, 23);
			this.pbPercent.TabIndex = 15;
			this.pbPercent.Visible = false;
			// 
			// dpStartYear
			// 
			this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
			this.dpStartYear.CustomFormat = "yyyy";
			this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dpStartYear.Location = new System.Drawing.Point(116, 76);
			this.dpStartYear.Name = "dpStartYear";
			this.dpStartYear.Size = new System.Drawing.Size(131, 22);
			this.dpStartYear.TabIndex = 9;
			this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
			this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
			// 
			// lbStartYear
			// 
			this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
			this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lbStartYear.Location = new System.Drawing.Point(116, 53);
			this.lbStartYear.Name = "lbStartYear";
			this.lbStartYear.Size = new System.Drawing.Size(131, 20);
			this.lbStartYear.TabIndex = 8;
			this.lbStartYear.Text = "&Year (ปี)";
			this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cbMonth
			// 
			this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbMonth.ForeColor = System.Drawing.Color.Brown;
			this.cbMonth.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
			this.cbMonth.Location = new System.Drawing.Point(12, 76);
			this.cbMonth.Name = "cbMonth";
			this.cbMonth.Size = new System.Drawing.Size(98, 24);
			this.cbMonth.TabIndex = 7;
			this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
			// 
			// cbShowNumber
			// 
			this.cbShowNumber.Checked = true;
			this.cbShowNumber.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbShowNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.cbShowNumber.Location = new System.Drawing.Point(12, 104);
			this.cbShowNumber.Name = "cbShowNumber";
			this.cbShowNumber.Size = new System.Drawing.Size(285, 20);
			this.cbShowNumber.TabIndex = 12;
			this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
			this.cbShowNumber.UseVisualStyleBackColor = true;
			this.cbShowNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowNumber_KeyPress);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btCancel.BackColor = System.Drawing.Color.Moccasin;
			this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
			this.btCancel.Location = new System.Drawing.Point(12, 527);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(104, 32);
			this.btCancel.TabIndex = 14;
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
			this.btSearch.Location = new System.Drawing.Point(640, 527);
			this.btSearch.Name = "btSearch";
			this.btSearch.Size = new System.Drawing.Size(140, 32);
			this.btSearch.TabIndex = 16;
			this.btSearch.Text = "&Search (ค้นหา)";
			this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSearch.UseVisualStyleBackColor = false;
			this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
			// 
			// fReportSellServiceByCustomer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.tbCopy);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbReportType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.cbBranchName);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.lbMonth);
			this.Controls.Add(this.lbEndYear);
			this.Controls.Add(this.cbPriceType);
			this.Controls.Add(this.btSearch);
			this.Controls.Add(this.dpEndYear);
			this.Controls.Add(this.pbPercent);
			this.Controls.Add(this.dpStartYear);
			this.Controls.Add(this.lbStartYear);
			this.Controls.Add(this.cbMonth);
			this.Controls.Add(this.cbShowNumber);
			this.Name = "fReportSellServiceByCustomer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Report Sell Service By Customer (รายงานการขายบริการ ตามลูกค้า)";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.fReportSellServiceByCustomer_Load);
			this.GraphUnitsPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChartUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChartPrice)).EndInit();
			this.GraphPricePage.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.GridPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
			this.ctMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
