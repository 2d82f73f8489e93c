/*
 * Drives the sales forms end to end against a fresh store database for each test. Each test seeds
 * rows through SQL inserts, opens a form, clicks its buttons and then checks the grid the form
 * fills or the rows its actions write, read back one value at a time through Scalar. Reflection
 * helpers reach the forms' non-public settings and methods. Modal message boxes and dialogs block
 * the clicking code, so Answering runs a UI timer that answers them while the job waits. Tests
 * built on the pen store first sell three pens through the sell form's own save and then work on
 * that sale.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's sales documents and lists: Sell > Sell View, Sell Item View, Sell Promotion Use, Sell Mobile Package Use, Sell Product Set View, Quotation and its view, Sales Order; a credit sale.</summary>
public class SellDocumentsTests
{

    /// <summary>
    /// Looks the method up by name only, so an unknown name gives a NullReferenceException and an
    /// overloaded name fails as ambiguous. Invoke does not widen arguments, so callers pass exact
    /// types such as 7L and 3m.
    /// </summary>
    static object Call(object o, string strMethod, params object[] args) => o.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    /// <summary>
    /// Writes a field by name through reflection, including private ones; an unknown name throws on
    /// the null FieldInfo.
    /// </summary>
    static void Set(object o, string strField, object value) => o.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    /// <summary>
    /// Searches all nested controls; the [0] throws when no control has that name.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];
    static object Scalar(MyClass myClass, string strSql)
    {
        // Opens its own connection for each read. ExecuteScalar gives the first column of the
        // first row, null when there are no rows and DBNull for a SQL NULL, which the approve test
        // relies on.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return new SqlCommand(strSql, conn).ExecuteScalar(); }
    }

    /// <summary>Runs a job while a timer answers each message box with OK, each question with Yes (No to "print?"), and hands each visible dialog of the given types to its answer; gives the message texts.</summary>
    static List<string> Answering(Action job, params KeyValuePair<Type, Action<Form>>[] dialogs)
    {
        // Collects the text of every answered message box in the order they were shown; this list
        // is the return value.
        List<string> astrTexts = new List<string>();
        HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());    // forms that earlier tests left open are not the job's
        using (Timer t = new Timer { Interval = 100 })
        {
            // A Forms timer ticks on the UI thread only while a message loop runs. Ticks therefore
            // arrive while a modal box or dialog opened by the job is pumping messages, and not
            // between the job's plain statements.
            t.Tick += (s, e) =>
            {
                // ToArray takes a snapshot of the open forms, because clicking a button can close
                // a form and change Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f)).ToArray())
                {
                    // Message boxes are recognised by their form's type name, and their text is
                    // read from a private field of that form.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        astrTexts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        // Picks the button whose caption, with the mnemonic ampersand removed, is
                        // "No" when the text contains the print word and "Yes" otherwise. A box
                        // with neither button, such as one showing only OK, falls back to its
                        // first button.
                        Button bt = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == (astrTexts.Last().Contains("พิมพ์") ? "No" : "Yes")) ?? f.Controls.OfType<Button>().First();
                        bt.PerformClick();
                    }
                    else if (f.Visible)
                        foreach (var d in dialogs.Where(d => d.Key == f.GetType())) d.Value(f);
                }
            };
            // The timer is started just before the job and disposed by the using block, so no
            // answering continues after the job returns.
            t.Start();
            job();
        }
        return astrTexts;
    }
    /// <summary>
    /// Wraps a typed answer so that Answering can match it by the dialog's exact runtime type; a
    /// subclass of T would not match.
    /// </summary>
    static KeyValuePair<Type, Action<Form>> Dialog<T>(Action<T> answer) where T : Form => new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f));

    /// <summary>A store with the product Pen (PN 7, 10 a piece) and 5 in stock at 6; MyClass after the officer's log-in.</summary>
    static MyClass StoreWithPens(string strPrefix)
    {
        // Grants the officer access and the search limits before any form reads them. The pen (PN
        // 7, price 10) and a stock lot of 5 at buy price 6 give the sums used later: 3 sold comes
        // to 30, their cost to 18, and the stock left is 2.
        MyClass myClass = StandIns.NewStoreDatabase(strPrefix);
        myClass.LoadOfficerAccessLevel(1);
        myClass.LoadOfficerLimitSearchDataSet(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "Barcode", "P7", "SUnit", "ชิ้น", "Price1", 10m, "VatStatus", 0, "AllowDecimal", 0, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "NumberNS", 5m, "Number", 5m, "BuyPrice", 6m, "CanUseTime", new DateTime(2000, 1, 1));
        }
        return myClass;
    }

    /// <summary>Sells 3 pens through fSell's own save, as SellSaveTests does (credit days typed first when given).</summary>
    static void SellThreePens(MyClass myClass, string strCredit = "")
    {
        // The three settings are cleared before saving so that the save shows no message box, as
        // the empty assertion around it demands.
        fSell s = new fSell { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            s.Show();
            Set(s, "iSellSaveConfirm", 0);
            Set(s, "iSellPrintAsk", 2);
            Set(s, "iSellShowSaveFinish", 0);
            // Adds 3 of PN 7 to the bill. The argument types are exact, as Invoke requires.
            Call(s, "AddPNToPreSellD", 7L, 3m, null);
            // Credit days go into the form before the save, so that the save reads them; the
            // credit test passes "30".
            if (strCredit != "") Control<TextBox>(s, "tbCredit").Text = strCredit;
            Call(s, "SaveSellBill");
        }));
        s.Close();
    }

    /// <summary>Two sales of today in branch 1: sale 1 is valid, sale 2 is cancelled (Status 1).</summary>
    static MyClass StoreWithTwoSales(Action<SqlConnection> addLines)
    {
        // Every test built on this uses the same database prefix, which differs from the prefixes
        // the pen tests use.
        MyClass myClass = StandIns.NewStoreDatabase("zvtselldocs");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "DocNumber", 1, "BillNumber", "INV-1", "DateTime", DateTime.Now, "Status", DBNull.Value);
            // The cancelled sale 2 carries its own lines, which each list test expects to be left
            // out.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 2, "DocNumber", 2, "BillNumber", "INV-2", "DateTime", DateTime.Now, "Status", 1);
            addLines(conn);
        }
        return myClass;
    }

    /// <summary>Shows the list as the Sell menu does, finds today's rows and gives the grid.</summary>
    static Janus.Windows.GridEX.GridEX Find(Form f, MyClass myClass, Janus.Windows.GridEX.GridEX grid, Button btSearch)
    {
        // GetField without binding flags finds only public instance fields, so these list forms
        // must expose myClass and lLoginONumber publicly. 1L matches a long field exactly, which
        // SetValue requires.
        f.GetType().GetField("myClass").SetValue(f, myClass);
        f.GetType().GetField("lLoginONumber").SetValue(f, 1L);
        f.Show();
        // The search must run without any message box; the grid and the button are passed in
        // because each list names them differently.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => btSearch.PerformClick()));
        return grid;
    }

    [Fact]
    public void PromotionUseListsThePromotionsOfValidSalesOnly()
    {
        MyClass myClass = StoreWithTwoSales(conn =>
        {
            OutsideLibrariesTests.InsertRow(conn, "PMT", "ID", 5, "Name", "Buy 2 get 10% off", "Status", DBNull.Value);
            // Sale 1's line is expected in the list with its discount of 20; sale 2's line, with a
            // discount of 10, belongs to the cancelled sale and must not appear.
            OutsideLibrariesTests.InsertRow(conn, "SellPMT", "BranchNumber", 1, "SellNumber", 1, "PMTID", 5, "Priority", 1, "PMTCount", 2, "InputPrice", 200m, "Discount", 20m, "PMTPrice", 180m);
            OutsideLibrariesTests.InsertRow(conn, "SellPMT", "BranchNumber", 1, "SellNumber", 2, "PMTID", 5, "Priority", 1, "PMTCount", 1, "InputPrice", 100m, "Discount", 10m, "PMTPrice", 90m);
        });
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fSellPMTUse f = new fSellPMTUse();
            var g = Find(f, myClass, f.dtGSellPMT, f.btSearch);
            Assert.Equal(1, g.RowCount);
            Assert.Equal("INV-1", g.GetRow(0).Cells["BillNumber"].Value);
            Assert.Equal("Buy 2 get 10% off", g.GetRow(0).Cells["PMTName"].Value);
            Assert.Equal(20m, Convert.ToDecimal(g.GetRow(0).Cells["Discount"].Value));
            // The count label reflects the one listed row.
            Assert.Equal("1 รายการ", f.lbNumberItems.Text);
            f.Close();
        });
    }

    [Fact]
    public void MobilePackageUseListsThePackageWithItsProductAndSerial()
    {
        MyClass myClass = StoreWithTwoSales(conn =>
        {
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Phone X", "ProductCode", "P7", "Barcode", "885007", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "PMTMPackage", "ID", 3, "Name", "Net 30 days", "MSPName", "AIS", "Discount", 500m, "Status", DBNull.Value);
            // The package line links product 7 and package 3 on the valid sale 1, so the grid row
            // shows the product's name, the serial and the package's fields joined in.
            OutsideLibrariesTests.InsertRow(conn, "SellPMTMPackage", "BranchNumber", 1, "SellNumber", 1, "PN", 7, "SN", "SN0001", "PMTMPackageID", 3, "Discount", 500m, "PaidStatus", 0);
        });
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fSellPMTMPackageUse f = new fSellPMTMPackageUse();
            var g = Find(f, myClass, f.dtGSellPMTMPackage, f.btSearch);
            Assert.Equal(1, g.RowCount);
            Assert.Equal("Phone X", g.GetRow(0).Cells["ProductName"].Value);
            Assert.Equal("SN0001", g.GetRow(0).Cells["SN"].Value);
            Assert.Equal("Net 30 days", g.GetRow(0).Cells["PMTMPackageName"].Value);
            Assert.Equal("AIS", g.GetRow(0).Cells["MSPName"].Value);
            f.Close();
        });
    }

    [Fact]
    public void ProductSetViewListsTheSetLinesNotTheirItemsNorOtherDays()
    {
        MyClass myClass = StoreWithTwoSales(conn =>
        {
            // Sale 1: a set line (Type 1, SItem 0) with one item inside it, and a plain product line.
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Type", 1, "Item", 1, "SItem", 0, "LineText", "Gift set", "PN", 0, "Number", 2m, "LUnit", "ชุด", "Price", 150m, "SumPrice", 300m);
            // This row has SItem 1, an item inside the set, and must not be listed as a set. The
            // plain line below has Type 0 and must not be listed either.
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Type", 1, "Item", 1, "SItem", 1, "PN", 7, "Number", 1m, "LUnit", "ชิ้น");
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Type", 0, "Item", 2, "SItem", 0, "PN", 8, "Number", 1m, "LUnit", "ชิ้น", "SumPrice", 50m);
            // A set sold last week is outside today's range.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 3, "DateTime", DateTime.Now.AddDays(-7), "Status", DBNull.Value);
            // Sale 3 is dated seven days back, so a search limited to today leaves its set out,
            // and only the Gift set line (2 × 150 = 300) remains.
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 3, "Type", 1, "Item", 1, "SItem", 0, "LineText", "Old set", "PN", 0, "Number", 1m, "LUnit", "ชุด");
        });
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fSellProductSetDetail f = new fSellProductSetDetail();
            var g = Find(f, myClass, f.dtGSellProductSet, f.btSearch);
            Assert.Equal(1, g.RowCount);
            Assert.Equal("Gift set", g.GetRow(0).Cells["ProductSetName"].Value);
            Assert.Equal(300m, Convert.ToDecimal(g.GetRow(0).Cells["SumPrice"].Value));
            f.Close();
        });
    }

    [Fact]
    public void OfficerBarcodeGivesTheOfficerAllowedAtThisBranchAndRefusesOthers()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtofficerbc");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Officer", "OfficerNumber", 7, "Name", "Somchai", "Barcode", "OF7", "Status", DBNull.Value);
            // Only officer 7 is linked to branch 1; officer 8 has no branch row, so the form
            // refuses that barcode with a message naming the branch.
            OutsideLibrariesTests.InsertRow(conn, "OfficerBranch", "OfficerNumber", 7, "BranchNumber", 1);
            OutsideLibrariesTests.InsertRow(conn, "Officer", "OfficerNumber", 8, "Name", "Other branch", "Barcode", "OF8", "Status", DBNull.Value);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fConfirmOfficerBarcode f = new fConfirmOfficerBarcode { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            TextBox tbBarcode = (TextBox)f.Controls["tbBarcode"];
            Button btOK = (Button)f.Controls["btOK"];
            tbBarcode.Text = "OF8";
            Assert.Equal(new[] { "ขออภัย คุณ Other branch\nไม่มีสิทธิ์ Login เข้าใช้งานในสาขาที่ 1  !!!" }, StandIns.ClosingMessageBoxes(() => btOK.PerformClick()));
            tbBarcode.Text = "NOPE";
            // An unknown barcode gives a different message from the one for a barcode that is
            // known but not allowed.
            Assert.Equal(new[] { "ไม่พบ Barcode พนักงานนี้ในระบบ กรุณาลองใหม่อีกครั้ง!" }, StandIns.ClosingMessageBoxes(() => btOK.PerformClick()));
            tbBarcode.Text = "OF7";
            Assert.Empty(StandIns.ClosingMessageBoxes(() => btOK.PerformClick()));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // On success the form closes with OK and hands back the matched officer's number, not
            // the logged-in one.
            Assert.Equal(7, f.m_lLoginONumberReturn);
            f.Close();
        });
    }

    [Fact]
    public void QuotationSavedFromItsFormIsListedSoldAndCancelledFromTheList()
    {
        MyClass myClass = StoreWithPens("zvtb14quot");
        // Branch 1 is set so that the quotation and the sale opened from it are saved under the
        // branch the later queries filter on.
        myClass.BranchNumber = 1;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // The customer's 30 credit days are expected to be copied into both the quotation and
            // the sale.
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai", "Credit", 30, "PriceType", 1, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 8, "Name", "Ink", "Barcode", "P8", "SUnit", "ขวด", "Price1", 25m, "VatStatus", 0, "AllowDecimal", 0, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 2, "PN", 8, "NumberNS", 5m, "Number", 5m, "BuyPrice", 15m, "CanUseTime", new DateTime(2000, 1, 1));
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);   // its start reads the store's VAT rate (7 %)
            // as Sell > Quotation opens it: for Somchai (30 days' credit), taxed, the two products in the order the picker lists them (ink, pen)
            fQuotation f = new fQuotation { myClass = myClass, lLoginONumber = 1 };
            // Each time the product picker opens it takes the next grid row, 0 and then 1, so the
            // two presses of Add pick two different products.
            int iPick = 0;
            var messages = Answering(() =>
            {
                f.Show();
                // Index 1 makes the quotation taxed, so VAT at the 7 % rate read by the main form
                // is added.
                f.cbHaveTax.SelectedIndex = 1;
                Control<Button>(f, "btCustomer").PerformClick();
                Control<Button>(f, "btAdd").PerformClick();
                Control<Button>(f, "btAdd").PerformClick();
                Assert.Equal(2, f.dtGProduct.RowCount);
                Control<Button>(f, "btOK").PerformClick();
            },
            Dialog<fCustomer>(c =>
            {
                Control<Button>(c, "btSearch").PerformClick();
                // Selects the wanted customer by scanning the grid by name, since its row position
                // is not fixed.
                for (int i = 0; i < c.dtGCustomer.RowCount; i++) if (Convert.ToString(c.dtGCustomer.GetRow(i).Cells["Name"].Value) == "Somchai") c.dtGCustomer.Row = i;
                Control<Button>(c, "btOK").PerformClick();
            }),
            Dialog<fProduct>(p => { Control<Button>(p, "btSearch").PerformClick(); p.dtGProduct.Row = iPick++; Control<Button>(p, "btOK").PerformClick(); p.Close(); }));
            // Three boxes are expected: the confirmation and the save notice, both answered Yes or
            // OK, and the print question, answered No.
            Assert.Equal(new[] { "คุณต้องการทำรายการเสนอราคา ใช่หรือไม่ ?", "โปรแกรมได้ทำการบันทึกข้อมูลใบเสนอราคา เรียบร้อยแล้ว.", "คุณต้องการ พิมพ์ใบเสนอราคานี้หรือไม่?" }, messages);
            Assert.True(f.IsDisposed);
            // Ink at 25 plus pen at 10 makes 35, and 7 % VAT adds 2.45, giving 37.45. The filters
            // also check the customer, the credit and the VAT rate stored on the quotation.
            Assert.Equal(37.45m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Quotation WHERE QuotationID = 1 AND CustomerNumber = 5 AND Credit = 30 AND PercentVat = 7 AND Status IS NULL")));
            Assert.Equal(1m, Convert.ToDecimal(Scalar(myClass, "SELECT Number FROM QuotationD WHERE QuotationID = 1 AND PN = 7")));

            // fMain's Sell > Quotation View: today's quotation is listed; its Sell opens fSell (mode 2) filled from it, saved with its QuotationID
            MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellQuotationDetailTSMI").PerformClick();
            // Single fails if the menu opened no view or more than one.
            fQuotationDetail d = fM.MdiChildren.OfType<fQuotationDetail>().Single();
            Assert.Equal(1, d.dtGQuotation.RowCount);
            Assert.Equal(37.45m, Convert.ToDecimal(d.dtGQuotation.GetRow(0).Cells["TotalPrice"].Value));
            d.dtGQuotation.Row = 0;
            string strSale = null;
            var sell = new Dictionary<Type, Action<Form>>
            {
                [typeof(fSell)] = g =>
                {
                    fSell s = (fSell)g;
                    // Records the sell form's title, customer, credit, quotation number and lines
                    // as PN×quantity@price, read before saving, so that one string compare checks
                    // how the form was filled.
                    strSale = s.Text + "|" + s.lbCustomerName.Text + "|" + s.tbCredit.Text + "|" + s.lbQuotationID.Text + "|" + string.Join(";", Enumerable.Range(0, s.dtGProduct.RowCount).Select(i => s.dtGProduct.GetRow(i).Cells["PN"].Value + "x" + Convert.ToDecimal(s.dtGProduct.GetRow(i).Cells["Number"].Value).ToString("0") + "@" + Convert.ToDecimal(s.dtGProduct.GetRow(i).Cells["Price"].Value).ToString("0.00")));
                    Set(s, "iSellSaveConfirm", 0);
                    Set(s, "iSellPrintAsk", 2);
                    Set(s, "iSellShowSaveFinish", 0);
                    Control<Button>(s, "btOK").PerformClick();
                },
            };
            // A separate answering helper, scoped by using, handles the sell form that Open Sell
            // shows, while message boxes outside it are closed.
            using (RepairDetailTests.Answering(sell))
                Assert.Empty(StandIns.ClosingMessageBoxes(() => d.btOpenSell.PerformClick()));
            // The lines keep the quotation's order, ink (PN 8) before pen.
            Assert.Equal("เปิดบิลขายจากใบเสนอราคา (Open Sell Bill from Quotation)|Somchai|30|1|8x1@25.00;7x1@10.00", strSale);
            Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT QuotationID FROM Sell WHERE BranchNumber = 1 AND SellNumber = 1 AND CustomerNumber = 5 AND Credit = 30")));
            Assert.Equal(7m, Convert.ToDecimal(Scalar(myClass, "SELECT PercentVat FROM Sell WHERE BranchNumber = 1 AND SellNumber = 1")));
            // The sale carries the quotation's total, so the same 35 plus 7 % VAT comes to 37.45.
            Assert.Equal(37.45m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Sell WHERE BranchNumber = 1 AND SellNumber = 1")));
            Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM SellD WHERE SellNumber = 1")));

            // cancelled from the list it leaves it
            Assert.Equal(new[] { "คุณต้องการยกเลิก ใบเสนอราคาเลขที่ 1 ใช่หรือไม่ ?" }, Answering(() => Control<Button>(d, "btCancelQuotation").PerformClick()));
            Assert.Equal(0, d.dtGQuotation.RowCount);
            // A cancelled quotation has Status 1, the same marker the seeded cancelled sale uses.
            Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM Quotation WHERE QuotationID = 1")));
            fM.Close();
        });
    }

    [Fact]
    public void SaleCancelledFromTheSalesListPutsItsStockBack()
    {
        MyClass myClass = StoreWithPens("zvtb14selldet");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            SellThreePens(myClass);
            // Stock is 5 − 3 = 2 after the sale and should come back to 5 when the sale is
            // cancelled.
            Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
            // a gate card of this sale (1) and one of sale 12, whose code begins with sale 1's, each recorded to its sale
            myClass.bCanUseGateSystem = true;   // the gate add-on, as the ALPA check leaves it when the add-on is bought
            // Card codes are built from today's date and the sale number. Sale 12's code "…12A"
            // starts with the same prefix as sale 1's "…1A", so cancelling sale 1 must match cards
            // by their recorded SellID; a match on the prefix alone would also take sale 12's
            // card.
            string strCode = "S" + DateTime.Now.ToString("yyMMdd") + "1";
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                foreach (var card in new[] { (strCode + "1A", 1), (strCode + "12A", 12) })
                {
                    OutsideLibrariesTests.InsertRow(conn, "GateCardCanUse", "CardCode", card.Item1, "GateID", 1, "NumRemain", 1);
                    OutsideLibrariesTests.InsertRow(conn, "GateCardRecord", "CardCode", card.Item1, "GateID", 1, "RecordType", 1, "NumIn", 1, "SellID", card.Item2, "SellBranchNumber", 1, "CONumber", 1, "CTime", DateTime.Now);
                }
            }

            // as Sell > Sell View opens it: the sale is found and cancelled (answered Yes)
            fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
            var messages = Answering(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                // Only the one pen sale of today exists, so the grid has exactly one row to
                // select.
                Assert.Equal(1, f.dtGSell.RowCount);
                f.dtGSell.Row = 0;
                Control<Button>(f, "btDelete").PerformClick();
            });
            // The cancel confirmation, answered Yes, is followed by the finish notice.
            Assert.Equal(new[] { "คุณต้องการยกเลิกรายการ ขาย ที่ได้เลือกไว้ ใช่หรือไม่?\n(การยกเลิกรายการจะทำให้รายการที่ได้รูดบัตรเครดิต,\nชำระโดยการผ่อนสินค้า, เช็ค หรือ เงินโอน ที่ได้ทำการกรอกไว้ถูกยกเลิกไปด้วย)\nแน่ใจหรือไม่ ?", "โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว" }, messages);
            Assert.Equal(5m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
            Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM Sell WHERE SellNumber = 1")));
            // The sale's 30 is expected to be paid back out of the drawer in a row with OpenType
            // 2.
            Assert.Equal(30m, Convert.ToDecimal(Scalar(myClass, "SELECT MoneyOut FROM Drawer WHERE OpenType = 2")));
            // The row stays in the grid, now marked with cancelled Status 1.
            Assert.Equal(1, Convert.ToInt32(f.dtGSell.GetRow(0).Cells["Status"].Value));
            Assert.Equal(strCode + "12A", Convert.ToString(Scalar(myClass, "SELECT RTRIM(CardCode) FROM GateCardCanUse")));   // only this sale's card is taken back
            f.Close();
        });
    }

    [Fact]
    public void SalesOrderWithALinePassesItsChecksAndClosesWithOK()
    {
        MyClass myClass = StoreWithPens("zvtb14so");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // as the (hidden) Sell > Sales Order opens it; OK without a line gets the form's own message
            fSalesOrder f = new fSalesOrder { myClass = myClass, lLoginONumber = 1 };
            var messages = Answering(() =>
            {
                f.Show();
                // The first OK, with no line yet, must give the form's empty-order message and
                // leave the form open; the second OK, after one line is added, closes it.
                Control<Button>(f, "btOK").PerformClick();
                Control<Button>(f, "btAdd").PerformClick();
                Control<Button>(f, "btOK").PerformClick();
            },
            Dialog<fProduct>(p => { Control<Button>(p, "btSearch").PerformClick(); p.dtGProduct.Row = 0; Control<Button>(p, "btOK").PerformClick(); p.Close(); }));
            Assert.Equal(new[] { "กรุณาใส่รายการสินค้าที่จะขายอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !" }, messages);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.True(f.bIsSave);
            // the order's lines merged per product (what its save would take the stock from)
            var temp = f.SalesOrderTempDataSet.Tables["SalesOrderTemp"];
            Assert.Equal(1, temp.Rows.Count);
            Assert.Equal(1m, Convert.ToDecimal(temp.Rows[0]["Number"]));
            Assert.Equal(10m, Convert.ToDecimal(temp.Rows[0]["Price"]));
        });
    }

    [Fact]
    public void SellItemViewListsTheLinesOfASavedSale()
    {
        MyClass myClass = StoreWithPens("zvtb14item");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            SellThreePens(myClass);
            // as Sell > Sell Item View opens it
            fSellItemDetail f = new fSellItemDetail { myClass = myClass, lLoginONumber = 1 };
            // The search must show no message box at all.
            Assert.Empty(Answering(() => { f.Show(); Control<Button>(f, "btSearch").PerformClick(); }));
            var g = (Janus.Windows.GridEX.GridEX)f.Controls.Find("dtGSellItem", true)[0];
            Assert.Equal(1, g.RowCount);
            Assert.Equal(7, Convert.ToInt32(g.GetRow(0).Cells["PN"].Value));
            // The sums over the single pen line are 3 sold, 3 × 10 = 30 at the sell price and 3 ×
            // 6 = 18 at the buy price.
            Assert.Equal(3m, Convert.ToDecimal(g.GetRow(0).Cells["SumNumber"].Value));
            Assert.Equal(30m, Convert.ToDecimal(g.GetRow(0).Cells["SumSellPriceBV"].Value));
            Assert.Equal(18m, Convert.ToDecimal(g.GetRow(0).Cells["SumBuyPriceBV"].Value));
            f.Close();

            // Sell > Sell Item View from the main menu: its print options' Set Column opens the printed columns
            // (sellitemviewprintcolumn.dat), and the column SellPriceAV left out there is not drawn in the print preview
            StandIns.StartPrinter();
            // The column file is deleted before and after the print checks, so the first preview
            // uses the default columns and later runs start from the same state.
            System.IO.File.Delete(myClass.m_strSellItemViewPrintColumnFileName);
            fMain fM = MainMenuTests.StartedMain(myClass);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellItemDetailTSMI").PerformClick()));
            fSellItemDetail fP = fM.MdiChildren.OfType<fSellItemDetail>().Single();
            Assert.Empty(Answering(() => Control<Button>(fP, "btSearch").PerformClick()));
            Action print = () => Control<Button>(fP, "btPrint").PerformClick();
            // The first print keeps every column; the second opens Set Column and leaves out
            // SellPriceAV, whose save notice is the one message expected.
            var all = PrintTests.PrintedPage<fSellItemDetailPrintSelect>(print, p => p.cbPrintPreview, null);
            var fewer = PrintTests.PrintedPage<fSellItemDetailPrintSelect>(print, p => p.cbPrintPreview, p => Control<Button>(p, "btSetColumn").PerformClick(), PrintTests.LeavingOut("SellPriceAV"));
            System.IO.File.Delete(myClass.m_strSellItemViewPrintColumnFileName);
            Assert.Empty(all.messages);
            Assert.Equal(new[] { "บันทึก ข้อมูลเรียบร้อยแล้ว." }, fewer.messages);
            // A page drawn without a column has less ink; both amounts are included in the failure
            // text.
            Assert.True(PrintTests.Ink(fewer.page) < PrintTests.Ink(all.page), "less drawn without SellPriceAV: " + PrintTests.Ink(fewer.page) + " < " + PrintTests.Ink(all.page));
            fP.Close();
            fM.Close();
        });
    }

    [Fact]
    public void CreditSaleStaysUnpaidAndLeavesTheDrawerAlone()
    {
        MyClass myClass = StoreWithPens("zvtb14credit");
        // Typing 30 credit days turns the cash sale into a credit sale.
        OutsideLibrariesTests.RunWithin(120, () => SellThreePens(myClass, "30"));
        // A credit sale stays unpaid: Paid and PaidMoney are 0 while the total is still 3 × 10 =
        // 30.
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT Paid FROM Sell WHERE SellNumber = 1")));
        Assert.Equal(30, Convert.ToInt32(Scalar(myClass, "SELECT Credit FROM Sell WHERE SellNumber = 1")));
        Assert.Equal(0m, Convert.ToDecimal(Scalar(myClass, "SELECT PaidMoney FROM Sell WHERE SellNumber = 1")));
        Assert.Equal(30m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Sell WHERE SellNumber = 1")));
        // No drawer detail rows are written, yet the stock is still reduced to 5 − 3 = 2.
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM DrawerDetail")));
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
    }

    [Fact]
    public void ApprovedSaleShowsItsProfitAndIsNotCancelled()
    {
        MyClass myClass = StoreWithPens("zvtb14approve");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            SellThreePens(myClass);
            // Sell View: the bill's profit (30 sold - 18 cost), then approved, then cancel is refused
            fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
            string strProfit = "";
            var messages = Answering(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                // The row is selected again before each action, because a button may change the
                // grid and the current row.
                f.dtGSell.Row = 0;
                Control<Button>(f, "btProfit").PerformClick();
                Control<Button>(f, "btApprove").PerformClick();
                f.dtGSell.Row = 0;
                Control<Button>(f, "btDelete").PerformClick();
            },
            Dialog<fProfit>(p => { if (p.Tag != null) return; p.Tag = 1; strProfit = Control<Label>(p, "lbProfit").Text; p.BeginInvoke(new Action(p.Close)); }),
            Dialog<fApprove>(a => { if (a.Tag != null) return; a.Tag = 1; a.rbApprove.Checked = true; a.BeginInvoke(new Action(() => Control<Button>(a, "btOK").PerformClick())); }));
            // The profit is the 30 sold minus the 18 cost, which is 12.00.
            Assert.Equal("12.00", strProfit);
            Assert.Equal("อนุมัติ เอกสารเสร็จเรียบร้อยแล้ว", messages[0]);
            // The last message refuses the cancel because the sale has been approved.
            Assert.EndsWith("เนื่องจาก\nได้มีการ Approve ไปแล้ว !", messages.Last());
            Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Approve FROM Sell WHERE SellNumber = 1")));
            // The refused cancel leaves Status NULL, which Scalar returns as DBNull, and the stock
            // stays at 2.
            Assert.Equal(DBNull.Value, Scalar(myClass, "SELECT Status FROM Sell WHERE SellNumber = 1"));
            Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
            f.Close();
        });
    }
}
