/*
 * Builds and runs a series of grouped SQL queries that total stock movements per product (PN) for
 * one branch, each counting every matching document dated on or after a given day, and then
 * prepares the report grid. Each Get...Data method overwrites the CommandText of the caller's
 * SqlCommand, then appends the optional WhereText condition and the branch and status filters. It
 * then empties the DataSet it was given and fills one named table with the columns PN, Number,
 * CostBV and CostAV. The grid helpers then work on dtG01 and ReportDataSet's Report table: they
 * set number and date formats, colour the two groups of stock and cost columns, and show or hide
 * the cost columns depending on m_bCanViewCost.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
 
namespace ZenviTra
{
    public partial class fStockViewByDate : Form
    {
        /// <summary>
        /// Totals purchase lines per product from SearchDate onward into table "Buy". Number is the
        /// summed quantity, and CostBV is the summed quantity times BuyPrice. CostAV is the same
        /// sum with each price first raised by its own BuyPercentVat through the factor (100 + VAT)
        /// / 100. So 2 units at 100 plus 3 units at 50 give Number 5 and CostBV 350.
        /// </summary>
        private void GetBuyData(SqlCommand myCommand, DataSet BuyDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            // The date literal is built as month-day-year followed by midnight, so a SearchDate
            // with month 3 and day 7 becomes '3-7-' plus the year and ' 00:00:00.00'. There is
            // only a lower bound, so every later document is included. Product columns appear
            // nowhere else in the query, so that join only matters to conditions passed in
            // WhereText.
            myCommand.CommandText = "SELECT BuyStock.PN," +
                "SUM(BuyStock.Number) AS \'Number\'," +
                "SUM(BuyStock.Number * BuyStock.BuyPrice) AS \'CostBV\'," +
                "SUM(BuyStock.Number * (BuyStock.BuyPrice * ((100 + BuyStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM BuyStock " +

                "LEFT OUTER JOIN Buy ON BuyStock.BranchNumber = Buy.BranchNumber " +
                " AND BuyStock.BuyNumber = Buy.BuyNumber " +

                "LEFT OUTER JOIN Product ON BuyStock.PN = Product.PN " +

                "WHERE " +
                " Buy.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            // An empty WhereText adds nothing. Any other value is joined with AND, so it must be a
            // bare condition without a leading AND and may refer to BuyStock, Buy or Product
            // columns.
            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            // These filters come after WhereText so the GROUP BY and ORDER BY end the statement.
            // Because the WHERE tests Buy columns, BuyStock rows with no matching Buy header drop
            // out despite the outer join, since a NULL date or branch fails the comparison. Only
            // headers whose Status is NULL count.
            myCommand.CommandText = myCommand.CommandText + " AND BuyStock.BranchNumber = " + BranchNumber.ToString() + " AND Buy.Status IS NULL " +
                " GROUP BY BuyStock.PN " +
                " ORDER BY BuyStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            // DataSet.Clear empties the rows of every table in the DataSet passed in, not only
            // "Buy". A caller sharing one DataSet between several of these methods therefore keeps
            // only the last result.
            BuyDataSet.Clear();
            // Fill creates the "Buy" table on first use and adds the grouped rows to it, one row
            // per PN in ascending PN order. A product with no matching lines gets no row rather
            // than a zero row.
            myData.Fill(BuyDataSet, "Buy");
            myData.Dispose();
        }

        /// <summary>
        /// Works like GetBuyData but reads SellStock joined to Sell on branch and SellNumber and
        /// fills table "Sell". Cost still comes from each line's BuyPrice and BuyPercentVat, so
        /// sold quantities are valued at their purchase cost, not at a selling price.
        /// </summary>
        private void GetSellData(SqlCommand myCommand, DataSet SellDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT SellStock.PN," +
                "SUM(SellStock.Number) AS \'Number\'," +
                "SUM(SellStock.Number * SellStock.BuyPrice) AS \'CostBV\'," +
                "SUM(SellStock.Number * (SellStock.BuyPrice * ((100 + SellStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM SellStock " +

                "LEFT OUTER JOIN Sell ON SellStock.BranchNumber = Sell.BranchNumber " +
                " AND SellStock.SellNumber = Sell.SellNumber " +

                "LEFT OUTER JOIN Product ON SellStock.PN = Product.PN " +

                "WHERE " +
                " Sell.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND SellStock.BranchNumber = " + BranchNumber.ToString() + " AND Sell.Status IS NULL " +
                " GROUP BY SellStock.PN " +
                " ORDER BY SellStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            SellDataSet.Clear();
            myData.Fill(SellDataSet, "Sell");
            myData.Dispose();
        }

        /// <summary>
        /// Totals transfer lines arriving at this branch into table "StockIn". It reads the same
        /// SOutStock/SOut tables as GetStockOutData but keys on the receiving side: ReceiveTime
        /// instead of DateTime, and SOut.BranchTo instead of SOut.BranchNumber.
        /// </summary>
        private void GetStockInData(SqlCommand myCommand, DataSet StockInDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT SOutStock.PN," +
                "SUM(SOutStock.Number) AS \'Number\'," +
                "SUM(SOutStock.Number * SOutStock.BuyPrice) AS \'CostBV\'," +
                "SUM(SOutStock.Number * (SOutStock.BuyPrice * ((100 + SOutStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM SOutStock " +

                "LEFT OUTER JOIN SOut ON SOutStock.BranchNumber = SOut.BranchNumber " +
                " AND SOutStock.ID = SOut.ID " +

                "LEFT OUTER JOIN Product ON SOutStock.PN = Product.PN " +

                "WHERE " +
                " SOut.ReceiveTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            // Only transfers flagged Receive = 1 are counted, so a transfer sent but not yet
            // received adds nothing to the receiving branch even when its ReceiveTime passes the
            // date test.
            myCommand.CommandText = myCommand.CommandText + " AND SOut.BranchTo = " + BranchNumber.ToString() + " AND SOut.Status IS NULL " +
                " AND SOut.Receive = 1 " +
                " GROUP BY SOutStock.PN " +
                " ORDER BY SOutStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            StockInDataSet.Clear();
            myData.Fill(StockInDataSet, "StockIn");
            myData.Dispose();
        }

        /// <summary>
        /// Totals transfer lines sent from this branch into table "StockOut", filtered on the
        /// sending document's DateTime and SOut.BranchNumber. There is no Receive condition, so a
        /// transfer counts here as soon as it is created.
        /// </summary>
        private void GetStockOutData(SqlCommand myCommand, DataSet StockOutDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT SOutStock.PN," +
                "SUM(SOutStock.Number) AS \'Number\'," +
                "SUM(SOutStock.Number * SOutStock.BuyPrice) AS \'CostBV\'," +
                "SUM(SOutStock.Number * (SOutStock.BuyPrice * ((100 + SOutStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM SOutStock " +

                "LEFT OUTER JOIN SOut ON SOutStock.BranchNumber = SOut.BranchNumber " +
                " AND SOutStock.ID = SOut.ID " +

                "LEFT OUTER JOIN Product ON SOutStock.PN = Product.PN " +

                "WHERE " +
                " SOut.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND SOut.BranchNumber = " + BranchNumber.ToString() + " AND SOut.Status IS NULL " +
                " GROUP BY SOutStock.PN " +
                " ORDER BY SOutStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            StockOutDataSet.Clear();
            myData.Fill(StockOutDataSet, "StockOut");
            myData.Dispose();
        }

        /// <summary>
        /// Totals supplier credit-note lines into table "CNSupplier", valued at BuyPrice and
        /// BuyPercentVat like purchases. Only headers with CNType = 0 and a NULL Status are
        /// counted.
        /// </summary>
        private void GetCNSupplierData(SqlCommand myCommand, DataSet CNSupplierDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT CNSupplierStock.PN," +
                "SUM(CNSupplierStock.Number) AS \'Number\'," +
                "SUM(CNSupplierStock.Number * CNSupplierStock.BuyPrice) AS \'CostBV\'," +
                "SUM(CNSupplierStock.Number * (CNSupplierStock.BuyPrice * ((100 + CNSupplierStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM CNSupplierStock " +

                "LEFT OUTER JOIN CNSupplier ON CNSupplierStock.BranchNumber = CNSupplier.BranchNumber " +
                " AND CNSupplierStock.ID = CNSupplier.ID " +

                "LEFT OUTER JOIN Product ON CNSupplierStock.PN = Product.PN " +

                "WHERE " +
                " CNSupplier.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND CNSupplier.BranchNumber = " + BranchNumber.ToString() + " AND CNSupplier.CNType = 0 " +
                " AND CNSupplier.Status IS NULL " +
                " GROUP BY CNSupplierStock.PN " +
                " ORDER BY CNSupplierStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            CNSupplierDataSet.Clear();
            myData.Fill(CNSupplierDataSet, "CNSupplier");
            myData.Dispose();
        }

        /// <summary>
        /// Totals customer credit-note lines into table "CNCustomer". Unlike the other queries, it
        /// values them at CNPrice and CNPercentVat from the line rather than at a buy price, and it
        /// also keeps only CNType = 0 headers.
        /// </summary>
        private void GetCNCustomerData(SqlCommand myCommand, DataSet CNCustomerDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT CNCustomerStock.PN," +
                "SUM(CNCustomerStock.Number) AS \'Number\'," +
                "SUM(CNCustomerStock.Number * CNCustomerStock.CNPrice) AS \'CostBV\'," +
                "SUM(CNCustomerStock.Number * (CNCustomerStock.CNPrice * ((100 + CNCustomerStock.CNPercentVat) / 100))) AS \'CostAV\' " +
                "FROM CNCustomerStock " +

                "LEFT OUTER JOIN CNCustomer ON CNCustomerStock.BranchNumber = CNCustomer.BranchNumber " +
                " AND CNCustomerStock.ID = CNCustomer.ID " +

                "LEFT OUTER JOIN Product ON CNCustomerStock.PN = Product.PN " +

                "WHERE " +
                " CNCustomer.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND CNCustomer.BranchNumber = " + BranchNumber.ToString() + " AND CNCustomer.CNType = 0 " +
                " AND CNCustomer.Status IS NULL " +
                " GROUP BY CNCustomerStock.PN " +
                " ORDER BY CNCustomerStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            CNCustomerDataSet.Clear();
            myData.Fill(CNCustomerDataSet, "CNCustomer");
            myData.Dispose();
        }
 

        /// <summary>
        /// Totals positive stock-adjustment lines from StockAdjustD into table "StockAdjustIn",
        /// using NumAdjust as the quantity.
        /// </summary>
        private void GetStockAdjustInData(SqlCommand myCommand, DataSet StockAdjustInDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            // CostAV repeats the CostBV expression with no VAT factor, so for this table the two
            // cost columns are always equal, for example 4 units at 25 give 100 in both.
            myCommand.CommandText = "SELECT StockAdjustD.PN," +
                "SUM(StockAdjustD.NumAdjust) AS \'Number\'," +
                "SUM(StockAdjustD.NumAdjust * StockAdjustD.BuyPrice) AS \'CostBV\'," +
                "SUM(StockAdjustD.NumAdjust * StockAdjustD.BuyPrice) AS \'CostAV\' " +
                "FROM StockAdjustD " +

                "LEFT OUTER JOIN StockAdjust ON StockAdjustD.BranchNumber = StockAdjust.BranchNumber " +
                " AND StockAdjustD.ID = StockAdjust.ID " +

                "LEFT OUTER JOIN Product ON StockAdjustD.PN = Product.PN " +

                "WHERE " +
                " StockAdjust.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            // NumAdjust > 0 keeps only increases, so a line of -3 is ignored here entirely rather
            // than subtracted from the total.
            myCommand.CommandText = myCommand.CommandText + " AND StockAdjust.BranchNumber = " + BranchNumber.ToString() + " AND StockAdjustD.NumAdjust > 0 " +
                " AND StockAdjust.Status IS NULL " +
                " GROUP BY StockAdjustD.PN " +
                " ORDER BY StockAdjustD.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            StockAdjustInDataSet.Clear();
            myData.Fill(StockAdjustInDataSet, "StockAdjustIn");
            myData.Dispose();
        }

        /// <summary>
        /// Totals adjustment lines from StockAdjustStock into table "StockAdjustOut". It shares the
        /// StockAdjust header, date and branch filters with GetStockAdjustInData but reads a
        /// different detail table and applies no sign condition to Number.
        /// </summary>
        private void GetStockAdjustOutData(SqlCommand myCommand, DataSet StockAdjustOutDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT StockAdjustStock.PN," +
                "SUM(StockAdjustStock.Number) AS \'Number\'," +
                "SUM(StockAdjustStock.Number * StockAdjustStock.BuyPrice) AS \'CostBV\'," +
                "SUM(StockAdjustStock.Number * (StockAdjustStock.BuyPrice * ((100 + StockAdjustStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM StockAdjustStock " +

                "LEFT OUTER JOIN StockAdjust ON StockAdjustStock.BranchNumber = StockAdjust.BranchNumber " +
                " AND StockAdjustStock.ID = StockAdjust.ID " +

                "LEFT OUTER JOIN Product ON StockAdjustStock.PN = Product.PN " +

                "WHERE " +
                " StockAdjust.DateTime >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND StockAdjust.BranchNumber = " + BranchNumber.ToString() + " AND StockAdjust.Status IS NULL " +
                " GROUP BY StockAdjustStock.PN " +
                " ORDER BY StockAdjustStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            StockAdjustOutDataSet.Clear();
            myData.Fill(StockAdjustOutDataSet, "StockAdjustOut");
            myData.Dispose();
        }
 

        /// <summary>
        /// Totals finished products from production documents into table
        /// "ProduceFinishProductStock". The header date is Produce.DocDate, and the value comes
        /// from the line's own CostBV and CostPercentVat instead of a buy price.
        /// </summary>
        private void GetProduceFinishProductStockData(SqlCommand myCommand, DataSet ProduceFinishProductStockDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT ProduceFinishProductStock.PN," +
                "SUM(ProduceFinishProductStock.Number) AS \'Number\'," +
                "SUM(ProduceFinishProductStock.Number * ProduceFinishProductStock.CostBV) AS \'CostBV\'," +
                "SUM(ProduceFinishProductStock.Number * (ProduceFinishProductStock.CostBV * ((100 + ProduceFinishProductStock.CostPercentVat) / 100))) AS \'CostAV\' " +
                "FROM ProduceFinishProductStock " +

                "LEFT OUTER JOIN Produce ON ProduceFinishProductStock.BranchNumber = Produce.BranchNumber " +
                " AND ProduceFinishProductStock.ID = Produce.ID " +

                "LEFT OUTER JOIN Product ON ProduceFinishProductStock.PN = Product.PN " +

                "WHERE " +
                " Produce.DocDate >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND Produce.BranchNumber = " + BranchNumber.ToString() + " AND Produce.Status IS NULL " +
                " GROUP BY ProduceFinishProductStock.PN " +
                " ORDER BY ProduceFinishProductStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            ProduceFinishProductStockDataSet.Clear();
            myData.Fill(ProduceFinishProductStockDataSet, "ProduceFinishProductStock");
            myData.Dispose();
        }

        /// <summary>
        /// Totals raw materials of production documents into table "ProduceRawMaterialStock". It
        /// uses the same Produce header filters as the finished-product query but values the lines
        /// at BuyPrice and BuyPercentVat.
        /// </summary>
        private void GetProduceRawMaterialStockData(SqlCommand myCommand, DataSet ProduceRawMaterialStockDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT ProduceRawMaterialStock.PN," +
                "SUM(ProduceRawMaterialStock.Number) AS \'Number\'," +
                "SUM(ProduceRawMaterialStock.Number * ProduceRawMaterialStock.BuyPrice) AS \'CostBV\'," +
                "SUM(ProduceRawMaterialStock.Number * (ProduceRawMaterialStock.BuyPrice * ((100 + ProduceRawMaterialStock.BuyPercentVat) / 100))) AS \'CostAV\' " +
                "FROM ProduceRawMaterialStock " +

                "LEFT OUTER JOIN Produce ON ProduceRawMaterialStock.BranchNumber = Produce.BranchNumber " +
                " AND ProduceRawMaterialStock.ID = Produce.ID " +

                "LEFT OUTER JOIN Product ON ProduceRawMaterialStock.PN = Product.PN " +

                "WHERE " +
                " Produce.DocDate >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND Produce.BranchNumber = " + BranchNumber.ToString() + " AND Produce.Status IS NULL " +
                " GROUP BY ProduceRawMaterialStock.PN " +
                " ORDER BY ProduceRawMaterialStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            ProduceRawMaterialStockDataSet.Clear();
            myData.Fill(ProduceRawMaterialStockDataSet, "ProduceRawMaterialStock");
            myData.Dispose();
        }

        /// <summary>
        /// Groups repair stock lines whose repair started on or after SearchDate into table
        /// "RepairStart", for Type 1 repairs only. The repair tables join on Branch rather than
        /// BranchNumber.
        /// </summary>
        private void GetRepairStartData(SqlCommand myCommand, DataSet RepairStartDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            // Here Number is COUNT(*), a row count, and both cost columns are divided by that
            // count, so they hold an average unit cost instead of a total like the other queries.
            // For example, three rows priced 100, 110 and 120 give Number 3 and CostBV 110.
            myCommand.CommandText = "SELECT RepairStock.PN," +
                "COUNT(*) AS \'Number\'," +
                "SUM(RepairStock.BuyPrice) / COUNT(*) AS \'CostBV\'," +
                "SUM(RepairStock.BuyPrice * ((100 + RepairStock.BuyPercentVat) / 100)) / COUNT(*) AS \'CostAV\' " +
                "FROM RepairStock " +

                "LEFT OUTER JOIN Repair ON RepairStock.Branch = Repair.Branch " +
                "  AND RepairStock.ID = Repair.ID " +

                "LEFT OUTER JOIN Product ON RepairStock.PN = Product.PN " +

                "WHERE " +
                " Repair.DateStart >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND Repair.Branch = " + BranchNumber.ToString() + " AND Repair.Type = 1 " +
                " AND Repair.Status IS NULL " +
                " GROUP BY RepairStock.PN " +
                " ORDER BY RepairStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            RepairStartDataSet.Clear();
            myData.Fill(RepairStartDataSet, "RepairStart");
            myData.Dispose();
        }

        /// <summary>
        /// Groups completed Type 1 repairs by the returned product Repair.PNReturn, which is
        /// exposed as PN, and fills table "RepairReturn". It starts from Repair and outer-joins
        /// RepairStock, so each Repair-RepairStock row pair is one counted row.
        /// </summary>
        private void GetRepairReturnData(SqlCommand myCommand, DataSet RepairReturnDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            // CostReceive is treated as already including VAT. For CostBV it is divided by the
            // line's VAT factor and added to BuyPrice, while for CostAV it is added to the
            // VAT-raised BuyPrice. Like the other repair queries, both totals are divided by
            // COUNT(*) to give a per-unit average.
            myCommand.CommandText = "SELECT Repair.PNReturn AS \'PN\'," +
                "COUNT(*) AS \'Number\'," +
                "SUM(RepairStock.BuyPrice + (Repair.CostReceive / ((100 + RepairStock.BuyPercentVat) / 100))) / COUNT(*) AS \'CostBV\'," +
                "SUM((RepairStock.BuyPrice * ((100 + RepairStock.BuyPercentVat) / 100)) + Repair.CostReceive) / COUNT(*) AS \'CostAV\' " +
                "FROM Repair " +

                "LEFT OUTER JOIN RepairStock ON Repair.Branch = RepairStock.Branch " +
                " AND Repair.ID = RepairStock.ID " +

                "LEFT OUTER JOIN Product ON Repair.PNReturn = Product.PN " +

                "WHERE " +
                " Repair.DateReturn >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            // Only rows with RepairStatus 4 and a PNReturn above 0 count, so repairs with no
            // returned product number are left out, as well as any with Status set.
            myCommand.CommandText = myCommand.CommandText + " AND Repair.Branch = " + BranchNumber.ToString() + " AND Repair.Type = 1 " +
                " AND Repair.RepairStatus = 4 " +
                " AND Repair.PNReturn > 0 " +
                " AND Repair.Status IS NULL " +
                " GROUP BY Repair.PNReturn " +
                " ORDER BY Repair.PNReturn ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            RepairReturnDataSet.Clear();
            myData.Fill(RepairReturnDataSet, "RepairReturn");
            myData.Dispose();
        }

        /// <summary>
        /// Groups repair stock lines of Type 0 repairs with RepairStatus 3 or higher into table
        /// "RepairSwapOut", using the swap date, with the same averaged costs as
        /// GetRepairStartData.
        /// </summary>
        private void GetRepairSwapOutData(SqlCommand myCommand, DataSet RepairSwapOutDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT RepairStock.PN," +
                "COUNT(*) AS \'Number\'," +
                "SUM(RepairStock.BuyPrice) / COUNT(*) AS \'CostBV\'," +
                "SUM(RepairStock.BuyPrice * ((100 + RepairStock.BuyPercentVat) / 100)) / COUNT(*) AS \'CostAV\' " +
                "FROM RepairStock " +

                "LEFT OUTER JOIN Repair ON RepairStock.Branch = Repair.Branch " +
                "  AND RepairStock.ID = Repair.ID " +

                "LEFT OUTER JOIN Product ON RepairStock.PN = Product.PN " +

                "WHERE " +
                " Repair.DateSwap >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND Repair.Branch = " + BranchNumber.ToString() + " AND Repair.Type = 0 " +
                " AND Repair.RepairStatus >= 3 " +
                " AND Repair.Status IS NULL " +
                " GROUP BY RepairStock.PN " +
                " ORDER BY RepairStock.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            RepairSwapOutDataSet.Clear();
            myData.Fill(RepairSwapOutDataSet, "RepairSwapOut");
            myData.Dispose();
        }

        /// <summary>
        /// Groups Type 0 repairs that have a swap product number (PNSwap &gt; 0) by Repair.PN into
        /// table "RepairSwapIn". Costs are averaged from the joined RepairStock prices.
        /// </summary>
        private void GetRepairSwapIn1Data(SqlCommand myCommand, DataSet RepairSwapInDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            myCommand.CommandText = "SELECT Repair.PN, " +
                "COUNT(*) AS \'Number\', " +
                "SUM(RepairStock.BuyPrice) / COUNT(*) AS \'CostBV\', " +
                "SUM(RepairStock.BuyPrice * ((100 + RepairStock.BuyPercentVat) / 100)) / COUNT(*) AS \'CostAV\' " +
                " FROM Repair " +

                "LEFT OUTER JOIN RepairStock ON Repair.Branch = RepairStock.Branch " +
                " AND Repair.ID = RepairStock.ID " +

                "LEFT OUTER JOIN Product ON Repair.PN = Product.PN " +
                 " WHERE " +
                " Repair.DateSwap >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            myCommand.CommandText = myCommand.CommandText + " AND Repair.Branch = " + BranchNumber.ToString() + " AND Repair.Type = 0 " +
                " AND Repair.RepairStatus >= 3 " +
                " AND Repair.PNSwap > 0 " +
                " AND Repair.Status IS NULL " +
                " GROUP BY Repair.PN " +
                " ORDER BY Repair.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            // This clears the DataSet and fills the same table name "RepairSwapIn" as
            // GetRepairSwapIn2Data. Calling both with one DataSet leaves only the second method's
            // rows.
            RepairSwapInDataSet.Clear();
            myData.Fill(RepairSwapInDataSet, "RepairSwapIn");
            myData.Dispose();
        }

        /// <summary>
        /// Covers the Type 0 swapped repairs that GetRepairSwapIn1Data excludes, those with PNSwap
        /// = 0 and PNReceive = 0. It values them from Repair.MoneySwap instead of stock prices and
        /// fills the same "RepairSwapIn" table name.
        /// </summary>
        private void GetRepairSwapIn2Data(SqlCommand myCommand, DataSet RepairSwapInDataSet, System.DateTime SearchDate, string WhereText, long BranchNumber)
        {
            SqlDataAdapter myData = null;
            // There is no RepairStock join here, so each qualifying repair is one row. Both cost
            // columns take the same average MoneySwap with no VAT step; two repairs with MoneySwap
            // 40 and 60 give Number 2 and CostBV and CostAV 50.
            myCommand.CommandText = "SELECT Repair.PN, " +
                "COUNT(*) AS \'Number\', " +
                "SUM(Repair.MoneySwap) / COUNT(*) AS \'CostBV\', " +
                "SUM(Repair.MoneySwap) / COUNT(*) AS \'CostAV\' " +
                " FROM Repair " +

                "LEFT OUTER JOIN Product ON Repair.PN = Product.PN " +
                " WHERE " +
                " Repair.DateSwap >= \'" + SearchDate.Month.ToString() + '-' + SearchDate.Day.ToString() + '-' + SearchDate.Year.ToString() + " 00:00:00.00\' ";

            if (WhereText != "")
            {
                myCommand.CommandText = myCommand.CommandText + " AND " + WhereText;
            }

            // PNSwap = 0 makes this set disjoint from GetRepairSwapIn1Data's PNSwap > 0, so a
            // repair is never picked up by both queries.
            myCommand.CommandText = myCommand.CommandText + " AND Repair.Branch = " + BranchNumber.ToString() + " AND Repair.Type = 0 " +
                " AND Repair.RepairStatus >= 3 " +
                " AND Repair.PNReceive = 0 " +
                " AND Repair.PNSwap = 0 " +
                " AND Repair.Status IS NULL " +
                " GROUP BY Repair.PN " +
                " ORDER BY Repair.PN ASC ";

            myData = new SqlDataAdapter();
            myData.SelectCommand = myCommand;
            RepairSwapInDataSet.Clear();
            myData.Fill(RepairSwapInDataSet, "RepairSwapIn");
            myData.Dispose();
        }
        /// <summary>
        /// Sets display formats on dtG01 from the column types of ReportDataSet's Report table,
        /// matched by column name. The grid's root table must therefore already contain a column
        /// for every column of that table. Columns of any other type, such as strings, keep their
        /// existing format.
        /// </summary>
        private void ChangeGridFormat()
        {
            Type dataType;
            foreach (DataColumn myColumn in ReportDataSet.Tables["Report"].Columns)
            {
                dataType = myColumn.DataType;
                // Int16, Int32 and Int64 are all shown as whole numbers with thousands separators
                // ("N0") and right-aligned, so 1234567 appears as 1,234,567.
                if ((dataType == System.Type.GetType("System.Int16") || dataType == System.Type.GetType("System.Int32")) || dataType == System.Type.GetType("System.Int64"))
                {
                    dtG01.RootTable.Columns[myColumn.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.Decimal"))
                {
                    // The decimal format string comes from myClass, so the number of decimal
                    // places shown follows that helper rather than being fixed here.
                    dtG01.RootTable.Columns[myColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (dataType == System.Type.GetType("System.DateTime"))
                {
                    dtG01.RootTable.Columns[myColumn.ColumnName].FormatString = "dd MMMM yyyy";
                    dtG01.RootTable.Columns[myColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Gives the first group of stock and cost columns (suffix 1) a pink background and the
        /// second group (suffix 2) a LemonChiffon background. Each column gets its own
        /// GridEXFormatStyle instance, so changing one column's style later does not affect any
        /// other.
        /// </summary>
        private void SetColumnColor()
        {
            Janus.Windows.GridEX.GridEXFormatStyle dtG01PinkColumn1 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01PinkColumn2 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01PinkColumn3 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01PinkColumn4 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01PinkColumn5 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01YellowColumn1 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01YellowColumn2 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01YellowColumn3 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01YellowColumn4 = new Janus.Windows.GridEX.GridEXFormatStyle();
            Janus.Windows.GridEX.GridEXFormatStyle dtG01YellowColumn5 = new Janus.Windows.GridEX.GridEXFormatStyle();

            dtG01PinkColumn1.BackColor = Color.Pink;
            dtG01PinkColumn2.BackColor = Color.Pink;
            dtG01PinkColumn3.BackColor = Color.Pink;
            dtG01PinkColumn4.BackColor = Color.Pink;
            dtG01PinkColumn5.BackColor = Color.Pink;
            dtG01YellowColumn1.BackColor = Color.LemonChiffon;
            dtG01YellowColumn2.BackColor = Color.LemonChiffon;
            dtG01YellowColumn3.BackColor = Color.LemonChiffon;
            dtG01YellowColumn4.BackColor = Color.LemonChiffon;
            dtG01YellowColumn5.BackColor = Color.LemonChiffon;

            // Each column name must exist in dtG01's root table, and the names must stay in step
            // with the report's column names and with those used in HideGridColumn.
            dtG01.RootTable.Columns["NumStock1"].CellStyle = dtG01PinkColumn1;
            dtG01.RootTable.Columns["CostBV1"].CellStyle = dtG01PinkColumn2;
            dtG01.RootTable.Columns["SumCostBV1"].CellStyle = dtG01PinkColumn3;
            dtG01.RootTable.Columns["CostAV1"].CellStyle = dtG01PinkColumn4;
            dtG01.RootTable.Columns["SumCostAV1"].CellStyle = dtG01PinkColumn5;
            dtG01.RootTable.Columns["NumStock2"].CellStyle = dtG01YellowColumn1;
            dtG01.RootTable.Columns["CostBV2"].CellStyle = dtG01YellowColumn2;
            dtG01.RootTable.Columns["SumCostBV2"].CellStyle = dtG01YellowColumn3;
            dtG01.RootTable.Columns["CostAV2"].CellStyle = dtG01YellowColumn4;
            dtG01.RootTable.Columns["SumCostAV2"].CellStyle = dtG01YellowColumn5;
        }

        /// <summary>
        /// Shows or hides the eight cost columns together, driven only by m_bCanViewCost. NumStock1
        /// and NumStock2 are left alone, so quantities stay visible even when costs are hidden.
        /// </summary>
        private void HideGridColumn()
        {
            // Both branches set every flag explicitly rather than only hiding, so calling this
            // again after m_bCanViewCost changes makes the columns visible again.
            if (!m_bCanViewCost)
            {
                dtG01.RootTable.Columns["CostBV1"].Visible = false;
                dtG01.RootTable.Columns["SumCostBV1"].Visible = false;
                dtG01.RootTable.Columns["CostAV1"].Visible = false;
                dtG01.RootTable.Columns["SumCostAV1"].Visible = false;
                dtG01.RootTable.Columns["CostBV2"].Visible = false;
                dtG01.RootTable.Columns["SumCostBV2"].Visible = false;
                dtG01.RootTable.Columns["CostAV2"].Visible = false;
                dtG01.RootTable.Columns["SumCostAV2"].Visible = false;
            }
            else
            {
                dtG01.RootTable.Columns["CostBV1"].Visible = true;
                dtG01.RootTable.Columns["SumCostBV1"].Visible = true;
                dtG01.RootTable.Columns["CostAV1"].Visible = true;
                dtG01.RootTable.Columns["SumCostAV1"].Visible = true;
                dtG01.RootTable.Columns["CostBV2"].Visible = true;
                dtG01.RootTable.Columns["SumCostBV2"].Visible = true;
                dtG01.RootTable.Columns["CostAV2"].Visible = true;
                dtG01.RootTable.Columns["SumCostAV2"].Visible = true;
            }
        }
    }
}
