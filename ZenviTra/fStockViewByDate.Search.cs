/*
 * Builds a per-product stock report for one branch. It shows the stock at the end of a start date
 * and, when the end-date box is ticked, the stock at the end of an end date plus the movement
 * between the two. It first checks the inputs and builds one product filter that every query
 * shares. It then fills a Report table with one zero-filled row per product, a table of undated
 * stock totals per PN, and one table per movement category for each cut-off, all through one
 * command and connection. A forward-only merge over these PN-sorted tables adjusts the stock
 * totals by each category, rebuilds average costs and period totals, and drops rows with nothing
 * to show. The Report table is then bound to the grid with column sets chosen by the cost and
 * quantity permissions, and a bCanPass flag lets the first failure skip every later step.
 */
using System;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fStockViewByDate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the whole search synchronously on the UI thread and takes no parameters. It reads
        /// filters, branch, dates and permission fields from the form, refills ReportDataSet's
        /// Report table and rebinds dtG01 to it. Its steps run in a fixed order, each wrapped in if
        /// (bCanPass). Two progress bars and DoEvents calls let the form repaint between the long
        /// blocking queries.
        /// </summary>
        private void btSearchClick()
        {
            // One connection and one command serve every query in the method. Each step overwrites
            // aCommand.CommandText and hands the same command to a new SqlDataAdapter or to a
            // Get*Data helper, so settings made on it, such as the timeout, carry into all of
            // them. The connection is opened only after the input checks pass and is closed near
            // the end whichever step failed.
            SqlConnection aConnection = new SqlConnection( myClass.ConnectionString );
            SqlCommand aCommand = aConnection.CreateCommand();
            SqlDataAdapter aDataAdapter;
            // Receives the grouped Stock query: at most one row per PN with its summed Number and
            // quantity-weighted CostBV and CostAV. These seed NumStock1 and, with an end date,
            // NumStock2.
            DataSet aStockDataSet = new DataSet();
            // Each DataSet ending in 1 is filled by a Get*Data helper called with
            // aStartSearchDateTime, and each one ending in 2 by the same helper called with
            // aEndSearchDateTime. The calculation reads from each a table of rows with PN, Number,
            // CostBV and CostAV. Both swap-in sets are read through a table named RepairSwapIn,
            // which is why they live in separate DataSets. The sets ending in 2 are neither filled
            // nor read when the end date is unticked.
            DataSet aBuyDataSet1 = new DataSet();
            DataSet aSellDataSet1 = new DataSet();
            DataSet aStockInDataSet1 = new DataSet();
            DataSet aStockOutDataSet1 = new DataSet();
            DataSet aCNSupplierDataSet1 = new DataSet();
            DataSet aCNCustomerDataSet1 = new DataSet();
            DataSet aStockAdjustInDataSet1 = new DataSet();
            DataSet aStockAdjustOutDataSet1 = new DataSet();
            DataSet aProduceFinishProductStockDataSet1 = new DataSet();
            DataSet aProduceRawMaterialStockDataSet1 = new DataSet();
            DataSet aRepairStartDataSet1 = new DataSet();
            DataSet aRepairReturnDataSet1 = new DataSet();
            DataSet aRepairSwapOutDataSet1 = new DataSet();
            DataSet aRepairSwapIn1DataSet1 = new DataSet();
            DataSet aRepairSwapIn2DataSet1 = new DataSet();
            DataSet aBuyDataSet2 = new DataSet();
            DataSet aSellDataSet2 = new DataSet();
            DataSet aStockInDataSet2 = new DataSet();
            DataSet aStockOutDataSet2 = new DataSet();
            DataSet aCNSupplierDataSet2 = new DataSet();
            DataSet aCNCustomerDataSet2 = new DataSet();
            DataSet aStockAdjustInDataSet2 = new DataSet();
            DataSet aStockAdjustOutDataSet2 = new DataSet();
            DataSet aProduceFinishProductStockDataSet2 = new DataSet();
            DataSet aProduceRawMaterialStockDataSet2 = new DataSet();
            DataSet aRepairStartDataSet2 = new DataSet();
            DataSet aRepairReturnDataSet2 = new DataSet();
            DataSet aRepairSwapOutDataSet2 = new DataSet();
            DataSet aRepairSwapIn1DataSet2 = new DataSet();
            DataSet aRepairSwapIn2DataSet2 = new DataSet();
            // bCanPass gates every later block. The first check or query that fails sets it to
            // false and stores its text in sErrorMessage. Each following block is then skipped,
            // and the message is shown once in the last lines of the method.
            bool bCanPass = true;
            String sErrorMessage = "";
            // Holds only product conditions joined with AND, with no WHERE keyword, because it is
            // reused in three places: after WHERE in the Report query, after AND in the Stock
            // query, and as an argument to each Get*Data helper. An empty string means no product
            // filter at all.
            String sCommandString = "";
            String sTempCommandString;
            int nTempIndex = 0;
            long nBranchNumber = 0;
            // Both cut-offs are overwritten from the date pickers further down, so the Now values
            // only give the variables an initial value.
            DateTime aStartSearchDateTime = System.DateTime.Now;
            DateTime aEndSearchDateTime = System.DateTime.Now;
            // The PN of the Report row being processed. Every table pointer is compared against it
            // through Convert.ToInt32, so PN values have to fit in an int even though this
            // variable is a long.
            long nPN = 0;
            // Counts how many tenth-steps of a progress bar have been passed. This lets the row
            // loop and the deletion loops update pbPercent1 about ten times rather than on every
            // row.
            int nLoopCount = 0;
            // Holds a computed stock quantity just before it is used as a divisor, so the zero
            // test and the division read the same value.
            decimal cTemp;


            this.MakeTrueValue();
            // The wait cursor stays until the last lines reset it. No step returns early, so that
            // reset runs after success and after failure alike.
            this.Cursor = Cursors.WaitCursor;

            //get order date time
            aStartSearchDateTime = new DateTime(dpStartDate.Value.Year,dpStartDate.Value.Month,dpStartDate.Value.Day);
            // Adding one day turns the picked date into midnight at the start of the following
            // day, so the cut-off takes in the whole chosen day. For example, picking 5 March
            // gives 6 March 00:00, which the grid captions later present as 5 March at 23:59:59.
            aStartSearchDateTime = aStartSearchDateTime.AddDays(1);
            aEndSearchDateTime = new DateTime(dpEndDate.Value.Year, dpEndDate.Value.Month, dpEndDate.Value.Day);
            // The end date gets the same one-day shift so both cut-offs are comparable. Its value
            // only matters when the end-date box is ticked.
            aEndSearchDateTime = aEndSearchDateTime.AddDays(1);
            

            //check condition
            if (bCanPass == true)
            {
                // Index 0 of the branch list is treated as no choice, so both an empty selection
                // (-1) and the first entry stop the search with the branch-required message.
                if (cbBranchName.SelectedIndex <= 0)
                {
                    bCanPass = false;
                    sErrorMessage = "กรุณาเลือกสาขาก่อน ก่อนที่จะค้นหา !";
                }
            }

            if (bCanPass == true)
            {
                if (dpEndDate.Checked == true)
                {
                    // Because both dates were shifted by the same day, this rejects an end date
                    // equal to or before the start date. Picking 5 March for both gives 6 March
                    // 00:00 twice and fails the check.
                    if (aEndSearchDateTime <= aStartSearchDateTime)
                    {
                        bCanPass = false;
                        sErrorMessage = "End Date ต้องมากกว่า Start Date !";
                    }
                }
            }
            
            //Where Condition
            if (bCanPass == true)
            {
                // Each text box adds a contains-match on one Product column and adds nothing when
                // empty. Single quotes are doubled so the text stays inside the SQL literal, for
                // example O'Neil becomes 'O''Neil'. The N prefix keeps the literal Unicode, so
                // non-Latin product names can still match.
                if (tbName.Text != "")
                {
                    // AND is inserted only when an earlier condition exists, so the string never
                    // starts with AND. With name and code both filled it reads Product.Name LIKE
                    // ... AND Product.ProductCode LIKE ....
                    if (sCommandString != "")
                    {
                        sCommandString = sCommandString + " AND ";
                    }

                    sCommandString = sCommandString + "Product.Name LIKE N'%" + tbName.Text.Replace("'", "''") + "%'";
                }

                if (tbProductCode.Text != "")
                {
                    if (sCommandString != "")
                    {
                        sCommandString = sCommandString + " AND ";
                    }

                    sCommandString = sCommandString + "Product.ProductCode LIKE N'%" + tbProductCode.Text.Replace("'", "''") + "%'";
                }

                if (tbBarcode.Text != "")
                {
                    if (sCommandString != "")
                    {
                        sCommandString = sCommandString + " AND ";
                    }

                    sCommandString = sCommandString + "Product.Barcode LIKE N'%" + tbBarcode.Text.Replace("'", "''") + "%'";
                }

                // Index 0 of the group list means every group. Any other choice adds an equality
                // on GroupID from the list's SelectedValue, written into the SQL without quotes,
                // so that value is expected to be numeric.
                if (cbProductGroup.SelectedIndex > 0) 
                {
                    if (sCommandString != "")
                    {
                        sCommandString = sCommandString + " AND ";
                    }

                    sCommandString = sCommandString + "Product.GroupID = " + cbProductGroup.SelectedValue.ToString();
                }

                // The brand list follows the same rule as the group list: index 0 adds no
                // condition, and any other index compares BrandID with the selected value.
                if (cbBrand.SelectedIndex > 0)
                {
                    if (sCommandString != "")
                    {
                        sCommandString = sCommandString + " AND ";
                    }

                    sCommandString = sCommandString + "Product.BrandID = " + cbBrand.SelectedValue.ToString();
                }
                
                sTempCommandString = "";
                // The branch number is the part of the branch list's text before its first space,
                // so a text such as 12 Head Office leaves 12. Setting nTempIndex to the text
                // length ends the loop at that first space, so any later spaces are ignored.
                for (nTempIndex = 0; nTempIndex < cbBranchName.Text.Length; nTempIndex++)
                {
                    if (cbBranchName.Text[nTempIndex] == ' ')
                    {
                        sTempCommandString = cbBranchName.Text.Remove(nTempIndex, cbBranchName.Text.Length - nTempIndex);
                        nTempIndex = cbBranchName.Text.Length;
                    }
                }

                // This number is passed as the branch to the Stock query (Stock.BranchNumber) and
                // to every helper. It is parsed as an int and widened into the long variable.
                nBranchNumber = Convert.ToInt32(sTempCommandString);
            }

            //Open Database
            if (bCanPass == true)
            {
                try
                {
                    // CommandTimeout is measured in seconds, so 36000 lets a single query run for
                    // up to ten hours. It is set once on the shared command, which both adapters
                    // use and which is handed to every helper.
                    aCommand.CommandTimeout = 36000;

                    // A failure to open the connection, for example an unreachable server or a bad
                    // connection string, is caught and becomes the error message, and no query
                    // runs after it.
                    aConnection.Open();
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query ProductData
            if (bCanPass == true)
            {
                // pbPercent2 counts whole steps of the search, and its maximum matches the
                // increments below. Report query 1, Stock query 1, 15 start-date helpers, the
                // calculation 1 and the zero-stock removal 1 make 19. The 15 end-date helpers
                // raise that to 34.
                pbPercent2.Visible = true;

                if (dpEndDate.Checked == true)
                {
                    pbPercent2.Maximum = 34;
                }
                else
                {
                    pbPercent2.Maximum = 19;
                }

                pbPercent2.Minimum = 0;
                pbPercent2.Value = 0;
                try
                {
                    pbPercent2.Value++;


                    // Returns one row per filtered product, with every derived column already
                    // present as a money zero and HaveMovement as an int zero. SqlClient maps
                    // money to decimal, so the calculation can overwrite these cells as decimals
                    // without adding columns. A product with no stock and no movement keeps its
                    // zeros.
                    aCommand.CommandText = "SELECT Product.PN,"
                                         + "RTRIM(ProductGroup.Name) AS 'GroupName',"
                                         + "RTRIM(Brand.Name) AS 'BrandName',"
                                         + "RTRIM(Product.ProductCode) AS 'ProductCode',"
                                         + "RTRIM(Product.Barcode) AS 'Barcode',"
                                         + "RTRIM(Product.Name) AS 'Name',"
                                         + "Product.Status,"
                                         + "CAST (0 AS money) AS 'NumStock1',"
                                         + "CAST (0 AS money) AS 'CostBV1',"
                                         + "CAST (0 AS money) AS 'SumCostBV1',"
                                         + "CAST (0 AS money) AS 'CostAV1',"
                                         + "CAST (0 AS money) AS 'SumCostAV1',"
                                         + "CAST (0 AS money) AS 'NumStock2',"
                                         + "CAST (0 AS money) AS 'CostBV2',"
                                         + "CAST (0 AS money) AS 'SumCostBV2',"
                                         + "CAST (0 AS money) AS 'CostAV2',"
                                         + "CAST (0 AS money) AS 'SumCostAV2',"
                                         + "CAST (0 AS money) AS 'TotalNumIn',"
                                         + "CAST (0 AS money) AS 'TotalCostInBV',"
                                         + "CAST (0 AS money) AS 'TotalCostInAV',"
                                         + "CAST (0 AS money) AS 'TotalNumOut',"
                                         + "CAST (0 AS money) AS 'TotalCostOutBV',"
                                         + "CAST (0 AS money) AS 'TotalCostOutAV',"
                                         + "CAST (0 AS money) AS 'NumBuy',"
                                         + "CAST (0 AS money) AS 'CostBuyBV',"
                                         + "CAST (0 AS money) AS 'CostBuyAV',"
                                         + "CAST (0 AS money) AS 'NumSell',"
                                         + "CAST (0 AS money) AS 'CostSellBV',"
                                         + "CAST (0 AS money) AS 'CostSellAV',"
                                         + "CAST (0 AS money) AS 'NumStockIn',"
                                         + "CAST (0 AS money) AS 'CostStockInBV',"
                                         + "CAST (0 AS money) AS 'CostStockInAV',"
                                         + "CAST (0 AS money) AS 'NumStockOut',"
                                         + "CAST (0 AS money) AS 'CostStockOutBV',"
                                         + "CAST (0 AS money) AS 'CostStockOutAV',"
                                         + "CAST (0 AS money) AS 'NumCNSupplier',"
                                         + "CAST (0 AS money) AS 'CostCNSupplierBV',"
                                         + "CAST (0 AS money) AS 'CostCNSupplierAV',"
                                         + "CAST (0 AS money) AS 'NumCNCustomer',"
                                         + "CAST (0 AS money) AS 'CostCNCustomerBV',"
                                         + "CAST (0 AS money) AS 'CostCNCustomerAV',"
                                         + "CAST (0 AS money) AS 'NumStockAdjustIn',"
                                         + "CAST (0 AS money) AS 'CostStockAdjustInBV',"
                                         + "CAST (0 AS money) AS 'CostStockAdjustInAV',"
                                         + "CAST (0 AS money) AS 'NumStockAdjustOut',"
                                         + "CAST (0 AS money) AS 'CostStockAdjustOutBV',"
                                         + "CAST (0 AS money) AS 'CostStockAdjustOutAV',"
                                         + "CAST (0 AS money) AS 'NumProduceFinishProductStock',"
                                         + "CAST (0 AS money) AS 'CostProduceFinishProductStockBV',"
                                         + "CAST (0 AS money) AS 'CostProduceFinishProductStockAV',"
                                         + "CAST (0 AS money) AS 'NumProduceRawMaterialStock',"
                                         + "CAST (0 AS money) AS 'CostProduceRawMaterialStockBV',"
                                         + "CAST (0 AS money) AS 'CostProduceRawMaterialStockAV',"
                                         + "CAST (0 AS money) AS 'NumRepairStart',"
                                         + "CAST (0 AS money) AS 'CostRepairStartBV',"
                                         + "CAST (0 AS money) AS 'CostRepairStartAV',"
                                         + "CAST (0 AS money) AS 'NumRepairReturn',"
                                         + "CAST (0 AS money) AS 'CostRepairReturnBV',"
                                         + "CAST (0 AS money) AS 'CostRepairReturnAV',"
                                         + "CAST (0 AS money) AS 'NumRepairSwapOut',"
                                         + "CAST (0 AS money) AS 'CostRepairSwapOutBV',"
                                         + "CAST (0 AS money) AS 'CostRepairSwapOutAV',"
                                         + "CAST (0 AS money) AS 'NumRepairSwapIn',"
                                         + "CAST (0 AS money) AS 'CostRepairSwapInBV',"
                                         + "CAST (0 AS money) AS 'CostRepairSwapInAV',"
                                         + "CAST (0 AS int) AS 'HaveMovement' "
                                         + "FROM Product "
                                         + " LEFT OUTER JOIN ProductGroup ON Product.GroupID = ProductGroup.ID "
                                         + " LEFT OUTER JOIN Brand ON Product.BrandID = Brand.ID ";

                    // Without any product condition every product is returned, including ones with
                    // no stock in the chosen branch. Those rows stay at zero and are candidates
                    // for the removal step.
                    if (sCommandString != "")
                    {
                        aCommand.CommandText = aCommand.CommandText + " WHERE " + sCommandString;
                    }

                    // Sorting by PN ascending is required. The calculation walks this table, the
                    // Stock table and every movement table side by side, with one forward-only
                    // pointer per table, and that only pairs rows correctly when they all share
                    // this order.
                    aCommand.CommandText = aCommand.CommandText + " ORDER BY  Product.PN ASC ";


                    aDataAdapter = new SqlDataAdapter();
                    aDataAdapter.SelectCommand = aCommand;
                    // ReportDataSet belongs to the form, so clearing it drops the rows of any
                    // previous search before the new rows are filled into the same Report table.
                    ReportDataSet.Clear();
                    aDataAdapter.Fill(ReportDataSet, "Report");
                    aDataAdapter.Dispose();
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query StockData
            if (bCanPass == true)
            {
                try
                {
                    // DoEvents lets the form repaint and the progress bar show the new step
                    // between blocking queries on the UI thread. It also runs any other window
                    // messages queued at that moment.
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Sums every Stock row of the branch per PN, with no date condition. CostBV is
                    // BuyPrice weighted by absolute quantity, and CostAV does the same with VAT
                    // added. For example, rows of 10 at 5.00 and -4 at 6.00 give Number 6 and
                    // CostBV (50 + 24) / 14 = 5.2857. With PercentVat 7, CostAV is (53.5 + 25.68)
                    // / 14 = 5.6557.
                    aCommand.CommandText = "SELECT Stock.PN,"
                        + "SUM(Stock.Number) AS 'Number',"
                        + "SUM(Stock.BuyPrice*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'CostBV',"
                        + "SUM(Stock.BuyPrice*(1+(Stock.PercentVat/100))*ABS(Stock.Number))/SUM(ABS(Stock.Number)) AS 'CostAV' "
                        + "FROM Stock "
                        + " LEFT OUTER JOIN Product ON Stock.PN = Product.PN "
                        + " WHERE "
                        + " Stock.BranchNumber = " + nBranchNumber.ToString();

                    // The product filter is appended with AND. It can refer to Product columns
                    // because Product is joined on PN, so the Stock rows cover only products that
                    // the Report query also returns.
                    if (sCommandString != "")
                    {
                        aCommand.CommandText = aCommand.CommandText + " AND " + sCommandString;
                    }

                    // GROUP BY yields at most one row per PN. That is what lets the merge walk
                    // assign, rather than add, the start-stock cells. ORDER BY matches the Report
                    // order the walk depends on.
                    aCommand.CommandText = aCommand.CommandText + " GROUP BY Stock.PN " 
                                                                + " ORDER BY Stock.PN ASC ";


                    aDataAdapter = new SqlDataAdapter();
                    aDataAdapter.SelectCommand = aCommand;
                    aStockDataSet.Clear();
                    aDataAdapter.Fill(aStockDataSet, "Stock");
                    aDataAdapter.Dispose();

                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }
            
            //Query Buy
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Start-date movement, one helper per category, each given the same command,
                    // filter and branch. The walk below reads each result as a table named after
                    // its category with PN, Number, CostBV and CostAV, and needs its rows sorted
                    // by PN like the Report rows. A helper that throws ends the search with its
                    // exception message.
                    GetBuyData(aCommand, aBuyDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query Sell
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table Sell. Its quantities and costs are added back to the
                    // start stock.
                    GetSellData(aCommand, aSellDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query StockIn
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table StockIn. Its rows are subtracted from the start stock,
                    // in the same direction as Buy.
                    GetStockInData(aCommand, aStockInDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query StockOut
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table StockOut. Its rows are added back to the start stock,
                    // in the same direction as Sell.
                    GetStockOutData(aCommand, aStockOutDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query CNSupplier
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table CNSupplier. Its rows are added to the start stock but
                    // counted among the inbound totals of the period.
                    GetCNSupplierData(aCommand, aCNSupplierDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query CNCustomer
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table CNCustomer. Its rows are subtracted from the start
                    // stock but counted among the outbound totals of the period.
                    GetCNCustomerData(aCommand, aCNCustomerDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query StockAdjustIn
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table StockAdjustIn. Its rows are subtracted from the start
                    // stock.
                    GetStockAdjustInData(aCommand, aStockAdjustInDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query StockAdjustOut
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table StockAdjustOut. Its rows are added to the start stock.
                    GetStockAdjustOutData(aCommand, aStockAdjustOutDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query ProduceFinishProductStock
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table ProduceFinishProductStock. Its rows are subtracted
                    // from the start stock.
                    GetProduceFinishProductStockData(aCommand, aProduceFinishProductStockDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query ProduceRawMaterialStock
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table ProduceRawMaterialStock. Its rows are added to the
                    // start stock.
                    GetProduceRawMaterialStockData(aCommand, aProduceRawMaterialStockDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query RepairStart
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table RepairStart. Its rows are added to the start stock.
                    GetRepairStartData(aCommand, aRepairStartDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query RepairReturn
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table RepairReturn. Its rows are subtracted from the start
                    // stock.
                    GetRepairReturnData(aCommand, aRepairReturnDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query RepairSwapOut
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from table RepairSwapOut. Its rows are added to the start stock.
                    GetRepairSwapOutData(aCommand, aRepairSwapOutDataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query RepairSwapIn1
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Read below from a table named RepairSwapIn. This first swap-in set is merged
                    // before the second one and assigns the shared swap-in columns.
                    GetRepairSwapIn1Data(aCommand, aRepairSwapIn1DataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            //Query RepairSwapIn2
            if (bCanPass == true)
            {
                try
                {
                    Application.DoEvents();
                    pbPercent2.Value++;

                    // Also read from a table named RepairSwapIn, kept in its own DataSet so it
                    // does not collide with the first set. Its values are added on top of the
                    // first set's values in the same columns.
                    GetRepairSwapIn2Data(aCommand, aRepairSwapIn2DataSet1, aStartSearchDateTime, sCommandString, nBranchNumber);
                }
                catch (Exception myException)
                {
                    bCanPass = false;
                    sErrorMessage = myException.Message;
                }
            }

            // With an end date the same fifteen helpers run again with aEndSearchDateTime into the
            // DataSets ending in 2. This is why pbPercent2's maximum is 15 higher when the box is
            // ticked.
            if (dpEndDate.Checked == true)
            {
                //Query Buy
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        // Read below from table Buy of the second set. Its rows are subtracted
                        // from NumStock2 and from NumBuy, which turns NumBuy into start-set minus
                        // end-set.
                        GetBuyData(aCommand, aBuyDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query Sell
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetSellData(aCommand, aSellDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query StockIn
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetStockInData(aCommand, aStockInDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query StockOut
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetStockOutData(aCommand, aStockOutDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query CNSupplier
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetCNSupplierData(aCommand, aCNSupplierDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query CNCustomer
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetCNCustomerData(aCommand, aCNCustomerDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query StockAdjustIn
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetStockAdjustInData(aCommand, aStockAdjustInDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query StockAdjustOut
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetStockAdjustOutData(aCommand, aStockAdjustOutDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query ProduceFinishProductStock
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetProduceFinishProductStockData(aCommand, aProduceFinishProductStockDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query ProduceRawMaterialStock
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetProduceRawMaterialStockData(aCommand, aProduceRawMaterialStockDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query RepairStart
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetRepairStartData(aCommand, aRepairStartDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query RepairReturn
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetRepairReturnData(aCommand, aRepairReturnDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query RepairSwapOut
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetRepairSwapOutData(aCommand, aRepairSwapOutDataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query RepairSwapIn1
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        GetRepairSwapIn1Data(aCommand, aRepairSwapIn1DataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }

                //Query RepairSwapIn2
                if (bCanPass == true)
                {
                    try
                    {
                        Application.DoEvents();
                        pbPercent2.Value++;

                        // Last end-date helper. After it, every DataSet the calculation reads has
                        // been filled or the search has already failed.
                        GetRepairSwapIn2Data(aCommand, aRepairSwapIn2DataSet2, aEndSearchDateTime, sCommandString, nBranchNumber);
                    }
                    catch (Exception myException)
                    {
                        bCanPass = false;
                        sErrorMessage = myException.Message;
                    }
                }
            }
            //Calculate Data
            if (bCanPass == true)
            {
                // Each pointer marks the next unread row of one table. They are declared outside
                // the row loop and only ever move forward, so over the whole loop every table is
                // scanned once, in step with the Report rows, instead of being searched for each
                // product.
                Boolean bFound = false;
                int nPointerStock = 0;
                int nPointerBuy = 0;
                int nPointerSell = 0;
                int nPointerStockIn = 0;
                int nPointerStockOut = 0;
                int nPointerCNSupplier = 0;
                int nPointerCNCustomer = 0;
                int nPointerStockAdjustIn = 0;
                int nPointerStockAdjustOut = 0;
                int nPointerProduceFinishProductStock = 0;
                int nPointerProduceRawMaterialStock = 0;
                int nPointerRepairStart = 0;
                int nPointerRepairReturn = 0;
                int nPointerRepairSwapOut = 0;
                int nPointerRepairSwapIn1 = 0;
                int nPointerRepairSwapIn2 = 0;
                int nPointerBuyEnd = 0;
                int nPointerSellEnd = 0;
                int nPointerStockInEnd = 0;
                int nPointerStockOutEnd = 0;
                int nPointerCNSupplierEnd = 0;
                int nPointerCNCustomerEnd = 0;
                int nPointerStockAdjustInEnd = 0;
                int nPointerStockAdjustOutEnd = 0;
                int nPointerProduceFinishProductStockEnd = 0;
                int nPointerProduceRawMaterialStockEnd = 0;
                int nPointerRepairStartEnd = 0;
                int nPointerRepairReturnEnd = 0;
                int nPointerRepairSwapOutEnd = 0;
                int nPointerRepairSwapIn1End = 0;
                int nPointerRepairSwapIn2End = 0;
                // Scratch values for the table row currently being merged. They are overwritten
                // before each use, so no value carries from one table to the next.
                decimal nNumberTemp1 = 0;
                decimal cCostPerBVTemp1 = 0;
                decimal cCostPerAVTemp1 = 0;
                decimal cSumCostBVTemp1 = 0;
                decimal cSumCostAVTemp1 = 0;
                // Reset for each product and set when any period movement count is positive. It
                // ends up in the HaveMovement column, which the end-date removal filter checks.
                Boolean bHaveMovement = false;
                // Per-category movement counts and costs for the current product, declared once
                // and reused. The counts are reassigned on every row, but the costs are assigned
                // only when their count is positive, so they are zeroed explicitly before each
                // product.
                decimal cMovementNumberBuy = 0;
                decimal cMovementCostBuyBV = 0;
                decimal cMovementCostBuyAV = 0;
                decimal cMovementNumberSell = 0;
                decimal cMovementCostSellBV = 0;
                decimal cMovementCostSellAV = 0;
                decimal cMovementNumberStockIn = 0;
                decimal cMovementCostStockInBV = 0;
                decimal cMovementCostStockInAV = 0;
                decimal cMovementNumberStockOut = 0;
                decimal cMovementCostStockOutBV = 0;
                decimal cMovementCostStockOutAV = 0;
                decimal cMovementNumberCNSupplier = 0;
                decimal cMovementCostCNSupplierBV = 0;
                decimal cMovementCostCNSupplierAV = 0;
                decimal cMovementNumberCNCustomer = 0;
                decimal cMovementCostCNCustomerBV = 0;
                decimal cMovementCostCNCustomerAV = 0;
                decimal cMovementNumberStockAdjustIn = 0;
                decimal cMovementCostStockAdjustInBV = 0;
                decimal cMovementCostStockAdjustInAV = 0;
                decimal cMovementNumberStockAdjustOut = 0;
                decimal cMovementCostStockAdjustOutBV = 0;
                decimal cMovementCostStockAdjustOutAV = 0;
                decimal cMovementNumberProduceFinishProductStock = 0;
                decimal cMovementCostProduceFinishProductStockBV = 0;
                decimal cMovementCostProduceFinishProductStockAV = 0;
                decimal cMovementNumberProduceRawMaterialStock = 0;
                decimal cMovementCostProduceRawMaterialStockBV = 0;
                decimal cMovementCostProduceRawMaterialStockAV = 0;
                decimal cMovementNumberRepairStart = 0;
                decimal cMovementCostRepairStartBV = 0;
                decimal cMovementCostRepairStartAV = 0;
                decimal cMovementNumberRepairReturn = 0;
                decimal cMovementCostRepairReturnBV = 0;
                decimal cMovementCostRepairReturnAV = 0;
                decimal cMovementNumberRepairSwapIn = 0;
                decimal cMovementCostRepairSwapInBV = 0;
                decimal cMovementCostRepairSwapInAV = 0;
                decimal cMovementNumberRepairSwapOut = 0;
                decimal cMovementCostRepairSwapOutBV = 0;
                decimal cMovementCostRepairSwapOutAV = 0;
                // In and out totals for the current product. They are used only in the end-date
                // case.
                decimal cTotalNumInTemp = 0;
                decimal cTotalTotalCostInBVTemp = 0;
                decimal cTotalTotalCostInAVTemp = 0;
                decimal cTotalNumOutTemp = 0;
                decimal cTotalTotalCostOutBVTemp = 0;
                decimal cTotalTotalCostOutAVTemp = 0;

                // Counts the calculation as one pbPercent2 step, while pbPercent1 then tracks
                // progress across the Report rows.
                pbPercent2.Value++;

                pbPercent1.Visible = true;
                pbPercent1.Maximum = ReportDataSet.Tables["Report"].Rows.Count;
                pbPercent1.Minimum = 0;
                pbPercent1.Value = 0;
                nLoopCount = 0;


                for (int Index = 0; Index < ReportDataSet.Tables["Report"].Rows.Count; Index++)
                {
                    // Moves the bar about every tenth of the rows. With 250 rows the step is 25,
                    // so it updates at rows 0, 25, 50 and so on up to 225. With fewer than 10 rows
                    // the step is 0, so only row 0 updates it.
                    if (Index == (ReportDataSet.Tables["Report"].Rows.Count / 10) * nLoopCount)
                    {
                        Application.DoEvents();
                        pbPercent1.Value = Index;
                        nLoopCount++;
                    }
                    // The PN of this Report row, which every table pointer is compared against in
                    // the blocks below.
                    nPN = Convert.ToInt32(ReportDataSet.Tables["Report"].Rows[Index]["PN"]);
                    bHaveMovement = false;

                    //CalculateStock
                    if (nPointerStock < aStockDataSet.Tables["Stock"].Rows.Count)
                    {
                        // Merge step for the Stock table. While the row under the pointer has this
                        // PN it is applied and the pointer advances. The first row with another PN
                        // stops the loop and stays unread for a later Report row. Since nothing
                        // skips a non-matching row, every PN in the table has to appear among the
                        // Report rows in the same order, or the pointer stays on it.
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aStockDataSet.Tables["Stock"].Rows[nPointerStock]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aStockDataSet.Tables["Stock"].Rows[nPointerStock]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aStockDataSet.Tables["Stock"].Rows[nPointerStock]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aStockDataSet.Tables["Stock"].Rows[nPointerStock]["CostAV"]);
                                // Formatting with the configured decimal-places format and parsing
                                // back rounds each cost to that format before use. The sums below
                                // are therefore built from the rounded cost, not the full query
                                // result. Both conversions use the current culture, so the round
                                // trip reads back what it wrote.
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                // For the Stock row the sum is quantity times unit cost. For
                                // example, 6 units at a rounded CostBV of 5.29 give SumCostBV1
                                // 31.74.
                                cSumCostBVTemp1 = nNumberTemp1 * cCostPerBVTemp1;
                                cSumCostAVTemp1 = nNumberTemp1 * cCostPerAVTemp1;

                                // These cells are assigned rather than added, which relies on the
                                // grouped Stock query returning at most one row per PN.
                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostBV1"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = cSumCostBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostAV1"] = cCostPerAVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = cSumCostAVTemp1;

                                // With an end date the second stock columns start from the same
                                // totals. The end-date sets are applied to them later,
                                // independently of the start-date sets.
                                if (dpEndDate.Checked == true)
                                {
                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostBV2"] = cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = cSumCostBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostAV2"] = cCostPerAVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = cSumCostAVTemp1;
                                }

                                // Advancing the pointer and then checking the row count ends the
                                // loop at the last row instead of reading past the table. The
                                // outer if skips a table whose pointer is already at its end.
                                nPointerStock++;

                                if (nPointerStock >= aStockDataSet.Tables["Stock"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                // A different PN ends this table's part for the current product
                                // without moving the pointer, so that row waits for the product
                                // whose PN it carries.
                                bFound = false;
                            }
                        }
                    }

                    // Buy rows are subtracted from the start stock, so each bought quantity lowers
                    // NumStock1 from the undated Stock total.
                    if (nPointerBuy < aBuyDataSet1.Tables["Buy"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aBuyDataSet1.Tables["Buy"].Rows[nPointerBuy]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aBuyDataSet1.Tables["Buy"].Rows[nPointerBuy]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aBuyDataSet1.Tables["Buy"].Rows[nPointerBuy]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aBuyDataSet1.Tables["Buy"].Rows[nPointerBuy]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                // Movement CostBV and CostAV are subtracted from the sum columns
                                // as they are, not multiplied by Number as the Stock cost was, so
                                // here they act as total amounts. For example, NumStock1 10 with
                                // SumCostBV1 50, less a Buy of 4 with CostBV 20, leaves 6 and 30.
                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                // These Buy cells are assigned, not accumulated. If the table held
                                // two rows for one PN, NumStock1 would take both while NumBuy
                                // would keep only the second.
                                ReportDataSet.Tables["Report"].Rows[Index]["NumBuy"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostBuyBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostBuyAV"] = cCostPerAVTemp1;

                                nPointerBuy++;

                                if (nPointerBuy >= aBuyDataSet1.Tables["Buy"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // Sell rows go the other way: their quantity and costs are added back to the
                    // start stock and its sums.
                    if (nPointerSell < aSellDataSet1.Tables["Sell"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aSellDataSet1.Tables["Sell"].Rows[nPointerSell]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aSellDataSet1.Tables["Sell"].Rows[nPointerSell]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aSellDataSet1.Tables["Sell"].Rows[nPointerSell]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aSellDataSet1.Tables["Sell"].Rows[nPointerSell]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                // NumSell and its costs hold the start-set Sell values. With an
                                // end date the end-set Sell values are later subtracted from them.
                                ReportDataSet.Tables["Report"].Rows[Index]["NumSell"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostSellBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostSellAV"] = cCostPerAVTemp1;

                                nPointerSell++;

                                if (nPointerSell >= aSellDataSet1.Tables["Sell"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // StockIn rows are subtracted from the start stock and its sums, the same
                    // direction as Buy.
                    if (nPointerStockIn < aStockInDataSet1.Tables["StockIn"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aStockInDataSet1.Tables["StockIn"].Rows[nPointerStockIn]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aStockInDataSet1.Tables["StockIn"].Rows[nPointerStockIn]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aStockInDataSet1.Tables["StockIn"].Rows[nPointerStockIn]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aStockInDataSet1.Tables["StockIn"].Rows[nPointerStockIn]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));


                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStockIn"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockInBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockInAV"] = cCostPerAVTemp1;

                                nPointerStockIn++;

                                if (nPointerStockIn >= aStockInDataSet1.Tables["StockIn"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // StockOut rows are added back to the start stock and its sums, the same
                    // direction as Sell.
                    if (nPointerStockOut < aStockOutDataSet1.Tables["StockOut"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aStockOutDataSet1.Tables["StockOut"].Rows[nPointerStockOut]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aStockOutDataSet1.Tables["StockOut"].Rows[nPointerStockOut]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aStockOutDataSet1.Tables["StockOut"].Rows[nPointerStockOut]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aStockOutDataSet1.Tables["StockOut"].Rows[nPointerStockOut]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStockOut"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutAV"] = cCostPerAVTemp1;

                                nPointerStockOut++;

                                if (nPointerStockOut >= aStockOutDataSet1.Tables["StockOut"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // CNSupplier rows are added to the start stock and its sums, the same
                    // direction as Sell.
                    if (nPointerCNSupplier < aCNSupplierDataSet1.Tables["CNSupplier"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aCNSupplierDataSet1.Tables["CNSupplier"].Rows[nPointerCNSupplier]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aCNSupplierDataSet1.Tables["CNSupplier"].Rows[nPointerCNSupplier]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aCNSupplierDataSet1.Tables["CNSupplier"].Rows[nPointerCNSupplier]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aCNSupplierDataSet1.Tables["CNSupplier"].Rows[nPointerCNSupplier]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumCNSupplier"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierAV"] = cCostPerAVTemp1;

                                nPointerCNSupplier++;

                                if (nPointerCNSupplier >= aCNSupplierDataSet1.Tables["CNSupplier"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // CNCustomer rows are subtracted from the start stock and its sums, the same
                    // direction as Buy.
                    if (nPointerCNCustomer < aCNCustomerDataSet1.Tables["CNCustomer"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aCNCustomerDataSet1.Tables["CNCustomer"].Rows[nPointerCNCustomer]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aCNCustomerDataSet1.Tables["CNCustomer"].Rows[nPointerCNCustomer]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aCNCustomerDataSet1.Tables["CNCustomer"].Rows[nPointerCNCustomer]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aCNCustomerDataSet1.Tables["CNCustomer"].Rows[nPointerCNCustomer]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumCNCustomer"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerAV"] = cCostPerAVTemp1;

                                nPointerCNCustomer++;

                                if (nPointerCNCustomer >= aCNCustomerDataSet1.Tables["CNCustomer"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // StockAdjustIn rows are subtracted from the start stock and its sums.
                    if (nPointerStockAdjustIn < aStockAdjustInDataSet1.Tables["StockAdjustIn"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aStockAdjustInDataSet1.Tables["StockAdjustIn"].Rows[nPointerStockAdjustIn]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aStockAdjustInDataSet1.Tables["StockAdjustIn"].Rows[nPointerStockAdjustIn]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aStockAdjustInDataSet1.Tables["StockAdjustIn"].Rows[nPointerStockAdjustIn]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aStockAdjustInDataSet1.Tables["StockAdjustIn"].Rows[nPointerStockAdjustIn]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustIn"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInAV"] = cCostPerAVTemp1;

                                nPointerStockAdjustIn++;

                                if (nPointerStockAdjustIn >= aStockAdjustInDataSet1.Tables["StockAdjustIn"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }


                    // StockAdjustOut rows are added to the start stock and its sums.
                    if (nPointerStockAdjustOut < aStockAdjustOutDataSet1.Tables["StockAdjustOut"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aStockAdjustOutDataSet1.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOut]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aStockAdjustOutDataSet1.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOut]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aStockAdjustOutDataSet1.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOut]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aStockAdjustOutDataSet1.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOut]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustOut"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutAV"] = cCostPerAVTemp1;

                                nPointerStockAdjustOut++;

                                if (nPointerStockAdjustOut >= aStockAdjustOutDataSet1.Tables["StockAdjustOut"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }


                    // ProduceFinishProductStock rows are subtracted from the start stock and its
                    // sums.
                    if (nPointerProduceFinishProductStock < aProduceFinishProductStockDataSet1.Tables["ProduceFinishProductStock"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aProduceFinishProductStockDataSet1.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStock]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aProduceFinishProductStockDataSet1.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStock]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aProduceFinishProductStockDataSet1.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStock]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aProduceFinishProductStockDataSet1.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStock]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumProduceFinishProductStock"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockAV"] = cCostPerAVTemp1;

                                nPointerProduceFinishProductStock++;

                                if (nPointerProduceFinishProductStock >= aProduceFinishProductStockDataSet1.Tables["ProduceFinishProductStock"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // ProduceRawMaterialStock rows are added to the start stock and its sums.
                    if (nPointerProduceRawMaterialStock < aProduceRawMaterialStockDataSet1.Tables["ProduceRawMaterialStock"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aProduceRawMaterialStockDataSet1.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStock]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aProduceRawMaterialStockDataSet1.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStock]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aProduceRawMaterialStockDataSet1.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStock]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aProduceRawMaterialStockDataSet1.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStock]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumProduceRawMaterialStock"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockAV"] = cCostPerAVTemp1;

                                nPointerProduceRawMaterialStock++;

                                if (nPointerProduceRawMaterialStock >= aProduceRawMaterialStockDataSet1.Tables["ProduceRawMaterialStock"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // RepairStart rows are added to the start stock and its sums.
                    if (nPointerRepairStart < aRepairStartDataSet1.Tables["RepairStart"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aRepairStartDataSet1.Tables["RepairStart"].Rows[nPointerRepairStart]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aRepairStartDataSet1.Tables["RepairStart"].Rows[nPointerRepairStart]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aRepairStartDataSet1.Tables["RepairStart"].Rows[nPointerRepairStart]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aRepairStartDataSet1.Tables["RepairStart"].Rows[nPointerRepairStart]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumRepairStart"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartAV"] = cCostPerAVTemp1;

                                nPointerRepairStart++;

                                if (nPointerRepairStart >= aRepairStartDataSet1.Tables["RepairStart"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // RepairReturn rows are subtracted from the start stock and its sums.
                    if (nPointerRepairReturn < aRepairReturnDataSet1.Tables["RepairReturn"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aRepairReturnDataSet1.Tables["RepairReturn"].Rows[nPointerRepairReturn]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aRepairReturnDataSet1.Tables["RepairReturn"].Rows[nPointerRepairReturn]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aRepairReturnDataSet1.Tables["RepairReturn"].Rows[nPointerRepairReturn]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aRepairReturnDataSet1.Tables["RepairReturn"].Rows[nPointerRepairReturn]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumRepairReturn"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnAV"] = cCostPerAVTemp1;

                                nPointerRepairReturn++;

                                if (nPointerRepairReturn >= aRepairReturnDataSet1.Tables["RepairReturn"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // RepairSwapOut rows are added to the start stock and its sums.
                    if (nPointerRepairSwapOut < aRepairSwapOutDataSet1.Tables["RepairSwapOut"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aRepairSwapOutDataSet1.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOut]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aRepairSwapOutDataSet1.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOut]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aRepairSwapOutDataSet1.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOut]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aRepairSwapOutDataSet1.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOut]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) + cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapOut"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutAV"] = cCostPerAVTemp1;

                                nPointerRepairSwapOut++;

                                if (nPointerRepairSwapOut >= aRepairSwapOutDataSet1.Tables["RepairSwapOut"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    // The two swap-in sets are both removed from stock and both add into the same
                    // NumRepairSwapIn columns.
                    if (nPointerRepairSwapIn1 < aRepairSwapIn1DataSet1.Tables["RepairSwapIn"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aRepairSwapIn1DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aRepairSwapIn1DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aRepairSwapIn1DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aRepairSwapIn1DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                // The first swap-in set assigns these columns and the second set
                                // adds to them, so this block has to run before the second one, or
                                // the second set's values would be overwritten. With 3 from the
                                // first set and 2 from the second, NumRepairSwapIn ends at 5.
                                ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"] = nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"] = cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"] = cCostPerAVTemp1;

                                nPointerRepairSwapIn1++;

                                if (nPointerRepairSwapIn1 >= aRepairSwapIn1DataSet1.Tables["RepairSwapIn"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }

                    if (nPointerRepairSwapIn2 < aRepairSwapIn2DataSet1.Tables["RepairSwapIn"].Rows.Count)
                    {
                        bFound = true;
                        while (bFound == true)
                        {
                            if (nPN == Convert.ToInt32(aRepairSwapIn2DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2]["PN"]))
                            {
                                nNumberTemp1 = Convert.ToDecimal(aRepairSwapIn2DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2]["Number"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(aRepairSwapIn2DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2]["CostBV"]);
                                cCostPerAVTemp1 = Convert.ToDecimal(aRepairSwapIn2DataSet1.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2]["CostAV"]);
                                cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]) - nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) - cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) - cCostPerAVTemp1;

                                ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"]) + nNumberTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"]) + cCostPerBVTemp1;
                                ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"]) + cCostPerAVTemp1;

                                nPointerRepairSwapIn2++;

                                if (nPointerRepairSwapIn2 >= aRepairSwapIn2DataSet1.Tables["RepairSwapIn"].Rows.Count)
                                {
                                    bFound = false;
                                }
                            }
                            else
                            {
                                bFound = false;
                            }
                        }
                    }



                    // Unit costs are rebuilt from the adjusted sums, because every movement
                    // changed the sums and the quantity separately. Continuing the Buy example,
                    // SumCostBV1 30 over NumStock1 6 gives CostBV1 5.
                    cTemp = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock1"]);
                    if (cTemp != 0)
                    {
                        ReportDataSet.Tables["Report"].Rows[Index]["CostBV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"]) / cTemp;
                        ReportDataSet.Tables["Report"].Rows[Index]["CostAV1"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"]) / cTemp;
                    }
                    else
                    {
                        // With zero stock at the start cut-off the division is skipped and all
                        // four cost cells are zeroed. Any sum left over from the movements
                        // therefore does not show against an empty stock.
                        ReportDataSet.Tables["Report"].Rows[Index]["CostBV1"] = 0;
                        ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV1"] = 0;
                        ReportDataSet.Tables["Report"].Rows[Index]["CostAV1"] = 0;
                        ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV1"] = 0;
                    }


                    // The end-date pass applies the second sets to NumStock2 with the same signs
                    // as the start pass. It also subtracts them from the movement columns, turning
                    // those from start-set values into start-set minus end-set.
                    if (dpEndDate.Checked == true)
                    {
                        // Traced with a stock total of 100, a start-set Buy of 30 and Sell of 20,
                        // and an end-set Buy of 10 and Sell of 5. NumStock1 = 100 − 30 + 20 = 90
                        // and NumStock2 = 100 − 10 + 5 = 95. NumBuy = 30 − 10 = 20 and NumSell =
                        // 20 − 5 = 15, and 90 + 20 − 15 = 95.
                        if (nPointerBuyEnd < aBuyDataSet2.Tables["Buy"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aBuyDataSet2.Tables["Buy"].Rows[nPointerBuyEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aBuyDataSet2.Tables["Buy"].Rows[nPointerBuyEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aBuyDataSet2.Tables["Buy"].Rows[nPointerBuyEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aBuyDataSet2.Tables["Buy"].Rows[nPointerBuyEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    // NumBuy and its costs become start-set minus end-set here.
                                    // The same subtraction is applied to every other movement
                                    // column below.
                                    ReportDataSet.Tables["Report"].Rows[Index]["NumBuy"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumBuy"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostBuyBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostBuyBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostBuyAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostBuyAV"]) - cCostPerAVTemp1;

                                    nPointerBuyEnd++;

                                    if (nPointerBuyEnd >= aBuyDataSet2.Tables["Buy"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set Sell rows are added to NumStock2 and subtracted from NumSell and
                        // its costs.
                        if (nPointerSellEnd < aSellDataSet2.Tables["Sell"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aSellDataSet2.Tables["Sell"].Rows[nPointerSellEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aSellDataSet2.Tables["Sell"].Rows[nPointerSellEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aSellDataSet2.Tables["Sell"].Rows[nPointerSellEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aSellDataSet2.Tables["Sell"].Rows[nPointerSellEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumSell"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumSell"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostSellBV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostSellBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostSellAV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostSellAV"]) - cCostPerAVTemp1;

                                    nPointerSellEnd++;

                                    if (nPointerSellEnd >= aSellDataSet2.Tables["Sell"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set StockIn rows are subtracted from NumStock2 and from NumStockIn
                        // and its costs.
                        if (nPointerStockInEnd < aStockInDataSet2.Tables["StockIn"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aStockInDataSet2.Tables["StockIn"].Rows[nPointerStockInEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aStockInDataSet2.Tables["StockIn"].Rows[nPointerStockInEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aStockInDataSet2.Tables["StockIn"].Rows[nPointerStockInEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aStockInDataSet2.Tables["StockIn"].Rows[nPointerStockInEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStockIn"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockIn"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockInBV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockInBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockInAV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockInAV"]) - cCostPerAVTemp1;

                                    nPointerStockInEnd++;

                                    if (nPointerStockInEnd >= aStockInDataSet2.Tables["StockIn"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set StockOut rows are added to NumStock2 and subtracted from
                        // NumStockOut and its costs.
                        if (nPointerStockOutEnd < aStockOutDataSet2.Tables["StockOut"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aStockOutDataSet2.Tables["StockOut"].Rows[nPointerStockOutEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aStockOutDataSet2.Tables["StockOut"].Rows[nPointerStockOutEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aStockOutDataSet2.Tables["StockOut"].Rows[nPointerStockOutEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aStockOutDataSet2.Tables["StockOut"].Rows[nPointerStockOutEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStockOut"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockOut"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutBV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutAV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutAV"]) - cCostPerAVTemp1;

                                    nPointerStockOutEnd++;

                                    if (nPointerStockOutEnd >= aStockOutDataSet2.Tables["StockOut"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set CNSupplier rows are added to NumStock2 and subtracted from
                        // NumCNSupplier and its costs.
                        if (nPointerCNSupplierEnd < aCNSupplierDataSet2.Tables["CNSupplier"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aCNSupplierDataSet2.Tables["CNSupplier"].Rows[nPointerCNSupplierEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aCNSupplierDataSet2.Tables["CNSupplier"].Rows[nPointerCNSupplierEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aCNSupplierDataSet2.Tables["CNSupplier"].Rows[nPointerCNSupplierEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aCNSupplierDataSet2.Tables["CNSupplier"].Rows[nPointerCNSupplierEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumCNSupplier"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumCNSupplier"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierBV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierAV"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierAV"]) - cCostPerAVTemp1;

                                    nPointerCNSupplierEnd++;

                                    if (nPointerCNSupplierEnd >= aCNSupplierDataSet2.Tables["CNSupplier"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set CNCustomer rows are subtracted from NumStock2 and from
                        // NumCNCustomer and its costs.
                        if (nPointerCNCustomerEnd < aCNCustomerDataSet2.Tables["CNCustomer"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aCNCustomerDataSet2.Tables["CNCustomer"].Rows[nPointerCNCustomerEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aCNCustomerDataSet2.Tables["CNCustomer"].Rows[nPointerCNCustomerEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aCNCustomerDataSet2.Tables["CNCustomer"].Rows[nPointerCNCustomerEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aCNCustomerDataSet2.Tables["CNCustomer"].Rows[nPointerCNCustomerEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumCNCustomer"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumCNCustomer"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerAV"]) - cCostPerAVTemp1;

                                    nPointerCNCustomerEnd++;

                                    if (nPointerCNCustomerEnd >= aCNCustomerDataSet2.Tables["CNCustomer"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set StockAdjustIn rows are subtracted from NumStock2 and from
                        // NumStockAdjustIn and its costs.
                        if (nPointerStockAdjustInEnd < aStockAdjustInDataSet2.Tables["StockAdjustIn"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aStockAdjustInDataSet2.Tables["StockAdjustIn"].Rows[nPointerStockAdjustInEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aStockAdjustInDataSet2.Tables["StockAdjustIn"].Rows[nPointerStockAdjustInEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aStockAdjustInDataSet2.Tables["StockAdjustIn"].Rows[nPointerStockAdjustInEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aStockAdjustInDataSet2.Tables["StockAdjustIn"].Rows[nPointerStockAdjustInEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustIn"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustIn"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInAV"]) - cCostPerAVTemp1;

                                    nPointerStockAdjustInEnd++;

                                    if (nPointerStockAdjustInEnd >= aStockAdjustInDataSet2.Tables["StockAdjustIn"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }


                        // End-set StockAdjustOut rows are added to NumStock2 and subtracted from
                        // NumStockAdjustOut and its costs.
                        if (nPointerStockAdjustOutEnd < aStockAdjustOutDataSet2.Tables["StockAdjustOut"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aStockAdjustOutDataSet2.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOutEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aStockAdjustOutDataSet2.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOutEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aStockAdjustOutDataSet2.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOutEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aStockAdjustOutDataSet2.Tables["StockAdjustOut"].Rows[nPointerStockAdjustOutEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustOut"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustOut"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutAV"]) - cCostPerAVTemp1;

                                    nPointerStockAdjustOutEnd++;

                                    if (nPointerStockAdjustOutEnd >= aStockAdjustOutDataSet2.Tables["StockAdjustOut"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }


                        // End-set ProduceFinishProductStock rows are subtracted from NumStock2 and
                        // from their movement columns.
                        if (nPointerProduceFinishProductStockEnd < aProduceFinishProductStockDataSet2.Tables["ProduceFinishProductStock"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aProduceFinishProductStockDataSet2.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStockEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aProduceFinishProductStockDataSet2.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStockEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aProduceFinishProductStockDataSet2.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStockEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aProduceFinishProductStockDataSet2.Tables["ProduceFinishProductStock"].Rows[nPointerProduceFinishProductStockEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumProduceFinishProductStock"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumProduceFinishProductStock"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockAV"] =  
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockAV"]) - cCostPerAVTemp1;

                                    nPointerProduceFinishProductStockEnd++;

                                    if (nPointerProduceFinishProductStockEnd >= aProduceFinishProductStockDataSet2.Tables["ProduceFinishProductStock"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set ProduceRawMaterialStock rows are added to NumStock2 and
                        // subtracted from their movement columns.
                        if (nPointerProduceRawMaterialStockEnd < aProduceRawMaterialStockDataSet2.Tables["ProduceRawMaterialStock"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aProduceRawMaterialStockDataSet2.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStockEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aProduceRawMaterialStockDataSet2.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStockEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aProduceRawMaterialStockDataSet2.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStockEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aProduceRawMaterialStockDataSet2.Tables["ProduceRawMaterialStock"].Rows[nPointerProduceRawMaterialStockEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumProduceRawMaterialStock"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumProduceRawMaterialStock"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockAV"]) - cCostPerAVTemp1;

                                    nPointerProduceRawMaterialStockEnd++;

                                    if (nPointerProduceRawMaterialStockEnd >= aProduceRawMaterialStockDataSet2.Tables["ProduceRawMaterialStock"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set RepairStart rows are added to NumStock2 and subtracted from
                        // NumRepairStart and its costs.
                        if (nPointerRepairStartEnd < aRepairStartDataSet2.Tables["RepairStart"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aRepairStartDataSet2.Tables["RepairStart"].Rows[nPointerRepairStartEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aRepairStartDataSet2.Tables["RepairStart"].Rows[nPointerRepairStartEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aRepairStartDataSet2.Tables["RepairStart"].Rows[nPointerRepairStartEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aRepairStartDataSet2.Tables["RepairStart"].Rows[nPointerRepairStartEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumRepairStart"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairStart"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartAV"]) - cCostPerAVTemp1;

                                    nPointerRepairStartEnd++;

                                    if (nPointerRepairStartEnd >= aRepairStartDataSet2.Tables["RepairStart"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set RepairReturn rows are subtracted from NumStock2 and from
                        // NumRepairReturn and its costs.
                        if (nPointerRepairReturnEnd < aRepairReturnDataSet2.Tables["RepairReturn"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aRepairReturnDataSet2.Tables["RepairReturn"].Rows[nPointerRepairReturnEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aRepairReturnDataSet2.Tables["RepairReturn"].Rows[nPointerRepairReturnEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aRepairReturnDataSet2.Tables["RepairReturn"].Rows[nPointerRepairReturnEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aRepairReturnDataSet2.Tables["RepairReturn"].Rows[nPointerRepairReturnEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumRepairReturn"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairReturn"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnAV"]) - cCostPerAVTemp1;

                                    nPointerRepairReturnEnd++;

                                    if (nPointerRepairReturnEnd >= aRepairReturnDataSet2.Tables["RepairReturn"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set RepairSwapOut rows are added to NumStock2 and subtracted from
                        // NumRepairSwapOut and its costs.
                        if (nPointerRepairSwapOutEnd < aRepairSwapOutDataSet2.Tables["RepairSwapOut"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aRepairSwapOutDataSet2.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOutEnd]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aRepairSwapOutDataSet2.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOutEnd]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aRepairSwapOutDataSet2.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOutEnd]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aRepairSwapOutDataSet2.Tables["RepairSwapOut"].Rows[nPointerRepairSwapOutEnd]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) + nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) + cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) + cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapOut"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapOut"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutAV"]) - cCostPerAVTemp1;

                                    nPointerRepairSwapOutEnd++;

                                    if (nPointerRepairSwapOutEnd >= aRepairSwapOutDataSet2.Tables["RepairSwapOut"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // End-set swap-in rows from the first set are subtracted from NumStock2
                        // and from the combined swap-in columns.
                        if (nPointerRepairSwapIn1End < aRepairSwapIn1DataSet2.Tables["RepairSwapIn"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aRepairSwapIn1DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1End]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aRepairSwapIn1DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1End]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aRepairSwapIn1DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1End]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aRepairSwapIn1DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn1End]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"]) - cCostPerAVTemp1;

                                    nPointerRepairSwapIn1End++;

                                    if (nPointerRepairSwapIn1End >= aRepairSwapIn1DataSet2.Tables["RepairSwapIn"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // The second end-set swap-in set also subtracts from the combined columns.
                        // Unlike the start pass, neither end set assigns, because both only take
                        // their share off the start-set values already there.
                        if (nPointerRepairSwapIn2End < aRepairSwapIn2DataSet2.Tables["RepairSwapIn"].Rows.Count)
                        {
                            bFound = true;
                            while (bFound == true)
                            {
                                if (nPN == Convert.ToInt32(aRepairSwapIn2DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2End]["PN"]))
                                {
                                    nNumberTemp1 = Convert.ToDecimal(aRepairSwapIn2DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2End]["Number"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(aRepairSwapIn2DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2End]["CostBV"]);
                                    cCostPerAVTemp1 = Convert.ToDecimal(aRepairSwapIn2DataSet2.Tables["RepairSwapIn"].Rows[nPointerRepairSwapIn2End]["CostAV"]);
                                    cCostPerBVTemp1 = Convert.ToDecimal(cCostPerBVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));
                                    cCostPerAVTemp1 = Convert.ToDecimal(cCostPerAVTemp1.ToString(myClass.GetDecimalPlacesFormatString()));

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) - cCostPerAVTemp1;

                                    ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"]) - nNumberTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"]) - cCostPerBVTemp1;
                                    ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"] = 
                                        Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"]) - cCostPerAVTemp1;

                                    nPointerRepairSwapIn2End++;

                                    if (nPointerRepairSwapIn2End >= aRepairSwapIn2DataSet2.Tables["RepairSwapIn"].Rows.Count)
                                    {
                                        bFound = false;
                                    }
                                }
                                else
                                {
                                    bFound = false;
                                }
                            }
                        }

                        // NumStock2 gets the same rebuild of unit costs from the sums, and the
                        // same zeroing when the stock is 0, as NumStock1.
                        cTemp = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStock2"]);
                        if (cTemp != 0)
                        {
                            ReportDataSet.Tables["Report"].Rows[Index]["CostBV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"]) / cTemp;
                            ReportDataSet.Tables["Report"].Rows[Index]["CostAV2"] = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"]) / cTemp;
                        }
                        else
                        {
                            ReportDataSet.Tables["Report"].Rows[Index]["CostBV2"] = 0;
                            ReportDataSet.Tables["Report"].Rows[Index]["SumCostBV2"] = 0;
                            ReportDataSet.Tables["Report"].Rows[Index]["CostAV2"] = 0;
                            ReportDataSet.Tables["Report"].Rows[Index]["SumCostAV2"] = 0;
                        }


                        // These costs are declared outside the row loop and assigned only when a
                        // count is positive. Without this reset, a product with no Buy in the
                        // period would carry the previous product's Buy cost into its totals.
                        cMovementCostBuyBV = cMovementCostBuyAV = cMovementCostSellBV = cMovementCostSellAV = 0;
                        cMovementCostStockInBV = cMovementCostStockInAV = cMovementCostStockOutBV = cMovementCostStockOutAV = 0;
                        cMovementCostCNSupplierBV = cMovementCostCNSupplierAV = cMovementCostCNCustomerBV = cMovementCostCNCustomerAV = 0;
                        cMovementCostStockAdjustInBV = cMovementCostStockAdjustInAV = cMovementCostStockAdjustOutBV = cMovementCostStockAdjustOutAV = 0;
                        cMovementCostProduceFinishProductStockBV = cMovementCostProduceFinishProductStockAV = cMovementCostProduceRawMaterialStockBV = cMovementCostProduceRawMaterialStockAV = 0;
                        cMovementCostRepairStartBV = cMovementCostRepairStartAV = cMovementCostRepairReturnBV = cMovementCostRepairReturnAV = 0;
                        cMovementCostRepairSwapInBV = cMovementCostRepairSwapInAV = cMovementCostRepairSwapOutBV = cMovementCostRepairSwapOutAV = 0;
                        // A category counts as movement only when its net count for the period is
                        // positive, and only then are its costs taken for the totals. A zero or
                        // negative count sets no flag and leaves its costs at zero, though the
                        // count itself still enters the totals below.
                        cMovementNumberBuy = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumBuy"]);
                        if (cMovementNumberBuy > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostBuyBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostBuyBV"]);
                            cMovementCostBuyAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostBuyAV"]);
                        }

                        cMovementNumberSell = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumSell"]);
                        if (cMovementNumberSell > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostSellBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostSellBV"]);
                            cMovementCostSellAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostSellAV"]);
                        }

                        cMovementNumberStockIn = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockIn"]);
                        if (cMovementNumberStockIn > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostStockInBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockInBV"]);
                            cMovementCostStockInAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockInAV"]);
                        }

                        cMovementNumberStockOut = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockOut"]);
                        if (cMovementNumberStockOut > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostStockOutBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutBV"]);
                            cMovementCostStockOutAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockOutAV"]);
                        }

                        cMovementNumberCNSupplier = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumCNSupplier"]);
                        if (cMovementNumberCNSupplier > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostCNSupplierBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierBV"]);
                            cMovementCostCNSupplierAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNSupplierAV"]);
                        }

                        cMovementNumberCNCustomer = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumCNCustomer"]);
                        if (cMovementNumberCNCustomer > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostCNCustomerBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerBV"]);
                            cMovementCostCNCustomerAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostCNCustomerAV"]);
                        }

                        cMovementNumberStockAdjustIn = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustIn"]);
                        if (cMovementNumberStockAdjustIn > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostStockAdjustInBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInBV"]);
                            cMovementCostStockAdjustInAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustInAV"]);
                        }

                        cMovementNumberStockAdjustOut = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumStockAdjustOut"]);
                        if (cMovementNumberStockAdjustOut > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostStockAdjustOutBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutBV"]);
                            cMovementCostStockAdjustOutAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostStockAdjustOutAV"]);
                        }

                        cMovementNumberProduceFinishProductStock = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumProduceFinishProductStock"]);
                        if (cMovementNumberProduceFinishProductStock > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostProduceFinishProductStockBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockBV"]);
                            cMovementCostProduceFinishProductStockAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceFinishProductStockAV"]);
                        }

                        cMovementNumberProduceRawMaterialStock = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumProduceRawMaterialStock"]);
                        if (cMovementNumberProduceRawMaterialStock > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostProduceRawMaterialStockBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockBV"]);
                            cMovementCostProduceRawMaterialStockAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostProduceRawMaterialStockAV"]);
                        }

                        cMovementNumberRepairStart = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairStart"]);
                        if (cMovementNumberRepairStart > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostRepairStartBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartBV"]);
                            cMovementCostRepairStartAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairStartAV"]);
                        }

                        cMovementNumberRepairReturn = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairReturn"]);
                        if (cMovementNumberRepairReturn > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostRepairReturnBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnBV"]);
                            cMovementCostRepairReturnAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairReturnAV"]);
                        }

                        // NumRepairSwapIn already combines both swap-in sets, so it is checked
                        // once.
                        cMovementNumberRepairSwapIn = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapIn"]);
                        if (cMovementNumberRepairSwapIn > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostRepairSwapInBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInBV"]);
                            cMovementCostRepairSwapInAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapInAV"]);
                        }

                        cMovementNumberRepairSwapOut = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["NumRepairSwapOut"]);
                        if (cMovementNumberRepairSwapOut > 0)
                        {
                            bHaveMovement = true;
                            cMovementCostRepairSwapOutBV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutBV"]);
                            cMovementCostRepairSwapOutAV = Convert.ToDecimal(ReportDataSet.Tables["Report"].Rows[Index]["CostRepairSwapOutAV"]);
                        }


                        // TotalNumIn adds seven categories: Buy, StockIn, CNSupplier,
                        // StockAdjustIn, ProduceFinishProductStock, RepairReturn and RepairSwapIn.
                        // For example, NumBuy 20 and NumStockIn 5 with zeros elsewhere give 25,
                        // and the BV cost total is CostBuyBV plus CostStockInBV.
                        cTotalNumInTemp = cMovementNumberBuy + cMovementNumberStockIn + cMovementNumberCNSupplier + cMovementNumberStockAdjustIn + cMovementNumberProduceFinishProductStock + cMovementNumberRepairReturn + cMovementNumberRepairSwapIn;
                        // The totals are written only when positive. Otherwise the columns keep
                        // the zero from the Report query.
                        if (cTotalNumInTemp > 0)
                        {
                            cTotalTotalCostInBVTemp = cMovementCostBuyBV + cMovementCostStockInBV + cMovementCostCNSupplierBV + cMovementCostStockAdjustInBV + cMovementCostProduceFinishProductStockBV + cMovementCostRepairReturnBV + cMovementCostRepairSwapInBV;
                            cTotalTotalCostInAVTemp = cMovementCostBuyAV + cMovementCostStockInAV + cMovementCostCNSupplierAV + cMovementCostStockAdjustInAV + cMovementCostProduceFinishProductStockAV + cMovementCostRepairReturnAV + cMovementCostRepairSwapInAV;
                            ReportDataSet.Tables["Report"].Rows[Index]["TotalNumIn"] = cTotalNumInTemp;
                            ReportDataSet.Tables["Report"].Rows[Index]["TotalCostInBV"] = cTotalTotalCostInBVTemp;
                            ReportDataSet.Tables["Report"].Rows[Index]["TotalCostInAV"] = cTotalTotalCostInAVTemp;
                        }

                        // TotalNumOut adds the other seven categories: Sell, StockOut, CNCustomer,
                        // StockAdjustOut, ProduceRawMaterialStock, RepairStart and RepairSwapOut.
                        // In the trace above, NumSell 15 alone gives 15.
                        cTotalNumOutTemp = cMovementNumberSell + cMovementNumberStockOut + cMovementNumberCNCustomer + cMovementNumberStockAdjustOut + cMovementNumberProduceRawMaterialStock + cMovementNumberRepairStart + cMovementNumberRepairSwapOut;
                        if (cTotalNumOutTemp > 0)
                        {
                            cTotalTotalCostOutBVTemp = cMovementCostSellBV + cMovementCostStockOutBV + cMovementCostCNCustomerBV + cMovementCostStockAdjustOutBV + cMovementCostProduceRawMaterialStockBV + cMovementCostRepairStartBV + cMovementCostRepairSwapOutBV;
                            cTotalTotalCostOutAVTemp = cMovementCostSellAV + cMovementCostStockOutAV + cMovementCostCNCustomerAV + cMovementCostStockAdjustOutAV + cMovementCostProduceRawMaterialStockAV + cMovementCostRepairStartAV + cMovementCostRepairSwapOutAV;
                            ReportDataSet.Tables["Report"].Rows[Index]["TotalNumOut"] = cTotalNumOutTemp;
                            ReportDataSet.Tables["Report"].Rows[Index]["TotalCostOutBV"] = cTotalTotalCostOutBVTemp;
                            ReportDataSet.Tables["Report"].Rows[Index]["TotalCostOutAV"] = cTotalTotalCostOutAVTemp;
                        }
                        // HaveMovement becomes 1 when any category had a positive count, and the
                        // end-date removal filter keeps such rows even when both stocks are zero.
                        // Without an end date this block is not reached, so HaveMovement, the
                        // totals and the second stock stay 0.
                        if (bHaveMovement == true)
                        {
                            ReportDataSet.Tables["Report"].Rows[Index]["HaveMovement"] = 1;
                        }
                    }

                }
                // The row progress bar is hidden once every Report row has been processed. The
                // removal step below shows it again for its own loop.
                pbPercent1.Visible = false;
            }

            //Remove Zero Stock
            if (bCanPass == true)
            {
                // Zero-stock rows are removed before binding. Select returns the matching rows as
                // an array, so deleting through it does not disturb the loop over the table.
                DataRow[] myFoundRow = null;

                pbPercent2.Value++;
                if (dpEndDate.Checked == false)
                {
                    // Without an end date a row is removed when its start stock is 0 and Status is
                    // 1. Rows with any other Status stay even at zero stock.
                    myFoundRow = ReportDataSet.Tables["Report"].Select("NumStock1 = 0 AND Status = 1");
                    pbPercent1.Visible = true;
                    pbPercent1.Maximum = myFoundRow.Length;
                    pbPercent1.Minimum = 0;
                    pbPercent1.Value = 0;
                    nLoopCount = 10;
                    // The array is walked from its end to its start. Delete only marks each row as
                    // deleted, and the rows leave the table at AcceptChanges below.
                    for (nTempIndex = myFoundRow.Length - 1; nTempIndex >= 0; nTempIndex--)
                    {
                        if (nTempIndex == (myFoundRow.Length / 10) * nLoopCount)
                        {
                            Application.DoEvents();
                            pbPercent1.Value = myFoundRow.Length - nTempIndex;
                            nLoopCount--;
                        }

                        myFoundRow[nTempIndex].Delete();
                    }
                    
                }
                else
                {
                    // With an end date a row is removed only when both stocks are 0, it had no
                    // positive movement and its Status is 1. A product that moved during the
                    // period and ended at zero therefore stays visible.
                    myFoundRow = ReportDataSet.Tables["Report"].Select("NumStock1 = 0 AND NumStock2 = 0 AND HaveMovement = 0 AND Status = 1");
                    pbPercent1.Visible = true;
                    pbPercent1.Maximum = myFoundRow.Length;
                    pbPercent1.Minimum = 0;
                    pbPercent1.Value = 0;
                    for (nTempIndex = myFoundRow.Length - 1; nTempIndex >= 0; nTempIndex--)
                    {
                        if (nTempIndex == (myFoundRow.Length / 10) * nLoopCount)
                        {
                            Application.DoEvents();
                            pbPercent1.Value = myFoundRow.Length - nTempIndex;
                        }

                        myFoundRow[nTempIndex].Delete();
                    }

                }
                // AcceptChanges drops the deleted rows from the table and clears the Modified
                // state the calculation left on the remaining rows.
                ReportDataSet.Tables["Report"].AcceptChanges();
                pbPercent1.Visible = false;
            }


            //Set Binding
            if (bCanPass == true)
            {
                Janus.Windows.GridEX.GridEXColumnSet aColumnSet = null;

                // Binding to the Report table and retrieving its structure makes one grid column
                // per DataTable column. The four helpers called next work on those columns before
                // any column set is built.
                dtG01.SetDataBinding(ReportDataSet, "Report");
                dtG01.RetrieveStructure();
                this.ChangeGridFormat();
                this.SetColumnColor();
                this.HideGridColumn();
                this.ChangeColumnCaption();

                // Shows the number of rows left after the removal step.
                lbNumberItems.Text = ReportDataSet.Tables["Report"].Rows.Count + " รายการ";

                // All column sets sit in a single header row. In each Add call the last two
                // arguments give row 0 and the slot inside the set, so each set's ColumnCount
                // equals its highest slot plus one.
                dtG01.RootTable.ColumnSetRowCount = 1;
                // The Product set groups the six identifying columns and is added for every user.
                aColumnSet = dtG01.RootTable.ColumnSets.Add();
                aColumnSet.Caption = "Product";
                aColumnSet.ColumnCount = 6;
                aColumnSet.Add(this.dtG01.RootTable.Columns["PN"], 0, 0);
                aColumnSet.Add(this.dtG01.RootTable.Columns["GroupName"], 0, 1);
                aColumnSet.Add(this.dtG01.RootTable.Columns["BrandName"], 0, 2);
                aColumnSet.Add(this.dtG01.RootTable.Columns["ProductCode"], 0, 3);
                aColumnSet.Add(this.dtG01.RootTable.Columns["Barcode"], 0, 4);
                aColumnSet.Add(this.dtG01.RootTable.Columns["Name"], 0, 5);
                aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

                // The start-stock set depends on two permissions. Without cost rights it holds
                // NumStock1 alone, or is not added at all. With cost rights it holds the four cost
                // columns, preceded by NumStock1 when quantities may be seen. The caption says
                // 23:59:59 of the picked date because the cut-off is midnight of the following
                // day.
                if (m_bCanViewCost == false)
                {
                    if (m_bCanViewNumStock == true)
                    {
                        aColumnSet = dtG01.RootTable.ColumnSets.Add();
                        aColumnSet.Caption = "Stock วันที่ " + dpStartDate.Value.ToShortDateString() + " เวลา 23:59:59" ;
                        aColumnSet.ColumnCount = 1;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStock1"], 0, 0);
                        aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    }
                }
                else
                {
                    if (m_bCanViewNumStock == true)
                    {
                        aColumnSet = dtG01.RootTable.ColumnSets.Add();
                        aColumnSet.Caption = "Stock วันที่ " + dpStartDate.Value.ToShortDateString() + " เวลา 23:59:59" ;
                        aColumnSet.ColumnCount = 5;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStock1"], 0, 0);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostBV1"], 0, 1);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostBV1"], 0, 2);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostAV1"], 0, 3);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostAV1"], 0, 4);
                        aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    }
                    else
                    {
                        aColumnSet = dtG01.RootTable.ColumnSets.Add();
                        aColumnSet.Caption = "Stock วันที่ " + dpStartDate.Value.ToShortDateString() + " เวลา 23:59:59" ;
                        aColumnSet.ColumnCount = 4;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostBV1"], 0, 0);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostBV1"], 0, 1);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostAV1"], 0, 2);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostAV1"], 0, 3);
                        aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                    }
                }

                // With an end date the NumStock2 group follows the same permission rules. The
                // Total Movement and Movement sets for the period between the two cut-offs are
                // then added.
                if (dpEndDate.Checked == true)
                {
                    if (m_bCanViewCost == false)
                    {
                        if (m_bCanViewNumStock == true)
                        {
                            aColumnSet = dtG01.RootTable.ColumnSets.Add();
                            aColumnSet.Caption = "Stock วันที่ " + dpEndDate.Value.ToShortDateString() + " เวลา 23:59:59" ;
                            aColumnSet.ColumnCount = 1;
                            aColumnSet.Add(this.dtG01.RootTable.Columns["NumStock2"], 0, 0);
                        }
                    }
                    else
                    {
                        if (m_bCanViewNumStock == true)
                        {
                            aColumnSet = dtG01.RootTable.ColumnSets.Add();
                            aColumnSet.Caption = "Stock วันที่ " + dpEndDate.Value.ToShortDateString() + " เวลา 23:59:59" ;
                            aColumnSet.ColumnCount = 5;
                            aColumnSet.Add(this.dtG01.RootTable.Columns["NumStock2"], 0, 0);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["CostBV2"], 0, 1);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostBV2"], 0, 2);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["CostAV2"], 0, 3);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostAV2"], 0, 4);
                        }
                        else
                        {
                            aColumnSet = dtG01.RootTable.ColumnSets.Add();
                            aColumnSet.Caption = "Stock วันที่ " + dpEndDate.Value.ToShortDateString() + " เวลา 23:59:59" ;
                            aColumnSet.ColumnCount = 4;
                            aColumnSet.Add(this.dtG01.RootTable.Columns["CostBV2"], 0, 0);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostBV2"], 0, 1);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["CostAV2"], 0, 2);
                            aColumnSet.Add(this.dtG01.RootTable.Columns["SumCostAV2"], 0, 3); 
                        }
                    }
                    // aColumnSet still refers to the set added last. Normally that is the
                    // end-stock set, but when neither cost nor quantity may be seen none was
                    // added, and the alignment lands on the previous set.
                    aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;


                    // Total Movement shows the in and out totals, plus their BV and AV cost
                    // columns only for users allowed to see cost.
                    aColumnSet = dtG01.RootTable.ColumnSets.Add();
                    aColumnSet.Caption = "Total Movement (" + dpStartDate.Value.ToShortDateString() + " 23:59:59" + " ถึง " + dpEndDate.Value.ToShortDateString() + " 23:59:59" + ")";
                    if (m_bCanViewCost == false)
                    {
                        aColumnSet.ColumnCount = 2;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalNumIn"], 0, 0);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalNumOut"], 0, 1);
                    }
                    else
                    {
                        aColumnSet.ColumnCount = 6;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalNumIn"], 0, 0);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalCostInBV"], 0, 1);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalCostInAV"], 0, 2);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalNumOut"], 0, 3);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalCostOutBV"], 0, 4);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["TotalCostOutAV"], 0, 5);
                    }
                    aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

                    // The Movement set lists fourteen categories. Without cost rights it has 14
                    // count columns; with them it has 42, each count followed by its BV and AV
                    // cost.
                    aColumnSet = dtG01.RootTable.ColumnSets.Add();
                    aColumnSet.Caption = "Movement (ความเคลื่อนไหวระหว่าง วันที่ " + dpStartDate.Value.ToShortDateString() + " เวลา 23:59:59" + " ถึง วันที่ " + dpEndDate.Value.ToShortDateString() + " เวลา 23:59:59" + ")";
                    if (m_bCanViewCost == false)
                    {
                        aColumnSet.ColumnCount = 14;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumBuy"], 0, 0);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumSell"], 0, 1);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockIn"], 0, 2);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockOut"], 0, 3);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumCNSupplier"], 0, 4);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumCNCustomer"], 0, 5);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockAdjustIn"], 0, 6);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockAdjustOut"], 0, 7);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumProduceFinishProductStock"], 0, 8);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumProduceRawMaterialStock"], 0, 9);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairStart"], 0, 10);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairReturn"], 0, 11);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairSwapOut"], 0, 12);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairSwapIn"], 0, 13);
                    }
                    else
                    {
                        aColumnSet.ColumnCount = 42;
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumBuy"], 0, 0);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostBuyBV"], 0, 1);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostBuyAV"], 0, 2);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumSell"], 0, 3);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostSellBV"], 0, 4);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostSellAV"], 0, 5);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockIn"], 0, 6);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockInBV"], 0, 7);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockInAV"], 0, 8);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockOut"], 0, 9);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockOutBV"], 0, 10);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockOutAV"], 0, 11);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumCNSupplier"], 0, 12);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostCNSupplierBV"], 0, 13);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostCNSupplierAV"], 0, 14);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumCNCustomer"], 0, 15);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostCNCustomerBV"], 0, 16);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostCNCustomerAV"], 0, 17);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockAdjustIn"], 0, 18);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockAdjustInBV"], 0, 19);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockAdjustInAV"], 0, 20);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumStockAdjustOut"], 0, 21);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockAdjustOutBV"], 0, 22);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostStockAdjustOutAV"], 0, 23);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumProduceFinishProductStock"], 0, 24);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostProduceFinishProductStockBV"], 0, 25);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostProduceFinishProductStockAV"], 0, 26);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumProduceRawMaterialStock"], 0, 27);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostProduceRawMaterialStockBV"], 0, 28);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostProduceRawMaterialStockAV"], 0, 29);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairStart"], 0, 30);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairStartBV"], 0, 31);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairStartAV"], 0, 32);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairReturn"], 0, 33);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairReturnBV"], 0, 34);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairReturnAV"], 0, 35);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairSwapOut"], 0, 36);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairSwapOutBV"], 0, 37);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairSwapOutAV"], 0, 38);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["NumRepairSwapIn"], 0, 39);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairSwapInBV"], 0, 40);
                        aColumnSet.Add(this.dtG01.RootTable.Columns["CostRepairSwapInAV"], 0, 41);


                    }
                    aColumnSet.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
                }

                
                // Switches the grid to lay its cells out by the column sets built above.
                // AutoSizeColumns then fits the widths to the content.
                dtG01.RootTable.CellLayoutMode = Janus.Windows.GridEX.CellLayoutMode.UseColumnSets;
                this.dtG01.AutoSizeColumns();
                // Without cost rights the stock and total sets hold only one or two columns, so
                // their widths are fixed after auto-sizing, overriding what it chose.
                if (m_bCanViewCost == false)
                {
                    this.dtG01.RootTable.Columns["NumStock1"].Width = 300;
                    if (dpEndDate.Checked == true)
                    {
                        this.dtG01.RootTable.Columns["NumStock2"].Width = 300;
                        this.dtG01.RootTable.Columns["TotalNumIn"].Width = 200;
                        this.dtG01.RootTable.Columns["TotalNumOut"].Width = 200;
                    }
                }

                // Footer totals sum the quantity columns and the cost-sum columns in the comma
                // format, while unit-cost columns get no total. The end-date columns get totals
                // even when the box is unticked, where they hold zeros.
                dtG01.RootTable.Columns["NumStock1"].AggregateFunction = AggregateFunction.Sum;
                dtG01.RootTable.Columns["NumStock1"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["SumCostBV1"].AggregateFunction = AggregateFunction.Sum;
                dtG01.RootTable.Columns["SumCostBV1"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["SumCostAV1"].AggregateFunction = AggregateFunction.Sum;
                dtG01.RootTable.Columns["SumCostAV1"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["NumStock2"].AggregateFunction = AggregateFunction.Sum;
                dtG01.RootTable.Columns["NumStock2"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["SumCostBV2"].AggregateFunction = AggregateFunction.Sum;
                dtG01.RootTable.Columns["SumCostBV2"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                dtG01.RootTable.Columns["SumCostAV2"].AggregateFunction = AggregateFunction.Sum;
                dtG01.RootTable.Columns["SumCostAV2"].TotalFormatString = myClass.GetDecimalPlacesFormatStringWithComma();

                // The zero-stock removal button becomes visible only once a search has got this
                // far.
                btRemoveNumStockZero.Visible = true;
            }



            // This cleanup runs whether or not a step failed. Both bars are hidden, the connection
            // is closed (closing one that never opened does nothing) and the cursor is restored.
            pbPercent1.Visible = false;
            pbPercent2.Visible = false;

            aConnection.Close();
            this.Cursor = Cursors.Default;

            // Only the first failure's message is shown, because every later step was skipped once
            // bCanPass turned false.
            if (bCanPass == false)
            {
                MessageBox.Show(sErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


    }
}
