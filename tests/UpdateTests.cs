using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Update = ZenviTraUpdate.ZenviTraUpdate;

/// <summary>005, the updater: created as 003's File > Update Program creates it; it works in the current folder (the program folder).</summary>
public class UpdateTests
{
    static readonly string UpdateDir = Path.Combine(StandIns.WebRoot, "Update");
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // 003 hands over its version and the password that the form's Load expects
    static Update Create() => new Update { m_strCurrentVersion = "5.281.001", m_strPasswordForUseSolnoLio = "PASSWORD_PLACEHOLDER" };

    static object Call(object o, string strMethod, params object[] args) => o.GetType().GetMethod(strMethod, Any).Invoke(o, args);

    /// <summary>Closes each message box that the code shows (recording its text) and, once one was shown, the updater form too.</summary>
    static System.Windows.Forms.Timer Watch(List<string> messages, Form f)
    {
        var t = new System.Windows.Forms.Timer { Interval = 100 };
        DateTime dtEnd = DateTime.Now.AddSeconds(60);
        t.Tick += (s, e) =>
        {
            foreach (Form o in Application.OpenForms.Cast<Form>().ToArray())
                if (o.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)o.GetType().GetField("msgbox_text", Any).GetValue(o));
                    o.Close();
                }
            if ((messages.Count > 0 || DateTime.Now > dtEnd) && f.Visible) f.Close();
        };
        t.Start();
        return t;
    }

    static string InNewFolder()
    {
        string strDir = Path.Combine(Path.GetTempPath(), "zvt-update-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strDir);
        return strDir;
    }

    [Fact]
    public void RefusesForWantOfASubscription()
    {
        StandIns.StartWeb();
        StandIns.CreateVendorDatabase();
        // the vendor database's address is a [host] data source, looked up in ServerIP/<host>.txt
        Directory.CreateDirectory(Path.Combine(StandIns.WebRoot, "DataServer"));
        Directory.CreateDirectory(Path.Combine(StandIns.WebRoot, "ServerIP"));
        File.WriteAllText(Path.Combine(StandIns.WebRoot, "DataServer", "datasource.txt"), "[zvtupdate],1433");
        File.WriteAllText(Path.Combine(StandIns.WebRoot, "ServerIP", "zvtupdate.txt"), "127.0.0.1");
        string strCwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = InNewFolder();
        File.WriteAllText("customercode.dat", "ZVT-TEST-0001");
        var messages = new List<string>();
        try
        {
            using (Update f = Create())
            using (Watch(messages, f))
            {
                f.ShowDialog();
                Assert.Equal("127.0.0.1,1433", f.myClass.m_strDataSourceFenvoNixServer);
                Assert.Equal("ZVT-TEST-0001", f.lbCustomerCode.Text);
            }
        }
        finally { Environment.CurrentDirectory = strCwd; }
        // no Customer row with an update subscription: the program's own refusal
        Assert.Equal(new[] { "ไม่พบรหัสลูกค้าที่ป้อน โปรแกรมไม่สามารถทำรายการต่อได้ !" }, messages);
    }

    /// <summary>Runs what the web client posts back, except the download's completion handler: its next step logs the update to the vendor database and checks the computer (genuine copy), which refuses here.</summary>
    class Hold : SynchronizationContext
    {
        public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
        public Exception Error;
        public override void Post(SendOrPostCallback d, object state)
        {
            if (state is AsyncCompletedEventArgs e) { Error = e.Error; Done.Set(); }
            else d(state);
        }
    }

    [Fact]
    public void DownloadsANewerVersionAndSwapsItIn()
    {
        StandIns.StartWeb();
        Directory.CreateDirectory(UpdateDir);
        File.WriteAllText(Path.Combine(UpdateDir, "latestversion.txt"), "5.281.002\r\n");
        File.WriteAllText(Path.Combine(UpdateDir, "files.txt"), "DataTransmission.exe\n");
        File.WriteAllText(Path.Combine(UpdateDir, "DataTransmission.exe"), "DataTransmission 5.281.002");
        string strCwd = Environment.CurrentDirectory;
        SynchronizationContext old = SynchronizationContext.Current;
        Environment.CurrentDirectory = InNewFolder();
        File.WriteAllText("DataTransmission.exe", "DataTransmission 5.281.001");
        var messages = new List<string>();
        Hold hold = new Hold();
        try
        {
            using (Update f = Create())
            using (Watch(messages, f))
            {
                Call(f, "ZenviTraUpdate_Load", f, EventArgs.Empty);
                Call(f, "CheckLatestVersion");
                Assert.Empty(messages);
                Assert.Equal("5.281.002", f.lbLatestVersion.Text);
                Assert.True(((Button)typeof(Update).GetField("btUpdateNow", Any).GetValue(f)).Enabled);
                // the file list as UpdateNowClick reads it after the subscription and genuine-copy checks
                typeof(Update).GetField("m_strFileNameArray", Any).SetValue(f, new System.Net.WebClient().DownloadString(f.myClass.m_strAddressForSolnoLio + "/files.txt").Trim().Split('\n'));
                SynchronizationContext.SetSynchronizationContext(hold);
                Call(f, "DownloadNextFile");
                Assert.True(hold.Done.Wait(30000));
                Assert.Null(hold.Error);
                Call(f, "SwapInDownloadedFiles");
            }
            Assert.Equal("DataTransmission 5.281.002", File.ReadAllText("DataTransmission.exe"));
            Assert.False(File.Exists("DataTransmission.exe.tmp"));
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(old);
            Environment.CurrentDirectory = strCwd;
        }
    }

    [Fact]
    public void AnEmptyLineInTheFileListIsPassedOverAndTheNextFileDownloaded()
    {
        StandIns.StartWeb();
        Directory.CreateDirectory(UpdateDir);
        File.WriteAllText(Path.Combine(UpdateDir, "FenvoNixAutoBackup.exe"), "FenvoNixAutoBackup 5.281.002");
        string strCwd = Environment.CurrentDirectory;
        SynchronizationContext old = SynchronizationContext.Current;
        Environment.CurrentDirectory = InNewFolder();
        var messages = new List<string>();
        Hold hold = new Hold();
        try
        {
            using (Update f = Create())
            using (Watch(messages, f))
            {
                Call(f, "ZenviTraUpdate_Load", f, EventArgs.Empty);
                // a list with an empty line between its files, as the completion handler leaves it after the first file
                typeof(Update).GetField("m_strFileNameArray", Any).SetValue(f, "DataTransmission.exe\n\nFenvoNixAutoBackup.exe".Split('\n'));
                typeof(Update).GetField("m_iCountFileArray", Any).SetValue(f, 1);
                SynchronizationContext.SetSynchronizationContext(hold);
                Call(f, "DownloadNextFile");
                Assert.True(hold.Done.Wait(30000));
                Assert.Null(hold.Error);
            }
            Assert.Equal("FenvoNixAutoBackup 5.281.002", File.ReadAllText("FenvoNixAutoBackup.exe.tmp"));
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(old);
            Environment.CurrentDirectory = strCwd;
        }
    }
}
