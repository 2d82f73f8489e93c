/*
 * Drives the repair-detail form through its buttons against a fresh store database, then checks
 * the message texts it raises, its grid and the Repair row it writes. The first test searches,
 * presses the receive-list print with no row chosen and clears the ID box. The second takes one
 * claim through add, send to supplier, receive back and return. A timer-driven helper answers the
 * modal forms each button opens. Both tests give the form its database and login number before
 * Show, and reach its controls by name through C.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class RepairDetailTests
{
    /// <summary>
    /// Finds the named control anywhere in the form's control tree, since the search covers all
    /// children, and casts it. If nothing matches, indexing the empty result throws.
    /// </summary>
    static T C<T>(Form f, string n) where T : Control => (T)f.Controls.Find(n, true)[0];

    [Fact]
    public void RepairDetailLoadsAndReceiveListNeedsRows()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtrdet");
        // The database and login officer are set in the object initializer, so both are in place
        // before Show runs.
        fRepairDetail f = new fRepairDetail { myClass = myClass, lLoginONumber = 1 };
        var msgs = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            C<Button>(f, "btSearch").PerformClick();
            // The one message asserted below is expected from this press, made while no grid row
            // is chosen; its text names this button.
            C<Button>(f, "btPrintReceiveList").PerformClick();
            // Searching with the ID box emptied is expected to leave "0" in it, as the assertion
            // after the run checks.
            C<TextBox>(f, "tbRepairID").Text = "";
            C<Button>(f, "btSearch").PerformClick();
        });
        Assert.Equal(new[] { "กรุณาเลือกรายการในตาราง รายการของซ่อม ที่เป็นของลูกค้ารายเดียวกัน\nก่อนกดปุ่ม Print Receive List For Customer" }, msgs);
        Assert.Equal("0", C<TextBox>(f, "tbRepairID").Text);
        // Builds the language table and lets the form add its texts for language 2; at least 28
        // rows must exist afterwards.
        var ds = new System.Data.DataSet(); myClass.InitLangDataSet(ds); f.LoadDefaultLang(2, ds);
        Assert.True(ds.Tables[0].Rows.Count >= 28);
    }

    /// <summary>Answers each modal dialog of a listed type that opens from now on, once it shows (after the Tick has returned and its Shown has run, so its own dialogs get answered too); one that stays open after its answer is cancelled, so the test never waits.</summary>
    internal static Timer Answering(Dictionary<Type, Action<Form>> answers)
    {
        HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());   // forms that earlier tests left open are not answered
        // A WinForms timer ticks on the UI thread, so the handler can read and change forms
        // directly; 100 ms keeps each dialog's wait short.
        Timer t = new Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            // The answers are looked up by exact runtime type, so a subclass of a listed form is
            // not answered. g holds the form for the posted delegate, and seen.Add both skips
            // forms open at the start and stops a dialog that stays visible from being answered
            // again on later ticks.
            foreach (Form f in Application.OpenForms)
                if (f.Visible && answers.ContainsKey(f.GetType()) && seen.Add(f)) { Form g = f; g.BeginInvoke(new Action(() => { try { Application.DoEvents(); answers[g.GetType()](g); } finally { if (g.Visible && g.DialogResult == DialogResult.None) g.DialogResult = DialogResult.Cancel; } })); }
        };
        t.Start();
        // The caller owns the timer; disposing it, as the using block below does, stops it and so
        // stops the answering.
        return t;
    }

    [Fact]
    public void ClaimIsReceivedSentToSupplierReceivedBackAndReturnedToTheCustomer()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtb20");
        // Branch 1 and officer 1's access level are loaded before the form opens; the query at the
        // end reads branch 1.
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Customer 7, supplier 3 and product 5 are the numbers the fRepair answer writes into
            // its fields, so the saved repair points at these rows.
            OutsideLibrariesTests.InsertRow(conn, "Customer", "CustomerNumber", 7, "Name", "Somsri", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Supplier", "SupplierNumber", 3, "Name", "Acme", "Status", DBNull.Value);
            OutsideLibrariesTests.InsertRow(conn, "Product", "PN", 5, "Name", "Printer", "SUnit", "เครื่อง", "Status", DBNull.Value);
        }
        fRepairDetail f = new fRepairDetail { myClass = myClass, lLoginONumber = 1 };
        var answers = new Dictionary<Type, Action<Form>>
        {
            // fRepair: the customer, supplier and product as their pickers hand them back
            [typeof(fRepair)] = r =>
            {
                // The form's private number fields are set by reflection in place of its picker
                // dialogs. The values are long, because SetValue needs a value of the field's own
                // type.
                foreach (var v in new[] { ("lCustomerNumber", 7L), ("lSupplierNumber", 3L), ("lPN", 5L) })
                    typeof(fRepair).GetField(v.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(r, v.Item2);
                C<TextBox>(r, "tbSymtom").Text = "paper jam";
                C<TextBox>(r, "tbVoidSupplier").Text = "1 year";
                C<TextBox>(r, "tbVoidShop").Text = "6 months";
                C<Button>(r, "btOK").PerformClick();
            },
            [typeof(fRepairReceiveReturn)] = d =>
            {
                // Only mode 2 gets a money amount; the 300 typed here is what MoneyReturn and
                // MoneyReceive are checked for afterwards.
                if (((fRepairReceiveReturn)d).iMode == 2) C<TextBox>(d, "tbMoneyReceive").Text = "300";
                C<Button>(d, "btOK").PerformClick();
            },
            [typeof(fWarningMessage)] = w => C<Button>(w, "btOK").PerformClick(),
        };
        List<string> msgs;
        // Dialogs are answered only while this using block lasts.
        using (Answering(answers))
            msgs = StandIns.ClosingMessageBoxes(() =>
            {
                f.Show();
                C<Button>(f, "btAdd").PerformClick();
                Assert.Equal(1, f.dtG01.RowCount);
                // A row must be chosen before the status buttons act, so row 0, the one repair
                // added, is selected first.
                f.dtG01.Row = 0;
                C<Button>(f, "btSendToSupplier").PerformClick();
                C<Button>(f, "btReceiveFromSupplier").PerformClick();
                C<Button>(f, "btReturn").PerformClick();
                C<Button>(f, "btSearch").PerformClick();
            });
        string done = "บันทึกรายการเสร็จเรียบร้อยแล้ว";
        // The five texts fit one save notice for Add followed by its print question, then one save
        // notice for each of the three status buttons.
        Assert.Equal(new[] { done, "คุณต้องการ พิมพ์ใบรับซ่อมให้ลูกค้าหรือไม่ ?", done, done, done }, msgs);
        Assert.Equal(1, f.dtG01.RowCount);
        // Status 4 is expected after all four steps, both in the grid and in the table.
        Assert.Equal(4, Convert.ToInt32(f.dtG01.GetRow(0).Cells["RepairStatus"].Value));
        Assert.Equal(300m, Convert.ToDecimal(f.dtG01.GetRow(0).Cells["MoneyReturn"].Value));
        Assert.Equal("Somsri", f.dtG01.GetRow(0).Cells["CustomerName"].Value);
        f.Close();
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // Status IS NULL keeps only rows not cancelled; ID 1 in branch 1 is the repair the Add
            // created.
            SqlDataReader rd = new SqlCommand("SELECT RepairStatus, MoneyReceive, SupplierNumber FROM Repair WHERE Branch = 1 AND ID = 1 AND Status IS NULL", conn).ExecuteReader();
            Assert.True(rd.Read());
            Assert.Equal(4, rd.GetInt32(0));
            Assert.Equal(300m, rd.GetDecimal(1));
            Assert.Equal(3, rd.GetInt32(2));
        }
    }
}
