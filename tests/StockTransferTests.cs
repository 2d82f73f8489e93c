/*
 * Runs a branch-to-branch stock transfer through the fStockOut form, saving first at branch 1 and
 * then receiving at branch 2, on a fresh store database. Private fields and methods are reached by
 * reflection, and the results are checked with SQL. The sending run has to finish before
 * myClass.BranchNumber changes, because the receiving form picks up the saved transfer as a
 * pending one.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra: a stock transfer to another branch through fStockOut's own save, received there, on a store database on the SQL stand-in.</summary>
public class StockTransferTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    /// <summary>
    /// Reads a field by name, public or not, because the form's buttons, combo boxes and grid are
    /// not public.
    /// </summary>
    static object F(object o, string n) { return o.GetType().GetField(n, Any).GetValue(o); }
    /// <summary>
    /// Opens a separate connection for each query, so the checks read the rows the forms committed.
    /// </summary>
    static object Scalar(MyClass m, string sql) { using (var c = new SqlConnection(m.ConnectionString)) { c.Open(); return new SqlCommand(sql, c).ExecuteScalar(); } }

    [Fact]
    public void TransferMovesStockToTheOtherBranchOldestLotFirstAndShowsAsReceived()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvta17tr");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 2, "BranchName", "North", "Name", "North", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "SUnit", "bag", "Status", DBNull.Value);
            // Two lots of the same product at branch 1. Lot 1 is older (two days ago, 4 at price
            // 5) and lot 2 is newer (one day ago, 6 at price 6), so the order in which the lots
            // are drawn shows in the results.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 4m, "Number", 4m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 2, "PN", 1, "NumberNS", 6m, "Number", 6m, "BuyPrice", 6m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-1));
        }
        Type t = typeof(MyClass).Assembly.GetType("ZenviTra.fStockOut");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            Form f = (Form)Activator.CreateInstance(t);
            t.GetField("myClass").SetValue(f, myClass);
            t.GetField("lLoginONumber").SetValue(f, 1L);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // no branch chosen: the form's own message
            var msgs = StandIns.ClosingMessageBoxes(() => ((Button)F(f, "btSave")).PerformClick());
            // Saving before a target branch is chosen must show the form's own message, not save
            // anything.
            Assert.Contains("กรุณาเลือกสาขาที่จะโอนสินค้าไป ก่อนกดปุ่ม Save !", msgs);
            ((ComboBox)F(f, "cbBranchTo")).SelectedValue = 2;
            // Each call adds the product by its barcode, so five calls ask for 5 units.
            for (int i = 0; i < 5; i++) t.GetMethod("AddProductByCode").Invoke(f, new object[] { "885001" });
            msgs = StandIns.ClosingMessageBoxes(() => ((Button)F(f, "btSave")).PerformClick());
            Assert.True(msgs.Count == 1 && msgs[0].Contains("เรียบร้อยแล้ว"), string.Join("|", msgs));
            f.Close();
        });
        Assert.Equal(5m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1")));
        // Oldest lot first: all 4 of lot 1 are taken, so its row is gone. The fifth unit comes
        // from lot 2, which leaves 6 - 1 = 5 at branch 1.
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM Stock WHERE BranchNumber = 1 AND BillNumber = 1")));
        Assert.Equal(5m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM SOutStock")));
        // From here the same database is used as branch 2, the receiving side.
        myClass.BranchNumber = 2;
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            Form f = (Form)Activator.CreateInstance(t);
            t.GetField("myClass").SetValue(f, myClass);
            // iMode 1 makes the form list incoming transfers in cbSOut instead of building a new
            // one.
            t.GetField("iMode").SetValue(f, 1);
            f.Show();
            ((ComboBox)F(f, "cbSOut")).SelectedIndex = 0;
            // The chosen transfer loads as one grid row, the single product.
            Assert.Equal(1, ((Janus.Windows.GridEX.GridEX)F(f, "dtGProduct")).RowCount);
            var msgs = StandIns.ClosingMessageBoxes(() => ((Button)F(f, "btSave")).PerformClick());
            Assert.True(msgs.Count == 1 && msgs[0].Contains("เรียบร้อยแล้ว"), string.Join("|", msgs));
            f.Close();
            fStockOutDetail d = new fStockOutDetail { myClass = myClass };
            d.Show();
            Assert.Equal(1, d.dtG01.RowCount);
            Assert.Equal("รับแล้ว", d.dtG01.GetRow(0).Cells["Receive"].Text);
            d.Close();
        });
        Assert.Equal(5m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 2 AND BillType = 2")));
        // The received cost is the weighted mean of the lots drawn: (4×5 + 1×6) / 5 = 5.2.
        Assert.Equal(5.2m, Math.Round(Convert.ToDecimal(Scalar(myClass, "SELECT BuyPrice FROM Stock WHERE BranchNumber = 2")), 2));
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Receive FROM SOut")));
    }
}
