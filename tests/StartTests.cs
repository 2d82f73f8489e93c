/*
 * Drives the log-in connection editor and three File-menu forms: the program settings, the
 * database backup and the website export. Each test shows a form, fills its controls, presses its
 * buttons, then checks the message box texts the run raised and what reached disk or the database.
 * The helpers find a control by name anywhere in a form's nested controls, make a fresh temp
 * folder per test, and point the settings grid at a named row before its value box is edited. The
 * settings test changes the process's current directory and restores it in finally; the other form
 * tests each get a new store database.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's File menu: Program Config (config.dat), Backup Database, Export Data To Website; the log-in form's connection editor.</summary>
public class StartTests
{
    /// <summary>
    /// Controls.Find with searchAllChildren true also searches nested panels and group boxes.
    /// Indexing [0] throws when no control has that name, and the cast throws when the control
    /// found is of another type.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    static string InNewFolder()
    {
        // A GUID in N format is 32 hex digits with no dashes, so every call gets a folder name no
        // other test shares.
        string strDir = Path.Combine(Path.GetTempPath(), "zvt-start-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(strDir);
        return strDir;
    }

    static void Set(fProgramConfig f, string strName, string strValue)
    {
        // Moves the grid's current row to the Config row whose Name matches, so the value box then
        // edits that row. The name goes into the DataTable.Select filter between single quotes as
        // it stands, so it must not contain a quote. Select(...)[0] throws when no row has that
        // name.
        f.dtGConfig.Row = f.ConfigDataSet.Tables["Config"].Rows.IndexOf(f.ConfigDataSet.Tables["Config"].Select("Name = '" + strName + "'")[0]);
        Control<TextBox>(f, "tbValue").Text = strValue;
    }

    [Fact]
    public void ProgramConfigSavesWhatANewMyClassReadsBack()
    {
        string strCwd = Environment.CurrentDirectory;
        // config.dat is written here and read back by a relative path, so the test works in an
        // empty folder. The finally block puts the old directory back even when an assert fails.
        Environment.CurrentDirectory = InNewFolder();
        try
        {
            // The form must show the display port from this file, and the second line, which has
            // no row in the form, must still be in the file after the save.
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
                // A value holding CR LF must come back whole from a new MyClass, so the save has
                // to keep it as one setting.
                Set(f, "printsellpagesmalltypetoptext", "ร้าน A\r\nโทร 02");
                Control<Button>(f, "btSave").PerformClick();
                f.Close();
            });
            // There are exactly two boxes: the number error from the first Save and the success
            // text from the second. The trailing newline is part of the expected text.
            Assert.Equal(new[] { "กรุณาป้อน printsellpapersize เป็นตัวเลข ก่อนกดปุ่ม Save !", "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n" }, messages);
            Assert.Contains("someothersetting = 1", File.ReadAllLines("config.dat"));
            // A new MyClass reads the settings again from the current folder, so these asserts
            // show the values were written to disk and not only held by the form.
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
            // The path is cleared first, so the form's missing-folder message is checked before a
            // real backup runs.
            f.tbBackupPath.Text = "";
            Control<Button>(f, "btBackup").PerformClick();   // no folder: its own message
            f.tbBackupPath.Text = strDir;
            Control<Button>(f, "btBackup").PerformClick();
            f.Close();
        });
        Assert.Equal("กรุณาป้อน Backup Folder ก่อนกดปุ่ม Backup !", messages[0]);
        Assert.StartsWith("Backup Success -> Data Source : 127.0.0.1, Database Name : " + myClass.m_strDatabaseName, messages[1]);
        // Backslashes become slashes so that the name can be compared with strDir. The expected
        // name is the folder, the database name, a space and the current year.
        string strFile = f.m_strBackupFile.Replace('\\', '/');
        Assert.StartsWith(strDir + "/" + myClass.m_strDatabaseName + " " + DateTime.Now.Year, strFile);
        // A non-empty file shows the backup was really written and not only reported.
        Assert.True(new FileInfo(strFile).Length > 0);
    }

    [Fact]
    public void ExportToWebsiteWritesTheProductsShownOnTheWeb()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtweb");
        using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // PN 7 has ShowOnWeb 1 and PN 8 has ShowOnWeb 0, so the grid and the export must hold
            // only the pen.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m, "ShowOnWeb", 1, "WebDetail", "blue ink", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 8, "Name", "Ink", "ShowOnWeb", 0, "Status", DBNull.Value);
        }
        string strFile = Path.Combine(InNewFolder(), "website.xml");
        fExportToWebsite f = new fExportToWebsite { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Assert.Equal(1, f.dtGProduct.RowCount);
            // ExportToFile is called with a path directly, so no save dialog opens; the file is
            // then read back as a DataSet.
            f.ExportToFile(strFile);
            f.Close();
        }));
        System.Data.DataSet ds = new System.Data.DataSet();
        ds.ReadXml(strFile);
        // The first Product row of the XML must carry the pen's PN, name and web detail, which
        // shows those columns keep their names in the export.
        Assert.Equal(new object[] { 7, "Pen", "blue ink" }, new object[] { ds.Tables["Product"].Rows[0]["PN"], ds.Tables["Product"].Rows[0]["Name"], ds.Tables["Product"].Rows[0]["WebDetail"] });
    }

    [Fact]
    public void ConnectionEditorRefusesAClientNumberThatIsNoNumber()
    {
        // as fLogIn.AddConnection opens it; the log-in form writes connection.dat from the boxes after OK
        fConnectionAddEdit f = new fConnectionAddEdit { iMode = 0, myClass = new MyClass() };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // The spaces around the address are deliberate: the last assert expects the text
            // trimmed after OK.
            f.tbDataSource.Text = " 127.0.0.1 ";
            f.tbDatabaseName.Text = "Store";
            f.tbBranchNumber.Text = "1";
            f.tbClientNumber.Text = "one";
            Control<Button>(f, "btOK").PerformClick();
            // A refused OK must leave DialogResult unset, so a caller waiting on the dialog does
            // not take the boxes' values.
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            f.tbClientNumber.Text = "2";
            Control<Button>(f, "btOK").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาป้อน Client ID (หมายเลขเครื่องในสาขา) เป็นตัวเลขก่อนกดปุ่ม OK !" }, messages);
        Assert.Equal(DialogResult.OK, f.DialogResult);
        Assert.Equal(new[] { "127.0.0.1", "Store", "1", "2" }, new[] { f.tbDataSource.Text, f.tbDatabaseName.Text, f.tbBranchNumber.Text, f.tbClientNumber.Text });
    }
}
