/*
 * Drives the store's purchasing forms as a user would, each test on a fresh store database, and
 * checks both the message boxes shown and the rows written. Modal dialogs and message boxes block
 * the code that opens them, so OnDialog and Answering start WinForms timers whose ticks run inside
 * those dialogs' own message loops, find the new form and click through it. ReceiveGoods is the
 * shared setup most tests build on: it inserts supplier 5 and product 7 and saves one received
 * bill, so later steps can find buy 1, its stock rows and its payment. Results are read back
 * through Scalar, usually as several columns joined with '|' into one string so a single assert
 * compares them all.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra purchasing: receiving goods (fBuy), the purchase list (fBuyDetail: cancel, edit, pay), the purchase order and its list (fPO, fPODetail), supplier credit notes and their list (fCNSupplier, fCNSupplierDetail), paying a supplier (fPayMoney with its advance-money and cash dialogs), the last-buy-price report, the billing-note receipt; on a store database on the SQL stand-in.</summary>
public class BuyTests
{
    /// <summary>
    /// Searches the whole control tree, not only direct children, because buttons sit inside
    /// panels; a missing name throws at the [0] index and a wrong type throws at the cast, so a
    /// renamed control fails the test at once.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>Runs act once on the first form of type T that the code shows as a modal dialog.</summary>
    static Timer OnDialog<T>(Action<T> act) where T : Form
    {
        // A WinForms timer ticks on the UI thread whenever a message loop pumps, including the
        // nested loop a modal ShowDialog runs, which is how act reaches a dialog while the code
        // that opened it is still blocked.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // Only a visible modal form counts, so an MDI child or other non-modal form of the
            // same type is passed over.
            T f = Application.OpenForms.OfType<T>().FirstOrDefault(o => o.Visible && o.Modal);
            // The timer stops before act runs because act often opens further modal dialogs; a
            // timer left running would tick again inside them and run act a second time on the
            // same form.
            if (f != null) { t.Stop(); act(f); }
        };
        t.Start();
        // Callers wrap the timer in using, so leaving the block disposes it; if the dialog never
        // appeared, act simply never runs.
        return t;
    }

    /// <summary>
    /// Public and non-public instance members both match, which lets the tests reach private
    /// handlers and fields such as tbAutoInput_KeyPress and fSupplier's tbName.
    /// </summary>
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>
    /// Gives the first column of the first row, or null when nothing matches, so the queries either
    /// aggregate or rely on there being exactly one matching row.
    /// </summary>
    static object Scalar(MyClass myClass, string strSql)
    {
        // A new connection per query, closed by the using block, so reads never hold a connection
        // the forms might be using.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return new SqlCommand(strSql, conn).ExecuteScalar(); }
    }

    /// <summary>Types text into fBuy's input box and presses Enter, as the scanner does.</summary>
    static void Scan(fBuy f, string strText)
    {
        // The text must be set before the handler runs, since the handler reads the box itself
        // rather than the key it is given.
        f.tbAutoInput.Text = strText;
        // Calling the private handler with '\r' stands for the Enter the scanner sends; for
        // example "+3" followed by "P7" gives one line of 3 pens.
        typeof(fBuy).GetMethod("tbAutoInput_KeyPress", Any).Invoke(f, new object[] { f.tbAutoInput, new KeyPressEventArgs('\r') });
    }

    /// <summary>A store with supplier 5 and product 7 (code P7), and a bill of 3 x 10 of it received from supplier 5 through fBuy as the Buy menu opens it, paid in cash or left owing; gives the save's messages.
    /// Given fMain, the bill is opened from its Buy > Buy, of strNumber at strPrice, taxed with the VAT type iVatType (0 added on top, 1 included; -1 untaxed).</summary>
    static string[] ReceiveGoods(MyClass myClass, bool bPayCash = true, fMain fM = null, int iVatType = -1, string strNumber = "3", string strPrice = "10")
    {
        // The forms check these rights as they open, so they must be loaded before any form is
        // created.
        myClass.LoadOfficerAccessLevel(1);   // as after the log-in of officer 1 (every right)
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // A null Status is what lets fSupplier's search for "alp" find this supplier.
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value, "CurrencyID", 1);
            // Price1 is a sell price; the buy price is set later in fBuyProductEdit, so the bill
            // comes to strNumber × strPrice, 3 × 10 = 30 by default.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Blue Pen", "Barcode", "885001", "ProductCode", "P7", "SUnit", "ชิ้น", "Price1", 20m, "Status", DBNull.Value);
        }
        // When fM is given, the job replaces this instance with the fBuy the menu opens, so the
        // final IsDisposed assert checks the form actually used.
        fBuy f = new fBuy { myClass = myClass, lLoginONumber = 1 };
        // Every message box during the receipt is answered Yes, including the question about money
        // left owing when bPayCash is false.
        var messages = AnsweringYes(() =>
        {
            // Show rather than ShowDialog, so the job goes on to the clicks below while the form
            // stays open.
            if (fM == null) f.Show();
            else
            {
                // Clicks the real menu item so the fBuy gets whatever fMain sets up on it, such as
                // the VAT rate its start read.
                MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "BuyBuyTSMI").PerformClick();
                // Single fails the test if the menu click did not open exactly one fBuy.
                f = fM.MdiChildren.OfType<fBuy>().Single();
                // With the default -1 the tax boxes are left as they open, which makes the bill
                // untaxed.
                if (iVatType >= 0)
                {
                    f.cbHaveTax.SelectedIndex = 1;    // taxed: the rate that fMain's start read
                    Assert.Equal("7.00", f.tbPercentVat.Text);
                    // Index 0 adds VAT on top of the line prices and index 1 treats them as VAT
                    // included, as the credit note theory's three cases show.
                    f.cbVatType.SelectedIndex = iVatType;
                }
            }
            // the supplier searched and taken in fSupplier's picker; "+3" sets the quantity, then the product code adds the line
            using (OnDialog<fSupplier>(d =>
            {
                ((TextBox)typeof(fSupplier).GetField("tbName", Any).GetValue(d)).Text = "alp";
                Control<Button>(d, "btSearch").PerformClick();
                Control<Button>(d, "btOK").PerformClick();
            }))
                Control<Button>(f, "btSupplier").PerformClick();
            // The quantity prefix has to come before the product code, which then adds the line
            // with that quantity.
            Scan(f, "+" + strNumber);
            // P7 is matched as product 7's code, so the line picks up that product's unit as well.
            Scan(f, "P7");
            // The supplier's invoice number, which later shows up as BillNumber in Buy and in the
            // cheque and transfer details.
            f.tbBillNumber.Text = "INV-1";
            // the line's price through the Edit button's dialog
            using (OnDialog<fBuyProductEdit>(d => { d.tbPriceBD2.Text = strPrice; Control<Button>(d, "btOK").PerformClick(); }))
                Control<Button>(f, "btEdit").PerformClick();
            // OK: the payment dialog, paid all in cash, or OK at once (yes, the rest stays owed)
            using (OnDialog<fPayMoney>(p => PayAllInCashOrNothing(myClass, p, bPayCash)))
                Control<Button>(f, "btOK").PerformClick();
        });
        // fBuy disposes itself once the save succeeds; a refused save would leave it open and fail
        // here.
        Assert.True(f.IsDisposed, "fBuy closes after the save");
        return messages.ToArray();
    }

    /// <summary>Runs a job, answering each message box the code shows with Yes; gives their texts.</summary>
    static string[] AnsweringYes(Action job) => Answering(strText => DialogResult.Yes, job);

    /// <summary>Runs a job, answering each message box the code shows as answer says for its text; gives their texts.</summary>
    static string[] Answering(Func<string, DialogResult> answer, Action job)
    {
        // The texts are kept in the order the boxes appeared, which the tests compare exactly.
        var astrTexts = new System.Collections.Generic.List<string>();
        // The timer lives only as long as the job, so no answering goes on after this helper
        // returns.
        using (Timer t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                // The open boxes are copied to an array first, so answering them cannot change the
                // collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The text comes from the box form's private msgbox_text field, read by
                    // reflection.
                    string strText = (string)f.GetType().GetField("msgbox_text", Any).GetValue(f);
                    astrTexts.Add(strText);
                    // Setting DialogResult on a modal form ends its ShowDialog, which hands the
                    // chosen answer back to the code that showed the box.
                    f.DialogResult = answer(strText);
                }
            };
            t.Start();
            // The job runs on this thread; each box it shows blocks inside its own message loop
            // until a tick answers it.
            job();
        }
        return astrTexts.ToArray();
    }

    /// <summary>
    /// Finishes an open fPayMoney in one of two ways; the caller's answering helper takes care of
    /// any message box that follows.
    /// </summary>
    static void PayAllInCashOrNothing(MyClass myClass, fPayMoney p, bool bPayCash)
    {
        // OK without paying leaves the whole bill owed and brings up the remaining-balance
        // question; otherwise Cash is pressed and the amount still owed, read from
        // lbTotalRemainPay and stripped of commas, is typed in, so the bill is paid exactly.
        if (!bPayCash)
            Control<Button>(p, "btOK").PerformClick();
        else
            using (OnDialog<fPayCash>(c => { c.tbCash.Text = myClass.CutComma(c.lbTotalRemainPay.Text); Control<Button>(c, "btOK").PerformClick(); }))
                Control<Button>(p, "btCash").PerformClick();
    }

    /// <summary>
    /// Editing a saved receipt from the purchase list and raising its quantity.
    /// </summary>
    [Fact]
    public void ReceiptEditedFromThePurchaseListIsWrittenAgainUnderItsDocNumber()
    {
        // Each test names its own database, so rows from other tests never reach the counts and
        // sums checked.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16edit");
        string[] messages = null;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // Buy 1: 3 pens at 10, so 30, paid in cash.
            ReceiveGoods(myClass);
            // Buy > Buy View: Edit opens the bill in fBuy; its line becomes 5 pens, the 20 more are paid in cash
            fBuyDetail f = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
            messages = AnsweringYes(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                using (OnDialog<fBuy>(b =>
                {
                    // Raising the quantity from 3 to 5 makes the bill 5 × 10 = 50, so 20 more is
                    // owed.
                    using (OnDialog<fBuyProductEdit>(d => { d.tbNumber2.Text = "5"; Control<Button>(d, "btOK").PerformClick(); }))
                        Control<Button>(b, "btEdit").PerformClick();
                    // Paying the 20 still owed in cash brings PaidMoney up to the new total of 50.
                    using (OnDialog<fPayMoney>(p => PayAllInCashOrNothing(myClass, p, true)))
                        Control<Button>(b, "btOK").PerformClick();
                }))
                    Control<Button>(f, "btEdit").PerformClick();
            });
            f.Close();
        });
        // Only the edit's own message appears, because paying the exact rest makes fPayMoney close
        // without a box.
        Assert.Equal(new[] { "โปรแกรมได้ทำการแก้ไขข้อมูลซื้อ เรียบร้อยแล้ว." }, messages);
        // The edit does not change buy 1 in place: buy 1 gets Status 1, and a new buy 2 keeps
        // DocNumber 1 with EditCount 1, a total of 50 and 50 paid.
        Assert.Equal("1|1|1|50.0000|50.0000", Scalar(myClass, "SELECT CAST(Old.Status AS varchar) + '|' + CAST(New.DocNumber AS varchar) + '|' + CAST(New.EditCount AS varchar) + '|' + CAST(New.TotalPrice AS varchar) + '|' + CAST(New.PaidMoney AS varchar) FROM Buy Old, Buy New WHERE Old.BuyNumber = 1 AND New.BuyNumber = 2 AND New.Status IS NULL"));
        // Stock sums to 5, not 3 + 5 = 8, so the first receipt's stock was taken out when the bill
        // was written again.
        Assert.Equal(5m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
    }

    [Fact]
    public void BillLeftOwingIsPaidInCashFromThePurchaseList()
    {
        // Paying a bill later from the purchase list, after it was saved with nothing paid.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16pay");
        string[] messages = null;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // The first message is the question asked when money is left owing, answered Yes so
            // the bill is saved unpaid.
            Assert.Equal(new[] { "ยังมียอดค้างชำระคงเหลือ คุณต้องทำรายการต่อหรือไม่?", "โปรแกรมได้ทำการบันทึกข้อมูลซื้อ เรียบร้อยแล้ว." }, ReceiveGoods(myClass, false));
            Assert.Equal(0m, Convert.ToDecimal(Scalar(myClass, "SELECT PaidMoney FROM Buy")));
            // Buy > Buy View: the bill selected, Pay opens fPayMoney, paid in cash
            fBuyDetail f = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
            messages = AnsweringYes(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                // Pay opens fPayMoney for the bill selected in the grid after Search, here the
                // only one.
                using (OnDialog<fPayMoney>(p => PayAllInCashOrNothing(myClass, p, true)))
                    Control<Button>(f, "btPay").PerformClick();
            });
            // Closed after the job, when no box is left to answer.
            f.Close();
        });
        // fPayMoney closes itself once the rest is paid, so only the list's own save message
        // appears.
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // Paid turns to 1 once PaidMoney reaches the bill's total of 30.
        Assert.Equal("30.0000|1", Scalar(myClass, "SELECT CAST(PaidMoney AS varchar) + '|' + CAST(Paid AS varchar) FROM Buy"));
        // The cash payment has a CashPay header for supplier 5 and a CashPayD row putting all 30
        // against buy 1.
        Assert.Equal("5|30.0000", Scalar(myClass, "SELECT CAST(CashPay.SupplierNumber AS varchar) + '|' + CAST(CashPayD.PayMoney AS varchar) FROM CashPayD JOIN CashPay ON CashPay.ID = CashPayD.ID WHERE CashPayD.BuyNumber = 1"));
    }

    [Fact]
    public void BillLeftOwingIsPaidByChequeFromThePurchaseList()
    {
        // Paying an owed bill by cheque, then checking the cheque pay list.
        MyClass myClass = StandIns.NewStoreDatabase("zvtc16chq");
        string[] messages = null;
        fCPay l = null;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            ReceiveGoods(myClass, false);
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                // A bank row, so fCPayAddEdit's bank box has an entry to pick.
                OutsideLibrariesTests.InsertRow(conn, "BFI", "BFINumber", 3, "Name", "Krungthai", "Comment", DBNull.Value, "Status", DBNull.Value);
            }
            myClass.bCanUseOtherPay = true;   // the other-pay add-on, as the ALPA check leaves it when the add-on is bought
            // Buy > Buy View: Pay, then fPayMoney's Cheque button; the cheque of 50 pays the 30 owed
            fBuyDetail f = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
            messages = AnsweringYes(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                using (OnDialog<fPayMoney>(p =>
                {
                    using (OnDialog<fCPayAddEdit>(c =>
                    {
                        // Index 1 picks the inserted bank, as the BFIName checked below confirms.
                        Control<ComboBox>(c, "cbBFI").SelectedIndex = 1;
                        c.tbChequeNumber.Text = "0012345";
                        // The cheque is for 50 but only the 30 typed as tbMoney goes against the
                        // bill.
                        c.tbChequeMoney.Text = "50";
                        c.tbMoney.Text = "30";
                        Control<Button>(c, "btOK").PerformClick();
                    }))
                        Control<Button>(p, "btCheque").PerformClick();
                }))
                    Control<Button>(f, "btPay").PerformClick();
                // Closed inside the job, so any box shown while it closes is still answered.
                f.Close();
                // Money > Cheque Pay lists the cheque and the bill it paid
                l = new fCPay { myClass = myClass, lLoginONumber = 1 };
                // Shown then closed at once; the data sets it loaded on opening stay readable for
                // the asserts below.
                l.Show();
                l.Close();
            });
        });
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // The bill is fully paid at 30 and its PayType is 2 for this cheque payment.
        Assert.Equal("30.0000|1|2", Scalar(myClass, "SELECT CAST(PaidMoney AS varchar) + '|' + CAST(Paid AS varchar) + '|' + CAST(PayType AS varchar) FROM Buy"));
        // Single fails if anything other than exactly one cheque is listed.
        DataRow r = l.MainDataSet.Tables["Main"].Rows.Cast<DataRow>().Single();
        Assert.Equal("Alpha Trading|Krungthai|0012345|50.0000", string.Join("|", r["SupplierName"], r["BFIName"], r["ChequeNumber"], r["ChequeMoney"]));
        // One detail row: the 30 of the cheque's 50 that paid INV-1.
        Assert.Equal("INV-1|30.0000", string.Join("|", l.DetailDataSet.Tables["Detail"].Rows.Cast<DataRow>().Select(d => d["BillNumber"] + "|" + d["Money"])));
    }

    [Fact]
    public void BillLeftOwingIsPaidByTransferFromTheShopsBankAccount()
    {
        // Paying an owed bill by bank transfer, then checking the transfer pay list.
        MyClass myClass = StandIns.NewStoreDatabase("zvtc16trf");
        string[] messages = null;
        fTransferPay l = null;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            ReceiveGoods(myClass, false);
            using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
            {
                conn.Open();
                OutsideLibrariesTests.InsertRow(conn, "BFI", "BFINumber", 3, "Name", "Krungthai", "Comment", DBNull.Value, "Status", DBNull.Value);
                // Account 1 on bank 3 is the shop's own account and the only one, so
                // fBankAccount's OK picks it.
                OutsideLibrariesTests.InsertRow(conn, "BankAccount", "ID", 1, "BFINumber", 3, "BFIBranchName", DBNull.Value, "AccountNumber", "111-2", "AccountName", "Shop", "Status", DBNull.Value);
            }
            myClass.bCanUseOtherPay = true;   // the other-pay add-on, as the ALPA check leaves it when the add-on is bought
            // Buy > Buy View: Pay, then Transfer: 30 from the shop's account (picked in fBankAccount) to the supplier's, 15 bank charge
            fBuyDetail f = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
            messages = AnsweringYes(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                using (OnDialog<fPayMoney>(p =>
                {
                    using (OnDialog<fTransferPayAddEdit>(t =>
                    {
                        // The picker's OK takes its selected row, here the only account.
                        using (OnDialog<fBankAccount>(b => Control<Button>(b, "btOK").PerformClick()))
                            Control<Button>(t, "btSelectAccount").PerformClick();
                        Control<ComboBox>(t, "cbBFI").SelectedIndex = 1;
                        // The supplier's account number, which the list shows as ToAccountNumber.
                        t.tbAccountNumber.Text = "999-8";
                        t.tbTransferMoney.Text = "30";
                        // The bank charge of 15 is recorded beside the transfer but does not count
                        // toward the 30 paid on the bill.
                        t.tbBankCharge.Text = "15";
                        t.tbMoney.Text = "30";
                        Control<Button>(t, "btOK").PerformClick();
                    }))
                        Control<Button>(p, "btTransfer").PerformClick();
                }))
                    Control<Button>(f, "btPay").PerformClick();
                f.Close();
                // Money > Transfer Pay lists the transfer and the bill it paid
                l = new fTransferPay { myClass = myClass, lLoginONumber = 1 };
                l.Show();
                l.Close();
            });
        });
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // Fully paid at 30, with PayType 4 for this transfer payment.
        Assert.Equal("30.0000|1|4", Scalar(myClass, "SELECT CAST(PaidMoney AS varchar) + '|' + CAST(Paid AS varchar) + '|' + CAST(PayType AS varchar) FROM Buy"));
        DataRow r = l.MainDataSet.Tables["Main"].Rows.Cast<DataRow>().Single();
        // The list row joins the shop's account (bank name and 111-2) with the supplier's 999-8,
        // the 30 sent and the 15 charge.
        Assert.Equal("Alpha Trading|Krungthai|111-2|999-8|30.0000|15.0000", string.Join("|", r["SupplierName"], r["FromBankName"], r["FromAccountNumber"], r["ToAccountNumber"], r["TransferMoney"], r["BankCharge"]));
        // The transfer's detail holds the bill it paid and how much of it.
        Assert.Equal("INV-1|30.0000", string.Join("|", l.DetailDataSet.Tables["Detail"].Rows.Cast<DataRow>().Select(d => d["BillNumber"] + "|" + d["PayMoney"])));
    }

    [Fact]
    public void GoodsReceivedThroughFBuyLandInBuyBuyDAndTheStockViews()
    {
        // The basic receipt: 3 pens at 10 paid in cash, then read back from the tables and the
        // stock views.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16rcv");
        string[] messages = null;
        OutsideLibrariesTests.RunWithin(120, () => messages = ReceiveGoods(myClass));
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกข้อมูลซื้อ เรียบร้อยแล้ว." }, messages);
        // Supplier 5, invoice INV-1, a total of 30 and 30 paid.
        Assert.Equal("5|INV-1|30.0000|30.0000", Scalar(myClass, "SELECT CAST(SupplierNumber AS varchar) + '|' + BillNumber + '|' + CAST(TotalPrice AS varchar) + '|' + CAST(PaidMoney AS varchar) FROM Buy"));
        // One BuyD line for product 7: 3 at 10.
        Assert.Equal("7|3.0000|10.0000", Scalar(myClass, "SELECT CAST(PN AS varchar) + '|' + CAST(Number AS varchar) + '|' + CAST(Price AS varchar) FROM BuyD"));
        // Only active cash rows are summed; the whole 30 was paid in cash.
        Assert.Equal(30m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(PayMoney) FROM CashPayD WHERE Status IS NULL")));
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // the stock view (Stock > Stock) and the stock at a date find the 3 pens received
            fStock fS = new fStock { myClass = myClass, lLoginONumber = 1 };
            // No message box may appear while the stock view opens and searches.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fS.Show(); Control<Button>(fS, "btSearch").PerformClick(); }));
            // The first grid row is product 7 with the 3 received.
            Assert.Equal(new object[] { 7, 3m }, new[] { fS.dtGStock.GetRow(0).Cells["PN"].Value, Convert.ToDecimal(fS.dtGStock.GetRow(0).Cells["Number"].Value) });
            fS.Close();
            fStockViewByDate fD = new fStockViewByDate { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { fD.Show(); Control<Button>(fD, "btSearch").PerformClick(); }));
            // NumStock1 is the stock the by-date view counts, again 3.
            Assert.Equal(3m, Convert.ToDecimal(fD.dtG01.GetRow(0).Cells["NumStock1"].Value));
            fD.Close();
        });
    }

    [Fact]
    public void ReceiptCancelledInThePurchaseListTakesItsGoodsOutOfStockAndItsCashBack()
    {
        // Cancelling a cash-paid receipt from the purchase list.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16cancel");
        string[] messages = null;
        object oGridStatus = null;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            ReceiveGoods(myClass);
            // Buy > Buy View: the bill is listed; Delete with none selected gets the form's message, then the bill is cancelled
            fBuyDetail f = new fBuyDetail { myClass = myClass, lLoginONumber = 1 };
            messages = AnsweringYes(() =>
            {
                f.Show();
                Control<Button>(f, "btSearch").PerformClick();
                Assert.Equal(1, f.dtGBuy.RowCount);
                // With no row selected, Delete must refuse with the form's message before anything
                // is cancelled.
                f.dtGBuy.SelectedItems.Clear();
                Control<Button>(f, "btDelete").PerformClick();
                // Selecting row 0 picks the only bill for the second Delete.
                f.dtGBuy.Row = 0;
                Control<Button>(f, "btDelete").PerformClick();
            });
            // Read before closing: the grid is refreshed to show the bill as cancelled, Status 1.
            oGridStatus = f.dtGBuy.GetRow(0).Cells["Status"].Value;
            f.Close();
        });
        Assert.Equal(new[] { "กรุณาเลือกรายการที่ต้องการ ลบ ก่อนกดปุ่ม Delete (ลบ)", "คุณต้องการยกเลิกรายการ ซื้อ ที่ได้เลือกไว้ ใช่หรือไม่?", "โปรแกรมได้ทำการลบรายการ เสร็จเรียบร้อยแล้ว" }, messages);
        Assert.Equal(1, Convert.ToInt32(oGridStatus));
        // The bill stays in Buy with Status 1 rather than being deleted.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM Buy")));
        // No stock rows at all remain for product 7, so the 3 pens are gone, not offset.
        Assert.Equal(0L, Convert.ToInt64(Scalar(myClass, "SELECT COUNT(*) FROM Stock WHERE PN = 7")));
        // The cash payment has no active rows left, so the 30 paid is taken back.
        Assert.Equal(0L, Convert.ToInt64(Scalar(myClass, "SELECT COUNT(*) FROM CashPayD WHERE Status IS NULL")));
    }

    [Fact]
    public void PurchaseOrderSavedThroughFPOIsListedAndReceivedFromThePurchaseOrderView()
    {
        // A purchase order made in fPO, listed in fPODetail and then received into a buy.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16po");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value, "CurrencyID", 1);
            // No Price1 here; the order's price is typed into fPO's grid.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Blue Pen", "Barcode", "885001", "ProductCode", "P7", "SUnit", "ชิ้น", "Status", DBNull.Value);
        }
        // Data > Preferences, PO tab: VAT included (PO002 1), the number made from Autorun Bill Number (PO006 1); saved, then read as 003's start reads them
        fBranchProperty fProperty = new fBranchProperty { myClass = myClass, lLoginONumber = 1 };
        fProperty.lbBranchNumber.Text = "1";
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n" }, StandIns.ClosingMessageBoxes(() =>
        {
            fProperty.Show();
            // Index 1 of the PO tax box is the VAT-included setting checked later as VatType 1.
            fProperty.cbPOTaxStatus.SelectedIndex = 1;
            // Index 1 of the auto-invoice box makes fPO number the order from BillNumberRun.
            fProperty.cbPOAutoInvoice.SelectedIndex = 1;
            Control<Button>(fProperty, "btSave").PerformClick();
        }));
        // The saved preferences are read back into DefaultPropertyDataSet before fPO is created;
        // an fPO made earlier would still see the old settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        string[] messages = null;
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // Buy > Purchase Order: OK without a supplier gets the form's message
            fPO f = new fPO { myClass = myClass, lLoginONumber = 1 };
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                f.Show();
                // OK before any supplier is set brings up the form's supplier message and saves
                // nothing.
                Control<Button>(f, "btOK").PerformClick();
                // The supplier is set through the form's fields, as fSupplier's picker would hand
                // it back.
                f.lSupplierNumber = 5;
                f.lbSupplierName.Text = "Alpha Trading";
                // one line by barcode, then quantity and price typed into the grid
                using (OnDialog<fPOAddBarcode>(d =>
                {
                    Control<TextBox>(d, "tbBarcode").Text = "885001";
                    // The Enter key is sent with no sender; the barcode is taken from the box's
                    // text.
                    typeof(fPOAddBarcode).GetMethod("tbBarcode_KeyPress", Any).Invoke(d, new object[] { null, new KeyPressEventArgs('\r') });
                    // The barcode dialog stays open after adding a line, so it is closed by hand.
                    d.Close();
                }))
                    Control<Button>(f, "btAddBarcode").PerformClick();
                DataGridView g = f.dtGProduct;
                g.Rows[0].Cells["Number"].Value = "4";
                // 4 × 10 gives the order's Money of 40.
                g.Rows[0].Cells["PriceBD"].Value = "10";
                Control<Button>(f, "btOK").PerformClick();
            }).ToArray();
            // fPO disposes itself after the save.
            Assert.True(f.IsDisposed);
        });
        Assert.Equal(new[] { "กรุณาเลือกผู้จำหน่าย ก่อนกดปุ่ม OK", "บันทึกใบสั่งซื้อ Doc Number = 1 เรียบร้อยแล้ว" }, messages);
        Assert.Equal("5|40.0000", Scalar(myClass, "SELECT CAST(SupplierNumber AS varchar) + '|' + CAST(Money AS varchar) FROM PO WHERE Status IS NULL"));
        // VAT included as the form opened, and the number of the PO rule (bill type 2: the year's two digits, seven digits), which moves on
        Assert.Equal("1|" + (DateTime.Now.Year % 100).ToString("00") + "0000001", Scalar(myClass, "SELECT CAST(VatType AS varchar) + '|' + RTRIM(BillNumber) FROM PO WHERE Status IS NULL"));
        // Number 1 was used, so the branch's next bill type 2 number is 2.
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT NextNumber FROM BillNumberRun WHERE BillType = 2 AND BranchNumber = 1")));
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // Buy > Purchase Order View lists it with its line
            fPODetail d = new fPODetail { myClass = myClass, lLoginONumber = 1 };
            // The view lists orders on opening, with no Search needed.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => d.Show()));
            // The order row: DocNumber 1, supplier 5's name and 40 as PriceBV.
            Assert.Equal(new object[] { 1, "Alpha Trading", 40m }, new[] { d.dtGPO.GetRow(0).Cells["DocNumber"].Value, d.dtGPO.GetRow(0).Cells["SupplierName"].Value, Convert.ToDecimal(d.dtGPO.GetRow(0).Cells["PriceBV"].Value) });
            Assert.Equal(new object[] { 7, 4m, 10m }, new[] { d.dtGPOD.GetRow(0).Cells["PN"].Value, Convert.ToDecimal(d.dtGPOD.GetRow(0).Cells["Number"].Value), Convert.ToDecimal(d.dtGPOD.GetRow(0).Cells["Price"].Value) });
            // Receive: fBuy opens with the order's lines and its OK saves the receipt, paid in cash
            Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกข้อมูลซื้อ เรียบร้อยแล้ว." }, AnsweringYes(() =>
            {
                // Receive opens fBuy as a modal dialog already filled with the order's lines.
                using (OnDialog<fBuy>(b =>
                {
                    using (OnDialog<fPayMoney>(p => PayAllInCashOrNothing(myClass, p, true)))
                        Control<Button>(b, "btOK").PerformClick();
                }))
                    Control<Button>(d, "btReceive").PerformClick();
            }));
            // NumReceive reaches 4, so the whole order counts as received.
            Assert.Equal(4m, Convert.ToDecimal(d.dtGPOD.GetRow(0).Cells["NumReceive"].Value));
            d.Close();
        });
        // The receipt carries BuyOrderNumber 1, links to the order, and totals 4 × 10 = 40.
        Assert.Equal("1|4.0000|40.0000", Scalar(myClass, "SELECT CAST(Buy.BuyOrderNumber AS varchar) + '|' + CAST(BuyD.Number AS varchar) + '|' + CAST(Buy.TotalPrice AS varchar) FROM Buy JOIN BuyD ON BuyD.BuyNumber = Buy.BuyNumber"));
        // The 4 received pens are in stock.
        Assert.Equal(4m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
    }

    /// <summary>
    /// Worked cases for 2 pens: untaxed at 10 gives 20, no VAT, 20; VAT on top at 100 gives 200
    /// plus 7% = 14, so 214; VAT included at 53.50 gives 107, of which 7 is VAT and 100 the price
    /// before it.
    /// </summary>
    [Theory]
    [InlineData(-1, "10", "20.00|0.00|20.00")]
    [InlineData(0, "100", "200.00|14.00|214.00")]
    [InlineData(1, "53.50", "100.00|7.00|107.00")]    // the lines carry the price with VAT, taken out once
    public void GoodsReturnedOnASupplierCreditNoteLeaveStockAndComeBackWhenItIsCancelledInTheList(int iVatType, string strPrice, string strNote)
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16cn");
        string[] messages = null;
        string strShown = null;
        bool bClosed = false;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            // 2 pens bought from fMain's Buy > Buy, whose start read the store's VAT rate, untaxed or taxed with the VAT type
            fMain fM = MainMenuTests.StartedMain(myClass);
            // Paid in cash, so the bill's total is the one the note returns in full.
            ReceiveGoods(myClass, true, fM, iVatType, "2", strPrice);
            // Buy > Credit Note Supplier (against a buy invoice): OK with nothing gets the form's message,
            // then the invoice's line is picked in fBuyItemDetail, and the note saved (not printed)
            fCNSupplier f = null;
            // Only the print question is answered No, so the note is saved without printing.
            messages = Answering(strText => strText.StartsWith("คุณต้องการ พิมพ์") ? DialogResult.No : DialogResult.Yes, () =>
            {
                MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "BuyCNSupplierTSMI").PerformClick();
                f = fM.MdiChildren.OfType<fCNSupplier>().Single();
                // OK with no supplier or line brings up the form's supplier message first.
                Control<Button>(f, "btOK").PerformClick();
                // Row 0 is the invoice's only line, the 2 pens, which fills the note's supplier
                // and line.
                using (OnDialog<fBuyItemDetail>(d => { d.dtG01.Row = 0; Control<Button>(d, "btOK").PerformClick(); }))
                    Control<Button>(f, "btAdd").PerformClick();
                // Read before the save, while the labels still show the note's price, VAT and
                // total.
                strShown = string.Join("|", Control<Label>(f, "lbMoney").Text, Control<Label>(f, "lbVat").Text, Control<Label>(f, "lbTotalPrice").Text);
                f.tbBillNumber.Text = "CN-1";
                f.tbComment.Text = "damaged";
                f.cbCNType.SelectedIndex = 0;   // return goods
                Control<Button>(f, "btOK").PerformClick();
            });
            // Read after the job, since the form disposes itself when the save finishes.
            bClosed = f.IsDisposed;
        });
        Assert.Equal(new[] { "กรุณาระบุผู้จำหน่ายก่อนที่จะกดปุ่ม OK !", "คุณต้องการบันทึก ใบลดหนี้ ตามรายการที่ได้ทำไว้ใ ช่หรือไม่ ?", "โปรแกรมได้ทำการบันทึกข้อมูล ใบลดหนี้ผู้จำหน่าย เรียบร้อยแล้ว.", "คุณต้องการ พิมพ์ใบลดหนี้ผู้จำหน่ายหรือไม่?" }, messages);
        Assert.True(bClosed, "fCNSupplier closes after the save");
        // Splits strNote into price before VAT, VAT and total, for the table checks.
        decimal[] adNote = strNote.Split('|').Select(decimal.Parse).ToArray();
        // The buy's total equals the note's total because every bought pen goes back, for example
        // 214 in the VAT-on-top case.
        Assert.Equal(adNote[2], Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Buy")));
        Assert.Equal(strNote, strShown);
        Assert.Equal("5|1", Scalar(myClass, "SELECT CAST(SupplierNumber AS varchar) + '|' + CAST(BuyNumber AS varchar) FROM CNSupplier WHERE Status IS NULL"));
        // CNSupplier's Money is the price before VAT and its TotalPrice includes VAT, 100 and 107
        // in the VAT-included case.
        Assert.Equal(new[] { adNote[0], adNote[2] }, new[] { Convert.ToDecimal(Scalar(myClass, "SELECT Money FROM CNSupplier")), Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM CNSupplier")) });
        // The note's line holds product 7 and the 2 pens returned.
        Assert.Equal("7|2.0000", Scalar(myClass, "SELECT CAST(PN AS varchar) + '|' + CAST(Number AS varchar) FROM CNSupplierD"));
        // the 2 pens went back to the supplier: nothing of them is left in stock
        Assert.Equal(0m, Convert.ToDecimal(Scalar(myClass, "SELECT COALESCE(SUM(Number), 0) FROM Stock WHERE PN = 7")));
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // Buy > Credit Note Supplier View lists the note
            fCNSupplierDetail d = new fCNSupplierDetail { myClass = myClass, lLoginONumber = 1 };
            Assert.Empty(StandIns.ClosingMessageBoxes(() => { d.Show(); Control<Button>(d, "btSearch").PerformClick(); }));
            Assert.Equal(1, d.dtGCNSupplier.RowCount);
            // Trailing spaces are trimmed from the bill number before it is compared.
            Assert.Equal(new object[] { "CN-1", adNote[2] }, new object[] { Convert.ToString(d.dtGCNSupplier.GetRow(0).Cells["BillNumber"].Value).TrimEnd(), Convert.ToDecimal(d.dtGCNSupplier.GetRow(0).Cells["TotalPrice"].Value) });
            // The detail grid shows the note's 2 pens.
            Assert.Equal(2m, Convert.ToDecimal(d.dtGProduct.GetRow(0).Cells["Number"].Value));
            // cancelling the note there brings the pens back into stock
            Assert.Equal(new[] { "คุณต้องการยกเลิกรายการ ลดหนี้ ที่ได้เลือกไว้ ใช่หรือไม่?\n", "โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว" }, AnsweringYes(() => Control<Button>(d, "btDelete").PerformClick()));
            d.Close();
        });
        // The note is kept with Status 1, not deleted.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM CNSupplier")));
        // Cancelling puts the 2 pens back, so product 7 has 2 in stock again.
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
    }

    [Fact]
    public void CreditNoteWithoutInvoiceTakesTheTypedQuantityOutOfStock()
    {
        // A credit note with no invoice behind it, its lines scanned in as in fBuy.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16cnnr");
        string[] messages = null;
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            ReceiveGoods(myClass);
            // Buy > Credit Note Supplier No Refer: "+2" then the product code adds 2 pens from stock
            fCNSupplier f = new fCNSupplier { myClass = myClass, lLoginONumber = 1, m_lReferType = 1 };
            messages = Answering(strText => strText.StartsWith("คุณต้องการ พิมพ์") ? DialogResult.No : DialogResult.Yes, () =>
            {
                f.Show();
                // The supplier is set before OK, so no supplier message comes before the save
                // question.
                f.lSupplierNumber = 5;
                f.lbSupplierName.Text = "Alpha Trading";
                // The quantity prefix first, then the product code, the same order fBuy's input
                // box needs.
                foreach (string strInput in new[] { "+2", "P7" })
                {
                    f.tbAutoInput.Text = strInput;
                    typeof(fCNSupplier).GetMethod("tbAutoInput_KeyPress", Any).Invoke(f, new object[] { f.tbAutoInput, new KeyPressEventArgs('\r') });
                }
                f.tbBillNumber.Text = "CN-2";
                f.tbComment.Text = "wrong colour";
                Control<Button>(f, "btOK").PerformClick();
            });
        });
        Assert.Equal(new[] { "คุณต้องการบันทึก ใบลดหนี้ ตามรายการที่ได้ทำไว้ใ ช่หรือไม่ ?", "โปรแกรมได้ทำการบันทึกข้อมูล ใบลดหนี้ผู้จำหน่าย เรียบร้อยแล้ว.", "คุณต้องการ พิมพ์ใบลดหนี้ผู้จำหน่ายหรือไม่?" }, messages);
        // The note is saved with ReferType 1 and one line of 2 pens of product 7.
        Assert.Equal("1|7|2.0000", Scalar(myClass, "SELECT CAST(CNSupplier.ReferType AS varchar) + '|' + CAST(PN AS varchar) + '|' + CAST(Number AS varchar) FROM CNSupplierD JOIN CNSupplier ON CNSupplier.ID = CNSupplierD.ID"));
        // 3 received minus the 2 returned leaves 1 in stock.
        Assert.Equal(1m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7")));
    }

    [Fact]
    public void CreditNoteWithAServiceLineOpensForEditWithTheBuysCost()
    {
        // Opening a saved note for editing, when it holds a service line beside a product line.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb16cne");
        ReceiveGoods(myClass);   // buy 1: 3 pens at 10
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // a note on buy 1 as fCNSupplier saves it: a pen, and a service line as fCNSupplierAddService adds it (type 2, PN -1)
            OutsideLibrariesTests.InsertRow(conn, "CNSupplier", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "SupplierNumber", 5, "BuyNumber", 1, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "CNSupplierD", "BranchNumber", 1, "ID", 1, "Item", 1, "PN", 7, "Number", 1m, "NumSPerLUnit", 1m, "Price", 10m);
            // Type 2 with PN -1 marks the service line, one transport at 5.
            OutsideLibrariesTests.InsertRow(conn, "CNSupplierD", "BranchNumber", 1, "ID", 1, "Type", 2, "Item", 2, "PN", -1, "LineText", "transport", "Number", 1m, "NumSPerLUnit", 1m, "Price", 5m);
        }
        string[] messages = null;
        string strLines = null;
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // as fCNSupplierDetail's Edit opens it
            fCNSupplier f = new fCNSupplier { myClass = myClass, lLoginONumber = 1, m_iMode = 1, m_lReferType = 0, lCNSupplierID = 1, lBuyNumber = 1, lSupplierNumber = 5 };
            messages = AnsweringYes(() =>
            {
                f.Show();
                // If the form fails to load and closes itself, "not opened" takes the place of the
                // lines so the assert shows that.
                strLines = f.IsDisposed ? "not opened" : string.Join(";", Enumerable.Range(0, f.dtGProduct.RowCount).Select(i => Convert.ToDecimal(f.dtGProduct.GetRow(i).Cells["NumBuy"].Value).ToString("0") + "|" + Convert.ToDecimal(f.dtGProduct.GetRow(i).Cells["BuyPrice"].Value).ToString("0.00"))) + ";" + Control<Label>(f, "lbMoney").Text;
                // Closing an edit brings up the question about cancelling it, answered Yes.
                f.Close();
            });
        });
        // The pen line shows buy 1's 3 bought at 10; the service line matches no buy, so 0 and
        // 0.00; the sum is 1 × 10 + 1 × 5 = 15.
        Assert.Equal("3|10.00;0|0.00;15.00", strLines);   // and the note's sum
        Assert.Equal(new[] { "คุณต้องการยกเลิก การแก้ไขใบลดหนี้ ใช่หรือไม่ ?" }, messages);
    }

    /// <summary>
    /// An fPayMoney for one bill of dTotal with nothing paid yet, built without fBuy.
    /// </summary>
    static fPayMoney NewPayMoney(MyClass myClass, decimal dTotal)
    {
        // as fBuy.InitPayMoneyForm sets it up for a new bill of supplier 5
        fPayMoney f = new fPayMoney { myClass = myClass, lLoginONumber = 1, lSupplierNumber = 5, lBranchNumber = myClass.BranchNumber, iFromBuy = true };
        f.lbSupplierName.Text = "Alpha Trading";
        f.lbNumberOfBill.Text = "1";
        // Total, remaining total and remaining all start at the full amount in the store's decimal
        // format, so nothing counts as paid.
        f.lbTotalMoney.Text = f.lbTotalRemainPay.Text = f.lbRemainPay.Text = dTotal.ToString(myClass.GetDecimalPlacesFormatString());
        f.lbPaidMoney.Text = "0";
        // Every payment kind starts at zero, so each dialog only adds its own amount.
        f.lbCash.Text = f.lbCheque.Text = f.lbTransfer.Text = f.lbCreditNote.Text = f.lbAdvanceCN.Text = "0";
        return f;
    }

    [Fact]
    public void SupplierPaidFromAdvanceMoneyAndCashLeavesNothingOwed()
    {
        // Paying part from the supplier's advance money and the rest in cash.
        MyClass myClass = StandIns.NewStoreDatabase("zvtbuypay");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // supplier 5 paid 300 in advance: the latest SupplierACN row holds the balance
            OutsideLibrariesTests.InsertRow(conn, "SupplierACN", "SupplierNumber", 5, "ID", 1, "Type", 1, "MoneyIn", 300m, "Balance", 300m, "Comment", DBNull.Value, "Status", DBNull.Value);
        }
        // A bill of 1000, more than the 300 of advance money.
        fPayMoney f = NewPayMoney(myClass, 1000m);
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // the advance money dialog offers the whole balance; OK takes it
            using (OnDialog<fACNSupplierPay>(d => Control<Button>(d, "btOK").PerformClick()))
                Control<Button>(f, "btAdvanceCN").PerformClick();
            // 1000 − 300 = 700 still owed after the advance money.
            Assert.Equal(700m, Convert.ToDecimal(myClass.CutComma(f.lbRemainPay.Text)));
            // the rest in cash: the remaining balance reaches 0 and fPayMoney confirms itself
            using (OnDialog<fPayCash>(d => { d.tbCash.Text = "700"; Control<Button>(d, "btOK").PerformClick(); }))
                Control<Button>(f, "btCash").PerformClick();
        });
        // The cash exactly covers the 700, so no box appears.
        Assert.Empty(messages);
        // With nothing left owed, fPayMoney sets its own DialogResult to OK.
        Assert.Equal(DialogResult.OK, f.DialogResult);
        // The labels end at 300 from advance money, 700 in cash and 0 owed.
        Assert.Equal(new[] { 300m, 700m, 0m }, new[] { f.lbAdvanceCN.Text, f.lbCash.Text, f.lbRemainPay.Text }.Select(s => Convert.ToDecimal(myClass.CutComma(s))));
    }

    [Fact]
    public void CashAboveWhatIsOwedGetsTheDialogsOwnMessage()
    {
        // Typing more cash than is owed.
        MyClass myClass = StandIns.NewStoreDatabase("zvtbuycash");
        // 500 owed.
        fPayMoney f = NewPayMoney(myClass, 500m);
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // The cash dialog refuses 800 and stays open, so it is closed by hand to let fPayMoney
            // carry on.
            using (OnDialog<fPayCash>(d => { d.tbCash.Text = "800"; Control<Button>(d, "btOK").PerformClick(); d.Close(); }))
                Control<Button>(f, "btCash").PerformClick();
        });
        // The message quotes the 500 owed in the store's format.
        Assert.Equal(new[] { "จำนวนเงินที่จ่าย ต้องไม่มากกว่า จำนวนเงินรวมยอดค้างชำระ (500.00)!" }, messages);
        // Nothing from the refused amount is taken: cash stays 0 and 500 is still owed.
        Assert.Equal(0m, Convert.ToDecimal(myClass.CutComma(f.lbCash.Text)));
        Assert.Equal(500m, Convert.ToDecimal(myClass.CutComma(f.lbRemainPay.Text)));
    }

    [Fact]
    public void LastBuyPriceReportShowsTheNewestBuyOfEachProductAndSupplier()
    {
        // The last-buy-price report over three bills of one product and supplier.
        MyClass myClass = StandIns.NewStoreDatabase("zvtbuylbp");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Blue Pen", "SUnit", "ชิ้น");
            int[] aiBuy = { 1, 2, 3 };
            DateTime[] adt = { new DateTime(2026, 1, 5), new DateTime(2026, 2, 5), new DateTime(2026, 3, 5) };
            // The prices of the three bills, oldest first.
            decimal[] adPrice = { 10m, 12m, 9m };
            for (int i = 0; i < 3; i++)
            {
                // the third bill is cancelled (Status 1) and does not count
                OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", (int)myClass.BranchNumber, "BuyNumber", aiBuy[i], "DocNumber", aiBuy[i], "SupplierNumber", 5, "BillNumber", "INV-" + aiBuy[i], "DateTime", adt[i], "Status", i == 2 ? (object)1 : DBNull.Value, "Approve", DBNull.Value);
                // Each bill buys 5 pens at its own price.
                OutsideLibrariesTests.InsertRow(conn, "BuyD", "BranchNumber", (int)myClass.BranchNumber, "BuyNumber", aiBuy[i], "Type", 0, "Item", 1, "PN", 7, "Number", 5m, "LUnit", "ชิ้น", "NumSPerLUnit", 1m, "PriceBD", adPrice[i], "Price", adPrice[i], "SumPrice", adPrice[i] * 5);
            }
        }
        // as fBuy's Last Buy Price button opens it for the selected line
        fReportProductBuyPrice f = new fReportProductBuyPrice { iMode = 1, myClass = myClass, lLoginONumber = 1 };
        f.tbProductName.Text = "Blue Pen";
        f.tbSupplierName.Text = "Alpha Trading";
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        // One row for the one product and supplier pair, not one per bill.
        Assert.Equal(1, f.dtG01.RowCount);
        // 12 from INV-2, the newest bill left once the cancelled one at 9 is passed over.
        Assert.Equal(new object[] { 12m, "INV-2", "Alpha Trading" }, new[] { f.dtG01.GetRow(0).Cells["Price"].Value, f.dtG01.GetRow(0).Cells["BillNumber"].Value, f.dtG01.GetRow(0).Cells["SupplierName"].Value });
        f.Close();
    }

    [Fact]
    public void BillingNoteReceiptListsTheSuppliersUnpaidBills()
    {
        // The billing-note receipt for a supplier with four bills in different states.
        MyClass myClass = StandIns.NewStoreDatabase("zvtbuybn");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 5, "Name", "Alpha Trading", "Status", DBNull.Value);
            // paid in full, owing 300 of 1000, cancelled, owing all 200
            object[][] bills = { new object[] { 1, 500m, 500m, DBNull.Value }, new object[] { 2, 1000m, 700m, DBNull.Value }, new object[] { 3, 400m, 0m, 1 }, new object[] { 4, 200m, 0m, DBNull.Value } };
            // Each bill is three days old with 30 days' credit.
            foreach (object[] b in bills)
                OutsideLibrariesTests.InsertRow(conn, "Buy", "BranchNumber", (int)myClass.BranchNumber, "BuyNumber", b[0], "DocNumber", b[0], "SupplierNumber", 5, "BillNumber", "INV-" + b[0], "Credit", 30,
                    "DateTime", DateTime.Now.AddDays(-3), "TotalPrice", b[1], "PaidMoney", b[2], "Status", b[3], "Approve", DBNull.Value);
        }
        // as the menu opens it; the supplier as fSupplier's picker hands it back
        fPrintBuyBillNote f = new fPrintBuyBillNote { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            // Search before a supplier is chosen brings up the form's supplier message.
            Control<Button>(f, "btSearch").PerformClick();
            // The supplier is set through the form's fields, as fSupplier's picker would hand it
            // back.
            f.lSupplierNumber = 5;
            f.lbSupplierName.Text = "Alpha Trading";
            Control<Button>(f, "btSearch").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาเลือกผู้จำหน่าย ก่อนกดปุ่ม Search" }, messages);
        // Only bills 2 and 4 still owe money, in that order; the paid and the cancelled bills are
        // left out.
        Assert.Equal(new object[] { 2, 4 }, new[] { f.dtG01.GetRow(0).Cells["BuyNumber"].Value, f.dtG01.GetRow(1).Cells["BuyNumber"].Value });
        Assert.Equal(2, f.dtG01.RowCount);
        // The sum owed: (1000 − 700) + (200 − 0) = 500, shown with the store's comma format.
        Assert.Equal("ยอดค้างชำระ = " + 500m.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), f.lbSumDetail.Text);
        f.Close();
    }
}
