/*
 * Builds a purchase report for one supplier and shows it as a grid of products by period and as
 * two column charts. Load reads access rights, fills the branch list and creates the Daily and
 * Monthly tables. In mode 1 it also presets the inputs and searches at once. btSearch_Click merges
 * the product list and the purchase lines by product number into one row per product, with a Unit
 * and a Price cell for each day, month or year, then adds a total row and the chart points.
 * InitGridProduct and dtGProduct_FormattingRow build and colour the grid from iReportType,
 * iProductViewType, iStartYear and iEndYear, which the search sets.
 */
namespace ZenviTra
{
    using Dundas.Charting.WinControl;
    using Janus.Windows.GridEX;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    /// <summary>
    /// Purchase report for one supplier, showing quantity and amount per product for each day,
    /// month or year. Results appear in dtGProduct and in the ChartUnits and ChartPrice bar charts.
    /// </summary>
    public class fReportBuyProductBySingleSupplier : Form
    {
        /// <summary>
        /// Only handed on to the supplier picker in btSupplier_Click; nothing else in this form
        /// reads it.
        /// </summary>
        public long lLoginONumber = 0L;
        /// <summary>
        /// Must be assigned by the caller before the form loads, because Load reads access rights
        /// from it first. It also supplies the connection string, the user's own branch, the two
        /// decimal format strings and the colour and size switch, which the search and the grid
        /// code read.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Zero means no supplier has been chosen, and btSearch_Click then stops with a message
        /// before running any query. btSupplier_Click sets it from the picker; in mode 1 the caller
        /// must set it before Load.
        /// </summary>
        public long lSupplierNumber = 0L;
        /// <summary>
        /// Goes into the grid label and into every chart title. In mode 1, Load overwrites it with
        /// lbSupplierName.Text before searching, so the caller has to put the name in that label
        /// instead.
        /// </summary>
        public string strSupplierName = "";
        /// <summary>
        /// 0 for normal use. 1 makes the form take its inputs from iReportTypeIn, iPriceType,
        /// iMonth, dtStartYear, dtEndYear and lBranchNumber, and search on load.
        /// </summary>
        public int iMode = 0;
        /// <summary>
        /// Fore colour for zero cells, chosen to fade them out.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// Used by dtGProduct_FormattingRow for the non-zero cells of the total row, the row whose
        /// ProductID is 0. Zero cells of that row still get ColorZeroFore, and the row's own style
        /// is set to red separately.
        /// </summary>
        public Color ColorTotalRowFore = Color.Red;
        /// <summary>
        /// Holds the Product query result and the Daily, Monthly and Yearly tables. DataSet.Clear,
        /// called before each Product fill, removes the rows of every table but keeps their
        /// columns, so the report tables and their column layouts survive between searches.
        /// </summary>
        public DataSet ProductDataSet = new DataSet();
        /// <summary>
        /// Holds only the Temp table of purchase lines for the current search. It is cleared before
        /// each fill, so rows from an earlier search are never walked again.
        /// </summary>
        public DataSet TempDataSet = new DataSet();
        /// <summary>
        /// Mode 1 input, 1-based: 1 is daily, 2 monthly and 3 yearly. Load subtracts 1 to get the
        /// cbReportType index, so a value of 0 would leave no report type selected and the search
        /// would build nothing.
        /// </summary>
        public int iReportTypeIn = 0;
        /// <summary>
        /// Mode 1 input for the daily report, 1 to 12. Load selects index iMonth - 1; a value above
        /// 12 points past the end of the list, and the ComboBox rejects that with an exception.
        /// </summary>
        public int iMonth = 0;
        /// <summary>
        /// Mode 1 input read only by GetAllBranch. Zero selects the first, all-branches entry; any
        /// other value selects the branch with that number, and a number with no Branch row selects
        /// nothing.
        /// </summary>
        public long lBranchNumber = 0L;
        /// <summary>
        /// Mode 1 input used as the cbPriceType index as it stands: 0 excludes VAT and 1 includes
        /// it.
        /// </summary>
        public int iPriceType = 0;
        /// <summary>
        /// Mode 1 input copied into dpStartYear. Only its Year is read by the search, where it
        /// gives the year of the daily and monthly reports and the first year of the yearly one.
        /// </summary>
        public DateTime dtStartYear = System.DateTime.Now;
        /// <summary>
        /// Mode 1 input copied into dpEndYear and used only by the yearly report. Its year must be
        /// greater than the start year, or the search stops with a message.
        /// </summary>
        public DateTime dtEndYear = System.DateTime.Now;
        /// <summary>
        /// 0 until the first search has run, then 1, 2 or 3 for daily, monthly or yearly.
        /// </summary>
        private int iReportType = 0;
        /// <summary>
        /// 1 shows the Unit columns and 2 shows the Price columns.
        /// </summary>
        private int iProductViewType = 0;
        /// <summary>
        /// Set by the yearly branch of btSearch_Click before its queries run. InitGridProduct and
        /// dtGProduct_FormattingRow loop from this year to iEndYear to build the per-year column
        /// keys, so the pair must match the columns of the Yearly table.
        /// </summary>
        private int iStartYear = 0;
        private int iEndYear = 0;
        private Button btCancel;
        private Label label7;
        private Button btSupplier;
        private Label label5;
        private DateTimePicker dpStartYear;
        public ProgressBar pbPercent;
        private CheckBox cbShowNumber;
        private Button btSearch;
        private DateTimePicker dpEndYear;
        private Label lbEndYear;
        private Label lbStartYear;
        private ComboBox cbMonth;
        private Label lbMonth;
        private Label label2;
        private ComboBox cbReportType;
        private Label label1;
        private ComboBox cbBranchName;
        public Label lbSupplierName;
        private Label label3;
        private ComboBox cbPriceType;
        private Chart ChartPrice;
        private TabPage GraphPricePage;
        private CheckBox cbEnableChartToolbarPrice;
        private TabControl tabControl1;
        private TabPage GridPageProduct;
        private ComboBox cbProductViewType;
        private Label lbGridDetailProduct;
        public Label lbNumberItemsProduct;
        public GridEX dtGProduct;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private TabPage GraphUnitsPage;
        private CheckBox cbEnableChartToolbar;
        private Label label4;
        private Chart ChartUnits;
        /// <summary>
        /// Read once in Load from the user's access rights. When false, the Copy to Clipboard menu
        /// item is disabled.
        /// </summary>
        private bool m_bCanCopyGridDataToClipboard = false;
        private TextBox tbCopy;
        /// <summary>
        /// Read once in Load. When false, the branch list is disabled and the report stays on the
        /// branch that GetAllBranch selected.
        /// </summary>
        private bool m_bCanViewOtherBranchReport = false;
        private IContainer components = null;

        /// <summary>
        /// Only builds the controls. Everything that reads myClass or the mode fields waits for
        /// Load, so the caller can set those fields after construction and before showing the form.
        /// </summary>
        public fReportBuyProductBySingleSupplier()
        {
            this.InitializeComponent();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // btCancel also carries DialogResult.Cancel, so when the form is shown as a dialog the
            // caller sees Cancel as the result.
            base.Close();
        }

        /// <summary>
        /// Builds the chosen report in ProductDataSet and then fills the grid and both charts. Any
        /// error stops the remaining steps and is shown once at the end.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // One connection serves both queries of the chosen report. The same command object is
            // used for every query, so its CommandText is rebuilt from the start each time before
            // a Fill.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataAdapter adapter;
            // Rows of the Product table re-sorted by PN. The merge walk reads the products in this
            // order.
            DataRow[] rowArray = null;
            string strBranch = "";
            long lBranch = 0L;
            bool bRet = true;
            string strErr = "";
            int iReportMonth = 0;
            int iReportYear = 0;
            // Holds the day number in the daily walk and the first year in the yearly branch; the
            // monthly branch does not use it. iMonthOrLastYear likewise holds the month in the
            // monthly walk and the last year in the yearly branch.
            int iDayOrFirstYear = 0;
            int iMonthOrLastYear = 0;
            long lProductNumber = 0L;
            string strProductName = "";
            decimal dNumber = 0M;
            decimal dPriceBF = 0M;
            decimal dPriceAF = 0M;
            DataRow row = null;
            decimal dTotalUnitPerRow = 0M;
            decimal dTotalPricePerRow = 0M;
            // Index of the next unread row of the Temp table. It is shared by all products of one
            // walk and never moves back, so each purchase line is counted exactly once.
            int iTempRow = 0;
            decimal dBuyPrice = 0M;
            decimal dBuyPercentVat = 0M;
            decimal dTotalUnit = 0M;
            decimal dTotalPrice = 0M;
            // Set false when the merge walk meets a Temp row whose PN differs from the current
            // product. That ends the product's inner loop without consuming the row, and the next
            // product starts from that same row.
            bool bContinueQueryLoop = true;
            string strUnitsSeries = "";
            string strPriceSeries = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            this.Cursor = Cursors.WaitCursor;
            // Brings a year that is still being typed into the date picker into Value before the
            // pickers are read below.
            this.MakeTrueValue();
            connection.Open();
            // The connection is already open at this point; it is closed at the end of the method
            // whether or not the report ran.
            if (bRet && (this.lSupplierNumber == 0L))
            {
                bRet = false;
                strErr = "กรุณาเลือก Supplier ก่อนกดปุ่ม Search !";
                // Focus goes to the supplier button so that, once the message closes, the user can
                // pick a supplier straight away.
                this.btSupplier.Focus();
            }
            if (bRet)
            {
                try
                {
                    // Both charts lose their series before any query runs, so a search that fails
                    // at a later step leaves the charts empty instead of showing the previous
                    // report's bars.
                    this.ChartUnits.Series.Clear();
                    this.ChartPrice.Series.Clear();
                }
                catch (System.Exception exception)
                {
                    bRet = false;
                    strErr = exception.Message;
                }
            }
            if (bRet)
            {
                lBranch = 0L;
                // The first entry in the branch list carries no branch number, so lBranch stays 0 and
                // no branch filter is added to the queries.
                if (this.cbBranchName.SelectedIndex < 0)
                {
                    // Index -1 means GetAllBranch found no entry to select, for example when the
                    // Branch table returned no rows. The report then falls back to the user's own
                    // branch.
                    lBranch = this.myClass.BranchNumber;
                }
                else if (this.cbBranchName.SelectedIndex != 0)
                {
                    // Branch entries are built as "number - name" by GetAllBranch. The number is
                    // the text before the first space, and setting i to the length ends the loop
                    // after that first space.
                    for (int i = 0; i < this.cbBranchName.Text.Length; i++)
                    {
                        if (this.cbBranchName.Text[i] == ' ')
                        {
                            // Remove keeps only the text before the space, so "12 - Main" becomes
                            // "12", which converts to branch 12.
                            strBranch = this.cbBranchName.Text.Remove(i, this.cbBranchName.Text.Length - i);
                            i = this.cbBranchName.Text.Length;
                        }
                    }
                    // Any lBranch above 0 adds a Buy.BranchNumber condition to both queries of the
                    // chosen report.
                    lBranch = System.Convert.ToInt32(strBranch);
                }
                // Index 0 is the daily report. The monthly and yearly branches below repeat the
                // same steps with months or years as the period: product query, Temp query, merge
                // walk, total row, chart points and grid build.
                if (this.cbReportType.SelectedIndex == 0)
                {
                    // Sized 32 so that DAY() values 1 to 31 index the array directly. Slot 0 is
                    // never used.
                    decimal[] dTotalUnitPerDayArr = new decimal[0x20];
                    decimal[] dTotalPricePerDayArr = new decimal[0x20];
                    this.iReportType = 1;
                    // Empties the last run's daily rows; the 31 pairs of day columns created in
                    // InitReportDataSet remain.
                    this.ProductDataSet.Tables["Daily"].Rows.Clear();
                    // cbMonth holds "1" to "12", so its text converts straight to the month
                    // number.
                    iReportMonth = System.Convert.ToInt32(this.cbMonth.Text);
                    // Only the year of the picker is read. Its day and month are ignored, so the
                    // month always comes from cbMonth.
                    iReportYear = this.dpStartYear.Value.Year;
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetailProduct.Text = "Report Buy Product Buy by Single Supplier [ " + this.strSupplierName + " ] Exclude VAT (EV) Daily [ " + iReportMonth.ToString() + " / " + iReportYear.ToString() + " ]";
                    }
                    else
                    {
                        this.lbGridDetailProduct.Text = "Report Buy Product Buy by Single Supplier [ " + this.strSupplierName + " ] Include VAT (IV) Daily [ " + iReportMonth.ToString() + " / " + iReportYear.ToString() + " ]";
                    }
                    // Grand totals over all products. They are reset for this run and built from
                    // the per-product totals as each product's walk ends.
                    dTotalUnit = 0M;
                    dTotalPrice = 0M;
                    for (int j = 1; j <= 0x1f; j++)
                    {
                        dTotalUnitPerDayArr[j] = 0M;
                        dTotalPricePerDayArr[j] = 0M;
                    }
                    // Lists each distinct product bought from the chosen supplier in the chosen
                    // month and year. Only purchases whose Buy.Status is NULL count, and the Temp
                    // query below must keep the same filters so that every Temp PN appears here.
                    command.CommandText = "SELECT DISTINCT BuyStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM BuyStock LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  MONTH(Buy.DateTime) = " + iReportMonth.ToString() + " AND YEAR(Buy.DateTime) = " + iReportYear.ToString() + " AND Buy.Status IS NULL  AND Buy.SupplierNumber = " + this.lSupplierNumber.ToString();
                    // The branch condition has to be appended before ORDER BY, which must end the
                    // statement. Keep that order when adding any further condition.
                    if (lBranch > 0L)
                    {
                        command.CommandText = command.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                    }
                    command.CommandText = command.CommandText + " ORDER BY Name ASC ";
                    try
                    {
                        adapter = new SqlDataAdapter();
                        adapter.SelectCommand = command;
                        // Fill appends to an existing table, so the DataSet is cleared first.
                        // Clear also empties the Daily, Monthly and Yearly rows held in the same
                        // DataSet.
                        this.ProductDataSet.Clear();
                        // Fill creates the Product table on the first search from the SELECT
                        // aliases PN, Name, ProductColorName and ProductSizeName. The merge loop
                        // reads those names, so renaming an alias in the query breaks the reads
                        // below.
                        adapter.Fill(this.ProductDataSet, "Product");
                        adapter.Dispose();
                    }
                    catch (System.Exception exception2)
                    {
                        bRet = false;
                        strErr = exception2.Message;
                    }
                    if (bRet)
                    {
                        // One row per purchase line, giving the day of the month, the quantity,
                        // the unit price and the VAT percent. It is ordered by PN for the merge
                        // walk below.
                        command.CommandText = "SELECT BuyStock.PN,DAY(Buy.DateTime) AS 'DayRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  MONTH(Buy.DateTime) = " + iReportMonth.ToString() + " AND YEAR(Buy.DateTime) = " + iReportYear.ToString() + " AND Buy.Status IS NULL AND Buy.SupplierNumber = " + this.lSupplierNumber.ToString();
                        if (lBranch > 0L)
                        {
                            command.CommandText = command.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                        }
                        command.CommandText = command.CommandText + " ORDER BY BuyStock.PN ASC ";
                        try
                        {
                            adapter = new SqlDataAdapter();
                            adapter.SelectCommand = command;
                            // Cleared for the same reason: Fill would otherwise append this run's
                            // rows to the previous run's rows.
                            this.TempDataSet.Clear();
                            // The Temp columns PN, DayRead, Number, BuyPrice and BuyPercentVat are
                            // read by name in the walk. DayRead is the day of the month from
                            // DAY().
                            adapter.Fill(this.TempDataSet, "Temp");
                            adapter.Dispose();
                        }
                        catch (System.Exception exception3)
                        {
                            bRet = false;
                            strErr = exception3.Message;
                        }
                    }
                    if (bRet)
                    {
                        // Re-sorting by PN here is what pairs the products with the Temp rows,
                        // which are ordered by BuyStock.PN. The ORDER BY Name in the Product query
                        // has no effect on the walk.
                        rowArray = this.ProductDataSet.Tables["Product"].Select("", "PN ASC");
                        // The bar counts products. With 40 products, Maximum is 40 and Value steps
                        // from 0 to 39 as each product starts.
                        this.pbPercent.Maximum = rowArray.Length;
                        this.pbPercent.Minimum = 0;
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = true;
                        iTempRow = 0;
                        // The loop also ends once every Temp row has been consumed. No product is
                        // lost this way, because the Product query uses the same filters as the
                        // Temp query, so every listed PN has at least one Temp row.
                        for (int k = 0; (k < rowArray.Length) && (iTempRow < this.TempDataSet.Tables["Temp"].Rows.Count); k++)
                        {
                            this.pbPercent.Value = k;
                            // PN is converted with Convert.ToInt32 here and in the Temp rows
                            // alike, so both sides of the match in the walk are compared as the
                            // same type.
                            lProductNumber = System.Convert.ToInt32(rowArray[k]["PN"]);
                            // Because of the LEFT OUTER JOIN, Name is NULL when no Product row
                            // matches the PN. Convert.ToString turns DBNull into an empty string,
                            // so the row still appears, with a blank name.
                            strProductName = System.Convert.ToString(rowArray[k]["Name"]).TrimEnd();
                            if (!rowArray[k].IsNull("ProductColorName"))
                            {
                                strProductColorName = System.Convert.ToString(rowArray[k]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }
                            if (!rowArray[k].IsNull("ProductSizeName"))
                            {
                                strProductSizeName = System.Convert.ToString(rowArray[k]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                strProductSizeName = "";
                            }
                            // NewRow returns a detached row that already has every Daily column.
                            // It joins the table only at Rows.Add, after this product's walk.
                            row = this.ProductDataSet.Tables["Daily"].NewRow();
                            row["ProductID"] = lProductNumber;
                            row["ProductName"] = strProductName;
                            row["ProductColorName"] = strProductColorName;
                            row["ProductSizeName"] = strProductSizeName;
                            // Each day cell starts at 0. Days without purchases then show 0 rather
                            // than DBNull, and dtGProduct_FormattingRow can pass every cell to
                            // Convert.ToDecimal, which does not accept DBNull.
                            for (int n = 1; n <= 0x1f; n++)
                            {
                                row[n.ToString() + ":Unit"] = 0;
                                row[n.ToString() + ":Price"] = 0;
                            }
                            dTotalUnitPerRow = 0M;
                            dTotalPricePerRow = 0M;
                            bContinueQueryLoop = true;
                            // Merge walk: Temp rows are consumed while their PN equals the current
                            // product's PN, and the walk stops at the first different PN. This
                            // only lines up because both lists are sorted by PN ascending. If
                            // either sort order changes, the PNs stop matching and later products
                            // get all-zero rows.
                            while ((iTempRow < this.TempDataSet.Tables["Temp"].Rows.Count) & bContinueQueryLoop)
                            {
                                if (lProductNumber == System.Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["PN"]))
                                {
                                    // DayRead picks both the day column and the slot in
                                    // dTotalUnitPerDayArr and dTotalPricePerDayArr. A purchase on
                                    // the 5th goes to "5:Unit", "5:Price" and slot 5.
                                    iDayOrFirstYear = System.Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["DayRead"]);
                                    dNumber = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                    dBuyPrice = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                    dBuyPercentVat = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                    // Line amount before VAT: 3 units at 10.50 give 31.50.
                                    dPriceBF = dNumber * dBuyPrice;
                                    // Each purchase line is rounded through the application's
                                    // decimal format before it is added to any total. The totals
                                    // are therefore sums of rounded line amounts. With a two-place
                                    // format, 3 × 10.555 = 31.665 becomes 31.67. This round trip
                                    // must use the format without grouping commas so that
                                    // Convert.ToDecimal can read the value back.
                                    dPriceBF = System.Convert.ToDecimal(dPriceBF.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Price including VAT is Number × BuyPrice × (100 +
                                    // BuyPercentVat) / 100. For example, 2 × 100 at 7 percent
                                    // gives 2 × 107 = 214. Both amounts are always computed, and
                                    // cbPriceType decides which one goes into the row, the totals
                                    // and the chart.
                                    dPriceAF = dNumber * (dBuyPrice * ((100M + dBuyPercentVat) / 100M));
                                    dPriceAF = System.Convert.ToDecimal(dPriceAF.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Several purchases of one product on the same day add into
                                    // the same cell. The cells were set to 0 just above, so this
                                    // addition is safe on the first hit.
                                    row[iDayOrFirstYear.ToString() + ":Unit"] = dNumber + System.Convert.ToDecimal(row[iDayOrFirstYear.ToString() + ":Unit"]);
                                    // Quantities are added as read; only the money amounts pass
                                    // through the decimal format round trip.
                                    dTotalUnitPerRow += dNumber;
                                    // dTotalUnitPerDayArr and dTotalPricePerDayArr collect the per-day sums across all
                                    // products. They fill the total row and the chart points after
                                    // the loop.
                                    dTotalUnitPerDayArr[iDayOrFirstYear] += dNumber;
                                    // The price type is checked for each line. Both branches add
                                    // to the same three places (the day cell, the product total
                                    // and the day total) and differ only in which amount they add.
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        row[iDayOrFirstYear.ToString() + ":Price"] = dPriceBF + System.Convert.ToDecimal(row[iDayOrFirstYear.ToString() + ":Price"]);
                                        dTotalPricePerRow += dPriceBF;
                                        dTotalPricePerDayArr[iDayOrFirstYear] += dPriceBF;
                                    }
                                    else
                                    {
                                        row[iDayOrFirstYear.ToString() + ":Price"] = dPriceAF + System.Convert.ToDecimal(row[iDayOrFirstYear.ToString() + ":Price"]);
                                        dTotalPricePerRow += dPriceAF;
                                        dTotalPricePerDayArr[iDayOrFirstYear] += dPriceAF;
                                    }
                                    iTempRow++;
                                }
                                else
                                {
                                    bContinueQueryLoop = false;
                                }
                            }
                            // Per-product totals across all days. They are added into the grand
                            // totals used by the total row.
                            row["TotalUnit"] = dTotalUnitPerRow;
                            row["TotalPrice"] = dTotalPricePerRow;
                            dTotalUnit += dTotalUnitPerRow;
                            dTotalPrice += dTotalPricePerRow;
                            this.ProductDataSet.Tables["Daily"].Rows.Add(row);
                        }
                    }
                    // The progress bar is hidden even when a step failed.
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                    if (bRet)
                    {
                        // Total row: ProductID 0 is the marker that dtGProduct_FormattingRow
                        // colours. The leading space in the name places it ahead of names that
                        // start with a letter or digit when the grid sorts by ProductName.
                        row = this.ProductDataSet.Tables["Daily"].NewRow();
                        row["ProductID"] = 0;
                        row["ProductName"] = " Total (รวมทั้งสิ้น)";
                        // These grand totals are sums of the per-product totals, so they equal the
                        // sum of the TotalUnit and TotalPrice cells of the product rows.
                        row["TotalUnit"] = dTotalUnit;
                        row["TotalPrice"] = dTotalPrice;
                        this.ChartUnits.Titles.Clear();
                        // Titles.Clear drops both the designer title and the previous search's
                        // title, so each chart shows one title for this report.
                        this.ChartUnits.Titles.Add("Report Buy Units by Single Supplier [ " + this.strSupplierName + " ]  Daily [ " + iReportMonth.ToString() + " / " + iReportYear.ToString() + " ]");
                        this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";
                        this.ChartPrice.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Single Supplier [ " + this.strSupplierName + " ]  Exclude VAT Daily [ " + iReportMonth.ToString() + " / " + iReportYear.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Single Supplier [ " + this.strSupplierName + " ]  Include VAT Daily [ " + iReportMonth.ToString() + " / " + iReportYear.ToString() + " ]");
                        }
                        this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";
                        // The overall total is written into the series name, so the chart legend
                        // shows it.
                        strUnitsSeries = "Units (" + dTotalUnit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strPriceSeries = "Price (" + dTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // Series are added by name and then looked up by that name. The earlier
                        // Series.Clear also removes the "Default" series set up in
                        // InitializeComponent.
                        this.ChartUnits.Series.Add(strUnitsSeries);
                        this.ChartPrice.Series.Add(strPriceSeries);
                        this.ChartUnits.Series[strUnitsSeries].Type = SeriesChartType.Column;
                        this.ChartPrice.Series[strPriceSeries].Type = SeriesChartType.Column;
                        // When the box is unchecked, these properties stay as the new series had
                        // them. The label settings made in InitializeComponent belonged to the
                        // Default series removed earlier.
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[strUnitsSeries].ShowLabelAsValue = true;
                            this.ChartUnits.Series[strUnitsSeries].SmartLabels.Enabled = true;
                            this.ChartPrice.Series[strPriceSeries].ShowLabelAsValue = true;
                            this.ChartPrice.Series[strPriceSeries].SmartLabels.Enabled = true;
                        }
                        // The chart always gets 31 points. Days that do not exist in the month, or
                        // days with no purchases, show as zero.
                        for (int m = 1; m <= 0x1f; m++)
                        {
                            row[m.ToString() + ":Unit"] = dTotalUnitPerDayArr[m];
                            // The total row's day cells take the per-day sums, so each one equals
                            // the sum of that day's column over the product rows.
                            row[m.ToString() + ":Price"] = dTotalPricePerDayArr[m];
                            // Chart values are rounded the same way as the line amounts, so the
                            // bars match the grid.
                            this.ChartUnits.Series[strUnitsSeries].Points.AddXY(m.ToString(), new object[] { System.Convert.ToDecimal(dTotalUnitPerDayArr[m].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartPrice.Series[strPriceSeries].Points.AddXY(m.ToString(), new object[] { System.Convert.ToDecimal(dTotalPricePerDayArr[m].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                        }
                        // Inserted at position 0 after the product rows were added, so the grid
                        // count shown below includes this total row.
                        this.ProductDataSet.Tables["Daily"].Rows.InsertAt(row, 0);
                        // Recalculates the chart areas after the points are added.
                        this.ChartUnits.ChartAreas["Default"].ReCalc();
                        this.ChartPrice.ChartAreas["Default"].ReCalc();
                        // InitGridProduct reads iReportType, set to 1 above, to choose the daily
                        // columns and bind the Daily table.
                        this.InitGridProduct();
                        this.lbNumberItemsProduct.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                    }
                }
                else if (this.cbReportType.SelectedIndex == 1)
                {
                    // Sized 13 so that MONTH() values 1 to 12 index the array directly. Slot 0 is
                    // never used.
                    decimal[] dTotalUnitPerMonthArr = new decimal[13];
                    decimal[] dTotalPricePerMonthArr = new decimal[13];
                    // Set before the queries run. If a query fails, iReportType is already 2 and
                    // the Monthly rows are already cleared, so a later view change shows an empty
                    // monthly grid.
                    this.iReportType = 2;
                    this.ProductDataSet.Tables["Monthly"].Rows.Clear();
                    // The monthly report covers one calendar year taken from the start-year
                    // picker; cbMonth is hidden and not read.
                    iReportYear = this.dpStartYear.Value.Year;
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetailProduct.Text = "Report Buy Product by Single Supplier [ " + this.strSupplierName + " ]  Exclude VAT (EV) Monthly [ " + iReportYear.ToString() + " ]";
                    }
                    else
                    {
                        this.lbGridDetailProduct.Text = "Report Buy Product by Single Supplier [ " + this.strSupplierName + " ]  Include VAT (IV) Monthly [ " + iReportYear.ToString() + " ]";
                    }
                    dTotalUnit = 0M;
                    dTotalPrice = 0M;
                    for (int iMonthIndex = 1; iMonthIndex <= 12; iMonthIndex++)
                    {
                        dTotalUnitPerMonthArr[iMonthIndex] = 0M;
                        dTotalPricePerMonthArr[iMonthIndex] = 0M;
                    }
                    // The same product query as in the daily report, without the MONTH condition.
                    // The Temp query below must keep the same filters so that every Temp PN has a
                    // product here.
                    command.CommandText = "SELECT DISTINCT BuyStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM BuyStock LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) = " + iReportYear.ToString() + " AND Buy.Status IS NULL  AND Buy.SupplierNumber = " + this.lSupplierNumber.ToString();
                    if (lBranch > 0L)
                    {
                        command.CommandText = command.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                    }
                    command.CommandText = command.CommandText + " ORDER BY Name ASC ";
                    try
                    {
                        adapter = new SqlDataAdapter();
                        adapter.SelectCommand = command;
                        this.ProductDataSet.Clear();
                        adapter.Fill(this.ProductDataSet, "Product");
                        adapter.Dispose();
                    }
                    catch (System.Exception exception4)
                    {
                        bRet = false;
                        strErr = exception4.Message;
                    }
                    if (bRet)
                    {
                        // Same walk as the daily report, keyed by MONTH(); the values 1 to 12
                        // match the "1:Unit" to "12:Price" columns.
                        command.CommandText = "SELECT BuyStock.PN,Month(Buy.DateTime) AS 'MonthRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) = " + iReportYear.ToString() + " AND Buy.Status IS NULL AND Buy.SupplierNumber = " + this.lSupplierNumber.ToString();
                        if (lBranch > 0L)
                        {
                            command.CommandText = command.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                        }
                        command.CommandText = command.CommandText + " ORDER BY BuyStock.PN ASC ";
                        try
                        {
                            adapter = new SqlDataAdapter();
                            adapter.SelectCommand = command;
                            this.TempDataSet.Clear();
                            adapter.Fill(this.TempDataSet, "Temp");
                            adapter.Dispose();
                        }
                        catch (System.Exception exception5)
                        {
                            bRet = false;
                            strErr = exception5.Message;
                        }
                    }
                    if (bRet)
                    {
                        // Sorted by PN so that the products line up with the Temp rows, as in the
                        // daily walk.
                        rowArray = this.ProductDataSet.Tables["Product"].Select("", "PN ASC");
                        this.pbPercent.Maximum = rowArray.Length;
                        this.pbPercent.Minimum = 0;
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = true;
                        iTempRow = 0;
                        for (int iProduct = 0; (iProduct < rowArray.Length) && (iTempRow < this.TempDataSet.Tables["Temp"].Rows.Count); iProduct++)
                        {
                            this.pbPercent.Value = iProduct;
                            lProductNumber = System.Convert.ToInt32(rowArray[iProduct]["PN"]);
                            strProductName = System.Convert.ToString(rowArray[iProduct]["Name"]).TrimEnd();
                            if (!rowArray[iProduct].IsNull("ProductColorName"))
                            {
                                strProductColorName = System.Convert.ToString(rowArray[iProduct]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }
                            if (!rowArray[iProduct].IsNull("ProductSizeName"))
                            {
                                strProductSizeName = System.Convert.ToString(rowArray[iProduct]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                strProductSizeName = "";
                            }
                            row = this.ProductDataSet.Tables["Monthly"].NewRow();
                            row["ProductID"] = lProductNumber;
                            row["ProductName"] = strProductName;
                            row["ProductColorName"] = strProductColorName;
                            row["ProductSizeName"] = strProductSizeName;
                            for (int iMonthIndex = 1; iMonthIndex <= 12; iMonthIndex++)
                            {
                                row[iMonthIndex.ToString() + ":Unit"] = 0;
                                row[iMonthIndex.ToString() + ":Price"] = 0;
                            }
                            dTotalUnitPerRow = 0M;
                            dTotalPricePerRow = 0M;
                            bContinueQueryLoop = true;
                            while ((iTempRow < this.TempDataSet.Tables["Temp"].Rows.Count) & bContinueQueryLoop)
                            {
                                if (lProductNumber == System.Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["PN"]))
                                {
                                    // MonthRead comes from MONTH(), 1 to 12, and indexes
                                    // dTotalUnitPerMonthArr and dTotalPricePerMonthArr directly. A
                                    // March purchase goes to slot 3.
                                    iMonthOrLastYear = System.Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["MonthRead"]);
                                    dNumber = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                    dBuyPrice = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                    dBuyPercentVat = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                    dPriceBF = dNumber * dBuyPrice;
                                    dPriceBF = System.Convert.ToDecimal(dPriceBF.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    dPriceAF = dNumber * (dBuyPrice * ((100M + dBuyPercentVat) / 100M));
                                    dPriceAF = System.Convert.ToDecimal(dPriceAF.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    row[iMonthOrLastYear.ToString() + ":Unit"] = dNumber + System.Convert.ToDecimal(row[iMonthOrLastYear.ToString() + ":Unit"]);
                                    dTotalUnitPerRow += dNumber;
                                    dTotalUnitPerMonthArr[iMonthOrLastYear] += dNumber;
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        row[iMonthOrLastYear.ToString() + ":Price"] = dPriceBF + System.Convert.ToDecimal(row[iMonthOrLastYear.ToString() + ":Price"]);
                                        dTotalPricePerRow += dPriceBF;
                                        dTotalPricePerMonthArr[iMonthOrLastYear] += dPriceBF;
                                    }
                                    else
                                    {
                                        row[iMonthOrLastYear.ToString() + ":Price"] = dPriceAF + System.Convert.ToDecimal(row[iMonthOrLastYear.ToString() + ":Price"]);
                                        dTotalPricePerRow += dPriceAF;
                                        dTotalPricePerMonthArr[iMonthOrLastYear] += dPriceAF;
                                    }
                                    iTempRow++;
                                }
                                else
                                {
                                    bContinueQueryLoop = false;
                                }
                            }
                            row["TotalUnit"] = dTotalUnitPerRow;
                            row["TotalPrice"] = dTotalPricePerRow;
                            dTotalUnit += dTotalUnitPerRow;
                            dTotalPrice += dTotalPricePerRow;
                            this.ProductDataSet.Tables["Monthly"].Rows.Add(row);
                        }
                    }
                    this.pbPercent.Value = 0;
                    this.pbPercent.Visible = false;
                    if (bRet)
                    {
                        // Built after the walk and inserted at index 0, as in the daily report.
                        // Its month cells are filled in the loop below.
                        row = this.ProductDataSet.Tables["Monthly"].NewRow();
                        row["ProductID"] = 0;
                        row["ProductName"] = " Total (รวมทั้งสิ้น)";
                        row["TotalUnit"] = dTotalUnit;
                        row["TotalPrice"] = dTotalPrice;
                        this.ChartUnits.Titles.Clear();
                        this.ChartUnits.Titles.Add("Report Buy Units by Single Supplier [ " + this.strSupplierName + " ]  Monthly [ " + iReportYear.ToString() + " ]");
                        this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";
                        this.ChartPrice.Titles.Clear();
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Single Supplier [ " + this.strSupplierName + " ]  Exclude VAT Monthly [ " + iReportYear.ToString() + " ]");
                        }
                        else
                        {
                            this.ChartPrice.Titles.Add("Report Buy Price by Single Supplier [ " + this.strSupplierName + " ]  Include VAT Monthly [ " + iReportYear.ToString() + " ]");
                        }
                        this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";
                        strUnitsSeries = "Units (" + dTotalUnit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strPriceSeries = "Price (" + dTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        this.ChartUnits.Series.Add(strUnitsSeries);
                        this.ChartPrice.Series.Add(strPriceSeries);
                        this.ChartUnits.Series[strUnitsSeries].Type = SeriesChartType.Column;
                        this.ChartPrice.Series[strPriceSeries].Type = SeriesChartType.Column;
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[strUnitsSeries].ShowLabelAsValue = true;
                            this.ChartUnits.Series[strUnitsSeries].SmartLabels.Enabled = true;
                            this.ChartPrice.Series[strPriceSeries].ShowLabelAsValue = true;
                            this.ChartPrice.Series[strPriceSeries].SmartLabels.Enabled = true;
                        }
                        // Twelve points, one per month. Months with no purchases are plotted as 0.
                        for (int iMonthIndex = 1; iMonthIndex <= 12; iMonthIndex++)
                        {
                            row[iMonthIndex.ToString() + ":Unit"] = dTotalUnitPerMonthArr[iMonthIndex];
                            row[iMonthIndex.ToString() + ":Price"] = dTotalPricePerMonthArr[iMonthIndex];
                            this.ChartUnits.Series[strUnitsSeries].Points.AddXY(iMonthIndex.ToString(), new object[] { System.Convert.ToDecimal(dTotalUnitPerMonthArr[iMonthIndex].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            this.ChartPrice.Series[strPriceSeries].Points.AddXY(iMonthIndex.ToString(), new object[] { System.Convert.ToDecimal(dTotalPricePerMonthArr[iMonthIndex].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                        }
                        this.ProductDataSet.Tables["Monthly"].Rows.InsertAt(row, 0);
                        this.ChartUnits.ChartAreas["Default"].ReCalc();
                        this.ChartPrice.ChartAreas["Default"].ReCalc();
                        // With iReportType 2, the grid gets twelve month columns and binds the
                        // Monthly table.
                        this.InitGridProduct();
                        this.lbNumberItemsProduct.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                    }
                }
                else if (this.cbReportType.SelectedIndex == 2)
                {
                    // Only the year parts of both pickers are used; their day and month are
                    // ignored.
                    iDayOrFirstYear = this.dpStartYear.Value.Year;
                    // iDayOrFirstYear and iMonthOrLastYear hold years in this branch, not the day and month they hold in
                    // the other branches.
                    iMonthOrLastYear = this.dpEndYear.Value.Year;
                    // The yearly report needs an end year strictly greater than the start year.
                    // Equal years are rejected with the message below.
                    if (iMonthOrLastYear > iDayOrFirstYear)
                    {
                        // Stored for InitGridProduct and dtGProduct_FormattingRow, which build and
                        // colour one column per year in this range.
                        this.iStartYear = iDayOrFirstYear;
                        this.iEndYear = iMonthOrLastYear;
                        int iNowReadYear = 0;
                        // Indexed by year minus start year. For 2021 to 2023 the length is 4, and
                        // only slots 0 to 2 are used.
                        decimal[] dTotalUnitPerYearArr = new decimal[(iMonthOrLastYear - iDayOrFirstYear) + 2];
                        decimal[] dTotalPricePerYearArr = new decimal[(iMonthOrLastYear - iDayOrFirstYear) + 2];
                        this.iReportType = 3;
                        // Tables["Yearly"] is null until the first yearly search creates the table
                        // below. Later searches reuse it and rebuild only its year columns.
                        if (this.ProductDataSet.Tables["Yearly"] != null)
                        {
                            this.ProductDataSet.Tables["Yearly"].Rows.Clear();
                            // The first six columns, ProductID to TotalPrice, are kept. The
                            // per-year columns from the previous run are dropped and rebuilt for
                            // the new range.
                            for (int iColumn = this.ProductDataSet.Tables["Yearly"].Columns.Count - 1; iColumn >= 6; iColumn--)
                            {
                                // Removing from the last column down keeps the loop index valid as
                                // the collection shrinks.
                                this.ProductDataSet.Tables["Yearly"].Columns.Remove(this.ProductDataSet.Tables["Yearly"].Columns[iColumn].ColumnName);
                            }
                            // Two decimal columns per year in ascending order. For 2021 to 2022
                            // this gives "2021:Unit", "2021:Price", "2022:Unit" and "2022:Price",
                            // the same keys that InitGridProduct and dtGProduct_FormattingRow
                            // build.
                            for (int iYear = iDayOrFirstYear; iYear <= iMonthOrLastYear; iYear++)
                            {
                                DataColumn column = new DataColumn();
                                column.DataType = System.Type.GetType("System.Decimal");
                                column.ColumnName = iYear.ToString() + ":Unit";
                                this.ProductDataSet.Tables["Yearly"].Columns.Add(column);
                                column = new DataColumn();
                                column.DataType = System.Type.GetType("System.Decimal");
                                column.ColumnName = iYear.ToString() + ":Price";
                                this.ProductDataSet.Tables["Yearly"].Columns.Add(column);
                            }
                        }
                        else
                        {
                            // The Yearly table is created on the first yearly run only, because
                            // its columns depend on the chosen years. Daily and Monthly are
                            // created once in InitReportDataSet.
                            DataTable table = new DataTable("Yearly");
                            this.ProductDataSet.Tables.Add(table);
                            DataColumn column2 = new DataColumn();
                            // ProductID is Int32, so ChangeGridFormatProduct gives it N0
                            // formatting. The totals and the year columns are Decimal and get the
                            // application's decimal format.
                            column2.DataType = System.Type.GetType("System.Int32");
                            column2.ColumnName = "ProductID";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = System.Type.GetType("System.String");
                            column2.ColumnName = "ProductName";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = System.Type.GetType("System.String");
                            column2.ColumnName = "ProductColorName";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = System.Type.GetType("System.String");
                            column2.ColumnName = "ProductSizeName";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = System.Type.GetType("System.Decimal");
                            column2.ColumnName = "TotalUnit";
                            table.Columns.Add(column2);
                            column2 = new DataColumn();
                            column2.DataType = System.Type.GetType("System.Decimal");
                            column2.ColumnName = "TotalPrice";
                            table.Columns.Add(column2);
                            for (int iYear = iDayOrFirstYear; iYear <= iMonthOrLastYear; iYear++)
                            {
                                column2 = new DataColumn();
                                column2.DataType = System.Type.GetType("System.Decimal");
                                column2.ColumnName = iYear.ToString() + ":Unit";
                                table.Columns.Add(column2);
                                column2 = new DataColumn();
                                column2.DataType = System.Type.GetType("System.Decimal");
                                column2.ColumnName = iYear.ToString() + ":Price";
                                table.Columns.Add(column2);
                            }
                        }
                        if (this.cbPriceType.SelectedIndex == 0)
                        {
                            this.lbGridDetailProduct.Text = "Report Buy Product by Single Supplier [ " + this.strSupplierName + " ]  Exclude VAT (EV) Yearly [ " + iDayOrFirstYear.ToString() + " - " + iMonthOrLastYear.ToString() + " ]";
                        }
                        else
                        {
                            this.lbGridDetailProduct.Text = "Report Buy Product by Single Supplier [ " + this.strSupplierName + " ]  Include VAT (EV) Yearly [ " + iDayOrFirstYear.ToString() + " - " + iMonthOrLastYear.ToString() + " ]";
                        }
                        dTotalUnit = 0M;
                        dTotalPrice = 0M;
                        for (int iYear = iDayOrFirstYear; iYear <= iMonthOrLastYear; iYear++)
                        {
                            dTotalUnitPerYearArr[iYear - iDayOrFirstYear] = 0M;
                            dTotalPricePerYearArr[iYear - iDayOrFirstYear] = 0M;
                        }
                        // Matches the whole year range with two YEAR() conditions. The Temp query
                        // below uses the same range and filters, so every Temp PN has a product
                        // here.
                        command.CommandText = "SELECT DISTINCT BuyStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM BuyStock LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) >= " + iDayOrFirstYear.ToString() + " AND YEAR(Buy.DateTime) <= " + iMonthOrLastYear.ToString() + " AND Buy.Status IS NULL  AND Buy.SupplierNumber = " + this.lSupplierNumber.ToString();
                        if (lBranch > 0L)
                        {
                            command.CommandText = command.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                        }
                        command.CommandText = command.CommandText + " ORDER BY Name ASC ";
                        try
                        {
                            adapter = new SqlDataAdapter();
                            adapter.SelectCommand = command;
                            // This Clear also empties the Yearly rows but keeps the year columns
                            // just rebuilt above.
                            this.ProductDataSet.Clear();
                            adapter.Fill(this.ProductDataSet, "Product");
                            adapter.Dispose();
                        }
                        catch (System.Exception exception6)
                        {
                            bRet = false;
                            strErr = exception6.Message;
                        }
                        if (bRet)
                        {
                            // Same walk as the daily report, keyed by YEAR() instead of DAY().
                            command.CommandText = "SELECT BuyStock.PN,Year(Buy.DateTime) AS 'YearRead',BuyStock.Number,BuyStock.BuyPrice,BuyStock.BuyPercentVat FROM BuyStock LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber AND BuyStock.BuyNumber = Buy.BuyNumber WHERE  YEAR(Buy.DateTime) >= " + iDayOrFirstYear.ToString() + " AND YEAR(Buy.DateTime) <= " + iMonthOrLastYear.ToString() + " AND Buy.Status IS NULL AND Buy.SupplierNumber = " + this.lSupplierNumber.ToString();
                            if (lBranch > 0L)
                            {
                                command.CommandText = command.CommandText + " AND Buy.BranchNumber = " + lBranch.ToString();
                            }
                            command.CommandText = command.CommandText + " ORDER BY BuyStock.PN ASC ";
                            try
                            {
                                adapter = new SqlDataAdapter();
                                adapter.SelectCommand = command;
                                this.TempDataSet.Clear();
                                adapter.Fill(this.TempDataSet, "Temp");
                                adapter.Dispose();
                            }
                            catch (System.Exception exception7)
                            {
                                bRet = false;
                                strErr = exception7.Message;
                            }
                        }
                        if (bRet)
                        {
                            rowArray = this.ProductDataSet.Tables["Product"].Select("", "PN ASC");
                            this.pbPercent.Maximum = rowArray.Length;
                            this.pbPercent.Minimum = 0;
                            this.pbPercent.Value = 0;
                            this.pbPercent.Visible = true;
                            iTempRow = 0;
                            for (int iProduct = 0; (iProduct < rowArray.Length) && (iTempRow < this.TempDataSet.Tables["Temp"].Rows.Count); iProduct++)
                            {
                                this.pbPercent.Value = iProduct;
                                lProductNumber = System.Convert.ToInt32(rowArray[iProduct]["PN"]);
                                strProductName = System.Convert.ToString(rowArray[iProduct]["Name"]).TrimEnd();
                                if (!rowArray[iProduct].IsNull("ProductColorName"))
                                {
                                    strProductColorName = System.Convert.ToString(rowArray[iProduct]["ProductColorName"]).TrimEnd();
                                }
                                else
                                {
                                    strProductColorName = "";
                                }
                                if (!rowArray[iProduct].IsNull("ProductSizeName"))
                                {
                                    strProductSizeName = System.Convert.ToString(rowArray[iProduct]["ProductSizeName"]).TrimEnd();
                                }
                                else
                                {
                                    strProductSizeName = "";
                                }
                                row = this.ProductDataSet.Tables["Yearly"].NewRow();
                                row["ProductID"] = lProductNumber;
                                row["ProductName"] = strProductName;
                                row["ProductColorName"] = strProductColorName;
                                row["ProductSizeName"] = strProductSizeName;
                                for (int iYear = iDayOrFirstYear; iYear <= iMonthOrLastYear; iYear++)
                                {
                                    row[iYear.ToString() + ":Unit"] = 0;
                                    row[iYear.ToString() + ":Price"] = 0;
                                }
                                dTotalUnitPerRow = 0M;
                                dTotalPricePerRow = 0M;
                                bContinueQueryLoop = true;
                                while ((iTempRow < this.TempDataSet.Tables["Temp"].Rows.Count) & bContinueQueryLoop)
                                {
                                    if (lProductNumber == System.Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["PN"]))
                                    {
                                        // YearRead is the actual year, such as 2022. It names the
                                        // column directly, while the arrays need the offset from
                                        // the start year: 2022 - 2021 gives slot 1.
                                        iNowReadYear = System.Convert.ToInt32(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["YearRead"]);
                                        dNumber = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                        dBuyPrice = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                        dBuyPercentVat = System.Convert.ToDecimal(this.TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                        dPriceBF = dNumber * dBuyPrice;
                                        dPriceBF = System.Convert.ToDecimal(dPriceBF.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        dPriceAF = dNumber * (dBuyPrice * ((100M + dBuyPercentVat) / 100M));
                                        dPriceAF = System.Convert.ToDecimal(dPriceAF.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        row[iNowReadYear.ToString() + ":Unit"] = dNumber + System.Convert.ToDecimal(row[iNowReadYear.ToString() + ":Unit"]);
                                        dTotalUnitPerRow += dNumber;
                                        // YearRead lies between the start and end years because of
                                        // the WHERE clause, so the index stays within 0 to (end −
                                        // start).
                                        dTotalUnitPerYearArr[iNowReadYear - iDayOrFirstYear] += dNumber;
                                        if (this.cbPriceType.SelectedIndex == 0)
                                        {
                                            row[iNowReadYear.ToString() + ":Price"] = dPriceBF + System.Convert.ToDecimal(row[iNowReadYear.ToString() + ":Price"]);
                                            dTotalPricePerRow += dPriceBF;
                                            dTotalPricePerYearArr[iNowReadYear - iDayOrFirstYear] += dPriceBF;
                                        }
                                        else
                                        {
                                            row[iNowReadYear.ToString() + ":Price"] = dPriceAF + System.Convert.ToDecimal(row[iNowReadYear.ToString() + ":Price"]);
                                            dTotalPricePerRow += dPriceAF;
                                            dTotalPricePerYearArr[iNowReadYear - iDayOrFirstYear] += dPriceAF;
                                        }
                                        iTempRow++;
                                    }
                                    else
                                    {
                                        bContinueQueryLoop = false;
                                    }
                                }
                                row["TotalUnit"] = dTotalUnitPerRow;
                                row["TotalPrice"] = dTotalPricePerRow;
                                dTotalUnit += dTotalUnitPerRow;
                                dTotalPrice += dTotalPricePerRow;
                                this.ProductDataSet.Tables["Yearly"].Rows.Add(row);
                            }
                        }
                        this.pbPercent.Value = 0;
                        this.pbPercent.Visible = false;
                        if (bRet)
                        {
                            row = this.ProductDataSet.Tables["Yearly"].NewRow();
                            row["ProductID"] = 0;
                            row["ProductName"] = " Total (รวมทั้งสิ้น)";
                            row["TotalUnit"] = dTotalUnit;
                            row["TotalPrice"] = dTotalPrice;
                            this.ChartUnits.Titles.Clear();
                            this.ChartUnits.Titles.Add("Report Buy Units by Single Supplier [ " + this.strSupplierName + " ]  Yearly [ " + iDayOrFirstYear.ToString() + " - " + iMonthOrLastYear.ToString() + " ]");
                            this.ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนซื้อ (Buy Units)";
                            this.ChartPrice.Titles.Clear();
                            if (this.cbPriceType.SelectedIndex == 0)
                            {
                                this.ChartPrice.Titles.Add("Report Buy Price by Single Supplier [ " + this.strSupplierName + " ]  Exclude VAT Yearly [ " + iDayOrFirstYear.ToString() + " - " + iMonthOrLastYear.ToString() + " ]");
                            }
                            else
                            {
                                this.ChartPrice.Titles.Add("Report Buy Price by Single Supplier [ " + this.strSupplierName + " ]  Include VAT Yearly [ " + iDayOrFirstYear.ToString() + " - " + iMonthOrLastYear.ToString() + " ]");
                            }
                            this.ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            this.ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาซื้อ (Buy Price)";
                            strUnitsSeries = "Units (" + dTotalUnit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            strPriceSeries = "Price (" + dTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            this.ChartUnits.Series.Add(strUnitsSeries);
                            this.ChartPrice.Series.Add(strPriceSeries);
                            this.ChartUnits.Series[strUnitsSeries].Type = SeriesChartType.Column;
                            this.ChartPrice.Series[strPriceSeries].Type = SeriesChartType.Column;
                            if (this.cbShowNumber.Checked)
                            {
                                this.ChartUnits.Series[strUnitsSeries].ShowLabelAsValue = true;
                                this.ChartUnits.Series[strUnitsSeries].SmartLabels.Enabled = true;
                                this.ChartPrice.Series[strPriceSeries].ShowLabelAsValue = true;
                                this.ChartPrice.Series[strPriceSeries].SmartLabels.Enabled = true;
                            }
                            // One point per year, from start to end inclusive, so 2021 to 2023
                            // gives three bars.
                            for (int iYear = iDayOrFirstYear; iYear <= iMonthOrLastYear; iYear++)
                            {
                                row[iYear.ToString() + ":Unit"] = dTotalUnitPerYearArr[iYear - iDayOrFirstYear];
                                row[iYear.ToString() + ":Price"] = dTotalPricePerYearArr[iYear - iDayOrFirstYear];
                                this.ChartUnits.Series[strUnitsSeries].Points.AddXY(iYear.ToString(), new object[] { System.Convert.ToDecimal(dTotalUnitPerYearArr[iYear - iDayOrFirstYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                                this.ChartPrice.Series[strPriceSeries].Points.AddXY(iYear.ToString(), new object[] { System.Convert.ToDecimal(dTotalPricePerYearArr[iYear - iDayOrFirstYear].ToString(this.myClass.GetDecimalPlacesFormatString())) });
                            }
                            this.ProductDataSet.Tables["Yearly"].Rows.InsertAt(row, 0);
                            this.ChartUnits.ChartAreas["Default"].ReCalc();
                            this.ChartPrice.ChartAreas["Default"].ReCalc();
                            this.InitGridProduct();
                            this.lbNumberItemsProduct.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // Reached when the end year is not after the start year. The Yearly table,
                        // the stored year range and iReportType are left as they were, but both
                        // charts already lost their series above.
                        bRet = false;
                        strErr = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
            }
            // Errors from every step are collected in strErr and shown once, after the cursor is
            // restored.
            connection.Close();
            this.Cursor = Cursors.Default;
            if (!bRet)
            {
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// A supplier is taken only when the dialog returns OK. Cancelling keeps the previous
        /// supplier.
        /// </summary>
        private void btSupplier_Click(object sender, System.EventArgs e)
        {
            fSupplier supplier = new fSupplier();
            supplier.iMode = 1;
            supplier.WindowState = FormWindowState.Normal;
            supplier.lLoginONumber = this.lLoginONumber;
            supplier.myClass = this.myClass;
            if (supplier.ShowDialog() == DialogResult.OK)
            {
                // sSupplierNumber is converted with Convert.ToInt32, so it must hold a whole
                // number in the Int32 range.
                this.lSupplierNumber = System.Convert.ToInt32(supplier.sSupplierNumber);
                this.lbSupplierName.Text = supplier.sName;
                // Label and field are kept in step: the search builds its titles from
                // strSupplierName, while Load in mode 1 reads the name back from the label.
                this.strSupplierName = supplier.sName;
            }
            // Focus moves to the report type whether or not a supplier was chosen.
            this.cbReportType.Focus();
        }

        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbPriceType.Focus();
            }
        }

        private void cbEnableChartToolbar_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each chart has its own check box. This one affects only ChartUnits, and
            // cbEnableChartToolbarPrice_CheckedChanged does the same for ChartPrice.
            if (this.cbEnableChartToolbar.Checked)
            {
                this.ChartUnits.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.ChartUnits.UI.Toolbar.Enabled = false;
            }
        }

        private void cbEnableChartToolbarPrice_CheckedChanged(object sender, System.EventArgs e)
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

        private void cbMonth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // cbReportType_SelectedIndexChanged shows the start-year picker for all three
                // report types, so Enter from the month list normally goes there.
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
        /// Enter moves through the visible inputs: report type, branch, price type, then month or
        /// the year pickers, and back to report type.
        /// </summary>
        private void cbPriceType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // cbMonth is visible only for the daily report; monthly and yearly go straight to
                // the start-year picker.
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
        /// SelectedIndex 0 becomes view 1 (Units) and index 1 becomes view 2 (Price).
        /// </summary>
        private void cbProductViewType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.iProductViewType = this.cbProductViewType.SelectedIndex + 1;
            // Before the first search there are no report columns to show, so the grid is left
            // alone.
            if (this.iReportType != 0)
            {
                this.InitGridProduct();
            }
        }

        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbBranchName.Focus();
            }
        }

        /// <summary>
        /// Indices 0, 1 and 2 are Daily, Monthly and Yearly, matching iReportType 1, 2 and 3 in
        /// btSearch_Click. Only the inputs that report uses are shown.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.cbReportType.SelectedIndex == 0)
            {
                this.lbMonth.Visible = true;
                this.cbMonth.Visible = true;
                // Daily and monthly both use one picker labelled as the year. The ampersand marks
                // the label's Alt access key.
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
                // Only the yearly report shows the end-year picker and relabels the first picker
                // as the start year.
                this.lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = true;
                this.dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// The check box matters only at the next search, because labels are applied while the
        /// series are created. Enter on it moves focus back to the report type.
        /// </summary>
        private void cbShowNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// components holds the context menu strip. The other controls are disposed by base.Dispose
        /// through the form's Controls collection.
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
        /// Last input of the Enter chain for the yearly report; focus wraps back to the report
        /// type.
        /// </summary>
        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // dpEndYear is visible only for the yearly report, so Enter here ends the chain
                // for daily and monthly.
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
        /// Called by the grid for each row it formats. It reads ProductID, the two totals and the
        /// period cells of the current view, then sets a fore colour per cell: faded for zero,
        /// ColorTotalRowFore for non-zero cells of the total row, and black otherwise. It looks
        /// cells up by the keys InitGridProduct added, so iReportType, iProductViewType and the
        /// year range must match those columns.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, RowLoadEventArgs e)
        {
            long lProductID = 0L;
            decimal dTotalUnit = 0M;
            decimal dTotalPrice = 0M;
            decimal dUnit = 0M;
            decimal dPrice = 0M;
            // ProductID 0 is the total row added by btSearch_Click. That row is drawn in red, and
            // its ID cell is faded.
            lProductID = System.Convert.ToInt32(e.Row.Cells["ProductID"].Value);
            if (lProductID == 0L)
            {
                GridEXFormatStyle style = new GridEXFormatStyle();
                style.ForeColor = Color.Red;
                e.Row.RowStyle = style;
                GridEXFormatStyle style2 = new GridEXFormatStyle();
                style2.ForeColor = this.ColorZeroFore;
                e.Row.Cells["ProductID"].FormatStyle = style2;
            }
            dTotalUnit = System.Convert.ToDecimal(e.Row.Cells["TotalUnit"].Value);
            // Zero values are drawn in ColorZeroFore, a very light grey, so that cells with
            // purchases stand out.
            if (dTotalUnit == 0M)
            {
                GridEXFormatStyle style3 = new GridEXFormatStyle();
                style3.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalUnit"].FormatStyle = style3;
            }
            else
            {
                GridEXFormatStyle style4 = new GridEXFormatStyle();
                // ColorTotalRowFore is red unless the caller changes it, so non-zero totals match
                // the red row style set above.
                if (lProductID == 0L)
                {
                    style4.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    style4.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalUnit"].FormatStyle = style4;
            }
            dTotalPrice = System.Convert.ToDecimal(e.Row.Cells["TotalPrice"].Value);
            if (dTotalPrice == 0M)
            {
                GridEXFormatStyle style5 = new GridEXFormatStyle();
                style5.ForeColor = this.ColorZeroFore;
                e.Row.Cells["TotalPrice"].FormatStyle = style5;
            }
            else
            {
                GridEXFormatStyle style6 = new GridEXFormatStyle();
                if (lProductID == 0L)
                {
                    style6.ForeColor = this.ColorTotalRowFore;
                }
                else
                {
                    style6.ForeColor = Color.Black;
                }
                e.Row.Cells["TotalPrice"].FormatStyle = style6;
            }
            // Only the Unit or the Price columns for the current view are styled. These are the
            // only ones InitGridProduct added, so the keys used here must match its column keys.
            if (this.iReportType == 1)
            {
                // All 31 day columns are styled whatever the month, including days the month does
                // not have. Those cells hold 0 and are faded.
                for (int i = 1; i <= 0x1f; i++)
                {
                    if (this.iProductViewType == 1)
                    {
                        GridEXFormatStyle style7 = new GridEXFormatStyle();
                        dUnit = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Unit"].Value);
                        if (dUnit == 0M)
                        {
                            style7.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0L)
                            {
                                style7.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                style7.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Unit"].FormatStyle = style7;
                    }
                    else if (this.iProductViewType == 2)
                    {
                        GridEXFormatStyle style8 = new GridEXFormatStyle();
                        dPrice = System.Convert.ToDecimal(e.Row.Cells[i.ToString() + ":Price"].Value);
                        if (dPrice == 0M)
                        {
                            style8.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0L)
                            {
                                style8.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                style8.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[i.ToString() + ":Price"].FormatStyle = style8;
                    }
                }
            }
            else if (this.iReportType == 2)
            {
                // Twelve month columns, styled with the same rules as the daily ones.
                for (int j = 1; j <= 12; j++)
                {
                    if (this.iProductViewType == 1)
                    {
                        GridEXFormatStyle style9 = new GridEXFormatStyle();
                        dUnit = System.Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Unit"].Value);
                        if (dUnit == 0M)
                        {
                            style9.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0L)
                            {
                                style9.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                style9.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[j.ToString() + ":Unit"].FormatStyle = style9;
                    }
                    else if (this.iProductViewType == 2)
                    {
                        GridEXFormatStyle style10 = new GridEXFormatStyle();
                        dPrice = System.Convert.ToDecimal(e.Row.Cells[j.ToString() + ":Price"].Value);
                        if (dPrice == 0M)
                        {
                            style10.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0L)
                            {
                                style10.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                style10.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[j.ToString() + ":Price"].FormatStyle = style10;
                    }
                }
            }
            else if (this.iReportType == 3)
            {
                // Uses the same year range stored by btSearch_Click, so it matches the per-year
                // columns of the Yearly table.
                for (int k = this.iStartYear; k <= this.iEndYear; k++)
                {
                    if (this.iProductViewType == 1)
                    {
                        GridEXFormatStyle style11 = new GridEXFormatStyle();
                        dUnit = System.Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Unit"].Value);
                        if (dUnit == 0M)
                        {
                            style11.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0L)
                            {
                                style11.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                style11.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[k.ToString() + ":Unit"].FormatStyle = style11;
                    }
                    else if (this.iProductViewType == 2)
                    {
                        GridEXFormatStyle style12 = new GridEXFormatStyle();
                        dPrice = System.Convert.ToDecimal(e.Row.Cells[k.ToString() + ":Price"].Value);
                        if (dPrice == 0M)
                        {
                            style12.ForeColor = this.ColorZeroFore;
                        }
                        else
                        {
                            if (lProductID == 0L)
                            {
                                style12.ForeColor = this.ColorTotalRowFore;
                            }
                            else
                            {
                                style12.ForeColor = Color.Black;
                            }
                        }
                        e.Row.Cells[k.ToString() + ":Price"].FormatStyle = style12;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the access rights and defaults, creates the report tables, and in mode 1 fills
        /// the inputs from the public fields and runs the search at once.
        /// </summary>
        private void fReportBuyProductBySingleSupplier_Load(object sender, System.EventArgs e)
        {
            bool bRet = true;
            string strErr = "";
            // Each right is looked up by name. The two answers decide only which controls stay
            // enabled.
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            this.m_bCanViewOtherBranchReport = this.myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                this.ctCopy.Enabled = false;
            }
            // Without this right the branch list is locked to whatever GetAllBranch selected.
            if (!this.m_bCanViewOtherBranchReport)
            {
                // With the list disabled, btSearch_Click uses the branch that GetAllBranch
                // selected, or myClass.BranchNumber if it selected none.
                this.cbBranchName.Enabled = false;
            }
            if (bRet)
            {
                // Setting SelectedIndex raises cbReportType_SelectedIndexChanged, which shows or
                // hides the month and year inputs.
                this.cbReportType.SelectedIndex = 0;
                // Index 1 is Include VAT.
                this.cbPriceType.SelectedIndex = 1;
                // The month list is 0-based: in March, Month 3 gives index 2, which is the entry
                // "3".
                this.cbMonth.SelectedIndex = System.DateTime.Now.Month - 1;
                this.cbProductViewType.SelectedIndex = 0;
                // Both pickers start on today's date, so a yearly search run without changing them
                // stops at the end-after-start check.
                this.dpStartYear.Value = System.DateTime.Now;
                this.dpEndYear.Value = System.DateTime.Now;
                // Branches are loaded before the mode 1 preset runs, because GetAllBranch selects
                // the branch from lBranchNumber in that mode.
                this.GetAllBranch();
                // Load runs once per form, so the Daily and Monthly tables are added once.
                // ProductDataSet would reject a second table with the same name.
                this.InitReportDataSet();
                this.WindowState = FormWindowState.Maximized;
                if (this.iMode == 1)
                {
                    // iReportTypeIn and iMonth are 1-based, while iPriceType is already a 0-based
                    // list index. The caller must also set lSupplierNumber and lbSupplierName,
                    // because the search rejects supplier 0.
                    this.cbReportType.SelectedIndex = this.iReportTypeIn - 1;
                    this.cbPriceType.SelectedIndex = this.iPriceType;
                    this.cbMonth.SelectedIndex = this.iMonth - 1;
                    this.dpStartYear.Value = this.dtStartYear;
                    this.dpEndYear.Value = this.dtEndYear;
                    this.strSupplierName = this.lbSupplierName.Text;
                    // The search is called directly with Load's sender and arguments, which it
                    // does not read.
                    this.btSearch_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show(strErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                base.Close();
            }
        }

        /// <summary>
        /// Fills the branch list: the first entry has no number and stands for all branches,
        /// followed by entries of the form "number - name" in branch number order.
        /// </summary>
        private void GetAllBranch()
        {
            int iIndex = 0;
            // Uses its own connection, opened and closed here, separate from the one
            // btSearch_Click opens.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            connection.Open();
            command.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader reader = command.ExecuteReader();
            this.cbBranchName.Items.Insert(iIndex, "ทุกสาขา");
            iIndex++;
            while (reader.Read())
            {
                // Branch 3 named "Main" gives "3 - Main", and btSearch_Click splits this text at
                // the first space back into 3.
                this.cbBranchName.Items.Insert(iIndex, reader.GetInt32(0).ToString() + " - " + reader.GetString(1).TrimEnd());
                // In mode 0 the user's own branch is selected. In mode 1, lBranchNumber 0 selects
                // the first entry and any other value selects the matching branch.
                if (this.iMode == 0)
                {
                    if (reader.GetInt32(0) == this.myClass.BranchNumber)
                    {
                        this.cbBranchName.SelectedIndex = iIndex;
                    }
                }
                else if (this.lBranchNumber == 0L)
                {
                    // Runs for every branch row and selects index 0 each time. If the Branch table
                    // returns no rows, nothing is selected and the search falls back to
                    // myClass.BranchNumber.
                    this.cbBranchName.SelectedIndex = 0;
                }
                else if (reader.GetInt32(0) == this.lBranchNumber)
                {
                    this.cbBranchName.SelectedIndex = iIndex;
                }
                // Until this increment, iIndex is the list position of the branch just inserted,
                // which is why the selection above can use it.
                iIndex++;
            }
            reader.Close();
            connection.Close();
        }

        /// <summary>
        /// Colour and size columns are hidden when the application does not use them. This must run
        /// after InitGridProduct has added those columns.
        /// </summary>
        private void HideGridColumnProduct()
        {
            if (!this.myClass.bCanUseProductColorAndSize)
            {
                this.dtGProduct.RootTable.Columns["ProductColorName"].Visible = false;
                this.dtGProduct.RootTable.Columns["ProductSizeName"].Visible = false;
            }
        }

        /// <summary>
        /// Designer layout. The chart titles, series and axis titles set here are replaced by
        /// btSearch_Click on each search, and both year pickers are reset in the Load handler.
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
            this.lbStartYear = new Label();
            this.cbMonth = new ComboBox();
            this.lbMonth = new Label();
            this.label2 = new Label();
            this.cbReportType = new ComboBox();
            this.label1 = new Label();
            this.cbBranchName = new ComboBox();
            this.lbSupplierName = new Label();
            this.label3 = new Label();
            this.cbPriceType = new ComboBox();
            this.ChartPrice = new Chart();
            this.GraphPricePage = new TabPage();
            this.cbEnableChartToolbarPrice = new CheckBox();
            this.tabControl1 = new TabControl();
            this.GridPageProduct = new TabPage();
            this.cbProductViewType = new ComboBox();
            this.lbGridDetailProduct = new Label();
            this.lbNumberItemsProduct = new Label();
            this.dtGProduct = new GridEX();
            this.ctMenuStrip = new ContextMenuStrip(this.components);
            this.ctCopy = new ToolStripMenuItem();
            this.ctSelectAllRows = new ToolStripMenuItem();
            this.GraphUnitsPage = new TabPage();
            this.cbEnableChartToolbar = new CheckBox();
            this.label4 = new Label();
            this.ChartUnits = new Chart();
            this.label7 = new Label();
            this.btSupplier = new Button();
            this.label5 = new Label();
            this.dpStartYear = new DateTimePicker();
            this.pbPercent = new ProgressBar();
            this.cbShowNumber = new CheckBox();
            this.dpEndYear = new DateTimePicker();
            this.lbEndYear = new Label();
            this.tbCopy = new TextBox();
            this.btCancel = new Button();
            this.btSearch = new Button();
            this.ChartPrice.BeginInit();
            this.GraphPricePage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.GridPageProduct.SuspendLayout();
            this.dtGProduct.BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GraphUnitsPage.SuspendLayout();
            this.ChartUnits.BeginInit();
            base.SuspendLayout();
            this.lbStartYear.BackColor = Color.Transparent;
            this.lbStartYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbStartYear.ForeColor = SystemColors.WindowText;
            this.lbStartYear.Location = new Point(360, 0x30);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new Size(0x86, 20);
            this.lbStartYear.TabIndex = 11;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = ContentAlignment.BottomLeft;
            this.cbMonth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMonth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbMonth.ForeColor = Color.Brown;
            this.cbMonth.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" });
            this.cbMonth.Location = new Point(0xfd, 0x47);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new Size(0x66, 0x18);
            this.cbMonth.TabIndex = 10;
            this.cbMonth.KeyPress += new KeyPressEventHandler(this.cbMonth_KeyPress);
            this.lbMonth.BackColor = Color.Transparent;
            this.lbMonth.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbMonth.ForeColor = SystemColors.WindowText;
            this.lbMonth.Location = new Point(0xfd, 0x30);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new Size(0x65, 20);
            this.lbMonth.TabIndex = 9;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = ContentAlignment.BottomLeft;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label2.ForeColor = SystemColors.WindowText;
            this.label2.Location = new Point(360, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0xad, 0x10);
            this.label2.TabIndex = 3;
            this.label2.Text = "Report &Type (เลือกรายงาน)";
            this.label2.TextAlign = ContentAlignment.BottomLeft;
            this.cbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReportType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbReportType.ForeColor = Color.Brown;
            this.cbReportType.Items.AddRange(new object[] { "Daily (รายวัน)", "Monthly (รายเดือน)", "Yearly (รายปี)" });
            this.cbReportType.Location = new Point(360, 0x15);
            this.cbReportType.Name = "cbReportType";
            this.cbReportType.Size = new Size(0xb3, 0x18);
            this.cbReportType.TabIndex = 4;
            this.cbReportType.SelectedIndexChanged += new EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new KeyPressEventHandler(this.cbReportType_KeyPress);
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label1.ForeColor = SystemColors.WindowText;
            this.label1.Location = new Point(0x221, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xbf, 0x10);
            this.label1.TabIndex = 5;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = ContentAlignment.BottomLeft;
            this.cbBranchName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbBranchName.ForeColor = Color.Brown;
            this.cbBranchName.Location = new Point(0x221, 0x15);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new Size(0xeb, 0x18);
            this.cbBranchName.TabIndex = 6;
            this.cbBranchName.KeyPress += new KeyPressEventHandler(this.cbBranchName_KeyPress);
            this.lbSupplierName.BackColor = Color.Transparent;
            this.lbSupplierName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSupplierName.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbSupplierName.ForeColor = Color.Green;
            this.lbSupplierName.Location = new Point(0x62, 0x15);
            this.lbSupplierName.Name = "lbSupplierName";
            this.lbSupplierName.Size = new Size(0x100, 0x18);
            this.lbSupplierName.TabIndex = 2;
            this.lbSupplierName.TextAlign = ContentAlignment.MiddleLeft;
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = SystemColors.WindowText;
            this.label3.Location = new Point(6, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x160, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "Graph Price Report (รายงานกราฟ ราคาซื้อ)";
            this.label3.TextAlign = ContentAlignment.BottomLeft;
            this.cbPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPriceType.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbPriceType.ForeColor = Color.Brown;
            this.cbPriceType.Items.AddRange(new object[] { "Exclude VAT (ยอดซื้อ ก่อนคิดภาษี)", "Include VAT (ยอดซื้อ รวมภาษีแล้ว)" });
            this.cbPriceType.Location = new Point(12, 0x46);
            this.cbPriceType.Name = "cbPriceType";
            this.cbPriceType.Size = new Size(0xeb, 0x18);
            this.cbPriceType.TabIndex = 8;
            this.cbPriceType.KeyPress += new KeyPressEventHandler(this.cbPriceType_KeyPress);
            this.ChartPrice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartPrice.BackColor = Color.WhiteSmoke;
            this.ChartPrice.BackGradientEndColor = Color.White;
            this.ChartPrice.BackGradientType = GradientType.DiagonalLeft;
            this.ChartPrice.BorderLineColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartPrice.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartPrice.BorderSkin.FrameBackColor = Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.FrameBackGradientEndColor = Color.CornflowerBlue;
            this.ChartPrice.BorderSkin.PageColor = Color.AliceBlue;
            this.ChartPrice.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area.Area3DStyle.Enable3D = true;
            area.Area3DStyle.Light = LightStyle.Realistic;
            area.AxisX.MajorGrid.LineColor = Color.Silver;
            area.AxisX.MinorGrid.LineColor = Color.Silver;
            area.AxisX.Title = "วันที่ (Day)";
            area.AxisX.TitleAlignment = StringAlignment.Far;
            area.AxisX2.MajorGrid.LineColor = Color.Silver;
            area.AxisX2.MinorGrid.LineColor = Color.Silver;
            area.AxisY.LabelStyle.Format = "N2";
            area.AxisY.MajorGrid.LineColor = Color.Silver;
            area.AxisY.MinorGrid.LineColor = Color.Silver;
            area.AxisY.Title = "ยอดขาย (Sum Sale)";
            area.AxisY.TitleAlignment = StringAlignment.Far;
            area.AxisY2.MajorGrid.LineColor = Color.Silver;
            area.AxisY2.MinorGrid.LineColor = Color.Silver;
            area.BackColor = Color.White;
            area.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            area.BorderStyle = ChartDashStyle.Solid;
            area.Name = "Default";
            area.ShadowOffset = 2;
            this.ChartPrice.ChartAreas.Add(area);
            legend.Alignment = StringAlignment.Far;
            legend.BackColor = Color.White;
            legend.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            legend.Docking = LegendDocking.Top;
            legend.Name = "Default";
            legend.ShadowOffset = 2;
            this.ChartPrice.Legends.Add(legend);
            this.ChartPrice.Location = new Point(9, 0x1a);
            this.ChartPrice.Name = "ChartPrice";
            this.ChartPrice.Palette = ChartColorPalette.BrightPastel;
            series.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            series.CustomAttributes = "LabelStyle=Top";
            series.Name = "Default";
            series.ShadowOffset = 1;
            series.ShowLabelAsValue = true;
            series.SmartLabels.Enabled = true;
            this.ChartPrice.Series.Add(series);
            this.ChartPrice.Size = new Size(0x2e9, 0x14e);
            this.ChartPrice.TabIndex = 2;
            title.Name = "Title1";
            title.Text = "PRICE REPORT";
            this.ChartPrice.Titles.Add(title);
            this.ChartPrice.UI.Toolbar.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartPrice.UI.Toolbar.BorderSkin.PageColor = Color.Transparent;
            this.ChartPrice.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.GraphPricePage.Controls.Add(this.cbEnableChartToolbarPrice);
            this.GraphPricePage.Controls.Add(this.label3);
            this.GraphPricePage.Controls.Add(this.ChartPrice);
            this.GraphPricePage.Location = new Point(4, 0x19);
            this.GraphPricePage.Name = "GraphPricePage";
            this.GraphPricePage.Padding = new Padding(3);
            this.GraphPricePage.Size = new Size(760, 0x16e);
            this.GraphPricePage.TabIndex = 2;
            this.GraphPricePage.Text = "กราฟ Price";
            this.GraphPricePage.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbarPrice.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbarPrice.Name = "cbEnableChartToolbarPrice";
            this.cbEnableChartToolbarPrice.Size = new Size(0x102, 20);
            this.cbEnableChartToolbarPrice.TabIndex = 1;
            this.cbEnableChartToolbarPrice.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbarPrice.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbarPrice.CheckedChanged += new EventHandler(this.cbEnableChartToolbarPrice_CheckedChanged);
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.GridPageProduct);
            this.tabControl1.Controls.Add(this.GraphUnitsPage);
            this.tabControl1.Controls.Add(this.GraphPricePage);
            this.tabControl1.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.tabControl1.Location = new Point(12, 130);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(0x300, 0x18b);
            this.tabControl1.TabIndex = 0x10;
            this.GridPageProduct.Controls.Add(this.cbProductViewType);
            this.GridPageProduct.Controls.Add(this.lbGridDetailProduct);
            this.GridPageProduct.Controls.Add(this.lbNumberItemsProduct);
            this.GridPageProduct.Controls.Add(this.dtGProduct);
            this.GridPageProduct.Location = new Point(4, 0x19);
            this.GridPageProduct.Name = "GridPageProduct";
            this.GridPageProduct.Padding = new Padding(3);
            this.GridPageProduct.Size = new Size(760, 0x16e);
            this.GridPageProduct.TabIndex = 1;
            this.GridPageProduct.Text = "รายงานแยกตาม สินค้า";
            this.GridPageProduct.UseVisualStyleBackColor = true;
            this.cbProductViewType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProductViewType.ForeColor = Color.Brown;
            this.cbProductViewType.Items.AddRange(new object[] { "Units (จำนวนซื้อ)", "Price (ราคาซื้อ)" });
            this.cbProductViewType.Location = new Point(6, 7);
            this.cbProductViewType.Name = "cbProductViewType";
            this.cbProductViewType.Size = new Size(0xaa, 0x18);
            this.cbProductViewType.TabIndex = 0;
            this.cbProductViewType.SelectedIndexChanged += new EventHandler(this.cbProductViewType_SelectedIndexChanged);
            this.lbGridDetailProduct.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbGridDetailProduct.BackColor = Color.Transparent;
            this.lbGridDetailProduct.ForeColor = SystemColors.WindowText;
            this.lbGridDetailProduct.Location = new Point(0xb6, 3);
            this.lbGridDetailProduct.Name = "lbGridDetailProduct";
            this.lbGridDetailProduct.Size = new Size(0x1d8, 0x17);
            this.lbGridDetailProduct.TabIndex = 2;
            this.lbGridDetailProduct.Text = "Report Buy Product by Single Supplier";
            this.lbGridDetailProduct.TextAlign = ContentAlignment.BottomLeft;
            this.lbNumberItemsProduct.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbNumberItemsProduct.BackColor = Color.Transparent;
            this.lbNumberItemsProduct.ForeColor = SystemColors.WindowText;
            this.lbNumberItemsProduct.Location = new Point(0x29a, 3);
            this.lbNumberItemsProduct.Name = "lbNumberItemsProduct";
            this.lbNumberItemsProduct.Size = new Size(0x5e, 0x17);
            this.lbNumberItemsProduct.TabIndex = 1;
            this.lbNumberItemsProduct.Text = "0 รายการ";
            this.lbNumberItemsProduct.TextAlign = ContentAlignment.BottomRight;
            this.dtGProduct.AccessibleDescription = "";
            this.dtGProduct.AllowEdit = InheritableBoolean.True;
            this.dtGProduct.AlternatingRowFormatStyle.BackColor = Color.AliceBlue;
            this.dtGProduct.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtGProduct.AutoEdit = true;
            this.dtGProduct.CardColumnHeaderFormatStyle.BackColor = Color.White;
            this.dtGProduct.CellSelectionMode = CellSelectionMode.SingleCell;
            this.dtGProduct.ColumnAutoSizeMode = ColumnAutoSizeMode.DisplayedCellsAndHeader;
            this.dtGProduct.ContextMenuStrip = this.ctMenuStrip;
            this.dtGProduct.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.dtGProduct.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtGProduct.GroupByBoxFormatStyle.BackColor = Color.Silver;
            this.dtGProduct.GroupByBoxFormatStyle.BackColorGradient = SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxInfoFormatStyle.BackColor = Color.White;
            this.dtGProduct.GroupByBoxInfoFormatStyle.ForeColor = SystemColors.ControlDarkDark;
            this.dtGProduct.GroupByBoxVisible = false;
            this.dtGProduct.GroupMode = GroupMode.Collapsed;
            this.dtGProduct.GroupRowFormatStyle.BackColor = Color.White;
            this.dtGProduct.HideSelection = HideSelection.HighlightInactive;
            this.dtGProduct.Location = new Point(6, 0x21);
            this.dtGProduct.Name = "dtGProduct";
            this.dtGProduct.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtGProduct.Size = new Size(0x2ec, 0x147);
            this.dtGProduct.TabIndex = 3;
            this.dtGProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.dtGProduct.FormattingRow += new RowLoadEventHandler(this.dtGProduct_FormattingRow);
            this.ctMenuStrip.Items.AddRange(new ToolStripItem[] { this.ctCopy, this.ctSelectAllRows });
            this.ctMenuStrip.Name = "ctMenuStrip";
            this.ctMenuStrip.Size = new Size(0xac, 0x30);
            this.ctCopy.Name = "ctCopy";
            this.ctCopy.Size = new Size(0xab, 0x16);
            this.ctCopy.Text = "Copy to Clipboard";
            this.ctCopy.Click += new EventHandler(this.ctCopy_Click);
            this.ctSelectAllRows.Name = "ctSelectAllRows";
            this.ctSelectAllRows.Size = new Size(0xab, 0x16);
            this.ctSelectAllRows.Text = "Select All Rows";
            this.ctSelectAllRows.Click += new EventHandler(this.ctSelectAllRows_Click);
            this.GraphUnitsPage.Controls.Add(this.cbEnableChartToolbar);
            this.GraphUnitsPage.Controls.Add(this.label4);
            this.GraphUnitsPage.Controls.Add(this.ChartUnits);
            this.GraphUnitsPage.Location = new Point(4, 0x19);
            this.GraphUnitsPage.Name = "GraphUnitsPage";
            this.GraphUnitsPage.Padding = new Padding(3);
            this.GraphUnitsPage.Size = new Size(760, 0x16e);
            this.GraphUnitsPage.TabIndex = 0;
            this.GraphUnitsPage.Text = "กราฟ Units";
            this.GraphUnitsPage.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbEnableChartToolbar.Location = new Point(0x1f0, 6);
            this.cbEnableChartToolbar.Name = "cbEnableChartToolbar";
            this.cbEnableChartToolbar.Size = new Size(0x102, 20);
            this.cbEnableChartToolbar.TabIndex = 0;
            this.cbEnableChartToolbar.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbar.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbar.CheckedChanged += new EventHandler(this.cbEnableChartToolbar_CheckedChanged);
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = SystemColors.WindowText;
            this.label4.Location = new Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x13a, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Units Report (รายงานกราฟ จำนวนซื้อ)";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.ChartUnits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ChartUnits.BackColor = Color.WhiteSmoke;
            this.ChartUnits.BackGradientEndColor = Color.White;
            this.ChartUnits.BackGradientType = GradientType.DiagonalLeft;
            this.ChartUnits.BorderLineColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartUnits.BorderLineStyle = ChartDashStyle.Solid;
            this.ChartUnits.BorderSkin.FrameBackColor = Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.FrameBackGradientEndColor = Color.CornflowerBlue;
            this.ChartUnits.BorderSkin.PageColor = Color.AliceBlue;
            this.ChartUnits.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            area2.Area3DStyle.Enable3D = true;
            area2.Area3DStyle.Light = LightStyle.Realistic;
            area2.AxisX.MajorGrid.LineColor = Color.Silver;
            area2.AxisX.MinorGrid.LineColor = Color.Silver;
            area2.AxisX.Title = "วันที่ (Day)";
            area2.AxisX.TitleAlignment = StringAlignment.Far;
            area2.AxisX2.MajorGrid.LineColor = Color.Silver;
            area2.AxisX2.MinorGrid.LineColor = Color.Silver;
            area2.AxisY.LabelStyle.Format = "N2";
            area2.AxisY.MajorGrid.LineColor = Color.Silver;
            area2.AxisY.MinorGrid.LineColor = Color.Silver;
            area2.AxisY.Title = "ยอดขาย (Sum Sale)";
            area2.AxisY.TitleAlignment = StringAlignment.Far;
            area2.AxisY2.MajorGrid.LineColor = Color.Silver;
            area2.AxisY2.MinorGrid.LineColor = Color.Silver;
            area2.BackColor = Color.White;
            area2.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            area2.BorderStyle = ChartDashStyle.Solid;
            area2.Name = "Default";
            area2.ShadowOffset = 2;
            this.ChartUnits.ChartAreas.Add(area2);
            legend2.Alignment = StringAlignment.Far;
            legend2.BackColor = Color.White;
            legend2.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            legend2.Docking = LegendDocking.Top;
            legend2.Name = "Default";
            legend2.ShadowOffset = 2;
            this.ChartUnits.Legends.Add(legend2);
            this.ChartUnits.Location = new Point(9, 0x1a);
            this.ChartUnits.Name = "ChartUnits";
            this.ChartUnits.Palette = ChartColorPalette.BrightPastel;
            series2.BorderColor = Color.FromArgb(0x40, 0x40, 0x40);
            series2.CustomAttributes = "LabelStyle=Top";
            series2.Name = "Default";
            series2.ShadowOffset = 1;
            series2.ShowLabelAsValue = true;
            series2.SmartLabels.Enabled = true;
            this.ChartUnits.Series.Add(series2);
            this.ChartUnits.Size = new Size(0x2e9, 0x14e);
            this.ChartUnits.TabIndex = 2;
            this.ChartUnits.Text = "Profit Report";
            title2.Name = "Title1";
            title2.Text = "UNITS REPORT";
            this.ChartUnits.Titles.Add(title2);
            this.ChartUnits.UI.Toolbar.BorderColor = Color.FromArgb(0x1a, 0x3b, 0x69);
            this.ChartUnits.UI.Toolbar.BorderSkin.PageColor = Color.Transparent;
            this.ChartUnits.UI.Toolbar.BorderSkin.SkinStyle = BorderSkinStyle.Emboss;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label7.ForeColor = SystemColors.WindowText;
            this.label7.Location = new Point(0x62, 2);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x100, 0x13);
            this.label7.TabIndex = 0;
            this.label7.Text = "ผู้จำหน่าย";
            this.label7.TextAlign = ContentAlignment.BottomLeft;
            this.btSupplier.BackColor = Color.Lavender;
            this.btSupplier.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSupplier.Location = new Point(12, 0x15);
            this.btSupplier.Name = "btSupplier";
            this.btSupplier.Size = new Size(0x54, 0x18);
            this.btSupplier.TabIndex = 1;
            this.btSupplier.Text = "S&upplier";
            this.btSupplier.UseVisualStyleBackColor = false;
            this.btSupplier.Click += new EventHandler(this.btSupplier_Click);
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.label5.ForeColor = SystemColors.WindowText;
            this.label5.Location = new Point(12, 0x36);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0xe5, 0x10);
            this.label5.TabIndex = 7;
            this.label5.Text = "&Price Type (เลือกแบบยอดซื้อ)";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            this.dpStartYear.CalendarForeColor = SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpStartYear.Format = DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new Point(360, 0x47);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new Size(0x86, 0x16);
            this.dpStartYear.TabIndex = 12;
            this.dpStartYear.Value = new DateTime(0x7d8, 12, 0x1a, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new KeyPressEventHandler(this.dpStartYear_KeyPress);
            this.pbPercent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pbPercent.Location = new Point(0x7a, 0x213);
            this.pbPercent.Name = "pbPercent";
            this.pbPercent.Size = new Size(0x1fa, 0x17);
            this.pbPercent.TabIndex = 0x11;
            this.pbPercent.Visible = false;
            this.cbShowNumber.Checked = true;
            this.cbShowNumber.CheckState = CheckState.Checked;
            this.cbShowNumber.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.cbShowNumber.Location = new Point(12, 0x68);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new Size(0x113, 20);
            this.cbShowNumber.TabIndex = 15;
            this.cbShowNumber.Text = "Sho&w Number (แสดงยอดซื้อในกราฟ)";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            this.cbShowNumber.KeyPress += new KeyPressEventHandler(this.cbShowNumber_KeyPress);
            this.dpEndYear.CalendarForeColor = SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.dpEndYear.Format = DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new Point(500, 0x47);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new Size(0x73, 0x16);
            this.dpEndYear.TabIndex = 14;
            this.dpEndYear.Value = new DateTime(0x7d8, 12, 0x1a, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new KeyPressEventHandler(this.dpEndYear_KeyPress);
            this.lbEndYear.BackColor = Color.Transparent;
            this.lbEndYear.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.lbEndYear.ForeColor = SystemColors.WindowText;
            this.lbEndYear.Location = new Point(500, 0x30);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new Size(0x73, 20);
            this.lbEndYear.TabIndex = 13;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            this.tbCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new Point(0x2e6, 5);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new Size(0x26, 20);
            this.tbCopy.TabIndex = 20;
            this.tbCopy.Visible = false;
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCancel.BackColor = Color.Moccasin;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btCancel.Image = ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new Point(12, 0x20f);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(0x68, 0x20);
            this.btCancel.TabIndex = 0x13;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.btSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btSearch.BackColor = Color.Ivory;
            this.btSearch.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.btSearch.Image = ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new Point(0x27a, 0x20f);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new Size(0x92, 0x20);
            this.btSearch.TabIndex = 0x12;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x318, 0x236);
            base.Controls.Add(this.lbStartYear);
            base.Controls.Add(this.cbMonth);
            base.Controls.Add(this.lbMonth);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.cbReportType);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cbBranchName);
            base.Controls.Add(this.lbSupplierName);
            base.Controls.Add(this.cbPriceType);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.btCancel);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.btSupplier);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.dpStartYear);
            base.Controls.Add(this.pbPercent);
            base.Controls.Add(this.cbShowNumber);
            base.Controls.Add(this.btSearch);
            base.Controls.Add(this.dpEndYear);
            base.Controls.Add(this.lbEndYear);
            base.Controls.Add(this.tbCopy);
            base.Name = "fReportBuyProductBySingleSupplier";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Report Buy Product By Single Supplier (รายงานการซื้อสินค้า ตามผู้จำหน่ายแต่ละราย)";
            base.Load += new EventHandler(this.fReportBuyProductBySingleSupplier_Load);
            this.ChartPrice.EndInit();
            this.GraphPricePage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.GridPageProduct.ResumeLayout(false);
            this.dtGProduct.EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GraphUnitsPage.ResumeLayout(false);
            this.ChartUnits.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Rebuilds the grid columns for the current report type and view, then binds the table. It
        /// runs after each search and whenever the view type changes.
        /// </summary>
        private void InitGridProduct()
        {
            string strColumnName = "";
            // PaleTurquoise marks the TotalUnit column and Pink the TotalPrice column as cell back
            // colours. dtGProduct_FormattingRow sets fore colours on top of these.
            GridEXFormatStyle style = new GridEXFormatStyle();
            GridEXFormatStyle style2 = new GridEXFormatStyle();
            style.BackColor = Color.PaleTurquoise;
            style2.BackColor = Color.Pink;
            // The old binding and structure are removed first, because each report type uses a
            // different set of columns.
            this.dtGProduct.DataSource = null;
            this.dtGProduct.ClearStructure();
            GridEXTable table = new GridEXTable();
            this.dtGProduct.RootTable = table;
            GridEXColumn column = null;
            // The six fixed columns come first, with keys equal to the DataTable column names, so
            // FormattingRow and the caption code can find them by name.
            column = new GridEXColumn();
            strColumnName = "ProductID";
            column.Caption = strColumnName;
            column.DataMember = strColumnName;
            column.Key = strColumnName;
            // NoEdit keeps each column read-only even though InitializeComponent sets the grid's
            // AllowEdit.
            column.EditType = EditType.NoEdit;
            this.dtGProduct.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            strColumnName = "ProductName";
            column.Caption = strColumnName;
            column.DataMember = strColumnName;
            column.Key = strColumnName;
            column.EditType = EditType.NoEdit;
            this.dtGProduct.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            strColumnName = "ProductColorName";
            column.Caption = strColumnName;
            column.DataMember = strColumnName;
            column.Key = strColumnName;
            column.EditType = EditType.NoEdit;
            this.dtGProduct.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            strColumnName = "ProductSizeName";
            column.Caption = strColumnName;
            column.DataMember = strColumnName;
            column.Key = strColumnName;
            column.EditType = EditType.NoEdit;
            this.dtGProduct.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            strColumnName = "TotalUnit";
            column.Caption = strColumnName;
            column.DataMember = strColumnName;
            column.Key = strColumnName;
            column.EditType = EditType.NoEdit;
            // Numbers are right-aligned in both header and cells. ChangeGridFormatProduct sets the
            // cell alignment again from the column type.
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            column.CellStyle = style;
            this.dtGProduct.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            strColumnName = "TotalPrice";
            column.Caption = strColumnName;
            column.DataMember = strColumnName;
            column.Key = strColumnName;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            column.CellStyle = style2;
            this.dtGProduct.RootTable.Columns.Add(column);
            if (this.iReportType == 1)
            {
                // Only the current view's columns are added: Unit keys for view 1 and Price keys
                // for view 2. The caption is just the day number, so both views show headers 1 to
                // 31.
                for (int i = 1; i <= 0x1f; i++)
                {
                    if (this.iProductViewType == 1)
                    {
                        column = new GridEXColumn();
                        strColumnName = i.ToString();
                        column.Caption = strColumnName;
                        column.DataMember = i.ToString() + ":Unit";
                        column.Key = i.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGProduct.RootTable.Columns.Add(column);
                    }
                    else if (this.iProductViewType == 2)
                    {
                        column = new GridEXColumn();
                        strColumnName = i.ToString();
                        column.Caption = strColumnName;
                        column.DataMember = i.ToString() + ":Price";
                        column.Key = i.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGProduct.RootTable.Columns.Add(column);
                    }
                }
                // The column keys above must match DataColumn names in the bound table.
                // ChangeGridFormatProduct looks up each DataMember in that table.
                if (this.ProductDataSet.Tables["Daily"] != null)
                {
                    this.dtGProduct.SetDataBinding(this.ProductDataSet, "Daily");
                }
            }
            else if (this.iReportType == 2)
            {
                for (int j = 1; j <= 12; j++)
                {
                    if (this.iProductViewType == 1)
                    {
                        column = new GridEXColumn();
                        strColumnName = j.ToString();
                        column.Caption = strColumnName;
                        column.DataMember = j.ToString() + ":Unit";
                        column.Key = j.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGProduct.RootTable.Columns.Add(column);
                    }
                    else if (this.iProductViewType == 2)
                    {
                        column = new GridEXColumn();
                        strColumnName = j.ToString();
                        column.Caption = strColumnName;
                        column.DataMember = j.ToString() + ":Price";
                        column.Key = j.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGProduct.RootTable.Columns.Add(column);
                    }
                }
                if (this.ProductDataSet.Tables["Monthly"] != null)
                {
                    this.dtGProduct.SetDataBinding(this.ProductDataSet, "Monthly");
                }
            }
            else if (this.iReportType == 3)
            {
                // The year columns come from the stored range, which matches the Yearly table
                // built in the same search.
                for (int k = this.iStartYear; k <= this.iEndYear; k++)
                {
                    if (this.iProductViewType == 1)
                    {
                        column = new GridEXColumn();
                        strColumnName = k.ToString();
                        column.Caption = strColumnName;
                        column.DataMember = k.ToString() + ":Unit";
                        column.Key = k.ToString() + ":Unit";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGProduct.RootTable.Columns.Add(column);
                    }
                    else if (this.iProductViewType == 2)
                    {
                        column = new GridEXColumn();
                        strColumnName = k.ToString();
                        column.Caption = strColumnName;
                        column.DataMember = k.ToString() + ":Price";
                        column.Key = k.ToString() + ":Price";
                        column.EditType = EditType.NoEdit;
                        column.HeaderAlignment = TextAlignment.Far;
                        column.TextAlignment = TextAlignment.Far;
                        this.dtGProduct.RootTable.Columns.Add(column);
                    }
                }
                // iReportType becomes 3 in the same step that creates or rebuilds the Yearly
                // table, so the table exists whenever this branch is reached after a yearly
                // search.
                if (this.ProductDataSet.Tables["Yearly"] != null)
                {
                    this.dtGProduct.SetDataBinding(this.ProductDataSet, "Yearly");
                }
            }
            // These steps run after binding because they read the bound table's column types and
            // the columns that were just added.
            this.ChangeGridFormatProduct();
            this.HideGridColumnProduct();
            // Captions are set last and replace the key names given above. The TotalPrice caption
            // follows cbPriceType at the moment the grid is rebuilt.
            this.ChangeColumnCaptionProduct();
            // The grid sorts by ProductName, so the order of the rows in the DataTable does not
            // decide the order on screen.
            GridEXSortKey item = new GridEXSortKey(this.dtGProduct.Tables[0].Columns["ProductName"], Janus.Windows.GridEX.SortOrder.Ascending);
            this.dtGProduct.RootTable.SortKeys.Add(item);
            // Widths are fitted after the captions and sort key are in place, so the final headers
            // are the ones measured.
            this.dtGProduct.AutoSizeColumns();
        }

        /// <summary>
        /// Gives the six fixed columns their display captions; the period columns keep the bare
        /// numbers set when they were added. It must run after those columns exist, because it
        /// looks them up by key.
        /// </summary>
        private void ChangeColumnCaptionProduct()
        {
            this.dtGProduct.RootTable.Columns["ProductID"].Caption = "ID";
            this.dtGProduct.RootTable.Columns["ProductName"].Caption = "ชื่อสินค้า (Product Name)";
            this.dtGProduct.RootTable.Columns["ProductColorName"].Caption = "สี";
            this.dtGProduct.RootTable.Columns["ProductSizeName"].Caption = "ขนาด";
            this.dtGProduct.RootTable.Columns["TotalUnit"].Caption = "Total Units";
            if (this.cbPriceType.SelectedIndex == 0)
            {
                this.dtGProduct.RootTable.Columns["TotalPrice"].Caption = "Total Price EV";
            }
            else
            {
                this.dtGProduct.RootTable.Columns["TotalPrice"].Caption = "Total Price IV";
            }
        }

        /// <summary>
        /// Chooses each column's display format from the DataTable column type. Decimal quantities
        /// and prices use the application's decimal format with grouping.
        /// </summary>
        private void ChangeGridFormatProduct()
        {
            System.Type type = null;
            // Each grid column's DataMember must name a column of the bound table. Columns[name]
            // gives null for an unknown name, and reading DataType from that null throws.
            foreach (GridEXColumn mColumn in this.dtGProduct.RootTable.Columns)
            {
                // iReportType is 1, 2 or 3 whenever this is called, because InitGridProduct is
                // only reached after a report has been built.
                if (this.iReportType == 1)
                {
                    // The table is chosen from iReportType, so it is the same table
                    // InitGridProduct just bound.
                    type = this.ProductDataSet.Tables["Daily"].Columns[mColumn.DataMember].DataType;
                }
                else if (this.iReportType == 2)
                {
                    type = this.ProductDataSet.Tables["Monthly"].Columns[mColumn.DataMember].DataType;
                }
                else if (this.iReportType == 3)
                {
                    type = this.ProductDataSet.Tables["Yearly"].Columns[mColumn.DataMember].DataType;
                }
                if ((type == System.Type.GetType("System.Int16")) || (type == System.Type.GetType("System.Int32")))
                {
                    // Whole numbers get N0 grouping, so ProductID 1234 shows as 1,234 in a culture
                    // that groups with commas.
                    mColumn.FormatString = "N0";
                    mColumn.CompareTarget = ColumnCompareTarget.Text;
                    mColumn.TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.Int64"))
                {
                    mColumn.FormatString = "N0";
                    mColumn.CompareTarget = ColumnCompareTarget.Text;
                    mColumn.TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.Decimal"))
                {
                    mColumn.FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    mColumn.TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.DateTime"))
                {
                    mColumn.FormatString = "dd MMMM yyyy";
                    mColumn.TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Creates the Daily and Monthly tables, whose columns are fixed: 31 days and 12 months. It
        /// must run before the first search, because btSearch_Click clears their rows.
        /// </summary>
        private void InitReportDataSet()
        {
            // The Daily table gets six fixed columns, then a Unit and a Price column for each day,
            // 68 columns in all.
            DataTable table = new DataTable("Daily");
            this.ProductDataSet.Tables.Add(table);
            DataColumn column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ProductID";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductColorName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductSizeName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "TotalUnit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "TotalPrice";
            table.Columns.Add(column);
            // Column names follow the pattern "day:Unit" and "day:Price". btSearch_Click,
            // InitGridProduct and dtGProduct_FormattingRow all build the same names.
            for (int i = 1; i <= 0x1f; i++)
            {
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Decimal");
                column.ColumnName = i.ToString() + ":Unit";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Decimal");
                column.ColumnName = i.ToString() + ":Price";
                table.Columns.Add(column);
            }
            // Monthly has the same six fixed columns as Daily, followed by 24 period columns
            // instead of Daily's 62.
            table = new DataTable("Monthly");
            this.ProductDataSet.Tables.Add(table);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Int32");
            column.ColumnName = "ProductID";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductColorName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "ProductSizeName";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "TotalUnit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.Decimal");
            column.ColumnName = "TotalPrice";
            table.Columns.Add(column);
            // Months 1 to 12, so December's cells are "12:Unit" and "12:Price".
            for (int j = 1; j <= 12; j++)
            {
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Unit";
                table.Columns.Add(column);
                column = new DataColumn();
                column.DataType = System.Type.GetType("System.Decimal");
                column.ColumnName = j.ToString() + ":Price";
                table.Columns.Add(column);
            }
        }

        /// <summary>
        /// Moves focus to btSearch and back to the focused year picker, so that text being typed
        /// into it is committed to Value.
        /// </summary>
        private void MakeTrueValue()
        {
            // Only a focused picker can hold uncommitted typing. If neither has focus, Value is
            // already current and focus does not move.
            if (this.dpStartYear.Focused)
            {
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
        /// WParam 0x1b is the Escape key code, so Escape closes the form from any control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.WParam.ToInt32() == 0x1b)
            {
                this.Close();
                // Returning true marks the key as handled, so Escape does not also reach the
                // focused control.
                return true;
            }
            // Every other key goes through normal processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Copies the grid text by way of the hidden tbCopy box. Nothing happens unless the grid
        /// has focus.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (this.dtGProduct.Focused)
            {
                // The grid text is put in tbCopy and selected in full, so TextBox.Copy puts all of
                // it on the clipboard.
                this.tbCopy.Text = this.dtGProduct.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
        }

        /// <summary>
        /// Selects every grid row, including the total row. Nothing happens unless the grid has
        /// focus.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            if (this.dtGProduct.Focused)
            {
                // The selection is cleared first, so the loop leaves exactly RowCount selected
                // rows.
                this.dtGProduct.SelectedItems.Clear();
                for (int i = 0; i < this.dtGProduct.RowCount; i++)
                {
                    this.dtGProduct.SelectedItems.Add(i);
                }
            }
        }
    }
}
