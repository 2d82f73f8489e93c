using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's printing through the print preview the code offers (the PDF printer stand-in is the printer).</summary>
public class PrintTests
{
    static object Call(object o, string strMethod, params object[] args) => o.GetType().GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
    static void Set(object o, string strField, object value) => o.GetType().GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);
    internal static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>The pages of a shown print preview (copies), once its control has made them (painted until then, up to a minute).</summary>
    static List<Bitmap> PreviewPages(PrintPreviewDialog d)
    {
        PrintPreviewControl c = d.PrintPreviewControl;
        FieldInfo fiPages = typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.Instance | BindingFlags.NonPublic);
        DateTime dtEnd = DateTime.Now.AddMinutes(1);
        while (fiPages.GetValue(c) == null && DateTime.Now < dtEnd) { c.Refresh(); Application.DoEvents(); Thread.Sleep(20); }
        return ((PreviewPageInfo[])fiPages.GetValue(c) ?? new PreviewPageInfo[0]).Select(p => new Bitmap(p.Image)).ToList();
    }

    /// <summary>The share of a page's pixels drawn dark, in the part given as fractions of its width and height (a layout's units over its 900 x 1100 page).</summary>
    internal static double Ink(Bitmap bmp, double fLeft = 0, double fTop = 0, double fRight = 1, double fBottom = 1)
    {
        int iDark = 0, iAll = 0;
        for (int x = (int)(fLeft * bmp.Width); x < (int)(fRight * bmp.Width); x += 2)
            for (int y = (int)(fTop * bmp.Height); y < (int)(fBottom * bmp.Height); y += 2, iAll++)
            {
                Color px = bmp.GetPixel(x, y);
                if (px.A > 128 && px.GetBrightness() < 0.5f) iDark++;
            }
        return (double)iDark / Math.Max(iAll, 1);
    }

    /// <summary>Runs a job while a timer answers each message box Yes (its text kept), answers each dialog of the given types once, and takes the pages of each print preview before closing it.</summary>
    internal static List<string> Printing(Action job, List<List<Bitmap>> aPreviews, params KeyValuePair<Type, Action<Form>>[] dialogs)
    {
        List<string> astrTexts = new List<string>();
        using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        astrTexts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = DialogResult.Yes;
                    }
                    else if (f.Visible && f.Tag == null && (f is PrintPreviewDialog || dialogs.Any(d => d.Key == f.GetType())))
                    {
                        f.Tag = 1;
                        if (f is PrintPreviewDialog p) { aPreviews.Add(PreviewPages(p)); p.Close(); }
                        else foreach (var d in dialogs.Where(d => d.Key == f.GetType())) d.Value(f);
                    }
                }
            };
            t.Start();
            job();
        }
        return astrTexts;
    }
    internal static KeyValuePair<Type, Action<Form>> Dialog<T>(Action<T> answer) where T : Form => new KeyValuePair<Type, Action<Form>>(typeof(T), f => answer((T)f));

    /// <summary>
    /// Prints through a job's print options dialog T (its Print clicked by the job): setUp done on the dialog first (the set-up
    /// dialogs it opens answered as given), then preview ticked and OK; gives the preview's only page and the message boxes' texts.
    /// </summary>
    internal static (Bitmap page, List<string> messages) PrintedPage<T>(Action job, Func<T, CheckBox> preview, Action<T> setUp, params KeyValuePair<Type, Action<Form>>[] dialogs) where T : Form
    {
        List<List<Bitmap>> aPreviews = new List<List<Bitmap>>();
        var messages = Printing(job, aPreviews, new[] { Dialog<T>(p => p.BeginInvoke(new Action(() =>
        {
            setUp?.Invoke(p);
            preview(p).Checked = true;
            Control<Button>(p, "btOK").PerformClick();
        }))) }.Concat(dialogs).ToArray());
        Assert.Single(aPreviews);
        Assert.Single(aPreviews[0]);
        return (aPreviews[0][0], messages);
    }

    /// <summary>fPrintForm's answer (the layout designer): the field picked in its grid is moved by an arrow button clicked so many times, then Save and Close.</summary>
    internal static KeyValuePair<Type, Action<Form>> MovingField(string strPosName, string strButton, int iClicks) => Dialog<fPrintForm>(f => f.BeginInvoke(new Action(() =>
    {
        f.dtG01.Row = Enumerable.Range(0, f.dtG01.RowCount).First(i => Convert.ToString(f.dtG01.GetRow(i).Cells["PosName"].Value).Trim() == strPosName);
        for (int i = 0; i < iClicks; i++) Control<Button>(f, strButton).PerformClick();
        Control<Button>(f, "bSave").PerformClick();
    })));

    /// <summary>fSetPrintColumn's answer (the column chooser): the column's Show ticked off in its grid, then Save and Close.</summary>
    internal static KeyValuePair<Type, Action<Form>> LeavingOut(string strColumn) => Dialog<fSetPrintColumn>(f => f.BeginInvoke(new Action(() =>
    {
        f.dtGColumn.Row = Enumerable.Range(0, f.dtGColumn.RowCount).First(i => Convert.ToString(f.dtGColumn.GetRow(i).Cells["Name"].Value) == strColumn);
        ((DataGridView)f.dtGColumn).Rows[f.dtGColumn.Row].Cells["Show"].Value = false;
        Control<Button>(f, "bSave").PerformClick();
    })));

    /// <summary>A store with the product Pen (PN 7, 10 a piece) and 5 in stock at 6; MyClass after the officer's log-in.</summary>
    static MyClass StoreWithPens(string strPrefix)
    {
        StandIns.StartPrinter();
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

    [Fact]
    public void SalesListReprintsTheBillThroughItsPrintPreview()
    {
        MyClass myClass = StoreWithPens("zvtb14psell");
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // a sale of 3 pens through fSell's own save, as SellSaveTests does
            fSell s = new fSell { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() =>
            {
                s.Show();
                Set(s, "iSellSaveConfirm", 0);
                Set(s, "iSellPrintAsk", 2);
                Set(s, "iSellShowSaveFinish", 0);
                Call(s, "AddPNToPreSellD", 7L, 3m, null);
                Call(s, "SaveSellBill");
            }));
            s.Close();

            // Sell > Sell View: the bill found, Print, preview ticked in the print options, OK
            fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
            List<List<Bitmap>> aPreviews = new List<List<Bitmap>>();
            var messages = Printing(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                f.dtGSell.Row = 0;
                Control<Button>(f, "btPrint").PerformClick();
            }, aPreviews,
            Dialog<fSellPrintSelect>(p => { p.cbPrintPreview.Checked = true; p.BeginInvoke(new Action(() => Control<Button>(p, "btOK").PerformClick())); }));
            Assert.Empty(messages);
            Assert.Single(aPreviews);
            Assert.Single(aPreviews[0]);
            Assert.True(Ink(aPreviews[0][0]) > 0.001, "the bill's page is drawn: " + Ink(aPreviews[0][0]));

            // on 9 x 11 paper, then again once the bill is paid in part by member card 3 and by 5 points: their footer rows are added
            var on9x11 = Dialog<fSellPrintSelect>(p => { p.cbPrintPreview.Checked = true; Control<RadioButton>(p, "rbPaper3").Checked = true; p.BeginInvoke(new Action(() => Control<Button>(p, "btOK").PerformClick())); });
            Printing(() => Control<Button>(f, "btPrint").PerformClick(), aPreviews, on9x11);
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                new SqlCommand("UPDATE Sell SET PayType = PayType | 128, PointUse = 5, DCPoint = 5", conn).ExecuteNonQuery();
                OutsideLibrariesTests.InsertRow(conn, "MCardStatement", "MCardID", 3, "ID", 1, "Type", 1, "SellNumber", 1, "SellBranchNumber", 1, "MoneyOut", 10m, "Balance", 90m, "CONumber", 1, "UONumber", 1, "CTime", DateTime.Now);
            }
            Printing(() => Control<Button>(f, "btPrint").PerformClick(), aPreviews, on9x11);
            double fBefore = Ink(aPreviews[1][0], 0, 0.29, 1, 0.8), fAfter = Ink(aPreviews[2][0], 0, 0.29, 1, 0.8);   // below the sale's line
            Assert.True(fBefore < 0.0005 && fAfter > 0.002, "the card and points rows are drawn: " + fBefore + " -> " + fAfter);
            f.Close();
        });
    }

    [Fact]
    public void PurchaseListPrintsTheReceiptThroughItsPrintPreview()
    {
        MyClass myClass = StoreWithPens("zvtb14pbuy");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", 1, "BuyNumber", 1, "DocNumber", 1, "SupplierNumber", 5, "BillNumber", "INV-1", "DateTime", DateTime.Now, "Money", 30m, "PriceBV", 30m, "TotalPrice", 30m, "Status", DBNull.Value, "Approve", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "BuyD", "BranchNumber", 1, "BuyNumber", 1, "Type", 0, "Item", 1, "PN", 7, "Number", 5m, "LUnit", "ชิ้น", "NumSPerLUnit", 1m, "PriceBD", 6m, "Price", 6m, "SumPrice", 30m);
        }
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // Buy > Buy View: the receipt found, Print, preview ticked in the print options, OK
            fBuyDetail f = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
            List<List<Bitmap>> aPreviews = new List<List<Bitmap>>();
            var messages = Printing(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                f.dtGBuy.Row = 0;
                Control<Button>(f, "btPrint").PerformClick();
            }, aPreviews,
            Dialog<fBuyPrintSelect>(p => { p.cbPrintPreview.Checked = true; p.BeginInvoke(new Action(() => Control<Button>(p, "btOK").PerformClick())); }));
            f.Close();
            Assert.Empty(messages);
            Assert.Single(aPreviews);
            Assert.Single(aPreviews[0]);
            Assert.True(Ink(aPreviews[0][0]) > 0.001, "the receipt's page is drawn: " + Ink(aPreviews[0][0]));
        });
    }
}
