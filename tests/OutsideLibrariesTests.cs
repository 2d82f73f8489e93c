/*
 * Drives ZenviTra forms end to end on a separate STA thread. It builds an .xlsx workbook by hand
 * and feeds it through the supplier import dialog, adds, edits and cancels suppliers before
 * picking one in the buy form, and checks a service sales chart against rows seeded into the
 * database. The forms open modal dialogs that block the calling code, so WinForms timers poll the
 * open forms by type or caption and click their buttons. Private controls and framework fields are
 * reached by reflection through the Any flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using ZenviTra;

/// <summary>003's jobs that go through outside libraries: an Excel import, the supplier register and its grid pick, a chart report (stand-ins in stubs/).</summary>
public class OutsideLibrariesTests
{
    /// <summary>
    /// Lets GetField reach the designer-generated private control fields and framework internals
    /// such as a message box's text.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>Runs a job on its own UI thread; a message box the job opens on an error would otherwise wait for ever.</summary>
    internal static void RunWithin(int iSeconds, Action job)
    {
        Exception error = null;
        // Exceptions are caught inside the thread and rethrown after Join, because an unhandled
        // exception on a worker thread would end the whole test process instead of failing one
        // test.
        Thread t = new Thread(() => { try { job(); } catch (Exception ex) { error = ex; } });
        // Windows Forms controls and common dialogs need a single-threaded apartment.
        t.SetApartmentState(ApartmentState.STA);
        // A background thread stuck in a dialog does not keep the process alive after the timeout
        // below.
        t.IsBackground = true;
        t.Start();
        // Join takes milliseconds, so 120 seconds becomes 120000 ms; on timeout the thread is
        // abandoned, not stopped.
        Assert.True(t.Join(iSeconds * 1000), "the job did not finish (an error message box is open?)");
        // The original is kept as the inner exception so its stack trace survives the rethrow.
        if (error != null) throw new Exception(error.Message, error);
    }

    /// <summary>A one-sheet .xlsx file (cells as inline text, or numbers); a null cell is left empty.</summary>
    internal static void WriteXlsx(string strPath, string strSheet, object[][] aRows) => WriteXlsxSheets(strPath, (strSheet, aRows));

    /// <summary>An .xlsx file of these sheets, in this order.</summary>
    internal static void WriteXlsxSheets(string strPath, params (string strSheet, object[][] aRows)[] aSheets)
    {
        const string Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        // ZipArchiveMode.Create refuses an existing file, so any earlier file at the path is
        // removed first; deleting a missing file does nothing.
        File.Delete(strPath);
        using (ZipArchive zip = ZipFile.Open(strPath, ZipArchiveMode.Create))
        {
            // Each part is written with an XML declaration in front; StreamWriter's default UTF-8
            // encoding matches it.
            Action<string, string> add = (strName, strXml) => { using (StreamWriter w = new StreamWriter(zip.CreateEntry(strName).Open())) w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + strXml); };
            string strTypes = "", strSheets = "", strRels = "";
            // Sheets are numbered from 1 so the part name, sheetId and relationship id rId{i} of
            // one sheet all carry the same number.
            for (int i = 1; i <= aSheets.Length; i++)
            {
                object[][] aRows = aSheets[i - 1].aRows;
                StringBuilder sb = new StringBuilder();
                for (int r = 0; r < aRows.Length; r++)
                {
                    sb.Append("<row r=\"" + (r + 1) + "\">");
                    for (int c = 0; c < aRows[r].Length; c++)
                    {
                        // Column letter from the index, e.g. c = 2, r = 0 gives "C1"; only single
                        // letters are produced, so up to 26 columns.
                        string strRef = (char)('A' + c) + (r + 1).ToString();
                        // Text becomes an inline string, which needs no shared strings part, and
                        // xml:space="preserve" keeps leading and trailing spaces. Other values are
                        // written with invariant culture so a decimal point is always a point.
                        if (aRows[r][c] is string) sb.Append("<c r=\"" + strRef + "\" t=\"inlineStr\"><is><t xml:space=\"preserve\">" + aRows[r][c] + "</t></is></c>");
                        else if (aRows[r][c] != null) sb.Append("<c r=\"" + strRef + "\"><v>" + Convert.ToString(aRows[r][c], System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                    }
                    sb.Append("</row>");
                }
                // A row of only nulls still gets an empty row element, so sheet row numbers stay
                // one more than the array index.
                add("xl/worksheets/sheet" + i + ".xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + sb + "</sheetData></worksheet>");
                strTypes += "<Override PartName=\"/xl/worksheets/sheet" + i + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>";
                // Each r:id is resolved through workbook.xml.rels, written below with the same rId
                // numbers.
                strSheets += "<sheet name=\"" + aSheets[i - 1].strSheet + "\" sheetId=\"" + i + "\" r:id=\"rId" + i + "\"/>";
                strRels += "<Relationship Id=\"rId" + i + "\" Type=\"" + Rel + "/worksheet\" Target=\"worksheets/sheet" + i + ".xml\"/>";
            }
            // The content types give defaults for .rels and .xml parts and an override for the
            // workbook and for each worksheet.
            add("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" + strTypes + "</Types>");
            // The package's root relationship points at the workbook part.
            add("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + Rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
            add("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + Rel + "\"><sheets>" + strSheets + "</sheets></workbook>");
            add("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + strRels + "</Relationships>");
        }
    }

    /// <summary>
    /// PerformClick runs the handler synchronously, so a modal dialog it opens blocks this call
    /// until a timer closes that dialog.
    /// </summary>
    static void Click(Form f, string strButton) => ((Button)f.GetType().GetField(strButton, Any).GetValue(f)).PerformClick();

    /// <summary>
    /// Gives the first visible form of type T that matches, or null when there is none.
    /// </summary>
    static T OpenForm<T>(Func<T, bool> match) where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && match(f));

    /// <summary>Answers Mono's OpenFileDialog (the form "Open": the file name is the DropDown box) with a path, and fWarningMessage with its OK.</summary>
    internal static Timer AnswerDialogs(string strPath)
    {
        // A WinForms timer ticks on the UI thread through the message loop, which keeps running
        // inside a modal dialog, so its ticks still come while a click is blocked.
        Timer t = new Timer { Interval = 200 };
        t.Tick += (s, e) =>
        {
            // The file dialog is recognised only by its caption.
            Form fOpen = OpenForm<Form>(f => f.Text == "Open");
            if (fOpen != null)
            {
                Func<Control, IEnumerable<Control>> all = null;
                // The delegate is declared as null first so that the lambda can call itself while
                // walking nested controls depth-first.
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                // Only the editable combo box takes the typed path.
                all(fOpen).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = strPath;
                all(fOpen).OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }
            // Checked on every tick, so each warning that appears is confirmed.
            fWarningMessage fWarning = OpenForm<fWarningMessage>(f => true);
            if (fWarning != null) fWarning.btOK.PerformClick();
        };
        t.Start();
        // The caller disposes the timer, which stops it.
        return t;
    }

    [Fact]
    public void SupplierExcelImportShowsTheFilesRowsAndSavesThem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsupplier");
        myClass.LoadOfficerAccessLevel(1);
        // A unique name per run keeps parallel or leftover files apart.
        string strFile = Path.Combine(Path.GetTempPath(), "zvt-import-" + Guid.NewGuid().ToString("N") + ".xlsx");
        // The third row is empty, and the fourth gives the credit as text rather than as a number.
        WriteXlsx(strFile, "Suppliers", new[]
        {
            new object[] { "Code", "Name", "Credit" },
            new object[] { "S01", "  Siam   Paper ", 30 },
            new object[] { null, null, null },
            new object[] { "S02", "ร้านไทย", "30 days" },
        });
        // Filled inside the UI thread and read after RunWithin returns; the thread's Join makes
        // them visible here.
        string[] astrShown = null, astrResult = null, astrList = null;
        List<string> astrMessages = null;
        // ClosingMessageBoxes returns the texts of the message boxes it closed, checked at the end
        // against the single completion message.
        RunWithin(120, () => astrMessages = StandIns.ClosingMessageBoxes(() =>
        {
            fSupplier f = new fSupplier { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            // Started before the import form opens, so the file dialog that btFileName opens gets
            // the path.
            using (Timer t = AnswerDialogs(strFile))
            using (Timer tImport = new Timer { Interval = 200 })
            {
                // As a user would: choose the file, drop the heading row, map code, name and credit, import, close.
                tImport.Tick += (s, e) =>
                {
                    // Polls until btAddFromExcelFile has opened the import form.
                    fSupplierAddFromExcelFile fImport = OpenForm<fSupplierAddFromExcelFile>(x => true);
                    if (fImport == null) return;
                    // Stopped before clicking, because the clicks below pump messages and a later
                    // tick would otherwise run this handler again.
                    tImport.Stop();
                    Click(fImport, "btFileName");
                    GridEX g = fImport.dtGSheet;
                    // The sheet grid names its columns "1", "2" and "3"; each row is joined as
                    // code|name|credit.
                    astrShown = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i).Cells["1"].Value + "|" + g.GetRow(i).Cells["2"].Value + "|" + g.GetRow(i).Cells["3"].Value).ToArray();
                    g.SelectedItems.Clear();
                    // Only row 0, the heading, is selected before btDelete removes it.
                    g.SelectedItems.Add(0);
                    Click(fImport, "btDelete");
                    fImport.cbSupplierCode.SelectedIndex = 1;
                    fImport.cbSupplierName.SelectedIndex = 2;
                    fImport.cbCredit.SelectedIndex = 3;
                    Click(fImport, "btOK");
                    // Each imported row reports Success and a Reason; both rows are expected to
                    // succeed with an empty reason.
                    astrResult = Enumerable.Range(0, g.RowCount).Select(i => g.GetRow(i).Cells["Success"].Value + "|" + g.GetRow(i).Cells["Reason"].Value).ToArray();
                    fImport.Close();
                };
                tImport.Start();
                // Opens the import form that tImport's handler fills in and closes.
                Click(f, "btAddFromExcelFile");
            }
            // The supplier list finds what was imported.
            Click(f, "btSearch");
            // Sorted ordinally so the check depends neither on the grid's order nor on culture.
            astrList = Enumerable.Range(0, f.dtGSupplier.RowCount).Select(i => f.dtGSupplier.GetRow(i).Cells["SupplierNumber"].Value + "|" + f.dtGSupplier.GetRow(i).Cells["SupplierCode"].Value + "|" + f.dtGSupplier.GetRow(i).Cells["Name"].Value + "|" + f.dtGSupplier.GetRow(i).Cells["Credit"].Value).OrderBy(x => x, StringComparer.Ordinal).ToArray();
            f.Close();
        }));
        // The empty sheet row is not shown, and the name's extra spaces are collapsed and trimmed.
        Assert.Equal(new[] { "Code|Name|Credit", "S01|Siam Paper|30", "S02|ร้านไทย|30 days" }, astrShown);
        Assert.Equal(new[] { "True|", "True|" }, astrResult);
        Assert.Equal(new[] { "Import ข้อมูลผู้จำหน่ายเสร็จเรียบร้อยแล้ว." }, astrMessages);
        // The text credit "30 days" is saved as 0.
        Assert.Equal(new[] { "1|S01|Siam Paper|30", "2|S02|ร้านไทย|0" }, astrList);
    }

    [Fact]
    public void SupplierAddedEditedAndCancelledInTheListIsPickedInBuy()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtpick");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // The old supplier starts in use, with Status NULL.
            InsertRow(conn, "Supplier", "SupplierNumber", 1, "Name", "Alpha Old", "CurrencyID", 1, "Status", DBNull.Value);
        }
        List<string> astrMessages = new List<string>();
        fBuy fB = null;
        RunWithin(120, () =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);
            myClass.LoadOfficerAccessLevel(1);    // officer 1's rights (AddSupplier, EditSupplier, CancelSupplier)
            // the add dialog (OK with no name first), then the edit dialog, then fBuy's picker; message boxes answered Yes
            var dialogs = new Queue<Action<fSupplierAddEdit>>(new Action<fSupplierAddEdit>[]
            {
                d => { Click(d, "btOK"); d.tbName.Text = "Alpha Tradin"; d.tbCredit.Text = "45"; Click(d, "btOK"); },
                d => { d.tbName.Text = "Alpha Trading"; d.tbDiscountP.Text = "2.5"; Click(d, "btOK"); },
            });
            // HashSet.Add is false for a form already seen, so each modal form is handled on only
            // one tick.
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer t = new Timer { Interval = 200 })
            {
                t.Tick += (s, e) =>
                {
                    // A snapshot is taken because answering a form closes it and changes
                    // OpenForms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && answered.Add(f)).ToArray())
                    {
                        if (f.GetType().Name == "MessageBoxForm")
                        {
                            // The message box's text sits in a private field of the framework's
                            // message box form.
                            astrMessages.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                            // Setting DialogResult on a modal form closes it.
                            f.DialogResult = DialogResult.Yes;
                        }
                        else if (f is fSupplierAddEdit d) d.BeginInvoke(new Action(() => dialogs.Dequeue()(d)));
                        else if (f is fSupplier p)
                        {
                            ((TextBox)typeof(fSupplier).GetField("tbName", Any).GetValue(p)).Text = "alp";
                            // The search is narrowed by the name "alp".
                            Click(p, "btSearch");
                            // OK is clicked only when exactly one supplier matches; otherwise the
                            // picker closes with nothing chosen and the checks on fBuy fail.
                            if (p.dtGSupplier.RowCount == 1) Click(p, "btOK"); else p.Close();
                        }
                    }
                };
                // The timer must run before the clicks below, since each of them opens a modal
                // dialog.
                t.Start();
                // Data > Supplier: Add, Edit the one added, Cancel the old one
                MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "DataSupplierTSMI").PerformClick();
                // Exactly one supplier window is expected among the MDI children.
                fSupplier fS = fM.MdiChildren.OfType<fSupplier>().Single();
                // The first queued dialog action clicks OK with no name, which raises the warning
                // message, then fills in the name and credit and saves.
                Click(fS, "btAdd");
                Click(fS, "btEdit");
                Click(fS, "btSearch");
                // Picks the old supplier's row by its name, so the row order does not matter.
                fS.dtGSupplier.Row = Enumerable.Range(0, fS.dtGSupplier.RowCount).First(i => (string)fS.dtGSupplier.GetRow(i).Cells["Name"].Value == "Alpha Old");
                // Cancelling asks for confirmation, answered Yes, then reports it is done.
                Click(fS, "btDelete");
                // Buy: the supplier button's picker finds the one in use by "alp"
                fB = new fBuy { myClass = myClass, lLoginONumber = 1 };
                fB.Show();
                // Opens the picker that the fSupplier branch of the tick handler answers.
                Click(fB, "btSupplier");
                fB.Close();
                fM.Close();
            }
        });
        // The order is the empty-name warning, added, edited, cancel question, then cancelled.
        Assert.Equal(new[] { "กรุณาป้อนชื่อผู้จำหน่ายก่อนกดปุ่ม OK!", "เพิ่มรายการเสร็จเรียบร้อยแล้ว", "แก้ไขรายการเสร็จเรียบร้อยแล้ว", "คุณต้องการ ยกเลิกรายการผู้จำหน่าย ที่ได้เลือกไว้\nเป็นผู้จำหน่ายที่ไม่ใช้แล้ว ใช่หรือไม่?", "โปรแกรมได้ทำการ ยกเลิกข้อมูล เสร็จเรียบร้อยแล้ว." }, astrMessages);
        // The discount is compared in the format the program uses for decimal places.
        Assert.Equal(new object[] { 2L, "Alpha Trading", "45", 2.5m.ToString(myClass.GetDecimalPlacesFormatString()) }, new object[] { fB.lSupplierNumber, fB.lbSupplierName.Text, fB.tbCredit.Text, fB.tbDCPercent.Text });
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // the one added and edited, in use with the default currency; the old one cancelled
            Assert.Equal("Alpha Trading 45 2.5000 1", Convert.ToString(new SqlCommand("SELECT RTRIM(Name) + ' ' + CAST(Credit AS nvarchar) + ' ' + CAST(DiscountP AS nvarchar) + ' ' + CAST(CurrencyID AS nvarchar) FROM Supplier WHERE SupplierNumber = 2 AND Status IS NULL", conn).ExecuteScalar()));
            // A cancelled supplier has Status 1.
            Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT Status FROM Supplier WHERE SupplierNumber = 1", conn).ExecuteScalar()));
        }
    }

    /// <summary>A row with the given values (DBNull leaves a column NULL); every other column gets its type's zero (now, for a date).</summary>
    internal static void InsertRow(SqlConnection conn, string strTable, params object[] aNameValues)
    {
        DataTable schema = new DataTable();
        // WHERE 1 = 0 returns no rows, but FillSchema still gives each column's name and type.
        new SqlDataAdapter("SELECT * FROM " + strTable + " WHERE 1 = 0", conn).FillSchema(schema, SchemaType.Source);
        SqlCommand cmd = conn.CreateCommand();
        StringBuilder sbNames = new StringBuilder(), sbValues = new StringBuilder();
        foreach (DataColumn col in schema.Columns)
        {
            // The arguments are flat name, value pairs, so the value sits right after its name.
            int i = Array.IndexOf(aNameValues, col.ColumnName);
            // Unnamed columns get defaults: now for a date, "" for text, otherwise 0 converted to
            // the column's type, such as 0m for a decimal or false for a bool.
            object value = i >= 0 ? aNameValues[i + 1] : col.DataType == typeof(DateTime) ? (object)DateTime.Now : col.DataType == typeof(string) ? "" : Convert.ChangeType(0, col.DataType);
            // A DBNull value leaves its column out of the INSERT.
            if (value == DBNull.Value) continue;
            sbNames.Append((sbNames.Length > 0 ? "," : "") + col.ColumnName);
            // The name is taken from the count before the parameter is added, so the values become
            // @p0, @p1 and so on.
            sbValues.Append((sbValues.Length > 0 ? "," : "") + "@p" + cmd.Parameters.Count);
            cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value);
        }
        // For example: INSERT INTO Supplier(SupplierNumber,Name,...) VALUES(@p0,@p1,...).
        cmd.CommandText = "INSERT INTO " + strTable + "(" + sbNames + ") VALUES(" + sbValues + ")";
        cmd.ExecuteNonQuery();
    }

    [Fact]
    public void ServiceSalesReportDrawsItsChartFromTheDatabase()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtchart");
        // The bar index checked below is taken from this date's day.
        DateTime dtSale = DateTime.Now;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "DateTime", dtSale, "VatType", 1, "Money", 300m, "PriceBV", 300m, "TotalPrice", 300m, "Status", DBNull.Value);
            // A service line (Type 2) of 3 units.
            InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Type", 2, "LineText", "Repair", "Number", 3m, "Price", 100m);
        }
        RunWithin(120, () =>
        {
            fReportSellServiceByService f = new fReportSellServiceByService();
            f.myClass = myClass;
            f.Show();
            ((Button)typeof(fReportSellServiceByService).GetField("btSearch", Any).GetValue(f)).PerformClick();
            Dundas.Charting.WinControl.Chart chart = (Dundas.Charting.WinControl.Chart)typeof(fReportSellServiceByService).GetField("ChartUnits", Any).GetValue(f);
            // A fixed size gives the axes a known pixel geometry.
            chart.Size = new Size(800, 400);
            Bitmap bmp = new Bitmap(chart.Width, chart.Height);
            // Drawing lays out the chart, so the axis transforms below map values to this bitmap's
            // pixels.
            chart.DrawToBitmap(bmp, new Rectangle(Point.Empty, chart.Size));
            // The drawn chart has 31 days (the form plots 31 whatever the month), this sale's 3 units on its day as a column of the series' colour.
            ZedGraph.BarItem bar = (ZedGraph.BarItem)chart.GraphPane.CurveList[0];
            Assert.Equal(31, bar.Points.Count);
            // The sale's day selects the bar, e.g. day 15 is index 14.
            Assert.Equal(3.0, bar.Points[dtSale.Day - 1].Y);
            // Day % 31 is the next day's index, and wraps day 31 to index 0; that day has no sale.
            Assert.Equal(0.0, bar.Points[dtSale.Day % 31].Y);
            int iX = (int)chart.GraphPane.XAxis.Scale.Transform(dtSale.Day);
            // Half the bar's height of 3, so the pixel lies inside the bar.
            int iY = (int)chart.GraphPane.YAxis.Scale.Transform(1.5);
            // Colours are compared as ARGB integers.
            Assert.Equal(bar.Bar.Fill.Color.ToArgb(), bmp.GetPixel(iX, iY).ToArgb());
            // in the monthly report a second spelling of the service and a later service count too: 3 + 2 + 1 units that month
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                // "REPAIR" differs from "Repair" only in case; Item numbers keep the lines of one
                // sale distinct.
                InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Item", 2, "Type", 2, "LineText", "REPAIR", "Number", 2m, "Price", 100m);
                InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Item", 3, "Type", 2, "LineText", "Wash", "Number", 1m, "Price", 100m);
            }
            ((ComboBox)typeof(fReportSellServiceByService).GetField("cbReportType", Any).GetValue(f)).SelectedIndex = 1;
            ((Button)typeof(fReportSellServiceByService).GetField("btSearch", Any).GetValue(f)).PerformClick();
            // Redrawn after the monthly search.
            chart.DrawToBitmap(bmp, new Rectangle(Point.Empty, chart.Size));
            // The month selects the bar, e.g. March is index 2; 3 + 2 + 1 = 6 units.
            Assert.Equal(6.0, ((ZedGraph.BarItem)chart.GraphPane.CurveList[0]).Points[dtSale.Month - 1].Y);
            f.Close();
        });
    }
}
