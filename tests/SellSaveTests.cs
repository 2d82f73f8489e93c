using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class SellSaveTests
{
    static object Call(object o, string strMethod, params object[] args) => o.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    static void Set(object o, string strField, object value) => o.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    static object Scalar(MyClass myClass, string strSql)
    {
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return new SqlCommand(strSql, conn).ExecuteScalar(); }
    }

    [Fact]
    public void CashSaleTakesTheOldestLotsFirstAndPutsTheCashInTheDrawer()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsellsave");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "Barcode", "P7", "SUnit", "ชิ้น", "Price1", 10m, "VatStatus", 0, "AllowDecimal", 0, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 6m, "CanUseTime", new DateTime(2000, 1, 1));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 2, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 8m, "CanUseTime", new DateTime(2000, 2, 1));
        }
        fSell f = new fSell { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Set(f, "iSellSaveConfirm", 0);
            Set(f, "iSellPrintAsk", 2);
            Set(f, "iSellShowSaveFinish", 0);
            // as a hot-product button adds it (fSell.28): the product and the number
            object[] args = { 7L, 7m, null };
            Call(f, "AddPNToPreSellD", args);
            Assert.Equal("", (string)args[2]); // success: false with no message
            Assert.Equal(1, f.dtGProduct.RowCount);
            Call(f, "SaveSellBill");
        });
        Assert.Empty(messages);
        Assert.Equal(70m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Sell WHERE SellNumber = 1")));
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM SellD WHERE SellNumber = 1 AND PN = 7")));
        // FIFO: the whole first lot (5 at 6) and 2 of the second (at 8)
        Assert.Equal(46m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number * BuyPrice) FROM SellStock WHERE SellNumber = 1")));
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
        Assert.Equal(24m, Convert.ToDecimal(Scalar(myClass, "SELECT Profit FROM Sell WHERE SellNumber = 1")));
        Assert.Equal(70m, Convert.ToDecimal(Scalar(myClass, "SELECT DrawerDetail.Money FROM DrawerDetail INNER JOIN Drawer ON Drawer.DrawerNumber = DrawerDetail.DrawerNumber AND Drawer.ClientNumber = DrawerDetail.ClientNumber WHERE Drawer.OpenType = 1 AND DrawerDetail.SellNumber = 1")));
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Paid FROM Sell WHERE SellNumber = 1")));
    }
}
