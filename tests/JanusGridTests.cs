/*
 * Drives three forms' grids through the forms' own event code: a category search, the transfer log
 * of DataTransmission and the backup log of ZenviTraAutoBackup. Each grid row is checked against
 * the DataTable it is bound to. The two log tests shrink the form's row cap so that a few entries
 * overflow it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;

/// <summary>The Janus grid stand-in in real forms: grids bound, formatted and filled by the forms' own code.</summary>
public class JanusGridTests
{
    const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

    /// <summary>
    /// Reads a public or non-public instance field by name and casts it to T.
    /// </summary>
    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Private | BindingFlags.Public).GetValue(o);

    [Fact]
    public void CategorySearchShowsTheFoundCategoriesInTheGrid()
    {
        StandIns.StartSql();
        var my = new ZenviTra.MyClass { m_strDataSource = "127.0.0.1" };
        string db = "janusgrid" + DateTime.Now.Ticks;
        // The database, its tables and its first values are made by MyClass's own steps in that
        // order, and each step has to return true.
        foreach (Func<string, bool> step in new Func<string, bool>[] { my.CreateDatabase, my.CreateTable, my.InitialDatabaseValue }) Assert.True(step(db));
        my.m_strDatabaseName = db;
        my.ConnectionString = "Data Source=127.0.0.1;database=" + db + ";uid=" + my.m_strUserName + ";pwd=" + my.m_strPassword;
        using (var cn = new SqlConnection(my.ConnectionString))
        {
            cn.Open();
            int id = 9000;
            // Three categories whose names start with "Grid "; only Grid Beer has a Status of 1.
            foreach (var (name, status) in new[] { ("Grid Wine", (object)DBNull.Value), ("Grid Beer", 1), ("Grid Apple", DBNull.Value) })
            {
                var cmd = new SqlCommand("INSERT INTO Category(ID,Name,Status,CTime,CONumber,UONumber,UTime) VALUES(@id,@name,@status,GETDATE(),1,1,GETDATE())", cn);
                cmd.Parameters.AddWithValue("@id", id++);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@status", status);
                cmd.ExecuteNonQuery();
            }
        }

        var f = new ZenviTra.fCategory { myClass = my };
        f.Show();   // Load binds the empty grid
        Field<TextBox>(f, "tbName").Text = "Grid ";
        Field<ComboBox>(f, "cbStatus").SelectedIndex = 0;   // in use or not
        Field<Button>(f, "btSearch").PerformClick();

        GridEX g = f.dtGCategory;
        DataTable t = f.CategoryDataSet.Tables["Category"];
        // The grid lists the found rows by name (Apple, Beer, Wine), not in the order they were
        // inserted.
        Assert.Equal(new object[] { "Grid Apple", "Grid Beer", "Grid Wine" }, Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i).Cells["Name"].Value));
        // Each grid row's RowIndex points at the DataTable row it shows, checked by matching IDs.
        Assert.All(Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)), r => Assert.Equal(t.Rows[r.RowIndex]["ID"], r.Cells["ID"].Value));
        Assert.Equal("ไม่ใช้แล้ว", g.GetRow(1).Cells["Status"].Text);   // FormattingRow names the cancelled one
        Assert.Equal("", g.GetRow(0).Cells["Status"].Text);
        Assert.Equal("3 รายการ", f.lbNumberItems.Text);
        f.Dispose();
    }

    [Fact]
    public void TransferLogShowsTheNewestFirstAndDropsTheOldestPastItsCap()
    {
        var f = new DataTransmission.DataTransmission();
        f.Show();   // Load binds dtG01 to the log table, newest first
        // A cap of 3 log rows, so the four entries below overflow it by one.
        f.GetType().GetField("m_lMaxLogRow", Private).SetValue(f, 3L);
        f.GetType().GetField("m_bOnDownloadUploadState", Private).SetValue(f, true);   // a transfer runs: each request is refused in the log
        foreach (string button in new[] { "btDownload_Click", "btUpload_Click", "btDownload_Click", "btUpload_Click" })
        {
            f.GetType().GetMethod(button, Private).Invoke(f, new object[] { f, EventArgs.Empty });
            // The pause keeps the LogTime values apart, so the newest-first order is well defined.
            System.Threading.Thread.Sleep(20);
        }
        DataTable t = Field<DataSet>(f, "LogDataSet").Tables["Log"];

        GridEX g = f.dtG01;
        // The entries come in the order Download, Upload, Download, Upload. The first Download is
        // dropped, and newest first puts the last Upload at row 0 and the Download before it at
        // row 1.
        Assert.Equal(3, g.RowCount);   // the first refusal went past the cap
        DateTime[] shown = Enumerable.Range(0, g.RowCount).Select(i => (DateTime)g.GetRow(i).Cells["LogTime"].Value).ToArray();
        Assert.Equal(t.Rows.Cast<DataRow>().Select(r => (DateTime)r["LogTime"]).OrderByDescending(d => d), shown);   // the table holds just these
        Assert.StartsWith("ไม่สามารถ Upload", Convert.ToString(g.GetRow(0).Cells["Detail"].Value));
        Assert.StartsWith("ไม่สามารถ Download", Convert.ToString(g.GetRow(1).Cells["Detail"].Value));
        f.Dispose();
    }

    [Fact]
    public void BackupLogGridShowsTheLoggedRowsUpToTheCap()
    {
        var f = new ZenviTraAutoBackup.ZenviTraAutoBackup();
        // The cap is set before Show, so it is in force for every entry logged.
        f.m_lMaxLogRow = 2;
        f.Show();   // Load: InitialDataSet binds dtG01 to the log table and formats its columns
        MethodInfo log = f.GetType().GetMethod("AddLogToDataSet", Private);
        foreach (string s in new[] { "first", "second", "third" }) log.Invoke(f, new object[] { s });
        DataTable t = Field<DataSet>(f, "LogDataSet").Tables["Log"];

        GridEX g = f.dtG01;
        // Three entries with a cap of 2 drop "first"; the grid keeps "second" then "third", oldest
        // first.
        Assert.Equal(2, g.RowCount);   // the oldest entry left past the cap
        Assert.Equal(1, g.Row);        // the newest entry is the current row
        Assert.Equal(new object[] { "second", "third" }, Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i).Cells["Detail"].Value));
        foreach (GridEXRow row in Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i)))
        {
            Assert.Equal(t.Rows[row.RowIndex]["Detail"], row.Cells["Detail"].Value);
            // The cell's display text is compared, not its value, so this checks the column's time
            // format.
            Assert.Equal(((DateTime)t.Rows[row.RowIndex]["LogTime"]).ToString("dd/MM/yyyy (HH:mm:ss)"), row.Cells["LogTime"].Text);
        }
        f.m_bCanExitProgram = true;
        f.Dispose();
    }
}
