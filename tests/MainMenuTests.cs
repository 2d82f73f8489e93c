using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's main form begun behind the licence check: the state fMain_Load leaves after the log-in form and a passed check, on a store database.</summary>
public class MainMenuTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    internal static fMain StartedMain(MyClass myClass)
    {
        fMain f = new fMain();
        typeof(fMain).GetField("myClass", Any).SetValue(f, myClass);
        typeof(fMain).GetField("lLoginONumber", Any).SetValue(f, 1L);
        typeof(fMain).GetField("m_bCanUseProgram", Any).SetValue(f, true);
        myClass.m_bCanUseProgram = true;
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        return f;
    }

    internal static IEnumerable<ToolStripMenuItem> Leaves(ToolStripItemCollection items)
    {
        foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
        {
            if (!item.Available || !item.Enabled) continue;
            if (item.DropDownItems.Count == 0) yield return item;
            else foreach (ToolStripMenuItem leaf in Leaves(item.DropDownItems)) yield return leaf;
        }
    }

    [Fact]
    public void EveryVisibleMenuItemOpensItsFormWithoutAnError()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtmenu");
        myClass.BranchNumber = 1;
        fMain fMainForm = StartedMain(myClass);
        MenuStrip menu = fMainForm.menuStrip1;
        string[] astrNotAForm = { "FileLogOffTSMI", "FileExitTSMI", "WindowsCascadeTSMI", "WindowsTileHorizontalTSMI", "WindowsTileVerticalTSMI", "HelpOnlineHelpTSMI", "HelpOnlineVideoHelpTSMI" };
        List<string> astrFailed = new List<string>();
        int iClicked = 0;
        foreach (ToolStripMenuItem item in Leaves(menu.Items).ToList())
        {
            if (astrNotAForm.Contains(item.Name)) continue;
            List<string> astrDialogs = new List<string>();
            // a dialog that a menu shows is closed once it is up
            using (Timer t = new Timer { Interval = 150 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm").ToArray())
                    {
                        astrDialogs.Add(f.GetType().Name);
                        f.Close();
                    }
                };
                t.Start();
                List<string> astrMessages = StandIns.ClosingMessageBoxes(() =>
                {
                    try { item.PerformClick(); }
                    catch (Exception ex) { astrDialogs.Add("!"); astrFailed.Add(item.Name + ": " + ex.GetType().Name + " " + ex.Message); }
                });
                int iOpened = fMainForm.MdiChildren.Length + astrDialogs.Count;
                // the forms' own answers on this machine: 005's checks against the vendor database (they depend on the customer code
                // and vendor rows that other tests leave; UpdateTests covers them), the log-in form's when no connection.dat is
                // in the folder yet, and closing a shift that was never opened
                int iRefused = astrMessages.RemoveAll(m => item.Name == "FileUpdateProgramTSMI" || (item.Name == "FileManageConnectionsTSMI" && m.Contains("connection.dat")) || (item.Name == "SellCloseWorkingTimeTSMI" && m.StartsWith("ไม่สามารถปิดกะได้")));
                if (astrMessages.Count > 0 || iOpened + iRefused == 0)
                    astrFailed.Add(item.Name + ": " + (iOpened + iRefused == 0 ? "no form " : "") + string.Join(" | ", astrMessages));
            }
            foreach (Form child in fMainForm.MdiChildren) child.Close();
            iClicked++;
        }
        Assert.True(iClicked > 90, iClicked + " items");    // the add-on menus stay hidden: no ALPA rows
        Assert.Empty(astrFailed);
        fMainForm.Close();
    }

    [Fact]
    public void LogOffWritesTheLogOutTime()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtlogoff");
        myClass.BranchNumber = 1;
        fMain f = StartedMain(myClass);
        Assert.True(f.Visible, "main form closed at start");
        // the log-in form comes back after log off: cancelled here, which ends the program
        using (Timer t = new Timer { Interval = 150 })
        {
            t.Tick += (s, e) => { foreach (fLogIn fl in Application.OpenForms.OfType<fLogIn>().ToArray()) fl.Close(); };
            t.Start();
            StandIns.ClosingMessageBoxes(() => Leaves(f.menuStrip1.Items).First(i => i.Name == "FileLogOffTSMI").PerformClick());
        }
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            SqlDataReader rd = new SqlCommand("SELECT OfficerNumber, LogInTime, LogOutTime FROM LogInOutRec", conn).ExecuteReader();
            Assert.True(rd.Read());
            Assert.Equal(1, rd.GetInt32(0));
            Assert.False(rd.IsDBNull(2));
            Assert.True(rd.GetDateTime(2) >= rd.GetDateTime(1));
        }
    }
}
