using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Win32;
using Xunit;

/// <summary>004 FenvoNixAutoBackup: the backup and the WAN-IP report through the form's own code, against the stand-ins.</summary>
public class AutoBackupTests
{
    static readonly string[] s_strStoreDatabases = { "zvtautobackupa", "zvtautobackupb" };

    /// <summary>A program folder holding connection.dat with one "(local)" server row, in the layout that 003's
    /// fLogIn.SaveConnectionToFile writes (format 1; 003's login form is not driven here, so the bytes are written here).</summary>
    static string ProgramFolder()
    {
        string strDir = Path.Combine(Path.GetTempPath(), "zvt-autobackup-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strDir);
        using (BinaryWriter bw = new BinaryWriter(File.Create(Path.Combine(strDir, "connection.dat")), Encoding.UTF8))
        {
            bw.Write((byte)0); bw.Write(1); bw.Write(1); bw.Write(0);
            bw.Write(1); bw.Write("(local)"); bw.Write(s_strStoreDatabases[0]); bw.Write(""); bw.Write(""); bw.Write(1); bw.Write(1); bw.Write("");
        }
        return strDir;
    }

    /// <summary>The form as the program starts it, reading its files from strDir (its Application.StartupPath + "\\"), after Load.</summary>
    static ZenviTraAutoBackup.ZenviTraAutoBackup StartForm(string strDir)
    {
        var Form = new ZenviTraAutoBackup.ZenviTraAutoBackup();
        typeof(ZenviTraAutoBackup.ZenviTraAutoBackup).GetField("m_strApplicationStartupPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, strDir + "\\");
        Form.Show();
        return Form;
    }

    static void Run(ZenviTraAutoBackup.ZenviTraAutoBackup Form, string strMethod) =>
        typeof(ZenviTraAutoBackup.ZenviTraAutoBackup).GetMethod(strMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, null);

    [Fact]
    public void BackupWritesOneFilePerStoreDatabaseIntoADatedFolderAndKeepsTheNewest20()
    {
        StandIns.StartSql();
        foreach (string strDb in s_strStoreDatabases)
            StandIns.Sql(StandIns.Master, "IF DB_ID(@p0) IS NULL CREATE DATABASE [" + strDb + "]", strDb);
        string strDir = ProgramFolder();
        string strBackupDir = Path.Combine(strDir, "Database Backup");
        // 21 earlier runs, so with this run's folder the two oldest are past the 20 kept.
        for (int i = 0; i < 21; i++)
        {
            string strOld = Path.Combine(strBackupDir, "AutoBackup2020010100" + i.ToString("00"));
            Directory.CreateDirectory(strOld);
            File.WriteAllText(Path.Combine(strOld, "old"), "x");
        }
        // A server PC ("(local)" in connection.dat) gets the autostart entry at each backup.
        RegistryKey Run = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
        Run.DeleteValue("ZenlaTro", false);

        var Form = StartForm(strDir);
        try
        {
            DateTime dtStart = DateTime.Now;
            AutoBackupTests.Run(Form, "BackupDatabase");

            string[] strFolders = Directory.GetDirectories(strBackupDir).Select(Path.GetFileName).OrderBy(s => s).ToArray();
            Assert.Equal(20, strFolders.Length);
            Assert.DoesNotContain("AutoBackup202001010000", strFolders);
            Assert.DoesNotContain("AutoBackup202001010001", strFolders);
            string strRun = strFolders.Last();
            Assert.StartsWith("AutoBackup" + dtStart.ToString("yyyyMMdd"), strRun);
            string[] strFiles = Directory.GetFiles(Path.Combine(strBackupDir, strRun)).Select(Path.GetFileName).ToArray();
            foreach (string strDb in s_strStoreDatabases)
                Assert.Contains(strFiles, f => f.StartsWith(strDb + " " + dtStart.ToString("yyyy-MM-dd")) && new FileInfo(Path.Combine(strBackupDir, strRun, f)).Length > 0);
            Assert.True(File.Exists(Path.Combine(strDir, "autobackuplastbackup.dat")));
            Assert.Equal(System.Windows.Forms.Application.ExecutablePath, Run.GetValue("ZenlaTro"));
        }
        finally
        {
            Form.Dispose();
            Run.DeleteValue("ZenlaTro", false);
            Directory.Delete(strDir, true);
        }
    }

    [Fact]
    public void WanIpReportWritesThePublicIpIntoTheVendorCustomerRow()
    {
        StandIns.StartWeb();
        StandIns.CreateVendorDatabase();
        StandIns.Sql(StandIns.Vendor, "INSERT INTO Customer(ID,CustomerCode,Name) VALUES(4,@p0,N'Test Shop')", "C0004");
        string strDir = ProgramFolder();
        File.WriteAllText(Path.Combine(strDir, "customercode.dat"), "C0004\r\n");

        // App.config points the public-IP look-up at the web stand-in and the DDNS server at the SQL stand-in.
        var Form = StartForm(strDir);
        try
        {
            AutoBackupTests.Run(Form, "UpdateDDNS");
        }
        finally
        {
            Form.Dispose();
            Directory.Delete(strDir, true);
        }
        using (SqlConnection Conn = new SqlConnection(StandIns.Vendor))
        {
            Conn.Open();
            SqlCommand Comm = new SqlCommand("SELECT RTRIM(ServerWANIP) AS 'ServerWANIP', DATEDIFF(minute, DDNSLastUpdate, GETDATE()) AS 'Age' FROM Customer WHERE ID = 4", Conn);
            using (SqlDataReader Read = Comm.ExecuteReader())
            {
                Assert.True(Read.Read());
                Assert.Equal("127.0.0.1", Read.GetString(0));
                Assert.InRange(Read.GetInt32(1), 0, 1);
            }
        }
    }
}
