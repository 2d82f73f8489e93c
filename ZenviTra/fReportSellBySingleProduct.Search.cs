/*
 * Builds one product's sales report from the form's controls: product, branch, report type, price
 * type and period. It queries the sold lines with SqlCommand and SqlDataAdapter and fills the
 * report tables of CustomerDataSet and OfficerDataSet plus three column charts. The day, month and
 * year layouts each run the same pass twice, first grouped by customer, then by officer. A pass
 * loads a distinct list of people and a list of sold lines, both ordered by the same number, then
 * walks them in step so each sold line is read once. Rounded line amounts are summed into one row
 * per person, per-period sums and a total row placed first. InitGridCustomer and InitGridOfficer
 * then build the grids.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ZenviTra
{
	/// <summary>
	/// Summary description for fReportSellBySingleProduct.
	/// </summary>
	public partial class fReportSellBySingleProduct : System.Windows.Forms.Form
	{
        /// <summary>
        /// Builds the sales report for one product, split by customer and by officer, over days of
        /// a month, months of a year, or a range of years. Each step runs only while bOK is true.
        /// The first failure stores its message in strMessage, and that message is shown once at the end.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            // Declare All Variable
            SqlConnection DataConnection = new SqlConnection(myClass.ConnectionString);
            // One command object serves every query in the handler. Its CommandText is replaced
            // before each Fill, and it runs on DataConnection, which is opened once before the
            // first query and closed after the last step.
            SqlCommand DataCommand = DataConnection.CreateCommand();
            SqlDataAdapter DataAdapter;
            // Rows holds the distinct customers or officers of the pass in progress. Before the
            // walk they are re-sorted by number so they line up with the sold lines in
            // TempDataSet.
            DataRow[] Rows = null;
            DataRow DataRowTemp;
            // strMessage carries the error text shown at the end. The branch step also borrows it
            // to hold the branch number text, but that leftover is not shown, because the box
            // appears only when bOK is false and each path that clears bOK writes strMessage
            // first.
            string strMessage = "", strCondition = "";
            // lSearchBranch stays 0 when no single branch is chosen, and zero means no branch
            // filter in the queries. lCount is not read by the shown code.
            long lSearchBranch = 0, lCount = 0;
            bool bOK = true;
            // iSelectedMonth and iSelectedYear drive the day and month layouts, iFromYear and
            // iToYear the year layout, and iChar is the scan index into the branch text.
            int iSelectedMonth = 0, iSelectedYear = 0, iFromYear = 0, iToYear = 0, iChar = 0;
            // cBUNumber, cBUPrice and cBUProfit are the running sums for one customer or officer.
            // They are reset at the start of each person's row and written to its TotalUnit,
            // TotalPrice and TotalProfit cells.
            Decimal cBUNumber, cBUPrice, cBUProfit, cBETotalWithVAT, cBETotalProfit;
            // Per sold line after rounding: cSUNumber is the quantity, cSUProfit the profit
            // without VAT, cSETotalWithVAT the sell total with VAT added, and cSETotalProfit the
            // profit with VAT applied to both the sell and the buy price.
            Decimal cSUNumber, cSUPrice, cSUProfit, cSETotalWithVAT, cSETotalProfit;
            // iTempRow is the read cursor into the Temp table of TempDataSet and is shared by all
            // people of one pass.
            int iTempRow = 0;
            // Raw fields of the current sold line. cSBuyPrice and cSSellPrice are unit prices,
            // cSBuyEVat and cSSellIVat are the buy and sell VAT percentages, and cSSellEVat holds
            // the line's sell total with no VAT added.
            Decimal cSBuyPrice, cSBuyEVat, cSBuyIVat, cSSellPrice, cSSellEVat, cSSellIVat;
            // bCanRead turns false when the cursor reaches a sold line of another person, which
            // ends the inner loop for the current person.
            bool bCanRead = true;
            // Pass totals across all people. They are reset before each customer and officer pass,
            // written to the total row, and shown in the chart series names.
            Decimal cTUnits = 0.000M, cTIncludePrice = 0.000M, cTIncludeProfit = 0.000M;
            // Series names include the formatted pass total, so the chart legend shows it. The
            // same strings are used as keys to look each series up again when setting its type,
            // labels and points.
            string strUnitsName = "", strPriceName = "", strProfitName = "";
            Int64 i64UnitsYNumber = 0, i64PriceYNumber = 0, i64ProfitYNumber = 0;
            // The current customer's number and trimmed name. The number is compared with each
            // sold line's CustomerNumber to find where that customer's lines end.
            Int64 i64CusID = 0; string strCusName = "";
            // The officer pass uses this pair in the same way that the customer pass uses i64CusID
            // and strCusName.
            Int64 i64OffID = 0; string strOffName = "";

            // Change cursor to await before Start Search
            this.Cursor = Cursors.WaitCursor;

            // Make numbers zero.
            this.MakeTrueValue();

            // Open DataConnection
            DataConnection.Open();

            // Check Product
            if (bOK)
            {
                // A product number of zero means no product has been picked. The search stops
                // here, before any chart or report table is cleared.
                if (lProductNumber == 0)
                {
                    bOK = false;
                    strMessage = "กรุณาเลือก Product ก่อนกดปุ่ม Search !";
                    // Focus moves to the product button so the user can pick a product. The
                    // message box itself appears only at the end, after the cursor is reset.
                    btProduct.Focus();
                }
            }

            // Clear Chart
            if (bOK)
            {
                // Old series are removed so a new search does not keep the columns of the last
                // one. The new series are added later under names built from their totals.
                try
                {
                    ChartUnits.Series.Clear();
                    ChartPrice.Series.Clear();
                    ChartProfit.Series.Clear();
                }
                catch (System.Exception exp)
                {
                    // The exception text becomes the message shown at the end, and clearing bOK
                    // skips the whole report block below.
                    bOK = false;
                    strMessage = exp.Message;
                }
            }

            // Report !
            if (bOK)
            {
                // Check Branch
                lSearchBranch = 0;
                // Index 0 in the branch list means all branches. lSearchBranch stays 0 in that case, and
                // every query below adds the branch filter only when lSearchBranch > 0.
                if (cbBranchName.SelectedIndex < 0)
                {
                    // When nothing is selected, the search falls back to myClass.BranchNumber, so
                    // the queries filter on that branch whenever it is above zero.
                    lSearchBranch = myClass.BranchNumber;
                }
                else if (cbBranchName.SelectedIndex != 0)
                {
                    // The entry text must begin with the branch number followed by a space. For
                    // text such as "3 " followed by a name, only "3" is copied into strMessage.
                    for (iChar = 0; iChar < cbBranchName.Text.Length; iChar++)
                    {
                        if (cbBranchName.Text[iChar] == ' ')
                        {
                            // Remove(iChar, Length − iChar) drops the space and everything after
                            // it. For an eight-character entry with the space at index 1, seven
                            // characters are removed and one digit is left.
                            strMessage = cbBranchName.Text.Remove(iChar, cbBranchName.Text.Length - iChar);
                            // Setting iChar to the length ends the loop after the first space, so
                            // only the leading number is kept.
                            iChar = cbBranchName.Text.Length;
                        }
                    }

                    // The copied digits become the branch filter, so "3" gives 3. Text that is not
                    // a whole number makes Convert.ToInt32 throw.
                    lSearchBranch = Convert.ToInt32(strMessage);
                }

                // Report by Daily
                if (cbReportType.SelectedIndex == 0)
                {
                    // Init Variable
                    int iDay = 0;
                    // Each array has 32 slots so DAY() values 1 to 31 index it directly, and slot
                    // 0 is not written. The arrays hold per-day sums across all customers, and
                    // later across all officers, and they feed the total row and the chart points.
                    Decimal[] cDailyUnits = new Decimal[32];
                    Decimal[] cDailyIncludePrice = new Decimal[32];
                    Decimal[] cDailyIncludeProfit = new Decimal[32];

                    // Init Report Type = Daily
                    iReportType = 1;

                    // Clear Report Daily
                    CustomerDataSet.Tables["Daily"].Rows.Clear();

                    // Get Report Option
                    iSelectedMonth = Convert.ToInt32(cbMonth.Text);
                    // Only the year of the start picker is used here. The month comes from
                    // cbMonth, whose text is converted as a whole number and compared with
                    // MONTH(Sell.DateTime).
                    iSelectedYear = dpStartYear.Value.Year;

                    // SelectedIndex 0 selects prices without VAT, and any other index selects
                    // prices with VAT. The same test further down decides which amounts are
                    // summed, so the labels match the figures.
                    if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                    {
                        // The labels above both grids name the product, the price type and the
                        // month and year of the report.
                        lbGridDetailCustomer.Text = "Report Customer Sell by Product [ " + strProductName + " ] Exclude VAT (EV) Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]";
                        lbGridDetailOfficer.Text = "Report Officer Sell by Product [ " + strProductName + " ] Exclude VAT (EV) Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]";
                    }
                    else // Include VAT
                    {
                        lbGridDetailCustomer.Text = "Report Customer Sell by Product [ " + strProductName + " ] Include VAT (IV) Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]";
                        lbGridDetailOfficer.Text = "Report Officer Sell by Product [ " + strProductName + " ] Include VAT (IV) Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]";
                    }

                    //--------------------------------------------------------------------------------
                    // Report Customer
                    //--------------------------------------------------------------------------------
                    cTUnits = 0.000M; cTIncludePrice = 0.000M; cTIncludeProfit = 0.000M;
                    // New arrays already start at zero. The same reset before the officer pass is
                    // the one that matters, because by then the arrays hold the customer sums.
                    for (int i = 1; i <= 31; i++)
                    {
                        cDailyUnits[i] = 0.000M;
                        cDailyIncludePrice[i] = 0.000M;
                        cDailyIncludeProfit[i] = 0.000M;
                    }

                    // Get Distinct Customer
                    DataCommand.CommandText = "SELECT DISTINCT Sell.CustomerNumber," +
                                            "RTRIM(Customer.Name) AS 'Name' " +
                        "FROM SellStock LEFT OUTER JOIN Sell " +
                        "ON SellStock.BranchNumber = Sell.BranchNumber " +
                        "AND SellStock.SellNumber = Sell.SellNumber " +
                        "LEFT OUTER JOIN Customer " +
                        "ON Sell.CustomerNumber = Customer.CustomerNumber " +
                        "WHERE " +
                        " MONTH(Sell.DateTime) = " + iSelectedMonth.ToString() +
                        " AND YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                        " AND Sell.Status IS NULL " +
                        " AND SellStock.PN = " + lProductNumber.ToString();

                    // The branch filter is added only when one branch was chosen. The query lists
                    // each customer who bought the product in the chosen month and year with
                    // Sell.Status NULL. Because the WHERE clause tests Sell columns, SellStock
                    // lines without a Sell row drop out despite the LEFT OUTER JOIN.
                    if (lSearchBranch > 0)
                        DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                    // Name order does not matter for the report. The rows are re-sorted by
                    // CustomerNumber before the walk so they match the sold lines.
                    DataCommand.CommandText += " ORDER BY Name ASC ";

                    // Fill Customer Dataset
                    try
                    {
                        // A fresh adapter runs the command on the connection that is already open.
                        // CustomerDataSet.Clear empties every table in the set, the Daily table
                        // included, so it has to run before report rows are added. It also keeps
                        // Fill from appending to the Customer rows of the last search.
                        DataAdapter = new SqlDataAdapter();
                        DataAdapter.SelectCommand = DataCommand;
                        this.CustomerDataSet.Clear();
                        DataAdapter.Fill(this.CustomerDataSet, "Customer");
                        DataAdapter.Dispose();
                    }
                    catch (System.Exception exp)
                    {
                        // Clearing bOK skips the sold-line query and the row building of the
                        // customer pass, and the exception text is what the user sees.
                        bOK = false;
                        strMessage = exp.Message;
                    }

                    // Get Temp
                    if (bOK)
                    {
                        // One row per sold line of the product in the period, carrying its
                        // customer, day of month, quantity, unit buy and sell prices and both VAT
                        // percentages. The filters match the customer query, so each listed
                        // customer owns at least one of these rows.
                        DataCommand.CommandText = "SELECT Sell.CustomerNumber,DAY(Sell.DateTime) AS 'DayRead'," +
                            "SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat " +
                            "FROM SellStock LEFT OUTER JOIN Sell " +
                            "ON SellStock.BranchNumber = Sell.BranchNumber " +
                            "AND SellStock.SellNumber = Sell.SellNumber " +
                            "WHERE " +
                            " MONTH(Sell.DateTime) = " + iSelectedMonth.ToString() +
                            " AND YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                            " AND Sell.Status IS NULL " +
                            " AND SellStock.PN = " + lProductNumber.ToString();

                        if (lSearchBranch > 0)
                            DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                        // Sorting by CustomerNumber keeps each customer's lines together and in
                        // the same order in which the customers are walked. The merge below
                        // depends on both lists using the same key and direction.
                        DataCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";

                        // Fill Temp Dataset
                        try
                        {
                            DataAdapter = new SqlDataAdapter();
                            DataAdapter.SelectCommand = DataCommand;
                            // Temp is emptied before Fill so it holds only this query's lines. The
                            // officer pass later replaces them in the same way.
                            this.TempDataSet.Clear();
                            DataAdapter.Fill(this.TempDataSet, "Temp");
                            DataAdapter.Dispose();
                        }
                        catch (System.Exception exp)
                        {
                            bOK = false;
                            // A failed sold-line query leaves the Daily table without customer
                            // rows, and the total row and charts are skipped.
                            strMessage = exp.Message;
                        }
                    }

                    // Create Report
                    if (bOK)
                    {
                        // Get Customer Count
                        Rows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

                        // Init Variable
                        pbPercent.Maximum = Rows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        // The bar counts customers: Maximum is the number of customers, and Value
                        // is set to the index of the one in progress.
                        pbPercent.Visible = true;
                        // iTempRow is the read position in the sorted sales rows. It only moves forward
                        // across all customers, so each sale is read once.
                        iTempRow = 0;

                        // Loop by Customer Count
                        for (int i = 0; i < Rows.Length && iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                        {
                            // Increment Percent Bar
                            pbPercent.Value = i;

                            // Init Customer 
                            i64CusID = Convert.ToInt32(Rows[i]["CustomerNumber"]);
                            // The for condition stops when either the customers or the sold lines
                            // run out. Both come from the same filters, so the last customer is
                            // reached as the last line is consumed.
                            strCusName = Convert.ToString(Rows[i]["Name"]).TrimEnd();

                            // Add Daily Row
                            DataRowTemp = CustomerDataSet.Tables["Daily"].NewRow();

                            // Gen Daiy Row
                            DataRowTemp["CustomerID"] = i64CusID;
                            // The row keeps the customer number and name. The total row later uses
                            // CustomerID 0.
                            DataRowTemp["CustomerName"] = strCusName;
                            // Each day cell starts at zero because the additions below read the
                            // cell back with Convert.ToDecimal, and a fresh row's cells would
                            // otherwise be DBNull.
                            for (int j = 1; j <= 31; j++)
                            {
                                DataRowTemp[j.ToString() + ":Unit"] = 0;
                                DataRowTemp[j.ToString() + ":Price"] = 0;
                                DataRowTemp[j.ToString() + ":Profit"] = 0;
                            }

                            // Init Per Customer
                            cBUNumber = 0.000M;
                            cBUPrice = 0.000M;
                            cBUProfit = 0.000M;
                            // bCanRead is set true again so the inner loop can start reading for
                            // this customer.
                            bCanRead = true;

                            // Loop in Temp
                            while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bCanRead)
                            {
                                // Merge step: while the current line belongs to this customer, it
                                // is added and the cursor moves on. The first line of another
                                // customer sets bCanRead false without moving, so the next
                                // customer starts on that line. With lines for customers 4, 4 and
                                // 7, customer 4 takes rows 0 and 1, and customer 7 starts at row
                                // 2.
                                if (i64CusID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["CustomerNumber"]))
                                {
                                    // Init iDay
                                    iDay = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["DayRead"]);

                                    // Init Number Read
                                    cSUNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                    cSBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                    cSBuyEVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                    cSSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPrice"]);
                                    // The VAT fields are percentages, so 7 stands for 7 percent
                                    // and becomes the factor (100 + 7) / 100 = 1.07 below.
                                    cSSellIVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPercentVat"]);

                                    // Calculate
                                    cSSellEVat = cSUNumber * cSSellPrice;
                                    // Each line amount is formatted with
                                    // myClass.GetDecimalPlacesFormatString and parsed back, so it
                                    // is cut to that format's places before being summed. The
                                    // per-person and pass totals are sums of these cut values.
                                    cSSellEVat = Convert.ToDecimal(cSSellEVat.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // Profit without VAT is the quantity times the unit margin.
                                    // With quantity 2, sell price 100 and buy price 80, it is 2 ×
                                    // 20 = 40, and the price without VAT is 200.
                                    cSUProfit = cSUNumber * (cSSellPrice - cSBuyPrice);
                                    cSUProfit = Convert.ToDecimal(cSUProfit.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // The sell total with VAT scales the sell price by (100 + VAT)
                                    // / 100. With quantity 2, sell price 100 and 7 percent VAT it
                                    // is 2 × 107 = 214.
                                    cSETotalWithVAT = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M));
                                    cSETotalWithVAT = Convert.ToDecimal(cSETotalWithVAT.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // Profit with VAT puts VAT on both sides. For the same line
                                    // with 7 percent buy VAT it is 2 × (107 − 85.6) = 42.8.
                                    cSETotalProfit = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M) - cSBuyPrice * ((100.00M + cSBuyEVat) / 100.00M));
                                    cSETotalProfit = Convert.ToDecimal(cSETotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Add 
                                    DataRowTemp[iDay.ToString() + ":Unit"] = cSUNumber + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Unit"]);
                                    // The quantity goes to three places: the customer's day cell,
                                    // the customer's running total and the day sum across all
                                    // customers that later fills the total row.
                                    cBUNumber += cSUNumber;
                                    cDailyUnits[iDay] += cSUNumber;
                                    // Without VAT, the line's price and profit are cSSellEVat and
                                    // cSUProfit. With VAT they are cSETotalWithVAT and
                                    // cSETotalProfit, and each goes to the same three places as
                                    // the quantity.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        DataRowTemp[iDay.ToString() + ":Price"] = cSSellEVat + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Price"]);
                                        DataRowTemp[iDay.ToString() + ":Profit"] = cSUProfit + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Profit"]);
                                        cBUPrice += cSSellEVat;
                                        cBUProfit += cSUProfit;
                                        cDailyIncludePrice[iDay] += cSSellEVat;
                                        cDailyIncludeProfit[iDay] += cSUProfit;
                                    }
                                    else
                                    {
                                        // Repeated days add up in the cell. Two lines on day 5
                                        // worth 214 and 107 leave 321 in "5:Price".
                                        DataRowTemp[iDay.ToString() + ":Price"] = cSETotalWithVAT + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Price"]);
                                        DataRowTemp[iDay.ToString() + ":Profit"] = cSETotalProfit + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Profit"]);
                                        cBUPrice += cSETotalWithVAT;
                                        cBUProfit += cSETotalProfit;
                                        cDailyIncludePrice[iDay] += cSETotalWithVAT;
                                        cDailyIncludeProfit[iDay] += cSETotalProfit;
                                    }

                                    // Next Sell
                                    iTempRow++;
                                }

                                // Check End
                                else bCanRead = false;
                            }

                            // Add Total Column
                            DataRowTemp["TotalUnit"] = cBUNumber;
                            // The customer's totals are the sums of its rounded line values across
                            // all days of the month.
                            DataRowTemp["TotalPrice"] = cBUPrice;
                            DataRowTemp["TotalProfit"] = cBUProfit;
                            // The pass totals add up the customer totals. They equal the sum of
                            // the day sums, because both are built from the same rounded line
                            // values.
                            cTUnits += cBUNumber;
                            cTIncludePrice += cBUPrice;
                            cTIncludeProfit += cBUProfit;

                            // Add Daily Row
                            CustomerDataSet.Tables["Daily"].Rows.Add(DataRowTemp);
                        }
                    }

                    // Add Final Report
                    pbPercent.Value = 0;
                    // The bar is hidden whether or not the pass succeeded.
                    pbPercent.Visible = false;
                    // The total row and the charts are built only if every earlier step of this
                    // pass succeeded.
                    if (bOK)
                    {
                        // Add Total Row
                        DataRowTemp = CustomerDataSet.Tables["Daily"].NewRow();

                        // Gen Daiy Row
                        DataRowTemp["CustomerID"] = 0;
                        // The total row is built last but inserted at index 0 after the day loop,
                        // so it sits above the customer rows. CustomerID 0 marks it.
                        DataRowTemp["CustomerName"] = " Total (รวมทั้งสิ้น)";
                        DataRowTemp["TotalUnit"] = cTUnits;
                        DataRowTemp["TotalPrice"] = cTIncludePrice;
                        DataRowTemp["TotalProfit"] = cTIncludeProfit;

                        // Init Chart
                        ChartUnits.Titles.Clear();
                        // The titles are cleared before a new one is added, so one title per chart
                        // describes the product and period of this search.
                        ChartUnits.Titles.Add("Report Sell Units by Product [ " + strProductName + " ]  Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]");
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                        ChartPrice.Titles.Clear();
                        // The price and profit chart titles follow the same price type test as the
                        // grid labels.
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                            ChartPrice.Titles.Add("Report Sell Price by Product [ " + strProductName + " ]  Exclude VAT Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]");
                        else // Include VAT
                            ChartPrice.Titles.Add("Report Sell Price by Product [ " + strProductName + " ]  Include VAT Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]");
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                        ChartProfit.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                            ChartProfit.Titles.Add("Report Sell Profit by Product [ " + strProductName + " ]  Exclude VAT Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]");
                        else // Include VAT
                            ChartProfit.Titles.Add("Report Sell Profit by Product [ " + strProductName + " ]  Include VAT Daily [ " + iSelectedMonth.ToString() + " / " + iSelectedYear.ToString() + " ]");
                        ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                        // Series names show the pass totals in myClass's comma format. They must
                        // be built after the customer loop, when cTUnits, cTIncludePrice and
                        // cTIncludeProfit are final.
                        strUnitsName = "Units (" + cTUnits.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strPriceName = "Price (" + cTIncludePrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strProfitName = "Profit (" + cTIncludeProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // One series per chart is added under the name just built, and it is
                        // looked up by that name in the lines below.
                        ChartUnits.Series.Add(strUnitsName);
                        ChartPrice.Series.Add(strPriceName);
                        ChartProfit.Series.Add(strProfitName);
                        // Column type gives one bar per day.
                        this.ChartUnits.Series[strUnitsName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        this.ChartPrice.Series[strPriceName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        this.ChartProfit.Series[strProfitName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        // When the box is checked, each bar shows its value, and smart labels are
                        // turned on for the value labels.
                        if (cbShowNumber.Checked)
                        {
                            ChartUnits.Series[strUnitsName].ShowLabelAsValue = true;
                            ChartUnits.Series[strUnitsName].SmartLabels.Enabled = true;
                            ChartPrice.Series[strPriceName].ShowLabelAsValue = true;
                            ChartPrice.Series[strPriceName].SmartLabels.Enabled = true;
                            ChartProfit.Series[strProfitName].ShowLabelAsValue = true;
                            ChartProfit.Series[strProfitName].SmartLabels.Enabled = true;
                        }

                        // One loop fills the total row's day cells and adds one point per day from
                        // 1 to 31. Days without sales, including days past the end of a short
                        // month, plot as zero. Point values are formatted and parsed again like
                        // the line amounts.
                        for (int i = 1; i <= 31; i++)
                        {
                            DataRowTemp[i.ToString() + ":Unit"] = cDailyUnits[i];
                            DataRowTemp[i.ToString() + ":Price"] = cDailyIncludePrice[i];
                            DataRowTemp[i.ToString() + ":Profit"] = cDailyIncludeProfit[i];
                            ChartUnits.Series[strUnitsName].Points.AddXY(i.ToString(), Convert.ToDecimal(cDailyUnits[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartPrice.Series[strPriceName].Points.AddXY(i.ToString(), Convert.ToDecimal(cDailyIncludePrice[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartProfit.Series[strProfitName].Points.AddXY(i.ToString(), Convert.ToDecimal(cDailyIncludeProfit[i].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // Add Daily Row
                        CustomerDataSet.Tables["Daily"].Rows.InsertAt(DataRowTemp, 0);

                        // Recalc Chart
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        // ReCalc runs after all points are added, once the total row has been
                        // inserted at the top of the Daily table.
                        ChartPrice.ChartAreas["Default"].ReCalc();
                        ChartProfit.ChartAreas["Default"].ReCalc();

                        // Init Grid
                        InitGridCustomer();
                        // The count shown is read from dtGCustomer after InitGridCustomer has
                        // built it.
                        lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
                    }

                    //--------------------------------------------------------------------------------
                    // Report Officer
                    //--------------------------------------------------------------------------------
                    cTUnits = 0.000M; cTIncludePrice = 0.000M; cTIncludeProfit = 0.000M;
                    // The day arrays still hold the customer sums here. Without this reset, the
                    // officer total row would carry both passes.
                    for (int i = 1; i <= 31; i++)
                    {
                        cDailyUnits[i] = 0.000M;
                        cDailyIncludePrice[i] = 0.000M;
                        cDailyIncludeProfit[i] = 0.000M;
                    }

                    // Get Distinct Officer
                    DataCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber," +
                                            "RTRIM(Officer.Name) AS 'Name' " +
                        "FROM SellStock LEFT OUTER JOIN Sell " +
                        "ON SellStock.BranchNumber = Sell.BranchNumber " +
                        "AND SellStock.SellNumber = Sell.SellNumber " +
                        "LEFT OUTER JOIN Officer " +
                        "ON Sell.OfficerNumber = Officer.OfficerNumber " +
                        "WHERE " +
                        " MONTH(Sell.DateTime) = " + iSelectedMonth.ToString() +
                        " AND YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                        " AND Sell.Status IS NULL " +
                        " AND SellStock.PN = " + lProductNumber.ToString();

                    // The officer query uses the same filters as the customer query but lists
                    // Sell.OfficerNumber, with the name taken from Officer.
                    if (lSearchBranch > 0)
                        DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                    // As in the customer pass, the name order is replaced by an OfficerNumber sort
                    // before the walk.
                    DataCommand.CommandText += " ORDER BY Name ASC ";

                    // Fill Officer Dataset
                    try
                    {
                        // OfficerDataSet.Clear empties every table in that set, including the
                        // Daily table filled below. This try block is not wrapped in an if (bOK)
                        // test, so it runs after a customer-pass failure too.
                        DataAdapter = new SqlDataAdapter();
                        DataAdapter.SelectCommand = DataCommand;
                        this.OfficerDataSet.Clear();
                        DataAdapter.Fill(this.OfficerDataSet, "Officer");
                        DataAdapter.Dispose();
                    }
                    catch (System.Exception exp)
                    {
                        // Clearing bOK skips the officer sold-line query and the officer row
                        // building.
                        bOK = false;
                        strMessage = exp.Message;
                    }

                    // Get Temp
                    if (bOK)
                    {
                        // The sold lines are read again, this time tagged with the officer number,
                        // with the same product, month, year, status and branch filters.
                        DataCommand.CommandText = "SELECT Sell.OfficerNumber,DAY(Sell.DateTime) AS 'DayRead'," +
                            "SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat " +
                            "FROM SellStock LEFT OUTER JOIN Sell " +
                            "ON SellStock.BranchNumber = Sell.BranchNumber " +
                            "AND SellStock.SellNumber = Sell.SellNumber " +
                            "WHERE " +
                            " MONTH(Sell.DateTime) = " + iSelectedMonth.ToString() +
                            " AND YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                            " AND Sell.Status IS NULL " +
                            " AND SellStock.PN = " + lProductNumber.ToString();

                        if (lSearchBranch > 0)
                            DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                        // Ordering by OfficerNumber matches the order of the officer rows, which
                        // the merge below needs.
                        DataCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                        // Fill Temp Dataset
                        try
                        {
                            DataAdapter = new SqlDataAdapter();
                            DataAdapter.SelectCommand = DataCommand;
                            // Temp is cleared, and the customer-ordered lines are replaced with
                            // officer-ordered ones.
                            this.TempDataSet.Clear();
                            DataAdapter.Fill(this.TempDataSet, "Temp");
                            DataAdapter.Dispose();
                        }
                        catch (System.Exception exp)
                        {
                            bOK = false;
                            // A failure here leaves the officer Daily table without person rows or
                            // a total row.
                            strMessage = exp.Message;
                        }
                    }

                    // Create Report
                    if (bOK)
                    {
                        // Get Officer Count
                        Rows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                        // Init Variable
                        pbPercent.Maximum = Rows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        // The bar is shown again for the officer pass, with one step per officer.
                        pbPercent.Visible = true;
                        // The cursor restarts at 0 because Temp now holds the officer lines from
                        // their first row.
                        iTempRow = 0;

                        // Loop by Officer Count
                        for (int i = 0; i < Rows.Length && iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                        {
                            // Increment Percent Bar
                            pbPercent.Value = i;

                            // Init Officer 
                            i64OffID = Convert.ToInt32(Rows[i]["OfficerNumber"]);
                            // The officer number is matched against each sold line's
                            // OfficerNumber, as the customer number was in the first pass.
                            strOffName = Convert.ToString(Rows[i]["Name"]).TrimEnd();

                            // Add Daily Row
                            DataRowTemp = OfficerDataSet.Tables["Daily"].NewRow();

                            // Gen Daiy Row
                            DataRowTemp["OfficerID"] = i64OffID;
                            DataRowTemp["OfficerName"] = strOffName;
                            // Each day cell starts at zero so the additions can read it back as a
                            // decimal.
                            for (int j = 1; j <= 31; j++)
                            {
                                DataRowTemp[j.ToString() + ":Unit"] = 0;
                                DataRowTemp[j.ToString() + ":Price"] = 0;
                                DataRowTemp[j.ToString() + ":Profit"] = 0;
                            }

                            // Init Per Officer
                            cBUNumber = 0.000M;
                            cBUPrice = 0.000M;
                            cBUProfit = 0.000M;
                            // bCanRead is set true again so the inner loop can start reading for
                            // this officer.
                            bCanRead = true;

                            // Loop in Temp
                            while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bCanRead)
                            {
                                // The merge works as in the customer pass: matching lines are
                                // consumed, and the first line of another officer ends this
                                // officer's row without moving the cursor.
                                if (i64OffID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["OfficerNumber"]))
                                {
                                    // Init iDay
                                    iDay = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["DayRead"]);

                                    // Init Number Read
                                    cSUNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                    cSBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                    cSBuyEVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                    cSSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPrice"]);
                                    // The line fields are read the same way as in the customer
                                    // pass, with VAT as a percentage.
                                    cSSellIVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPercentVat"]);

                                    // Calculate
                                    cSSellEVat = cSUNumber * cSSellPrice;
                                    // Rounding through the format string happens per line, as in
                                    // the customer pass, before anything is summed.
                                    cSSellEVat = Convert.ToDecimal(cSSellEVat.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSUProfit = cSUNumber * (cSSellPrice - cSBuyPrice);
                                    cSUProfit = Convert.ToDecimal(cSUProfit.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSETotalWithVAT = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M));
                                    cSETotalWithVAT = Convert.ToDecimal(cSETotalWithVAT.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // The same formulas as the customer pass apply, so for one
                                    // sold line the officer and customer figures agree.
                                    cSETotalProfit = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M) - cSBuyPrice * ((100.00M + cSBuyEVat) / 100.00M));
                                    cSETotalProfit = Convert.ToDecimal(cSETotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Add 
                                    DataRowTemp[iDay.ToString() + ":Unit"] = cSUNumber + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Unit"]);
                                    // The quantity is added to the officer's day cell, the
                                    // officer's total and the day sum across all officers.
                                    cBUNumber += cSUNumber;
                                    cDailyUnits[iDay] += cSUNumber;
                                    // The price type picks which pair of amounts is added, in the
                                    // same way as for customers.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        DataRowTemp[iDay.ToString() + ":Price"] = cSSellEVat + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Price"]);
                                        DataRowTemp[iDay.ToString() + ":Profit"] = cSUProfit + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Profit"]);
                                        cBUPrice += cSSellEVat;
                                        cBUProfit += cSUProfit;
                                        cDailyIncludePrice[iDay] += cSSellEVat;
                                        cDailyIncludeProfit[iDay] += cSUProfit;
                                    }
                                    else
                                    {
                                        // Cells accumulate across repeated days, exactly as the
                                        // customer rows do.
                                        DataRowTemp[iDay.ToString() + ":Price"] = cSETotalWithVAT + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Price"]);
                                        DataRowTemp[iDay.ToString() + ":Profit"] = cSETotalProfit + Convert.ToDecimal(DataRowTemp[iDay.ToString() + ":Profit"]);
                                        cBUPrice += cSETotalWithVAT;
                                        cBUProfit += cSETotalProfit;
                                        cDailyIncludePrice[iDay] += cSETotalWithVAT;
                                        cDailyIncludeProfit[iDay] += cSETotalProfit;
                                    }

                                    // Next Sell
                                    iTempRow++;
                                }

                                // Check End
                                else bCanRead = false;
                            }

                            // Add Total Column
                            DataRowTemp["TotalUnit"] = cBUNumber;
                            // The officer's totals cover all of its lines in the month.
                            DataRowTemp["TotalPrice"] = cBUPrice;
                            DataRowTemp["TotalProfit"] = cBUProfit;
                            // The officer pass totals go to the officer total row only. The chart
                            // series names were set in the customer pass.
                            cTUnits += cBUNumber;
                            cTIncludePrice += cBUPrice;
                            cTIncludeProfit += cBUProfit;

                            // Add Daily Row
                            OfficerDataSet.Tables["Daily"].Rows.Add(DataRowTemp);
                        }
                    }

                    // Add Final Report
                    pbPercent.Value = 0;
                    // The bar is hidden whether or not the officer pass succeeded.
                    pbPercent.Visible = false;
                    if (bOK)
                    {
                        // Add Total Row
                        DataRowTemp = OfficerDataSet.Tables["Daily"].NewRow();

                        // Gen Daiy Row
                        DataRowTemp["OfficerID"] = 0;
                        // OfficerID 0 marks the total row, and InsertAt index 0 puts it above the
                        // officer rows.
                        DataRowTemp["OfficerName"] = " Total (รวมทั้งสิ้น)";
                        DataRowTemp["TotalUnit"] = cTUnits;
                        DataRowTemp["TotalPrice"] = cTIncludePrice;
                        DataRowTemp["TotalProfit"] = cTIncludeProfit;

                        // The officer pass fills the total row's day cells but draws no chart, so
                        // the charts keep the customer-pass figures.
                        for (int i = 1; i <= 31; i++)
                        {
                            DataRowTemp[i.ToString() + ":Unit"] = cDailyUnits[i];
                            DataRowTemp[i.ToString() + ":Price"] = cDailyIncludePrice[i];
                            DataRowTemp[i.ToString() + ":Profit"] = cDailyIncludeProfit[i];
                        }

                        // Add Daily Row
                        OfficerDataSet.Tables["Daily"].Rows.InsertAt(DataRowTemp, 0);

                        // Init Grid
                        InitGridOfficer();
                        // The count shown is read from dtGOfficer after InitGridOfficer has built
                        // it.
                        lbNumberItemsOfficer.Text = dtGOfficer.RowCount.ToString() + " รายการ";
                    }
                }

                // Report by Monthly
                else if (cbReportType.SelectedIndex == 1)
                {
                    // Init Variable
                    int iMonth = 0;
                    // Each array has 13 slots so MONTH() values 1 to 12 index it directly, and
                    // slot 0 is not written.
                    Decimal[] cMonthlyUnits = new Decimal[13];
                    Decimal[] cMonthlyIncludePrice = new Decimal[13];
                    Decimal[] cMonthlyIncludeProfit = new Decimal[13];

                    // Init Report Type = Monthly
                    iReportType = 2;

                    // Clear Report Monthly
                    CustomerDataSet.Tables["Monthly"].Rows.Clear();

                    // Get Report Option
                    iSelectedYear = dpStartYear.Value.Year;

                    // The monthly labels carry the year only, since the report spans all twelve
                    // months of it.
                    if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                    {
                        // The labels above both grids name the product, the price type and the
                        // year.
                        lbGridDetailCustomer.Text = "Report Customer Sell by Product [ " + strProductName + " ]  Exclude VAT (EV) Monthly [ " + iSelectedYear.ToString() + " ]";
                        lbGridDetailOfficer.Text = "Report Officer Sell by Product [ " + strProductName + " ]  Exclude VAT (EV) Monthly [ " + iSelectedYear.ToString() + " ]";
                    }
                    else // Include VAT
                    {
                        lbGridDetailCustomer.Text = "Report Customer Sell by Product [ " + strProductName + " ]  Include VAT (IV) Monthly [ " + iSelectedYear.ToString() + " ]";
                        lbGridDetailOfficer.Text = "Report Officer Sell by Product [ " + strProductName + " ]  Include VAT (IV) Monthly [ " + iSelectedYear.ToString() + " ]";
                    }

                    //--------------------------------------------------------------------------------
                    // Report Customer
                    //--------------------------------------------------------------------------------
                    cTUnits = 0.000M; cTIncludePrice = 0.000M; cTIncludeProfit = 0.000M;
                    // The reset runs over slots 1 to 12. The new arrays are zero already, and the
                    // reset before the officer pass is the one that clears real sums.
                    for (int i = 1; i <= 12; i++)
                    {
                        cMonthlyUnits[i] = 0.000M;
                        cMonthlyIncludePrice[i] = 0.000M;
                        cMonthlyIncludeProfit[i] = 0.000M;
                    }

                    // Get Distinct Customer
                    DataCommand.CommandText = "SELECT DISTINCT Sell.CustomerNumber," +
                                            "RTRIM(Customer.Name) AS 'Name' " +
                        "FROM SellStock LEFT OUTER JOIN Sell " +
                        "ON SellStock.BranchNumber = Sell.BranchNumber " +
                        "AND SellStock.SellNumber = Sell.SellNumber " +
                        "LEFT OUTER JOIN Customer " +
                        "ON Sell.CustomerNumber = Customer.CustomerNumber " +
                        "WHERE " +
                        " YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                        " AND Sell.Status IS NULL " +
                        " AND SellStock.PN = " + lProductNumber.ToString();

                    // The monthly queries filter on YEAR alone, so every sale of the product in
                    // that year, with Status NULL and the optional branch, is included.
                    if (lSearchBranch > 0)
                        DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                    // The Name order is replaced by a CustomerNumber sort before the walk.
                    DataCommand.CommandText += " ORDER BY Name ASC ";

                    // Fill Customer Dataset
                    try
                    {
                        DataAdapter = new SqlDataAdapter();
                        DataAdapter.SelectCommand = DataCommand;
                        // Clearing the whole set empties the Monthly table as well, and the
                        // customer rows are added after this.
                        this.CustomerDataSet.Clear();
                        DataAdapter.Fill(this.CustomerDataSet, "Customer");
                        DataAdapter.Dispose();
                    }
                    catch (System.Exception exp)
                    {
                        // Clearing bOK skips the monthly sold-line query and the customer rows.
                        bOK = false;
                        strMessage = exp.Message;
                    }

                    // Get Temp
                    if (bOK)
                    {
                        // Each sold line is tagged with MONTH() as MonthRead, which picks the
                        // column and array slot it adds to.
                        DataCommand.CommandText = "SELECT Sell.CustomerNumber,Month(Sell.DateTime) AS 'MonthRead'," +
                            "SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat " +
                            "FROM SellStock LEFT OUTER JOIN Sell " +
                            "ON SellStock.BranchNumber = Sell.BranchNumber " +
                            "AND SellStock.SellNumber = Sell.SellNumber " +
                            "WHERE " +
                            " YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                            " AND Sell.Status IS NULL " +
                            " AND SellStock.PN = " + lProductNumber.ToString();

                        if (lSearchBranch > 0)
                            DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                        // The CustomerNumber order keeps each customer's lines contiguous for the
                        // merge.
                        DataCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";

                        // Fill Temp Dataset
                        try
                        {
                            DataAdapter = new SqlDataAdapter();
                            DataAdapter.SelectCommand = DataCommand;
                            // Temp is emptied before Fill so only this year's lines remain.
                            this.TempDataSet.Clear();
                            DataAdapter.Fill(this.TempDataSet, "Temp");
                            DataAdapter.Dispose();
                        }
                        catch (System.Exception exp)
                        {
                            // A failure here leaves the Monthly table without customer rows, and
                            // the charts are skipped.
                            bOK = false;
                            strMessage = exp.Message;
                        }
                    }

                    // Create Report
                    if (bOK)
                    {
                        // Get Customer Count
                        Rows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

                        // Init Variable
                        pbPercent.Maximum = Rows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;
                        // The cursor starts at the first sold line. Customers and lines are both
                        // in ascending CustomerNumber order.
                        iTempRow = 0;

                        // Loop by Customer Count
                        for (int i = 0; i < Rows.Length && iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                        {
                            // Increment Percent Bar
                            pbPercent.Value = i;

                            // Init Customer 
                            i64CusID = Convert.ToInt32(Rows[i]["CustomerNumber"]);
                            // The name is trimmed of trailing spaces before it goes into the row.
                            strCusName = Convert.ToString(Rows[i]["Name"]).TrimEnd();

                            // Add Monthly Row
                            DataRowTemp = CustomerDataSet.Tables["Monthly"].NewRow();

                            // Gen Monthly Row
                            DataRowTemp["CustomerID"] = i64CusID;
                            DataRowTemp["CustomerName"] = strCusName;
                            // Twelve month cells of each kind start at zero so the additions below
                            // can read them back as decimals.
                            for (int j = 1; j <= 12; j++)
                            {
                                DataRowTemp[j.ToString() + ":Unit"] = 0;
                                DataRowTemp[j.ToString() + ":Price"] = 0;
                                DataRowTemp[j.ToString() + ":Profit"] = 0;
                            }

                            // Init Per Customer
                            cBUNumber = 0.000M;
                            cBUPrice = 0.000M;
                            cBUProfit = 0.000M;
                            // bCanRead is set true again so the inner loop can start reading for
                            // this customer.
                            bCanRead = true;

                            // Loop in Temp
                            while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bCanRead)
                            {
                                // The customer's lines are consumed while the number matches. A
                                // line of the next customer stops the loop and stays for that
                                // customer.
                                if (i64CusID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["CustomerNumber"]))
                                {
                                    // Init iMonth
                                    iMonth = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["MonthRead"]);

                                    // Init Number Read
                                    cSUNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                    cSBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                    cSBuyEVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                    cSSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPrice"]);
                                    cSSellIVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPercentVat"]);

                                    // Calculate
                                    cSSellEVat = cSUNumber * cSSellPrice;
                                    // Formatting and parsing cut each line amount to myClass's
                                    // decimal places before it is added.
                                    cSSellEVat = Convert.ToDecimal(cSSellEVat.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSUProfit = cSUNumber * (cSSellPrice - cSBuyPrice);
                                    cSUProfit = Convert.ToDecimal(cSUProfit.ToString(myClass.GetDecimalPlacesFormatString()));
                                    // With quantity 3, sell price 50, buy price 40, sell VAT 7 and
                                    // buy VAT 0, the price without VAT is 150, the profit without
                                    // VAT is 30, the price with VAT is 3 × 53.5 = 160.5, and the
                                    // profit with VAT is 3 × (53.5 − 40) = 40.5.
                                    cSETotalWithVAT = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M));
                                    cSETotalWithVAT = Convert.ToDecimal(cSETotalWithVAT.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSETotalProfit = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M) - cSBuyPrice * ((100.00M + cSBuyEVat) / 100.00M));
                                    cSETotalProfit = Convert.ToDecimal(cSETotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Add 
                                    DataRowTemp[iMonth.ToString() + ":Unit"] = cSUNumber + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Unit"]);
                                    // The quantity goes into the month cell, the customer total
                                    // and the month sum across customers.
                                    cBUNumber += cSUNumber;
                                    cMonthlyUnits[iMonth] += cSUNumber;
                                    // Index 0 adds the amounts without VAT, and any other index
                                    // adds the amounts with VAT.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        DataRowTemp[iMonth.ToString() + ":Price"] = cSSellEVat + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Price"]);
                                        DataRowTemp[iMonth.ToString() + ":Profit"] = cSUProfit + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Profit"]);
                                        cBUPrice += cSSellEVat;
                                        cBUProfit += cSUProfit;
                                        cMonthlyIncludePrice[iMonth] += cSSellEVat;
                                        cMonthlyIncludeProfit[iMonth] += cSUProfit;
                                    }
                                    else
                                    {
                                        DataRowTemp[iMonth.ToString() + ":Price"] = cSETotalWithVAT + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Price"]);
                                        DataRowTemp[iMonth.ToString() + ":Profit"] = cSETotalProfit + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Profit"]);
                                        // The customer's running totals take the with-VAT price
                                        // and profit for this line.
                                        cBUPrice += cSETotalWithVAT;
                                        cBUProfit += cSETotalProfit;
                                        cMonthlyIncludePrice[iMonth] += cSETotalWithVAT;
                                        cMonthlyIncludeProfit[iMonth] += cSETotalProfit;
                                    }

                                    // Next Sell
                                    iTempRow++;
                                }

                                // Check End
                                else bCanRead = false;
                            }

                            // Add Total Column
                            DataRowTemp["TotalUnit"] = cBUNumber;
                            // The customer's totals cover all twelve months of the year.
                            DataRowTemp["TotalPrice"] = cBUPrice;
                            DataRowTemp["TotalProfit"] = cBUProfit;
                            // The pass totals are the sums of the customer totals and feed the
                            // total row and the series names.
                            cTUnits += cBUNumber;
                            cTIncludePrice += cBUPrice;
                            cTIncludeProfit += cBUProfit;

                            // Add Monthly Row
                            CustomerDataSet.Tables["Monthly"].Rows.Add(DataRowTemp);
                        }
                    }

                    // Add Final Report
                    pbPercent.Value = 0;
                    // The bar is hidden whether or not the pass succeeded.
                    pbPercent.Visible = false;
                    if (bOK)
                    {
                        // Add Total Row
                        DataRowTemp = CustomerDataSet.Tables["Monthly"].NewRow();

                        // Gen Monthly Row
                        DataRowTemp["CustomerID"] = 0;
                        // CustomerID 0 marks the monthly total row, which is inserted at index 0
                        // after the month loop.
                        DataRowTemp["CustomerName"] = " Total (รวมทั้งสิ้น)";
                        DataRowTemp["TotalUnit"] = cTUnits;
                        DataRowTemp["TotalPrice"] = cTIncludePrice;
                        DataRowTemp["TotalProfit"] = cTIncludeProfit;

                        // Init Chart
                        ChartUnits.Titles.Clear();
                        // The chart titles state the product and year for the monthly layout.
                        ChartUnits.Titles.Add("Report Sell Units by Product [ " + strProductName + " ]  Monthly [ " + iSelectedYear.ToString() + " ]");
                        ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                        ChartPrice.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                            ChartPrice.Titles.Add("Report Sell Price by Product [ " + strProductName + " ]  Exclude VAT Monthly [ " + iSelectedYear.ToString() + " ]");
                        else // Include VAT
                            ChartPrice.Titles.Add("Report Sell Price by Product [ " + strProductName + " ]  Include VAT Monthly [ " + iSelectedYear.ToString() + " ]");
                        ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                        ChartProfit.Titles.Clear();
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                            ChartProfit.Titles.Add("Report Sell Profit by Product [ " + strProductName + " ]  Exclude VAT Monthly [ " + iSelectedYear.ToString() + " ]");
                        else // Include VAT
                            ChartProfit.Titles.Add("Report Sell Profit by Product [ " + strProductName + " ]  Include VAT Monthly [ " + iSelectedYear.ToString() + " ]");
                        ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                        ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                        // The series names carry the year's totals in the comma format, built
                        // after the customer loop has finished.
                        strUnitsName = "Units (" + cTUnits.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strPriceName = "Price (" + cTIncludePrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        strProfitName = "Profit (" + cTIncludeProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                        // One series per chart is added under its total-bearing name.
                        ChartUnits.Series.Add(strUnitsName);
                        ChartPrice.Series.Add(strPriceName);
                        ChartProfit.Series.Add(strProfitName);
                        this.ChartUnits.Series[strUnitsName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        this.ChartPrice.Series[strPriceName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        this.ChartProfit.Series[strProfitName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                        // Value labels are turned on only when the box is checked.
                        if (cbShowNumber.Checked)
                        {
                            ChartUnits.Series[strUnitsName].ShowLabelAsValue = true;
                            ChartUnits.Series[strUnitsName].SmartLabels.Enabled = true;
                            ChartPrice.Series[strPriceName].ShowLabelAsValue = true;
                            ChartPrice.Series[strPriceName].SmartLabels.Enabled = true;
                            ChartProfit.Series[strProfitName].ShowLabelAsValue = true;
                            ChartProfit.Series[strProfitName].SmartLabels.Enabled = true;
                        }
                        
                        // One point per month from 1 to 12 is added, with empty months plotted as
                        // zero, and the total row's month cells are filled in the same loop.
                        for (int i = 1; i <= 12; i++)
                        {
                            DataRowTemp[i.ToString() + ":Unit"] = cMonthlyUnits[i];
                            DataRowTemp[i.ToString() + ":Price"] = cMonthlyIncludePrice[i];
                            DataRowTemp[i.ToString() + ":Profit"] = cMonthlyIncludeProfit[i];
                            ChartUnits.Series[strUnitsName].Points.AddXY(i.ToString(), Convert.ToDecimal(cMonthlyUnits[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartPrice.Series[strPriceName].Points.AddXY(i.ToString(), Convert.ToDecimal(cMonthlyIncludePrice[i].ToString(myClass.GetDecimalPlacesFormatString())));
                            ChartProfit.Series[strProfitName].Points.AddXY(i.ToString(), Convert.ToDecimal(cMonthlyIncludeProfit[i].ToString(myClass.GetDecimalPlacesFormatString())));
                        }

                        // Add Monthly Row
                        CustomerDataSet.Tables["Monthly"].Rows.InsertAt(DataRowTemp, 0);

                        // Recalc Chart
                        ChartUnits.ChartAreas["Default"].ReCalc();
                        // The chart areas are recalculated after all twelve points of each series
                        // are in place.
                        ChartPrice.ChartAreas["Default"].ReCalc();
                        ChartProfit.ChartAreas["Default"].ReCalc();

                        // Init Grid
                        InitGridCustomer();
                        // The count shown is read from the customer grid once it has been built.
                        lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
                    }

                    //--------------------------------------------------------------------------------
                    // Report Officer
                    //--------------------------------------------------------------------------------
                    cTUnits = 0.000M; cTIncludePrice = 0.000M; cTIncludeProfit = 0.000M;
                    // Clearing the month sums here keeps the customer figures out of the officer
                    // total row.
                    for (int i = 1; i <= 12; i++)
                    {
                        cMonthlyUnits[i] = 0.000M;
                        cMonthlyIncludePrice[i] = 0.000M;
                        cMonthlyIncludeProfit[i] = 0.000M;
                    }

                    // Get Distinct Officer
                    DataCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber," +
                                            "RTRIM(Officer.Name) AS 'Name' " +
                        "FROM SellStock LEFT OUTER JOIN Sell " +
                        "ON SellStock.BranchNumber = Sell.BranchNumber " +
                        "AND SellStock.SellNumber = Sell.SellNumber " +
                        "LEFT OUTER JOIN Officer " +
                        "ON Sell.OfficerNumber = Officer.OfficerNumber " +
                        "WHERE " +
                        " YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                        " AND Sell.Status IS NULL " +
                        " AND SellStock.PN = " + lProductNumber.ToString();

                    // The officer query uses the year, status, product and branch filters of the
                    // customer query.
                    if (lSearchBranch > 0)
                        DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                    // The name order is replaced by an OfficerNumber sort before the walk.
                    DataCommand.CommandText += " ORDER BY Name ASC ";

                    // Fill Officer Dataset
                    try
                    {
                        // The officer set is cleared, Monthly table included, before the officer
                        // list is loaded. This fill runs even if the customer pass failed.
                        DataAdapter = new SqlDataAdapter();
                        DataAdapter.SelectCommand = DataCommand;
                        this.OfficerDataSet.Clear();
                        DataAdapter.Fill(this.OfficerDataSet, "Officer");
                        DataAdapter.Dispose();
                    }
                    catch (System.Exception exp)
                    {
                        // Clearing bOK skips the officer sold lines and officer rows for the year.
                        bOK = false;
                        strMessage = exp.Message;
                    }

                    // Get Temp
                    if (bOK)
                    {
                        // The year's sold lines are tagged with the officer number and MonthRead.
                        DataCommand.CommandText = "SELECT Sell.OfficerNumber,Month(Sell.DateTime) AS 'MonthRead'," +
                            "SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat " +
                            "FROM SellStock LEFT OUTER JOIN Sell " +
                            "ON SellStock.BranchNumber = Sell.BranchNumber " +
                            "AND SellStock.SellNumber = Sell.SellNumber " +
                            "WHERE " +
                            " YEAR(Sell.DateTime) = " + iSelectedYear.ToString() +
                            " AND Sell.Status IS NULL " +
                            " AND SellStock.PN = " + lProductNumber.ToString();

                        if (lSearchBranch > 0)
                            DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                        // The OfficerNumber order makes each officer's lines contiguous.
                        DataCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                        // Fill Temp Dataset
                        try
                        {
                            DataAdapter = new SqlDataAdapter();
                            DataAdapter.SelectCommand = DataCommand;
                            // The customer-ordered lines in Temp are replaced with officer-ordered
                            // ones.
                            this.TempDataSet.Clear();
                            DataAdapter.Fill(this.TempDataSet, "Temp");
                            DataAdapter.Dispose();
                        }
                        catch (System.Exception exp)
                        {
                            // A failure here leaves the officer Monthly table empty.
                            bOK = false;
                            strMessage = exp.Message;
                        }
                    }

                    // Create Report
                    if (bOK)
                    {
                        // Get Officer Count
                        Rows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                        // Init Variable
                        pbPercent.Maximum = Rows.Length;
                        pbPercent.Minimum = 0;
                        pbPercent.Value = 0;
                        pbPercent.Visible = true;
                        // The cursor starts again from row 0 of the officer lines.
                        iTempRow = 0;

                        // Loop by Officer Count
                        for (int i = 0; i < Rows.Length && iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                        {
                            // Increment Percent Bar
                            pbPercent.Value = i;

                            // Init Officer 
                            i64OffID = Convert.ToInt32(Rows[i]["OfficerNumber"]);
                            // The officer number is what the merge compares against each line's
                            // OfficerNumber.
                            strOffName = Convert.ToString(Rows[i]["Name"]).TrimEnd();

                            // Add Monthly Row
                            DataRowTemp = OfficerDataSet.Tables["Monthly"].NewRow();

                            // Gen Monthly Row
                            DataRowTemp["OfficerID"] = i64OffID;
                            DataRowTemp["OfficerName"] = strOffName;
                            // Each month cell starts at zero so the additions can read it back.
                            for (int j = 1; j <= 12; j++)
                            {
                                DataRowTemp[j.ToString() + ":Unit"] = 0;
                                DataRowTemp[j.ToString() + ":Price"] = 0;
                                DataRowTemp[j.ToString() + ":Profit"] = 0;
                            }

                            // Init Per Officer
                            cBUNumber = 0.000M;
                            cBUPrice = 0.000M;
                            cBUProfit = 0.000M;
                            // bCanRead is set true again so the inner loop can start reading for
                            // this officer.
                            bCanRead = true;

                            // Loop in Temp
                            while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bCanRead)
                            {
                                // Matching lines are consumed, and the first line of another
                                // officer ends this row and stays for the next officer.
                                if (i64OffID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["OfficerNumber"]))
                                {
                                    // Init iMonth
                                    iMonth = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["MonthRead"]);

                                    // Init Number Read
                                    cSUNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                    cSBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                    cSBuyEVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                    cSSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPrice"]);
                                    // Same line fields and VAT percentages as the customer pass.
                                    cSSellIVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPercentVat"]);

                                    // Calculate
                                    cSSellEVat = cSUNumber * cSSellPrice;
                                    // Per-line rounding matches the customer pass, so the same
                                    // sale yields the same figures.
                                    cSSellEVat = Convert.ToDecimal(cSSellEVat.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSUProfit = cSUNumber * (cSSellPrice - cSBuyPrice);
                                    cSUProfit = Convert.ToDecimal(cSUProfit.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSETotalWithVAT = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M));
                                    cSETotalWithVAT = Convert.ToDecimal(cSETotalWithVAT.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cSETotalProfit = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M) - cSBuyPrice * ((100.00M + cSBuyEVat) / 100.00M));
                                    cSETotalProfit = Convert.ToDecimal(cSETotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                    // Add 
                                    DataRowTemp[iMonth.ToString() + ":Unit"] = cSUNumber + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Unit"]);
                                    // The quantity is added to the officer's month cell, the
                                    // officer total and the month sum across officers.
                                    cBUNumber += cSUNumber;
                                    cMonthlyUnits[iMonth] += cSUNumber;
                                    // The price type picks which pair of amounts is added,
                                    // matching the labels set earlier.
                                    if (cbPriceType.SelectedIndex == 0)
                                    {
                                        DataRowTemp[iMonth.ToString() + ":Price"] = cSSellEVat + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Price"]);
                                        DataRowTemp[iMonth.ToString() + ":Profit"] = cSUProfit + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Profit"]);
                                        cBUPrice += cSSellEVat;
                                        cBUProfit += cSUProfit;
                                        cMonthlyIncludePrice[iMonth] += cSSellEVat;
                                        cMonthlyIncludeProfit[iMonth] += cSUProfit;
                                    }
                                    else
                                    {
                                        // Repeated months accumulate in the cell, one addition per
                                        // sold line.
                                        DataRowTemp[iMonth.ToString() + ":Price"] = cSETotalWithVAT + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Price"]);
                                        DataRowTemp[iMonth.ToString() + ":Profit"] = cSETotalProfit + Convert.ToDecimal(DataRowTemp[iMonth.ToString() + ":Profit"]);
                                        cBUPrice += cSETotalWithVAT;
                                        cBUProfit += cSETotalProfit;
                                        cMonthlyIncludePrice[iMonth] += cSETotalWithVAT;
                                        cMonthlyIncludeProfit[iMonth] += cSETotalProfit;
                                    }

                                    // Next Sell
                                    iTempRow++;
                                }

                                // Check End
                                else bCanRead = false;
                            }

                            // Add Total Column
                            DataRowTemp["TotalUnit"] = cBUNumber;
                            // The officer's totals cover all of its lines in the year.
                            DataRowTemp["TotalPrice"] = cBUPrice;
                            DataRowTemp["TotalProfit"] = cBUProfit;
                            // The officer pass totals go only to the officer total row, and the
                            // charts keep the customer figures.
                            cTUnits += cBUNumber;
                            cTIncludePrice += cBUPrice;
                            cTIncludeProfit += cBUProfit;

                            // Add Monthly Row
                            OfficerDataSet.Tables["Monthly"].Rows.Add(DataRowTemp);
                        }
                    }

                    // Add Final Report
                    pbPercent.Value = 0;
                    // The bar is hidden after the officer pass.
                    pbPercent.Visible = false;
                    if (bOK)
                    {
                        // Add Total Row
                        DataRowTemp = OfficerDataSet.Tables["Monthly"].NewRow();

                        // Gen Monthly Row
                        DataRowTemp["OfficerID"] = 0;
                        // OfficerID 0 marks the total row, which goes to index 0 above the officer
                        // rows.
                        DataRowTemp["OfficerName"] = " Total (รวมทั้งสิ้น)";
                        DataRowTemp["TotalUnit"] = cTUnits;
                        DataRowTemp["TotalPrice"] = cTIncludePrice;
                        DataRowTemp["TotalProfit"] = cTIncludeProfit;

                        // The total row's twelve month cells are filled from the officer month
                        // sums, with no chart points added.
                        for (int i = 1; i <= 12; i++)
                        {
                            DataRowTemp[i.ToString() + ":Unit"] = cMonthlyUnits[i];
                            DataRowTemp[i.ToString() + ":Price"] = cMonthlyIncludePrice[i];
                            DataRowTemp[i.ToString() + ":Profit"] = cMonthlyIncludeProfit[i];
                        }

                        // Add Monthly Row
                        OfficerDataSet.Tables["Monthly"].Rows.InsertAt(DataRowTemp, 0);

                        // Init Grid
                        InitGridOfficer();
                        // The count shown comes from dtGOfficer after it has been built.
                        lbNumberItemsOfficer.Text = dtGOfficer.RowCount.ToString() + " รายการ";
                    }
                }

                // Report by Yearly
                else if (cbReportType.SelectedIndex == 2)
                {
                    // Init Variable
                    iFromYear = dpStartYear.Value.Year;
                    // The year range comes from the two pickers, and only their Year parts are
                    // used.
                    iToYear = dpEndYear.Value.Year;


                    // The end year must be strictly after the start year. Equal years fall to the
                    // else branch with a message and build no report.
                    if (iToYear > iFromYear)
                    {
                        // iStartYear and iEndYear record the range on the form's fields before the
                        // tables are built.
                        iStartYear = iFromYear;
                        iEndYear = iToYear;
                        int iYear = 0;
                        // Arrays are indexed by year − iFromYear. A range from Y to Y + 2 gives
                        // length 4, with slots 0 to 2 in use.
                        Decimal[] cYearlyUnits = new Decimal[iToYear - iFromYear + 2];
                        Decimal[] cYearlyIncludePrice = new Decimal[iToYear - iFromYear + 2];
                        Decimal[] cYearlyIncludeProfit = new Decimal[iToYear - iFromYear + 2];

                        // Init Report Type = Yearly
                        iReportType = 3;

                        //--------------------------------------------------------------------------------
                        // Report Customer
                        //--------------------------------------------------------------------------------

                        // Clear Report Yearly
                        if (CustomerDataSet.Tables["Yearly"] != null)
                        {
                            // Clear Row
                            CustomerDataSet.Tables["Yearly"].Rows.Clear();

                            // Delete Old Column
                            for (int i = CustomerDataSet.Tables["Yearly"].Columns.Count - 1; i >= 5; i--)
                                CustomerDataSet.Tables["Yearly"].Columns.Remove(CustomerDataSet.Tables["Yearly"].Columns[i].ColumnName);

                            // Add New Column
                            DataColumn DataColumnTemp;

                            // The year columns depend on the range, so they are rebuilt on each
                            // search. The removal just above keeps the first five columns and
                            // walks backwards, so removing one does not shift those still to
                            // visit. Each year then gets three decimal columns named "year:Unit",
                            // "year:Price" and "year:Profit".
                            for (int i = iFromYear; i <= iToYear; i++)
                            {
                                DataColumnTemp = new DataColumn();
                                // Type.GetType("System.Decimal") resolves to the decimal type, so
                                // these cells store the same type that the additions read back.
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Unit";
                                CustomerDataSet.Tables["Yearly"].Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Price";
                                CustomerDataSet.Tables["Yearly"].Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Profit";
                                CustomerDataSet.Tables["Yearly"].Columns.Add(DataColumnTemp);
                            }
                        }

                        // Init Yearly Table
                        else
                        {
                            // The first yearly search creates the table: an Int32 ID, a String
                            // name, three decimal totals, then the year columns. The first five
                            // must stay in this order, because later searches keep columns 0 to 4
                            // and drop the rest.
                            DataTable DataTableTemp = new DataTable("Yearly");
                            CustomerDataSet.Tables.Add(DataTableTemp);
                            DataColumn DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Int32");
                            DataColumnTemp.ColumnName = "CustomerID";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.String");
                            DataColumnTemp.ColumnName = "CustomerName";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Decimal");
                            DataColumnTemp.ColumnName = "TotalUnit";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Decimal");
                            DataColumnTemp.ColumnName = "TotalPrice";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Decimal");
                            DataColumnTemp.ColumnName = "TotalProfit";
                            DataTableTemp.Columns.Add(DataColumnTemp);

                            // Three columns per year in the range, named with the same "year:Kind"
                            // keys that the row building and total row write to.
                            for (int i = iFromYear; i <= iToYear; i++)
                            {
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Unit";
                                DataTableTemp.Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Price";
                                DataTableTemp.Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Profit";
                                DataTableTemp.Columns.Add(DataColumnTemp);
                            }
                        }

                        //--------------------------------------------------------------------------------
                        // Report Officer
                        //--------------------------------------------------------------------------------

                        // Clear Report Yearly
                        if (OfficerDataSet.Tables["Yearly"] != null)
                        {
                            // Clear Row
                            OfficerDataSet.Tables["Yearly"].Rows.Clear();

                            // Delete Old Column
                            for (int i = OfficerDataSet.Tables["Yearly"].Columns.Count - 1; i >= 5; i--)
                                OfficerDataSet.Tables["Yearly"].Columns.Remove(OfficerDataSet.Tables["Yearly"].Columns[i].ColumnName);

                            // Add New Column
                            DataColumn DataColumnTemp;

                            // The officer Yearly table is reshaped the same way: rows cleared,
                            // columns from index 5 removed, then three decimal columns added per
                            // year.
                            for (int i = iFromYear; i <= iToYear; i++)
                            {
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Unit";
                                OfficerDataSet.Tables["Yearly"].Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Price";
                                OfficerDataSet.Tables["Yearly"].Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Profit";
                                OfficerDataSet.Tables["Yearly"].Columns.Add(DataColumnTemp);
                            }
                        }

                        // Init Yearly Table
                        else
                        {
                            // The first yearly search builds the officer table with OfficerID and
                            // OfficerName in place of the customer columns, followed by the same
                            // three totals.
                            DataTable DataTableTemp = new DataTable("Yearly");
                            OfficerDataSet.Tables.Add(DataTableTemp);
                            DataColumn DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Int32");
                            DataColumnTemp.ColumnName = "OfficerID";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.String");
                            DataColumnTemp.ColumnName = "OfficerName";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Decimal");
                            DataColumnTemp.ColumnName = "TotalUnit";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Decimal");
                            DataColumnTemp.ColumnName = "TotalPrice";
                            DataTableTemp.Columns.Add(DataColumnTemp);
                            DataColumnTemp = new DataColumn();
                            DataColumnTemp.DataType = Type.GetType("System.Decimal");
                            DataColumnTemp.ColumnName = "TotalProfit";
                            DataTableTemp.Columns.Add(DataColumnTemp);

                            // The officer year columns use the same naming, so both grids share
                            // one layout of period columns.
                            for (int i = iFromYear; i <= iToYear; i++)
                            {
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Unit";
                                DataTableTemp.Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Price";
                                DataTableTemp.Columns.Add(DataColumnTemp);
                                DataColumnTemp = new DataColumn();
                                DataColumnTemp.DataType = Type.GetType("System.Decimal");
                                DataColumnTemp.ColumnName = i.ToString() + ":Profit";
                                DataTableTemp.Columns.Add(DataColumnTemp);
                            }
                        }

                        // The yearly labels show the range as start − end, together with the
                        // product and price type.
                        if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                        {
                            lbGridDetailCustomer.Text = "Report Customer Sell by Product [ " + strProductName + " ]  Exclude VAT (EV) Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]";
                            lbGridDetailOfficer.Text = "Report Officer Sell by Product [ " + strProductName + " ]  Exclude VAT (EV) Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]";
                        }
                        else // Include VAT
                        {
                            lbGridDetailCustomer.Text = "Report Customer Sell by Product [ " + strProductName + " ]  Include VAT (EV) Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]";
                            lbGridDetailOfficer.Text = "Report Officer Sell by Product [ " + strProductName + " ]  Include VAT (EV) Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]";
                        }

                        // Init Variable
                        cTUnits = 0.000M; cTIncludePrice = 0.000M; cTIncludeProfit = 0.000M;
                        // Only slots 0 .. iToYear − iFromYear are reset. The spare last slot is never read.
                        for (int i = iFromYear; i <= iToYear; i++)
                        {
                            // Slot year − iFromYear belongs to a year, so the year iFromYear + 1
                            // lands in slot 1.
                            cYearlyUnits[i - iFromYear] = 0.000M;
                            cYearlyIncludePrice[i - iFromYear] = 0.000M;
                            cYearlyIncludeProfit[i - iFromYear] = 0.000M;
                        }

                        // Get Distinct Customer
                        DataCommand.CommandText = "SELECT DISTINCT Sell.CustomerNumber," +
                                                "RTRIM(Customer.Name) AS 'Name' " +
                            "FROM SellStock LEFT OUTER JOIN Sell " +
                            "ON SellStock.BranchNumber = Sell.BranchNumber " +
                            "AND SellStock.SellNumber = Sell.SellNumber " +
                            "LEFT OUTER JOIN Customer " +
                            "ON Sell.CustomerNumber = Customer.CustomerNumber " +
                            "WHERE " +
                            " YEAR(Sell.DateTime) >= " + iFromYear.ToString() +
                            " AND YEAR(Sell.DateTime) <= " + iToYear.ToString() +
                            " AND Sell.Status IS NULL " +
                            " AND SellStock.PN = " + lProductNumber.ToString();

                        // The yearly queries take sales whose YEAR lies between the two years,
                        // inclusive at both ends.
                        if (lSearchBranch > 0)
                            DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                        // The Name order is replaced by a CustomerNumber sort before the walk.
                        DataCommand.CommandText += " ORDER BY Name ASC ";

                        // Fill Customer Dataset
                        try
                        {
                            // CustomerDataSet.Clear empties the Yearly rows but keeps the year
                            // columns just built.
                            DataAdapter = new SqlDataAdapter();
                            DataAdapter.SelectCommand = DataCommand;
                            this.CustomerDataSet.Clear();
                            DataAdapter.Fill(this.CustomerDataSet, "Customer");
                            DataAdapter.Dispose();
                        }
                        catch (System.Exception exp)
                        {
                            // Clearing bOK skips the yearly sold lines and customer rows.
                            bOK = false;
                            strMessage = exp.Message;
                        }

                        // Get Temp
                        if (bOK)
                        {
                            // Each sold line is tagged with its year, which falls inside the range
                            // because of the WHERE clause. The year − iFromYear index is therefore 0 ..
                            // iToYear − iFromYear.
                            DataCommand.CommandText = "SELECT Sell.CustomerNumber,Year(Sell.DateTime) AS 'YearRead'," +
                                "SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat " +
                                "FROM SellStock LEFT OUTER JOIN Sell " +
                                "ON SellStock.BranchNumber = Sell.BranchNumber " +
                                "AND SellStock.SellNumber = Sell.SellNumber " +
                                "WHERE " +
                                " YEAR(Sell.DateTime) >= " + iFromYear.ToString() +
                                " AND YEAR(Sell.DateTime) <= " + iToYear.ToString() +
                                " AND Sell.Status IS NULL " +
                                " AND SellStock.PN = " + lProductNumber.ToString();

                            if (lSearchBranch > 0)
                                DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                            // The CustomerNumber order groups each customer's lines for the merge.
                            DataCommand.CommandText += " ORDER BY Sell.CustomerNumber ASC ";

                            // Fill Temp Dataset
                            try
                            {
                                DataAdapter = new SqlDataAdapter();
                                DataAdapter.SelectCommand = DataCommand;
                                // Temp is emptied so it holds only the lines of this range.
                                this.TempDataSet.Clear();
                                DataAdapter.Fill(this.TempDataSet, "Temp");
                                DataAdapter.Dispose();
                            }
                            catch (System.Exception exp)
                            {
                                // A failure here leaves the customer Yearly table without rows,
                                // and the charts are skipped.
                                bOK = false;
                                strMessage = exp.Message;
                            }
                        }

                        // Create Report
                        if (bOK)
                        {
                            // Get Customer Count
                            Rows = CustomerDataSet.Tables["Customer"].Select("", "CustomerNumber ASC");

                            // Init Variable
                            pbPercent.Maximum = Rows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;
                            // The cursor starts at the first sold line of the range.
                            iTempRow = 0;

                            // Loop by Customer Count
                            for (int i = 0; i < Rows.Length && iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                            {
                                // Increment Percent Bar
                                pbPercent.Value = i;

                                // Init Customer 
                                i64CusID = Convert.ToInt32(Rows[i]["CustomerNumber"]);
                                // The customer's number is compared with each line's
                                // CustomerNumber to find where the customer's lines end.
                                strCusName = Convert.ToString(Rows[i]["Name"]).TrimEnd();

                                // Add Yearly Row
                                DataRowTemp = CustomerDataSet.Tables["Yearly"].NewRow();

                                // Gen Yearly Row
                                DataRowTemp["CustomerID"] = i64CusID;
                                DataRowTemp["CustomerName"] = strCusName;
                                // Each year cell in the range starts at zero so the additions can
                                // read it back.
                                for (int j = iFromYear; j <= iToYear; j++)
                                {
                                    DataRowTemp[j.ToString() + ":Unit"] = 0;
                                    DataRowTemp[j.ToString() + ":Price"] = 0;
                                    DataRowTemp[j.ToString() + ":Profit"] = 0;
                                }

                                // Init Per Customer
                                cBUNumber = 0.000M;
                                cBUPrice = 0.000M;
                                cBUProfit = 0.000M;
                                // bCanRead is set true again so the inner loop can start reading
                                // for this customer.
                                bCanRead = true;

                                // Loop in Temp
                                while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bCanRead)
                                {
                                    // The merge works as in the other layouts: matching lines are
                                    // consumed, and the first line of another customer ends this
                                    // row without moving the cursor.
                                    if (i64CusID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["CustomerNumber"]))
                                    {
                                        // Init iYear
                                        iYear = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["YearRead"]);

                                        // Init Number Read
                                        cSUNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                        cSBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                        cSBuyEVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                        cSSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPrice"]);
                                        cSSellIVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPercentVat"]);

                                        // Calculate
                                        cSSellEVat = cSUNumber * cSSellPrice;
                                        // Each line amount is cut to myClass's decimal places
                                        // before it is summed.
                                        cSSellEVat = Convert.ToDecimal(cSSellEVat.ToString(myClass.GetDecimalPlacesFormatString()));
                                        cSUProfit = cSUNumber * (cSSellPrice - cSBuyPrice);
                                        cSUProfit = Convert.ToDecimal(cSUProfit.ToString(myClass.GetDecimalPlacesFormatString()));
                                        cSETotalWithVAT = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M));
                                        cSETotalWithVAT = Convert.ToDecimal(cSETotalWithVAT.ToString(myClass.GetDecimalPlacesFormatString()));
                                        // The profit with VAT subtracts the buy price with buy VAT
                                        // from the sell price with sell VAT, times the quantity.
                                        cSETotalProfit = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M) - cSBuyPrice * ((100.00M + cSBuyEVat) / 100.00M));
                                        cSETotalProfit = Convert.ToDecimal(cSETotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Add 
                                        DataRowTemp[iYear.ToString() + ":Unit"] = cSUNumber + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Unit"]);
                                        // The quantity goes into the year cell, the customer total
                                        // and the year sum across customers.
                                        cBUNumber += cSUNumber;
                                        cYearlyUnits[iYear - iFromYear] += cSUNumber;
                                        // The price type picks the pair of amounts to add, as in
                                        // the other layouts.
                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            DataRowTemp[iYear.ToString() + ":Price"] = cSSellEVat + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Price"]);
                                            DataRowTemp[iYear.ToString() + ":Profit"] = cSUProfit + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Profit"]);
                                            cBUPrice += cSSellEVat;
                                            cBUProfit += cSUProfit;
                                            cYearlyIncludePrice[iYear - iFromYear] += cSSellEVat;
                                            cYearlyIncludeProfit[iYear - iFromYear] += cSUProfit;
                                        }
                                        else
                                        {
                                            // Repeated years accumulate in the cell, one addition
                                            // per sold line.
                                            DataRowTemp[iYear.ToString() + ":Price"] = cSETotalWithVAT + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Price"]);
                                            DataRowTemp[iYear.ToString() + ":Profit"] = cSETotalProfit + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Profit"]);
                                            cBUPrice += cSETotalWithVAT;
                                            cBUProfit += cSETotalProfit;
                                            cYearlyIncludePrice[iYear - iFromYear] += cSETotalWithVAT;
                                            cYearlyIncludeProfit[iYear - iFromYear] += cSETotalProfit;
                                        }

                                        // Next Sell
                                        iTempRow++;
                                    }

                                    // Check End
                                    else bCanRead = false;
                                }

                                // Add Total Column
                                DataRowTemp["TotalUnit"] = cBUNumber;
                                // The customer's totals span the whole range of years.
                                DataRowTemp["TotalPrice"] = cBUPrice;
                                DataRowTemp["TotalProfit"] = cBUProfit;
                                // The pass totals feed the total row and the series names.
                                cTUnits += cBUNumber;
                                cTIncludePrice += cBUPrice;
                                cTIncludeProfit += cBUProfit;

                                // Add Yearly Row
                                CustomerDataSet.Tables["Yearly"].Rows.Add(DataRowTemp);
                            }
                        }

                        // Add Final Report
                        pbPercent.Value = 0;
                        // The bar is hidden whether or not the pass succeeded.
                        pbPercent.Visible = false;
                        if (bOK)
                        {
                            // Add Total Row
                            DataRowTemp = CustomerDataSet.Tables["Yearly"].NewRow();

                            // Gen Yearly Row
                            DataRowTemp["CustomerID"] = 0;
                            // CustomerID 0 marks the total row, inserted at index 0 after the year
                            // loop.
                            DataRowTemp["CustomerName"] = " Total (รวมทั้งสิ้น)";
                            DataRowTemp["TotalUnit"] = cTUnits;
                            DataRowTemp["TotalPrice"] = cTIncludePrice;
                            DataRowTemp["TotalProfit"] = cTIncludeProfit;

                            // Init Chart
                            ChartUnits.Titles.Clear();
                            // The chart titles give the product and the year range.
                            ChartUnits.Titles.Add("Report Sell Units by Product [ " + strProductName + " ]  Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]");
                            ChartUnits.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartUnits.ChartAreas["Default"].AxisY.Title = "จำนวนขาย (Sell Units)";
                            ChartPrice.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                                ChartPrice.Titles.Add("Report Sell Price by Product [ " + strProductName + " ]  Exclude VAT Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]");
                            else // Include VAT
                                ChartPrice.Titles.Add("Report Sell Price by Product [ " + strProductName + " ]  Include VAT Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]");
                            ChartPrice.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartPrice.ChartAreas["Default"].AxisY.Title = "ราคาขาย (Sell Price)";
                            ChartProfit.Titles.Clear();
                            if (cbPriceType.SelectedIndex == 0) // Exclude VAT
                                ChartProfit.Titles.Add("Report Sell Profit by Product [ " + strProductName + " ]  Exclude VAT Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]");
                            else // Include VAT
                                ChartProfit.Titles.Add("Report Sell Profit by Product [ " + strProductName + " ]  Include VAT Yearly [ " + iFromYear.ToString() + " - " + iToYear.ToString() + " ]");
                            ChartProfit.ChartAreas["Default"].AxisX.Title = "วันที่ (Date)";
                            ChartProfit.ChartAreas["Default"].AxisY.Title = "กำไร (Sell Profit)";
                            // The series names show the range totals, built after the customer
                            // loop has finished.
                            strUnitsName = "Units (" + cTUnits.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            strPriceName = "Price (" + cTIncludePrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            strProfitName = "Profit (" + cTIncludeProfit.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + ")";
                            // One series per chart is added, and each is looked up by its name
                            // below.
                            ChartUnits.Series.Add(strUnitsName);
                            ChartPrice.Series.Add(strPriceName);
                            ChartProfit.Series.Add(strProfitName);
                            this.ChartUnits.Series[strUnitsName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            this.ChartPrice.Series[strPriceName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            this.ChartProfit.Series[strProfitName].Type = Dundas.Charting.WinControl.SeriesChartType.Column;
                            // Value labels are shown only when the box is checked.
                            if (cbShowNumber.Checked)
                            {
                                ChartUnits.Series[strUnitsName].ShowLabelAsValue = true;
                                ChartUnits.Series[strUnitsName].SmartLabels.Enabled = true;
                                ChartPrice.Series[strPriceName].ShowLabelAsValue = true;
                                ChartPrice.Series[strPriceName].SmartLabels.Enabled = true;
                                ChartProfit.Series[strProfitName].ShowLabelAsValue = true;
                                ChartProfit.Series[strProfitName].SmartLabels.Enabled = true;
                            }

                            // One point per year in the range is added, with years without sales
                            // plotted as zero, and the total row's year cells are filled in the
                            // same loop.
                            for (int i = iFromYear; i <= iToYear; i++)
                            {
                                DataRowTemp[i.ToString() + ":Unit"] = cYearlyUnits[i - iFromYear];
                                DataRowTemp[i.ToString() + ":Price"] = cYearlyIncludePrice[i - iFromYear];
                                DataRowTemp[i.ToString() + ":Profit"] = cYearlyIncludeProfit[i - iFromYear];
                                ChartUnits.Series[strUnitsName].Points.AddXY(i.ToString(), Convert.ToDecimal(cYearlyUnits[i - iFromYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartPrice.Series[strPriceName].Points.AddXY(i.ToString(), Convert.ToDecimal(cYearlyIncludePrice[i - iFromYear].ToString(myClass.GetDecimalPlacesFormatString())));
                                ChartProfit.Series[strProfitName].Points.AddXY(i.ToString(), Convert.ToDecimal(cYearlyIncludeProfit[i - iFromYear].ToString(myClass.GetDecimalPlacesFormatString())));
                            }

                            // Add Yearly Row
                            CustomerDataSet.Tables["Yearly"].Rows.InsertAt(DataRowTemp, 0);

                            // Recalc Chart
                            ChartUnits.ChartAreas["Default"].ReCalc();
                            // The chart areas are recalculated once all points are in.
                            ChartPrice.ChartAreas["Default"].ReCalc();
                            ChartProfit.ChartAreas["Default"].ReCalc();

                            // Init Grid
                            InitGridCustomer();
                            // The count shown comes from the customer grid after InitGridCustomer.
                            lbNumberItemsCustomer.Text = dtGCustomer.RowCount.ToString() + " รายการ";
                        }

                        //--------------------------------------------------------------------------------
                        // Report Officer
                        //--------------------------------------------------------------------------------

                        // Init Variable
                        cTUnits = 0.000M; cTIncludePrice = 0.000M; cTIncludeProfit = 0.000M;
                        // The year sums are reset so the customer figures do not carry into the
                        // officer total row.
                        for (int i = iFromYear; i <= iToYear; i++)
                        {
                            cYearlyUnits[i - iFromYear] = 0.000M;
                            cYearlyIncludePrice[i - iFromYear] = 0.000M;
                            cYearlyIncludeProfit[i - iFromYear] = 0.000M;
                        }

                        // Get Distinct Officer
                        DataCommand.CommandText = "SELECT DISTINCT Sell.OfficerNumber," +
                                                "RTRIM(Officer.Name) AS 'Name' " +
                            "FROM SellStock LEFT OUTER JOIN Sell " +
                            "ON SellStock.BranchNumber = Sell.BranchNumber " +
                            "AND SellStock.SellNumber = Sell.SellNumber " +
                            "LEFT OUTER JOIN Officer " +
                            "ON Sell.OfficerNumber = Officer.OfficerNumber " +
                            "WHERE " +
                            " YEAR(Sell.DateTime) >= " + iFromYear.ToString() +
                            " AND YEAR(Sell.DateTime) <= " + iToYear.ToString() +
                            " AND Sell.Status IS NULL " +
                            " AND SellStock.PN = " + lProductNumber.ToString();

                        // The officer query uses the same range, status, product and branch
                        // filters.
                        if (lSearchBranch > 0)
                            DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                        // The Name order is replaced by an OfficerNumber sort before the walk.
                        DataCommand.CommandText += " ORDER BY Name ASC ";

                        // Fill Officer Dataset
                        try
                        {
                            // The officer set is cleared, keeping the Yearly columns but dropping
                            // its rows. This fill runs even after a customer-pass failure.
                            DataAdapter = new SqlDataAdapter();
                            DataAdapter.SelectCommand = DataCommand;
                            this.OfficerDataSet.Clear();
                            DataAdapter.Fill(this.OfficerDataSet, "Officer");
                            DataAdapter.Dispose();
                        }
                        catch (System.Exception exp)
                        {
                            // Clearing bOK skips the officer sold lines and officer rows.
                            bOK = false;
                            strMessage = exp.Message;
                        }

                        // Get Temp
                        if (bOK)
                        {
                            // The sold lines of the range are read again, tagged with the officer
                            // number and YearRead.
                            DataCommand.CommandText = "SELECT Sell.OfficerNumber,Year(Sell.DateTime) AS 'YearRead'," +
                                "SellStock.Number,SellStock.BuyPrice,SellStock.BuyPercentVat,SellStock.SellPrice,SellStock.SellPercentVat " +
                                "FROM SellStock LEFT OUTER JOIN Sell " +
                                "ON SellStock.BranchNumber = Sell.BranchNumber " +
                                "AND SellStock.SellNumber = Sell.SellNumber " +
                                "WHERE " +
                                " YEAR(Sell.DateTime) >= " + iFromYear.ToString() +
                                " AND YEAR(Sell.DateTime) <= " + iToYear.ToString() +
                                " AND Sell.Status IS NULL " +
                                " AND SellStock.PN = " + lProductNumber.ToString();

                            if (lSearchBranch > 0)
                                DataCommand.CommandText += " AND Sell.BranchNumber = " + lSearchBranch.ToString();

                            // The OfficerNumber order keeps each officer's lines contiguous.
                            DataCommand.CommandText += " ORDER BY Sell.OfficerNumber ASC ";

                            // Fill Temp Dataset
                            try
                            {
                                DataAdapter = new SqlDataAdapter();
                                DataAdapter.SelectCommand = DataCommand;
                                // Temp's customer-ordered lines are replaced with officer-ordered
                                // ones.
                                this.TempDataSet.Clear();
                                DataAdapter.Fill(this.TempDataSet, "Temp");
                                DataAdapter.Dispose();
                            }
                            catch (System.Exception exp)
                            {
                                // A failure here leaves the officer Yearly table empty.
                                bOK = false;
                                strMessage = exp.Message;
                            }
                        }

                        // Create Report
                        if (bOK)
                        {
                            // Get Officer Count
                            Rows = OfficerDataSet.Tables["Officer"].Select("", "OfficerNumber ASC");

                            // Init Variable
                            pbPercent.Maximum = Rows.Length;
                            pbPercent.Minimum = 0;
                            pbPercent.Value = 0;
                            pbPercent.Visible = true;
                            // The cursor restarts at row 0 of the officer lines.
                            iTempRow = 0;

                            // Loop by Officer Count
                            for (int i = 0; i < Rows.Length && iTempRow < TempDataSet.Tables["Temp"].Rows.Count; i++)
                            {
                                // Increment Percent Bar
                                pbPercent.Value = i;

                                // Init Officer 
                                i64OffID = Convert.ToInt32(Rows[i]["OfficerNumber"]);
                                // The officer number is compared with each line's OfficerNumber
                                // during the merge.
                                strOffName = Convert.ToString(Rows[i]["Name"]).TrimEnd();

                                // Add Yearly Row
                                DataRowTemp = OfficerDataSet.Tables["Yearly"].NewRow();

                                // Gen Yearly Row
                                DataRowTemp["OfficerID"] = i64OffID;
                                DataRowTemp["OfficerName"] = strOffName;
                                // Each year cell starts at zero so the additions can read it back.
                                for (int j = iFromYear; j <= iToYear; j++)
                                {
                                    DataRowTemp[j.ToString() + ":Unit"] = 0;
                                    DataRowTemp[j.ToString() + ":Price"] = 0;
                                    DataRowTemp[j.ToString() + ":Profit"] = 0;
                                }

                                // Init Per Officer
                                cBUNumber = 0.000M;
                                cBUPrice = 0.000M;
                                cBUProfit = 0.000M;
                                // bCanRead is set true again so the inner loop can start reading
                                // for this officer.
                                bCanRead = true;

                                // Loop in Temp
                                while (iTempRow < TempDataSet.Tables["Temp"].Rows.Count & bCanRead)
                                {
                                    // Lines are consumed while the officer matches, and a line of
                                    // the next officer stops the loop and stays for that officer.
                                    if (i64OffID == Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["OfficerNumber"]))
                                    {
                                        // Init iYear
                                        iYear = Convert.ToInt32(TempDataSet.Tables["Temp"].Rows[iTempRow]["YearRead"]);

                                        // Init Number Read
                                        cSUNumber = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["Number"]);
                                        cSBuyPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPrice"]);
                                        cSBuyEVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["BuyPercentVat"]);
                                        cSSellPrice = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPrice"]);
                                        cSSellIVat = Convert.ToDecimal(TempDataSet.Tables["Temp"].Rows[iTempRow]["SellPercentVat"]);

                                        // Calculate
                                        cSSellEVat = cSUNumber * cSSellPrice;
                                        // Per-line rounding matches the customer pass.
                                        cSSellEVat = Convert.ToDecimal(cSSellEVat.ToString(myClass.GetDecimalPlacesFormatString()));
                                        cSUProfit = cSUNumber * (cSSellPrice - cSBuyPrice);
                                        cSUProfit = Convert.ToDecimal(cSUProfit.ToString(myClass.GetDecimalPlacesFormatString()));
                                        cSETotalWithVAT = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M));
                                        cSETotalWithVAT = Convert.ToDecimal(cSETotalWithVAT.ToString(myClass.GetDecimalPlacesFormatString()));
                                        cSETotalProfit = cSUNumber * (cSSellPrice * ((100.00M + cSSellIVat) / 100.00M) - cSBuyPrice * ((100.00M + cSBuyEVat) / 100.00M));
                                        cSETotalProfit = Convert.ToDecimal(cSETotalProfit.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Add 
                                        DataRowTemp[iYear.ToString() + ":Unit"] = cSUNumber + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Unit"]);
                                        cBUNumber += cSUNumber;
                                        // The quantity goes into the officer's year cell, the
                                        // officer total and the year sum across officers.
                                        cYearlyUnits[iYear - iFromYear] += cSUNumber;
                                        // Index 0 adds the amounts without VAT, and any other
                                        // index adds the amounts with VAT.
                                        if (cbPriceType.SelectedIndex == 0)
                                        {
                                            DataRowTemp[iYear.ToString() + ":Price"] = cSSellEVat + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Price"]);
                                            DataRowTemp[iYear.ToString() + ":Profit"] = cSUProfit + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Profit"]);
                                            cBUPrice += cSSellEVat;
                                            cBUProfit += cSUProfit;
                                            cYearlyIncludePrice[iYear - iFromYear] += cSSellEVat;
                                            cYearlyIncludeProfit[iYear - iFromYear] += cSUProfit;
                                        }
                                        else
                                        {
                                            // The with-VAT price and profit accumulate in the year
                                            // cells and totals.
                                            DataRowTemp[iYear.ToString() + ":Price"] = cSETotalWithVAT + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Price"]);
                                            DataRowTemp[iYear.ToString() + ":Profit"] = cSETotalProfit + Convert.ToDecimal(DataRowTemp[iYear.ToString() + ":Profit"]);
                                            cBUPrice += cSETotalWithVAT;
                                            cBUProfit += cSETotalProfit;
                                            cYearlyIncludePrice[iYear - iFromYear] += cSETotalWithVAT;
                                            cYearlyIncludeProfit[iYear - iFromYear] += cSETotalProfit;
                                        }

                                        // Next Sell
                                        iTempRow++;
                                    }

                                    // Check End
                                    else bCanRead = false;
                                }

                                // Add Total Column
                                DataRowTemp["TotalUnit"] = cBUNumber;
                                // The officer's totals cover the whole range.
                                DataRowTemp["TotalPrice"] = cBUPrice;
                                DataRowTemp["TotalProfit"] = cBUProfit;
                                // The officer pass totals go to the officer total row only.
                                cTUnits += cBUNumber;
                                cTIncludePrice += cBUPrice;
                                cTIncludeProfit += cBUProfit;

                                // Add Yearly Row
                                OfficerDataSet.Tables["Yearly"].Rows.Add(DataRowTemp);
                            }
                        }

                        // Add Final Report
                        pbPercent.Value = 0;
                        // The bar is hidden after the officer pass.
                        pbPercent.Visible = false;
                        if (bOK)
                        {
                            // Add Total Row
                            DataRowTemp = OfficerDataSet.Tables["Yearly"].NewRow();

                            // Gen Yearly Row
                            DataRowTemp["OfficerID"] = 0;
                            // OfficerID 0 marks the total row, placed at index 0.
                            DataRowTemp["OfficerName"] = " Total (รวมทั้งสิ้น)";
                            DataRowTemp["TotalUnit"] = cTUnits;
                            DataRowTemp["TotalPrice"] = cTIncludePrice;
                            DataRowTemp["TotalProfit"] = cTIncludeProfit;

                            // The total row's year cells are filled from the officer year sums,
                            // with no chart points added.
                            for (int i = iFromYear; i <= iToYear; i++)
                            {
                                DataRowTemp[i.ToString() + ":Unit"] = cYearlyUnits[i - iFromYear];
                                DataRowTemp[i.ToString() + ":Price"] = cYearlyIncludePrice[i - iFromYear];
                                DataRowTemp[i.ToString() + ":Profit"] = cYearlyIncludeProfit[i - iFromYear];
                            }

                            // Add Yearly Row
                            OfficerDataSet.Tables["Yearly"].Rows.InsertAt(DataRowTemp, 0);

                            // Init Grid
                            InitGridOfficer();
                            // The count shown comes from dtGOfficer after InitGridOfficer.
                            lbNumberItemsOfficer.Text = dtGOfficer.RowCount.ToString() + " รายการ";
                        }
                    }
                    else
                    {
                        // Reached when the end year is not after the start year. The series
                        // cleared at the start stay empty, and no table is rebuilt.
                        bOK = false;
                        strMessage = "End Year ต้องมีค่ามากกว่า Start Year ถึงจะ Report ได้!";
                    }
                }
            }

            // Close DataConnection
            DataConnection.Close();

            // Change cursor to end await 
            this.Cursor = Cursors.Default;

            // Show Error
            if (!bOK)
            {
                // The box appears after the connection is closed and the cursor is reset, so the
                // wait cursor is gone while it is open.
                System.Windows.Forms.MessageBox.Show(strMessage, "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }
	}
}
