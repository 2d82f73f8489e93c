using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's stock area: transfers between branches and their lists (Stock menu).</summary>
public class StockTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static T Field<T>(object f, string strName) { return (T)f.GetType().GetField(strName, Any).GetValue(f); }

    [Fact]
    public void StockInOutViewListsTransfersSentAndReceivedByDocumentAndByItem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockout");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 2, "BranchName", "North", "Name", "North", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "Status", DBNull.Value);
            // sent from branch 1 to 2 (not received yet), and one received from branch 2
            OutsideLibrariesTests.InsertRow(conn, "SOut", "ID", 1, "BranchNumber", 1, "DocNumber", 1, "BranchTo", 2, "Receive", 0, "ReceiveTime", DBNull.Value, "Status", DBNull.Value, "Comment", "to north");
            OutsideLibrariesTests.InsertRow(conn, "SOutD", "ID", 1, "BranchNumber", 1, "Item", 1, "PN", 1, "Number", 3m, "LUnit", "bag", "NumSPerLUnit", 1m);
            OutsideLibrariesTests.InsertRow(conn, "SOut", "ID", 2, "BranchNumber", 2, "DocNumber", 2, "BranchTo", 1, "Receive", 1, "Status", DBNull.Value, "Comment", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "SOutD", "ID", 2, "BranchNumber", 2, "Item", 1, "PN", 1, "Number", 2m, "LUnit", "bag", "NumSPerLUnit", 1m);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockOutDetail f = new fStockOutDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Equal("2 รายการ", f.lbNumberItems.Text);
            Assert.Equal("ยังไม่รับ", f.dtG01.GetRow(0).Cells["Receive"].Text);
            f.cbType.SelectedIndex = 2;     // received only
            f.btSearch.PerformClick();
            Assert.Equal(1, f.dtG01.RowCount);
            Assert.Equal("North", f.dtG01.GetRow(0).Cells["BranchNameFrom"].Value);
            // a start date after the end date gets the form's message
            f.dpStartDate.Value = DateTime.Now.AddDays(1);
            Assert.Contains("วันที่เริ่มต้น ต้องไม่มากกว่า วันที่สิ้นสุด !", StandIns.ClosingMessageBoxes(() => f.btSearch.PerformClick()));
            f.Close();

            fStockOutDetail fItem = new fStockOutDetail { myClass = myClass, lLoginONumber = 1, iMode = 1 };
            fItem.Show();
            Assert.Equal(2, fItem.dtG01.RowCount);
            Assert.Equal("Rice", fItem.dtG01.GetRow(0).Cells["ProductName"].Value);
            Assert.Equal(3m, Convert.ToDecimal(fItem.dtG01.GetRow(0).Cells["Number"].Value));
            fItem.Close();
        });
    }
}
