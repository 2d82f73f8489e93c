/*
 * Holds the form for editing a single day's work record: clock-in and clock-out times and IPs,
 * leave status, weekly-holiday flag, scheduled start and end, four minute allowances, and a
 * comment. Each numeric box is cleaned when it loses focus, and MakeTrueValue cleans all of them
 * again at the start of a save. btOK_Click then runs in stages guarded by one flag: it checks that
 * start and end differ, opens a connection and transaction, sends a single UPDATE, and
 * recalculates the day through fWorkCalendarCreateEdit on the same command. Only after a commit is
 * the parent grid row overwritten in memory. The Enter key moves focus through the fields in a
 * fixed loop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using ZenviTra.Properties;

namespace ZenviTra
{
    /// <summary>
    /// Edits one officer's WorkCalendar row for one day. The caller sets myClass, fParent,
    /// lLoginONumber, m_lOfficerNumber and dtWorkDate before showing the form. Saving writes the
    /// row, recalculates the day in the same transaction, and then patches the parent grid's
    /// current row.
    /// </summary>
    public class fWorkCalendarEditSingleDay : Form
    {
        /// <summary>
        /// Supplies the connection string for saving and the CheckNumber key filter used by every
        /// numeric box, so it must be set before the user types or presses OK.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and the check in Dispose skips
        /// it.
        /// </summary>
        private IContainer components = null;

        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label31;
        private Label label32;
        private Label label30;
        private Label label29;
        private Label label21;
        private Label label20;
        private Label label2;
        private Label label3;
        private Label lbWorkDate;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label9;
        private Label label10;
        private Label label11;
        private Button btCancel;
        private Button btOK;

        /// <summary>
        /// These controls are public, and the save path reads whatever text and checked state they
        /// hold when OK is pressed.
        /// </summary>
        public CheckBox cbClockIn;
        public CheckBox cbClockOut;
        public TextBox tbClockOutMaxOT;
        public TextBox tbClockOutCanEarly;
        public TextBox tbClockInCanLate;
        public TextBox tbClockInMaxBT;
        public TextBox tbEndMin;
        public TextBox tbEndHour;
        public TextBox tbStartMin;
        public TextBox tbStartHour;
        public CheckBox cbWeeklyHoliday;
        public TextBox tbClockInMin;
        public TextBox tbClockInHour;
        public TextBox tbClockInIP;
        public TextBox tbClockOutIP;
        public TextBox tbClockOutMin;
        public TextBox tbClockOutHour;
        public TextBox tbComment;
        private Label label1;
        public ComboBox cbLeaveStatus;
        private PictureBox pbHelpLeaveStatus;
        private Label lbHelpLeaveStatus;
        /// <summary>
        /// Used after a successful save to reach the parent's dataset and grid. It must be set
        /// before OK is pressed.
        /// </summary>
        public fWorkCalendar fParent = null;
        /// <summary>
        /// Written to UONumber in the UPDATE and, as text, into the grid row's UOName column after
        /// a successful save.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Picks the row in the UPDATE's WHERE clause and is passed to CalculateWorkDay, so both
        /// act on the same officer.
        /// </summary>
        public long m_lOfficerNumber = 0;
        /// <summary>
        /// Only the date part is used, both for the stored times and for picking the row.
        /// </summary>
        public DateTime dtWorkDate = DateTime.Now;

        public fWorkCalendarEditSingleDay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads, so dtWorkDate must already be set by then or the header
        /// shows the default value, which is the time the form was created.
        /// </summary>
        private void fWorkCalendarEditSingleDay_Load(object sender, EventArgs e)
        {
            // Day and month names follow the current culture.
            lbWorkDate.Text = dtWorkDate.ToString("(ddd) dd MMMM yyyy");
        }

        /// <summary>
        /// Checking msg.WParam instead of keyData ignores modifier bits, so Escape also closes the
        /// dialog while Shift or Ctrl is held.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the dialog without saving, even while a text box has focus.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                // Returning true marks the key as handled, so the focused control never receives
                // the Escape.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Closes without opening a connection, so neither the database nor the parent grid
        /// changes.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Turns the text into an hour string. Text that is not a number becomes "0", values above
        /// 23 become "23", and leading zeros are dropped. Examples: "25" gives "23", "" gives "0",
        /// "07" gives "7".
        /// </summary>
        private string CheckHour(string StringIn)
        {
            int iValue = 0;
            string strReturn = "";

            // Convert.ToInt32 throws on empty or non-numeric text, and the bare catch turns any
            // such failure into 0.
            try
            {
                iValue = Convert.ToInt32(StringIn);
            }
            catch
            {
                iValue = 0;
            }

            if (iValue > 23)
            {
                iValue = 23;
            }

            // The integer's own string form is what removes leading zeros, so a value round-trips
            // to a canonical text that the start/end comparison in btOK_Click relies on.
            strReturn = iValue.ToString();
            return strReturn;
        }

        /// <summary>
        /// Same rule as CheckHour with a ceiling of 59. Examples: "75" gives "59", "ab" gives "0",
        /// "05" gives "5".
        /// </summary>
        private string CheckMin(string StringIn)
        {
            int iValue = 0;
            string strReturn = "";

            // Empty text throws here as well and becomes "0"; for example, a cleared minute box is
            // saved as minute 0.
            try
            {
                iValue = Convert.ToInt32(StringIn);
            }
            catch
            {
                iValue = 0;
            }

            if (iValue > 59)
            {
                iValue = 59;
            }

            strReturn = iValue.ToString();
            return strReturn;
        }

        /// <summary>
        /// Applies the same rules as the individual Leave handlers to every box in one pass.
        /// btOK_Click calls it first, so fields the user never visited are normalized too.
        /// </summary>
        private void MakeTrueValue()
        {
            // clock in
            tbClockInHour.Text = CheckHour(tbClockInHour.Text);
            tbClockInMin.Text = CheckMin(tbClockInMin.Text);
            // Only trailing whitespace is removed. A box holding just spaces becomes "", which the
            // save then stores as NULL.
            tbClockInIP.Text = tbClockInIP.Text.TrimEnd();
            // clock out
            tbClockOutHour.Text = CheckHour(tbClockOutHour.Text);
            tbClockOutMin.Text = CheckMin(tbClockOutMin.Text);
            // Same trimming rule as the clock-in IP.
            tbClockOutIP.Text = tbClockOutIP.Text.TrimEnd();
            // start
            tbStartHour.Text = CheckHour(tbStartHour.Text);
            tbStartMin.Text = CheckMin(tbStartMin.Text);
            // Leave only fires for boxes that actually had focus. Calling the helpers here
            // normalizes the allowance boxes that were never visited as well.
            tbClockInMaxBTLeave();
            tbClockInCanLateLeave();
            // end
            tbEndHour.Text = CheckHour(tbEndHour.Text);
            tbEndMin.Text = CheckMin(tbEndMin.Text);
            tbClockOutCanEarlyLeave();
            tbClockOutMaxOTLeave();
            // comment
            tbComment.Text = tbComment.Text.TrimEnd();
        }

        /// <summary>
        /// Each stage sets bComplete to false and fills sMessage on failure, and every later stage
        /// is skipped. On success the form commits, patches the grid and closes. On failure it
        /// rolls back by disposing and stays open with a warning.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // Created before validation so that both final branches can dispose it, even when
            // validation fails and it is never opened.
            SqlConnection SQLCon = new SqlConnection(myClass.ConnectionString);
            SqlCommand SQLComm = SQLCon.CreateCommand();
            // Stays null unless BeginTransaction succeeds. The failure branch tests this to decide
            // whether there is a transaction to discard.
            SqlTransaction SQLTrans = null;
            DataRow rEdit = null;
            // Each stage below runs only while bComplete is still true. sMessage keeps the message
            // from the stage that failed.
            bool bComplete = true;
            string sMessage = "";
            // These placeholders are always overwritten before being written to the database or
            // the grid.
            DateTime dtWorkBegin = System.DateTime.Now;
            DateTime dtWorkEnd = System.DateTime.Now;
            // This instance is used only for CalculateWorkDay, which needs myClass set first.
            fWorkCalendarCreateEdit fNewWorkCalendar = new fWorkCalendarCreateEdit();
            DateTime ClockIn = System.DateTime.Now;
            DateTime ClockOut = System.DateTime.Now;
            // Holds the UPDATE text. It is cleared again before building, so its content always
            // starts with the SET clause.
            StringBuilder strSQLCommand = new StringBuilder();

            // Int64 rather than an unsigned type because SelectedIndex can be -1 when nothing is
            // selected.
            Int64 nLeaveStatus = 0;
            bool bWeeklyHoliday = false;
            long lClockInMaxBT = 0;
            long lClockInCanLate = 0;
            long lClockOutMaxOT = 0;
            long lClockOutCanEarly = 0;
            // The six values from here down are filled only by CalculateWorkDay. They are copied
            // into the grid only on the commit path, so their initial zeros are never shown.
            long lWorkStatus = 0;
            long lClockInRealLate = 0;
            long lClockInLate = 0;
            long lClockOutRealEarly = 0;
            long lClockOutEarly = 0;
            long lOverTime = 0;

            // Must run before any check or Convert call below. It turns every time and allowance
            // box into plain digits, so the later Convert.ToInt32 calls see the same values the
            // user now sees.
            MakeTrueValue();
            fNewWorkCalendar.myClass = this.myClass;
            // Validation stage. It only compares the scheduled start and end; the clock times are
            // not checked here.
            if (bComplete == true)
            {
                // This compares the box texts, so it relies on MakeTrueValue having run first.
                // After that, "08" and "8" both read "8", and the comparison matches equal times.
                if (tbStartHour.Text == tbEndHour.Text)
                {
                    if (tbStartMin.Text == tbEndMin.Text)
                    {
                        // Clearing the flag here also skips opening the connection, so SQLTrans
                        // stays null and only the message is shown.
                        bComplete = false;
                        sMessage = "เวลาเริ่มงาน ต้องไม่เท่ากับเวลาเลิกงาน !\nกรุณาแก้ไขเวลาใหม่ก่อนกดปุ่ม OK.";
                        // The form stays open on this path, so the user can correct the start time
                        // and press OK again. Example: 8:00 and 8:00 are rejected, while 8:00 and
                        // 8:30 pass.
                        tbStartHour.Focus();
                    }
                }
            }

            if (bComplete == true)
            {
                try
                {
                    // Open throws if the server cannot be reached; its message becomes the warning
                    // and no transaction exists.
                    SQLCon.Open();
                    SQLTrans = SQLCon.BeginTransaction();
                    // A SqlCommand run on a connection with a pending local transaction must carry
                    // that transaction, or ExecuteNonQuery throws InvalidOperationException.
                    SQLComm.Transaction = SQLTrans;
                }
                catch (Exception exp)
                {
                    // If Open succeeded but BeginTransaction failed, SQLTrans is still null and
                    // only the connection is disposed later.
                    bComplete = false;
                    sMessage = exp.Message;
                }
            }

            if (bComplete == true)
            {
                // One try block covers the conversions, the UPDATE and the recalculation, so a
                // failure anywhere leaves the transaction uncommitted.
                try
                {
                    // Both clock times are built even when their checkboxes are off. Their text is
                    // still normalized, so the conversion does not fail, and the unchecked ones
                    // are written as NULL.
                    ClockIn = new DateTime(this.dtWorkDate.Year, this.dtWorkDate.Month, this.dtWorkDate.Day,
                        Convert.ToInt32(tbClockInHour.Text), Convert.ToInt32(tbClockInMin.Text), 0, 0);
                    ClockOut = new DateTime(this.dtWorkDate.Year, this.dtWorkDate.Month, this.dtWorkDate.Day,
                        Convert.ToInt32(tbClockOutHour.Text), Convert.ToInt32(tbClockOutMin.Text), 0, 0);
                    // A clock-out at or before the clock-in is taken as the next day. Example: in
                    // 22:00 and out 06:00 stores out as 06:00 on the following day. When both
                    // boxes are unchecked, both times are 0:00, so ClockOut also moves forward a
                    // day, but it is then written as NULL.
                    if (ClockOut <= ClockIn)
                    {
                        // DateTime.AddDays rolls over month and year ends, so a clock-out on the
                        // last day of a month lands on the first of the next.
                        ClockOut = ClockOut.AddDays(1);
                    }

                    // The item order defines the stored code: 0 is the first entry ("no leave"),
                    // then 1 and 2. Reordering the items changes what gets saved. With no
                    // selection, SelectedIndex is -1 and that value is written.
                    nLeaveStatus = cbLeaveStatus.SelectedIndex;
                    if (cbWeeklyHoliday.Checked == true)
                    {
                        bWeeklyHoliday = true;
                    }
                    else
                    {
                        bWeeklyHoliday = false;
                    }

                    // The scheduled begin always falls on dtWorkDate itself. Only the end may move
                    // to the next day.
                    dtWorkBegin = new DateTime(this.dtWorkDate.Year, this.dtWorkDate.Month, this.dtWorkDate.Day,
                        Convert.ToInt32(tbStartHour.Text), Convert.ToInt32(tbStartMin.Text), 0, 0);
                    // The allowances are minutes, already reduced to plain digits by
                    // MakeTrueValue.
                    lClockInMaxBT = Convert.ToInt32(tbClockInMaxBT.Text);
                    lClockInCanLate = Convert.ToInt32(tbClockInCanLate.Text);
                    dtWorkEnd = new DateTime(this.dtWorkDate.Year, this.dtWorkDate.Month, this.dtWorkDate.Day,
                        Convert.ToInt32(tbEndHour.Text), Convert.ToInt32(tbEndMin.Text), 0, 0);
                    lClockOutMaxOT = Convert.ToInt32(tbClockOutMaxOT.Text);
                    lClockOutCanEarly = Convert.ToInt32(tbClockOutCanEarly.Text);

                    // A scheduled end earlier than the start is moved to the next day, covering
                    // overnight shifts. Example: begin 22:00 and end 06:00 give an end on the
                    // following day. An equal start and end never reaches here because the check
                    // above rejects it.
                    if (dtWorkEnd < dtWorkBegin)
                    {
                        // Example: begin 22:00 and end 06:00 give a 06:00 end on the next day.
                        // Begin 08:00 and end 17:00 are left on the same day.
                        dtWorkEnd = dtWorkEnd.AddDays(1);
                    }

                    // Resetting the length empties the builder before this statement is built.
                    strSQLCommand.Length = 0;
                    strSQLCommand.Append("UPDATE WorkCalendar SET ");
                    // An unchecked clock-in is stored as NULL no matter what its time boxes show.
                    if (cbClockIn.Checked == true)
                    {
                        // Date literals are written month-day-year with seconds fixed at zero. The
                        // WHERE clause uses the same order for WorkDate.
                        strSQLCommand.Append("ClockIn = '" + ClockIn.Month.ToString() + "-" + ClockIn.Day.ToString() + "-" + ClockIn.Year.ToString() + " " + ClockIn.Hour.ToString() + ":" + ClockIn.Minute.ToString() + ":00.00',");
                    }
                    else
                    {
                        strSQLCommand.Append("ClockIn = NULL,");
                    }
                    if (cbClockOut.Checked == true)
                    {
                        // Uses ClockOut after the possible next-day shift, so an overnight
                        // clock-out is stored with the following day's date.
                        strSQLCommand.Append("ClockOut = '" + ClockOut.Month.ToString() + "-" + ClockOut.Day.ToString() + "-" + ClockOut.Year.ToString() + " " + ClockOut.Hour.ToString() + ":" + ClockOut.Minute.ToString() + ":00.00',");
                    }
                    else
                    {
                        strSQLCommand.Append("ClockOut = NULL,");
                    }
                    // The IP is stored only when that clock time is checked and the text is not
                    // empty; otherwise it becomes NULL. The grid update below uses the same rule,
                    // so the two must stay in step.
                    if ((cbClockIn.Checked == true) && (tbClockInIP.Text != ""))
                    {
                        // The parameter is added only when the SET clause refers to it, so the
                        // command never carries an unused parameter.
                        strSQLCommand.Append("ClockInIP = @ClockInIP,");
                        SQLComm.Parameters.AddWithValue("@ClockInIP", tbClockInIP.Text);
                    }
                    else
                    {
                        strSQLCommand.Append("ClockInIP = NULL,");
                    }
                    if ((cbClockOut.Checked == true) && (tbClockOutIP.Text != ""))
                    {
                        strSQLCommand.Append("ClockOutIP = @ClockOutIP,");
                        SQLComm.Parameters.AddWithValue("@ClockOutIP", tbClockOutIP.Text);
                    }
                    else
                    {
                        strSQLCommand.Append("ClockOutIP = NULL,");
                    }
                    // Writes the combo index directly. For example, the third entry stores 2, and
                    // no selection stores -1.
                    strSQLCommand.Append("LeaveStatus = " + nLeaveStatus.ToString() + ",");
                    // WeeklyHoliday is written as the literal 1 or 0.
                    if (bWeeklyHoliday == true)
                    {
                        strSQLCommand.Append("WeeklyHoliday = 1,");
                    }
                    else
                    {
                        strSQLCommand.Append("WeeklyHoliday = 0,");
                    }
                    strSQLCommand.Append("WorkBegin = '" + dtWorkBegin.Month.ToString() + "-" + dtWorkBegin.Day.ToString() + "-" + dtWorkBegin.Year.ToString() + " " + dtWorkBegin.Hour.ToString() + ":" + dtWorkBegin.Minute.ToString() + ":00.00',");
                    // The allowance minutes go in as plain integer literals. MakeTrueValue has
                    // already reduced them to digits, so the text is always a number.
                    strSQLCommand.Append("ClockInMaxBT = " + lClockInMaxBT.ToString() + ",");
                    strSQLCommand.Append("ClockInCanLate = " + lClockInCanLate.ToString() + ",");
                    strSQLCommand.Append("WorkEnd = '" + dtWorkEnd.Month.ToString() + "-" + dtWorkEnd.Day.ToString() + "-" + dtWorkEnd.Year.ToString() + " " + dtWorkEnd.Hour.ToString() + ":" + dtWorkEnd.Minute.ToString() + ":00.00',");
                    strSQLCommand.Append("ClockOutMaxOT = " + lClockOutMaxOT.ToString() + ",");
                    strSQLCommand.Append("ClockOutCanEarly = " + lClockOutCanEarly.ToString() + ",");
                    // A comment made empty by trimming is stored as NULL rather than as an empty
                    // string.
                    if (tbComment.Text != "")
                    {
                        strSQLCommand.Append("Comment = @Comment,");
                        SQLComm.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    else
                    {
                        strSQLCommand.Append("Comment = NULL,");
                    }
                    // UTime comes from the server clock, unlike the client clock used for the grid
                    // copy later.
                    strSQLCommand.Append("UONumber = " + this.lLoginONumber.ToString() + ",UTime = GetDate()");
                    // Targets the single row for this officer on dtWorkDate at midnight. Only the
                    // date part of dtWorkDate matters here, in the same month-day-year layout used
                    // for the other dates.
                    strSQLCommand.Append(" WHERE OfficerNumber = " + this.m_lOfficerNumber.ToString() + " AND WorkDate = '" + dtWorkDate.Month.ToString() + "-" + dtWorkDate.Day.ToString() + "-" + dtWorkDate.Year.ToString() + " 00:00:00.00'");
                    SQLComm.CommandText = strSQLCommand.ToString();
                    // The UPDATE runs inside the open transaction, so nothing becomes visible to
                    // other sessions until the commit below.
                    SQLComm.ExecuteNonQuery();
                    // The same command object is handed to CalculateWorkDay. Without clearing,
                    // @ClockInIP, @ClockOutIP and @Comment would stay attached to whatever it runs
                    // next.
                    SQLComm.Parameters.Clear();

                    // Runs through the same command, and so inside the same transaction, after the
                    // UPDATE. Any query it issues here sees the values just written. Its outputs
                    // are copied into the grid row after the commit.
                    fNewWorkCalendar.CalculateWorkDay(SQLComm, m_lOfficerNumber, dtWorkDate, out lWorkStatus, out lClockInRealLate, out lClockInLate, out lClockOutRealEarly, out lClockOutEarly, out lOverTime);
                }
                catch (Exception exp)
                {
                    // Any exception from conversion, the UPDATE or CalculateWorkDay lands here.
                    // Its message is shown and the transaction is discarded.
                    bComplete = false;
                    sMessage = exp.Message;
                }
            }

            // The commit happens only when both the UPDATE and the recalculation succeeded.
            // Otherwise the transaction is disposed below without a commit.
            if (bComplete == true)
            {
                // Both the UPDATE and the recalculated results become permanent together at this
                // point.
                SQLTrans.Commit();
                // Cleared so that nothing later treats the committed transaction as still pending.
                SQLTrans = null;
                // The connection is released before the grid patch, which only touches the
                // parent's in-memory DataSet.
                SQLCon.Dispose();

                // The edited row is taken to be the parent grid's current row. Its RowIndex is
                // used directly as the index into the WorkCalendar table, so the grid's current
                // row must still be the day this dialog was opened for.
                rEdit = fParent.WorkCalendarDataSet.Tables["WorkCalendar"].Rows[this.fParent.dtGWorkCalendar.GetRow(this.fParent.dtGWorkCalendar.Row).RowIndex];
                // Each grid column below is set by the same checked/empty rule as the SQL, so the
                // row matches the database without reloading.
                if (cbClockIn.Checked == true)
                {
                    // The grid gets the full DateTime, including any next-day shift applied above.
                    rEdit["ClockIn"] = ClockIn;
                }
                else
                {
                    rEdit["ClockIn"] = DBNull.Value;
                }
                // Mirrors the SQL rule for ClockInIP so the grid matches the saved row without a
                // reload.
                if ((cbClockIn.Checked == true) && (tbClockInIP.Text != ""))
                {
                    rEdit["ClockInIP"] = tbClockInIP.Text;
                }
                else
                {
                    rEdit["ClockInIP"] = DBNull.Value;
                }
                if (cbClockOut.Checked == true)
                {
                    rEdit["ClockOut"] = ClockOut;
                }
                else
                {
                    rEdit["ClockOut"] = DBNull.Value;
                }
                if ((cbClockOut.Checked == true) && (tbClockOutIP.Text != ""))
                {
                    rEdit["ClockOutIP"] = tbClockOutIP.Text;
                }
                else
                {
                    rEdit["ClockOutIP"] = DBNull.Value;
                }
                // Stores the same index that was written to the database, including -1 when
                // nothing is selected.
                rEdit["LeaveStatus"] = nLeaveStatus;
                rEdit["WeeklyHoliday"] = bWeeklyHoliday;
                rEdit["WorkBegin"] = dtWorkBegin;
                rEdit["ClockInMaxBT"] = lClockInMaxBT;
                rEdit["ClockInCanLate"] = lClockInCanLate;
                rEdit["WorkEnd"] = dtWorkEnd;
                rEdit["ClockOutMaxOT"] = lClockOutMaxOT;
                rEdit["ClockOutCanEarly"] = lClockOutCanEarly;
                // These six results come from CalculateWorkDay inside the committed transaction,
                // so they agree with what the database now holds.
                rEdit["WorkStatus"] = lWorkStatus;
                rEdit["ClockInRealLate"] = lClockInRealLate;
                rEdit["ClockInLate"] = lClockInLate;
                rEdit["ClockOutRealEarly"] = lClockOutRealEarly;
                rEdit["ClockOutEarly"] = lClockOutEarly;
                rEdit["OverTime"] = lOverTime;
                if (tbComment.Text != "")
                {
                    rEdit["Comment"] = tbComment.Text;
                }
                else
                {
                    rEdit["Comment"] = DBNull.Value;
                }
                // Writes the login number as text, not a looked-up name.
                rEdit["UOName"] = lLoginONumber.ToString();
                // The grid shows the client clock. The database row holds the server's GetDate(),
                // so the two can differ slightly.
                rEdit["UTime"] = System.DateTime.Now;

                // Resizes the grid columns so the new values fit.
                fParent.dtGWorkCalendar.AutoSizeColumns();

                MessageBox.Show("แก้ไข ข้อมูลการทำงานเสร็จเรียบร้อยแล้ว.", "Edit Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The dialog closes only after the commit and the grid patch have both finished.
                this.Close();
            }
            else
            {
                // This is null when validation or opening failed, because no transaction was ever
                // started.
                if (SQLTrans != null)
                {
                    // Disposing a transaction that was never committed discards the UPDATE. That
                    // leaves the stored row and the grid unchanged.
                    SQLTrans.Dispose();
                    SQLTrans = null;
                }
                // Disposing also closes the connection if it was opened, and is harmless if it
                // never was.
                SQLCon.Dispose();

                if (sMessage != "")
                {
                    // The dialog stays open after the warning, so the entered values can be
                    // corrected and OK pressed again.
                    MessageBox.Show(sMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Selecting all on entry means the first typed digit replaces the old value instead of
        /// adding to it.
        /// </summary>
        private void tbClockInHour_Enter(object sender, EventArgs e)
        {
            tbClockInHour.SelectAll();
        }

        /// <summary>
        /// Keys for which CheckNumber returns false are dropped. Enter moves on to the next field
        /// in the chain, which ends at the comment and loops back to cbClockIn.
        /// </summary>
        private void tbClockInHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled keeps the rejected character out of the box; the same filter is used
            // in every numeric field.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // This test is separate from the filter, so Enter moves focus whether or not
            // CheckNumber accepted it.
            if (e.KeyChar == (char)13)
            {
                tbClockInMin.Focus();
            }
        }

        /// <summary>
        /// Normalizing on leave shows the user the value that will be saved, such as "07" turning
        /// into "7".
        /// </summary>
        private void tbClockInHour_Leave(object sender, EventArgs e)
        {
            tbClockInHour.Text = CheckHour(tbClockInHour.Text);
        }

        private void tbClockInMin_Enter(object sender, EventArgs e)
        {
            tbClockInMin.SelectAll();
        }

        private void tbClockInMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbClockInIP.Focus();
            }
        }

        private void tbClockInMin_Leave(object sender, EventArgs e)
        {
            tbClockInMin.Text = CheckMin(tbClockInMin.Text);
        }

        private void tbClockInIP_Enter(object sender, EventArgs e)
        {
            tbClockInIP.SelectAll();
        }

        /// <summary>
        /// No character filter is applied here, because the IP box takes free text of up to 50
        /// characters.
        /// </summary>
        private void tbClockInIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbClockOut.Focus();
            }
        }

        /// <summary>
        /// Enter jumps past the disabled time boxes straight to the IP box.
        /// </summary>
        private void cbClockOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves to the hour box only while the checkbox has enabled it.
            if (e.KeyChar == (char)13)
            {
                if (tbClockOutHour.Enabled == true)
                {
                    tbClockOutHour.Focus();
                }
                else
                {
                    tbClockOutIP.Focus();
                }
            }
        }

        private void tbClockOutHour_Enter(object sender, EventArgs e)
        {
            tbClockOutHour.SelectAll();
        }

        private void tbClockOutHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbClockOutMin.Focus();
            }
        }

        /// <summary>
        /// Same hour rule as the clock-in hour, with a ceiling of 23.
        /// </summary>
        private void tbClockOutHour_Leave(object sender, EventArgs e)
        {
            tbClockOutHour.Text = CheckHour(tbClockOutHour.Text);
        }

        private void tbClockOutMin_Enter(object sender, EventArgs e)
        {
            tbClockOutMin.SelectAll();
        }

        private void tbClockOutMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbClockOutIP.Focus();
            }
        }

        private void tbClockOutMin_Leave(object sender, EventArgs e)
        {
            tbClockOutMin.Text = CheckMin(tbClockOutMin.Text);
        }

        private void tbClockOutIP_Enter(object sender, EventArgs e)
        {
            tbClockOutIP.SelectAll();
        }

        /// <summary>
        /// Enter moves from the clock-out section to the leave-status combo box.
        /// </summary>
        private void tbClockOutIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbLeaveStatus.Focus();
            }
        }

        /// <summary>
        /// Enter moves from the holiday checkbox to the scheduled start.
        /// </summary>
        private void cbWeeklyHoliday_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                tbStartHour.Focus();
            }
        }

        private void tbStartHour_Enter(object sender, EventArgs e)
        {
            tbStartHour.SelectAll();
        }

        private void tbStartHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbStartMin.Focus();
            }
        }

        private void tbStartHour_Leave(object sender, EventArgs e)
        {
            tbStartHour.Text = CheckHour(tbStartHour.Text);
        }

        private void tbStartMin_Enter(object sender, EventArgs e)
        {
            tbStartMin.SelectAll();
        }

        private void tbStartMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Enter moves from the start minute to the first allowance box, in the same order as
            // the layout.
            if (e.KeyChar == (char)13)
            {
                tbClockInMaxBT.Focus();
            }
        }

        private void tbStartMin_Leave(object sender, EventArgs e)
        {
            tbStartMin.Text = CheckMin(tbStartMin.Text);
        }

        private void tbClockInMaxBT_Enter(object sender, EventArgs e)
        {
            tbClockInMaxBT.SelectAll();
        }

        private void tbClockInMaxBT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbClockInCanLate.Focus();
            }
        }

        /// <summary>
        /// Delegates to a shared helper so that MakeTrueValue can apply exactly the same rule
        /// during a save.
        /// </summary>
        private void tbClockInMaxBT_Leave(object sender, EventArgs e)
        {
            this.tbClockInMaxBTLeave();
        }

        /// <summary>
        /// Text that is not a number becomes "0"; otherwise leading zeros are dropped. MaxLength 3
        /// keeps typed values at 999 minutes or less.
        /// </summary>
        private void tbClockInMaxBTLeave()
        {
            try
            {
                tbClockInMaxBT.Text = Convert.ToInt32(tbClockInMaxBT.Text).ToString();
            }
            catch
            {
                tbClockInMaxBT.Text = "0";
            }
        }

        private void tbClockInCanLate_Enter(object sender, EventArgs e)
        {
            tbClockInCanLate.SelectAll();
        }

        private void tbClockInCanLate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbEndHour.Focus();
            }
        }

        private void tbClockInCanLate_Leave(object sender, EventArgs e)
        {
            this.tbClockInCanLateLeave();
        }

        /// <summary>
        /// Same rule as the before-time allowance. Examples: "007" gives "7" and "" gives "0".
        /// </summary>
        private void tbClockInCanLateLeave()
        {
            try
            {
                tbClockInCanLate.Text = Convert.ToInt32(tbClockInCanLate.Text).ToString();
            }
            catch
            {
                tbClockInCanLate.Text = "0";
            }
        }

        private void tbEndHour_Enter(object sender, EventArgs e)
        {
            tbEndHour.SelectAll();
        }

        private void tbEndHour_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbEndMin.Focus();
            }
        }

        private void tbEndHour_Leave(object sender, EventArgs e)
        {
            tbEndHour.Text = CheckHour(tbEndHour.Text);
        }

        private void tbEndMin_Enter(object sender, EventArgs e)
        {
            tbEndMin.SelectAll();
        }

        private void tbEndMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            // Enter moves from the end minute to the early-leave allowance.
            if (e.KeyChar == (char)13)
            {
                tbClockOutCanEarly.Focus();
            }
        }

        private void tbEndMin_Leave(object sender, EventArgs e)
        {
            tbEndMin.Text = CheckMin(tbEndMin.Text);
        }

        private void tbClockOutCanEarly_Enter(object sender, EventArgs e)
        {
            tbClockOutCanEarly.SelectAll();
        }

        private void tbClockOutCanEarly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbClockOutMaxOT.Focus();
            }
        }

        private void tbClockOutCanEarly_Leave(object sender, EventArgs e)
        {
            this.tbClockOutCanEarlyLeave();
        }

        /// <summary>
        /// Same rule as the other allowance boxes: text that fails to convert becomes "0".
        /// </summary>
        private void tbClockOutCanEarlyLeave()
        {
            try
            {
                tbClockOutCanEarly.Text = Convert.ToInt32(tbClockOutCanEarly.Text).ToString();
            }
            catch
            {
                tbClockOutCanEarly.Text = "0";
            }
        }

        private void tbClockOutMaxOT_Enter(object sender, EventArgs e)
        {
            tbClockOutMaxOT.SelectAll();
        }

        private void tbClockOutMaxOT_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }

            if (e.KeyChar == (char)13)
            {
                tbComment.Focus();
            }
        }

        private void tbClockOutMaxOT_Leave(object sender, EventArgs e)
        {
            this.tbClockOutMaxOTLeave();
        }

        /// <summary>
        /// Same rule again for the overtime ceiling, which is stored as whole minutes.
        /// </summary>
        private void tbClockOutMaxOTLeave()
        {
            try
            {
                tbClockOutMaxOT.Text = Convert.ToInt32(tbClockOutMaxOT.Text).ToString();
            }
            catch
            {
                tbClockOutMaxOT.Text = "0";
            }
        }

        private void tbComment_Enter(object sender, EventArgs e)
        {
            tbComment.SelectAll();
        }

        /// <summary>
        /// Enter in the comment box wraps around to the first field, cbClockIn, completing the
        /// loop.
        /// </summary>
        private void tbComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbClockIn.Focus();
            }
        }

        /// <summary>
        /// The hour and minute boxes start disabled in the designer and follow this checkbox. The
        /// IP box stays editable either way.
        /// </summary>
        private void cbClockIn_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling keeps the typed text. The save still converts it but writes NULL while the
            // box is unchecked.
            if (cbClockIn.Checked == true)
            {
                tbClockInHour.Enabled = true;
                tbClockInMin.Enabled = true;
            }
            else
            {
                tbClockInHour.Enabled = false;
                tbClockInMin.Enabled = false;
            }
        }

        /// <summary>
        /// Enter jumps past the disabled time boxes straight to the IP box.
        /// </summary>
        private void cbClockIn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (tbClockInHour.Enabled == true)
                {
                    tbClockInHour.Focus();
                }
                else
                {
                    tbClockInIP.Focus();
                }
            }
        }

        /// <summary>
        /// Mirrors the clock-in handler, so the clock-out time boxes are editable only while their
        /// checkbox is checked.
        /// </summary>
        private void cbClockOut_CheckedChanged(object sender, EventArgs e)
        {
            if (cbClockOut.Checked == true)
            {
                tbClockOutHour.Enabled = true;
                tbClockOutMin.Enabled = true;
            }
            else
            {
                tbClockOutHour.Enabled = false;
                tbClockOutMin.Enabled = false;
            }
        }

        /// <summary>
        /// The combo box is a drop-down list, so Enter only moves focus and cannot be used to type
        /// a value.
        /// </summary>
        private void cbLeaveStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                cbWeeklyHoliday.Focus();
            }
        }

        /// <summary>
        /// The help label overlaps the weekly-holiday and start-time fields, so it is brought to
        /// the front before being shown.
        /// </summary>
        private void pbHelpLeaveStatus_MouseEnter(object sender, EventArgs e)
        {
            lbHelpLeaveStatus.BringToFront();
            lbHelpLeaveStatus.Visible = true;
        }

        /// <summary>
        /// Hiding is enough; the label stays at the front until the next MouseEnter brings it
        /// forward again.
        /// </summary>
        private void pbHelpLeaveStatus_MouseLeave(object sender, EventArgs e)
        {
            lbHelpLeaveStatus.Visible = false;
        }

        /// <summary>
        /// Only components is disposed here. The controls are released by base.Dispose through the
        /// form's control collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer defaults are start 8:00, end 17:00, clock times 0:00 with their boxes
        /// disabled, and all allowances 0. The leave combo box has no selected item, and the fixed
        /// minimum and maximum sizes keep the form from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fWorkCalendarEditSingleDay));
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tbClockOutMaxOT = new System.Windows.Forms.TextBox();
            this.tbClockOutCanEarly = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tbClockInCanLate = new System.Windows.Forms.TextBox();
            this.tbClockInMaxBT = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tbEndMin = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tbEndHour = new System.Windows.Forms.TextBox();
            this.tbStartMin = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbStartHour = new System.Windows.Forms.TextBox();
            this.cbWeeklyHoliday = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbWorkDate = new System.Windows.Forms.Label();
            this.tbClockInMin = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbClockInHour = new System.Windows.Forms.TextBox();
            this.tbClockInIP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbClockOutIP = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbClockOutMin = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbClockOutHour = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbComment = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.cbClockIn = new System.Windows.Forms.CheckBox();
            this.cbClockOut = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbLeaveStatus = new System.Windows.Forms.ComboBox();
            this.pbHelpLeaveStatus = new System.Windows.Forms.PictureBox();
            this.lbHelpLeaveStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLeaveStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // label36
            // 
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.Location = new System.Drawing.Point(424, 359);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(285, 21);
            this.label36.TabIndex = 34;
            this.label36.Text = "นาที (ต่อวัน)";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label35.Location = new System.Drawing.Point(424, 335);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(285, 21);
            this.label35.TabIndex = 31;
            this.label35.Text = "นาที (ไม่ถือว่าเลิกงานก่อน)";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label34.Location = new System.Drawing.Point(424, 285);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(285, 21);
            this.label34.TabIndex = 24;
            this.label34.Text = "นาที (ไม่ถือว่ามาสาย)";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label33.Location = new System.Drawing.Point(424, 260);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(285, 21);
            this.label33.TabIndex = 21;
            this.label33.Text = "นาที (เข้าก่อนนี้ไม่ได้)";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbClockOutMaxOT
            // 
            this.tbClockOutMaxOT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutMaxOT.ForeColor = System.Drawing.Color.Green;
            this.tbClockOutMaxOT.Location = new System.Drawing.Point(329, 359);
            this.tbClockOutMaxOT.MaxLength = 3;
            this.tbClockOutMaxOT.Name = "tbClockOutMaxOT";
            this.tbClockOutMaxOT.Size = new System.Drawing.Size(89, 22);
            this.tbClockOutMaxOT.TabIndex = 33;
            this.tbClockOutMaxOT.Text = "0";
            this.tbClockOutMaxOT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockOutMaxOT.Leave += new System.EventHandler(this.tbClockOutMaxOT_Leave);
            this.tbClockOutMaxOT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockOutMaxOT_KeyPress);
            this.tbClockOutMaxOT.Enter += new System.EventHandler(this.tbClockOutMaxOT_Enter);
            // 
            // tbClockOutCanEarly
            // 
            this.tbClockOutCanEarly.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutCanEarly.ForeColor = System.Drawing.Color.Green;
            this.tbClockOutCanEarly.Location = new System.Drawing.Point(329, 334);
            this.tbClockOutCanEarly.MaxLength = 3;
            this.tbClockOutCanEarly.Name = "tbClockOutCanEarly";
            this.tbClockOutCanEarly.Size = new System.Drawing.Size(89, 22);
            this.tbClockOutCanEarly.TabIndex = 30;
            this.tbClockOutCanEarly.Text = "0";
            this.tbClockOutCanEarly.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockOutCanEarly.Leave += new System.EventHandler(this.tbClockOutCanEarly_Leave);
            this.tbClockOutCanEarly.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockOutCanEarly_KeyPress);
            this.tbClockOutCanEarly.Enter += new System.EventHandler(this.tbClockOutCanEarly_Enter);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label31.Location = new System.Drawing.Point(12, 360);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(302, 21);
            this.label31.TabIndex = 32;
            this.label31.Text = "Ma&x OT (ทำโอทีสามารถทำได้มากสุดในวันนี้)";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.Location = new System.Drawing.Point(15, 335);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(299, 21);
            this.label32.TabIndex = 29;
            this.label32.Text = "Can &Early (สามารถเลิกงานได้ก่อนเวลา)";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbClockInCanLate
            // 
            this.tbClockInCanLate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInCanLate.ForeColor = System.Drawing.Color.Green;
            this.tbClockInCanLate.Location = new System.Drawing.Point(329, 284);
            this.tbClockInCanLate.MaxLength = 3;
            this.tbClockInCanLate.Name = "tbClockInCanLate";
            this.tbClockInCanLate.Size = new System.Drawing.Size(89, 22);
            this.tbClockInCanLate.TabIndex = 23;
            this.tbClockInCanLate.Text = "0";
            this.tbClockInCanLate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockInCanLate.Leave += new System.EventHandler(this.tbClockInCanLate_Leave);
            this.tbClockInCanLate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockInCanLate_KeyPress);
            this.tbClockInCanLate.Enter += new System.EventHandler(this.tbClockInCanLate_Enter);
            // 
            // tbClockInMaxBT
            // 
            this.tbClockInMaxBT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInMaxBT.ForeColor = System.Drawing.Color.Green;
            this.tbClockInMaxBT.Location = new System.Drawing.Point(329, 259);
            this.tbClockInMaxBT.MaxLength = 3;
            this.tbClockInMaxBT.Name = "tbClockInMaxBT";
            this.tbClockInMaxBT.Size = new System.Drawing.Size(89, 22);
            this.tbClockInMaxBT.TabIndex = 20;
            this.tbClockInMaxBT.Text = "0";
            this.tbClockInMaxBT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockInMaxBT.Leave += new System.EventHandler(this.tbClockInMaxBT_Leave);
            this.tbClockInMaxBT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockInMaxBT_KeyPress);
            this.tbClockInMaxBT.Enter += new System.EventHandler(this.tbClockInMaxBT_Enter);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.Location = new System.Drawing.Point(52, 285);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(262, 21);
            this.label30.TabIndex = 22;
            this.label30.Text = "Can &Late (สายได้)";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.Location = new System.Drawing.Point(12, 260);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(302, 21);
            this.label29.TabIndex = 19;
            this.label29.Text = "&Before Time (สามารถลงเวลาเข้างานได้ก่อน)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbEndMin
            // 
            this.tbEndMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbEndMin.ForeColor = System.Drawing.Color.Green;
            this.tbEndMin.Location = new System.Drawing.Point(380, 309);
            this.tbEndMin.MaxLength = 2;
            this.tbEndMin.Name = "tbEndMin";
            this.tbEndMin.Size = new System.Drawing.Size(38, 22);
            this.tbEndMin.TabIndex = 28;
            this.tbEndMin.Text = "0";
            this.tbEndMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEndMin.Leave += new System.EventHandler(this.tbEndMin_Leave);
            this.tbEndMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbEndMin_KeyPress);
            this.tbEndMin.Enter += new System.EventHandler(this.tbEndMin_Enter);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.Location = new System.Drawing.Point(369, 309);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(10, 21);
            this.label21.TabIndex = 27;
            this.label21.Text = ":";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbEndHour
            // 
            this.tbEndHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbEndHour.ForeColor = System.Drawing.Color.Green;
            this.tbEndHour.Location = new System.Drawing.Point(329, 309);
            this.tbEndHour.MaxLength = 2;
            this.tbEndHour.Name = "tbEndHour";
            this.tbEndHour.Size = new System.Drawing.Size(38, 22);
            this.tbEndHour.TabIndex = 26;
            this.tbEndHour.Text = "17";
            this.tbEndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbEndHour.Leave += new System.EventHandler(this.tbEndHour_Leave);
            this.tbEndHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbEndHour_KeyPress);
            this.tbEndHour.Enter += new System.EventHandler(this.tbEndHour_Enter);
            // 
            // tbStartMin
            // 
            this.tbStartMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStartMin.ForeColor = System.Drawing.Color.Green;
            this.tbStartMin.Location = new System.Drawing.Point(380, 234);
            this.tbStartMin.MaxLength = 2;
            this.tbStartMin.Name = "tbStartMin";
            this.tbStartMin.Size = new System.Drawing.Size(38, 22);
            this.tbStartMin.TabIndex = 18;
            this.tbStartMin.Text = "0";
            this.tbStartMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStartMin.Leave += new System.EventHandler(this.tbStartMin_Leave);
            this.tbStartMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartMin_KeyPress);
            this.tbStartMin.Enter += new System.EventHandler(this.tbStartMin_Enter);
            // 
            // label20
            // 
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.Location = new System.Drawing.Point(369, 234);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 21);
            this.label20.TabIndex = 17;
            this.label20.Text = ":";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbStartHour
            // 
            this.tbStartHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbStartHour.ForeColor = System.Drawing.Color.Green;
            this.tbStartHour.Location = new System.Drawing.Point(329, 234);
            this.tbStartHour.MaxLength = 2;
            this.tbStartHour.Name = "tbStartHour";
            this.tbStartHour.Size = new System.Drawing.Size(38, 22);
            this.tbStartHour.TabIndex = 16;
            this.tbStartHour.Text = "8";
            this.tbStartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbStartHour.Leave += new System.EventHandler(this.tbStartHour_Leave);
            this.tbStartHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbStartHour_KeyPress);
            this.tbStartHour.Enter += new System.EventHandler(this.tbStartHour_Enter);
            // 
            // cbWeeklyHoliday
            // 
            this.cbWeeklyHoliday.AutoSize = true;
            this.cbWeeklyHoliday.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbWeeklyHoliday.Location = new System.Drawing.Point(329, 206);
            this.cbWeeklyHoliday.Name = "cbWeeklyHoliday";
            this.cbWeeklyHoliday.Size = new System.Drawing.Size(232, 20);
            this.cbWeeklyHoliday.TabIndex = 14;
            this.cbWeeklyHoliday.Text = "&Weekly Holiday (วันหยุดประจำสัปดาห์)";
            this.cbWeeklyHoliday.UseVisualStyleBackColor = true;
            this.cbWeeklyHoliday.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbWeeklyHoliday_KeyPress);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(18, 310);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(296, 21);
            this.label2.TabIndex = 25;
            this.label2.Text = "Work En&d (เวลาที่กำหนดให้เลิกงาน)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.Location = new System.Drawing.Point(12, 235);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(302, 21);
            this.label3.TabIndex = 15;
            this.label3.Text = "Work Be&gin (เวลาที่กำหนดให้เริ่มงาน)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbWorkDate
            // 
            this.lbWorkDate.BackColor = System.Drawing.Color.Bisque;
            this.lbWorkDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbWorkDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWorkDate.Location = new System.Drawing.Point(12, 9);
            this.lbWorkDate.Name = "lbWorkDate";
            this.lbWorkDate.Size = new System.Drawing.Size(697, 43);
            this.lbWorkDate.TabIndex = 0;
            this.lbWorkDate.Text = "วัน ... XX MMMM YYYY";
            this.lbWorkDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbClockInMin
            // 
            this.tbClockInMin.Enabled = false;
            this.tbClockInMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInMin.ForeColor = System.Drawing.Color.Green;
            this.tbClockInMin.Location = new System.Drawing.Point(380, 59);
            this.tbClockInMin.MaxLength = 2;
            this.tbClockInMin.Name = "tbClockInMin";
            this.tbClockInMin.Size = new System.Drawing.Size(38, 22);
            this.tbClockInMin.TabIndex = 4;
            this.tbClockInMin.Text = "0";
            this.tbClockInMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockInMin.Leave += new System.EventHandler(this.tbClockInMin_Leave);
            this.tbClockInMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockInMin_KeyPress);
            this.tbClockInMin.Enter += new System.EventHandler(this.tbClockInMin_Enter);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.Location = new System.Drawing.Point(369, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 21);
            this.label5.TabIndex = 3;
            this.label5.Text = ":";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbClockInHour
            // 
            this.tbClockInHour.Enabled = false;
            this.tbClockInHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInHour.ForeColor = System.Drawing.Color.Green;
            this.tbClockInHour.Location = new System.Drawing.Point(329, 59);
            this.tbClockInHour.MaxLength = 2;
            this.tbClockInHour.Name = "tbClockInHour";
            this.tbClockInHour.Size = new System.Drawing.Size(38, 22);
            this.tbClockInHour.TabIndex = 2;
            this.tbClockInHour.Text = "0";
            this.tbClockInHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockInHour.Leave += new System.EventHandler(this.tbClockInHour_Leave);
            this.tbClockInHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockInHour_KeyPress);
            this.tbClockInHour.Enter += new System.EventHandler(this.tbClockInHour_Enter);
            // 
            // tbClockInIP
            // 
            this.tbClockInIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockInIP.ForeColor = System.Drawing.Color.Blue;
            this.tbClockInIP.Location = new System.Drawing.Point(329, 84);
            this.tbClockInIP.MaxLength = 50;
            this.tbClockInIP.Name = "tbClockInIP";
            this.tbClockInIP.Size = new System.Drawing.Size(265, 22);
            this.tbClockInIP.TabIndex = 6;
            this.tbClockInIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockInIP_KeyPress);
            this.tbClockInIP.Enter += new System.EventHandler(this.tbClockInIP_Enter);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.Location = new System.Drawing.Point(12, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(302, 21);
            this.label6.TabIndex = 5;
            this.label6.Text = "Clock In I&P ที่ใช้ลงเวลาเข้างาน";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbClockOutIP
            // 
            this.tbClockOutIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutIP.ForeColor = System.Drawing.Color.Blue;
            this.tbClockOutIP.Location = new System.Drawing.Point(329, 134);
            this.tbClockOutIP.MaxLength = 50;
            this.tbClockOutIP.Name = "tbClockOutIP";
            this.tbClockOutIP.Size = new System.Drawing.Size(265, 22);
            this.tbClockOutIP.TabIndex = 12;
            this.tbClockOutIP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockOutIP_KeyPress);
            this.tbClockOutIP.Enter += new System.EventHandler(this.tbClockOutIP_Enter);
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.Location = new System.Drawing.Point(12, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(302, 21);
            this.label7.TabIndex = 11;
            this.label7.Text = "Clock O&ut IP ที่ใช้ลงเวลาเลิกงาน";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbClockOutMin
            // 
            this.tbClockOutMin.Enabled = false;
            this.tbClockOutMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutMin.ForeColor = System.Drawing.Color.Green;
            this.tbClockOutMin.Location = new System.Drawing.Point(380, 109);
            this.tbClockOutMin.MaxLength = 2;
            this.tbClockOutMin.Name = "tbClockOutMin";
            this.tbClockOutMin.Size = new System.Drawing.Size(38, 22);
            this.tbClockOutMin.TabIndex = 10;
            this.tbClockOutMin.Text = "0";
            this.tbClockOutMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockOutMin.Leave += new System.EventHandler(this.tbClockOutMin_Leave);
            this.tbClockOutMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockOutMin_KeyPress);
            this.tbClockOutMin.Enter += new System.EventHandler(this.tbClockOutMin_Enter);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.Location = new System.Drawing.Point(369, 109);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 21);
            this.label9.TabIndex = 9;
            this.label9.Text = ":";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbClockOutHour
            // 
            this.tbClockOutHour.Enabled = false;
            this.tbClockOutHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbClockOutHour.ForeColor = System.Drawing.Color.Green;
            this.tbClockOutHour.Location = new System.Drawing.Point(329, 109);
            this.tbClockOutHour.MaxLength = 2;
            this.tbClockOutHour.Name = "tbClockOutHour";
            this.tbClockOutHour.Size = new System.Drawing.Size(38, 22);
            this.tbClockOutHour.TabIndex = 8;
            this.tbClockOutHour.Text = "0";
            this.tbClockOutHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbClockOutHour.Leave += new System.EventHandler(this.tbClockOutHour_Leave);
            this.tbClockOutHour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbClockOutHour_KeyPress);
            this.tbClockOutHour.Enter += new System.EventHandler(this.tbClockOutHour_Enter);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Bisque;
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(12, 193);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(697, 5);
            this.label10.TabIndex = 13;
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbComment
            // 
            this.tbComment.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbComment.ForeColor = System.Drawing.Color.Blue;
            this.tbComment.Location = new System.Drawing.Point(329, 384);
            this.tbComment.MaxLength = 150;
            this.tbComment.Name = "tbComment";
            this.tbComment.Size = new System.Drawing.Size(380, 22);
            this.tbComment.TabIndex = 36;
            this.tbComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbComment_KeyPress);
            this.tbComment.Enter += new System.EventHandler(this.tbComment_Enter);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.Location = new System.Drawing.Point(12, 385);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(302, 21);
            this.label11.TabIndex = 35;
            this.label11.Text = "Co&mment (หมายเหตุ)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(600, 431);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(109, 32);
            this.btCancel.TabIndex = 38;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOK.Image = global::ZenviTra.Properties.Resources.OKsmall;
            this.btOK.Location = new System.Drawing.Point(467, 431);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(127, 32);
            this.btOK.TabIndex = 37;
            this.btOK.Text = "&OK (Edit)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // cbClockIn
            // 
            this.cbClockIn.AutoSize = true;
            this.cbClockIn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbClockIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbClockIn.Location = new System.Drawing.Point(164, 61);
            this.cbClockIn.Name = "cbClockIn";
            this.cbClockIn.Size = new System.Drawing.Size(150, 20);
            this.cbClockIn.TabIndex = 1;
            this.cbClockIn.Text = "Clock &In (ลงเวลาเข้างาน)";
            this.cbClockIn.UseVisualStyleBackColor = true;
            this.cbClockIn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbClockIn_KeyPress);
            this.cbClockIn.CheckedChanged += new System.EventHandler(this.cbClockIn_CheckedChanged);
            // 
            // cbClockOut
            // 
            this.cbClockOut.AutoSize = true;
            this.cbClockOut.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbClockOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbClockOut.Location = new System.Drawing.Point(154, 110);
            this.cbClockOut.Name = "cbClockOut";
            this.cbClockOut.Size = new System.Drawing.Size(160, 20);
            this.cbClockOut.TabIndex = 7;
            this.cbClockOut.Text = "Cloc&k Out (ลงเวลาเลิกงาน)";
            this.cbClockOut.UseVisualStyleBackColor = true;
            this.cbClockOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbClockOut_KeyPress);
            this.cbClockOut.CheckedChanged += new System.EventHandler(this.cbClockOut_CheckedChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(12, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(302, 21);
            this.label1.TabIndex = 39;
            this.label1.Text = "&Leave Status (สถานะการลา)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbLeaveStatus
            // 
            this.cbLeaveStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeaveStatus.DropDownWidth = 104;
            this.cbLeaveStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbLeaveStatus.ForeColor = System.Drawing.Color.Brown;
            this.cbLeaveStatus.Items.AddRange(new object[] {
            "- ไม่ขอลา -",
            "ลาหยุด",
            "ลาป่วย"});
            this.cbLeaveStatus.Location = new System.Drawing.Point(329, 160);
            this.cbLeaveStatus.MaxDropDownItems = 10;
            this.cbLeaveStatus.MaxLength = 9;
            this.cbLeaveStatus.Name = "cbLeaveStatus";
            this.cbLeaveStatus.Size = new System.Drawing.Size(265, 24);
            this.cbLeaveStatus.TabIndex = 40;
            this.cbLeaveStatus.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbLeaveStatus_KeyPress);
            // 
            // pbHelpLeaveStatus
            // 
            this.pbHelpLeaveStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbHelpLeaveStatus.Image = global::ZenviTra.Properties.Resources.HelpSmall;
            this.pbHelpLeaveStatus.Location = new System.Drawing.Point(600, 158);
            this.pbHelpLeaveStatus.Name = "pbHelpLeaveStatus";
            this.pbHelpLeaveStatus.Size = new System.Drawing.Size(32, 32);
            this.pbHelpLeaveStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelpLeaveStatus.TabIndex = 63;
            this.pbHelpLeaveStatus.TabStop = false;
            this.pbHelpLeaveStatus.MouseLeave += new System.EventHandler(this.pbHelpLeaveStatus_MouseLeave);
            this.pbHelpLeaveStatus.MouseEnter += new System.EventHandler(this.pbHelpLeaveStatus_MouseEnter);
            // 
            // lbHelpLeaveStatus
            // 
            this.lbHelpLeaveStatus.BackColor = System.Drawing.Color.Khaki;
            this.lbHelpLeaveStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbHelpLeaveStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbHelpLeaveStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbHelpLeaveStatus.Location = new System.Drawing.Point(329, 193);
            this.lbHelpLeaveStatus.Name = "lbHelpLeaveStatus";
            this.lbHelpLeaveStatus.Size = new System.Drawing.Size(380, 128);
            this.lbHelpLeaveStatus.TabIndex = 108;
            this.lbHelpLeaveStatus.Text = resources.GetString("lbHelpLeaveStatus.Text");
            this.lbHelpLeaveStatus.Visible = false;
            // 
            // fWorkCalendarEditSingleDay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(721, 475);
            this.Controls.Add(this.pbHelpLeaveStatus);
            this.Controls.Add(this.cbLeaveStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbClockOut);
            this.Controls.Add(this.cbClockIn);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbComment);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbClockOutIP);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbClockOutMin);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbClockOutHour);
            this.Controls.Add(this.tbClockInIP);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbClockInMin);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbClockInHour);
            this.Controls.Add(this.lbWorkDate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbEndMin);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.tbEndHour);
            this.Controls.Add(this.tbStartMin);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.tbStartHour);
            this.Controls.Add(this.cbWeeklyHoliday);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.tbClockOutMaxOT);
            this.Controls.Add(this.tbClockOutCanEarly);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.tbClockInCanLate);
            this.Controls.Add(this.tbClockInMaxBT);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.lbHelpLeaveStatus);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(737, 513);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(737, 513);
            this.Name = "fWorkCalendarEditSingleDay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Single Day (แก้ไขข้อมูลการทำงานรายวัน)";
            this.Load += new System.EventHandler(this.fWorkCalendarEditSingleDay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLeaveStatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
