/*
 * Takes one table's food order through the restaurant forms against a new store database. Dishes
 * are ordered on fFoodOrder, appear as unfinished on the kitchen monitor, and one line is then
 * deleted from the saved order and listed in the cancel report. ClosingMessageBoxes collects and
 * closes the message boxes each step shows.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class FoodOrderTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];
    static object Scalar(MyClass myClass, string sql) { using (var c = new SqlConnection(myClass.ConnectionString)) { c.Open(); return new SqlCommand(sql, c).ExecuteScalar(); } }

    [Fact]
    public void OrderedDishesShowOnTheKitchenMonitorAndACancelledLineInTheCancelReport()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtfoodord");
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Products 5 and 6 are marked HotProduct and 7 is not, so the hot-product group lists
            // two items, and 7 has to come in by its code P7.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน", "HotProduct", 1, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "ProductCode", "P7", "Name", "น้ำ", "SUnit", "ขวด", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 6, "Name", "ต้มยำ", "SUnit", "ถ้วย", "HotProduct", 1, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3", "MainTable", 3, "Status", DBNull.Value);
        }
        // With m_iMode 0 and table 3, this is the order taken below; its OK writes TableFoodOrder
        // rows under ID 3.
        fFoodOrder f = new fFoodOrder { m_iMode = 0, myClass = myClass, lLoginONumber = 1, m_lTableFoodID = 3 };
        f.lbTableNumber.Text = "A3";
        ListView lv = Control<ListView>(f, "lvHotProduct");
        MethodInfo mouseUp = typeof(fFoodOrder).GetMethod("lvHotProduct_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
        var msgs = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Application.DoEvents();
            Control<Button>(f, "btOK").PerformClick();  // nothing ordered yet
            Control<Button>(f, "btHotProductGroup0").PerformClick();
            Assert.Equal(2, lv.Items.Count);
            // Two clicks on the first item and one on the second give two units of the first dish,
            // which the later check finds under PN 5, and one unit of the second.
            lv.Items[0].Selected = true; mouseUp.Invoke(f, new object[] { lv, null });
            lv.Items[0].Selected = true; mouseUp.Invoke(f, new object[] { lv, null });
            lv.Items[1].Selected = true; mouseUp.Invoke(f, new object[] { lv, null });
            fFoodOrderAutoInput ai = new fFoodOrderAutoInput { myClass = myClass, fPFoodOrder = f };
            ai.Show();
            Control<TextBox>(ai, "tbAutoInput").Text = "P7";
            // AutoInput adds the product whose code is typed, P7, as a third line to the order
            // form given in fPFoodOrder.
            typeof(fFoodOrderAutoInput).GetMethod("AutoInput", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ai, null);
            ai.Close();
            Assert.Equal(3, f.dtGProduct.RowCount);
            // Three lines: 2 + 1 + 1 = 4 units.
            Assert.Equal("4 Unit", Control<Label>(f, "lbTotalUnit").Text);
            Control<Button>(f, "btOK").PerformClick();
        });
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal(3, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM TableFoodOrder WHERE ID = 3")));
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT Number FROM TableFoodOrder WHERE ID = 3 AND PN = 5")));

        fMonitorFoodOrderStatus m = new fMonitorFoodOrderStatus { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => { m.Show(); Control<Button>(m, "btRefresh").PerformClick(); }));
        Assert.Equal(3, m.dtGNotFinish.RowCount);
        m.Close();

        // m_iMode 1 opens the order already saved for table 3 and shows its three lines.
        fFoodOrder v = new fFoodOrder { m_iMode = 1, myClass = myClass, lLoginONumber = 1, m_lTableFoodID = 3 };
        msgs = StandIns.ClosingMessageBoxes(() =>
        {
            v.Show();
            Assert.Equal(3, v.dtGProduct.RowCount);
            // Row 0 is the PN 5 line with 2 units. Deleting it leaves 2 order rows and records a
            // cancel of 2 for PN 5.
            v.dtGProduct.Row = 0;
            Control<Button>(v, "btDeleteRow").PerformClick();
            Control<Button>(v, "btOK").PerformClick();
        });
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM TableFoodOrder WHERE ID = 3")));
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT NumCancel FROM TableFoodCancelOrder WHERE TableFoodID = 3 AND PN = 5")));
    
        fReportTableFoodCancelOrder r = new fReportTableFoodCancelOrder { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => r.Show()));
        // The report shows the one cancelled line by product name.
        Assert.Equal(1, r.dtG01.RowCount);
        Assert.Equal("ข้าวผัด", r.dtG01.GetRow(0).Cells["ProductName"].Value);
        r.Close();
    
    }
}
