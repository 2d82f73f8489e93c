using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;

// The tests share the stand-ins' one SQL server, the vendor database and the current folder: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the stand-ins in stubs/ the way the README starts them (each start script returns once it answers, and does nothing when it already runs).</summary>
public static class StandIns
{
    public static readonly string Root = FindRoot();
    public const string WebRoot = "/tmp/zvt-web";
    static bool s_bSql, s_bWeb;

    static string FindRoot()
    {
        string strDir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "ZenviTraSuite.slnx")))
            strDir = Path.GetDirectoryName(strDir.TrimEnd('/'));
        return strDir;
    }

    public static void StartSql() { if (!s_bSql) { Run("stubs/SqlServer/start.sh"); s_bSql = true; } }

    public static void StartWeb() { if (!s_bWeb) { Directory.CreateDirectory(WebRoot); Run("stubs/Web/start.sh"); s_bWeb = true; } }

    public const string Master = "Data Source=127.0.0.1;uid=ZenviTra;pwd=x";
    public const string Vendor = "Data Source=127.0.0.1;database=FenvoNixServer;uid=ZenviTra;pwd=x";

    /// <summary>Runs one batch, its values as @p0, @p1 ...</summary>
    public static void Sql(string strConnect, string strSql, params object[] Values)
    {
        using (SqlConnection Conn = new SqlConnection(strConnect))
        {
            Conn.Open();
            SqlCommand Comm = new SqlCommand(strSql, Conn);
            for (int i = 0; i < Values.Length; i++) Comm.Parameters.AddWithValue("@p" + i, Values[i]);
            Comm.ExecuteNonQuery();
        }
    }

    /// <summary>The vendor database (FenvoNixServer) afresh from the stand-in's schema, without rows.</summary>
    public static void CreateVendorDatabase()
    {
        StartSql();
        SqlConnection.ClearAllPools();    // pooled sessions of earlier tests would hold the database that is dropped here
        Sql(Master, "IF DB_ID('FenvoNixServer') IS NOT NULL DROP DATABASE FenvoNixServer\nCREATE DATABASE FenvoNixServer");
        Sql(Vendor, File.ReadAllText(Path.Combine(Root, "stubs/SqlServer/FenvoNixServer.sql")));
    }

    static void Run(string strScript)
    {
        ProcessStartInfo psi = new ProcessStartInfo("bash", Path.Combine(Root, strScript)) { UseShellExecute = false, WorkingDirectory = Root };
        using (Process p = Process.Start(psi))
        {
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception(strScript + " exited with " + p.ExitCode);
        }
    }
}
