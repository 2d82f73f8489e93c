using System;
using System.Data;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Report > Report LogIn LogOut Time: the log-ins of a period (table LogInOutRec, which MyClass.SaveLogInTime and the log-out write): officer, branch, in and out.
    /// </summary>
    public partial class fReportLogInLogOutTime : Form
    {
        public MyClass myClass;
        public long lLoginONumber = 0;
        public DataSet ReportDataSet = new DataSet();
        public fReportLogInLogOutTime()
        {
            InitializeComponent();
        }

        private void fReportLogInLogOutTime_Load(object sender, EventArgs e)
        {
            // The period follows the server clock, so every client opens on the same month: from
            // the 1st of the server's month to the server's date.
            DateTime dt = myClass.GetServerDateTime();
            dpStartDate.Value = new DateTime(dt.Year, dt.Month, 1);
            dpEndDate.Value = dt.Date;
            SearchClick();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form whichever control has the focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void SearchClick()
        {
            this.Cursor = Cursors.WaitCursor;
            // The end bound is exclusive and one day past the end date, so the whole last day
            // counts: an end date of 15 March gives LogInTime < 16 March 00:00.
            if (ReportQuery.Fill(myClass, ReportDataSet, "Report", "SELECT LogInOutRec.LogInTime,LogInOutRec.LogOutTime,LogInOutRec.BranchNumber,LogInOutRec.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName' FROM LogInOutRec LEFT OUTER JOIN Officer ON LogInOutRec.OfficerNumber = Officer.OfficerNumber WHERE LogInOutRec.LogInTime >= @p0 AND LogInOutRec.LogInTime < @p1 ORDER BY LogInOutRec.LogInTime ASC", dpStartDate.Value.Date, dpEndDate.Value.Date.AddDays(1)))
            {
                ReportQuery.Bind(myClass, dtG01, lbNumberItems, ReportDataSet.Tables["Report"], new[] { "LogInTime", "เวลาเข้า", "LogOutTime", "เวลาออก", "BranchNumber", "สาขา", "OfficerNumber", "รหัสพนักงาน", "OfficerName", "พนักงาน" });
            }
            this.Cursor = Cursors.Default;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
