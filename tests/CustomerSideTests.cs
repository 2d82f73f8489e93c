using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra, the customer side: cashier shift, money cards, billing note, on a store database on the SQL stand-in.</summary>
public class CustomerSideTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    static object Scalar(MyClass myClass, string strSql)
    {
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return new SqlCommand(strSql, conn).ExecuteScalar(); }
    }

    /// <summary>Runs a job, answering each message box the code shows with OK; gives their texts.</summary>
    static List<string> AnsweringOK(Action job)
    {
        List<string> astrTexts = new List<string>();
        using (Timer t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    astrTexts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.DialogResult = DialogResult.OK;
                }
            };
            t.Start();
            job();
        }
        return astrTexts;
    }

    [Fact]
    public void ShiftOpenedThenClosedIsListedWithItsCash()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvta15shift");
        // as the menu Sell > Open Working Time creates it
        fWorkingTimeOpen fOpen = new fWorkingTimeOpen { myClass = myClass, lLoginONumber = 1 };
        var messages = AnsweringOK(() =>
        {
            fOpen.Show();
            fOpen.tbStartCash.Text = "1000";
            Control<Button>(fOpen, "btOK").PerformClick();
        });
        Assert.Equal("บันทึกรายการเรียบร้อยแล้ว", messages.Last());
        Assert.True(myClass.IsWorkingTimeOpen(myClass.BranchNumber));
        Assert.Equal(1000m, Scalar(myClass, "SELECT Balance FROM Drawer WHERE OpenType = 7"));

        // a second open while the shift is open gets the form's refusal
        messages = StandIns.ClosingMessageBoxes(() => new fWorkingTimeOpen { myClass = myClass, lLoginONumber = 1 }.Show());
        Assert.Equal(new[] { "ไม่สามารถเปิดกะได้ เนื่องจากได้ทำการเปิดกะไว้แล้ว !\nกรุณาปิดกะ ก่อนเปิดกะใหม่" }, messages);

        fWorkingTimeClose fClose = new fWorkingTimeClose { myClass = myClass, lLoginONumber = 1 };
        messages = AnsweringOK(() =>
        {
            fClose.Show();
            fClose.tbSendCash.Text = "600";
            fClose.tbDrawerCash.Text = "400";
            Control<Button>(fClose, "btOK").PerformClick();
        });
        Assert.False(myClass.IsWorkingTimeOpen(myClass.BranchNumber));
        Assert.Equal(600m, Scalar(myClass, "SELECT SendCash FROM WorkingTime WHERE ID = 1 AND Finish = 1"));

        fWorkingTimeDetail fList = new fWorkingTimeDetail { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => fList.Show()));
        Assert.Equal(1, fList.dtG01.RowCount);
        Assert.Equal(1000m, fList.dtG01.GetRow(0).Cells["StartCash"].Value);
    }
}
