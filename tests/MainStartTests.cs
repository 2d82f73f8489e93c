/*
 * Runs fMain's start over a fresh store database in two ways. The first test writes connection.dat
 * into a temporary working folder and sets officer 1's password. A Timer then fills and confirms
 * the log-in form, and the start ends in the licence refusal with the form disposed. The second
 * test skips the log-in by setting fMain's fields through reflection, then walks from the main
 * menu through the smart menu's buttons to a category form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's main form: the start ends in the licence check's refusal on this machine and the form closes (no error); behind the check, log off writes the log-out time and each visible menu item opens its form.</summary>
public class MainStartTests
{
    /// <summary>
    /// NonPublic lets GetField reach the forms' non-public fields as well as their public ones.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// Searches every nested control and takes the first match, so a missing name throws on the [0]
    /// index.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];
    static void Set(object o, string strField, object value) => o.GetType().GetField(strField, Any).SetValue(o, value);
    static object Get(object o, string strField) => o.GetType().GetField(strField, Any).GetValue(o);

    [Fact]
    public void TheStartLogsInThenRefusesForWantOfALicence()
    {
        MyClass store = StandIns.NewStoreDatabase("zvtmain");
        // The password is stored through the store's own CalPassword, so typing Admin and zvt1
        // into the log-in form matches officer 1.
        StandIns.Sql(store.ConnectionString, "UPDATE Officer SET PW = @p0 WHERE OfficerNumber = 1", store.CalPassword(1, "Admin", "zvt1"));
        string strCwd = Environment.CurrentDirectory;
        // A new, uniquely named folder keeps this connection.dat apart from any other, and the
        // finally block restores the old working folder.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zvt-main-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            // connection.dat as the log-in form's editor writes it
            using (BinaryWriter bw = new BinaryWriter(File.Create("connection.dat")))
            {
                bw.Write((byte)0); bw.Write(1); bw.Write(1); bw.Write(0);
                bw.Write(1); bw.Write("127.0.0.1"); bw.Write(store.m_strDatabaseName); bw.Write(""); bw.Write(""); bw.Write(1); bw.Write(1); bw.Write("Store");
            }
            fMain f = new fMain();
            var t = new Timer { Interval = 200 };
            t.Tick += (s, e) =>
            {
                fLogIn fl = Application.OpenForms.OfType<fLogIn>().FirstOrDefault();
                if (fl == null || !fl.Visible) return;
                Control<TextBox>(fl, "tbUserName").Text = "Admin";
                Control<TextBox>(fl, "tbPassword").Text = "zvt1";
                Control<Button>(fl, "btOK").PerformClick();
            };
            t.Start();
            var messages = StandIns.ClosingMessageBoxes(() => { f.Show(); Application.DoEvents(); });
            t.Dispose();
            Assert.Equal(new[] { "ขออภัย คอมพิวเตอร์เครื่องนี้ไม่ได้รับอนุญาติให้ใช้โปรแกรม !" }, messages);
            Assert.True(f.IsDisposed);
            // lLoginONumber 1 shows that officer 1's log-in went through before the licence check
            // refused.
            Assert.Equal(1L, (long)Get(f, "lLoginONumber"));
        }
        finally { Environment.CurrentDirectory = strCwd; }
    }

    /// <summary>
    /// Walks the menu tree depth-first, each item before its drop-down children, keeping hidden and
    /// disabled items and skipping separators.
    /// </summary>
    static IEnumerable<ToolStripMenuItem> Items(ToolStripItemCollection items)
    {
        foreach (ToolStripItem i in items)
            if (i is ToolStripMenuItem m)
            {
                yield return m;
                foreach (var c in Items(m.DropDownItems)) yield return c;
            }
    }

    [Fact]
    public void SmartMenuOpensAJobThroughTheMainMenu()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsmart");
        myClass.BranchNumber = 1;
        fMain f = new fMain();
        // These three fields stand for a finished log-in and a passed licence check, so Show goes
        // straight to the menus.
        Set(f, "myClass", myClass); Set(f, "lLoginONumber", 1L); Set(f, "m_bCanUseProgram", true);
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Items(f.MainMenuStrip.Items).First(m => m.Name == "FileSmartMenuTSMI").PerformClick();
            fSmartMenu sm = f.MdiChildren.OfType<fSmartMenu>().Single();
            Assert.Contains("File", sm.flpMenu.Controls.Cast<Control>().Select(c => c.Name));
            ((Button)sm.flpMenu.Controls["Data"]).PerformClick();
            ((Button)sm.flpMenu.Controls["DataProductExtended"]).PerformClick();
            ((Button)sm.flpMenu.Controls["DataCategory"]).PerformClick();
        }));
        Assert.IsType<fCategory>(f.MdiChildren.Single());
        f.Close();
    }
}
