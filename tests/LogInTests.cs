/*
 * Runs the log-in form twice in a new, empty working folder. First the set-up path adds a
 * connection through fConnectionAddEdit, which saves connection.dat; then a second form reads that
 * file and logs the officer in. The earlier working folder is restored in finally, whatever the
 * outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's log-in form: a connection added through its own editor (connection.dat), then the officer Admin logs in.</summary>
public class LogInTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    [Fact]
    public void AConnectionAddedInItsEditorLetsAdminLogIn()
    {
        MyClass store = StandIns.NewStoreDatabase("zvtlogin");
        string strCwd = Environment.CurrentDirectory;
        // connection.dat is read and written in the current folder, so the new folder starts with
        // no such file.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zvt-login-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            // the installer's Add (shown by Admin / setupconnection on the empty list): fConnectionAddEdit, a mistake first, then 127.0.0.1 and the store
            fLogIn fSetup = new fLogIn { myClass = new MyClass() };
            var messages = StandIns.ClosingMessageBoxes(() =>
            {
                fSetup.Show();   // no connection.dat yet: its own error message
                // The editor opened by btAdd is filled from this timer, which does nothing until
                // that form is among the open forms.
                var t = new Timer { Interval = 200 };
                int iStep = 0;
                t.Tick += (s, e) =>
                {
                    fConnectionAddEdit f = Application.OpenForms.OfType<fConnectionAddEdit>().FirstOrDefault();
                    if (f == null) return;
                    f.tbDataSource.Text = "127.0.0.1";
                    f.tbDatabaseName.Text = store.m_strDatabaseName;
                    f.tbBranchNumber.Text = "1";
                    // The first OK carries "x" as the client number and is refused with a message;
                    // the next tick enters 1, and the connection is saved.
                    f.tbClientNumber.Text = iStep++ == 0 ? "x" : "1";
                    f.tbComment.Text = "Store";
                    Control<Button>(f, "btOK").PerformClick();
                };
                t.Start();
                Control<TextBox>(fSetup, "tbUserName").Text = "Admin";
                // The set-up password ends with the current minutes and then hours; at 14:30 it is
                // setupconnection3014.
                Control<TextBox>(fSetup, "tbPassword").Text = "setupconnection" + DateTime.Now.ToString("mmHH");
                Control<Button>(fSetup, "btOK").PerformClick();
                Control<Button>(fSetup, "btAdd").PerformClick();
                t.Dispose();
                fSetup.Close();
            });
            // Two messages: the missing connection.dat on Show and the refused client number.
            Assert.Equal(2, messages.Count);
            Assert.Equal("กรุณาป้อน Client ID (หมายเลขเครื่องในสาขา) เป็นตัวเลขก่อนกดปุ่ม OK !", messages[1]);
            Assert.True(File.Exists("connection.dat"));

            // the officer Admin with a password set by the program's own rule
            StandIns.Sql(store.ConnectionString, "UPDATE Officer SET PW = @p0 WHERE OfficerNumber = 1", store.CalPassword(1, "Admin", "zvt1"));
            fLogIn fLog = new fLogIn { myClass = new MyClass() };
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                fLog.Show();
                Assert.Equal(1, fLog.dtGConnection.RowCount);
                Control<TextBox>(fLog, "tbUserName").Text = "Admin";
                // A wrong password is refused with one message and leaves the dialog result not
                // OK.
                Control<TextBox>(fLog, "tbPassword").Text = "wrong";
                Control<Button>(fLog, "btOK").PerformClick();
                Assert.NotEqual(DialogResult.OK, fLog.DialogResult);
                Control<TextBox>(fLog, "tbPassword").Text = "zvt1";
                Control<Button>(fLog, "btOK").PerformClick();
            });
            Assert.Equal(new[] { "ไม่พบ UserName กับ Password นี้ในระบบ กรุณาลองใหม่อีกครั้ง!" }, messages);
            Assert.Equal(DialogResult.OK, fLog.DialogResult);
            Assert.Equal(1, fLog.lLoginONumber);
            Assert.Equal("Admin", fLog.strOfficerName);
            // Only the first two parts, the data source and the database, are compared.
            Assert.Equal("Data Source=127.0.0.1;database=" + store.m_strDatabaseName, string.Join(";", fLog.myClass.ConnectionString.Split(';').Take(2)));
            Assert.Equal(1, fLog.myClass.BranchNumber);
        }
        finally { Environment.CurrentDirectory = strCwd; }
    }
}
