using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's branch preferences (fBranchProperty), as fBranch's Set Property opens it for branch 1.</summary>
public class BranchPropertyTests
{
    [Fact]
    public void SaveWritesTheShownDefaultsToDefaultProperty()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtbprop");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();    // the block form: the store's second sale form (ใบขาย แบบที่ 2) instead of the first
            OutsideLibrariesTests.InsertRow(conn, "DefaultProperty", "BranchNumber", 1, "ID", "SELL045", "IntValue", 2);
        }
        fBranchProperty f = new fBranchProperty { myClass = myClass, lLoginONumber = 1 };
        f.lbBranchNumber.Text = "1";
        f.lbBranchName.Text = "Main";
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        Assert.False(f.IsDisposed);   // Load went through (on an error it shows it and closes)
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            Assert.Equal(1, f.cbProductProfitPercentType.SelectedIndex);   // the store database's default (MyClass.InitDefaultPropertyValue)
            f.cbPOFontLevel.SelectedIndex = 4;
            f.tbRestaurantBuffetWarningTime.Text = "";   // emptied, then saved before the box is left
            ((Button)f.Controls.Find("btSave", true)[0]).PerformClick();
        });
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n" }, messages);
        Assert.Equal(DialogResult.Yes, f.DialogResult);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            Func<string, int> value = id => { var c = new SqlCommand("SELECT IntValue FROM DefaultProperty WHERE BranchNumber = 1 AND ID = @id", conn); c.Parameters.AddWithValue("@id", id); return Convert.ToInt32(c.ExecuteScalar()); };
            Assert.Equal(1, value("PRODUCT004"));
            Assert.Equal(4, value("PO009"));
            Assert.Equal(0, value("SELL003"));
            Assert.Equal(2, value("SELL045"));
            Assert.Equal(0, value("RESTAURANT003"));
        }
    }
}
