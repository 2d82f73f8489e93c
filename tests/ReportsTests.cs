/*
 * Fills fresh store databases with sales, purchases, credit notes and stock movements, either by
 * direct inserts or through the program's own entry forms. It then opens the report forms and
 * compares their grid cells with totals worked out by hand. Some reports are opened with Show;
 * others are opened by clicking fMain's menu items, found by name among the menu's leaves, and
 * then taken from fMain's MDI children. Message boxes are either closed through StandIns or
 * answered by text by the private Answering helper, which also drives modal forms of listed types
 * on a timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra: the Report menu's reports written from the schema, on rows put in through the schema.</summary>
public class ReportsTests
{
    /// <summary>
    /// Finds a named control anywhere under the form and casts it; throws when none exists.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>
    /// Shows a report form, requires that opening it raises no message box, and hands back its
    /// dtG01 grid for the cell checks.
    /// </summary>
    static Janus.Windows.GridEX.GridEX Show(Form f)
    {
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        return (Janus.Windows.GridEX.GridEX)f.Controls.Find("dtG01", true)[0];
    }

    /// <summary>
    /// Reads the value of the cell under the given column key in the grid row at the given index.
    /// </summary>
    static object Cell(Janus.Windows.GridEX.GridEX g, int iRow, string strColumn) => g.GetRow(iRow).Cells[strColumn].Value;

    [Fact]
    public void SalesReportsTotalTheBillsNotCancelledOfThePeriod()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtrepsell");
        // One timestamp for every row keeps all of them in the same day and month, which the
        // reports opened with their default period are expected to cover.
        DateTime now = DateTime.Now;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Officer", "OfficerNumber", 2, "Name", "Somchai", "UN", "s");
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 1423, "Name", "Ice plant", "TaxCode", "0105");
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Ice", "SUnit", "bag", "Status", DBNull.Value);
            // officer 1: a cash bill with VAT; officer 2: a credit bill of customer 1423 half paid, and a cancelled bill
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "BillNumber", "S1", "OfficerNumber", 1, "CustomerNumber", 1, "DateTime", now, "Money", 125m, "PercentVat", 7m, "PriceBV", 100m, "PriceVat", 7m, "TotalPrice", 107m, "PaidMoney", 107m, "Profit", 20m, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 2, "BillNumber", "S2", "OfficerNumber", 2, "CustomerNumber", 1423, "DateTime", now, "PriceBV", 50m, "TotalPrice", 50m, "PaidMoney", 20m, "Profit", 5m, "Status", DBNull.Value);
            // Status 1 marks this bill cancelled; its 999 must show up in none of the totals
            // below.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 3, "BillNumber", "S3", "OfficerNumber", 2, "CustomerNumber", 1423, "DateTime", now, "TotalPrice", 999m, "Status", 1);
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 2, "Item", 1, "PN", 7, "Number", 5m, "LUnit", "bag", "Price", 10m, "SumPrice", 50m);
            // A deleted-item record of product 7, which the deleted-items report must list under
            // that product's name.
            OutsideLibrariesTests.InsertRow(conn, "SellDeleteItem", "BranchNumber", 1, "ID", 1, "PN", 7, "Number", 2m, "LUnit", "bag", "SumPrice", 20m, "OfficerNumber", 2, "CTime", now);
            // the stock lines of the bills, as fProfit reads them: Ice and Water in bills 1 (Ice with 7 % VAT) and 2, and Ice in the cancelled bill 3;
            // a service line of 25 in bill 1, whose price before VAT (100) is 80 % of its money (125): 20, 21.40 with VAT
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 8, "Name", "Water", "SUnit", "bottle", "Status", DBNull.Value);
            // Each array holds bill, product, quantity, sell price, buy price and VAT percent; the
            // last value is written as both the sell and the buy VAT.
            foreach (object[] a in new[] { new object[] { 1, 7, 2m, 10m, 6m, 7m }, new object[] { 1, 8, 1m, 20m, 15m, 0m }, new object[] { 2, 7, 3m, 10m, 6m, 0m }, new object[] { 2, 8, 2m, 20m, 12m, 0m }, new object[] { 3, 7, 100m, 10m, 6m, 0m } })
                OutsideLibrariesTests.InsertRow(conn, "SellStock", "BranchNumber", 1, "SellNumber", a[0], "PN", a[1], "Number", a[2], "SellPrice", a[3], "BuyPrice", a[4], "SellPercentVat", a[5], "BuyPercentVat", a[5]);
            // A line with PN -1 and a LineText; the profit report lists it under that text, with
            // no cost.
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Item", 1, "PN", -1, "LineText", "Repair", "Number", 1m, "Price", 25m, "SumPrice", 25m);
            // An eight-hour login of officer 2, which the log-in/out report must list under that
            // officer's name.
            OutsideLibrariesTests.InsertRow(conn, "LogInOutRec", "ID", 1, "BranchNumber", 1, "OfficerNumber", 2, "LogInTime", now, "LogOutTime", now.AddHours(8));
            // a credit note with VAT to customer 1423, as fCNCustomer saves it (20 before VAT, 21.40 in all), and a cancelled one
            OutsideLibrariesTests.InsertRow(conn, "CNCustomer", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "CustomerNumber", 1423, "BillNumber", "CN1", "PercentVat", 7m, "DateTime", now.AddMinutes(1), "PriceV", 21.4m, "PriceBV", 20m, "TotalPrice", 21.4m, "Status", DBNull.Value);
            // Status 1 marks this credit note cancelled, so the VAT report must leave it out.
            OutsideLibrariesTests.InsertRow(conn, "CNCustomer", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "CustomerNumber", 1423, "BillNumber", "CN2", "PercentVat", 7m, "DateTime", now, "PriceBV", 50m, "TotalPrice", 53.5m, "Status", 1);
        }
        var g = Show(new fReportSellBySale { myClass = myClass, lLoginONumber = 1 });
        // Two officers have bills that are not cancelled, so there are two rows. Row 1 is officer
        // 2, whose only such bill is bill 2 for 50, since bill 3 is cancelled.
        Assert.Equal(2, g.RowCount);
        Assert.Equal("Somchai", Cell(g, 1, "OfficerName"));
        Assert.Equal(50m, Convert.ToDecimal(Cell(g, 1, "TotalPrice")));
        g = Show(new fReportSellByCompareSale { myClass = myClass, lLoginONumber = 1 });
        // Row 0 puts bill 1's 107 in the column of the current month; the two rows' totals add to
        // 107 + 50 = 157.
        Assert.Equal(107m, Convert.ToDecimal(Cell(g, 0, "M" + now.Month)));
        Assert.Equal(157m, Convert.ToDecimal(Cell(g, 0, "Total")) + Convert.ToDecimal(Cell(g, 1, "Total")));
        g = Show(new fReportUnpaidCustomer { myClass = myClass, lLoginONumber = 1 });
        Assert.Equal(1, g.RowCount);
        // Customer 1423 still owes 50 - 20 = 30 on bill 2; the cancelled bill adds nothing.
        Assert.Equal(30m, Convert.ToDecimal(Cell(g, 0, "Unpaid")));
        g = Show(new fReportSellForIcePlant1423 { myClass = myClass, lLoginONumber = 1 });
        Assert.Equal(1, g.RowCount);
        // The five bags come from bill 2's single SellD line.
        Assert.Equal(5m, Convert.ToDecimal(Cell(g, 0, "Number")));
        g = Show(new fReportSellDeleteItem { myClass = myClass, lLoginONumber = 1 });
        Assert.Equal("Ice", Cell(g, 0, "ProductName"));
        g = Show(new fReportLogInLogOutTime { myClass = myClass, lLoginONumber = 1 });
        Assert.Equal("Somchai", Cell(g, 0, "OfficerName"));
        // Report > Report Profit from fMain's menu: per product quantity, sales, cost, profit, profit with VAT; in total
        myClass.BranchNumber = 1;
        fMain fMainForm = MainMenuTests.StartedMain(myClass);
        // The profit report opens as an MDI child of fMain and stays open; it is checked after the
        // VAT report.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fMainForm.menuStrip1.Items).First(i => i.Name == "ReportProfitTSMI").PerformClick()));
        // Report > Report Vat Sell: the taxed bill, and the credit note as a minus line; the totals are the period's tax
        Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fMainForm.menuStrip1.Items).First(i => i.Name == "ReportVatSellTSMI").PerformClick()));
        g = fMainForm.MdiChildren.OfType<fReportVatSell>().Single().dtG01;
        // Each row is joined as bill number, customer name and three amounts in 0.## form. The
        // credit note shows with minus signs: -20 before VAT, -1.4 VAT, -21.4 in all.
        Assert.Equal(new[] { "S1 ลูกค้าทั่วไป 100 7 107", "CN1 Ice plant -20 -1.4 -21.4" }, Enumerable.Range(0, g.RowCount).Select(i => string.Join(" ", Cell(g, i, "BillNumber"), Cell(g, i, "CustomerName"), string.Join(" ", new[] { "PriceBV", "PriceVat", "TotalPrice" }.Select(c => Convert.ToDecimal(Cell(g, i, c)).ToString("0.##"))))));
        // The column sums are 100 - 20 = 80, 7 - 1.4 = 5.6 and 107 - 21.4 = 85.6. Bills 2 and 3
        // and the cancelled note are not in the grid.
        Assert.Equal(new[] { 80m, 5.6m, 85.6m }, new[] { "PriceBV", "PriceVat", "TotalPrice" }.Select(c => Enumerable.Range(0, g.RowCount).Sum(i => Convert.ToDecimal(Cell(g, i, c)))));
        fReportProfit fProfitReport = fMainForm.MdiChildren.OfType<fReportProfit>().Single();
        g = fProfitReport.dtG01;
        // Three rows, one for each product and one for the service line, in the order checked
        // below.
        Assert.Equal(3, g.RowCount);
        string[] astrColumns = { "Number", "SellPrice", "BuyPrice", "Profit", "ProfitVat" };
        // Ice is 2 + 3 = 5 bags, 50 in sales and 5 × 6 = 30 in cost, so 20 profit. Its profit with
        // VAT is 8 × 1.07 = 8.56 from bill 1 plus 12 from bill 2, giving 20.56; the cancelled bill
        // 3 is left out.
        Assert.Equal(new object[] { "Ice", 5m, 50m, 30m, 20m, 20.56m }, new[] { Cell(g, 0, "ProductName") }.Concat(astrColumns.Select(c => (object)Convert.ToDecimal(Cell(g, 0, c)))));
        // The service line has no cost, so its profit is all of its 20 before VAT.
        Assert.Equal(new object[] { "Repair", 1m, 20m, 0m, 20m, 21.4m }, new[] { Cell(g, 1, "ProductName") }.Concat(astrColumns.Select(c => (object)Convert.ToDecimal(Cell(g, 1, c)))));
        // Water is 1 + 2 = 3 bottles, 60 in sales and 15 + 2 × 12 = 39 in cost, so 21 profit; it
        // carries no VAT, so profit with VAT is also 21.
        Assert.Equal(new object[] { "Water", 3m, 60m, 39m, 21m, 21m }, new[] { Cell(g, 2, "ProductName") }.Concat(astrColumns.Select(c => (object)Convert.ToDecimal(Cell(g, 2, c)))));
        // The column totals are 5 + 1 + 3 = 9, 50 + 20 + 60 = 130, 30 + 0 + 39 = 69, 20 + 20 + 21
        // = 61 and 20.56 + 21.4 + 21 = 62.96.
        Assert.Equal(new[] { 9m, 130m, 69m, 61m, 62.96m }, astrColumns.Select(c => Enumerable.Range(0, 3).Sum(i => Convert.ToDecimal(Cell(g, i, c)))));
        // a period with no sales
        Control<DateTimePicker>(fProfitReport, "dpStartDate").Value = now.AddYears(-1);
        Control<DateTimePicker>(fProfitReport, "dpEndDate").Value = now.AddYears(-1);
        // A period a year back holds no bills, so searching empties the grid without raising any
        // message.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(fProfitReport, "btSearch").PerformClick()));
        Assert.Equal(0, g.RowCount);
        fMainForm.Close();
    }

    [Fact]
    public void PurchaseReportsTotalPerSupplierWhatIsBoughtTaxedAndOwed()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtrepbuy");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 1, "Name", "Alpha", "TaxCode", "0999");
            // Bill 1 carries 7 % VAT on 200, so 214 in all; with 100 paid it leaves 114 owed. Bill
            // 2 has no VAT and is paid in full.
            OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", 1, "BuyNumber", 1, "BillNumber", "B1", "SupplierNumber", 1, "DateTime", DateTime.Now, "PercentVat", 7m, "PriceBV", 200m, "TotalPrice", 214m, "PaidMoney", 100m, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", 1, "BuyNumber", 2, "BillNumber", "B2", "SupplierNumber", 1, "DateTime", DateTime.Now, "PriceBV", 50m, "TotalPrice", 50m, "PaidMoney", 50m, "Status", DBNull.Value);
            // bought today from Beta, paid, its tax invoice dated next month (Buy.DateTimeTax, as fBuy saves it)
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 2, "Name", "Beta", "TaxCode", "0777");
            OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", 1, "BuyNumber", 3, "BillNumber", "B3", "SupplierNumber", 2, "DateTime", DateTime.Now, "DateTimeTax", DateTime.Today.AddMonths(1), "PercentVat", 7m, "PriceBV", 100m, "TotalPrice", 107m, "PaidMoney", 107m, "Status", DBNull.Value);
            // a credit note with VAT from Alpha, as fCNSupplier saves it (93.46 before VAT, 100 in all), and a cancelled one
            OutsideLibrariesTests.InsertRow(conn, "CNSupplier", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "SupplierNumber", 1, "BillNumber", "CN-S1", "PercentVat", 7m, "DateTime", DateTime.Now.AddMinutes(1), "PriceBV", 93.46m, "TotalPrice", 100m, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "CNSupplier", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "SupplierNumber", 1, "BillNumber", "CN-S2", "PercentVat", 7m, "DateTime", DateTime.Now, "PriceBV", 10m, "TotalPrice", 10.7m, "Status", 1);
        }
        myClass.BranchNumber = 1;
        fMain fMainForm = MainMenuTests.StartedMain(myClass);
        var g = Show(new fReportBuyProductBySupplier { myClass = myClass, lLoginONumber = 1 });
        // Row 0 is supplier 1 with its two bills, 214 + 50 = 264.
        Assert.Equal(2, Convert.ToInt32(Cell(g, 0, "NumBill")));
        Assert.Equal(264m, Convert.ToDecimal(Cell(g, 0, "TotalPrice")));
        // Report > Report Vat Buy: this month the bill taxed this month and the credit note as a minus line; Beta's bill in the month of its tax invoice
        Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fMainForm.menuStrip1.Items).First(i => i.Name == "ReportVatBuyTSMI").PerformClick()));
        fReportVatBuy fVat = fMainForm.MdiChildren.OfType<fReportVatBuy>().Single();
        g = fVat.dtG01;
        Func<string[]> rows = () => Enumerable.Range(0, g.RowCount).Select(i => string.Join(" ", Convert.ToDateTime(Cell(g, i, "DateTime")).ToString("yyyy-MM-dd"), Cell(g, i, "BillNumber"), Cell(g, i, "SupplierName"), Cell(g, i, "TaxCode"), string.Join(" ", new[] { "PriceBV", "Vat", "TotalPrice" }.Select(c => Convert.ToDecimal(Cell(g, i, c)).ToString("0.##"))))).ToArray();
        string strToday = DateTime.Today.ToString("yyyy-MM-dd");
        // This month only B1 is taxed: 200, 14, 214. B2 has no VAT and B3's tax date falls next
        // month. The note's VAT is its total less its price before VAT: 100 - 93.46 = 6.54, shown
        // negative.
        Assert.Equal(new[] { strToday + " B1 Alpha 0999 200 14 214", strToday + " CN-S1 Alpha 0999 -93.46 -6.54 -100" }, rows());
        // The sums are 200 - 93.46 = 106.54, 14 - 6.54 = 7.46 and 214 - 100 = 114; the cancelled
        // note adds nothing.
        Assert.Equal(new[] { 106.54m, 7.46m, 114m }, new[] { "PriceBV", "Vat", "TotalPrice" }.Select(c => Enumerable.Range(0, g.RowCount).Sum(i => Convert.ToDecimal(Cell(g, i, c)))));
        // The period runs from the first of next month to the same date next month, which takes in
        // B3 by its tax date.
        Control<DateTimePicker>(fVat, "dpStartDate").Value = new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1);
        Control<DateTimePicker>(fVat, "dpEndDate").Value = DateTime.Today.AddMonths(1);
        Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(fVat, "btSearch").PerformClick()));
        Assert.Equal(new[] { DateTime.Today.AddMonths(1).ToString("yyyy-MM-dd") + " B3 Beta 0777 100 7 107" }, rows());
        fMainForm.Close();
        g = Show(new fReportUnpaidSupplier { myClass = myClass, lLoginONumber = 1 });
        // The 114 owed is B1's 214 less the 100 paid.
        Assert.Equal(114m, Convert.ToDecimal(Cell(g, 0, "Unpaid")));
    }

    [Fact]
    public void StockReportsShowWhatIsLeftWhatToReorderAndEachMovement()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtrepstock");
        myClass.BranchNumber = 1;
        DateTime now = DateTime.Now;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Pen", "ProductCode", "P1", "Barcode", "885001", "SUnit", "pc", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Ink", "SUnit", "pc", "Status", DBNull.Value);
            // Pen: 12 bought the day before yesterday (1 box of 12), 4 sold, 8 left at cost 5; Ink: none; reorder Pen at 10 up to 30
            OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", 1, "BuyNumber", 1, "BillNumber", "B1", "DateTime", now.Date.AddDays(-2).AddHours(9), "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "BuyD", "BranchNumber", 1, "BuyNumber", 1, "Item", 1, "PN", 1, "Number", 1m, "LUnit", "box", "NumSPerLUnit", 12m);
            OutsideLibrariesTests.InsertRow(conn, "BuyStock", "BranchNumber", 1, "BuyNumber", 1, "PN", 1, "Number", 12m, "BuyPrice", 5m);
            // What is left of buy bill 1 is 8 of 12 at cost 5, which gives the stock value of 40
            // checked below.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 8m, "Number", 8m, "BuyPrice", 5m, "CanUseTime", now.Date.AddDays(-2));
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "BillNumber", "S1", "DateTime", now.Date.AddDays(-2).AddHours(10), "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "SellStock", "BranchNumber", 1, "SellNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "Number", 4m, "BuyPrice", 5m);
            OutsideLibrariesTests.InsertRow(conn, "ProductAlert", "BranchNumber", 1, "PN", 1, "NumAlert", 10m, "NumMustHave", 30m, "Status", DBNull.Value);
        }
        fReportStockLeft fLeft = new fReportStockLeft { myClass = myClass, lLoginONumber = 1 };
        var g = Show(fLeft);
        // Ink and Pen give two rows: Ink has no stock and comes first, and Pen's value is 8 × 5 =
        // 40.
        Assert.Equal(2, g.RowCount);
        Assert.Equal(0m, Convert.ToDecimal(Cell(g, 0, "Number")));     // Ink, by name
        Assert.Equal(40m, Convert.ToDecimal(Cell(g, 1, "StockValue")));
        Control<CheckBox>(fLeft, "cbOutOfStockOnly").Checked = true;
        Control<Button>(fLeft, "btSearch").PerformClick();
        // With the out-of-stock filter on, only Ink is left.
        Assert.Equal(1, g.RowCount);
        g = Show(new fReportStockMinNumber { myClass = myClass, lLoginONumber = 1 });
        Assert.Equal(1, g.RowCount);
        // Pen's 8 is under its alert of 10, so it is listed with 30 - 8 = 22 to order.
        Assert.Equal(22m, Convert.ToDecimal(Cell(g, 0, "NumOrder")));
        fReportStockCard fCard = new fReportStockCard { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fCard.Show();
            Control<Button>(fCard, "btSearch").PerformClick();      // no product yet: its own message
            Control<TextBox>(fCard, "tbPN").Text = "1";
            Control<DateTimePicker>(fCard, "dpStartDate").Value = now.Date.AddDays(-7);
            Control<Button>(fCard, "btSearch").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาป้อน รหัสสินค้า ก่อนกดปุ่ม Search" }, messages);
        g = fCard.dtG01;
        // Two movements in the week: 12 bought, balance 12, then 4 sold, balance 8.
        Assert.Equal(2, g.RowCount);
        Assert.Equal(12m, Convert.ToDecimal(Cell(g, 0, "Balance")));
        Assert.Equal(8m, Convert.ToDecimal(Cell(g, 1, "Balance")));
        fCard.Close();

        // then yesterday 1 pen returned by a customer, 2 made and 1 used to make Ink, as fCNCustomer and fProduce save them;
        // today 1 sold on a bill without invoice number (Doc No. 2) and returned (the return dated the day only, as fCNCustomer saves it);
        // today through the program's own saves: 1 returned to the supplier (fCNSupplier, no invoice), the count set to 1 less (fStockAdjustment),
        // 2 sent to branch 2 (fStockOut), 3 sent back from branch 2 and received here (fStockOut, iMode 1)
        myClass.LoadOfficerAccessLevel(1);
        myClass.GetPercentVat();
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "CNCustomer", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "CustomerNumber", 1, "BillNumber", "CN-C1", "SellNumber", 1, "CNType", 0, "DateTime", now.Date.AddDays(-1), "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "CNCustomerStock", "BranchNumber", 1, "ID", 1, "PN", 1, "Number", 1m, "CNPrice", 10m);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 3, "BillNumber", 1, "PN", 1, "NumberNS", 1m, "Number", 1m, "BuyPrice", 10m, "CanUseTime", now.Date.AddDays(-1));
            OutsideLibrariesTests.InsertRow(conn, "Produce", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "DocDate", now.Date.AddDays(-1).AddHours(12), "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "ProduceFinishProductStock", "BranchNumber", 1, "ID", 1, "PN", 1, "Number", 2m, "CostBV", 5m);
            OutsideLibrariesTests.InsertRow(conn, "Produce", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "DocDate", now.Date.AddDays(-1).AddHours(13), "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "ProduceRawMaterialStock", "BranchNumber", 1, "ID", 2, "BillType", 8, "BillNumber", 1, "PN", 1, "Number", 1m, "BuyPrice", 5m);
            OutsideLibrariesTests.InsertRow(conn, "ProduceFinishProductStock", "BranchNumber", 1, "ID", 2, "PN", 2, "Number", 1m, "CostBV", 5m);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 8, "BillNumber", 1, "PN", 1, "NumberNS", 1m, "Number", 1m, "BuyPrice", 5m, "CanUseTime", now.Date.AddDays(-1));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 8, "BillNumber", 2, "PN", 2, "NumberNS", 1m, "Number", 1m, "BuyPrice", 5m, "CanUseTime", now.Date.AddDays(-1));
            // This bill has no BillNumber, so its stock-card row shows its DocNumber, 2.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 2, "DocNumber", 2, "BillNumber", DBNull.Value, "DateTime", now, "CTime", now, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "SellStock", "BranchNumber", 1, "SellNumber", 2, "BillType", 0, "BillNumber", 1, "PN", 1, "Number", 1m, "BuyPrice", 5m);
            OutsideLibrariesTests.InsertRow(conn, "CNCustomer", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "CustomerNumber", 1, "BillNumber", "CN-C2", "SellNumber", 2, "CNType", 0, "DateTime", now.Date, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "CNCustomerStock", "BranchNumber", 1, "ID", 2, "PN", 1, "Number", 1m, "CNPrice", 10m);
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value, "CurrencyID", 1);
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 2, "BranchName", "North", "Name", "North", "Status", DBNull.Value);
            // Branch 2 holds 5 pens, enough for the 3 it sends back to branch 1 later.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 2, "BillType", 0, "BillNumber", 9, "PN", 1, "NumberNS", 5m, "Number", 5m, "BuyPrice", 5m, "CanUseTime", now.Date.AddDays(-2));
        }
        // The supplier number and name are set on the form directly before the items are entered.
        fCNSupplier fCN = new fCNSupplier { myClass = myClass, lLoginONumber = 1, m_lReferType = 1 };
        // Boxes whose text holds the given word are answered No; every other box is answered Yes.
        messages = Answering(strText => strText.Contains("พิมพ์") ? DialogResult.No : DialogResult.Yes, () =>
        {
            fCN.Show();
            fCN.lSupplierNumber = 5;
            fCN.lbSupplierName.Text = "Alpha Trading";
            // The two inputs are entered in turn. Each one is followed by an Enter key press sent
            // to the form's private handler by reflection, so it is taken as if typed.
            foreach (string strInput in new[] { "+1", "P1" })
            {
                fCN.tbAutoInput.Text = strInput;
                typeof(fCNSupplier).GetMethod("tbAutoInput_KeyPress", Any).Invoke(fCN, new object[] { fCN.tbAutoInput, new KeyPressEventArgs('\r') });
            }
            fCN.tbBillNumber.Text = "CN-S1";
            fCN.tbComment.Text = "damaged";
            Control<Button>(fCN, "btOK").PerformClick();
        });
        Assert.Contains("โปรแกรมได้ทำการบันทึกข้อมูล ใบลดหนี้ผู้จำหน่าย เรียบร้อยแล้ว.", messages);
        fStockAdjustment fAdjust = new fStockAdjustment { myClass = myClass, lLoginONumber = 1 };
        messages = Answering(strText => DialogResult.OK, () =>
        {
            fAdjust.Show();
            fAdjust.tbAutoInput.Text = "P1";
            typeof(fStockAdjustment).GetMethod("tbAutoInput_KeyPress", Any).Invoke(fAdjust, new object[] { fAdjust.tbAutoInput, new KeyPressEventArgs('\r') });
            // Before the count, branch 1 holds 9: 8 left, +1 returned by the customer, +2 made, -1
            // used, -1 sold, +1 returned, -1 back to the supplier.
            Assert.Equal(9m, Convert.ToDecimal(fAdjust.dtGProduct.GetRow(0).Cells["NumStock"].Value));
            Control<Button>(fAdjust, "btEdit").PerformClick();
            Control<Button>(fAdjust, "btOK").PerformClick();
        }, (typeof(fStockAdjustmentProductEdit), d =>
        {
            fStockAdjustmentProductEdit e = (fStockAdjustmentProductEdit)d;
            // A count of 8, one less than the 9 held, is confirmed with Enter in the comment box;
            // this gives the one-unit outward adjustment.
            e.tbNumCount2.Text = "8";
            typeof(fStockAdjustmentProductEdit).GetMethod("tbComment2_KeyPress", Any).Invoke(e, new object[] { e.tbComment2, new KeyPressEventArgs('\r') });
        }), (typeof(fWarningMessage), d => d.DialogResult = DialogResult.OK));
        Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", messages);
        // Branch 1 sends 2 pens to branch 2, then branch 2 sends 3 to branch 1. 3 - iFrom picks
        // the other branch, and iFrom + 1 scans of the pen's barcode give the count.
        foreach (int iFrom in new[] { 1, 2 })
        {
            myClass.BranchNumber = iFrom;
            fStockOut fOut = new fStockOut { myClass = myClass, lLoginONumber = 1 };
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                fOut.Show();
                ((ComboBox)fOut.Controls.Find("cbBranchTo", true)[0]).SelectedValue = 3 - iFrom;
                for (int i = 0; i < iFrom + 1; i++) fOut.AddProductByCode("885001");
                Control<Button>(fOut, "btSave").PerformClick();
            });
            // Exactly one box must appear, holding the completion text; the joined texts become
            // the failure message.
            Assert.True(messages.Count == 1 && messages[0].Contains("เรียบร้อยแล้ว"), string.Join("|", messages));
            fOut.Close();
        }
        myClass.BranchNumber = 1;
        // Receive mode, iMode 1, at branch 1; the first entry of cbSOut is expected to be branch
        // 2's transfer of 3.
        fStockOut fIn = new fStockOut { myClass = myClass, lLoginONumber = 1, iMode = 1 };
        messages = StandIns.ClosingMessageBoxes(() =>
        {
            fIn.Show();
            ((ComboBox)fIn.Controls.Find("cbSOut", true)[0]).SelectedIndex = 0;
            Control<Button>(fIn, "btSave").PerformClick();
        });
        Assert.True(messages.Count == 1 && messages[0].Contains("เรียบร้อยแล้ว"), string.Join("|", messages));
        fIn.Close();

        // Report > Report Stock Card from fMain's menu, over the week: each movement with its running balance, ending at what Stock > Stock View shows
        fMain fMainForm = MainMenuTests.StartedMain(myClass);
        Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fMainForm.menuStrip1.Items).First(i => i.Name == "ReportStockCardTSMI").PerformClick()));
        fCard = fMainForm.MdiChildren.OfType<fReportStockCard>().Single();
        Control<TextBox>(fCard, "tbPN").Text = "1";
        Control<DateTimePicker>(fCard, "dpStartDate").Value = now.Date.AddDays(-7);
        Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(fCard, "btSearch").PerformClick()));
        g = fCard.dtG01;
        // Running balance: 12, -4 gives 8, +1 gives 9, +2 gives 11, -1 gives 10, -1 gives 9, +1
        // gives 10, -1 gives 9, -1 gives 8, -2 gives 6, +3 gives 9.
        Assert.Equal(new[] { "ซื้อ B1 12 0 12", "ขาย S1 0 4 8", "รับคืนจากลูกค้า CN-C1 1 0 9", "ผลิต 1 2 0 11", "ใช้เป็นวัตถุดิบ 2 0 1 10", "ขาย 2 0 1 9", "รับคืนจากลูกค้า CN-C2 1 0 10", "คืนผู้จำหน่าย CN-S1 0 1 9", "ปรับ Stock ออก 1 0 1 8", "โอนออก 1 0 2 6", "รับโอน 2 3 0 9" },
            Enumerable.Range(0, g.RowCount).Select(i => string.Join(" ", Cell(g, i, "DocType"), Cell(g, i, "BillNumber"), string.Join(" ", new[] { "NumIn", "NumOut", "Balance" }.Select(c => Convert.ToDecimal(Cell(g, i, c)).ToString("0.##"))))));
        fMainForm.Close();
        fStock fView = new fStock { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => { fView.Show(); Control<Button>(fView, "btSearch").PerformClick(); }));
        // Single requires exactly one row for product 1 in branch 1; its 9 must equal the stock
        // card's last balance.
        int iRow = Enumerable.Range(0, fView.dtGStock.RowCount).Single(i => Convert.ToInt32(fView.dtGStock.GetRow(i).Cells["PN"].Value) == 1 && Convert.ToInt32(fView.dtGStock.GetRow(i).Cells["BranchNumber"].Value) == 1);
        Assert.Equal(9m, Convert.ToDecimal(fView.dtGStock.GetRow(iRow).Cells["Number"].Value));
        fView.Close();
    }

    /// <summary>
    /// Reflection flags covering both private and public instance members, used for the KeyPress
    /// handlers and the message box's text field.
    /// </summary>
    const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;

    /// <summary>Runs a job, answering each message box as box says for its text and each modal form of a listed type by its action; gives the boxes' texts.</summary>
    static List<string> Answering(Func<string, DialogResult> box, Action job, params (Type type, Action<Form> answer)[] aAnswers)
    {
        // Forms already open before the job are treated as answered, so they are never touched.
        HashSet<Form> answered = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        List<string> astrTexts = new List<string>();
        using (Timer t = new Timer { Interval = 150 })
        {
            t.Tick += (s, e) =>
            {
                // The open-forms list is copied first, because answering a form can close it and
                // change the collection being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Message boxes are matched by their runtime type name, and their text is read
                    // from a private field by reflection.
                    if (f.GetType().Name == "MessageBoxForm" && answered.Add(f))
                    {
                        string strText = (string)f.GetType().GetField("msgbox_text", Any).GetValue(f);
                        astrTexts.Add(strText);
                        // Setting DialogResult on a modal form ends its modal loop with that
                        // result.
                        f.DialogResult = box(strText);
                    }
                    // Each listed form is answered once and only when visible; its action runs
                    // straight inside the Tick.
                    foreach (var a in aAnswers)
                        if (f.GetType() == a.type && f.Visible && answered.Add(f)) a.answer(f);
                }
            };
            t.Start();
            // The job runs on this thread, and the timer ticks inside the modal loops it opens;
            // leaving the using block disposes the timer, which stops it.
            job();
        }
        return astrTexts;
    }
}
