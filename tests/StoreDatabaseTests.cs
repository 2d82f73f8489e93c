using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>003 ZenviTra: a new store database, made through 003's own MyClass as the log-in form's connection editor makes one.</summary>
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
        string strDb = "ZvtStore" + DateTime.Now.Ticks;
        var messages = new List<string>();
        var myClass = new ZenviTra.MyClass();
        using (var t = new Timer { Interval = 100 })
        {
            // a message box that a step shows (its error) is recorded and closed, so that the test fails instead of waiting
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.Close();
                }
            };
            t.Start();
            // fLogIn.btCreateDatabase_Click: resolve a [host] data source, then CreateDatabase, CreateTable, InitialDatabaseValue.
            // The first-run set-up (fLogIn, after the licence check) calls CreateZenviTraUser before these: that step signs in to
            // master with Windows authentication (Integrated Security=SSPI), which Mono's SqlClient does only through Kerberos ("Cannot
            // authenticate using Kerberos" here, with no ticket or SPN), so that one step is left out.
            myClass.m_strDataSource = myClass.GetDataSourceIPAddress("[zvtstore],1433");
            Assert.Equal("127.0.0.1,1433", myClass.m_strDataSource);
            myClass.m_strDatabaseName = strDb;
            Assert.True(myClass.CreateDatabase(strDb), "CreateDatabase");
            Assert.True(myClass.CreateTable(strDb), "CreateTable " + string.Join(" ", messages));
            Assert.True(myClass.InitialDatabaseValue(strDb), "InitialDatabaseValue " + string.Join(" ", messages));
        }
        Assert.Empty(messages);
        using (var conn = new SqlConnection("Data Source=" + myClass.m_strDataSource + ";database=" + strDb + ";uid=" + myClass.m_strUserName + ";pwd=" + myClass.m_strPassword))
        {
            conn.Open();
            Func<string, object> scalar = sql => new SqlCommand(sql, conn).ExecuteScalar();
            Assert.Equal(173, Convert.ToInt32(scalar("SELECT COUNT(*) FROM sys.tables")));
            Assert.Equal(5.281m, scalar("SELECT Version FROM MainStatus"));
            Assert.Equal("Admin", scalar("SELECT Name FROM Officer WHERE OfficerNumber = 1"));
        }
    }
}
