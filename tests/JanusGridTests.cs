using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Janus.Windows.GridEX;
using Xunit;

/// <summary>The Janus grid stand-in in a real form: 004's backup log grid, bound, formatted and filled by the form's own code.</summary>
public class JanusGridTests
{
    [Fact]
    public void BackupLogGridShowsTheLoggedRowsUpToTheCap()
    {
        var f = new ZenviTraAutoBackup.ZenviTraAutoBackup();
        f.m_lMaxLogRow = 2;
        f.Show();   // Load: InitialDataSet binds dtG01 to the log table and formats its columns
        MethodInfo log = f.GetType().GetMethod("AddLogToDataSet", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (string s in new[] { "first", "second", "third" }) log.Invoke(f, new object[] { s });
        DataTable t = ((DataSet)f.GetType().GetField("LogDataSet", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Tables["Log"];

        GridEX g = f.dtG01;
        Assert.Equal(2, g.RowCount);   // the oldest entry left past the cap
        Assert.Equal(1, g.Row);        // the newest entry is the current row
        Assert.Equal(new object[] { "second", "third" }, Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i).Cells["Detail"].Value));
        foreach (GridEXRow row in Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)))
        {
            Assert.Equal(t.Rows[row.RowIndex]["Detail"], row.Cells["Detail"].Value);
            Assert.Equal(((DateTime)t.Rows[row.RowIndex]["LogTime"]).ToString("dd/MM/yyyy (HH:mm:ss)"), row.Cells["LogTime"].Text);
        }
        f.m_bCanExitProgram = true;
        f.Dispose();
    }
}
