/*
 * Builds a report of sales detail lines whose SellD.Type is 2, totalled per officer for each day
 * of one month, each month of one year, or each year in a range, and shows it in a grid and in two
 * column charts, one for units and one for price. On load the form applies access rights through
 * myClass, fills the branch list from the Branch table and creates the fixed Daily and Monthly
 * tables in ReportDataSet. The Yearly table is built during a yearly search because its columns
 * depend on the chosen years. btSearch_Click runs two queries, one for distinct officers and one
 * for detail lines, and walks both lists in officer-number order to fill one row per officer. It
 * then puts a total row first, plots the per-period totals and calls InitGrid. InitGrid,
 * ChangeGridFormat and dtG01_FormattingRow all read iReportType and iViewType, so those fields
 * must match the bound table; double-clicking an officer opens fReportSellServiceBySingleSale with
 * the filters saved at search time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fReportSellServiceBySale : Form
    {
        /// <summary>
        /// Shared application object that supplies the connection string, the user's branch number,
        /// access checks and decimal format strings. Whoever creates the form must assign it before
        /// the form loads, because the Load handler calls it straight away.
        /// </summary>
        public MyClass myClass;
        //Member for receiving from Client
        public long lLoginONumber = 0;

        /// <summary>
        /// Light gray used by dtG01_FormattingRow for zero-valued cells and for the OfficerID cell
        /// of the total row, so periods with no sales fade into the background.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Text colour for nonzero values on the total row, the row whose OfficerID is 0.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;

        /// <summary>
        /// Holds the "Officer" table, one row per officer found by the first query of a search. It
        /// is cleared and refilled on every search, so it only ever reflects the last one.
        /// </summary>
        public DataSet OfficerDataSet = new DataSet();
        /// <summary>
        /// Holds the report tables the grid binds to. Daily and Monthly are created once by
        /// InitReportDataSet, and Yearly is created by the first yearly search and then reshaped on
        /// later ones.
        /// </summary>
        public DataSet ReportDataSet = new DataSet();
        /// <summary>
        /// Holds the "Temp" table of detail lines from the second query of a search, ordered by
        /// officer number. The merge in btSearch_Click depends on that order.
        /// </summary>
        public DataSet TempDataSet = new DataSet();

        /// <summary>
        /// Kind of report last built: 0 before any search, 1 daily, 2 monthly, 3 yearly. InitGrid,
        /// ChangeGridFormat, dtG01_FormattingRow and the drill-down form all read it, and
        /// cbViewType_SelectedIndexChanged rebuilds the grid only when it is nonzero.
        /// </summary>
        int iReportType = 0;
        /// <summary>
        /// Which period columns the grid shows: 1 for units, 2 for price. It is set from cbViewType
        /// as the selected index plus one.
        /// </summary>
        int iViewType = 0;
        /// <summary>
        /// Start and end of the last accepted yearly range. InitGrid and dtG01_FormattingRow use
        /// them to name and walk the year columns, so they must match the columns in the Yearly
        /// table.
        /// </summary>
        int iStartYear = 0;
        int iEndYear = 0;
        /// <summary>
        /// These fields, down to dtEndYear, record the filters of the last search. btSearch_Click
        /// declares locals with some of the same names and copies them in explicitly. The
        /// drill-down form therefore gets the values the grid was built from, not whatever the
        /// controls show later.
        /// </summary>
        int iMonth = 0;
        long lBranchNumber = 0;
        int iPriceType = 0;
        DateTime dtStartYear = DateTime.Now;
        DateTime dtEndYear = DateTime.Now;
        /// <summary>
        /// Access flags read once in the Load handler. They disable the copy menu item and lock the
        /// branch selector, and nothing else here reads them.
        /// </summary>
        bool m_bCanCopyGridDataToClipboard = false;
        bool m_bCanViewOtherBranchReport = false;

        /// <summary>
        /// Builds the controls only. myClass is not assigned yet at this point, so nothing that
        /// needs it may run in the constructor.
        /// </summary>
        public fReportSellServiceBySale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies access rights, sets the default selections, fills the branch list and creates
        /// the Daily and Monthly tables, in that order.
        /// </summary>
        private void fReportSellByService_Load(object sender, EventArgs e)
        {
            bool bComplete = true;
            string sError = "";


            // Without the copy right, the Copy to Clipboard item in the grid's context menu is
            // disabled. Without the other-branch right, the branch list is locked to whatever
            // GetAllBranch selects, which is the user's own branch when that branch is listed.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            if (m_bCanCopyGridDataToClipboard == false)
            {
                ctCopy.Enabled = false;
            }
            if (m_bCanViewOtherBranchReport == false)
            {
                cbBranchName.Enabled = false;
            }

            if (bComplete)
            {
                // Setting index 0 on the report type raises cbReportType_SelectedIndexChanged,
                // which shows the month and single-year controls for the daily report. Price type
                // index 1 makes Include VAT the default.
                cbReportType.SelectedIndex = 0;
                cbPriceType.SelectedIndex = 1;
                // Months are listed as 1 to 12, so index Month - 1 selects the current month; a
                // current month of 3 selects index 2, the entry "3".
                cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // Raises cbViewType_SelectedIndexChanged, which sets iViewType to 1 (units). No
                // grid is built yet because iReportType is still 0.
                cbViewType.SelectedIndex = 0;

                dpStartYear.Value = System.DateTime.Now;
                dpEndYear.Value = System.DateTime.Now;

                // Opens its own connection to fill cbBranchName. A database error here is not
                // caught and leaves the Load handler.
                GetAllBranch();

                // Must run only once per form instance: a second call would add tables named Daily
                // and Monthly again, and DataSet rejects duplicate table names.
                InitReportDataSet();

                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                MessageBox.Show(sError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Closes the form when Escape is pressed while any control has focus. The test uses the
        /// message's WParam, which carries the virtual key code alone, so held modifier keys do not
        /// change the result.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            else
            {
                // Every other key goes through the normal base handling.
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        /// <summary>
        /// Fills cbBranchName with one leading entry for all branches, followed by one "number -
        /// name" entry per Branch row in branch-number order. btSearch_Click depends on this
        /// format: index 0 means no branch filter, and any other entry is parsed up to its first
        /// space, so "12 - North" gives branch 12.
        /// </summary>
        private void GetAllBranch()
        {
            int i = 0;

            SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);

            SqlCommand sqlCommand = sqlConnection.CreateCommand();

            sqlConnection.Open();

            sqlCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";

            SqlDataReader sqlReader = sqlCommand.ExecuteReader();

            // Index 0 is the all-branches entry. btSearch_Click turns it into branch 0, which adds
            // no branch condition to the queries.
            cbBranchName.Items.Insert(i, "ทุกสาขา");
            i++;

            while (sqlReader.Read())
            {
                // TrimEnd drops trailing padding from the fixed-width name so entries do not end
                // in blanks.
                cbBranchName.Items.Insert(i, sqlReader.GetInt32(0).ToString() + " - " + sqlReader.GetString(1).TrimEnd());
                // Preselects the user's own branch. If that number is not in the table,
                // SelectedIndex stays -1, and btSearch_Click falls back to myClass.BranchNumber in
                // that case.
                if (sqlReader.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = i;
                }
                i++;
            }

            sqlReader.Close();
            sqlConnection.Close();
        }

        /// <summary>
        /// Enter (character 13) moves focus along the filter controls. With the handlers below it
        /// forms the chain report type, branch, price type, month, start year, end year, then back
        /// to report type, skipping controls that are hidden for the current report type.
        /// </summary>
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbBranchName.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbPriceType.Focus();
            }
        }

        /// <summary>
        /// The month box is hidden for monthly and yearly reports, so Enter goes straight to the
        /// start-year picker in those modes.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (cbMonth.Visible == true)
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
        /// cbReportType_SelectedIndexChanged shows dpStartYear for all three report types, so Enter
        /// from the month moves to the year picker whenever a report type is selected.
        /// </summary>
        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (dpStartYear.Visible == true)
                {
                    dpStartYear.Focus();
                }
                else
                {
                    this.cbReportType.Focus();
                }
            }
        }

        /// <summary>
        /// The end-year picker is visible only for the yearly report; otherwise Enter wraps back to
        /// the report type.
        /// </summary>
        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (this.dpEndYear.Visible == true)
                {
                    this.dpEndYear.Focus();
                }
                else
                {
                    this.cbReportType.Focus();
                }
            }
        }

        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// The show-number box is not part of the forward chain; Enter on it returns focus to the
        /// report type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// Shows the filters each report type reads. Daily (0) uses the month and one year, monthly
        /// (1) uses one year, and yearly (2) uses a start and an end year. Hidden pickers keep
        /// their values, and btSearch_Click reads dpStartYear and dpEndYear whatever their
        /// visibility.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbReportType.SelectedIndex == 0)
            {
                this.lbMonth.Visible = true;
                this.cbMonth.Visible = true;

                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;

                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 1)
            {
                this.lbMonth.Visible = false;
                this.cbMonth.Visible = false;

                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;

                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 2)
            {
                this.lbMonth.Visible = false;
                this.cbMonth.Visible = false;

                // Only the yearly report relabels the first picker as the start of a range; the
                // other two use the plain year label.
                this.lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;

                this.lbEndYear.Visible = true;
                this.dpEndYear.Visible = true;
            }
        }


        /// <summary>
        /// If a year picker has focus, moves focus to btSearch and back, so the picker leaves any
        /// edit in progress before btSearch_Click reads its Value. Focus ends where it started, and
        /// nothing happens when neither picker is focused.
        /// </summary>
        void MakeTrueValue()
        {
            if (this.dpStartYear.Focused == true)
            {
                this.btSearch.Focus();
                this.dpStartYear.Focus();
            }
            else if (this.dpEndYear.Focused == true)
            {
                this.btSearch.Focus();
                this.dpEndYear.Focus();
            }

        }

        /// <summary>
        /// Turns the chart toolbar of ChartUnits on or off to match the check box. The price page
        /// has its own check box and handler, so the two charts are controlled separately.
        /// </summary>
        private void cbEnableChartToolbarUnits_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbEnableChartToolbarUnits.Checked == true)
            {
                this.ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Same as the units handler, but for ChartPrice.
        /// </summary>
        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbEnableChartToolbarPrice.Checked == true)
            {
                this.ChartPrice.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartPrice.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Creates the fixed-shape Daily and Monthly tables. Each starts with OfficerID (Int32),
        /// OfficerName (String), TotalUnit and TotalPrice (Decimal), then a pair of Decimal columns
        /// per period named "n:Unit" and "n:Price". Days give 31 pairs and 66 columns, months 12
        /// pairs and 28 columns. btSearch_Click, InitGrid, ChangeGridFormat and dtG01_FormattingRow
        /// build these names by the same rule, so any change to the naming must be made in all of
        /// them.
        /// </summary>
        void InitReportDataSet()
        {
            DataTable DailyTable = new DataTable("Daily");
            this.ReportDataSet.Tables.Add(DailyTable);

            DataColumn OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.Int32");
            OfficerIDCol.ColumnName = "OfficerID";
            DailyTable.Columns.Add(OfficerIDCol);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.String");
            OfficerIDCol.ColumnName = "OfficerName";
            DailyTable.Columns.Add(OfficerIDCol);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
            OfficerIDCol.ColumnName = "TotalUnit";
            DailyTable.Columns.Add(OfficerIDCol);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
            OfficerIDCol.ColumnName = "TotalPrice";
            DailyTable.Columns.Add(OfficerIDCol);

            // Day columns run from 1 to 31 whatever the month. Shorter months leave their last
            // pairs at the zero that btSearch_Click writes.
            for (int iCount = 1; iCount <= 31; iCount++)
            {
                OfficerIDCol = new DataColumn();
                OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
                OfficerIDCol.ColumnName = iCount.ToString() + ":Unit";
                DailyTable.Columns.Add(OfficerIDCol);

                OfficerIDCol = new DataColumn();
                OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
                OfficerIDCol.ColumnName = iCount.ToString() + ":Price";
                DailyTable.Columns.Add(OfficerIDCol);
            }

            // The Yearly table is not made here because its columns depend on the year range;
            // btSearch_Click creates or reshapes it on each yearly search.
            DataTable MonthlyTable = new DataTable("Monthly");
            this.ReportDataSet.Tables.Add(MonthlyTable);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.Int32");
            OfficerIDCol.ColumnName = "OfficerID";
            MonthlyTable.Columns.Add(OfficerIDCol);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.String");
            OfficerIDCol.ColumnName = "OfficerName";
            MonthlyTable.Columns.Add(OfficerIDCol);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
            OfficerIDCol.ColumnName = "TotalUnit";
            MonthlyTable.Columns.Add(OfficerIDCol);

            OfficerIDCol = new DataColumn();
            OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
            OfficerIDCol.ColumnName = "TotalPrice";
            MonthlyTable.Columns.Add(OfficerIDCol);

            for (int iCount = 1; iCount <= 12; iCount++)
            {
                OfficerIDCol = new DataColumn();
                OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
                OfficerIDCol.ColumnName = iCount.ToString() + ":Unit";
                MonthlyTable.Columns.Add(OfficerIDCol);

                OfficerIDCol = new DataColumn();
                OfficerIDCol.DataType = System.Type.GetType("System.Decimal");
                OfficerIDCol.ColumnName = iCount.ToString() + ":Price";
                MonthlyTable.Columns.Add(OfficerIDCol);
            }
        }

        /// <summary>
        /// Runs the selected report. It resolves the branch and saves the filters in fields for the
        /// drill-down. For the chosen report type it then loads the officers and the detail lines,
        /// fills one row per officer with per-period units and prices, puts a total row first,
        /// plots the per-period totals on both charts and rebuilds the grid. Query errors are
        /// caught, clear bComplete and are reported in one message box at the end, after the
        /// connection is closed.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlCommand = sqlConnection.CreateCommand();

            SqlDataAdapter sqlDataAdapter;

            DataRow[] OfficerRows = null;
            String sBranchName = "";
            long lBranchNumber = 0;
            bool bComplete = true;
            String sError = "";
            int iDay = 0;
            int iMonth = 0;
            int iYear = 0;
            int iStartYear = 0;
            int iEndYear = 0;
            int iCount = 0;
            int iPointer = 0;

            long lOfficerNumber = 0;
            String sOfficerName = "";
            decimal dNumber = 0;
            decimal dPrice = 0;

            decimal dCalNumber = 0;
            decimal dCalPrice = 0;

            DataRow dsRow = null;

            decimal dTempTotalNumber = 0;
            decimal dTempTotalPrice = 0;

            int iTempPointer = 0;

            bool bRead = true;

            decimal dTempTotalUnits = 0;
            decimal dTempTotalMonies = 0;

            String sTempSeries1 = "";
            String sTempSeries2 = "";

            decimal dPercentVat = 0;
            decimal dMoney = 0;
            decimal dPriceBV = 0;
            decimal dTotalPrice = 0;
            decimal dVatType = 0;
            decimal dCalVatPrice = 0;
            decimal dCalPercentDiscount = 0;
            decimal dSellDPrice = 0;

            // The wait cursor stays on for the whole search and is set back to the default near
            // the end of the method.
            this.Cursor = Cursors.WaitCursor;

            // Must run before dpStartYear.Value and dpEndYear.Value are read further down.
            MakeTrueValue();

            sqlConnection.Open();

            if (bComplete == true)
            {
                try
                {
                    // Both charts lose every series here, including the designer's Default series.
                    // New series, named after the grand totals, are added once the data has been
                    // built.
                    ChartUnits.Series.Clear();
                    ChartPrice.Series.Clear();
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    sError = ex.Message;
                }
            }

            if (bComplete == true)
            {
                // Branch filter: -1 (no selection) falls back to the user's branch, 0 means all
                // branches, and any other entry supplies the digits before its first space. For "7
                // - West" the loop stops at index 1, and Remove keeps "7", which converts to 7.
                lBranchNumber = 0;
                if (this.cbBranchName.SelectedIndex < 0)
                {
                    lBranchNumber = this.myClass.BranchNumber;
                }
                else if (this.cbBranchName.SelectedIndex != 0)
                {
                    iCount = 0;
                    sBranchName = "";
                    for (iCount = 0; iCount < this.cbBranchName.Text.Length; iCount++)
                    {
                        if (this.cbBranchName.Text[iCount] == ' ')
                        {
                            sBranchName = this.cbBranchName.Text.Remove(iCount, this.cbBranchName.Text.Length - iCount);
                            // Setting iCount to the text length ends the loop after the first
                            // space, so only the leading number is kept.
                            iCount = this.cbBranchName.Text.Length;
                        }
                    }
                    lBranchNumber = System.Convert.ToInt32(sBranchName);
                }

                // The local lBranchNumber hides the field with the same name, so the field has to
                // be set explicitly for dtG01_RowDoubleClick.
                this.lBranchNumber = lBranchNumber;

                this.iPriceType = this.cbPriceType.SelectedIndex;

                // The month is parsed for every report type. cbMonth is a drop-down list that the
                // Load handler has already given a selection, so its text is always one of 1 to
                // 12.
                iMonth = System.Convert.ToInt32(this.cbMonth.Text);

                this.iMonth = iMonth;
                this.dtStartYear = this.dpStartYear.Value;
                this.dtEndYear = this.dpEndYear.Value;
                
                // Daily report: the month in cbMonth of the year shown in dpStartYear.
                if (this.cbReportType.SelectedIndex == 0)
                {
                    iCount = 0;
                    // Per-day totals across all officers, indexed directly by day number 1 to 31.
                    // Slot 0 is unused, hence 32 elements. They feed the total row and the chart
                    // points.
                    decimal[] dTempDayUnits = new decimal[32];
                    decimal[] dTempDayPrices = new decimal[32];
                    for (int i = 1; i <= 31; i++)
                    {
                        dTempDayUnits[i] = 0;
                        dTempDayPrices[i] = 0;
                    }
                    // Selects the daily layout for InitGrid, ChangeGridFormat and
                    // dtG01_FormattingRow.
                    this.iReportType = 1;
                    // Drops the rows of the previous daily search; the 66 columns stay as built by
                    // InitReportDataSet.
                    ReportDataSet.Tables["Daily"].Rows.Clear();

                    iMonth = System.Convert.ToInt32(cbMonth.Text);
                    // The daily report has no end year, so the year comes from dpStartYear alone.
                    iYear = this.dpStartYear.Value.Year;

                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        lbGridDetail.Text = "Report Sell Service by Sale Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetail.Text = "Report Sell Service by Sale Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    }

                    // First query: each officer who has at least one Type 2 detail line in that
                    // month and year, on a sell whose Status is null. DISTINCT leaves one row per
                    // officer and name pair.
                    sqlCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber," +
                    "RTRIM(Officer.Name) AS 'OfficerName' " + 
                    "FROM Sell " +
                    "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber " +
                    "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber " +
                    "WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " " +
                    "AND Sell.Status IS NULL ";

                    // Branch 0 (all branches) adds no branch condition, so every branch's sells
                    // are counted.
                    if (lBranchNumber > 0)
                    {
                        sqlCommand.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    // This name order is not kept: the officer rows are re-sorted by officer
                    // number below, before the merge.
                    sqlCommand.CommandText += " ORDER BY OfficerName ASC ";
                        
                    try
                    {
                        sqlDataAdapter = new SqlDataAdapter();
                        sqlDataAdapter.SelectCommand = sqlCommand;
                        // Clear empties the previous Officer rows, so Fill reloads the table
                        // instead of appending to the last search.
                        OfficerDataSet.Clear();
                        sqlDataAdapter.Fill(OfficerDataSet, "Officer");
                        sqlDataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        sError = ex.Message;
                    }

                    if (bComplete == true)
                    {
                        // Second query: one row per Type 2 detail line, with its day of month,
                        // quantity and unit price. It also carries the sell header's VAT percent,
                        // Money, PriceBV, TotalPrice and VatType, which are used to spread the
                        // header's reduction onto the line. The rows are ordered by officer
                        // number, which the merge below needs.
                        sqlCommand.CommandText = "SELECT Sell.OfficerNumber," +
                        "DAY(Sell.DateTime) AS 'DayRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
                            "FROM Sell " +
                            "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber " +
                            "WHERE  SellD.Type = 2 AND MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " " +
                            "AND Sell.Status IS NULL";

                    if (lBranchNumber > 0)
                    {
                        sqlCommand.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    sqlCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                    try
                    {
                        sqlDataAdapter = new SqlDataAdapter();
                        sqlDataAdapter.SelectCommand = sqlCommand;
                        TempDataSet.Clear();
                        sqlDataAdapter.Fill(TempDataSet, "Temp");
                        sqlDataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        sError = ex.Message;
                    }
                }

                if (bComplete == true)
                {
                    // Re-sorts the officers by number so they follow the same order as the detail
                    // rows. The loop then walks both lists side by side, with one pointer into the
                    // detail rows.
                    OfficerRows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                    // The progress bar counts officers and is shown only while the rows are built.
                    this.pbPercent.Maximum = OfficerRows.Length;
                    this.pbPercent.Minimum = 0;
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = true;

                    iPointer = 0;

                    for (iCount = 0; iCount < OfficerRows.Length; iCount++)
                    {
                        // Once every detail row has been used, the loop stops, and any officers
                        // left in the list get no row.
                        if (iPointer >= TempDataSet.Tables["Temp"].Rows.Count)
                        {
                            break;
                        }

                        // Progress is set before the officer is processed, so the bar reads iCount
                        // of OfficerRows.Length.
                        pbPercent.Value = iCount;
                        
                        lOfficerNumber = System.Convert.ToInt32(OfficerRows[iCount]["OfficerNumber"]);
                        sOfficerName = System.Convert.ToString(OfficerRows[iCount]["OfficerName"]).TrimEnd();
                        
                        // NewRow gives a row with the Daily schema. The row joins the table only
                        // at Rows.Add, after its cells are filled.
                        dsRow = ReportDataSet.Tables["Daily"].NewRow();
                        dsRow["OfficerID"] = lOfficerNumber;
                        dsRow["OfficerName"] = sOfficerName;
                        
                        // All 31 day cells start at zero, so the additions below and
                        // dtG01_FormattingRow never meet DBNull.
                        for (iTempPointer = 1; iTempPointer <= 31; iTempPointer++)
                        {
                            dsRow[iTempPointer.ToString() + ":Unit"] = 0;
                            dsRow[iTempPointer.ToString() + ":Price"] = 0;
                        }

                        dTempTotalNumber = 0;
                        dTempTotalPrice = 0;

                        bRead = true;

                        // Consumes the consecutive detail rows of this officer; the first row of
                        // another officer ends the run and is left for the next one. Example:
                        // detail rows for officers 3, 3, 5 against officers 3 and 5 give officer 3
                        // rows 0 and 1, and officer 5 row 2.
                        while (iPointer < TempDataSet.Tables["Temp"].Rows.Count & bRead == true)
                        {
                            if (lOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iPointer]["OfficerNumber"]))
                            {
                                // The day of month, 1 to 31, picks the "d:Unit" and "d:Price"
                                // cells and the slot in the per-day arrays.
                                iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iPointer]["DayRead"]);

                                dNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Number"]);
                                dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Price"]);

                                dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["PercentVat"]);
                                dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Money"]);
                                dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["PriceBV"]);
                                dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["TotalPrice"]);
                                dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["VatType"]);

                                // dCalVatPrice is the gap between the header's Money and its
                                // PriceBV (VatType 0) or its TotalPrice (any other VatType). As a
                                // share of Money it becomes dCalPercentDiscount. Example: Money
                                // 1000 and PriceBV 900 give a gap of 100 and 10 percent.
                                if (dVatType == 0)
                                {
                                    dCalVatPrice = dMoney - dPriceBV;
                                }
                                else
                                {
                                    dCalVatPrice = dMoney - dTotalPrice;
                                }
                                // With Money 0 the percentage is set to 100, which multiplies both
                                // line amounts below by zero instead of dividing by zero.
                                if (dMoney != 0)
                                {
                                    dCalPercentDiscount = ((new Decimal(100)) * dCalVatPrice) / dMoney;
                                }
                                else
                                {
                                    dCalPercentDiscount = new Decimal(100);
                                }
                                // VatType 0 treats the line price as excluding VAT: it is cut by
                                // the percentage, then VAT is added for the including figure.
                                // Price 200, 10 percent and PercentVat 7 give dPrice 180 and
                                // dSellDPrice 180 × 1.07 = 192.6.
                                if (dVatType == 0)
                                {
                                    dPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                    dSellDPrice = dPrice * ((new Decimal(100) + dPercentVat) / new Decimal(100));
                                }
                                else
                                {
                                    // Any other VatType treats the line price as including VAT.
                                    // The including figure is only cut, and the excluding figure
                                    // first has VAT removed and is then cut. Price 214, 10 percent
                                    // and PercentVat 7 give dSellDPrice 192.6 and dPrice 214 /
                                    // 1.07 = 200, then 180, matching the VatType 0 case.
                                    dSellDPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                    dPrice = dPrice / ((new Decimal(100) + dPercentVat) / new Decimal(100));
                                    dPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                }

                                // Line amounts excluding VAT (dCalNumber) and including VAT
                                // (dCalPrice), each rounded by formatting with myClass's
                                // decimal-places format and parsing back. With 2 units, the
                                // example above gives 360 and 385.2.
                                dCalNumber = dNumber * dPrice;
                                dCalNumber = System.Convert.ToDecimal(dCalNumber.ToString(this.myClass.GetDecimalPlacesFormatString()));

                                dCalPrice = dNumber * dSellDPrice;
                                dCalPrice = System.Convert.ToDecimal(dCalPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));

                                // Units always add the raw quantity: to the officer's day cell,
                                // the officer's total and the all-officer day slot.
                                dsRow[iDay.ToString() + ":Unit"] = dNumber + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Unit"]);
                                dTempTotalNumber = dTempTotalNumber + dNumber;
                                dTempDayUnits[iDay] = dTempDayUnits[iDay] + dNumber;

                                // Price type 0 sums the amount excluding VAT, and index 1 the
                                // amount including VAT. This reads the combo box, whose index was
                                // saved in iPriceType at the start of the search.
                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    dsRow[iDay.ToString() + ":Price"] = dCalNumber + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Price"]);
                                    dTempTotalPrice = dTempTotalPrice + dCalNumber;
                                    dTempDayPrices[iDay] = dTempDayPrices[iDay] + dCalNumber;
                                }
                                else
                                {
                                    dsRow[iDay.ToString() + ":Price"] = dCalPrice + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Price"]);
                                    dTempTotalPrice = dTempTotalPrice + dCalPrice;
                                    dTempDayPrices[iDay] = dTempDayPrices[iDay] + dCalPrice;
                                }
                                iPointer++;
                            }
                            else
                            {
                                bRead = false;
                            }
                        }

                        // The officer's totals go into the row and are also added to the grand
                        // totals used by the total row and the series names.
                        dsRow["TotalUnit"] = dTempTotalNumber;
                        dsRow["TotalPrice"] = dTempTotalPrice;
                        dTempTotalUnits = dTempTotalUnits + dTempTotalNumber;
                        dTempTotalMonies = dTempTotalMonies + dTempTotalPrice;

                        ReportDataSet.Tables["Daily"].Rows.Add(dsRow);
                    }
                }

                // Runs whether or not the queries succeeded, so the progress bar is hidden again
                // on every path through this branch.
                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;

                if (bComplete == true)
                {
                    // Total row: OfficerID 0 marks it for dtG01_FormattingRow (red text) and
                    // dtG01_RowDoubleClick (no drill-down). Its period cells are filled from the
                    // per-day arrays in the loop below.
                    dsRow = ReportDataSet.Tables["Daily"].NewRow();
                    dsRow["OfficerID"] = 0;
                    dsRow["OfficerName"] = " Total (รวมทั้งสิ้น)";
                    dsRow["TotalUnit"] = dTempTotalUnits;
                    dsRow["TotalPrice"] = dTempTotalMonies;

                    ChartUnits.Titles.Clear();
                    ChartUnits.Titles.Add("Report Sell Service Units by Sale Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");

                    // Both charts are retitled on each search because their titles and axis labels
                    // differ by report type and price type.
                    ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                    ChartPrice.Titles.Clear();
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        ChartPrice.Titles.Add("Report Sell Service Price by Sale Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                    }
                    else
                    {
                        ChartPrice.Titles.Add("Report Sell Service Price by Sale Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
                    }
                    ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
    
                    // The series names carry the grand totals, formatted with myClass's comma
                    // format, so the legend shows them. Both charts were cleared at the start, so
                    // these names cannot clash with older series.
                    sTempSeries1 = "Units (" + dTempTotalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                    sTempSeries2 = "Price (" + dTempTotalMonies.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                    ChartUnits.Series.Add(sTempSeries1);
                    ChartPrice.Series.Add(sTempSeries2);

                    // Column series to match the per-period bars.
                    ChartUnits.Series[sTempSeries1].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                    ChartPrice.Series[sTempSeries2].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                    // Value labels are switched on only when cbShowNumber is checked.
                    if (this.cbShowNumber.Checked == true)
                    {
                        ChartUnits.Series[sTempSeries1].ShowLabelAsValue = true;
                        ChartUnits.Series[sTempSeries1].SmartLabels.Enabled = true;

                        ChartPrice.Series[sTempSeries2].ShowLabelAsValue = true;
                        ChartPrice.Series[sTempSeries2].SmartLabels.Enabled = true;
                    }

                    // Each day from 1 to 31 gets a cell on the total row and one point on each
                    // chart. Days past the end of the month plot as zero columns.
                    for (iCount = 1; iCount <= 31; iCount++)
                    {
                        dsRow[iCount.ToString() + ":Unit"] = dTempDayUnits[iCount];
                        dsRow[iCount.ToString() + ":Price"] = dTempDayPrices[iCount];

                       // Chart values are rounded with the same format as the line amounts before
                       // they are plotted.
                       ChartUnits.Series[sTempSeries1].Points.AddXY(iCount.ToString(), System.Convert.ToDecimal(dTempDayUnits[iCount].ToString(this.myClass.GetDecimalPlacesFormatString())));
                       ChartPrice.Series[sTempSeries2].Points.AddXY(iCount.ToString(), System.Convert.ToDecimal(dTempDayPrices[iCount].ToString(this.myClass.GetDecimalPlacesFormatString())));
                    }

                    // The total row goes to position 0 of the table, after all officer rows have
                    // been added.
                    ReportDataSet.Tables["Daily"].Rows.InsertAt(dsRow, 0);

                    // Recalculates both chart areas for the points just added.
                    ChartUnits.ChartAreas["Default"].ReCalc();
                    ChartPrice.ChartAreas["Default"].ReCalc();
                    // InitGrid rebinds dtG01 to the refilled table. The count shown comes from the
                    // grid and includes the total row.
                    this.InitGrid();
                    this.lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";

                }
                }
                else if (this.cbReportType.SelectedIndex == 1)
                {
                    // Monthly report for the year in dpStartYear. The steps are the same as in the
                    // daily branch, with months 1 to 12 in place of days.
                    iCount = 0;
                    // Per-month totals across all officers, indexed by month number 1 to 12; slot
                    // 0 is unused, hence 13 elements.
                    decimal[] dTempDayUnits = new decimal[13];
                    decimal[] dTempDayPrices = new decimal[13];
                    for (int i = 1; i <= 12; i++)
                    {
                        dTempDayUnits[i] = 0;
                        dTempDayPrices[i] = 0;
                    }
                    // Selects the monthly layout for the grid methods.
                    this.iReportType = 2;
                    ReportDataSet.Tables["Monthly"].Rows.Clear();
                    
                    // Only the year matters for this report; the month parsed above is saved but
                    // does not filter these queries.
                    iYear = this.dpStartYear.Value.Year;

                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        lbGridDetail.Text = "Report Sell by Sale Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
                    }
                    else
                    {
                        lbGridDetail.Text = "Report Sell by Sale Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
                    }

                    // Officers with Type 2 lines in any month of the year, on sells whose Status
                    // is null.
                    sqlCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber," +
                    "RTRIM(Officer.Name) AS 'OfficerName' " + 
                    "FROM Sell " +
                    "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber " +
                    "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber " +
                    "WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iYear.ToString() + " " +
                    "AND Sell.Status IS NULL ";

                    if (lBranchNumber > 0)
                    {
                        sqlCommand.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    sqlCommand.CommandText += " ORDER BY OfficerName ASC ";
                        
                    try
                    {
                        sqlDataAdapter = new SqlDataAdapter();
                        sqlDataAdapter.SelectCommand = sqlCommand;
                        // Clears the previous Officer rows before refilling, as in the daily
                        // branch.
                        OfficerDataSet.Clear();
                        sqlDataAdapter.Fill(OfficerDataSet, "Officer");
                        sqlDataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        sError = ex.Message;
                    }

                    if (bComplete == true)
                    {
                        // Detail lines for the whole year, with MONTH() in place of DAY(); the
                        // merge reads the value from the MonthRead column.
                        sqlCommand.CommandText = "SELECT Sell.OfficerNumber," +
                        "MONTH(Sell.DateTime) AS 'MonthRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
                            "FROM Sell " +
                            "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber " +
                            "WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) = " + iYear.ToString() + " " +
                            "AND Sell.Status IS NULL";

                    if (lBranchNumber > 0)
                    {
                        sqlCommand.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    sqlCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                    try
                    {
                        sqlDataAdapter = new SqlDataAdapter();
                        sqlDataAdapter.SelectCommand = sqlCommand;
                        TempDataSet.Clear();
                        sqlDataAdapter.Fill(TempDataSet, "Temp");
                        sqlDataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        sError = ex.Message;
                    }
                }

                if (bComplete == true)
                {
                    // Same side-by-side merge as the daily branch; both lists must be in
                    // officer-number order for each officer's run of rows to be found.
                    OfficerRows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                    this.pbPercent.Maximum = OfficerRows.Length;
                    this.pbPercent.Minimum = 0;
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = true;

                    iPointer = 0;

                    for (iCount = 0; iCount < OfficerRows.Length; iCount++)
                    {
                        // Once every detail row has been used, any remaining officers get no row.
                        if (iPointer >= TempDataSet.Tables["Temp"].Rows.Count)
                        {
                            break;
                        }

                        pbPercent.Value = iCount;
                        
                        lOfficerNumber = System.Convert.ToInt32(OfficerRows[iCount]["OfficerNumber"]);
                        sOfficerName = System.Convert.ToString(OfficerRows[iCount]["OfficerName"]).TrimEnd();
                        
                        dsRow = ReportDataSet.Tables["Monthly"].NewRow();
                        dsRow["OfficerID"] = lOfficerNumber;
                        dsRow["OfficerName"] = sOfficerName;
                        
                        // Month cells start at zero so additions and row formatting never meet
                        // DBNull.
                        for (iTempPointer = 1; iTempPointer <= 12; iTempPointer++)
                        {
                            dsRow[iTempPointer.ToString() + ":Unit"] = 0;
                            dsRow[iTempPointer.ToString() + ":Price"] = 0;
                        }

                        dTempTotalNumber = 0;
                        dTempTotalPrice = 0;

                        bRead = true;

                        // Takes this officer's consecutive detail rows and leaves the first row of
                        // the next officer for the next pass.
                        while (iPointer < TempDataSet.Tables["Temp"].Rows.Count & bRead == true)
                        {
                            if (lOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iPointer]["OfficerNumber"]))
                            {
                                // Here iDay holds the month number, 1 to 12. It names the "m:Unit"
                                // and "m:Price" cells and indexes the per-month arrays.
                                iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iPointer]["MonthRead"]);

                                dNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Number"]);
                                dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Price"]);

                                dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["PercentVat"]);
                                dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Money"]);
                                dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["PriceBV"]);
                                dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["TotalPrice"]);
                                dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["VatType"]);

                                // Same spread of the header reduction as in the daily branch.
                                // Another case: VatType 0 with Money 500 and PriceBV 500 gives a
                                // gap of 0 and 0 percent, so price 100 at 7 percent VAT stays 100
                                // excluding VAT and becomes 107 including it.
                                if (dVatType == 0)
                                {
                                    dCalVatPrice = dMoney - dPriceBV;
                                }
                                else
                                {
                                    dCalVatPrice = dMoney - dTotalPrice;
                                }
                                if (dMoney != 0)
                                {
                                    dCalPercentDiscount = ((new Decimal(100)) * dCalVatPrice) / dMoney;
                                }
                                else
                                {
                                    dCalPercentDiscount = new Decimal(100);
                                }
                                if (dVatType == 0)
                                {
                                    dPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                    dSellDPrice = dPrice * ((new Decimal(100) + dPercentVat) / new Decimal(100));
                                }
                                else
                                {
                                    dSellDPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                    dPrice = dPrice / ((new Decimal(100) + dPercentVat) / new Decimal(100));
                                    dPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                }

                                // Both line amounts are rounded through myClass's decimal-places
                                // format before they are added up.
                                dCalNumber = dNumber * dPrice;
                                dCalNumber = System.Convert.ToDecimal(dCalNumber.ToString(this.myClass.GetDecimalPlacesFormatString()));

                                dCalPrice = dNumber * dSellDPrice;
                                dCalPrice = System.Convert.ToDecimal(dCalPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));

                                // Units add the raw quantity to the month cell, the officer total
                                // and the all-officer month slot.
                                dsRow[iDay.ToString() + ":Unit"] = dNumber + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Unit"]);
                                dTempTotalNumber = dTempTotalNumber + dNumber;
                                dTempDayUnits[iDay] = dTempDayUnits[iDay] + dNumber;

                                // The price type picks which rounded amount is summed, as in the
                                // daily branch.
                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    dsRow[iDay.ToString() + ":Price"] = dCalNumber + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Price"]);
                                    dTempTotalPrice = dTempTotalPrice + dCalNumber;
                                    dTempDayPrices[iDay] = dTempDayPrices[iDay] + dCalNumber;
                                }
                                else
                                {
                                    dsRow[iDay.ToString() + ":Price"] = dCalPrice + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Price"]);
                                    dTempTotalPrice = dTempTotalPrice + dCalPrice;
                                    dTempDayPrices[iDay] = dTempDayPrices[iDay] + dCalPrice;
                                }
                                iPointer++;
                            }
                            else
                            {
                                bRead = false;
                            }
                        }

                        dsRow["TotalUnit"] = dTempTotalNumber;
                        dsRow["TotalPrice"] = dTempTotalPrice;
                        dTempTotalUnits = dTempTotalUnits + dTempTotalNumber;
                        dTempTotalMonies = dTempTotalMonies + dTempTotalPrice;

                        // The officer row is added only after all its month cells and totals are
                        // set.
                        ReportDataSet.Tables["Monthly"].Rows.Add(dsRow);
                    }
                }

                // Hides the progress bar on every path through the monthly branch.
                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;

                if (bComplete == true)
                {
                    // Total row for the monthly report, again marked by OfficerID 0.
                    dsRow = ReportDataSet.Tables["Monthly"].NewRow();
                    dsRow["OfficerID"] = 0;
                    dsRow["OfficerName"] = " Total (รวมทั้งสิ้น)";
                    dsRow["TotalUnit"] = dTempTotalUnits;
                    dsRow["TotalPrice"] = dTempTotalMonies;

                    ChartUnits.Titles.Clear();
                    ChartUnits.Titles.Add("Report Sell Service Units by Sale Monthly [ " + iYear.ToString() + " ]");

                    ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                    ChartPrice.Titles.Clear();
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        ChartPrice.Titles.Add("Report Sell Service Price by Sale Exclude VAT Monthly [ " + iYear.ToString() + " ]");
                    }
                    else
                    {
                        ChartPrice.Titles.Add("Report Sell Service Price by Sale Include VAT Monthly [ " + iYear.ToString() + " ]");
                    }
                    ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
    
                    // The series names carry the grand totals, as in the daily branch.
                    sTempSeries1 = "Units (" + dTempTotalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                    sTempSeries2 = "Price (" + dTempTotalMonies.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                    ChartUnits.Series.Add(sTempSeries1);
                    ChartPrice.Series.Add(sTempSeries2);

                    ChartUnits.Series[sTempSeries1].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                    ChartPrice.Series[sTempSeries2].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                    if (this.cbShowNumber.Checked == true)
                    {
                        ChartUnits.Series[sTempSeries1].ShowLabelAsValue = true;
                        ChartUnits.Series[sTempSeries1].SmartLabels.Enabled = true;

                        ChartPrice.Series[sTempSeries2].ShowLabelAsValue = true;
                        ChartPrice.Series[sTempSeries2].SmartLabels.Enabled = true;
                    }

                    // Each month from 1 to 12 gets a total-row cell and one point on each chart,
                    // labelled by month number.
                    for (iCount = 1; iCount <= 12; iCount++)
                    {
                        dsRow[iCount.ToString() + ":Unit"] = dTempDayUnits[iCount];
                        dsRow[iCount.ToString() + ":Price"] = dTempDayPrices[iCount];

                       ChartUnits.Series[sTempSeries1].Points.AddXY(iCount.ToString(), System.Convert.ToDecimal(dTempDayUnits[iCount].ToString(this.myClass.GetDecimalPlacesFormatString())));
                       ChartPrice.Series[sTempSeries2].Points.AddXY(iCount.ToString(), System.Convert.ToDecimal(dTempDayPrices[iCount].ToString(this.myClass.GetDecimalPlacesFormatString())));
                    }

                    // The total row goes to position 0 of the Monthly table.
                    ReportDataSet.Tables["Monthly"].Rows.InsertAt(dsRow, 0);

                    ChartUnits.ChartAreas["Default"].ReCalc();
                    ChartPrice.ChartAreas["Default"].ReCalc();
                    this.InitGrid();
                    this.lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";

                }
                }
                else if (this.cbReportType.SelectedIndex == 2)
                {
                    // Yearly report from dpStartYear to dpEndYear. The end year must be strictly
                    // greater than the start year, so a single-year range is refused with the
                    // message at the end of this branch.
                    iStartYear = this.dpStartYear.Value.Year;
                    iEndYear = this.dpEndYear.Value.Year;

                    if (iEndYear > iStartYear)
                    {                        
                        // The range is stored only after it passes the check, because InitGrid and
                        // dtG01_FormattingRow walk the year columns from these fields.
                        this.iStartYear = iStartYear;
                        this.iEndYear = iEndYear;
                        iCount = 0;
                        // Per-year totals indexed by year minus iStartYear. For 2006 to 2008 the
                        // length is 4, and slots 0 to 2 are used.
                        decimal[] dTempDayUnits = new decimal[iEndYear - iStartYear + 2];
                        decimal[] dTempDayPrices = new decimal[iEndYear - iStartYear + 2];
                        for (int i = iStartYear; i <= iEndYear; i++)
                        {
                            dTempDayUnits[i - iStartYear] = 0;
                            dTempDayPrices[i - iStartYear] = 0;
                        }
                        // Selects the yearly layout for the grid methods.
                        this.iReportType = 3;
                        
                        // The Yearly table persists between searches, so its year columns are
                        // rebuilt for the new range. Columns are removed from the last down to
                        // index 4: the four fixed columns stay, and removing from the end never
                        // shifts an index still to be visited.
                        if (ReportDataSet.Tables["Yearly"] != null)
                        {
                            ReportDataSet.Tables["Yearly"].Rows.Clear();

                            for (int i = (ReportDataSet.Tables["Yearly"].Columns.Count - 1); i >= 4; i--)
                            {
                                ReportDataSet.Tables["Yearly"].Columns.Remove(ReportDataSet.Tables["Yearly"].Columns[i].ColumnName);
                            }

                            // Adds one Unit and one Price column per year, named like "2007:Unit"
                            // and "2007:Price", in ascending year order.
                            for (int iLoop = iStartYear; iLoop <= iEndYear; iLoop++)
                            {
                                DataColumn xXYearlyCol = new DataColumn();
                                xXYearlyCol.DataType = System.Type.GetType("System.Decimal");
                                xXYearlyCol.ColumnName = iLoop.ToString() + ":Unit";
                                ReportDataSet.Tables["Yearly"].Columns.Add(xXYearlyCol);

                                xXYearlyCol = new DataColumn();
                                xXYearlyCol.DataType = System.Type.GetType("System.Decimal");
                                xXYearlyCol.ColumnName = iLoop.ToString() + ":Price";
                                ReportDataSet.Tables["Yearly"].Columns.Add(xXYearlyCol);
                            }
                        }
                        else
                        {
                            // First yearly search: creates the table with the same four fixed
                            // columns as Daily and Monthly, followed by the year pairs.
                            DataTable YearlyTable = new DataTable("Yearly");
                            this.ReportDataSet.Tables.Add(YearlyTable);

                            DataColumn xXYearlyCol = new DataColumn();
                            xXYearlyCol.DataType = System.Type.GetType("System.Int32");
                            xXYearlyCol.ColumnName = "OfficerID";
                            YearlyTable.Columns.Add(xXYearlyCol);

                            xXYearlyCol = new DataColumn();
                            xXYearlyCol.DataType = System.Type.GetType("System.String");
                            xXYearlyCol.ColumnName = "OfficerName";
                            YearlyTable.Columns.Add(xXYearlyCol);

                            xXYearlyCol = new DataColumn();
                            xXYearlyCol.DataType = System.Type.GetType("System.Decimal");
                            xXYearlyCol.ColumnName = "TotalUnit";
                            YearlyTable.Columns.Add(xXYearlyCol);

                            xXYearlyCol = new DataColumn();
                            xXYearlyCol.DataType = System.Type.GetType("System.Decimal");
                            xXYearlyCol.ColumnName = "TotalPrice";
                            YearlyTable.Columns.Add(xXYearlyCol);

                            for (int iLoop = iStartYear; iLoop <= iEndYear; iLoop++)
                            {
                                xXYearlyCol = new DataColumn();
                                xXYearlyCol.DataType = System.Type.GetType("System.Decimal");
                                xXYearlyCol.ColumnName = iLoop.ToString() + ":Unit";
                                YearlyTable.Columns.Add(xXYearlyCol);

                                xXYearlyCol = new DataColumn();
                                xXYearlyCol.DataType = System.Type.GetType("System.Decimal");
                                xXYearlyCol.ColumnName = iLoop.ToString() + ":Price";
                                YearlyTable.Columns.Add(xXYearlyCol);
                            }
                        }

                        // Grid heading names the price type and both ends of the range.
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            lbGridDetail.Text = "Report Sell Service by Sale Exclude VAT (EV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                        }
                        else
                        {
                            lbGridDetail.Text = "Report Sell Service by Sale Include VAT (IV) Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]";
                        }
                        // Officers with Type 2 lines in any year of the range, inclusive at both
                        // ends, on sells whose Status is null.
                        sqlCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber," +
                        "RTRIM(Officer.Name) AS 'OfficerName' " + 
                        "FROM Sell " +
                        "LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber " +
                        "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber " +
                        "WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " " +
                        "AND Sell.Status IS NULL ";

                    if (lBranchNumber > 0)
                    {
                        sqlCommand.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                    }

                    sqlCommand.CommandText += " ORDER BY OfficerName ASC ";
                        
                    try
                    {
                        sqlDataAdapter = new SqlDataAdapter();
                        sqlDataAdapter.SelectCommand = sqlCommand;
                        OfficerDataSet.Clear();
                        sqlDataAdapter.Fill(OfficerDataSet, "Officer");
                        sqlDataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        sError = ex.Message;
                    }

                    if (bComplete == true)
                    {
                        // Detail lines across the range, with YEAR() as the period; the merge
                        // reads it from the YearRead column.
                        sqlCommand.CommandText = "SELECT Sell.OfficerNumber," +
                        "YEAR(Sell.DateTime) AS 'YearRead',SellD.Number,SellD.Price,Sell.PercentVat,Sell.Money,Sell.PriceBV,Sell.TotalPrice,Sell.VatType " +
                            "FROM Sell " +
                            "LEFT OUTER JOIN SellD ON Sell.BranchNumber = SellD.BranchNumber AND Sell.SellNumber = SellD.SellNumber " +
                            "WHERE  SellD.Type = 2 AND YEAR(Sell.DateTime) >= " + iStartYear.ToString() + " AND YEAR(Sell.DateTime) <= " + iEndYear.ToString() + " " +
                            "AND Sell.Status IS NULL";

                        if (lBranchNumber > 0)
                        {
                            sqlCommand.CommandText += " AND Sell.BranchNumber = " + lBranchNumber.ToString();
                        }

                        sqlCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                    try
                    {
                        sqlDataAdapter = new SqlDataAdapter();
                        sqlDataAdapter.SelectCommand = sqlCommand;
                        TempDataSet.Clear();
                        sqlDataAdapter.Fill(TempDataSet, "Temp");
                        sqlDataAdapter.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bComplete = false;
                        sError = ex.Message;
                    }
                }

                if (bComplete == true)
                {
                    // Same side-by-side merge in officer-number order as the other two branches.
                    OfficerRows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                    this.pbPercent.Maximum = OfficerRows.Length;
                    this.pbPercent.Minimum = 0;
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = true;

                    iPointer = 0;

                    for (iCount = 0; iCount < OfficerRows.Length; iCount++)
                    {
                        if (iPointer >= TempDataSet.Tables["Temp"].Rows.Count)
                        {
                            break;
                        }

                        pbPercent.Value = iCount;
                        
                        lOfficerNumber = System.Convert.ToInt32(OfficerRows[iCount]["OfficerNumber"]);
                        sOfficerName = System.Convert.ToString(OfficerRows[iCount]["OfficerName"]).TrimEnd();
                        
                        dsRow = ReportDataSet.Tables["Yearly"].NewRow();
                        dsRow["OfficerID"] = lOfficerNumber;
                        dsRow["OfficerName"] = sOfficerName;
                        
                        // Year cells start at zero for the same reason as the day cells: later
                        // additions and formatting must read a number.
                        for (iTempPointer = iStartYear; iTempPointer <= iEndYear; iTempPointer++)
                        {
                            dsRow[iTempPointer.ToString() + ":Unit"] = 0;
                            dsRow[iTempPointer.ToString() + ":Price"] = 0;
                        }

                        dTempTotalNumber = 0;
                        dTempTotalPrice = 0;

                        bRead = true;

                        // Consumes this officer's consecutive detail rows, stopping at the first
                        // row of another officer.
                        while (iPointer < TempDataSet.Tables["Temp"].Rows.Count & bRead == true)
                        {
                            if (lOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iPointer]["OfficerNumber"]))
                            {
                                // iDay holds a full year here. Cells are named by the year itself,
                                // and the arrays are indexed by its offset from iStartYear.
                                iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iPointer]["YearRead"]);

                                dNumber = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Number"]);
                                dPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Price"]);

                                dPercentVat = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["PercentVat"]);
                                dMoney = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["Money"]);
                                dPriceBV = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["PriceBV"]);
                                dTotalPrice = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["TotalPrice"]);
                                dVatType = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iPointer]["VatType"]);

                                // Same spread of the header reduction. With Money 0 the percentage
                                // is 100, so a line on such a sell adds its quantity to the units
                                // but nothing to either price.
                                if (dVatType == 0)
                                {
                                    dCalVatPrice = dMoney - dPriceBV;
                                }
                                else
                                {
                                    dCalVatPrice = dMoney - dTotalPrice;
                                }
                                if (dMoney != 0)
                                {
                                    dCalPercentDiscount = ((new Decimal(100)) * dCalVatPrice) / dMoney;
                                }
                                else
                                {
                                    dCalPercentDiscount = new Decimal(100);
                                }
                                if (dVatType == 0)
                                {
                                    dPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                    dSellDPrice = dPrice * ((new Decimal(100) + dPercentVat) / new Decimal(100));
                                }
                                else
                                {
                                    dSellDPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                    dPrice = dPrice / ((new Decimal(100) + dPercentVat) / new Decimal(100));
                                    dPrice = dPrice * ((new Decimal(100) - dCalPercentDiscount) / new Decimal(100));
                                }

                                // The line amounts excluding and including VAT are rounded through
                                // myClass's format before they are summed.
                                dCalNumber = dNumber * dPrice;
                                dCalNumber = System.Convert.ToDecimal(dCalNumber.ToString(this.myClass.GetDecimalPlacesFormatString()));

                                dCalPrice = dNumber * dSellDPrice;
                                dCalPrice = System.Convert.ToDecimal(dCalPrice.ToString(this.myClass.GetDecimalPlacesFormatString()));

                                dsRow[iDay.ToString() + ":Unit"] = dNumber + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Unit"]);
                                dTempTotalNumber = dTempTotalNumber + dNumber;
                                // Offset example: year 2007 in a range of 2006 to 2008 lands in
                                // slot 1 of both arrays.
                                dTempDayUnits[iDay - iStartYear] = dTempDayUnits[iDay - iStartYear] + dNumber;

                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    dsRow[iDay.ToString() + ":Price"] = dCalNumber + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Price"]);
                                    dTempTotalPrice = dTempTotalPrice + dCalNumber;
                                    dTempDayPrices[iDay - iStartYear] = dTempDayPrices[iDay - iStartYear] + dCalNumber;
                                }
                                else
                                {
                                    dsRow[iDay.ToString() + ":Price"] = dCalPrice + System.Convert.ToDecimal(dsRow[iDay.ToString() + ":Price"]);
                                    dTempTotalPrice = dTempTotalPrice + dCalPrice;
                                    dTempDayPrices[iDay - iStartYear] = dTempDayPrices[iDay - iStartYear] + dCalPrice;
                                }
                                iPointer++;
                            }
                            else
                            {
                                bRead = false;
                            }
                        }

                        dsRow["TotalUnit"] = dTempTotalNumber;
                        dsRow["TotalPrice"] = dTempTotalPrice;
                        dTempTotalUnits = dTempTotalUnits + dTempTotalNumber;
                        dTempTotalMonies = dTempTotalMonies + dTempTotalPrice;

                        // The officer row joins the table once all its year cells and totals are
                        // set.
                        ReportDataSet.Tables["Yearly"].Rows.Add(dsRow);
                    }
                }

                // Hides the progress bar on every path that reaches here within the yearly branch.
                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;

                if (bComplete == true)
                {
                    // Total row for the yearly report, marked by OfficerID 0.
                    dsRow = ReportDataSet.Tables["Yearly"].NewRow();
                    dsRow["OfficerID"] = 0;
                    dsRow["OfficerName"] = " Total (รวมทั้งสิ้น)";
                    dsRow["TotalUnit"] = dTempTotalUnits;
                    dsRow["TotalPrice"] = dTempTotalMonies;

                    ChartUnits.Titles.Clear();
                    ChartUnits.Titles.Add("Report Sell Service Units by Sale Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");

                    ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                    ChartPrice.Titles.Clear();
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        ChartPrice.Titles.Add("Report Sell Service Price by Sale Exclude VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                    }
                    else
                    {
                        ChartPrice.Titles.Add("Report Sell Service Price by Sale Include VAT Yearly [ " + iStartYear.ToString() + " - " + iEndYear.ToString() + " ]");
                    }
                    ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
    
                    // The series names carry the grand totals for the range.
                    sTempSeries1 = "Units (" + dTempTotalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                    sTempSeries2 = "Price (" + dTempTotalMonies.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                    ChartUnits.Series.Add(sTempSeries1);
                    ChartPrice.Series.Add(sTempSeries2);

                    ChartUnits.Series[sTempSeries1].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                    ChartPrice.Series[sTempSeries2].Type = Dundas.Charting.WinControl.SeriesChartType.Column;

                    if (this.cbShowNumber.Checked == true)
                    {
                        ChartUnits.Series[sTempSeries1].ShowLabelAsValue = true;
                        ChartUnits.Series[sTempSeries1].SmartLabels.Enabled = true;

                        ChartPrice.Series[sTempSeries2].ShowLabelAsValue = true;
                        ChartPrice.Series[sTempSeries2].SmartLabels.Enabled = true;
                    }

                    // Each year in the range gets a total-row cell and one point on each chart,
                    // labelled with the year.
                    for (iCount = iStartYear; iCount <= iEndYear; iCount++)
                    {
                        dsRow[iCount.ToString() + ":Unit"] = dTempDayUnits[iCount - iStartYear];
                        dsRow[iCount.ToString() + ":Price"] = dTempDayPrices[iCount - iStartYear];

                       ChartUnits.Series[sTempSeries1].Points.AddXY(iCount.ToString(), System.Convert.ToDecimal(dTempDayUnits[iCount - iStartYear].ToString(this.myClass.GetDecimalPlacesFormatString())));
                       ChartPrice.Series[sTempSeries2].Points.AddXY(iCount.ToString(), System.Convert.ToDecimal(dTempDayPrices[iCount - iStartYear].ToString(this.myClass.GetDecimalPlacesFormatString())));
                    }

                    // The total row goes to position 0 of the Yearly table.
                    ReportDataSet.Tables["Yearly"].Rows.InsertAt(dsRow, 0);

                    ChartUnits.ChartAreas["Default"].ReCalc();
                    ChartPrice.ChartAreas["Default"].ReCalc();
                    this.InitGrid();
                    this.lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";

                }
            }
            else
            {
                // Reached when the end year is not greater than the start year. The charts were
                // already cleared above, so they stay empty, while the grid keeps showing the last
                // report and the fields keep its range.
                bComplete = false;
                sError = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
            }
            }
            }

            // Reached after every report branch, including ones whose queries failed, so the
            // connection is closed on those paths too.
            sqlConnection.Close();

            this.Cursor = Cursors.Default;

            // A single message box shows sError if any step cleared bComplete.
            if (bComplete == false)
            {
                MessageBox.Show(sError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds dtG01's columns from scratch for the current iReportType and iViewType, then
        /// binds the grid to the matching ReportDataSet table. Column keys equal the DataTable
        /// column names, which ChangeGridFormat uses to look up types and dtG01_FormattingRow uses
        /// to find cells. Only the period columns of the current view, units or price, are added,
        /// so switching views needs no new query.
        /// </summary>
        private void InitGrid()
        {
            String sTempColumnKey = "";

            Janus.Windows.GridEX.GridEXFormatStyle ReportGridEXFormatStyle = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle ReportGridEXFormatStyle_2 = new Janus.Windows.GridEX.GridEXFormatStyle();

            // Total columns get fixed background colours: turquoise for units, pink for price.
            ReportGridEXFormatStyle.BackColor = System.Drawing.Color.PaleTurquoise;
            ReportGridEXFormatStyle_2.BackColor = System.Drawing.Color.Pink;

            // Unbinding and clearing the structure first drops the previous layout, which may
            // belong to another report type or another year range.
            dtG01.DataSource = null;
            dtG01.ClearStructure();

            Janus.Windows.GridEX.GridEXTable ReportGridEXTable = new Janus.Windows.GridEX.GridEXTable();
            dtG01.RootTable = ReportGridEXTable;

            Janus.Windows.GridEX.GridEXColumn OfficerIDColumn = null;

            OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
            sTempColumnKey = "OfficerID";
            OfficerIDColumn.Caption = sTempColumnKey;
            OfficerIDColumn.DataMember = sTempColumnKey;
            OfficerIDColumn.Key = sTempColumnKey;
            OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(OfficerIDColumn);

            OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
            sTempColumnKey = "OfficerName";
            OfficerIDColumn.Caption = sTempColumnKey;
            OfficerIDColumn.DataMember = sTempColumnKey;
            OfficerIDColumn.Key = sTempColumnKey;
            OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(OfficerIDColumn);

            OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
            sTempColumnKey = "TotalUnit";
            OfficerIDColumn.Caption = sTempColumnKey;
            OfficerIDColumn.DataMember = sTempColumnKey;
            OfficerIDColumn.Key = sTempColumnKey;
            OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            OfficerIDColumn.CellStyle = ReportGridEXFormatStyle;
            dtG01.RootTable.Columns.Add(OfficerIDColumn);

            OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
            sTempColumnKey = "TotalPrice";
            OfficerIDColumn.Caption = sTempColumnKey;
            OfficerIDColumn.DataMember = sTempColumnKey;
            OfficerIDColumn.Key = sTempColumnKey;
            OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            OfficerIDColumn.CellStyle = ReportGridEXFormatStyle_2;
            dtG01.RootTable.Columns.Add(OfficerIDColumn);

            // Period columns take just the period number as caption, such as "15". Their key and
            // data member name the Unit or Price column, depending on iViewType.
            if (this.iReportType == 1)
            {
                for (int iTempColumn = 1; iTempColumn <= 31; iTempColumn++)
                {
                    if (this.iViewType == 1)
                    {
                        OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
                        sTempColumnKey = iTempColumn.ToString();
                        OfficerIDColumn.Caption = sTempColumnKey;
                        OfficerIDColumn.DataMember = iTempColumn.ToString() + ":Unit";
                        OfficerIDColumn.Key = iTempColumn.ToString() + ":Unit";
                        OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(OfficerIDColumn);
                    }
                    else if (this.iViewType == 2)
                    {
                        OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
                        sTempColumnKey = iTempColumn.ToString();
                        OfficerIDColumn.Caption = sTempColumnKey;
                        OfficerIDColumn.DataMember = iTempColumn.ToString() + ":Price";
                        OfficerIDColumn.Key = iTempColumn.ToString() + ":Price";
                        OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(OfficerIDColumn);
                    }
                }
                // Binds only if the table exists; Daily and Monthly always do after the Load
                // handler.
                if (this.ReportDataSet.Tables["Daily"] != null)
                {
                    this.dtG01.SetDataBinding(ReportDataSet, "Daily");
                }
            }
            else if (this.iReportType == 2)
            {
                for (int iTempColumn = 1; iTempColumn <= 12; iTempColumn++)
                {
                    if (this.iViewType == 1)
                    {
                        OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
                        sTempColumnKey = iTempColumn.ToString();
                        OfficerIDColumn.Caption = sTempColumnKey;
                        OfficerIDColumn.DataMember = iTempColumn.ToString() + ":Unit";
                        OfficerIDColumn.Key = iTempColumn.ToString() + ":Unit";
                        OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(OfficerIDColumn);
                    }
                    else if (this.iViewType == 2)
                    {
                        OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
                        sTempColumnKey = iTempColumn.ToString();
                        OfficerIDColumn.Caption = sTempColumnKey;
                        OfficerIDColumn.DataMember = iTempColumn.ToString() + ":Price";
                        OfficerIDColumn.Key = iTempColumn.ToString() + ":Price";
                        OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(OfficerIDColumn);
                    }
                }
                if (this.ReportDataSet.Tables["Monthly"] != null)
                {
                    this.dtG01.SetDataBinding(ReportDataSet, "Monthly");
                }
            }
            else if (this.iReportType == 3)
            {
                // The years come from the range saved by the last accepted yearly search, which
                // matches the Yearly table's columns.
                for (int iTempColumn = this.iStartYear; iTempColumn <= this.iEndYear; iTempColumn++)
                {
                    if (this.iViewType == 1)
                    {
                        OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
                        sTempColumnKey = iTempColumn.ToString();
                        OfficerIDColumn.Caption = sTempColumnKey;
                        OfficerIDColumn.DataMember = iTempColumn.ToString() + ":Unit";
                        OfficerIDColumn.Key = iTempColumn.ToString() + ":Unit";
                        OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(OfficerIDColumn);
                    }
                    else if (this.iViewType == 2)
                    {
                        OfficerIDColumn = new Janus.Windows.GridEX.GridEXColumn();
                        sTempColumnKey = iTempColumn.ToString();
                        OfficerIDColumn.Caption = sTempColumnKey;
                        OfficerIDColumn.DataMember = iTempColumn.ToString() + ":Price";
                        OfficerIDColumn.Key = iTempColumn.ToString() + ":Price";
                        OfficerIDColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                        OfficerIDColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        OfficerIDColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                        dtG01.RootTable.Columns.Add(OfficerIDColumn);
                    }
                }
                // The Yearly table exists only after a yearly search has built it.
                if (this.ReportDataSet.Tables["Yearly"] != null)
                {
                    this.dtG01.SetDataBinding(ReportDataSet, "Yearly");
                }
            }

            // Number formats and readable captions are applied once all columns exist.
            this.ChangeGridFormat();
            this.ChangeColumnCaption();

            // The grid sorts rows by OfficerName ascending, whatever their order in the table.
            Janus.Windows.GridEX.GridEXSortKey SortKeyStockReport = new Janus.Windows.GridEX.GridEXSortKey(dtG01.Tables[0].Columns["OfficerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtG01.RootTable.SortKeys.Add(SortKeyStockReport);
            // Sizes the columns to the newly bound data.
            dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Sets each grid column's format from the type of the DataTable column its DataMember
        /// names. Integer columns get "N0" and compare by value, and Decimal columns get myClass's
        /// comma format. Every grid column's DataMember must exist in the table for the current
        /// iReportType, because the DataTable lookup returns null for an unknown name and reading
        /// DataType would then fail.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type sTypeFormat = null;

            foreach (Janus.Windows.GridEX.GridEXColumn dtgcols in dtG01.RootTable.Columns)
            {
                if (this.iReportType == 1)
                {
                    sTypeFormat = ReportDataSet.Tables["Daily"].Columns[dtgcols.DataMember].DataType;
                }
                else if (this.iReportType == 2)
                {
                    sTypeFormat = ReportDataSet.Tables["Monthly"].Columns[dtgcols.DataMember].DataType;
                }
                else if (this.iReportType == 3)
                {
                    sTypeFormat = ReportDataSet.Tables["Yearly"].Columns[dtgcols.DataMember].DataType;
                }
                // OfficerID is the only Int32 column, so it is the one shown with "N0" and
                // compared by value.
                if (sTypeFormat == System.Type.GetType("System.Int16") || sTypeFormat == System.Type.GetType("System.Int32") || sTypeFormat == System.Type.GetType("System.Int64"))
                {
                    dtgcols.FormatString = "N0";
                    dtgcols.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
                    dtgcols.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                }
                else if (sTypeFormat == System.Type.GetType("System.Decimal"))
                {
                    // All total and period columns are Decimal and share myClass's comma format.
                    dtgcols.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtgcols.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;

                }
                else if (sTypeFormat == System.Type.GetType("System.DateTime"))
                {
                    dtgcols.FormatString = "dd MMMM yyyy";
                    dtgcols.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Replaces the generic captions of the fixed columns. TotalPrice is marked EV or IV from
        /// cbPriceType's current selection, not from the iPriceType saved at the search.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["OfficerName"].Caption = "ชื่อพนักงาน (Officer Name)";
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
        /// Maps index 0 to 1 (units) and index 1 to 2 (price). Once a report exists, it rebuilds
        /// the grid from the data already in ReportDataSet; no query is run.
        /// </summary>
        private void cbViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.iViewType = (cbViewType.SelectedIndex + 1);

            if (this.iReportType != 0)
            {
                this.InitGrid();
            }
        }

        /// <summary>
        /// Closes the form, the same as pressing Escape.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Puts dtG01's clip-string text into the hidden tbCopy, selects all of it and copies it to
        /// the clipboard.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Clears the selection, then adds every row by index; the grid is set to allow multiple
        /// selection.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            dtG01.SelectedItems.Clear();
            for (int iTempRows = 0; iTempRows < dtG01.RowCount; iTempRows++)
            {
                dtG01.SelectedItems.Add(iTempRows);
            }
        }

        /// <summary>
        /// Colours each row as the grid formats it. The total row (OfficerID 0) gets red text with
        /// its OfficerID cell faded, zero values get ColorZeroFore, and other values get black, or
        /// ColorTotalRowFore on the total row. Only the period columns of the current iViewType are
        /// read, matching the columns InitGrid added. Every cell read here was filled before its
        /// row was added, so the conversions get numbers.
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            long lTempID = 0;
            decimal dTempTotalNumber = 0;
            decimal dTempTotalPrice = 0;
            decimal dTempTotalNumber1 = 0;
            decimal dTempTotalPrice1 = 0;

            //เงื่อนไขของ Row ทั้งหมด
            lTempID = System.Convert.ToInt32(e.Row.Cells["OfficerID"].Value);
            // OfficerID 0 marks the total row built by btSearch_Click.
            if (lTempID == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle styleZero = new Janus.Windows.GridEX.GridEXFormatStyle();
                styleZero.ForeColor = Color.Red;
                e.Row.RowStyle = styleZero;

                Janus.Windows.GridEX.GridEXFormatStyle styleZero1 = new Janus.Windows.GridEX.GridEXFormatStyle();
                styleZero1.ForeColor = ColorZeroFore;
                e.Row.Cells["OfficerID"].FormatStyle = styleZero1;
            }

            // Example: a TotalUnit of 0 shows in light gray; 12 shows black on an officer row and
            // red on the total row.
            dTempTotalNumber = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            if (dTempTotalNumber == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle styleZero = new Janus.Windows.GridEX.GridEXFormatStyle();
                styleZero.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = styleZero;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (lTempID == 0)
                {
                    style.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    style.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = style;
            }

            // TotalPrice follows the same three-way rule as TotalUnit.
            dTempTotalPrice = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (dTempTotalPrice == 0)
            {
                Janus.Windows.GridEX.GridEXFormatStyle styleZero = new Janus.Windows.GridEX.GridEXFormatStyle();
                styleZero.ForeColor = ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = styleZero;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (lTempID == 0)
                {
                    style.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    style.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = style;
            }


            // Day cells follow the same rule, walking 1 to 31 and reading the Unit or Price column
            // that InitGrid added for the current view.
            if (this.iReportType == 1)
            {
                for (int iCount = 1; iCount <= 31; iCount++)
                {
                    if (this.iViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();

                        dTempTotalNumber1 = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Unit"].Value);
                        if (dTempTotalNumber1 == 0)
                        {
                            style.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lTempID == 0)
                            {
                                style.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                style.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Unit"].FormatStyle = style;
                    }
                    else if (this.iViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();

                        dTempTotalPrice1 = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Price"].Value);
                        if (dTempTotalPrice1 == 0)
                        {
                            style.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lTempID == 0)
                            {
                                style.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                style.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Price"].FormatStyle = style;
                    }
                }
            }
            else if (this.iReportType == 2)
            {
                for (int iCount = 1; iCount <= 12; iCount++)
                {
                    if (this.iViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();

                        dTempTotalNumber1 = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Unit"].Value);
                        if (dTempTotalNumber1 == 0)
                        {
                            style.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lTempID == 0)
                            {
                                style.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                style.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Unit"].FormatStyle = style;
                    }
                    else if (this.iViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();

                        dTempTotalPrice1 = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Price"].Value);
                        if (dTempTotalPrice1 == 0)
                        {
                            style.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lTempID == 0)
                            {
                                style.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                style.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Price"].FormatStyle = style;
                    }
                }
            }
            else if (this.iReportType == 3)
            {
                // Year cells follow the same rule over the saved range, which must match the bound
                // Yearly columns.
                for (int iCount = this.iStartYear; iCount <= this.iEndYear; iCount++)
                {
                    if (this.iViewType == 1)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();

                        dTempTotalNumber1 = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Unit"].Value);
                        if (dTempTotalNumber1 == 0)
                        {
                            style.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lTempID == 0)
                            {
                                style.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                style.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Unit"].FormatStyle = style;
                    }
                    else if (this.iViewType == 2)
                    {
                        Janus.Windows.GridEX.GridEXFormatStyle style = new Janus.Windows.GridEX.GridEXFormatStyle();

                        dTempTotalPrice1 = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Price"].Value);
                        if (dTempTotalPrice1 == 0)
                        {
                            style.ForeColor = ColorZeroFore;
                        }
                        else
                        {
                            if (lTempID == 0)
                            {
                                style.ForeColor = ColorTotalRowFore;
                            }
                            else
                            {
                                style.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[iCount.ToString() + ":Price"].FormatStyle = style;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the single-officer report when the double-click is on the first or second column,
        /// OfficerID or OfficerName in the order InitGrid adds them. The total row has OfficerID 0
        /// and is skipped. The filters passed are the ones saved by the last search, so the detail
        /// matches what the grid shows.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (dtG01.Col == 0 || dtG01.Col == 1)
            {
                long lTempOfficerNumber = 0;
                String sTempOfficerName = "";

                lTempOfficerNumber = System.Convert.ToInt32(e.Row.Cells["OfficerID"].Value);
                sTempOfficerName = System.Convert.ToString(e.Row.Cells["OfficerName"].Value).TrimEnd();

            if (lTempOfficerNumber > 0)
            {
                // A new form is made for each double-click and given this form's myClass and login
                // value.
                fReportSellServiceBySingleSale xfrm = new fReportSellServiceBySingleSale();
                xfrm.myClass = myClass;
                xfrm.lLoginONumber = this.lLoginONumber;

                xfrm.iMode = 1;
                xfrm.lOfficerNumber = lTempOfficerNumber;
                xfrm.lbOfficerName.Text = sTempOfficerName;
                // The report type, branch, price type, month and year pickers' dates are copied
                // from the fields set in btSearch_Click, not from the controls.
                xfrm.iReportTypeIn = this.iReportType;
                xfrm.lBranchNumber = this.lBranchNumber;
                xfrm.iPriceType = this.iPriceType;

                xfrm.iMonth = this.iMonth;
                xfrm.dtStartYear = this.dtStartYear;
                xfrm.dtEndYear = this.dtEndYear;

                // Shown modally, so this form waits until the detail report is closed.
                xfrm.ShowDialog();
            }
            }
        }
    }
}
