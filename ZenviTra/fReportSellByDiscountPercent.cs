/*
 * Builds a report of discount money per discount percentage in a Windows form, filtered by branch
 * and by a day-of-month, month-of-year or year-range period. Load turns access rights into control
 * states, fills the branch list and creates the fixed report tables. Each Search click runs four
 * SQL queries on one shared command, merges bill and line percentages into DCPercentDataSet, and
 * adds every discount into the period cell of its percentage row in ReportDataSet. InitGrid then
 * rebuilds the grid columns for that period, binds the matching table and sorts it, while the
 * FormattingRow handler colours each row as it is drawn. iReportType and the year range written
 * during the search are the shared state that keeps the grid build and the row formatting in step
 * with the table that was filled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Linq;

namespace ZenviTra
{
    /// <summary>
    /// Report window that totals discount money per discount percentage. It combines bill discounts
    /// (Sell.DCPercent on Sell.Money) and line discounts (SellD.DiscountP on SellD.PriceBD), split
    /// by day of a month, month of a year, or year of a range. Each result has one row per
    /// percentage plus a total row on top.
    /// </summary>
    public class fReportSellByDiscountPercent : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shown and hidden together with cbMonth by cbReportType_SelectedIndexChanged; only the
        /// daily layout makes it visible.
        /// </summary>
        private System.Windows.Forms.Label lbMonth;
        /// <summary>
        /// Context menu item wired to ctSelectAllRows_Click; it sits in the grid's context menu
        /// next to ctCopy.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Label for dpEndYear; the designer starts it hidden and only the yearly layout shows it.
        /// </summary>
        private System.Windows.Forms.Label lbEndYear;
        private System.Windows.Forms.Button btCancel;
        /// <summary>
        /// Wired to ctCopy_Click; Load disables it when the user lacks the copy right, which leaves
        /// it in the menu but unclickable.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ctCopy;
        private System.Windows.Forms.ContextMenuStrip ctMenuStrip;
        /// <summary>
        /// Custom format "yyyy" shows only the year, so only Value.Year is ever read; the yearly
        /// search uses it as the inclusive end of the range.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dpEndYear;
        /// <summary>
        /// Public progress bar, hidden by the designer, shown while the report rows are built and
        /// hidden again whether the build succeeded or not.
        /// </summary>
        public System.Windows.Forms.ProgressBar pbPercent;
        /// <summary>
        /// Items are the texts "1" to "12"; every search parses its Text with Convert.ToInt32
        /// whatever the report type, so it needs a selection, which Load gives it.
        /// </summary>
        private System.Windows.Forms.ComboBox cbMonth;
        /// <summary>
        /// Shows only the year; it is the single year of the daily and monthly reports and the
        /// inclusive start of the yearly range.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dpStartYear;
        private System.Windows.Forms.Label lbStartYear;
        /// <summary>
        /// The only tab page; it holds the grid together with the report-title and row-count
        /// labels.
        /// </summary>
        private System.Windows.Forms.TabPage GridPage;
        /// <summary>
        /// Rewritten on each successful search with the report period inside square brackets.
        /// </summary>
        private System.Windows.Forms.Label lbGridDetail;
        /// <summary>
        /// Set after each successful search to the grid's row count followed by a Thai word for
        /// items.
        /// </summary>
        public System.Windows.Forms.Label lbNumberItems2;
        /// <summary>
        /// Public grid whose columns, binding and sort are rebuilt from scratch by InitGrid on
        /// every successful search.
        /// </summary>
        public Janus.Windows.GridEX.GridEX dtG01;
        /// <summary>
        /// Hidden, disabled text box used only by ctCopy_Click to pass the grid's text to the
        /// clipboard.
        /// </summary>
        private System.Windows.Forms.TextBox tbCopy;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its SelectedIndex, not iReportType, chooses which branch of btSearch_Click runs;
        /// iReportType is set from inside that branch.
        /// </summary>
        private System.Windows.Forms.ComboBox cbReportType;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled by GetAllBranch with an all-branches entry followed by "number - name" items.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBranchName;
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Besides starting the search, MakeTrueValue uses it as a temporary focus target.
        /// </summary>
        private System.Windows.Forms.Button btSearch;

        public long lLoginONumber = (long)0;
        /// <summary>
        /// Holds the merged, ascending list of percentages from the last search.
        /// </summary>
        public System.Data.DataSet DCPercentDataSet = new System.Data.DataSet();
        /// <summary>
        /// Holds the Daily and Monthly tables created by InitDataSet and the Yearly table added by
        /// the first yearly search with a valid range; the grid binds to one of them at a time.
        /// </summary>
        public System.Data.DataSet ReportDataSet = new System.Data.DataSet();
        public System.Data.DataSet TempDataSet = new System.Data.DataSet();
        /// <summary>
        /// 1 is daily, 2 monthly, 3 yearly; 0 before any search.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// Year range of the last yearly search. InitGrid and dtG01_FormattingRow build the year
        /// columns from it.
        /// </summary>
        private int iStartYear = 0;
        private int iEndYear = 0;
        /// <summary>
        /// This and the next three fields copy the filters read at the start of each search, so the
        /// form keeps the last values it searched with.
        /// </summary>
        private int iMonth = 0;
        /// <summary>
        /// Branch filter of the last search, where 0 stands for all branches.
        /// </summary>
        private long lBranchNumber = 0;
        /// <summary>
        /// Picker values copied at the start of each search, taken before the report-type branch is
        /// chosen.
        /// </summary>
        private DateTime dtStartYear = DateTime.Now;
        private DateTime dtEndYear = DateTime.Now;
        /// <summary>
        /// This and the next flag are set from access rights in Load.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanViewOtherBranchReport = false;

        /// <summary>
        /// Light grey used to fade zero amounts so non-zero cells stand out.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230,230,230);
        /// <summary>
        /// Foreground for non-zero amounts on the -1 total row; the total row's own row style is
        /// set to Color.Red directly in dtG01_FormattingRow.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;
        /// <summary>
        /// myClass must be assigned before the form loads. Load and the search read access rights,
        /// the connection string and the branch number from it.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Designer container for components such as the context menu strip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; no database work happens until Load runs.
        /// </summary>
        public fReportSellByDiscountPercent()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form first loads, in the order access rights, filter defaults, branch
        /// list, report tables; the later steps rely on the control states set before them.
        /// </summary>
        private void fReportSellByBillDiscountPercent_Load(object sender, System.EventArgs e)
        {
            bool bStatus = true;
            string sSql = "";

            // Without the copy right, the copy menu item is disabled. Without the cross-branch
            // right, the branch box is locked, leaving the user's own branch that GetAllBranch
            // selects.
            m_bCanCopyGridDataToClipboard = myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            m_bCanViewOtherBranchReport = myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            // A disabled menu item stays visible in the grid's context menu but its Click handler
            // cannot be reached.
            if (!m_bCanCopyGridDataToClipboard)
            {
                ctCopy.Enabled = false;
            }
            if (!m_bCanViewOtherBranchReport)
            {
                cbBranchName.Enabled = false;
            }

            if (bStatus)
            {
                // Setting index 0 raises cbReportType_SelectedIndexChanged, which applies the
                // daily layout.
                cbReportType.SelectedIndex = 0;
                // Month items are "1" to "12" in order, so index Month - 1 picks the current
                // month.
                cbMonth.SelectedIndex = System.DateTime.Now.Month - 1;
                // Both pickers start at the current date, but only their year is shown and used by
                // the searches.
                dpStartYear.Value = System.DateTime.Now;
                dpEndYear.Value = System.DateTime.Now;

                // Opens and closes its own connection to read the Branch table, so it does not
                // depend on any connection of this method.
                GetAllBranch();

                // DataSet.Tables.Add throws on a duplicate table name, so InitDataSet must run
                // only once per form.
                InitDataSet();
                // The designer also sets Maximized; it is applied again here once setup has
                // finished.
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Shows whatever sSql holds as the error text, then closes the form without
                // further setup.
                MessageBox.Show(sSql, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // WParam 27 is the Escape key, which closes the form from any control.
            if ((int)msg.WParam == 27)
            {
                Close();
                // Returning true marks the key as handled, so the focused control never receives
                // the Escape.
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Fills cbBranchName with the all-branches entry at index 0, followed by "number - name"
        /// items in branch-number order. The item matching myClass.BranchNumber is selected.
        /// btSearch_Click parses the number back out of this text, so the format must stay.
        /// </summary>
        private void GetAllBranch()
        {
            // Doubles as the insert position and as the index of the item just added, which is
            // what lets the matching branch be selected by index.
            int iCount1 = 0;
            System.Data.SqlClient.SqlConnection myConnection;
            // Opened and closed inside this method; the connection string comes from myClass,
            // which Load requires to be set.
            myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand;
            myCommand = myConnection.CreateCommand();
            myConnection.Open();
            myCommand.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            // Column 0 is read with GetInt32 and column 1 with GetString, so BranchNumber must
            // come back as an int and BranchName as text.
            SqlDataReader drow = myCommand.ExecuteReader();
            // Inserted before any branch row, so the all-branches entry is always at index 0 and
            // branch items start at index 1.
            cbBranchName.Items.Insert(iCount1, "ทุกสาขา");
            iCount1 = iCount1 + 1;
            while (drow.Read())
            {
                // TrimEnd drops trailing spaces from the name so the item text ends at the last
                // visible character; the number part is what btSearch_Click needs.
                cbBranchName.Items.Insert(iCount1, drow.GetInt32(0).ToString() + " - " + drow.GetString(1).TrimEnd());
                // If no branch number matches, SelectedIndex stays -1, and btSearch_Click then
                // falls back to myClass.BranchNumber as the filter.
                if (drow.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = iCount1;
                }
                iCount1 = iCount1 + 1;
            }
            // The reader is closed before its connection, and both before the method returns.
            drow.Close();
            myConnection.Close();
        }
        /// <summary>
        /// Enter walks the filters: report type, branch, month or start year, end year, then back
        /// to report type, skipping hidden boxes.
        /// </summary>
        private void cbReportType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // KeyChar 13 is the carriage-return character produced by Enter.
            if (e.KeyChar == 13)
            {
                cbBranchName.Focus();
            }
        }

        private void cbBranchName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The month box is visible only in the daily layout; other layouts jump straight
                // to the start-year picker, which every layout shows.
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
        private void cbMonth_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // In the daily layout dpStartYear is visible, so Enter moves from month to year.
                if (dpStartYear.Visible == true)
                {
                    dpStartYear.Focus();
                }
                else
                {
                    cbReportType.Focus();
                }
            }
        }

        private void dpStartYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Only the yearly layout shows dpEndYear; the daily and monthly layouts wrap
                // straight back to the report type.
                if (dpEndYear.Visible == true)
                {
                    dpEndYear.Focus();
                }
                else
                {
                    cbReportType.Focus();
                }
            }
        }

        private void dpEndYear_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Last stop in the Enter chain, returning focus to the first filter.
                cbReportType.Focus();
            }
        }

        /// <summary>
        /// Layout per report type: 0 daily shows month and year, 1 monthly shows year only, 2
        /// yearly shows start and end year. These indexes match the branches in btSearch_Click.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only Visible and the label text change here; tables and the grid keep the last
            // report until the next search.
            if (cbReportType.SelectedIndex == 0)
            {
                lbMonth.Visible = true;
                cbMonth.Visible = true;
                // The ampersand marks the Alt-key mnemonic letter in the label text, so Alt+Y
                // focuses the year filter.
                lbStartYear.Text = "&Year (ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = false;
                dpEndYear.Visible = false;
            }
            else if (cbReportType.SelectedIndex == 1)
            {
                // The monthly layout hides the month box, but its selection remains and is still
                // parsed by the search.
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
                // Only the yearly layout uses the start-year caption; the other two layouts set
                // the plain year caption again, so switching back from yearly restores it.
                lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                lbStartYear.Visible = true;
                dpStartYear.Visible = true;
                lbEndYear.Visible = true;
                dpEndYear.Visible = true;
            }
        }
        /// <summary>
        /// Moving focus to btSearch and back makes a focused DateTimePicker apply the text typed
        /// into it, so Value matches what is shown. Pickers without focus are left as they are.
        /// </summary>
        private void MakeTrueValue()
        {
            // Focused is true only for the control that holds keyboard focus, so at most one of
            // these two branches runs, and neither runs when focus is elsewhere.
            if (dpStartYear.Focused)
            {
                btSearch.Focus();
                dpStartYear.Focus();
            }
            else if (dpEndYear.Focused)
            {
                // Same focus round trip for the end-year picker, which is visible only in the
                // yearly layout.
                btSearch.Focus();
                dpEndYear.Focus();
            }
        }
        /// <summary>
        /// Builds the fixed Daily (days 1 to 31) and Monthly (months 1 to 12) tables and the
        /// percent list table. Period columns are named "n:Discount", for example "7:Discount".
        /// btSearch_Click, InitGrid and dtG01_FormattingRow all build names in that form. Yearly is
        /// built per search because its columns depend on the range.
        /// </summary>
        private void InitDataSet()
        {
            // Reused for each table built below; every table is added to its DataSet before its
            // columns are created.
            System.Data.DataTable myDataTable;
            System.Data.DataColumn myDataColumn;

            // The name "Daily" is the key that btSearch_Click, InitGrid and ChangeGridFormat use
            // to find this table in ReportDataSet.
            myDataTable = new System.Data.DataTable("Daily");
            ReportDataSet.Tables.Add(myDataTable);

            myDataColumn = new System.Data.DataColumn();
            // Type.GetType("System.Decimal") gives the decimal type; ChangeGridFormat compares
            // against the same call to choose the decimal display format.
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "DCPercent";
            myDataTable.Columns.Add(myDataColumn);

            myDataColumn = new System.Data.DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            // Holds the row total, which equals the sum of the row's period cells.
            myDataColumn.ColumnName = "TotalDiscount";
            myDataTable.Columns.Add(myDataColumn);

            // All 31 day columns, "1:Discount" to "31:Discount", exist for every month; the daily
            // search decides which of them receive amounts.
            for (int iCount1 = 1; iCount1 <= 31; iCount1++)
            {
                myDataColumn = new System.Data.DataColumn();
                myDataColumn.DataType = System.Type.GetType("System.Decimal");
                myDataColumn.ColumnName = iCount1.ToString() + ":Discount";
                myDataTable.Columns.Add(myDataColumn);
            }

            // Same layout as Daily, with twelve month columns, "1:Discount" to "12:Discount".
            myDataTable = new System.Data.DataTable("Monthly");
            ReportDataSet.Tables.Add(myDataTable);

            myDataColumn = new System.Data.DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "DCPercent";
            myDataTable.Columns.Add(myDataColumn);

            myDataColumn = new System.Data.DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "TotalDiscount";
            myDataTable.Columns.Add(myDataColumn);

            for (int iCount1 = 1; iCount1 <= 12; iCount1++)
            {
                myDataColumn = new System.Data.DataColumn();
                myDataColumn.DataType = System.Type.GetType("System.Decimal");
                myDataColumn.ColumnName = iCount1.ToString() + ":Discount";
                myDataTable.Columns.Add(myDataColumn);
            }

            // Kept in its own DataSet, apart from ReportDataSet, so the grid, which binds only to
            // ReportDataSet tables, never shows it.
            myDataTable = new System.Data.DataTable("DCPercent");
            DCPercentDataSet.Tables.Add(myDataTable);

            myDataColumn = new System.Data.DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.Decimal");
            myDataColumn.ColumnName = "DCPercent";
            myDataTable.Columns.Add(myDataColumn);
        }
        /// <summary>
        /// Runs the whole search on one connection: it reads the branch filter, then for the chosen
        /// report type runs four queries (bill percentages, line percentages, bill amounts, line
        /// amounts), builds one report row per percentage plus a total row, and calls InitGrid. A
        /// failure in a guarded step sets bStatus to false, stores the message in sSql, and skips
        /// the remaining steps of that type, so the grid keeps its previous report.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            System.Data.SqlClient.SqlConnection myConnection;
            System.Data.SqlClient.SqlCommand myCommand;
            System.Data.SqlClient.SqlDataReader myReader;
            System.Data.SqlClient.SqlDataAdapter myDataAdapter;
            System.Data.DataTable myDataTable;
            System.Data.DataColumn myDataColumn;
            // Reused both for lookups of a single percentage and for the sorted percentage lists.
            System.Data.DataRow[] FilteredRows = null;
            string sBranchSplit = "";
            // This local hides the field of the same name; the parsed value is copied to the field
            // once the branch is known.
            long lBranchNumber = (long)0;
            bool bStatus = true;
            string sSql = "";
            int iMonthRead = 0;
            int iYearRead = 0;
            int iDayRead = 0;
            int iMonth = 0;
            int iYear = 0;
            decimal dBillDiscount = 0;
            decimal dDiscountPercent = 0;
            System.Data.DataRow DataRow01;
            // dTotal1 is reset for each percentage row, while dPriceBD keeps adding across all
            // rows to give the grand total.
            decimal dTotal1 = 0;
            decimal dPriceBD = 0;
            decimal dPriceTemp = 0;
            int iCount1 = 0;

            // mySellDataSet receives the bill percentages (table DCPercent), mySellDSetDataSet the
            // bill amounts (table Sell) and meDataSET the line amounts (table SellD); all three
            // live only for this click.
            System.Data.DataSet mySellDataSet = new DataSet();
            System.Data.DataSet mySellDSetDataSet = new DataSet();
            System.Data.DataSet meDataSET = new DataSet();

            System.Data.DataRow[] FRows1;
            FRows1 = null;

            // The wait cursor stays on through every query and is restored near the end of the
            // method, before any error is shown.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Commit a year still being typed in a picker before its Value is read below.
            MakeTrueValue();

            // One connection, opened once here, serves every query of this search.
            myConnection = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            myCommand = myConnection.CreateCommand();

            myConnection.Open();

            if (bStatus)
            {
                // 0 is the all-branches value, so index 0 needs no further work.
                lBranchNumber = 0;
                // Index 0 is the all-branches entry that GetAllBranch inserts first. It leaves
                // lBranchNumber at 0, and every query below reads 0 as no branch filter.
                if (cbBranchName.SelectedIndex < 0)
                {
                    // -1 happens when GetAllBranch found no item for the user's branch; the user's
                    // own branch number is then used as the filter.
                    lBranchNumber = myClass.BranchNumber;
                }
                else if (cbBranchName.SelectedIndex != 0)
                {
                    sBranchSplit = "";
                    // Branch items are built as "number - name", so the text before the first
                    // space is the branch number. For example, "12 - Main" gives "12". Setting the
                    // index to Length ends the loop at the first space.
                    for (int iCount01 = 0; iCount01 < cbBranchName.Text.Length; iCount01++)
                    {
                        if (cbBranchName.Text[iCount01] == ' ')
                        {
                            // Remove from the space to the end keeps only the leading number text.
                            sBranchSplit = cbBranchName.Text.Remove(iCount01, cbBranchName.Text.Length - iCount01);
                            iCount01 = cbBranchName.Text.Length;
                        }
                    }
                    // The parsed number is widened into the long branch filter used by every
                    // query.
                    lBranchNumber = System.Convert.ToInt32(sBranchSplit);
                }
                this.lBranchNumber = lBranchNumber;
                // cbMonth is read here for every report type, not only the daily one.
                this.iMonth = System.Convert.ToInt32(cbMonth.Text);
                this.dtStartYear = dpStartYear.Value;
                this.dtEndYear = dpEndYear.Value;
                // All queries below share this one command and its parameters. @BranchNumber is
                // always bound, but the branch clause is appended only when a branch is chosen.
                myCommand.Parameters.AddWithValue("@BranchNumber", lBranchNumber);

                if (cbReportType.SelectedIndex == 0)
                {
                    iDayRead = 0;
                    // The array is indexed directly by the DAY() value, 1 to 31, so slot 0 is
                    // never used and 32 entries are needed.
                    decimal[] dArrDailyTotal = new decimal[32];
                    // A new decimal array already holds zeros, so this loop only makes the
                    // starting state explicit.
                    for (int iCountDay = 1; iCountDay <= 31; iCountDay++)
                    {
                        dArrDailyTotal[iCountDay] = 0;
                    }

                    // iReportType selects the table, column set and formatting used by InitGrid,
                    // ChangeGridFormat and dtG01_FormattingRow: 1 daily, 2 monthly, 3 yearly. It
                    // must be set before InitGrid runs.
                    this.iReportType = 1;
                    // Only the rows of the previous daily search are cleared; the fixed day
                    // columns stay.
                    ReportDataSet.Tables["Daily"].Rows.Clear();

                    // The daily report uses the chosen month and the start picker's year. The
                    // pickers show only "yyyy", so day and month of the picker value are ignored.
                    iMonth = System.Convert.ToInt32(cbMonth.Text);
                    iYear = dpStartYear.Value.Year;
                    // @Month and @Year are added once here and shared by the four daily queries
                    // below.
                    myCommand.Parameters.AddWithValue("@Month", iMonth);
                    myCommand.Parameters.AddWithValue("@Year", iYear);

                    // The title shows the month, a slash, then the year, inside square brackets.
                    lbGridDetail.Text = "Report Sell by Discount Percent [ "
                                                + iMonth.ToString() + " / "
                                                + iYear.ToString() + " ]";

                    // This first query collects the distinct bill-level percentages, and the next
                    // query adds line-level ones. Only rows whose Sell.Status is NULL are counted,
                    // here and in every query of this method.
                    myCommand.CommandText =
                            ("SELECT DISTINCT Sell.DCPercent "
                            + "FROM Sell "
                            + "WHERE "
                            + " Sell.DCPercent > 0 "
                            + " AND MONTH(Sell.DateTime) = @Month AND YEAR(Sell.DateTime) = @Year "
                            + " AND Sell.Status IS NULL ");
                    // Only a positive branch number adds the clause; 0 leaves the query across all
                    // branches.
                    if (lBranchNumber > 0)
                    {
                        myCommand.CommandText = myCommand.CommandText
                                        + " AND Sell.BranchNumber = @BranchNumber ";
                    }
                    // This order only shapes the first list; the merged list is sorted again after
                    // line percentages are added.
                    myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.DCPercent ASC ";
                    try
                    {
                        // The command's connection is already open, and Fill leaves a connection
                        // in the state it found it, so later queries can reuse it.
                        myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                        myDataAdapter.SelectCommand = myCommand;
                        mySellDataSet.Clear();
                        // Fill creates the DCPercent table in mySellDataSet with the query's
                        // single column, ready for the merge below.
                        myDataAdapter.Fill(mySellDataSet, "DCPercent");
                        myDataAdapter.Dispose();
                    }
                    catch (System.Exception ex)
                    {
                        // The message is kept and shown once the cursor is back to normal, and
                        // every later step of this branch is skipped.
                        bStatus = false;
                        sSql = ex.Message;
                    }

                    if (bStatus)
                    {
                        // The WHERE tests Sell columns, so a line counts only when its bill
                        // matches the date, status and branch filters.
                        myCommand.CommandText =
                                    ("SELECT DISTINCT SellD.DiscountP AS 'DCPercent' "
                                    + "FROM SellD "
                                    + "LEFT OUTER JOIN Sell "
                                    + "	ON SellD.BranchNumber = Sell.BranchNumber "
                                    + " AND SellD.SellNumber = Sell.SellNumber "
                                    + "WHERE "
                                    + " SellD.DiscountP > 0 "
                                    + " AND MONTH(Sell.DateTime) = @Month AND YEAR(Sell.DateTime) = @Year "
                                    + " AND Sell.Status IS NULL ");
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                          + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY SellD.DiscountP ASC ";
                        // The reader must be closed before the command is used again. SqlClient
                        // allows one open reader per connection unless configured otherwise.
                        myReader = myCommand.ExecuteReader();
                        // A line percentage is added only when the bill-level list lacks it. For
                        // example, bills at 5 and 10 plus lines at 10 and 15 give the rows 5, 10
                        // and 15, each once.
                        while (myReader.Read())
                        {
                            dDiscountPercent = myReader.GetDecimal(0);
                            // The filter text comes from the decimal's own ToString, for example
                            // "DCPercent = 10.00", so the value must format as a number the filter
                            // syntax accepts.
                            FilteredRows = mySellDataSet.Tables["DCPercent"].Select("DCPercent = " + dDiscountPercent.ToString() + "");
                            if (FilteredRows.Length == 0)
                            {
                                DataRow01 = mySellDataSet.Tables["DCPercent"].NewRow();
                                DataRow01["DCPercent"] = dDiscountPercent;
                                mySellDataSet.Tables["DCPercent"].Rows.Add(DataRow01);
                            }
                        }
                        myReader.Close();

                        // The merged list is copied into DCPercentDataSet in ascending order.
                        // Report rows are built from this table in that order.
                        FilteredRows = mySellDataSet.Tables["DCPercent"].Select("", "DCPercent ASC");
                        // Clearing first keeps percentages from an earlier search out of this one.
                        DCPercentDataSet.Tables["DCPercent"].Rows.Clear();
                        for (int iCount = 0; iCount < FilteredRows.Length; iCount++)
                        {
                            dDiscountPercent = System.Convert.ToDecimal(FilteredRows[iCount]["DCPercent"]);
                            DataRow01 = DCPercentDataSet.Tables["DCPercent"].NewRow();
                            DataRow01["DCPercent"] = dDiscountPercent;
                            DCPercentDataSet.Tables["DCPercent"].Rows.Add(DataRow01);
                        }
                    }

                    if (bStatus)
                    {
                        // Fetch one row per bill with its day of the month, so discounts can be
                        // split into day columns in memory.
                        myCommand.CommandText =
                                    ("SELECT Sell.Money AS 'PriceBD',Sell.DCPercent,DAY(Sell.DateTime) AS 'DayRead' "
                                    + "FROM Sell "
                                    + "WHERE "
                                    + " Sell.DCPercent > 0 "
                                    + " AND MONTH(Sell.DateTime) = @Month AND YEAR(Sell.DateTime) = @Year "
                                    + " AND Sell.Status IS NULL");
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                    + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        // Row order here does not matter for the totals, because rows are picked
                        // per percentage with Select later.
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.DCPercent ASC ";
                        try
                        {
                            myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                            myDataAdapter.SelectCommand = myCommand;
                            mySellDSetDataSet.Clear();
                            // Fill names the result table "Sell", with columns PriceBD, DCPercent
                            // and DayRead.
                            myDataAdapter.Fill(mySellDSetDataSet, "Sell");
                            myDataAdapter.Dispose();
                        }
                        catch (System.Exception ex)
                        {
                            bStatus = false;
                            sSql = ex.Message;
                        }
                    }
                    if (bStatus)
                    {
                        // Line amounts come back under the same PriceBD, DCPercent and DayRead
                        // names as the bill query, so the loops below can read both result sets
                        // the same way.
                        myCommand.CommandText =
                                ("SELECT SellD.PriceBD,SellD.DiscountP AS 'DCPercent',DAY(Sell.DateTime) AS 'DayRead' "
                                + "FROM SellD "
                                + "LEFT OUTER JOIN Sell "
                                + "	ON SellD.BranchNumber = Sell.BranchNumber "
                                + " AND SellD.SellNumber = Sell.SellNumber "
                                + "WHERE "
                                + " SellD.DiscountP > 0 "
                                + " AND MONTH(Sell.DateTime) = @Month AND YEAR(Sell.DateTime) = @Year "
                                + " AND Sell.Status IS NULL");
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                    + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY SellD.DiscountP ASC ";
                        try
                        {
                            myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                            myDataAdapter.SelectCommand = myCommand;
                            meDataSET.Clear();
                            // Fill names this result table "SellD"; it holds one row per
                            // discounted line.
                            myDataAdapter.Fill(meDataSET, "SellD");
                            myDataAdapter.Dispose();
                        }
                        catch (System.Exception ex)
                        {
                            bStatus = false;
                            sSql = ex.Message;
                        }
                    }

                    if (bStatus)
                    {
                        // FilteredRows only supplies the count for the loop and the progress bar;
                        // the rows themselves are read by index from DCPercentDataSet, which
                        // already holds them in ascending order.
                        FilteredRows = DCPercentDataSet.Tables["DCPercent"].Select("", "DCPercent ASC");
                        // The progress bar runs from 0 to the number of percentages. Value is set
                        // to the loop index before each row, which stays below Maximum.
                        pbPercent.Maximum = FilteredRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;
                        iCount1 = 0;
                        // Each pass builds the report row for one percentage from both the bill
                        // and line result sets.
                        for (int iCount = 0; iCount < FilteredRows.Length && iCount1 < DCPercentDataSet.Tables["DCPercent"].Rows.Count; iCount++)
                        {
                            pbPercent.Value = iCount;
                            // Reading by position keeps the report rows in the same ascending
                            // order as DCPercentDataSet.
                            dDiscountPercent = System.Convert.ToDecimal(DCPercentDataSet.Tables["DCPercent"].Rows[iCount]["DCPercent"]);
                            DataRow01 = ReportDataSet.Tables["Daily"].NewRow();
                            DataRow01["DCPercent"] = dDiscountPercent;

                            for (int iCountDay = 1; iCountDay <= 31; iCountDay++)
                            {
                                // Every day column starts at 0 because the accumulation below
                                // reads the current cell through Convert.ToDecimal, which throws
                                // on DBNull. Days without sales, and days 29 to 31 in short
                                // months, stay 0 and are drawn in ColorZeroFore.
                                DataRow01[iCountDay.ToString() + ":Discount"] = 0;
                            }

                            dTotal1 = 0;
                            // Only the bills with exactly this percentage feed this row.
                            FRows1 = mySellDSetDataSet.Tables["Sell"].Select("DCPercent = " + dDiscountPercent.ToString());
                            for (int iCount2 = 0; iCount2 < FRows1.Length; iCount2++)
                            {
                                // DayRead is 1 to 31 and names the target column, so a bill on day
                                // 7 goes to "7:Discount".
                                iDayRead = System.Convert.ToInt32(FRows1[iCount2]["DayRead"]);
                                dPriceTemp = System.Convert.ToDecimal(FRows1[iCount2]["PriceBD"]);
                                // Bill-level discount is the bill's Money times its percentage.
                                // For example, Money 1,250.00 at 10.00% gives 1,250.00 × 10 / 100
                                // = 125.00.
                                dBillDiscount = dPriceTemp * (dDiscountPercent / 100);
                                // The new amount is added to what the cell already holds, so
                                // several bills on the same day sum into one cell.
                                DataRow01[iDayRead.ToString() + ":Discount"] =
                                    dBillDiscount
                                    + System.Convert.ToDecimal(DataRow01[iDayRead.ToString() + ":Discount"]);
                                dTotal1 += dBillDiscount;
                                // The same amount also goes into the per-day total that fills the
                                // total row.
                                dArrDailyTotal[iDayRead] += dBillDiscount;
                            }
                            // Line rows with exactly this DiscountP feed the same row, after the
                            // bill rows.
                            FRows1 = meDataSET.Tables["SellD"].Select("DCPercent = " + dDiscountPercent.ToString());
                            for (int iCount2 = 0; iCount2 < FRows1.Length; iCount2++)
                            {
                                iDayRead = System.Convert.ToInt32(FRows1[iCount2]["DayRead"]);
                                dPriceTemp = System.Convert.ToDecimal(FRows1[iCount2]["PriceBD"]);
                                // Line-level discount is the line's PriceBD times its own
                                // DiscountP. For example, PriceBD 80.00 at 5% gives 4.00. It goes
                                // into the same percent row as 5% bill discounts, so one row mixes
                                // both levels.
                                dBillDiscount = dPriceTemp * (dDiscountPercent / 100);
                                DataRow01[iDayRead.ToString() + ":Discount"] =
                                    dBillDiscount
                                    + System.Convert.ToDecimal(DataRow01[iDayRead.ToString() + ":Discount"]);
                                dTotal1 += dBillDiscount;
                                dArrDailyTotal[iDayRead] += dBillDiscount;
                            }
                            // TotalDiscount is the sum of this row's day cells, because each
                            // amount was added to both.
                            DataRow01["TotalDiscount"] = dTotal1;
                            // dPriceBD sums every percent row's total. The total row's
                            // TotalDiscount therefore equals the sum of its own day cells.
                            dPriceBD += dTotal1;
                            // Rows are appended in ascending percentage order; the total row goes
                            // in front of them afterwards.
                            ReportDataSet.Tables["Daily"].Rows.Add(DataRow01);
                        }
                    }
                    // Runs on both success and failure, so the bar never stays visible after a
                    // search.
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bStatus)
                    {
                        // With no discounted sales in the period, DCPercentDataSet is empty, and
                        // the grid shows only this total row with every cell at zero.
                        DataRow01 = ReportDataSet.Tables["Daily"].NewRow();
                        // Mark the grand-total row with DCPercent -1. Every query filters
                        // percentages to be greater than 0, so no real row can carry -1.
                        // dtG01_FormattingRow relies on this to style the row, and the ascending
                        // sort on DCPercent relies on it to keep the row on top.
                        DataRow01["DCPercent"] = -1;
                        // dPriceBD holds the sum of all percentage-row totals built above.
                        DataRow01["TotalDiscount"] = dPriceBD;
                        for (int iCountDay = 1; iCountDay <= 31; iCountDay++)
                        {
                            DataRow01[iCountDay.ToString() + ":Discount"] = dArrDailyTotal[iCountDay];
                        }
                        // Insert the total row at position 0 rather than appending it. The grid's
                        // ascending DCPercent sort also puts -1 first, so the table order and the
                        // grid order agree.
                        ReportDataSet.Tables["Daily"].Rows.InsertAt(DataRow01, 0);

                        // InitGrid runs only after the table is complete, since it binds the table
                        // and sorts it.
                        InitGrid();
                        // The row count includes the total row.
                        lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else if (cbReportType.SelectedIndex == 1)
                {
                    // Not used by the daily branch; the monthly branch reads MONTH() into it.
                    iMonthRead = 0;
                    // The array is indexed directly by the MONTH() value, 1 to 12, so slot 0 is
                    // never used and 13 entries are needed.
                    decimal[] dArrMonthlyTotal = new decimal[13];
                    for (int iCountMonth = 1; iCountMonth <= 12; iCountMonth++)
                    {
                        dArrMonthlyTotal[iCountMonth] = 0;
                    }

                    // 2 makes InitGrid and the row formatting use the Monthly table and its twelve
                    // month columns.
                    this.iReportType = 2;
                    // Only the rows of the previous monthly search are cleared; the month columns
                    // stay.
                    ReportDataSet.Tables["Monthly"].Rows.Clear();

                    // The monthly report uses only the start picker's year. @Year is bound once
                    // and serves the four queries below.
                    iYear = dpStartYear.Value.Year;
                    myCommand.Parameters.AddWithValue("@Year", iYear);

                    // The title shows just the year inside square brackets.
                    lbGridDetail.Text = "Report Sell by Discount Percent [ "
                                                + iYear.ToString() + " ]";

                    // Same pair of percentage queries as the daily report, filtered by year only.
                    myCommand.CommandText =
                            ("SELECT DISTINCT Sell.DCPercent "
                            + "FROM Sell "
                            + "WHERE "
                            + " Sell.DCPercent > 0 "
                            + " AND YEAR(Sell.DateTime) = @Year "
                            + " AND Sell.Status IS NULL ");
                    if (lBranchNumber > 0)
                    {
                        // Same branch clause as the daily queries, added only for a positive
                        // branch number.
                        myCommand.CommandText = myCommand.CommandText + " "
                                        + " AND Sell.BranchNumber = @BranchNumber ";
                    }
                    myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.DCPercent ASC ";
                    try
                    {
                        myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                        myDataAdapter.SelectCommand = myCommand;
                        mySellDataSet.Clear();
                        // Refills the DCPercent table of mySellDataSet with the bill percentages
                        // of the whole year.
                        myDataAdapter.Fill(mySellDataSet, "DCPercent");
                        myDataAdapter.Dispose();
                    }
                    catch (System.Exception ex)
                    {
                        bStatus = false;
                        sSql = ex.Message;
                    }

                    if (bStatus)
                    {
                        myCommand.CommandText =
                                    ("SELECT DISTINCT SellD.DiscountP AS 'DCPercent' "
                                    + "FROM SellD "
                                    + "LEFT OUTER JOIN Sell "
                                    + "	ON SellD.BranchNumber = Sell.BranchNumber "
                                    + " AND SellD.SellNumber = Sell.SellNumber "
                                    + "WHERE "
                                    + " SellD.DiscountP > 0 "
                                    + " AND YEAR(Sell.DateTime) = @Year "
                                    + " AND Sell.Status IS NULL ");
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                          + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY SellD.DiscountP ASC ";
                        // The reader is closed before the next query runs on the same command.
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            dDiscountPercent = myReader.GetDecimal(0);
                            // Same merge rule as the daily report: a line percentage is added only
                            // when the bill list lacks it.
                            FilteredRows = mySellDataSet.Tables["DCPercent"].Select("DCPercent = " + dDiscountPercent.ToString() + "");
                            if (FilteredRows.Length == 0)
                            {
                                DataRow01 = mySellDataSet.Tables["DCPercent"].NewRow();
                                DataRow01["DCPercent"] = dDiscountPercent;
                                mySellDataSet.Tables["DCPercent"].Rows.Add(DataRow01);
                            }
                        }
                        myReader.Close();

                        // The merged list is copied into DCPercentDataSet in ascending order,
                        // replacing any earlier contents.
                        FilteredRows = mySellDataSet.Tables["DCPercent"].Select("", "DCPercent ASC");
                        DCPercentDataSet.Tables["DCPercent"].Rows.Clear();
                        for (int iCount = 0; iCount < FilteredRows.Length; iCount++)
                        {
                            dDiscountPercent = System.Convert.ToDecimal(FilteredRows[iCount]["DCPercent"]);
                            DataRow01 = DCPercentDataSet.Tables["DCPercent"].NewRow();
                            DataRow01["DCPercent"] = dDiscountPercent;
                            DCPercentDataSet.Tables["DCPercent"].Rows.Add(DataRow01);
                        }
                    }

                    if (bStatus)
                    {
                        // Fetch one row per bill with its month, so discounts can be split into
                        // month columns.
                        myCommand.CommandText =
                                    ("SELECT Sell.Money AS 'PriceBD',Sell.DCPercent,MONTH(Sell.DateTime) AS 'MonthRead' "
                                    + "FROM Sell "
                                    + "WHERE "
                                    + " Sell.DCPercent > 0 "
                                    + " AND YEAR(Sell.DateTime) = @Year "
                                    + " AND Sell.Status IS NULL");
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                    + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.DCPercent ASC ";
                        try
                        {
                            myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                            myDataAdapter.SelectCommand = myCommand;
                            mySellDSetDataSet.Clear();
                            // Fill names the result "Sell", with columns PriceBD, DCPercent and
                            // MonthRead.
                            myDataAdapter.Fill(mySellDSetDataSet, "Sell");
                            myDataAdapter.Dispose();
                        }
                        catch (System.Exception ex)
                        {
                            bStatus = false;
                            sSql = ex.Message;
                        }
                    }
                    if (bStatus)
                    {
                        // Line amounts under the same column names as the bill query, with the
                        // month as MonthRead.
                        myCommand.CommandText =
                                ("SELECT SellD.PriceBD,SellD.DiscountP AS 'DCPercent',MONTH(Sell.DateTime) AS 'MonthRead' "
                                + "FROM SellD "
                                + "LEFT OUTER JOIN Sell "
                                + "	ON SellD.BranchNumber = Sell.BranchNumber "
                                + " AND SellD.SellNumber = Sell.SellNumber "
                                + "WHERE "
                                + " SellD.DiscountP > 0 "
                                + " AND YEAR(Sell.DateTime) = @Year "
                                + " AND Sell.Status IS NULL");
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                    + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY SellD.DiscountP ASC ";
                        try
                        {
                            myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                            myDataAdapter.SelectCommand = myCommand;
                            meDataSET.Clear();
                            // Fill names this result "SellD".
                            myDataAdapter.Fill(meDataSET, "SellD");
                            myDataAdapter.Dispose();
                        }
                        catch (System.Exception ex)
                        {
                            bStatus = false;
                            sSql = ex.Message;
                        }
                    }

                    if (bStatus)
                    {
                        // Gives the count for the loop and progress bar; rows are read by index
                        // from DCPercentDataSet.
                        FilteredRows = DCPercentDataSet.Tables["DCPercent"].Select("", "DCPercent ASC");
                        pbPercent.Maximum = FilteredRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;
                        iCount1 = 0;
                        for (int iCount = 0; iCount < FilteredRows.Length && iCount1 < DCPercentDataSet.Tables["DCPercent"].Rows.Count; iCount++)
                        {
                            pbPercent.Value = iCount;
                            // Read by position, keeping report rows in ascending percentage order.
                            dDiscountPercent = System.Convert.ToDecimal(DCPercentDataSet.Tables["DCPercent"].Rows[iCount]["DCPercent"]);
                            DataRow01 = ReportDataSet.Tables["Monthly"].NewRow();
                            DataRow01["DCPercent"] = dDiscountPercent;

                            for (int iCountMonth = 1; iCountMonth <= 12; iCountMonth++)
                            {
                                // Every month cell starts at 0 so the accumulation below can read
                                // it back with Convert.ToDecimal.
                                DataRow01[iCountMonth.ToString() + ":Discount"] = 0;
                            }

                            dTotal1 = 0;
                            FRows1 = mySellDSetDataSet.Tables["Sell"].Select("DCPercent = " + dDiscountPercent.ToString());
                            for (int iCount2 = 0; iCount2 < FRows1.Length; iCount2++)
                            {
                                // MonthRead is 1 to 12 and matches the "n:Discount" columns of the
                                // Monthly table, so month 3 goes to "3:Discount".
                                iMonthRead = System.Convert.ToInt32(FRows1[iCount2]["MonthRead"]);
                                dPriceTemp = System.Convert.ToDecimal(FRows1[iCount2]["PriceBD"]);
                                dBillDiscount = dPriceTemp * (dDiscountPercent / 100);
                                DataRow01[iMonthRead.ToString() + ":Discount"] =
                                    dBillDiscount
                                    + System.Convert.ToDecimal(DataRow01[iMonthRead.ToString() + ":Discount"]);
                                dTotal1 += dBillDiscount;
                                // This accumulates the per-month total for the total row.
                                dArrMonthlyTotal[iMonthRead] += dBillDiscount;
                            }
                            FRows1 = meDataSET.Tables["SellD"].Select("DCPercent = " + dDiscountPercent.ToString());
                            for (int iCount2 = 0; iCount2 < FRows1.Length; iCount2++)
                            {
                                iMonthRead = System.Convert.ToInt32(FRows1[iCount2]["MonthRead"]);
                                dPriceTemp = System.Convert.ToDecimal(FRows1[iCount2]["PriceBD"]);
                                // For example, PriceBD 200.00 at 12.5% gives 200.00 × 12.5 / 100 =
                                // 25.00, added to the same month cell as bill discounts at 12.5%.
                                dBillDiscount = dPriceTemp * (dDiscountPercent / 100);
                                DataRow01[iMonthRead.ToString() + ":Discount"] =
                                    dBillDiscount
                                    + System.Convert.ToDecimal(DataRow01[iMonthRead.ToString() + ":Discount"]);
                                dTotal1 += dBillDiscount;
                                dArrMonthlyTotal[iMonthRead] += dBillDiscount;
                            }

                            // Row total across the twelve month cells.
                            DataRow01["TotalDiscount"] = dTotal1;
                            // Adds this row's total to the grand total for the total row.
                            dPriceBD += dTotal1;
                            ReportDataSet.Tables["Monthly"].Rows.Add(DataRow01);
                        }
                    }
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    if (bStatus)
                    {
                        DataRow01 = ReportDataSet.Tables["Monthly"].NewRow();
                        // Same -1 marker as the daily total row, which the formatting and the sort
                        // rely on.
                        DataRow01["DCPercent"] = -1;
                        DataRow01["TotalDiscount"] = dPriceBD;
                        for (int iCountMonth = 1; iCountMonth <= 12; iCountMonth++)
                        {
                            DataRow01[iCountMonth.ToString() + ":Discount"] = dArrMonthlyTotal[iCountMonth];
                        }
                        // Placed at position 0, ahead of the percentage rows.
                        ReportDataSet.Tables["Monthly"].Rows.InsertAt(DataRow01, 0);

                        // Builds the twelve month columns and binds the Monthly table.
                        InitGrid();
                        lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else if (cbReportType.SelectedIndex == 2)
                {
                    // The form fields are set from these only for a valid range. InitGrid and
                    // dtG01_FormattingRow read them to build and colour the year columns, so they
                    // must match the Yearly table's columns.
                    int iStartYear = dpStartYear.Value.Year;
                    int iEndYear = dpEndYear.Value.Year;

                    // The yearly report requires the end year to be strictly after the start year.
                    // Choosing the same year for both ends here with the error message set below.
                    if (iEndYear > iStartYear)
                    {
                        // Written only after the range is checked, so the fields always describe a
                        // range whose end year is after its start year.
                        this.iStartYear = iStartYear;
                        this.iEndYear = iEndYear;

                        // The range parameters are added only in this branch and serve its four
                        // queries.
                        myCommand.Parameters.AddWithValue("@StartYear", iStartYear);
                        myCommand.Parameters.AddWithValue("@EndYear", iEndYear);

                        iYearRead = 0;
                        // Yearly slots are indexed by year minus the start year. For example, a
                        // 2019 to 2021 range uses slots 0, 1 and 2.
                        decimal[] dArrYearlyTotal = new decimal[((iEndYear - iStartYear) + 2)];
                        // Slot index is year minus start year, so the first year of the range is
                        // slot 0.
                        for (int iCountYear = iStartYear; iCountYear <= iEndYear; iCountYear++)
                        {
                            dArrYearlyTotal[iCountYear - iStartYear] = 0;
                        }

                        // 3 makes InitGrid and the row formatting read the year columns from
                        // iStartYear to iEndYear.
                        this.iReportType = 3;
                        // Tables with an unknown name returns null, so the first yearly search
                        // builds the table in the else branch and later ones reuse it.
                        if (ReportDataSet.Tables["Yearly"] != null)
                        {
                            ReportDataSet.Tables["Yearly"].Rows.Clear();
                            // The Yearly table is kept between searches, but its year columns
                            // depend on the chosen range. Every column after DCPercent and
                            // TotalDiscount (indexes 0 and 1) is removed, walking backwards so
                            // each removal leaves the unvisited indexes in place. Then columns for
                            // the new range are added.
                            for (int iCountField = ReportDataSet.Tables["Yearly"].Columns.Count - 1; iCountField >= 2; iCountField--)
                            {
                                ReportDataSet.Tables["Yearly"].Columns.Remove(ReportDataSet.Tables["Yearly"].Columns[iCountField].ColumnName);
                            }
                            // New year columns go after TotalDiscount in ascending year order, for
                            // example "2019:Discount" to "2021:Discount".
                            for (int iCountYear = iStartYear; iCountYear <= iEndYear; iCountYear++)
                            {
                                myDataColumn = new System.Data.DataColumn();
                                myDataColumn.DataType = System.Type.GetType("System.Decimal");
                                myDataColumn.ColumnName = iCountYear.ToString() + ":Discount";
                                ReportDataSet.Tables["Yearly"].Columns.Add(myDataColumn);
                            }
                        }
                        else
                        {
                            // The table is created here once and then kept in ReportDataSet for
                            // later yearly searches.
                            myDataTable = new System.Data.DataTable("Yearly");
                            ReportDataSet.Tables.Add(myDataTable);

                            myDataColumn = new System.Data.DataColumn();
                            myDataColumn.DataType = System.Type.GetType("System.Decimal");
                            myDataColumn.ColumnName = "DCPercent";
                            myDataTable.Columns.Add(myDataColumn);

                            myDataColumn = new System.Data.DataColumn();
                            myDataColumn.DataType = System.Type.GetType("System.Decimal");
                            myDataColumn.ColumnName = "TotalDiscount";
                            myDataTable.Columns.Add(myDataColumn);

                            for (int iCountYear = iStartYear; iCountYear <= iEndYear; iCountYear++)
                            {
                                myDataColumn = new System.Data.DataColumn();
                                myDataColumn.DataType = System.Type.GetType("System.Decimal");
                                myDataColumn.ColumnName = iCountYear.ToString() + ":Discount";
                                myDataTable.Columns.Add(myDataColumn);
                            }
                        }

                        // The title shows the start and end year joined by a dash.
                        lbGridDetail.Text = "Report Sell by Discount Percent [ "
                                                    + iStartYear.ToString() + " - "
                                                    + iEndYear.ToString() + " ]";

                        // The year range is inclusive at both ends.
                        myCommand.CommandText =
                                ("SELECT DISTINCT Sell.DCPercent "
                                + "FROM Sell "
                                + "WHERE "
                                + " Sell.DCPercent > 0 "
                                + " AND YEAR(Sell.DateTime) >= @StartYear "
                                + " AND YEAR(Sell.DateTime) <= @EndYear "
                                + " AND Sell.Status IS NULL ");
                        // Same branch clause as the other reports, added only for a positive
                        // branch number.
                        if (lBranchNumber > 0)
                        {
                            myCommand.CommandText = myCommand.CommandText + " "
                                            + " AND Sell.BranchNumber = @BranchNumber ";
                        }
                        myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.DCPercent ASC ";
                        try
                        {
                            myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                            myDataAdapter.SelectCommand = myCommand;
                            mySellDataSet.Clear();
                            // Refills the DCPercent table of mySellDataSet with the bill
                            // percentages of the whole range.
                            myDataAdapter.Fill(mySellDataSet, "DCPercent");
                            myDataAdapter.Dispose();
                        }
                        catch (System.Exception ex)
                        {
                            bStatus = false;
                            sSql = ex.Message;
                        }

                        if (bStatus)
                        {
                            myCommand.CommandText =
                                        ("SELECT DISTINCT SellD.DiscountP AS 'DCPercent' "
                                        + "FROM SellD "
                                        + "LEFT OUTER JOIN Sell "
                                        + "	ON SellD.BranchNumber = Sell.BranchNumber "
                                        + " AND SellD.SellNumber = Sell.SellNumber "
                                        + "WHERE "
                                        + " SellD.DiscountP > 0 "
                                        + " AND YEAR(Sell.DateTime) >= @StartYear "
                                        + " AND YEAR(Sell.DateTime) <= @EndYear "
                                        + " AND Sell.Status IS NULL ");
                            if (lBranchNumber > 0)
                            {
                                myCommand.CommandText = myCommand.CommandText + " "
                                              + " AND Sell.BranchNumber = @BranchNumber ";
                            }
                            myCommand.CommandText = myCommand.CommandText + " ORDER BY SellD.DiscountP ASC ";
                            // Closed below before the next query runs on the same command.
                            myReader = myCommand.ExecuteReader();
                            while (myReader.Read())
                            {
                                dDiscountPercent = myReader.GetDecimal(0);
                                // Same merge rule as the other reports: line percentages are added
                                // only when the bill list lacks them.
                                FilteredRows = mySellDataSet.Tables["DCPercent"].Select("DCPercent = " + dDiscountPercent.ToString() + "");
                                if (FilteredRows.Length == 0)
                                {
                                    DataRow01 = mySellDataSet.Tables["DCPercent"].NewRow();
                                    DataRow01["DCPercent"] = dDiscountPercent;
                                    mySellDataSet.Tables["DCPercent"].Rows.Add(DataRow01);
                                }
                            }
                            myReader.Close();

                            // The merged list is sorted ascending and copied into
                            // DCPercentDataSet, replacing any earlier contents.
                            FilteredRows = mySellDataSet.Tables["DCPercent"].Select("", "DCPercent ASC");
                            DCPercentDataSet.Tables["DCPercent"].Rows.Clear();
                            for (int iCount = 0; iCount < FilteredRows.Length; iCount++)
                            {
                                dDiscountPercent = System.Convert.ToDecimal(FilteredRows[iCount]["DCPercent"]);
                                DataRow01 = DCPercentDataSet.Tables["DCPercent"].NewRow();
                                DataRow01["DCPercent"] = dDiscountPercent;
                                DCPercentDataSet.Tables["DCPercent"].Rows.Add(DataRow01);
                            }
                        }

                        if (bStatus)
                        {
                            myCommand.CommandText =
                                        ("SELECT Sell.Money AS 'PriceBD',Sell.DCPercent,YEAR(Sell.DateTime) AS 'YearRead' "
                                        + "FROM Sell "
                                        + "WHERE "
                                        + " Sell.DCPercent > 0 "
                                        + " AND YEAR(Sell.DateTime) >= @StartYear "
                                        + " AND YEAR(Sell.DateTime) <= @EndYear "
                                        + " AND Sell.Status IS NULL");
                            if (lBranchNumber > 0)
                            {
                                myCommand.CommandText = myCommand.CommandText + " "
                                        + " AND Sell.BranchNumber = @BranchNumber ";
                            }
                            myCommand.CommandText = myCommand.CommandText + " ORDER BY Sell.DCPercent ASC ";
                            try
                            {
                                myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                                myDataAdapter.SelectCommand = myCommand;
                                mySellDSetDataSet.Clear();
                                // Fill names the result "Sell", with columns PriceBD, DCPercent
                                // and YearRead.
                                myDataAdapter.Fill(mySellDSetDataSet, "Sell");
                                myDataAdapter.Dispose();
                            }
                            catch (System.Exception ex)
                            {
                                bStatus = false;
                                sSql = ex.Message;
                            }
                        }
                        if (bStatus)
                        {
                            // Line amounts under the same column names as the bill query, with the
                            // year as YearRead.
                            myCommand.CommandText =
                                    ("SELECT SellD.PriceBD,SellD.DiscountP AS 'DCPercent',YEAR(Sell.DateTime) AS 'YearRead' "
                                    + "FROM SellD "
                                    + "LEFT OUTER JOIN Sell "
                                    + "	ON SellD.BranchNumber = Sell.BranchNumber "
                                    + " AND SellD.SellNumber = Sell.SellNumber "
                                    + "WHERE "
                                    + " SellD.DiscountP > 0 "
                                    + " AND YEAR(Sell.DateTime) >= @StartYear "
                                    + " AND YEAR(Sell.DateTime) <= @EndYear "
                                    + " AND Sell.Status IS NULL");
                            if (lBranchNumber > 0)
                            {
                                myCommand.CommandText = myCommand.CommandText + " "
                                        + " AND Sell.BranchNumber = @BranchNumber ";
                            }
                            myCommand.CommandText = myCommand.CommandText + " ORDER BY SellD.DiscountP ASC ";
                            try
                            {
                                myDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                                myDataAdapter.SelectCommand = myCommand;
                                meDataSET.Clear();
                                // Fill names this result "SellD".
                                myDataAdapter.Fill(meDataSET, "SellD");
                                myDataAdapter.Dispose();
                            }
                            catch (System.Exception ex)
                            {
                                bStatus = false;
                                sSql = ex.Message;
                            }
                        }

                        if (bStatus)
                        {
                            // Gives the count for the loop and progress bar; rows are read by
                            // index from DCPercentDataSet.
                            FilteredRows = DCPercentDataSet.Tables["DCPercent"].Select("", "DCPercent ASC");
                            pbPercent.Maximum = FilteredRows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;
                            iCount1 = 0;
                            for (int iCount = 0; iCount < FilteredRows.Length && iCount1 < DCPercentDataSet.Tables["DCPercent"].Rows.Count; iCount++)
                            {
                                pbPercent.Value = iCount;
                                // Read by position, keeping report rows in ascending percentage
                                // order.
                                dDiscountPercent = System.Convert.ToDecimal(DCPercentDataSet.Tables["DCPercent"].Rows[iCount]["DCPercent"]);
                                DataRow01 = ReportDataSet.Tables["Yearly"].NewRow();
                                DataRow01["DCPercent"] = dDiscountPercent;
                                // After the rebuild above, only the range's year columns exist, so
                                // zeroing these covers every period cell of the row.
                                for (int iCountYear = iStartYear; iCountYear <= iEndYear; iCountYear++)
                                {
                                    DataRow01[iCountYear.ToString() + ":Discount"] = 0;
                                }

                                dTotal1 = 0;
                                FRows1 = mySellDSetDataSet.Tables["Sell"].Select("DCPercent = " + dDiscountPercent.ToString());
                                for (int iCount2 = 0; iCount2 < FRows1.Length; iCount2++)
                                {
                                    // Both amount queries filter on the same range, so YearRead
                                    // lies within it, the column exists and the slot index is 0 or
                                    // more.
                                    iYearRead = System.Convert.ToInt32(FRows1[iCount2]["YearRead"]);
                                    dPriceTemp = System.Convert.ToDecimal(FRows1[iCount2]["PriceBD"]);
                                    dBillDiscount = dPriceTemp * (dDiscountPercent / 100);
                                    DataRow01[iYearRead.ToString() + ":Discount"] =
                                        dBillDiscount
                                        + System.Convert.ToDecimal(DataRow01[iYearRead.ToString() + ":Discount"]);
                                    dTotal1 += dBillDiscount;
                                    // Year read from the data minus the start year gives the slot,
                                    // matching the array indexing above.
                                    dArrYearlyTotal[iYearRead - iStartYear] += dBillDiscount;
                                }

                                FRows1 = meDataSET.Tables["SellD"].Select("DCPercent = " + dDiscountPercent.ToString());
                                for (int iCount2 = 0; iCount2 < FRows1.Length; iCount2++)
                                {
                                    iYearRead = System.Convert.ToInt32(FRows1[iCount2]["YearRead"]);
                                    dPriceTemp = System.Convert.ToDecimal(FRows1[iCount2]["PriceBD"]);
                                    // Line discount is PriceBD times DiscountP over 100, put into
                                    // the same row as bill discounts with this percentage.
                                    dBillDiscount = dPriceTemp * (dDiscountPercent / 100);
                                    DataRow01[iYearRead.ToString() + ":Discount"] =
                                        dBillDiscount
                                        + System.Convert.ToDecimal(DataRow01[iYearRead.ToString() + ":Discount"]);
                                    dTotal1 += dBillDiscount;
                                    dArrYearlyTotal[iYearRead - iStartYear] += dBillDiscount;
                                }
                                // Row total across the range's year cells.
                                DataRow01["TotalDiscount"] = dTotal1;
                                // Adds this row's total to the grand total for the total row.
                                dPriceBD += dTotal1;
                                ReportDataSet.Tables["Yearly"].Rows.Add(DataRow01);
                            }
                        }
                        pbPercent.Value = 0;
                        pbPercent.Visible = false;

                        if (bStatus)
                        {
                            DataRow01 = ReportDataSet.Tables["Yearly"].NewRow();
                            // Same -1 marker as the other reports, which the formatting and the
                            // sort rely on.
                            DataRow01["DCPercent"] = -1;
                            DataRow01["TotalDiscount"] = dPriceBD;
                            for (int iCountYear = iStartYear; iCountYear <= iEndYear; iCountYear++)
                            {
                                // The total row takes one cell per year of the range, in the same
                                // order as the year columns.
                                DataRow01[iCountYear.ToString() + ":Discount"] = dArrYearlyTotal[iCountYear - iStartYear];
                            }
                            // Placed at position 0, ahead of the percentage rows.
                            ReportDataSet.Tables["Yearly"].Rows.InsertAt(DataRow01, 0);

                            // Builds one grid column per year of the range and binds the Yearly
                            // table.
                            InitGrid();
                            lbNumberItems2.Text = dtG01.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // No query runs for this range, and the grid, the Yearly table and the
                        // year fields keep the previous search's contents.
                        bStatus = false;
                        // This message tells the user that End Year must be greater than Start
                        // Year before the report can run.
                        sSql = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
            }

            // The connection is closed on both the success path and the error path reaching here.
            // Any error collected in sSql is shown only after the cursor is restored.
            myConnection.Close();

            // Restored before the message box so the error dialog does not show the wait cursor.
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (!bStatus)
            {
                // Shows the collected error, either a database exception message or the year-range
                // message.
                MessageBox.Show("" + sSql, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds the grid columns from scratch for the current iReportType and binds the
        /// matching table. Each column's DataMember must name a column of that table, because
        /// ChangeGridFormat looks it up there.
        /// </summary>
        private void InitGrid()
        {
            // Called only after a search has filled the table that iReportType names.
            string sPropertyName = "";

            // Unbinding and clearing the structure first removes the previous report's columns,
            // which differ between daily, monthly and yearly.
            dtG01.DataSource = null;
            dtG01.ClearStructure();

            // A fresh root table is built each time and becomes the grid's only table.
            Janus.Windows.GridEX.GridEXTable gridEXTable01 =
                new Janus.Windows.GridEX.GridEXTable();
            dtG01.RootTable = gridEXTable01;

            Janus.Windows.GridEX.GridEXColumn myGridEXColumn;

            // DCPercent is bound to the grid so it can sort rows, while the displayed text is
            // replaced per row in dtG01_FormattingRow.
            myGridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
            sPropertyName = "DCPercent";
            myGridEXColumn.Caption = sPropertyName;
            myGridEXColumn.DataMember = sPropertyName;
            myGridEXColumn.Key = sPropertyName;
            // Every column is read-only, matching the grid's AllowEdit setting.
            myGridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            dtG01.RootTable.Columns.Add(myGridEXColumn);

            myGridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
            sPropertyName = "TotalDiscount";
            myGridEXColumn.Caption = sPropertyName;
            myGridEXColumn.DataMember = sPropertyName;
            myGridEXColumn.Key = sPropertyName;
            myGridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            // Amounts are right-aligned in both header and cells.
            myGridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dtG01.RootTable.Columns.Add(myGridEXColumn);

            if (iReportType == 1)
            {
                // Daily shows all 31 day columns whatever the month, matching the Daily table's
                // fixed layout.
                for (int iCount = 1; iCount <= 31; iCount++)
                {
                    myGridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
                    // The header shows just the period number, while Key and DataMember keep the
                    // "n:Discount" name used by the formatting code.
                    sPropertyName = iCount.ToString();
                    myGridEXColumn.Caption = sPropertyName;
                    myGridEXColumn.DataMember = iCount.ToString() + ":Discount";
                    myGridEXColumn.Key = iCount.ToString() + ":Discount";
                    myGridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    myGridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    dtG01.RootTable.Columns.Add(myGridEXColumn);
                }

                // The Daily table always exists after InitDataSet, so this check only guards the
                // binding call.
                if (ReportDataSet.Tables["Daily"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Daily");
                }
            }
            else if (iReportType == 2)
            {
                // Monthly shows twelve columns, one per month.
                for (int iCount = 1; iCount <= 12; iCount++)
                {
                    myGridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
                    sPropertyName = iCount.ToString();
                    myGridEXColumn.Caption = sPropertyName;
                    myGridEXColumn.DataMember = iCount.ToString() + ":Discount";
                    myGridEXColumn.Key = iCount.ToString() + ":Discount";
                    myGridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    myGridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    dtG01.RootTable.Columns.Add(myGridEXColumn);
                }

                if (ReportDataSet.Tables["Monthly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Monthly");
                }
            }
            else if (iReportType == 3)
            {
                // Year columns come from the form fields set by the last valid yearly search,
                // which also shaped the Yearly table.
                for (int iCount = iStartYear; iCount <= iEndYear; iCount++)
                {
                    myGridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
                    sPropertyName = iCount.ToString();
                    myGridEXColumn.Caption = sPropertyName;
                    myGridEXColumn.DataMember = iCount.ToString() + ":Discount";
                    myGridEXColumn.Key = iCount.ToString() + ":Discount";
                    myGridEXColumn.EditType = Janus.Windows.GridEX.EditType.NoEdit;
                    myGridEXColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                    dtG01.RootTable.Columns.Add(myGridEXColumn);
                }

                if (ReportDataSet.Tables["Yearly"] != null)
                {
                    dtG01.SetDataBinding(ReportDataSet, "Yearly");
                }
            }

            // ChangeGridFormat looks each column's DataMember up in the bound table, so it must
            // run after every column is added; ChangeColumnCaption then replaces the two fixed
            // headers.
            ChangeGridFormat();
            ChangeColumnCaption();

            Janus.Windows.GridEX.GridEXSortKey column00;
            // Ascending DCPercent keeps the -1 total row first.
            column00 = new Janus.Windows.GridEX.GridEXSortKey(dtG01.Tables[0].Columns["DCPercent"], Janus.Windows.GridEX.SortOrder.Ascending);
            dtG01.RootTable.SortKeys.Add(column00);

            // Column widths are fitted after formats and captions are set, so they match the text
            // that will be shown.
            this.dtG01.AutoSizeColumns();
        }
        /// <summary>
        /// Picks a display format from the bound column's data type. All report columns are
        /// Decimal, so they take myClass's decimal format with thousands separators.
        /// </summary>
        private void ChangeGridFormat()
        {
            // Set for each column from the bound table's column that carries the same name as its
            // DataMember.
            System.Type myDataType = null;

            // Covers the two fixed columns and every period column added by InitGrid.
            foreach (Janus.Windows.GridEX.GridEXColumn myGridEXColumn in dtG01.RootTable.Columns)
            {
                if (iReportType == 1)
                {
                    myDataType = ReportDataSet.Tables["Daily"].Columns[myGridEXColumn.DataMember].DataType;
                }
                else if (iReportType == 2)
                {
                    myDataType = ReportDataSet.Tables["Monthly"].Columns[myGridEXColumn.DataMember].DataType;
                }
                else if (iReportType == 3)
                {
                    myDataType = ReportDataSet.Tables["Yearly"].Columns[myGridEXColumn.DataMember].DataType;
                }

                // Integer types get whole-number formatting with N0 and compare by value.
                if (myDataType == System.Type.GetType("System.Int16")
                || myDataType == System.Type.GetType("System.Int32")
                || myDataType == System.Type.GetType("System.Int64"))
                {
                    myGridEXColumn.FormatString = "N0";
                    myGridEXColumn.CompareTarget = Janus.Windows.GridEX.ColumnCompareTarget.Value;
                    myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myDataType == System.Type.GetType("System.Decimal"))
                {
                    // Decimal columns take the format string supplied by myClass, which includes
                    // thousands separators.
                    myGridEXColumn.FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myDataType == System.Type.GetType("System.DateTime"))
                {
                    // DateTime columns show day, full month name and year, centred.
                    myGridEXColumn.FormatString = "dd MMMM yyyy";
                    myGridEXColumn.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Replaces the captions set in InitGrid for the two fixed columns, whose keys InitGrid
        /// creates.
        /// </summary>
        private void ChangeColumnCaption()
        {
            dtG01.RootTable.Columns["DCPercent"].Caption = "ส่วนลด %";
            dtG01.RootTable.Columns["TotalDiscount"].Caption = "Total Discount";
        }
        /// <summary>
        /// Zero amounts are drawn in ColorZeroFore. Non-zero amounts use ColorTotalRowFore on the
        /// total row and black elsewhere. The total row, DCPercent -1, shows a caption instead of a
        /// percentage. Other percentages show two decimals, for example 7.5 as "7.50 %".
        /// </summary>
        private void dtG01_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            // dCPercent decides the row kind, while dDiscount and dMoneyBD hold the amounts whose
            // zero check chooses each cell colour.
            decimal dCPercent = 0;
            decimal dDiscount = 0;
            decimal dMoneyBD = 0;

            // Every report row carries a DCPercent value, so the -1 test reliably picks out the
            // total row.
            dCPercent = System.Convert.ToDecimal(e.Row.Cells["DCPercent"].Value);
            if (dCPercent == -1)
            {
                // The whole total row gets a red row style; the cell styles set below override it
                // only for the amount cells.
                Janus.Windows.GridEX.GridEXFormatStyle rowStyle08 = new Janus.Windows.GridEX.GridEXFormatStyle();
                rowStyle08.ForeColor = System.Drawing.Color.Red;

                e.Row.RowStyle = rowStyle08;
                // Only the displayed text changes; the cell value stays -1, so the ascending sort
                // still keeps the row first.
                e.Row.Cells["DCPercent"].Text = "Total (รวมทั้งสิ้น)";
            }
            else
            {
                // The "#0.00" pattern keeps a leading zero, so 0.5 shows as "0.50 %".
                e.Row.Cells["DCPercent"].Text = dCPercent.ToString("#0.00") + " %";
            }

            // Convert.ToDecimal needs a number here, which the search always stores as the row
            // total.
            dDiscount = System.Convert.ToDecimal(e.Row.Cells["TotalDiscount"].Value);
            // TotalDiscount follows the same zero and total-row colouring as the period cells.
            if (dDiscount == 0)
            {
                // A new style object per cell keeps one cell's colour from affecting another cell.
                Janus.Windows.GridEX.GridEXFormatStyle cellStyle01 = new Janus.Windows.GridEX.GridEXFormatStyle();
                cellStyle01.ForeColor = ColorZeroFore;

                e.Row.Cells["TotalDiscount"].FormatStyle = cellStyle01;
            }
            else
            {
                Janus.Windows.GridEX.GridEXFormatStyle cellStyle02 = new Janus.Windows.GridEX.GridEXFormatStyle();
                if (dCPercent == -1)
                {
                    cellStyle02.ForeColor = ColorTotalRowFore;
                }
                else
                {
                    cellStyle02.ForeColor = System.Drawing.Color.Black;
                }
                e.Row.Cells["TotalDiscount"].FormatStyle = cellStyle02;
            }

            // The period columns to colour depend on which table is bound, so the loop follows
            // iReportType.
            if (iReportType == 1)
            {
                for (int iCount = 1; iCount <= 31; iCount++)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle cellStyle = new Janus.Windows.GridEX.GridEXFormatStyle();

                    // Convert.ToDecimal relies on every day cell holding a number, which the
                    // search provides by zeroing all cells first.
                    dMoneyBD = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Discount"].Value);
                    if (dMoneyBD == 0)
                    {
                        cellStyle.ForeColor = ColorZeroFore;
                    }
                    else
                    {
                        if (dCPercent == -1)
                        {
                            cellStyle.ForeColor = ColorTotalRowFore;
                        }
                        else
                        {
                            cellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    e.Row.Cells[iCount.ToString() + ":Discount"].FormatStyle = cellStyle;
                }
            }
            else if (iReportType == 2)
            {
                for (int iCount = 1; iCount <= 12; iCount++)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle cellStyle = new Janus.Windows.GridEX.GridEXFormatStyle();

                    // Month cells are zeroed by the search too, so the conversion always has a
                    // number to read.
                    dMoneyBD = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Discount"].Value);
                    if (dMoneyBD == 0)
                    {
                        cellStyle.ForeColor = ColorZeroFore;
                    }
                    else
                    {
                        if (dCPercent == -1)
                        {
                            cellStyle.ForeColor = ColorTotalRowFore;
                        }
                        else
                        {
                            cellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    e.Row.Cells[iCount.ToString() + ":Discount"].FormatStyle = cellStyle;
                }
            }
            else if (iReportType == 3)
            {
                // Year columns follow the form's iStartYear to iEndYear, which must still match
                // the bound Yearly table.
                for (int iCount = iStartYear; iCount <= iEndYear; iCount++)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle cellStyle = new Janus.Windows.GridEX.GridEXFormatStyle();

                    // Year cells exist only for the current range, so these names must match the
                    // columns InitGrid added.
                    dMoneyBD = System.Convert.ToDecimal(e.Row.Cells[iCount.ToString() + ":Discount"].Value);
                    if (dMoneyBD == 0)
                    {
                        cellStyle.ForeColor = ColorZeroFore;
                    }
                    else
                    {
                        if (dCPercent == -1)
                        {
                            cellStyle.ForeColor = ColorTotalRowFore;
                        }
                        else
                        {
                            cellStyle.ForeColor = System.Drawing.Color.Black;
                        }
                    }
                    e.Row.Cells[iCount.ToString() + ":Discount"].FormatStyle = cellStyle;
                }
            }
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // Closes the form, the same result as pressing Escape.
            Close();
        }

        /// <summary>
        /// Copying goes through the hidden text box: the grid's clip text is placed in it,
        /// selected, and copied to the clipboard.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // GetClipString returns the grid's text for copying, which passes through the hidden
            // box on its way to the clipboard.
            tbCopy.Text = dtG01.GetClipString();
            tbCopy.SelectAll();
            tbCopy.Copy();
        }

        /// <summary>
        /// Selects every row by index, the total row included.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // Any earlier selection is cleared before each row index is added.
            dtG01.SelectedItems.Clear();
            for (int iCount1 = 0; iCount1 < dtG01.RowCount; iCount1++)
            {
                dtG01.SelectedItems.Add(iCount1);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called from Dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form then releases its own window and controls.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbMonth = new System.Windows.Forms.Label();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.pbPercent = new System.Windows.Forms.ProgressBar();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.lbStartYear = new System.Windows.Forms.Label();
            this.GridPage = new System.Windows.Forms.TabPage();
            this.lbGridDetail = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.btCancel = new System.Windows.Forms.Button();
            this.btSearch = new System.Windows.Forms.Button();
            this.ctMenuStrip.SuspendLayout();
            this.GridPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMonth
            // 
            this.lbMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMonth.Location = new System.Drawing.Point(12, 53);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(89, 20);
            this.lbMonth.TabIndex = 6;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ctSelectAllRows
            // 
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(171, 22);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new System.EventHandler(this.ctSelectAllRows_Click);
            // 
            // lbEndYear
            // 
            this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
            this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndYear.Location = new System.Drawing.Point(253, 53);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new System.Drawing.Size(112, 20);
            this.lbEndYear.TabIndex = 10;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            // 
            // ctCopy
            // 
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(171, 22);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new System.EventHandler(this.ctCopy_Click);
            // 
            // ctMenuStrip
            // 
            this.ctMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctCopy,
            this.ctSelectAllRows});
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(172, 48);
            // 
            // dpEndYear
            // 
            this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.pbPercent.Location = new System.Drawing.Point(12, 487);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(622, 32);
            this.pbPercent.TabIndex = 14;
            this.pbPercent.Visible = false;
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            // dpStartYear
            // 
            this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartYear.Location = new System.Drawing.Point(116, 53);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new System.Drawing.Size(131, 20);
            this.lbStartYear.TabIndex = 8;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // GridPage
            // 
            this.GridPage.BackColor = System.Drawing.Color.MistyRose;
            this.GridPage.Controls.Add(this.lbGridDetail);
            this.GridPage.Controls.Add(this.lbNumberItems2);
            this.GridPage.Controls.Add(this.dtG01);
            this.GridPage.Location = new System.Drawing.Point(4, 25);
            this.GridPage.Name = "GridPage";
            this.GridPage.Padding = new System.Windows.Forms.Padding(3);
            this.GridPage.Size = new System.Drawing.Size(760, 341);
            this.GridPage.TabIndex = 1;
            this.GridPage.Text = "รายงาน";
            // 
            // lbGridDetail
            // 
            this.lbGridDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbGridDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbGridDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetail.Location = new System.Drawing.Point(6, 7);
            this.lbGridDetail.Name = "lbGridDetail";
            this.lbGridDetail.Size = new System.Drawing.Size(612, 23);
            this.lbGridDetail.TabIndex = 0;
            this.lbGridDetail.Text = "Report Sell by Bill Disocunt Percent";
            this.lbGridDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(664, 7);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(90, 23);
            this.lbNumberItems2.TabIndex = 1;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // dtG01
            // 
            this.dtG01.AccessibleDescription = "";
            this.dtG01.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.RowOnly;
            this.dtG01.ColumnAutoSizeMode = Janus.Windows.GridEX.ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dtG01.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = Janus.Windows.GridEX.GroupMode.Collapsed;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(6, 32);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(748, 303);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.OfficeXP;
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(742, 12);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 16;
            this.tbCopy.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.cbReportType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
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
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(253, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(327, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(253, 25);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(327, 24);
            this.cbBranchName.TabIndex = 3;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GridPage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(12, 117);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(768, 370);
            this.tabControl1.TabIndex = 12;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(676, 528);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(640, 487);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(140, 32);
            this.btSearch.TabIndex = 15;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // fReportSellByDiscountPercent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.dpEndYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.pbPercent);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btSearch);
            this.Name = "fReportSellByDiscountPercent";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Sell By Discount Percent (รายงาน ยอดส่วนลด - ยอดขาย แยกตามส่วนลด %)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.fReportSellByBillDiscountPercent_Load);
            this.ctMenuStrip.ResumeLayout(false);
            this.GridPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
