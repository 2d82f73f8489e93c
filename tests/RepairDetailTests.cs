using System;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class RepairDetailTests
{
    static T C<T>(Form f, string n) where T : Control => (T)f.Controls.Find(n, true)[0];

    [Fact]
    public void RepairDetailLoadsAndReceiveListNeedsRows()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtrdet");
        fRepairDetail f = new fRepairDetail { myClass = myClass, lLoginONumber = 1 };
        var msgs = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            C<Button>(f, "btSearch").PerformClick();
            C<Button>(f, "btPrintReceiveList").PerformClick();
            C<TextBox>(f, "tbRepairID").Text = "";
            C<Button>(f, "btSearch").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาเลือกรายการในตาราง รายการของซ่อม ที่เป็นของลูกค้ารายเดียวกัน\nก่อนกดปุ่ม Print Receive List For Customer" }, msgs);
        Assert.Equal("0", C<TextBox>(f, "tbRepairID").Text);
        var ds = new System.Data.DataSet(); myClass.InitLangDataSet(ds); f.LoadDefaultLang(2, ds);
        Assert.True(ds.Tables[0].Rows.Count >= 28);
    }
}
