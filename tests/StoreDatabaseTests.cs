using System;
using System.Data.SqlClient;
using System.IO;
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
}
