/*
 * Shows a profit report for one chosen branch or for every branch, split by day of a month, by
 * month of a year or by year over an inclusive range, as a grid and as a one-series chart. On load
 * the form fills the branch list, builds the in-memory "Report" table and the grid bound to it,
 * then applies the user's access rights read through myClass. Each search clears the table and the
 * chart and runs one total query over a single shared connection. It then runs a sales query and
 * an expense query per period, adds a row and a chart point for each, and ends with a TOTAL row.
 * Row formatting greys zero cells, and the context menu, print preview and Escape handling act on
 * the filled grid and the form.
 */
namespace ZenviTra
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    /// <summary>
    /// Profit report form for one branch or all branches, by day of a month, by month of a year, or
    /// by year over a range. myClass must be set before the form loads, because Load, GetAllBranch
    /// and btSearch_Click all read it.
    /// </summary>
    public class fReportProfitDayMonthYear : Form
    {
        /// <summary>
        /// Supplies the connection string, number formats, month names, access rights and the login
        /// branch. This form reads it but never creates it.
        /// </summary>
        public MyClass myClass;
        private Label label1;
        /// <summary>
        /// Item 0 is the every-branch entry, and every other item reads "number - name".
        /// btSearch_Click relies on both: it tests the index to decide whether to filter, and it
        /// parses the text to get the branch number.
        /// </summary>
        private ComboBox cbBranchName;
        private Label label2;
        /// <summary>
        /// Its three items map to SelectedIndex 0, 1 and 2. The index decides both which inputs are
        /// visible and which branch of btSearch_Click runs. Any other index runs no report at all.
        /// </summary>
        private ComboBox cbReportType;
        private Label lbMonth;
        /// <summary>
        /// Holds the texts "1" to "12" in order, so the selected text is the month number and the
        /// selected index is one less than it.
        /// </summary>
        private ComboBox cbMonth;
        private Label lbStartYear;
        /// <summary>
        /// Shows only a year. The daily and monthly reports read just its Year, and the yearly
        /// report uses it as the first year of the range.
        /// </summary>
        private DateTimePicker dpStartYear;
        /// <summary>
        /// Read only by the yearly report, as the last year of the range.
        /// </summary>
        private DateTimePicker dpEndYear;
        private Label lbEndYear;
        /// <summary>
        /// Its chart area and legend are both named "Default". btSearch_Click looks the area up by
        /// that name for the axis titles and for ReCalc, so the name must stay as it is.
        /// </summary>
        private Dundas.Charting.WinControl.Chart Chart1;
        private Button btSearch;
        private Label label3;
        /// <summary>
        /// Index 0 charts the ProfitVat figure and index 1 charts the Profit figure. The grid
        /// always shows both column sets, so this choice affects only the chart.
        /// </summary>
        private ComboBox cbProfitType;
        /// <summary>
        /// Read only when a search runs. Toggling it afterwards changes nothing on the current
        /// chart until the next search.
        /// </summary>
        private CheckBox cbShowProfitNum;
        private TabControl tabControl1;
        private TabPage GraphPage;
        private CheckBox cbEnableChartToolbar;
        private Label label4;
        /// <summary>
        /// Added to tabControl1 before GraphPage, so the grid is the first tab and is shown when
        /// the form opens.
        /// </summary>
        private TabPage GridPage;
        /// <summary>
        /// Rewritten by each search, and the same text becomes the chart title.
        /// </summary>
        private Label lbGridDetail;
        /// <summary>
        /// Shows the grid row count after a search, with the TOTAL row included.
        /// </summary>
        public Label lbNumberItems2;
        /// <summary>
        /// Bound to the "Report" table of ReportDataSet by InitGrid. The print document, the
        /// context menu and the row formatting handler all act on this grid.
        /// </summary>
        public GridEX dtG01;
        private Button btCancel;
        /// <summary>
        /// Stays hidden and disabled. ctCopy_Click uses it only as a holder for the text that gets
        /// copied.
        /// </summary>
        private TextBox tbCopy;
        private ContextMenuStrip ctMenuStrip;
        private ToolStripMenuItem ctCopy;
        private ToolStripMenuItem ctSelectAllRows;
        private GridEXPrintDocument gridEXPrintDocument1;
        private Button btPrint;
        public long lLoginONumber = (long) 0L;
        /// <summary>
        /// Holds a single table named "Report", created once by InitReportDataSet and bound to
        /// dtG01. Each search clears its rows and refills them.
        /// </summary>
        public System.Data.DataSet ReportDataSet = new System.Data.DataSet();
        /// <summary>
        /// Fore colour that dtG01_FormattingRow gives to zero cells, so empty periods fade into the
        /// background.
        /// </summary>
        public Color ColorZeroFore = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// These three access flags stay false until Load fills them from myClass.
        /// </summary>
        private bool m_bCanViewProfit = false;
        private bool m_bCanCopyGridDataToClipboard = false;
        private bool m_bCanViewOtherBranchReport = false;
        /// <summary>
        /// Owns components that need disposal, such as the context menu, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the controls only. myClass is not set here, so the caller must assign it after
        /// construction and before the form is shown and Load runs.
        /// </summary>
        public fReportProfitDayMonthYear()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The button also carries DialogResult Cancel, so a caller that shows the form modally
        /// receives Cancel when it closes.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Previews gridEXPrintDocument1, which InitializeComponent binds to dtG01. The preview
        /// shows the grid as it is currently laid out and filled.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            // A new preview dialog is built on every click. ShowDialog blocks until the user
            // closes the preview.
            System.Windows.Forms.PrintPreviewDialog dialog = new System.Windows.Forms.PrintPreviewDialog();
            dialog.Document = this.gridEXPrintDocument1;
            // Maximized gives room to the wide grid, which has thirteen columns across its three
            // column sets.
            dialog.WindowState = FormWindowState.Maximized;
            dialog.ShowDialog();
        }

        /// <summary>
        /// The copy goes through the hidden tbCopy: its text is replaced with the grid's clip
        /// string, then fully selected and copied. Load disables this menu item for users without
        /// the copy right.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            this.tbCopy.Text = this.dtG01.GetClipString();
            // Copy takes only the selected text of the box, so all of it is selected first.
            this.tbCopy.SelectAll();
            this.tbCopy.Copy();
        }

        /// <summary>
        /// Selects every grid row, including the TOTAL row at the end, so a following copy takes
        /// the whole report.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // Clear first so that indexes already selected are not added a second time.
            this.dtG01.SelectedItems.Clear();
            // Row indexes run from 0 to RowCount - 1. Before any search RowCount is 0, so nothing
            // is selected.
            for (int i = 0; i < this.dtG01.RowCount; i++)
            {
                this.dtG01.SelectedItems.Add(i);
            }
        }

        /// <summary>
        /// Moving focus off a year picker and back makes it commit a year that is still being
        /// typed. The Value read in btSearch_Click then matches what the user sees. Nothing happens
        /// when neither picker has focus.
        /// </summary>
        private void MakeTrueValue()
        {
            // Only one of the two pickers can hold focus at a time, so at most one of these
            // branches runs.
            if (this.dpStartYear.Focused)
            {
                // Focusing another control first makes the picker lose focus. Focus is then handed
                // back, so the user stays on the same picker.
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
        /// Builds the report for the selected type. Each period gets one sales query and one
        /// expense query, then a row in the "Report" table and a chart point. A TOTAL row closes
        /// the table. All queries share one open connection, so each reader must be closed before
        /// the next ExecuteReader. Any failure sets success to false, and its message is shown once
        /// at the end.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // Each search builds its own connection from myClass. It is opened once, shared by
            // every query of this search, and closed at the end.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            // One command is reused for every query. Each step overwrites CommandText before
            // ExecuteReader, and the timeout set below carries over to all of them.
            SqlCommand command = connection.CreateCommand();
            // Reassigned for each query, and only one reader is open at a time on the shared
            // connection.
            SqlDataReader reader;
            string branchNumberText = "";
            // Zero means no filter only together with the every-branch entry. The queries decide
            // whether to filter by SelectedIndex, not by this value.
            long branchNumber = 0L;
            // Gates every later step. Once it is false, the remaining queries, rows and chart
            // points are skipped. Either a caught exception or a rejected year range sets it
            // false.
            bool success = true;
            // Holds the text of the failure that set success to false. It is shown in the message
            // box at the end.
            string message = "";
            // month and year serve the daily and monthly reports. startYear and endYear below
            // serve only the yearly report.
            int month = 0;
            int year = 0;
            int startYear = 0;
            int endYear = 0;
            decimal profitVat = new decimal();
            decimal profit = new decimal();
            decimal priceBV = new decimal();
            decimal totalPrice = new decimal();
            decimal sumProfitVat = new decimal();
            decimal sumProfit = new decimal();
            decimal sumPriceBV = new decimal();
            decimal sumTotalPrice = new decimal();
            decimal sumExpensedVat = new decimal();
            decimal sumExpensed = new decimal();
            decimal sumProfitVatAfterExpensed = new decimal();
            decimal sumProfitAfterExpensed = new decimal();
            // Per-period percentages are recomputed for each row. The same variables are then
            // reused for the TOTAL row.
            decimal percentProfitVat = new decimal();
            decimal percentProfit = new decimal();
            // Used only as the character position while the branch number is parsed.
            int index = 0;
            // These base names become the chart series name once the period total is appended in
            // brackets.
            string afterTaxName = "กำไรหลังหักภาษี";
            string beforeTaxName = "กำไรก่อนหักภาษี";
            // Reused for each period row and then for the TOTAL row. Each NewRow replaces the
            // previous reference.
            DataRow row = null;
            // Column position returned by GetOrdinal. It is looked up for each column, because the
            // sales query returns four columns.
            int ordinal = 0;
            // Expense and after-expense values for the current period. They are reset or
            // overwritten for every row.
            decimal expensedVat = new decimal();
            decimal expensed = new decimal();
            decimal profitVatAfterExpensed = new decimal();
            decimal profitAfterExpensed = new decimal();
            decimal percentProfitVatAfterExpensed = new decimal();
            decimal percentProfitAfterExpensed = new decimal();
            // Shown on the form while the queries run. It is set back to the default after the
            // connection is closed at the end.
            this.Cursor = Cursors.WaitCursor;
            // Must run before the picker values are read below.
            this.MakeTrueValue();
            // Applies to every query run on this command. The daily report runs 1 + 31 × 2 = 63
            // queries, the monthly 1 + 12 × 2 = 25, and the yearly 1 + 2 per year. Each query is
            // allowed 300 seconds.
            command.CommandTimeout = 300;
            // Every ExecuteReader below needs this open connection. Each catch closes it, and the
            // steps that follow are skipped because success is then false.
            connection.Open();
            if (success)
            {
                try
                {
                    // Removes the "Default" series from InitializeComponent and any series left by
                    // an earlier search, so results do not stack on the chart.
                    this.Chart1.Series.Clear();
                }
                catch (Exception exception)
                {
                    // A failure here leaves success false, so no report section runs and only the
                    // message is shown.
                    success = false;
                    message = exception.Message;
                }
            }
            if (success)
            {
                // Stays zero when the first combo entry is chosen, which stands for every branch.
                // In that case no branch condition is added to any query.
                branchNumber = 0L;
                // SelectedIndex is -1 when GetAllBranch found no branch matching the login branch.
                // The login branch number is then used, and because -1 is not 0, every query below
                // still adds the branch condition.
                if (this.cbBranchName.SelectedIndex < 0)
                {
                    branchNumber = this.myClass.BranchNumber;
                }
                else if (this.cbBranchName.SelectedIndex != 0)
                {
                    // The combo text is "number - name", as built in GetAllBranch, and the part
                    // before the first space is the branch number. Example: "12 - Central" gives
                    // "12". Setting index to Length stops the loop after the first space.
                    index = 0;
                    branchNumberText = "";
                    // Only the first space matters. A branch name that contains spaces, such as "7
                    // - North Side", still yields "7", because the loop ends at the first match.
                    while (index < this.cbBranchName.Text.Length)
                    {
                        if (this.cbBranchName.Text[index] == ' ')
                        {
                            branchNumberText = this.cbBranchName.Text.Remove(index, this.cbBranchName.Text.Length - index);
                            index = this.cbBranchName.Text.Length;
                        }
                        index++;
                    }
                    // The parsed Int32 is widened into the long branchNumber. Its ToString puts
                    // the same digits into every query below.
                    branchNumber = Convert.ToInt32(branchNumberText);
                }
                // Index 0 is the daily report. The three report branches repeat the same steps,
                // each with a different period and query filter.
                if (this.cbReportType.SelectedIndex == 0)
                {
                    // cbMonth items are "1" to "12", so the text parses directly as the month
                    // number.
                    month = Convert.ToInt32(this.cbMonth.Text);
                    // The end year picker is hidden in daily mode and is ignored here.
                    year = this.dpStartYear.Value.Year;
                    // Example: month 3 gives a caption made of the month name from
                    // ConvertIntToMonthText, a slash and the year.
                    this.dtG01.RootTable.Columns["TimeDetail"].Caption = "วันที่ ( " + this.myClass.ConvertIntToMonthText(month) + " / " + year.ToString() + " )";
                    // Rows are cleared here. The sums are locals, so every search starts them from
                    // zero.
                    this.ReportDataSet.Tables["Report"].Rows.Clear();
                    // Removes the initial title set in InitializeComponent and the title of any
                    // earlier search, so only one title shows.
                    this.Chart1.Titles.Clear();
                    // The label uses the month number, not its name, and the same text becomes the
                    // chart title on the next line.
                    this.lbGridDetail.Text = "Profit Report Daily Before Expensed " + month.ToString() + " / " + year.ToString();
                    this.Chart1.Titles.Add(this.lbGridDetail.Text);
                    // Overwrites the axis titles set in InitializeComponent and those left by any
                    // earlier report type.
                    this.Chart1.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    this.Chart1.ChartAreas["Default"].AxisY.Title = "กำไร (Profit)";
                    try
                    {
                        // Whole-month totals used for the series name. The filters match the
                        // per-day queries below, so the bracketed figure equals the sum of the
                        // daily points. Only rows whose Status is NULL are counted.
                        command.CommandText = "SELECT SUM(Sell.ProfitVat) AS 'ProfitVat',SUM(Sell.Profit) AS 'Profit' FROM Sell WHERE MONTH(Sell.DateTime) = " + month.ToString() + " AND YEAR(Sell.DateTime) = " + year.ToString() + " AND Sell.Status IS NULL";
                        // SelectedIndex 0 is the every-branch entry. Any other entry limits the
                        // query to that entry's branch number.
                        if (this.cbBranchName.SelectedIndex != 0)
                        {
                            command.CommandText = command.CommandText + " AND Sell.BranchNumber = " + branchNumber.ToString();
                        }
                        profit = new decimal(0);
                        profitVat = new decimal(0);
                        reader = command.ExecuteReader();
                        // A SUM with no GROUP BY always returns one row, holding NULL when no sale
                        // matches. Read therefore succeeds, and the NULL checks turn an empty
                        // month into zero.
                        if (reader.Read())
                        {
                            // Positions 0 and 1 match the order of the two SUM columns in the
                            // SELECT above.
                            if (!reader.IsDBNull(0))
                            {
                                profitVat = reader.GetDecimal(0);
                            }
                            else
                            {
                                profitVat = new decimal(0);
                            }
                            if (!reader.IsDBNull(1))
                            {
                                profit = reader.GetDecimal(1);
                            }
                            else
                            {
                                profit = new decimal(0);
                            }
                        }
                        reader.Close();
                    }
                    catch (Exception exception)
                    {
                        // The connection is closed again at the end. SqlConnection.Close on a
                        // closed connection does nothing.
                        connection.Close();
                        // A failed total query skips the whole day loop. The TOTAL row below is
                        // still added, with zero sums.
                        success = false;
                        message = exception.Message;
                    }
                    if (success)
                    {
                        // The legend shows the period total in brackets after the base name, using
                        // the same comma format as the grid.
                        beforeTaxName = beforeTaxName + " (" + profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        afterTaxName = afterTaxName + " (" + profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // Index 0 charts profit before tax (ProfitVat) and index 1 charts profit
                        // after tax (Profit). Only one series is added per search.
                        if (this.cbProfitType.SelectedIndex == 0)
                        {
                            // The points below look this series up by its exact name, so the name
                            // must not change between Add and AddXY.
                            this.Chart1.Series.Add(beforeTaxName);
                            // When the box is unchecked, the label settings of the new series are
                            // left as they are.
                            if (this.cbShowProfitNum.Checked)
                            {
                                this.Chart1.Series[beforeTaxName].ShowLabelAsValue = true;
                                this.Chart1.Series[beforeTaxName].SmartLabels.Enabled = true;
                            }
                        }
                        else
                        {
                            // Same steps for profit after tax. The series name carries the Profit
                            // total instead of the ProfitVat total.
                            this.Chart1.Series.Add(afterTaxName);
                            if (this.cbShowProfitNum.Checked)
                            {
                                this.Chart1.Series[afterTaxName].ShowLabelAsValue = true;
                                this.Chart1.Series[afterTaxName].SmartLabels.Enabled = true;
                            }
                        }
                        // Always 31 rows, whatever the length of the month. A day the month lacks
                        // matches no sale and no expense, so its row comes out as all zeros.
                        for (int day = 1; day <= 31; day++)
                        {
                            // NewRow gives a detached row with all thirteen columns of the table.
                            // The row joins the table only if this day succeeds.
                            row = this.ReportDataSet.Tables["Report"].NewRow();
                            // "#00" pads to two digits, so day 5 becomes "05".
                            row["TimeDetail"] = day.ToString("#00");
                            try
                            {
                                // Per-day sales sums. ProfitVat and TotalPrice fill the first
                                // column set, Profit and PriceBV the second.
                                command.CommandText = "SELECT SUM(Sell.ProfitVat) AS 'ProfitVat',SUM(Sell.Profit) AS 'Profit',SUM(Sell.PriceBV) AS 'PriceBV',SUM(Sell.TotalPrice) AS 'TotalPrice' FROM Sell WHERE DAY(Sell.DateTime) = " + day.ToString() + " AND MONTH(Sell.DateTime) = " + month.ToString() + " AND YEAR(Sell.DateTime) = " + year.ToString() + " AND Sell.Status IS NULL";
                                if (this.cbBranchName.SelectedIndex != 0)
                                {
                                    command.CommandText = command.CommandText + " AND Sell.BranchNumber = " + branchNumber.ToString();
                                }
                                // priceBV and totalPrice are not reset here. Both paths inside the
                                // Read branch assign them, and the aggregate always yields a row
                                // to read.
                                profit = new decimal(0);
                                profitVat = new decimal(0);
                                reader = command.ExecuteReader();
                                if (reader.Read())
                                {
                                    // GetOrdinal matches the AS aliases in the SELECT, so renaming
                                    // an alias there needs the same change here.
                                    ordinal = reader.GetOrdinal("ProfitVat");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        profitVat = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        profitVat = new decimal(0);
                                    }
                                    ordinal = reader.GetOrdinal("Profit");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        profit = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        profit = new decimal(0);
                                    }
                                    ordinal = reader.GetOrdinal("PriceBV");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        priceBV = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        priceBV = new decimal(0);
                                    }
                                    ordinal = reader.GetOrdinal("TotalPrice");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        totalPrice = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        totalPrice = new decimal(0);
                                    }
                                }
                                reader.Close();
                                // Expenses have a single Amount column. It is summed by PayDate
                                // for the same day and branch, under the same Status IS NULL rule
                                // as sales.
                                command.CommandText = "SELECT SUM(Expensed.Amount) AS 'Expensed' FROM Expensed WHERE DAY(Expensed.PayDate) = " + day.ToString() + " AND MONTH(Expensed.PayDate) = " + month.ToString() + " AND YEAR(Expensed.PayDate) = " + year.ToString() + " AND Expensed.Status IS NULL";
                                if (this.cbBranchName.SelectedIndex != 0)
                                {
                                    command.CommandText = command.CommandText + " AND Expensed.BranchNumber = " + branchNumber.ToString();
                                }
                                // Both values are reset before the read. expensed is then set from
                                // expensedVat once the read is done.
                                expensedVat = new decimal(0);
                                expensed = new decimal(0);
                                reader = command.ExecuteReader();
                                if (reader.Read())
                                {
                                    ordinal = reader.GetOrdinal("Expensed");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        // The single Amount sum is stored in expensedVat first and
                                        // copied to expensed below.
                                        expensedVat = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        expensedVat = new decimal(0);
                                    }
                                }
                                reader.Close();
                                // The same expense figure is subtracted in both halves of the
                                // grid.
                                expensed = expensedVat;
                            }
                            catch (Exception exception)
                            {
                                // Closing here means no further query can run. Setting success to
                                // false is what actually skips the steps that follow.
                                connection.Close();
                                success = false;
                                message = exception.Message;
                                // Pushes day past 31 so the loop ends after this pass. Because
                                // success is now false, no row is added for the failed day.
                                day = 32;
                            }
                            // This is false only for the day that failed, since the loop ends
                            // right after it.
                            if (success)
                            {
                                if (this.cbProfitType.SelectedIndex == 0)
                                {
                                    // The X value is the day as text, so points appear in the
                                    // order they are added.
                                    this.Chart1.Series[beforeTaxName].Points.AddXY(day.ToString(), new object[] { profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
                                }
                                else
                                {
                                    // The after-tax point uses profit, which matches the series
                                    // name built from the Profit total.
                                    this.Chart1.Series[afterTaxName].Points.AddXY(day.ToString(), new object[] { profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
                                }
                                // PriceVat takes TotalPrice and Price takes PriceBV. Each
                                // percentage below divides by the sales figure from its own half.
                                row["PriceVat"] = totalPrice;
                                // ProfitVat is the before-expense profit of the first column set,
                                // and ExpensedVat holds the day's expense sum.
                                row["ProfitVat"] = profitVat;
                                row["ExpensedVat"] = expensedVat;
                                // Example: profit 500 and expenses 200 give 300. The result goes
                                // negative when expenses exceed profit.
                                profitVatAfterExpensed = profitVat - expensedVat;
                                row["ProfitVatAfterExpensed"] = profitVatAfterExpensed;
                                // Guards against dividing by zero. A day with no sales, or with a
                                // total that is not positive, shows 0%.
                                if (totalPrice > new decimal(0))
                                {
                                    // Example: profit 250 on sales of 1,000 gives 25. The value is
                                    // then rounded by formatting it with
                                    // GetDecimalPlacesFormatString and parsing it back, so the
                                    // stored percentage has the decimals of that text. The text
                                    // must therefore parse with Convert.ToDecimal in the current
                                    // culture.
                                    percentProfitVat = new decimal(100) * profitVat / totalPrice;
                                    // If the format string were "0.00", 25.1234 would become
                                    // "25.12" and parse back as 25.12. The real pattern comes from
                                    // myClass.
                                    percentProfitVat = Convert.ToDecimal(percentProfitVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Example: profit 500, expenses 200 and sales of 2,000 give
                                    // 100 × 300 / 2,000 = 15.
                                    percentProfitVatAfterExpensed = new decimal(100) * profitVatAfterExpensed / totalPrice;
                                    percentProfitVatAfterExpensed = Convert.ToDecimal(percentProfitVatAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                }
                                else
                                {
                                    // Both percentages of this half fall to 0 together, since they
                                    // share the same divisor.
                                    percentProfitVat = new decimal(0);
                                    percentProfitVatAfterExpensed = new decimal(0);
                                }
                                row["PercentProfitVat"] = percentProfitVat;
                                row["PercentProfitVatAfterExpensed"] = percentProfitVatAfterExpensed;
                                // The second column set starts here: sales come from PriceBV and
                                // profit from Profit.
                                row["Price"] = priceBV;
                                row["Profit"] = profit;
                                row["Expensed"] = expensed;
                                // Example: profit 400 and expenses 200 give 200. The same expense
                                // figure is subtracted as in the first half.
                                profitAfterExpensed = profit - expensed;
                                row["ProfitAfterExpensed"] = profitAfterExpensed;
                                // Checked separately from totalPrice, because PriceBV and
                                // TotalPrice are summed from different Sell columns and one can be
                                // zero while the other is not.
                                if (priceBV > new decimal(0))
                                {
                                    // Same rounding as above, but against PriceBV for the second
                                    // column set.
                                    percentProfit = new decimal(100) * profit / priceBV;
                                    percentProfit = Convert.ToDecimal(percentProfit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    // Example: 200 left after expenses on a PriceBV of 1,000 gives
                                    // 20.
                                    percentProfitAfterExpensed = new decimal(100) * profitAfterExpensed / priceBV;
                                    percentProfitAfterExpensed = Convert.ToDecimal(percentProfitAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                }
                                else
                                {
                                    percentProfit = new decimal(0);
                                    percentProfitAfterExpensed = new decimal(0);
                                }
                                row["PercentProfit"] = percentProfit;
                                row["PercentProfitAfterExpensed"] = percentProfitAfterExpensed;
                                // Only rows that reach this point feed the sums below, so the
                                // TOTAL row is built from the rows shown.
                                this.ReportDataSet.Tables["Report"].Rows.Add(row);
                                // Sums are kept of the raw amounts, not of the percentages, so the
                                // TOTAL row can compute its own ratio.
                                sumTotalPrice = sumTotalPrice + totalPrice;
                                sumProfitVat = sumProfitVat + profitVat;
                                sumExpensedVat = sumExpensedVat + expensedVat;
                                sumProfitVatAfterExpensed = sumProfitVatAfterExpensed + profitVatAfterExpensed;
                                sumPriceBV = sumPriceBV + priceBV;
                                sumProfit = sumProfit + profit;
                                sumExpensed = sumExpensed + expensed;
                                sumProfitAfterExpensed = sumProfitAfterExpensed + profitAfterExpensed;
                            }
                        }
                    }
                    // Makes the chart recompute its axes now that the points are in place.
                    this.Chart1.ChartAreas["Default"].ReCalc();
                    // In the TOTAL row the amounts are the sums, and the percentages are
                    // recomputed from those sums rather than averaged.
                    row = this.ReportDataSet.Tables["Report"].NewRow();
                    // The label is fixed text and does not count rows. The TOTAL row is added even
                    // after a failed query, in which case the sums cover only the days added
                    // before the failure.
                    row["TimeDetail"] = "TOTAL 31 DAYS";
                    row["PriceVat"] = sumTotalPrice;
                    row["ProfitVat"] = sumProfitVat;
                    row["ExpensedVat"] = sumExpensedVat;
                    row["ProfitVatAfterExpensed"] = sumProfitVatAfterExpensed;
                    // Zero sums, as in a month with no sales or after an early failure, give 0%
                    // instead of a division by zero.
                    if (sumTotalPrice > new decimal(0))
                    {
                        // Example: day one has profit 10 on sales of 100 (10%) and day two has 90
                        // on 300 (30%). The total is 100 on 400, which is 25%, not the 20%
                        // average.
                        percentProfitVat = new decimal(100) * sumProfitVat / sumTotalPrice;
                        percentProfitVat = Convert.ToDecimal(percentProfitVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        percentProfitVatAfterExpensed = new decimal(100) * sumProfitVatAfterExpensed / sumTotalPrice;
                        percentProfitVatAfterExpensed = Convert.ToDecimal(percentProfitVatAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                    }
                    else
                    {
                        percentProfitVat = new decimal(0);
                        percentProfitVatAfterExpensed = new decimal(0);
                    }
                    row["PercentProfitVat"] = percentProfitVat;
                    row["PercentProfitVatAfterExpensed"] = percentProfitVatAfterExpensed;
                    // The second-half totals follow the same pattern, measured against sumPriceBV.
                    row["Price"] = sumPriceBV;
                    row["Profit"] = sumProfit;
                    row["Expensed"] = sumExpensed;
                    row["ProfitAfterExpensed"] = sumProfitAfterExpensed;
                    if (sumPriceBV > new decimal(0))
                    {
                        percentProfit = new decimal(100) * sumProfit / sumPriceBV;
                        percentProfit = Convert.ToDecimal(percentProfit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        percentProfitAfterExpensed = new decimal(100) * sumProfitAfterExpensed / sumPriceBV;
                        percentProfitAfterExpensed = Convert.ToDecimal(percentProfitAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                    }
                    else
                    {
                        percentProfit = new decimal(0);
                        percentProfitAfterExpensed = new decimal(0);
                    }
                    row["PercentProfit"] = percentProfit;
                    row["PercentProfitAfterExpensed"] = percentProfitAfterExpensed;
                    // Added last, after every period row that was added.
                    this.ReportDataSet.Tables["Report"].Rows.Add(row);
                    // Returns to the first row and resizes columns to the new figures. The item
                    // count includes the TOTAL row, so a full daily report shows 32.
                    this.dtG01.MoveTo(0);
                    this.dtG01.AutoSizeColumns();
                    this.lbNumberItems2.Text = this.dtG01.RowCount.ToString() + " รายการ";
                }
                else if (this.cbReportType.SelectedIndex == 1)
                {
                    // The monthly report uses only the start year picker.
                    year = this.dpStartYear.Value.Year;
                    // The caption shows only the year, since each row names its own month.
                    this.dtG01.RootTable.Columns["TimeDetail"].Caption = "เดือน ( " + year.ToString() + " )";
                    // Clearing the rows before the loop keeps rows of an earlier search out of
                    // this report.
                    this.ReportDataSet.Tables["Report"].Rows.Clear();
                    this.Chart1.Titles.Clear();
                    this.lbGridDetail.Text = "Profit Report Monthly Before Expensed " + year.ToString();
                    this.Chart1.Titles.Add(this.lbGridDetail.Text);
                    this.Chart1.ChartAreas["Default"].AxisX.Title = "เดือน (Month)";
                    this.Chart1.ChartAreas["Default"].AxisY.Title = "กำไร (Profit)";
                    try
                    {
                        // Whole-year totals for the series name, filtered the same way as the
                        // per-month queries below.
                        command.CommandText = "SELECT SUM(Sell.ProfitVat) AS 'ProfitVat',SUM(Sell.Profit) AS 'Profit' FROM Sell WHERE YEAR(Sell.DateTime) = " + year.ToString() + " AND Sell.Status IS NULL";
                        if (this.cbBranchName.SelectedIndex != 0)
                        {
                            command.CommandText = command.CommandText + " AND Sell.BranchNumber = " + branchNumber.ToString();
                        }
                        profit = new decimal(0);
                        profitVat = new decimal(0);
                        reader = command.ExecuteReader();
                        // As in the daily report, the aggregate always returns one row, and NULL
                        // sums become zero.
                        if (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                profitVat = reader.GetDecimal(0);
                            }
                            else
                            {
                                profitVat = new decimal(0);
                            }
                            if (!reader.IsDBNull(1))
                            {
                                profit = reader.GetDecimal(1);
                            }
                            else
                            {
                                profit = new decimal(0);
                            }
                        }
                        reader.Close();
                    }
                    catch (Exception exception)
                    {
                        // A failed year total skips the month loop. The TOTAL row below is still
                        // added, with zero sums.
                        connection.Close();
                        success = false;
                        message = exception.Message;
                    }
                    if (success)
                    {
                        // If the comma format used two decimals, a year total of 1234.5 would
                        // append " (1,234.50)" to the base name.
                        beforeTaxName = beforeTaxName + " (" + profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        afterTaxName = afterTaxName + " (" + profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        if (this.cbProfitType.SelectedIndex == 0)
                        {
                            this.Chart1.Series.Add(beforeTaxName);
                            if (this.cbShowProfitNum.Checked)
                            {
                                this.Chart1.Series[beforeTaxName].ShowLabelAsValue = true;
                                this.Chart1.Series[beforeTaxName].SmartLabels.Enabled = true;
                            }
                        }
                        else
                        {
                            this.Chart1.Series.Add(afterTaxName);
                            if (this.cbShowProfitNum.Checked)
                            {
                                this.Chart1.Series[afterTaxName].ShowLabelAsValue = true;
                                this.Chart1.Series[afterTaxName].SmartLabels.Enabled = true;
                            }
                        }
                        // Twelve rows, one per calendar month.
                        for (int monthIndex = 1; monthIndex <= 12; monthIndex++)
                        {
                            row = this.ReportDataSet.Tables["Report"].NewRow();
                            // Example: month 3 gives "03. " followed by the month name from
                            // ConvertIntToMonthText.
                            row["TimeDetail"] = monthIndex.ToString("#00") + ". " + this.myClass.ConvertIntToMonthText(monthIndex);
                            try
                            {
                                // Same sums as the daily query, with the day condition dropped.
                                command.CommandText = "SELECT SUM(Sell.ProfitVat) AS 'ProfitVat',SUM(Sell.Profit) AS 'Profit',SUM(Sell.PriceBV) AS 'PriceBV',SUM(Sell.TotalPrice) AS 'TotalPrice' FROM Sell WHERE MONTH(Sell.DateTime) = " + monthIndex.ToString() + " AND YEAR(Sell.DateTime) = " + year.ToString() + " AND Sell.Status IS NULL";
                                if (this.cbBranchName.SelectedIndex != 0)
                                {
                                    command.CommandText = command.CommandText + " AND Sell.BranchNumber = " + branchNumber.ToString();
                                }
                                profit = new decimal(0);
                                profitVat = new decimal(0);
                                reader = command.ExecuteReader();
                                if (reader.Read())
                                {
                                    ordinal = reader.GetOrdinal("ProfitVat");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        profitVat = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        profitVat = new decimal(0);
                                    }
                                    ordinal = reader.GetOrdinal("Profit");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        profit = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        profit = new decimal(0);
                                    }
                                    ordinal = reader.GetOrdinal("PriceBV");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        priceBV = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        priceBV = new decimal(0);
                                    }
                                    ordinal = reader.GetOrdinal("TotalPrice");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        totalPrice = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        totalPrice = new decimal(0);
                                    }
                                }
                                reader.Close();
                                // Expenses for the whole month, matched by PayDate.
                                command.CommandText = "SELECT SUM(Expensed.Amount) AS 'Expensed' FROM Expensed WHERE MONTH(Expensed.PayDate) = " + monthIndex.ToString() + " AND YEAR(Expensed.PayDate) = " + year.ToString() + " AND Expensed.Status IS NULL";
                                if (this.cbBranchName.SelectedIndex != 0)
                                {
                                    command.CommandText = command.CommandText + " AND Expensed.BranchNumber = " + branchNumber.ToString();
                                }
                                expensedVat = new decimal(0);
                                expensed = new decimal(0);
                                reader = command.ExecuteReader();
                                if (reader.Read())
                                {
                                    ordinal = reader.GetOrdinal("Expensed");
                                    if (!reader.IsDBNull(ordinal))
                                    {
                                        expensedVat = reader.GetDecimal(ordinal);
                                    }
                                    else
                                    {
                                        expensedVat = new decimal(0);
                                    }
                                }
                                reader.Close();
                                // The same expense figure is subtracted in both halves, as in the
                                // daily report.
                                expensed = expensedVat;
                            }
                            catch (Exception exception)
                            {
                                // Same failure handling as in the daily loop: close the
                                // connection, record the message and end the loop.
                                connection.Close();
                                success = false;
                                message = exception.Message;
                                // Any value over 12 ends the loop. No row is added for the failed
                                // month.
                                monthIndex = 32;
                            }
                            if (success)
                            {
                                if (this.cbProfitType.SelectedIndex == 0)
                                {
                                    // The X value is the month number as text, such as "3", while
                                    // the grid row shows "03." followed by the month name.
                                    this.Chart1.Series[beforeTaxName].Points.AddXY(monthIndex.ToString(), new object[] { profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
                                }
                                else
                                {
                                    this.Chart1.Series[afterTaxName].Points.AddXY(monthIndex.ToString(), new object[] { profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
                                }
                                row["PriceVat"] = totalPrice;
                                row["ProfitVat"] = profitVat;
                                row["ExpensedVat"] = expensedVat;
                                profitVatAfterExpensed = profitVat - expensedVat;
                                row["ProfitVatAfterExpensed"] = profitVatAfterExpensed;
                                // A month with no sales shows 0% instead of dividing by zero.
                                if (totalPrice > new decimal(0))
                                {
                                    // Example: profit 300 on sales of 1,200 gives 25.
                                    percentProfitVat = new decimal(100) * profitVat / totalPrice;
                                    percentProfitVat = Convert.ToDecimal(percentProfitVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    percentProfitVatAfterExpensed = new decimal(100) * profitVatAfterExpensed / totalPrice;
                                    percentProfitVatAfterExpensed = Convert.ToDecimal(percentProfitVatAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                }
                                else
                                {
                                    percentProfitVat = new decimal(0);
                                    percentProfitVatAfterExpensed = new decimal(0);
                                }
                                row["PercentProfitVat"] = percentProfitVat;
                                row["PercentProfitVatAfterExpensed"] = percentProfitVatAfterExpensed;
                                row["Price"] = priceBV;
                                row["Profit"] = profit;
                                row["Expensed"] = expensed;
                                profitAfterExpensed = profit - expensed;
                                row["ProfitAfterExpensed"] = profitAfterExpensed;
                                if (priceBV > new decimal(0))
                                {
                                    percentProfit = new decimal(100) * profit / priceBV;
                                    percentProfit = Convert.ToDecimal(percentProfit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    percentProfitAfterExpensed = new decimal(100) * profitAfterExpensed / priceBV;
                                    percentProfitAfterExpensed = Convert.ToDecimal(percentProfitAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                }
                                else
                                {
                                    percentProfit = new decimal(0);
                                    percentProfitAfterExpensed = new decimal(0);
                                }
                                row["PercentProfit"] = percentProfit;
                                row["PercentProfitAfterExpensed"] = percentProfitAfterExpensed;
                                // Sums grow only for months that produced a row.
                                this.ReportDataSet.Tables["Report"].Rows.Add(row);
                                sumTotalPrice = sumTotalPrice + totalPrice;
                                sumProfitVat = sumProfitVat + profitVat;
                                sumExpensedVat = sumExpensedVat + expensedVat;
                                sumProfitVatAfterExpensed = sumProfitVatAfterExpensed + profitVatAfterExpensed;
                                sumPriceBV = sumPriceBV + priceBV;
                                sumProfit = sumProfit + profit;
                                sumExpensed = sumExpensed + expensed;
                                sumProfitAfterExpensed = sumProfitAfterExpensed + profitAfterExpensed;
                            }
                        }
                    }
                    this.Chart1.ChartAreas["Default"].ReCalc();
                    // As in the daily report, this TOTAL row is added even after a failed query.
                    row = this.ReportDataSet.Tables["Report"].NewRow();
                    // Closes the table with totals. With all twelve months present, the grid holds
                    // 13 rows.
                    row["TimeDetail"] = "TOTAL 12 MONTHS";
                    row["PriceVat"] = sumTotalPrice;
                    row["ProfitVat"] = sumProfitVat;
                    row["ExpensedVat"] = sumExpensedVat;
                    row["ProfitVatAfterExpensed"] = sumProfitVatAfterExpensed;
                    if (sumTotalPrice > new decimal(0))
                    {
                        // The percentage comes from the yearly sums, not from an average of the
                        // monthly percentages.
                        percentProfitVat = new decimal(100) * sumProfitVat / sumTotalPrice;
                        percentProfitVat = Convert.ToDecimal(percentProfitVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        percentProfitVatAfterExpensed = new decimal(100) * sumProfitVatAfterExpensed / sumTotalPrice;
                        percentProfitVatAfterExpensed = Convert.ToDecimal(percentProfitVatAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                    }
                    else
                    {
                        percentProfitVat = new decimal(0);
                        percentProfitVatAfterExpensed = new decimal(0);
                    }
                    row["PercentProfitVat"] = percentProfitVat;
                    row["PercentProfitVatAfterExpensed"] = percentProfitVatAfterExpensed;
                    row["Price"] = sumPriceBV;
                    row["Profit"] = sumProfit;
                    row["Expensed"] = sumExpensed;
                    row["ProfitAfterExpensed"] = sumProfitAfterExpensed;
                    if (sumPriceBV > new decimal(0))
                    {
                        percentProfit = new decimal(100) * sumProfit / sumPriceBV;
                        percentProfit = Convert.ToDecimal(percentProfit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        percentProfitAfterExpensed = new decimal(100) * sumProfitAfterExpensed / sumPriceBV;
                        percentProfitAfterExpensed = Convert.ToDecimal(percentProfitAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                    }
                    else
                    {
                        percentProfit = new decimal(0);
                        percentProfitAfterExpensed = new decimal(0);
                    }
                    row["PercentProfit"] = percentProfit;
                    row["PercentProfitAfterExpensed"] = percentProfitAfterExpensed;
                    this.ReportDataSet.Tables["Report"].Rows.Add(row);
                    // Makes the first month the current row again after the table was refilled.
                    this.dtG01.MoveTo(0);
                    this.dtG01.AutoSizeColumns();
                    this.lbNumberItems2.Text = this.dtG01.RowCount.ToString() + " รายการ";
                }
                else if (this.cbReportType.SelectedIndex == 2)
                {
                    // Only the year part of each picker is used.
                    startYear = this.dpStartYear.Value.Year;
                    endYear = this.dpEndYear.Value.Year;
                    // The caption carries both end years of the range.
                    this.dtG01.RootTable.Columns["TimeDetail"].Caption = "ปี " + startYear.ToString() + " - " + endYear.ToString();
                    // Rows are cleared before the range check, so a rejected range leaves an empty
                    // grid.
                    this.ReportDataSet.Tables["Report"].Rows.Clear();
                    // The end year must be strictly later than the start year. Equal years produce
                    // the message below and no rows.
                    if (endYear > startYear)
                    {
                        // Title and axes change only for an accepted range. A rejected range keeps
                        // the previous title and axis titles, while the series are already gone.
                        this.Chart1.Titles.Clear();
                        this.lbGridDetail.Text = "Profit Report Yearly Before Expensed ( " + startYear.ToString() + " to " + endYear.ToString() + " ) ";
                        this.Chart1.Titles.Add(this.lbGridDetail.Text);
                        this.Chart1.ChartAreas["Default"].AxisX.Title = "ปี (Year)";
                        this.Chart1.ChartAreas["Default"].AxisY.Title = "กำไร (Profit)";
                        try
                        {
                            // The range is inclusive: 2019 to 2021 sums all three years for the
                            // series name.
                            command.CommandText = "SELECT SUM(Sell.ProfitVat) AS 'ProfitVat',SUM(Sell.Profit) AS 'Profit' FROM Sell WHERE YEAR(Sell.DateTime) >= " + startYear.ToString() + " AND YEAR(Sell.DateTime) <= " + endYear.ToString() + " AND Sell.Status IS NULL";
                            if (this.cbBranchName.SelectedIndex != 0)
                            {
                                command.CommandText = command.CommandText + " AND Sell.BranchNumber = " + branchNumber.ToString();
                            }
                            profit = new decimal(0);
                            profitVat = new decimal(0);
                            reader = command.ExecuteReader();
                            if (reader.Read())
                            {
                                if (!reader.IsDBNull(0))
                                {
                                    profitVat = reader.GetDecimal(0);
                                }
                                else
                                {
                                    profitVat = new decimal(0);
                                }
                                if (!reader.IsDBNull(1))
                                {
                                    profit = reader.GetDecimal(1);
                                }
                                else
                                {
                                    profit = new decimal(0);
                                }
                            }
                            reader.Close();
                        }
                        catch (Exception exception)
                        {
                            // A failed range total skips the year loop. The TOTAL row is skipped
                            // too, because it depends on success.
                            connection.Close();
                            success = false;
                            message = exception.Message;
                        }
                        if (success)
                        {
                            beforeTaxName = beforeTaxName + " (" + profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            afterTaxName = afterTaxName + " (" + profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            if (this.cbProfitType.SelectedIndex == 0)
                            {
                                this.Chart1.Series.Add(beforeTaxName);
                                if (this.cbShowProfitNum.Checked)
                                {
                                    this.Chart1.Series[beforeTaxName].ShowLabelAsValue = true;
                                    this.Chart1.Series[beforeTaxName].SmartLabels.Enabled = true;
                                }
                            }
                            else
                            {
                                this.Chart1.Series.Add(afterTaxName);
                                if (this.cbShowProfitNum.Checked)
                                {
                                    this.Chart1.Series[afterTaxName].ShowLabelAsValue = true;
                                    this.Chart1.Series[afterTaxName].SmartLabels.Enabled = true;
                                }
                            }
                            // One row per year, with both end years included.
                            for (int yearIndex = startYear; yearIndex <= endYear; yearIndex++)
                            {
                                row = this.ReportDataSet.Tables["Report"].NewRow();
                                // A plain year number, so the rows read as consecutive years.
                                row["TimeDetail"] = yearIndex.ToString();
                                try
                                {
                                    // Only YEAR is compared, so each row covers a whole calendar
                                    // year of sales.
                                    command.CommandText = "SELECT SUM(Sell.ProfitVat) AS 'ProfitVat',SUM(Sell.Profit) AS 'Profit',SUM(Sell.PriceBV) AS 'PriceBV',SUM(Sell.TotalPrice) AS 'TotalPrice' FROM Sell WHERE YEAR(Sell.DateTime) = " + yearIndex.ToString() + " AND Sell.Status IS NULL";
                                    if (this.cbBranchName.SelectedIndex != 0)
                                    {
                                        command.CommandText = command.CommandText + " AND Sell.BranchNumber = " + branchNumber.ToString();
                                    }
                                    profit = new decimal(0);
                                    profitVat = new decimal(0);
                                    reader = command.ExecuteReader();
                                    if (reader.Read())
                                    {
                                        ordinal = reader.GetOrdinal("ProfitVat");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            profitVat = reader.GetDecimal(ordinal);
                                        }
                                        else
                                        {
                                            profitVat = new decimal(0);
                                        }
                                        ordinal = reader.GetOrdinal("Profit");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            profit = reader.GetDecimal(ordinal);
                                        }
                                        else
                                        {
                                            profit = new decimal(0);
                                        }
                                        ordinal = reader.GetOrdinal("PriceBV");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            priceBV = reader.GetDecimal(ordinal);
                                        }
                                        else
                                        {
                                            priceBV = new decimal(0);
                                        }
                                        ordinal = reader.GetOrdinal("TotalPrice");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            totalPrice = reader.GetDecimal(ordinal);
                                        }
                                        else
                                        {
                                            totalPrice = new decimal(0);
                                        }
                                    }
                                    reader.Close();
                                    // Expenses for the whole year, matched by PayDate.
                                    command.CommandText = "SELECT SUM(Expensed.Amount) AS 'Expensed' FROM Expensed WHERE YEAR(Expensed.PayDate) = " + yearIndex.ToString() + " AND Expensed.Status IS NULL";
                                    if (this.cbBranchName.SelectedIndex != 0)
                                    {
                                        command.CommandText = command.CommandText + " AND Expensed.BranchNumber = " + branchNumber.ToString();
                                    }
                                    expensedVat = new decimal(0);
                                    expensed = new decimal(0);
                                    reader = command.ExecuteReader();
                                    if (reader.Read())
                                    {
                                        ordinal = reader.GetOrdinal("Expensed");
                                        if (!reader.IsDBNull(ordinal))
                                        {
                                            expensedVat = reader.GetDecimal(ordinal);
                                        }
                                        else
                                        {
                                            expensedVat = new decimal(0);
                                        }
                                    }
                                    reader.Close();
                                    // As in the other reports, the expense sum is used unchanged
                                    // in both halves.
                                    expensed = expensedVat;
                                }
                                catch (Exception exception)
                                {
                                    connection.Close();
                                    success = false;
                                    message = exception.Message;
                                    // Makes the loop condition false after this pass.
                                    yearIndex = endYear + 1;
                                }
                                if (success)
                                {
                                    if (this.cbProfitType.SelectedIndex == 0)
                                    {
                                        // The X value is the year as text, matching the grid row.
                                        this.Chart1.Series[beforeTaxName].Points.AddXY(yearIndex.ToString(), new object[] { profitVat.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
                                    }
                                    else
                                    {
                                        this.Chart1.Series[afterTaxName].Points.AddXY(yearIndex.ToString(), new object[] { profit.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) });
                                    }
                                    row["PriceVat"] = totalPrice;
                                    row["ProfitVat"] = profitVat;
                                    row["ExpensedVat"] = expensedVat;
                                    profitVatAfterExpensed = profitVat - expensedVat;
                                    row["ProfitVatAfterExpensed"] = profitVatAfterExpensed;
                                    // A year with no sales shows 0% instead of dividing by zero.
                                    if (totalPrice > new decimal(0))
                                    {
                                        // Example: profit 2,000 on sales of 10,000 gives 20.
                                        percentProfitVat = new decimal(100) * profitVat / totalPrice;
                                        percentProfitVat = Convert.ToDecimal(percentProfitVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        percentProfitVatAfterExpensed = new decimal(100) * profitVatAfterExpensed / totalPrice;
                                        percentProfitVatAfterExpensed = Convert.ToDecimal(percentProfitVatAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        percentProfitVat = new decimal(0);
                                        percentProfitVatAfterExpensed = new decimal(0);
                                    }
                                    row["PercentProfitVat"] = percentProfitVat;
                                    row["PercentProfitVatAfterExpensed"] = percentProfitVatAfterExpensed;
                                    row["Price"] = priceBV;
                                    row["Profit"] = profit;
                                    row["Expensed"] = expensed;
                                    profitAfterExpensed = profit - expensed;
                                    row["ProfitAfterExpensed"] = profitAfterExpensed;
                                    if (priceBV > new decimal(0))
                                    {
                                        percentProfit = new decimal(100) * profit / priceBV;
                                        percentProfit = Convert.ToDecimal(percentProfit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                        percentProfitAfterExpensed = new decimal(100) * profitAfterExpensed / priceBV;
                                        percentProfitAfterExpensed = Convert.ToDecimal(percentProfitAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        percentProfit = new decimal(0);
                                        percentProfitAfterExpensed = new decimal(0);
                                    }
                                    row["PercentProfit"] = percentProfit;
                                    row["PercentProfitAfterExpensed"] = percentProfitAfterExpensed;
                                    // A year row is added only when both of its queries succeeded.
                                    this.ReportDataSet.Tables["Report"].Rows.Add(row);
                                    sumTotalPrice = sumTotalPrice + totalPrice;
                                    sumProfitVat = sumProfitVat + profitVat;
                                    sumExpensedVat = sumExpensedVat + expensedVat;
                                    sumProfitVatAfterExpensed = sumProfitVatAfterExpensed + profitVatAfterExpensed;
                                    sumPriceBV = sumPriceBV + priceBV;
                                    sumProfit = sumProfit + profit;
                                    sumExpensed = sumExpensed + expensed;
                                    sumProfitAfterExpensed = sumProfitAfterExpensed + profitAfterExpensed;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This path runs no query. The message is shown at the end, and the
                        // connection is simply closed.
                        success = false;
                        message = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                    // Runs even when the range was rejected, leaving an empty chart because the
                    // series were cleared above.
                    this.Chart1.ChartAreas["Default"].ReCalc();
                    // Unlike the daily and monthly reports, the TOTAL row here needs success. A
                    // failure leaves only the years added before it, and no total.
                    if (success)
                    {
                        row = this.ReportDataSet.Tables["Report"].NewRow();
                        // The count is taken before the TOTAL row is added, so 2019 to 2021 gives
                        // "TOTAL 3 YEARS".
                        row["TimeDetail"] = "TOTAL " + this.ReportDataSet.Tables["Report"].Rows.Count.ToString() + " YEARS";
                        row["PriceVat"] = sumTotalPrice;
                        row["ProfitVat"] = sumProfitVat;
                        row["ExpensedVat"] = sumExpensedVat;
                        row["ProfitVatAfterExpensed"] = sumProfitVatAfterExpensed;
                        if (sumTotalPrice > new decimal(0))
                        {
                            percentProfitVat = new decimal(100) * sumProfitVat / sumTotalPrice;
                            percentProfitVat = Convert.ToDecimal(percentProfitVat.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            percentProfitVatAfterExpensed = new decimal(100) * sumProfitVatAfterExpensed / sumTotalPrice;
                            percentProfitVatAfterExpensed = Convert.ToDecimal(percentProfitVatAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        }
                        else
                        {
                            percentProfitVat = new decimal(0);
                            percentProfitVatAfterExpensed = new decimal(0);
                        }
                        row["PercentProfitVat"] = percentProfitVat;
                        row["PercentProfitVatAfterExpensed"] = percentProfitVatAfterExpensed;
                        row["Price"] = sumPriceBV;
                        row["Profit"] = sumProfit;
                        row["Expensed"] = sumExpensed;
                        row["ProfitAfterExpensed"] = sumProfitAfterExpensed;
                        if (sumPriceBV > new decimal(0))
                        {
                            percentProfit = new decimal(100) * sumProfit / sumPriceBV;
                            percentProfit = Convert.ToDecimal(percentProfit.ToString(this.myClass.GetDecimalPlacesFormatString()));
                            percentProfitAfterExpensed = new decimal(100) * sumProfitAfterExpensed / sumPriceBV;
                            percentProfitAfterExpensed = Convert.ToDecimal(percentProfitAfterExpensed.ToString(this.myClass.GetDecimalPlacesFormatString()));
                        }
                        else
                        {
                            percentProfit = new decimal(0);
                            percentProfitAfterExpensed = new decimal(0);
                        }
                        row["PercentProfit"] = percentProfit;
                        row["PercentProfitAfterExpensed"] = percentProfitAfterExpensed;
                        this.ReportDataSet.Tables["Report"].Rows.Add(row);
                        // Same finishing steps as the other reports: first row, column sizes, then
                        // the item count.
                        this.dtG01.MoveTo(0);
                        this.dtG01.AutoSizeColumns();
                        this.lbNumberItems2.Text = this.dtG01.RowCount.ToString() + " รายการ";
                    }
                }
            }
            // Closes the shared connection and restores the cursor before any error message is
            // shown.
            connection.Close();
            // Restored before the message box, so the dialog does not show the wait cursor.
            this.Cursor = Cursors.Default;
            if (!success)
            {
                // Shows the message of the first failure, which is the one that set success to
                // false.
                System.Windows.Forms.MessageBox.Show(message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Enter moves to the month list when the daily report shows it, and otherwise to the year
        /// picker. Hidden controls are skipped.
        /// </summary>
        private void cbBranchName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character that KeyPress reports for Enter.
            if (e.KeyChar == '\r')
            {
                if (this.cbMonth.Visible)
                {
                    // cbMonth is visible only for the daily report, as set by
                    // cbReportType_SelectedIndexChanged.
                    this.cbMonth.Focus();
                }
                else
                {
                    this.dpStartYear.Focus();
                }
            }
        }

        /// <summary>
        /// The chart toolbar follows the check box directly. It starts off, because the box starts
        /// unchecked.
        /// </summary>
        private void cbEnableChartToolbar_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbEnableChartToolbar.Checked)
            {
                this.Chart1.UI.Toolbar.Enabled = true;
            }
            else
            {
                this.Chart1.UI.Toolbar.Enabled = false;
            }
        }

        /// <summary>
        /// Enter goes to the year picker if it is shown, and otherwise back to the report type.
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
        /// Part of the Enter chain: report type, then profit type, then branch, then month or year.
        /// </summary>
        private void cbProfitType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbBranchName.Focus();
            }
        }

        /// <summary>
        /// The first link of the Enter chain starts at the report type.
        /// </summary>
        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbProfitType.Focus();
            }
        }

        /// <summary>
        /// The index order must match the items "Daily", "Monthly" and "Yearly" and the branches in
        /// btSearch_Click. Daily shows the month and one year, monthly shows one year, and yearly
        /// shows a start year and an end year.
        /// </summary>
        private void cbReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbReportType.SelectedIndex == 0)
            {
                this.lbMonth.Visible = true;
                this.cbMonth.Visible = true;
                // Restores the single-year label after yearly mode changed it.
                this.lbStartYear.Text = "&Year (ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                // The end picker keeps its value while hidden. Only the yearly report reads it.
                this.lbEndYear.Visible = false;
                this.dpEndYear.Visible = false;
            }
            else if (this.cbReportType.SelectedIndex == 1)
            {
                // The monthly report needs only the year, so the month list is hidden too.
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
                // "&" makes Y the access key in both texts of this label.
                this.lbStartYear.Text = "Start &Year (ตั้งแต่ปี)";
                this.lbStartYear.Visible = true;
                this.dpStartYear.Visible = true;
                this.lbEndYear.Visible = true;
                this.dpEndYear.Visible = true;
            }
        }

        /// <summary>
        /// No other handler moves focus to this box. Enter on it jumps back to the report type.
        /// </summary>
        private void cbShowProfitNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the context menu. The base call disposes the form's child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The end year is last in the Enter chain and wraps back to the report type.
        /// </summary>
        private void dpEndYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbReportType.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the end year only when the yearly report shows it.
        /// </summary>
        private void dpStartYear_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Visible only in yearly mode.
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
        /// Greys every zero cell with ColorZeroFore and sets all other cells to black, across all
        /// twelve decimal columns. Convert.ToDecimal throws on DBNull, so every row written in
        /// btSearch_Click must fill all twelve columns, as the TOTAL rows and period rows do.
        /// </summary>
        private void dtG01_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // The stored decimal is converted back and compared with zero. A negative value is not
            // zero, so losses stay black.
            if (Convert.ToDecimal(e.Row.Cells["PriceVat"].Value) == new decimal(0))
            {
                // A new style object is made for every zero cell on every formatting pass.
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["PriceVat"].FormatStyle = zeroStyle;
            }
            else
            {
                // Every cell gets a style on every pass, so its colour always matches its current
                // value.
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["PriceVat"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["ProfitVat"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["ProfitVat"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["ProfitVat"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["ExpensedVat"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["ExpensedVat"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["ExpensedVat"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["ProfitVatAfterExpensed"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["ProfitVatAfterExpensed"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["ProfitVatAfterExpensed"].FormatStyle = normalStyle;
            }
            // A percentage is 0 both when profit was 0 and when the sales guard set it. Both cases
            // grey out.
            if (Convert.ToDecimal(e.Row.Cells["PercentProfitVat"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["PercentProfitVat"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["PercentProfitVat"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["PercentProfitVatAfterExpensed"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["PercentProfitVatAfterExpensed"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["PercentProfitVatAfterExpensed"].FormatStyle = normalStyle;
            }
            // The second column set follows the same rule, cell by cell.
            if (Convert.ToDecimal(e.Row.Cells["Price"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["Price"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["Price"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["Profit"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["Profit"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["Profit"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["Expensed"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["Expensed"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["Expensed"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["ProfitAfterExpensed"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["ProfitAfterExpensed"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["ProfitAfterExpensed"].FormatStyle = normalStyle;
            }
            if (Convert.ToDecimal(e.Row.Cells["PercentProfit"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["PercentProfit"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["PercentProfit"].FormatStyle = normalStyle;
            }
            // The last of the twelve decimal columns. TimeDetail is never greyed.
            if (Convert.ToDecimal(e.Row.Cells["PercentProfitAfterExpensed"].Value) == new decimal(0))
            {
                GridEXFormatStyle zeroStyle = new GridEXFormatStyle();
                zeroStyle.ForeColor = this.ColorZeroFore;
                e.Row.Cells["PercentProfitAfterExpensed"].FormatStyle = zeroStyle;
            }
            else
            {
                GridEXFormatStyle normalStyle = new GridEXFormatStyle();
                normalStyle.ForeColor = Color.Black;
                e.Row.Cells["PercentProfitAfterExpensed"].FormatStyle = normalStyle;
            }
        }

        /// <summary>
        /// Order matters here. GetAllBranch builds the data table and grid before access rights are
        /// applied, and it selects the login branch before the branch combo may be disabled.
        /// </summary>
        private void fReportProfitDayMonthYear_Load(object sender, EventArgs e)
        {
            // Setting the index raises SelectedIndexChanged, which shows the controls for the
            // daily report.
            this.cbReportType.SelectedIndex = 0;
            // The default is profit after tax.
            this.cbProfitType.SelectedIndex = 1;
            // Months 1 to 12 map to indexes 0 to 11. October gives index 9, which is the item
            // "10".
            this.cbMonth.SelectedIndex = DateTime.Now.Month - 1;
            // The pickers show only the year, so today's date selects the current year.
            this.dpStartYear.Value = DateTime.Now;
            // Both pickers start on the current year, so the yearly report rejects the default
            // range until the end year is moved later.
            this.dpEndYear.Value = DateTime.Now;
            // Queries the Branch table on its own connection and may set
            // cbBranchName.SelectedIndex to the login branch.
            this.GetAllBranch();
            // Each right is looked up by its key text through myClass. The three results fix which
            // actions this form allows until it closes.
            this.m_bCanViewProfit = this.myClass.GetAccessLevelAllow("CanViewProfit");
            this.m_bCanCopyGridDataToClipboard = this.myClass.GetAccessLevelAllow("CopyGridDataToClipboard");
            this.m_bCanViewOtherBranchReport = this.myClass.GetAccessLevelAllow("ViewOtherBranchReport");
            if (!this.m_bCanCopyGridDataToClipboard)
            {
                // Only the copy item is disabled. Select All Rows stays available.
                this.ctCopy.Enabled = false;
            }
            // Without the view-profit right, the search button is hidden and disabled, so no
            // report can be run from this form.
            if (this.m_bCanViewProfit)
            {
                this.btSearch.Enabled = true;
                this.btSearch.Visible = true;
            }
            else
            {
                this.btSearch.Enabled = false;
                this.btSearch.Visible = false;
            }
            // A user without the other-branch right stays on the login branch chosen in
            // GetAllBranch.
            if (!this.m_bCanViewOtherBranchReport)
            {
                // Disabling keeps the preselected branch. btSearch_Click still reads it, or falls
                // back to the login branch when none was matched.
                this.cbBranchName.Enabled = false;
            }
            // Set at the end of Load, after all data and rights are in place.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Fills the branch combo, then builds the report table and grid. Call it only once:
        /// InitReportDataSet adds a table named "Report", and adding that table again raises
        /// DuplicateNameException.
        /// </summary>
        private void GetAllBranch()
        {
            // Insertion position in the combo. It is advanced after each item, so the items keep
            // the query order.
            int index = 0;
            // A separate connection from the one used by searches. It is opened and closed within
            // this method.
            SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = connection.CreateCommand();
            SqlDataReader reader = null;
            string cmdText = "";
            connection.Open();
            // Ordered by number, so the combo lists branches in ascending number after the
            // every-branch entry.
            cmdText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            command.CommandText = cmdText;
            reader = command.ExecuteReader();
            // Index 0 is the every-branch entry. btSearch_Click treats SelectedIndex 0 as no
            // branch filter.
            this.cbBranchName.Items.Insert(index, "ทุกสาขา");
            // Real branches start at index 1.
            index++;
            while (reader.Read())
            {
                // btSearch_Click parses this "number - name" text back by cutting at the first
                // space, so the number must come first. An empty char array makes TrimEnd strip
                // trailing white space.
                this.cbBranchName.Items.Insert(index, reader.GetInt32(0).ToString() + " - " + reader.GetString(1).TrimEnd());
                // Preselects the branch of the logged-in user. If no branch matches, nothing is
                // selected.
                if (reader.GetInt32(0) == this.myClass.BranchNumber)
                {
                    // Setting SelectedIndex while filling triggers no report logic, because the
                    // only handler attached to this combo is KeyPress.
                    this.cbBranchName.SelectedIndex = index;
                }
                index++;
            }
            // Closed before InitReportDataSet and InitGrid, which need no database access.
            reader.Close();
            connection.Close();
            // Table first, grid second: InitGrid binds to and formats the table created here.
            this.InitReportDataSet();
            this.InitGrid();
        }

        /// <summary>
        /// The column names here are the keys used by InitGrid, btSearch_Click and
        /// dtG01_FormattingRow, and all of them must match. The "Vat" columns feed the first column
        /// set and the others feed the second.
        /// </summary>
        private void InitReportDataSet()
        {
            // Named "Report". Every lookup through ReportDataSet.Tables uses this name.
            DataTable table = new DataTable("Report");
            // Added to the set before its columns. Columns added afterwards still belong to the
            // same table object.
            this.ReportDataSet.Tables.Add(table);
            DataColumn column = new DataColumn();
            column.DataType = typeof(string);
            // Holds "05" for a day, "03. " plus a month name for a month, the year for a yearly
            // row, or a TOTAL label.
            column.ColumnName = "TimeDetail";
            table.Columns.Add(column);
            column = new DataColumn();
            // Decimal matches GetDecimal in btSearch_Click and selects the comma format in
            // ChangeGridFormat.
            column.DataType = typeof(decimal);
            column.ColumnName = "PriceVat";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "ProfitVat";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "ExpensedVat";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "ProfitVatAfterExpensed";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "PercentProfitVat";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "PercentProfitVatAfterExpensed";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "Price";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "Profit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "Expensed";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "ProfitAfterExpensed";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            column.ColumnName = "PercentProfit";
            table.Columns.Add(column);
            column = new DataColumn();
            column.DataType = typeof(decimal);
            // The last column. The grid's column sets place the columns in an order of their own.
            column.ColumnName = "PercentProfitAfterExpensed";
            table.Columns.Add(column);
        }

        /// <summary>
        /// Sets the number format and right alignment from each DataTable column's type. Every
        /// DataTable column needs a grid column with the same key. TimeDetail is a string, so it
        /// keeps the settings from InitGrid.
        /// </summary>
        private void ChangeGridFormat()
        {
            // Goes through the DataTable's columns, not the grid's, so each key must exist in
            // RootTable.Columns.
            foreach (DataColumn column in this.ReportDataSet.Tables["Report"].Columns)
            {
                Type dataType = column.DataType;
                // With the table from InitReportDataSet, the twelve decimal columns take the
                // second branch and TimeDetail takes none.
                if (dataType == typeof(short) || dataType == typeof(int) || dataType == typeof(long))
                {
                    // "N0" shows whole numbers with group separators.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == typeof(decimal))
                {
                    // The same comma format is used for chart labels and series names, so grid and
                    // chart figures read alike.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = this.myClass.GetDecimalPlacesFormatStringWithComma();
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == typeof(DateTime))
                {
                    // Shows the day, the full month name and a four-digit year.
                    this.dtG01.RootTable.Columns[column.ColumnName].FormatString = "dd MMMM yyyy";
                    this.dtG01.RootTable.Columns[column.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid structure from scratch, groups the columns into three column sets and
        /// binds the grid to the "Report" table. It must run after InitReportDataSet, because
        /// ChangeGridFormat walks that table's columns.
        /// </summary>
        private void InitGrid()
        {
            // Reused as the key and DataMember of each column, and as the caption of TimeDetail.
            string key = "";
            GridEXFormatStyle profitVatStyle = new GridEXFormatStyle();
            GridEXFormatStyle profitVatAfterExpensedStyle = new GridEXFormatStyle();
            GridEXFormatStyle profitStyle = new GridEXFormatStyle();
            GridEXFormatStyle profitAfterExpensedStyle = new GridEXFormatStyle();
            // The profit columns of both sets share one back colour, and the after-expense profit
            // columns share another.
            profitVatStyle.BackColor = Color.MistyRose;
            profitVatAfterExpensedStyle.BackColor = Color.PaleGreen;
            profitStyle.BackColor = Color.MistyRose;
            profitAfterExpensedStyle.BackColor = Color.PaleGreen;
            // Unbinds and clears first, so the new RootTable does not mix with an earlier
            // structure.
            this.dtG01.DataSource = null;
            this.dtG01.ClearStructure();
            // A fresh root table replaces the one cleared above.
            GridEXTable rootTable = new GridEXTable();
            this.dtG01.RootTable = rootTable;
            GridEXColumnSet columnSet = null;
            GridEXColumn column = null;
            column = new GridEXColumn();
            key = "TimeDetail";
            // The caption is a placeholder. btSearch_Click replaces it with the period of each
            // report.
            column.Caption = key;
            column.DataMember = key;
            column.Key = key;
            // NoEdit on every column matches AllowEdit False, which InitializeComponent sets on
            // the grid.
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Center;
            column.TextAlignment = TextAlignment.Near;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "PriceVat";
            // The same caption is used in both sets. The column-set captions tell the two apart.
            column.Caption = "ยอดขาย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "ProfitVat";
            column.Caption = "กำไรก่อนหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            // CellStyle sets the back colour. dtG01_FormattingRow sets the fore colour of each
            // cell separately.
            column.CellStyle = profitVatStyle;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "ExpensedVat";
            column.Caption = "ค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "ProfitVatAfterExpensed";
            column.Caption = "กำไรหลังหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.CellStyle = profitVatAfterExpensedStyle;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "PercentProfitVat";
            column.Caption = "% กำไรก่อนหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "PercentProfitVatAfterExpensed";
            column.Caption = "% กำไรหลังหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "Price";
            column.Caption = "ยอดขาย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "Profit";
            column.Caption = "กำไรก่อนหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.CellStyle = profitStyle;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "Expensed";
            column.Caption = "ค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "ProfitAfterExpensed";
            column.Caption = "กำไรหลังหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.CellStyle = profitAfterExpensedStyle;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "PercentProfit";
            column.Caption = "% กำไรก่อนหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            column = new GridEXColumn();
            key = "PercentProfitAfterExpensed";
            column.Caption = "% กำไรหลังหักค่าใช้จ่าย";
            column.DataMember = key;
            column.Key = key;
            column.EditType = EditType.NoEdit;
            column.HeaderAlignment = TextAlignment.Far;
            column.TextAlignment = TextAlignment.Far;
            this.dtG01.RootTable.Columns.Add(column);
            // One row of column sets: the time, then the "Vat" figures, then the other figures.
            this.dtG01.RootTable.ColumnSetRowCount = 1;
            columnSet = this.dtG01.RootTable.ColumnSets.Add();
            columnSet.Caption = "Date time detail";
            columnSet.ColumnCount = 1;
            // Position (0, 0) is row 0, column 0 of this set.
            columnSet.Add(this.dtG01.RootTable.Columns["TimeDetail"], 0, 0);
            columnSet.HeaderAlignment = TextAlignment.Center;
            columnSet = this.dtG01.RootTable.ColumnSets.Add();
            columnSet.Caption = "ก่อน หักภาษี";
            // ColumnCount 6 gives positions 0 to 5, used below. The display order (sales, profit,
            // percent, expense, profit after, percent after) differs from the DataTable order.
            columnSet.ColumnCount = 6;
            columnSet.Add(this.dtG01.RootTable.Columns["PriceVat"], 0, 0);
            columnSet.Add(this.dtG01.RootTable.Columns["ProfitVat"], 0, 1);
            columnSet.Add(this.dtG01.RootTable.Columns["PercentProfitVat"], 0, 2);
            columnSet.Add(this.dtG01.RootTable.Columns["ExpensedVat"], 0, 3);
            columnSet.Add(this.dtG01.RootTable.Columns["ProfitVatAfterExpensed"], 0, 4);
            columnSet.Add(this.dtG01.RootTable.Columns["PercentProfitVatAfterExpensed"], 0, 5);
            columnSet.HeaderAlignment = TextAlignment.Center;
            // The second figure set, laid out in the same six positions as the first.
            columnSet = this.dtG01.RootTable.ColumnSets.Add();
            columnSet.Caption = "หลัง หักภาษี";
            columnSet.ColumnCount = 6;
            columnSet.Add(this.dtG01.RootTable.Columns["Price"], 0, 0);
            columnSet.Add(this.dtG01.RootTable.Columns["Profit"], 0, 1);
            columnSet.Add(this.dtG01.RootTable.Columns["PercentProfit"], 0, 2);
            columnSet.Add(this.dtG01.RootTable.Columns["Expensed"], 0, 3);
            columnSet.Add(this.dtG01.RootTable.Columns["ProfitAfterExpensed"], 0, 4);
            columnSet.Add(this.dtG01.RootTable.Columns["PercentProfitAfterExpensed"], 0, 5);
            columnSet.HeaderAlignment = TextAlignment.Center;
            // Switches the root table to the column-set layout built above.
            this.dtG01.RootTable.CellLayoutMode = CellLayoutMode.UseColumnSets;
            // Tables["Report"] returns null when the table is absent, so the grid stays unbound if
            // InitReportDataSet has not run.
            if (this.ReportDataSet.Tables["Report"] != null)
            {
                // Binding happens only after the structure is complete, so each column finds its
                // DataMember.
                this.dtG01.SetDataBinding(this.ReportDataSet, "Report");
            }
            // Runs after binding, so formats apply to columns that already exist in RootTable.
            this.ChangeGridFormat();
            // Sizes the columns to their headers while the table is still empty. Each search sizes
            // them again.
            this.dtG01.AutoSizeColumns();
        }

        /// <summary>
        /// Creates and places every control, sets the combo items and the chart's "Default" area,
        /// legend and series, and wires the event handlers above. Several controls start hidden:
        /// the end year picker and its label, the copy text box and the print button. The report
        /// type and month items fix the index meanings that btSearch_Click relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dundas.Charting.WinControl.ChartArea area = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title = new Dundas.Charting.WinControl.Title();
            this.label1 = new System.Windows.Forms.Label();
            this.cbBranchName = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbReportType = new System.Windows.Forms.ComboBox();
            this.lbMonth = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.lbStartYear = new System.Windows.Forms.Label();
            this.dpStartYear = new System.Windows.Forms.DateTimePicker();
            this.dpEndYear = new System.Windows.Forms.DateTimePicker();
            this.lbEndYear = new System.Windows.Forms.Label();
            this.Chart1 = new Dundas.Charting.WinControl.Chart();
            this.btSearch = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbProfitType = new System.Windows.Forms.ComboBox();
            this.cbShowProfitNum = new System.Windows.Forms.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GridPage = new System.Windows.Forms.TabPage();
            this.lbGridDetail = new System.Windows.Forms.Label();
            this.lbNumberItems2 = new System.Windows.Forms.Label();
            this.dtG01 = new Janus.Windows.GridEX.GridEX();
            this.ctMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctSelectAllRows = new System.Windows.Forms.ToolStripMenuItem();
            this.GraphPage = new System.Windows.Forms.TabPage();
            this.cbEnableChartToolbar = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.tbCopy = new System.Windows.Forms.TextBox();
            this.gridEXPrintDocument1 = new Janus.Windows.GridEX.GridEXPrintDocument();
            this.btPrint = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.GridPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).BeginInit();
            this.ctMenuStrip.SuspendLayout();
            this.GraphPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(433, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(263, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "&Branch Name (ชื่อสาขา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbBranchName
            // 
            this.cbBranchName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBranchName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbBranchName.ForeColor = System.Drawing.Color.Brown;
            this.cbBranchName.Location = new System.Drawing.Point(433, 25);
            this.cbBranchName.Name = "cbBranchName";
            this.cbBranchName.Size = new System.Drawing.Size(263, 24);
            this.cbBranchName.TabIndex = 5;
            this.cbBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbBranchName_KeyPress);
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
            this.label2.Text = "&Report Type (เลือกรายงาน)";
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
            this.cbReportType.Size = new System.Drawing.Size(229, 24);
            this.cbReportType.TabIndex = 1;
            this.cbReportType.SelectedIndexChanged += new System.EventHandler(this.cbReportType_SelectedIndexChanged);
            this.cbReportType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbReportType_KeyPress);
            // 
            // lbMonth
            // 
            this.lbMonth.BackColor = System.Drawing.Color.Transparent;
            this.lbMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMonth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMonth.Location = new System.Drawing.Point(12, 50);
            this.lbMonth.Name = "lbMonth";
            this.lbMonth.Size = new System.Drawing.Size(104, 20);
            this.lbMonth.TabIndex = 6;
            this.lbMonth.Text = "&Month (เดือน)";
            this.lbMonth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.cbMonth.Location = new System.Drawing.Point(12, 73);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(113, 24);
            this.cbMonth.TabIndex = 7;
            this.cbMonth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbMonth_KeyPress);
            // 
            // lbStartYear
            // 
            this.lbStartYear.BackColor = System.Drawing.Color.Transparent;
            this.lbStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbStartYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbStartYear.Location = new System.Drawing.Point(131, 50);
            this.lbStartYear.Name = "lbStartYear";
            this.lbStartYear.Size = new System.Drawing.Size(98, 20);
            this.lbStartYear.TabIndex = 8;
            this.lbStartYear.Text = "&Year (ปี)";
            this.lbStartYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dpStartYear
            // 
            this.dpStartYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpStartYear.CustomFormat = "yyyy";
            this.dpStartYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpStartYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpStartYear.Location = new System.Drawing.Point(131, 73);
            this.dpStartYear.Name = "dpStartYear";
            this.dpStartYear.Size = new System.Drawing.Size(98, 22);
            this.dpStartYear.TabIndex = 9;
            this.dpStartYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpStartYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpStartYear_KeyPress);
            // 
            // dpEndYear
            // 
            this.dpEndYear.CalendarForeColor = System.Drawing.SystemColors.WindowText;
            this.dpEndYear.CustomFormat = "yyyy";
            this.dpEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dpEndYear.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpEndYear.Location = new System.Drawing.Point(235, 73);
            this.dpEndYear.Name = "dpEndYear";
            this.dpEndYear.Size = new System.Drawing.Size(111, 22);
            this.dpEndYear.TabIndex = 11;
            this.dpEndYear.Value = new System.DateTime(2008, 12, 26, 0, 0, 0, 0);
            this.dpEndYear.Visible = false;
            this.dpEndYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dpEndYear_KeyPress);
            // 
            // lbEndYear
            // 
            this.lbEndYear.BackColor = System.Drawing.Color.Transparent;
            this.lbEndYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbEndYear.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbEndYear.Location = new System.Drawing.Point(235, 50);
            this.lbEndYear.Name = "lbEndYear";
            this.lbEndYear.Size = new System.Drawing.Size(111, 20);
            this.lbEndYear.TabIndex = 10;
            this.lbEndYear.Text = "&End Year (ถึงปี)";
            this.lbEndYear.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbEndYear.Visible = false;
            // 
            // Chart1
            // 
            this.Chart1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Chart1.BackColor = System.Drawing.Color.Cornsilk;
            this.Chart1.BackGradientEndColor = System.Drawing.Color.White;
            this.Chart1.BackGradientType = Dundas.Charting.WinControl.GradientType.DiagonalLeft;
            this.Chart1.BorderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.Chart1.BorderLineStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            this.Chart1.BorderSkin.FrameBackColor = System.Drawing.Color.CornflowerBlue;
            this.Chart1.BorderSkin.FrameBackGradientEndColor = System.Drawing.Color.CornflowerBlue;
            this.Chart1.BorderSkin.PageColor = System.Drawing.Color.AliceBlue;
            this.Chart1.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            area.Area3DStyle.Enable3D = true;
            area.AxisX.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisX.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisX.Title = "วันที่ (Day)";
            area.AxisX.TitleAlignment = System.Drawing.StringAlignment.Far;
            area.AxisX2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisX2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY.LabelStyle.Format = "C2";
            area.AxisY.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY.Title = "ยอดขาย (Sum Sale)";
            area.AxisY.TitleAlignment = System.Drawing.StringAlignment.Far;
            area.AxisY2.MajorGrid.LineColor = System.Drawing.Color.Silver;
            area.AxisY2.MinorGrid.LineColor = System.Drawing.Color.Silver;
            area.BackColor = System.Drawing.Color.White;
            area.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            area.BorderStyle = Dundas.Charting.WinControl.ChartDashStyle.Solid;
            area.Name = "Default";
            area.ShadowOffset = 2;
            this.Chart1.ChartAreas.Add(area);
            legend.Alignment = System.Drawing.StringAlignment.Far;
            legend.BackColor = System.Drawing.Color.White;
            legend.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            legend.Docking = Dundas.Charting.WinControl.LegendDocking.Top;
            legend.Name = "Default";
            legend.ShadowOffset = 2;
            this.Chart1.Legends.Add(legend);
            this.Chart1.Location = new System.Drawing.Point(9, 26);
            this.Chart1.Name = "Chart1";
            this.Chart1.Palette = Dundas.Charting.WinControl.ChartColorPalette.BrightPastel;
            series.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            series.CustomAttributes = "PointWidth=0.2, LabelStyle=Top";
            series.Name = "Default";
            series.ShadowOffset = 2;
            series.ShowLabelAsValue = true;
            series.SmartLabels.Enabled = true;
            this.Chart1.Series.Add(series);
            this.Chart1.Size = new System.Drawing.Size(745, 363);
            this.Chart1.TabIndex = 14;
            this.Chart1.Text = "Profit Report";
            title.Name = "Title1";
            title.Text = "PROFIT REPORT";
            this.Chart1.Titles.Add(title);
            this.Chart1.UI.Toolbar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(59)))), ((int)(((byte)(105)))));
            this.Chart1.UI.Toolbar.BorderSkin.PageColor = System.Drawing.Color.Transparent;
            this.Chart1.UI.Toolbar.BorderSkin.SkinStyle = Dundas.Charting.WinControl.BorderSkinStyle.Emboss;
            // 
            // btSearch
            // 
            this.btSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btSearch.BackColor = System.Drawing.Color.Ivory;
            this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btSearch.Image = global::ZenviTra.Properties.Resources.searchsmall;
            this.btSearch.Location = new System.Drawing.Point(763, 527);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(141, 32);
            this.btSearch.TabIndex = 14;
            this.btSearch.Text = "&Search (ค้นหา)";
            this.btSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSearch.UseVisualStyleBackColor = false;
            this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.Location = new System.Drawing.Point(247, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(180, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "Pro&fit Type (ประเภทกำไร)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbProfitType
            // 
            this.cbProfitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProfitType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbProfitType.ForeColor = System.Drawing.Color.Brown;
            this.cbProfitType.Items.AddRange(new object[] {
            "กำไร ก่อน หักภาษี",
            "กำไร หลัง หักภาษี"});
            this.cbProfitType.Location = new System.Drawing.Point(247, 25);
            this.cbProfitType.Name = "cbProfitType";
            this.cbProfitType.Size = new System.Drawing.Size(180, 24);
            this.cbProfitType.TabIndex = 3;
            this.cbProfitType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbProfitType_KeyPress);
            // 
            // cbShowProfitNum
            // 
            this.cbShowProfitNum.Checked = true;
            this.cbShowProfitNum.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowProfitNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbShowProfitNum.Location = new System.Drawing.Point(352, 75);
            this.cbShowProfitNum.Name = "cbShowProfitNum";
            this.cbShowProfitNum.Size = new System.Drawing.Size(344, 20);
            this.cbShowProfitNum.TabIndex = 12;
            this.cbShowProfitNum.Text = "Sho&w Profit In Report (แสดงตัวเลขกำไรในกราฟ)";
            this.cbShowProfitNum.UseVisualStyleBackColor = true;
            this.cbShowProfitNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbShowProfitNum_KeyPress);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.GridPage);
            this.tabControl1.Controls.Add(this.GraphPage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new System.Drawing.Point(12, 101);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(892, 424);
            this.tabControl1.TabIndex = 13;
            // 
            // GridPage
            // 
            this.GridPage.BackColor = System.Drawing.Color.SpringGreen;
            this.GridPage.Controls.Add(this.lbGridDetail);
            this.GridPage.Controls.Add(this.lbNumberItems2);
            this.GridPage.Controls.Add(this.dtG01);
            this.GridPage.Location = new System.Drawing.Point(4, 25);
            this.GridPage.Name = "GridPage";
            this.GridPage.Padding = new System.Windows.Forms.Padding(3);
            this.GridPage.Size = new System.Drawing.Size(884, 395);
            this.GridPage.TabIndex = 1;
            this.GridPage.Text = "รายงาน";
            // 
            // lbGridDetail
            // 
            this.lbGridDetail.BackColor = System.Drawing.Color.Transparent;
            this.lbGridDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGridDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbGridDetail.Location = new System.Drawing.Point(6, 3);
            this.lbGridDetail.Name = "lbGridDetail";
            this.lbGridDetail.Size = new System.Drawing.Size(235, 23);
            this.lbGridDetail.TabIndex = 20;
            this.lbGridDetail.Text = "Report Profit";
            this.lbGridDetail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lbNumberItems2
            // 
            this.lbNumberItems2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbNumberItems2.BackColor = System.Drawing.Color.Transparent;
            this.lbNumberItems2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNumberItems2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbNumberItems2.Location = new System.Drawing.Point(790, 3);
            this.lbNumberItems2.Name = "lbNumberItems2";
            this.lbNumberItems2.Size = new System.Drawing.Size(94, 23);
            this.lbNumberItems2.TabIndex = 20;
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
            this.dtG01.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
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
            this.dtG01.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.dtG01.Location = new System.Drawing.Point(6, 29);
            this.dtG01.Name = "dtG01";
            this.dtG01.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.dtG01.Size = new System.Drawing.Size(872, 360);
            this.dtG01.TabIndex = 21;
            this.dtG01.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.dtG01.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.dtG01_FormattingRow);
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
            // GraphPage
            // 
            this.GraphPage.BackColor = System.Drawing.Color.SpringGreen;
            this.GraphPage.Controls.Add(this.cbEnableChartToolbar);
            this.GraphPage.Controls.Add(this.label4);
            this.GraphPage.Controls.Add(this.Chart1);
            this.GraphPage.Location = new System.Drawing.Point(4, 25);
            this.GraphPage.Name = "GraphPage";
            this.GraphPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphPage.Size = new System.Drawing.Size(884, 395);
            this.GraphPage.TabIndex = 0;
            this.GraphPage.Text = "กราฟ";
            // 
            // cbEnableChartToolbar
            // 
            this.cbEnableChartToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnableChartToolbar.Location = new System.Drawing.Point(496, 6);
            this.cbEnableChartToolbar.Name = "cbEnableChartToolbar";
            this.cbEnableChartToolbar.Size = new System.Drawing.Size(258, 20);
            this.cbEnableChartToolbar.TabIndex = 0;
            this.cbEnableChartToolbar.Text = "&Enable Chart Toolbar (แสดงเมนูช่วยเหลือ)";
            this.cbEnableChartToolbar.UseVisualStyleBackColor = true;
            this.cbEnableChartToolbar.CheckedChanged += new System.EventHandler(this.cbEnableChartToolbar_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(6, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(202, 20);
            this.label4.TabIndex = 1;
            this.label4.Text = "Graph Report (รายงานแบบกราฟ)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.BackColor = System.Drawing.Color.Moccasin;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(12, 527);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(104, 32);
            this.btCancel.TabIndex = 15;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // tbCopy
            // 
            this.tbCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCopy.Enabled = false;
            this.tbCopy.Location = new System.Drawing.Point(866, 9);
            this.tbCopy.Name = "tbCopy";
            this.tbCopy.Size = new System.Drawing.Size(38, 20);
            this.tbCopy.TabIndex = 27;
            this.tbCopy.Visible = false;
            // 
            // gridEXPrintDocument1
            // 
            this.gridEXPrintDocument1.FooterDistance = 10;
            this.gridEXPrintDocument1.GridEX = this.dtG01;
            this.gridEXPrintDocument1.HeaderDistance = 10;
            // 
            // btPrint
            // 
            this.btPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrint.BackColor = System.Drawing.Color.Ivory;
            this.btPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btPrint.Image = global::ZenviTra.Properties.Resources.Printsmall;
            this.btPrint.Location = new System.Drawing.Point(675, 527);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(82, 32);
            this.btPrint.TabIndex = 37;
            this.btPrint.Text = "&Print";
            this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPrint.UseVisualStyleBackColor = false;
            this.btPrint.Visible = false;
            this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
            // 
            // fReportProfitDayMonthYear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Pink;
            this.ClientSize = new System.Drawing.Size(916, 566);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.tbCopy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.cbShowProfitNum);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbProfitType);
            this.Controls.Add(this.btSearch);
            this.Controls.Add(this.dpEndYear);
            this.Controls.Add(this.lbEndYear);
            this.Controls.Add(this.dpStartYear);
            this.Controls.Add(this.lbStartYear);
            this.Controls.Add(this.cbMonth);
            this.Controls.Add(this.lbMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbReportType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbBranchName);
            this.Name = "fReportProfitDayMonthYear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report Profit Daily, Monthly, Yearly (รายงานกำไร รายวัน, รายเดือน, รายปี)";
            this.Load += new System.EventHandler(this.fReportProfitDayMonthYear_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.GridPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtG01)).EndInit();
            this.ctMenuStrip.ResumeLayout(false);
            this.GraphPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 0x1b is the Escape key code. Escape closes the form from any control, before that
        /// control handles the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // WParam holds the key code without modifiers, so Escape closes the form even with
            // Shift or Ctrl held down.
            if (msg.WParam.ToInt32() == 0x1b)
            {
                base.Close();
                // Returning true marks the key as handled, so the focused control never receives
                // it.
                return true;
            }
            // Every other key, including Enter for the KeyPress handlers, goes through normal
            // processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
