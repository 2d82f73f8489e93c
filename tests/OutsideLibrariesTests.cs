using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's jobs that go through outside libraries: an Excel import and a chart report (stand-ins in stubs/).</summary>
public class OutsideLibrariesTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>Runs a job on its own UI thread; a message box the job opens on an error would otherwise wait for ever.</summary>
    internal static void RunWithin(int iSeconds, Action job)
    {
        Exception error = null;
        Thread t = new Thread(() => { try { job(); } catch (Exception ex) { error = ex; } });
        t.SetApartmentState(ApartmentState.STA);
        t.IsBackground = true;
        t.Start();
        Assert.True(t.Join(iSeconds * 1000), "the job did not finish (an error message box is open?)");
        if (error != null) throw new Exception(error.Message, error);
    }

    /// <summary>A one-sheet .xlsx file (cells as inline text, or numbers); a null cell is left empty.</summary>
    static void WriteXlsx(string strPath, string strSheet, object[][] aRows)
    {
        StringBuilder sb = new StringBuilder();
        for (int r = 0; r < aRows.Length; r++)
        {
            sb.Append("<row r=\"" + (r + 1) + "\">");
            for (int c = 0; c < aRows[r].Length; c++)
            {
                string strRef = (char)('A' + c) + (r + 1).ToString();
                if (aRows[r][c] is string) sb.Append("<c r=\"" + strRef + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + aRows[r][c] + "</t></is></c>");
                else if (aRows[r][c] != null) sb.Append("<c r=\"" + strRef + "\"><v>" + Convert.ToString(aRows[r][c], System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
            }
            sb.Append("</row>");
        }
        const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        File.Delete(strPath);
        using (ZipArchive zip = ZipFile.Open(strPath, ZipArchiveMode.Create))
        {
            Action<string, string> add = (strName, strXml) => { using (StreamWriter w = new StreamWriter(zip.CreateEntry(strName).Open())) w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + strXml); };
            add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
            add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
            add("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + Rel + "\"><sheets><sheet name=\"" + strSheet + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
            add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
            add("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + sb + "</sheetData></worksheet>");
        }
    }

    [Fact]
    public void ExcelImportReadsTheSheetIntoTheRowsItShows()
    {
        string strFile = Path.Combine(Path.GetTempPath(), "zvt-import-" + Guid.NewGuid().ToString("N") + ".xlsx");
        WriteXlsx(strFile, "Customers", new[]
        {
            new object[] { "Code", "Name", "Credit" },
            new object[] { "C01", "  Somchai   O'Brien ", 1500.5 },
            new object[] { null, null, null },
            new object[] { "C02", "ร้านไทย", 3 },
        });
        RunWithin(60, () =>
        {
            // The import forms' two steps: list the sheets for cbSheets, then load the chosen one (numbered from 1) into SheetDataSet.
            MyClass myClass = new MyClass();
            string[] aSheets;
            Assert.True(myClass.LoadWorksheetsNameFromExcelFileToArray(strFile, out aSheets));
            Assert.Equal(new[] { "Customers" }, aSheets);
            DataSet SheetDataSet = new DataSet();
            Assert.True(myClass.LoadWorksheetFromExcelFileToDataSet(strFile, 1, SheetDataSet, true));
            DataTable t = SheetDataSet.Tables["Sheet"];
            Assert.Equal(new[] { "Success", "Reason", "1", "2", "3" }, new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName, t.Columns[2].ColumnName, t.Columns[3].ColumnName, t.Columns[4].ColumnName });
            Assert.Equal(3, t.Rows.Count);
            Assert.Equal("Somchai O Brien", t.Rows[1]["2"]);
            Assert.Equal("1500.5", t.Rows[1]["3"]);
            Assert.Equal("ร้านไทย", t.Rows[2]["2"]);
        });
    }

    /// <summary>A row with the given values (DBNull leaves a column NULL); every other column gets its type's zero (now, for a date).</summary>
    internal static void InsertRow(SqlConnection conn, string strTable, params object[] aNameValues)
    {
        DataTable schema = new DataTable();
        new SqlDataAdapter("SELECT * FROM " + strTable + " WHERE 1 = 0", conn).FillSchema(schema, SchemaType.Source);
        SqlCommand cmd = conn.CreateCommand();
        StringBuilder sbNames = new StringBuilder(), sbValues = new StringBuilder();
        foreach (DataColumn col in schema.Columns)
        {
            int i = Array.IndexOf(aNameValues, col.ColumnName);
            object value = i >= 0 ? aNameValues[i + 1] : col.DataType == typeof(DateTime) ? (object)DateTime.Now : col.DataType == typeof(string) ? "" : Convert.ChangeType(0, col.DataType);
            if (value == DBNull.Value) continue;
            sbNames.Append((sbNames.Length > 0 ? "," : "") + col.ColumnName);
            sbValues.Append((sbValues.Length > 0 ? "," : "") + "@p" + cmd.Parameters.Count);
            cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value);
        }
        cmd.CommandText = "INSERT INTO " + strTable + "(" + sbNames + ") VALUES(" + sbValues + ")";
        cmd.ExecuteNonQuery();
    }

    [Fact]
    public void ServiceSalesReportDrawsItsChartFromTheDatabase()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtchart");
        DateTime dtSale = DateTime.Now;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "DateTime", dtSale, "VatType", 1, "Money", 300m, "PriceBV", 300m, "TotalPrice", 300m, "Status", DBNull.Value);
            InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Type", 2, "LineText", "Repair", "Number", 3m, "Price", 100m);
        }
        RunWithin(120, () =>
        {
            fReportSellServiceByService f = new fReportSellServiceByService();
            f.myClass = myClass;
            f.Show();
            ((Button)typeof(fReportSellServiceByService).GetField("btSearch", Any).GetValue(f)).PerformClick();
            Dundas.Charting.WinControl.Chart chart = (Dundas.Charting.WinControl.Chart)typeof(fReportSellServiceByService).GetField("ChartUnits", Any).GetValue(f);
            chart.Size = new Size(800, 400);
            Bitmap bmp = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(bmp, new Rectangle(Point.Empty, chart.Size));
            // The drawn chart has 31 days (the form plots 31 whatever the month), this sale's 3 units on its day as a column of the series' colour.
            ZedGraph.BarItem bar = (ZedGraph.BarItem)chart.GraphPane.CurveList[0];
            Assert.Equal(31, bar.Points.Count);
            Assert.Equal(3.0, bar.Points[dtSale.Day - 1].Y);
            Assert.Equal(0.0, bar.Points[dtSale.Day % 31].Y);
            int iX = (int)chart.GraphPane.XAxis.Scale.Transform(dtSale.Day);
            int iY = (int)chart.GraphPane.YAxis.Scale.Transform(1.5);
            Assert.Equal(bar.Bar.Fill.Color.ToArgb(), bmp.GetPixel(iX, iY).ToArgb());
            f.Close();
        });
    }
}
