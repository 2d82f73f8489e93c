using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 products and pricing (issue 18): services, labels, product master, on a store database on the SQL stand-in.</summary>
public class ProductsTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    static object Scalar(MyClass myClass, string strSql)
    {
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            return new SqlCommand(strSql, conn).ExecuteScalar();
        }
    }

    [Fact]
    public void ServiceAddedInDataServiceLandsInServiceAndShowsInTheList()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsvc");
        myClass.LoadOfficerAccessLevel(1);
        // as Data > Service opens it
        fService f = new fService { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<Button>(f, "btSave").PerformClick();        // no name yet
            Control<TextBox>(f, "tbServiceName").Text = "ติดตั้ง";
            Control<TextBox>(f, "tbPrice1").Text = "150";
            Control<TextBox>(f, "tbPrice2").Text = "120";
            Control<CheckBox>(f, "cbHotProduct").Checked = true;
            Control<Button>(f, "btSave").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาป้อนชื่อบริการ !" }, messages);
        Assert.Equal(1, f.dtGService.RowCount);
        Assert.Equal("ติดตั้ง", f.dtGService.GetRow(0).Cells["Name"].Value);
        Assert.Equal(150m, Convert.ToDecimal(Scalar(myClass, "SELECT Price1 FROM Service WHERE SVN = 1 AND Name = 'ติดตั้ง' AND HotProduct = 1 AND Status IS NULL")));
        f.Close();
    }
}
