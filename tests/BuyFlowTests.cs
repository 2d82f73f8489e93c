using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class BuyFlowTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];
    static Timer OnDialog<T>(Action<T> act) where T : Form
    {
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) => { T f = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Visible); if (f != null) { t.Stop(); act(f); } };
        t.Start();
        return t;
    }
    static object Q(MyClass m, string sql)
    {
        using (SqlConnection c = new SqlConnection(m.ConnectionString)) { c.Open(); return new SqlCommand(sql, c).ExecuteScalar(); }
    }

    [Fact]
    public void BuySavedThroughFBuyWritesBuyBuyDStockAndShowsInFBuyDetail()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtscrbuy");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value, "CurrencyID", 1);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Blue Pen", "Barcode", "885001", "ProductCode", "P7", "SUnit", "ชิ้น", "Price1", 20m, "Status", DBNull.Value);
        }
        AppDomain.CurrentDomain.FirstChanceException += (o, ev) => { if (ev.Exception is NullReferenceException || ev.Exception.Message.Contains("Data")) Console.WriteLine("FCE: " + ev.Exception.Message + "\n" + new System.Diagnostics.StackTrace(1, true).ToString().Split('\n').Take(12).Aggregate((a, b) => a + "\n" + b)); };
        fBuy f = new fBuy { myClass = myClass, lLoginONumber = 1, lMode = 0 };
        Timer tPay = null, tCash = null;
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            f.lSupplierNumber = 5;
            f.lbSupplierName.Text = "Alpha Trading";
            f.tbAutoInput.Text = "P7";
            typeof(fBuy).GetMethod("tbAutoInput_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f.tbAutoInput, new KeyPressEventArgs((char)13) });
            Console.WriteLine("LAST: " + f.lbLastInputItem.Text + " ROWS " + f.dtGProduct.RowCount);
            foreach (var t in new[] { f.BuyDDataSet.Tables["BuyD"], f.ProductDataSet.Tables["Product"] })
                foreach (System.Data.DataRow r in t.Rows) { r["Number"] = 3m; r["PriceBD"] = 10m; r["Price"] = 10m; r["SumPrice"] = 30m; }
            f.CalculateSumMoney();
            tPay = OnDialog<fPayMoney>(p =>
            {
                tCash = OnDialog<fPayCash>(c => { c.tbCash.Text = myClass.CutComma(c.lbTotalRemainPay.Text); Control<Button>(c, "btOK").PerformClick(); });
                Control<Button>(p, "btCash").PerformClick();
            });
            Control<Button>(f, "btOK").PerformClick();
            Application.DoEvents();
        });
        Console.WriteLine("MESSAGES: " + string.Join(" | ", messages));
        Assert.Equal(1L, Convert.ToInt64(Q(myClass, "SELECT COUNT(*) FROM Buy")));
        Assert.Equal(3m, Convert.ToDecimal(Q(myClass, "SELECT SUM(Number) FROM BuyD")));
        Assert.Equal(3m, Convert.ToDecimal(Q(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
        Console.WriteLine("CASHPAYD: " + Q(myClass, "SELECT SUM(PayMoney) FROM CashPayD"));
        fBuyDetail d = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
        var m2 = StandIns.ClosingMessageBoxes(() => { Application.ThreadException += (o, ev) => Console.WriteLine("THREADEX " + ev.Exception.ToString()); d.Show(); Console.WriteLine("DETAIL VISIBLE " + d.Visible + " IsDisposed " + d.IsDisposed); if (!d.IsDisposed) Control<Button>(d, "btSearch").PerformClick(); });
        Console.WriteLine("DETAIL MESSAGES: " + string.Join(" | ", m2));
        Assert.Equal(1, d.dtGBuy.RowCount);
    }
}
