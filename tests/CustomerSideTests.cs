/*
 * Drives the store program's customer-side forms from start to finish, each test naming its own
 * store database. Each test seeds rows with OutsideLibrariesTests.InsertRow, opens a form the way
 * its menu does, clicks its buttons, and then checks the grids and the rows the forms wrote
 * through Scalar queries. Saves and prompts open modal dialogs and message boxes that would block
 * a button click until closed. So each such click runs inside one of the answering helpers, which
 * start a Windows Forms timer whose ticks still fire inside the modal loop and answer whatever is
 * open. Two tests point the current directory at a fresh temporary folder while config.dat is
 * saved and the store's MyClass is built, then restore it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra, the customer side: cashier shift, money cards, billing note, credit note, receiving money for credit bills, on a store database on the SQL stand-in.</summary>
public class CustomerSideTests
{
    /// <summary>
    /// Searches nested children too, so it reaches controls the forms keep private. It throws if no
    /// control has the name, because of the [0], and also if the found control is not a T.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>
    /// Opens a new connection for each call and returns the first column of the first row, or null
    /// when there are no rows. Assertions compare this boxed value with decimal literals through
    /// object equality. The column therefore has to come back as a decimal: a boxed int never
    /// equals 1000m. Decimal equality ignores scale, so 1000.0000 equals 1000m.
    /// </summary>
    static object Scalar(MyClass myClass, string strSql)
    {
        // Tests also pass UPDATE statements through here and ignore the null result.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString)) { conn.Open(); return new SqlCommand(strSql, conn).ExecuteScalar(); }
    }

    /// <summary>Runs a job, answering each message box the code shows with OK; gives their texts.</summary>
    static List<string> AnsweringOK(Action job) => Answering(DialogResult.OK, job);

    /// <summary>Runs a job, answering each message box the code shows with the given result; gives their texts.</summary>
    static List<string> Answering(DialogResult result, Action job)
    {
        // Filled from the tick handler on the UI thread, the same thread that runs the job, so no
        // locking is needed.
        List<string> astrTexts = new List<string>();
        // A Windows Forms timer ticks through the message loop, so it fires while a modal box
        // pumps messages inside job(). Disposing it at the end of the using stops it before the
        // texts are returned.
        using (Timer t = new Timer { Interval = 100 })
        {
            t.Tick += (s, e) =>
            {
                // The box type is matched by its type name, and ToArray copies the list first
                // because setting DialogResult closes forms and changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    // The text is read from the box's private field msgbox_text by reflection,
                    // before the box is closed.
                    astrTexts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                    // Setting DialogResult on a modal form ends its modal loop, so the call that
                    // showed it returns with this result.
                    f.DialogResult = result;
                }
            };
            // Started before the job so that a box shown by the first click is already answered
            // within about 100 ms.
            t.Start();
            // Runs synchronously on the UI thread; ticks only reach the handler while the job is
            // inside a modal message loop.
            job();
        }
        // One entry per box answered, in the order the ticks found them.
        return astrTexts;
    }

    /// <summary>Runs a job while a timer hands each dialog of type T that it opens to an answer.</summary>
    static void Answering<T>(Action<T> answer, Action job) where T : Form
    {
        // Each tick hands every visible T to the answer again, with no memory of earlier ticks.
        // The answer must therefore close or hide the dialog, or it will be answered on every
        // tick.
        using (Timer t = new Timer { Interval = 100 })
        {
            // Hidden instances are skipped, so a dialog that was closed or hidden is not answered
            // again.
            t.Tick += (s, e) => { foreach (T f in Application.OpenForms.OfType<T>().Where(f => f.Visible).ToArray()) answer(f); };
            t.Start();
            // The dialog of type T must be opened modally somewhere inside the job, or no tick can
            // reach it.
            job();
        }
    }

    [Fact]
    public void ShiftOpenedThenClosedIsListedWithItsCash()
    {
        // Each test passes its own database name to StandIns.NewStoreDatabase.
        MyClass myClass = StandIns.NewStoreDatabase("zvta15shift");
        // as the menu Sell > Open Working Time creates it
        fWorkingTimeOpen fOpen = new fWorkingTimeOpen { myClass = myClass, lLoginONumber = 1 };
        // Saving shows a message box that would block PerformClick; AnsweringOK closes it and
        // keeps its text.
        var messages = AnsweringOK(() =>
        {
            // The form is shown before the fields are set, so its Load has already run when the
            // values go in.
            fOpen.Show();
            fOpen.tbStartCash.Text = "1000";
            // btOK is found by name through Control<Button> rather than through a field.
            Control<Button>(fOpen, "btOK").PerformClick();
        });
        // Only the last box is checked, so any earlier box the save showed does not matter here.
        Assert.Equal("บันทึกรายการเรียบร้อยแล้ว", messages.Last());
        // The shift counts as open for the store's branch as soon as the save returns.
        Assert.True(myClass.IsWorkingTimeOpen(myClass.BranchNumber));
        // The start cash of 1000 becomes the Balance of a Drawer row with OpenType 7.
        Assert.Equal(1000m, Scalar(myClass, "SELECT Balance FROM Drawer WHERE OpenType = 7"));

        // a second open while the shift is open gets the form's refusal
        messages = StandIns.ClosingMessageBoxes(() => new fWorkingTimeOpen { myClass = myClass, lLoginONumber = 1 }.Show());
        // The refusal is the only box the second form shows on Show, before any field can be
        // filled in.
        Assert.Equal(new[] { "ไม่สามารถเปิดกะได้ เนื่องจากได้ทำการเปิดกะไว้แล้ว !\nกรุณาปิดกะ ก่อนเปิดกะใหม่" }, messages);

        // Closing the shift: 600 sent on plus 400 left in the drawer adds up to the 1000 the shift
        // started with.
        fWorkingTimeClose fClose = new fWorkingTimeClose { myClass = myClass, lLoginONumber = 1 };
        messages = AnsweringOK(() =>
        {
            fClose.Show();
            fClose.tbSendCash.Text = "600";
            fClose.tbDrawerCash.Text = "400";
            Control<Button>(fClose, "btOK").PerformClick();
        });
        // After the close, the branch no longer has an open shift.
        Assert.False(myClass.IsWorkingTimeOpen(myClass.BranchNumber));
        // The closed shift keeps ID 1 with Finish = 1 and records the 600 sent on.
        Assert.Equal(600m, Scalar(myClass, "SELECT SendCash FROM WorkingTime WHERE ID = 1 AND Finish = 1"));

        fWorkingTimeDetail fList = new fWorkingTimeDetail { myClass = myClass, lLoginONumber = 1 };
        // The shift list opens without a box and shows the single finished shift with the cash it
        // started with.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => fList.Show()));
        Assert.Equal(1, fList.dtG01.RowCount);
        Assert.Equal(1000m, fList.dtG01.GetRow(0).Cells["StartCash"].Value);
    }

    [Fact]
    public void MoneyCardAddedAndToppedUpShowsItsBalanceInItsStatement()
    {
        // The officer's access level is loaded before fMCard is shown, since the forms here act
        // for officer 1.
        MyClass myClass = StandIns.NewStoreDatabase("zvta15mcard");
        // Rights come from officer 1's row in the store database.
        myClass.LoadOfficerAccessLevel(1);
        // as the menu Data > Money Card creates it
        fMCard fList = new fMCard { myClass = myClass, lLoginONumber = 1 };
        // StandIns.ClosingMessageBoxes collects the boxes the job shows; here only the first,
        // empty Add should show one.
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fList.Show();
            // With tbCardCode still empty, the form's check stops the add with a box before
            // anything is saved.
            Control<Button>(fList, "btAdd").PerformClick();    // no card code: the form's own message
            fList.tbCardCode.Text = "C-001";
            fList.tbHolderName.Text = "Somchai";
            // The second add has a card code and a holder, so it shows no box and the card appears
            // in the list.
            Control<Button>(fList, "btAdd").PerformClick();
        });
        // Exactly one box for the two clicks: the refusal, with nothing from the successful add.
        Assert.Equal(new[] { "กรุณาป้อน Card Code ก่อนกดปุ่ม OK !" }, messages);
        // One card in the grid after the successful add.
        Assert.Equal(1, fList.dtGMCard.RowCount);
        // The ID is read from the grid, so the top-up and the statement use the ID the database
        // gave the card.
        int iMCardID = Convert.ToInt32(fList.dtGMCard.GetRow(0).Cells["MCardID"].Value);

        // Sell > Money Card Top Up: 500 onto the card
        fMCardTopUp fTopUp = new fMCardTopUp { myClass = myClass, lLoginONumber = 1, m_lMCardID = iMCardID };
        // A top-up of 500 on a card with no money shows no box.
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fTopUp.Show();
            // tbMoney is private to fMCardTopUp, hence the lookup by name.
            Control<TextBox>(fTopUp, "tbMoney").Text = "500";
            Control<Button>(fTopUp, "btOK").PerformClick();
        }));

        // the statement as fMCard.btStatement opens it; an officer adds 50 through fMCardMoneyAddRemove
        fMCardStatement fStatement = new fMCardStatement { myClass = myClass, lLoginONumber = 1, fParent = fList, m_lMCardID = iMCardID };
        // The outer Answering<fMCardMoneyAddRemove> fills the dialog that btAddMoney opens
        // modally: 50 with a comment, then OK. The inner ClosingMessageBoxes catches any box, and
        // none is expected.
        Answering<fMCardMoneyAddRemove>(f => { f.tbMoney.Text = "50"; f.tbComment.Text = "bonus"; Control<Button>(f, "btOK").PerformClick(); }, () =>
            Assert.Empty(StandIns.ClosingMessageBoxes(() =>
            {
                fStatement.Show();
                // Read as soon as the statement is shown, before the extra 50: the 500 from the
                // top-up, with two decimals.
                Assert.Equal("Balance = 500.00", fStatement.lbBalance.Text);
                // Opens fMCardMoneyAddRemove modally, which is why the outer timer is needed.
                Control<Button>(fStatement, "btAddMoney").PerformClick();
            })));
        // 500 plus the 50 added gives the label 550.00.
        Assert.Equal("Balance = 550.00", fStatement.lbBalance.Text);
        // The card list's own data set shows 550 with no new search on fList, so the statement
        // updated its parent's rows.
        Assert.Equal(550m, fList.MCardDataSet.Tables["MCard"].Rows[0]["Balance"]);
        // The card row in the database agrees with both labels.
        Assert.Equal(550m, Scalar(myClass, "SELECT Balance FROM MCard WHERE MCardID = " + iMCardID));
        // a search while the database cannot be reached (a closed port here) shows its error and gives the cursor back
        string strConnection = myClass.ConnectionString;
        // Swapped on the shared myClass, so only the searches made while it is swapped go to the
        // unreachable address.
        myClass.ConnectionString = SmallDialogsTests.UnreachableDatabase;
        // The failed search shows exactly one box, the error.
        Assert.Single(StandIns.ClosingMessageBoxes(() => Control<Button>(fStatement, "btSearch").PerformClick()));
        // Even after the failure, the statement's cursor is back to Default.
        Assert.Equal(Cursors.Default, fStatement.Cursor);
        // Restores the real connection for the rest of the test.
        myClass.ConnectionString = strConnection;

        // a top-up promotion (1,000 topped up gives 100 more) added through fMCardAddEditPMT shows in the list
        Answering<fMCardAddEditPMT>(f => { f.tbTopUpMoney.Text = "1000"; f.tbAddMoney.Text = "100"; Control<Button>(f, "btOK").PerformClick(); f.Close(); },
            () => Control<Button>(fList, "btAddPMT").PerformClick());
        // The answer closes fMCardAddEditPMT itself after OK, because Answering<T> keeps handing
        // every visible dialog of that type to it on each tick. The list then holds the one
        // promotion.
        Assert.Equal(1, fList.dtGMCardPMT.RowCount);
        // The promotion row keeps the 100 added, with the 1000 top-up as its threshold.
        Assert.Equal(100m, fList.dtGMCardPMT.GetRow(0).Cells["AddMoney"].Value);
    }

    [Fact]
    public void BillingNoteOfAnUnpaidCustomerIsListedAndCancelled()
    {
        // Three sales for customer 5 follow: bill 1 owes 1000 − 400 = 600, bill 2 owes 500, and
        // bill 3 is fully paid.
        MyClass myClass = StandIns.NewStoreDatabase("zvta15note");
        // Loads officer 1's rights before the note form is opened.
        myClass.LoadOfficerAccessLevel(1);
        // Rows are inserted on their own connection, which is closed before any form opens.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Customer 5 has a null Status.
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // Bill 1 is on 30 days' credit with 400 of its 1000 paid and Paid = 0, so it counts as
            // unpaid.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "DocNumber", 1, "CustomerNumber", 5, "Credit", 30, "TotalPrice", 1000m, "PaidMoney", 400m, "Paid", 0, "Status", DBNull.Value);
            // Bill 2 has no PaidMoney given and Paid = 0.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 2, "DocNumber", 2, "CustomerNumber", 5, "TotalPrice", 500m, "Paid", 0, "Status", DBNull.Value);
            // Bill 3 has Paid = 1, which is why the note form lists only two rows.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 3, "DocNumber", 3, "CustomerNumber", 5, "TotalPrice", 700m, "PaidMoney", 700m, "Paid", 1, "Status", DBNull.Value);
        }
        // as the menu Sell > Sell Billing Note creates it: the customer's two unpaid bills, both ticked
        fSellBillNote fNote = new fSellBillNote { myClass = myClass, lLoginONumber = 1 };
        // Both OK clicks run in one AnsweringOK, so the two boxes come back in the order they were
        // shown.
        var messages = AnsweringOK(() =>
        {
            fNote.Show();
            // Only the two unpaid bills are listed; the paid bill 3 is left out.
            Assert.Equal(2, fNote.dtG01.RowCount);
            // Ticks are cleared in the bound data set's Select column rather than in the grid.
            foreach (System.Data.DataRow row in fNote.SellDataSet.Tables["Sell"].Rows) row["Select"] = false;
            // With no row ticked, OK shows the form's refusal and saves nothing.
            Control<Button>(fNote, "btOK").PerformClick();    // nothing ticked: the form's own message
            // Both rows are ticked again before the real save.
            foreach (System.Data.DataRow row in fNote.SellDataSet.Tables["Sell"].Rows) row["Select"] = true;
            Control<CheckBox>(fNote, "cbAutoInvoice").Checked = true;    // the next number of Autorun Bill Number type 6
            // Saves the note with both bills and a bill number taken from the autorun.
            Control<Button>(fNote, "btOK").PerformClick();
        });
        // The refusal first, then the box from the save, in that order.
        Assert.Equal(new[] { "กรุณาเลือกรายการที่ต้องการวางบิล ก่อนกดปุ่ม OK !", "บันทึกรายการเรียบร้อยแล้ว" }, messages);
        // The note's TotalUnpaid is 600 + 500 = 1100, the unpaid parts rather than the bills'
        // totals of 1500. The bill number is matched to the text the form put in tbBillNumber.
        Assert.Equal(1100m, Scalar(myClass, "SELECT TotalUnpaid FROM SellBillNote WHERE ID = 1 AND CustomerNumber = 5 AND BillNumber = '" + fNote.tbBillNumber.Text + "'"));
        // The autorun for type 6 on branch 1 moved on to 2 after the number it handed out.
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT NextNumber FROM BillNumberRun WHERE BillType = 6 AND BranchNumber = 1")));
        // One SellBillNoteD line with Type 0 for each of the two bills.
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM SellBillNoteD WHERE ID = 1 AND Type = 0")));

        // Sell > Sell Billing Note View from the main menu; its Print's options open the note's layout (the block form,
        // PrintForm type 4) and printed columns (sellbillnoteprintcolumn.dat), and what is saved there shows in the preview
        StandIns.StartPrinter();
        // Removing the column file makes the first prints use the default columns. It is removed
        // again at the end, so the next run starts the same way.
        System.IO.File.Delete(myClass.m_strSellBillNotePrintColumnFileName);
        // Everything that needs the main form runs inside OutsideLibrariesTests.RunWithin, with
        // 300 as its first argument.
        OutsideLibrariesTests.RunWithin(300, () =>
        {
            // MainMenuTests.StartedMain returns a started fMain on this myClass; the list opens as
            // one of its MDI children.
            fMain fM = MainMenuTests.StartedMain(myClass);
            myClass.LoadOfficerAccessLevel(1);    // officer 1's rights (EditSellBillNotePrintForm, CancelSellBillNote)
            // The menu item is found by its Name among the menu's leaf items and clicked, and
            // opening the list shows no box.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "SellSellBillNoteDetailTSMI").PerformClick()));
            // Exactly one fSellBillNoteDetail child must be open.
            fSellBillNoteDetail fList = fM.MdiChildren.OfType<fSellBillNoteDetail>().Single();
            // The one note saved above, with the customer's name filled in.
            Assert.Equal(1, fList.dtG01.RowCount);
            Assert.Equal("ACME", fList.dtG01.GetRow(0).Cells["CustomerName"].Value);
            // Reused by every print below, so each PrintedPage opens fPrinterSelect anew through
            // btPrint.
            Action print = () => Control<Button>(fList, "btPrint").PerformClick();
            // the block form as set up by the store's set-up, then with the customer's name moved 400 units down (80 clicks of Down 5)
            var block = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, p => p.rbPaperBlock.Checked = true);
            // A second print that goes through btSetupPaper with the block paper chosen.
            // PrintTests.MovingField moves CustomerName down 80 times by 5 units, which is 400
            // units.
            var moved = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, p =>
            {
                // Both setup buttons show only for an officer with the matching rights, which is
                // why the rights are loaded first.
                Assert.True(p.btSetupPaper.Visible && p.btSetColumn.Visible);
                p.btSetupPaper.PerformClick();
                p.rbPaperBlock.Checked = true;
            }, PrintTests.MovingField("CustomerName", "btDown5", 80));
            // The plain print shows no box.
            Assert.Empty(block.messages);
            // Saving the moved layout shows a confirm box and then a box for the save.
            Assert.Equal(new[] { "คุณต้องที่จะบันทึก ค่าที่กำหนดไว้ใช่หรือไม่?\n", "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว." }, moved.messages);
            // The page is taken as 1100 units high, so 180/1100 to 205/1100 is the band of the
            // name. The band 400 units lower, from 580/1100 to 605/1100, must be blank. Both
            // checks cover x from 0.12 to 0.99 of the width.
            Assert.True(PrintTests.Ink(block.page, 0.12, 180 / 1100.0, 0.99, 205 / 1100.0) > 0 && PrintTests.Ink(block.page, 0.12, 580 / 1100.0, 0.99, 605 / 1100.0) == 0, "the name at y 180");
            // After the move the two bands swap: 180 + 400 = 580, so the first band is blank and
            // the second has ink.
            Assert.True(PrintTests.Ink(moved.page, 0.12, 180 / 1100.0, 0.99, 205 / 1100.0) == 0 && PrintTests.Ink(moved.page, 0.12, 580 / 1100.0, 0.99, 605 / 1100.0) > 0, "the name at y 580");
            // 9 x 11 inch with all its columns, then with the column Type left out
            var all = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, null);
            // btSetColumn opens the column dialog, where PrintTests.LeavingOut drops Type before
            // saving.
            var fewer = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, p => p.btSetColumn.PerformClick(), PrintTests.LeavingOut("Type"));
            // Saving the columns shows one box.
            Assert.Equal(new[] { "บันทึก ข้อมูลเรียบร้อยแล้ว." }, fewer.messages);
            // The page without the Type column carries less ink than the page with all columns.
            Assert.True(PrintTests.Ink(fewer.page) < PrintTests.Ink(all.page), "less drawn without Type: " + PrintTests.Ink(fewer.page) + " < " + PrintTests.Ink(all.page));
            // 9 x 5.5 without the border; then Data > Preferences sets the note's paper to 9 x 5.5 (SELL020 0) and its border (SELL033 1): Print opens on 9 x 5.5 and draws the border
            var plain = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, p => p.rbPaper9x55.Checked = true);
            // fBranchProperty is changed through BeginInvoke, so the combo boxes are set after the
            // dialog has finished opening and then saved. Printing is passed an empty list of
            // bitmaps, as no page is printed here.
            PrintTests.Printing(() => MainMenuTests.Leaves(fM.menuStrip1.Items).First(m => m.Name == "DataPreferencesTSMI").PerformClick(), new List<List<System.Drawing.Bitmap>>(),
                PrintTests.Dialog<fBranchProperty>(b => b.BeginInvoke(new Action(() => { b.cbSellBillNoteDefaultPrintPaper.SelectedIndex = 0; b.cbSellBillNotePrintBorder.SelectedIndex = 1; Control<Button>(b, "btSave").PerformClick(); }))));
            // Set from inside the setup callback, so it records the paper fPrinterSelect opened on
            // before anything is changed.
            bool b9x55 = false;
            // The setup only reads the radio button, leaving the choice as the preferences made
            // it.
            var bordered = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, p => b9x55 = p.rbPaper9x55.Checked);
            Assert.True(b9x55, "Print opens on 9 x 5.5");
            // The same paper with the border switched on carries more ink than the borderless
            // baseline.
            Assert.True(PrintTests.Ink(bordered.page) > PrintTests.Ink(plain.page), "more drawn with the border: " + PrintTests.Ink(bordered.page) + " > " + PrintTests.Ink(plain.page));

            // Cancels the listed note; its boxes are answered OK.
            AnsweringOK(() => Control<Button>(fList, "btCancelBillNote").PerformClick());
            // Closing the list and then the main form ends the part that runs under RunWithin.
            fList.Close();
            fM.Close();
        });
        // Leaves no column file behind for later runs.
        System.IO.File.Delete(myClass.m_strSellBillNotePrintColumnFileName);
        // The cancel set the note's Status to 1.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM SellBillNote WHERE ID = 1")));
    }

    [Fact]
    public void CustomerCreditNoteListFindsANoteByItsProductShowsItsLinesAndCancelsIt()
    {
        // A credit note for customer 5 with one line for product 7 follows.
        MyClass myClass = StandIns.NewStoreDatabase("zvta15cnlist");
        // Officer 1's rights are loaded before fCNCustomerDetail opens.
        myClass.LoadOfficerAccessLevel(1);
        // Seeding happens on a separate connection.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened before the inserts run.
            conn.Open();
            // a credit note as fCNCustomer saves it: header, one returned line of a sale
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // Product 7 is the only product, so only its name can match the search.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น");
            // a price adjustment (CNType 1) kept to offset unpaid bills (ReturnType 1), not used yet
            OutsideLibrariesTests.InsertRow(conn, "CNCustomer", "BranchNumber", 1, "ID", 1, "DocNumber", 1, "CustomerNumber", 5, "SellNumber", 1, "TotalPrice", 107m, "CNType", 1, "ReturnType", 1,
                "BillNumber", "CN-1", "Comment", "broken", "Approve", DBNull.Value, "Status", DBNull.Value);
            // A line of 1 at 107, which gives the 107 that dtGProduct shows as SumPrice.
            OutsideLibrariesTests.InsertRow(conn, "CNCustomerD", "BranchNumber", 1, "ID", 1, "Item", 1, "PN", 7, "Number", 1m, "Price", 107m, "LUnit", "ชิ้น");
        }
        // as the menu Sell > Credit Note Customer View creates it
        fCNCustomerDetail f = new fCNCustomerDetail { myClass = myClass, lLoginONumber = 1 };
        // The searches must show no box at all.
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            // Shown first so the text below is not replaced by the form's own set-up.
            f.Show();
            // The search is by product name, and it finds the note through its line.
            Control<TextBox>(f, "tbProductName").Text = "Pen";
            Control<Button>(f, "btSearch").PerformClick();
            // One note matched.
            Assert.Equal(1, f.dtGCNCustomer.RowCount);
            // The customer's name comes from the Customer row joined to the note.
            Assert.Equal("ACME", f.dtGCNCustomer.GetRow(0).Cells["CustomerName"].Value);
            // The product grid shows the matched note's line.
            Assert.Equal(1, f.dtGProduct.RowCount);
            // 1 × 107 = 107.
            Assert.Equal(107m, f.dtGProduct.GetRow(0).Cells["SumPrice"].Value);
            // A name no product has.
            Control<TextBox>(f, "tbProductName").Text = "Ink";
            // The second search replaces both grids' contents.
            Control<Button>(f, "btSearch").PerformClick();
        }));
        // Both grids are empty after the search that matched nothing.
        Assert.Equal(0, f.dtGCNCustomer.RowCount);
        // The line grid is cleared along with the note grid.
        Assert.Equal(0, f.dtGProduct.RowCount);

        // cancelled from the list (answered Yes)
        var messages = Answering(DialogResult.Yes, () =>
        {
            // An empty name lists every note again, so there is a row for btDelete to act on.
            Control<TextBox>(f, "tbProductName").Text = "";
            // Lists the note again before the delete.
            Control<Button>(f, "btSearch").PerformClick();
            // Every box, the delete's confirmation included, is answered Yes.
            Control<Button>(f, "btDelete").PerformClick();
        });
        // Contains rather than Equal, because the confirmation box comes first in the list.
        Assert.Contains("โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว", messages);
        // Cancelling sets the note's Status to 1.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM CNCustomer WHERE ID = 1")));

        // back in use, then Edit (answered Yes): its sale is not on file, yet the note is cancelled and fCNCustomer opens on its line
        Scalar(myClass, "UPDATE CNCustomer SET Status = NULL WHERE ID = 1");
        // Stays null if fCNCustomer never opens, and the assertion below it then throws.
        fCNCustomer fEdit = null;
        // fCNCustomer is captured and closed straight away. Every other form handed over is given
        // DialogResult Yes, which answers the boxes on the way.
        AnsweringForms(d => { if (d is fCNCustomer c) { fEdit = c; c.Close(); } else d.DialogResult = DialogResult.Yes; }, () =>
        {
            // Searches again so the note, back in use, is listed.
            Control<Button>(f, "btSearch").PerformClick();
            // Edit opens fCNCustomer modally once its confirmation is answered.
            Control<Button>(f, "btEdit").PerformClick();
        });
        // The edit form was opened on the note's single line.
        Assert.Equal(1, fEdit.dtGProduct.RowCount);
        // Even though its sale is not on file, the edit left the note cancelled.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM CNCustomer WHERE ID = 1")));
    }

    [Fact]
    public void CustomerCreditNoteWithoutALineIsRefused()
    {
        // No rows are seeded, so no sale line can be picked.
        MyClass myClass = StandIns.NewStoreDatabase("zvta15cn");
        // Rights are loaded before the form opens.
        myClass.LoadOfficerAccessLevel(1);
        // as the menu Sell > Credit Note Customer creates it; OK before any returned line is picked
        fCNCustomer f = new fCNCustomer { myClass = myClass, lLoginONumber = 1 };
        // The refusal is the only box expected.
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            // Shown with no lines added.
            f.Show();
            // OK with an empty line grid.
            Control<Button>(f, "btOK").PerformClick();
        });
        // Exactly the refusal, with no confirmation before it.
        Assert.Equal(new[] { "กรุณาเพิ่มรายการสินค้าที่ต้องการลดหนี้ อย่างน้อย 1 รายการ ก่อนกดปุ่ม OK!" }, messages);
        // The refusal saved no note.
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM CNCustomer")));
    }

    /// <summary>Runs a job while a timer hands each form it shows (dialogs, message boxes) once to an answer, posted so that a dialog the answer opens runs outside the tick.</summary>
    static void AnsweringForms(Action<Form> answer, Action job)
    {
        // A set for each call, so forms handled in an earlier call are answered again here, as the
        // EDC test relies on between its two receipts.
        HashSet<Form> answered = new HashSet<Form>();
        // Same timer approach as Answering: ticks reach the handler while the job's modal dialogs
        // pump messages.
        using (Timer t = new Timer { Interval = 100 })
        {
            // answered.Add returns false for a form already handed over, so each form is answered
            // once; ToArray runs the filter before any answer can open or close forms. Forms
            // already open, such as the list under test, are handed over too, so answers ignore
            // any type they don't know.
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && answered.Add(f)).ToArray()) f.BeginInvoke((Action)(() => answer(f))); };
            // Started just before the job, as in the other helpers.
            t.Start();
            // The job's own modal dialogs keep the message loop running for the posted answers.
            job();
        }
    }

    [Fact]
    public void CreditBillPaidInCashFromTheSalesListIsMarkedPaidWithItsCashInTheDrawer()
    {
        // One unpaid credit sale of 700 follows, paid with 1000 in cash.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb15receive");
        // what fMain does after the log-in
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // Loads the branch's settings into DefaultPropertyDataSet.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // Seeded on its own connection.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // a credit sale of 700, unpaid, as fSell saves it
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // ClientNumber and DateTime are filled from myClass and the clock, unlike the earlier
            // seeds.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "ClientNumber", (int)myClass.m_lClientNumber, "SellNumber", 1, "DocNumber", 1, "CustomerNumber", 5, "Credit", 30,
                "TotalPrice", 700m, "PaidMoney", 0m, "Paid", 0, "DateTime", DateTime.Now, "Status", DBNull.Value);
        }
        // as the menu Sell > Sell View creates it; the bill picked, Receive pressed: 1,000 in cash through fReceiveCash
        fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
        // Filled by the answer with each box's text, in order.
        List<string> messages = new List<string>();
        // The chain of dialogs: fReceiveMoney picks cash, fReceiveCash takes 1000, fChangeMoney is
        // dismissed, and each box is recorded and closed.
        AnsweringForms(d =>
        {
            // btCash opens fReceiveCash modally from inside this posted answer, and the next tick
            // answers that dialog.
            if (d is fReceiveMoney) Control<Button>(d, "btCash").PerformClick();
            else if (d is fReceiveCash rc) { rc.tbCash.Text = "1000"; Control<Button>(rc, "btOK").PerformClick(); }
            else if (d is fChangeMoney) d.Close();
            else if (d.GetType().Name == "MessageBoxForm") { messages.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)); d.Close(); }
        }, () =>
        {
            // Shown inside the job, so the list itself is handed to the answer too and ignored.
            f.Show();
            // Lists the seeded sale.
            Control<Button>(f, "btSearch").PerformClick();
            // The Receive button acts on this grid's selected rows.
            Janus.Windows.GridEX.GridEX dtGSell = f.dtGSell;
            // Only the one seeded sale is listed.
            Assert.Equal(1, dtGSell.RowCount);
            // Clearing the selection makes the first Receive show the form's refusal.
            dtGSell.SelectedItems.Clear();
            // Refused, with nothing saved.
            Control<Button>(f, "btReceive").PerformClick();    // no bill picked: the form's own message
            // Selects row 0, the 700 bill.
            dtGSell.SelectedItems.Add(0);
            // This Receive goes through fReceiveMoney.
            Control<Button>(f, "btReceive").PerformClick();
        });
        // The refusal, then the box from the save, in that order; fChangeMoney shows no box.
        Assert.Equal(new[] { "กรุณาเลือกรายการที่ต้องการ เก็บเงิน ก่อนกดปุ่ม Receive (เก็บเงิน)", "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // The list was refreshed after the receipt, so the bill shows nothing unpaid.
        Assert.Equal(0m, f.dtGSell.GetRow(0).Cells["Unpaid"].Value);
        // Paid, PaidMoney, Cash and PayType are joined with spaces so one comparison checks all
        // four. The cash applied is 700, not the 1000 handed over.
        Assert.Equal("1 700.0000 700.0000 1", Convert.ToString(Scalar(myClass, "SELECT CAST(Paid AS VARCHAR) + ' ' + CAST(PaidMoney AS VARCHAR) + ' ' + CAST(Cash AS VARCHAR) + ' ' + CAST(PayType AS VARCHAR) FROM Sell WHERE SellNumber = 1")));
        // The change is 1000 − 700 = 300, on a Drawer row with OpenType 1 for customer 5.
        Assert.Equal(300m, Scalar(myClass, "SELECT CashReturn FROM Drawer WHERE OpenType = 1 AND CustomerNumber = 5 AND Price = 700 AND CashReceive = 1000"));
        // The drawer line for sale 1 holds only the 700 applied.
        Assert.Equal(700m, Scalar(myClass, "SELECT Money FROM DrawerDetail WHERE SellNumber = 1"));
    }

    [Fact]
    public void TwoCreditBillsPaidFromOneMoneyCardGetAStatementLineEach()
    {
        // Two unpaid bills of 700 and 300 follow, both paid from card 3's 1000.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb15mcard2");
        // Officer 1's rights, as after a log-in.
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // The branch settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // the money-card add-on, as the ALPA check leaves it when the add-on is bought
        myClass.bCanUseMCard = true;
        // Seeds bills, card and statement on their own connection.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // two unpaid credit bills of 700 and 300, and card 3 topped up with 1,000
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // i = 1 makes bill 1 of 700 and i = 2 makes bill 2 of 300, 1000 in all, exactly the
            // card's balance.
            for (int i = 1; i <= 2; i++)
                OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "ClientNumber", (int)myClass.m_lClientNumber, "SellNumber", i, "DocNumber", i, "CustomerNumber", 5, "Credit", 30,
                    "TotalPrice", i == 1 ? 700m : 300m, "PaidMoney", 0m, "Paid", 0, "DateTime", DateTime.Now, "Status", DBNull.Value);
            // Card 3 with Balance 1000.
            OutsideLibrariesTests.InsertRow(conn, "MCard", "MCardID", 3, "CardCode", "C-003", "Balance", 1000m, "Status", DBNull.Value);
            // The card's statement starts with ID 1, a type 5 line of 1000 in, so the receipts
            // that follow get IDs 2 and 3.
            OutsideLibrariesTests.InsertRow(conn, "MCardStatement", "MCardID", 3, "ID", 1, "Type", 5, "MoneyIn", 1000m, "Balance", 1000m, "Status", DBNull.Value);
        }
        // Sell > Sell View, both bills picked, Receive: all 1,000 from card 3
        fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
        // Filled by the answer with each box's text.
        List<string> messages = new List<string>();
        // The receipt path: fReceiveMoney picks the card, fMCardReceive takes card 3 and 1000, and
        // boxes are recorded and closed.
        AnsweringForms(d =>
        {
            // btMCard opens fMCardReceive modally from this posted answer.
            if (d is fReceiveMoney) Control<Button>(d, "btMCard").PerformClick();
            else if (d is fMCardReceive mr) { mr.tbMCardID.Text = "3"; mr.tbMoney.Text = "1000"; Control<Button>(mr, "btOK").PerformClick(); }
            else if (d.GetType().Name == "MessageBoxForm") { messages.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)); d.Close(); }
        }, () =>
        {
            // Shown inside the job.
            f.Show();
            // Lists both bills.
            Control<Button>(f, "btSearch").PerformClick();
            // Both bills listed.
            Assert.Equal(2, f.dtGSell.RowCount);
            // Starts the selection from nothing so exactly rows 0 and 1 are picked.
            f.dtGSell.SelectedItems.Clear();
            f.dtGSell.SelectedItems.Add(0);
            // With both rows selected, one Receive pays the two bills together.
            f.dtGSell.SelectedItems.Add(1);
            // One Receive for both bills.
            Control<Button>(f, "btReceive").PerformClick();
        });
        // One box for the whole receipt.
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // Both bills are marked paid.
        Assert.Equal(2, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM Sell WHERE Paid = 1")));
        // a statement line for each bill: 700 out leaves 300 (ID 2), 300 out leaves 0 (ID 3)
        Assert.Equal(3, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM MCardStatement WHERE MCardID = 3")));
        // The second bill's line: 1000 − 700 = 300 after bill 1, then 300 − 300 = 0 after bill 2.
        Assert.Equal(0m, Scalar(myClass, "SELECT Balance FROM MCardStatement WHERE MCardID = 3 AND ID = 3 AND SellNumber = 2"));
        // The card's own balance matches the last statement line.
        Assert.Equal(0m, Scalar(myClass, "SELECT Balance FROM MCard WHERE MCardID = 3"));
    }

    [Fact]
    public void CreditBillPaidByChequeFromTheSalesListIsListedAmongTheChequesReceived()
    {
        // One unpaid bill of 700 follows, paid from a cheque of 1000.
        MyClass myClass = StandIns.NewStoreDatabase("zvtc15cheque");
        // Officer 1's rights.
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // The branch settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // the other-receipts add-on, as the ALPA check leaves it when the add-on is bought
        myClass.bCanUseOtherReceive = true;
        // Seeds the bank, the customer and the bill.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // BFI 4 is the only bank row, which index 1 of cbBFI picks below; fCReceive's BFIName
            // confirms the pick.
            OutsideLibrariesTests.InsertRow(conn, "BFI", "BFINumber", 4, "Name", "KBank", "Status", DBNull.Value);
            // Customer 5, who owns the cheque.
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // The 700 credit bill, unpaid.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "ClientNumber", (int)myClass.m_lClientNumber, "SellNumber", 1, "DocNumber", 1, "CustomerNumber", 5, "Credit", 30,
                "TotalPrice", 700m, "PaidMoney", 0m, "Paid", 0, "DateTime", DateTime.Now, "Status", DBNull.Value);
        }
        // Sell > Sell View, the bill picked, Receive: a cheque of 1,000 (no. 123456) of which 700 pays the bill
        fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
        // Filled by the answer with each box's text.
        List<string> messages = new List<string>();
        // Set inside the answer, before the cheque dialog closes.
        string strChequeStatus = null;
        // The receipt path: fReceiveMoney picks a cheque, fCReceiveAddEdit is filled in, and boxes
        // are recorded and closed.
        AnsweringForms(d =>
        {
            // Opens fCReceiveAddEdit modally from this posted answer.
            if (d is fReceiveMoney) Control<Button>(d, "btCheque").PerformClick();
            else if (d is fCReceiveAddEdit c)
            {
                // Only the index is set, so the bank row at index 1 is used.
                Control<ComboBox>(c, "cbBFI").SelectedIndex = 1;
                // The cheque's number.
                c.tbChequeNumber.Text = "123456";
                // The cheque's full face value.
                c.tbChequeMoney.Text = "1000";
                // The part of the cheque used on this bill, 700 of the 1000.
                c.tbMoney.Text = "700";
                // Adds the cheque to the parent's cheque grid.
                Control<Button>(c, "btOK").PerformClick();
                // Read from the parent's grid straight after OK, while the receipt is still open.
                strChequeStatus = c.fParent.dtGCheque.GetRow(0).Cells["ChequeStatus"].Text;    // the cheque as Receive lists it
            }
            else if (d.GetType().Name == "MessageBoxForm") { messages.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)); d.Close(); }
        }, () =>
        {
            // Shown inside the job.
            f.Show();
            // Lists the bill.
            Control<Button>(f, "btSearch").PerformClick();
            // Selects the one listed bill.
            f.dtGSell.SelectedItems.Add(0);
            // Opens fReceiveMoney.
            Control<Button>(f, "btReceive").PerformClick();
        });
        // One box for the receipt.
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // The status text the Receive grid gave the new cheque.
        Assert.Equal("ยังไม่ได้ขึ้นเงิน", strChequeStatus);
        // Paid = 1, PaidMoney 700 and PayType 2.
        Assert.Equal("1 700.0000 2", Convert.ToString(Scalar(myClass, "SELECT CAST(Paid AS VARCHAR) + ' ' + CAST(PaidMoney AS VARCHAR) + ' ' + CAST(PayType AS VARCHAR) FROM Sell WHERE SellNumber = 1")));
        // Money > cheques received: the cheque of the customer at its bank, its 700 used on bill 1
        fCReceive fC = new fCReceive { myClass = myClass, lLoginONumber = 1 };
        // Opened outside the answering helpers, so its search must not show a box.
        fC.Show();
        // Lists the received cheques.
        Control<Button>(fC, "btSearch").PerformClick();
        // The first cheque row's four columns joined with spaces: customer, bank, number and the
        // full 1000 received.
        Assert.Equal("ACME KBank 123456 1000.0000", string.Join(" ", new[] { "CustomerName", "BFIName", "ChequeNumber", "MoneyReceive" }.Select(c => Convert.ToString(fC.dtGMain.GetRow(0).Cells[c].Value))));
        // The detail line ties 700 of the cheque to bill 1 and is still in use, with a null
        // Status.
        Assert.Equal(700m, Scalar(myClass, "SELECT MoneyReceive FROM CReceiveD WHERE ID = 1 AND SellNumber = 1 AND Status IS NULL"));
        // Closed so the form does not stay open for later tests.
        fC.Close();
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void CreditBillPaidByCardThroughTheEDCTerminalIsSavedAsATypedCardAndNotWhileTheTerminalIsAway(int iEDCType)
    {
        // File > Program Config: the terminal's protocol (edctype) and its port (edcport, the EDC stand-in) saved to config.dat,
        // which the store's MyClass reads when it starts
        string strCwd = Environment.CurrentDirectory;
        // A fresh temporary folder is made the current directory, so fProgramConfig writes
        // config.dat there and the MyClass built below reads it. The finally puts the directory
        // back even when an assertion fails.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zvt-edc-" + Guid.NewGuid().ToString("N"))).FullName;
        // Assigned inside the try, so it is built while the current directory is the temporary
        // folder.
        MyClass myClass;
        try
        {
            // A new MyClass serves only the config form, before the store's own is made.
            fProgramConfig fConfig = new fProgramConfig { myClass = new MyClass() };
            // Saving the config shows exactly one box.
            Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว.\n" }, StandIns.ClosingMessageBoxes(() =>
            {
                // Shown so the Config table is filled before rows are looked up in it.
                fConfig.Show();
                System.Data.DataTable dtConfig = fConfig.ConfigDataSet.Tables["Config"];
                // Each setting is set by selecting its grid row by Name and typing into tbValue:
                // the protocol number from iEDCType, then the terminal's port path.
                foreach (var setting in new[] { ("edctype", iEDCType.ToString()), ("edcport", StandIns.EdcDir + "/ttyedc") })
                {
                    // The grid row is chosen by the index of the matching row in the Config table.
                    fConfig.dtGConfig.Row = dtConfig.Rows.IndexOf(dtConfig.Select("Name = '" + setting.Item1 + "'")[0]);
                    // tbValue is private, hence the lookup by name.
                    Control<TextBox>(fConfig, "tbValue").Text = setting.Item2;
                }
                // Saves both settings at once.
                Control<Button>(fConfig, "btSave").PerformClick();
                // Closed inside the job, before the box list is returned.
                fConfig.Close();
            }));
            // Built while the temporary folder is current, so its MyClass picks up the saved port.
            myClass = StandIns.NewStoreDatabase("zvtc39edc");
        }
        finally { Environment.CurrentDirectory = strCwd; }
        // The port setting reached the store's MyClass.
        Assert.Equal(StandIns.EdcDir + "/ttyedc", myClass.m_strEDCComport);
        // Officer 1's rights.
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // The branch settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // the other-receipts add-on (credit card among them), as the ALPA check leaves it when the add-on is bought
        myClass.bCanUseOtherReceive = true;
        // Seeds the bank, the customer and the bill.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // BFI 4, the bank the card payment is booked to, as CCard's BFINumber shows later.
            OutsideLibrariesTests.InsertRow(conn, "BFI", "BFINumber", 4, "Name", "KBank", "Status", DBNull.Value);
            // Customer 5, who owns the bill.
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // The 700 credit bill, unpaid.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "ClientNumber", (int)myClass.m_lClientNumber, "SellNumber", 1, "DocNumber", 1, "CustomerNumber", 5, "Credit", 30,
                "TotalPrice", 700m, "PaidMoney", 0m, "Paid", 0, "DateTime", DateTime.Now, "Status", DBNull.Value);
        }
        // the card the terminal reads
        StandIns.StartEdc();
        // The card details the terminal will report, one key = value line each.
        File.WriteAllLines(StandIns.EdcDir + "/card", new[] { "number = 4111111111111111", "name = SOMCHAI JAIDEE", "expire = 2812", "label = VISA" });
        // The log may already hold lines from earlier runs, so only text after this length is
        // checked.
        long lLogStart = File.Exists(StandIns.EdcDir + "/edc.log") ? new FileInfo(StandIns.EdcDir + "/edc.log").Length : 0;

        // Sell > Sell View, the bill picked, Receive, Credit Card, the bank picked, EDC: first with the terminal away (stopped),
        // then with it there; the card's number read is OK'd as a typed one
        fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
        // Filled by the answer with each box's text.
        List<string> messages = new List<string>();
        // Each card number the EDC button left in tbCCardID, empty when nothing was read.
        List<string> astrCardIDs = new List<string>();
        // Shared by both receipts: the first with the terminal stopped, the second with it
        // running.
        Action<Form> answer = d =>
        {
            // The payment-choice dialog.
            if (d is fReceiveMoney)
            {
                // Opens fCreditCardAddEdit modally and returns when that dialog closes.
                Control<Button>(d, "btCreditCard").PerformClick();
                // If the card dialog was cancelled, fReceiveMoney has no result yet and is closed
                // here, so the Receive can return.
                if (d.DialogResult == DialogResult.None) d.Close();
            }
            else if (d is fCreditCardAddEdit c)
            {
                // Index 1 picks bank 4, the only BFI row.
                c.cbBFI.SelectedIndex = 1;
                // Asks the terminal for the card.
                Control<Button>(c, "btEDC").PerformClick();
                // Empty when the terminal could not be reached.
                astrCardIDs.Add(c.tbCCardID.Text);
                // OK only when a number was read; otherwise Cancel, so no card payment is saved.
                Control<Button>(c, c.tbCCardID.Text == "" ? "btCancel" : "btOK").PerformClick();
            }
            else if (d.GetType().Name == "MessageBoxForm") { messages.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)); d.Close(); }
        };
        // Each run searches again and selects the bill, since the list may have been refreshed
        // after the first receipt.
        Action receive = () =>
        {
            // Refreshes the list.
            Control<Button>(f, "btSearch").PerformClick();
            // Starts the selection from nothing.
            f.dtGSell.SelectedItems.Clear();
            // Selects the bill in row 0.
            f.dtGSell.SelectedItems.Add(0);
            // Opens fReceiveMoney.
            Control<Button>(f, "btReceive").PerformClick();
        };
        // Shown once, outside both receipts.
        f.Show();
        // The first receipt runs with the terminal stopped.
        StandIns.StopEdc();
        // First receipt, with no terminal to answer.
        AnsweringForms(answer, receive);
        // The only box is the error from opening the terminal's port.
        Assert.Equal(new[] { "Error !\nNo such file or directory" }, messages);
        // The bill stays unpaid: Paid 0 and PaidMoney 0.
        Assert.Equal("0 0.0000", Convert.ToString(Scalar(myClass, "SELECT CAST(Paid AS VARCHAR) + ' ' + CAST(PaidMoney AS VARCHAR) FROM Sell WHERE SellNumber = 1")));
        // No card payment row was written.
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM CCard")));

        // The terminal is started again for the second receipt.
        StandIns.StartEdc();
        // Cleared so the second receipt's boxes are checked alone.
        messages.Clear();
        // Cleared so the second receipt's card numbers are checked alone.
        astrCardIDs.Clear();
        // A new AnsweringForms call with a new set, so the already-open list is handed over again
        // and ignored.
        AnsweringForms(answer, receive);
        // The EDC button read exactly one number this time.
        Assert.Equal(new[] { "4111111111111111" }, astrCardIDs);
        // One box for the saved receipt.
        Assert.Equal(new[] { "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // the amount reached the terminal, which approved it and had its reply acknowledged
        string strLog = File.ReadAllText(StandIns.EdcDir + "/edc.log").Substring((int)lLogStart);
        // The amount goes out in hundredths, padded to 12 digits: 700.00 is 70000, written as
        // 000000070000. The line starts with the protocol's name chosen by iEDCType and ends with
        // the reply acknowledged.
        Assert.Contains((iEDCType == 0 ? "posnet" : "verifone") + " SALE 000000070000 (700.00): APPROVAL 4111111111111111 SOMCHAI JAIDEE, ack", strLog);
        // Paid = 1, PaidMoney 700 and PayType 8.
        Assert.Equal("1 700.0000 8", Convert.ToString(Scalar(myClass, "SELECT CAST(Paid AS VARCHAR) + ' ' + CAST(PaidMoney AS VARCHAR) + ' ' + CAST(PayType AS VARCHAR) FROM Sell WHERE SellNumber = 1")));
        // The CCard row for customer 5 holds bank 4, the number and expiry read, and 700 as both
        // Money and PullMoney.
        Assert.Equal("4 4111111111111111 2812 700.0000 700.0000", Convert.ToString(Scalar(myClass, "SELECT CAST(BFINumber AS VARCHAR) + ' ' + CCardID + ' ' + Expire + ' ' + CAST(Money AS VARCHAR) + ' ' + CAST(PullMoney AS VARCHAR) FROM CCard WHERE CustomerNumber = 5")));
        // The card's detail line ties its 700 to sale 1.
        Assert.Equal(700m, Scalar(myClass, "SELECT Money FROM CCardDetail WHERE SellNumber = 1"));
        // Closes the list opened before the first receipt.
        f.Close();
    }

    [Fact]
    public void SaleOfTwoProductsShowsEachLineAndTheRunningTotalOnThePoleDisplay()
    {
        // File > Program Config: the pole display (usecustomerdisplay 1) on the display stand-in's port, saved to config.dat,
        // which the store's MyClass reads when it starts
        string strCwd = Environment.CurrentDirectory;
        // Same current-directory switch as the EDC test, so config.dat with the display settings
        // is written and then read by the store's MyClass.
        Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zvt-display-" + Guid.NewGuid().ToString("N"))).FullName;
        // Assigned inside the try.
        MyClass myClass;
        try
        {
            // A new MyClass serves only the config form.
            fProgramConfig fConfig = new fProgramConfig { myClass = new MyClass() };
            // Any box from the save is closed, and its text is not checked.
            StandIns.ClosingMessageBoxes(() =>
            {
                // Shown so the Config table is filled.
                fConfig.Show();
                System.Data.DataTable dtConfig = fConfig.ConfigDataSet.Tables["Config"];
                // Turns the pole display on and points it at the display's port path.
                foreach (var setting in new[] { ("usecustomerdisplay", "1"), ("customerdisplayport", StandIns.DisplayDir + "/ttydisplay") })
                {
                    // Picks the setting's grid row by its Name.
                    fConfig.dtGConfig.Row = dtConfig.Rows.IndexOf(dtConfig.Select("Name = '" + setting.Item1 + "'")[0]);
                    // Types the value into the private tbValue.
                    Control<TextBox>(fConfig, "tbValue").Text = setting.Item2;
                }
                // Saves both settings.
                Control<Button>(fConfig, "btSave").PerformClick();
                // Closed inside the job.
                fConfig.Close();
            });
            // Built while the temporary folder is current, so it reads the display settings.
            myClass = StandIns.NewStoreDatabase("zvtc49display");
        }
        finally { Environment.CurrentDirectory = strCwd; }
        // Officer 1's rights.
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // Seeds two products with stock on their own connection.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // Product 1 at 30 with barcode S1.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 1, "Name", "Soap Bar", "Barcode", "S1", "SUnit", "ชิ้น", "Price1", 30m, "VatStatus", 0, "AllowDecimal", 0, "Status", DBNull.Value);
            // Product 2 at 85 with barcode S2.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 2, "Name", "Shampoo 200ml", "Barcode", "S2", "SUnit", "ขวด", "Price1", 85m, "VatStatus", 0, "AllowDecimal", 0, "Status", DBNull.Value);
            // Five of each product in stock on branch 1, so the sale can take the quantities
            // below.
            foreach (int iPN in new[] { 1, 2 })
                OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", iPN, "NumberNS", 5m, "Number", 5m, "BuyPrice", 10m, "CanUseTime", new DateTime(2000, 1, 1));
        }
        // The display's log starts being read below.
        StandIns.StartDisplay();
        // The log the display writes what it received to.
        string strLogFile = StandIns.DisplayDir + "/display.log";
        // Earlier runs may have written to the log, so only text after this length counts.
        long lLogStart = File.Exists(strLogFile) ? new FileInfo(strLogFile).Length : 0;

        // Sell > Sell: 2 soap, then 1 shampoo, saved through fSell's own save
        fSell s = new fSell { myClass = myClass, lLoginONumber = 1 };
        // Reaches the private members of fSell below.
        BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        // The sale must show no box.
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            // Shown first, so the fields set next are not overwritten by the form's set-up.
            s.Show();
            // Three private fields of fSell are set by reflection to the values given, before any
            // line is added.
            foreach (var v in new[] { ("iSellSaveConfirm", 0), ("iSellPrintAsk", 2), ("iSellShowSaveFinish", 0) }) typeof(fSell).GetField(v.Item1, Any).SetValue(s, v.Item2);
            // Adds product 1 with quantity 2 and then product 2 with quantity 1 through fSell's
            // private AddPNToPreSellD; the third argument is null.
            foreach (var line in new[] { (1L, 2m), (2L, 1m) }) typeof(fSell).GetMethod("AddPNToPreSellD", Any).Invoke(s, new object[] { line.Item1, line.Item2, null });
            // Saves the bill through fSell's own private SaveSellBill.
            typeof(fSell).GetMethod("SaveSellBill", Any).Invoke(s, null);
        }));
        // Closed after the save.
        s.Close();
        // each line as the display shows it: the product's name, then under it the quantity and price, and the bill's total so far
        string strSoap = "<FF>Soap Bar<LF>" + string.Concat(Enumerable.Repeat("<BS>", 8)) + "2x30.00      [60.00]";
        // 13 BS for the 13 letters of "Shampoo 200ml"; the running total is 60 + 85 = 145.00,
        // again padded to 20 characters.
        string strShampoo = "<FF>Shampoo 200ml<LF>" + string.Concat(Enumerable.Repeat("<BS>", 13)) + "1x85.00     [145.00]";
        string strLog = "";
        // Polls up to 50 times, 100 ms apart (about 5 seconds), until the shampoo line has reached
        // the log after the save returned.
        for (int i = 0; i < 50 && !strLog.Contains(strShampoo); i++, System.Threading.Thread.Sleep(100))
            strLog = File.Exists(strLogFile) ? File.ReadAllText(strLogFile).Substring((int)lLogStart) : "";
        // The soap line was shown.
        Assert.Contains(strSoap, strLog);
        // The shampoo line was shown.
        Assert.Contains(strShampoo, strLog);
        // The soap line came before the shampoo line, and the log is the message if it did not.
        Assert.True(strLog.IndexOf(strSoap) < strLog.IndexOf(strShampoo), strLog);
    }

    [Fact]
    public void CreditBillPaidFromAdvanceMoneyTakesNoMoreThanTheAdvanceBalanceAndBooksItsUse()
    {
        // Customer 5 has 500 paid in advance and a credit bill of 700 follows.
        MyClass myClass = StandIns.NewStoreDatabase("zvtc15advance");
        // Officer 1's rights.
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // The branch settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // Seeds the customer, the advance and the bill.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // customer 5 paid 500 in advance (the latest CustomerACN row holds the balance); a credit bill of 700
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "AdvanceCN", 500m, "Status", DBNull.Value);
            // The advance's ledger starts with row ID 1, 500 in and a balance of 500, so its use
            // gets ID 2.
            OutsideLibrariesTests.InsertRow(conn, "CustomerACN", "CustomerNumber", 5, "ID", 1, "Type", 1, "SellNumber", DBNull.Value, "SellBranchNumber", 0, "MoneyIn", 500m, "Balance", 500m, "Comment", DBNull.Value, "Status", DBNull.Value);
            // The 700 credit bill, unpaid.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "ClientNumber", (int)myClass.m_lClientNumber, "SellNumber", 1, "DocNumber", 1, "CustomerNumber", 5, "Credit", 30,
                "TotalPrice", 700m, "PaidMoney", 0m, "Paid", 0, "DateTime", DateTime.Now, "Status", DBNull.Value);
        }
        // Sell > Sell View, the bill picked, Receive: 700 asked from the advance money (refused, above its 500), then 500 and 200 in cash
        fSellDetail f = new fSellDetail { myClass = myClass, lLoginONumber = 1 };
        // Filled by the answer with each box's text.
        List<string> messages = new List<string>();
        // The receipt path: the advance is asked for first, then cash covers the rest, and boxes
        // are recorded and closed.
        AnsweringForms(d =>
        {
            // btAdvanceCN opens fACNCustomerReceive modally; when it returns, btCash opens
            // fReceiveCash for the rest.
            if (d is fReceiveMoney) { Control<Button>(d, "btAdvanceCN").PerformClick(); Control<Button>(d, "btCash").PerformClick(); }
            else if (d is fACNCustomerReceive a)
            {
                // 700 is asked first and refused as more than the 500 left; 500 then passes,
                // within the same open dialog.
                foreach (string strMoney in new[] { "700", "500" }) { Control<TextBox>(a, "tbMoney").Text = strMoney; Control<Button>(a, "btOK").PerformClick(); }
            }
            else if (d is fReceiveCash rc) { rc.tbCash.Text = "200"; Control<Button>(rc, "btOK").PerformClick(); }
            else if (d is fChangeMoney) d.Close();
            else if (d.GetType().Name == "MessageBoxForm") { messages.Add((string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d)); d.Close(); }
        }, () =>
        {
            // Shown inside the job.
            f.Show();
            // Lists the bill.
            Control<Button>(f, "btSearch").PerformClick();
            // Selects the bill in row 0.
            f.dtGSell.SelectedItems.Add(0);
            // Opens fReceiveMoney.
            Control<Button>(f, "btReceive").PerformClick();
        });
        // The refusal naming the 500.00 left, then the box for the save.
        Assert.Equal(new[] { "จำนวนเงินที่ใช้หักบิลขาย ต้องไม่มากกว่า เงินชำระล่วงหน้าคงเหลือ (500.00)!", "โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว" }, messages);
        // The bill is paid in full, 700, with PayType 257.
        Assert.Equal("1 700.0000 257", Convert.ToString(Scalar(myClass, "SELECT CAST(Paid AS VARCHAR) + ' ' + CAST(PaidMoney AS VARCHAR) + ' ' + CAST(PayType AS VARCHAR) FROM Sell WHERE SellNumber = 1")));
        // the use of the advance, as fCustomerACN lists it: type 3, 500 out for bill 1, nothing left
        Assert.Equal("3 1 500.0000 0.0000", Convert.ToString(Scalar(myClass, "SELECT CAST(Type AS VARCHAR) + ' ' + CAST(SellNumber AS VARCHAR) + ' ' + CAST(MoneyOut AS VARCHAR) + ' ' + CAST(Balance AS VARCHAR) FROM CustomerACN WHERE CustomerNumber = 5 AND ID = 2")));
        // The customer's AdvanceCN is down to 0 as well.
        Assert.Equal(0m, Scalar(myClass, "SELECT AdvanceCN FROM Customer WHERE CustomerNumber = 5"));
    }

    [Fact]
    public void MoneyCardToppedUpAndRefundedFromTheSellMenuGoesThroughItsStatementAndTheDrawer()
    {
        // Card 3 starts at 0, is topped up with 500, and is then refunded.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb15topup");
        // Officer 1's rights.
        myClass.LoadOfficerAccessLevel(1);
        // The branch settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // Seeds card 3 on its own connection.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the insert.
            conn.Open();
            // Card 3 with Balance 0.
            OutsideLibrariesTests.InsertRow(conn, "MCard", "MCardID", 3, "CardCode", "C-003", "Balance", 0m, "Status", DBNull.Value);
        }
        // Sell > Money Card Top Up/Refund/Balance: card 3 asked first, 500 topped up, then the balance refunded
        fMain fM = new fMain();
        // The field is set by reflection whether it is public or not.
        typeof(fMain).GetField("myClass", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(fM, myClass);
        // Officer 1 as the logged-in officer, as a long.
        typeof(fMain).GetField("lLoginONumber", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(fM, 1L);
        // Read inside the answers while their dialogs are still open.
        string strCardID = "", strBalance = "", strRefund = "";
        // The path: fInputInteger takes card 3, the balance form tops up 500 and then refunds, and
        // the refund form is read and closed.
        AnsweringForms(d =>
        {
            // The card number the menu asks for first.
            if (d is fInputInteger fi) { fi.tbNumber.Text = "3"; Control<Button>(fi, "btOK").PerformClick(); }
            else if (d is fMCardTopUp ft) { Control<TextBox>(ft, "tbMoney").Text = "500"; Control<Button>(ft, "btOK").PerformClick(); }
            else if (d is fMCardRefund fr) { strRefund = fr.lbRefundMoney.Text; fr.Close(); }
            else if (d is fMCardTopUpCheckBalance fc)
            {
                // The card ID the balance form shows.
                strCardID = fc.lbMCardID.Text;
                // Opens fMCardTopUp modally, which the answer fills with 500.
                Control<Button>(fc, "btTopUp").PerformClick();
                // Read after the top-up has returned.
                strBalance = fc.lbBalance.Text;
                // Opens fMCardRefund, which the answer reads and closes.
                Control<Button>(fc, "btRefund").PerformClick();
            }
        }, () => typeof(fMain).GetMethod("SellMCardTopUpCheckBalanceTSMI_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fM, new object[] { null, EventArgs.Empty }));
        // The balance form opened on card 3.
        Assert.Equal("3", strCardID);
        // 0 + 500.
        Assert.Equal("500.00", strBalance);
        // The refund offers the whole 500.
        Assert.Equal("500", strRefund);
        // the statement lines as fMCardStatement lists them, the card's balance as fMCard does, the drawer's money in and out
        Assert.Equal("5 500.0000 500.0000|6 500.0000 0.0000", Convert.ToString(Scalar(myClass, "SELECT STRING_AGG(CAST(Type AS VARCHAR) + ' ' + CAST(MoneyIn + MoneyOut AS VARCHAR) + ' ' + CAST(Balance AS VARCHAR), '|') FROM MCardStatement WHERE MCardID = 3")));
        // The card is back to 0.
        Assert.Equal(0m, Scalar(myClass, "SELECT Balance FROM MCard WHERE MCardID = 3"));
        // The refund paid 500 out of the drawer on a row with OpenType 16 and a Balance of 0.
        Assert.Equal(0m, Scalar(myClass, "SELECT Balance FROM Drawer WHERE OpenType = 16 AND MoneyOut = 500"));
    }

    [Fact]
    public void GoodsReturnedOnACreditNoteComeBackToStockAndGoOutAgainWhenTheNoteIsCancelled()
    {
        // Five pens were bought and two sold on bill 1, so 3 remain in stock.
        MyClass myClass = StandIns.NewStoreDatabase("zvtb15cnsave");
        // Officer 1's rights.
        myClass.LoadOfficerAccessLevel(1);
        // The officer's search limits.
        myClass.LoadOfficerLimitSearchDataSet(1);
        // The branch settings.
        myClass.GetBranchProperty(myClass.BranchNumber, myClass.DefaultPropertyDataSet);
        // Seeds the customer, the product, the stock and the sale.
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            // Opened for the inserts.
            conn.Open();
            // 5 pens bought, 2 of them sold on bill 1 (doc 1) to ACME, as fBuy and fSell save them
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "ACME", "Status", DBNull.Value);
            // Product 7 with a null Status.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 7, "Name", "Pen", "SUnit", "ชิ้น", "Status", DBNull.Value);
            // The 3 pens left after the sale.
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "NumberNS", 3m, "Number", 3m, "BuyPrice", 60m, "CanUseTime", DateTime.Today);
            // Bill 1 of 200, fully paid, 2 pens at 100.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "ClientNumber", (int)myClass.m_lClientNumber, "SellNumber", 1, "DocNumber", 1, "BillNumber", "S-1", "CustomerNumber", 5,
                "PriceBV", 200m, "TotalPrice", 200m, "PaidMoney", 200m, "Paid", 1, "DateTime", DateTime.Now, "CompanyID", DBNull.Value, "Status", DBNull.Value);
            // The sale's line: 2 at 100 = 200.
            OutsideLibrariesTests.InsertRow(conn, "SellD", "BranchNumber", 1, "SellNumber", 1, "Item", 1, "PN", 7, "Number", 2m, "Price", 100m, "VatStatus", 1);
            // The stock the sale took, which the credit note puts back.
            OutsideLibrariesTests.InsertRow(conn, "SellStock", "BranchNumber", 1, "SellNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 7, "Number", 2m, "BuyPrice", 60m, "SellPrice", 100m, "CanUseTime", DateTime.Today);
        }
        // as the menu Sell > Credit Note Customer creates it: the sale's line picked in fSellItemDetail, both pens returned for cash
        fCNCustomer f = new fCNCustomer { myClass = myClass, lLoginONumber = 1 };
        // Filled with each box's text.
        List<string> messages = new List<string>();
        // Read by the answer each time fApprove opens, so changing it mid-job switches the next
        // approval to its opposite.
        bool bApprove = true;
        // Shared by the save and by the list's approve and cancel steps.
        Action<Form> answer = d =>
        {
            // Picks the sale's only line and closes the dialog after OK.
            if (d is fSellItemDetail fs) { fs.dtGSellItem.SelectedItems.Clear(); fs.dtGSellItem.SelectedItems.Add(0); Control<Button>(fs, "btOK").PerformClick(); fs.Close(); }
            else if (d is fApprove fa) { fa.rbApprove.Checked = bApprove; Control<RadioButton>(fa, "rbNotApprove").Checked = !bApprove; Control<Button>(fa, "btOK").PerformClick(); }
            else if (d.GetType().Name == "MessageBoxForm")
            {
                // The box text, read from its private field.
                string strText = (string)d.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                // Kept in the order shown.
                messages.Add(strText);
                // Boxes whose text contains the given fragment get No; every other box gets Yes.
                d.DialogResult = strText.Contains("พิมพ์") ? DialogResult.No : DialogResult.Yes;
            }
        };
        // The save path.
        AnsweringForms(answer, () =>
        {
            // Shown inside the job.
            f.Show();
            // Sale doc 1 is the one the credit note draws from.
            f.tbSellDocNo.Text = "1";
            // Opens fSellItemDetail on the sale's lines.
            Control<Button>(f, "btAdd").PerformClick();
            // The picked line is now on the note.
            Assert.Equal(1, f.dtGProduct.RowCount);
            // The first entry of the credit type.
            f.cbCNType.SelectedIndex = 0;
            // The first entry of the return type.
            f.cbReturnType.SelectedIndex = 0;
            // The note's comment.
            f.tbComment.Text = "broken";
            // Saves the note with its boxes.
            Control<Button>(f, "btOK").PerformClick();
        });
        // Three boxes in this order; the third is answered No by the rule above.
        Assert.Equal(new[] { "คุณต้องการบันทึก ใบลดหนี้ ตามรายการที่ได้ทำไว้ใช่หรือไม่ ?", "โปรแกรมได้ทำการบันทึกข้อมูล ใบลดหนี้ลูกค้า เรียบร้อยแล้ว.", "คุณต้องการ พิมพ์ใบลดหนี้ลูกค้าหรือไม่?" }, messages);
        // The note for sale 1 and customer 5 totals 2 × 100 = 200.
        Assert.Equal(200m, Scalar(myClass, "SELECT TotalPrice FROM CNCustomer WHERE ID = 1 AND SellNumber = 1 AND CustomerNumber = 5 AND CNType = 0"));
        // The two pens came back: 3 + 2 = 5.
        Assert.Equal(5m, Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7"));
        // The 200 was paid out of the drawer on a row with OpenType 12.
        Assert.Equal(200m, Scalar(myClass, "SELECT MoneyOut FROM Drawer WHERE OpenType = 12"));

        // Sell > Credit Note Customer View: approved (fApprove), its cancel refused; approval taken back, cancelled: the pens leave the stock again
        fCNCustomerDetail fList = new fCNCustomerDetail { myClass = myClass, lLoginONumber = 1 };
        // Cleared so the list's boxes are checked alone.
        messages.Clear();
        // The approve and cancel path.
        AnsweringForms(answer, () =>
        {
            // Shown inside the job.
            fList.Show();
            // Lists the note.
            Control<Button>(fList, "btSearch").PerformClick();
            // One note listed.
            Assert.Equal(1, fList.dtGCNCustomer.RowCount);
            // Starts the selection from nothing.
            fList.dtGCNCustomer.SelectedItems.Clear();
            // Selects the note.
            fList.dtGCNCustomer.SelectedItems.Add(0);
            // Approves the note, with bApprove still true.
            Control<Button>(fList, "btApprove").PerformClick();
            // Refused while the note is approved.
            Control<Button>(fList, "btDelete").PerformClick();
            // The next fApprove will take the approval back.
            bApprove = false;
            // Takes the approval back.
            Control<Button>(fList, "btApprove").PerformClick();
            // This cancel goes through.
            Control<Button>(fList, "btDelete").PerformClick();
        });
        // The boxes are checked by position: the first is from the approval.
        Assert.Equal("อนุมัติ เอกสารเสร็จเรียบร้อยแล้ว", messages[0]);
        // The third box holds the refusal.
        Assert.Contains("บิลนี้ได้มีการ Approve ไปแล้ว !", messages[2]);
        // The last box is from the cancel.
        Assert.Equal("โปรแกรมได้ทำการยกเลิกรายการ เสร็จเรียบร้อยแล้ว", messages.Last());
        // The pens left the stock again: 5 − 2 = 3.
        Assert.Equal(3m, Scalar(myClass, "SELECT SUM(Number) FROM Stock WHERE PN = 7"));
        // The cancelled note has Status 1.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM CNCustomer WHERE ID = 1")));
    }
}
