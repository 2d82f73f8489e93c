/*
 * Runs the stock forms end to end against a new store database per test. Rows are seeded with
 * InsertRow, forms are shown and driven through their controls, and private handlers and fields
 * are reached by reflection. Results are checked in the Janus grids, in message texts, and
 * afterwards by SQL over a separate connection. Modal dialogs are met by Answering, which polls
 * the open forms from a WinForms timer while the job waits inside the dialog, answers each named
 * form once and closes or answers message boxes. Excel files and the Open dialog come from
 * OutsideLibrariesTests' private helpers, and each UI block runs inside RunWithin with a time
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's stock area (Stock menu): transfer lists, stock views, stock out from Excel, stock adjustment (serials, expiry lots), inventory count, production.</summary>
public class StockTests
{
    /// <summary>
    /// Public and non-public instance members are both reached, because the tests press private
    /// buttons and call private handlers such as tbAutoInput_KeyPress.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// GetField gives null for an unknown name, so a wrong name fails with NullReferenceException;
    /// the cast throws when the field holds another type.
    /// </summary>
    static T Field<T>(object f, string strName) { return (T)f.GetType().GetField(strName, Any).GetValue(f); }

    /// <summary>
    /// MethodInfo.Invoke wraps an exception thrown by the called method in
    /// TargetInvocationException, and GetMethod throws AmbiguousMatchException when the name is
    /// overloaded.
    /// </summary>
    static object Call(object f, string strName, params object[] aArgs) { return f.GetType().GetMethod(strName, Any).Invoke(f, aArgs); }

    /// <summary>
    /// Each query opens its own connection, so it reads what the forms committed. ExecuteScalar
    /// returns the first column of the first row, or null when there is no row.
    /// </summary>
    static object Scalar(MyClass m, string strSql) { using (SqlConnection c = new SqlConnection(m.ConnectionString)) { c.Open(); return new SqlCommand(strSql, c).ExecuteScalar(); } }

    /// <summary>Runs a job that opens modal forms: each form of a named type is answered once (from a WinForms Timer) by its action; message boxes are closed meanwhile and their texts given.</summary>
    static List<string> Answering(Action job, params (string strForm, Action<Form> answer)[] aAnswers) => Answering(DialogResult.None, job, aAnswers);

    /// <summary>As above, message boxes answered with the given result (None: closed).</summary>
    static List<string> Answering(DialogResult boxResult, Action job, params (string strForm, Action<Form> answer)[] aAnswers)
    {
        // Forms that are open before the job starts are added to the set first. Add then returns
        // false for them, so the main window and the form under test are never answered.
        HashSet<Form> answered = new HashSet<Form>(Application.OpenForms.Cast<Form>());    // only forms the job opens
        List<string> astrTexts = new List<string>();
        // A WinForms Timer ticks through the UI thread's message loop, and a modal dialog opened
        // inside job keeps that loop running, so the ticks reach the very dialogs that block job.
        // Disposing the timer when job returns stops the polling.
        using (Timer t = new Timer { Interval = 150 })
        {
            t.Tick += (s, e) =>
            {
                // ToArray copies the open forms first, because closing a box or answering a form
                // can change Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // Message boxes are recognised by type name, and their text is read from a
                    // private field. Adding the box to the set keeps a box that is still closing
                    // from being counted on the next tick.
                    if (f.GetType().Name == "MessageBoxForm" && answered.Add(f))
                    {
                        astrTexts.Add((string)f.GetType().GetField("msgbox_text", Any).GetValue(f));
                        // Setting DialogResult on a modal form ends it with that result, which is
                        // how Yes answers a question; with None the box is simply closed.
                        if (boxResult == DialogResult.None) f.Close(); else f.DialogResult = boxResult;
                    }
                    // A named form is answered only once it is Visible, so its load has run. Add
                    // makes each instance get its answer once, even if the answer leaves it open;
                    // a second instance of the same type is a new form and is answered too.
                    foreach (var a in aAnswers)
                        if (f.GetType().Name == a.strForm && f.Visible && answered.Add(f)) a.answer(f);
                }
            };
            t.Start();
            job();
        }
        // Only message box texts are returned; what the answers did is checked by the caller
        // through its own asserts.
        return astrTexts;
    }

    [Fact]
    public void StockInOutViewListsTransfersSentAndReceivedByDocumentAndByItem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockout");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 2, "BranchName", "North", "Name", "North", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "Status", DBNull.Value);
            // sent from branch 1 to 2 (not received yet), and one received from branch 2
            OutsideLibrariesTests.InsertRow(conn, "SOut", "ID", 1, "BranchNumber", 1, "DocNumber", 1, "BranchTo", 2, "Receive", 0, "ReceiveTime", DBNull.Value, "Status", DBNull.Value, "Comment", "to north");
            // SOutD lines join to SOut on ID and BranchNumber, so this line belongs to document 1
            // of branch 1 and the next to document 2 of branch 2.
            OutsideLibrariesTests.InsertRow(conn, "SOutD", "ID", 1, "BranchNumber", 1, "Item", 1, "PN", 1, "Number", 3m, "LUnit", "bag", "NumSPerLUnit", 1m);
            OutsideLibrariesTests.InsertRow(conn, "SOut", "ID", 2, "BranchNumber", 2, "DocNumber", 2, "BranchTo", 1, "Receive", 1, "Status", DBNull.Value, "Comment", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "SOutD", "ID", 2, "BranchNumber", 2, "Item", 1, "PN", 1, "Number", 2m, "LUnit", "bag", "NumSPerLUnit", 1m);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockOutDetail f = new fStockOutDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // By default both transfers are listed, the sent one and the received one. The first
            // row is the unreceived transfer, shown with the not-yet-received text.
            Assert.Equal("2 รายการ", f.lbNumberItems.Text);
            Assert.Equal("ยังไม่รับ", f.dtG01.GetRow(0).Cells["Receive"].Text);
            f.cbType.SelectedIndex = 2;     // received only
            f.btSearch.PerformClick();
            Assert.Equal(1, f.dtG01.RowCount);
            // The remaining row came from branch 2, so its source branch name is North.
            Assert.Equal("North", f.dtG01.GetRow(0).Cells["BranchNameFrom"].Value);
            // a start date after the end date gets the form's message
            f.dpStartDate.Value = DateTime.Now.AddDays(1);
            Assert.Contains("วันที่เริ่มต้น ต้องไม่มากกว่า วันที่สิ้นสุด !", StandIns.ClosingMessageBoxes(() => f.btSearch.PerformClick()));
            // nothing listed (yesterday only): printing asks for a row first
            f.dpStartDate.Value = f.dpEndDate.Value = DateTime.Now.AddDays(-1);
            // With both dates set to yesterday, nothing seeded today falls in range and the grid
            // is empty, which is what makes Print ask for a row.
            f.btSearch.PerformClick();
            Assert.Contains("กรุณาเลือกรายการ ที่ต้องการพิมพ์ ก่อนกดปุ่ม Print !", StandIns.ClosingMessageBoxes(() => f.btPrint.PerformClick()));
            f.Close();

            // iMode 1 lists the same transfers by line instead of by document, so the two SOutD
            // rows give two rows, Rice 3 first.
            fStockOutDetail fItem = new fStockOutDetail { myClass = myClass, lLoginONumber = 1, iMode = 1 };
            fItem.Show();
            Assert.Equal(2, fItem.dtG01.RowCount);
            Assert.Equal("Rice", fItem.dtG01.GetRow(0).Cells["ProductName"].Value);
            // Convert.ToDecimal makes the compare independent of the numeric type the grid cell
            // holds.
            Assert.Equal(3m, Convert.ToDecimal(fItem.dtG01.GetRow(0).Cells["Number"].Value));
            fItem.Close();
        });

        // the transfer to North gets a second line (a long name, code A0) and its lots; Data > Preferences sets its print to
        // the buy price (STOCK006 1) and product code order (STOCK008 1): Print opens on the default paper (STOCK002, 9 x 11)
        // and the printout has the buy price columns and A0's line first
        StandIns.StartPrinter();
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Thirty W's, a wide letter, make A0's printed line carry much more ink than Rice's,
            // which lets the ink compare below tell which line was printed first.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "WWWWWWWWWWWWWWWWWWWWWWWWWWWWWW", "ProductCode", "A0", "Barcode", "885000", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "SOutD", "ID", 1, "BranchNumber", 1, "Item", 2, "PN", 2, "Number", 1m, "LUnit", "box", "NumSPerLUnit", 1m);
            // SOutStock gives the two lines buy prices 5 and 40; these are the values the buy
            // price columns print once the branch preference asks for them.
            OutsideLibrariesTests.InsertRow(conn, "SOutStock", "ID", 1, "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "Number", 3m, "BuyPrice", 5m, "BuyPercentVat", 7m, "CanUseTime", DateTime.Now);
            OutsideLibrariesTests.InsertRow(conn, "SOutStock", "ID", 1, "BranchNumber", 1, "BillType", 0, "BillNumber", 2, "PN", 2, "Number", 1m, "BuyPrice", 40m, "BuyPercentVat", 7m, "CanUseTime", DateTime.Now);
        }
        OutsideLibrariesTests.RunWithin(300, () =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);
            myClass.LoadOfficerAccessLevel(1);    // officer 1's rights (CanViewCost)
            // The branch dialog is worked through BeginInvoke, so the combo changes and Save run
            // after its own load. Index 1 in both combos is the setting the test's comment names:
            // buy price on, and product code order.
            PrintTests.Printing(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "DataPreferencesTSMI").PerformClick(), new List<List<System.Drawing.Bitmap>>(),
                PrintTests.Dialog<fBranchProperty>(b => b.BeginInvoke(new Action(() => { b.cbStockOutPrintBuyPrice.SelectedIndex = 1; b.cbStockOutPrintOrderBy.SelectedIndex = 1; PrintTests.Control<Button>(b, "btSave").PerformClick(); }))));
            fStockOutDetail f = new fStockOutDetail { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            // Row 0 is the transfer to North, as the first check showed; it now has two lines.
            f.dtG01.Row = 0;
            bool b9x11 = false;
            // The printer selection form is answered with print preview ticked, and the last
            // lambda reads the paper choice it opened on before printing.
            var printed = PrintTests.PrintedPage<fPrinterSelect>(() => f.btPrint.PerformClick(), p => p.cbPrintPreview, p => b9x11 = p.rbPaper9x11.Checked);
            Assert.True(b9x11, "Print opens on 9 x 11");
            // Ink measures what is drawn in a rectangle given as fractions of the page's width and
            // height. This strip runs along the right side across both printed lines, where the
            // buy price columns fall.
            double dBuyPrice = PrintTests.Ink(printed.page, 750 / 901.0, 140 / 1101.0, 895 / 901.0, 190 / 1101.0);
            Assert.True(dBuyPrice > 0, "the buy price columns drawn: " + dBuyPrice);
            // Two bands of equal size, one for each printed line. With A0's long name first, the
            // upper band holds more ink.
            double dLine1 = PrintTests.Ink(printed.page, 222 / 901.0, 142 / 1101.0, 598 / 901.0, 163 / 1101.0), dLine2 = PrintTests.Ink(printed.page, 222 / 901.0, 167 / 1101.0, 598 / 901.0, 188 / 1101.0);
            Assert.True(dLine1 > dLine2, "A0's long name on the first line: " + dLine1 + " > " + dLine2);
            f.Close();
            fM.Close();
        });
    }

    [Fact]
    public void StockExpireAndSizeViewsShowTheBranchsLotsAndStockBySize()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockexp");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "ProductSize", "ID", 1, "Name", "XL");
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Milk", "ProductCode", "M1", "Barcode", "885002", "SizeID", 1, "Status", DBNull.Value);
            // Two stock rows of 4 and 6 for Milk give the 10 that the size view sums for size XL.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "PN", 1, "BillNumber", 1, "Number", 4m);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "PN", 1, "BillNumber", 2, "Number", 6m);
            // Lots expiring 10 and 90 days from today lie on either side of the 30-day window used
            // below.
            OutsideLibrariesTests.InsertRow(conn, "StockExpire", "BranchNumber", 1, "PN", 1, "Expire", DateTime.Now.Date.AddDays(10), "LotNumber", "L1", "Number", 4m);
            OutsideLibrariesTests.InsertRow(conn, "StockExpire", "BranchNumber", 1, "PN", 1, "Expire", DateTime.Now.Date.AddDays(90), "LotNumber", "L2", "Number", 6m);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockExpire f = new fStockExpire { myClass = myClass };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // With no expiry filter, both lots are listed.
            Assert.Equal(2, f.dtG01.RowCount);
            f.cbExpireWithin.Checked = true;    // 30 days: only lot L1
            f.btSearch.PerformClick();
            Assert.Equal(1, f.dtG01.RowCount);
            Assert.Equal("L1", f.dtG01.GetRow(0).Cells["LotNumber"].Value);
            // A days value that is not a number gets the form's message instead of a search.
            f.tbDays.Text = "x";
            Assert.Contains("กรุณาป้อนจำนวนวัน เป็นตัวเลข !", StandIns.ClosingMessageBoxes(() => f.btSearch.PerformClick()));
            f.Close();

            fStockSize fSize = new fStockSize { myClass = myClass };
            fSize.Show();
            Assert.Equal(1, fSize.dtG01.RowCount);
            // The size view groups the stock by the product's SizeID and shows the ProductSize
            // name.
            Assert.Equal("XL", fSize.dtG01.GetRow(0).Cells["ProductSizeName"].Value);
            Assert.Equal(10m, Convert.ToDecimal(fSize.dtG01.GetRow(0).Cells["Number"].Value));
            fSize.Close();
        });
    }

    [Fact]
    public void StockAdjustmentViewListsTheAdjustmentsAndTheLinesOfTheSelectedOne()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstockadj");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "Status", DBNull.Value);
            // The live adjustment has one line: 5 in stock, 7 counted, 2 added.
            OutsideLibrariesTests.InsertRow(conn, "StockAdjust", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "TotalNumAdd", 2m, "Status", DBNull.Value, "Comment", "count");
            OutsideLibrariesTests.InsertRow(conn, "StockAdjustD", "BranchNumber", 1, "ID", 1, "Item", 1, "PN", 1, "NumStock", 5m, "NumCount", 7m, "NumAdjust", 2m, "Comment", DBNull.Value);
            // Status 1 on the second document is what the list leaves out; it has no lines.
            OutsideLibrariesTests.InsertRow(conn, "StockAdjust", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "Status", 1, "Comment", "cancelled");
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockAdjustmentDetail f = new fStockAdjustmentDetail { myClass = myClass };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Equal(1, f.dtG01.RowCount);      // the cancelled one is not listed
            // dtG02 holds the lines of the document selected in dtG01, here its one Rice line.
            Assert.Equal(1, f.dtG02.RowCount);
            Assert.Equal("Rice", f.dtG02.GetRow(0).Cells["ProductName"].Value);
            Assert.Equal(2m, Convert.ToDecimal(f.dtG02.GetRow(0).Cells["NumAdjust"].Value));
            f.Close();
        });
    }

    [Fact]
    public void ProduceViewFindsTheProductionsAndShowsTheirFinishedProductsAndRawMaterials()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtproduce");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Bread", "ProductCode", "B1", "Barcode", "885003", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Flour", "ProductCode", "F1", "Barcode", "885004", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Produce", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "DocDate", DateTime.Now, "Comment", "morning", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "ProduceFinishProduct", "BranchNumber", 1, "ID", 1, "PN", 1, "Item", 1, "Number", 10m, "LUnit", "pc", "NumSPerLUnit", 1m);
            OutsideLibrariesTests.InsertRow(conn, "ProduceRawMaterial", "BranchNumber", 1, "ID", 1, "PNFinish", 1, "Item", 1, "PN", 2, "Number", 3m, "LUnit", "kg", "NumSPerLUnit", 1m);
            OutsideLibrariesTests.InsertRow(conn, "Produce", "BranchNumber", 1, "ID", 2, "DocNumber", 2, "DocDate", DateTime.Now, "Comment", "cancelled", "Status", 1);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fProduceDetail f = new fProduceDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // btSearch is a private field, so it is reached through reflection and pressed; the
            // search must raise no box.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(f, "btSearch").PerformClick()));
            Assert.Equal(1, f.dtGProduce.RowCount);     // in use only (the default status)
            Assert.Equal("1 รายการ", f.lbNumberItems.Text);
            Assert.Equal("Bread", f.dtGFinishProduct.GetRow(0).Cells["Name"].Value);
            // The raw material grid shows the lines of the finished product selected above: Flour,
            // 3 kg.
            Assert.Equal(1, f.dtGRawMaterial.RowCount);
            Assert.Equal("Flour", f.dtGRawMaterial.GetRow(0).Cells["Name"].Value);
            Assert.Equal(3m, Convert.ToDecimal(f.dtGRawMaterial.GetRow(0).Cells["Number"].Value));
            f.Close();
        });
    }

    [Fact]
    public void StockAdjustmentSavesTheCountedNumberAndTheStockViewsAndItsListShowIt()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17adj");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "SUnit", "bag", "Status", DBNull.Value);
            // Rice starts with 4 in stock. CanUseTime two days back puts that stock before
            // yesterday's end, which the by-date view relies on.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 4m, "Number", 4m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
            // soap bought at two prices, 20 @ 8 and 1 @ 9: an average cost that does not come out even (169 / 21)
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 3, "Name", "Soap", "ProductCode", "S1", "Barcode", "885003", "SUnit", "bar", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 2, "PN", 3, "NumberNS", 20m, "Number", 20m, "BuyPrice", 8m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 3, "PN", 3, "NumberNS", 1m, "Number", 1m, "BuyPrice", 9m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        // a count file of two sheets: the second is the one chosen
        string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zvtb17adj-" + Guid.NewGuid().ToString("N") + ".xlsx");
        // Both sheets hold barcode 885002: 9 in Old and 5 in New. An imported 5 therefore shows
        // the second sheet was used.
        OutsideLibrariesTests.WriteXlsxSheets(strFile, ("Old", new[] { new object[] { "885002", 9 } }), ("New", new[] { new object[] { "885002", 5 } }));
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockAdjustment f = new fStockAdjustment { myClass = myClass, lLoginONumber = 1 };    // as Stock > Stock Adjustment
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // nothing entered yet: the form's own message
            Assert.Contains("กรุณาใส่รายการสินค้าที่จะปรับปรุงจำนวนสินค้าอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !", StandIns.ClosingMessageBoxes(() => Field<Button>(f, "btOK").PerformClick()));
            f.tbAutoInput.Text = "R1";
            // Enter is sent by calling the private KeyPress handler with '\r', which looks up R1
            // and adds its line with the stock on hand.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Call(f, "tbAutoInput_KeyPress", f.tbAutoInput, new KeyPressEventArgs('\r'))));
            Assert.Equal(4m, Convert.ToDecimal(f.dtGProduct.GetRow(0).Cells["NumStock"].Value));
            // Edit: 7 counted, typed into the line's edit dialog and ended with Enter in its comment
            Assert.Empty(Answering(() => Field<Button>(f, "btEdit").PerformClick(), ("fStockAdjustmentProductEdit", d =>
            {
                fStockAdjustmentProductEdit e = (fStockAdjustmentProductEdit)d;
                e.tbNumCount2.Text = "7";
                Call(e, "tbComment2_KeyPress", e.tbComment2, new KeyPressEventArgs('\r'));
            })));
            // NumAdjust is counted minus stock: 7 - 4 = 3.
            Assert.Equal(3m, Convert.ToDecimal(f.dtGProduct.GetRow(0).Cells["NumAdjust"].Value));
            // OK first asks through fWarningMessage. Setting its DialogResult confirms, and the
            // form then saves and closes itself, as IsDisposed shows.
            var msgs = Answering(() => Field<Button>(f, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", msgs);
            Assert.True(f.IsDisposed);

            myClass.LoadOfficerAccessLevel(1);    // the officer's rights, as the log-in loads them (Admin may edit products: Stock View's Edit Sell Price)
            fStock fS = new fStock { myClass = myClass, lLoginONumber = 1 };    // as Stock > Stock View
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fS.Show(); Field<Button>(fS, "btSearch").PerformClick(); }));
            // Rows are keyed by product code; ToDictionary throws if a code appears twice, so this
            // also checks there is one row per product.
            var rows = Enumerable.Range(0, fS.dtGStock.RowCount).Select(i => fS.dtGStock.GetRow(i)).ToDictionary(r => (string)r.Cells["ProductCode"].Value);
            // 7 is the 4 seeded plus the 3 added by the adjustment.
            Assert.Equal(7m, Convert.ToDecimal(rows["R1"].Cells["Number"].Value));
            Assert.Equal(21m, Convert.ToDecimal(rows["S1"].Cells["Number"].Value));
            // The buy price is the weighted average: (20 x 8 + 1 x 9) / 21 = 169 / 21 =
            // 8.047619..., which rounds to 8.0476.
            Assert.Equal(8.0476m, Math.Round(Convert.ToDecimal(rows["S1"].Cells["BuyPriceExVat"].Value), 4));
            // With 7% VAT this is 169 x 1.07 / 21 = 180.83 / 21 = 8.610952..., which rounds to
            // 8.6110.
            Assert.Equal(8.6110m, Math.Round(Convert.ToDecimal(rows["S1"].Cells["BuyPriceInVat"].Value), 4));
            // Edit Sell Price on the soap (fProductAddEdit mode 2): price 1 at 33 is saved and shown in the row; then a member discount of 100
            // (with price 1 at 34) is refused with its message and saves nothing
            fS.dtGStock.Row = Enumerable.Range(0, fS.dtGStock.RowCount).First(i => (string)fS.dtGStock.GetRow(i).Cells["ProductCode"].Value == "S1");
            // editSellPrice sets the member discount and price 1 in the product dialog and presses
            // OK. When OK was refused, DialogResult is not OK, so it presses Cancel to end the
            // modal dialog and let the job return.
            Func<string, string, List<string>> editSellPrice = (strDiscount, strPrice1) => Answering(() => Field<Button>(fS, "btEditSellPrice").PerformClick(), ("fProductAddEdit", d => d.BeginInvoke(new Action(() =>
            {
                fProductAddEdit p = (fProductAddEdit)d;
                p.tbMDiscountP1.Text = strDiscount;
                p.tbPrice1.Text = strPrice1;
                Field<Button>(p, "btOK").PerformClick();
                if (p.DialogResult != DialogResult.OK) Field<Button>(p, "btCancel").PerformClick();
            }))));
            msgs = editSellPrice("0", "33");
            // The grid row shows the saved price without a new search.
            Assert.Equal(33m, Convert.ToDecimal(fS.dtGStock.GetRow(fS.dtGStock.Row).Cells["Price1"].Value));
            msgs.AddRange(editSellPrice("100", "34"));
            // Collection checks both count and order: the edit-finished text from the first edit,
            // then the refusal of a member discount of 100 from the second.
            Assert.Collection(msgs, m => Assert.Equal("แก้ไขรายการเสร็จเรียบร้อยแล้ว", m), m => Assert.StartsWith("ส่วนลด % สมาชิกระดับ 1 (รวมส่วนลดซ้อนแล้ว) ต้องมีค่าน้อยกว่า 100", m));
            // The database still holds 33, so the refused edit saved nothing.
            Assert.Equal(33m, Convert.ToDecimal(Scalar(myClass, "SELECT Price1 FROM Product WHERE PN = 3")));
            fS.Close();
            // at the end of yesterday, before the adjustment: the 4 there were
            fStockViewByDate fV = new fStockViewByDate { myClass = myClass, lLoginONumber = 1 };
            fV.Show();
            // Only the start date moves. The rice stock from two days back is inside yesterday's
            // end, while the adjustment saved today is not.
            Field<DateTimePicker>(fV, "dpStartDate").Value = DateTime.Now.AddDays(-1);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(fV, "btSearch").PerformClick()));
            Assert.Equal(4m, Convert.ToDecimal(fV.dtG01.GetRow(0).Cells["NumStock1"].Value));
            fV.Close();

            fStockAdjustmentDetail fD = new fStockAdjustmentDetail { myClass = myClass, lLoginONumber = 1 };
            fD.Show();
            // One adjustment saved so far, and its one line adds 3.
            Assert.Equal(1, fD.dtG01.RowCount);
            Assert.Equal(3m, Convert.ToDecimal(fD.dtG02.GetRow(0).Cells["NumAdjust"].Value));
            fD.Close();

            // a second adjustment added from the Excel file, its second sheet chosen after the file
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                // Corn takes barcode 885002, the barcode in both sheets, so the import can only
                // find it now.
                OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Corn", "ProductCode", "C1", "Barcode", "885002", "SUnit", "bag", "Status", DBNull.Value);
            }
            fStockAdjustment fX = new fStockAdjustment { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => fX.Show()));
            // ChoosingFile answers the Open dialog with strFile while the Excel form runs. The
            // form's steps are posted with BeginInvoke so they run after its load, and Yes answers
            // the import question.
            msgs = ChoosingFile(strFile, () => Answering(DialogResult.Yes, () => Field<Button>(fX, "btAddFromExcelFile").PerformClick(), ("fStockAdjustmentAddFromExcelFile", d => d.BeginInvoke(new Action(() =>
            {
                fStockAdjustmentAddFromExcelFile x = (fStockAdjustmentAddFromExcelFile)d;
                Field<Button>(x, "btFileName").PerformClick();
                // Index 1 picks the second sheet, New. The column combos then take 1 and 2,
                // following the order the file's barcode and number columns were written.
                x.cbSheets.SelectedIndex = 1;
                x.cbBarcode.SelectedIndex = 1;
                x.cbNumber.SelectedIndex = 2;
                Field<Button>(x, "btOK").PerformClick();
            })))));
            Assert.Contains("Import ข้อมูลเข้ารายการตรวจนับสินสินค้าเสร็จเรียบร้อยแล้ว.", msgs);
            // Corn had no stock, so the whole counted 5 is added: 5 - 0 = 5.
            Assert.Equal(5m, Convert.ToDecimal(fX.dtGProduct.GetRow(0).Cells["NumAdjust"].Value));
            msgs = Answering(() => Field<Button>(fX, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", msgs);

            // 3 more Corn bought at 15, then 10 sold through fSell's own save with the negative-stock add-on: the 2 beyond the stock go
            // below zero under the sale (BillType 5) at the last buy price, 15; Stock View's Clear Negative Stock, Yes to its three questions, takes them out
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                // Corn now has 5 from the second adjustment plus 3 bought at 15, which makes 15
                // its last buy price.
                OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 4, "PN", 2, "NumberNS", 3m, "Number", 3m, "BuyPrice", 15m, "PercentVat", 7m, "CanUseTime", DateTime.Now);
            }
            myClass.bCanUseStockNegative = true;    // the negative-stock add-on, as the ALPA check leaves it when the add-on is bought
            myClass.LoadOfficerAccessLevel(1);    // the officer's rights, as the log-in loads them (Admin may open more than one sale screen)
            fSell fSale = new fSell { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() =>
            {
                fSale.Show();
                // These private fields are set after Show and before the save, so that the sale
                // can run with no message box at all.
                foreach (var v in new[] { ("iSellSaveConfirm", 0), ("iSellPrintAsk", 2), ("iSellShowSaveFinish", 0) }) fSale.GetType().GetField(v.Item1, Any).SetValue(fSale, v.Item2);
                // Ten Corn, PN 2, go into the sale, while 8 are in stock.
                Call(fSale, "AddPNToPreSellD", 2L, 10m, null);
                Call(fSale, "SaveSellBill");
            }));
            fSale.Close();
            // 8 in stock and 10 sold leave 2 below zero. They are booked as a BillType 5 stock row
            // of -2 at the last buy price, 15, with a matching SellStock row of 2. A single string
            // checks both numbers and both prices.
            Assert.Equal("-2.0000 15.0000 2.0000 15.0000", Scalar(myClass, "SELECT CAST(Stock.Number AS varchar) + ' ' + CAST(Stock.BuyPrice AS varchar) + ' ' + CAST(SellStock.Number AS varchar) + ' ' + CAST(SellStock.BuyPrice AS varchar) FROM Stock INNER JOIN SellStock ON SellStock.BillType = 5 AND SellStock.BillNumber = Stock.BillNumber AND SellStock.PN = Stock.PN WHERE Stock.BillType = 5 AND Stock.PN = 2"));
            fS = new fStock { myClass = myClass, lLoginONumber = 1 };
            // FirstOrDefault gives null when Corn has no row, and Convert.ToDecimal(null) is 0, so
            // a product cleared from the list counts as 0.
            Func<decimal> corn = () => Convert.ToDecimal(Enumerable.Range(0, fS.dtGStock.RowCount).Select(i => fS.dtGStock.GetRow(i)).FirstOrDefault(r => Convert.ToInt32(r.Cells["PN"].Value) == 2)?.Cells["Number"].Value);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fS.Show(); Field<Button>(fS, "btSearch").PerformClick(); }));
            Assert.Equal(-2m, corn());
            // Every box is answered Yes: three questions and the finished message make four texts.
            msgs = Answering(DialogResult.Yes, () => Field<Button>(fS, "btClearNegativeStock").PerformClick());
            Assert.Equal(4, msgs.Count);
            Assert.Equal("โปรแกรมได้ทำการ เคลียร์ข้อมูลสินค้าที่ติดลบอยู่เรียบร้อยแล้ว", msgs[3]);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(fS, "btSearch").PerformClick()));
            Assert.Equal(0m, corn());
            fS.Close();
            // Stock > Stock View from the main menu: its print options' Set Column opens the printed columns (stockprintcolumn.dat),
            // and the column Barcode left out there is not drawn in the print preview
            StandIns.StartPrinter();
            // The column file is deleted first, so the first print uses every column; it is
            // deleted again after the prints.
            System.IO.File.Delete(myClass.m_strStockPrintColumnFileName);
            fMain fM = MainMenuTests.StartedMain(myClass);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "StockStockTSMI").PerformClick()));
            // The menu opens Stock View as an MDI child of the main window, and Single also checks
            // that only one is open.
            fStock fP = fM.MdiChildren.OfType<fStock>().Single();
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(fP, "btSearch").PerformClick()));
            Action print = () => Field<Button>(fP, "btPrint").PerformClick();
            // the dialog opens on the paper of STOCK001 (1, a new store's default: 9 x 11); these prints take 9 x 5.5
            bool bOpenedOn9x11 = false;
            // The first print records which paper the dialog opened on and then switches to 9 x
            // 5.5.
            var all = PrintTests.PrintedPage<fStockPrintSelect>(print, p => p.cbPrintPreview, p => { bOpenedOn9x11 = p.rbPaper3.Checked && p.iPaperSize == 3; p.rbPaper2.Checked = true; });
            Assert.True(bOpenedOn9x11, "Stock View's print opens on 9 x 11");
            // Set Column opens the column dialog, which LeavingOut answers by dropping Barcode.
            // Saving those columns raises the one saved message checked below.
            var fewer = PrintTests.PrintedPage<fStockPrintSelect>(print, p => p.cbPrintPreview, p => { p.rbPaper2.Checked = true; p.btSetColumn.PerformClick(); }, PrintTests.LeavingOut("Barcode"));
            // the 9 x 5.5 paper's totals (the strip under the rows, 490 to 515 of its 551 units) are the list's totals whichever product the grid shows last
            fP.dtGStock.RootTable.SortKeys.Add(new Janus.Windows.GridEX.GridEXSortKey(fP.dtGStock.RootTable.Columns["Number"], Janus.Windows.GridEX.SortOrder.Descending));
            var sorted = PrintTests.PrintedPage<fStockPrintSelect>(print, p => p.cbPrintPreview, p => p.rbPaper2.Checked = true);
            Assert.Equal(PrintTests.Ink(fewer.page, 0, 490 / 551.0, 1, 515 / 551.0), PrintTests.Ink(sorted.page, 0, 490 / 551.0, 1, 515 / 551.0));
            System.IO.File.Delete(myClass.m_strStockPrintColumnFileName);
            Assert.Empty(all.messages);
            Assert.Equal(new[] { "บันทึก ข้อมูลเรียบร้อยแล้ว." }, fewer.messages);
            // With the Barcode column left out, less ink is drawn on the whole page.
            Assert.True(PrintTests.Ink(fewer.page) < PrintTests.Ink(all.page), "less drawn without Barcode: " + PrintTests.Ink(fewer.page) + " < " + PrintTests.Ink(all.page));
            fP.Close();
            fM.Close();
        });
        // After the UI: rice is 4 + 3 = 7, the first adjustment's TotalNumAdd is 3, the clear
        // removed the BillType 5 row, and Corn has no stock rows left.
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1 AND PN = 1")));
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalNumAdd FROM StockAdjust WHERE ID = 1")));
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM Stock WHERE BillType = 5")));
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM Stock WHERE BranchNumber = 1 AND PN = 2")));
    }

    [Fact]
    public void InventoryCountSavesTheCountAndAStockAdjustmentLoadsItAndTakesOutWhatWasNotFound()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17ic");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "SUnit", "bag", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Corn", "ProductCode", "C1", "Barcode", "885002", "SUnit", "bag", "Status", DBNull.Value);
            // Rice 4 and Corn 2, both stocked two days back.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 4m, "Number", 4m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 2, "NumberNS", 2m, "Number", 2m, "BuyPrice", 3m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            myClass.bCanUseBarcodeProduct = true;    // the barcode add-on, as the ALPA check leaves it when the add-on is bought
            fInventoryCount f = new fInventoryCount { myClass = myClass, lLoginONumber = 1 };    // as Stock > Inventory Count
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // 2 bags of rice counted by its code, then 1 more; the corn is not found
            foreach (var (strNumber, strInput) in new[] { ("2", "R1"), ("1", "R1") })
            {
                // tbNumber holds the count for the next entry, so the two Enter presses add 2 and
                // then 1 to rice, 3 in all.
                f.tbNumber.Text = strNumber;
                f.tbAutoInput.Text = strInput;
                Assert.Empty(StandIns.ClosingMessageBoxes(() => Call(f, "tbAutoInput_KeyPress", f.tbAutoInput, new KeyPressEventArgs('\r'))));
            }
            f.tbAutoInput.Text = "";
            // Enter with an empty input box gets the form's message instead of a lookup.
            Assert.Contains("กรุณาป้อน Input ก่อนกดปุ่ม Enter !", StandIns.ClosingMessageBoxes(() => Call(f, "tbAutoInput_KeyPress", f.tbAutoInput, new KeyPressEventArgs('\r'))));
            // Refresh reloads the grid, so it shows the counts just entered.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(f, "btRefresh").PerformClick()));
            Janus.Windows.GridEX.GridEXRow r = Enumerable.Range(0, f.dtGStock.RowCount).Select(i => f.dtGStock.GetRow(i)).First(x => Convert.ToInt32(x.Cells["PN"].Value) == 1);
            Assert.Equal(3m, Convert.ToDecimal(r.Cells["NumCount"].Value));
            // NumLost is stock minus count: 4 - 3 = 1.
            Assert.Equal(1m, Convert.ToDecimal(r.Cells["NumLost"].Value));
            f.Close();

            fStockAdjustment fA = new fStockAdjustment { myClass = myClass, lLoginONumber = 1 };
            fA.Show();
            // Loading from the count first confirms through fWarningMessage, then opens the
            // picker, whose OK loads the saved count. Both forms are answered in the same
            // Answering call.
            Assert.Empty(Answering(() => Field<Button>(fA, "btLoadFromInventoryCount").PerformClick(),
                ("fWarningMessage", d => d.DialogResult = DialogResult.OK),
                ("fStockAdjustmentLoadFromIC", d => Field<Button>(d, "btOK").PerformClick())));
            // Two lines: rice, counted 3, and corn, in stock but never counted, which is taken
            // out.
            Assert.Equal(2, fA.dtGProduct.RowCount);
            var msgs = Answering(() => Field<Button>(fA, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", msgs);
        });
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT Number FROM InventoryCount WHERE PN = 1")));
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1 AND PN = 1")));
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM Stock WHERE PN = 2")));
        // TotalNumRemove is rice's 1 lost plus corn's 2 not found: 1 + 2 = 3.
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalNumRemove FROM StockAdjust")));
    }

    /// <summary>A one-sheet .xlsx file, written as OutsideLibrariesTests writes its own.</summary>
    static void WriteXlsx(string strPath, params object[][] aRows) { typeof(OutsideLibrariesTests).GetMethod("WriteXlsx", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { strPath, "Sheet1", aRows }); }

    /// <summary>Answers the Open file dialog with a path (OutsideLibrariesTests' timer) while the job runs.</summary>
    static T ChoosingFile<T>(string strPath, Func<T> job) { using ((IDisposable)typeof(OutsideLibrariesTests).GetMethod("AnswerDialogs", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { strPath })) return job(); }

    [Fact]
    public void StockOutTakesItsLinesFromAnExcelFileAndSavesThem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17mxl");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 2, "BranchName", "North", "Name", "North", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "SUnit", "bag", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 10m, "Number", 10m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zvtb17m-" + Guid.NewGuid().ToString("N") + ".xlsx");
        // One row has a known barcode and 3; the other has a barcode no product has, and that row
        // fails with its reason.
        WriteXlsx(strFile, new object[] { "885001", 3 }, new object[] { "999999", 1 });
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockOut f = new fStockOut { myClass = myClass, lLoginONumber = 1 };    // as Stock > Stock Out
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // Branch 2, North, is chosen as the destination before the import.
            f.cbBranchTo.SelectedValue = 2;
            string[] astrReasons = null;
            // the file chosen, its barcode and number columns named, imported (Yes to the question)
            var msgs = ChoosingFile(strFile, () => Answering(DialogResult.Yes, () => f.btAddFromExcel.PerformClick(), ("fStockOutAddFromExcelFile", d => d.BeginInvoke(new Action(() =>
            {
                fStockOutAddFromExcelFile x = (fStockOutAddFromExcelFile)d;
                Field<Button>(x, "btFileName").PerformClick();
                x.cbBarcode.SelectedIndex = 1;
                x.cbNumber.SelectedIndex = 2;
                Field<Button>(x, "btOK").PerformClick();
                // The reasons are read after OK: empty for the row imported, a not-found reason
                // for the other.
                astrReasons = Enumerable.Range(0, x.dtGSheet.RowCount).Select(i => (string)x.dtGSheet.GetRow(i).Cells["Reason"].Value).ToArray();
                x.Close();    // a row failed: the form stays open to show why
            })))));
            Assert.Contains("Import ข้อมูลเข้ารายการโอนสินค้าออก เสร็จเรียบร้อยแล้ว.", msgs);
            Assert.Equal(new[] { "", "ไม่พบข้อมูลสินค้า" }, astrReasons);
            Assert.Equal(1, f.dtGProduct.RowCount);
            // NumStock shows the 10 on hand; only the 3 from the file go out.
            Assert.Equal(10m, Convert.ToDecimal(f.dtGProduct.GetRow(0).Cells["NumStock"].Value));
            msgs = StandIns.ClosingMessageBoxes(() => f.btSave.PerformClick());
            Assert.True(msgs.Count == 1 && msgs[0].Contains("เรียบร้อยแล้ว"), string.Join("|", msgs));
            f.Close();
        });
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT Number FROM SOutD")));
        // 10 - 3 = 7 left in branch 1.
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1")));
    }

    [Fact]
    public void StockOutToSeveralBranchesFromOneExcelFileMakesOneTransferEachBranch()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17mb");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 2, "BranchName", "North", "Name", "North", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Branch", "BranchNumber", 3, "BranchName", "South", "Name", "South", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "SUnit", "bag", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 10m, "Number", 10m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        string strFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zvtb17mb-" + Guid.NewGuid().ToString("N") + ".xlsx");
        // Each row holds a barcode, a destination branch name and a number: 3 to North and 2 to
        // South.
        WriteXlsx(strFile, new object[] { "885001", "North", 3 }, new object[] { "885001", "South", 2 });
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fStockOut fOut = new fStockOut { myClass = myClass, lLoginONumber = 1 };    // as Stock > Stock Out
            Assert.Empty(StandIns.ClosingMessageBoxes(() => fOut.Show()));
            // The button opens the multi-branch form without blocking, since PerformClick returns,
            // and the form is then found among the open forms.
            Field<Button>(fOut, "btAddFromExcelMultiBranch").PerformClick();
            Form f = Application.OpenForms.OfType<fStockOutMultiBranchFromExcel>().Single();
            ChoosingFile(strFile, () => { Field<Button>(f, "btFileName").PerformClick(); return 0; });
            // Combo indexes 1, 2 and 3 follow the order the columns were written: barcode, branch
            // name, number.
            Field<ComboBox>(f, "cbBarcode").SelectedIndex = 1;
            Field<ComboBox>(f, "cbBranchToName").SelectedIndex = 2;
            Field<ComboBox>(f, "cbNumber").SelectedIndex = 3;
            var msgs = Answering(DialogResult.Yes, () => Field<Button>(f, "btOK").PerformClick());
            Assert.Contains(msgs, m => m.StartsWith("Import ข้อมูลการโอนสินค้าแบบ ทีละหลายสาขา เสร็จเรียบร้อยแล้ว"));
            f.Close();
            fOut.Close();
        });
        // One transfer per branch: 3 to branch 2 and 2 to branch 3, which leaves 10 - 3 - 2 = 5 in
        // branch 1.
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(SOutD.Number) FROM SOutD INNER JOIN SOut ON SOut.ID = SOutD.ID AND SOut.BranchNumber = SOutD.BranchNumber WHERE SOut.BranchTo = 2")));
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(SOutD.Number) FROM SOutD INNER JOIN SOut ON SOut.ID = SOutD.ID AND SOut.BranchNumber = SOutD.BranchNumber WHERE SOut.BranchTo = 3")));
        Assert.Equal(5m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1")));
    }

    /// <summary>A stock adjustment line typed in by product code and its count set through the line's edit dialog.</summary>
    static void AdjustLine(fStockAdjustment f, string strCode, string strCount)
    {
        f.tbAutoInput.Text = strCode;
        Assert.Empty(StandIns.ClosingMessageBoxes(() => Call(f, "tbAutoInput_KeyPress", f.tbAutoInput, new KeyPressEventArgs('\r'))));
        // The edit dialog is modal. Enter in its comment box, sent through the private handler,
        // ends it with the new count, and no box may appear.
        Assert.Empty(Answering(() => Field<Button>(f, "btEdit").PerformClick(), ("fStockAdjustmentProductEdit", d =>
        {
            fStockAdjustmentProductEdit e = (fStockAdjustmentProductEdit)d;
            e.tbNumCount2.Text = strCount;
            Call(e, "tbComment2_KeyPress", e.tbComment2, new KeyPressEventArgs('\r'));
        })));
    }

    [Fact]
    public void StockAdjustmentTakesSerialNumbersInAndTheStockViewShowsThem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17msn");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Phone", "ProductCode", "P1", "Barcode", "885005", "SUnit", "pc", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 4m, "Number", 4m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Rice", "ProductCode", "R1", "Barcode", "885001", "SUnit", "bag", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 3, "Name", "Corn", "ProductCode", "C1", "Barcode", "885002", "SUnit", "bag", "Status", DBNull.Value);
        }
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);    // Stock > Stock Adjustment, in the main window
            myClass.bCanUseSerial = true;    // the serial-number add-on, as the ALPA check leaves it when the add-on is bought
            Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "StockStockAdjustmentTSMI").PerformClick()));
            fStockAdjustment f = fM.MdiChildren.OfType<fStockAdjustment>().Single();
            AdjustLine(f, "R1", "5");    // three lines, on the form's own product grid
            AdjustLine(f, "C1", "2");
            AdjustLine(f, "P1", "7");    // 3 more found, with serials: one typed, then a range
            Assert.Equal(3, f.dtGProduct.RowCount);
            Assert.Equal(3, f.dtGProduct.DisplayedRowCount(false));    // all three in sight on the form's product grid
            // BeginInvoke runs the entry after the serial form's load; OK adds sn01, and Close
            // ends the modal form, which otherwise stays open for more serials.
            Assert.Empty(Answering(() => Field<Button>(f, "btAddSerial").PerformClick(), ("fStockAdjustmentAddSNIn", d => d.BeginInvoke(new Action(() =>
            {
                Field<TextBox>(d, "tbSN").Text = "sn01";
                Field<Button>(d, "btOK").PerformClick();
                d.Close();
            })))));
            var msgs = Answering(() => Field<Button>(f, "btAddSerialSelect").PerformClick(), ("fStockAdjustmentAddSNGroup", d => d.BeginInvoke(new Action(() =>
            {
                fStockAdjustmentAddSNGroup g = (fStockAdjustmentAddSNGroup)d;
                g.tbSNFrom.Text = "SN02";
                g.tbSNTo.Text = "SN04";    // one too many: the form's own message
                g.btOK.PerformClick();
                g.tbSNTo.Text = "SN03";
                g.btOK.PerformClick();
            }))));
            // Only the range refusal is raised. SN02 to SN04 would be three more serials after
            // sn01, one over the 3 added; SN02 to SN03 fits.
            Assert.True(msgs.Count == 1 && msgs[0].StartsWith("ไม่สามารถเพิ่ม Serial Number ได้ เพราะเกินจำนวนที่จะปรับเข้า"), string.Join("|", msgs));
            // 1 + 2 = 3 serials, one for each unit added.
            Assert.Equal(3, f.dtGSN.RowCount);
            msgs = Answering(() => Field<Button>(f, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", msgs);

            // Stock > Stock Adjustment View: the adjustment and its three lines
            fStockAdjustmentDetail fD = new fStockAdjustmentDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => fD.Show()));
            Assert.Equal(1, fD.dtG01.RowCount);
            Assert.Equal(3, fD.dtG02.RowCount);
            fD.Close();
            // Stock > Stock View: the three products' counts; the phone's View SN button lists its serials
            fStock fS = new fStock { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fS.Show(); Field<Button>(fS, "btSearch").PerformClick(); }));
            // The texts are sorted before comparing, so grid order does not matter: Corn 2, Phone
            // 4 + 3 = 7, Rice 5.
            Assert.Equal(new[] { "Corn 2", "Phone 7", "Rice 5" }, Enumerable.Range(0, fS.dtGStock.RowCount).Select(i => fS.dtGStock.GetRow(i).Cells["Name"].Value + " " + Convert.ToDecimal(fS.dtGStock.GetRow(i).Cells["Number"].Value).ToString("0")).OrderBy(x => x).ToArray());
            fS.dtGStock.Row = Enumerable.Range(0, fS.dtGStock.RowCount).First(i => (string)fS.dtGStock.GetRow(i).Cells["Name"].Value == "Phone");
            // NumberS 3: only the three units given serials count as serial stock, out of the
            // phone's 7.
            Assert.Equal(3m, Convert.ToDecimal(fS.dtGStock.GetRow(fS.dtGStock.Row).Cells["NumberS"].Value));
            string[] astrSN = null;
            Assert.Empty(Answering(() => Field<Button>(fS, "btViewSN").PerformClick(), ("fStockSerial", d =>
            {
                fStockSerial v = (fStockSerial)d;
                astrSN = Enumerable.Range(0, v.dtGSN.RowCount).Select(i => (string)v.dtGSN.GetRow(i).Cells["SN"].Value).ToArray();
                v.Close();
            })));
            // sn01 was typed in lower case and is listed as SN01, so the serials come back
            // upper-cased.
            Assert.Equal(new[] { "SN01", "SN02", "SN03" }, astrSN);
            fS.Close();
            // Stock > Stock Serial View: the branch's serials, found by a part of one
            fStockSerialView fV = new fStockSerialView { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => fV.Show()));
            Assert.Equal(3, fV.dtG01.RowCount);
            // n02 matches SN02 alone, so the search takes part of a serial and ignores its case.
            fV.tbSN.Text = "n02";
            fV.btSearch.PerformClick();
            Assert.Equal("Phone", fV.dtG01.GetRow(0).Cells["ProductName"].Value);
            Assert.Equal("1 รายการ", fV.lbNumberItems.Text);
            fV.Close();
            fM.Close();
        });
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 1")));
        Assert.Equal(3, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM StockAdjustSN")));
    }

    [Fact]
    public void StockAdjustmentWithNegativeStockCountsItsSerialsInNumberS()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17mng");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Phone", "ProductCode", "P1", "Barcode", "885005", "SUnit", "pc", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 4m, "Number", 4m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);    // Stock > Stock Adjustment, with the serial and negative-stock add-ons
            myClass.bCanUseSerial = true;
            myClass.bCanUseStockNegative = true;
            Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "StockStockAdjustmentTSMI").PerformClick()));
            fStockAdjustment f = fM.MdiChildren.OfType<fStockAdjustment>().Single();
            AdjustLine(f, "P1", "5");    // one more found, with its serial
            Assert.Empty(Answering(() => Field<Button>(f, "btAddSerial").PerformClick(), ("fStockAdjustmentAddSNIn", d => d.BeginInvoke(new Action(() =>
            {
                Field<TextBox>(d, "tbSN").Text = "sn01";
                Field<Button>(d, "btOK").PerformClick();
                d.Close();
            })))));
            var msgs = Answering(() => Field<Button>(f, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", msgs);
            fM.Close();
        });
        // The adjustment's BillType 6 row holds 1 unit with NumberNS 0 and NumberS 1, so the one
        // unit added counts as serial stock.
        Assert.Equal("0.0000 1.0000 1.0000", Scalar(myClass, "SELECT CAST(NumberNS AS varchar) + ' ' + CAST(NumberS AS varchar) + ' ' + CAST(Number AS varchar) FROM Stock WHERE BillType = 6 AND PN = 1"));
    }

    [Fact]
    public void StockAdjustmentTakesExpiryLotsInAndTheExpiryViewShowsThem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17mex");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Milk", "ProductCode", "M1", "Barcode", "885006", "SUnit", "box", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 4m, "Number", 4m, "BuyPrice", 5m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            myClass.bCanUseProductExpire = true;    // the expiry add-on, as the ALPA check leaves it when the add-on is bought
            fStockAdjustment f = new fStockAdjustment { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            AdjustLine(f, "M1", "7");    // 3 more found: 2 of lot L1, 1 of lot L2
            var msgs = Answering(() => Field<Button>(f, "btAddSerial").PerformClick(), ("fStockAdjustmentAddExpireIn", d => d.BeginInvoke(new Action(() =>
            {
                fStockAdjustmentAddExpireIn x = (fStockAdjustmentAddExpireIn)d;
                x.tbNumber.Text = "4";    // more than the line adds: the form's own message
                x.btOK.PerformClick();
                // Lots of 2 and 1 fill the 3 added exactly; each is entered with its expiry date
                // and lot number before OK.
                foreach (var (strLot, iDays, strNumber) in new[] { ("L1", 10, "2"), ("L2", 90, "1") })
                {
                    x.dpExpire.Value = DateTime.Now.Date.AddDays(iDays);
                    x.tbLotNumber.Text = strLot;
                    x.tbNumber.Text = strNumber;
                    x.btOK.PerformClick();
                }
            }))));
            // The only box is the refusal of 4, which is more than the 3 added.
            Assert.True(msgs.Count == 1 && msgs[0].StartsWith("จำนวนที่ป้อนต้องไม่เกินจำนวนที่ยังไม่ได้ระบุวันหมดอายุ"), string.Join("|", msgs));
            Assert.Equal(2, f.dtGExpire.RowCount);
            msgs = Answering(() => Field<Button>(f, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            Assert.Contains("โปรแกรมได้ทำการบันทักรายการปรับสินค้าในคลังสินค้า เรียบร้อยแล้ว.", msgs);

            fStockExpire fE = new fStockExpire { myClass = myClass, lLoginONumber = 1 };    // as Stock > Stock Expire View
            Assert.Empty(StandIns.ClosingMessageBoxes(() => fE.Show()));
            // L1, 10 days out, is listed before L2, 90 days out, each with its number.
            Assert.Equal(new[] { "L1 2", "L2 1" }, Enumerable.Range(0, fE.dtG01.RowCount).Select(i => fE.dtG01.GetRow(i).Cells["LotNumber"].Value + " " + Convert.ToDecimal(fE.dtG01.GetRow(i).Cells["Number"].Value).ToString("0")).ToArray());
            fE.Close();
        });
        // 4 + 3 = 7 after the adjustment.
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 1")));
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // Buy > Buy takes a line's lots through its button when expiry is on (serials off)
            fBuy fB = new fBuy { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => fB.Show()));
            Assert.True(Field<Button>(fB, "btAddSerial").Visible);
            fB.Close();
            // a sale of 2 with Auto Expire (on by default with the add-on) takes the nearer lot L1 and leaves L2
            myClass.LoadOfficerAccessLevel(1);
            fSell fSale = new fSell { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() =>
            {
                fSale.Show();
                foreach (var v in new[] { ("iSellSaveConfirm", 0), ("iSellPrintAsk", 2), ("iSellShowSaveFinish", 0) }) fSale.GetType().GetField(v.Item1, Any).SetValue(fSale, v.Item2);
                // Auto Expire must be ticked for the sale to draw from the nearest lot.
                Assert.True(Field<CheckBox>(fSale, "cbAutoExpire").Checked);
                Call(fSale, "AddPNToPreSellD", 1L, 2m, null);
                Call(fSale, "SaveSellBill");
            }));
            fSale.Close();
        });
        // rows, lot, number: SellExpire, then what StockExpire keeps
        const string strLots = "SELECT CAST(COUNT(*) AS varchar) + ' ' + MIN(RTRIM(LotNumber)) + ' ' + CAST(CAST(SUM(Number) AS int) AS varchar) FROM ";
        Assert.Equal("1 L1 2", Convert.ToString(Scalar(myClass, strLots + "SellExpire WHERE SellNumber = 1 AND Item = 1")));
        // L1 held exactly 2, so the sale empties it and StockExpire keeps only L2 with 1.
        Assert.Equal("1 L2 1", Convert.ToString(Scalar(myClass, strLots + "StockExpire WHERE PN = 1")));
    }

    /// <summary>fProduct as a picker (iMode 20/21): Search, the product selected by name, OK, closed.</summary>
    static void Pick(Form fPicker, string strName)
    {
        fProduct p = (fProduct)fPicker;
        Field<Button>(p, "btSearch").PerformClick();
        p.dtGProduct.Row = Enumerable.Range(0, p.dtGProduct.RowCount).First(i => (string)p.dtGProduct.GetRow(i).Cells["Name"].Value == strName);
        Field<Button>(p, "btOK").PerformClick();
        // Closed explicitly after OK, so the modal picker returns to the form that opened it.
        p.Close();
    }

    [Fact]
    public void ProduceMakesTheFinishedProductFromItsBillOfMaterials()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb17prd");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Bread is new: saved as fProductAddEdit saves a product, not yet a finished product (FinishProduct NULL)
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Bread", "ProductCode", "B1", "Barcode", "885003", "SUnit", "pc", "FinishProduct", DBNull.Value, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Flour", "ProductCode", "F1", "Barcode", "885004", "SUnit", "kg", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 3, "Name", "Sugar", "ProductCode", "S1", "Barcode", "885005", "SUnit", "kg", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 2, "NumberNS", 10m, "Number", 10m, "BuyPrice", 4m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 3, "NumberNS", 10m, "Number", 10m, "BuyPrice", 3m, "PercentVat", 7m, "CanUseTime", DateTime.Now.AddDays(-2));
        }
        myClass.LoadOfficerAccessLevel(1);
        myClass.bCanUseProduce = true;    // the production add-on, as the ALPA check leaves it when the add-on is bought
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // Job 47: Bread takes 2 kg of flour and 1 kg of sugar, set from Data > Product's Raw Material button
            fProduct fP = new fProduct { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fP.Show(); Field<Button>(fP, "btSearch").PerformClick(); }));
            fP.dtGProduct.Row = Enumerable.Range(0, fP.dtGProduct.RowCount).First(i => (string)fP.dtGProduct.GetRow(i).Cells["Name"].Value == "Bread");
            Assert.True(Field<Button>(fP, "btRawMaterial").Enabled);
            // The queue gives the two pickers their products in order: the first Add gets Flour,
            // the second gets Sugar.
            var picks = new Queue<string>(new[] { "Flour", "Sugar" });
            // Inside the raw material dialog: Add picks Flour at 1 kg, Edit raises it to 2, Add
            // picks Sugar at 1 kg, and OK saves. fP is already open, so only the two new pickers
            // are answered.
            var msgs = Answering(() => Field<Button>(fP, "btRawMaterial").PerformClick(),
                ("fProductRawMaterial", d => d.BeginInvoke(new Action(() =>
                {
                    Field<Button>(d, "btAdd").PerformClick();
                    Field<Button>(d, "btEdit").PerformClick();
                    Field<Button>(d, "btAdd").PerformClick();    // 1 kg, as a new raw material starts
                    Field<Button>(d, "btOK").PerformClick();
                }))),
                ("fProduct", d => Pick(d, picks.Dequeue())),
                ("fProductRawMaterialEdit", d =>
                {
                    fProductRawMaterialEdit e = (fProductRawMaterialEdit)d;
                    e.tbNumber2.Text = "2";
                    // Enter in the number box, through the private handler, ends the edit dialog
                    // with 2.
                    Call(e, "tbNumber2_KeyPress", e.tbNumber2, new KeyPressEventArgs('\r'));
                }));
            Assert.Equal(new[] { "บันทึกรายการเสร็จเรียบร้อยแล้ว" }, msgs);
            fP.Close();

            // Job 45: 3 loaves, as Stock > Produce
            fProduce f = new fProduce { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            // OK with no finished product gives the form's message before any line is added.
            Assert.Contains("กรุณาใส่รายการสินค้าสำเร็จรูปที่ต้องการผลิตอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !", StandIns.ClosingMessageBoxes(() => Field<Button>(f, "btOK").PerformClick()));
            Assert.Empty(Answering(() => Field<Button>(f, "btAddFinishProduct").PerformClick(), ("fProduct", d => Pick(d, "Bread"))));
            Action<string> SetNumber = strNumber => Assert.Empty(Answering(() => Field<Button>(f, "btEditFinishProduct").PerformClick(), ("fProduceFinishProductEdit", d =>
            {
                fProduceFinishProductEdit e = (fProduceFinishProductEdit)d;
                e.tbNumber2.Text = strNumber;
                Call(e, "tbNumber2_KeyPress", e.tbNumber2, new KeyPressEventArgs('\r'));
            })));
            SetNumber("6");     // 12 kg of flour needed, 10 in stock: the form's own message
            // 6 loaves need 6 x 2 = 12 kg of flour with 10 in stock, so OK is refused and the
            // message ends with the not-enough-stock text.
            Assert.Contains(StandIns.ClosingMessageBoxes(() => Field<Button>(f, "btOK").PerformClick()), m => m.EndsWith("สินค้ามีไม่พอผลิต."));
            SetNumber("3");
            // The raw material lines show the recipe per loaf, 2 and 1, not multiplied by 3.
            Assert.Equal(new[] { "Flour 2", "Sugar 1" }, Enumerable.Range(0, f.dtGRawMaterial.RowCount).Select(i => f.dtGRawMaterial.GetRow(i).Cells["Name"].Value + " " + Convert.ToDecimal(f.dtGRawMaterial.GetRow(i).Cells["Number"].Value).ToString("0")).ToArray());
            myClass.bCanUseProductExpire = true;    // the 3 loaves as one expiry lot
            // The lot is added straight to the form's dataset: 3 loaves, expiring five days from
            // today, lot L1.
            f.ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows.Add(1, 3m, DateTime.Today.AddDays(5), "L1");
            msgs = Answering(() => Field<Button>(f, "btOK").PerformClick(), ("fWarningMessage", d => d.DialogResult = DialogResult.OK));
            // IsDisposed shows the save finished and closed the form; the joined messages explain
            // a failure.
            Assert.True(f.IsDisposed, string.Join("|", msgs));

            // Job 46: the production list
            fProduceDetail fD = new fProduceDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fD.Show(); Field<Button>(fD, "btSearch").PerformClick(); }));
            Assert.Equal(1, fD.dtGProduce.RowCount);
            // The finished product line holds the 3 loaves.
            Assert.Equal(3m, Convert.ToDecimal(fD.dtGFinishProduct.GetRow(0).Cells["Number"].Value));
            Assert.Equal(2m, Convert.ToDecimal(fD.dtGRawMaterial.GetRow(0).Cells["Number"].Value));    // the recipe line, per loaf
            fD.Close();

            // the stock at the end of yesterday, before the production: 10 kg of flour, no bread
            fStockViewByDate fV = new fStockViewByDate { myClass = myClass, lLoginONumber = 1 };
            fV.Show();
            Field<DateTimePicker>(fV, "dpStartDate").Value = DateTime.Now.AddDays(-1);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Field<Button>(fV, "btSearch").PerformClick()));
            var rows = Enumerable.Range(0, fV.dtG01.RowCount).Select(i => fV.dtG01.GetRow(i)).ToDictionary(r => (string)r.Cells["Name"].Value, r => Convert.ToDecimal(r.Cells["NumStock1"].Value));
            Assert.Equal(10m, rows["Flour"]);
            // Bread may have no row at all before the production, so a missing key counts as 0.
            Assert.Equal(0m, rows.ContainsKey("Bread") ? rows["Bread"] : 0m);
            fV.Close();
        });
        // Flour is 10 - 3 x 2 = 4 and sugar is 10 - 3 x 1 = 7.
        Assert.Equal(4m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1 AND PN = 2")));
        Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1 AND PN = 3")));
        // The production adds 3 loaves of bread, and its one lot L1 holds all 3.
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE BranchNumber = 1 AND PN = 1")));
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT Number FROM StockExpire WHERE PN = 1 AND LotNumber = 'L1'")));
        // A loaf's buy price is the cost of its recipe: 2 x 4 + 1 x 3 = 11.
        Assert.Equal(11m, Math.Round(Convert.ToDecimal(Scalar(myClass, "SELECT BuyPrice FROM Stock WHERE PN = 1")), 2));    // 2 kg at 4, 1 kg at 3
    }
}
