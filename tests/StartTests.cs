using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's settings and database maintenance of the File menu: Program Config (config.dat) and Backup Database.</summary>
public class StartTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    static string InNewFolder()
    {
        string strDir = Path.Combine(Path.GetTempPath(), "zvt-start-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strDir);
        return strDir;
    }

    static void Set(fProgramConfig f, string strName, string strValue)
    {
        f.dtGConfig.Row = f.ConfigDataSet.Tables["Config"].Rows.IndexOf(f.ConfigDataSet.Tables["Config"].Select("Name = '" + strName + "'")[0]);
        Control<TextBox>(f, "tbValue").Text = strValue;
    }

    [Fact]
    public void ProgramConfigSavesWhatANewMyClassReadsBack()
    {
        string strCwd = Environment.CurrentDirectory;
        Environment.CurrentDirectory = InNewFolder();
        try
        {
            File.WriteAllLines("config.dat", new[] { "customerdisplayport = com2", "someothersetting = 1" });
            fProgramConfig f = new fProgramConfig { myClass = new MyClass() };
            var messages = StandIns.ClosingMessageBoxes(() =>
            {
                f.Show();
                Assert.Equal("com2", f.ConfigDataSet.Tables["Config"].Select("Name = 'customerdisplayport'")[0]["Value"]);
                Set(f, "printsellpapersize", "3x");
                Control<Button>(f, "btSave").PerformClick();   // a number setting that is no number: its own message, nothing saved
                Set(f, "printsellpapersize", "3");
                Set(f, "defaultmodeisoffline", "yes");
                Set(f, "sellquickservicename", "ค่า บริการ");
                Set(f, "printsellpagesmalltypetoptext", "ร้าน A\r\nโทร 02");
                Control<Button>(f, "btSave").PerformClick();
                f.Close();
            });
            Assert.Equal(new[] { "กรุณาป้อน printsellpapersize เป็นตัวเลข ก่อนกดปุ่ม Save !", "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n" }, messages);
            Assert.Contains("someothersetting = 1", File.ReadAllLines("config.dat"));
            MyClass myClass = new MyClass();
            Assert.True(myClass.bDefaultModeIsOffline);
            Assert.Equal(3, myClass.lPrintSellPaperSize);
            Assert.Equal("ค่า บริการ", myClass.m_strSellQuickServiceName);
            Assert.Equal("ร้าน A\r\nโทร 02", myClass.strPrintSellPageSmallTypeTopText);
            Assert.Equal("com2", myClass.strCustomerDisplayPort);
        }
        finally { Environment.CurrentDirectory = strCwd; }
    }

    [Fact]
    public void BackupDatabaseWritesItsFile()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtbackup");
        string strDir = InNewFolder();
        fBackupDatabase f = new fBackupDatabase { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            f.tbBackupPath.Text = "";
            Control<Button>(f, "btBackup").PerformClick();   // no folder: its own message
            f.tbBackupPath.Text = strDir;
            Control<Button>(f, "btBackup").PerformClick();
            f.Close();
        });
        Assert.Equal("กรุณาป้อน Backup Folder ก่อนกดปุ่ม Backup !", messages[0]);
        Assert.StartsWith("Backup Success -> Data Source : 127.0.0.1, Database Name : " + myClass.m_strDatabaseName, messages[1]);
        string strFile = f.m_strBackupFile.Replace('\\', '/');
        Assert.StartsWith(strDir + "/" + myClass.m_strDatabaseName + " " + DateTime.Now.Year, strFile);
        Assert.True(new FileInfo(strFile).Length > 0);
    }
}
