using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>003 ZenviTra: a new store database, made through 003's own MyClass as the log-in form's connection editor makes one; clearing its data (fClearData).</summary>
public class StoreDatabaseTests
{
    [Fact]
    public void CreatesTheStoreDatabaseWithAllTablesAndInitialValues()
    {
        StandIns.StartSql();
        StandIns.StartWeb();
        // the connection's data source names a [host], whose address the web stand-in serves in ServerIP/<host>.txt
        Directory.CreateDirectory(Path.Combine(StandIns.WebRoot, "ServerIP"));
        File.WriteAllText(Path.Combine(StandIns.WebRoot, "ServerIP", "zvtstore.txt"), "127.0.0.1");
        // fLogIn.btCreateDatabase_Click: resolve a [host] data source, then CreateDatabase, CreateTable, InitialDatabaseValue.
        // The first-run set-up (fLogIn, after the licence check) calls CreateZenviTraUser before these: that step signs in to
        // master with Windows authentication (Integrated Security=SSPI), which Mono's SqlClient does only through Kerberos ("Cannot
        // authenticate using Kerberos" here, with no ticket or SPN), so that one step is left out.
        string strDataSource = new ZenviTra.MyClass().GetDataSourceIPAddress("[zvtstore],1433");
        Assert.Equal("127.0.0.1,1433", strDataSource);
        ZenviTra.MyClass myClass = StandIns.NewStoreDatabase("ZvtStore", strDataSource);
        using (var conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            Func<string, object> scalar = sql => new SqlCommand(sql, conn).ExecuteScalar();
            Assert.Equal(173, Convert.ToInt32(scalar("SELECT COUNT(*) FROM sys.tables")));
            Assert.Equal(5.281m, scalar("SELECT Version FROM MainStatus"));
            Assert.Equal("Admin", scalar("SELECT Name FROM Officer WHERE OfficerNumber = 1"));
        }
    }

    [Fact]
    public void ClearDataEmptiesTheChosenDataOnlyWhenTheWarningIsAnsweredYes()
    {
        ZenviTra.MyClass myClass = StandIns.NewStoreDatabase("ZvtClear");
        Func<string, int> count = strTable => { using (var conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM " + strTable, conn).ExecuteScalar()); } };
        using (var conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "Status", DBNull.Value);
        }
        var fClear = new ZenviTra.fClearData { myClass = myClass };
        Func<string, object> control = strName => typeof(ZenviTra.fClearData).GetField(strName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fClear);
        bool bYes = false;
        List<string> messages;
        using (var t = new Timer { Interval = 100 })
        {
            // the warning that fClearData shows before it deletes is answered No, then Yes
            t.Tick += (s, e) => { foreach (var w in Application.OpenForms.OfType<ZenviTra.fWarningMessage>().ToArray()) (bYes ? w.btOK : w.btCancel).PerformClick(); };
            t.Start();
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                fClear.Show();
                ((CheckBox)control("cbSell")).Checked = true;
                ((TextBox)control("tbConfirmCode")).Text = ((Label)control("lbConfirmCode")).Text;
                ((Button)control("btOK")).PerformClick();
                Assert.Equal(1, count("Sell"));
                Assert.True(fClear.Visible);
                bYes = true;
                ((Button)control("btOK")).PerformClick();
            });
        }
        Assert.Equal(0, count("Sell"));
        Assert.Equal(1, count("Officer WHERE Name = 'Admin'"));
        Assert.Equal(new[] { "โปรแกรมได้ทำการล้างข้อมูล ตามที่ได้เลือกไว้\nเสร็จเรียบร้อยแล้ว." }, messages);
        Assert.False(fClear.Visible);
    }
}
