using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

// The tests share the stand-ins' one SQL server, the vendor database and the current folder: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the stand-ins in stubs/ the way the README starts them (each start script returns once it answers, and does nothing when it already runs).</summary>
public static class StandIns
{
    public static readonly string Root = FindRoot();
    public const string WebRoot = "/tmp/zvt-web";
    public const string EdcDir = "/tmp/zvt-edc";
    public const string DisplayDir = "/tmp/zvt-display";
    static bool s_bSql, s_bWeb, s_bPrinter, s_bEdc, s_bDisplay;
    [ThreadStatic] static bool t_bPtyModemLines;

    static string FindRoot()
    {
        string strDir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "ZenviTraSuite.slnx")))
            strDir = Path.GetDirectoryName(strDir.TrimEnd('/'));
        return strDir;
    }

    public static void StartSql() { if (!s_bSql) { Run("stubs/SqlServer/start.sh"); s_bSql = true; } }

    public static void StartPrinter() { if (!s_bPrinter) { Run("stubs/Printer/start.sh"); s_bPrinter = true; } }

    public static void StartWeb() { if (!s_bWeb) { Directory.CreateDirectory(WebRoot); Run("stubs/Web/start.sh"); s_bWeb = true; } }

    /// <summary>The card terminal on the pseudo-terminal EdcDir/ttyedc (edcport); the card it reads is EdcDir/card.</summary>
    public static void StartEdc() { if (!s_bEdc) { Run("stubs/Edc/start.sh"); s_bEdc = true; } PtyModemLines(); }

    public static void StopEdc() { Run("stubs/Edc/start.sh stop"); s_bEdc = false; }

    /// <summary>The customer display on the pseudo-terminal DisplayDir/ttydisplay (customerdisplayport); what it is sent goes to DisplayDir/display.log.</summary>
    public static void StartDisplay() { if (!s_bDisplay) { Run("stubs/Display/start.sh"); s_bDisplay = true; } PtyModemLines(); }

    [StructLayout(LayoutKind.Sequential)] struct SockFilter { public ushort code; public byte jt, jf; public uint k; public SockFilter(ushort c, byte t, byte f, uint v) { code = c; jt = t; jf = f; k = v; } }
    [StructLayout(LayoutKind.Sequential)] struct SockFprog { public ushort len; public IntPtr filter; }
    [DllImport("libc", SetLastError = true)] static extern int prctl(int option, ulong arg2, ref SockFprog arg3, ulong arg4, ulong arg5);
    [DllImport("libc", SetLastError = true)] static extern int prctl(int option, ulong arg2, ulong arg3, ulong arg4, ulong arg5);
    static readonly SockFilter[] s_aModemLinesFilter = {
        new SockFilter(0x20, 0, 0, 4), new SockFilter(0x15, 0, 2, 0xc000003e),                                 // arch x86_64:
        new SockFilter(0x20, 0, 0, 0), new SockFilter(0x15, 3, 7, 16),                                         //   ioctl is 16
        new SockFilter(0x15, 0, 6, 0xc00000b7), new SockFilter(0x20, 0, 0, 0), new SockFilter(0x15, 0, 4, 29),  // aarch64: 29
        new SockFilter(0x20, 0, 0, 24), new SockFilter(0x15, 1, 0, 0x5415), new SockFilter(0x15, 0, 1, 0x5418), // TIOCMGET, TIOCMSET
        new SockFilter(0x06, 0, 0, 0x00050000), new SockFilter(0x06, 0, 0, 0x7fff0000) };                       // answer 0; the rest runs

    /// <summary>Mono 6.8's SerialPort.Open sets the port's DTR and RTS lines (ioctl TIOCMGET, TIOCMSET) and fails when they fail; a
    /// pseudo-terminal has no modem lines and answers ENOTTY (since Linux 5.13; mono/mono#21203, mended after 6.8). On the calling
    /// thread (the forms') these two ioctls answer 0, as a serial port's driver does, through a seccomp filter; all else runs as it is.</summary>
    static void PtyModemLines()
    {
        if (t_bPtyModemLines) return;
        GCHandle h = GCHandle.Alloc(s_aModemLinesFilter, GCHandleType.Pinned);
        SockFprog prog = new SockFprog { len = (ushort)s_aModemLinesFilter.Length, filter = h.AddrOfPinnedObject() };
        // PR_SET_NO_NEW_PRIVS, then PR_SET_SECCOMP with SECCOMP_MODE_FILTER
        if (prctl(38, 1, 0, 0, 0) != 0 || prctl(22, 2, ref prog, 0, 0) != 0) throw new Exception("seccomp filter: errno " + Marshal.GetLastWin32Error());
        h.Free();
        t_bPtyModemLines = true;
    }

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

    /// <summary>Runs a job, closing each message box that the code shows meanwhile (an error), so that a test fails instead of waiting; gives their texts.</summary>
    public static List<string> ClosingMessageBoxes(Action job)
    {
        List<string> astrTexts = new List<string>();
        using (Timer t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    astrTexts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    f.Close();
                }
            };
            t.Start();
            job();
        }
        return astrTexts;
    }

    /// <summary>A new store database on the SQL stand-in, made as 003's log-in form makes one (CreateDatabase, CreateTable, InitialDatabaseValue); gives 003's MyClass connected to it.</summary>
    public static ZenviTra.MyClass NewStoreDatabase(string strPrefix, string strDataSource = "127.0.0.1")
    {
        StartSql();
        string strDb = strPrefix + DateTime.Now.Ticks;
        ZenviTra.MyClass myClass = new ZenviTra.MyClass { m_strDataSource = strDataSource, m_strDatabaseName = strDb };
        List<string> astrErrors = ClosingMessageBoxes(() => Xunit.Assert.True(myClass.CreateDatabase(strDb) && myClass.CreateTable(strDb) && myClass.InitialDatabaseValue(strDb), "store database " + strDb));
        Xunit.Assert.Empty(astrErrors);
        myClass.ConnectionString = "Data Source=" + strDataSource + ";database=" + strDb + ";uid=" + myClass.m_strUserName + ";pwd=" + myClass.m_strPassword;
        return myClass;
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
