/*
 * Drives the DataTransmission form's download, upload, sale-cancel, host look-up and settings code
 * through reflection, against pairs of new store databases on the local SQL Server, and checks
 * rows on both sides afterwards. Each test makes its databases through NewStoreDatabase, which
 * records their names so Dispose can drop them. The Scalar and Insert helpers open a connection
 * per call and bind values as @p0, @p1 and so on, in order.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class DataTransmissionTests : IDisposable
{
    const string DataSource = "127.0.0.1";
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    readonly System.Collections.Generic.List<string> m_astrDatabases = new System.Collections.Generic.List<string>();

    /// <summary>
    /// SQL Server will not drop a database that a connection still holds open, and pooled
    /// connections stay open after the using blocks end. So the pools are cleared first, and then
    /// each recorded database is dropped.
    /// </summary>
    public void Dispose()
    {
        SqlConnection.ClearAllPools();
        foreach (string strDb in m_astrDatabases) Scalar("master", "DROP DATABASE [" + strDb + "]");
    }

    /// <summary>A new store database, made as 003's log-in form makes one, dropped after the test.</summary>
    string NewStoreDatabase(string strPrefix)
    {
        string strDb = StandIns.NewStoreDatabase(strPrefix, DataSource).m_strDatabaseName;
        m_astrDatabases.Add(strDb);
        return strDb;
    }

    static SqlConnection Open(string strDb)
    {
        SqlConnection conn = new SqlConnection("Data Source=" + DataSource + ";database=" + strDb + ";uid=<USERNAME>;pwd=<PASSWORD>");
        conn.Open();
        return conn;
    }

    static object Scalar(string strDb, string strSql, params object[] aValues)
    {
        // Each call opens and closes its own connection, so no two statements share a transaction.
        // The result is the first column of the first row, or null when no row comes back.
        using (SqlConnection conn = Open(strDb))
        {
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = strSql;
            // Values bind by position: the first is @p0, the second @p1, and so on.
            for (int i = 0; i < aValues.Length; i++) cmd.Parameters.AddWithValue("@p" + i, aValues[i]);
            return cmd.ExecuteScalar();
        }
    }

    static void Insert(string strDb, string strTable, string strColumns, params object[] aValues)
    {
        // The placeholder list is built to match the values: three values give
        // VALUES(@p0,@p1,@p2), which Scalar binds in the same order. The column list must
        // therefore name the columns in the order of the values.
        Scalar(strDb, "INSERT INTO " + strTable + "(" + strColumns + ") VALUES(" + string.Join(",", aValues.Select((v, i) => "@p" + i)) + ")", aValues);
    }

    /// <summary>The form as the program starts it (Load builds the log grid; Shown hides it to the tray), with the four connection boxes filled.</summary>
    static DataTransmission.DataTransmission NewForm(string strServerDb, string strClientDb)
    {
        DataTransmission.DataTransmission f = new DataTransmission.DataTransmission();
        // Show comes first, so the form's own start-up code has run before the four boxes get the
        // test's values.
        f.Show();
        f.tbDataSourceServer.Text = DataSource;
        f.tbDatabaseNameServer.Text = strServerDb;
        f.tbDataSourceClient.Text = DataSource;
        f.tbDatabaseNameClient.Text = strClientDb;
        return f;
    }

    /// <summary>
    /// Finds the method by name among public and non-public instance methods. An object[] passed as
    /// aArgs goes to Invoke as it is, so values written to out or ref parameters show up in that
    /// array.
    /// </summary>
    static object Call(object o, string strMethod, params object[] aArgs) => o.GetType().GetMethod(strMethod, Any).Invoke(o, aArgs);

    static string Detail(object f) => ((Label)f.GetType().GetField("lbDetail", Any).GetValue(f)).Text;

    [Fact]
    public void DownloadCopiesMasterRowsFromServerToClient()
    {
        string strServer = NewStoreDatabase("dtserver"), strClient = NewStoreDatabase("dtclient");
        // The server's customer 1 is renamed and the client's Branch table is emptied, so both
        // checks below pass only if the download copied these rows over.
        Scalar(strServer, "UPDATE Customer SET Name = @p0 WHERE CustomerNumber = 1", "from the server");
        Scalar(strClient, "DELETE FROM Branch");

        DataTransmission.DataTransmission f = NewForm(strServer, strClient);
        Call(f, "DownloadClick");

        Assert.Contains("Download Success", Detail(f));
        Assert.Equal("from the server", Convert.ToString(Scalar(strClient, "SELECT Name FROM Customer WHERE CustomerNumber = 1")).TrimEnd());
        Assert.Equal(Convert.ToInt32(Scalar(strServer, "SELECT COUNT(*) FROM Branch")), Convert.ToInt32(Scalar(strClient, "SELECT COUNT(*) FROM Branch")));
    }

    static void ParkSale(string strClient)
    {
        // One parked sale of branch 1: a bill of 100 at 7% VAT (93.46 before VAT plus 6.54 VAT),
        // with one SellD line of one unit at 100.
        DateTime dtNow = DateTime.Now;
        Insert(strClient, "Sell", "BranchNumber,ClientNumber,SellNumber,DocNumber,EditCount,CustomerNumber,OfficerNumber,BillNumber,Credit,VatType,PayType,Cash,DCPMT,Money,DCPercent,DCCash,DiscountMoney,ChargePercent,ChargeMoney,AdjustMoney,PercentVat,DateTime,Paid,PaidMoney,Profit,ProfitVat,PriceNV,PriceV,PriceBV,PriceVat,TotalPrice,CONumber,UONumber,CTime,UTime",
            1, 1, 1, 1, 0, 1, 1, "OFF-1", 0, 1, 1, 100m, 0m, 100m, 0m, 0m, 0m, 0m, 0m, 0m, 7m, dtNow, 1, 100m, 0m, 0m, 0m, 100m, 93.46m, 6.54m, 100m, 1, 1, dtNow, dtNow);
        Insert(strClient, "SellD", "BranchNumber,SellNumber,Type,Item,SItem,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice,VatStatus",
            1, 1, 1, 1, 0, 1, 1m, "pcs", 1m, 100m, 0m, "", 0m, 100m, 100m, 1);
    }

    [Fact]
    public void UploadMovesParkedSaleFromClientToServer()
    {
        string strServer = NewStoreDatabase("dtserver"), strClient = NewStoreDatabase("dtclient");
        ParkSale(strClient);

        // Begins behind UploadClick's checks of the server's version, expiry and ALPA rows, on connections opened as UploadClick opens them.
        DataTransmission.DataTransmission f = NewForm(strServer, strClient);
        using (SqlConnection connServer = Open(strServer), connClient = Open(strClient))
            Call(f, "UploadData", connServer, connClient, connServer.CreateCommand(), connClient.CreateCommand(), false, true, "");

        Assert.Contains("Upload Success", Detail(f));
        // After the upload the client's Sell table is empty, and the server holds the sale with
        // its bill number and its one line.
        Assert.Equal(0, Convert.ToInt32(Scalar(strClient, "SELECT COUNT(*) FROM Sell")));
        Assert.Equal("OFF-1", Convert.ToString(Scalar(strServer, "SELECT BillNumber FROM Sell WHERE BranchNumber = 1")).TrimEnd());
        Assert.Equal(1, Convert.ToInt32(Scalar(strServer, "SELECT COUNT(*) FROM SellD WHERE BranchNumber = 1")));

        // the sale cancelled on the server puts its 2 back on a sold-out lot (Stock row holding 0), in that one row
        Insert(strServer, "Stock", "BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime", 1, 1, 9, 1, 0m, 0m, 0m, 50m, 7m, DateTime.Now);
        // The SellStock row ties 2 units of the uploaded sale to that lot (BillType 1, BillNumber
        // 9), bought at 50 and sold at 100.
        Insert(strServer, "SellStock", "BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime", 1, Scalar(strServer, "SELECT SellNumber FROM Sell"), 1, 9, 1, 2m, 50m, 7m, 100m, 7m, DateTime.Now);
        using (SqlConnection connServer = Open(strServer))
            Call(f, "DeleteSellServer", connServer.CreateCommand(), 1L, Convert.ToInt64(Scalar(strServer, "SELECT SellNumber FROM Sell")), 1L);
        // The lot held 0, so a sum of 2 shows that the cancellation put back exactly the 2 units
        // SellStock recorded.
        Assert.Equal(2m, Convert.ToDecimal(Scalar(strServer, "SELECT SUM(Number) FROM Stock WHERE BillType = 1 AND BillNumber = 9")));
    }

    [Fact]
    public void UploadIsRefusedWhileTheServerHasNoExpiryAndKeepsTheParkedSale()
    {
        string strServer = NewStoreDatabase("dtserver"), strClient = NewStoreDatabase("dtclient");
        ParkSale(strClient);

        DataTransmission.DataTransmission f = NewForm(strServer, strClient);
        // A new store database has no expiry date set, so UploadClick stops at that check and the
        // label says so.
        Call(f, "UploadClick");

        Assert.Contains("expire date is not set", Detail(f));
        Assert.Equal(1, Convert.ToInt32(Scalar(strClient, "SELECT COUNT(*) FROM Sell")));
        Assert.Equal(0, Convert.ToInt32(Scalar(strServer, "SELECT COUNT(*) FROM Sell")));
    }

    [Fact]
    public void HostDataSourceIsLookedUpThroughTheSetting()
    {
        StandIns.StartWeb();
        Directory.CreateDirectory(Path.Combine(StandIns.WebRoot, "ServerIP"));
        File.WriteAllText(Path.Combine(StandIns.WebRoot, "ServerIP", "dtshop.txt"), "127.0.0.1");

        object[] aArgs = { 1L, "[dtshop]\\SQLEXPRESS", null, null };
        Assert.True((bool)Call(new DataTransmission.DataTransmission(), "GetDataSourceType", aArgs), (string)aArgs[3]);
        Assert.Equal("127.0.0.1\\SQLEXPRESS", aArgs[2]);
    }

    [Fact]
    public void SavedSettingsAreReadBackAtTheNextStart()
    {
        // A settings file unique to this run, so the form's usual file is neither read nor
        // overwritten.
        string strFile = Path.Combine(Path.GetTempPath(), "datatransmission" + DateTime.Now.Ticks + ".dat");
        DataTransmission.DataTransmission f = NewForm("StoreServer", "StoreClient");
        f.GetType().GetField("m_strDataTransmissionFileName", Any).SetValue(f, strFile);
        f.tbDownloadTime.Text = "20";
        f.tbUploadTime.Text = "3";
        Call(f, "SaveDataTransmissionToFile");

        DataTransmission.DataTransmission g = new DataTransmission.DataTransmission();
        // The second form reads the same file when shown, so its boxes hold what the first form
        // saved.
        g.GetType().GetField("m_strDataTransmissionFileName", Any).SetValue(g, strFile);
        g.Show();
        // The upload time typed as 3 is expected back as 10, while the download time comes back as
        // typed.
        Assert.Equal(new[] { DataSource, "StoreServer", DataSource, "StoreClient", "20", "10" },
            new[] { g.tbDataSourceServer.Text, g.tbDatabaseNameServer.Text, g.tbDataSourceClient.Text, g.tbDatabaseNameClient.Text, g.tbDownloadTime.Text, g.tbUploadTime.Text });
        File.Delete(strFile);
    }
}
