using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.Win32;
using Xunit;

/// <summary>004 FenvoNixAutoBackup: the backup job through the form's own code, against the SQL stand-in.</summary>
public class AutoBackupTests
{
    static readonly string[] s_strStoreDatabases = { "zvtautobackupa", "zvtautobackupb" };

    [Fact]
    public void BackupWritesOneFilePerStoreDatabaseIntoADatedFolderAndKeepsTheNewest20()
    {
        StandIns.StartSql();
        using (SqlConnection Conn = new SqlConnection("Data Source=127.0.0.1;uid=ZenviTra;pwd=<db-password>"))
        {
            Conn.Open();
            foreach (string strDb in s_strStoreDatabases)
            {
                SqlCommand Comm = new SqlCommand("SELECT COUNT(*) FROM master.sys.databases WHERE [name] = @name", Conn);
                Comm.Parameters.AddWithValue("@name", strDb);
                if (Convert.ToInt32(Comm.ExecuteScalar()) == 0)
                    new SqlCommand("CREATE DATABASE [" + strDb + "]", Conn).ExecuteNonQuery();
            }
        }

        // The program folder: connection.dat with a "(local)" server row, in the layout that 003's
        // fLogIn.SaveConnectionToFile writes (format 1; 003 does not build yet, so the bytes are written here).
        string strDir = Path.Combine(Path.GetTempPath(), "zvt-autobackup-" + Guid.NewGuid().ToString("N"));
        string strBackupDir = Path.Combine(strDir, "Database Backup");
        Directory.CreateDirectory(strDir);
        using (BinaryWriter bw = new BinaryWriter(File.Create(Path.Combine(strDir, "connection.dat")), Encoding.UTF8))
        {
            bw.Write((byte)0); bw.Write(1); bw.Write(1); bw.Write(0);
            bw.Write(1); bw.Write("(local)"); bw.Write(s_strStoreDatabases[0]); bw.Write(""); bw.Write(""); bw.Write(1); bw.Write(1); bw.Write("");
        }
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
        var Form = new ZenviTraAutoBackup.ZenviTraAutoBackup();
        try
        {
            // The form reads its files from its start folder (Application.StartupPath + "\\").
            typeof(ZenviTraAutoBackup.ZenviTraAutoBackup).GetField("m_strApplicationStartupPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, strDir + "\\");
            Form.Show();
            DateTime dtStart = DateTime.Now;
            typeof(ZenviTraAutoBackup.ZenviTraAutoBackup).GetMethod("BackupDatabase", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, null);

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
}
