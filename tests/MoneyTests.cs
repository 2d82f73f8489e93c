/*
 * Drives the store's customer and money forms, each test on a fresh database from NewStore, which
 * also loads officer 1's rights. Most tests seed rows straight into tables with
 * OutsideLibrariesTests.InsertRow and open a form with myClass and lLoginONumber set. They then
 * press its buttons and compare the message texts that StandIns.ClosingMessageBoxes returns, and
 * finally read grids, labels or the database through Scalar. Modal dialogs are answered from a
 * WinForms Timer: the button that shows the dialog blocks until it closes, but the dialog's
 * message loop still dispatches the timer's ticks. Answering and DrawerOpen2 wrap that pattern.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003's customer and money jobs (Data > Customer, Money and Data > Money System menus): customers, their advance money and points, expenses, banks, cheque receipts, cheque payments and their funding, advance-money usage.</summary>
public class MoneyTests
{
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>
    /// Opens its own connection per call and returns the first column of the first row.
    /// ExecuteScalar gives null when no row matches, which Convert.ToInt32 turns into 0, and DBNull
    /// for a null column, which Convert throws on.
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
    /// Each test passes its own prefix, so each works on a database of its own and none sees
    /// another's rows.
    /// </summary>
    static MyClass NewStore(string strPrefix)
    {
        MyClass myClass = StandIns.NewStoreDatabase(strPrefix);
        myClass.LoadOfficerAccessLevel(1);   // as after the log-in of officer 1 (every right)
        return myClass;
    }

    [Fact]
    public void ExpenseSavedInExpensedIsTakenOffTheDaysProfit()
    {
        MyClass myClass = NewStore("zvtexpensed");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // myClass and lLoginONumber go in through the initializer, before Show, so they are in
            // place when the form loads.
            fExpensed f = new fExpensed { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Control<TextBox>(f, "tbAmount").Text = "250";
            // no detail: the form's own message, nothing saved
            Assert.Equal(new[] { "กรุณาป้อนรายละเอียดค่าใช้จ่าย ก่อนทำรายการต่อ !" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            // An empty grid shows the refused add saved nothing.
            Assert.Equal(0, f.dtGMain.RowCount);
            Control<TextBox>(f, "tbExpensedDetail").Text = "ค่าไฟ";
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            // The second add, now with a detail, shows no message and lists one row.
            Assert.Equal(1, f.dtGMain.RowCount);
            Assert.Equal("ค่าไฟ", f.dtGMain.GetRow(0).Cells["Detail"].Value);
            f.Close();

            fReportProfitDayMonthYear r = new fReportProfitDayMonthYear { myClass = myClass };
            r.Show();
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(r, "btSearch").PerformClick()));
            // The report holds one row per day of the month, so today's expense sits at index Day
            // - 1: on the 15th, row 14 must show the 250 just added.
            Assert.Equal(250m, Convert.ToDecimal(r.ReportDataSet.Tables["Report"].Rows[DateTime.Now.Day - 1]["Expensed"]));
            r.Close();
        });
    }

    [Fact]
    public void BankAddedInBFIIsOfferedToBankAccountsAndItsNameStaysUnique()
    {
        MyClass myClass = NewStore("zvtbfi");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fBFI f = new fBFI { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Control<TextBox>(f, "tbName").Text = "Krungthai";
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            Assert.Equal(1, f.dtGMain.RowCount);
            Control<TextBox>(f, "tbName").Text = "Krungthai";
            // A second add with the same name is refused, and the table count below confirms it
            // was not written.
            Assert.Equal(new[] { "ชื่อ สถาบันการเงิน นี้มีอยู่แล้ว !" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM BFI")));
            f.Close();

            fBankAccount b = new fBankAccount { myClass = myClass, lLoginONumber = 1 };
            b.Show();
            // In the fresh database the first bank gets BFINumber 1, so the account form's bank
            // list must carry it under that number.
            Assert.Contains("Krungthai", b.BFIDataSet.Tables["BFI"].Select("BFINumber = 1")[0]["Name"].ToString());
            b.Close();
        });
    }

    [Fact]
    public void ChequeReceivedShowsWithItsBillAndItsStatusCanBeChanged()
    {
        MyClass myClass = NewStore("zvtcreceive");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // The receipt, its detail and the sale share BranchNumber 1, and the detail's
            // SellNumber 5 points to the sale, which lets the detail grid show bill S005.
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 5, "DocNumber", 5, "BillNumber", "S005", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "CReceive", "BranchNumber", 1, "ID", 1, "CustomerNumber", 1, "ChequeNumber", "CH-77", "MoneyReceive", 1200m, "PayDate", DateTime.Now, "Comment", DBNull.Value, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "CReceiveD", "BranchNumber", 1, "ID", 1, "SellNumber", 5, "MoneyReceive", 1200m, "Status", DBNull.Value);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fCReceive f = new fCReceive { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Assert.Equal(1, f.dtGMain.RowCount);
            Assert.Equal("CH-77", f.dtGMain.GetRow(0).Cells["ChequeNumber"].Value);
            // The label shows the one cheque's 1200 with a thousands separator and two decimals.
            Assert.Equal("1,200.00", f.lbTotal.Text);
            Assert.Equal("S005", f.dtGDetail.GetRow(0).Cells["BillNumber"].Value);
            Control<ComboBox>(f, "cbChequeStatus").SelectedIndex = 1;   // ได้เงินเข้าบัญชีแล้ว
            Assert.Equal(new[] { "แก้ไขรายการเสร็จเรียบร้อยแล้ว" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btEdit").PerformClick()));
            f.Close();
        });
        // Combo index 1 is stored as ChequeStatus 1, read after the form has closed.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT ChequeStatus FROM CReceive WHERE ID = 1")));
    }

    [Fact]
    public void ChequesPaidAreFundedTogetherAndTheFundingListsThem()
    {
        MyClass myClass = NewStore("zvtcpay");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            foreach (int i in new[] { 1, 2 })
            {
                // Cheque i carries 100 × i, so the two are 100 and 200, and both have a null
                // CPayTNumber, so neither is funded yet.
                OutsideLibrariesTests.InsertRow(conn, "CPay", "BranchNumber", 1, "CPayNumber", i, "BFINumber", 3, "SupplierNumber", 1, "ChequeNumber", "P-" + i, "ChequeMoney", 100m * i, "PayName", "Alpha", "PayDate", DateTime.Now,
                    "BFIBranchName", DBNull.Value, "AccountNumber", DBNull.Value, "AccountName", DBNull.Value, "ChequeStatus", DBNull.Value, "CPayTNumber", DBNull.Value, "TDate", DBNull.Value, "Status", DBNull.Value);
            }
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fCPay f = new fCPay { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Assert.Equal(2, f.dtGMain.RowCount);
            // nothing chosen: the form's own message
            f.dtGMain.SelectedItems.Clear();
            Assert.Equal(new[] { "กรุณาเลือกรายการเช็คที่ต้องการนำเงินเข้าบัญชี ก่อนกดปุ่ม Transfer" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btTransfer").PerformClick()));
            // Selecting both rows funds them together in one transfer.
            f.dtGMain.SelectedItems.Add(0);
            f.dtGMain.SelectedItems.Add(1);
            Assert.Equal(new[] { "บันทึกรายการนำเงินเข้าบัญชีเสร็จเรียบร้อยแล้ว" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btTransfer").PerformClick()));
            // The first funding record in a fresh database is number 1, and row 1 carries it, so
            // the second cheque was included.
            Assert.Equal(1, Convert.ToInt32(f.dtGMain.GetRow(1).Cells["CPayTNumber"].Value));
            f.Close();

            fCPayT t = new fCPayT { myClass = myClass, lLoginONumber = 1 };
            t.Show();
            Assert.Equal(1, t.dtGMain.RowCount);
            // The single funding row totals 100 + 200 = 300, and its detail lists the two cheques.
            Assert.Equal(300m, Convert.ToDecimal(t.dtGMain.GetRow(0).Cells["Money"].Value));
            Assert.Equal(2, t.dtGDetail.RowCount);
            t.Close();
        });
    }

    [Fact]
    public void AdvanceMoneyUsedOnABillShowsInTheUsageList()
    {
        MyClass myClass = NewStore("zvtacnusage");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 9, "DocNumber", 9, "BillNumber", "S009", "Status", DBNull.Value);
            // staff put 500 in (type 1, not a usage), then bill S009 used 120 (type 3), as fSellDetail writes it
            OutsideLibrariesTests.InsertRow(conn, "CustomerACN", "CustomerNumber", 1, "ID", 1, "Type", 1, "SellNumber", DBNull.Value, "SellBranchNumber", 0, "MoneyIn", 500m, "Balance", 500m, "Comment", DBNull.Value, "Status", DBNull.Value);
            // Balance follows the running sum: 500 in, then 120 out, leaves 380.
            OutsideLibrariesTests.InsertRow(conn, "CustomerACN", "CustomerNumber", 1, "ID", 2, "Type", 3, "SellNumber", 9, "SellBranchNumber", 1, "MoneyOut", 120m, "Balance", 380m, "Comment", DBNull.Value, "Status", DBNull.Value);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fCustomerACNUsage f = new fCustomerACNUsage { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            // Only the type 3 row is a usage, so the list has one row and its total is 120.00, not
            // the 500 put in.
            Assert.Equal(1, f.dtGMain.RowCount);
            Assert.Equal("S009", f.dtGMain.GetRow(0).Cells["BillNumber"].Value);
            // Customer 1 is the general customer made with the database.
            Assert.Equal("ลูกค้าทั่วไป", f.dtGMain.GetRow(0).Cells["CustomerName"].Value);
            Assert.Equal("120.00", f.lbTotal.Text);
            f.Close();
        });
    }

    [Fact]
    public void CustomerAddedThroughAddEditIsFoundBySearch()
    {
        MyClass myClass = NewStore("zvtcustomer");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fCustomer f = new fCustomer { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            // as fCustomer.btAdd_Click opens it
            fCustomerAddEdit a = new fCustomerAddEdit { iMode = 0, fParent = f, lLoginONumber = 1, myClass = myClass };
            // With the name empty, OK is refused and the form stays open for the next try.
            a.Show();
            Assert.Equal(new[] { "กรุณาป้อนชื่อลูกค้าก่อนกดปุ่ม OK!" }, StandIns.ClosingMessageBoxes(() => Control<Button>(a, "btOK").PerformClick()));
            a.tbName.Text = "Somchai Shop";
            a.tbCustomerCode.Text = "C-01";
            a.tbCredit.Text = "30";
            Assert.Equal(new[] { "เพิ่มรายการเสร็จเรียบร้อยแล้ว" }, StandIns.ClosingMessageBoxes(() => Control<Button>(a, "btOK").PerformClick()));
            Assert.Equal(1, f.dtGCustomer.RowCount);   // put into the list at once
            // A part of the name finds the customer, so the search matches within names, not only
            // at their start.
            Control<TextBox>(f, "tbName").Text = "chai";
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btSearch").PerformClick()));
            Assert.Equal(1, f.dtGCustomer.RowCount);
            Assert.Equal("C-01", f.dtGCustomer.GetRow(0).Cells["CustomerCode"].Value);
            Assert.Equal(30, Convert.ToInt32(f.dtGCustomer.GetRow(0).Cells["Credit"].Value));
            f.Close();
        });
    }

    [Fact]
    public void CustomerPickerOpensOnTheGeneralCustomerAndHandsItBack()
    {
        MyClass myClass = NewStore("zvtcustpick");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // as fReportSellBySingleCustomer.btCustomer_Click opens it
            fCustomer f = new fCustomer { iMode = 1, WindowState = FormWindowState.Normal, lLoginONumber = 1, myClass = myClass };
            // iMode 1 makes fCustomer a picker: its title changes, and OK hands the choice back.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
            Assert.Equal("Select Customer ( เลือกลูกค้า )", f.Text);
            // A fresh database has only the general customer, which is the row chosen when OK is
            // pressed.
            Assert.Equal(1, f.dtGCustomer.RowCount);
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btOK").PerformClick()));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            // The picker returns the number as a string, "1", beside the name.
            Assert.Equal("1", f.sCustomerNumber);
            Assert.Equal("ลูกค้าทั่วไป", f.sName);
        });
    }

    [Fact]
    public void AdvanceMoneyPutInForACustomerKeepsTheRunningBalance()
    {
        MyClass myClass = NewStore("zvtacn");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // as fCustomer.btManageAdvanceCN_Click opens it for the general customer
            fCustomerACN f = new fCustomerACN { myClass = myClass, lLoginONumber = 1, m_lCustomerNumber = 1 };
            f.Show();
            using (Timer t = new Timer { Interval = 200 })
            {
                // fCustomerACNAddRemove (modal): 500 in, with a reason
                t.Tick += (s, e) =>
                {
                    // The btAdd click below blocks while the dialog is shown, but the dialog's
                    // message loop still runs this tick. Filtering on Visible skips a dialog not
                    // yet shown, and once it closes the tick finds none and returns.
                    fCustomerACNAddRemove d = Application.OpenForms.OfType<fCustomerACNAddRemove>().FirstOrDefault(x => x.Visible);
                    if (d == null) return;
                    d.tbMoney.Text = "500";
                    d.tbComment.Text = "มัดจำ";
                    Control<Button>(d, "btOK").PerformClick();
                };
                t.Start();
                Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            }
            // One ledger row holds the 500, and the label shows it as the balance; the Customer
            // table's AdvanceCN is checked below for the same amount.
            Assert.Equal(1, f.dtG01.RowCount);
            Assert.Equal("500.00", f.lbCustomerACN.Text);
            f.Close();
        });
        Assert.Equal(500m, Convert.ToDecimal(Scalar(myClass, "SELECT AdvanceCN FROM Customer WHERE CustomerNumber = 1")));
    }

    [Fact]
    public void PointsCannotBeTakenBeyondTheBalance()
    {
        MyClass myClass = NewStore("zvtpoint");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fCustomerPoint f = new fCustomerPoint { myClass = myClass, lLoginONumber = 1, m_lCustomerNumber = 1 };
            f.Show();
            Control<TextBox>(f, "tbPoint").Text = "10";
            Control<TextBox>(f, "tbComment").Text = "ของขวัญ";
            // Putting 10 points in, with a reason, shows no message.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            Control<TextBox>(f, "tbPoint").Text = "20";
            Control<TextBox>(f, "tbComment").Text = "แลกของ";
            // Taking 20 out is refused with a message quoting the balance of 10.00, so the grid
            // keeps its one row and the balance stays 10.
            Assert.Equal(new[] { "ไม่สามารถทำรายการได้เนื่องจาก\nจำนวน Point ที่ เอาออกต้องน้อยกว่าหรือเท่ากับ 10.00" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btRemove").PerformClick()));
            Assert.Equal(1, f.dtG01.RowCount);
            Assert.Equal("10.00 Point", f.lbCustomerPoint.Text);
            f.Close();
        });
        Assert.Equal(10m, Convert.ToDecimal(Scalar(myClass, "SELECT Point FROM Customer WHERE CustomerNumber = 1")));
    }

    /// <summary>Runs a job that opens a modal TDialog, answering it from a timer; a dialog still open afterwards (a refused entry, or one that waits for the next entry) is cancelled. Gives the message boxes' texts.</summary>
    static System.Collections.Generic.List<string> Answering<TDialog>(Action job, Action<TDialog> answer) where TDialog : Form
    {
        using (Timer t = new Timer { Interval = 200 })
        {
            t.Tick += (s, e) =>
            {
                TDialog d = Application.OpenForms.OfType<TDialog>().FirstOrDefault(x => x.Visible);
                if (d == null) return;
                // The timer stops at the first visible dialog, so answer runs only once.
                t.Stop();
                answer(d);
                // A dialog that answer left open, after a refusal or while waiting for more input,
                // is closed by setting DialogResult, which ends its modal run and lets job return.
                if (d.Visible) d.DialogResult = DialogResult.Cancel;
            };
            t.Start();
            // The timer is disposed only after job returns, so it covers the whole modal run.
            return StandIns.ClosingMessageBoxes(job);
        }
    }

    /// <summary>fDrawer's cash in/out: fDrawerOpen2 answered with the amount and the reason.</summary>
    static System.Collections.Generic.List<string> DrawerOpen2(Form f, string strButton, string strCash, string strComment)
    {
        // Clicks the given button and answers the fDrawerOpen2 it opens with the amount and the
        // reason; used for both money in and money out.
        return Answering<fDrawerOpen2>(() => Control<Button>(f, strButton).PerformClick(), d =>
        {
            d.tbCash.Text = strCash;
            d.tbComment.Text = strComment;
            Control<Button>(d, "btOK").PerformClick();
        });
    }

    [Fact]
    public void DrawerMoneyInOutAndExchangeAreListedWithTheBalanceAndOpenTheDrawer()
    {
        MyClass myClass = NewStore("zvtb19drawer");
        myClass.m_strDrawerDevice = "posiflex4105";   // as config.dat's "drawerdevice = posiflex4105" sets it: the USB drawer (stubs/UsbCr)
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // a cash sale of 100, as fSell writes it: Drawer (OpenType 1) and DrawerDetail for its bill
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 1, "DocNumber", 1, "BillNumber", "S001", "Status", DBNull.Value);
            // The balance of 100 after this sale is what the later steps build on.
            OutsideLibrariesTests.InsertRow(conn, "Drawer", "BranchNumber", 1, "ClientNumber", myClass.m_lClientNumber, "DrawerNumber", 1, "OpenType", 1, "CustomerNumber", 1, "Price", 100m, "CashReceive", 100m, "MoneyIn", 100m, "Balance", 100m, "Comment", DBNull.Value, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "DrawerDetail", "BranchNumber", 1, "ClientNumber", myClass.m_lClientNumber, "DrawerNumber", 1, "SellNumber", 1, "Money", 100m, "Status", DBNull.Value);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            // as fMain's Money > Drawer opens it
            fDrawer f = new fDrawer { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Assert.Equal("S001", f.dtGDetail.GetRow(0).Cells["BillNumber"].Value);
            // OpenedDrawers is counted first, so only this test's openings are measured against
            // it.
            int iPulses = UsbCr.CashDrawer.OpenedDrawers.Length;
            Assert.Empty(DrawerOpen2(f, "btMoneyIn", "500", "เงินทอนตั้งต้น"));
            // Trace: 100 from the sale plus 500 in gives 600, so taking 800 is refused with both
            // figures quoted; taking 200 then succeeds and leaves 400.
            Assert.Equal(new[] { "จำนวนเงินที่คงเหลือในลิ้นชัก = 600.00\nแต่จำนวนเงินที่ต้องการเอาออกจากลิ้นชัก = 800.00\nจำนวนเงินมีไม่พอให้เอาออก !" }, DrawerOpen2(f, "btMoneyOut", "800", "ฝากธนาคาร"));
            Assert.Empty(DrawerOpen2(f, "btMoneyOut", "200", "ฝากธนาคาร"));
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btOpenDrawer").PerformClick()));
            // The refused withdrawal writes no row: there are four rows, one for the sale and one
            // for each of the three accepted actions.
            Assert.Equal(new[] { 1, 4, 5, 6 }, f.MainDataSet.Tables["Main"].Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToInt32(r["OpenType"])));
            Assert.Equal(4, f.dtGMain.RowCount);
            Assert.Equal("400.00", f.lbTotal.Text);
            // The difference counts three openings: money in, the accepted money out and the
            // open-drawer button. The refused withdrawal opens nothing.
            Assert.Equal(3 * 8, UsbCr.CashDrawer.OpenedDrawers.Length - iPulses);   // each opening pulses drawers 0-7
            f.Close();
        });
    }

    [Fact]
    public void InstalmentReceiptShowsItsBillAndItsStatusIsSetThroughLoanEdit()
    {
        MyClass myClass = NewStore("zvtb19loan");
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Sell", "BranchNumber", 1, "SellNumber", 7, "DocNumber", 7, "BillNumber", "S007", "Status", DBNull.Value);
            // as fSellDetail's receipt writes an instalment: not paid by the finance company yet (LoanStatus 0)
            OutsideLibrariesTests.InsertRow(conn, "Loan", "BranchNumber", 1, "LoanNumber", 1, "CustomerNumber", 1, "Money", 9000m, "LoanMoney", 10000m, "NumMonth", 10, "LoanStatus", 0, "Status", DBNull.Value);
            // The detail's SellNumber 7 ties the loan to the sale, so the detail grid can show
            // bill S007.
            OutsideLibrariesTests.InsertRow(conn, "LoanDetail", "BranchNumber", 1, "LoanNumber", 1, "SellNumber", 7, "Money", 9000m, "Status", DBNull.Value);
        }
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fLoan f = new fLoan { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btSearch").PerformClick()));
            Assert.Equal(1, f.dtGLoan.RowCount);
            f.dtGLoan.SelectedItems.Clear();
            // Edit needs exactly one selected loan, and with none chosen it refuses with its own
            // message.
            Assert.Equal(new[] { "กรุณาเลือกรายการ ที่ต้องการแก้ไขเพียง 1 รายการ ก่อนกดปุ่ม Edit" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btEdit").PerformClick()));
            f.dtGLoan.SelectedItems.Add(0);
            Assert.Equal("S007", f.dtGLoanDetail.GetRow(0).Cells["BillNumber"].Value);
            // The edit dialog is modal, so Answering sets the new status and confirms it; the one
            // expected text is the form's success message.
            Assert.Equal(new[] { "โปรแกรมได้ทำการแก้ไขรายการเรียบร้อยแล้ว." }, Answering<fLoanEdit>(() => Control<Button>(f, "btEdit").PerformClick(), d =>
            {
                d.cbLoanStatus.SelectedIndex = 1;   // ได้รับเงินแล้ว
                Control<Button>(d, "btOK").PerformClick();
            }));
            // The grid and the Loan table both carry LoanStatus 1, the combo's index 1 written
            // straight through.
            Assert.Equal(1, Convert.ToInt32(f.dtGLoan.GetRow(0).Cells["LoanStatus"].Value));
            f.Close();
        });
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT LoanStatus FROM Loan WHERE LoanNumber = 1")));
    }

    [Fact]
    public void CurrencyAddedThroughAddEditIsListedWithItsRates()
    {
        MyClass myClass = NewStore("zvtb19currency");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fCurrency f = new fCurrency { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Assert.Equal(1, f.dtGCurrency.RowCount);   // บาท, made with the database
            string strTitle = null;
            // The first OK, with no name, gives the only message. The second, with a name and
            // rates, adds without one, so the expected list holds one text.
            Assert.Equal(new[] { "กรุณาป้อนชื่อเงินตราก่อนกดปุ่ม OK!" }, Answering<fCurrencyAddEdit>(() => Control<Button>(f, "btAdd").PerformClick(), d =>
            {
                // The title is captured while the dialog is open, to check below that btAdd opened
                // it in add mode.
                strTitle = d.Text;
                Control<Button>(d, "btOK").PerformClick();
                d.tbName.Text = "USD";
                d.tbExchangeRate.Text = "33.5";
                d.tbExchangeRateSell.Text = "34";
                Control<Button>(d, "btOK").PerformClick();
            }));
            Assert.Equal("Add Currency ( เพิ่มรายการเงินตราและอัตรแลกเปลี่ยน )", strTitle);
            Assert.Equal(2, f.dtGCurrency.RowCount);
            // The currency made with the database stays at row 0, so the new one is row 1, and its
            // ID in the Currency table is 2.
            Assert.Equal("USD", f.dtGCurrency.GetRow(1).Cells["Name"].Value);
            f.Close();
        });
        Assert.Equal(33.5m, Convert.ToDecimal(Scalar(myClass, "SELECT ExchangeRate FROM Currency WHERE ID = 2")));
    }

    [Fact]
    public void BanknoteAddedIsListedByValueAndACancelledOneLeavesTheList()
    {
        MyClass myClass = NewStore("zvtb19banknote");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fBanknote f = new fBanknote { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            // Counted first because the database comes with notes of its own.
            int iNotes = f.dtGMain.RowCount;   // those made with the database
            Control<TextBox>(f, "tbName").Text = "";   // the chosen row's values fill the boxes
            Control<TextBox>(f, "tbValue").Text = "2000";
            Assert.Equal(new[] { "กรุณาป้อนชื่อ ธนบัตร ก่อนกดปุ่ม OK!" }, StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            Control<TextBox>(f, "tbName").Text = "ธนบัตร 2000";
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btAdd").PerformClick()));
            Assert.Equal(iNotes + 1, f.dtGMain.RowCount);
            Assert.Equal("ธนบัตร 2000", f.dtGMain.GetRow(0).Cells["Name"].Value);
            f.dtGMain.SelectedItems.Clear();
            // The new note sits at row 0 and is the only one selected, so the delete acts on it
            // alone.
            f.dtGMain.SelectedItems.Add(0);
            using (Timer t = new Timer { Interval = 100 })
            {
                // the confirmation: Yes
                t.Tick += (o, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(m => m.GetType().Name == "MessageBoxForm").ToArray()) m.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick(); };
                // The delete asks for confirmation in a message box. The timer presses its Yes
                // button, stripping & from a mnemonic caption, because ClosingMessageBoxes is not
                // used here.
                t.Start();
                Control<Button>(f, "btDelete").PerformClick();
            }
            Assert.Equal(iNotes, f.dtGMain.RowCount);
            f.Close();
        });
        // The row stays in the Banknote table with Status 1 yet has left the list, so delete marks
        // the note rather than removing it.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT Status FROM Banknote WHERE Value = 2000")));
    }

    [Fact]
    public void CarrierAddedThroughAddEditIsOfferedToCustomers()
    {
        MyClass myClass = NewStore("zvtb19delivery");
        OutsideLibrariesTests.RunWithin(120, () =>
        {
            fDelivery f = new fDelivery { myClass = myClass, lLoginONumber = 1 };
            f.Show();
            Assert.Equal(new[] { "กรุณาป้อนชื่อบริษัทขนส่งก่อนกดปุ่ม OK!" }, Answering<fDeliveryAddEdit>(() => Control<Button>(f, "btAdd").PerformClick(), d =>
            {
                // As with the currency dialog, the empty-name OK gives the only message, and the
                // named carrier is then added.
                Control<Button>(d, "btOK").PerformClick();
                d.tbName.Text = "Kerry Express";
                Control<Button>(d, "btOK").PerformClick();
            }));
            Assert.Equal(1, f.dtGDelivery.RowCount);
            // Searching reloads the list from the database and still shows the carrier at row 0.
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(f, "btSearch").PerformClick()));
            Assert.Equal("Kerry Express", f.dtGDelivery.GetRow(0).Cells["Name"].Value);
            f.Close();

            // No fParent is set, because the add form is opened only to read its carrier list.
            fCustomerAddEdit a = new fCustomerAddEdit { iMode = 0, lLoginONumber = 1, myClass = myClass };
            a.Show();
            Assert.Contains("Kerry Express", a.DeliveryDataSet.Tables["Delivery"].Rows.Cast<System.Data.DataRow>().Select(r => r["Name"].ToString()));
            a.Close();
        });
    }
}
