/*
 * Builds a sales report for one chosen customer when the search button is clicked. The report is
 * grouped per day of one month, per month of one year, or per year over a range of years, each
 * with a product breakdown and an officer breakdown. For every breakdown two queries run on the
 * sell tables: one lists the distinct products or officers, and one returns every sold line with
 * quantity, buy and sell prices and VAT percentages. Both results are sorted on the same key and
 * walked together in one pass, and a total row is then inserted at the top. Product totals also
 * feed three spline charts, and a single bChk flag with strErrMsg carries a failure to one message
 * box at the end.
 */
#region Using Derective
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Microsoft.Win32;
using Janus.Data;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
#endregion

namespace ZenviTra
{
    public partial class fReportSellBySingleCustomer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Click handler that does all the work in one pass: it validates the customer, clears the
        /// charts and resolves the branch filter, then runs the daily, monthly or yearly branch
        /// chosen by cbReportType. Each branch fills the product table, draws the charts and
        /// rebuilds the product grid, then fills the officer table and rebuilds the officer grid.
        /// Every step after the customer check is guarded by bChk, so the first failure stops the
        /// later steps that test it, and its message is shown when the method ends.
        /// </summary>
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            // Initial Variable //
            SqlConnection cnSql = new SqlConnection(myClass.ConnectionString);
            // The same command object is reused for all twelve possible queries. Each query starts
            // with a plain assignment to CommandText, which drops the previous text, and then adds
            // its filters with +=. Adding a new query with += alone would stack its text onto the
            // last one.
            SqlCommand cmSql = cnSql.CreateCommand();
            // A fresh adapter is created for each Fill and disposed right after, so only the
            // command and the connection are shared between queries.
            SqlDataAdapter daSql;

            // Holds the product or officer list after it has been sorted in memory. The merge
            // loops index into this array, not into the DataTable.
            DataRow[] foundRows = null;

            // Branch
            string sShort = "";
            // Zero means "all branches". Every query appends a Sell.BranchNumber condition only
            // when this value is above zero.
            long iBranchNumber = 0;

            // Local for Function
            bool bChk = true;
            // Set together with bChk = false at each failure point. Shown in a message box after
            // the cursor is restored.
            string strErrMsg = "";
            int i = 0;
            int k = 0;
            // In daily mode iMonth is the month chosen in cbMonth. In monthly mode it is
            // overwritten with the month of each detail row and used as a column and array index.
            // iYear is treated the same way in yearly mode.
            int iMonth = 0;
            int iYear = 0;
            int iDay = 0;
            // Start and end of the year range, read only in yearly mode from dpStartYear and
            // dpEndYear.
            int iYearBegin = 0;
            int iYearEnd = 0;

            // Key of the product currently being merged. It is filled with Convert.ToInt32 even
            // though it is declared long, and it is compared with Convert.ToInt32 of each detail
            // row's PN.
            long lPN = 0;
            string strPN = "";
            string strProductColorName = "";
            string strProductSizeName = "";
            // Per-line inputs read from one detail row: dNum is the quantity, dBuy and dSell are
            // unit prices, and dBuyPart and dSellPart are VAT percentages, such as 7 for seven
            // percent.
            decimal dNum = 0;
            decimal dBuy = 0;
            // dSellCom and dBuyCom hold the VAT-exclusive line price and line profit. dTotalPrice
            // and dTotalProfit hold the VAT-inclusive ones. Both pairs are computed for every
            // line, and cbPriceType decides which pair is summed.
            decimal dBuyPart = 0;
            decimal dBuyCom = 0;
            decimal dSell = 0;
            decimal dSellPart = 0;
            decimal dSellCom = 0;
            // VAT-inclusive line results. They are reused for each detail row and rounded before
            // use.
            decimal dTotalPrice = 0;
            decimal dTotalProfit = 0;

            // Reused for every new grid row, and finally for the total row that goes to the top of
            // the table.
            DataRow myRow = null;
            // Loop flag for the inner merge loop. It is cleared when the next detail row belongs
            // to a different product or officer.
            bool bRead;
            // Running totals for the row being built. Despite the PN in their names, the officer
            // passes reuse them for each officer row.
            decimal dTotalUnitPN = 0;
            decimal dTotalPricePN = 0;
            decimal dTotalProfitPN = 0;

            // Cursor into the detail rows of the Temp table. It is set to zero once before each
            // merge loop and only moves forward, so each detail row is read at most once per pass.
            int iTempIndex = 0;

            // Grand totals over all rows of the current pass. They fill the total row and, for
            // products, the chart series names. They are reset before the officer pass.
            decimal dTotalAllUnit = 0;
            decimal dTotalAllPrice = 0;
            decimal dTotalAllProfit = 0;

            // Series names that embed the formatted grand totals. The same strings are used to add
            // each series and then to look it up again by name.
            string strSeries1 = "";
            string strSeries2 = "";
            string strSeries3 = "";

            // Key and display name of the officer currently being merged in the officer passes.
            long iOfficerNumber = 0;
            string strOfficerName = "";

            // Column totals for the total row. Size 32 lets day numbers 1 to 31 be used directly
            // as indexes, leaving index 0 unused. Monthly mode uses indexes 1 to 12 of the same
            // arrays. The arrays are local and only one mode runs per click, so any index a mode
            // does not reset is still zero.
            decimal[] dTotalUnitForDay = new decimal[32];
            decimal[] dTotalPriceForDay = new decimal[32];
            decimal[] dTotalProfitForDay = new decimal[32];
            // End ///

            //////////////////////////////
            // Main Process //

            this.Cursor = Cursors.WaitCursor;

            // Runs before the connection opens and before the customer check. Its result is not
            // inspected here.
            MakeTrueValue();

            // The connection is opened before validation, so it is also open on the path where no
            // customer is chosen. It is closed near the end on every path that reaches the close
            // call.
            cnSql.Open();

            if (bChk)
            {
                // A customer number of zero means no customer has been picked. The flag and
                // message are set and focus moves to the customer button. Every later block tests
                // bChk, so no query runs.
                if (this.lCustomerNumber == 0)
                {
                    bChk = false;
                    strErrMsg = "กรุณาเลือก Customer ก่อนกดปุ่ม Search !";
                    btCustomer.Focus();
                }
            }

            // Clear Chart //
            if (bChk)
            {
                try
                {
                    // Removes the series from the previous search before new ones are added, so
                    // each chart shows only this run's single series.
                    ChartUnits.Series.Clear();
                    ChartPrice.Series.Clear();
                    ChartProfit.Series.Clear();
                }
                catch (System.Exception x)
                {
                    // A failure while clearing stops the report. The branch lookup and all report
                    // modes sit inside the next bChk block.
                    bChk = false;
                    strErrMsg = x.Message;
                }
            }

            // Find Branch Number //
            if (bChk)
            {
                // This block encloses the whole report selection down to the end. The branch
                // number is resolved first because every query below uses it.
                iBranchNumber = 0;
                // The selected index picks the source of the branch number. Nothing selected (-1)
                // falls back to myClass.BranchNumber. Index 0 leaves it at zero, meaning all
                // branches. Any other index parses the number from the front of the combo text.
                if (cbBranchName.SelectedIndex < 0)
                {
                    iBranchNumber = myClass.BranchNumber;
                }
                else if (cbBranchName.SelectedIndex != 0)
                {
                    k = 0;
                    sShort = "";
                    // Takes the text before the first space as the branch number. For example "12
                    // Central" is cut at position 2 to "12", which converts to 12. Setting k to
                    // the text length ends the loop after the first space is found.
                    for (k = 0; k < cbBranchName.Text.Length; k++)
                    {
                        if (cbBranchName.Text[k] == ' ')	// find blank
                        {
                            sShort = cbBranchName.Text.Remove(k, cbBranchName.Text.Length - k);
                            k = cbBranchName.Text.Length; // exit
                        }
                    }
                    // Converts the cut text to a number for the SQL filter. The result is stored
                    // in the long iBranchNumber.
                    iBranchNumber = System.Convert.ToInt32(sShort); // for sql
                }

            // Index 0 is the daily report, 1 is monthly and 2 is yearly. Any other index runs no
            // report and shows no message.
            if (cbReportType.SelectedIndex == 0)
            {
                // Daily //

                iReportType = 1;

                // Empties the daily product table from the last search. The ProductDataSet.Clear
                // before the product Fill below empties it again in any case.
                ProductDataSet.Tables["Daily"].Rows.Clear();

                // The month comes from the combo's text and the year from the start-year picker
                // only. The end-year picker plays no part in daily mode.
                iMonth = System.Convert.ToInt32(cbMonth.Text);
                iYear = this.dpStartYear.Value.Year;

                // Index 0 of cbPriceType means the report excludes VAT and any other index means
                // it includes VAT. The same test later decides which of the two computed price and
                // profit pairs is added up.
                if (this.cbPriceType.SelectedIndex == 0)
                {
                    this.lbGridDetailProduct.Text = "Report Product Sell by Single Customer [ " + strCustomerName + " ] Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    this.lbGridDetailOfficer.Text = "Report Officer Sell by Single Customer [ " + strCustomerName + " ] Exclude VAT (EV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                }
                else
                {
                    this.lbGridDetailProduct.Text = "Report Product Sell by Single Customer [ " + strCustomerName + " ] Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                    this.lbGridDetailOfficer.Text = "Report Officer Sell by Single Customer [ " + strCustomerName + " ] Include VAT (IV) Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]";
                }

                // Grand totals start from zero for the product pass. They are set to zero again
                // before the officer pass because the same variables are reused.
                dTotalAllUnit = 0;
                dTotalAllPrice = 0;
                dTotalAllProfit = 0;

                // Resets the per-day column totals for days 1 to 31. Index 0 is left alone because
                // it is never read.
                for (i = 1; i <= 31; i++)
                {
                    dTotalUnitForDay[i] = 0;
                    dTotalPriceForDay[i] = 0;
                    dTotalProfitForDay[i] = 0;
                }

                // Product //

                // Get Product ID //
                cmSql.CommandText = "SELECT DISTINCT SellStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                    " MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                // Add Follow Customer Condition //
                cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                // End ///

                // Add Follow Branch Condiion //
                if (iBranchNumber > 0)
                {
                    // The customer filter is always added, while the branch filter is added only
                    // for a branch above zero. Sell.Status IS NULL keeps only sales with no status
                    // value. This query lists each product sold in the month once, with its name,
                    // color and size.
                    cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                }
                // End ///

                cmSql.CommandText += " ORDER BY Name ASC ";

                // Get Product Data //
                try
                {
                    // Fills the "Product" table with the distinct product list. The SQL orders it
                    // by name, but the merge below re-sorts it by PN before use.
                    daSql = new SqlDataAdapter();
                    daSql.SelectCommand = cmSql;

                    // DataSet.Clear empties the rows of every table in ProductDataSet, including
                    // "Daily". For this reason the daily rows can only be built after this Fill,
                    // and moving the building step above it would lose them.
                    this.ProductDataSet.Clear();
                    daSql.Fill(this.ProductDataSet, "Product");

                    // The adapter is disposed, but the shared connection stays open because it was
                    // open before Fill was called.
                    daSql.Dispose();
                }
                catch (System.Exception x)
                {
                    // A failed product query clears bChk, so the detail query, the merge and the
                    // chart steps below are skipped.
                    bChk = false;
                    strErrMsg = x.Message;
                }

                // The detail query returns one row per sold line, with its day of month, quantity,
                // buy and sell prices and both VAT percentages. It uses the same date, customer
                // and branch filters as the product list, so every listed PN has at least one
                // detail row. Its ORDER BY SellStock.PN is what the merge loop depends on.
                if (bChk)
                {
                    // Get Temp Data //
                    cmSql.CommandText = "SELECT SellStock.PN,DAY(Sell.DateTime) AS 'DayRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                        " MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                    // Add Follow Customer Condition //
                    cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                    // End ///

                    // Add Follow Branch Condiion //
                    if (iBranchNumber > 0)
                    {
                        // This branch filter must match the one on the product list. If the two
                        // lists were filtered differently, the single-pass merge would pair
                        // products with the wrong rows.
                        cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                    }
                    // End ///

                    cmSql.CommandText += " ORDER BY SellStock.PN ASC ";

                    // The "Temp" table is the scratch table for detail rows. Each pass refills it.
                    try
                    {
                        daSql = new SqlDataAdapter();
                        daSql.SelectCommand = cmSql;

                        // Emptying TempDataSet first keeps rows from an earlier query out of this
                        // pass.
                        this.TempDataSet.Clear();
                        daSql.Fill(this.TempDataSet, "Temp");

                        daSql.Dispose();
                    }
                    catch (System.Exception x)
                    {
                        bChk = false;
                        strErrMsg = x.Message;
                    }
                }

                // Select with an empty filter and "PN ASC" returns the product list re-sorted by
                // PN in memory. This makes its order the same as the detail rows' ORDER BY
                // SellStock.PN, which the merge needs. The SQL ORDER BY Name has no effect on the
                // merge.
                if (bChk)
                {
                    // Find Value Opposite PN //
                    foundRows = this.ProductDataSet.Tables["Product"].Select("", "PN ASC");

                    // Show ProgressBar //
                    pbPercent.Maximum = foundRows.Length;
                    // The progress bar counts products: the maximum is set to the product count
                    // and the bar is reset before the loop. With zero products the maximum and the
                    // value are both 0.
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;
                    pbPercent.Visible = true;

                    iTempIndex = 0;
                    // Merge loop. Each product consumes the run of detail rows with its PN, and
                    // the loop stops early once all detail rows are used. For example, products 5
                    // and 9 with detail PNs 5, 5, 9: product 5 takes rows 0 and 1, stops at row 2,
                    // product 9 takes row 2, and the index reaches 3.
                    for (i = 0; (i < foundRows.Length) && (iTempIndex < TempDataSet.Tables["Temp"].Rows.Count); i++)
                    {
                        pbPercent.Value = i; // Set Progress Bar Value //

                        // Reads the product's key and trimmed name from the sorted list row.
                        lPN = System.Convert.ToInt32(foundRows[i]["PN"]);
                        strPN = System.Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                        // Color and size come from LEFT OUTER JOINs and can be NULL. A NULL
                        // becomes an empty string so the grid cell is not DBNull.
                        if (!foundRows[i].IsNull("ProductColorName"))
                        {
                            strProductColorName = System.Convert.ToString(foundRows[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            strProductColorName = "";
                        }
                        if (!foundRows[i].IsNull("ProductSizeName"))
                        {
                            strProductSizeName = System.Convert.ToString(foundRows[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            strProductSizeName = "";
                        }
                        // End ///

                        // Find Data used PN //
                        myRow = ProductDataSet.Tables["Daily"].NewRow();
                        // Starts the grid row for this product. The daily table is expected to
                        // have columns named "1:Unit" through "31:Profit", keyed by day number.
                        myRow["ProductID"] = lPN;
                        myRow["ProductName"] = strPN;
                        myRow["ProductColorName"] = strProductColorName;
                        myRow["ProductSizeName"] = strProductSizeName;
                        // Every day cell is set to zero first because the merge adds to the
                        // current cell value through Convert.ToDecimal. An unset DBNull cell would
                        // make that conversion throw.
                        for (k = 1; k <= 31; k++)
                        {
                            myRow[k.ToString() + ":Unit"] = 0;
                            myRow[k.ToString() + ":Price"] = 0;
                            myRow[k.ToString() + ":Profit"] = 0;
                        }

                        dTotalUnitPN = 0;
                        dTotalPricePN = 0;
                        dTotalProfitPN = 0;

                        // Find All Data That Used PN //
                        bRead = true;
                        // Consumes consecutive detail rows that carry this product's PN. At the
                        // first row with a different PN the loop exits without moving the cursor,
                        // so that row is left for the next product in the outer loop.
                        while ((iTempIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bRead))
                        {
                            // Match test against the current detail row. On a match the day of
                            // month is read next and used both as the column prefix and as the
                            // day-array index (1 to 31).
                            if (lPN == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["PN"]))
                            {
                                // Get Days //
                                iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["DayRead"]);

                                // Get Cost per Unit //
                                dNum = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["Number"]);
                                // Raw line values. BuyPercentVat and SellPercentVat are whole
                                // percentages that the formulas below divide by 100.
                                dBuy = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPrice"]);
                                dBuyPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPercentVat"]);
                                dSell = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPrice"]);
                                dSellPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPercentVat"]);

                                // Exclude VAT //
                                dSellCom = dNum * dSell;
                                // Rounds by formatting with myClass's decimal-places format and
                                // parsing back. For example, with a two-place format 3 × 10.456 =
                                // 31.368 becomes "31.37" and then 31.37. Each line is rounded
                                // before it is summed, so totals are sums of rounded lines.
                                dSellCom = System.Convert.ToDecimal(dSellCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                // VAT-exclusive profit is quantity times the gap between sell and
                                // buy price. For example, 2 units sold at 100 and bought at 60
                                // give a price of 200 and a profit of 2 × 40 = 80.
                                dBuyCom = dNum * (dSell - dBuy);
                                dBuyCom = System.Convert.ToDecimal(dBuyCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                // Include VAT //
                                dTotalPrice = dNum * (dSell * ((100 + dSellPart) / 100));
                                // VAT-inclusive price adds the sell VAT percentage to the unit
                                // price. Continuing the example with 7 percent: 100 × 107 / 100 =
                                // 107 per unit, so 2 units give 214.
                                dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                // VAT-inclusive profit subtracts the buy price with its own VAT
                                // from the sell price with VAT. Continuing the example: buy 60 ×
                                // 1.07 = 64.2, so 2 × (107 − 64.2) = 85.6.
                                dTotalProfit = dNum * (dSell * ((100 + dSellPart) / 100) - dBuy * ((100 + dBuyPart) / 100));
                                dTotalProfit = System.Convert.ToDecimal(dTotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                // End ///

                                // Find Data Unit by Day //
                                myRow[iDay.ToString() + ":Unit"] = dNum + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Unit"]);
                                // The unit cell of this day is read back and increased, so several
                                // lines for the same product on the same day sum into one cell.
                                // Units are counted the same way for both price types.
                                dTotalUnitPN += dNum;
                                // The per-day array collects units across all products for the
                                // total row and the units chart.
                                dTotalUnitForDay[iDay] += dNum;

                                // Exclude-VAT path. It adds the rounded ex-VAT line price and
                                // profit to the day cells, the product totals and the day arrays.
                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    // Find Data Price by Day //
                                    myRow[iDay.ToString() + ":Price"] = dSellCom + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Price"]);
                                    // Profit here is the ex-VAT sell minus buy amount from above.
                                    myRow[iDay.ToString() + ":Profit"] = dBuyCom + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                    dTotalPricePN += dSellCom;
                                    dTotalProfitPN += dBuyCom;

                                    // Find Data Total by Day //
                                    dTotalPriceForDay[iDay] += dSellCom;
                                    dTotalProfitForDay[iDay] += dBuyCom; // Define profit column by (Sell price - Buy price)
                                }
                                else
                                {									
                                    // Find Data Price by Day //
                                    myRow[iDay.ToString() + ":Price"] = dTotalPrice + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Price"]);
                                    // Include-VAT path. Its profit is VAT-inclusive sell minus
                                    // VAT-inclusive buy, as computed above.
                                    myRow[iDay.ToString() + ":Profit"] = dTotalProfit + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                    dTotalPricePN += dTotalPrice;
                                    dTotalProfitPN += dTotalProfit;

                                    // Find Data Total by Day //
                                    dTotalPriceForDay[iDay] += dTotalPrice;
                                    dTotalProfitForDay[iDay] += dTotalProfit; // Define profit column by (Sell price - Buy price)
                                }

                                // The cursor advances only after a matching row has been fully
                                // added.
                                iTempIndex++;
                            }
                            else
                            {
                                // A row with another PN ends this product's run. That row is read
                                // again as the first candidate for the next product.
                                bRead = false; // Exit from Loop //
                            }
                        } // While

                        // Find Data Total by PN //
                        myRow["TotalUnit"] = dTotalUnitPN;
                        // Row totals are the sums of this product's lines over all days of the
                        // month.
                        myRow["TotalPrice"] = dTotalPricePN;
                        myRow["TotalProfit"] = dTotalProfitPN;

                        // Adds the product's totals to the grand totals used for the total row and
                        // the series names.
                        dTotalAllUnit += dTotalUnitPN;
                        dTotalAllPrice += dTotalPricePN;
                        dTotalAllProfit += dTotalProfitPN;

                        // Product rows are appended in PN order. The total row is inserted ahead
                        // of them later.
                        ProductDataSet.Tables["Daily"].Rows.Add(myRow);
                    }
                }

                // Hide ProgressBar //
                pbPercent.Value = 0;
                // The progress bar is hidden whether or not the pass succeeded.
                pbPercent.Visible = false;

                // The total row and charts are built only when every query of the product pass
                // succeeded.
                if (bChk)
                {
	                // Summarize Total for Show //
	                myRow = ProductDataSet.Tables["Daily"].NewRow();
	                // The total row uses ProductID 0 and a fixed label. Its day cells are filled
	                // from the day arrays in the loop below.
	                myRow["ProductID"] = 0;
	                myRow["ProductName"] = " Total (รวมทั้งสิ้น)";
	                myRow["TotalUnit"] = dTotalAllUnit;
	                myRow["TotalPrice"] = dTotalAllPrice;
	                myRow["TotalProfit"] = dTotalAllProfit;
	
	                // Add Title //
	                ChartUnits.Titles.Clear();
	                // Chart titles carry the customer name and the month and year shown.
	                ChartUnits.Titles.Add("Report Sell Units by Single Customer [ " + strCustomerName + " ]  Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
	                ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
	                ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
	
	                ChartPrice.Titles.Clear();
	                // The price and profit chart titles state which VAT mode the figures use,
	                // following the same cbPriceType index test as the sums.
	                if (cbPriceType.SelectedIndex == 0) // Exclude VAT
	                {
		                ChartPrice.Titles.Add("Report Sell Price by Single Customer [ " + strCustomerName + " ]  Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
	                }
	                else
	                {
		                // Include VAT //
		                ChartPrice.Titles.Add("Report Sell Price by Single Customer [ " + strCustomerName + " ]  Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
	                }
	
	                ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
	                ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
	
	                ChartProfit.Titles.Clear();
	                if (cbPriceType.SelectedIndex == 0) // Exclude VAT
	                {
		                ChartProfit.Titles.Add("Report Sell Profit by Single Customer [ " + strCustomerName + " ]  Exclude VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
	                }
	                else
	                {
		                // Include VAT //
		                ChartProfit.Titles.Add("Report Sell Profit by Single Customer [ " + strCustomerName + " ]  Include VAT Daily [ " + iMonth.ToString() + " / " + iYear.ToString() + " ]");
	                }
	
	                ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
	                ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
	                // End ///
	
	                // Add Series //
	                strSeries1 = "Units (" + dTotalAllUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
	                // Each series name shows its grand total, formatted with myClass's comma
	                // format string.
	                strSeries2 = "Price (" + dTotalAllPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
	                strSeries3 = "Profit (" + dTotalAllProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
	
	                // One series per chart. The series are fetched back by these same name strings
	                // in the lines that follow.
	                this.ChartUnits.Series.Add(strSeries1);
	                this.ChartPrice.Series.Add(strSeries2);
	                this.ChartProfit.Series.Add(strSeries3);
	
	                // All three series are drawn as smooth spline lines through the daily points.
	                this.ChartUnits.Series[strSeries1].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
	                this.ChartPrice.Series[strSeries2].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
	                this.ChartProfit.Series[strSeries3].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
	
	                // Show Value On Point //
	                if (this.cbShowNumber.Checked)
	                {
		                // When cbShowNumber is ticked, each point shows its value, with smart
		                // labels turned on for all three series.
		                this.ChartUnits.Series[strSeries1].ShowLabelAsValue = true;
		                this.ChartUnits.Series[strSeries1].SmartLabels.Enabled = true;
		
		                this.ChartPrice.Series[strSeries2].ShowLabelAsValue = true;
		                this.ChartPrice.Series[strSeries2].SmartLabels.Enabled = true;
		
		                this.ChartProfit.Series[strSeries3].ShowLabelAsValue = true;
		                this.ChartProfit.Series[strSeries3].SmartLabels.Enabled = true;
	                }
	
	                // Copies the day totals into the total row and adds one chart point per day.
	                // The X labels run "1" to "31" for every month, so days past the month's end
	                // appear as zero points.
	                for (k = 1; k <= 31; k++)
	                {
		                myRow[k.ToString() + ":Unit"] = dTotalUnitForDay[k];
		                myRow[k.ToString() + ":Price"] = dTotalPriceForDay[k];
		                myRow[k.ToString() + ":Profit"] = dTotalProfitForDay[k];
		
		                // Add Data On Chart //
		                ChartUnits.Series[strSeries1].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dTotalUnitForDay[k].ToString(myClass.GetDecimalPlacesFormatString())));
		                // Chart values are rounded again through the format round trip. The table
		                // cells keep the unrounded day sums.
		                ChartPrice.Series[strSeries2].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dTotalPriceForDay[k].ToString(myClass.GetDecimalPlacesFormatString())));
		                ChartProfit.Series[strSeries3].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dTotalProfitForDay[k].ToString(myClass.GetDecimalPlacesFormatString())));
	                }
	
	                // Inserting at index 0 puts the total row above all product rows.
	                ProductDataSet.Tables["Daily"].Rows.InsertAt(myRow, 0);
	
	                // Re-Draw Chart //
	                ChartUnits.ChartAreas["Default"].ReCalc();
	                // Recalculates the chart areas after all points are added, so the axes fit the
	                // new data.
	                ChartPrice.ChartAreas["Default"].ReCalc();
	                ChartProfit.ChartAreas["Default"].ReCalc();
	
	                // Rebuilds the product grid after the table is complete, total row included.
	                this.InitGridProduct();
	
	                // The row count comes from the grid after it is rebuilt, so it includes the
	                // total row.
	                this.lbNumberItemsProduct.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                }

                // End ///

                // Officer //

                dTotalAllUnit = 0;
                // The officer pass starts its grand totals from zero. Its results fill only the
                // officer grid and do not touch the charts.
                dTotalAllPrice = 0;
                dTotalAllProfit = 0;

                // Clears the day totals left by the product pass, because the officer total row
                // reuses the same arrays.
                for (i = 1; i <= 31; i++)
                {
                    dTotalUnitForDay[i] = 0;
                    dTotalPriceForDay[i] = 0;
                    dTotalProfitForDay[i] = 0;
                }

                // Get Officer Number //
                cmSql.CommandText = "SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber WHERE " +
                    " MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                // Add Follow Customer Condition //
                cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                // End ///

                // Add Follow Branch Condiion //
                if (iBranchNumber > 0)
                {
                    // The officer list reads from Sell joined to Officer, without SellStock. An
                    // officer whose matching sales have no stock lines still gets a row: its first
                    // compare fails, so all its cells stay zero and the cursor does not move.
                    cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                }
                // End ///

                cmSql.CommandText += " ORDER BY Name ASC ";

                // Get Officer Data //
                try
                {
                    // Fills "Officer" with the distinct officer list for the same month, customer
                    // and branch filters.
                    daSql = new SqlDataAdapter();
                    daSql.SelectCommand = cmSql;

                    // Clearing OfficerDataSet also empties its "Daily" table, so the officer rows
                    // are built after this Fill.
                    this.OfficerDataSet.Clear();
                    daSql.Fill(this.OfficerDataSet, "Officer");

                    daSql.Dispose();
                }
                catch (System.Exception x)
                {
                    bChk = false;
                    strErrMsg = x.Message;
                }

                // Refills the Temp table with detail rows keyed by officer, which replaces the
                // product pass's rows. The ORDER BY Sell.OfficerNumber matches the in-memory sort
                // below.
                if (bChk)
                {
                    // Get Temp Data //
                    cmSql.CommandText = "SELECT Sell.OfficerNumber,DAY(Sell.DateTime) AS 'DayRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                        " MONTH(Sell.DateTime) = " + iMonth.ToString() + " AND YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                    // Add Follow Customer Condition //
                    cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                    // End ///

                    // Add Follow Branch Condiion //
                    if (iBranchNumber > 0)
                    {
                        // The branch filter here matches the officer list's filter, keeping both
                        // sides of the merge aligned.
                        cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                    }
                    // End ///

                    cmSql.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                    try
                    {
                        daSql = new SqlDataAdapter();
                        daSql.SelectCommand = cmSql;

                        // Only this query's rows remain in "Temp" after the clear.
                        this.TempDataSet.Clear();
                        daSql.Fill(this.TempDataSet, "Temp");

                        daSql.Dispose();
                    }
                    catch (System.Exception x)
                    {
                        bChk = false;
                        strErrMsg = x.Message;
                    }
                }

                // Select re-sorts the officer list by OfficerNumber to match the detail order. The
                // SQL ORDER BY Name does not affect the merge.
                if (bChk)
                {
                    // Find Value Officer Number
                    foundRows = this.OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                    // Show ProgressBar //
                    pbPercent.Maximum = foundRows.Length;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;
                    pbPercent.Visible = true;

                    iTempIndex = 0;
                    // Same single-pass merge as the product pass, keyed on officer number, and it
                    // also ends as soon as the detail rows run out.
                    for (i = 0; (i < foundRows.Length) && (iTempIndex < TempDataSet.Tables["Temp"].Rows.Count); i++)
                    {
                        pbPercent.Value = i; // Set Progress Bar value

                        // The officer number goes through Convert.ToInt32 into a long, and the
                        // detail rows are compared the same way.
                        iOfficerNumber = System.Convert.ToInt32(foundRows[i]["OfficerNumber"]);
                        strOfficerName = System.Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                        // End ///

                        // Find Data Used Officer Number //
                        myRow = OfficerDataSet.Tables["Daily"].NewRow();
                        // Officer rows carry only an ID and a name before the day columns. The day
                        // cells are zeroed below so that the additions can read them.
                        myRow["OfficerID"] = iOfficerNumber;
                        myRow["OfficerName"] = strOfficerName;
                        for (k = 1; k <= 31; k++)
                        {
                            myRow[k.ToString() + ":Unit"] = 0;
                            myRow[k.ToString() + ":Price"] = 0;
                            myRow[k.ToString() + ":Profit"] = 0;
                        }

                        dTotalUnitPN = 0;
                        dTotalPricePN = 0;
                        dTotalProfitPN = 0;

                        // Find All Data That Used Officer Number //
                        bRead = true;
                        // Consumes the run of detail rows for this officer and stops at the first
                        // row of another officer without advancing.
                        while ((iTempIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bRead))
                        {
                            // On a match the day of the sale is read and used as the column prefix
                            // and as the array index.
                            if (iOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["OfficerNumber"]))
                            {
                                // Get Days //
                                iDay = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["DayRead"]);

                                // Get Cost per Unit //
                                dNum = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["Number"]);
                                dBuy = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPrice"]);
                                dBuyPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPercentVat"]);
                                dSell = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPrice"]);
                                dSellPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPercentVat"]);

                                // Exclude VAT //
                                dSellCom = dNum * dSell;
                                dSellCom = System.Convert.ToDecimal(dSellCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                dBuyCom = dNum * (dSell - dBuy);
                                dBuyCom = System.Convert.ToDecimal(dBuyCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                // Include VAT //
                                dTotalPrice = dNum * (dSell * ((100 + dSellPart) / 100));
                                dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                dTotalProfit = dNum * (dSell * ((100 + dSellPart) / 100) - dBuy * ((100 + dBuyPart) / 100));
                                dTotalProfit = System.Convert.ToDecimal(dTotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                // End ///

                                // Find Data Unit by Day //
                                myRow[iDay.ToString() + ":Unit"] = dNum + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Unit"]);
                                // Units go into the officer's row total and the shared day array
                                // that feeds the officer total row.
                                dTotalUnitPN += dNum;
                                dTotalUnitForDay[iDay] += dNum;

                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    // Find Data Price by Day //
                                    myRow[iDay.ToString() + ":Price"] = dSellCom + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Price"]);
                                    myRow[iDay.ToString() + ":Profit"] = dBuyCom + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                    dTotalPricePN += dSellCom;
                                    dTotalProfitPN += dBuyCom;

                                    // Find Data Total by Day //
                                    dTotalPriceForDay[iDay] += dSellCom;
                                    dTotalProfitForDay[iDay] += dBuyCom; // Define profit column by (Sell price - Buy price)
                                }
                                else
                                {
	                              // Find Data Price by Day //
      		                        myRow[iDay.ToString() + ":Price"] = dTotalPrice + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Price"]);
                                    myRow[iDay.ToString() + ":Profit"] = dTotalProfit + System.Convert.ToDecimal(myRow[iDay.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
	                                dTotalPricePN += dTotalPrice;
                                    dTotalProfitPN += dTotalProfit;

                                    // Find Data Total by Day //
	                                dTotalPriceForDay[iDay] += dTotalPrice;
                                    dTotalProfitForDay[iDay] += dTotalProfit; // Define profit column by (Sell price - Buy price)
                                }                                    

                                // Advances past the row just added. A non-matching row is left for
                                // the next officer.
                                iTempIndex++;
                            }
                            else
                            {
                                bRead = false; // Exit From Loop //
                            }
                        } // while

                        // Find Data Total Pf Number //
                        myRow["TotalUnit"] = dTotalUnitPN;
                        myRow["TotalPrice"] = dTotalPricePN;
                        myRow["TotalProfit"] = dTotalProfitPN;

                        dTotalAllUnit += dTotalUnitPN;
                        dTotalAllPrice += dTotalPricePN;
                        dTotalAllProfit += dTotalProfitPN;

                        // Officer rows are appended in officer-number order.
                        OfficerDataSet.Tables["Daily"].Rows.Add(myRow);
                    }
                }

                // Hide ProgressBar Value //
                pbPercent.Value = 0;
                pbPercent.Visible = false;

                // The officer total row needs every officer query to have succeeded. Unlike the
                // product pass, nothing is drawn on the charts here.
                if (bChk)
                {
                    // Summarize Total for Show //
                    myRow = OfficerDataSet.Tables["Daily"].NewRow();
                    myRow["OfficerID"] = 0;
                    myRow["OfficerName"] = " Total (รวมทั้งสิ้น)";
                    myRow["TotalUnit"] = dTotalAllUnit;
                    myRow["TotalPrice"] = dTotalAllPrice;
                    myRow["TotalProfit"] = dTotalAllProfit;

                    // Copies the officer day totals into the total row's 31 day columns.
                    for (k = 1; k <= 31; k++)
                    {
	                    myRow[k.ToString() + ":Unit"] = dTotalUnitForDay[k];
	                    myRow[k.ToString() + ":Price"] = dTotalPriceForDay[k];
	                    myRow[k.ToString() + ":Profit"] = dTotalProfitForDay[k];
                    }

                    // Puts the officer total row first in its table.
                    OfficerDataSet.Tables["Daily"].Rows.InsertAt(myRow, 0);

                    // Refresh GridOfficer //
                    this.InitGridOfficer();

                    // The officer row count is read after the grid is rebuilt, so it includes the
                    // total row.
                    this.lbNumberItemsOfficer.Text = this.dtGOfficer.RowCount.ToString() + " รายการ";
                }
                // End ///
            }
            else if (cbReportType.SelectedIndex == 1)
            {
                // Monthly //

                iReportType = 2;

                // Monthly mode sets iReportType to 2 and empties the monthly product table from
                // any earlier search.
                ProductDataSet.Tables["Monthly"].Rows.Clear();

                // Only the start-year picker is used. All months of that year are reported.
                iYear = dpStartYear.Value.Year;

                if (this.cbPriceType.SelectedIndex == 0)
                {
                    this.lbGridDetailProduct.Text = "Report Product Sell by Single Customer [ " + strCustomerName + " ]  Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
                    this.lbGridDetailOfficer.Text = "Report Officer Sell by Single Customer [ " + strCustomerName + " ]  Exclude VAT (EV) Monthly [ " + iYear.ToString() + " ]";
                }
                else
                {
                    this.lbGridDetailProduct.Text = "Report Product Sell by Single Customer [ " + strCustomerName + " ]  Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
                    this.lbGridDetailOfficer.Text = "Report Officer Sell by Single Customer [ " + strCustomerName + " ]  Include VAT (IV) Monthly [ " + iYear.ToString() + " ]";
                }

                dTotalAllUnit = 0;
                dTotalAllPrice = 0;
                dTotalAllProfit = 0;

                // Only indexes 1 to 12 are reset. The higher indexes are never read in this mode
                // and the arrays start at zero on each click.
                for (i = 1; i <= 12; i++)
                {
                    dTotalUnitForDay[i] = 0;
                    dTotalPriceForDay[i] = 0;
                    dTotalProfitForDay[i] = 0;
                }

                // Product //

                // Get Product ID //
                cmSql.CommandText = "SELECT DISTINCT SellStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                    " YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                // Add Follow Customer Condition //
                cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                // End ///

                // Add Follow Branch Condiion //
                if (iBranchNumber > 0)
                {
                    // The product list covers the whole year, with the same customer, branch and
                    // status filters as the daily mode.
                    cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                }
                // End ///

                cmSql.CommandText += " ORDER BY Name ASC ";

                // Get Product Data //
                try
                {
                    daSql = new SqlDataAdapter();
                    daSql.SelectCommand = cmSql;

                    // Emptying ProductDataSet here also empties "Monthly", so the monthly rows are
                    // built after this Fill.
                    this.ProductDataSet.Clear();
                    daSql.Fill(this.ProductDataSet, "Product");

                    daSql.Dispose();
                }
                catch (System.Exception x)
                {
                    bChk = false;
                    strErrMsg = x.Message;
                }

                // Detail rows carry MONTH(Sell.DateTime) as MonthRead. That number is used as both
                // the column prefix ("3:Unit") and the array index.
                if (bChk)
                {
                    // Get Temp Data //
                    cmSql.CommandText = "SELECT SellStock.PN,Month(Sell.DateTime) AS 'MonthRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                        " YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                    // Add Follow Customer Condition //
                    cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                    // End ///

                    // Add Follow Branch Condiion //
                    if (iBranchNumber > 0)
                    {
                        // The branch filter must match the product list's filter so the merge
                        // stays aligned.
                        cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                    }
                    // End ///

                    cmSql.CommandText += " ORDER BY SellStock.PN ASC ";

                    try
                    {
                        daSql = new SqlDataAdapter();
                        daSql.SelectCommand = cmSql;

                        this.TempDataSet.Clear();
                        daSql.Fill(this.TempDataSet, "Temp");

                        daSql.Dispose();
                    }
                    catch (System.Exception x)
                    {
                        bChk = false;
                        strErrMsg = x.Message;
                    }
                }

                // The product list is re-sorted by PN in memory before the merge, matching the
                // detail rows' ORDER BY SellStock.PN.
                if (bChk)
                {
                    // Find Value Opposite PN //
                    foundRows = this.ProductDataSet.Tables["Product"].Select("", "PN ASC");

                    // Show ProgressBar //
                    pbPercent.Maximum = foundRows.Length;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;
                    pbPercent.Visible = true;

                    iTempIndex = 0;
                    // The monthly merge walks products and detail rows together exactly as the
                    // daily one does, ending when the detail rows are used up.
                    for (i = 0; (i < foundRows.Length) && (iTempIndex < TempDataSet.Tables["Temp"].Rows.Count); i++)
                    {
                        pbPercent.Value = i; // Set Progress Bar Value //

                        lPN = System.Convert.ToInt32(foundRows[i]["PN"]);
                        strPN = System.Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                        if (!foundRows[i].IsNull("ProductColorName"))
                        {
                            strProductColorName = System.Convert.ToString(foundRows[i]["ProductColorName"]).TrimEnd();
                        }
                        else
                        {
                            strProductColorName = "";
                        }
                        if (!foundRows[i].IsNull("ProductSizeName"))
                        {
                            strProductSizeName = System.Convert.ToString(foundRows[i]["ProductSizeName"]).TrimEnd();
                        }
                        else
                        {
                            strProductSizeName = "";
                        }
                        // End ///

                        // Find Data Used PN //
                        myRow = ProductDataSet.Tables["Monthly"].NewRow();
                        myRow["ProductID"] = lPN;
                        myRow["ProductName"] = strPN;
                        myRow["ProductColorName"] = strProductColorName;
                        myRow["ProductSizeName"] = strProductSizeName;
                        // The monthly table has columns for months 1 to 12. They are zeroed so
                        // that additions through Convert.ToDecimal do not meet DBNull.
                        for (k = 1; k <= 12; k++)
                        {
                            myRow[k.ToString() + ":Unit"] = 0;
                            myRow[k.ToString() + ":Price"] = 0;
                            myRow[k.ToString() + ":Profit"] = 0;
                        }

                        dTotalUnitPN = 0;
                        dTotalPricePN = 0;
                        dTotalProfitPN = 0;

                        // Find All Data That Used PN //
                        bRead = true;
                        // Takes every consecutive detail row for this PN, then leaves the first
                        // different one for the next product.
                        while ((iTempIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bRead))
                        {
                            // On a match, iMonth is overwritten with this line's month. The
                            // selected-month meaning of iMonth from daily mode does not apply
                            // here.
                            if (lPN == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["PN"]))
                            {
                                // Get Month //
                                iMonth = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["MonthRead"]);

                                // Get Cost per Unit //
                                dNum = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["Number"]);
                                // The same four price and VAT fields feed the same rounded
                                // VAT-exclusive and VAT-inclusive formulas as in daily mode.
                                dBuy = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPrice"]);
                                dBuyPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPercentVat"]);
                                dSell = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPrice"]);
                                dSellPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPercentVat"]);

                                // Exclude VAT //
                                dSellCom = dNum * dSell;
                                dSellCom = System.Convert.ToDecimal(dSellCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                dBuyCom = dNum * (dSell - dBuy);
                                dBuyCom = System.Convert.ToDecimal(dBuyCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                // Include VAT //
                                dTotalPrice = dNum * (dSell * ((100 + dSellPart) / 100));
                                dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                dTotalProfit = dNum * (dSell * ((100 + dSellPart) / 100) - dBuy * ((100 + dBuyPart) / 100));
                                dTotalProfit = System.Convert.ToDecimal(dTotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                // End ///

                                // Find Data Unit by Month //
                                myRow[iMonth.ToString() + ":Unit"] = dNum + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Unit"]);
                                dTotalUnitPN += dNum;
                                // The arrays named ForDay hold per-month totals in this mode,
                                // indexed 1 to 12.
                                dTotalUnitForDay[iMonth] += dNum;

                                // cbPriceType index 0 sums ex-VAT figures, and any other index
                                // sums the VAT-inclusive ones.
                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    // Find Data Price by Month //
                                    myRow[iMonth.ToString() + ":Price"] = dSellCom + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Price"]);
                                    myRow[iMonth.ToString() + ":Profit"] = dBuyCom + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                    dTotalPricePN += dSellCom;
                                    dTotalProfitPN += dBuyCom;

                                    // Find Data Total by Month //
                                    dTotalPriceForDay[iMonth] += dSellCom;
                                    dTotalProfitForDay[iMonth] += dBuyCom; // Define profit column by (Sell price - Buy price)
                                }
                                else
                                {
	                                // Find Data Price by Month //
          		                    myRow[iMonth.ToString() + ":Price"] = dTotalPrice + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Price"]);
                                    myRow[iMonth.ToString() + ":Profit"] = dTotalProfit + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
	                                dTotalPricePN += dTotalPrice;
                                    dTotalProfitPN += dTotalProfit;

                                    // Find Data Total by Month //
	                                dTotalPriceForDay[iMonth] += dTotalPrice;
                                    dTotalProfitForDay[iMonth] += dTotalProfit; // Define profit column by (Sell price - Buy price)
                                }

                                iTempIndex++;
                            }
                            else
                            {
                                bRead = false; // Exit from Loop //
                            }
                        } // While

                        // Find Data Total by PN //
                        myRow["TotalUnit"] = dTotalUnitPN;
                        myRow["TotalPrice"] = dTotalPricePN;
                        myRow["TotalProfit"] = dTotalProfitPN;

                        dTotalAllUnit += dTotalUnitPN;
                        dTotalAllPrice += dTotalPricePN;
                        dTotalAllProfit += dTotalProfitPN;

                        // Appended in PN order. The total row is inserted at index 0 later.
                        ProductDataSet.Tables["Monthly"].Rows.Add(myRow);
                    }
                }

                // Hide ProgressBar //
                pbPercent.Value = 0;
                pbPercent.Visible = false;

                // Titles, series and the total row are produced only when the monthly product
                // queries succeeded.
                if (bChk)
                {
                    // Summarize Total for Show //
                    myRow = ProductDataSet.Tables["Monthly"].NewRow();
                    myRow["ProductID"] = 0;
                    myRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                    myRow["TotalUnit"] = dTotalAllUnit;
                    myRow["TotalPrice"] = dTotalAllPrice;
                    myRow["TotalProfit"] = dTotalAllProfit;

                    // Add Title //
                    ChartUnits.Titles.Clear();
                    // The title shows the year only, since the whole year is covered.
                    ChartUnits.Titles.Add("Report Sell Units by Single Customer [ " + strCustomerName + " ]  Monthly [ " + iYear.ToString() + " ]");
                    // The X axis title text is the same one used in daily mode.
                    ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                    ChartPrice.Titles.Clear();
                    if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                    {
                        ChartPrice.Titles.Add("Report Sell Price by Single Customer [ " + strCustomerName + " ]  Exclude VAT Monthly [ " + iYear.ToString() + " ]");
                    }
                    else
                    {
                        // Include VAT //
                        ChartPrice.Titles.Add("Report Sell Price by Single Customer [ " + strCustomerName + " ]  Include VAT Monthly [ " + iYear.ToString() + " ]");
                    }
                    ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                    ChartProfit.Titles.Clear();
                    if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                    {
                        ChartProfit.Titles.Add("Report Sell Profit by Single Customer [ " + strCustomerName + " ]  Exclude VAT Monthly [ " + iYear.ToString() + " ]");
                    }
                    else
                    {
                        // Include VAT //
                        ChartProfit.Titles.Add("Report Sell Profit by Single Customer [ " + strCustomerName + " ]  Include VAT Monthly [ " + iYear.ToString() + " ]");
                    }
                    ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                    ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                    // End ///

                    // Add Series //
                    strSeries1 = "Units (" + dTotalAllUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                    strSeries2 = "Price (" + dTotalAllPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                    strSeries3 = "Profit (" + dTotalAllProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                    this.ChartUnits.Series.Add(strSeries1);
                    this.ChartPrice.Series.Add(strSeries2);
                    this.ChartProfit.Series.Add(strSeries3);

                    this.ChartUnits.Series[strSeries1].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
                    this.ChartPrice.Series[strSeries2].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
                    this.ChartProfit.Series[strSeries3].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;

                    // Show Value On Point //
                    if (this.cbShowNumber.Checked)
                    {
                        this.ChartUnits.Series[strSeries1].ShowLabelAsValue = true;
                        this.ChartUnits.Series[strSeries1].SmartLabels.Enabled = true;

                        this.ChartPrice.Series[strSeries2].ShowLabelAsValue = true;
                        this.ChartPrice.Series[strSeries2].SmartLabels.Enabled = true;

                        this.ChartProfit.Series[strSeries3].ShowLabelAsValue = true;
                        this.ChartProfit.Series[strSeries3].SmartLabels.Enabled = true;
                    }

                    // Twelve points are added, labelled "1" to "12", and the total row's month
                    // columns are filled from the same arrays.
                    for (k = 1; k <= 12; k++)
                    {
                        myRow[k.ToString() + ":Unit"] = dTotalUnitForDay[k];
                        myRow[k.ToString() + ":Price"] = dTotalPriceForDay[k];
                        myRow[k.ToString() + ":Profit"] = dTotalProfitForDay[k];

                        // Add Data On Chart //
                        ChartUnits.Series[strSeries1].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dTotalUnitForDay[k].ToString(myClass.GetDecimalPlacesFormatString())));
                        ChartPrice.Series[strSeries2].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dTotalPriceForDay[k].ToString(myClass.GetDecimalPlacesFormatString())));
                        ChartProfit.Series[strSeries3].Points.AddXY(k.ToString(), System.Convert.ToDecimal(dTotalProfitForDay[k].ToString(myClass.GetDecimalPlacesFormatString())));
                    }

                    // The total row goes to the top of the monthly product table.
                    ProductDataSet.Tables["Monthly"].Rows.InsertAt(myRow, 0);

                    // Re-Draw Chart //
                    ChartUnits.ChartAreas["Default"].ReCalc();
                    ChartPrice.ChartAreas["Default"].ReCalc();
                    ChartProfit.ChartAreas["Default"].ReCalc();

                    // Rebuilds the product grid after the monthly table is complete.
                    this.InitGridProduct();

                    this.lbNumberItemsProduct.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                }

                // End ///

                // Officer //

                dTotalAllUnit = 0;
                // Resets the grand totals for the monthly officer pass.
                dTotalAllPrice = 0;
                dTotalAllProfit = 0;

                for (i = 1; i <= 12; i++)
                {
                    dTotalUnitForDay[i] = 0;
                    dTotalPriceForDay[i] = 0;
                    dTotalProfitForDay[i] = 0;
                }

                // Get Officer Number //
                cmSql.CommandText = "SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber WHERE " +
                    " YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                // Add Follow Customer Condition //
                cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                // End ///

                // Add Follow Branch Condiion //
                if (iBranchNumber > 0)
                {
                    // The officer list comes from Sell alone for the year, so an officer without
                    // stock lines gets an all-zero row.
                    cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                }
                // End ///

                cmSql.CommandText += " ORDER BY Name ASC ";

                // Get Officer Data //
                try
                {
                    daSql = new SqlDataAdapter();
                    daSql.SelectCommand = cmSql;

                    // Clearing OfficerDataSet also empties "Monthly", so the officer rows are
                    // built after this Fill.
                    this.OfficerDataSet.Clear();
                    daSql.Fill(this.OfficerDataSet, "Officer");

                    daSql.Dispose();
                }
                catch (System.Exception x)
                {
                    bChk = false;
                    strErrMsg = x.Message;
                }

                // The officer detail rows carry MonthRead and are ordered by officer number for
                // the merge.
                if (bChk)
                {
                    // Get Temp Data //
                    cmSql.CommandText = "SELECT Sell.OfficerNumber,Month(Sell.DateTime) AS 'MonthRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                        " YEAR(Sell.DateTime) = " + iYear.ToString() + " AND Sell.Status IS NULL ";

                    // Add Follow Customer Condition //
                    cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                    // End ///

                    // Add Follow Branch Condiion //
                    if (iBranchNumber > 0)
                    {
                        cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                    }
                    // End ///

                    cmSql.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                    try
                    {
                        daSql = new SqlDataAdapter();
                        daSql.SelectCommand = cmSql;

                        this.TempDataSet.Clear();
                        daSql.Fill(this.TempDataSet, "Temp");

                        daSql.Dispose();
                    }
                    catch (System.Exception x)
                    {
                        bChk = false;
                        strErrMsg = x.Message;
                    }
                }

                // The officer list is sorted by OfficerNumber to line up with the detail order.
                if (bChk)
                {
                    // Find Value Officer NUmber
                    foundRows = this.OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                    // Show ProgressBar //
                    pbPercent.Maximum = foundRows.Length;
                    pbPercent.Minimum = 0;
                    pbPercent.Value = 0;
                    pbPercent.Visible = true;

                    iTempIndex = 0;
                    // The officer merge for the year ends when either list is exhausted.
                    for (i = 0; (i < foundRows.Length) && (iTempIndex < TempDataSet.Tables["Temp"].Rows.Count); i++)
                    {
                        pbPercent.Value = i; // Set Progress Bar value

                        iOfficerNumber = System.Convert.ToInt32(foundRows[i]["OfficerNumber"]);
                        strOfficerName = System.Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                        // End ///

                        // Find Data Used Officer Number //
                        myRow = OfficerDataSet.Tables["Monthly"].NewRow();
                        // Each officer row starts with ID and name, and its twelve month groups
                        // are zeroed next.
                        myRow["OfficerID"] = iOfficerNumber;
                        myRow["OfficerName"] = strOfficerName;
                        for (k = 1; k <= 12; k++)
                        {
                            myRow[k.ToString() + ":Unit"] = 0;
                            myRow[k.ToString() + ":Price"] = 0;
                            myRow[k.ToString() + ":Profit"] = 0;
                        }

                        dTotalUnitPN = 0;
                        dTotalPricePN = 0;
                        dTotalProfitPN = 0;

                        // Find All Data That Used Officer Number //
                        bRead = true;
                        while ((iTempIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bRead))
                        {
                            // On a match the month of the line selects the column group and the
                            // array slot.
                            if (iOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["OfficerNumber"]))
                            {
                                // Get Month //
                                iMonth = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["MonthRead"]);

                                // Get Cost per Unit //
                                dNum = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["Number"]);
                                dBuy = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPrice"]);
                                dBuyPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPercentVat"]);
                                dSell = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPrice"]);
                                dSellPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPercentVat"]);

                                // Exclude VAT //
                                dSellCom = dNum * dSell;
                                dSellCom = System.Convert.ToDecimal(dSellCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                dBuyCom = dNum * (dSell - dBuy);
                                dBuyCom = System.Convert.ToDecimal(dBuyCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                // Include VAT //
                                dTotalPrice = dNum * (dSell * ((100 + dSellPart) / 100));
                                dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                dTotalProfit = dNum * (dSell * ((100 + dSellPart) / 100) - dBuy * ((100 + dBuyPart) / 100));
                                dTotalProfit = System.Convert.ToDecimal(dTotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                // End ///

                                // Find Data Unit by Month //
                                myRow[iMonth.ToString() + ":Unit"] = dNum + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Unit"]);
                                dTotalUnitPN += dNum;
                                // Month totals across all officers feed the officer total row.
                                dTotalUnitForDay[iMonth] += dNum;

                                if (this.cbPriceType.SelectedIndex == 0)
                                {
                                    // Find Data Price by Month //
                                    myRow[iMonth.ToString() + ":Price"] = dSellCom + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Price"]);
                                    myRow[iMonth.ToString() + ":Profit"] = dBuyCom + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                    dTotalPricePN += dSellCom;
                                    dTotalProfitPN += dBuyCom;

                                    // Find Data Total by Month //
                                    dTotalPriceForDay[iMonth] += dSellCom;
                                    dTotalProfitForDay[iMonth] += dBuyCom; // Define profit column by (Sell price - Buy price)
                                }
                                else
                                {
	                                // Find Data Price by Month //
          		                    myRow[iMonth.ToString() + ":Price"] = dTotalPrice + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Price"]);
                                    myRow[iMonth.ToString() + ":Profit"] = dTotalProfit + System.Convert.ToDecimal(myRow[iMonth.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
	                                dTotalPricePN += dTotalPrice;
                                    dTotalProfitPN += dTotalProfit;

                                    // Find Data Total by Month //
	                                dTotalPriceForDay[iMonth] += dTotalPrice;
                                    dTotalProfitForDay[iMonth] += dTotalProfit; // Define profit column by (Sell price - Buy price)
                                }

                                iTempIndex++;
                            }
                            else
                            {
                                bRead = false; // Exit From Loop //
                            }
                        } // while

                        // Find Data Total Pf Number //
                        myRow["TotalUnit"] = dTotalUnitPN;
                        myRow["TotalPrice"] = dTotalPricePN;
                        myRow["TotalProfit"] = dTotalProfitPN;

                        dTotalAllUnit += dTotalUnitPN;
                        dTotalAllPrice += dTotalPricePN;
                        dTotalAllProfit += dTotalProfitPN;

                        // Officer rows are added in officer-number order.
                        OfficerDataSet.Tables["Monthly"].Rows.Add(myRow);
                    }
                }

                // Hide ProgressBar Value //
                pbPercent.Value = 0;
                pbPercent.Visible = false;

                // The officer total row is built only if the officer queries succeeded.
                if (bChk)
                {
                    // Summarize Total for Show // 
                    myRow = OfficerDataSet.Tables["Monthly"].NewRow();
                    myRow["OfficerID"] = 0;
                    myRow["OfficerName"] = " Total (รวมทั้งสิ้น)";
                    myRow["TotalUnit"] = dTotalAllUnit;
                    myRow["TotalPrice"] = dTotalAllPrice;
                    myRow["TotalProfit"] = dTotalAllProfit;

                    for (k = 1; k <= 12; k++)
                    {
	                    myRow[k.ToString() + ":Unit"] = dTotalUnitForDay[k];
	                    myRow[k.ToString() + ":Price"] = dTotalPriceForDay[k];
	                    myRow[k.ToString() + ":Profit"] = dTotalProfitForDay[k];
                    }

                    // Inserts the officer total row at the top.
                    OfficerDataSet.Tables["Monthly"].Rows.InsertAt(myRow, 0);

                    // Refresh GridOfficer //
                    this.InitGridOfficer();

                    // The count includes the total row, since it is read from the rebuilt grid.
                    this.lbNumberItemsOfficer.Text = this.dtGOfficer.RowCount.ToString() + " รายการ";
                }
                // End ///
            }
            else if (cbReportType.SelectedIndex == 2)
            {
                // Year //

                iYearBegin = this.dpStartYear.Value.Year;
                // Yearly mode reads the end year as well. Month and day are ignored for both
                // pickers.
                iYearEnd = this.dpEndYear.Value.Year;

                // The end year must be strictly later than the start year. For example, 2021 to
                // 2021 is rejected with the message below, while 2020 to 2022 runs.
                if (iYearEnd > iYearBegin)
                {
                    // The range is stored in form fields and iReportType becomes 3 only for a
                    // valid range. On the rejected path the form fields are left unchanged.
                    iStartYear = iYearBegin;
                    iEndYear = iYearEnd;
                    // Arrays are indexed by year minus start year. For 2020 to 2022 the size is
                    // 2022 − 2020 + 2 = 4, and offsets 0 to 2 are used.
                    decimal[] dTotalUnitForDay2 = new decimal[(iYearEnd - iYearBegin + 2)];
                    decimal[] dTotalPriceForDay2 = new decimal[(iYearEnd - iYearBegin + 2)];
                    decimal[] dTotalProfitForDay2 = new decimal[(iYearEnd - iYearBegin + 2)];

                    iReportType = 3;

                    //alter table Product
                    if (ProductDataSet.Tables["Yearly"] != null)
                    {
						// An existing "Yearly" table is reshaped to the new range: its rows are
						// emptied, its old year columns are removed and new ones are added.
						ProductDataSet.Tables["Yearly"].Rows.Clear();

                        DataColumn myColumn;

                        // Removes columns from the last one down to index 7, keeping the seven
                        // fixed columns ProductID through TotalProfit. Going backward keeps the
                        // remaining indexes valid while columns are removed.
                        for(i = ProductDataSet.Tables["Yearly"].Columns.Count - 1; i >= 7; i--)
                        {
                            // Removal is by column name, which is read from the current index.
                            ProductDataSet.Tables["Yearly"].Columns.Remove(ProductDataSet.Tables["Yearly"].Columns[i].ColumnName);
                        }

                        // Adds three decimal columns per year, for example "2020:Unit",
                        // "2020:Price" and "2020:Profit". The merge addresses these columns by
                        // name.
                        for (i = iYearBegin; i <= iYearEnd; i++)
                        {
                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Unit";
                            ProductDataSet.Tables["Yearly"].Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Price";
                            ProductDataSet.Tables["Yearly"].Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Profit";
                            ProductDataSet.Tables["Yearly"].Columns.Add(myColumn);
                        }	
					}
                    else
                    {
						// On the first yearly run the table is created with the seven fixed
						// columns first. The removal loop above relies on that order for later
						// runs.
						DataTable myTable = new DataTable("Yearly");
						ProductDataSet.Tables.Add(myTable);

                        // The column order here (ID, name, color, size, then three totals) is what
                        // makes index 7 the first year column.
                        DataColumn myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Int32");
                        myColumn.ColumnName = "ProductID";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.String");
                        myColumn.ColumnName = "ProductName";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.String");
                        myColumn.ColumnName = "ProductColorName";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.String");
                        myColumn.ColumnName = "ProductSizeName";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Decimal");
                        myColumn.ColumnName = "TotalUnit";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Decimal");
                        myColumn.ColumnName = "TotalPrice";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Decimal");
                        myColumn.ColumnName = "TotalProfit";
                        myTable.Columns.Add(myColumn);

                        // The year columns follow the fixed ones, three per year in the range.
                        for (i = iYearBegin; i <= iYearEnd; i++)
                        {
                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Unit";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Price";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Profit";
                            myTable.Columns.Add(myColumn);
                        }}

                    // The officer "Yearly" table is reshaped the same way, but it has five fixed
                    // columns.
                    if (OfficerDataSet.Tables["Yearly"] != null)
                    {
						OfficerDataSet.Tables["Yearly"].Rows.Clear();

                        DataColumn myColumn;

                        // Keeps OfficerID, OfficerName and the three total columns (indexes 0 to
                        // 4) and removes everything after them from the end backward.
                        for (i = OfficerDataSet.Tables["Yearly"].Columns.Count - 1; i >= 5; i--)
                        {
                            OfficerDataSet.Tables["Yearly"].Columns.Remove(OfficerDataSet.Tables["Yearly"].Columns[i].ColumnName);
                        }

                        for (i = iYearBegin; i <= iYearEnd; i++)
                        {
                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Unit";
                            OfficerDataSet.Tables["Yearly"].Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Price";
                            OfficerDataSet.Tables["Yearly"].Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Profit";
                            OfficerDataSet.Tables["Yearly"].Columns.Add(myColumn);
                        }
					}
                    else
                    {
						// First-time creation of the officer yearly table, with its five fixed
						// columns ahead of the year columns.
						DataTable myTable = new DataTable("Yearly");
						OfficerDataSet.Tables.Add(myTable);

                        DataColumn myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Int32");
                        myColumn.ColumnName = "OfficerID";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.String");
                        myColumn.ColumnName = "OfficerName";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Decimal");
                        myColumn.ColumnName = "TotalUnit";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Decimal");
                        myColumn.ColumnName = "TotalPrice";
                        myTable.Columns.Add(myColumn);

                        myColumn = new DataColumn();
                        myColumn.DataType = System.Type.GetType("System.Decimal");
                        myColumn.ColumnName = "TotalProfit";
                        myTable.Columns.Add(myColumn);

                        // Adds the three decimal columns for each year of the range.
                        for (i = iYearBegin; i <= iYearEnd; i++)
                        {
                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Unit";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Price";
                            myTable.Columns.Add(myColumn);

                            myColumn = new DataColumn();
                            myColumn.DataType = System.Type.GetType("System.Decimal");
                            myColumn.ColumnName = i.ToString() + ":Profit";
                            myTable.Columns.Add(myColumn);
                        }
                    }

                    // The grid labels show the year range and the VAT mode, chosen by the same
                    // cbPriceType index test as the sums.
                    if (this.cbPriceType.SelectedIndex == 0)
                    {
                        this.lbGridDetailProduct.Text = "Report Product Sell by Single Customer [ " + strCustomerName + " ]  Exclude VAT (EV) Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]";
                        this.lbGridDetailOfficer.Text = "Report Officer Sell by Single Customer [ " + strCustomerName + " ]  Exclude VAT (EV) Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]";                        
					}
                    else
                    {
                        // Label text used for the include-VAT price type.
                        this.lbGridDetailProduct.Text = "Report Product Sell by Single Customer [ " + strCustomerName + " ]  Include VAT (EV) Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]";
                        this.lbGridDetailOfficer.Text = "Report Officer Sell by Single Customer [ " + strCustomerName + " ]  Include VAT (EV) Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]";
                    }

                    dTotalAllUnit = 0;
                    dTotalAllPrice = 0;
                    dTotalAllProfit = 0;

                    // Zeroes offsets 0 to span. The extra last slot of each array is not touched.
                    for (i = iYearBegin; i <= iYearEnd; i++)
                    {
                        dTotalUnitForDay2[i - iYearBegin] = 0;
                        dTotalPriceForDay2[i - iYearBegin] = 0;
                        dTotalProfitForDay2[i - iYearBegin] = 0;
                    }

                    // Product //

                    // Get Product ID //
                    cmSql.CommandText = "SELECT DISTINCT SellStock.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName' FROM SellStock LEFT OUTER JOIN Product ON SellStock.PN = Product.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                        " YEAR(Sell.DateTime) >= " + iYearBegin.ToString() + " AND YEAR(Sell.DateTime) <= " + iYearEnd.ToString() + " AND Sell.Status IS NULL ";

                    // Add Follow Customer Condition //
                    cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                    // End ///

                    // Add Follow Branch Condiion //
                    if (iBranchNumber > 0)
                    {
                        // The product list covers every year from start to end inclusive, with the
                        // usual customer, branch and status filters.
                        cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                    }
                    // End ///

                    cmSql.CommandText += " ORDER BY Name ASC ";

                    // Get Product Data //
                    try
                    {
                        daSql = new SqlDataAdapter();
                        daSql.SelectCommand = cmSql;

                        // DataSet.Clear removes rows from "Yearly" but keeps the year columns just
                        // added, so the reshaped schema survives the clear.
                        this.ProductDataSet.Clear();
                        daSql.Fill(this.ProductDataSet, "Product");

                        daSql.Dispose();
                    }
                    catch (System.Exception x)
                    {
                        bChk = false;
                        strErrMsg = x.Message;
                    }

                    // Detail rows carry YEAR(Sell.DateTime) as YearRead and are ordered by PN for
                    // the merge.
                    if (bChk)
                    {
                        // Get Temp Data //
                        cmSql.CommandText = "SELECT SellStock.PN,Year(Sell.DateTime) AS 'YearRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                            " YEAR(Sell.DateTime) >= " + iYearBegin.ToString() + " AND YEAR(Sell.DateTime) <= " + iYearEnd.ToString() + " AND Sell.Status IS NULL ";

                        // Add Follow Customer Condition //
                        cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                        // End ///

                        // Add Follow Branch Condiion //
                        if (iBranchNumber > 0)
                        {
                            // The detail filter mirrors the product list's filter, including the
                            // branch.
                            cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                        }
                        // End ///

                        cmSql.CommandText += " ORDER BY SellStock.PN ASC ";

                        try
                        {
                            daSql = new SqlDataAdapter();
                            daSql.SelectCommand = cmSql;

                            this.TempDataSet.Clear();
                            daSql.Fill(this.TempDataSet, "Temp");

                            daSql.Dispose();
                        }
                        catch (System.Exception x)
                        {
                            bChk = false;
                            strErrMsg = x.Message;
                        }
                    }

                    // Sorts the product list by PN to match the detail rows, then runs the same
                    // merge as the other modes.
                    if (bChk)
                    {
                        // Find Value Opposite PN //
                        foundRows = this.ProductDataSet.Tables["Product"].Select("", "PN ASC");

                        // Show ProgressBar //
                        pbPercent.Maximum = foundRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;

                        iTempIndex = 0;
                        // The yearly merge consumes detail rows per PN until either list ends.
                        for (i = 0; (i < foundRows.Length) && (iTempIndex < TempDataSet.Tables["Temp"].Rows.Count); i++)
                        {
                            pbPercent.Value = i; // Set Progress Bar Value //

                            lPN = System.Convert.ToInt32(foundRows[i]["PN"]);
                            strPN = System.Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                            if (!foundRows[i].IsNull("ProductColorName"))
                            {
                                strProductColorName = System.Convert.ToString(foundRows[i]["ProductColorName"]).TrimEnd();
                            }
                            else
                            {
                                strProductColorName = "";
                            }
                            if (!foundRows[i].IsNull("ProductSizeName"))
                            {
                                strProductSizeName = System.Convert.ToString(foundRows[i]["ProductSizeName"]).TrimEnd();
                            }
                            else
                            {
                                strProductSizeName = "";
                            }
                            // End ///

                            // Find Data Used PN //
                            myRow = ProductDataSet.Tables["Yearly"].NewRow();
                            myRow["ProductID"] = lPN;
                            myRow["ProductName"] = strPN;
                            myRow["ProductColorName"] = strProductColorName;
                            myRow["ProductSizeName"] = strProductSizeName;
                            // Zeroes every year column of the range for this row before amounts
                            // are added to it.
                            for (k = iYearBegin; k <= iYearEnd; k++)
                            {
                                myRow[k.ToString() + ":Unit"] = 0;
                                myRow[k.ToString() + ":Price"] = 0;
                                myRow[k.ToString() + ":Profit"] = 0;
                            }

                            dTotalUnitPN = 0;
                            dTotalPricePN = 0;
                            dTotalProfitPN = 0;

                            // Find All Data That Used PN //
                            bRead = true;
                            // Reads this product's consecutive detail rows, leaving the first
                            // non-matching one for the next product.
                            while ((iTempIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bRead))
                            {
                                // Compares the product key with the current detail row. On a
                                // match, iYear becomes the line's year, which the query keeps
                                // within the selected range.
                                if (lPN == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["PN"]))
                                {
                                    // Get Year //
                                    iYear = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["YearRead"]);

                                    // Get Cost per Unit //
                                    dNum = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["Number"]);
                                    // Line prices and VAT percentages feed the same rounded
                                    // formulas as in the daily and monthly modes.
                                    dBuy = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPrice"]);
                                    dBuyPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPercentVat"]);
                                    dSell = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPrice"]);
                                    dSellPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPercentVat"]);

                                    // Exclude VAT //
                                    dSellCom = dNum * dSell;
                                    dSellCom = System.Convert.ToDecimal(dSellCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dBuyCom = dNum * (dSell - dBuy);
                                    dBuyCom = System.Convert.ToDecimal(dBuyCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Include VAT //
                                    dTotalPrice = dNum * (dSell * ((100 + dSellPart) / 100));
                                    dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dTotalProfit = dNum * (dSell * ((100 + dSellPart) / 100) - dBuy * ((100 + dBuyPart) / 100));
                                    dTotalProfit = System.Convert.ToDecimal(dTotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // End ///

                                    // Find Data Unit by Year //
                                    myRow[iYear.ToString() + ":Unit"] = dNum + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Unit"]);
                                    dTotalUnitPN += dNum;
                                    // The array offset is year minus start year. For example, a
                                    // 2021 line in a 2020–2022 report lands at offset 1.
                                    dTotalUnitForDay2[iYear - iYearBegin] += dNum;

                                    // The VAT test picks which pair of rounded line values is
                                    // summed into the row, the totals and the year arrays.
                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        // Find Data Price by Year //
                                        myRow[iYear.ToString() + ":Price"] = dSellCom + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Price"]);
                                        myRow[iYear.ToString() + ":Profit"] = dBuyCom + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                        dTotalPricePN += dSellCom;
                                        dTotalProfitPN += dBuyCom;

                                        // Find Data Total by Year //
                                        dTotalPriceForDay2[iYear - iYearBegin] += dSellCom;
                                        dTotalProfitForDay2[iYear - iYearBegin] += dBuyCom; // Define profit column by (Sell price - Buy price)
                                    }
                                    else
                                    {
	                                    // Find Data Price by Year //
          		                        myRow[iYear.ToString() + ":Price"] = dTotalPrice + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Price"]);
                                        myRow[iYear.ToString() + ":Profit"] = dTotalProfit + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
	                                    dTotalPricePN += dTotalPrice;
                                        dTotalProfitPN += dTotalProfit;

                                        // Find Data Total by Year //
	                                    dTotalPriceForDay2[iYear - iYearBegin] += dTotalPrice;
                                        dTotalProfitForDay2[iYear - iYearBegin] += dTotalProfit; // Define profit column by (Sell price - Buy price)
                                    }

                                    iTempIndex++;
                                }
                                else
                                {
                                    bRead = false; // Exit from Loop //
                                }
                            } // While

                            // Find Data Total by PN //
                            myRow["TotalUnit"] = dTotalUnitPN;
                            myRow["TotalPrice"] = dTotalPricePN;
                            myRow["TotalProfit"] = dTotalProfitPN;

                            dTotalAllUnit += dTotalUnitPN;
                            dTotalAllPrice += dTotalPricePN;
                            dTotalAllProfit += dTotalProfitPN;

                            // Appended in PN order beneath where the total row will go.
                            ProductDataSet.Tables["Yearly"].Rows.Add(myRow);
                        }
                    }

                    // Hide ProgressBar //
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    // The total row, titles and chart series are built only when the yearly
                    // product queries succeeded.
                    if (bChk)
                    {
                        // Summarize Total for Show //
                        myRow = ProductDataSet.Tables["Yearly"].NewRow();
                        myRow["ProductID"] = 0;
                        myRow["ProductName"] = " Total (รวมทั้งสิ้น)";
                        myRow["TotalUnit"] = dTotalAllUnit;
                        myRow["TotalPrice"] = dTotalAllPrice;
                        myRow["TotalProfit"] = dTotalAllProfit;

                        // Add Title //
                        ChartUnits.Titles.Clear();
                        // The title shows the year range as "start - end".
                        ChartUnits.Titles.Add("Report Sell Units by Single Customer [ " + strCustomerName + " ]  Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]");
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";

                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                        {
                            ChartPrice.Titles.Add("Report Sell Price by Single Customer [ " + strCustomerName + " ]  Exclude VAT Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]");
                        }
                        else
                        {
                            // Include VAT //
                            ChartPrice.Titles.Add("Report Sell Price by Single Customer [ " + strCustomerName + " ]  Include VAT Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]");
                        }
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";

                        ChartProfit.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                        {
                            ChartProfit.Titles.Add("Report Sell Profit by Single Customer [ " + strCustomerName + " ]  Exclude VAT Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]");
                        }
                        else
                        {
                            // Include VAT //
                            ChartProfit.Titles.Add("Report Sell Profit by Single Customer [ " + strCustomerName + " ]  Include VAT Yearly [ " + iYearBegin.ToString() + " - " + iYearEnd.ToString() + " ]");
                        }
                        ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                        // End ///

                        // Add Series //
                        strSeries1 = "Units (" + dTotalAllUnit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strSeries2 = "Price (" + dTotalAllPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strSeries3 = "Profit (" + dTotalAllProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";

                        this.ChartUnits.Series.Add(strSeries1);
                        this.ChartPrice.Series.Add(strSeries2);
                        this.ChartProfit.Series.Add(strSeries3);

                        this.ChartUnits.Series[strSeries1].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
                        this.ChartPrice.Series[strSeries2].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;
                        this.ChartProfit.Series[strSeries3].Type = Dundas.Charting.WinControl.SeriesChartType.Spline;

                        // Show Value On Point //
                        if (this.cbShowNumber.Checked)
                        {
                            this.ChartUnits.Series[strSeries1].ShowLabelAsValue = true;
                            this.ChartUnits.Series[strSeries1].SmartLabels.Enabled = true;

                            this.ChartPrice.Series[strSeries2].ShowLabelAsValue = true;
                            this.ChartPrice.Series[strSeries2].SmartLabels.Enabled = true;

                            this.ChartProfit.Series[strSeries3].ShowLabelAsValue = true;
                            this.ChartProfit.Series[strSeries3].SmartLabels.Enabled = true;
                        }

                        // One chart point per year, labelled with the year number. The total row's
                        // year columns are filled from the offset arrays.
                        for (i = iYearBegin; i <= iYearEnd; i++)
                        {
                            myRow[i.ToString() + ":Unit"] = dTotalUnitForDay2[i - iYearBegin];
                            myRow[i.ToString() + ":Price"] = dTotalPriceForDay2[i - iYearBegin];
                            myRow[i.ToString() + ":Profit"] = dTotalProfitForDay2[i - iYearBegin];

                            // Add Data On Chart //
                            ChartUnits.Series[strSeries1].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dTotalUnitForDay2[i - iYearBegin].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartPrice.Series[strSeries2].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dTotalPriceForDay2[i - iYearBegin].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartProfit.Series[strSeries3].Points.AddXY(i.ToString(), System.Convert.ToDecimal(dTotalProfitForDay2[i - iYearBegin].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // Puts the yearly total row at the top of the product table.
                        ProductDataSet.Tables["Yearly"].Rows.InsertAt(myRow, 0);

                        // Re-Draw Chart //
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        ChartPrice.ChartAreas["Default"].ReCalc();
                        ChartProfit.ChartAreas["Default"].ReCalc();

                        // Rebuilds the product grid on the reshaped yearly table.
                        this.InitGridProduct();

                        this.lbNumberItemsProduct.Text = this.dtGProduct.RowCount.ToString() + " รายการ";
                    }

                    // End ///

                    // Officer //

                    dTotalAllUnit = 0;
                    // Resets the grand totals for the yearly officer pass.
                    dTotalAllPrice = 0;
                    dTotalAllProfit = 0;

                    // Zeroes the year offsets used by the product pass so the officer total row
                    // starts clean.
                    for (i = iYearBegin; i <= iYearEnd; i++)
                    {
                        dTotalUnitForDay2[i - iYearBegin] = 0;
                        dTotalPriceForDay2[i - iYearBegin] = 0;
                        dTotalProfitForDay2[i - iYearBegin] = 0;
                    }

                    // Get Officer Number //
                    cmSql.CommandText = "SELECT DISTINCT Sell.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Sell LEFT OUTER JOIN Officer ON Sell.OfficerNumber = Officer.OfficerNumber WHERE " +
                        " YEAR(Sell.DateTime) >= " + iYearBegin.ToString() + " AND YEAR(Sell.DateTime) <= " + iYearEnd.ToString() + " AND Sell.Status IS NULL ";

                    // Add Follow Customer Condition //
                    cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                    // End ///

                    // Add Follow Branch Condiion //
                    if (iBranchNumber > 0)
                    {
                        // The officer list covers the year range and reads from Sell joined to
                        // Officer.
                        cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                    }
                    // End ///

                    cmSql.CommandText += " ORDER BY Name ASC ";

                    // Get Officer Data //
                    try
                    {
                        daSql = new SqlDataAdapter();
                        daSql.SelectCommand = cmSql;

                        // Clearing OfficerDataSet empties the officer "Yearly" rows and keeps
                        // their reshaped columns.
                        this.OfficerDataSet.Clear();
                        daSql.Fill(this.OfficerDataSet, "Officer");

                        daSql.Dispose();
                    }
                    catch (System.Exception x)
                    {
                        bChk = false;
                        strErrMsg = x.Message;
                    }

                    // The officer detail query returns YearRead per line, ordered by officer
                    // number.
                    if (bChk)
                    {
                        // Get Temp Data //
                        cmSql.CommandText = "SELECT Sell.OfficerNumber,Year(Sell.DateTime) AS 'YearRead',SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber AND SellStock.SellNumber = Sell.SellNumber WHERE " +
                            " YEAR(Sell.DateTime) >= " + iYearBegin.ToString() + " AND YEAR(Sell.DateTime) <= " + iYearEnd.ToString() + " AND Sell.Status IS NULL ";

                        // Add Follow Customer Condition //
                        cmSql.CommandText += " AND Sell.CustomerNumber = " + this.lCustomerNumber.ToString();
                        // End ///

                        // Add Follow Branch Condiion //
                        if (iBranchNumber > 0)
                        {
                            cmSql.CommandText += " AND Sell.BranchNumber = " + iBranchNumber.ToString();
                        }
                        // End ///

                        cmSql.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                        try
                        {
                            daSql = new SqlDataAdapter();
                            daSql.SelectCommand = cmSql;

                            this.TempDataSet.Clear();
                            daSql.Fill(this.TempDataSet, "Temp");

                            daSql.Dispose();
                        }
                        catch (System.Exception x)
                        {
                            bChk = false;
                            strErrMsg = x.Message;
                        }
                    }

                    // Sorts the officer list by OfficerNumber to match the detail rows.
                    if (bChk)
                    {
                        // Find Value Officer NUmber
                        foundRows = this.OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                        // Show ProgressBar //
                        pbPercent.Maximum = foundRows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;

                        iTempIndex = 0;
                        // The officer merge over the year range stops when either list runs out.
                        for (i = 0; (i < foundRows.Length) && (iTempIndex < TempDataSet.Tables["Temp"].Rows.Count); i++)
                        {
                            pbPercent.Value = i; // Set Progress Bar value

                            // Officer key and name for the row. The key is compared with each
                            // detail row's officer number.
                            iOfficerNumber = System.Convert.ToInt32(foundRows[i]["OfficerNumber"]);
                            strOfficerName = System.Convert.ToString(foundRows[i]["Name"]).TrimEnd();
                            // End ///

                            // Find Data Used Officer Number //
                            myRow = OfficerDataSet.Tables["Yearly"].NewRow();
                            myRow["OfficerID"] = iOfficerNumber;
                            myRow["OfficerName"] = strOfficerName;
                            for (k = iYearBegin; k <= iYearEnd; k++)
                            {
                                myRow[k.ToString() + ":Unit"] = 0;
                                myRow[k.ToString() + ":Price"] = 0;
                                myRow[k.ToString() + ":Profit"] = 0;
                            }

                            dTotalUnitPN = 0;
                            dTotalPricePN = 0;
                            dTotalProfitPN = 0;

                            // Find All Data That Used Officer Number //
                            bRead = true;
                            while ((iTempIndex < TempDataSet.Tables["Temp"].Rows.Count) && (bRead))
                            {
                                // On a match the line's year picks the column group and the array
                                // offset.
                                if (iOfficerNumber == System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["OfficerNumber"]))
                                {
                                    // Get Year //
                                    iYear = System.Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempIndex]["YearRead"]);

                                    // Get Cost per Unit //
                                    dNum = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["Number"]);
                                    dBuy = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPrice"]);
                                    dBuyPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["BuyPercentVat"]);
                                    dSell = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPrice"]);
                                    dSellPart = System.Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempIndex]["SellPercentVat"]);

                                    // Exclude VAT //
                                    dSellCom = dNum * dSell;
                                    dSellCom = System.Convert.ToDecimal(dSellCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dBuyCom = dNum * (dSell - dBuy);
                                    dBuyCom = System.Convert.ToDecimal(dBuyCom.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Include VAT //
                                    dTotalPrice = dNum * (dSell * ((100 + dSellPart) / 100));
                                    dTotalPrice = System.Convert.ToDecimal(dTotalPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                    dTotalProfit = dNum * (dSell * ((100 + dSellPart) / 100) - dBuy * ((100 + dBuyPart) / 100));
                                    dTotalProfit = System.Convert.ToDecimal(dTotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // End ///

                                    // Find Data Unit by Year //
                                    myRow[iYear.ToString() + ":Unit"] = dNum + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Unit"]);
                                    dTotalUnitPN += dNum;
                                    // Offset indexing puts the start year at 0.
                                    dTotalUnitForDay2[iYear - iYearBegin] += dNum;

                                    if (this.cbPriceType.SelectedIndex == 0)
                                    {
                                        // Find Data Price by Year //
                                        myRow[iYear.ToString() + ":Price"] = dSellCom + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Price"]);
                                        myRow[iYear.ToString() + ":Profit"] = dBuyCom + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
                                        dTotalPricePN += dSellCom;
                                        dTotalProfitPN += dBuyCom;

                                        // Find Data Total by Year //
                                        dTotalPriceForDay2[iYear - iYearBegin] += dSellCom;
                                        dTotalProfitForDay2[iYear - iYearBegin] += dBuyCom; // Define profit column by (Sell price - Buy price)
                                    }
                                    else
                                    {
	                                    // Find Data Price by Year //
          		                        myRow[iYear.ToString() + ":Price"] = dTotalPrice + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Price"]);
                                        myRow[iYear.ToString() + ":Profit"] = dTotalProfit + System.Convert.ToDecimal(myRow[iYear.ToString() + ":Profit"]); // Define profit column by (Sell price - Buy price)
	                                    dTotalPricePN += dTotalPrice;
                                        dTotalProfitPN += dTotalProfit;

                                        // Find Data Total by Year //
	                                    dTotalPriceForDay2[iYear - iYearBegin] += dTotalPrice;
                                        dTotalProfitForDay2[iYear - iYearBegin] += dTotalProfit; // Define profit column by (Sell price - Buy price)
                                    }

                                    iTempIndex++;
                                }
                                else
                                {
                                    bRead = false; // Exit From Loop //
                                }
                            } // while

                            // Find Data Total Pf Number //
                            myRow["TotalUnit"] = dTotalUnitPN;
                            myRow["TotalPrice"] = dTotalPricePN;
                            myRow["TotalProfit"] = dTotalProfitPN;

                            dTotalAllUnit += dTotalUnitPN;
                            dTotalAllPrice += dTotalPricePN;
                            dTotalAllProfit += dTotalProfitPN;

                            // Officer rows are added in officer-number order.
                            OfficerDataSet.Tables["Yearly"].Rows.Add(myRow);
                        }
                    }

                    // Hide ProgressBar Value //
                    pbPercent.Value = 0;
                    pbPercent.Visible = false;

                    // The officer total row is produced only when the officer queries succeeded.
                    if (bChk)
                    {
                        // Summarize Total for Show // 
                        myRow = OfficerDataSet.Tables["Yearly"].NewRow();
                        myRow["OfficerID"] = 0;
                        myRow["OfficerName"] = " Total (รวมทั้งสิ้น)";
                        myRow["TotalUnit"] = dTotalAllUnit;
                        myRow["TotalPrice"] = dTotalAllPrice;
                        myRow["TotalProfit"] = dTotalAllProfit;

                        // Fills the total row's year columns from the offset arrays for each year
                        // of the range.
                        for (k = iYearBegin; k <= iYearEnd; k++)
                        {
                            myRow[k.ToString() + ":Unit"] = dTotalUnitForDay2[k - iYearBegin];
                            myRow[k.ToString() + ":Price"] = dTotalPriceForDay2[k - iYearBegin];
                            myRow[k.ToString() + ":Profit"] = dTotalProfitForDay2[k - iYearBegin];
                        }

                        // Inserts the officer total row at the top of its yearly table.
                        OfficerDataSet.Tables["Yearly"].Rows.InsertAt(myRow, 0);

                        // Refresh GridOfficer //
                        this.InitGridOfficer();

                        // The row count includes the total row.
                        this.lbNumberItemsOfficer.Text = this.dtGOfficer.RowCount.ToString() + " รายการ";
                    }
                }
                else
                {
                    // Error //
                    bChk = false;
                    // Rejects a range whose end year is not later than its start year. Nothing is
                    // queried and this message is shown at the end.
                    strErrMsg = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                }
            }
            }

            // Closes the connection opened before validation, on every path that reaches this
            // line.
            cnSql.Close();

            // Restores the cursor before any error box so the user is not left with the wait
            // cursor.
            this.Cursor = Cursors.Default;

            // bChk is false after a missing customer, a failed query or chart clear, or an invalid
            // year range.
            if (!bChk)
            {
                // Shows the stored message in a single error box once all work has stopped.
                MessageBox.Show(strErrMsg, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
