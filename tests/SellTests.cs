/*
 * Drives the dialogs that a sale opens, each on its own new store database or a bare MyClass, by
 * setting the public fields a caller would set and then showing the form inside
 * StandIns.ClosingMessageBoxes. Rows go in through OutsideLibrariesTests.InsertRow, buttons are
 * pressed with PerformClick, and the checks read the grid, DialogResult and output fields. Any
 * message box raised meanwhile is closed, and its text is returned for the test to compare.
 * Control finds a control by name through the form's whole tree.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra, point of sale: the dialogs that a sale opens (last sell price, the product of a serial, the number keypad, the bill's print options), on a store database on the SQL stand-in.</summary>
public class SellTests
{
    /// <summary>
    /// The true argument searches nested containers too, and the first match is taken. A name with
    /// no match throws at [0], and a wrong T throws on the cast.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>
    /// Writes a Sell header and one SellD line, both on branch 1, for product PN 7 at quantity 2.
    /// SumPrice is twice the price, so a price of 12 gives 24. The status is DBNull.Value for a
    /// live sale or 1 for the cancelled one.
    /// </summary>
    static void InsertSale(SqlConnection conn, int iSellNumber, int iCustomerNumber, DateTime dt, decimal dPrice, object status)
    {
        OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", iSellNumber, "CustomerNumber", iCustomerNumber, "DateTime", dt, "Status", status);
        OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", iSellNumber, "Item", 1, "PN", 7, "Number", 2m, "LUnit", "ชิ้น", "NumSPerLUnit", 1m, "PriceBD", dPrice, "Price", dPrice, "SumPrice", dPrice * 2);
    }

    [Fact]
    public void LastSellPriceFromASaleListsTheProductsSalesToTheCustomerNewestFirst()
    {
        // NewStoreDatabase adds the current ticks to this prefix, so each run gets a database that
        // no other test has touched.
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellprice");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Blue Pen", "SUnit", "ชิ้น");
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai Shop");
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 6, "Name", "Other Shop");
            // Customer 5 has sales 1 and 2 live and sale 3 cancelled, and sale 4 belongs to
            // customer 6. The expected rows are 2 then 1, so both the cancelled sale and the other
            // customer's sale must be left out.
            InsertSale(conn, 1, 5, new DateTime(2026, 1, 5), 10m, DBNull.Value);
            InsertSale(conn, 2, 5, new DateTime(2026, 2, 5), 12m, DBNull.Value);
            InsertSale(conn, 3, 5, new DateTime(2026, 3, 5), 9m, 1);          // cancelled
            InsertSale(conn, 4, 6, new DateTime(2026, 3, 6), 15m, DBNull.Value);
        }
        // as fSell.btViewLastSellPrice_Click opens it
        fReportProductSellPrice f = new fReportProductSellPrice { iMode = 1, myClass = myClass, lLoginONumber = 1 };
        // The grid is checked right after Show with no button pressed, so the names must be filled
        // before Show for the opening search to use them.
        f.tbProductName.Text = "Blue Pen";
        f.tbCustomerName.Text = "Somchai Shop";
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        Assert.Equal(2, f.dtG01.RowCount);
        // Sale 2 comes first and sale 1 second, newest first. Row 0's price of 12 confirms that it
        // is sale 2.
        Assert.Equal(new[] { 2, 1 }, new[] { Convert.ToInt32(f.dtG01.GetRow(0).Cells["SellNumber"].Value), Convert.ToInt32(f.dtG01.GetRow(1).Cells["SellNumber"].Value) });
        Assert.Equal(12m, Convert.ToDecimal(f.dtG01.GetRow(0).Cells["Price"].Value));

        // from the menu, a search without a product name gets the form's message
        fReportProductSellPrice fMenu = new fReportProductSellPrice { myClass = myClass, lLoginONumber = 1 };
        // fMenu leaves iMode at its default and has no product name, so btSearch must raise
        // exactly the one message compared below.
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fMenu.Show();
            Control<Button>(fMenu, "btSearch").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาระบุ ชื่อสินค้า ที่ต้องการดูราคาขายล่าสุด" }, messages);
        // The first form stays open while the second one runs, and both are closed only here.
        f.Close();
        fMenu.Close();
    }

    [Fact]
    public void SerialOfSeveralProductsGivesTheIndexOfTheRowPicked()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellsn");
        // Builds the set the caller hands over: a table named MultiProductSerial listing two
        // products that share serial SN-001, with empty colour columns.
        DataSet ds = new DataSet();
        DataTable dt = ds.Tables.Add("MultiProductSerial");
        dt.Columns.Add("PN", typeof(int)); dt.Columns.Add("ProductCode"); dt.Columns.Add("Barcode"); dt.Columns.Add("ProductName");
        dt.Columns.Add("ProductColorID", typeof(int)); dt.Columns.Add("ProductColorName");
        dt.Rows.Add(3, "P3", "B3", "Phone A", DBNull.Value, DBNull.Value);
        dt.Rows.Add(4, "P4", "B4", "Phone B", DBNull.Value, DBNull.Value);
        fSellSelectProductFromSerial f = new fSellSelectProductFromSerial { myClass = myClass, MultiProductSerialDataSet = ds, m_strSN = "SN-001" };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Assert.Equal(2, f.dtG01.RowCount);
            // Picking row 1 before OK should return index 1. The test maps that index back into dt
            // to get the product name, so the index must follow the row order of the table passed
            // in.
            f.dtG01.Row = 1;
            Control<Button>(f, "btOK").PerformClick();
        }));
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal(1, f.m_iSelectRowIndex);
        Assert.Equal("Phone B", dt.Rows[f.m_iSelectRowIndex]["ProductName"]);
    }

    [Fact]
    public void KeypadGivesTheNumberTypedAndIgnoresThePointWhereOnlyWholeNumbersGo()
    {
        // The same keys (1, 2, point, 5) are pressed with decimals allowed and then not. The first
        // run should read 12.5, while the second drops the point and reads 125.
        foreach (bool bDecimal in new[] { true, false })
        {
            // Each pass uses a new form, so no typed digits carry over from the previous pass.
            fTouchScreenNumberInput f = new fTouchScreenNumberInput { bCanInputDecimal = bDecimal };
            f.lbSourceName.Text = "จำนวนที่ต้องการขาย";
            f.Show();
            foreach (string strKey in new[] { "bt1", "bt2", "btDot", "bt5" })
            {
                Control<Button>(f, strKey).PerformClick();
            }
            Control<Button>(f, "btOK").PerformClick();
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal(bDecimal ? "12.5" : "125", f.lbNumber.Text);
        }
    }

    [Fact]
    public void SellPrintOptionsTakeTheBranchDefaultsAndTheTaxInvoicePagesPicked()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellprint");
        // as fSellDetail.btPrintClick sets it for one paid bill
        fSellPrintSelect f = new fSellPrintSelect { myClass = myClass, lLoginONumber = 1, bCurrentRowHaveArreal = false, iNumSelectRowForPrint = 1 };
        // Pressing OK without touching anything should return the branch defaults, as traced in
        // the comment below.
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<Button>(f, "btOK").PerformClick();
        }));
        Assert.Equal(DialogResult.OK, f.DialogResult);
        // SELL009 = 2 (cash bill), SELL008 = 0 (3 inch paper), SELL036 = 1, SELL023 = 0
        Assert.Equal(new[] { 2, 1 }, new[] { f.iPrintType, f.iPaperSize });
        Assert.True(f.bPrintShopName);
        Assert.False(f.bPrintBorder);
        // This is expected false for a bill that was set up with no arrears.
        Assert.False(f.bPrintUnpaid);

        // the full tax invoice (print type 6) needs at least one page
        fSellPrintSelect fLong = new fSellPrintSelect { myClass = myClass, lLoginONumber = 1, iNumSelectRowForPrint = 1 };
        // The first OK has type 6 chosen and neither page checked, so it must be refused with the
        // one message. Checking page B then lets the second OK through with no further message.
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fLong.Show();
            Control<ComboBox>(fLong, "cbPrintType").SelectedIndex = 6;
            Control<CheckBox>(fLong, "cbPageA").Checked = false;
            Control<Button>(fLong, "btOK").PerformClick();
            Control<CheckBox>(fLong, "cbPageB").Checked = true;
            Control<Button>(fLong, "btOK").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาเลือกหน้าที่ต้องการพิมพ์ อย่างน้อย 1 หน้า" }, messages);
        Assert.Equal(6, fLong.iPrintType);
        Assert.Equal(new[] { false, true }, new[] { fLong.bPageA, fLong.bPageB });
    }

    [Fact]
    public void PointsUsedGiveTheirDiscountAndCannotExceedTheCustomersPoints()
    {
        // A plain MyClass with no database is enough here, because the only message raised is the
        // point check.
        MyClass myClass = new MyClass();
        // as fSell.btUsePointClick sets it: 120 points, 0.50 a point
        fSellUsePoint f = new fSellUsePoint { myClass = myClass, lLoginONumber = 1, m_dMoneyPerPoint = 0.5m, m_dPointBeforeUse = 120m };
        // 150 points is more than the 120 held, so it is refused. 100 is then accepted, giving a
        // discount of 100 × 0.50 = 50.
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            f.tbPointUse.Text = "150";
            Control<Button>(f, "btOK").PerformClick();
            f.tbPointUse.Text = "100";
            Control<Button>(f, "btOK").PerformClick();
        });
        Assert.Single(messages);
        Assert.StartsWith("จำนวน Point ที่ใช้ต้องไม่เกิน Point ที่ลูกค้ามีอยู่", messages[0]);
        Assert.Equal(DialogResult.OK, f.DialogResult);
        // CutComma strips digit grouping from the shown text before it is converted.
        Assert.Equal(100m, Convert.ToDecimal(myClass.CutComma(f.tbPointUse.Text)));
        Assert.Equal(50m, Convert.ToDecimal(myClass.CutComma(f.lbDiscountMoney.Text)));
    }
}
