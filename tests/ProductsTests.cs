/*
 * Drives the product and pricing screens end to end and checks both what their grids show and
 * which rows land in SQL tables, read back through Scalar. Most tests start from a fresh store
 * database, build a form directly, and then use its controls or public handlers. OnDialog handles
 * dialogs opened by a button: a Windows Forms timer polls the open forms while the button's modal
 * loop pumps messages, so the lambda runs inside that loop before the click returns. Message boxes
 * are gathered by StandIns.ClosingMessageBoxes or AnsweringYes, and their texts are compared in
 * order. Label printing is checked by drawing one page onto a bitmap and probing pixels where each
 * label cell should be.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 products and pricing: services, labels, product master, on a store database on the SQL stand-in.</summary>
public class ProductsTests
{
    /// <summary>
    /// Searches nested containers too, because of the true argument. With no match, the [0] index
    /// throws, and a control of another type fails the cast, so a renamed control surfaces as an
    /// exception rather than a silent skip.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>Runs act once on the first modal form of type T that the code shows.</summary>
    static Timer OnDialog<T>(Action<T> act) where T : Form
    {
        // A Windows Forms timer ticks on the UI thread, so it fires only while that thread pumps
        // messages. That happens inside the modal loop of the dialog the caller's click opens, and
        // polling every 100 ms lets act reach the dialog before the click returns.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // Only a visible, modal form of type T qualifies, so an already-open modeless form of
            // the same type, such as the list that opened the dialog, is passed over.
            T f = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Visible && o.Modal);
            // Stopping before act means act runs at most once, even when it takes longer than the
            // interval or opens nested dialogs whose loops keep pumping ticks. While no matching
            // form exists, the tick does nothing and polling continues.
            if (f != null) { t.Stop(); act(f); }
        };
        t.Start();
        // Callers wrap the returned timer in using, so disposal ends the polling once the click
        // returns, even if the dialog never appeared and act never ran.
        return t;
    }

    /// <summary>
    /// PerformClick raises Click as a user click would, so a modal form opened by the handler
    /// blocks here until it closes.
    /// </summary>
    static void Click(Form f, string strButton) => Control<Button>(f, strButton).PerformClick();

    /// <summary>Runs a job, answering each message box the code shows with Yes (an OK box just closes); gives their texts.</summary>
    static System.Collections.Generic.List<string> AnsweringYes(Action job)
    {
        // Collects one text per box, in the order the boxes were found, which the tests compare
        // against exact sequences.
        var astrTexts = new System.Collections.Generic.List<string>();
        using (Timer t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                // Boxes are matched by type name, not by type. ToArray takes a snapshot because
                // answering a box closes it and changes Application.OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // Reads the private msgbox_text field by reflection, before the box closes, so
                    // the text can be returned to the caller.
                    astrTexts.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                    // Setting DialogResult on a modal form ends its modal loop, so the code that
                    // showed the box resumes with Yes as its answer.
                    f.DialogResult = DialogResult.Yes;
                }
            };
            t.Start();
            // job runs on this thread, so ticks land only while job sits inside some modal loop.
            // The using block disposes the timer right after job returns.
            job();
        }
        return astrTexts;
    }

    /// <summary>
    /// Opens its own connection for each call, so it sees what the forms have written through
    /// theirs. ExecuteScalar gives the first column of the first row, or null when no row matches.
    /// </summary>
    static object Scalar(MyClass myClass, string strSql)
    {
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            return new SqlCommand(strSql, conn).ExecuteScalar();
        }
    }

    /// <summary>
    /// Saves once with an empty name to get the warning, then fills in the name, two prices and the
    /// hot flag and saves again. The grid must gain one row, and the stored row must have SVN 1,
    /// Price1 150, HotProduct 1 and a NULL Status.
    /// </summary>
    [Fact]
    public void ServiceAddedInDataServiceLandsInServiceAndShowsInTheList()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsvc");
        // Loads the access level of officer 1 before any form is shown, matching lLoginONumber = 1
        // given to the forms.
        myClass.LoadOfficerAccessLevel(1);
        // as Data > Service opens it
        fService f = new fService { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<Button>(f, "btSave").PerformClick();        // no name yet
            Control<TextBox>(f, "tbServiceName").Text = "ติดตั้ง";
            Control<TextBox>(f, "tbPrice1").Text = "150";
            Control<TextBox>(f, "tbPrice2").Text = "120";
            Control<CheckBox>(f, "cbHotProduct").Checked = true;
            Control<Button>(f, "btSave").PerformClick();
        });
        // Exactly one message is expected, so the successful save must not raise any box of its
        // own.
        Assert.Equal(new[] { "กรุณาป้อนชื่อบริการ !" }, messages);
        Assert.Equal(1, f.dtGService.RowCount);
        Assert.Equal("ติดตั้ง", f.dtGService.GetRow(0).Cells["Name"].Value);
        // The query includes every expected column value in its WHERE, so any mismatch returns no
        // row; Convert.ToDecimal(null) then gives 0 and fails the 150 check.
        Assert.Equal(150m, Convert.ToDecimal(Scalar(myClass, "SELECT Price1 FROM Service WHERE SVN = 1 AND Name = 'ติดตั้ง' AND HotProduct = 1 AND Status IS NULL")));
        f.Close();
    }
    /// <summary>
    /// Scans a known barcode twice and an unknown one once, then draws the page starting at cell 3.
    /// The two scans must merge into one row with Number 2, and only cells 3 and 4 may carry ink.
    /// </summary>
    [Fact]
    public void ProductBarcodesTypedInPrintTheirNumberOfLabelsFromTheStartCell()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtbarcode");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // InsertRow takes the connection, the table, then alternating column names and values.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "ProductCode", "P7", "Barcode", "8850001", "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m, "Status", DBNull.Value);
        }
        // as Data > Label Printing > Print Barcode Product opens it
        fPrintBarcode f = new fPrintBarcode { myClass = myClass, lLoginONumber = 1, m_iMode = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<TextBox>(f, "tbAutoInput").Text = "8850001";
            f.AddFromAutoInput();
            // Scanning the same barcode again is expected to raise the existing row's Number to 2
            // rather than add a second row.
            Control<TextBox>(f, "tbAutoInput").Text = "8850001";
            f.AddFromAutoInput();
            Control<TextBox>(f, "tbAutoInput").Text = "nothing";
            // The unknown code produces the not-found box carrying the scanned text, the only box
            // of this run.
            f.AddFromAutoInput();
        });
        Assert.Equal(new[] { "ไม่พบสินค้า Barcode : nothing" }, messages);
        Assert.Equal(1, f.dtG01.RowCount);
        // Number comes back as a long, so the expected value is 2L; an int 2 would fail
        // Assert.Equal on type.
        Assert.Equal(2L, f.dtG01.GetRow(0).Cells["Number"].Value);
        Assert.Equal("2 ดวง", Control<Label>(f, "lbTotalNumLabel").Text);

        // the page it draws (A4, 4 x 9 labels of 4.9 x 3 cm): from cell 3 on, the 2 labels in cells 3 and 4
        Control<TextBox>(f, "tbStartAt").Text = "3";
        // One flag per probed cell. The first 6 cells cover the first row of 4 and two cells of
        // the second row, enough to see nothing before cell 3 and nothing after cell 4.
        bool[] abCellInked = new bool[6];
        // 827 x 1169 pixels is A4's 21 x 29.7 cm at about 39.37 pixels per cm (100 dpi), the scale
        // used below to turn cm into pixels.
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(827, 1169))
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
        {
            g.Clear(System.Drawing.Color.White);
            // Page and margin bounds are both the whole bitmap, and the sender is null, so the
            // print handler is called directly with no PrintDocument behind it.
            var ev = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 827, 1169), new System.Drawing.Rectangle(0, 0, 827, 1169), new System.Drawing.Printing.PageSettings());
            f.PD_PrintPageBarcode(null, ev);
            // HasMorePages false shows that both labels fit on this page.
            Assert.False(ev.HasMorePages);
            for (int iCell = 0; iCell < 6; iCell++)
            {
                // the barcode's bars: 1.5 to 2.1 cm down the label, across its middle
                int x0 = (int)((0.29 + (iCell % 4) * 5.1 + 1.0) * 827 / 21.0), y = (int)((0.4 + (iCell / 4) * 3.2 + 1.8) * 1169 / 29.7);
                // A cell counts as inked if any of 100 pixels along that line has red below 128.
                // Dark bars give this; the cleared white background never does.
                for (int x = x0; x < x0 + 100; x++) abCellInked[iCell] |= bmp.GetPixel(x, y).R < 128;
            }
        }
        // Indexes here are 0-based, so cells 3 and 4 of the start setting are indexes 2 and 3.
        Assert.Equal(new[] { false, false, true, true, false, false }, abCellInked);
        f.Close();
    }
    /// <summary>
    /// Fills the label table directly with a bare MyClass and no database, then draws one page. The
    /// first value of each row is its label count, so 2 + 1 gives the 3 labels counted, shown and
    /// drawn.
    /// </summary>
    [Fact]
    public void ShippingLabelsOfTheBillsPrintOnePageOfTheirNumber()
    {
        // as fSellDetail's Print Shipping Label fills it: one customer of 2 bills, one with a comment
        fPrintShippingLabel f = new fPrintShippingLabel { myClass = new MyClass(), lLoginONumber = 1 };
        f.LabelDataSet.Tables["Label"].Rows.Add(2, 5, "Somchai", "1 Sukhumvit Rd", "081", "");
        f.LabelDataSet.Tables["Label"].Rows.Add(1, 5, "Somchai", "1 Sukhumvit Rd", "081", "fragile");
        // CalTotalNumLabel is called after Show, on rows added before it, so the total reflects
        // both rows.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => { f.Show(); f.CalTotalNumLabel(); }));
        Assert.Equal("3 ดวง", Control<Label>(f, "lbTotalNumLabel").Text);
        int iInkedCells = 0;
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(827, 1169))
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
        {
            g.Clear(System.Drawing.Color.White);
            var ev = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(0, 0, 827, 1169), new System.Drawing.Rectangle(0, 0, 827, 1169), new System.Drawing.Printing.PageSettings());
            f.PD_PrintPageShippingLabel(null, ev);
            Assert.False(ev.HasMorePages);
            for (int iCell = 0; iCell < 10; iCell++)
            {
                // Cells run 2 across, 10.3 cm apart, and 5 down, 5.7 cm apart. Cell 3 starts at
                // (0.29 + 10.3) * 827 / 21 = 417 px across and (0.4 + 5.7) * 1169 / 29.7 = 240 px
                // down.
                int x0 = (int)((0.29 + (iCell % 2) * 10.3) * 827 / 21.0), y0 = (int)((0.4 + (iCell / 2) * 5.7) * 1169 / 29.7);
                bool bInk = false;
                // Scans a 300 x 80 px patch every second pixel from the cell's top-left and stops
                // at the first dark pixel.
                for (int x = x0; x < x0 + 300 && !bInk; x += 2) for (int y = y0; y < y0 + 80 && !bInk; y += 2) bInk = bmp.GetPixel(x, y).R < 128;
                if (bInk) iInkedCells++;
            }
        }
        // Three inked cells, one per label, with the remaining 7 cells blank.
        Assert.Equal(3, iInkedCells);
        f.Close();
    }
    /// <summary>
    /// Adds a price group through the add form with the list set as its parent, then inserts a
    /// product and its group price directly. It deletes that price through the detail form,
    /// clicking Yes on the confirmation.
    /// </summary>
    [Fact]
    public void PriceGroupAddedShowsInItsListAndItsProductPricesCanBeRemoved()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtprice");
        myClass.LoadOfficerAccessLevel(1);
        fProductPrice fList = new fProductPrice { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fList.Show();
            // fProductPrice.btAdd_Click
            fProductPriceAddEdit fAdd = new fProductPriceAddEdit { fParent = fList, iMode = 0, lLoginONumber = 1, myClass = myClass };
            // The same add form instance is used for the empty-name try and the real add that
            // follows.
            fAdd.Show();
            fAdd.OKClick();                                  // no name
            fAdd.tbName.Text = "Wholesale";
            fAdd.OKClick();
        });
        Assert.Equal(new[] { "กรุณาป้อนชื่อกลุ่มราคาขาย !" }, messages);
        Assert.Equal(1, fList.dtG01.RowCount);
        Assert.Equal("Wholesale", fList.dtG01.GetRow(0).Cells["Name"].Value);
        // The first group on an empty table gets ID 1, the value the detail form below is opened
        // with as m_lID.
        Assert.Equal("Wholesale", Scalar(myClass, "SELECT Name FROM ProductPrice WHERE ID = 1"));

        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m);
            // ProductPriceD row ID 1 ties product 7's price of 9 to group 1, with VolumeID and
            // Status left NULL.
            OutsideLibrariesTests.InsertRow(conn, "ProductPriceD", "ID", 1, "PN", 7, "Unit", "ชิ้น", "NumSPerLUnit", 1m, "Price1", 9m, "VolumeID", DBNull.Value, "Status", DBNull.Value);
        }
        // fProductPrice's Set Price on the group
        fProductPriceD fD = new fProductPriceD { fParent = fList, myClass = myClass, lLoginONumber = 1, m_lID = 1, m_strName = "Wholesale" };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => fD.Show()));
        Assert.Equal(1, fD.dtGProductPriceD.RowCount);
        Assert.Equal(9m, fD.dtGProductPriceD.GetRow(0).Cells["Price1"].Value);
        // Row selects the grid row that btDeleteClick acts on.
        fD.dtGProductPriceD.Row = 0;
        using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 })
        {
            // the confirmation: Yes
            t.Tick += (o, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToArray()) m.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick(); };
            // The confirmation is answered by clicking the button whose text, with any & mnemonic
            // marker removed, is Yes. First throws inside the tick if the box has no such button.
            t.Start();
            fD.btDeleteClick();
        }
        // A count of 0 shows the delete removes the row itself, unlike the promotion cancel test
        // below, which expects Status 1 on a row that stays.
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM ProductPriceD")));
        Assert.Equal(0, fD.dtGProductPriceD.RowCount);
        fD.Close();
        fList.Close();
    }
    /// <summary>
    /// Adds a coupon after an empty-save warning, checks its Coupon and CouponBranch rows, then
    /// runs the usage report over two bills. Finally, it picks the coupon into the print form
    /// through the coupon list in picker mode.
    /// </summary>
    [Fact]
    public void CouponAddedLandsInCouponForItsBranchAndIsPickedForPrinting()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtcoupon");
        myClass.LoadOfficerAccessLevel(1);
        fCoupon f = new fCoupon { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            f.btSaveClick();                                 // nothing typed
            Control<TextBox>(f, "tbBarcode").Text = "CP100";
            Control<TextBox>(f, "tbName").Text = "ลด 100";
            Control<TextBox>(f, "tbPrice").Text = "1000";
            Control<TextBox>(f, "tbDiscountM").Text = "100";
            f.btSaveClick();
        });
        Assert.Equal(new[] { "กรุณาป้อน Barcode และชื่อคูปอง !" }, messages);
        Assert.Equal(1, f.dtGCoupon.RowCount);
        Assert.Equal(100m, Convert.ToDecimal(Scalar(myClass, "SELECT DiscountM FROM Coupon WHERE ID = 1 AND Barcode = 'CP100' AND Price = 1000")));
        // Saving also writes a CouponBranch row tying coupon 1 to the current branch.
        Assert.Equal(myClass.BranchNumber, Convert.ToInt32(Scalar(myClass, "SELECT BranchNumber FROM CouponBranch WHERE ID = 1")));
        // bills that used it, as fSell saves them: 2 today, 1 three days ago; the list's Report Coupon Usage, for today (its period as it opens)
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Bill 1 is dated now and uses the coupon twice; bill 2 is three days old and uses it
            // once.
            foreach (var (iSell, dtSell, iUse) in new[] { (1, DateTime.Now, 2), (2, DateTime.Now.AddDays(-3), 1) })
            {
                OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", (int)myClass.BranchNumber, "SellNumber", iSell, "DocNumber", iSell, "TotalPrice", 2000m, "DateTime", dtSell, "Status", DBNull.Value);
                OutsideLibrariesTests.InsertRow(conn, "SellCoupon", "BranchNumber", (int)myClass.BranchNumber, "SellNumber", iSell, "CouponID", 1, "NumUse", iUse);
            }
        }
        fReportCouponUsage fReport = null;
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            Click(f, "btReport");
            // Single finds the report form after Click has returned, so the report opens without a
            // modal loop and the test can drive it directly.
            fReport = Application.OpenForms.OfType<fReportCouponUsage>().Single();
            Click(fReport, "btSearch");
        }));
        // One row is expected: barcode CP100, 2 uses, and a discount of 2 x 100 = 200. Counting
        // the older bill as well would give 3 and 300.
        Assert.Equal(new[] { "CP100 2 200" }, fReport.CouponUsageDataSet.Tables["CouponUsage"].Rows.Cast<System.Data.DataRow>().Select(r => r["CouponBarcode"] + " " + Convert.ToInt32(r["SumNumUse"]) + " " + Convert.ToDecimal(r["SumDiscountM"]).ToString("0")));
        fReport.Close();
        f.Close();

        // fPrintCoupon's Add opens the list as its picker
        fPrintCoupon fPrint = new fPrintCoupon { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fPrint.Show();
            // m_iMode 1 together with fPPrintCoupon turns the list into a picker. Its OKClick
            // hands the selected row to the print form's grid.
            fCoupon fPick = new fCoupon { fPPrintCoupon = fPrint, m_iMode = 1, myClass = myClass, lLoginONumber = 1 };
            fPick.Show();
            fPick.dtGCoupon.Row = 0;
            fPick.OKClick();
        }));
        Assert.Equal(1, fPrint.dtG01.RowCount);
        Assert.Equal("CP100", fPrint.dtG01.GetRow(0).Cells["Barcode"].Value);
        fPrint.Close();
    }
    /// <summary>
    /// Tries a zero digit count, which warns, then saves prefix SN, no year, 5 digits and next
    /// number 42, and reads all four fields back.
    /// </summary>
    [Fact]
    public void SerialNumberSchemeSavedIsTheOneTheNextSerialNumbersFollow()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtsnrun");
        myClass.LoadOfficerAccessLevel(1);
        fAutorunSerialNumber f = new fAutorunSerialNumber { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<TextBox>(f, "tbPrefix").Text = "SN";
            Control<ComboBox>(f, "cbIncludeYear").SelectedIndex = 0;
            // A digit count of 0 is outside the range the warning gives, so the first OKClick only
            // warns.
            Control<TextBox>(f, "tbNumDigit").Text = "0";
            f.OKClick();
            Control<TextBox>(f, "tbNumDigit").Text = "5";
            Control<TextBox>(f, "tbNextNumber").Text = "42";
            // The example label already reflects the fields: 42 is padded to 5 digits after the
            // prefix, giving SN00042, with no year part.
            Assert.Equal("SN00042", Control<Label>(f, "lbExample").Text);
            f.OKClick();
        });
        Assert.Equal(new[] { "กรุณาป้อน จำนวนหลัก (1 - 20) และ เลขที่ถัดไป (ตั้งแต่ 1) ให้ถูกต้อง !" }, messages);
        // RTRIM drops the padding of Prefix, and a single concatenated value checks all four saved
        // fields in one query.
        Assert.Equal("SN 0 5 42", Convert.ToString(Scalar(myClass, "SELECT RTRIM(Prefix) + ' ' + CAST(IncludeYear AS nvarchar) + ' ' + CAST(NumDigit AS nvarchar) + ' ' + CAST(NextNumber AS nvarchar) FROM SerialNumberRun")));
    }

    /// <summary>
    /// Saves the scale-barcode rule after a refused flag code, then starts a fresh MyClass on the
    /// same database. The sell screen must then read the scanned code as product 6 at 0.2 kg.
    /// </summary>
    [Fact]
    public void ScaleBarcodeRuleSwitchedOnIsWhatTheSellScreenReads()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtembed");
        myClass.LoadOfficerAccessLevel(1);
        fEmbeddedBarcode f = new fEmbeddedBarcode { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // Settings are changed in the first row of the bound dataset rather than through
            // controls, then saved.
            f.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[0]["UseEmbeddedBarcode"] = true;
            f.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[0]["FlagCode"] = "2";
            // A one-character flag code is refused with the digit-count message; the two-character
            // code saves next and gives the saved notice.
            f.btSaveClick();
            f.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[0]["FlagCode"] = "20";
            f.btSaveClick();
        });
        Assert.Equal(new[] { "ID 1 : Flag Code ต้องมีจำนวนหลักเท่ากับ Flag Num Digit !", "บันทึก ข้อมูลเรียบร้อยแล้ว." }, messages);
        // These read myClass's own dataset, not the form's, so saving must also bring myClass's
        // copy up to date.
        Assert.Equal(1, Convert.ToInt32(myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[0]["UseEmbeddedBarcode"]));
        Assert.Equal("20", myClass.EmbeddedBarcodeDataSet.Tables["EmbeddedBarcode"].Rows[0]["FlagCode"]);
        f.Close();
        // 003 started again (fMain's start on a new MyClass), with the barcode add-on: Sell > Sell reads 48.00 of pork at 240 as 0.2 kg
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 6, "ProductCode", "SB06", "Barcode", "0006", "Name", "Pork", "SUnit", "kg", "Price1", 240m, "AllowDecimal", 1, "Status", DBNull.Value);
            // One stock row of 5 kg of product 6 in branch 1, usable from yesterday.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 6, "NumberNS", 5m, "Number", 5m, "BuyPrice", 150m, "CanUseTime", DateTime.Now.AddDays(-1));
        }
        // A new MyClass on the same database makes the sell screen read the saved rule from the
        // database rather than from the first instance's memory.
        MyClass myClass2 = new MyClass { m_strDataSource = myClass.m_strDataSource, m_strDatabaseName = myClass.m_strDatabaseName, ConnectionString = myClass.ConnectionString };
        fMain fM = MainMenuTests.StartedMain(myClass2);
        // Set after StartedMain, so the flag holds its value whatever start-up set, before Sell
        // opens.
        myClass2.bCanUseBarcodeProduct = true;    // the barcode add-on, as the ALPA check leaves it when the add-on is bought
        Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellTSMI").PerformClick()));
        fSell fS = fM.MdiChildren.OfType<fSell>().Single();
        fS.tbAutoInput.Text = "2000060048000";
        // tbAutoInput_KeyPress is private, so it is invoked by reflection with the Enter key
        // ('\r'), as pressing Enter in the box would raise it.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => typeof(fSell).GetMethod("tbAutoInput_KeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(fS, new object[] { fS.tbAutoInput, new KeyPressEventArgs('\r') })));
        // One SellD row is expected: PN 6 with Number 48.00 / 240 = 0.2. The 0.0## format keeps at
        // least one decimal.
        Assert.Equal("6 0.2", string.Join("|", fS.SellDDataSet.Tables["SellD"].Rows.Cast<System.Data.DataRow>().Select(r => r["PN"] + " " + Convert.ToDecimal(r["Number"]).ToString("0.0##"))));
        // The texts of the boxes raised while fM closes are not checked.
        StandIns.ClosingMessageBoxes(() => fM.Close());    // its question on the unsaved bill
    }
    /// <summary>
    /// Saves a brand-based point rule after the no-item warning, and saves the store's money per
    /// point. It then checks CPoint, its brand line, its branch row and GetMoneyPerPoint.
    /// </summary>
    [Fact]
    public void CollectPointRuleForABrandLandsInCPointWithItsItemAndBranch()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtcpoint");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Brand", "ID", 3, "Name", "Acme", "Status", DBNull.Value);
        }
        fCPoint f = new fCPoint { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // SelectedIndex 1 is saved as Type 2, as the CPoint check below shows.
            Control<ComboBox>(f, "cbType").SelectedIndex = 1;
            Control<TextBox>(f, "tbName").Text = "Acme x2";
            Control<TextBox>(f, "tbPoint").Text = "2";
            // Unchecking cbSun changes the saved DayOfWeek string, checked below as 11111100.
            Control<CheckBox>(f, "cbSun").Checked = false;
            f.btSaveClick();                                 // no item yet
            Control<ComboBox>(f, "cbItemBrand").SelectedValue = 3;
            // AddItem takes the brand chosen in cbItemBrand, which lets the second save pass the
            // at-least-one-item rule.
            f.AddItem();
            f.btSaveClick();
            Control<TextBox>(f, "tbMoneyPerPoint").Text = "2";    // the store's money per point, which Sell's Use Point gives off
            Click(f, "btSaveMoneyPerPoint");
        });
        Assert.Equal(new[] { "กรุณาเพิ่มรายการสินค้าที่ได้แต้ม อย่างน้อย 1 รายการ !" }, messages);
        Assert.Equal(1, f.dtGCPoint.RowCount);
        // Price 100 was never typed, so it is the form's starting value. The casts show four
        // decimals.
        Assert.Equal("2 Acme x2 100.0000 2.0000 11111100", Convert.ToString(Scalar(myClass, "SELECT CAST(Type AS nvarchar) + ' ' + Name + ' ' + CAST(Price AS nvarchar) + ' ' + CAST(Point AS nvarchar) + ' ' + RTRIM(DayOfWeek) FROM CPoint WHERE ID = 1")));
        // A brand line is stored with PN 0, BrandID 3 and Number 1.
        Assert.Equal(3, Convert.ToInt32(Scalar(myClass, "SELECT BrandID FROM CPointD WHERE ID = 1 AND PN = 0 AND Number = 1")));
        Assert.Equal(myClass.BranchNumber, Convert.ToInt32(Scalar(myClass, "SELECT BranchNumber FROM CPointBranch WHERE ID = 1")));
        // GetMoneyPerPoint reads back the 2 saved by btSaveMoneyPerPoint.
        Assert.Equal(2m, myClass.GetMoneyPerPoint());
        f.Close();
    }
    /// <summary>
    /// Lists one product from KY10, warns when Delete is pressed with nothing selected, then
    /// deletes the selected row from both the dataset and the table.
    /// </summary>
    [Fact]
    public void DrugRegisterProductListShowsItsProductsAndDeletesThem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtky");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "ProductCode", "P7", "Name", "Paracetamol", "SUnit", "แผง");
            // KY10 holds only the PN, so the product name shown in the grid has to come from
            // Product.
            OutsideLibrariesTests.InsertRow(conn, "KY10", "PN", 7);
        }
        // fReportKY10's Assign Product
        fAssignProductKY10 f = new fAssignProductKY10 { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Assert.Equal("Paracetamol", f.dtG01.GetRow(0).Cells["ProductName"].Value);
            // Clearing the selection makes the first delete hit the nothing-selected warning.
            f.dtG01.SelectedItems.Clear();
            f.btDeleteClick();                               // nothing selected
            f.dtG01.Row = 0;
            f.btDeleteClick();
        });
        Assert.Equal(new[] { "กรุณาเลือกรายการสินค้าที่ต้องการลบ ก่อนกดปุ่ม Delete !" }, messages);
        Assert.Equal(0, f.KY10DataSet.Tables["KY10"].Rows.Count);
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM KY10")));
        f.Close();
    }

    /// <summary>
    /// A barcode already on product 7 is refused with a box naming that product. A fresh barcode is
    /// then accepted.
    /// </summary>
    [Fact]
    public void JoinBarcodeThatAProductAlreadyHasIsRefused()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtjoin");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Barcode", "885001", "Name", "Pen", "SUnit", "ชิ้น");
        }
        fProductAddJoinBarcode f = new fProductAddJoinBarcode { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            f.tbBarcode.Text = "885001";
            f.OKClick();
            f.tbBarcode.Text = "885002";
            f.OKClick();
        });
        Assert.Equal(new[] { "Barcode = 885001\nDuplicate with Product ID = 7\nProduct Name = Pen" }, messages);
        // DialogResult OK is set only by the second OKClick, the one with the unused barcode.
        Assert.Equal(DialogResult.OK, f.DialogResult);
    }
    /// <summary>
    /// Lists only the live promotion, cancels it by clicking Yes on the confirmation, then checks
    /// that a group-scope dialog refuses OK with no group or brand chosen.
    /// </summary>
    [Fact]
    public void PromotionListShowsPromotionsAndCancelsTheSelectedOne()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtpmt");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "PMT", "ID", 1, "Type", 1, "Name", "3 ชิ้นลด 10%", "DiscountP", 10m, "Status", DBNull.Value);
            // Promotion 2 already has Status 1, so the list shows only promotion 1.
            OutsideLibrariesTests.InsertRow(conn, "PMT", "ID", 2, "Type", 2, "Name", "old", "Status", 1);
        }
        // as Data > Promotion opens it
        fPMT f = new fPMT { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        Assert.Equal(1, f.dtGPMT.RowCount);
        Assert.Equal("3 ชิ้นลด 10%", f.dtGPMT.GetRow(0).Cells["PMTName"].Value);
        f.dtGPMT.Row = 0;
        using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 })
        {
            t.Tick += (o, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToArray()) m.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick(); };
            t.Start();
            // CancelRows takes the grid, its table and the table name. After Yes, the row keeps
            // existing with Status 1 but leaves the grid.
            f.CancelRows(f.dtGPMT, f.PMTDataSet.Tables["PMT"], "PMT");
        }
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM PMT WHERE ID = 1")));
        Assert.Equal(0, f.dtGPMT.RowCount);

        // a product-group scope of a promotion (fPMTAddEditSet2/3's Add Scope) needs a group or a brand
        fPMTAddScope fScope = new fPMTAddScope { myClass = myClass, lLoginONumber = 1, iMode = 2 };
        // With iMode 2, the scope form needs a group or a brand; OK with neither warns.
        var messages = StandIns.ClosingMessageBoxes(() => { fScope.Show(); fScope.OKClick(); });
        Assert.Equal(new[] { "กรุณาเลือก กลุ่มสินค้า หรือ ยี่ห้อสินค้า ที่จะจัดโปรโมชั่น\nก่อนกดปุ่ม OK!" }, messages);
        f.Close();
    }
    /// <summary>
    /// Opens the customer list in iMode 2 from the shipping-label form and picks a customer. That
    /// customer must land as the one row of the label grid.
    /// </summary>
    [Fact]
    public void ShippingLabelAddPicksCustomersFromTheCustomerList()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtship");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai", "Address", "1 Sukhumvit Rd", "Status", DBNull.Value);
        }
        fPrintShippingLabel f = new fPrintShippingLabel { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // what fPrintShippingLabel's Add opens: the customer list in iMode 2
            fCustomer fc = new fCustomer { fPPrintShippingLabel = f, iMode = 2, myClass = myClass, lLoginONumber = 1 };
            fc.Show();
            Control<Button>(fc, "btSearch").PerformClick();
            // Row ends on the last row with that name, whatever else the search lists.
            for (int i = 0; i < fc.dtGCustomer.RowCount; i++) if (Convert.ToString(fc.dtGCustomer.GetRow(i).Cells["Name"].Value) == "Somchai") fc.dtGCustomer.Row = i;
            Control<Button>(fc, "btOK").PerformClick();
        });
        Assert.Empty(messages);
        Assert.Equal(1, f.dtG01.RowCount);
        Assert.Equal("Somchai", f.dtG01.GetRow(0).Cells["CustomerName"].Value);
        f.Close();
    }
    /// <summary>
    /// Adds a product with a picture, a branch exception and two large pictures through nested
    /// dialogs, then adds a box unit. It edits the price and adds a third large picture, then
    /// checks the saved rows, the box barcode lookup and per-branch stock.
    /// </summary>
    [Fact]
    public void ProductAddedThroughTheProductListLandsInProductWithItsUnitAndIsEdited()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18prod");
        myClass.LoadOfficerAccessLevel(1);
        myClass.bCanUseProductPicture = true;    // the product-picture add-on, as the ALPA check leaves it when the add-on is bought
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Brand", "ID", 3, "Name", "Acme", "Status", DBNull.Value);
        }
        // the picture: a small PNG
        string strPng = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zvt-pen-" + Guid.NewGuid().ToString("N") + ".png");
        // A 4 x 3 PNG is enough for a picture box to load an image. Its path is what AnswerDialogs
        // gives to the file pickers opened during the run.
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(4, 3)) bmp.Save(strPng, System.Drawing.Imaging.ImageFormat.Png);
        // Copies named -1 and -2 give two distinct large-picture paths, checked below by Priority
        // 1 and 2.
        string[] astrLarge = { strPng.Replace(".png", "-1.png"), strPng.Replace(".png", "-2.png") };    // the large pictures added while adding
        foreach (string strLarge in astrLarge) System.IO.File.Copy(strPng, strLarge);
        // The current directory is kept here and restored after the run, because the file pickers
        // answered during it may change it.
        string strDirectory = Environment.CurrentDirectory, strAddedLarge = null;
        // Checks made inside dialogs are stored here and asserted after the run, outside the timer
        // ticks that run those lambdas.
        bool[] abShown = new bool[5];
        // as Data > Product opens it
        fProduct f = new fProduct { myClass = myClass, lLoginONumber = 1 };
        System.Collections.Generic.List<string> messages = null;
        OutsideLibrariesTests.RunWithin(120, () => messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // The file-picker timer starts before the add dialog's, so both poll while the add
            // dialog's buttons open pickers and nested dialogs.
            using (OutsideLibrariesTests.AnswerDialogs(strPng))
            using (OnDialog<fProductAddEdit>(d =>
            {
                Click(d, "btOK");                                  // no name yet
                d.tbName.Text = "Pen";
                d.tbBarcode.Text = "885001";
                d.cbSUnit.Text = "ชิ้น";
                d.tbPrice1.Text = "10";
                d.cbBrand.SelectedValue = 3;
                Click(d, "btPicName");
                abShown[0] = Control<PictureBox>(d, "pbPicture").Image != null;
                // the branch where it is not a hot product, picked from the branch list
                using (OnDialog<fBranch>(b =>
                {
                    b.dtGBranch.SelectedItems.Clear();
                    b.dtGBranch.SelectedItems.Add(0);
                    b.dtGBranch.Row = 0;
                    Click(b, "btOK");
                }))
                    Click(d, "btHotProductExceptBranch");
                Control<TabControl>(d, "tabControl1").SelectedTab = Control<TabPage>(d, "tpWebsite");
                foreach (string strLarge in astrLarge)
                    using (OnDialog<fProductAddPicLarge>(p => { p.lbPicLarge.Text = strLarge; Click(p, "btOK"); }))
                        Click(d, "btAddPicLarge");
                Click(d, "btOK");
                d.Close();
            }))
                Click(f, "btAdd");
            // Read before Edit can touch ProductPicLarge: the count, plus the paths at Priority 1
            // and 2, in the order the two were added.
            strAddedLarge = Scalar(myClass, "SELECT COUNT(*) FROM ProductPicLarge") + " " + Scalar(myClass, "SELECT RTRIM(PicLocation) FROM ProductPicLarge WHERE PN = 1 AND Priority = 1") + "|" + Scalar(myClass, "SELECT RTRIM(PicLocation) FROM ProductPicLarge WHERE PN = 1 AND Priority = 2");
            // the unit grid's Add for the product just added
            using (OnDialog<fProductUnitAddEdit>(d =>
            {
                d.cbLUnit.Text = "กล่อง";
                d.tbNumMPerLUnit.Text = "12";
                d.tbBarcode.Text = "885002";
                d.tbPrice1.Text = "110";
                Click(d, "btOK");
            }))
                Click(f, "btAddUnit");
            using (OutsideLibrariesTests.AnswerDialogs(strPng))
            using (OnDialog<fProductAddEdit>(d =>
            {
                abShown[1] = d.lbPicName.Text == strPng && Control<PictureBox>(d, "pbPicture").Image != null;
                d.tbPrice1.Text = "12";
                Control<TabControl>(d, "tabControl1").SelectedTab = Control<TabPage>(d, "tpWebsite");
                Click(d, "btPicSmall");
                abShown[2] = Control<PictureBox>(d, "pbPicSmall").Image != null;
                abShown[3] = Control<ListView>(d, "lvPicLarge").Items.Count == 2;    // the two added while adding
                using (OnDialog<fProductAddPicLarge>(p =>
                {
                    Click(p, "btPicLarge");
                    Click(p, "btOK");
                }))
                    Click(d, "btAddPicLarge");
                abShown[4] = Control<ListView>(d, "lvPicLarge").Items.Count == 3;
                Click(d, "btOK");
            }))
                Click(f, "btEdit");
            Click(f, "btSearch");
        }));
        Environment.CurrentDirectory = strDirectory;
        Assert.Equal(new[] { "กรุณาป้อนชื่อสินค้า !", "เพิ่มรายการเสร็จเรียบร้อยแล้ว", "แก้ไขรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // the picture shown when picked and again on Edit, the small one, the two large ones added while adding, then the large one with them
        Assert.Equal(new[] { true, true, true, true, true }, abShown);
        // Two rows, with the first copy at Priority 1 and the second at Priority 2.
        Assert.Equal("2 " + astrLarge[0] + "|" + astrLarge[1], strAddedLarge);
        // PicName and PicSmall both hold the one PNG path: the first picked while adding, the
        // second on the small-picture button during Edit.
        Assert.Equal(strPng + " " + strPng, Convert.ToString(Scalar(myClass, "SELECT RTRIM(PicName) + ' ' + RTRIM(PicSmall) FROM Product WHERE PN = 1")));
        // The picture added during Edit takes Priority 3, after the two from the add.
        Assert.Equal(strPng, Convert.ToString(Scalar(myClass, "SELECT RTRIM(PicLocation) FROM ProductPicLarge WHERE PN = 1 AND Priority = 3")));
        // The branch picked as row 0 of fBranch's grid is expected to be the current branch.
        Assert.Equal(myClass.BranchNumber, Convert.ToInt32(Scalar(myClass, "SELECT BranchNumber FROM HotProductExceptBranch WHERE PN = 1 AND Status IS NULL")));
        Assert.Equal(1, f.dtGProduct.RowCount);
        Assert.Equal(12m, f.dtGProduct.GetRow(0).Cells["Price1"].Value);
        Assert.Equal(1, f.dtGUnit.RowCount);
        // the edit keeps the brand it opened with
        Assert.Equal("Pen 12.0000 ชิ้น 3", Convert.ToString(Scalar(myClass, "SELECT RTRIM(Name) + ' ' + CAST(Price1 AS nvarchar) + ' ' + RTRIM(SUnit) + ' ' + CAST(BrandID AS nvarchar) FROM Product WHERE PN = 1 AND Barcode = '885001'")));
        Assert.Equal(12m, Convert.ToDecimal(Scalar(myClass, "SELECT NumSPerLUnit FROM ProductUnit WHERE PN = 1 AND LUnit = 'กล่อง' AND MUnit = 'ชิ้น' AND Price1 = 110")));
        // the sell screen finds the box by its barcode
        string strError;
        // IsDuplicateBarcode finds the box's barcode, and its message names a large unit, so a
        // scan of the box resolves to this product.
        Assert.True(myClass.IsDuplicateBarcode("885002", out strError));
        Assert.StartsWith("Barcode = 885002\nDuplicate with Large Unit", strError);
        // found by its box's barcode, it shows the stock of this branch only (5, not 5 + 7)
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Product 1 has 5 in stock in this branch and 7 in branch 9; only this branch's rows
            // may count.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", myClass.BranchNumber, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 5m, "Number", 5m, "BuyPrice", 6m, "CanUseTime", new DateTime(2000, 1, 1));
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 9, "BillType", 0, "BillNumber", 1, "PN", 1, "NumberNS", 7m, "Number", 7m, "BuyPrice", 6m, "CanUseTime", new DateTime(2000, 1, 1));
        }
        f.iProductShowNumStock = 1;
        Control<TextBox>(f, "tbBarcode").Text = "885002";
        Assert.Empty(StandIns.ClosingMessageBoxes(() => Click(f, "btSearch")));
        // The box's barcode finds product 1, and NumStock shows 5, not 5 + 7 = 12.
        Assert.Equal(5m, f.dtGProduct.GetRow(0).Cells["NumStock"].Value);
        f.Close();
    }
    /// <summary>
    /// Imports a sheet with a heading row after mapping and saving its columns, then edits prices
    /// from a headerless four-column sheet using the saved mapping. It also tries Clone with zero
    /// and with two rows selected before cloning one product.
    /// </summary>
    [Fact]
    public void ProductsImportedFromAnExcelFileAreEditedFromAnotherAndOneIsCloned()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtprodxl");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Brand", "ID", 3, "Name", "Acme", "Status", DBNull.Value);
        }
        // productexcelcolumn.dat in the current directory holds the saved column mapping. Removing
        // it first makes this run start without one, and the delete at the end removes the one
        // saved here.
        System.IO.File.Delete("productexcelcolumn.dat");
        string strAdd = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "zvt-products-" + Guid.NewGuid().ToString("N") + ".xlsx"), strEdit = strAdd.Replace("products", "prices");
        // Row 0 is a heading, deleted in the dialog. P02 has no unit or brand, P03 has no box, and
        // P04 has no name, so P04 is the one data row expected to fail.
        OutsideLibrariesTests.WriteXlsx(strAdd, "Products", new[]
        {
            new object[] { "Code", "Name", "Unit", "Price", "Brand", "Box", "Per box", "Box price", "Box barcode" },
            new object[] { "P01", "Pen", "ชิ้น", 10, "Acme", "กล่อง", 12, 110, "885002" },
            new object[] { "P02", "Pencil", null, 5, null, "แพ็ค", 10, 45 },
            new object[] { "P03", "Eraser", "ก้อน", 3, "Acme" },
            new object[] { "P04", null, "ชิ้น", 7 },
        });
        // No heading, with code in the first column and the new price in the fourth. P09 matches
        // no product, so it fails.
        OutsideLibrariesTests.WriteXlsx(strEdit, "Prices", new[] { new object[] { "P01", null, null, 12 }, new object[] { "P02", null, null, 6 }, new object[] { "P09", null, null, 1 } });
        string[] astrAdded = null, astrEdited = null;
        int[] aiEditAssigned = null;
        System.Collections.Generic.List<string> messages = null;
        OutsideLibrariesTests.RunWithin(180, () => messages = AnsweringYes(() =>
        {
            fProduct f = new fProduct { myClass = myClass, lLoginONumber = 1 };
            // through Data > Product's buttons: choose the file, then what act does, then OK
            Func<string, string, Action<fProductAddFromExcelFile>, string[]> import = (strButton, strFile, act) =>
            {
                string[] astrResult = null;
                // Both timers poll while the button's dialog is up: one answers the picker opened
                // by btFileName, the other runs the steps inside the import dialog.
                using (Timer t = OutsideLibrariesTests.AnswerDialogs(strFile))
                using (OnDialog<fProductAddFromExcelFile>(d =>
                {
                    Click(d, "btFileName");
                    act(d);
                    Click(d, "btOK");
                    // After OK has run the import, each sheet row becomes "Success|Reason", for
                    // example True| or False| followed by the reason.
                    astrResult = Enumerable.Range(0, d.dtGSheet.RowCount).Select(i => d.dtGSheet.GetRow(i).Cells["Success"].Value + "|" + d.dtGSheet.GetRow(i).Cells["Reason"].Value).ToArray();
                    d.Close();
                }))
                    Click(f, strButton);
                return astrResult;
            };
            f.Show();
            astrAdded = import("btAddFromExcelFile", strAdd, d =>
            {
                d.dtGSheet.SelectedItems.Add(0);
                Click(d, "btDelete");                              // the heading row
                ComboBox[] acb = { d.cbProductCode, d.cbProductName, d.cbSUnit, d.cbPrice1, d.cbBrandName, d.cbLUnit, d.cbNumSPerLUnit, d.cbLUnitPrice1, d.cbBarcodeLUnit };
                // Index i + 1 maps the i-th field to sheet column i, from the code in column 0 to
                // the box barcode in column 8, leaving index 0 as no column.
                for (int i = 0; i < acb.Length; i++) acb[i].SelectedIndex = i + 1;
                Click(d, "btSaveToDefaultAssignColumn");
            });
            // the edit file's four columns take the saved assignment that fits them
            astrEdited = import("btEditFromExcelFile", strEdit, d => aiEditAssigned = new[] { d.cbProductCode.SelectedIndex, d.cbProductName.SelectedIndex, d.cbSUnit.SelectedIndex, d.cbPrice1.SelectedIndex, d.cbLUnit.SelectedIndex });
            Click(f, "btSearch");
            f.dtGProduct.SelectedItems.Clear();
            // With no selection Clone warns. The next try, with two rows selected, warns with the
            // same text, since Clone takes exactly one row.
            Click(f, "btClone");                                   // none selected
            f.dtGProduct.SelectedItems.Add(0);
            f.dtGProduct.SelectedItems.Add(1);
            Click(f, "btClone");
            // Pen is found by name so that no grid order is assumed.
            int iPen = Enumerable.Range(0, f.dtGProduct.RowCount).First(i => Convert.ToString(f.dtGProduct.GetRow(i).Cells["Name"].Value) == "Pen");
            f.dtGProduct.SelectedItems.Clear();
            f.dtGProduct.SelectedItems.Add(iPen);
            f.dtGProduct.Row = iPen;
            using (OnDialog<fProductAddEdit>(d =>
            {
                // The add form opens filled from Pen, and only the code changes, so product 4
                // below copies name, unit, price and brand.
                d.tbProductCode.Text = "P05";
                Click(d, "btOK");
                d.Close();
            }))
                Click(f, "btClone");
            f.Close();
        }));
        // The saved mapping fits the edit file's four columns: code 1, name 2, unit 3 and price 4.
        // The box unit gets 0 because the file has no fifth column.
        Assert.Equal(new[] { 1, 2, 3, 4, 0 }, aiEditAssigned);
        Assert.Equal(new[] { "True|", "True|", "True|", "False|ไม่มีชื่อสินค้า" }, astrAdded);
        // P01 and P02 update, and P09 is reported as not found.
        Assert.Equal(new[] { "True|", "True|", "False|ไม่พบสินค้าที่มีรหัสสินค้า หรือ Barcode นี้" }, astrEdited);
        // Only the first line of each box is compared, since some texts continue after a newline.
        Assert.Equal(new[] { "บันทึก เป็นค่าเริ่มต้น เรียบร้อยแล้ว.", "Import ข้อมูลสินค้าเสร็จเรียบร้อยแล้ว.", "การแก้ไขจากไฟล์ Excel หากมีการแก้ไขราคาสินค้า", "แก้ไขข้อมูลสินค้าจากไฟล์ Excel เสร็จเรียบร้อยแล้ว.",
            "กรุณาเลือกรายการ สินค้า ที่ต้องการ Clone เพียง 1 รายการ ก่อนกดปุ่ม Clone", "กรุณาเลือกรายการ สินค้า ที่ต้องการ Clone เพียง 1 รายการ ก่อนกดปุ่ม Clone", "เพิ่มรายการเสร็จเรียบร้อยแล้ว" }, messages.Select(m => m.Split('\n')[0]));
        Func<int, string> product = iPN => Convert.ToString(Scalar(myClass, "SELECT RTRIM(ProductCode) + ' ' + RTRIM(Name) + ' ' + RTRIM(SUnit) + ' ' + CAST(Price1 AS nvarchar) + ' ' + CAST(BrandID AS nvarchar) FROM Product WHERE PN = " + iPN));
        // P01 and P02 carry the edited prices 12 and 6. P02's blank unit became the piece unit and
        // its missing brand 0. P04 never landed, so the clone took PN 4.
        Assert.Equal(new[] { "P01 Pen ชิ้น 12.0000 3", "P02 Pencil ชิ้น 6.0000 0", "P03 Eraser ก้อน 3.0000 3", "P05 Pen ชิ้น 12.0000 3" }, Enumerable.Range(1, 4).Select(product));
        // A count of 2 means each of the two box-unit rows matched its clause: Pen's box with its
        // barcode and piece unit as MUnit, and Pencil's pack.
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM ProductUnit WHERE (PN = 1 AND LUnit = 'กล่อง' AND NumSPerLUnit = 12 AND Price1 = 110 AND Barcode = '885002' AND MUnit = 'ชิ้น') OR (PN = 2 AND LUnit = 'แพ็ค' AND NumSPerLUnit = 10 AND Price1 = 45)")));
        System.IO.File.Delete("productexcelcolumn.dat");
    }
    /// <summary>
    /// Selects both products, warns when OK is pressed with nothing checked, then writes a comment
    /// and a rounded 15% rise of Price1 to both. It checks that reopening the form restores the
    /// price choices from productmultiedit.dat.
    /// </summary>
    [Fact]
    public void ProductMultiEditWritesTheCheckedFieldToEverySelectedProduct()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18multi");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Pencil", "SUnit", "ชิ้น", "Price1", 5m, "Status", DBNull.Value);
        }
        System.IO.File.Delete("productmultiedit.dat");    // no choices of an earlier OK
        fProduct f = new fProduct { myClass = myClass, lLoginONumber = 1 };
        string strChoices = null;
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Click(f, "btSearch");
            f.dtGProduct.SelectedItems.Add(0);
            f.dtGProduct.SelectedItems.Add(1);
            using (OnDialog<fProductMultiEdit>(d =>
            {
                Click(d, "btOK");                                  // nothing checked
                Control<CheckBox>(d, "cbEditComment").Checked = true;
                Control<TextBox>(d, "tbComment").Text = "ลดราคา";
                // price 1 up 15 %, rounded up to tens
                Control<CheckBox>(d, "cbEditPrice").Checked = true;
                // These two indexes are the choices read back after reopening as "True 1 2".
                Control<ComboBox>(d, "cbEditPriceType").SelectedIndex = 1;
                Control<ComboBox>(d, "cbRoundingType").SelectedIndex = 2;
                // Row 0 of the price table stands for Price1 here; it is marked for editing with a
                // change of 15.
                d.PriceDataSet.Tables["Price"].Rows[0]["Edit"] = true;
                d.PriceDataSet.Tables["Price"].Rows[0]["ChangeValue"] = 15m;
                // Clicking OK on the fWarningMessage that the multi-edit OK raises lets the update
                // go ahead.
                using (OnDialog<fWarningMessage>(w => w.btOK.PerformClick()))       // Yes, update them
                    Click(d, "btOK");
            }))
                Click(f, "btEditPrice");
            // Multi Edit again opens with the price choices of that OK (productmultiedit.dat)
            using (OnDialog<fProductMultiEdit>(d =>
            {
                strChoices = Control<CheckBox>(d, "cbEditPrice").Checked + " " + Control<ComboBox>(d, "cbEditPriceType").SelectedIndex + " " + Control<ComboBox>(d, "cbRoundingType").SelectedIndex;
                d.Close();
            }))
                Click(f, "btEditPrice");
        });
        Assert.Equal(new[] { "กรุณาเลือกปรับปรุงรายการ อย่างน้อย 1 อย่าง ก่อนกดปุม OK!", "ปรับปรุงรายการสินค้าเสร็จเรียบร้อยแล้ว" }, messages);
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM Product WHERE Comment = 'ลดราคา'")));
        // Rounding up to the next 10 turns 11.50 into 20 and 5.75 into 10.
        Assert.Equal(new[] { 20m, 10m }, new[] { 1, 2 }.Select(iPN => Convert.ToDecimal(Scalar(myClass, "SELECT Price1 FROM Product WHERE PN = " + iPN))));    // 11.50 and 5.75
        // The second opening shows the checkbox and both indexes as they were at that OK.
        Assert.Equal("True 1 2", strChoices);
        System.IO.File.Delete("productmultiedit.dat");
        // The grid is read after the update, so it has refreshed with the new comment.
        Assert.Equal("ลดราคา", f.dtGProduct.GetRow(1).Cells["Comment"].Value);
        f.Close();
    }
    /// <summary>
    /// Adds a product set after the empty-name warning, picking product 7 through the product list,
    /// then edits the set's price. It checks both ProductSet and its detail line.
    /// </summary>
    [Fact]
    public void ProductSetAddedWithAPickedProductLandsInProductSetAndItsDetail()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18set");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Shampoo", "SUnit", "ขวด", "Price1", 50m, "Status", DBNull.Value);
        }
        // as Data > Product Set opens it
        fProductSet f = new fProductSet { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            using (OnDialog<fProductSetAddEdit>(d =>
            {
                Click(d, "btOK");                                  // no name yet
                d.tbName.Text = "Gift set";
                d.tbBarcode.Text = "SET01";
                d.cbUnit.Text = "ชุด";
                d.tbPrice1.Text = "120";
                // its Add picks products from the product list (fProduct in iMode 1)
                using (OnDialog<fProduct>(p =>
                {
                    Click(p, "btSearch");
                    p.dtGProduct.Row = 0;
                    Click(p, "btOK");
                    p.Close();
                }))
                    Click(d, "btAdd");
                Click(d, "btOK");
            }))
                Click(f, "btAdd");
            // and its Edit: a new price
            using (OnDialog<fProductSetAddEdit>(d =>
            {
                d.tbPrice1.Text = "110";
                Click(d, "btOK");
            }))
                Click(f, "btEdit");
        });
        Assert.Equal(new[] { "กรุณาป้อนชื่อ สินค้าชุด ก่อนกดปุ่ม OK !", "เพิ่มสินค้าชุด Gift set\nเสร็จเรียบร้อยแล้ว.", "แก้ไขรายการเสร็จเรียบร้อยแล้ว" }, messages);
        Assert.Equal(1, f.dtGProductSet.RowCount);
        Assert.Equal("Gift set", f.dtGProductSet.GetRow(0).Cells["Name"].Value);
        // Price1 reads 110 after the Edit, not the 120 typed on add.
        Assert.Equal("SET01 Gift set 110.0000 ชุด", Convert.ToString(Scalar(myClass, "SELECT RTRIM(Barcode) + ' ' + Name + ' ' + CAST(Price1 AS nvarchar) + ' ' + RTRIM(Unit) FROM ProductSet WHERE PSN = 1")));
        // Item 1 is product 7 with Number 1 in its own unit, so a picked product starts at a
        // quantity of one.
        Assert.Equal("7 1.0000 ขวด", Convert.ToString(Scalar(myClass, "SELECT CAST(PN AS nvarchar) + ' ' + CAST(Number AS nvarchar) + ' ' + RTRIM(LUnit) FROM ProductSetDetail WHERE PSN = 1 AND Item = 1")));
        f.Close();
    }
    /// <summary>
    /// Adds a type 1 promotion for brand 3 in the first branch after the missing-name warning,
    /// clicking Yes on its confirmation. It then checks the rows the sell screen would load for
    /// this branch.
    /// </summary>
    [Fact]
    public void PromotionAddedForABrandIsWhatTheSellScreenLoadsForItsBranch()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18pmt");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Brand", "ID", 3, "Name", "Acme", "Status", DBNull.Value);
        }
        fPMT f = new fPMT { myClass = myClass, lLoginONumber = 1 };
        var messages = AnsweringYes(() =>
        {
            f.Show();
            Control<ComboBox>(f, "cbPMTType").SelectedIndex = 0;           // type 1: every N pieces, % off
            using (OnDialog<fPMTAddEditSet1>(d =>
            {
                d.cbAutoName.Checked = false;
                d.tbName.Text = "";
                Click(d, "btOK");                                  // no name
                d.tbName.Text = "Acme 3 ชิ้นลด 10%";
                d.rbScope.Checked = true;
                d.cbBrand.SelectedValue = 3;
                d.tbNumber.Text = "3";
                d.tbDiscountP.Text = "10";
                // Marking the first branch as used gives the PMTBranch row that the query below
                // joins on.
                d.BranchDataSet.Tables["Branch"].Rows[0]["Use"] = true;
                Click(d, "btOK");                                  // confirmed: Yes
            }))
                Click(f, "btAdd");
        });
        // Three boxes: the missing name, the add confirmation answered Yes, and the saved notice.
        // The confirmation is checked only by how it starts.
        Assert.Equal(3, messages.Count);
        Assert.Equal("กรุณาป้อนชื่อโปรโมชั่น ก่อนกดปุ่ม OK!", messages[0]);
        Assert.StartsWith("การเพิ่มโปรโมชั่น", messages[1]);
        Assert.Equal("เพิ่มโปรโมชั่น เรียบร้อยแล้ว.", messages[2]);
        Assert.Equal(1, f.dtGPMT.RowCount);
        // what fSell loads for its branch: the promotion and its line
        Assert.Equal("Acme 3 ชิ้นลด 10% 10.0000", Convert.ToString(Scalar(myClass, "SELECT RTRIM(PMT.Name) + ' ' + CAST(PMT.DiscountP AS nvarchar) FROM PMT LEFT OUTER JOIN PMTBranch ON PMTBranch.ID = PMT.ID WHERE PMTBranch.BranchNumber = " + myClass.BranchNumber + " AND PMT.Status IS NULL AND PMT.Type = 1")));
        // Part 1, Item 1 holds brand 3 with PN 0 and Number 3, the piece count typed into
        // tbNumber.
        Assert.Equal("3 0 3.0000", Convert.ToString(Scalar(myClass, "SELECT CAST(BrandID AS nvarchar) + ' ' + CAST(PN AS nvarchar) + ' ' + CAST(Number AS nvarchar) FROM PMTD WHERE ID = 1 AND Part = 1 AND Item = 1")));
        f.Close();
    }
    /// <summary>
    /// Warns on saving with no customer, picks a customer and a product through their lists, sets a
    /// price of 8 and saves with Yes. It then checks the CustomerPrice row for that product in its
    /// own unit.
    /// </summary>
    [Fact]
    public void CustomerPriceSavedForAPickedCustomerAndProductIsTheOneTheSellScreenReads()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18cprice");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m, "Status", DBNull.Value);
        }
        // as Data > Set Customer Price opens it
        fCustomerPrice f = new fCustomerPrice { myClass = myClass, lLoginONumber = 1 };
        var messages = AnsweringYes(() =>
        {
            f.Show();
            Click(f, "btSave");                                    // no customer yet
            using (OnDialog<fCustomer>(c =>
            {
                Click(c, "btSearch");
                for (int i = 0; i < c.dtGCustomer.RowCount; i++) if (Convert.ToString(c.dtGCustomer.GetRow(i).Cells["Name"].Value) == "Somchai") c.dtGCustomer.Row = i;
                Click(c, "btOK");
            }))
                Click(f, "btCustomer");
            using (OnDialog<fProduct>(p =>
            {
                Click(p, "btSearch");
                p.dtGProduct.Row = 0;
                Click(p, "btOK");
                p.Close();
            }))
                Click(f, "btAdd");
            // The price is set directly in the dataset row that btAdd added.
            f.CustomerPriceDataSet.Tables["CustomerPrice"].Rows[0]["Price"] = 8m;
            Click(f, "btSave");                                    // Yes, save
        });
        // The confirmation text names the picked customer between its first and last lines.
        Assert.Equal(new[] { "กรุณาเลือกรายการ ลูกค้าก่อนกดปุ่ม Save (บันทึก)", "คุณต้องการบันทึกราคาขายสินค้า\nสำหรับลูกค้า Somchai\nใช่หรือไม่ ?", "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว" }, messages);
        // fSell's customer price for the product in its unit
        Assert.Equal(8m, Convert.ToDecimal(Scalar(myClass, "SELECT CustomerPrice.Price FROM CustomerPrice WHERE CustomerPrice.PN = 7 AND CustomerPrice.CustomerNumber = 5 AND CustomerPrice.LUnit = 'ชิ้น' AND CustomerPrice.Status IS NULL")));
        f.Close();
    }
    /// <summary>
    /// Adds a volume price named after the empty-name warning, with tier counts 6 and 12, and
    /// checks that ID 1 carries them.
    /// </summary>
    [Fact]
    public void VolumePriceTiersAddedAreTheOnesTheSellScreenReadsByTheirID()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18volume");
        myClass.LoadOfficerAccessLevel(1);
        // as fProduct's Product Volume button opens it
        fProductVolume f = new fProductVolume { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            using (OnDialog<fProductVolumeAddEdit>(d =>
            {
                Click(d, "btOK");                                  // no name
                Control<TextBox>(d, "tbName").Text = "ยกโหล";
                // Tiers 2 and 3 are given; tier 4 is left untyped and reads 0 below.
                Control<TextBox>(d, "tbNumPrice2").Text = "6";
                Control<TextBox>(d, "tbNumPrice3").Text = "12";
                Click(d, "btOK");
                d.Close();
            }))
                Click(f, "btAdd");
        });
        Assert.Equal(new[] { "กรุณาป้อนชื่อราคาตามจำนวนก่อนกดปุ่ม OK!" }, messages);
        Assert.Equal(1, f.dtGProductVolume.RowCount);
        Assert.Equal("ยกโหล", f.dtGProductVolume.GetRow(0).Cells["Name"].Value);
        // fSell's tiers of volume 1
        Assert.Equal("6.0000 12.0000 0.0000", Convert.ToString(Scalar(myClass, "SELECT CAST(ProductVolume.NumPrice2 AS nvarchar) + ' ' + CAST(ProductVolume.NumPrice3 AS nvarchar) + ' ' + CAST(ProductVolume.NumPrice4 AS nvarchar) FROM ProductVolume  WHERE ProductVolume.ID = 1")));
        f.Close();
    }
    /// <summary>
    /// Picks product 7 into the reorder list, sets its alert and must-have numbers, and saves with
    /// Yes for the current branch.
    /// </summary>
    [Fact]
    public void ReorderPointSetForAPickedProductLandsInProductAlertAsTheReorderReportReadsIt()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18alert");
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น", "Price1", 10m, "Status", DBNull.Value);
        }
        // as Data > Product Extended > Set Reorder Point opens it
        fProductAlert f = new fProductAlert { myClass = myClass, lLoginONumber = 1 };
        var messages = AnsweringYes(() =>
        {
            f.Show();
            // btSave is hidden while the list has nothing in it.
            Assert.False(Control<Button>(f, "btSave").Visible);    // nothing to save yet
            using (OnDialog<fProduct>(p =>
            {
                Click(p, "btSearch");
                p.dtGProduct.Row = 0;
                Click(p, "btOK");
                p.Close();
            }))
                Click(f, "btAdd");
            // NumAlert 5 and NumMustHave 20 go into the dataset row that Add created.
            f.ProductAlertDataSet.Tables["ProductAlert"].Rows[0]["NumAlert"] = 5m;
            f.ProductAlertDataSet.Tables["ProductAlert"].Rows[0]["NumMustHave"] = 20m;
            Click(f, "btSave");                                    // Yes, save
        });
        Assert.Equal(new[] { "คุณต้องการบันทึก รายการที่มีการแก้ไข ใช่หรือไม่ ?", "บันทึกข้อมูลเรียบร้อยแล้ว." }, messages);
        // Report > Reorder Point's rows of this branch
        Assert.Equal("7 5.0000 20.0000", Convert.ToString(Scalar(myClass, "SELECT CAST(ProductAlert.PN AS nvarchar) + ' ' + CAST(ProductAlert.NumAlert AS nvarchar) + ' ' + CAST(ProductAlert.NumMustHave AS nvarchar) FROM ProductAlert WHERE ProductAlert.BranchNumber = " + myClass.BranchNumber + " AND ProductAlert.Status IS NULL")));
        f.Close();
    }
    /// <summary>
    /// Opens the raw-material form on the cake, picks flour through the product list, sets 250 and
    /// saves. It checks that the cake is now a finished product and that its raw-material line is
    /// stored.
    /// </summary>
    [Fact]
    public void RawMaterialsSetForAFinishedProductAreWhatProductionReads()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb18raw");
        myClass.LoadOfficerAccessLevel(1);
        myClass.bCanUseProduce = true;                     // behind fMain's add-on check, as for a shop with production
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Cake", "SUnit", "ก้อน", "Price1", 50m, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Flour", "SUnit", "กรัม", "Price1", 1m, "AllowDecimal", 1, "Status", DBNull.Value);
        }
        fProduct f = new fProduct { myClass = myClass, lLoginONumber = 1 };
        // Finds a row by Name in any product grid so that no order is assumed; First throws if the
        // name is missing.
        Func<fProduct, string, int> RowOf = (p, strName) => Enumerable.Range(0, p.dtGProduct.RowCount).First(i => Convert.ToString(p.dtGProduct.GetRow(i).Cells["Name"].Value) == strName);
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Click(f, "btSearch");
            f.dtGProduct.Row = RowOf(f, "Cake");
            // fProduct's Raw Material button on the cake; its Add picks the flour
            using (OnDialog<fProductRawMaterial>(d =>
            {
                using (OnDialog<fProduct>(p =>
                {
                    Click(p, "btSearch");
                    p.dtGProduct.Row = RowOf(p, "Flour");
                    Click(p, "btOK");
                    p.Close();
                }))
                    Click(d, "btAdd");
                // 250 is set on the flour row that Add created, in the flour's own unit.
                d.ProductRawMaterialDataSet.Tables["ProductRawMaterial"].Rows[0]["Number"] = 250m;
                Click(d, "btOK");
            }))
                Click(f, "btRawMaterial");
        });
        Assert.Equal(new[] { "บันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // Saving raw materials marks the cake as a finished product both in the grid and in
        // Product.FinishProduct.
        Assert.Equal(true, f.dtGProduct.GetRow(RowOf(f, "Cake")).Cells["FinishProduct"].Value);
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT FinishProduct FROM Product WHERE PN = 1")));
        // what production reads for the finished product
        Assert.Equal("1 2 250.0000 กรัม", Convert.ToString(Scalar(myClass, "SELECT CAST(ProductRawMaterial.Item AS nvarchar) + ' ' + CAST(ProductRawMaterial.PNRaw AS nvarchar) + ' ' + CAST(ProductRawMaterial.Number AS nvarchar) + ' ' + RTRIM(ProductRawMaterial.LUnit) FROM ProductRawMaterial LEFT OUTER JOIN Product ON ProductRawMaterial.PNRaw = Product.PN WHERE ProductRawMaterial.PNFinish = 1 ORDER BY ProductRawMaterial.Item ASC")));
        f.Close();
    }
}
