/*
 * Drives the restaurant, smart-gate and car-check forms end to end, each test on a fresh store
 * database. Rows are seeded directly with InsertRow, forms are shown and their buttons clicked by
 * control name, modal dialogs are answered either through type-keyed maps passed to
 * RepairDetailTests.Answering or through a polling timer, and the outcome is checked in both the
 * forms' grids and the database through Scalar queries. The message-box texts that
 * StandIns.ClosingMessageBoxes returns are compared exactly, so any extra prompt fails a test. The
 * car-check test also reuses MainMenuTests.StartedMain and PrintTests' preview helpers to see
 * where a moved layout field is printed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra: restaurant and smart-gate lists (food-order remarks, cancelled orders, gate cards) and the car check, on a store database on the SQL stand-in.</summary>
public class RestaurantGateTests
{
    /// <summary>
    /// Searches every nested child of the form for the name and casts the first match. A renamed
    /// control throws IndexOutOfRangeException, and a control of another type throws
    /// InvalidCastException, so the test fails at the lookup rather than later.
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>
    /// Four clicks: Add with an empty name, two Adds that save, then Edit and Not use on the
    /// current row. This leaves two stored remarks with only one of them in use, and the assertions
    /// check both the grid and the table.
    /// </summary>
    [Fact]
    public void FoodOrderRemarksAreAddedRenamedAndTakenOutOfUse()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtfoc");
        fFoodOrderComment f = new fFoodOrderComment { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            Control<Button>(f, "btAdd").PerformClick();       // an empty remark is refused
            Control<TextBox>(f, "tbName").Text = "no vegetables";
            Control<Button>(f, "btAdd").PerformClick();
            Control<TextBox>(f, "tbName").Text = "less spicy";
            Control<Button>(f, "btAdd").PerformClick();
            Control<TextBox>(f, "tbName").Text = "mild";
            Control<Button>(f, "btEdit").PerformClick();      // renames the current row (the first by name: less spicy), which Not use then takes out
            Control<Button>(f, "btCancel").PerformClick();
        });
        // Only the first Add produces a box. The saves, the rename and Not use raise none, so any
        // new confirmation on those buttons breaks this exact comparison.
        Assert.Equal(new[] { "กรุณาป้อน หมายเหตุ ก่อนกดปุ่ม !" }, messages);
        // The grid still shows both stored rows, including the one taken out of use, so the
        // database check below filters on Status to see which one is still offered.
        Assert.Equal(2, f.dtG01.RowCount);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // fFoodOrder offers the remarks in use only
            SqlDataReader rd = new SqlCommand("SELECT ID, RTRIM(Name) FROM FoodOrderComment WHERE Status IS NULL", conn).ExecuteReader();
            Assert.True(rd.Read());
            Assert.Equal("no vegetables", rd.GetString(1));
            Assert.False(rd.Read());
        }
        f.Close();
    }

    /// <summary>
    /// Two cancellations of the same dish at the same table differ only in quantity and time. The
    /// report, shown with whatever period it opens on, must list only today's row, with the table,
    /// product and officer names joined in.
    /// </summary>
    [Fact]
    public void CancelledFoodOrdersOfThePeriodShowWithTheirTableAndProduct()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtcancel");
        myClass.BranchNumber = 1;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน");
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3");
            // as fFoodOrder's cancel writes them: one today, one last week
            OutsideLibrariesTests.InsertRow(conn, "TableFoodCancelOrder", "BranchNumber", 1, "ID", 1, "TableFoodID", 3, "PN", 5, "NumCancel", 2m, "LUnit", "จาน", "NumSPerLUnit", 1m, "CancelOfficerNumber", 1, "CancelTime", DateTime.Now);
            OutsideLibrariesTests.InsertRow(conn, "TableFoodCancelOrder", "BranchNumber", 1, "ID", 2, "TableFoodID", 3, "PN", 5, "NumCancel", 1m, "LUnit", "จาน", "NumSPerLUnit", 1m, "CancelOfficerNumber", 1, "CancelTime", DateTime.Now.AddDays(-7));
        }
        fReportTableFoodCancelOrder f = new fReportTableFoodCancelOrder { myClass = myClass, lLoginONumber = 1 };
        // The report loads its rows when shown, and the row dated seven days back is left out
        // without any prompt.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => f.Show()));
        Assert.Equal(1, f.dtG01.RowCount);
        Assert.Equal("A3", f.dtG01.GetRow(0).Cells["TableFoodName"].Value);
        Assert.Equal("ข้าวผัด", f.dtG01.GetRow(0).Cells["ProductName"].Value);
        // Expects 2, the quantity of today's row alone; a sum over both rows would give 3.
        Assert.Equal(2m, Convert.ToDecimal(f.dtG01.GetRow(0).Cells["NumCancel"].Value));
        // The name comes from officer 1 as the new store database holds it, not from the cancel
        // row.
        Assert.Equal("Admin", f.dtG01.GetRow(0).Cells["CancelOfficerName"].Value);
        f.Close();
    }

    /// <summary>
    /// The gate is added only through fGate's dialog, while the card rows are inserted directly
    /// against its ID. The two list forms are then checked for the search by card code and for a
    /// record whose card has no usage row.
    /// </summary>
    [Fact]
    public void GateAddedThroughItsDialogShowsWithTheCardsThatCanPassAndTheirRecords()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtgate");
        myClass.LoadOfficerAccessLevel(1);
        // Data > Smart Gate Extended > Gate: the gate through fGate's Add (an empty name is refused; the add dialog stays open for the next one)
        fGate fGates = new fGate { myClass = myClass, lLoginONumber = 1 };
        // The dialog stays open after a save, so one answer does both steps: an OK with an empty
        // name that is refused, then a name and a second OK.
        var answers = new Dictionary<Type, Action<Form>> { [typeof(fGateAddEdit)] = g => { Control<Button>(g, "btOK").PerformClick(); Control<TextBox>(g, "tbName").Text = "North"; Control<Button>(g, "btOK").PerformClick(); } };
        using (RepairDetailTests.Answering(answers))
            Assert.Equal(new[] { "กรุณาป้อนชื่อประตูก่อนกดปุ่ม OK!" }, StandIns.ClosingMessageBoxes(() => { fGates.Show(); Control<Button>(fGates, "btAdd").PerformClick(); }));
        // A single gate row shows the refused OK stored nothing.
        Assert.Equal(1, fGates.dtGGate.RowCount);
        fGates.Close();
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Both usage rows point at GateID 1, the ID the first gate added to a new database
            // gets, which lets the GateName join below find the gate named North.
            OutsideLibrariesTests.InsertRow(conn, "GateCardCanUse", "CardCode", "C-001", "GateID", 1, "NumRemain", 4);
            OutsideLibrariesTests.InsertRow(conn, "GateCardCanUse", "CardCode", "C-002", "GateID", 1, "NumRemain", 1);
            // fSellDetail's cancel of a sale writes record type 2 for each card it takes back
            OutsideLibrariesTests.InsertRow(conn, "GateCardRecord", "CardCode", "C-009", "GateID", 1, "RecordType", 2, "NumOut", 1, "SellID", 17, "SellBranchNumber", 1, "CONumber", 1, "CTime", DateTime.Now);
        }
        // Both lists are shown inside one ClosingMessageBoxes call, so a box from either form's
        // load fails the Assert.Empty.
        fGateCardCanUse fCanUse = new fGateCardCanUse { myClass = myClass, lLoginONumber = 1 };
        fGateCardRecord fRecord = new fGateCardRecord { myClass = myClass, lLoginONumber = 1 };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fCanUse.Show();
            // Before any search the list shows both cards, 4 and 1 uses left.
            Assert.Equal(2, fCanUse.dtG01.RowCount);
            // The search text is part of a code: "C-002" contains "002" and "C-001" does not, so
            // exactly one row should remain.
            Control<TextBox>(fCanUse, "tbCardCode").Text = "002";
            Control<Button>(fCanUse, "btSearch").PerformClick();
            fRecord.Show();
        }));
        Assert.Equal(1, fCanUse.dtG01.RowCount);
        Assert.Equal(1, Convert.ToInt32(fCanUse.dtG01.GetRow(0).Cells["NumRemain"].Value));
        Assert.Equal("North", fCanUse.dtG01.GetRow(0).Cells["GateName"].Value);
        // The type 2 record for card C-009 is listed even though that card has no GateCardCanUse
        // row; the SellID 17 written with it comes back in the grid.
        Assert.Equal(1, fRecord.dtG01.RowCount);
        Assert.Equal(17, Convert.ToInt32(fRecord.dtG01.GetRow(0).Cells["SellID"].Value));
        fCanUse.Close();
        fRecord.Close();
    }

    /// <summary>Acts on the dialog of type T once it is shown (a modal dialog that the code under test opens).</summary>
    static Timer WhenShown<T>(Action<T> act) where T : Form
    {
        // Polls the open forms every 100 ms. The timer ticks even while the code under test runs
        // the dialog's modal loop, so the action runs inside it.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // The first visible form of type T stops the timer before the action runs, so the
            // action happens once even if it opens more modal loops. Callers dispose the timer
            // with using, which also stops it if the dialog never appeared.
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible) { t.Stop(); act((T)f); return; }
        };
        t.Start();
        return t;
    }

    /// <summary>
    /// Builds a car through fCar's list and add dialogs, records a check for it, sells from that
    /// check, tries to take the check out of use, and finally prints the check certificate with a
    /// layout field moved.
    /// </summary>
    [Fact]
    public void CarCheckIsMadeForACarPickedFromTheCarListAndSold()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtcar");
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Customer 5 becomes the car's owner below through m_lCustomerID. Product 9, with 5 in
            // stock, is the line the sale from the check adds.
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 5, "Name", "Somchai", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 9, "Name", "ค่าตรวจสภาพ", "SUnit", "ครั้ง", "Price1", 200m, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 9, "NumberNS", 5m, "Number", 5m, "BuyPrice", 0m, "CanUseTime", new DateTime(2000, 1, 1));
        }
        // the car type, and the district with its province (fDistrictAddEdit's own button opens fProvince), through their list forms from fCar; the add dialogs stay open for the next one and are closed
        var answers = new Dictionary<Type, Action<Form>>
        {
            [typeof(fCarType)] = f => Control<Button>(f, "btAdd").PerformClick(),
            [typeof(fCarTypeAddEdit)] = f => { Control<TextBox>(f, "tbName").Text = "รถเก๋ง"; Control<Button>(f, "btOK").PerformClick(); },
            [typeof(fDistrict)] = f => Control<Button>(f, "btAdd").PerformClick(),
            [typeof(fDistrictAddEdit)] = f => { Control<Button>(f, "btAddEditProvince").PerformClick(); Control<ComboBox>(f, "cbProvince").SelectedIndex = 1; Control<TextBox>(f, "tbName").Text = "เมือง"; Control<Button>(f, "btOK").PerformClick(); },
            [typeof(fProvince)] = f => Control<Button>(f, "btAdd").PerformClick(),
            [typeof(fProvinceAddEdit)] = f => { Control<TextBox>(f, "tbName").Text = "เชียงใหม่"; Control<Button>(f, "btOK").PerformClick(); },
        };
        // fList is both the shown list and the fParent of the add dialog created later, and its
        // grid is where the saved check must appear.
        fCarCheck fList = new fCarCheck { myClass = myClass, lLoginONumber = 1 };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fList.Show();
            // Car: Somchai's car (the customer as fCustomer's picker hands it back)
            fCar fCars = new fCar { myClass = myClass, lLoginONumber = 1 };
            fCars.Show();
            using (RepairDetailTests.Answering(answers))
            {
                // Both buttons open list forms modally, and the answers chain through them: type
                // list, then its add dialog; district list, then its add dialog, which first opens
                // the province list so there is a province to pick.
                Control<Button>(fCars, "btAddEditCarType").PerformClick();
                Control<Button>(fCars, "btAddEditDistrict").PerformClick();
            }
            // The new type, province and district must be selected in fCar's combo boxes once the
            // dialogs close.
            Assert.Equal("รถเก๋ง|เชียงใหม่|เมือง", fCars.cbCarType.Text + "|" + fCars.cbProvince.Text + "|" + fCars.cbDistrict.Text);
            Control<TextBox>(fCars, "tbLicensePlate").Text = "1กข 234";
            Control<Button>(fCars, "btAdd").PerformClick();   // refused: no machine number, chassis or owner yet
            Control<TextBox>(fCars, "tbMachineNo").Text = "M1";
            Control<TextBox>(fCars, "tbChassisNo").Text = "C1";
            // Sets the owner directly, in place of the customer picker.
            fCars.m_lCustomerID = 5;
            // The second Add has every required field, so it saves car 1; the CarID = 1 queries
            // below rely on that ID.
            Control<Button>(fCars, "btAdd").PerformClick();
            Assert.Equal(1, fCars.dtG01.RowCount);
            fCars.Close();

            // fCarCheck's Add, then the dialog's car button picks the car from fCar (mode 1)
            fCarCheckAddEdit fAdd = new fCarCheckAddEdit { fParent = fList, iMode = 0, lLoginONumber = 1, myClass = myClass };
            fAdd.Show();
            // btSelectCar shows fCar modally; OK on it returns the current row, which is the only
            // car.
            using (WhenShown<fCar>(f => Control<Button>(f, "btOK").PerformClick()))
                Control<Button>(fAdd, "btSelectCar").PerformClick();
            Assert.Equal("1กข 234", fAdd.lbLicensePlate.Text);
            fAdd.tbDocNumber.Text = "CC-1";
            // Saves check CC-1 for car 1, and the database query after the block reads it back.
            Control<Button>(fAdd, "btOK").PerformClick();
        });
        // The one box is fCar's refusal of the first Add. Every dialog answered on the way, the
        // check's save included, raises none.
        Assert.Equal(new[] { "กรุณาป้อน เลขเครื่อง ก่อนกดปุ่ม !" }, messages);
        Assert.Equal(1, fList.dtG01.RowCount);
        // The province name is joined from the car's address, not stored in the check.
        Assert.Equal("เชียงใหม่", fList.dtG01.GetRow(0).Cells["ProvinceName"].Value);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            Assert.Equal("CC-1", Convert.ToString(new SqlCommand("SELECT RTRIM(DocNumber) FROM CarCheck WHERE BranchNumber = 1 AND CarID = 1", conn).ExecuteScalar()));
        }

        // the list's Sell opens fSell (mode 6) for the car's owner, whose save writes the sale into the check;
        // then marking the check unused gets fCarCheckAddEdit's refusal while that sale stands
        string strSale = null;
        var sell = new Dictionary<Type, Action<Form>>
        {
            [typeof(fSell)] = f =>
            {
                // Records fSell's title and customer label when it appears, showing that the
                // list's Sell opened it for customer 5's sale.
                strSale = f.Text + "|" + ((fSell)f).lbCustomerName.Text;
                // These are the same three private settings the other sale tests set, so that the
                // save raises no box of its own and only the refusal below is counted.
                foreach (var v in new[] { ("iSellSaveConfirm", 0), ("iSellPrintAsk", 2), ("iSellShowSaveFinish", 0) })
                    typeof(fSell).GetField(v.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, v.Item2);
                // Adds one of product 9 through fSell's private method (PN 9, quantity 1, null
                // last argument) before OK saves the sale.
                typeof(fSell).GetMethod("AddPNToPreSellD", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { 9L, 1m, null });
                Control<Button>(f, "btOK").PerformClick();
            },
            [typeof(fCarCheckAddEdit)] = f => { Control<CheckBox>(f, "cbStatus").Checked = true; Control<Button>(f, "btOK").PerformClick(); },
        };
        // Selects the only check, so Sell and Edit both act on it.
        fList.dtG01.Row = 0;
        using (RepairDetailTests.Answering(sell))
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                Control<Button>(fList, "btSell").PerformClick();
                // Edit opens fCarCheckAddEdit, and the answer ticks the status box and presses OK;
                // that save is refused because sale 1 now points at the check.
                Control<Button>(fList, "btEdit").PerformClick();
            });
        Assert.Equal("เปิดบิลขายจากการตรวจสภาพรถ (Open Sell Bill from Car Check)|Somchai", strSale);
        // Sale 1 carries customer 5, the car's owner, and the check's SellID points back at that
        // sale.
        Assert.Equal(5, Convert.ToInt32(Scalar(myClass, "SELECT CustomerNumber FROM Sell WHERE BranchNumber = 1 AND SellNumber = 1")));
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT SellID FROM CarCheck WHERE BranchNumber = 1 AND CarID = 1")));
        Assert.Single(messages);
        Assert.StartsWith("ไม่สามารถยกเลิกรายการได้\nเนื่องจากมีการเปิดใบขายที่มาจากรายการตรวจสภาพรถนี้ คือ ใบขาย\nID = 1\n", messages[0]);
        // Status is still NULL, so the refused edit left the check in use.
        Assert.True(Scalar(myClass, "SELECT Status FROM CarCheck WHERE BranchNumber = 1 AND CarID = 1") is DBNull);
        fList.Close();

        // Repair > Car Check from the main menu (the add-on's item, there once the add-on is bought): its Print's options open the
        // certificate's layout (PrintForm type 7), and the licence plate moved 500 units right (100 clicks of Right 5) shows in the preview
        StandIns.StartPrinter();
        // Bounds the printing part to 180 seconds, since each preview waits on rendering.
        OutsideLibrariesTests.RunWithin(180, () =>
        {
            fMain fM = MainMenuTests.StartedMain(myClass);
            myClass.bCanUseCarCheck = true;    // as the ALPA check leaves it when the add-on is bought
            ToolStripMenuItem item = fM.menuStrip1.Items.OfType<ToolStripMenuItem>().First(m => m.Name == "RepairTSMI").DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Name == "RepairCarCheckTSMI");
            // ToolStripItem.PerformClick does nothing on an item that is disabled or hidden, so
            // both flags are forced on before the click.
            item.Enabled = item.Visible = true;
            Assert.Empty(StandIns.ClosingMessageBoxes(() => item.PerformClick()));
            // Single also checks that the click opened exactly one fCarCheck window among the MDI
            // children.
            fCarCheck fPrint = fM.MdiChildren.OfType<fCarCheck>().Single();
            Action print = () => Control<Button>(fPrint, "btPrint").PerformClick();
            // The first print keeps the layout as stored (no set-up). The second opens the paper
            // set-up from the print options and moves the plate field with 100 clicks of Right 5,
            // so 100 + 100 × 5 = 600 units.
            var before = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, null);
            var moved = PrintTests.PrintedPage<fPrinterSelect>(print, p => p.cbPrintPreview, p => p.btSetupPaper.PerformClick(), PrintTests.MovingField("LicensePlate", "btRight5", 100));
            Assert.Empty(before.messages);
            // These are fPrintForm's save question and its completion notice, in that order;
            // PrintTests' timer answers every box Yes, so the layout is written before the
            // preview.
            Assert.Equal(new[] { "คุณต้องที่จะบันทึก ค่าที่กำหนดไว้ใช่หรือไม่?\n", "โปรแกรมได้ทำการบันทึกข้อมูลเสร็จเรียบร้อยแล้ว." }, moved.messages);
            // Two windows on a 900 x 1100 page, both 10 to 35 units from the top: 100 to 300
            // across, where the plate starts at x 100, and 610 to 800, right of x 600. Before the
            // move only the first has ink; after it only the second.
            Assert.True(PrintTests.Ink(before.page, 100 / 900.0, 10 / 1100.0, 300 / 900.0, 35 / 1100.0) > 0 && PrintTests.Ink(before.page, 610 / 900.0, 10 / 1100.0, 800 / 900.0, 35 / 1100.0) == 0, "the plate at x 100");
            Assert.True(PrintTests.Ink(moved.page, 100 / 900.0, 10 / 1100.0, 300 / 900.0, 35 / 1100.0) == 0 && PrintTests.Ink(moved.page, 610 / 900.0, 10 / 1100.0, 800 / 900.0, 35 / 1100.0) > 0, "the plate at x 600");
            fPrint.Close();
            fM.Close();
        });
    }

    /// <summary>
    /// Opens its own connection for each query and returns ExecuteScalar's raw value, DBNull for a
    /// NULL column and null when no row matches.
    /// </summary>
    static object Scalar(MyClass myClass, string sql) { using (var c = new SqlConnection(myClass.ConnectionString)) { c.Open(); return new SqlCommand(sql, c).ExecuteScalar(); } }

    /// <summary>Clicks the table with this ID on a table map (fSellByTableFood, fTableFoodSelect), as a mouse-up on its tile does.</summary>
    static void ClickTable(Form f, long lID)
    {
        // Selects the item whose second sub-item equals the ID and deselects all the others. The
        // private mouse-up handler is then invoked with null sender and arguments, so only that
        // selection tells it which table was clicked.
        foreach (ListViewItem it in Control<ListView>(f, "lvTableFood").Items) it.Selected = it.SubItems[1].Text == lID.ToString();
        f.GetType().GetMethod("lvTableFood_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, null });
    }

    /// <summary>
    /// One table's whole cycle: 2 plates ordered at table 3 and both served, moved to table 4, a
    /// check bill at 2 × 40 = 80, then paid; afterwards the table has no order or check rows left.
    /// </summary>
    [Fact]
    public void TableIsOrderedServedMovedCheckedAndPaid()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20");
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // HotProduct 1 puts the dish in the first hot-product group that fFoodOrder's answer
            // opens.
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน", "Price1", 40m, "HotProduct", 1, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", 1, "PN", 5, "NumberNS", 10m, "Number", 10m, "BuyPrice", 25m, "CanUseTime", new DateTime(2000, 1, 1));
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3", "MainTable", 3, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 4, "Name", "A4", "MainTable", 4, "Status", DBNull.Value);
        }
        // as fMain's Sell > Sell By Table Food opens it once the table add-on check has passed
        fSellByTableFood f = new fSellByTableFood { myClass = myClass, lLoginONumber = 1 };
        // Counts fSell openings: the first is the check bill, and the second is the payment.
        int iSell = 0;
        var answers = new Dictionary<Type, Action<Form>>
        {
            [typeof(fFoodOrder)] = o =>
            {
                Control<Button>(o, "btHotProductGroup0").PerformClick();
                ListView lv = Control<ListView>(o, "lvHotProduct");
                // Each selection followed by the private mouse-up adds one plate, so two rounds
                // order 2.
                for (int i = 0; i < 2; i++) { lv.Items[0].Selected = true; typeof(fFoodOrder).GetMethod("lvHotProduct_MouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { lv, null }); }
                Control<Button>(o, "btOK").PerformClick();
            },
            [typeof(fServe)] = s => { Control<Button>(s, "btOrder0").PerformClick(); Control<Button>(s, "btOrder0").PerformClick(); Control<Button>(s, "btOK").PerformClick(); },
            [typeof(fTableFoodSelect)] = t => ClickTable(t, 4),
            [typeof(fChangeTableFood)] = c => { Control<Button>(c, "btAddAll").PerformClick(); Control<Button>(c, "btOK").PerformClick(); },
            // first the check bill (TableFoodCheck), then the payment
            [typeof(fSell)] = s =>
            {
                // The first fSell only prints the food invoice and returns without OK, which
                // leaves the check bill standing for the second Check.
                if (++iSell == 1) { Control<Button>(s, "btPrintFoodInvoice").PerformClick(); return; }
                foreach (var v in new[] { ("iSellSaveConfirm", 0), ("iSellPrintAsk", 2), ("iSellShowSaveFinish", 0) })
                    typeof(fSell).GetField(v.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s, v.Item2);
                Control<Button>(s, "btOK").PerformClick();
            },
        };
        List<string> messages;
        object served = null, check = null;
        using (RepairDetailTests.Answering(answers))
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                f.Show();
                Application.DoEvents();   // Shown draws the table map
                ClickTable(f, 3);
                Control<Button>(f, "btOrder").PerformClick();
                Control<Button>(f, "btServe").PerformClick();
                // Read here, before Change Table moves the order rows away from table 3.
                served = Scalar(myClass, "SELECT NumServe FROM TableFoodOrder WHERE ID = 3");
                // Change Table asks for the target through fTableFoodSelect (answered with table
                // 4) and then moves every line through fChangeTableFood.
                Control<Button>(f, "btChangeTable").PerformClick();
                ClickTable(f, 4);
                Control<Button>(f, "btCheck").PerformClick();
                // Read between the two Checks: the first wrote the check lines for table 4, and
                // the second pays them.
                check = Scalar(myClass, "SELECT SUM(SumPrice) FROM TableFoodCheckD WHERE BranchNumber = 1 AND ID = 4");
                Control<Button>(f, "btCheck").PerformClick();
            });
        Assert.True(messages.Count <= 1, string.Join("\n", messages));   // only the check bill's print may complain (it depends on this machine's printer)
        Assert.Equal(2m, Convert.ToDecimal(served));
        Assert.Equal(80m, Convert.ToDecimal(check));
        // The payment is a sale tied to table 4 for 80, with 2 plates in its lines.
        Assert.Equal(80m, Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Sell WHERE TableFoodID = 4")));
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM SellD WHERE PN = 5")));
        // the table is free again
        Assert.Equal(0, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM TableFoodOrder") ) + Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM TableFoodCheck")));
        // 1 is the status a free table reports; the split-bill test expects the same value once
        // everything is paid.
        Assert.Equal(1L, f.GetTableStatus(4));
        Assert.Equal("", Control<Label>(f, "lbTableNumber").Text);   // the paid table is no longer selected
        f.Close();
    }

    /// <summary>The table's order lines as "Item/SItem/PN/PSN/Number/NumServe;...".</summary>
    static string TableOrders(MyClass myClass)
    {
        // Formats table 3's lines in Item, SItem order. The decimal Number and NumServe are cast
        // to int, so a line of 2.0000 plates with 1 served reads 2/1.
        var lines = new List<string>();
        using (var c = new SqlConnection(myClass.ConnectionString))
        {
            c.Open();
            SqlDataReader rd = new SqlCommand("SELECT Item, SItem, PN, PSN, Number, NumServe FROM TableFoodOrder WHERE BranchNumber = 1 AND ID = 3 ORDER BY Item, SItem", c).ExecuteReader();
            while (rd.Read()) lines.Add(string.Join("/", rd.GetInt32(0), rd.GetInt32(1), rd.GetInt32(2), rd.GetInt32(3), (int)rd.GetDecimal(4), (int)rd.GetDecimal(5)));
        }
        return string.Join(";", lines);
    }

    /// <summary>
    /// Three plates on one line with 1 served, and 2 of them moved to table 4. The served count
    /// must follow the move exactly once, not be copied to both tables or dropped.
    /// </summary>
    [Fact]
    public void DishesMovedToAnotherTableTakeTheirServedCountWithThemOnce()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20m");
        myClass.BranchNumber = 1;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน", "Price1", 40m, "Status", DBNull.Value, "PicName", DBNull.Value);
            foreach (int iID in new[] { 3, 4 })
                OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", iID, "Name", "A" + iID, "MainTable", iID, "Status", DBNull.Value);
            // fried rice 3 times at table 3, 1 served
            OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Item", 1, "PN", 5, "Number", 3m, "LUnit", "จาน", "NumSPerLUnit", 1m, "NumServe", 1m, "OfficerNumber", 1, "LineText", DBNull.Value, "Comment", DBNull.Value);
        }
        // as fSellByTableFood's Change Table opens it: 2 of the 3 moved to table 4
        fChangeTableFood c = new fChangeTableFood { myClass = myClass, lLoginONumber = 1, m_lTableFoodID = 3, m_lTargetTableFoodID = 4 };
        StandIns.ClosingMessageBoxes(() =>
        {
            c.Show();
            // Each Add 1 moves one plate, so two clicks move 2 of the 3.
            Control<Button>(c, "btAdd1").PerformClick();
            Control<Button>(c, "btAdd1").PerformClick();
            Control<Button>(c, "btOK").PerformClick();
        });
        // the served one went with them: table 3 keeps 1 dish, not served
        Assert.Equal("1/0/5/0/1/0", TableOrders(myClass));
        // Table 4 gets Number 2 with NumServe 1. Table 3 kept 3 − 2 = 1 plate with 0 served, so
        // the total served is still 1.
        Assert.Equal("2.0000|1.0000", Scalar(myClass, "SELECT CAST(Number AS varchar) + '|' + CAST(NumServe AS varchar) FROM TableFoodOrder WHERE ID = 4"));
    }

    /// <summary>
    /// Three lines of one dish: 2 plates, 1 box worth 3 plates, then 1 plate. The bill merges lines
    /// only when their unit matches.
    /// </summary>
    [Fact]
    public void TableBillSumsTheSameDishOnlyWithinOneUnit()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20u");
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน", "Price1", 40m, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3", "MainTable", 3, "Status", DBNull.Value);
            // fried rice at table 3: 2 plates, a box of 3, then 1 plate more
            foreach (var line in new[] { (1, 2m, "จาน", 1m), (2, 1m, "กล่อง", 3m), (3, 1m, "จาน", 1m) })
                OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Item", line.Item1, "PN", 5, "Number", line.Item2, "LUnit", line.Item3, "NumSPerLUnit", line.Item4, "OfficerNumber", 1, "LineText", DBNull.Value, "Comment", DBNull.Value);
        }
        // as fSellByTableFood's Check opens the table's bill (mode 5); the branch sums the same dish, as it does by default
        fSell s = new fSell { iMode = 5, myClass = myClass, lLoginONumber = 1, m_lTableFoodID = 3, m_strTableFoodName = "A3" };
        StandIns.ClosingMessageBoxes(() => s.Show());
        // The plates sum to 2 + 1 = 3. The box stays its own row at 1, not folded into 6 plates by
        // its 3 per unit.
        Assert.Equal(new[] { "จาน 3", "กล่อง 1" }, s.ProductDataSet.Tables["Product"].Rows.Cast<System.Data.DataRow>().Select(r => r["LUnit"] + " " + Convert.ToDecimal(r["Number"]).ToString("0")));
        s.Close();
    }

    /// <summary>
    /// A line of half a plate in the split-bill dialog: one Add 1 must take 0.5, the whole line,
    /// not a full unit.
    /// </summary>
    [Fact]
    public void AddOneOnAHalfPortionInTheSplitBillTakesTheHalfOnly()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20h");
        myClass.BranchNumber = 1;
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน", "Price1", 40m, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3", "MainTable", 3, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Item", 1, "PN", 5, "Number", 0.5m, "LUnit", "จาน", "NumSPerLUnit", 1m, "OfficerNumber", 1, "LineText", DBNull.Value, "Comment", DBNull.Value);
        }
        // as fSellByTableFood's Check Separate opens it; the amount chosen is what fSell bills
        fTableFoodCheckSeparate d = new fTableFoodCheckSeparate { myClass = myClass, lLoginONumber = 1, m_lTableFoodID = 3, m_strTableFoodName = "A3" };
        StandIns.ClosingMessageBoxes(() =>
        {
            d.Show();
            Control<Button>(d, "btAdd1").PerformClick();
        });
        // NumSell is what the split carries to fSell, and it is capped at the line's 0.5.
        Assert.Equal(0.5m, Convert.ToDecimal(d.ProductDataSet.Tables["Product"].Rows[0]["NumSell"]));
        d.Close();
    }

    /// <summary>
    /// Table 3 has 3 plates over two lines (2 served) and a drinks set with its sub-line. The bill
    /// is split twice, and the joined-table list is paged in between.
    /// </summary>
    [Fact]
    public void TableBillIsSplitAndEachPartPaidTakesItsDishesOffTheTable()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20s");
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "ข้าวผัด", "SUnit", "จาน", "Price1", 40m, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 6, "Name", "น้ำ", "SUnit", "ขวด", "Price1", 15m, "Status", DBNull.Value, "PicName", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "ProductSet", "PSN", 7, "Name", "ชุดน้ำ", "Price1", 25m, "Unit", "ชุด", "Barcode", DBNull.Value, "PicName", DBNull.Value, "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "ProductSetDetail", "PSN", 7, "Item", 1, "PN", 6, "Number", 2m, "LUnit", "ขวด", "NumSPerLUnit", 1m);
            foreach (int iPN in new[] { 5, 6 })
                OutsideLibrariesTests.InsertRow(conn, "Stock", "BranchNumber", 1, "BillType", 0, "BillNumber", iPN, "PN", iPN, "NumberNS", 10m, "Number", 10m, "BuyPrice", 10m, "CanUseTime", new DateTime(2000, 1, 1));
            OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", 3, "Name", "A3", "MainTable", 3, "Status", DBNull.Value);
            // as fFoodOrder writes them: fried rice twice (2 served, then 1 more), a drinks set (head line, its bottles on a sub-line)
            OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Item", 1, "PN", 5, "Number", 2m, "LUnit", "จาน", "NumSPerLUnit", 1m, "NumServe", 2m, "OfficerNumber", 1, "LineText", DBNull.Value, "Comment", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Item", 2, "PN", 5, "Number", 1m, "LUnit", "จาน", "NumSPerLUnit", 1m, "OfficerNumber", 1, "LineText", DBNull.Value, "Comment", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Type", 1, "Item", 3, "PSN", 7, "LineText", "ชุดน้ำ", "Number", 1m, "LUnit", "ชุด", "NumSPerLUnit", 1m, "OfficerNumber", 1, "Comment", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "TableFoodOrder", "BranchNumber", 1, "ID", 3, "Type", 1, "Item", 3, "SItem", 1, "PN", 6, "Number", 2m, "LUnit", "ขวด", "NumSPerLUnit", 1m, "OfficerNumber", 1, "LineText", DBNull.Value, "Comment", DBNull.Value);
        }
        fSellByTableFood f = new fSellByTableFood { myClass = myClass, lLoginONumber = 1 };
        // Counts the split dialogs: the first takes two plates, and the second takes everything
        // left.
        int iSplit = 0;
        var answers = new Dictionary<Type, Action<Form>>
        {
            // first two of the three fried rice (one line in the dialog), then all that is left
            [typeof(fTableFoodCheckSeparate)] = d =>
            {
                if (++iSplit == 2) { Control<Button>(d, "btAddAll").PerformClick(); Control<Button>(d, "btOK").PerformClick(); return; }
                var grid = Control<Janus.Windows.GridEX.GridEX>(d, "dtGProduct");
                // Picks the fried-rice row; the dialog merges its two lines, so either matching
                // row holds all 3.
                for (int i = 0; i < grid.RowCount; i++) if (Convert.ToInt32(grid.GetRow(i).Cells["PN"].Value) == 5) grid.Row = i;
                Control<Button>(d, "btAdd1").PerformClick();
                Control<Button>(d, "btAdd1").PerformClick();
                Control<Button>(d, "btOK").PerformClick();
            },
            [typeof(fSell)] = s =>
            {
                foreach (var v in new[] { ("iSellSaveConfirm", 0), ("iSellPrintAsk", 2), ("iSellShowSaveFinish", 0) })
                    typeof(fSell).GetField(v.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s, v.Item2);
                Control<Button>(s, "btOK").PerformClick();
            },
        };
        List<string> messages;
        string afterFirst = null;
        long statusAfterFirst = 0;
        int iPerPage = 0;
        string[] astrPages = null;
        // a page of the joined-tables list: its page box and the IDs it shows
        Func<string> connectPage = () => Control<ComboBox>(f, "cbConnectTablePage").Text + " " + string.Join(",", Control<ListView>(f, "lvConnectTable").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        using (RepairDetailTests.Answering(answers))
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                f.Show();
                Application.DoEvents();
                ClickTable(f, 3);
                // table 3 joined to a page of tables (IDs 10 ...): with itself, its list is one longer than a page
                iPerPage = (int)typeof(fSellByTableFood).GetField("m_iNumConnectTablePerPage", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
                {
                    conn.Open();
                    // Joins iPerPage more tables (IDs 10 upward) to table 3. With table 3 itself,
                    // the list is one longer than a page and spans two pages.
                    for (int i = 10; i <= 10 + iPerPage - 1; i++)
                        OutsideLibrariesTests.InsertRow(conn, "TableFood", "BranchNumber", 1, "ID", i, "Name", "B" + i, "MainTable", 3, "Status", DBNull.Value);
                }
                // Clicked again so the map reloads table 3 with its new joined tables.
                ClickTable(f, 3);
                string strFirst = connectPage();
                Control<Button>(f, "btConnectTableNext").PerformClick();
                string strNext = connectPage();
                Control<Button>(f, "btConnectTablePre").PerformClick();
                string strBack = connectPage();
                // Picking index 1 in the page box jumps straight to page 2.
                Control<ComboBox>(f, "cbConnectTablePage").SelectedIndex = 1;
                astrPages = new[] { strFirst, strNext, strBack, connectPage() };
                Control<Button>(f, "btCheckSeparate").PerformClick();
                afterFirst = TableOrders(myClass);
                statusAfterFirst = f.GetTableStatus(3);
                ClickTable(f, 3);
                Control<Button>(f, "btCheckSeparate").PerformClick();
            });
        Assert.Empty(messages);
        // the list's first page, the next, back, and the page picked in its box
        string strPage1 = "1/2 " + string.Join(",", new[] { 3 }.Concat(Enumerable.Range(10, iPerPage - 1)));
        string strPage2 = "2/2 " + (9 + iPerPage);
        Assert.Equal(new[] { strPage1, strPage2, strPage1, strPage2 }, astrPages);
        // the served two are paid: the first line goes, the rest and the set (with its sub-line) move up
        Assert.Equal("1/0/5/0/1/0;2/0/0/7/1/0;2/1/6/0/2/0", afterFirst);
        // One plate and the set are still unpaid, so the table is not free yet.
        Assert.NotEqual(1L, statusAfterFirst);
        // The first sale is 2 × 40 = 80, and the second is 40 for the last plate + 25 for the set
        // = 65.
        Assert.Equal("80.00;65.00", string.Join(";", new[] { 1, 2 }.Select(n => Convert.ToDecimal(Scalar(myClass, "SELECT TotalPrice FROM Sell WHERE TableFoodID = 3 AND SellNumber = " + n)).ToString("0.00"))));
        Assert.Equal(3m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM SellD WHERE PN = 5")));
        // The set's two bottles are billed as sub-lines under the set, not as a separate product
        // line.
        Assert.Equal(2m, Convert.ToDecimal(Scalar(myClass, "SELECT SUM(Number) FROM SellD WHERE PN = 6 AND SItem > 0")));
        // all paid: the table is free
        Assert.Equal("", TableOrders(myClass));
        Assert.Equal(1L, f.GetTableStatus(3));
        f.Close();
    }

    /// <summary>
    /// A zone and a table are added through their list forms' dialogs, and then the table is
    /// renamed through Edit, which must keep its zone.
    /// </summary>
    [Fact]
    public void ZoneAndTableAreAddedThroughTheirDialogsAndListed()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20");
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        // as Data > Restaurant Extended > Table Food Zone and > Table Food open them
        fTableFoodZone fZone = new fTableFoodZone { myClass = myClass };
        fTableFood fTable = new fTableFood { myClass = myClass, lLoginONumber = 1 };
        var answers = new Dictionary<Type, Action<Form>>
        {
            // an empty name is refused; then the zone; the add dialogs stay open for the next one and are closed
            [typeof(fTableFoodZoneAddEdit)] = z => { Control<Button>(z, "btOK").PerformClick(); Control<TextBox>(z, "tbName").Text = "Garden"; Control<Button>(z, "btOK").PerformClick(); },
            [typeof(fTableFoodAddEdit)] = t => { Control<TextBox>(t, "tbName").Text = "G1"; Control<ComboBox>(t, "cbTableFoodZone").SelectedValue = 1; Control<Button>(t, "btOK").PerformClick(); },
        };
        List<string> messages;
        using (RepairDetailTests.Answering(answers))
            messages = StandIns.ClosingMessageBoxes(() =>
            {
                fZone.Show();
                Control<Button>(fZone, "btAdd").PerformClick();
                fTable.Show();
                Control<Button>(fTable, "btAdd").PerformClick();
            });
        // Only the zone dialog's empty-name refusal; the table's save raises no box.
        Assert.Equal(new[] { "กรุณาป้อนชื่อโซนโต๊ะอาหารก่อนกดปุ่ม OK!" }, messages);
        Assert.Equal(1, fZone.dtGTableFoodZone.RowCount);
        Assert.Equal("Garden", fZone.dtGTableFoodZone.GetRow(0).Cells["Name"].Value);
        Assert.Equal(1, fTable.dtGTableFood.RowCount);
        Assert.Equal("Garden", fTable.dtGTableFood.GetRow(0).Cells["ZoneName"].Value);
        // Checks in the database that the table was saved as its own main table, still in use, and
        // joined to the zone named Garden.
        Assert.Equal("G1", Convert.ToString(Scalar(myClass, "SELECT RTRIM(TableFood.Name) FROM TableFood INNER JOIN TableFoodZone ON TableFood.ZoneID = TableFoodZone.ID WHERE TableFood.MainTable = TableFood.ID AND TableFood.Status IS NULL AND TableFoodZone.Name = 'Garden'")));
        // Edit opens on the table's zone and a renamed table keeps it (with a long the list selected nothing: ZoneID 0)
        string strZoneShown = null;
        // The answer captures the zone shown in the edit dialog before renaming, which shows that
        // Edit opened on the table's own zone.
        using (RepairDetailTests.Answering(new Dictionary<Type, Action<Form>> { [typeof(fTableFoodAddEdit)] = t => { strZoneShown = Control<ComboBox>(t, "cbTableFoodZone").Text; Control<TextBox>(t, "tbName").Text = "G1-window"; Control<Button>(t, "btOK").PerformClick(); } }))
            messages = StandIns.ClosingMessageBoxes(() => Control<Button>(fTable, "btEdit").PerformClick());
        Assert.Equal(new[] { "แก้ไขรายการเสร็จเรียบร้อยแล้ว" }, messages);
        Assert.Equal("Garden", strZoneShown);
        Assert.Equal("G1-window", Convert.ToString(fTable.dtGTableFood.GetRow(0).Cells["Name"].Value));
        Assert.Equal("Garden", fTable.dtGTableFood.GetRow(0).Cells["ZoneName"].Value);
        // ZoneID is still 1 after the rename, so the edit kept the table in Garden rather than
        // clearing the zone.
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT TableFood.ZoneID FROM TableFood WHERE RTRIM(TableFood.Name) = 'G1-window'")));
        fZone.Close();
        fTable.Close();
    }
}
