/*
 * Drives the sell screen end to end against a fresh store database and checks the rows that saving
 * writes. Each test seeds customers, products and stock lots with direct inserts, then starts the
 * main window and opens Sell > Sell from its menu. Private settings and methods on fSell are
 * reached through the reflection helpers. Modal dialogs are answered by handlers keyed on form
 * type, and message boxes are closed and collected. Each test ends by reading totals, bill
 * numbers, stock and drawer rows back with single-value SQL queries.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class SellSaveTests
{
    /// <summary>
    /// Finds one instance method, public or not, by name alone, so an overloaded name throws
    /// AmbiguousMatchException and a missing one gives a NullReferenceException. An exception
    /// thrown inside the method arrives wrapped in TargetInvocationException. Values written to ref
    /// or out parameters come back in the args array.
    /// </summary>
    static object Call(object o, string strMethod, params object[] args) => o.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    /// <summary>
    /// Writes an instance field, public or not, by name on the object's runtime type; a missing
    /// name gives a NullReferenceException.
    /// </summary>
    static void Set(object o, string strField, object value) => o.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    /// <summary>
    /// Opens its own connection for each query and returns the first column of the first row, or
    /// null when no row matches. The callers cast or convert that result.
    /// </summary>
    static object Scalar(MyClass myClass, string strSql)
    {
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return new SqlCommand(strSql, conn).ExecuteScalar(); }
    }

    [Fact]
    public void CreditSaleTakesTheOldestLotsFirstAndTheNextWalkInSalePutsTheCashInTheDrawer()
    {
        // Every test builds its own database under a distinct name, so the bill numbers 1, 2 and 3
        // asserted below count from an empty Sell table.
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellsave");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai", "Credit", 30, "PriceType", 1, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "Barcode", "P7", "SUnit", "ชิ้น", "Price1", 10m, "VatStatus", 1, "AllowDecimal", 0, "Status", DBNull.Value);
            // Two lots of the same product with different buy prices and CanUseTime dates, so the
            // test can tell which lot a sale draws from first.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 6m, "CanUseTime", new DateTime(2000, 1, 1));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 2, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 8m, "CanUseTime", new DateTime(2000, 2, 1));
        }
        fSell f = null;
        string strNextBillTax = null;
        // ClosingMessageBoxes returns the text of each box it closes; the test later asserts that
        // list is empty.
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            // Sell > Sell in fMain, whose start has read the store's VAT rate (MainStatus, 7 as the set-up writes it)
            fMain fM = MainMenuTests.StartedMain(myClass);
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellTSMI").PerformClick();
            f = fM.MdiChildren.OfType<fSell>().Single();
            // These three fields are set before the first SaveSellBill call. The messages list
            // must stay empty, so any prompt or notice these settings left on would fail the test.
            Set(f, "iSellSaveConfirm", 0);
            Set(f, "iSellPrintAsk", 2);
            Set(f, "iSellShowSaveFinish", 0);
            // a credit bill: customer 5 (30 days' credit) picked through the Customer button
            using (RepairDetailTests.Answering(new Dictionary<Type, Action<Form>> { { typeof(fCustomer), c =>
            {
                // The handler runs while fCustomer is shown modally. It searches, then selects the
                // last row named Somchai, and confirms with OK. With no match the grid row stays
                // where it was.
                var g = ((fCustomer)c).dtGCustomer;
                ((Button)c.Controls.Find("btSearch", true)[0]).PerformClick();
                for (int i = 0; i < g.RowCount; i++) if (Convert.ToString(g.GetRow(i).Cells["Name"].Value) == "Somchai") g.Row = i;
                ((Button)c.Controls.Find("btOK", true)[0]).PerformClick();
            } } }))
                ((Button)f.Controls.Find("btCustomer", true)[0]).PerformClick();
            // as a hot-product button adds it (fSell.HotProducts.cs): the product and the number
            object[] args = { 7L, 7m, null };
            // The third element receives the method's out string, which is why the array is kept
            // and read back after the call.
            Call(f, "AddPNToPreSellD", args);
            Assert.Equal("", (string)args[2]); // success: false with no message
            // A single grid row for 7 units shows the quantity went onto one line rather than one
            // row per unit.
            Assert.Equal(1, f.dtGProduct.RowCount);
            f.cbHaveTax.SelectedIndex = 1;    // taxed (คิดภาษี), VAT added on top as the branch's SELL002 sets it
            Assert.Equal("7.00", f.tbPercentVat.Text);
            Call(f, "SaveSellBill");
            // the next bill starts untaxed, as the branch's SELL001 says
            strNextBillTax = f.cbHaveTax.SelectedIndex + " " + f.tbPercentVat.Text;
            // SELL012 (on in a new store): the next bill on the same screen, a walk-in sale
            Call(f, "AddPNToPreSellD", 7L, 1m, null);
            // No customer is picked for this bill, and the asserts below expect customer 1 with no
            // credit.
            Call(f, "SaveSellBill");
        });
        Assert.Empty(messages);
        Assert.Equal("0 0.00", strNextBillTax);
        // 7 pens at 10 give 70 before VAT; 7 percent of 70 is 4.9, so the total is 74.9.
        Assert.Equal("7.0000|70.0000|4.9000|74.9000", Scalar(myClass, "SELECT CAST(PercentVat AS varchar) + '|' + CAST(PriceBV AS varchar) + '|' + CAST(PriceVat AS varchar) + '|' + CAST(TotalPrice AS varchar) FROM Sell WHERE SellNumber = 1"));
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM SellD WHERE SellNumber = 1 AND PN = 7")));
        // FIFO: the whole first lot (5 at 6) and 2 of the second (at 8)
        Assert.Equal(46m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number * BuyPrice) FROM SellStock WHERE SellNumber = 1")));
        // Profit is the pre-VAT sale minus the FIFO cost: 70 - 46 = 24.
        Assert.Equal(24m, Convert.ToDecimal(Scalar(myClass, "SELECT Profit FROM Sell WHERE SellNumber = 1")));
        // Credit 30 comes from the customer row and Paid 0 marks the bill as unpaid.
        Assert.Equal("5 30 0", Scalar(myClass, "SELECT CAST(CustomerNumber AS varchar(9)) + ' ' + CAST(Credit AS varchar(9)) + ' ' + CAST(Paid AS varchar(9)) FROM Sell WHERE SellNumber = 1"));
        // the walk-in bill: customer 1, no credit, paid in cash into the drawer
        Assert.Equal("1 0 1", Scalar(myClass, "SELECT CAST(CustomerNumber AS varchar(9)) + ' ' + CAST(Credit AS varchar(9)) + ' ' + CAST(Paid AS varchar(9)) FROM Sell WHERE SellNumber = 2"));
        Assert.Equal("0.0000|0.0000|10.0000", Scalar(myClass, "SELECT CAST(PercentVat AS varchar) + '|' + CAST(PriceVat AS varchar) + '|' + CAST(TotalPrice AS varchar) FROM Sell WHERE SellNumber = 2"));
        // 10 units were stocked across the two lots, and the two bills took 7 and 1, leaving 2.
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
        // The join matches the drawer on both DrawerNumber and ClientNumber. Only the drawer row
        // with OpenType 1 is counted, and it must hold the 10 taken for bill 2.
        Assert.Equal(10m, Convert.ToDecimal(Scalar(myClass, "SELECT DrawerDetail.Money FROM DrawerDetail INNER JOIN Drawer ON Drawer.DrawerNumber = DrawerDetail.DrawerNumber AND Drawer.ClientNumber = DrawerDetail.ClientNumber WHERE Drawer.OpenType = 1 AND DrawerDetail.SellNumber = 2")));
    }

    [Fact]
    public void ScaleBarcodeAtTheCustomersLastSalePriceIsSavedAtThatPrice()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtselllastprice");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai", "Credit", 30, "PriceType", 1, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 6, "ProductCode", "SB06", "Barcode", "0006", "Name", "Pork", "SUnit", "kg", "Price1", 10m, "AllowDecimal", 1, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 6, "NumberNS", 10m, "Number", 10m, "BuyPrice", 5m, "CanUseTime", new DateTime(2000, 1, 1));
            // Somchai's last sale of pork, at 8 a kg
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "CustomerNumber", 5, "DateTime", new DateTime(2026, 1, 5), "Status", DBNull.Value);
            // This earlier bill is SellNumber 1, so the sale made by this test is saved as
            // SellNumber 2.
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Item", 1, "PN", 6, "Number", 1m, "LUnit", "kg", "NumSPerLUnit", 1m, "PriceBD", 8m, "DiscountPString", "0.00", "Price", 8m, "SumPrice", 8m);
            // the set-up's scale rule 2 (flag 22, item code in digits 3-6, kg in digits 8-12), switched on
            new SqlCommand("UPDATE EmbeddedBarcode SET UseEmbeddedBarcode = 1 WHERE ID = 2", conn).ExecuteNonQuery();
        }
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);
            // Set after StartedMain, so any value the start-up check left in this field is
            // replaced.
            myClass.bCanUseBarcodeProduct = true;    // the barcode add-on, as the ALPA check leaves it when the add-on is bought
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellTSMI").PerformClick();
            fSell f = fM.MdiChildren.OfType<fSell>().Single();
            Set(f, "iSellSaveConfirm", 0);
            Set(f, "iSellPrintAsk", 2);
            Set(f, "iSellShowSaveFinish", 0);
            // Without this field the line would be priced at Price1, 10 a kg, instead of the 8
            // from the earlier bill.
            Set(f, "iSellUseLastSellPrice", 1);    // SELL061: a customer pays what he paid last
            using (RepairDetailTests.Answering(new Dictionary<Type, Action<Form>> { { typeof(fCustomer), c =>
            {
                var g = ((fCustomer)c).dtGCustomer;
                ((Button)c.Controls.Find("btSearch", true)[0]).PerformClick();
                for (int i = 0; i < g.RowCount; i++) if (Convert.ToString(g.GetRow(i).Cells["Name"].Value) == "Somchai") g.Row = i;
                ((Button)c.Controls.Find("btOK", true)[0]).PerformClick();
            } } }))
                ((Button)f.Controls.Find("btCustomer", true)[0]).PerformClick();
            // 2.000 kg of pork off the scale
            f.tbAutoInput.Text = "2200060020000";
            // Sends Enter to the handler directly, the key that makes the screen act on the typed
            // code.
            Call(f, "tbAutoInput_KeyPress", f.tbAutoInput, new KeyPressEventArgs('\r'));
            Call(f, "SaveSellBill");
        });
        Assert.Empty(messages);
        // The line is 2 kg at the last sale price of 8, so its sum is 16 rather than the 20 that
        // Price1 would give.
        Assert.Equal("2.0000|8.0000|16.0000", Scalar(myClass, "SELECT CAST(Number AS varchar) + '|' + CAST(Price AS varchar) + '|' + CAST(SumPrice AS varchar) FROM SellD WHERE SellNumber = 2"));
        Assert.Equal(16m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Sell WHERE SellNumber = 2")));
    }

    [Fact]
    public void SaleUnderACompanyIsSavedWithTheCompanyAndTheNumberOfItsOwnRun()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellcompany");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Soap", "Barcode", "P7", "SUnit", "ชิ้น", "Price1", 50m, "VatStatus", 1, "AllowDecimal", 0, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 30m, "CanUseTime", new DateTime(2000, 1, 1));
        }
        // Finds a control by name anywhere below the form; taking [0] throws when no control has
        // that name.
        T C<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];
        // Starts at -1 so an unset value cannot pass the assertion that expects 2.
        int iCompanyRuns = -1;
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);
            // Data > Company > Add: Zen, taxed, with auto bill number
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "DataCompanyTSMI").PerformClick();
            using (RepairDetailTests.Answering(new Dictionary<Type, Action<Form>> { { typeof(fCompanyAddEdit), d =>
            {
                C<TextBox>(d, "tbName").Text = "Zen Co., Ltd.";
                // Index 2 on both combo boxes is what the asserts below expect to mean taxed and
                // auto-numbered for the new company.
                C<ComboBox>(d, "cbSellHaveTax").SelectedIndex = 2;
                C<ComboBox>(d, "cbSellAutoRunBillNumber").SelectedIndex = 2;
                C<Button>(d, "btOK").PerformClick();
            } } }))
                C<Button>(fM.MdiChildren.OfType<fCompany>().Single(), "btAdd").PerformClick();
            // Data > Autorun Bill Number: the company tab lists Zen's two runs; Edit gives the sell invoice run the prefix ZEN
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "DataAutorunBillNumberTSMI").PerformClick();
            fAutorunBillNumber fA = fM.MdiChildren.OfType<fAutorunBillNumber>().Single();
            C<TabControl>(fA, "tabControl1").SelectedTab = (TabPage)fA.Controls.Find("tpCompany", true)[0];
            // Read before editing, so the count reflects the runs that adding the company created.
            iCompanyRuns = fA.dtGCompany.RowCount;
            // Row 0 is edited; the asserts below expect the prefix on the run with BillType 1.
            fA.dtGCompany.Row = 0;
            using (RepairDetailTests.Answering(new Dictionary<Type, Action<Form>> { { typeof(fAutorunBillNumberEdit), d =>
            {
                ((fAutorunBillNumberEdit)d).tbPrefix.Text = "ZEN";
                C<Button>(d, "btOK").PerformClick();
            } } }))
                C<Button>(fA, "btEditCompany").PerformClick();
            // Sell > Sell, Zen picked: its settings (taxed, auto invoice) and its run
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellTSMI").PerformClick();
            fSell f = fM.MdiChildren.OfType<fSell>().Single();
            Set(f, "iSellSaveConfirm", 0);
            Set(f, "iSellPrintAsk", 2);
            Set(f, "iSellShowSaveFinish", 0);
            // Index 0 is no company, so index 1 is the single company added above.
            f.cbCompany.SelectedIndex = 1;
            // 2 soap at 50 is 100 before VAT, taxed at the company's 7 percent.
            Call(f, "AddPNToPreSellD", 7L, 2m, null);
            Call(f, "SaveSellBill");
            // the next bill, Zen picked again as a user picks it: Zen's tax and the next number of its run
            f.cbCompany.SelectedIndex = 1;
            Call(f, "AddPNToPreSellD", 7L, 1m, null);
            // 1 soap at 50 taxed at 7 percent gives the 3.5 VAT checked below.
            Call(f, "SaveSellBill");
            // the next bill with no company, auto invoice ticked: the branch's run
            f.cbCompany.SelectedIndex = 0;
            // With no company picked, the invoice number comes from the branch's run only when
            // this box is ticked.
            C<CheckBox>(f, "cbAutoInvoice").Checked = true;
            Call(f, "AddPNToPreSellD", 7L, 1m, null);
            // This bill is saved as SellNumber 3 with no CompanyID.
            Call(f, "SaveSellBill");
        });
        // Exactly one message box is expected across all the steps, and the three saves must add
        // none.
        Assert.Equal(new[] { "แก้ไขรายการเสร็จเรียบร้อยแล้ว" }, messages);
        Assert.Equal(2, iCompanyRuns);
        // Bill numbers carry the current two-digit year, so the expected strings are built at run
        // time.
        string strYear = DateTime.Now.ToString("yy");
        // The number is the prefix, the year and a seven-digit count starting at 1.
        Assert.Equal("1 ZEN" + strYear + "0000001 7.0000", Scalar(myClass, "SELECT CAST(CompanyID AS varchar(9)) + ' ' + BillNumber + ' ' + CAST(PercentVat AS varchar) FROM Sell WHERE SellNumber = 1"));
        Assert.Equal("1 ZEN" + strYear + "0000002 3.5000", Scalar(myClass, "SELECT CAST(CompanyID AS varchar(9)) + ' ' + BillNumber + ' ' + CAST(PriceVat AS varchar) FROM Sell WHERE SellNumber = 2"));
        // Two bills drew from Zen's run, so its next number moves from 1 to 3.
        Assert.Equal(3, Convert.ToInt32(Scalar(myClass, "SELECT NextNumber FROM BillNumberRunCompany WHERE BillType = 1 AND CompanyID = 1")));
        // No prefix here, because the ZEN prefix was set only on the company's run.
        Assert.Equal("- " + strYear + "0000001", Scalar(myClass, "SELECT COALESCE(CAST(CompanyID AS varchar(9)), '-') + ' ' + BillNumber FROM Sell WHERE SellNumber = 3"));
        // Only bill 3 drew from the branch's run, so its next number is 2.
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT NextNumber FROM BillNumberRun WHERE BillType = 1 AND BranchNumber = 1")));
    }

    [Fact]
    public void PromotionsWithoutDetailOrWithASpecialPriceAboveThePriceGiveNoDiscount()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellpmt");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "Barcode", "P7", "SUnit", "ชิ้น", "Price1", 10m, "VatStatus", 1, "AllowDecimal", 0, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 8, "Name", "Cup", "Barcode", "P8", "SUnit", "ชิ้น", "Price1", 20m, "VatStatus", 1, "AllowDecimal", 0, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 6m, "CanUseTime", new DateTime(2000, 1, 1));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 8, "NumberNS", 5m, "Number", 5m, "BuyPrice", 12m, "CanUseTime", new DateTime(2000, 1, 1));
            // a bundle price (type 3) whose detail is empty, and buy a pen, get a cup at 30 (type 7) while a cup sells at 20
            OutsideLibrariesTests.InsertRow(conn, "PMT", "ID", 1, "Type", 3, "Name", "Bundle", "Price", 5m, "Priority", 2, "SDate", DateTime.Now.AddDays(-1), "EDate", DateTime.Now.AddDays(1), "Status", DBNull.Value);
            // The pen is part 1 and the cup at 30 is part 2; since a cup already sells at 20,
            // applying this promotion would raise the price.
            OutsideLibrariesTests.InsertRow(conn, "PMT", "ID", 2, "Type", 7, "Name", "Pen and cup", "Priority", 1, "SDate", DateTime.Now.AddDays(-1), "EDate", DateTime.Now.AddDays(1), "Status", DBNull.Value);
            // Both promotions are tied to branch 1, the branch the sale is made in.
            OutsideLibrariesTests.InsertRow(conn, "PMTBranch", "ID", 1, "BranchNumber", 1);
            OutsideLibrariesTests.InsertRow(conn, "PMTBranch", "ID", 2, "BranchNumber", 1);
            OutsideLibrariesTests.InsertRow(conn, "PMTD", "ID", 2, "Part", 1, "Item", 1, "PN", 7, "Number", 1m);
            OutsideLibrariesTests.InsertRow(conn, "PMTD", "ID", 2, "Part", 2, "Item", 1, "PN", 8, "Number", 1m, "Price", 30m);
        }
        List<string> messages = null;
        // The whole screen run goes through RunWithin with 120, and messages is assigned inside
        // it, which is why it is declared first as null.
        OutsideLibrariesTests.RunWithin(120, () => messages = StandIns.ClosingMessageBoxes(() =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellTSMI").PerformClick();
            fSell f = fM.MdiChildren.OfType<fSell>().Single();
            Set(f, "iSellSaveConfirm", 0);
            Set(f, "iSellPrintAsk", 2);
            Set(f, "iSellShowSaveFinish", 0);
            Call(f, "AddPNToPreSellD", 7L, 1m, null);
            Call(f, "AddPNToPreSellD", 8L, 1m, null);
            Call(f, "SaveSellBill");
        }));
        Assert.Empty(messages);
        // the cup keeps its price of 20: nothing off, nothing given away
        Assert.Equal("0.0000|30.0000", Scalar(myClass, "SELECT CAST(DCPMT AS varchar) + '|' + CAST(TotalPrice AS varchar) FROM Sell WHERE SellNumber = 1"));
    }
}
