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
            // nothing listed (yesterday only): printing asks for a row first
            f.dpStartDate.Value = f.dpEndDate.Value = DateTime.Now.AddDays(-1);
            f.btSearch.PerformClick();
            Assert.Contains("กรุณาเลือกรายการ ที่ต้องการพิมพ์ ก่อนกดปุ่ม Print !", StandIns.ClosingMessageBoxes(() => f.btPrint.PerformClick()));
            f.Close();

            fStockOutDetail fItem = new fStockOutDetail { myClass = myClass, lLoginONumber = 1, iMode = 1 };
            fItem.Show();
            Assert.Equal(2, fItem.dtG01.RowCount);
            Assert.Equal("Rice", fItem.dtG01.GetRow(0).Cells["ProductName"].Value);
            Assert.Equal(3m, Convert.ToDecimal(fItem.dtG01.GetRow(0).Cells["Number"].Value));
            fItem.Close();
        });
    }

    [Fact]
    public void StockExpireAndSizeViewsShowTheBranchsLotsAndStockBySize()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockexp");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "ProductSize", "ID", 1, "Name", "XL");
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Milk", "ProductCode", "M1", "Barcode", "885002", "SizeID", 1, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "PN", 1, "BillNumber", 1, "Number", 4m);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "PN", 1, "BillNumber", 2, "Number", 6m);
            OutsideLibrariesTests.InsertRow(conn, "StockExpire", "BranchNumber", 1, "PN", 1, "Expire", DateTime.Now.Date.AddDays(10), "LotNumber", "L1", "Number", 4m);
            OutsideLibrariesTests.InsertRow(conn, "StockExpire", "BranchNumber", 1, "PN", 1, "Expire", DateTime.Now.Date.AddDays(90), "LotNumber", "L2", "Number", 6m);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockExpire f = new fStockExpire { myClass = myClass };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Equal(2, f.dtG01.RowCount);
            f.cbExpireWithin.Checked = true;    // 30 days: only lot L1
            f.btSearch.PerformClick();
            Assert.Equal(1, f.dtG01.RowCount);
            Assert.Equal("L1", f.dtG01.GetRow(0).Cells["LotNumber"].Value);
            f.tbDays.Text = "x";
            Assert.Contains("กรุณาป้อนจำนวนวัน เป็นตัวเลข !", StandIns.ClosingMessageBoxes(() => f.btSearch.PerformClick()));
            f.Close();

            fStockSize fSize = new fStockSize { myClass = myClass };
            fSize.Show();
            Assert.Equal(1, fSize.dtG01.RowCount);
            Assert.Equal("XL", fSize.dtG01.GetRow(0).Cells["ProductSizeName"].Value);
            Assert.Equal(10m, Convert.ToDecimal(fSize.dtG01.GetRow(0).Cells["Number"].Value));
            fSize.Close();
        });
    }

    [Fact]
    public void StockAdjustmentViewListsTheAdjustmentsAndTheLinesOfTheSelectedOne()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockadj");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "StockAdjust", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "TotalNumAdd", 2m, "Status", DBNull.Value, "Comment", "count");
            OutsideLibrariesTests.InsertRow(conn, "StockAdjustD", "BranchNumber", 1, "ID", 1, "Item", 1, "PN", 1, "NumStock", 5m, "NumCount", 7m, "NumAdjust", 2m, "Comment", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "StockAdjust", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "Status", 1, "Comment", "cancelled");
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockAdjustmentDetail f = new fStockAdjustmentDetail { myClass = myClass };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Equal(1, f.dtG01.RowCount);      // the cancelled one is not listed
            Assert.Equal(1, f.dtG02.RowCount);
            Assert.Equal("Rice", f.dtG02.GetRow(0).Cells["ProductName"].Value);
            Assert.Equal(2m, Convert.ToDecimal(f.dtG02.GetRow(0).Cells["NumAdjust"].Value));
            f.Close();
        });
    }

    [Fact]
    public void ProduceViewFindsTheProductionsAndShowsTheirFinishedProductsAndRawMaterials()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtproduce");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Bread", "ProductCode", "B1", "Barcode", "885003", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Flour", "ProductCode", "F1", "Barcode", "885004", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Produce", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "DocDate", DateTime.Now, "Comment", "morning", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "ProduceFinishProduct", "BranchNumber", 1, "ID", 1, "PN", 1, "Item", 1, "Number", 10m, "LUnit", "pc", "NumSPerLUnit", 1m);
            OutsideLibrariesTests.InsertRow(conn, "ProduceRawMaterial", "BranchNumber", 1, "ID", 1, "PNFinish", 1, "Item", 1, "PN", 2, "Number", 3m, "LUnit", "kg", "NumSPerLUnit", 1m);
            OutsideLibrariesTests.InsertRow(conn, "Produce", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "DocDate", DateTime.Now, "Comment", "cancelled", "Status", 1);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fProduceDetail f = new fProduceDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(f, "btSearch").PerformClick()));
            Assert.Equal(1, f.dtGProduce.RowCount);     // in use only (the default status)
            Assert.Equal("1 รายการ", f.lbNumberItems.Text);
            Assert.Equal("Bread", f.dtGFinishProduct.GetRow(0).Cells["Name"].Value);
            Assert.Equal(1, f.dtGRawMaterial.RowCount);
            Assert.Equal("Flour", f.dtGRawMaterial.GetRow(0).Cells["Name"].Value);
            Assert.Equal(3m, Convert.ToDecimal(f.dtGRawMaterial.GetRow(0).Cells["Number"].Value));
            f.Close();
        });
    }
}
