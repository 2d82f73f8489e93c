/*
 * Produces a sales-by-customer report from SQL Server and shows it as a grid and three column
 * charts. On Load it reads access rights through myClass, fills the branch list and builds the
 * Daily and Monthly report tables. Each Search click runs two queries for the chosen period: the
 * distinct customers, and the sale lines ordered by customer number. A merge walk then folds those
 * lines into one row per customer plus a total row, and the same sums feed the charts. The fields
 * iReportType, iViewType, iStartYear and iEndYear are set by the search and read by InitGrid,
 * ChangeGridFormat and dtG01_FormattingRow to choose the table and the period columns.
 * Double-clicking a customer opens fReportSellBySingleCustomer with the filters saved at the last
 * search.
 */
namespace ZenviTra
{
    using Dundas.Charting.WinControl;
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Sales-by-customer report window. A search loads the customers and the sale lines for the
    /// chosen period, folds the lines into one row per customer plus a total row, binds the rows to
    /// dtG01, and draws units, price and profit as column charts.
    /// </summary>
    public class fReportSellByCustomer : Form
    {
        /// <summary>
        /// Controls created and laid out by InitializeComponent. The handlers below read their
        /// values at the time each event runs, not when the form loads.
        /// </summary>
        private CheckBox cbEnableChartToolbarUnits;
        private TabPage GraphUnitsPage;
        private Label label4;
        private Chart ChartUnits;
        private Label lbGridDetail;
        /// <summary>
        /// Hidden until a search reaches the merge walk. btSearch_Click then sets Maximum to the
        /// customer count and hides the bar again once the walk is done.
        /// </summary>
        public ProgressBar pbPercent;
        /// <summary>
        /// Index 0 means exclude VAT and index 1 means include VAT. btSearch_Click,
        /// ChangeColumnCaption and the chart titles all branch on that index.
        /// </summary>
        private ComboBox cbPriceType;
        /// <summary>
        /// Only the Year of this picker's value is used. The daily and monthly reports take their
        /// single year from it, and the yearly report takes its first year from it.
        /// </summary>
        private DateTimePicker dpStartYear;
        private Label lbStartYear;
        /// <summary>
        /// Its items are the texts "1" to "12", so Convert.ToInt32 of its Text gives the month
        /// number directly.
        /// </summary>
        private ComboBox cbMonth;
        private Label lbMonth;
        private Label label2;
        /// <summary>
        /// The item order daily, monthly, yearly (indexes 0, 1 and 2) is what btSearch_Click and
        /// cbReportType_SelectedIndexChanged test against. Reordering the items changes which
        /// report each index runs.
        /// </summary>
        private ComboBox cbReportType;
        private Label label1;
        /// <summary>
        /// Filled by GetAllBranch. btSearch_Click turns the selected entry back into a branch
        /// number.
        /// </summary>
        private ComboBox cbBranchName;
        private Label lbEndYear;
        private Label label5;
        private TabControl tabControl1;
        private TabPage GridPage;
        /// <summary>
        /// Its index plus one becomes iViewType. Load removes the third item when the user has no
        /// profit rights.
        /// </summary>
        private ComboBox cbViewType;
        public Label lbNumberItems2;
        /// <summary>
        /// InitGrid rebuilds its whole column structure after every search and after every
        /// view-type change.
        /// </summary>
        public GridEX dtG01;
        private CheckBox cbShowNumber;
        private Button btSearch;
        /// <summary>
        /// Read only by the yearly report, and shown only when that report type is selected.
        /// </summary>
        private DateTimePicker dpEndYear;
        private TabPage GraphPricePage;
        private TabPage GraphProfitPage;
        private CheckBox cbEnableChartToolbarPrice;
        private Label label3;
        private Chart ChartPrice;
        private CheckBox cbEnableChartToolbarProfit;
        private Label label6;
        private Chart ChartProfit;
        private Button btCancel;
        /// <summary>
        /// Hidden and disabled. ctCopy_Click uses it only as a carrier between the grid text and
        /// the clipboard.
        /// </summary>
        private TextBox tbCopy;
        /// <summary>
        /// Attached to dtG01 as its right-click menu, with the Copy and Select All Rows items.
        /// </summary>
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        /// <summary>
        /// Only passed on to the drill-down window.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// Faint colour for zero values and for the total row's id.
        /// </summary>
        public System.Drawing.Color ColorZeroFore = System.Drawing.Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Colour of nonzero cells on the total row in dtG01_FormattingRow.
        /// </summary>
        public System.Drawing.Color ColorTotalRowFore = System.Drawing.Color.Red;
        /// <summary>
        /// CustomerDataSet and TempDataSet hold the raw query results of a search. ReportDataSet
        /// holds the Daily, Monthly and Yearly tables that the grid binds to.
        /// </summary>
        public DataSet CustomerDataSet = new DataSet();
        public DataSet ReportDataSet = new DataSet();
        /// <summary>
        /// After a search, the "Temp" table holds one row per sale line. The merge walk reads it
        /// strictly forward through tempIndex.
        /// </summary>
        public DataSet TempDataSet = new DataSet();
        /// <summary>
        /// 0 before any search, then 1 daily, 2 monthly or 3 yearly. It selects the table and
        /// columns that InitGrid, ChangeGridFormat and dtG01_FormattingRow use.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// 1 units, 2 price, 3 profit, from cbViewType.
        /// </summary>
        private int iViewType = 0;
        /// <summary>
        /// Written only by a yearly search whose end year is above its start year. InitGrid and
        /// dtG01_FormattingRow loop from iStartYear to iEndYear to name the year columns, so the
        /// two fields must match the current columns of the Yearly table.
        /// </summary>
        private int iStartYear = 0;
        private int iEndYear = 0;
        /// <summary>
        /// iMonth, lBranchNumber, iPriceType, dtStartYear and dtEndYear are written on every
        /// search, right after the branch is parsed. They are read only by dtG01_RowDoubleClick.
        /// </summary>
        private int iMonth = 0;
        private long lBranchNumber = 0L;
        private int iPriceType = 0;
        /// <summary>
        /// Holds the full picker value, not just its year, and is passed to the drill-down window
        /// unchanged.
        /// </summary>
        private DateTime dtStartYear = DateTime.Now;
        private DateTime dtEndYear = DateTime.Now;
        /// <summary>
        /// Access rights, read on Load.
        /// </summary>
        private bool m_bCanViewProfit = false;
        /// <summary>
        /// When false, Load disables the Copy to Clipboard menu item.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        /// <summary>
        /// When false, Load disables the branch box. The user then stays on the entry GetAllBranch
        /// preselected.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;
        private IContainer components = null;
        /// <summary>
        /// Must be assigned before the form loads. Load, GetAllBranch and btSearch_Click all call
        /// through it for the connection string, access rights, the user's branch and the number
        /// formats.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Only builds the controls. Data loading and rights checks wait for the Load handler, by
        /// which time the caller has had a chance to set myClass.
        /// </summary>
        public fReportSellByCustomer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes the form without returning any data.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Runs one complete search. It reads the filters, queries the customers and the sale lines
        /// for the period, merges them into the report table, adds the total row, rebuilds the
        /// three charts and rebinds the grid. All three report types repeat the same pipeline. Only
        /// the period key (day of month, month or year) and the date condition in the SQL differ.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // One connection serves both queries of a search. It is opened once before the first
            // step and closed after the last one.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            // The same command is reused for both queries of a branch. The parameters are set
            // once, and only CommandText is replaced between the two queries.
            SqlCommand command = connection.CreateCommand();
            SqlDataAdapter adapter;
            // Holds the customer rows re-sorted by CustomerNumber, which the merge walk steps
            // through with k.
            DataRow[] customerRows = null;
            string branchText = "";
            long branch = 0L;
            bool ok = true;
            string message = "";
            int month = 0;
            int year = 0;
            int startYear = 0;
            int endYear = 0;
            // Read position in the Temp rows. It survives across outer-loop passes, so the rows of
            // each customer are picked up where the previous customer stopped.
            int tempIndex = 0;
            long customer = 0L;
            string customerName = "";
            decimal quantity = 0M;
            decimal priceEV = 0M;
            decimal priceIV = 0M;
            decimal profitEV = 0M;
            decimal profitIV = 0M;
            DataRow row = null;
            decimal customerUnits = 0M;
            decimal customerPrice = 0M;
            decimal customerProfit = 0M;
            decimal buyPrice = 0M;
            decimal buyPercentVat = 0M;
            decimal sellPrice = 0M;
            decimal sellPercentVat = 0M;
            // Goes false when the next Temp row belongs to another customer, which ends the inner
            // loop for the current customer.
            bool sameCustomer = true;
            // Grand totals over all customer rows. They fill the total row and appear in the
            // series names as the legend text.
            decimal totalUnits = 0M;
            decimal totalPrice = 0M;
            decimal totalProfit = 0M;
            // Series names built later from the grand totals. They also serve as the keys for
            // looking the series up again.
            string unitsSeries = "";
            string priceSeries = "";
            string profitSeries = "";
            this.Cursor = Cursors.WaitCursor;
            // Runs before any picker value is read below.
            this.MakeTrueValue();
            // The adapters below run on this already open connection. DbDataAdapter.Fill leaves an
            // open connection open, so both Fill calls share it until the Close at the end.
            connection.Open();
            // ok carries success from step to step. Once a step fails, the remaining steps are
            // skipped and message is shown after the connection is closed.
            if (ok)
            {
                // The chart clears run before anything else. A failure here skips the whole search
                // and shows its message.
                try
                {
                    // Removes the designer's "Default" series and the series from the previous
                    // search, so each chart holds only the series added below.
                    this.ChartUnits.Series.Clear();
                    this.ChartPrice.Series.Clear();
                    this.ChartProfit.Series.Clear();
                }
                catch (Exception exception)
                {
                    ok = false;
                    message = exception.Message;
                }
            }
            if (ok)
            {
                // Reset to 0 so that choosing the all-branches entry keeps the branch condition
                // out of the SQL.
                branch = 0L;
                // Index 0 is the all-branches entry from GetAllBranch. It leaves branch at 0,
                // which drops the branch condition from every query below. Other entries read
                // "number - name", and the text before the first space is the branch number, so
                // "12 - Main" gives 12.
                if (this.cbBranchName.SelectedIndex < 0)
                {
                    // With nothing selected, the search falls back to the user's own branch from
                    // myClass. That happens when GetAllBranch found no branch matching it.
                    branch = this.myClass.BranchNumber;
                }
                else if (this.cbBranchName.SelectedIndex != 0)
                {
                    for (int i = 0; i < this.cbBranchName.Text.Length; i++)
                    {
                        if (this.cbBranchName.Text[i] == ' ')
                        {
                            // Remove(i, Length − i) keeps the first i characters. For "12 - Main"
                            // the space is at i = 2, so Remove(2, 7) leaves "12".
                            branchText = this.cbBranchName.Text.Remove(i, this.cbBranchName.Text.Length - i);
                            // Setting i to the length ends the scan at the first space.
                            i = this.cbBranchName.Text.Length;
                        }
                    }
                    // GetAllBranch writes every entry as the number followed by " - ", so the
                    // entries it builds always contain a space before the name.
                    branch = Convert.ToInt32(branchText);
                }
                // These fields hold the filters of the last search. dtG01_RowDoubleClick passes
                // them on, so a drill-down uses the last search's filters even if the controls
                // have changed since.
                this.lBranchNumber = branch;
                // Stores the index itself: 0 for exclude VAT, 1 for include VAT.
                this.iPriceType = this.cbPriceType.SelectedIndex;
                // Parsed on every search, even monthly and yearly ones, so the drill-down always
                // receives a month.
                this.iMonth = Convert.ToInt32(this.cbMonth.Text);
                this.dtStartYear = this.dpStartYear.Value;
                this.dtEndYear = this.dpEndYear.Value;
                // Indexes 0, 1 and 2 are daily, monthly and yearly. Each branch runs the same
                // steps: customer list query, sale-line query, merge into one row per customer,
                // then the total row, charts and grid.
                if (this.cbReportType.SelectedIndex == 0)
                {
                    // Day of month of the current sale line, taken from DayRead. It serves as both
                    // the array slot and the column prefix.
                    int day = 0;
                    // Slots are indexed by the day of month as DAY() returns it, 1 to 31. That
                    // needs 32 slots, and slot 0 stays unused. The arrays feed the total row and
                    // the three charts.
                    decimal[] dayUnits = new decimal[0x20];
                    decimal[] dayPrices = new decimal[0x20];
                    decimal[] dayProfits = new decimal[0x20];
                    for (int j = 1; j <= 0x1f; j++)
                    {
                        dayUnits[j] = 0M;
                        dayPrices[j] = 0M;
                        dayProfits[j] = 0M;
                    }
                    // Set before any query runs. If a later step fails, the value stays 1, so a
                    // view-type change afterwards rebuilds the grid over the emptied Daily table.
                    this.iReportType = 1;
                    // Only the rows are cleared; the Daily columns built by InitReportDataSet
                    // stay.
                    this.ReportDataSet.Tables["Daily"].Rows.Clear();
                    // Parsed from cbMonth's text, which holds "1" to "12". It is used for the
                    // query, the labels and the chart titles.
                    month = Convert.ToInt32(this.cbMonth.Text);
                    // The daily report takes its year from the start-year picker.
                    year = this.dpStartYear.Value.Year;
                    // The grid header shows the price type, the month and the year. For index 0,
                    // month 3 and year 2024 it reads "... Exclude VAT (EV) Daily [ 3 / 2024 ]".
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetail.Text = "Report Sell by Customer Exclude VAT (EV) Daily [ " + month.ToString() + " / " + year.ToString() + " ]";
                    }
                    else
                    {
                        this.lbGridDetail.Text = "Report Sell by Customer Include VAT (IV) Daily [ " + month.ToString() + " / " + year.ToString() + " ]";
                    }
                    // Parameters are bound by name. @Month, @Year and @BranchNumber are added once
                    // and used by both queries of this branch.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Month", month);
                    command.Parameters.AddWithValue("@Year", year);
                    // @BranchNumber is always added, but it appears in the SQL text only when a
                    // branch is chosen.
                    command.Parameters.AddWithValue("@BranchNumber", branch);
                    // Sell.Status IS NULL keeps only sales with no status set. Both queries in
                    // each branch carry the same date, status and branch conditions, so the
                    // customer list and the sale lines cover the same sales.
                    command.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'Name' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE  MONTH(Sell.DateTime) = @Month AND YEAR(Sell.DateTime) = @Year AND Sell.Status IS NULL ";
                    // The branch condition is appended only for a real branch number. 0 means all
                    // branches.
                    if (branch > 0L)
                    {
                        command.CommandText = command.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                    }
                    command.CommandText = command.CommandText + " ORDER BY Name ASC ";
                    try
                    {
                        // A new adapter wraps the shared command for each Fill and is disposed
                        // right after it.
                        adapter = new SqlDataAdapter();
                        adapter.SelectCommand = command;
                        // The data set is cleared before Fill, which adds to a table that already
                        // exists, so rows from an earlier search do not stay.
                        this.CustomerDataSet.Clear();
                        // Fill creates or refills the "Customer" table, with the columns
                        // CustomerNumber and Name as aliased in the SQL.
                        adapter.Fill(this.CustomerDataSet, "Customer");
                        adapter.Dispose();
                    }
                    catch (Exception exception)
                    {
                        ok = false;
                        message = exception.Message;
                    }
                    if (ok)
                    {
                        // One row per sale line, joined to its sale header on BranchNumber and
                        // SellNumber. DayRead is the day of the sale date and picks the cells to
                        // add into.
                        command.CommandText = "SELECT Sell.CustomerNumber,DAY(Sell.DateTime) AS 'DayRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  MONTH(Sell.DateTime) = @Month AND YEAR(Sell.DateTime) = @Year AND Sell.Status IS NULL";
                        if (branch > 0L)
                        {
                            command.CommandText = command.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                        }
                        command.CommandText = command.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
                        try
                        {
                            adapter = new SqlDataAdapter();
                            adapter.SelectCommand = command;
                            // Cleared for the same reason as CustomerDataSet, so sale lines from
                            // an earlier search are not merged again.
                            this.TempDataSet.Clear();
                            adapter.Fill(this.TempDataSet, "Temp");
                            adapter.Dispose();
                        }
                        catch (Exception exception)
                        {
                            ok = false;
                            message = exception.Message;
                        }
                    }
                    if (ok)
                    {
                        // The customer query orders by Name, but the merge below needs
                        // CustomerNumber order to match the Temp query, so the rows are re-sorted
                        // here. Changing either ordering without the other breaks the merge.
                        customerRows = this.CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
                        // Progress counts customers. Value runs from 0 to one less than Maximum
                        // during the walk.
                        this.pbPercent.Maximum = customerRows.Length;
                        this.pbPercent.Minimum = 0;
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = true;
                        tempIndex = 0;
                        // Merge walk over two lists that are both ordered by CustomerNumber
                        // ascending: customerRows, which were re-sorted just above, and the Temp
                        // rows, which come from the ORDER BY in the second query. tempIndex only
                        // moves forward, so each Temp row is read once. The walk ends when either
                        // list runs out, and a customer reached after the last Temp row has been
                        // consumed gets no row.
                        for (int k = 0; (k < customerRows.Length) && (tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count); k++)
                        {
                            // k runs from 0 to Maximum − 1, so the bar never reaches its maximum
                            // during the walk.
                            this.pbPercent.Value = k;
                            // Customer numbers go through Convert.ToInt32 here and in the match
                            // below, so both sides of the comparison are converted the same way.
                            customer = Convert.ToInt32(customerRows[k]["CustomerNumber"]);
                            // The SQL already applies RTRIM. TrimEnd here only removes trailing
                            // whitespace that is still left.
                            customerName = Convert.ToString(customerRows[k]["Name"]).TrimEnd();
                            // NewRow gives a row with the Daily columns that is not yet in the
                            // table. It is added only after its totals are set.
                            row = this.ReportDataSet.Tables["Daily"].NewRow();
                            row["CustomerID"] = customer;
                            row["CustomerName"] = customerName;
                            for (int m = 1; m <= 0x1f; m++)
                            {
                                // Every period cell starts at zero so the read-add-write steps
                                // below never meet DBNull, which Convert.ToDecimal cannot convert.
                                row[m.ToString() + ":Unit"] = 0;
                                row[m.ToString() + ":Price"] = 0;
                                row[m.ToString() + ":Profit"] = 0;
                            }
                            customerUnits = 0M;
                            customerPrice = 0M;
                            customerProfit = 0M;
                            sameCustomer = true;
                            // Temp rows are consumed while they belong to the current customer.
                            // The first row for another customer sets sameCustomer to false and
                            // stays at tempIndex for a later pass of the outer loop.
                            while ((tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count) && sameCustomer)
                            {
                                if (customer == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["CustomerNumber"]))
                                {
                                    // DayRead is in 1 to 31 as DAY() returns it, which matches
                                    // both the array slots and the "day:Kind" columns.
                                    day = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["DayRead"]);
                                    // Number is the quantity of the line. It is added to the unit
                                    // cells without rounding.
                                    quantity = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["Number"]);
                                    buyPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPrice"]);
                                    buyPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPercentVat"]);
                                    sellPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SellPrice"]);
                                    sellPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SellPercentVat"]);
                                    // Each sale line is rounded before it is summed, so every
                                    // total is a sum of rounded lines. Example with quantity 2,
                                    // SellPrice 100, BuyPrice 80 and both VAT rates 7: priceEV
                                    // 200, profitEV 40, priceIV 2 × 107 = 214, profitIV 2 × (107 −
                                    // 85.6) = 42.8.
                                    priceEV = quantity * sellPrice;
                                    // Rounding works by formatting and parsing back. With a
                                    // two-decimal format, 30.375 becomes "30.38" and then 30.38.
                                    // All four amounts are always worked out, and cbPriceType then
                                    // picks the EV or the IV pair.
                                    priceEV = Convert.ToDecimal(priceEV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Profit before VAT is the quantity times the sell-buy
                                    // difference, so a line sold below its buy price gives a
                                    // negative profit.
                                    profitEV = quantity * (sellPrice - buyPrice);
                                    profitEV = Convert.ToDecimal(profitEV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Applies the sell VAT rate as the factor (100 + rate) / 100.
                                    // A rate of 7 gives 1.07, so a sell price of 100 becomes 107
                                    // per unit.
                                    priceIV = quantity * (sellPrice * ((100M + sellPercentVat) / 100M));
                                    priceIV = Convert.ToDecimal(priceIV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // IV profit applies each side's own rate: the sell price gets
                                    // SellPercentVat and the buy price gets BuyPercentVat, so the
                                    // two rates may differ.
                                    profitIV = quantity * ((sellPrice * ((100M + sellPercentVat) / 100M)) - (buyPrice * ((100M + buyPercentVat) / 100M)));
                                    profitIV = Convert.ToDecimal(profitIV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Cells are keyed "day:Kind", so day 5 writes "5:Unit",
                                    // "5:Price" and "5:Profit". Several lines for one customer on
                                    // one day add into the same cell.
                                    row[day.ToString() + ":Unit"] = quantity + Convert.ToDecimal(row[day.ToString() + ":Unit"]);
                                    // customerUnits sums the quantities of this customer across
                                    // all days and becomes the row's TotalUnit.
                                    customerUnits += quantity;
                                    // dayUnits sums every customer's quantity per day. These sums
                                    // become the total row's day cells and the unit chart points.
                                    dayUnits[day] += quantity;
                                    // The VAT choice is read from the combo box for every line, so
                                    // all lines of one search use the same pair of amounts.
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        row[day.ToString() + ":Price"] = priceEV + Convert.ToDecimal(row[day.ToString() + ":Price"]);
                                        row[day.ToString() + ":Profit"] = profitEV + Convert.ToDecimal(row[day.ToString() + ":Profit"]);
                                        customerPrice += priceEV;
                                        customerProfit += profitEV;
                                        dayPrices[day] += priceEV;
                                        dayProfits[day] += profitEV;
                                    }
                                    else
                                    {
                                        row[day.ToString() + ":Price"] = priceIV + Convert.ToDecimal(row[day.ToString() + ":Price"]);
                                        row[day.ToString() + ":Profit"] = profitIV + Convert.ToDecimal(row[day.ToString() + ":Profit"]);
                                        customerPrice += priceIV;
                                        customerProfit += profitIV;
                                        dayPrices[day] += priceIV;
                                        dayProfits[day] += profitIV;
                                    }
                                    // The index moves only on a matching row. A row for another
                                    // customer is left at tempIndex for the next pass of the outer
                                    // loop.
                                    tempIndex++;
                                }
                                else
                                {
                                    // The loop ends without consuming the row. The outer loop then
                                    // moves to the next customer in number order.
                                    sameCustomer = false;
                                }
                            }
                            // Row totals hold only the chosen price type. EV and IV are never
                            // mixed within one search.
                            row["TotalUnit"] = customerUnits;
                            row["TotalPrice"] = customerPrice;
                            row["TotalProfit"] = customerProfit;
                            // The grand totals are sums of the customers' totals, which in turn
                            // are sums of rounded line amounts.
                            totalUnits += customerUnits;
                            totalPrice += customerPrice;
                            totalProfit += customerProfit;
                            // Added at the end of the table. The total row is inserted in front of
                            // these rows later.
                            this.ReportDataSet.Tables["Daily"].Rows.Add(row);
                        }
                    }
                    // The progress bar is reset and hidden whether or not the walk ran.
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                    if (ok)
                    {
                        // The total row is marked by CustomerID 0. dtG01_FormattingRow colours it
                        // by that id, and dtG01_RowDoubleClick skips it. Its period cells get the
                        // sums from dayUnits, dayPrices and dayProfits.
                        row = this.ReportDataSet.Tables["Daily"].NewRow();
                        row["CustomerID"] = 0;
                        // The total row's name is fixed text with the same bilingual pattern as
                        // the other labels.
                        row["CustomerName"] = " Total (รวมทั้งสิ้น)";
                        row["TotalUnit"] = totalUnits;
                        row["TotalPrice"] = totalPrice;
                        row["TotalProfit"] = totalProfit;
                        // Titles.Clear drops the designer title or the title of the previous
                        // search, so each chart keeps exactly one title.
                        this.ChartUnits.Titles.Clear();
                        this.ChartUnits.Titles.Add("Report Sell Units by Customer Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        // Each search sets the axis titles again, which replaces the designer's
                        // axis titles.
                        this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                        this.ChartPrice.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartPrice.Titles.Add("Report Sell Price by Customer Exclude VAT Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartPrice.Titles.Add("Report Sell Price by Customer Include VAT Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        }
                        this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                        this.ChartProfit.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartProfit.Titles.Add("Report Sell Profit by Customer Exclude VAT Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartProfit.Titles.Add("Report Sell Profit by Customer Include VAT Daily [ " + month.ToString() + " / " + year.ToString() + " ]");
                        }
                        this.ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                        // The series name carries the formatted grand total so the legend shows
                        // it. The same string is used to look the series up afterwards, so it is
                        // built once and reused.
                        unitsSeries = "Units (" + totalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        priceSeries = "Price (" + totalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        profitSeries = "Profit (" + totalProfit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // Series.Add with a name creates an empty series under that name. The
                        // lookups below use the same string.
                        this.ChartUnits.Series.Add(unitsSeries);
                        this.ChartPrice.Series.Add(priceSeries);
                        this.ChartProfit.Series.Add(profitSeries);
                        // Column type is set on every new series, because the series added here
                        // are not the designer's "Default" series.
                        this.ChartUnits.Series[unitsSeries].Type = SeriesChartType.Column;
                        this.ChartPrice.Series[priceSeries].Type = SeriesChartType.Column;
                        this.ChartProfit.Series[profitSeries].Type = SeriesChartType.Column;
                        // The checkbox is read only here, so toggling it changes the labels only
                        // at the next search.
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[unitsSeries].ShowLabelAsValue = true;
                            this.ChartUnits.Series[unitsSeries].SmartLabels.Enabled = true;
                            this.ChartPrice.Series[priceSeries].ShowLabelAsValue = true;
                            this.ChartPrice.Series[priceSeries].SmartLabels.Enabled = true;
                            this.ChartProfit.Series[profitSeries].ShowLabelAsValue = true;
                            this.ChartProfit.Series[profitSeries].SmartLabels.Enabled = true;
                        }
                        // The total row's per-day cells and the chart points are filled in the
                        // same loop, so both show the same day sums.
                        for (int n = 1; n <= 0x1f; n++)
                        {
                            row[n.ToString() + ":Unit"] = dayUnits[n];
                            row[n.ToString() + ":Price"] = dayPrices[n];
                            row[n.ToString() + ":Profit"] = dayProfits[n];
                            // Chart points are rounded with the same format string as the sale
                            // lines.
                            this.ChartUnits.Series[unitsSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(dayUnits[n].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartPrice.Series[priceSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(dayPrices[n].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartProfit.Series[profitSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(dayProfits[n].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                        }
                        // InsertAt puts the total row first in the table. The order shown on
                        // screen follows the CustomerName sort that InitGrid sets.
                        this.ReportDataSet.Tables["Daily"].Rows.InsertAt(row, 0);
                        // Each chart area is recalculated after its points have been replaced.
                        this.ChartUnits.ChartAreas["Default"].ReCalc();
                        this.ChartPrice.ChartAreas["Default"].ReCalc();
                        this.ChartProfit.ChartAreas["Default"].ReCalc();
                        // InitGrid runs only after the total row is in the table, so the grid
                        // binds a complete table and the count label below covers every row.
                        this.InitGrid();
                        // The count includes the total row.
                        this.lbNumberItems2.Text = this.dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else if (this.cbReportType.SelectedIndex == 1)
                {
                    // Month of the current sale line, from MonthRead. It serves as both the array
                    // slot and the column prefix.
                    int monthRead = 0;
                    // Slots are indexed by month number, 1 to 12, and slot 0 stays unused.
                    decimal[] monthUnits = new decimal[13];
                    decimal[] monthPrices = new decimal[13];
                    decimal[] monthProfits = new decimal[13];
                    for (int j = 1; j <= 12; j++)
                    {
                        monthUnits[j] = 0M;
                        monthPrices[j] = 0M;
                        monthProfits[j] = 0M;
                    }
                    // Set before the queries. As in the daily branch, the value stays 2 if a later
                    // step fails.
                    this.iReportType = 2;
                    // Same flow as the daily branch, except that MONTH() picks the slot and only
                    // the start-year picker is used.
                    this.ReportDataSet.Tables["Monthly"].Rows.Clear();
                    // The monthly report always covers the twelve months of the start-year
                    // picker's year.
                    year = this.dpStartYear.Value.Year;
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetail.Text = "Report Sell by Customer Exclude VAT (EV) Monthly [ " + year.ToString() + " ]";
                    }
                    else
                    {
                        this.lbGridDetail.Text = "Report Sell by Customer Include VAT (IV) Monthly [ " + year.ToString() + " ]";
                    }
                    // Only @Year and @BranchNumber are bound, because neither monthly query has a
                    // month condition.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@Year", year);
                    command.Parameters.AddWithValue("@BranchNumber", branch);
                    // Selects every customer with a sale in the year, so the customer list and the
                    // sale lines below cover the same twelve months.
                    command.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'Name' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE  YEAR(Sell.DateTime) = @Year AND Sell.Status IS NULL ";
                    if (branch > 0L)
                    {
                        command.CommandText = command.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                    }
                    command.CommandText = command.CommandText + " ORDER BY Name ASC ";
                    try
                    {
                        adapter = new SqlDataAdapter();
                        adapter.SelectCommand = command;
                        this.CustomerDataSet.Clear();
                        adapter.Fill(this.CustomerDataSet, "Customer");
                        adapter.Dispose();
                    }
                    catch (Exception exception)
                    {
                        ok = false;
                        message = exception.Message;
                    }
                    if (ok)
                    {
                        // MonthRead is the month of the sale date and picks the "month:Kind"
                        // cells.
                        command.CommandText = "SELECT Sell.CustomerNumber,Month(Sell.DateTime) AS 'MonthRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  YEAR(Sell.DateTime) = @Year AND Sell.Status IS NULL";
                        if (branch > 0L)
                        {
                            command.CommandText = command.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                        }
                        command.CommandText = command.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
                        try
                        {
                            adapter = new SqlDataAdapter();
                            adapter.SelectCommand = command;
                            this.TempDataSet.Clear();
                            adapter.Fill(this.TempDataSet, "Temp");
                            adapter.Dispose();
                        }
                        catch (Exception exception)
                        {
                            ok = false;
                            message = exception.Message;
                        }
                    }
                    if (ok)
                    {
                        // Re-sorted by CustomerNumber to match the Temp query, as in the daily
                        // branch.
                        customerRows = this.CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
                        this.pbPercent.Maximum = customerRows.Length;
                        this.pbPercent.Minimum = 0;
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = true;
                        tempIndex = 0;
                        // Same merge walk as in the daily branch.
                        for (int k = 0; (k < customerRows.Length) && (tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count); k++)
                        {
                            this.pbPercent.Value = k;
                            customer = Convert.ToInt32(customerRows[k]["CustomerNumber"]);
                            customerName = Convert.ToString(customerRows[k]["Name"]).TrimEnd();
                            row = this.ReportDataSet.Tables["Monthly"].NewRow();
                            row["CustomerID"] = customer;
                            row["CustomerName"] = customerName;
                            // All twelve month cells start at zero, including months in which the
                            // customer bought nothing.
                            for (int m = 1; m <= 12; m++)
                            {
                                row[m.ToString() + ":Unit"] = 0;
                                row[m.ToString() + ":Price"] = 0;
                                row[m.ToString() + ":Profit"] = 0;
                            }
                            customerUnits = 0M;
                            customerPrice = 0M;
                            customerProfit = 0M;
                            sameCustomer = true;
                            while ((tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count) && sameCustomer)
                            {
                                if (customer == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["CustomerNumber"]))
                                {
                                    // MONTH() gives 1 to 12, the same range as the array slots and
                                    // the "month:Kind" columns.
                                    monthRead = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["MonthRead"]);
                                    quantity = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["Number"]);
                                    buyPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPrice"]);
                                    buyPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPercentVat"]);
                                    sellPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SellPrice"]);
                                    sellPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SellPercentVat"]);
                                    priceEV = quantity * sellPrice;
                                    priceEV = Convert.ToDecimal(priceEV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    profitEV = quantity * (sellPrice - buyPrice);
                                    profitEV = Convert.ToDecimal(profitEV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    priceIV = quantity * (sellPrice * ((100M + sellPercentVat) / 100M));
                                    priceIV = Convert.ToDecimal(priceIV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    profitIV = quantity * ((sellPrice * ((100M + sellPercentVat) / 100M)) - (buyPrice * ((100M + buyPercentVat) / 100M)));
                                    profitIV = Convert.ToDecimal(profitIV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    row[monthRead.ToString() + ":Unit"] = quantity + Convert.ToDecimal(row[monthRead.ToString() + ":Unit"]);
                                    customerUnits += quantity;
                                    // monthUnits sums all customers per month, feeding the total
                                    // row and the unit chart.
                                    monthUnits[monthRead] += quantity;
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        row[monthRead.ToString() + ":Price"] = priceEV + Convert.ToDecimal(row[monthRead.ToString() + ":Price"]);
                                        row[monthRead.ToString() + ":Profit"] = profitEV + Convert.ToDecimal(row[monthRead.ToString() + ":Profit"]);
                                        customerPrice += priceEV;
                                        customerProfit += profitEV;
                                        monthPrices[monthRead] += priceEV;
                                        monthProfits[monthRead] += profitEV;
                                    }
                                    else
                                    {
                                        row[monthRead.ToString() + ":Price"] = priceIV + Convert.ToDecimal(row[monthRead.ToString() + ":Price"]);
                                        row[monthRead.ToString() + ":Profit"] = profitIV + Convert.ToDecimal(row[monthRead.ToString() + ":Profit"]);
                                        customerPrice += priceIV;
                                        customerProfit += profitIV;
                                        monthPrices[monthRead] += priceIV;
                                        monthProfits[monthRead] += profitIV;
                                    }
                                    tempIndex++;
                                }
                                else
                                {
                                    sameCustomer = false;
                                }
                            }
                            // TotalUnit, TotalPrice and TotalProfit for one customer over the
                            // whole year.
                            row["TotalUnit"] = customerUnits;
                            row["TotalPrice"] = customerPrice;
                            row["TotalProfit"] = customerProfit;
                            totalUnits += customerUnits;
                            totalPrice += customerPrice;
                            totalProfit += customerProfit;
                            this.ReportDataSet.Tables["Monthly"].Rows.Add(row);
                        }
                    }
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                    if (ok)
                    {
                        // Monthly total row, marked by CustomerID 0 like the daily one.
                        row = this.ReportDataSet.Tables["Monthly"].NewRow();
                        row["CustomerID"] = 0;
                        row["CustomerName"] = " Total (รวมทั้งสิ้น)";
                        row["TotalUnit"] = totalUnits;
                        row["TotalPrice"] = totalPrice;
                        row["TotalProfit"] = totalProfit;
                        // Chart titles for the monthly report carry only the year, for example "[
                        // 2024 ]".
                        this.ChartUnits.Titles.Clear();
                        this.ChartUnits.Titles.Add("Report Sell Units by Customer Monthly [ " + year.ToString() + " ]");
                        this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                        this.ChartPrice.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartPrice.Titles.Add("Report Sell Price by Customer Exclude VAT Monthly [ " + year.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartPrice.Titles.Add("Report Sell Price by Customer Include VAT Monthly [ " + year.ToString() + " ]");
                        }
                        this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                        this.ChartProfit.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartProfit.Titles.Add("Report Sell Profit by Customer Exclude VAT Monthly [ " + year.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartProfit.Titles.Add("Report Sell Profit by Customer Include VAT Monthly [ " + year.ToString() + " ]");
                        }
                        this.ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                        // The legend shows the grand totals formatted with thousands separators,
                        // using myClass's comma format.
                        unitsSeries = "Units (" + totalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        priceSeries = "Price (" + totalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        profitSeries = "Profit (" + totalProfit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        this.ChartUnits.Series.Add(unitsSeries);
                        this.ChartPrice.Series.Add(priceSeries);
                        this.ChartProfit.Series.Add(profitSeries);
                        this.ChartUnits.Series[unitsSeries].Type = SeriesChartType.Column;
                        this.ChartPrice.Series[priceSeries].Type = SeriesChartType.Column;
                        this.ChartProfit.Series[profitSeries].Type = SeriesChartType.Column;
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[unitsSeries].ShowLabelAsValue = true;
                            this.ChartUnits.Series[unitsSeries].SmartLabels.Enabled = true;
                            this.ChartPrice.Series[priceSeries].ShowLabelAsValue = true;
                            this.ChartPrice.Series[priceSeries].SmartLabels.Enabled = true;
                            this.ChartProfit.Series[profitSeries].ShowLabelAsValue = true;
                            this.ChartProfit.Series[profitSeries].SmartLabels.Enabled = true;
                        }
                        // Months 1 to 12 fill the total row's cells and give twelve chart points
                        // labelled "1" to "12".
                        for (int n = 1; n <= 12; n++)
                        {
                            row[n.ToString() + ":Unit"] = monthUnits[n];
                            row[n.ToString() + ":Price"] = monthPrices[n];
                            row[n.ToString() + ":Profit"] = monthProfits[n];
                            this.ChartUnits.Series[unitsSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(monthUnits[n].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartPrice.Series[priceSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(monthPrices[n].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartProfit.Series[profitSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(monthProfits[n].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                        }
                        // The total row goes to index 0 of the Monthly table, in front of the
                        // customer rows added by the walk.
                        this.ReportDataSet.Tables["Monthly"].Rows.InsertAt(row, 0);
                        this.ChartUnits.ChartAreas["Default"].ReCalc();
                        this.ChartPrice.ChartAreas["Default"].ReCalc();
                        this.ChartProfit.ChartAreas["Default"].ReCalc();
                        // iReportType is 2 at this point, so InitGrid builds the twelve month
                        // columns and binds Monthly.
                        this.InitGrid();
                        this.lbNumberItems2.Text = this.dtG01.RowCount.ToString() + " รายการ";
                    }
                }
                else if (this.cbReportType.SelectedIndex == 2)
                {
                    // Only the Year parts of the two pickers are compared. Month and day are
                    // ignored.
                    startYear = this.dpStartYear.Value.Year;
                    endYear = this.dpEndYear.Value.Year;
                    // End year must be strictly greater than start year. A single-year range goes
                    // to the error message instead.
                    if (endYear > startYear)
                    {
                        // Both years are kept in fields because InitGrid and dtG01_FormattingRow
                        // rebuild and style the per-year columns from them.
                        this.iStartYear = startYear;
                        this.iEndYear = endYear;
                        int yearRead = 0;
                        // The slot is year − startYear. For 2020 to 2023 the used slots are 0 to
                        // 3, in arrays of length 5.
                        decimal[] yearUnits = new decimal[(endYear - startYear) + 2];
                        decimal[] yearPrices = new decimal[(endYear - startYear) + 2];
                        decimal[] yearProfits = new decimal[(endYear - startYear) + 2];
                        // Visits each year from startYear to endYear and clears its slot, year −
                        // startYear.
                        for (int j = startYear; j <= endYear; j++)
                        {
                            yearUnits[j - startYear] = 0M;
                            yearPrices[j - startYear] = 0M;
                            yearProfits[j - startYear] = 0M;
                        }
                        // Set only when the range is valid. A rejected range leaves iReportType as
                        // the previous search set it.
                        this.iReportType = 3;
                        // The Yearly columns depend on the chosen year range, so InitReportDataSet
                        // does not build this table. It is created on the first yearly search and
                        // reshaped on each later one.
                        if (this.ReportDataSet.Tables["Yearly"] != null)
                        {
                            // The rows are cleared first, and then only the per-year columns are
                            // dropped. The five fixed columns and their names stay.
                            this.ReportDataSet.Tables["Yearly"].Rows.Clear();
                            DataColumn column;
                            // Columns 0 to 4 are the fixed CustomerID, CustomerName and three
                            // totals. Everything from index 5 on is a per-year triple left by the
                            // previous yearly search. Removing from the last index down keeps the
                            // indexes of the columns still to be removed stable, and a fresh
                            // triple is then added for each year in the new range.
                            for (int c = this.ReportDataSet.Tables["Yearly"].Columns.Count - 1; c >= 5; c--)
                            {
                                // Columns are removed by name. For a previous range of 2020 to
                                // 2021, indexes 5 to 10 hold 2020:Unit through 2021:Profit, and
                                // all of them go.
                                this.ReportDataSet.Tables["Yearly"].Columns.Remove(this.ReportDataSet.Tables["Yearly"].Columns[c].ColumnName);
                            }
                            // For 2021 to 2022 this adds 2021:Unit, 2021:Price, 2021:Profit,
                            // 2022:Unit, 2022:Price and 2022:Profit, in that order, starting at
                            // index 5.
                            for (int y = startYear; y <= endYear; y++)
                            {
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = y.ToString() + ":Unit";
                                this.ReportDataSet.Tables["Yearly"].Columns.Add(column);
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = y.ToString() + ":Price";
                                this.ReportDataSet.Tables["Yearly"].Columns.Add(column);
                                column = new DataColumn();
                                column.DataType = Type.GetType("System.Decimal");
                                column.ColumnName = y.ToString() + ":Profit";
                                this.ReportDataSet.Tables["Yearly"].Columns.Add(column);
                            }
                        }
                        else
                        {
                            // Created on the first valid yearly search with the same five leading
                            // columns as Daily and Monthly, so the rebuild above can keep indexes
                            // 0 to 4 on later searches.
                            DataTable table = new DataTable("Yearly");
                            this.ReportDataSet.Tables.Add(table);
                            DataColumn column2 = new DataColumn();
                            column2.DataType = Type.GetType("System.Int32");
                            column2.ColumnName = "CustomerID";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = Type.GetType("System.String");
                            column2.ColumnName = "CustomerName";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = Type.GetType("System.Decimal");
                            column2.ColumnName = "TotalUnit";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = Type.GetType("System.Decimal");
                            column2.ColumnName = "TotalPrice";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = Type.GetType("System.Decimal");
                            column2.ColumnName = "TotalProfit";
                            table.Columns.Add(column2);
                            for (int y = startYear; y <= endYear; y++)
                            {
                                column2 = new DataColumn();
                                column2.DataType = Type.GetType("System.Decimal");
                                column2.ColumnName = y.ToString() + ":Unit";
                                table.Columns.Add(column2);
                                column2 = new DataColumn();
                                column2.DataType = Type.GetType("System.Decimal");
                                column2.ColumnName = y.ToString() + ":Price";
                                table.Columns.Add(column2);
                                column2 = new DataColumn();
                                column2.DataType = Type.GetType("System.Decimal");
                                column2.ColumnName = y.ToString() + ":Profit";
                                table.Columns.Add(column2);
                            }
                        }
                        // The header shows the range, for example "Yearly [ 2021 - 2023 ]".
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.lbGridDetail.Text = "Report Sell by Customer Exclude VAT (EV) Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]";
                        }
                        else
                        {
                            this.lbGridDetail.Text = "Report Sell by Customer Include VAT (IV) Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]";
                        }
                        // @StartYear and @EndYear bound once serve both yearly queries.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@StartYear", startYear);
                        command.Parameters.AddWithValue("@EndYear", endYear);
                        command.Parameters.AddWithValue("@BranchNumber", branch);
                        // The year range includes both ends.
                        command.CommandText = "SELECT DISTINCT Sell.CustomerNumber,RTRIM(Customer.Name) AS 'Name' FROM Sell LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber WHERE  YEAR(Sell.DateTime) >= @StartYear AND YEAR(Sell.DateTime) <= @EndYear AND Sell.Status IS NULL ";
                        if (branch > 0L)
                        {
                            command.CommandText = command.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                        }
                        command.CommandText = command.CommandText + " ORDER BY Name ASC ";
                        try
                        {
                            adapter = new SqlDataAdapter();
                            adapter.SelectCommand = command;
                            this.CustomerDataSet.Clear();
                            adapter.Fill(this.CustomerDataSet, "Customer");
                            adapter.Dispose();
                        }
                        catch (Exception exception)
                        {
                            ok = false;
                            message = exception.Message;
                        }
                        if (ok)
                        {
                            // YearRead is the calendar year of the sale. It picks the "year:Kind"
                            // cells by name.
                            command.CommandText = "SELECT Sell.CustomerNumber,Year(Sell.DateTime) AS 'YearRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE  YEAR(Sell.DateTime) >= @StartYear AND YEAR(Sell.DateTime) <= @EndYear AND Sell.Status IS NULL";
                            if (branch > 0L)
                            {
                                command.CommandText = command.CommandText + " AND Sell.BranchNumber = @BranchNumber";
                            }
                            command.CommandText = command.CommandText + " ORDER BY Sell.CustomerNumber ASC ";
                            try
                            {
                                adapter = new SqlDataAdapter();
                                adapter.SelectCommand = command;
                                this.TempDataSet.Clear();
                                adapter.Fill(this.TempDataSet, "Temp");
                                adapter.Dispose();
                            }
                            catch (Exception exception)
                            {
                                ok = false;
                                message = exception.Message;
                            }
                        }
                        if (ok)
                        {
                            customerRows = this.CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");
                            this.pbPercent.Maximum = customerRows.Length;
                            this.pbPercent.Minimum = 0;
                            this.pbPercent.Value = 0;
                            this.pbPercent.Visible = true;
                            tempIndex = 0;
                            // Same merge walk as in the daily branch. yearRead − startYear gives
                            // the array slot, so a 2022 sale in a 2020 to 2023 report lands in
                            // slot 2.
                            for (int k = 0; (k < customerRows.Length) && (tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count); k++)
                            {
                                this.pbPercent.Value = k;
                                customer = Convert.ToInt32(customerRows[k]["CustomerNumber"]);
                                customerName = Convert.ToString(customerRows[k]["Name"]).TrimEnd();
                                row = this.ReportDataSet.Tables["Yearly"].NewRow();
                                row["CustomerID"] = customer;
                                row["CustomerName"] = customerName;
                                // Only the years of this range get cells, which matches the
                                // columns just built for the Yearly table.
                                for (int m = startYear; m <= endYear; m++)
                                {
                                    row[m.ToString() + ":Unit"] = 0;
                                    row[m.ToString() + ":Price"] = 0;
                                    row[m.ToString() + ":Profit"] = 0;
                                }
                                customerUnits = 0M;
                                customerPrice = 0M;
                                customerProfit = 0M;
                                sameCustomer = true;
                                while ((tempIndex < this.TempDataSet.Tables["Temp"].Rows.Count) && sameCustomer)
                                {
                                    if (customer == Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["CustomerNumber"]))
                                    {
                                        // The year read here matches an existing column name,
                                        // because the columns were built from the same range that
                                        // the query filters on.
                                        yearRead = Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["YearRead"]);
                                        quantity = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["Number"]);
                                        buyPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPrice"]);
                                        buyPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["BuyPercentVat"]);
                                        sellPrice = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SellPrice"]);
                                        sellPercentVat = Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[tempIndex]["SellPercentVat"]);
                                        priceEV = quantity * sellPrice;
                                        priceEV = Convert.ToDecimal(priceEV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        profitEV = quantity * (sellPrice - buyPrice);
                                        profitEV = Convert.ToDecimal(profitEV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        priceIV = quantity * (sellPrice * ((100M + sellPercentVat) / 100M));
                                        priceIV = Convert.ToDecimal(priceIV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        profitIV = quantity * ((sellPrice * ((100M + sellPercentVat) / 100M)) - (buyPrice * ((100M + buyPercentVat) / 100M)));
                                        profitIV = Convert.ToDecimal(profitIV.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        // Cells are keyed by the year itself, so a 2022 line
                                        // writes "2022:Unit", while the arrays use the offset
                                        // slot.
                                        row[yearRead.ToString() + ":Unit"] = quantity + Convert.ToDecimal(row[yearRead.ToString() + ":Unit"]);
                                        customerUnits += quantity;
                                        // yearRead always falls within the range, because the
                                        // query filters on the same two years.
                                        yearUnits[yearRead - startYear] += quantity;
                                        if (this.cbPriceType.SelectedIndex == 0)
                                        {
                                            row[yearRead.ToString() + ":Price"] = priceEV + Convert.ToDecimal(row[yearRead.ToString() + ":Price"]);
                                            row[yearRead.ToString() + ":Profit"] = profitEV + Convert.ToDecimal(row[yearRead.ToString() + ":Profit"]);
                                            customerPrice += priceEV;
                                            customerProfit += profitEV;
                                            yearPrices[yearRead - startYear] += priceEV;
                                            yearProfits[yearRead - startYear] += profitEV;
                                        }
                                        else
                                        {
                                            row[yearRead.ToString() + ":Price"] = priceIV + Convert.ToDecimal(row[yearRead.ToString() + ":Price"]);
                                            row[yearRead.ToString() + ":Profit"] = profitIV + Convert.ToDecimal(row[yearRead.ToString() + ":Profit"]);
                                            customerPrice += priceIV;
                                            customerProfit += profitIV;
                                            yearPrices[yearRead - startYear] += priceIV;
                                            yearProfits[yearRead - startYear] += profitIV;
                                        }
                                        tempIndex++;
                                    }
                                    else
                                    {
                                        sameCustomer = false;
                                    }
                                }
                                // The per-customer totals cover every year in the range.
                                row["TotalUnit"] = customerUnits;
                                row["TotalPrice"] = customerPrice;
                                row["TotalProfit"] = customerProfit;
                                totalUnits += customerUnits;
                                totalPrice += customerPrice;
                                totalProfit += customerProfit;
                                this.ReportDataSet.Tables["Yearly"].Rows.Add(row);
                            }
                        }
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = false;
                        if (ok)
                        {
                            // Yearly total row, marked by CustomerID 0.
                            row = this.ReportDataSet.Tables["Yearly"].NewRow();
                            row["CustomerID"] = 0;
                            row["CustomerName"] = " Total (รวมทั้งสิ้น)";
                            row["TotalUnit"] = totalUnits;
                            row["TotalPrice"] = totalPrice;
                            row["TotalProfit"] = totalProfit;
                            // Chart titles for the yearly report show the range, for example "[
                            // 2021 - 2023 ]".
                            this.ChartUnits.Titles.Clear();
                            this.ChartUnits.Titles.Add("Report Sell Units by Customer Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                            this.ChartPrice.Titles.Clear();
                            if (this.cbPriceType.SelectedIndex == 0)
                            {
                                this.ChartPrice.Titles.Add("Report Sell Price by Customer Exclude VAT Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            }
                            else
                            {
                                this.ChartPrice.Titles.Add("Report Sell Price by Customer Include VAT Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            }
                            this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                            this.ChartProfit.Titles.Clear();
                            if (this.cbPriceType.SelectedIndex == 0)
                            {
                                this.ChartProfit.Titles.Add("Report Sell Profit by Customer Exclude VAT Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            }
                            else
                            {
                                this.ChartProfit.Titles.Add("Report Sell Profit by Customer Include VAT Yearly [ " + startYear.ToString() + " - " + endYear.ToString() + " ]");
                            }
                            this.ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                            // The legend carries the grand totals for the whole range.
                            unitsSeries = "Units (" + totalUnits.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            priceSeries = "Price (" + totalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            profitSeries = "Profit (" + totalProfit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            this.ChartUnits.Series.Add(unitsSeries);
                            this.ChartPrice.Series.Add(priceSeries);
                            this.ChartProfit.Series.Add(profitSeries);
                            this.ChartUnits.Series[unitsSeries].Type = SeriesChartType.Column;
                            this.ChartPrice.Series[priceSeries].Type = SeriesChartType.Column;
                            this.ChartProfit.Series[profitSeries].Type = SeriesChartType.Column;
                            if (this.cbShowNumber.Checked)
                            {
                                this.ChartUnits.Series[unitsSeries].ShowLabelAsValue = true;
                                this.ChartUnits.Series[unitsSeries].SmartLabels.Enabled = true;
                                this.ChartPrice.Series[priceSeries].ShowLabelAsValue = true;
                                this.ChartPrice.Series[priceSeries].SmartLabels.Enabled = true;
                                this.ChartProfit.Series[profitSeries].ShowLabelAsValue = true;
                                this.ChartProfit.Series[profitSeries].SmartLabels.Enabled = true;
                            }
                            // Year n reads slot n − startYear, matching the accumulation above.
                            for (int n = startYear; n <= endYear; n++)
                            {
                                row[n.ToString() + ":Unit"] = yearUnits[n - startYear];
                                row[n.ToString() + ":Price"] = yearPrices[n - startYear];
                                row[n.ToString() + ":Profit"] = yearProfits[n - startYear];
                                this.ChartUnits.Series[unitsSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(yearUnits[n - startYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                                this.ChartPrice.Series[priceSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(yearPrices[n - startYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                                this.ChartProfit.Series[profitSeries].Points.AddXY(n.ToString(), new object[] { Convert.ToDecimal(yearProfits[n - startYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            }
                            // The total row goes first in the Yearly table, as in the other report
                            // types.
                            this.ReportDataSet.Tables["Yearly"].Rows.InsertAt(row, 0);
                            this.ChartUnits.ChartAreas["Default"].ReCalc();
                            this.ChartPrice.ChartAreas["Default"].ReCalc();
                            this.ChartProfit.ChartAreas["Default"].ReCalc();
                            // InitGrid reads iStartYear and iEndYear, which were set above for
                            // this range, to build one column per year.
                            this.InitGrid();
                            this.lbNumberItems2.Text = this.dtG01.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // The charts were already emptied at the start of the search, while the
                        // grid, lbGridDetail and iReportType keep what the previous search left.
                        ok = false;
                        message = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
            }
            // The connection is closed and the cursor restored before any error message is shown.
            connection.Close();
            this.Cursor = Cursors.Default;
            if (!ok)
            {
                // One message box reports whichever step failed first. The text is the exception
                // message or the year-range message.
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter moves focus through the filter controls in turn.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // In KeyPress, Enter arrives as '\r'. Other keys keep their normal behaviour.
            if (e.KeyChar == '\r')
            {
                this.cbPriceType.Focus();
            }
        }

        /// <summary>
        /// Each checkbox switches the toolbar of its own chart.
        /// </summary>
        private void cbEnableChartToolbar_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to cbEnableChartToolbarUnits. The price and profit charts have their own
            // handlers below.
            if (this.cbEnableChartToolbarUnits.Checked)
            {
                this.ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to cbEnableChartToolbarPrice in InitializeComponent and acts only on ChartPrice.
        /// </summary>
        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbEnableChartToolbarPrice.Checked)
            {
                this.ChartPrice.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartPrice.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to cbEnableChartToolbarProfit. The profit chart is hidden without profit rights,
        /// but this handler still toggles its toolbar.
        /// </summary>
        private void cbEnableChartToolbarProfit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbEnableChartToolbarProfit.Checked)
            {
                this.ChartProfit.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartProfit.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Enter goes to the start-year picker when it is shown, otherwise back to the report type.
        /// </summary>
        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.dpStartYear.Visible)
                {
                    this.dpStartYear.Focus();
                }
                else
                {
                    this.cbReportType.Focus();
                }
            }
        }

        /// <summary>
        /// The month box shows only for daily reports; otherwise Enter goes to the start-year
        /// picker.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.cbMonth.Visible)
                {
                    this.cbMonth.Focus();
                }
                else
                {
                    this.dpStartYear.Focus();
                }
            }
        }

        /// <summary>
        /// Enter starts the chain at the report type. It goes through branch, price type, month or
        /// the year pickers, and back to the report type.
        /// </summary>
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbBranchName.Focus();
            }
        }

        /// <summary>
        /// Daily needs a month and a year, monthly only a year, yearly a start and an end year.
        /// Only visibility and the label change; the values stay.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each branch sets all six visibilities and the label text, so the result does not
            // depend on the previous selection.
            if (this.cbReportType.SelectedIndex == 0)
            {
                this.lbMonth.Visible = true;
                this.cbMonth.Visible = true;
                // The & before Y makes Y the Alt access key for the label.
                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (this.cbReportType.SelectedIndex == 1)
            {
                this.lbMonth.Visible = false;
                this.cbMonth.Visible = false;
                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (this.cbReportType.SelectedIndex == 2)
            {
                this.lbMonth.Visible = false;
                this.cbMonth.Visible = false;
                // In yearly mode the same label and picker become the start of the range, and the
                // end-year pair is shown beside them.
                this.lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = true;
                this.dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// Enter on the show-number box returns focus to the report type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// SelectedIndex + 1 gives 1 units, 2 price, 3 profit, matching the column suffixes
        /// InitGrid binds. Before the first search iReportType is 0 and the report tables may not
        /// exist yet, so the grid is not rebuilt.
        /// </summary>
        private void cbViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.iViewType = this.cbViewType.SelectedIndex + 1;
            if (this.iReportType != 0)
            {
                this.InitGrid();
            }
        }

        /// <summary>
        /// The TotalProfit column exists only with profit rights, so its caption is set only then.
        /// </summary>
        private void ChangeColumnCaption()
        {
            // Captions replace the raw column names that InitGrid sets as the initial captions.
            this.dtG01.RootTable.Columns["CustomerID"].Caption = "ID";
            this.dtG01.RootTable.Columns["CustomerName"].Caption = "ชื่อลูกค้า (Customer Name)";
            this.dtG01.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            // Reads cbPriceType at the time InitGrid runs, not the saved iPriceType.
            if (this.cbPriceType.SelectedIndex == 0)
            {
                this.dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                this.dtG01.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
            if (this.m_bCanViewProfit)
            {
                if (this.cbPriceType.SelectedIndex == 0)
                {
                    this.dtG01.RootTable.Columns["TotalProfit"].Caption = "Total Profit EV";
                }
                else
                {
                    this.dtG01.RootTable.Columns["TotalProfit"].Caption = "Total Profit IV";
                }
            }
        }

        /// <summary>
        /// Each grid column is formatted by the type of the bound table column with the same
        /// DataMember, and iReportType picks that table. Decimal columns use myClass's decimal
        /// format with thousands separators.
        /// </summary>
        private void ChangeGridFormat()
        {
            // Keeps the previous column's type if none of the three report types matches.
            Type dataType = null;
            foreach (GridEXColumn column in this.dtG01.RootTable.Columns)
            {
                if (this.iReportType == 1)
                {
                    // Finds the table column by the DataMember that InitGrid gave the grid column,
                    // so every grid column must name an existing column of the bound table.
                    dataType = this.ReportDataSet.Tables["Daily"].Columns[column.DataMember].DataType;
                }
                else if (this.iReportType == 2)
                {
                    dataType = this.ReportDataSet.Tables["Monthly"].Columns[column.DataMember].DataType;
                }
                else if (this.iReportType == 3)
                {
                    dataType = this.ReportDataSet.Tables["Yearly"].Columns[column.DataMember].DataType;
                }
                // Integer columns, here only CustomerID, use "N0": whole numbers with the
                // culture's group separator, so 1234 shows as 1,234 under an English culture.
                // CompareTarget Value makes them sort as numbers rather than as text.
                if (((dataType == Type.GetType("System.Int16")) || (dataType == Type.GetType("System.Int32"))) || (dataType == Type.GetType("System.Int64")))
                {
                    column.FormatString = "N0";
                    column.CompareTarget = ColumnCompareTarget.Value;
                    column.TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.Decimal"))
                {
                    // Decimal columns, which are all the totals and period cells, take the comma
                    // format from myClass and align right.
                    column.FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    column.TextAlignment = TextAlignment.Far;
                }
                else if (dataType == Type.GetType("System.DateTime"))
                {
                    // A date column would show day, full month name and four-digit year, centred.
                    column.FormatString = "dd MMMM yyyy";
                    column.TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Runs before the focused control handles the key, so Esc closes the form from any
        /// control, including the grid and the combo boxes. Every other key goes on to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 0x1b is the Escape key code, so Esc closes the form from any control.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Last stop in the Enter chain. Focus goes back to the report type.
        /// </summary>
        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// Enter goes to the end-year picker when it is shown, which happens only for yearly
        /// reports, otherwise to the report type.
        /// </summary>
        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.dpEndYear.Visible)
                {
                    this.dpEndYear.Focus();
                }
                else
                {
                    this.cbReportType.Focus();
                }
            }
        }

        /// <summary>
        /// Access rights are read first because the steps below depend on them. Without profit
        /// rights the profit chart is hidden and the third view type removed, so iViewType never
        /// reaches 3.
        /// </summary>
        private void fReportSellByCustomer_Load(object sender, EventArgs e)
        {
            bool ok = true;
            string message = "";
            if (ok)
            {
                // Each right is looked up by name through myClass. The three lookups happen once
                // per opening of the form.
                this.m_bCanViewProfit = this.myClass.GetAccessLevelAllow("CanViewProfit");
                this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
                this.m_bCanViewOtherBranchReport = this.myClass.GetAccessLevelAllow("ViewOtherBranchReport");
                // Copy stays in the menu but is disabled. Select All Rows stays enabled.
                if (!this.m_bCanCopyGridDataToClipboard)
                {
                    this.ctCopy.Enabled = false;
                }
                // Without rights to other branches, the branch box stays on the entry GetAllBranch
                // preselects for myClass.BranchNumber.
                if (!this.m_bCanViewOtherBranchReport)
                {
                    this.cbBranchName.Enabled = false;
                }
            }
            if (this.m_bCanViewProfit)
            {
                // Only the chart is hidden. Its tab page stays in the tab control.
                this.ChartProfit.Visible = true;
            }
            else
            {
                this.ChartProfit.Visible = false;
                // Removes the third entry, Profit, leaving Units and Price.
                this.cbViewType.Items.RemoveAt(2);
            }
            if (ok)
            {
                // Setting cbReportType fires cbReportType_SelectedIndexChanged, which sets which
                // filters are visible. cbPriceType index 1 is include VAT. cbMonth items run "1"
                // to "12", so the current month sits at Month − 1.
                this.cbReportType.SelectedIndex = 0;
                this.cbPriceType.SelectedIndex = 1;
                this.cbMonth.SelectedIndex = DateTime.Now.Month - 1;
                // Fires cbViewType_SelectedIndexChanged before InitReportDataSet runs. With no
                // report built yet, the handler only stores iViewType.
                this.cbViewType.SelectedIndex = 0;
                // Both pickers start at today's date. Their custom format "yyyy" shows only the
                // year.
                this.dpStartYear.Value = DateTime.Now;
                this.dpEndYear.Value = DateTime.Now;
                // Both must run before any search: btSearch_Click parses the branch entries built
                // here and clears the Daily and Monthly tables built by InitReportDataSet.
                this.GetAllBranch();
                this.InitReportDataSet();
                // Maximised last, after the controls and tables are ready.
                base.WindowState = FormWindowState.Maximized;
            }
            else
            {
                MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
            }
        }

        /// <summary>
        /// Fills the branch box. Index 0 is the all-branches entry, then one "number - name" entry
        /// per branch in number order. The entry matching myClass.BranchNumber is selected.
        /// </summary>
        private void GetAllBranch()
        {
            // Next position in the branch box. Position 0 is taken by the all-branches entry.
            int index = 0;
            // A separate connection from the search's, opened and closed within this method.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            // Branches are read in number order, so the entries appear sorted by branch number.
            command.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader reader = command.ExecuteReader();
            // Inserted first, so index 0 is always the all-branches entry that btSearch_Click
            // tests for.
            this.cbBranchName.Items.Insert(index, "ทุกสาขา");
            index++;
            while (reader.Read())
            {
                // Each entry is "number - name", for example "3 - North". btSearch_Click relies on
                // the space after the number.
                this.cbBranchName.Items.Insert(index, reader.GetInt32(0).ToString() + " - " + reader.GetString(1).TrimEnd());
                // If no branch matches myClass.BranchNumber, SelectedIndex stays −1, and
                // btSearch_Click then falls back to myClass.BranchNumber.
                if (reader.GetInt32(0) == this.myClass.BranchNumber)
                {
                    this.cbBranchName.SelectedIndex = index;
                }
                index++;
            }
            // The reader is closed before its connection.
            reader.Close();
            connection.Close();
        }

        /// <summary>
        /// Rebuilds the grid for the current report and view type: the fixed columns (four without
        /// profit rights), then one column per day, month or year for the chosen kind. Unbinding
        /// and clearing the structure first drops columns left by an earlier report type.
        /// </summary>
        private void InitGrid()
        {
            // Reused as both caption and key while the columns are built.
            string key = "";
            // Cell colours for the three total columns: PaleTurquoise for units, Pink for price,
            // PaleGreen for profit.
            GridEXFormatStyle style = new GridEXFormatStyle();
            GridEXFormatStyle style2 = new GridEXFormatStyle();
            GridEXFormatStyle style3 = new GridEXFormatStyle();
            style.BackColor = System.Drawing.Color.PaleTurquoise;
            style2.BackColor = System.Drawing.Color.Pink;
            style3.BackColor = System.Drawing.Color.PaleGreen;
            this.dtG01.DataSource = null;
            this.dtG01.ClearStructure();
            // A fresh root table replaces the one that ClearStructure discarded.
            GridEXTable table = new GridEXTable();
            this.dtG01.RootTable = table;
            GridEXColumn column = null;
            // Key, DataMember and Caption all start as the table column name. ChangeColumnCaption
            // later replaces the captions of the fixed columns.
            column = new GridEXColumn();
            key = "CustomerID";
            column.Caption = key;
            column.DataMember = key;
            column.Key = key;
            // Every column is read-only, which matches AllowEdit False on the grid.
            column.EditType = EditType.NoEdit;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "CustomerName";
            column.Caption = key;
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "TotalUnit";
            column.Caption = key;
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            column.CellStyle = style;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "TotalPrice";
            column.Caption = key;
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            column.CellStyle = style2;
            this.dtG01.RootTable.Columns.Add(column);
            // The profit total column appears only with profit rights. ChangeColumnCaption and
            // dtG01_FormattingRow apply the same condition.
            if (this.m_bCanViewProfit)
            {
                column = new GridEXColumn();
                key = "TotalProfit";
                column.Caption = key;
                column.DataMember = key;
                column.Key = key;
                column.EditType = EditType.NoEdit;
                column.HeaderAlignment = TextAlignment.Far;
                column.TextAlignment = TextAlignment.Far;
                column.CellStyle = style3;
                this.dtG01.RootTable.Columns.Add(column);
            }
            if (this.iReportType == 1)
            {
                // All 31 day columns are shown whatever the month. Days without sales show the
                // zero each row starts with.
                for (int i = 1; i <= 0x1f; i++)
                {
                    // Only one kind per period is shown. iViewType 1 binds ":Unit", 2 binds
                    // ":Price" and 3 binds ":Profit". For day 5 and view 2, key and DataMember are
                    // "5:Price" and the caption is "5".
                    if (this.iViewType == 1)
                    {
                        column = new GridEXColumn();
                        key = i.ToString();
                        column.Caption = key;
                        column.DataMember = i.ToString() + ":Unit";
                        column.Key = i.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column);
                    }
                    else if (this.iViewType == 2)
                    {
                        column = new GridEXColumn();
                        key = i.ToString();
                        column.Caption = key;
                        column.DataMember = i.ToString() + ":Price";
                        column.Key = i.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column);
                    }
                    else if (this.iViewType == 3)
                    {
                        column = new GridEXColumn();
                        key = i.ToString();
                        column.Caption = key;
                        column.DataMember = i.ToString() + ":Profit";
                        column.Key = i.ToString() + ":Profit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column);
                    }
                }
                // Daily exists from Load onwards, so the binding happens whenever InitGrid runs
                // for a daily report.
                if (this.ReportDataSet.Tables["Daily"] != null)
                {
                    this.dtG01.SetDataBinding(this.ReportDataSet, "Daily");
                }
            }
            else if (this.iReportType == 2)
            {
                // Twelve month columns, captioned "1" to "12", with the suffix picked by
                // iViewType.
                for (int j = 1; j <= 12; j++)
                {
                    if (this.iViewType == 1)
                    {
                        GridEXColumn column2 = new GridEXColumn();
                        key = j.ToString();
                        column2.Caption = key;
                        column2.DataMember = j.ToString() + ":Unit";
                        column2.Key = j.ToString() + ":Unit";
                        column2.EditType = EditType.NoEdit;
                        column2.HeaderAlignment = TextAlignment.Far;
                        column2.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column2);
                    }
                    else if (this.iViewType == 2)
                    {
                        GridEXColumn column3 = new GridEXColumn();
                        key = j.ToString();
                        column3.Caption = key;
                        column3.DataMember = j.ToString() + ":Price";
                        column3.Key = j.ToString() + ":Price";
                        column3.EditType = EditType.NoEdit;
                        column3.HeaderAlignment = TextAlignment.Far;
                        column3.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column3);
                    }
                    else if (this.iViewType == 3)
                    {
                        GridEXColumn column4 = new GridEXColumn();
                        key = j.ToString();
                        column4.Caption = key;
                        column4.DataMember = j.ToString() + ":Profit";
                        column4.Key = j.ToString() + ":Profit";
                        column4.EditType = EditType.NoEdit;
                        column4.HeaderAlignment = TextAlignment.Far;
                        column4.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column4);
                    }
                }
                // Binds the Monthly table, whose columns match the DataMembers just added.
                if (this.ReportDataSet.Tables["Monthly"] != null)
                {
                    this.dtG01.SetDataBinding(this.ReportDataSet, "Monthly");
                }
            }
            else if (this.iReportType == 3)
            {
                // Year columns come from the range of the last search, which matches the current
                // shape of the Yearly table.
                for (int k = this.iStartYear; k <= this.iEndYear; k++)
                {
                    if (this.iViewType == 1)
                    {
                        column = new GridEXColumn();
                        key = k.ToString();
                        column.Caption = key;
                        column.DataMember = k.ToString() + ":Unit";
                        column.Key = k.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column);
                    }
                    else if (this.iViewType == 2)
                    {
                        column = new GridEXColumn();
                        key = k.ToString();
                        column.Caption = key;
                        column.DataMember = k.ToString() + ":Price";
                        column.Key = k.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column);
                    }
                    else if (this.iViewType == 3)
                    {
                        column = new GridEXColumn();
                        key = k.ToString();
                        column.Caption = key;
                        column.DataMember = k.ToString() + ":Profit";
                        column.Key = k.ToString() + ":Profit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtG01.RootTable.Columns.Add(column);
                    }
                }
                // Yearly exists only after the first valid yearly search, which is also the only
                // way iReportType becomes 3.
                if (this.ReportDataSet.Tables["Yearly"] != null)
                {
                    this.dtG01.SetDataBinding(this.ReportDataSet, "Yearly");
                }
            }
            // Formatting and captions need the columns to be bound first. The sort by CustomerName
            // decides the row order shown.
            this.ChangeGridFormat();
            this.ChangeColumnCaption();
            // Sorts on the CustomerName column created above. The sort key is added on every
            // rebuild because ClearStructure removed the old one.
            GridEXSortKey sortKey = new GridEXSortKey(this.dtG01.Tables[0].Columns["CustomerName"], Janus.Windows.GridEX.SortOrder.Ascending);
            this.dtG01.RootTable.SortKeys.Add(sortKey);
            // Sizes the columns to their bound data, following the grid's ColumnAutoSizeMode
            // DataWidth.
            this.dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Designer layout. btSearch_Click looks each chart area up by the name "Default", so that
        /// name must stay. The series and titles added here are replaced on the first search.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ChartArea area = new ChartArea();
            Legend legend = new Legend();
            Series series = new Series();
            Title title = new Title();
            ChartArea area2 = new ChartArea();
            Legend legend2 = new Legend();
            Series series2 = new Series();
            Title title2 = new Title();
            ChartArea area3 = new ChartArea();
            Legend legend3 = new Legend();
            Series series3 = new Series();
            Title title3 = new Title();
            this.cbEnableChartToolbarUnits = new CheckBox();
            this.GraphUnitsPage = new TabPage();
            this.label4 = new Label();
            this.ChartUnits = new Chart();
            this.lbGridDetail = new Label();
            this.pbPercent = new ProgressBar();
            this.cbPriceType = new ComboBox();
            this.dpStartYear = new DateTimePicker();
            this.lbStartYear = new Label();
            this.cbMonth = new ComboBox();
            this.lbMonth = new Label();
            this.label2 = new Label();
            this.cbReportType = new ComboBox();
            this.label1 = new Label();
            this.cbBranchName = new ComboBox();
            this.lbEndYear = new Label();
            this.label5 = new Label();
            this.tabControl1 = new TabControl();
            this.GridPage = new TabPage();
            this.cbViewType = new ComboBox();
            this.lbNumberItems2 = new Label();
            this.dtG01 = new GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new ToolStripMenuItem();
            this.ctSelectAllRows = new ToolStripMenuItem();
            this.GraphPricePage = new TabPage();
            this.cbEnableChartToolbarPrice = new CheckBox();
            this.label3 = new Label();
            this.ChartPrice = new Chart();
            this.GraphProfitPage = new TabPage();
            this.cbEnableChartToolbarProfit = new CheckBox();
            this.label6 = new Label();
            this.ChartProfit = new Chart();
            this.cbShowNumber = new CheckBox();
            this.dpEndYear = new DateTimePicker();
            this.tbCopy = new TextBox();
            this.btCancel = new Button();
            this.btSearch = new Button();
            this.GraphUnitsPage.SuspendLayout();
            ((ISupportInitialize)this.ChartUnits).BeginInit();
            this.tabControl1.SuspendLayout();
            this.GridPage.SuspendLayout();
            ((ISupportInitialize)this.dtG01).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GraphPricePage.SuspendLayout();
            ((ISupportInitialize)this.ChartPrice).BeginInit();
            this.GraphProfitPage.SuspendLayout();
            ((ISupportInitialize)this.ChartProfit).BeginInit();
            this.SuspendLayout();
            this.cbEnableChartToolbarUnits.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbarUnits.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbEnableChartToolbarUnits.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbarUnits.Name = "cbEnableChartToolbarUnits";
            this.cbEnableChartToolbarUnits.Size = new System.Drawing.Size(0x102, 20);
            this.cbEnableChartToolbarUnits.TabIndex = 0;
            this.cbEnableChartToolbarUnits.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarUnits.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarUnits.CheckedChanged += new EventHandler(this.cbEnableChartToolbar_CheckedChanged);
            this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbarUnits);
            this.GraphUnitsPage.Controls.Add(this.label4);
            this.GraphUnitsPage.Controls.Add(this.ChartUnits);
            this.GraphUnitsPage.Location = new Point(4, 0x19);
            this.GraphUnitsPage.Name = "GraphUnitsPage";
            this.GraphUnitsPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphUnitsPage.Size = new System.Drawing.Size(760, 0x16e);
            this.GraphUnitsPage.TabIndex = 0;
            this.GraphUnitsPage.Text = "กราฟ Units";
            this.GraphUnitsPage.UseVisualStyleBackColor = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x160, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนขาย)";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.ChartUnits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartUnits.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartUnits.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartUnits.BackGradientType = GradientType.DiagonalLeft;
            this.ChartUnits.BorderLineColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartUnits.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartUnits.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartUnits.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area.Area3DStyle.Enable3D = true;
            area.Area3DStyle.Light = LightStyle.Realistic;
            area.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisX.Title = "วันที่ (Day)";
            area.AxisX.TitleAlignment = StringAlignment.Far;
            area.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY.LabelStyle.Format = "N2";
            area.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY.Title = "ยอดขาย (Sum Sale)";
            area.AxisY.TitleAlignment = StringAlignment.Far;
            area.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.BackColor = System.Drawing.Color.White;
            area.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            area.BorderStyle = ChartDashStyle.Solid;
            area.Name = "Default";
            area.ShadowOffset = 2;
            this.ChartUnits.ChartAreas.Add(area);
            legend.Alignment = StringAlignment.Far;
            legend.BackColor = System.Drawing.Color.White;
            legend.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            legend.Docking = LegendDocking.Top;
            legend.Name = "Default";
            legend.ShadowOffset = 2;
            this.ChartUnits.Legends.Add(legend);
            this.ChartUnits.Location = new Point(9, 0x1a);
            this.ChartUnits.Name = "ChartUnits";
            this.ChartUnits.Palette = ChartColorPalette.BrightPastel;
            series.BorderColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            series.CustomAttributes = "LabelStyle=Top";
            series.Name = "Default";
            series.ShadowOffset = 1;
            series.ShowLabelAsValue = true;
            series.SmartLabels.Enabled = true;
            this.ChartUnits.Series.Add(series);
            this.ChartUnits.Size = new System.Drawing.Size(0x2e9, 0x14e);
            this.ChartUnits.TabIndex = 2;
            title.Name = "Title1";
            title.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title);
            this.ChartUnits.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.lbGridDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbGridDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetail.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbGridDetail.ForeColor = SystemColors.WindowText;
            this.lbGridDetail.Location = new Point(0xb6, 3);
            this.lbGridDetail.Name = "lbGridDetail";
            this.lbGridDetail.Size = new System.Drawing.Size(0x17a, 0x17);
            this.lbGridDetail.TabIndex = 2;
            this.lbGridDetail.Text = "Report Sell by Customer";
            this.lbGridDetail.TextAlign = ContentAlignment.BottomLeft;
            this.pbPercent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbPercent.Location = new Point(0x77, 0x213);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new System.Drawing.Size(0x204, 0x17);
            this.pbPercent.TabIndex = 14;
            this.pbPercent.Visible = false;
            this.cbPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPriceType.ForeColor = System.Drawing.Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] { "Exclude VAT (ยอดขาย ก่อนคิดภาษี)", "Include VAT (ยอดขาย รวมภาษีแล้ว)" });
            this.cbPriceType.Location = new Point(0x1ee, 0x19);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new System.Drawing.Size(0xeb, 0x18);
            this.cbPriceType.TabIndex = 5;
            this.cbPriceType.KeyPress += new KeyPressEventHandler(this.cbPriceType_KeyPress);
            this.dpStartYear.CalendarForeColor = SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpStartYear.Format = DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new Point(0x74, 0x4c);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new System.Drawing.Size(0x83, 0x16);
            this.dpStartYear.TabIndex = 9;
            this.dpStartYear.Value = new DateTime(0x7d8, 12, 0x1a, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new KeyPressEventHandler(this.dpStartYear_KeyPress);
            this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
            this.lbStartYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbStartYear.ForeColor = SystemColors.WindowText;
            this.lbStartYear.Location = new Point(0x74, 0x35);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new System.Drawing.Size(0x83, 20);
            this.lbStartYear.TabIndex = 8;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = ContentAlignment.BottomLeft;
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbMonth.ForeColor = System.Drawing.Color.Brown;
            this.cbMonth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
            this.cbMonth.Location = new Point(12, 0x4c);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(0x62, 0x18);
            this.cbMonth.TabIndex = 7;
            this.cbMonth.KeyPress += new KeyPressEventHandler(this.cbMonth_KeyPress);
            this.lbMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbMonth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbMonth.ForeColor = SystemColors.WindowText;
            this.lbMonth.Location = new Point(12, 0x35);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(0x59, 20);
            this.lbMonth.TabIndex = 6;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = ContentAlignment.BottomLeft;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0xe5, 0x10);
            this.label2.TabIndex = 0;
            this.label2.Text = "Report &Type (เลือกรายงาน)";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            this.cbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbReportType.ForeColor = System.Drawing.Color.Brown;
            this.cbReportType.Items.AddRange(new object[] { "Daily (รายวัน)", "Monthly (รายเดือน)", "Yearly (รายปี)" });
            this.cbReportType.Location = new Point(12, 0x1b);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new System.Drawing.Size(0xeb, 0x18);
            this.cbReportType.TabIndex = 1;
            this.cbReportType.SelectedIndexChanged += new EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new KeyPressEventHandler(this.cbReportType_KeyPress);
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(0xfd, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0xeb, 0x10);
            this.label1.TabIndex = 2;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            this.cbBranchName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new Point(0xfd, 0x19);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(0xeb, 0x18);
            this.cbBranchName.TabIndex = 3;
            this.cbBranchName.KeyPress += new KeyPressEventHandler(this.cbBranchName_KeyPress);
            this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
            this.lbEndYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbEndYear.ForeColor = SystemColors.WindowText;
            this.lbEndYear.Location = new Point(0xfd, 0x35);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new System.Drawing.Size(0x73, 20);
            this.lbEndYear.TabIndex = 10;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(0x1ee, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0xe5, 0x10);
            this.label5.TabIndex = 4;
            this.label5.Text = "&Price Type (เลือกแบบยอดขาย)";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.GridPage);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Controls.Add(this.GraphProfitPage);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tabControl1.Location = new Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(0x300, 0x18b);
            this.tabControl1.TabIndex = 13;
            this.GridPage.Controls.Add(this.cbViewType);
            this.GridPage.Controls.Add(this.lbGridDetail);
            this.GridPage.Controls.Add(this.lbNumberItems2);
            this.GridPage.Controls.Add(this.dtG01);
            this.GridPage.Location = new Point(4, 0x19);
            this.GridPage.Name = "GridPage";
            this.GridPage.Padding = new System.Windows.Forms.Padding(3);
            this.GridPage.Size = new System.Drawing.Size(760, 0x16e);
            this.GridPage.TabIndex = 1;
            this.GridPage.Text = "รายงาน";
            this.GridPage.UseVisualStyleBackColor = true;
            this.cbViewType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbViewType.ForeColor = System.Drawing.Color.Brown;
            this.cbViewType.Items.AddRange(new object[] { "Units (จำนวนขาย)", "Price (ราคาขาย)", "Profit (กำไร)" });
            this.cbViewType.Location = new Point(6, 5);
            this.cbViewType.Name = "cbViewType";
            this.cbViewType.Size = new System.Drawing.Size(170, 0x18);
            this.cbViewType.TabIndex = 0;
            this.cbViewType.SelectedIndexChanged += new EventHandler(this.cbViewType_SelectedIndexChanged);
            this.lbNumberItems2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbNumberItems2.ForeColor = SystemColors.WindowText;
            this.lbNumberItems2.Location = new Point(0x29a, 3);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(0x5e, 0x17);
            this.lbNumberItems2.TabIndex = 1;
            this.lbNumberItems2.Text = "0 รายการ";
            this.lbNumberItems2.TextAlign = ContentAlignment.BottomRight;
            this.dtG01.AccessibleDescription = "";
            this.dtG01.AllowEdit = InheritableBoolean.False;
            this.dtG01.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.AliceBlue;
            this.dtG01.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtG01.AutoEdit = true;
            this.dtG01.CardColumnHeaderFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.CellSelectionMode = CellSelectionMode.SingleCell;
            this.dtG01.ColumnAutoSizeMode = ColumnAutoSizeMode.DataWidth;
            this.dtG01.ContextMenuStrip = this.ctMenuStrip;
            this.dtG01.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.dtG01.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtG01.GroupByBoxFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.dtG01.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtG01.GroupByBoxVisible = false;
            this.dtG01.GroupMode = GroupMode.Collapsible;
            this.dtG01.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
            this.dtG01.HideSelection = HideSelection.Highlight;
            this.dtG01.Location = new Point(6, 30);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(0x2ec, 0x14d);
            this.dtG01.TabIndex = 3;
            this.dtG01.VisualStyle = VisualStyle.OfficeXP;
            this.dtG01.RowDoubleClick += new RowActionEventHandler(this.dtG01_RowDoubleClick);
            this.dtG01.FormattingRow += new RowLoadEventHandler(this.dtG01_FormattingRow);
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new System.Drawing.Size(0xac, 0x30);
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new System.Drawing.Size(0xab, 0x16);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new System.Drawing.Size(0xab, 0x16);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new EventHandler(this.ctSelectAllRows_Click);
            this.GraphPricePage.Controls.Add(this.cbEnableChartToolbarPrice);
            this.GraphPricePage.Controls.Add(this.label3);
            this.GraphPricePage.Controls.Add(this.ChartPrice);
            this.GraphPricePage.Location = new Point(4, 0x19);
            this.GraphPricePage.Name = "GraphPricePage";
            this.GraphPricePage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphPricePage.Size = new System.Drawing.Size(760, 0x16e);
            this.GraphPricePage.TabIndex = 2;
            this.GraphPricePage.Text = "กราฟ Price";
            this.GraphPricePage.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbarPrice.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbEnableChartToolbarPrice.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
            this.cbEnableChartToolbarPrice.Size = new System.Drawing.Size(0x102, 20);
            this.cbEnableChartToolbarPrice.TabIndex = 1;
            this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.CheckedChanged += new EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x160, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาขาย)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            this.ChartPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartPrice.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartPrice.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartPrice.BackGradientType = GradientType.DiagonalLeft;
            this.ChartPrice.BorderLineColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartPrice.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartPrice.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartPrice.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area2.Area3DStyle.Enable3D = true;
            area2.Area3DStyle.Light = LightStyle.Realistic;
            area2.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisX.Title = "วันที่ (Day)";
            area2.AxisX.TitleAlignment = StringAlignment.Far;
            area2.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisY.LabelStyle.Format = "N2";
            area2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisY.Title = "ยอดขาย (Sum Sale)";
            area2.AxisY.TitleAlignment = StringAlignment.Far;
            area2.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area2.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area2.BackColor = System.Drawing.Color.White;
            area2.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            area2.BorderStyle = ChartDashStyle.Solid;
            area2.Name = "Default";
            area2.ShadowOffset = 2;
            this.ChartPrice.ChartAreas.Add(area2);
            legend2.Alignment = StringAlignment.Far;
            legend2.BackColor = System.Drawing.Color.White;
            legend2.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            legend2.Docking = LegendDocking.Top;
            legend2.Name = "Default";
            legend2.ShadowOffset = 2;
            this.ChartPrice.Legends.Add(legend2);
            this.ChartPrice.Location = new Point(9, 0x1a);
            this.ChartPrice.Name = "ChartPrice";
            this.ChartPrice.Palette = ChartColorPalette.BrightPastel;
            series2.BorderColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            series2.CustomAttributes = "LabelStyle=Top";
            series2.Name = "Default";
            series2.ShadowOffset = 1;
            series2.ShowLabelAsValue = true;
            series2.SmartLabels.Enabled = true;
            this.ChartPrice.Series.Add(series2);
            this.ChartPrice.Size = new System.Drawing.Size(0x2e9, 0x14e);
            this.ChartPrice.TabIndex = 2;
            title2.Name = "Title1";
            title2.Text = "PRICE REPORT";
            this.ChartPrice.Titles.Add(title2);
            this.ChartPrice.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.GraphProfitPage.Controls.Add(this.cbEnableChartToolbarProfit);
            this.GraphProfitPage.Controls.Add(this.label6);
            this.GraphProfitPage.Controls.Add(this.ChartProfit);
            this.GraphProfitPage.Location = new Point(4, 0x19);
            this.GraphProfitPage.Name = "GraphProfitPage";
            this.GraphProfitPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphProfitPage.Size = new System.Drawing.Size(760, 0x16e);
            this.GraphProfitPage.TabIndex = 3;
            this.GraphProfitPage.Text = "กราฟ Profit";
            this.GraphProfitPage.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarProfit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbarProfit.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbEnableChartToolbarProfit.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbarProfit.Name = "cbEnableChartToolbarProfit";
            this.cbEnableChartToolbarProfit.Size = new System.Drawing.Size(0x102, 20);
            this.cbEnableChartToolbarProfit.TabIndex = 1;
            this.cbEnableChartToolbarProfit.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarProfit.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarProfit.CheckedChanged += new EventHandler(this.cbEnableChartToolbarProfit_CheckedChanged);
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label6.ForeColor = SystemColors.WindowText;
            this.label6.Location = new Point(6, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0x160, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "Graph Profit Report (รายงานกราฟ กำไร)";
            this.label6.TextAlign = ContentAlignment.BottomLeft;
            this.ChartProfit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartProfit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ChartProfit.BackGradientEndColor = System.Drawing.Color.White;
            this.ChartProfit.BackGradientType = GradientType.DiagonalLeft;
            this.ChartProfit.BorderLineColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartProfit.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartProfit.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.ChartProfit.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.ChartProfit.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.ChartProfit.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area3.Area3DStyle.Enable3D = true;
            area3.Area3DStyle.Light = LightStyle.Realistic;
            area3.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisX.Title = "วันที่ (Day)";
            area3.AxisX.TitleAlignment = StringAlignment.Far;
            area3.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisY.LabelStyle.Format = "N2";
            area3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisY.Title = "ยอดขาย (Sum Sale)";
            area3.AxisY.TitleAlignment = StringAlignment.Far;
            area3.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area3.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area3.BackColor = System.Drawing.Color.White;
            area3.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            area3.BorderStyle = ChartDashStyle.Solid;
            area3.Name = "Default";
            area3.ShadowOffset = 2;
            this.ChartProfit.ChartAreas.Add(area3);
            legend3.Alignment = StringAlignment.Far;
            legend3.BackColor = System.Drawing.Color.White;
            legend3.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            legend3.Docking = LegendDocking.Top;
            legend3.Name = "Default";
            legend3.ShadowOffset = 2;
            this.ChartProfit.Legends.Add(legend3);
            this.ChartProfit.Location = new Point(9, 0x1a);
            this.ChartProfit.Name = "ChartProfit";
            this.ChartProfit.Palette = ChartColorPalette.BrightPastel;
            series3.BorderColor = System.Drawing.Color.FromArgb(0x40, 0x40, 0x40);
            series3.CustomAttributes = "LabelStyle=Top";
            series3.Name = "Default";
            series3.ShadowOffset = 1;
            series3.ShowLabelAsValue = true;
            series3.SmartLabels.Enabled = true;
            this.ChartProfit.Series.Add(series3);
            this.ChartProfit.Size = new System.Drawing.Size(0x2e9, 0x14e);
            this.ChartProfit.TabIndex = 2;
            title3.Name = "Title1";
            title3.Text = "PROFIT REPORT";
            this.ChartProfit.Titles.Add(title3);
            this.ChartProfit.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartProfit.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.ChartProfit.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.cbShowNumber.Checked = true;
            this.cbShowNumber.CheckState = CheckState.Checked;
            this.cbShowNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbShowNumber.Location = new Point(12, 0x68);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new System.Drawing.Size(0x11d, 20);
            this.cbShowNumber.TabIndex = 12;
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดขายในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new KeyPressEventHandler(this.cbShowNumber_KeyPress);
            this.dpEndYear.CalendarForeColor = SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpEndYear.Format = DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new Point(0xfd, 0x4c);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new System.Drawing.Size(0x73, 0x16);
            this.dpEndYear.TabIndex = 11;
            this.dpEndYear.Value = new DateTime(0x7d8, 12, 0x1a, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new KeyPressEventHandler(this.dpEndYear_KeyPress);
            this.tbCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new Point(0x2e6, 7);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(0x26, 20);
            this.tbCopy.TabIndex = 0x1b;
            this.tbCopy.Visible = false;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(12, 0x20f);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(0x68, 0x20);
            this.btCancel.TabIndex = 0x10;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.btSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSearch.Image = Properties.Resources.searchsmall;
            this.btSearch.Location = new Point(0x281, 0x20f);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(0x8b, 0x20);
            this.btSearch.TabIndex = 15;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x318, 0x236);
            base.Controls.Add(this.tbCopy);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.pbPercent);
            base.Controls.Add(this.cbPriceType);
            base.Controls.Add(this.dpStartYear);
            base.Controls.Add(this.lbStartYear);
            base.Controls.Add(this.cbMonth);
            base.Controls.Add(this.lbMonth);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cbReportType);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cbBranchName);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.lbEndYear);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.cbShowNumber);
            base.Controls.Add(this.btSearch);
            base.Controls.Add(this.dpEndYear);
            base.Name = "fReportSellByCustomer";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Sell By Customer (รายงานการขายสินค้าให้กับลูกค้า)";
            base.Load += new EventHandler(this.fReportSellByCustomer_Load);
            this.GraphUnitsPage.ResumeLayout(false);
            ((ISupportInitialize)this.ChartUnits).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.GridPage.ResumeLayout(false);
            ((ISupportInitialize)this.dtG01).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GraphPricePage.ResumeLayout(false);
            ((ISupportInitialize)this.ChartPrice).EndInit();
            this.GraphProfitPage.ResumeLayout(false);
            ((ISupportInitialize)this.ChartProfit).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds the Daily and Monthly tables: five leading columns (CustomerID, CustomerName,
        /// TotalUnit, TotalPrice, TotalProfit), then decimal Unit, Price and Profit columns for
        /// each day 1 to 31 or month 1 to 12. The Yearly rebuild relies on the same five leading
        /// columns.
        /// </summary>
        private void InitReportDataSet()
        {
            // Called once, from Load. Adding a second table named Daily to the same DataSet would
            // throw.
            DataTable table = new DataTable("Daily");
            this.ReportDataSet.Tables.Add(table);
            DataColumn column = new DataColumn();
            // CustomerID is Int32, and btSearch_Click converts customer numbers with
            // Convert.ToInt32 before storing them.
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "CustomerID";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "CustomerName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalUnit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalPrice";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalProfit";
            table.Columns.Add(column);
            // Per day the order is Unit, Price, Profit, so day 1 takes indexes 5 to 7 and day 31
            // takes 95 to 97, for 98 columns in all.
            for (int i = 1; i <= 0x1f; i++)
            {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = i.ToString() + ":Unit";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = i.ToString() + ":Price";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = i.ToString() + ":Profit";
                table.Columns.Add(column);
            }
            // Monthly repeats the same five leading columns so both tables share the layout that
            // ChangeGridFormat and dtG01_FormattingRow expect.
            table = new DataTable("Monthly");
            this.ReportDataSet.Tables.Add(table);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "CustomerID";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "CustomerName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalUnit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalPrice";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.Decimal");
            column.ColumnName = "TotalProfit";
            table.Columns.Add(column);
            // Month 12 takes indexes 38 to 40, for 41 columns in all.
            for (int j = 1; j <= 12; j++)
            {
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Unit";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Price";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Profit";
                table.Columns.Add(column);
            }
        }

        /// <summary>
        /// Moving focus to the Search button and back to the focused year picker makes it commit a
        /// year still being typed, so the Value read in btSearch_Click is current. Nothing happens
        /// unless a picker has focus.
        /// </summary>
        private void MakeTrueValue()
        {
            if (this.dpStartYear.Focused)
            {
                // Focus leaves the picker and then returns to it, so the picker keeps focus after
                // the search.
                this.btSearch.Focus();
                this.dpStartYear.Focus();
            }
            else if (this.dpEndYear.Focused)
            {
                this.btSearch.Focus();
                this.dpEndYear.Focus();
            }
        }

        /// <summary>
        /// The grid's clip string goes into the hidden text box and is copied from there to the
        /// clipboard.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            // The grid's clip text is written into the hidden box, replacing whatever an earlier
            // copy left there.
            this.tbCopy.Text = this.dtG01.GetClipString();
            // TextBox.Copy copies only the selected text, so the whole text is selected first.
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        /// <summary>
        /// Selects every row by index, replacing any earlier selection.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            this.dtG01.SelectedItems.Clear();
            // RowCount includes the total row, so it is selected too.
            for (int i = 0; i < this.dtG01.RowCount; i++)
            {
                this.dtG01.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// The container holds ctMenuStrip, which was created with it. The base Form then disposes
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Colours cells by value: zero in ColorZeroFore, the total row (CustomerID 0) in
        /// ColorTotalRowFore, and the rest in black. Only the columns of the current view type are
        /// styled, matching those InitGrid created.
        /// </summary>
        private void dtG01_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Cell values are read into these locals only to compare them with zero.
            long customerId = 0L;
            decimal totalUnit = 0M;
            decimal totalPrice = 0M;
            decimal totalProfit = 0M;
            decimal unitValue = 0M;
            decimal priceValue = 0M;
            decimal profitValue = 0M;
            // CustomerID is 0 only on the total row, so this one value decides the total-row
            // styling below.
            customerId = Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
            // On the total row the whole row turns red and its zero id is faded out.
            if (customerId == 0L)
            {
                GridEXFormatStyle style = new GridEXFormatStyle();
                style.ForeColor = System.Drawing.Color.Red;
                // The row style turns the whole total row red, and the per-cell styles below then
                // set each coloured cell on their own.
                e.Row.RowStyle = style;
                GridEXFormatStyle style2 = new GridEXFormatStyle();
                style2.ForeColor = this.ColorZeroFore;
                e.Row.Cells["CustomerID"].FormatStyle = style2;
            }
            // Example: a customer row with TotalUnit 0 is faded, a customer row with 15 is black,
            // and the total row with 15 takes ColorTotalRowFore.
            totalUnit = Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            if (totalUnit == 0M)
            {
                GridEXFormatStyle style3 = new GridEXFormatStyle();
                style3.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = style3;
            }
            else
            {
                GridEXFormatStyle style4 = new GridEXFormatStyle();
                if (customerId == 0L)
                {
                    style4.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    style4.ForeColor = System.Drawing.Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = style4;
            }
            // Same three-way choice as TotalUnit, applied to the price total.
            totalPrice = Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (totalPrice == 0M)
            {
                GridEXFormatStyle style5 = new GridEXFormatStyle();
                style5.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = style5;
            }
            else
            {
                GridEXFormatStyle style6 = new GridEXFormatStyle();
                if (customerId == 0L)
                {
                    style6.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    style6.ForeColor = System.Drawing.Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = style6;
            }
            // TotalProfit is read only with profit rights, because the cell exists only then.
            if (this.m_bCanViewProfit)
            {
                totalProfit = Convert.ToDecimal(e.Row.Cells["TotalProfit"].Value);
                if (totalProfit == 0M)
                {
                    GridEXFormatStyle style7 = new GridEXFormatStyle();
                    style7.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["TotalProfit"].FormatStyle = style7;
                }
                else
                {
                    GridEXFormatStyle style8 = new GridEXFormatStyle();
                    if (customerId == 0L)
                    {
                        style8.ForeColor = this.ColorTotalRowFore;
                    }
                    else
                    {
                        style8.ForeColor = System.Drawing.Color.Black;
                    }
                    e.Row.Cells["TotalProfit"].FormatStyle = style8;
                }
            }
            // Styles only the period columns of the current report type and view type, because the
            // other columns are not in the grid.
            if (this.iReportType == 1)
            {
                // Each cell gets its own new style object. A zero value fades it, otherwise the
                // total row gets ColorTotalRowFore and every other row black.
                for (int i = 1; i <= 0x1f; i++)
                {
                    if (this.iViewType == 1)
                    {
                        GridEXFormatStyle style9 = new GridEXFormatStyle();
                        unitValue = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (unitValue == 0M)
                        {
                            style9.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style9.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style9.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = style9;
                    }
                    else if (this.iViewType == 2)
                    {
                        GridEXFormatStyle style10 = new GridEXFormatStyle();
                        priceValue = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (priceValue == 0M)
                        {
                            style10.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style10.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style10.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = style10;
                    }
                    else if (this.iViewType == 3)
                    {
                        GridEXFormatStyle style11 = new GridEXFormatStyle();
                        profitValue = Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Profit"].Value);
                        if (profitValue == 0M)
                        {
                            style11.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style11.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style11.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[i.ToString() + ":Profit"].FormatStyle = style11;
                    }
                }
            }
            else if (this.iReportType == 2)
            {
                // Months 1 to 12, with the same colour rules as the daily cells.
                for (int j = 1; j <= 12; j++)
                {
                    if (this.iViewType == 1)
                    {
                        GridEXFormatStyle style12 = new GridEXFormatStyle();
                        unitValue = Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Unit"].Value);
                        if (unitValue == 0M)
                        {
                            style12.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style12.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style12.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[j.ToString() + ":Unit"].FormatStyle = style12;
                    }
                    else if (this.iViewType == 2)
                    {
                        GridEXFormatStyle style13 = new GridEXFormatStyle();
                        priceValue = Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Price"].Value);
                        if (priceValue == 0M)
                        {
                            style13.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style13.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style13.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[j.ToString() + ":Price"].FormatStyle = style13;
                    }
                    else if (this.iViewType == 3)
                    {
                        GridEXFormatStyle style14 = new GridEXFormatStyle();
                        profitValue = Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Profit"].Value);
                        if (profitValue == 0M)
                        {
                            style14.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style14.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style14.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[j.ToString() + ":Profit"].FormatStyle = style14;
                    }
                }
            }
            else if (this.iReportType == 3)
            {
                // Loops over iStartYear to iEndYear, the same range InitGrid used for the year
                // columns.
                for (int k = this.iStartYear; k <= this.iEndYear; k++)
                {
                    if (this.iViewType == 1)
                    {
                        GridEXFormatStyle style15 = new GridEXFormatStyle();
                        unitValue = Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Unit"].Value);
                        if (unitValue == 0M)
                        {
                            style15.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style15.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style15.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[k.ToString() + ":Unit"].FormatStyle = style15;
                    }
                    else if (this.iViewType == 2)
                    {
                        GridEXFormatStyle style16 = new GridEXFormatStyle();
                        priceValue = Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Price"].Value);
                        if (priceValue == 0M)
                        {
                            style16.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style16.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style16.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[k.ToString() + ":Price"].FormatStyle = style16;
                    }
                    else if (this.iViewType == 3)
                    {
                        GridEXFormatStyle style17 = new GridEXFormatStyle();
                        profitValue = Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Profit"].Value);
                        if (profitValue == 0M)
                        {
                            style17.ForeColor = this.ColorZeroFore;
                        }
                        else if (customerId == 0L)
                        {
                            style17.ForeColor = this.ColorTotalRowFore;
                        }
                        else
                        {
                            style17.ForeColor = System.Drawing.Color.Black;
                        }
                        e.Row.Cells[k.ToString() + ":Profit"].FormatStyle = style17;
                    }
                }
            }
        }

        /// <summary>
        /// Opens fReportSellBySingleCustomer as a modal window for the double-clicked customer,
        /// using the filters saved at the last search.
        /// </summary>
        private void dtG01_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            // Only a double-click in the first two columns, ID or name, opens the drill-down.
            if ((this.dtG01.Col == 0) || (this.dtG01.Col == 1))
            {
                long customerNumber = 0L;
                string customerName = "";
                // CustomerID is 0 only on the total row, which the check below uses to skip it.
                customerNumber = Convert.ToInt32(e.Row.Cells["CustomerID"].Value);
                customerName = Convert.ToString(e.Row.Cells["CustomerName"].Value).TrimEnd();
                // The total row has id 0 and never opens a drill-down.
                if (customerNumber > 0L)
                {
                    fReportSellBySingleCustomer customerReport = new fReportSellBySingleCustomer();
                    // The drill-down window shares this form's myClass and lLoginONumber.
                    customerReport.myClass = this.myClass;
                    customerReport.lLoginONumber = this.lLoginONumber;
                    customerReport.iMode = 1;
                    customerReport.lCustomerNumber = customerNumber;
                    // The customer name is written straight into the drill-down window's label
                    // before it is shown.
                    customerReport.lbCustomerName.Text = customerName;
                    // All filters come from the fields saved at the last search, not from the
                    // current controls.
                    customerReport.iReportTypeIn = this.iReportType;
                    customerReport.lBranchNumber = this.lBranchNumber;
                    customerReport.iPriceType = this.iPriceType;
                    customerReport.iMonth = this.iMonth;
                    customerReport.dtStartYear = this.dtStartYear;
                    customerReport.dtEndYear = this.dtEndYear;
                    // ShowDialog blocks this form until the drill-down window closes.
                    customerReport.ShowDialog();
                }
            }
        }
    }
}
