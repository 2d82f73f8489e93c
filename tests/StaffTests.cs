/*
 * Works through officer upkeep on a new store database: adding an officer from the list form,
 * editing it through the list's Edit button, giving it a user name and password, and checking that
 * the confirm dialog accepts them. Each step of the first test builds on the one before. Officer 2
 * is the one added, its grid row is the one edited, and the pair set for it must be the one
 * accepted. A second test sets and then clears an officer's search limit in days. Results are read
 * both from the forms and straight from the tables through Scalar.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;
using ZenviTra;

/// <summary>003 ZenviTra: officers (Data > Officer) on a store database on the SQL stand-in.</summary>
public class StaffTests
{
    /// <summary>
    /// The true argument searches nested containers too, and the first match is taken. A name with
    /// no match throws at [0].
    /// </summary>
    static T Control<T>(Form f, string strName) where T : Control => (T)f.Controls.Find(strName, true)[0];

    /// <summary>
    /// Opens a new connection for each query and returns the first column of the first row, so it
    /// sees only data that has been committed.
    /// </summary>
    static object Scalar(MyClass myClass, string strSql)
    {
        using (SqlConnection conn = new SqlConnection(myClass.ConnectionString))
        {
            conn.Open();
            return new SqlCommand(strSql, conn).ExecuteScalar();
        }
    }

    [Fact]
    public void OfficerAddedWithAUserNameAndPasswordCanConfirmWithThem()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtstaff");
        // Branch 1 is the branch that the new officer is expected to be linked to in
        // OfficerBranch.
        myClass.BranchNumber = 1;
        myClass.LoadOfficerAccessLevel(1);   // as fMain after the log-in: Admin's rights (fOfficer's Edit)
        fOfficer fList = new fOfficer { myClass = myClass, lLoginONumber = 1 };
        // The list is opened first so that it can be the add dialog's fParent. After the add, its
        // grid should show exactly one row, officer 2.
        Assert.Empty(StandIns.ClosingMessageBoxes(() => fList.Show()));
        // fOfficer.btAdd_Click
        fOfficerAddEdit fAdd = new fOfficerAddEdit { iMode = 0, fParent = fList, lLoginONumber = 1, myClass = myClass };
        var messages = StandIns.ClosingMessageBoxes(() =>
        {
            fAdd.Show();
            fAdd.tbName.Text = "Somchai";
            // Index 1 is read back by the edit dialog, and the index set there is what the Sex
            // column later holds: 0 is stored as 0.
            fAdd.cbSex.SelectedIndex = 1;
            fAdd.tbSalary.Text = "12000";
            Control<Button>(fAdd, "btOK").PerformClick();
        });
        Assert.Equal(new[] { "โปรแกรมได้ทำการ เพิ่มข้อมูลพนักงาน เสร็จเรียบร้อยแล้ว." }, messages);
        Assert.Equal(1, fList.dtGOfficer.RowCount);
        Assert.Equal(2, Convert.ToInt32(fList.dtGOfficer.GetRow(0).Cells["OfficerNumber"].Value));
        Assert.Equal(12000m, Convert.ToDecimal(Scalar(myClass, "SELECT Salary FROM Officer WHERE Name = 'Somchai'")));
        Assert.Equal(1, Convert.ToInt32(Scalar(myClass, "SELECT COUNT(*) FROM OfficerBranch WHERE OfficerNumber = 2 AND BranchNumber = 1")));

        // fOfficer's Edit: the dialog opens with the officer's sex selected; sex and name changed
        int iSexShown = -1;
        // While Answering is in force, the fOfficerAddEdit that Edit opens is handed to this
        // handler. It records the sex shown, changes sex and name, and presses OK. If the handler
        // never runs, iSexShown stays -1 and the check fails.
        var answers = new System.Collections.Generic.Dictionary<Type, Action<Form>> { [typeof(fOfficerAddEdit)] = d => { fOfficerAddEdit e = (fOfficerAddEdit)d; iSexShown = e.cbSex.SelectedIndex; e.cbSex.SelectedIndex = 0; e.tbName.Text = "Somsak"; Control<Button>(e, "btOK").PerformClick(); } };
        // Row 0 is officer 2, so Edit acts on the officer just added.
        fList.dtGOfficer.Row = 0;
        using (RepairDetailTests.Answering(answers))
            Assert.Empty(StandIns.ClosingMessageBoxes(() => Control<Button>(fList, "btEdit").PerformClick()));
        Assert.Equal(1, iSexShown);
        // RTRIM keeps any trailing padding of Name out of the compared text.
        Assert.Equal("0 Somsak", Convert.ToString(Scalar(myClass, "SELECT CAST(Sex AS VARCHAR) + ' ' + RTRIM(Name) FROM Officer WHERE OfficerNumber = 2")));

        // fOfficer.bSetUserNamePassword_Click: a mistyped confirmation is refused, then the pair is saved
        fSetUserNamePassword fSet = new fSetUserNamePassword { lLoginONumber = 1, myClass = myClass };
        messages = StandIns.ClosingMessageBoxes(() =>
        {
            // The label gives the officer the dialog acts on, so it is filled before Show.
            fSet.lbOfficerNumber.Text = "2";
            fSet.Show();
            Control<TextBox>(fSet, "tbUserName").Text = "somchai";
            Control<TextBox>(fSet, "tbPassword").Text = "pw1";
            Control<TextBox>(fSet, "tbConfirmPassword").Text = "pw2";
            Control<Button>(fSet, "btOK").PerformClick();
            // The mismatched confirmation must leave PW at 0, so nothing has been stored.
            Assert.Equal(0m, Convert.ToDecimal(Scalar(myClass, "SELECT PW FROM Officer WHERE OfficerNumber = 2")));
            Control<TextBox>(fSet, "tbConfirmPassword").Text = "pw1";
            Control<Button>(fSet, "btOK").PerformClick();
        });
        // Two messages are expected: one for the refused attempt and one for the accepted one.
        Assert.Equal(2, messages.Count);
        Assert.Equal(DialogResult.OK, fSet.DialogResult);

        // the supervisor check that fLogIn's rules make (user name, password, branch) now knows officer 2
        fConfirmUserNamePassword fConfirm = new fConfirmUserNamePassword { myClass = myClass };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fConfirm.Show();
            Control<TextBox>(fConfirm, "tbUserName").Text = "somchai";
            Control<TextBox>(fConfirm, "tbPassword").Text = "pw1";
            Control<Button>(fConfirm, "btOK").PerformClick();
        }));
        // The dialog returns the number of the officer that the typed name and password belong to.
        Assert.Equal(2, fConfirm.m_lLoginONumberReturn);
        fList.Close();
    }

    [Fact]
    public void SearchLimitOfAnOfficerIsWhatTheSalesListReadsBack()
    {
        MyClass myClass = StandIns.NewStoreDatabase("zvtlimit");
        fOfficerSetLimitSearch fLimit = new fOfficerSetLimitSearch { m_lEditOficerNumber = 1, lLoginONumber = 1, myClass = myClass };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fLimit.Show();
            Control<CheckBox>(fLimit, "cbNoLimitSell").Checked = false;
            Control<TextBox>(fLimit, "tbNumDaysSell").Text = "30";
            Control<Button>(fLimit, "btOK").PerformClick();
        }));
        // The limit is read from the loaded data set, so that set is reloaded after each save
        // before the value is checked.
        myClass.LoadOfficerLimitSearchDataSet(1);
        Assert.Equal(30, myClass.GetLimitSearchOfficer(1));
        // unlimited again: no row, which the sales list reads as -1
        fLimit = new fOfficerSetLimitSearch { m_lEditOficerNumber = 1, lLoginONumber = 1, myClass = myClass };
        Assert.Empty(StandIns.ClosingMessageBoxes(() =>
        {
            fLimit.Show();
            // Reopening the dialog should show the 30 days just stored.
            Assert.Equal("30", Control<TextBox>(fLimit, "tbNumDaysSell").Text);
            Control<CheckBox>(fLimit, "cbNoLimitSell").Checked = true;
            Control<Button>(fLimit, "btOK").PerformClick();
        }));
        myClass.LoadOfficerLimitSearchDataSet(1);
        Assert.Equal(-1, myClass.GetLimitSearchOfficer(1));
    }
}
