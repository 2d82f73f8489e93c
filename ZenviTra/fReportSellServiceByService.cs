/*
 * Builds a sales report for service lines: it sums quantities and amounts per service name by day
 * of one month, by month of one year, or by year over a range, and shows the result in a grid and
 * two column charts. Load applies two access rights, fills the branch list and creates the Daily
 * and Monthly tables. btSearch_Click reads the filters, runs a distinct-name query and a detail
 * query that are both sorted by name, and merges them into one row per name plus a leading total
 * row. It also fills both charts. InitGrid rebuilds the grid from iReportType and iViewType, and a
 * row double-click opens a single-service report with the filters that the last search stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

#region Using

using Dundas.Charting.WinControl;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

#endregion

namespace ZenviTra
{
    public partial class fReportSellServiceByService : Form
    {
        #region Default


        /// <summary>
        /// Must be assigned by the caller before the form loads, because Load calls it first. The
        /// form uses it for the connection string, the login branch number, the access checks and
        /// the decimal format strings that round and display every amount.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Not used by the report itself; it is only handed on to the single-service form opened
        /// from a row double-click.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Light grey fore colour that dtG01_FormattingRow gives to every cell whose value is zero,
        /// so cells with sales stand out against the many empty days, months or years.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Fore colour that dtG01_FormattingRow gives to non-zero cells of the total row, matching
        /// the red row style that the same handler sets on that row.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;

        /// <summary>
        /// Holds the table "Service", which has one row per distinct service name from the first
        /// query of a search. It is cleared and refilled on each search and is then read only to
        /// drive the outer loop of the merge.
        /// </summary>
        public DataSet ServiceDataSet = new DataSet();
        /// <summary>
        /// Holds the report tables the grid binds to. "Daily" and "Monthly" are created once by
        /// InitReportDataSet at load, and "Yearly" is created on the first yearly search and
        /// reshaped on later ones. Each table has ServiceName, TotalUnit, TotalPrice and then a
        /// Unit and a Price column per period.
        /// </summary>
        public DataSet ReportDataSet = new DataSet();
        /// <summary>
        /// Holds the table "Temp" of detail sale lines from the second query of a search, sorted by
        /// service name. It is walked with a forward-only cursor against ServiceDataSet.
        /// </summary>
        public DataSet TempDataSet = new DataSet();


        /// <summary>
        /// Which table the grid shows: 0 before any search, 1 daily, 2 monthly, 3 yearly. It is set
        /// at the start of each report branch of btSearch_Click. InitGrid, ChangeGridFormat and
        /// dtG01_FormattingRow all branch on it, and cbViewType only rebuilds the grid once it is
        /// non-zero.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// cbViewType index plus one: 1 shows the per-period Unit columns and 2 the per-period
        /// Price columns. Load selects index 0 and so makes it 1 before any grid is built. Any
        /// other value would leave only the three fixed columns.
        /// </summary>
        private int iViewType = 0;
        /// <summary>
        /// Year range of the last yearly search. InitGrid and dtG01_FormattingRow use these to name
        /// the year columns, so they must match the columns that the same search added to the
        /// Yearly table.
        /// </summary>
        private int iStartYear = 0;
        private int iEndYear = 0;

        /// <summary>
        /// iMonth, lBranchNumber, iPriceType, dtStartYear and dtEndYear are copies of the filters
        /// taken at each search. The row double-click passes these on, so the drill-down follows
        /// the last search rather than whatever the controls show now.
        /// </summary>
        private int iMonth = 0;
        private long lBranchNumber = 0;
        private int iPriceType = 0;
        private DateTime dtStartYear = DateTime.Now;
        private DateTime dtEndYear = DateTime.Now;

        /// <summary>
        /// Access rights read once in Load. Without the first, the grid's Copy menu item is
        /// disabled. Without the second, the branch list is locked on the entry GetAllBranch
        /// selected.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanViewOtherBranchReport = false;

        #endregion
            
        #region Constructor

        /// <summary>
        /// Only creates the controls. Data and access work waits for Load, by which time myClass
        /// must have been set.
        /// </summary>
        public fReportSellServiceByService()
        {
            InitializeComponent();
        }


        #endregion

        #region Load

        /// <summary>
        /// Applies access rights, then sets default selections and builds the data tables. Setting
        /// SelectedIndex on the combos raises their SelectedIndexChanged handlers, so the filter
        /// controls shown and iViewType are already right when the form appears. InitReportDataSet
        /// must run before any search, because btSearch_Click indexes Tables["Daily"] and
        /// Tables["Monthly"] without creating them.
        /// </summary>
        private void fReportSellServiceByService_Load(object sender, EventArgs e)
        {
            bool bStatus = true;
            string strError = "";

            // Each right is asked for by name through myClass, and the answer decides which
            // controls stay usable for the rest of the form's life.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");

            // Only the Copy item is disabled; Select All Rows stays available in the grid's
            // context menu.
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }

            // With the combo disabled, the user cannot change the branch GetAllBranch selected, so
            // each search is filtered to that branch. If no entry matched the login branch, the
            // search still falls back to the login branch through the -1 case.
            if (m_bCanViewOtherBranchReport == false)
            {
                cbBranchName.Enabled = false;
            }

            if (bStatus)
            {
                // Index 0 is the daily report, and its handler shows the month and single-year
                // controls. Price type index 1 is the VAT-inclusive choice.
                cbReportType.SelectedIndex = 0;
                cbPriceType.SelectedIndex = 1;
                // Months 1 to 12 sit at indexes 0 to 11, so the current month minus one selects
                // it; for example, month 3 selects index 2, whose text is "3".
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // Raises cbViewType_SelectedIndexChanged, which sets iViewType to 1. No grid is
                // built yet, because iReportType is still 0.
                cbViewType.SelectedIndex = 0;
                // Only the year of each picker is used by the search, so the current date selects
                // the current year for both the single and the end year.
                dpStartYear.Value = DateTime.Now;
                dpEndYear.Value = DateTime.Now;


                // Fills and selects the branch list, then creates the Daily and Monthly tables.
                GetAllBranch();
                InitReportDataSet();
                
                // Maximizes the window once the defaults and tables are in place.
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                MessageBox.Show(strError, "Error!", 
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }

        }

        /// <summary>
        /// Lets Escape close the form from any control. It tests the message's WParam against the
        /// Escape key code, and returning true keeps the key from reaching the focused control;
        /// every other key takes the normal path.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                Close();

                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills cbBranchName with a leading entry at index 0, then one "number - name" entry per
        /// Branch row in number order, and selects the entry whose number equals the login branch.
        /// If none matches, SelectedIndex stays -1, and btSearch_Click reads that as the login
        /// branch. The "number - name" text is what btSearch_Click later cuts at the first space to
        /// recover the number.
        /// </summary>
        private void GetAllBranch()
        {
            int i = 0;
            
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            myConnection.Open();
            myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader myReader = myCommand.ExecuteReader();

            // Index 0 is the entry btSearch_Click treats as "no branch filter", since it leaves
            // TempNumber at 0.
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            i++;

            while (myReader.Read())
            {
                // i is both the insert position and the combo index, so it can be used directly as
                // SelectedIndex for a match. TrimEnd removes padding from the name; GetInt32 means
                // BranchNumber must read as a 32-bit integer.
                cbBranchName.Items.Insert(i, myReader.GetInt32(0).ToString() + " - " +  myReader.GetString(1).TrimEnd());

                // Compares against the login branch, so the user's own branch is preselected; a
                // later match would override an earlier one.
                if (myReader.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = i;
                }

                i++;
            }

            // The reader is closed before the connection, so the connection is free when it is
            // closed.
            myReader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Enter (character 13) moves focus along a fixed chain: report type, branch, price type,
        /// month or year, end year, service name and back to report type. Each handler skips
        /// controls that cbReportType_SelectedIndexChanged has hidden by checking Visible.
        /// </summary>
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbBranchName.Focus();
            }
        }

        /// <summary>
        /// Enter on the branch list moves on to the price type.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbPriceType.Focus();
            }
        }

        /// <summary>
        /// The month combo is only visible in the daily report, so for monthly and yearly reports
        /// Enter jumps straight to the year picker.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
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

        /// <summary>
        /// The year picker is always made visible by cbReportType_SelectedIndexChanged, so in
        /// practice Enter here goes to the year; the service name is the fallback.
        /// </summary>
        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (dpStartYear.Visible)
                {
                    dpStartYear.Focus();
                }
                else
                {
                    tbServiceName.Focus();
                }
            }
        }

        /// <summary>
        /// The end-year picker is visible only in the yearly report; otherwise the chain continues
        /// at the service name box.
        /// </summary>
        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (dpEndYear.Visible)
                {
                    dpEndYear.Focus();
                }
                else
                {
                    tbServiceName.Focus();
                }

            }
        }

        /// <summary>
        /// Last date control in the chain; Enter goes to the service name box.
        /// </summary>
        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbServiceName.Focus();
            }
        }

        /// <summary>
        /// Selects the whole text on entry, so typing replaces the previous filter instead of
        /// appending to it.
        /// </summary>
        private void tbServiceName_Enter(object sender, EventArgs e)
        {
            tbServiceName.SelectAll();
        }

        /// <summary>
        /// Enter closes the focus chain by returning to the first filter control, not by starting a
        /// search.
        /// </summary>
        private void tbServiceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// The checkbox is outside the Enter chain, but Enter on it also returns focus to the
        /// report type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Shows the filter controls that the chosen report needs. Daily (0) shows month and year;
        /// Monthly (1) shows only the year; Yearly (2) shows start and end year and relabels the
        /// first picker. The Enter-key handlers read these Visible flags to decide where focus goes
        /// next.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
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

        #endregion

        #region MakeTrueValue

        /// <summary>
        /// Prepares control values before a search reads them. btSearch_Click calls it before
        /// building the LIKE parameter, so the pattern and the empty-text tests use the trimmed
        /// service name.
        /// </summary>
        private void MakeTrueValue()
        {
            // Trimming also writes back to the box, so a name made only of spaces becomes empty
            // and the name filter is left out of both queries.
            tbServiceName.Text = tbServiceName.Text.Trim();


            // If a year picker has focus, focus moves to the search button and straight back. The
            // picker loses and regains focus before the search reads its Value, and the same
            // picker is left focused afterwards.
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
        #endregion

        #region Chart

        /// <summary>
        /// Shows or hides the units chart's built-in toolbar to match the checkbox; nothing else in
        /// the form changes it.
        /// </summary>
        private void cbEnableChartToolbarUnits_CheckedChanged(object sender, EventArgs e)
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
        /// Same toggle for the price chart's toolbar, driven by its own checkbox.
        /// </summary>
        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, EventArgs e)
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

        #endregion

        #region Search

        /// <summary>
        /// Creates the Daily and Monthly tables once at load. Each has ServiceName (string),
        /// TotalUnit and TotalPrice (decimal), then a decimal pair per period named like "5:Unit"
        /// and "5:Price". That gives 3 + 62 = 65 columns for 31 days and 3 + 24 = 27 for 12 months.
        /// A second call would fail, because the DataSet already holds tables with these names.
        /// </summary>
        private void InitReportDataSet()
        {
            // These resolve to the string and decimal types. Every report column is one of the
            // two, which is why ChangeGridFormat only ever takes its decimal branch for numbers.
            System.Type SType = System.Type.GetType("System.String");
            System.Type DType = System.Type.GetType("System.Decimal");
           

            //--- Daily --//
            //------ Column Definition -------//
            DataTable dtTable = new DataTable("Daily");
            DataColumn dcColumn;
            // The table is added to ReportDataSet before its columns; the columns are then added
            // on the same object.
            ReportDataSet.Tables.Add(dtTable);

            // The first three columns must stay ServiceName, TotalUnit and TotalPrice in this
            // order. The yearly rebuild keeps columns 0 to 2 and drops everything after them.
            dcColumn = new DataColumn();
            dcColumn.DataType = SType;
            dcColumn.ColumnName = "ServiceName";
            dtTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = DType;
            dcColumn.ColumnName = "TotalUnit";
            dtTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = DType;
            dcColumn.ColumnName = "TotalPrice";
            dtTable.Columns.Add(dcColumn);

            // Each day gets its Unit column, then its Price column. Keys such as "31:Price" are
            // built the same way in btSearch_Click, InitGrid and dtG01_FormattingRow, so all four
            // places must agree on the pattern.
            for (int i = 1; i <= 31; i++)
            {
                dcColumn = new DataColumn();
                dcColumn.DataType = DType;
                dcColumn.ColumnName = i.ToString() + ":Unit";
                dtTable.Columns.Add(dcColumn);

                dcColumn = new DataColumn();
                dcColumn.DataType = DType;
                dcColumn.ColumnName = i.ToString() + ":Price";
                dtTable.Columns.Add(dcColumn);
            }

            //-Monthly-//
            //------ Column Definition -------//
            dtTable = new DataTable("Monthly");
            // The monthly table follows the same layout with 12 period pairs, one per month
            // number.
            ReportDataSet.Tables.Add(dtTable);

            dcColumn = new DataColumn();
            dcColumn.DataType = SType;
            dcColumn.ColumnName = "ServiceName";
            dtTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = DType;
            dcColumn.ColumnName = "TotalUnit";
            dtTable.Columns.Add(dcColumn);

            dcColumn = new DataColumn();
            dcColumn.DataType = DType;
            dcColumn.ColumnName = "TotalPrice";
            dtTable.Columns.Add(dcColumn);

            // Months run 1 to 12, matching the MONTH() value read from the detail query.
            for (int i = 1; i <= 12; i++)
            {
                dcColumn = new DataColumn();
                dcColumn.DataType = DType;
                dcColumn.ColumnName = i.ToString() + ":Unit";
                dtTable.Columns.Add(dcColumn);

                dcColumn = new DataColumn();
                dcColumn.DataType = DType;
                dcColumn.ColumnName = i.ToString() + ":Price";
                dtTable.Columns.Add(dcColumn);
            }

        }

        /// <summary>
        /// Runs the report selected in cbReportType. One connection stays open for the whole click
        /// and closes at the end. Failures are recorded in bStatus and strError, each later step
        /// runs only while bStatus holds, and one message box reports the first error. Each branch
        /// clears its table, fills Service and Temp, merges them into rows, adds a total row at
        /// position 0, rebuilds both charts and calls InitGrid.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataAdapter myDA;
            // Filled with the Service rows, sorted again by the DataTable, and walked by index in
            // the outer loop of the merge.
            DataRow[] drServiceRow = null;

            string strTemp = "";
            long TempNumber = 0;
            bool bStatus = true;
            string strError = "";
            // iCur holds the selected month in the daily branch. Inside the monthly and yearly
            // loops it is reused for the month or year of each detail row. iSDate and iEDate hold
            // the start and end years read from the pickers.
            int iCur = 0;
            int iSDate = 0;
            int iEDate = 0;
            int i = 0;
            string strProduct = "";
            decimal dTotalUnit;
            decimal dTotalPrice;
            decimal dNumber;
            decimal dPriceBV;
            decimal dPrice;
            decimal dPercentVat;
            decimal dMoney;
            decimal dTotalPriceOfSell;
            decimal dDiscountPercentEx;
            decimal dDiscountPercent;
            decimal dVatType;
            // Reused for each service row in turn and finally for the total row, which is filled
            // from the per-period arrays.
            DataRow drInsert = null;
            decimal dRowTotalUnit;
            decimal dRowTotalPrice;
            // Cursor into the Temp rows, shared across all passes of the outer loop; it is reset
            // to 0 before each merge.
            int iTempRow = 0;

            bool bStatus2 = true;
            // Grand totals across every service row of this click; the total row and the chart
            // series names are built from them.
            decimal dSumTotalUnit = 0;
            decimal dSumTotalPrice = 0;
            string strGraphTitleUnits;
            string strGraphTitlePrice;
            decimal dContainVar;

            // Holds each chart value after it has been rounded to the configured decimal places,
            // just before it becomes a point.
            decimal dGraphDecimal;


            // The wait cursor is restored only at the end of this handler, after the message box
            // step.
            this.Cursor = Cursors.WaitCursor;
            // Must come before the parameter is built, so the pattern uses the trimmed name.
            MakeTrueValue();

            // One parameter serves both queries of whichever report runs. The name is wrapped as
            // "%name%", so any LineText containing it matches; typing "cut" matches every service
            // line with "cut" anywhere in it. The queries only use it when the box is not empty.
            myCommand.Parameters.AddWithValue("@ServiceName", "%" + tbServiceName.Text + "%");


            // Opened once for both queries; each SqlDataAdapter.Fill finds it open and leaves it
            // open.
            myConnection.Open();

            if (bStatus)
            {
                try
                {
                    // Both charts lose all series, including the design-time "Default" series, so
                    // each search adds fresh series named after its own totals.
                    ChartUnits.Series.Clear();
                    ChartPrice.Series.Clear();
                } catch(Exception ex)
                {
                    // A failure here skips the whole report and is shown by the message box at the
                    // end.
                    bStatus = false;
                    strError = ex.Message;
                }
            }

          
            
           if (bStatus)
           {
                    // Branch filter. SelectedIndex -1 (the login branch was not in the list) means
                    // the login branch; 0 means all branches, with TempNumber left at 0. Any other
                    // entry is cut at its first space, so "12 - name" gives "12" and then 12.
                    TempNumber = 0;
                    if (cbBranchName.SelectedIndex < 0)
                    {
                        TempNumber = myClass.BranchNumber;
                    }
                    else if (cbBranchName.SelectedIndex != 0)
                    {
                        i = 0;
                        strTemp = "";
                        // Once a space is found, the text is cut at that position and i is set to
                        // the length to end the loop; Remove(i, Length - i) keeps only the
                        // characters before the space.
                        for (; i < cbBranchName.Text.Length; i++)
                        {
                            if (cbBranchName.Text[i] == ' ')
                            {
                                strTemp = cbBranchName.Text.Remove(i, cbBranchName.Text.Length - i);
                                i = cbBranchName.Text.Length;
                            }
                        }
                        TempNumber = Convert.ToInt32(strTemp);

                    }
                    // The filters are stored in fields for the drill-down form. iMonth is read
                    // from the month combo even for monthly and yearly reports, where the hidden
                    // combo still holds its last item.
                    lBranchNumber = TempNumber;
                    iPriceType = cbPriceType.SelectedIndex;
                    iMonth = Convert.ToInt32( cbMonth.Text);
                    dtStartYear = dpStartYear.Value;
                    dtEndYear = dpEndYear.Value;

                    // Daily report for the selected month and year, one column pair per day 1 to
                    // 31.
                    if (cbReportType.SelectedIndex == 0)
                    {
                            int iDay = 0;
                            // Indexed directly by day number, so the size is 32 and slot 0 is not
                            // used. They collect per-day sums across all services for the total
                            // row and the charts.
                            decimal[] yTotalUnits = new Decimal[32];
                            decimal[] yTotalPrice = new Decimal[32];

                            for (int y = 1; y <= 31; y++)
                            {
                                yTotalUnits[y] = 0;
                                yTotalPrice[y] = 0;
                            }

                            // Set before the queries run, so InitGrid and the formatting handler
                            // treat the grid as daily even if a later step fails.
                            iReportType = 1;
                            // Removes the previous daily results; the columns stay, since they do
                            // not depend on the filter.
                            ReportDataSet.Tables["Daily"].Rows.Clear();

                            // The month comes from the combo text ("1" to "12") and the year from
                            // the start picker.
                            iCur = Convert.ToInt32(cbMonth.Text);
                            iSDate = dpStartYear.Value.Year;

                            // Price type 0 reports amounts without VAT and 1 with VAT; the grid
                            // header says which.
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                lbGridDetail.Text = "Report Sell Service by Service" +
                                             " Exclude VAT (EV) Daily [ " +
                                             iCur.ToString() + " / " + iSDate.ToString() + " ]";
                            }
                            else
                            {
                                lbGridDetail.Text = "Report Sell Service by Service" +
                                                " Include VAT (IV) Daily [ " +
                                                iCur.ToString() + " / " + iSDate.ToString() + " ]";
                            }

                            //---ServiceDataSet--//
                            myCommand.CommandText = "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'" +
                                  " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber " +
                                  " AND SellD.SellNumber = Sell.SellNumber " +
                                  " WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iCur.ToString() +
                                  " AND YEAR(Sell.DateTime) = " + iSDate.ToString() +
                                  " AND Sell.Status IS NULL ";

                            // The name condition is added only when the box has text; otherwise
                            // every service line of the period is included.
                            if (tbServiceName.Text != "")
                            {
                                myCommand.CommandText = myCommand.CommandText +
                                    " AND SellD.LineText LIKE @ServiceName";
                            }

                            //---เลือกสาขา--//
                            if (TempNumber > 0)
                            {
                                // Applied only for a positive branch number, so 0 from the
                                // all-branches entry adds no branch condition.
                                myCommand.CommandText = myCommand.CommandText +
                                                        " AND Sell.BranchNumber = " + TempNumber.ToString();
                            }

                            // Both queries sort by ServiceName in SQL; the merge loop depends on
                            // the two lists coming back in the same order.
                            myCommand.CommandText = myCommand.CommandText +
                               " ORDER BY ServiceName ASC ";



                            // Clear empties the previous results before Fill loads the distinct
                            // names into the table "Service".
                            try
                            {
                                myDA = new SqlDataAdapter();
                                myDA.SelectCommand = myCommand;
                                ServiceDataSet.Clear();
                                myDA.Fill(ServiceDataSet, "Service");
                                myDA.Dispose();

                            }
                            catch (Exception myException)
                            {
                                bStatus = false;
                                // The error text is kept, and the detail query, the merge and the
                                // chart steps below are all skipped.
                                strError = myException.Message;
                            }
                            //-End-//



                            if (bStatus)
                            {
                                // One row per service line in the month, with its day, quantity
                                // and line price, plus the header fields (PercentVat, Money,
                                // PriceBV, TotalPrice, VatType) that the discount and VAT
                                // arithmetic needs.
                                myCommand.CommandText = "SELECT RTRIM(SellD.LineText) AS 'ServiceName'" +
                                                        ",DAY(Sell.DateTime) AS 'DayRead'," +
                                                        "SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money," +
                                                        "Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
                                                        "FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = " +
                                                        "Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber " +
                                                        "WHERE  SellD.Type = 2" +
                                                        " AND MONTH(Sell.DateTime) = " + iCur.ToString() +
                                                        " AND YEAR(Sell.DateTime) = " + iSDate.ToString() +
                                                        " AND Sell.Status IS NULL";

                                // Same name and branch conditions as the name query, so every
                                // detail row's name appears in the Service list.
                                if (tbServiceName.Text != "")
                                {
                                    myCommand.CommandText = myCommand.CommandText +
                                        " AND SellD.LineText LIKE @ServiceName";
                                }

                                //---เลือกสาขา--//
                                if (TempNumber > 0)
                                {
                                    myCommand.CommandText = myCommand.CommandText +
                                                            " AND Sell.BranchNumber = " + TempNumber.ToString();
                                }

                                // Same ordering as the name query; the merge walk depends on it.
                                myCommand.CommandText = myCommand.CommandText +
                                   " ORDER BY ServiceName ASC ";

                                // TempDataSet is cleared first, so "Temp" holds only this search's
                                // detail rows.
                                try
                                {
                                    myDA = new SqlDataAdapter();
                                    myDA.SelectCommand = myCommand;
                                    TempDataSet.Clear();
                                    myDA.Fill(TempDataSet, "Temp");
                                    myDA.Dispose();
                                }
                                catch (Exception myException)
                                {
                                    bStatus = false;
                                    strError = myException.Message;
                                }
                            }
                            //-End-//

                            //--- Temp --//
                            if (bStatus)
                            {
                                // The DataTable sorts the names again with its own string
                                // comparison, so the outer loop's order is not necessarily SQL's.
                                drServiceRow = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");
                                // The bar runs from 0 to the number of names and follows the outer
                                // loop index.
                                pbPercent.Maximum = drServiceRow.Length;
                                pbPercent.Minimum = 0;
                                pbPercent.Value = 0;
                                pbPercent.Visible = true;

                                iTempRow = 0;
                                // Merge walk over two lists that are both sorted by ServiceName.
                                // drServiceRow gives each distinct name once, and iTempRow is a cursor
                                // into the detail rows that only ever moves forward. Each outer
                                // pass consumes the run of detail rows carrying the current name,
                                // so the walk depends on both lists being in the same order. A
                                // detail row whose name is out of step ends the inner loop and is
                                // not counted for that name. The outer loop also stops once the
                                // cursor has passed the last detail row, so no service rows are
                                // added after that point.
                                for (i = 0; i < drServiceRow.Length & iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                                {
                                    pbPercent.Value = i;

                                    // TrimEnd matches the trimming applied to each detail name
                                    // before the comparison.
                                    strProduct = Convert.ToString(drServiceRow[i]["ServiceName"]).TrimEnd();
                                    // Every day's Unit and Price cell starts at 0. The
                                    // accumulation reads each cell back through Convert.ToDecimal,
                                    // which cannot take the DBNull of an unset cell, and days
                                    // without sales should show 0.
                                    drInsert = ReportDataSet.Tables["Daily"].NewRow();
                                    drInsert["ServiceName"] = strProduct;

                                    for (int x = 1; x <= 31; x++)
                                    {
                                        drInsert[x.ToString() + ":Unit"] = 0;
                                        drInsert[x.ToString() + ":Price"] = 0;
                                    }


                                    // Per-service sums over all days; they become TotalUnit and
                                    // TotalPrice of this row.
                                    dRowTotalUnit = 0;
                                    dRowTotalPrice = 0;


                                    // Cleared by the inner loop at the first detail row whose name
                                    // differs from strProduct.
                                    bStatus2 = true;

                                    // Consumes consecutive detail rows for strProduct and stops at
                                    // the first row with another name. iTempRow is left on that row,
                                    // ready for the next service.
                                    while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bStatus2)
                                    {
                                        // In the daily report names are compared without regard to
                                        // case, as in the monthly and yearly blocks.
                                        if (strProduct.ToUpper() == Convert.ToString(TempDataSet.Tables["Temp"].Rows[iTempRow]["ServiceName"])
                                            .TrimEnd().ToUpper())
                                        {

                                            // DAY() gives 1 to 31, which picks both the
                                            // "d:Unit"/"d:Price" columns and the slot in the
                                            // per-day arrays.
                                            iDay = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["DayRead"]);
                                            dNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                            dPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Price"]);
                                            dPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["PercentVat"]);
                                            dMoney = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Money"]);
                                            dPriceBV = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["PriceBV"]);
                                            dTotalPriceOfSell = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["TotalPrice"]);
                                            // VatType selects the formula below: 0 takes PriceBV
                                            // as the discounted total, and any other value takes
                                            // TotalPrice and treats the line price as already
                                            // including VAT.
                                            dVatType = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["VatType"]);

                                            // หาส่วนลด %
                                            if (dVatType == 0)
                                            {
                                                // Discount amount of the whole sale. For example,
                                                // Money 1000 and PriceBV 900 give 100.
                                                dContainVar = dMoney - dPriceBV;
                                            }
                                            else
                                            {
                                                dContainVar = dMoney - dTotalPriceOfSell;
                                            }



                                            // The discount as a share of Money; 100 of 1000 gives
                                            // 10. When Money is 0 the share is set to 100, which
                                            // scales this line's amounts to 0 and avoids dividing
                                            // by zero.
                                            if (dMoney != 0)
                                            {
                                                dDiscountPercentEx = (100 * dContainVar) / dMoney;
                                            }
                                            else
                                            {
                                                dDiscountPercentEx = 100;
                                            }


                                            // VatType 0: with price 200 and a 10 discount share,
                                            // dPrice becomes 200 * 0.9 = 180 without VAT, and
                                            // dDiscountPercent becomes 180 * 1.07 = 192.6 with
                                            // PercentVat 7. Other types: price 214 gives
                                            // dDiscountPercent 214 * 0.9 = 192.6 with VAT, and
                                            // dPrice 214 / 1.07 * 0.9 = 180 without VAT.
                                            if (dVatType == 0)
                                            {
                                                dPrice = dPrice * ((100 - dDiscountPercentEx) / 100);

                                                // Cal Discount Percent Include Vat
                                                dDiscountPercent = dPrice * ((100 + dPercentVat) / 100);
                                            }
                                            else
                                            {
                                                // Cal Discount Percent Include Vat
                                                dDiscountPercent = dPrice * ((100 - dDiscountPercentEx) / 100);

                                                // Cal Percent Real (Include,Exclude, Vat)
                                                // อัตราส่วน ส่วนลด%
                                                dPrice = dPrice / ((100 + dPercentVat) / 100);
                                                dPrice = dPrice * ((100 - dDiscountPercentEx) / 100);

                                            }

                                            // After this step dTotalUnit holds quantity times the
                                            // VAT-exclusive unit price and dTotalPrice quantity
                                            // times the VAT-inclusive one. For quantity 2 in the
                                            // example that is 360 and 385.2.
                                            dTotalUnit = dNumber * dPrice;
                                            // Rounds by formatting with myClass's decimal-places
                                            // format and parsing the text back, so stored amounts
                                            // carry only the configured number of places.
                                            dTotalUnit = Convert.ToDecimal(dTotalUnit.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dTotalPrice = dNumber * dDiscountPercent;
                                            dTotalPrice = Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));


                                            // Unit cells collect the quantity sold, not money.
                                            // Several lines of the same service on the same day
                                            // add into one cell.
                                            drInsert[iDay.ToString() + ":Unit"] =
                                                dNumber + Convert.ToDecimal(drInsert[iDay.ToString() + ":Unit"]);

                                            dRowTotalUnit += dNumber;
                                            yTotalUnits[iDay] += dNumber;

                                            // Price type 0 adds the VAT-exclusive amount to the
                                            // day's Price cell and the totals; otherwise the
                                            // VAT-inclusive amount is added. Quantities are added
                                            // the same way for both types.
                                            if (cbPriceType.SelectedIndex == 0)
                                            {
                                                drInsert[iDay.ToString() + ":Price"] =
                                                    dTotalUnit + Convert.ToDecimal(drInsert[iDay.ToString() + ":Price"]);

                                                dRowTotalPrice += dTotalUnit;
                                                yTotalPrice[iDay] += dTotalUnit;
                                            }
                                            else
                                            {
                                                drInsert[iDay.ToString() + ":Price"] =
                                                    dTotalPrice + Convert.ToDecimal(drInsert[iDay.ToString() + ":Price"]);

                                                dRowTotalPrice += dTotalPrice;
                                                yTotalPrice[iDay] += dTotalPrice;
                                            }

                                            // The cursor only advances on a match, so the first
                                            // row of the next name is kept for the next outer
                                            // pass.
                                            iTempRow++;
                                        }
                                        else
                                        {
                                            bStatus2 = false;
                                        }
                                    }



                                    // Stores this service's sums and adds them to the grand totals
                                    // for the total row and the series names.
                                    drInsert["TotalUnit"] = dRowTotalUnit;
                                    drInsert["TotalPrice"] = dRowTotalPrice;
                                    dSumTotalUnit += dRowTotalUnit;
                                    dSumTotalPrice += dRowTotalPrice;

                                    // Appended in name order; the total row is added later at
                                    // position 0.
                                    ReportDataSet.Tables["Daily"].Rows.Add(drInsert);

                                }
                            }
                            // Runs whether or not the merge succeeded, so the bar never stays
                            // visible after a search.
                            pbPercent.Value = 0;
                            pbPercent.Visible = false;
                            //-End-//

                            //--- insert TotalRow --// 
                            if (bStatus)
                            {
                                // The total row's ServiceName is this exact text with a leading
                                // space. dtG01_FormattingRow compares against the same literal to
                                // colour the row red, so the two must stay identical.
                                drInsert = ReportDataSet.Tables["Daily"].NewRow();
                                drInsert["ServiceName"] = " Total (รวมทั้งสิ้น)";
                                drInsert["TotalUnit"] = dSumTotalUnit;
                                drInsert["TotalPrice"] = dSumTotalPrice;

                                // Titles are cleared and rebuilt, so only the current report's
                                // title is shown.
                                ChartUnits.Titles.Clear();
                                ChartUnits.Titles.Add("Report Sell Service Units by Service Daily [ "
                                                        + iCur.ToString() + " / " + iSDate.ToString() + " ]");
                                ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                                ChartPrice.Titles.Clear();

                                if (cbPriceType.SelectedIndex == 0)
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Service Exclude VAT Daily [ "
                                                                            + iCur.ToString() + " / " + iSDate.ToString() + " ]");
                                }
                                else
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Service Include VAT Daily [ "
                                                                           + iCur.ToString() + " / " + iSDate.ToString() + " ]");
                                }


                                ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                                // The series names carry the grand totals, for example "Units
                                // (1,250.00)", and are then used as keys to reach the series just
                                // added.
                                strGraphTitleUnits = "Units (" + dSumTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                strGraphTitlePrice = "Price (" + dSumTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                                //---- Unit --//
                                ChartUnits.Series.Add(strGraphTitleUnits);
                                // Each search draws one column series per chart, with one column
                                // per period.
                                ChartUnits.Series[strGraphTitleUnits].Type = SeriesChartType.Column;

                                //---- Price --//
                                ChartPrice.Series.Add(strGraphTitlePrice);
                                ChartPrice.Series[strGraphTitlePrice].Type = SeriesChartType.Column;

                                // When unchecked, the new series keep the chart library's defaults
                                // and show no value labels.
                                if (cbShowNumber.Checked)
                                {
                                    ChartUnits.Series[strGraphTitleUnits].ShowLabelAsValue = true;
                                    ChartUnits.Series[strGraphTitleUnits].SmartLabels.Enabled = true;
                                    ChartPrice.Series[strGraphTitlePrice].ShowLabelAsValue = true;
                                    ChartPrice.Series[strGraphTitlePrice].SmartLabels.Enabled = true;
                                }

                                // Always adds 31 points, so days beyond the month's end (29 to 31
                                // in February) appear as zero columns. The same loop copies the
                                // per-day sums into the total row.
                                for (int hh = 1; hh <= 31; hh++)
                                {
                                    drInsert[hh.ToString() + ":Unit"] = yTotalUnits[hh];
                                    drInsert[hh.ToString() + ":Price"] = yTotalPrice[hh];
                                    // Chart values go through the same format round trip as the
                                    // stored amounts.
                                    dGraphDecimal = Convert.ToDecimal(yTotalUnits[hh].ToString(myClass.GetDecimalPlacesFormatString()));
                                    ChartUnits.Series[strGraphTitleUnits].Points.AddXY(hh.ToString(), dGraphDecimal);
                                    dGraphDecimal = Convert.ToDecimal(yTotalPrice[hh].ToString(myClass.GetDecimalPlacesFormatString()));
                                    ChartPrice.Series[strGraphTitlePrice].Points.AddXY(hh.ToString(), dGraphDecimal);
                                }

                                // InsertAt puts the total row first in the table, ahead of the
                                // service rows.
                                ReportDataSet.Tables["Daily"].Rows.InsertAt(drInsert, 0);

                                //-RecaclAxis-//
                                ChartUnits.ChartAreas["Default"].ReCalc();
                                ChartPrice.ChartAreas["Default"].ReCalc();

                                //-Init and Calc Grid- //
                                InitGrid();
                                lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                            }
                            //-End-//

                    }
                    else if (cbReportType.SelectedIndex == 1) // Monthly---------////
                    {
                            // Indexed by month number 1 to 12; slot 0 is not used.
                            decimal[] mTotalUnits = new Decimal[13];
                            decimal[] mTotalPrice = new Decimal[13];

                            for (int m = 1; m <= 12; m++)
                            {
                                mTotalUnits[m] = 0;
                                mTotalPrice[m] = 0;
                            }

                            // Marks the grid as monthly before the queries, as in the daily
                            // branch.
                            iReportType = 2;
                            ReportDataSet.Tables["Monthly"].Rows.Clear();

                            // Only the start picker's year is used; the month combo is ignored
                            // here.
                            iSDate = dpStartYear.Value.Year;

                            // Header text for the monthly grid, naming the VAT choice and the
                            // year.
                            if (cbPriceType.SelectedIndex == 0)
                            {
                                lbGridDetail.Text = "Report Sell Service by Service" +
                                             " Exclude VAT (EV) Monthly [ " + iSDate.ToString() + " ]";
                            }
                            else
                            {
                                lbGridDetail.Text = "Report Sell Service by Service" +
                                                " Include VAT (IV) Monthly [ " + iSDate.ToString() + " ]";
                            }

                            //---ServiceDataSet--//
                            myCommand.CommandText = "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'" +
                                                    " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber " +
                                                    " AND SellD.SellNumber = Sell.SellNumber " +
                                                    " WHERE  SellD.Type = 2 " +
                                                    " AND YEAR(Sell.DateTime) = " + iSDate.ToString() +
                                                    " AND Sell.Status IS NULL ";

                            // Name filter, added only when the service box has text.
                            if (tbServiceName.Text != "")
                            {
                                myCommand.CommandText = myCommand.CommandText +
                                    " AND SellD.LineText LIKE @ServiceName";
                            }

                            //---เลือกสาขา--//
                            if (TempNumber > 0)
                            {
                                // Branch condition, added only for a positive branch number.
                                myCommand.CommandText = myCommand.CommandText +
                                                        " AND Sell.BranchNumber = " + TempNumber.ToString();
                            }

                            // Sorted by name for the merge below.
                            myCommand.CommandText = myCommand.CommandText +
                               " ORDER BY ServiceName ASC ";



                            // Loads this year's distinct names into "Service".
                            try
                            {
                                myDA = new SqlDataAdapter();
                                myDA.SelectCommand = myCommand;
                                ServiceDataSet.Clear();
                                myDA.Fill(ServiceDataSet, "Service");
                                myDA.Dispose();

                            }
                            catch (Exception myException)
                            {
                                bStatus = false;
                                strError = myException.Message;
                            }
                            //-End-//

                            if (bStatus)
                            {
                                // Detail rows for the whole year with MONTH() as MonthRead, which
                                // selects the month columns.
                                myCommand.CommandText = "SELECT RTRIM(SellD.LineText) AS 'ServiceName'" +
                                                        ",MONTH(Sell.DateTime) AS 'MonthRead'," +
                                                        "SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money," +
                                                        "Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
                                                        "FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = " +
                                                        "Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber " +
                                                        "WHERE  SellD.Type = 2" +
                                                        " AND YEAR(Sell.DateTime) = " + iSDate.ToString() +
                                                        " AND Sell.Status IS NULL";

                                if (tbServiceName.Text != "")
                                {
                                    myCommand.CommandText = myCommand.CommandText +
                                        " AND SellD.LineText LIKE @ServiceName";
                                }

                                //---เลือกสาขา--//
                                if (TempNumber > 0)
                                {
                                    myCommand.CommandText = myCommand.CommandText +
                                                            " AND Sell.BranchNumber = " + TempNumber.ToString();
                                }

                                myCommand.CommandText = myCommand.CommandText +
                                   " ORDER BY ServiceName ASC ";

                                // Loads the year's detail lines into "Temp", replacing earlier
                                // results.
                                try
                                {
                                    myDA = new SqlDataAdapter();
                                    myDA.SelectCommand = myCommand;
                                    TempDataSet.Clear();
                                    myDA.Fill(TempDataSet, "Temp");
                                    myDA.Dispose();
                                }
                                catch (Exception myException)
                                {
                                    bStatus = false;
                                    strError = myException.Message;
                                }
                            }
                            //-End-//

                            if (bStatus)
                            {
                                // Names are sorted again and the progress bar is set up as in the
                                // daily report.
                                drServiceRow = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");
                                pbPercent.Maximum = drServiceRow.Length;
                                pbPercent.Minimum = 0;
                                pbPercent.Value = 0;
                                pbPercent.Visible = true;
                                iTempRow = 0;
                                // Same merge walk as the daily report. The cursor iTempRow only moves
                                // forward, and the outer loop ends when it passes the last detail
                                // row.
                                for (i = 0; i < drServiceRow.Length & iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                                {
                                    pbPercent.Value = i;

                                    // One row per name, starting from zero in all 24 month cells.
                                    strProduct = Convert.ToString(drServiceRow[i]["ServiceName"]).TrimEnd();
                                    drInsert = ReportDataSet.Tables["Monthly"].NewRow();
                                    drInsert["ServiceName"] = strProduct;

                                    // Zeroing the month cells lets the accumulation read each cell
                                    // back and gives months without sales a 0.
                                    for (int x = 1; x <= 12; x++)
                                    {
                                        drInsert[x.ToString() + ":Unit"] = 0;
                                        drInsert[x.ToString() + ":Price"] = 0;
                                    }


                                    dRowTotalUnit = 0;
                                    dRowTotalPrice = 0;


                                    bStatus2 = true;

                                    while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bStatus2)
                                    {
                                        // Names are compared without regard to case here.
                                        if (strProduct.ToUpper() == Convert.ToString(TempDataSet.Tables["Temp"].Rows[iTempRow]["ServiceName"])
                                            .TrimEnd().ToUpper())
                                        {

                                            // iCur now holds the month of this detail line (1 to
                                            // 12), which picks the month column and the array
                                            // slot.
                                            iCur = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["MonthRead"]);
                                            dNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                            dPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Price"]);
                                            dPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["PercentVat"]);
                                            dMoney = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Money"]);
                                            dPriceBV = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["PriceBV"]);
                                            dTotalPriceOfSell = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["TotalPrice"]);
                                            dVatType = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["VatType"]);

                                            // หาส่วนลด %
                                            if (dVatType == 0)
                                            {
                                                dContainVar = dMoney - dPriceBV;
                                            }
                                            else
                                            {
                                                dContainVar = dMoney - dTotalPriceOfSell;
                                            }



                                            if (dMoney != 0)
                                            {
                                                dDiscountPercentEx = (100 * dContainVar) / dMoney;
                                            }
                                            else
                                            {
                                                dDiscountPercentEx = 100;
                                            }


                                            // Same VAT conversion as the daily branch: dPrice ends
                                            // without VAT and dDiscountPercent with VAT.
                                            if (dVatType == 0)
                                            {
                                                dPrice = dPrice * ((100 - dDiscountPercentEx) / 100);

                                                // Cal Discount Percent Include Vat
                                                dDiscountPercent = dPrice * ((100 + dPercentVat) / 100);
                                            }
                                            else
                                            {
                                                // Cal Discount Percent Include Vat
                                                dDiscountPercent = dPrice * ((100 - dDiscountPercentEx) / 100);

                                                // Cal Percent Real (Include,Exclude, Vat)
                                                // อัตราส่วน ส่วนลด%
                                                dPrice = dPrice / ((100 + dPercentVat) / 100);
                                                dPrice = dPrice * ((100 - dDiscountPercentEx) / 100);

                                            }

                                            // Line amounts, rounded through the configured decimal
                                            // format.
                                            dTotalUnit = dNumber * dPrice;
                                            dTotalUnit = Convert.ToDecimal(dTotalUnit.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dTotalPrice = dNumber * dDiscountPercent;
                                            dTotalPrice = Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));


                                            // Adds the quantity into the month's Unit cell.
                                            drInsert[iCur.ToString() + ":Unit"] =
                                                dNumber + Convert.ToDecimal(drInsert[iCur.ToString() + ":Unit"]);

                                            dRowTotalUnit += dNumber;
                                            mTotalUnits[iCur] += dNumber;

                                            // The price type selects which of the two amounts is
                                            // added to the month's Price cell and the totals.
                                            if (cbPriceType.SelectedIndex == 0)
                                            {
                                                drInsert[iCur.ToString() + ":Price"] =
                                                    dTotalUnit + Convert.ToDecimal(drInsert[iCur.ToString() + ":Price"]);

                                                dRowTotalPrice += dTotalUnit;
                                                mTotalPrice[iCur] += dTotalUnit;

                                            }
                                            else
                                            {
                                                drInsert[iCur.ToString() + ":Price"] =
                                                    dTotalPrice + Convert.ToDecimal(drInsert[iCur.ToString() + ":Price"]);

                                                dRowTotalPrice += dTotalPrice;
                                                mTotalPrice[iCur] += dTotalPrice;
                                            }

                                            // Moves past the consumed detail row.
                                            iTempRow++;
                                        }
                                        else
                                        {
                                            bStatus2 = false;
                                        }
                                    }



                                    // Row totals across all 12 months, then added to the grand
                                    // totals.
                                    drInsert["TotalUnit"] = dRowTotalUnit;
                                    drInsert["TotalPrice"] = dRowTotalPrice;
                                    dSumTotalUnit += dRowTotalUnit;
                                    dSumTotalPrice += dRowTotalPrice;

                                    ReportDataSet.Tables["Monthly"].Rows.Add(drInsert);

                                }
                            }
                            // The progress bar is hidden after the merge, whether or not it ran.
                            pbPercent.Value = 0;
                            pbPercent.Visible = false;
                            //-End-//

                            //--- insert TotalRow --// 
                            if (bStatus)
                            {
                                // The total row uses the same leading-space literal the formatting
                                // handler looks for.
                                drInsert = ReportDataSet.Tables["Monthly"].NewRow();
                                drInsert["ServiceName"] = " Total (รวมทั้งสิ้น)";
                                drInsert["TotalUnit"] = dSumTotalUnit;
                                drInsert["TotalPrice"] = dSumTotalPrice;

                                // Chart titles name the single year of the report.
                                ChartUnits.Titles.Clear();
                                ChartUnits.Titles.Add("Report Sell Service Units by Service Monthly [ " +
                                                        iSDate.ToString() + " ]");
                                ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                                ChartPrice.Titles.Clear();

                                if (cbPriceType.SelectedIndex == 0)
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Service Exclude VAT Monthly [ "
                                                                            +  iSDate.ToString() + " ]");
                                }
                                else
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Service Include VAT Monthly [ "
                                                                           + iSDate.ToString() + " ]");
                                }


                                ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                                // Series names embed the yearly grand totals with thousands
                                // separators.
                                strGraphTitleUnits = "Units (" + dSumTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                strGraphTitlePrice = "Price (" + dSumTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                                //---- Unit --//
                                ChartUnits.Series.Add(strGraphTitleUnits);
                                ChartUnits.Series[strGraphTitleUnits].Type = SeriesChartType.Column;

                                //---- Price --//
                                ChartPrice.Series.Add(strGraphTitlePrice);
                                ChartPrice.Series[strGraphTitlePrice].Type = SeriesChartType.Column;

                                if (cbShowNumber.Checked)
                                {
                                    ChartUnits.Series[strGraphTitleUnits].ShowLabelAsValue = true;
                                    ChartUnits.Series[strGraphTitleUnits].SmartLabels.Enabled = true;
                                    ChartPrice.Series[strGraphTitlePrice].ShowLabelAsValue = true;
                                    ChartPrice.Series[strGraphTitlePrice].SmartLabels.Enabled = true;
                                }

                                // Always 12 points, one per month, with zeros for months without
                                // sales. The total row receives the per-month sums.
                                for (int hh = 1; hh <= 12; hh++)
                                {
                                    drInsert[hh.ToString() + ":Unit"] = mTotalUnits[hh];
                                    drInsert[hh.ToString() + ":Price"] = mTotalPrice[hh];
                                    dGraphDecimal = Convert.ToDecimal(mTotalUnits[hh].ToString(myClass.GetDecimalPlacesFormatString()));
                                    ChartUnits.Series[strGraphTitleUnits].Points.AddXY(hh.ToString(), dGraphDecimal);
                                    dGraphDecimal = Convert.ToDecimal(mTotalPrice[hh].ToString(myClass.GetDecimalPlacesFormatString()));
                                    ChartPrice.Series[strGraphTitlePrice].Points.AddXY(hh.ToString(), dGraphDecimal);
                                }

                                // The total row becomes the first row of the Monthly table.
                                ReportDataSet.Tables["Monthly"].Rows.InsertAt(drInsert, 0);

                                //-RecaclAxis-//
                                ChartUnits.ChartAreas["Default"].ReCalc();
                                ChartPrice.ChartAreas["Default"].ReCalc();

                                //-Init and Calc Grid- //
                                InitGrid();
                                // Binds the grid to the Monthly table and shows the item count.
                                lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                            }
                            //-End-//


                    }
                    else  if (cbReportType.SelectedIndex == 2)// -Yearly-----------////
                   {

                       // Start and end years come from the two pickers; only their Year parts are
                       // used.
                       iSDate = dpStartYear.Value.Year;
                       iEDate = dpEndYear.Value.Year;

                       // -- Check Range Of Year --// 
                       if (iEDate > iSDate)
                       {
                           // Only reached when the end year is strictly after the start year, so
                           // equal years end in the error branch. The range is kept in fields for
                           // InitGrid and the formatting handler.
                           iStartYear = iSDate;
                           iEndYear = iEDate;
                           System.Type SType = System.Type.GetType("System.String");
                           System.Type DType = System.Type.GetType("System.Decimal");
                           DataTable dtTable;
                           DataColumn dcColumn;

                           // Indexed by year minus start year. 2006 to 2008 gives a size of 2008 -
                           // 2006 + 2 = 4, with slots 0 to 2 in use.
                           decimal[] yTotalUnits = new Decimal[(iEDate - iSDate) + 2];
                           decimal[] yTotalPrice = new Decimal[(iEDate - iSDate) + 2];

                           for (int y = iSDate; y <= iEDate; y++)
                           {
                               yTotalUnits[y -iSDate] = 0;
                               yTotalPrice[y - iSDate] = 0;
                           }

                        // Marks the grid as yearly before the table is reshaped and queried.
                        iReportType = 3;

                        // -- Init ReportDataSet --//
                        if (ReportDataSet.Tables["Yearly"] != null)
                        {
                            // The Yearly table already exists from an earlier yearly search, so
                            // its rows are emptied and its columns reshaped to the new range.
                            ReportDataSet.Tables["Yearly"].Rows.Clear();
                        

                            // -Init 3 columns ต้น ให้ตรงกับ InitDataSet -- // 
                            for (int i1 = ReportDataSet.Tables["Yearly"].Columns.Count - 1; i1 >= 3; i1--)
                            {
                                // Removes every column after the first three, going from the last
                                // down to index 3 so the remaining indexes stay valid while
                                // columns are removed.
                                ReportDataSet.Tables["Yearly"].Columns.Remove(ReportDataSet.Tables["Yearly"].Columns[i1].ColumnName);
                            }

                            //-- Insert Column --//
                            for (int x = iSDate; x <= iEDate; x++)
                            {
                                // Adds a Unit and a Price column per year of the new range, named
                                // like "2007:Unit", with the same pattern InitGrid uses for keys.
                                dcColumn = new DataColumn();
                                dcColumn.DataType = DType;
                                dcColumn.ColumnName = x.ToString() + ":Unit";
                                ReportDataSet.Tables["Yearly"].Columns.Add(dcColumn);

                                dcColumn = new DataColumn();
                                dcColumn.DataType = DType;
                                dcColumn.ColumnName = x.ToString() + ":Price";
                                ReportDataSet.Tables["Yearly"].Columns.Add(dcColumn);

                            }

                        }
                       else
                        {

                            // First yearly search: the table is created with the same three
                            // leading columns as Daily and Monthly, followed by the year pairs.
                            dtTable = new DataTable("Yearly");
                            ReportDataSet.Tables.Add(dtTable);

                            dcColumn = new DataColumn();
                            dcColumn.DataType = SType;
                            dcColumn.ColumnName = "ServiceName";
                            dtTable.Columns.Add(dcColumn);

                            dcColumn = new DataColumn();
                            dcColumn.DataType = DType;
                            dcColumn.ColumnName = "TotalUnit";
                            dtTable.Columns.Add(dcColumn);

                            dcColumn = new DataColumn();
                            dcColumn.DataType = DType;
                            dcColumn.ColumnName = "TotalPrice";
                            dtTable.Columns.Add(dcColumn);

                            for (int i1 = iSDate; i1 <= iEDate; i1++)
                            {
                                dcColumn = new DataColumn();
                                dcColumn.DataType = DType;
                                dcColumn.ColumnName = i1.ToString() + ":Unit";
                                dtTable.Columns.Add(dcColumn);

                                dcColumn = new DataColumn();
                                dcColumn.DataType = DType;
                                dcColumn.ColumnName = i1.ToString() + ":Price";
                                dtTable.Columns.Add(dcColumn);

                            }
                        }

                        // -- Start Calculate of Report --//

                            if (cbPriceType.SelectedIndex == 0)
                            {
                                // Header text for the yearly grid, naming the VAT choice and the
                                // year range.
                                lbGridDetail.Text = "Report Sell Service by Service" +
                                             " Exclude VAT (EV) Yearly [ " +
                                             iSDate.ToString() + " - " + iEDate.ToString() + " ]";
                            }
                            else
                            {
                                    lbGridDetail.Text = "Report Sell Service by Service" +
                                                    " Include VAT (IV) Yearly [ " +
                                                     iSDate.ToString() + " - " + iEDate.ToString() + " ]";
                            }

                            //---ServiceDataSet--//
                            myCommand.CommandText = "SELECT DISTINCT RTRIM(SellD.LineText) AS 'ServiceName'" +
                                                    " FROM SellD LEFT OUTER JOIN Sell ON SellD.BranchNumber = Sell.BranchNumber " +
                                                    " AND SellD.SellNumber = Sell.SellNumber " +
                                                    " WHERE  SellD.Type = 2 " +
                                                    " AND YEAR(Sell.DateTime) >= " + iSDate.ToString() +
                                                    " AND YEAR(Sell.DateTime) <= " + iEDate.ToString() +
                                                    " AND Sell.Status IS NULL ";

                            // Name filter, added only when the service box has text.
                            if (tbServiceName.Text != "")
                            {
                                myCommand.CommandText = myCommand.CommandText +
                                    " AND SellD.LineText LIKE @ServiceName";
                            }

                            //---เลือกสาขา--//
                            if (TempNumber > 0)
                            {
                                // Branch condition, added only for a positive branch number.
                                myCommand.CommandText = myCommand.CommandText +
                                                        " AND Sell.BranchNumber = " + TempNumber.ToString();
                            }

                            // Sorted by name for the merge below.
                            myCommand.CommandText = myCommand.CommandText +
                               " ORDER BY ServiceName ASC ";
                            

                            // Distinct names over the whole inclusive year range go into
                            // "Service".
                            try
                            {
                                myDA = new SqlDataAdapter();
                                myDA.SelectCommand = myCommand;
                                ServiceDataSet.Clear();
                                myDA.Fill(ServiceDataSet, "Service");
                                myDA.Dispose();

                            }
                            catch (Exception myException)
                            {
                                bStatus = false;
                                strError = myException.Message;
                            }
                            //-End-//

                            if (bStatus)
                            {
                                // Detail rows across the range with YEAR() as YearRead; the bounds
                                // are inclusive at both ends.
                                myCommand.CommandText = "SELECT RTRIM(SellD.LineText) AS 'ServiceName'" +
                                                        ",YEAR(Sell.DateTime) AS 'YearRead'," +
                                                        "SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money," +
                                                        "Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
                                                        "FROM SellD LEFT OUTER JOIN Sell ON " +
                                                        "SellD.BranchNumber = Sell.BranchNumber AND SellD.SellNumber = Sell.SellNumber " +
                                                        "WHERE  SellD.Type = 2" +
                                                        " AND YEAR(Sell.DateTime) >= " + iSDate.ToString() +
                                                        " AND YEAR(Sell.DateTime) <= " + iEDate.ToString() +
                                                        " AND Sell.Status IS NULL";

                                if (tbServiceName.Text != "")
                                {
                                    myCommand.CommandText = myCommand.CommandText +
                                        " AND SellD.LineText LIKE @ServiceName";
                                }

                                //---เลือกสาขา--//
                                if (TempNumber > 0)
                                {
                                    myCommand.CommandText = myCommand.CommandText +
                                                            " AND Sell.BranchNumber = " + TempNumber.ToString();
                                }

                                myCommand.CommandText = myCommand.CommandText +
                                   " ORDER BY ServiceName ASC ";
                                

                                // Fills "Temp" with this range's detail lines.
                                try
                                {
                                    myDA = new SqlDataAdapter();
                                    myDA.SelectCommand = myCommand;
                                    TempDataSet.Clear();
                                    myDA.Fill(TempDataSet, "Temp");
                                    myDA.Dispose();
                                }
                                catch (Exception myException)
                                {
                                    bStatus = false;
                                    strError = myException.Message;
                                }
                            }
                            //-End-//

                            //--- Temp --//
                            if (bStatus)
                            {
                                // Names are sorted again and the progress bar is set up as in the
                                // other reports.
                                drServiceRow = ServiceDataSet.Tables["Service"].Select("", "ServiceName ASC");
                                pbPercent.Maximum = drServiceRow.Length;
                                pbPercent.Minimum = 0;
                                pbPercent.Value = 0;
                                pbPercent.Visible = true;

                                // The cursor restarts at the first detail row; the merge follows
                                // the same rules as the daily report.
                                iTempRow = 0;
                                for (i = 0; i < drServiceRow.Length & iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                                {
                                    pbPercent.Value = i;

                                    strProduct = Convert.ToString(drServiceRow[i]["ServiceName"]).TrimEnd();
                                    // A new row of the reshaped Yearly table; its year cells are
                                    // zeroed below.
                                    drInsert = ReportDataSet.Tables["Yearly"].NewRow();
                                    drInsert["ServiceName"] = strProduct;

                                    // Only the years of the current range exist as columns, so the
                                    // zeroing loops over that range.
                                    for (int x = iSDate; x <= iEDate; x++)
                                    {
                                        drInsert[x.ToString() + ":Unit"] = 0;
                                        drInsert[x.ToString() + ":Price"] = 0;
                                    }

                                    
                                    dRowTotalUnit = 0;
                                    dRowTotalPrice = 0;


                                    bStatus2 = true;

                                    while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bStatus2)
                                    {
                                        if (strProduct.ToUpper() == Convert.ToString(TempDataSet.Tables["Temp"].Rows[iTempRow]["ServiceName"])
                                            .TrimEnd().ToUpper())
                                        {

                                                // iCur now holds the year of the detail line. It is
                                                // used as text for the column name and, minus
                                                // iSDate, as the array index.
                                                iCur = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["YearRead"]);
                                                dNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                                dPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Price"]);
                                                dPercentVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["PercentVat"]);
                                                dMoney = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Money"]);
                                                dPriceBV = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["PriceBV"]);
                                                dTotalPriceOfSell = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["TotalPrice"]);
                                                dVatType = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["VatType"]);

                                            // หาส่วนลด %
                                            if (dVatType == 0)
                                            {
                                                dContainVar = dMoney - dPriceBV;
                                            }
                                            else
                                            {
                                                dContainVar = dMoney - dTotalPriceOfSell;
                                            }



                                            if (dMoney != 0)
                                            {
                                                dDiscountPercentEx = (100 * dContainVar) / dMoney;
                                            }
                                            else
                                            {
                                                dDiscountPercentEx = 100;
                                            }


                                            // Same VAT conversion as the daily branch.
                                            if (dVatType == 0)
                                            {
                                                dPrice = dPrice * ((100 - dDiscountPercentEx) / 100);

                                                // Cal Discount Percent Include Vat
                                                dDiscountPercent = dPrice * ((100 + dPercentVat) / 100);
                                            }
                                            else
                                            {
                                                // Cal Discount Percent Include Vat
                                                dDiscountPercent = dPrice * ((100 - dDiscountPercentEx) / 100);

                                                // Cal Percent Real (Include,Exclude, Vat)
                                                // อัตราส่วน ส่วนลด%
                                                dPrice = dPrice / ((100 + dPercentVat) / 100);
                                                dPrice = dPrice * ((100 - dDiscountPercentEx) / 100);

                                            }

                                            // Line amounts, rounded through the configured decimal
                                            // format.
                                            dTotalUnit = dNumber * dPrice;
                                            dTotalUnit = Convert.ToDecimal(dTotalUnit.ToString(myClass.GetDecimalPlacesFormatString()));
                                            dTotalPrice = dNumber * dDiscountPercent;
                                            dTotalPrice = Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                            
                                            // The year text picks the column; for example, a line
                                            // from 2007 adds to "2007:Unit".
                                            drInsert[iCur.ToString() + ":Unit"] =
                                                dNumber + Convert.ToDecimal(drInsert[iCur.ToString() + ":Unit"]);

                                            dRowTotalUnit += dNumber;
                                            // The array slot is the offset from the start year, so
                                            // 2007 in a range from 2006 uses slot 1.
                                            yTotalUnits[iCur - iSDate] += dNumber;

                                            // The price type selects the VAT-exclusive or
                                            // VAT-inclusive amount for the year's Price cell.
                                            if (cbPriceType.SelectedIndex == 0)
                                            {
                                                drInsert[iCur.ToString() + ":Price"] =
                                                    dTotalUnit + Convert.ToDecimal(drInsert[iCur.ToString() + ":Price"]);

                                                dRowTotalPrice += dTotalUnit;
                                                yTotalPrice[iCur - iSDate] += dTotalUnit;

                                            }
                                            else
                                            {
                                                drInsert[iCur.ToString() + ":Price"] =
                                                    dTotalPrice + Convert.ToDecimal(drInsert[iCur.ToString() + ":Price"]);

                                                dRowTotalPrice += dTotalPrice;
                                                yTotalPrice[iCur - iSDate] += dTotalPrice;
                                            }

                                            iTempRow++;
                                        }
                                        else
                                        {
                                            bStatus2 = false;
                                        }
                                    }



                                    // Row totals across all years of the range, added to the grand
                                    // totals.
                                    drInsert["TotalUnit"] = dRowTotalUnit;
                                    drInsert["TotalPrice"] = dRowTotalPrice;
                                    dSumTotalUnit += dRowTotalUnit;
                                    dSumTotalPrice += dRowTotalPrice;

                                    ReportDataSet.Tables["Yearly"].Rows.Add(drInsert);

                                }
                            }
                            // The progress bar is hidden after the merge.
                            pbPercent.Value = 0;
                            pbPercent.Visible = false;
                            //-End-//

                            //--- insert TotalRow --// 
                            if (bStatus)
                            {
                                // Total row with the literal that the formatting handler looks
                                // for.
                                drInsert = ReportDataSet.Tables["Yearly"].NewRow();
                                drInsert["ServiceName"] = " Total (รวมทั้งสิ้น)";
                                drInsert["TotalUnit"] = dSumTotalUnit;
                                drInsert["TotalPrice"] = dSumTotalPrice;

                                // -- Init Graph -- //
                                ChartUnits.Titles.Clear();
                                // Chart titles name the year range.
                                ChartUnits.Titles.Add("Report Sell Service Units by Service Yearly [ "
                                                        + iSDate.ToString() + " - " + iEDate.ToString() + " ]");
                                ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                                ChartPrice.Titles.Clear();

                                if (cbPriceType.SelectedIndex == 0)
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Service Exclude VAT Yearly [ "
                                                                            + iSDate.ToString() + " - " + iEDate.ToString() + " ]");
                                }
                                else
                                {
                                    ChartPrice.Titles.Add("Report Sell Service Price by Service Include VAT Yearly [ "
                                                                           + iSDate.ToString() + " - " + iEDate.ToString() + " ]");
                                }


                                ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                                ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                                // Series names embed the grand totals over the range.
                                strGraphTitleUnits = "Units (" + dSumTotalUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                                strGraphTitlePrice = "Price (" + dSumTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                                //---- Unit --//
                                ChartUnits.Series.Add(strGraphTitleUnits);
                                ChartUnits.Series[strGraphTitleUnits].Type = SeriesChartType.Column;

                                //---- Price --//
                                ChartPrice.Series.Add(strGraphTitlePrice);
                                ChartPrice.Series[strGraphTitlePrice].Type = SeriesChartType.Column;

                                if (cbShowNumber.Checked)
                                {
                                    ChartUnits.Series[strGraphTitleUnits].ShowLabelAsValue = true;
                                    ChartUnits.Series[strGraphTitleUnits].SmartLabels.Enabled = true;
                                    ChartPrice.Series[strGraphTitlePrice].ShowLabelAsValue = true;
                                    ChartPrice.Series[strGraphTitlePrice].SmartLabels.Enabled = true;
                                }

                                // One point per year of the range, and the per-year sums go into
                                // the total row.
                                for (int hh = iSDate; hh <= iEDate; hh++)
                                {
                                    drInsert[hh.ToString() + ":Unit"] = yTotalUnits[hh - iSDate];
                                    drInsert[hh.ToString() + ":Price"] = yTotalPrice[hh - iSDate];
                                    dGraphDecimal = Convert.ToDecimal(yTotalUnits[hh - iSDate].ToString(myClass.GetDecimalPlacesFormatString()));
                                    ChartUnits.Series[strGraphTitleUnits].Points.AddXY(hh.ToString(), dGraphDecimal);
                                    dGraphDecimal = Convert.ToDecimal(yTotalPrice[hh - iSDate].ToString(myClass.GetDecimalPlacesFormatString()));
                                    ChartPrice.Series[strGraphTitlePrice].Points.AddXY(hh.ToString(), dGraphDecimal);
                                }

                                // The total row is placed at position 0 of the Yearly table.
                                ReportDataSet.Tables["Yearly"].Rows.InsertAt(drInsert, 0);

                                //-RecaclAxis-//
                                ChartUnits.ChartAreas["Default"].ReCalc();
                                ChartPrice.ChartAreas["Default"].ReCalc();

                                //-Init and Calc Grid- //
                                InitGrid();
                                lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                            }
                            //-End-//
                       }
                       // -- End Calculate of Report --//
                       // -- End Check Range Of Year --// 
                       else
                       {
                           // Reported by the message box at the end; no query runs and the grid
                           // keeps its previous contents.
                           bStatus = false;
                           strError = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                       }

                   }
                    // -- End Yearly --//
                    // -- End Report Type-- //
            }
            // -- End If Validate -- //

            myConnection.Close();

            // Restored before the message box, so an error is shown with the normal cursor.
            this.Cursor = Cursors.Default;
            // A single message shows the error recorded by the step that failed.
            if (!bStatus)
            {
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the grid layout from iReportType and iViewType and binds it to the matching
        /// table. It adds three fixed columns, then one column per period of the current view only,
        /// so Unit and Price columns are never shown together. Formats, captions and the name sort
        /// follow the binding.
        /// </summary>
        private void InitGrid()
        {
            string dcDataColumnName = "";
            // Background styles for the two total columns: pale turquoise for TotalUnit and pink
            // for TotalPrice.
            GridEXFormatStyle FsDetail = new GridEXFormatStyle();
            GridEXFormatStyle FsCostColumn = new GridEXFormatStyle();

            FsDetail.BackColor = Color.PaleTurquoise;
            FsCostColumn.BackColor = Color.Pink;

            // The old binding and layout are dropped first, so columns from a previous report
            // type, such as 31 days when switching to months, do not remain.
            dtG01.DataSource = null;
            dtG01.ClearStructure();

            GridEXTable dtGridEXTable1 = new GridEXTable();
            GridEXColumn dtGridEXColumn;
            GridEXSortKey dtGridEXSortKey;

            // A new root table is assigned before any column is added, and all columns are added
            // to it.
            dtG01.RootTable = dtGridEXTable1;



            //-Col 0-s
            dtGridEXColumn = new GridEXColumn();
            // Each column's Key and DataMember equal the DataTable column name.
            // dtG01_FormattingRow reads cells by these keys, and ChangeGridFormat uses DataMember
            // to find the column type.
            dcDataColumnName = "ServiceName";
            dtGridEXColumn.Caption = dcDataColumnName;
            dtGridEXColumn.DataMember = dcDataColumnName;
            dtGridEXColumn.Key = dcDataColumnName;
            dtGridEXColumn.EditType = EditType.NoEdit;
            dtG01.RootTable.Columns.Add(dtGridEXColumn);

            //-Col 1-s
            dtGridEXColumn = new GridEXColumn();
            dcDataColumnName = "TotalUnit";
            dtGridEXColumn.Caption = dcDataColumnName;
            dtGridEXColumn.DataMember = dcDataColumnName;
            dtGridEXColumn.Key = dcDataColumnName;
            dtGridEXColumn.EditType = EditType.NoEdit;

            // Totals are centred and given their own background.
            dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
            dtGridEXColumn.TextAlignment = TextAlignment.Center;
            dtGridEXColumn.CellStyle = FsDetail;

            dtG01.RootTable.Columns.Add(dtGridEXColumn);

            //-Col 2-s
            dtGridEXColumn = new GridEXColumn();
            dcDataColumnName = "TotalPrice";
            dtGridEXColumn.Caption = dcDataColumnName;
            dtGridEXColumn.DataMember = dcDataColumnName;
            dtGridEXColumn.Key = dcDataColumnName;
            dtGridEXColumn.EditType = EditType.NoEdit;

            dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
            dtGridEXColumn.TextAlignment = TextAlignment.Center;
            dtGridEXColumn.CellStyle = FsCostColumn;

            dtG01.RootTable.Columns.Add(dtGridEXColumn);

            // -Each Days --//

            if (iReportType == 1)
            {
                // The caption is just the day number, for example "15", while Key and DataMember
                // carry the view suffix, as in "15:Unit".
                for (int y = 1; y <= 31; y++)
                {
                    if (iViewType == 1)
                    {
                        dtGridEXColumn = new GridEXColumn();
                        dcDataColumnName = y.ToString();
                        dtGridEXColumn.Caption = dcDataColumnName;
                        dtGridEXColumn.DataMember = y.ToString() + ":Unit";
                        dtGridEXColumn.Key = y.ToString() + ":Unit";
                        dtGridEXColumn.EditType = EditType.NoEdit;
                        dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
                        dtGridEXColumn.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(dtGridEXColumn);
                    }
                    else if ( iViewType == 2)
                    {
                        dtGridEXColumn = new GridEXColumn();
                        dcDataColumnName = y.ToString();
                        dtGridEXColumn.Caption = dcDataColumnName;
                        dtGridEXColumn.DataMember = y.ToString() + ":Price";
                        dtGridEXColumn.Key = y.ToString() + ":Price";
                        dtGridEXColumn.EditType = EditType.NoEdit;
                        dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
                        dtGridEXColumn.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(dtGridEXColumn);
                    }

                }

                // Daily is created at load, so the binding always happens for this report type.
                if (ReportDataSet.Tables["Daily"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                // Months 1 to 12, one column each, for the current view.
                for (int y = 1; y <= 12; y++)
                {
                    if (iViewType == 1)
                    {
                        dtGridEXColumn = new GridEXColumn();
                        dcDataColumnName = y.ToString();
                        dtGridEXColumn.Caption = dcDataColumnName;
                        dtGridEXColumn.DataMember = y.ToString() + ":Unit";
                        dtGridEXColumn.Key = y.ToString() + ":Unit";
                        dtGridEXColumn.EditType = EditType.NoEdit;
                        dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
                        dtGridEXColumn.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(dtGridEXColumn);
                    }
                    else if (iViewType == 2)
                    {
                        dtGridEXColumn = new GridEXColumn();
                        dcDataColumnName = y.ToString();
                        dtGridEXColumn.Caption = dcDataColumnName;
                        dtGridEXColumn.DataMember = y.ToString() + ":Price";
                        dtGridEXColumn.Key = y.ToString() + ":Price";
                        dtGridEXColumn.EditType = EditType.NoEdit;
                        dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
                        dtGridEXColumn.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(dtGridEXColumn);
                    }

                }

                // Binds to the Monthly table created at load.
                if (ReportDataSet.Tables["Monthly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // Year columns come from the fields set by the last yearly search; they match the
                // Yearly table because the same search set both.
                for (int y = iStartYear; y <= iEndYear; y++)
                {
                    if (iViewType == 1)
                    {
                        dtGridEXColumn = new GridEXColumn();
                        dcDataColumnName = y.ToString();
                        dtGridEXColumn.Caption = dcDataColumnName;
                        dtGridEXColumn.DataMember = y.ToString() + ":Unit";
                        dtGridEXColumn.Key = y.ToString() + ":Unit";
                        dtGridEXColumn.EditType = EditType.NoEdit;
                        dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
                        dtGridEXColumn.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(dtGridEXColumn);
                    }
                    else if (iViewType == 2)
                    {
                        dtGridEXColumn = new GridEXColumn();
                        dcDataColumnName = y.ToString();
                        dtGridEXColumn.Caption = dcDataColumnName;
                        dtGridEXColumn.DataMember = y.ToString() + ":Price";
                        dtGridEXColumn.Key = y.ToString() + ":Price";
                        dtGridEXColumn.EditType = EditType.NoEdit;
                        dtGridEXColumn.HeaderAlignment = TextAlignment.Center;
                        dtGridEXColumn.TextAlignment = TextAlignment.Center;
                        dtG01.RootTable.Columns.Add(dtGridEXColumn);
                    }

                }

                // Binding happens only once the Yearly table exists, which is after the first
                // yearly search.
                if (ReportDataSet.Tables["Yearly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Yearly");
                }
            }




            // --- Change Style in DataColumn --//
            ChangeGridFormat();
            // Formats are applied after binding; ChangeGridFormat looks each column's DataMember
            // up in the current table, so every grid column must exist there.
            ChangeColumnCaption();

            //--- Sorting Datacolumn ASC --//
            dtGridEXSortKey = new GridEXSortKey(dtG01.Tables[0].Columns["ServiceName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtG01.RootTable.SortKeys.Add(dtGridEXSortKey);

            // Columns are sized to fit their content, following the grid's auto-size mode.
            dtG01.AutoSizeColumns();

        }

        /// <summary>
        /// Sets the display format of each grid column from the DataType of its source column. In
        /// this form every column is a string or a decimal, so numbers always get myClass's decimal
        /// format with thousands separators. The integer and date branches have no matching
        /// columns.
        /// </summary>
        private void ChangeGridFormat()
        {
            System.Type myType = null;

            foreach (GridEXColumn dcCol in dtG01.RootTable.Columns)
            {
                // The table follows iReportType. InitGrid is only called once iReportType is 1, 2
                // or 3, so myType is always set before the checks.
                if (iReportType == 1)
                {
                    myType = ReportDataSet.Tables["Daily"].Columns[dcCol.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    myType = ReportDataSet.Tables["Monthly"].Columns[dcCol.DataMember].DataType;
                }
                else if(iReportType == 3 )
                {
                    myType = ReportDataSet.Tables["Yearly"].Columns[dcCol.DataMember].DataType;
                }

                if (myType == System.Type.GetType("System.Int16") ||
                    myType == System.Type.GetType("System.Int32") ||
                    myType == System.Type.GetType("System.Int64"))
                {
                    dcCol.FormatString = "N0";
                    dcCol.CompareTarget = ColumnCompareTarget.Value;
                    dcCol.TextAlignment = TextAlignment.Center;
                }
                else if (myType == System.Type.GetType("System.Decimal"))
                {
                    // All amount and quantity cells use the same configured decimal places,
                    // thousands separators included.
                    dcCol.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dcCol.TextAlignment = TextAlignment.Center;
                }
                else if (myType == System.Type.GetType("System.DateTime"))
                {
                    dcCol.FormatString = "dd MMMM yyyy";
                    dcCol.TextAlignment = TextAlignment.Near;
                }
            }
        }

        /// <summary>
        /// Sets readable captions on the fixed columns. The TotalPrice caption follows the
        /// price-type combo at the time of the call, which is the choice used by a search made just
        /// before.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["ServiceName"].Caption = "ชื่อบริการ (Service Name)";
            dtG01.RootTable.Columns["TotalUnit"].Caption = "Total Units";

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
        /// Switches between the Unit and Price columns without querying again, by rebuilding the
        /// grid from the tables already filled. Before the first search iReportType is 0, so only
        /// iViewType changes.
        /// </summary>
        private void cbViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            iViewType = cbViewType.SelectedIndex + 1;

            if (iReportType != 0)
            {
                InitGrid();
            }
        }


        #endregion

        #region Button

        /// <summary>
        /// Closes the form, as Escape does through ProcessCmdKey.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Puts the grid's clip text for the selected rows into the hidden text box, selects it and
        /// copies it, so the data reaches the clipboard through the text box's own Copy.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Clears the selection, then adds every row index from 0 to RowCount - 1, so a following
        /// Copy takes the whole grid, total row included.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            dtG01.SelectedItems.Clear();
            for (int z = 0; z < dtG01.RowCount; z++)
            {
                dtG01.SelectedItems.Add(z);
            }
        }

        /// <summary>
        /// Colours each row as the grid formats it. The total row gets a red row style. Each total
        /// cell and each period cell of the current view turns light grey when zero, red when
        /// non-zero on the total row, and black otherwise.
        /// </summary>
        private void dtG01_FormattingRow(object sender, RowLoadEventArgs e)
        {
            string strCell = "";
            decimal dTotalAmount = 0;
            decimal dTotalDisCount = 0;
            decimal dTotalVatSum = 0;
            decimal dTotalSum = 0;

            // TrimEnd keeps the leading space, so the total row's name still equals the literal
            // used when the row was built.
            strCell = Convert.ToString(e.Row.Cells["ServiceName"].Value).TrimEnd();

            if (strCell == " Total (รวมทั้งสิ้น)")
            {
                // The row style makes the whole total row red, including its name; the cell styles
                // below override it for zero cells.
                GridEXFormatStyle FsTotal = new GridEXFormatStyle();
                FsTotal.ForeColor = Color.Red;

                e.Row.RowStyle = FsTotal;
            }

            // Every report cell was written as a number, so each conversion receives a value, 0
            // included.
            dTotalAmount = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            if (dTotalAmount == 0)
            {
                GridEXFormatStyle FsZero = new GridEXFormatStyle();
                FsZero.ForeColor = ColorZeroFore;

                e.Row.Cells["TotalUnit"].FormatStyle = FsZero;
            }
            else
            {
                // ---- Set Color Not Zero ---- //
                GridEXFormatStyle FsCostColumn = new GridEXFormatStyle();
                if (strCell == " Total (รวมทั้งสิ้น)")
                {
                    FsCostColumn.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    FsCostColumn.ForeColor = Color.Black;
                }
                // ---- End - Set Color Not Zero ---- //

                e.Row.Cells["TotalUnit"].FormatStyle = FsCostColumn;
            }

            // The same zero and non-zero colouring is applied to the TotalPrice cell.
            dTotalDisCount = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (dTotalDisCount == 0)
            {
                GridEXFormatStyle FsZero = new GridEXFormatStyle();
                FsZero.ForeColor = ColorZeroFore;

                e.Row.Cells["TotalPrice"].FormatStyle = FsZero;
            }
            else
            {

                // ---- Set Color Not Zero ---- //
                GridEXFormatStyle FsCostColumn = new GridEXFormatStyle();
                if (strCell == " Total (รวมทั้งสิ้น)")
                {
                    FsCostColumn.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    FsCostColumn.ForeColor = Color.Black;
                }
                // ---- End - Set Color Not Zero ---- //

                e.Row.Cells["TotalPrice"].FormatStyle = FsCostColumn;
            }
            // Loops over the same periods and view as InitGrid, so each key looked up exists as a
            // grid column. Cells of the other view are not in the grid and are not touched.
            if (iReportType == 1)
            {
                for (int y = 1; y <= 31; y++)
                {
                    if (iViewType == 1)
                    {
                        GridEXFormatStyle FsCell = new GridEXFormatStyle();
                        dTotalVatSum = Convert.ToDecimal(e.Row.Cells[y.ToString() + ":Unit"].Value);
                        if (dTotalVatSum == 0)
                        {
                            FsCell.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strCell == " Total (รวมทั้งสิ้น)")
                            {
                                FsCell.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                FsCell.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[y.ToString() + ":Unit"].FormatStyle = FsCell;
                    }
                    else if (iViewType == 2)
                    {
                        GridEXFormatStyle FsCell = new GridEXFormatStyle();
                        dTotalSum = Convert.ToDecimal(e.Row.Cells[y.ToString() + ":Price"].Value);
                        if (dTotalSum == 0)
                        {
                            FsCell.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strCell == " Total (รวมทั้งสิ้น)")
                            {
                                FsCell.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                FsCell.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[y.ToString() + ":Price"].FormatStyle = FsCell;
                    }
                }
            }
            else if (iReportType == 2)
            {
                // Monthly rows: 12 month cells of the current view.
                for (int y = 1; y <= 12; y++)
                {
                    if (iViewType == 1)
                    {
                        GridEXFormatStyle FsCell = new GridEXFormatStyle();
                        dTotalVatSum = Convert.ToDecimal(e.Row.Cells[y.ToString() + ":Unit"].Value);
                        if (dTotalVatSum == 0)
                        {
                            FsCell.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strCell == " Total (รวมทั้งสิ้น)")
                            {
                                FsCell.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                FsCell.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[y.ToString() + ":Unit"].FormatStyle = FsCell;
                    }
                    else if (iViewType == 2)
                    {
                        GridEXFormatStyle FsCell = new GridEXFormatStyle();
                        dTotalSum = Convert.ToDecimal(e.Row.Cells[y.ToString() + ":Price"].Value);
                        if (dTotalSum == 0)
                        {
                            FsCell.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strCell == " Total (รวมทั้งสิ้น)")
                            {
                                FsCell.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                FsCell.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[y.ToString() + ":Price"].FormatStyle = FsCell;
                    }
                }
            }
            else if (iReportType == 3)
            {
                // Yearly rows: the year cells of the last yearly range, using the fields InitGrid
                // used.
                for (int y = iStartYear; y <= iEndYear; y++)
                {
                    if (iViewType == 1)
                    {
                        GridEXFormatStyle FsCell = new GridEXFormatStyle();
                        dTotalVatSum = Convert.ToDecimal(e.Row.Cells[y.ToString() + ":Unit"].Value);
                        if (dTotalVatSum == 0)
                        {
                            FsCell.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strCell == " Total (รวมทั้งสิ้น)")
                            {
                                FsCell.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                FsCell.ForeColor = Color.Black;
                            }
                        }

                        e.Row.Cells[y.ToString() + ":Unit"].FormatStyle = FsCell;
                    }
                    else if (iViewType == 2)
                    {
                        GridEXFormatStyle FsCell = new GridEXFormatStyle();
                        dTotalSum = Convert.ToDecimal(e.Row.Cells[y.ToString() + ":Price"].Value);
                        if (dTotalSum == 0)
                        {
                            FsCell.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (strCell == " Total (รวมทั้งสิ้น)")
                            {
                                FsCell.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                FsCell.ForeColor = Color.Black;
                            }

                        }

                        e.Row.Cells[y.ToString() + ":Price"].FormatStyle = FsCell;
                    }
                }
            }

        }

        

        /// <summary>
        /// Opens the single-service report for the double-clicked row when the current column is
        /// one of the first two. It passes the filters stored by the last search rather than the
        /// current controls. The total row's name is not empty, so it passes the check as well.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            if (dtG01.Col == 0 || dtG01.Col == 1)
            {
                string strServiceName = "";

                // The service name is trimmed at the end only, matching how names were stored in
                // the report rows.
                strServiceName = Convert.ToString(e.Row.Cells["ServiceName"].Value).TrimEnd();

                if (strServiceName != "")
                {
                    fReportSellServiceBySingleService myForm = new fReportSellServiceBySingleService();
                    // The shared myClass and the login number are handed on, so the second form
                    // uses the same connection and settings.
                    myForm.myClass = myClass;
                    myForm.lLoginONumber = this.lLoginONumber;
                    myForm.iMode = 1;
                    myForm.strServiceName = strServiceName;
                    // Passes the report type and filters stored at the last search, so the
                    // drill-down covers the same period, branch and price type as the grid.
                    myForm.iReportTypeIn = iReportType;
                    myForm.lBranchNumber = lBranchNumber;
                    myForm.iPriceType = iPriceType;
                    myForm.iMonth = this.iMonth;
                    myForm.dtStartYear = this.dtStartYear;
                    myForm.dtEndYear = this.dtEndYear;
                    // Shown modally, so this form waits until the single-service report is closed.
                    myForm.ShowDialog();
                }

            }
            
        }

        #endregion
    }
}
