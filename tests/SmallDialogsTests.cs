using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra: the small dialogs written from their callers (unit picker, work calendar), on a store database on the SQL stand-in, and picker dialogs opened while the database cannot be reached.</summary>
public class SmallDialogsTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];
    /// <summary>A connection string to a closed port on this machine: a database server that cannot be reached.</summary>
    internal const string UnreachableDatabase = "Data Source=127.0.0.1,1;Initial Catalog=none;User ID=none;Password=none;Connect Timeout=3";

    [Fact]
    public void UnitPickerListsTheSmallUnitFirstAndReturnsTheUnitPicked()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtunit");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m);
            OutsideLibrariesTests.InsertRow(conn, "ProductUnit", "PN", 7, "LUnit", "โหล", "MUnit", "ชิ้น", "NumSPerLUnit", 12m, "Price1", 100m);
        }
        // as fSell.ShowSelectUnit and the *ProductEdit forms call it
        fSelectProductUnit f = new fSelectProductUnit { sPN = "7", sLUnitNow = "ชิ้น", lLoginONumber = 1, myClass = myClass };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Assert.Equal(2, f.dtG01.RowCount);
            Assert.Equal("ชิ้น", f.dtG01.GetRow(f.dtG01.Row).Cells["LUnit"].Value);
            f.dtG01.Row = 1;
            Control<Button>(f, "btOK").PerformClick();
        }));
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal("โหล", f.sLUnit);
        Assert.Equal(12m, myClass.GetNumSPerLUnit(7, f.sLUnit));
    }

    [Fact]
    public void PickerDialogsOnAnUnreachableDatabaseShowTheirErrorAndGiveTheCursorBack()
    {
        MyClass myClass = new MyClass { ConnectionString = UnreachableDatabase };
        // the credit-note picker of a customer receipt, and the colour lists of the stock adjustment's and the purchase's serial dialogs
        foreach (Form f in new Form[] { new fCNCustomerReceiveSelect { myClass = myClass }, new fStockAdjustmentAddSNIn { myClass = myClass }, new fBuyAddSN { myClass = myClass } })
        {
            Assert.Single(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Equal(Cursors.Default, f.Cursor);
            f.Dispose();
        }
    }

    [Fact]
    public void WorkCalendarCreatedForTheYearCountsTheMinutesLateOfAClockIn()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtwork");
        int iYear = DateTime.Now.Year;
        // fWorkCalendar.btCreateWorkCalendar_Click: the year, then mode 0 for the logged-in officer (Admin), 1 to 3 March, 08:00 - 17:00, 15 minutes late allowed
        fWorkCalendarCreateEdit fCreate = new fWorkCalendarCreateEdit { myClass = myClass, lLoginONumber = 1, dtYear = new DateTime(iYear, 1, 1), m_iMode = 0 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fCreate.Show();
            Control<DateTimePicker>(fCreate, "dpStartDate").Value = new DateTime(iYear, 3, 1);
            Control<DateTimePicker>(fCreate, "dpEndDate").Value = new DateTime(iYear, 3, 3);
            Control<TextBox>(fCreate, "tbClockInCanLate").Text = "15";
            Control<Button>(fCreate, "btOK").PerformClick();
        });
        Assert.Equal(new[] { "สร้างตารางการทำงานเสร็จเรียบร้อยแล้ว จำนวน 3 วัน." }, messages);

        // fTimeStamp's clock-in at 08:32 on 2 March, then its CalculateWorkDay on the same transaction
        long lWorkStatus, lRealLate, lLate, lRealEarly, lEarly, lOverTime;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            SqlCommand cmd = conn.CreateCommand();
            cmd.Transaction = conn.BeginTransaction();
            cmd.CommandText = "UPDATE WorkCalendar SET ClockIn = '3-2-" + iYear + " 8:32:00.00' WHERE WorkCalendar.OfficerNumber = 1 AND WorkCalendar.WorkDate = '3-2-" + iYear + " 00:00:00.00'";
            Assert.Equal(1, cmd.ExecuteNonQuery());
            new fWorkCalendarCreateEdit { myClass = myClass }.CalculateWorkDay(cmd, 1, new DateTime(iYear, 3, 2), out lWorkStatus, out lRealLate, out lLate, out lRealEarly, out lEarly, out lOverTime);
            cmd.Transaction.Commit();
            cmd.Transaction = null;
            cmd.CommandText = "SELECT WorkStatus, ClockInRealLate, ClockInLate FROM WorkCalendar WHERE OfficerNumber = 1 AND WorkDate = @d";
            cmd.Parameters.AddWithValue("@d", new DateTime(iYear, 3, 2));
            using (SqlDataReader rd = cmd.ExecuteReader())
            {
                Assert.True(rd.Read());
                Assert.Equal(new[] { 1, 32, 17 }, new[] { rd.GetInt32(0), rd.GetInt32(1), rd.GetInt32(2) });
            }
        }
        Assert.Equal(new long[] { 1, 32, 17, 0, 0, 0 }, new[] { lWorkStatus, lRealLate, lLate, lRealEarly, lEarly, lOverTime });
    }
}
