/*
 * Checks that the stock view for a past date rebuilds the quantity at that time. It does this by
 * adding back what was sold after the date. One product is set up with 5 units in stock and 2 of
 * them sold today, and the view is asked for yesterday.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's stock view at a date (Stock > Stock View By Date, fStockViewByDate).</summary>
public class StockViewByDateTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    [Fact]
    public void StockAtAPastDateAddsBackWhatWasSoldSince()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockdate");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // 5 in stock now (branch 1), 2 of them sold today.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "PN", 1, "Number", 5m, "BuyPrice", 10m, "PercentVat", 7m);
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "DateTime", DateTime.Now, "Status", DBNull.Value);
            // The sale line dated today is what must be added back. It links to the Sell row above
            // through the same BranchNumber and SellNumber.
            OutsideLibrariesTests.InsertRow(conn, "SellStock", "BranchNumber", 1, "SellNumber", 1, "PN", 1, "Number", 2m, "BuyPrice", 10m);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockViewByDate f = new fStockViewByDate();
            f.myClass = myClass;
            f.Show();
            // The user's branch (myClass.BranchNumber 1) is selected at load; the stock is asked for at the end of yesterday.
            ((DateTimePicker)typeof(fStockViewByDate).GetField("dpStartDate", Any).GetValue(f)).Value = DateTime.Now.AddDays(-1);
            // No message box may appear during the search.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => ((Button)typeof(fStockViewByDate).GetField("btSearch", Any).GetValue(f)).PerformClick()));
            Assert.Equal(1, f.dtG01.RowCount);
            Assert.Equal("Rice", f.dtG01.GetRow(0).Cells["Name"].Value);
            // 5 in stock now plus the 2 sold since gives 7.
            Assert.Equal(7m, Convert.ToDecimal(f.dtG01.GetRow(0).Cells["NumStock1"].Value));
            Assert.Equal("1 รายการ", f.lbNumberItems.Text);
            f.Close();
        });
    }
}
