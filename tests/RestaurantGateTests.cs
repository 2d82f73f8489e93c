using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra: restaurant and smart-gate lists (food-order remarks, cancelled orders, gate cards) on a store database on the SQL stand-in.</summary>
public class RestaurantGateTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    [Fact]
    public void FoodOrderRemarksAreAddedRenamedAndTakenOutOfUse()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtfoc");
        fFoodOrderComment f = new fFoodOrderComment { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<Button>(f, "btAdd").PerformClick();       // an empty remark is refused
            Control<TextBox>(f, "tbName").Text = "no vegetables";
            Control<Button>(f, "btAdd").PerformClick();
            Control<TextBox>(f, "tbName").Text = "less spicy";
            Control<Button>(f, "btAdd").PerformClick();
            Control<TextBox>(f, "tbName").Text = "mild";
            Control<Button>(f, "btEdit").PerformClick();      // renames the current row (the first by name: less spicy), which Not use then takes out
            Control<Button>(f, "btCancel").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาป้อน หมายเหตุ ก่อนกดปุ่ม !" }, messages);
        Assert.Equal(2, f.dtG01.RowCount);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // fFoodOrder offers the remarks in use only
            SqlDataReader rd = new SqlCommand("SELECT ID, RTRIM(Name) FROM FoodOrderComment WHERE Status IS NULL", conn).ExecuteReader();
            Assert.True(rd.Read());
            Assert.Equal("no vegetables", rd.GetString(1));
            Assert.False(rd.Read());
        }
        f.Close();
    }

    [Fact]
    public void CancelledFoodOrdersOfThePeriodShowWithTheirTableAndProduct()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtcancel");
        myClass.BranchNumber = 1;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน");
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3");
            // as fFoodOrder's cancel writes them: one today, one last week
            OutsideLibrariesTests.InsertRow(conn, "TableFoodCancelOrder", "BranchNumber", 1, "ID", 1, "TableFoodID", 3, "PN", 5, "NumCancel", 2m, "LUnit", "จาน", "NumSPerLUnit", 1m, "CancelOfficerNumber", 1, "CancelTime", DateTime.Now);
            OutsideLibrariesTests.InsertRow(conn, "TableFoodCancelOrder", "BranchNumber", 1, "ID", 2, "TableFoodID", 3, "PN", 5, "NumCancel", 1m, "LUnit", "จาน", "NumSPerLUnit", 1m, "CancelOfficerNumber", 1, "CancelTime", DateTime.Now.AddDays(-7));
        }
        fReportTableFoodCancelOrder f = new fReportTableFoodCancelOrder { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        Assert.Equal(1, f.dtG01.RowCount);
        Assert.Equal("A3", f.dtG01.GetRow(0).Cells["TableFoodName"].Value);
        Assert.Equal("ข้าวผัด", f.dtG01.GetRow(0).Cells["ProductName"].Value);
        Assert.Equal(2m, Convert.ToDecimal(f.dtG01.GetRow(0).Cells["NumCancel"].Value));
        Assert.Equal("Admin", f.dtG01.GetRow(0).Cells["CancelOfficerName"].Value);
        f.Close();
    }

    [Fact]
    public void GateCardsThatCanPassAndTheirRecordsAreFoundByCardCode()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtgate");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Gate", "ID", 1, "Name", "North");
            OutsideLibrariesTests.InsertRow(conn, "GateCardCanUse", "CardCode", "C-001", "GateID", 1, "NumRemain", 4);
            OutsideLibrariesTests.InsertRow(conn, "GateCardCanUse", "CardCode", "C-002", "GateID", 1, "NumRemain", 1);
            // fSellDetail's cancel of a sale writes record type 2 for each card it takes back
            OutsideLibrariesTests.InsertRow(conn, "GateCardRecord", "CardCode", "C-009", "GateID", 1, "RecordType", 2, "NumOut", 1, "SellID", 17, "SellBranchNumber", 1, "CONumber", 1, "CTime", DateTime.Now);
        }
        fGateCardCanUse fCanUse = new fGateCardCanUse { myClass = myClass, lLoginONumber = 1 };
        fGateCardRecord fRecord = new fGateCardRecord { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fCanUse.Show();
            Assert.Equal(2, fCanUse.dtG01.RowCount);
            Control<TextBox>(fCanUse, "tbCardCode").Text = "002";
            Control<Button>(fCanUse, "btSearch").PerformClick();
            fRecord.Show();
        }));
        Assert.Equal(1, fCanUse.dtG01.RowCount);
        Assert.Equal(1, Convert.ToInt32(fCanUse.dtG01.GetRow(0).Cells["NumRemain"].Value));
        Assert.Equal("North", fCanUse.dtG01.GetRow(0).Cells["GateName"].Value);
        Assert.Equal(1, fRecord.dtG01.RowCount);
        Assert.Equal(17, Convert.ToInt32(fRecord.dtG01.GetRow(0).Cells["SellID"].Value));
        fCanUse.Close();
        fRecord.Close();
    }
}
