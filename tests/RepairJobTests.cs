/*
 * Opens the repair-job list, saves one job through the add/edit form in add mode, and checks the
 * list, the RepairJob row and the bill-number counter. The add form is given the list as fParent,
 * the same database and the same login officer. It is filled through its public text boxes before
 * OK is pressed.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

public class RepairJobTests
{
    /// <summary>
    /// Looks a control up by name through all nested containers and casts it; throws when none
    /// matches.
    /// </summary>
    static T C<T>(Form f, string n) where T : Control => (T)f.Controls.Find(n, true)[0];

    [Fact]
    public void AddedRepairJobIsWrittenAndListed()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtrjob");
        fRepairJob f = new fRepairJob { myClass = myClass, lLoginONumber = 1 };
        var msgs = StandIns.ClosingMessageBoxes(() =>
        {
            f.Show();
            fRepairJobAddEdit a = new fRepairJobAddEdit { fParent = f, iMode = 0, myClass = myClass, lLoginONumber = 1 };
            a.Show();
            a.tbCustomerName.Text = "Somchai";
            a.tbProductDetail.Text = "Notebook";
            a.tbSymptom.Text = "no power";
            a.tbCostRepair.Text = "500";
            C<Button>(a, "btOK").PerformClick();
            // Searching reloads the list, so the saved job must show as its single row.
            C<Button>(f, "btSearch").PerformClick();
        });
        Assert.Empty(msgs);
        Assert.Equal(1, f.dtG01.RowCount);
        Assert.Equal("Notebook", f.dtG01.GetRow(0).Cells["ProductDetail"].Value);
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            // The job must be stored once, with JobStatus 0, the state a newly added job is
            // expected to have.
            SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM RepairJob WHERE CustomerName = 'Somchai' AND JobStatus = 0", conn);
            Assert.Equal(1, Convert.ToInt32(cmd.ExecuteScalar()));
            // no number typed, REPAIR009 1 (a new store's default): the number of the Repair Job rule (bill type 4: the year's two digits, seven digits), which moves on
            Assert.Equal((DateTime.Now.Year % 100).ToString("00") + "0000001", Convert.ToString(new SqlCommand("SELECT RTRIM(BillNumber) FROM RepairJob", conn).ExecuteScalar()));
            // After the first bill, NextNumber 2 shows that the run for bill type 4 in branch 1
            // moved on by one.
            Assert.Equal(2, Convert.ToInt32(new SqlCommand("SELECT NextNumber FROM BillNumberRun WHERE BillType = 4 AND BranchNumber = 1", conn).ExecuteScalar()));
        }
    }
}
