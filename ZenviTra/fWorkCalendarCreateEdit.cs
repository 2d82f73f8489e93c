/*
 * Creates or edits one officer's per-day work calendar inside one year. On load, both date pickers
 * are limited to dtYear and the officer list is filled with the Officer rows whose Status is null.
 * btOK_Click normalises the four minute boxes through ReadMinute and checks the inputs. It then
 * walks every day of the range on one connection and one transaction, taking each day's holiday
 * flag from IsWeeklyHoliday. In edit mode, CalculateWorkDay recomputes each updated row on the
 * same command, so the recomputed minutes commit or roll back together with the updates.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// Work calendar of one officer for the year dtYear (table WorkCalendar, one row per day).
    /// m_iMode 0 creates the days of the chosen date range that have no row yet; m_iMode 1 sets
    /// the working hours and weekly holidays of the rows that exist in the range and works their
    /// late / early / overtime minutes out again. CalculateWorkDay does that work for one day
    /// and is also called by fTimeStamp and fWorkCalendarEditSingleDay after they change a row.
    /// </summary>
    public partial class fWorkCalendarCreateEdit : Form
    {
        /// <summary>
        /// Must be set before the form is shown, because Load and btOK_Click both open connections
        /// from its ConnectionString.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Preselects the officer in the list and is written as the creator and updater (CONumber,
        /// UONumber) of every row this form saves.
        /// </summary>
        public long lLoginONumber = 0;
        /// <summary>
        /// Only the Year part is read; it bounds the date pickers and appears in the title.
        /// </summary>
        public DateTime dtYear = DateTime.Now;
        /// <summary>
        /// Mode 0 inserts and mode 1 updates. Any other value shows the edit title, but btOK_Click
        /// then neither inserts nor updates a row and reports 0 days.
        /// </summary>
        public int m_iMode = 0;

        /// <summary>
        /// Holds the Officer table that cbOfficer is bound to; it is cleared before each fill so
        /// rows are not appended twice.
        /// </summary>
        public DataSet OfficerDataSet = new DataSet();

        public fWorkCalendarCreateEdit()
        {
            InitializeComponent();
        }

        private void fWorkCalendarCreateEdit_Load(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlDataAdapter da;

            if (m_iMode == 0)
            {
                this.Text = "Create Work Calendar ( สร้างตารางการทำงาน ) " + dtYear.Year.ToString();
            }
            else
            {
                this.Text = "Edit Work Calendar ( แก้ไขตารางการทำงาน ) " + dtYear.Year.ToString();
            }
            // Both pickers are held to the calendar year of dtYear, so a range can never cross
            // into another year's calendar.
            dpStartDate.MinDate = new DateTime(dtYear.Year, 1, 1);
            dpStartDate.MaxDate = new DateTime(dtYear.Year, 12, 31);
            dpEndDate.MinDate = dpStartDate.MinDate;
            dpEndDate.MaxDate = dpStartDate.MaxDate;
            // The default range is the whole year, from 1 January through 31 December.
            dpStartDate.Value = dpStartDate.MinDate;
            dpEndDate.Value = dpEndDate.MaxDate;

            try
            {
                conn.Open();
                cmd.CommandText = "SELECT Officer.OfficerNumber,RTRIM(Officer.Name) AS 'Name' FROM Officer WHERE Officer.Status is Null ORDER BY Officer.Name ASC";
                da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                OfficerDataSet.Clear();
                da.Fill(OfficerDataSet, "Officer");
                da.Dispose();
                cbOfficer.ValueMember = "OfficerNumber";
                cbOfficer.DisplayMember = "Name";
                cbOfficer.DataSource = OfficerDataSet.Tables["Officer"];
                // Preselects the logged-in officer in the list.
                cbOfficer.SelectedValue = Convert.ToInt32(this.lLoginONumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form closes when the officer list cannot be read, because OK needs a
                // selected officer.
                this.Close();
            }
            conn.Close();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form from any control; returning true keeps the key from reaching
            // the focused control.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tbMinute_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keystrokes that myClass.CheckNumber rejects are marked handled, so they never reach
            // the minute box.
            if (myClass.CheckNumber(e.KeyChar) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Parses the box as Int32. Empty, non-numeric or out-of-range text becomes 0, and the
        /// parsed value is written back, so "015" shows as 15 and "" shows as 0, matching what is
        /// saved.
        /// </summary>
        private long ReadMinute(TextBox tbIn)
        {
            long lMinute = 0;
            try
            {
                lMinute = Convert.ToInt32(tbIn.Text);
            }
            catch
            {
                lMinute = 0;
            }
            tbIn.Text = lMinute.ToString();
            return lMinute;
        }

        private bool IsWeeklyHoliday(DayOfWeek dayIn)
        {
            // The array order follows DayOfWeek numbering (Sunday = 0 through Saturday = 6), so
            // index (int)dayIn picks that day's checkbox; reordering it would flag the wrong
            // weekdays.
            CheckBox[] cbDays = new CheckBox[] { cbSunday, cbMonday, cbTuesday, cbWednesday, cbThursday, cbFriday, cbSaturday };
            return cbDays[(int)dayIn].Checked;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction trans = null;
            bool bComplete = true;
            string strMessage = "";
            long lOfficerNumber = 0;
            long lDays = 0;
            // The minute boxes are read before validation, so they are normalised even when OK is
            // refused.
            long lClockInMaxBT = ReadMinute(tbClockInMaxBT);
            long lClockInCanLate = ReadMinute(tbClockInCanLate);
            long lClockOutMaxOT = ReadMinute(tbClockOutMaxOT);
            long lClockOutCanEarly = ReadMinute(tbClockOutCanEarly);
            long lOut;
            DateTime dtDay;

            // The checks run in order, and only the first failing one is reported.
            if (cbOfficer.SelectedIndex < 0)
            {
                bComplete = false;
                strMessage = "กรุณาเลือกพนักงาน ก่อนกดปุ่ม OK !";
            }
            else if (dpStartDate.Value.Date > dpEndDate.Value.Date)
            {
                bComplete = false;
                strMessage = "วันที่เริ่มต้น ต้องไม่มากกว่าวันที่สิ้นสุด !";
            }
            else if (dpWorkBegin.Value.Hour == dpWorkEnd.Value.Hour && dpWorkBegin.Value.Minute == dpWorkEnd.Value.Minute)
            {
                bComplete = false;
                strMessage = "เวลาเริ่มงาน ต้องไม่เท่ากับเวลาเลิกงาน !\nกรุณาแก้ไขเวลาใหม่ก่อนกดปุ่ม OK.";
            }

            if (bComplete)
            {
                lOfficerNumber = Convert.ToInt32(cbOfficer.SelectedValue);
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    conn.Open();
                    // One transaction covers every day of the range, so a failure on any day
                    // leaves none of the range's changes saved.
                    trans = conn.BeginTransaction();
                    cmd.Transaction = trans;

                    // Both ends are inclusive: 1 to 3 January runs three times.
                    for (dtDay = dpStartDate.Value.Date; dtDay <= dpEndDate.Value.Date; dtDay = dtDay.AddDays(1))
                    {
                        // Each day's times are the date at midnight plus the picker's hour and
                        // minute; the pickers' seconds are dropped.
                        DateTime dtWorkBegin = dtDay.AddHours(dpWorkBegin.Value.Hour).AddMinutes(dpWorkBegin.Value.Minute);
                        DateTime dtWorkEnd = dtDay.AddHours(dpWorkEnd.Value.Hour).AddMinutes(dpWorkEnd.Value.Minute);
                        bool bHave = false;

                        // An end earlier than the start is on the next day (night shift).
                        if (dtWorkEnd < dtWorkBegin)
                        {
                            dtWorkEnd = dtWorkEnd.AddDays(1);
                        }

                        // Parameters are rebuilt for every day, because AddWithValue would
                        // otherwise add a second parameter with the same name to the shared
                        // command.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@OfficerNumber", lOfficerNumber);
                        cmd.Parameters.AddWithValue("@WorkDate", dtDay);
                        cmd.Parameters.AddWithValue("@WeeklyHoliday", IsWeeklyHoliday(dtDay.DayOfWeek) ? 1 : 0);
                        cmd.Parameters.AddWithValue("@WorkBegin", dtWorkBegin);
                        cmd.Parameters.AddWithValue("@ClockInMaxBT", lClockInMaxBT);
                        cmd.Parameters.AddWithValue("@ClockInCanLate", lClockInCanLate);
                        cmd.Parameters.AddWithValue("@WorkEnd", dtWorkEnd);
                        cmd.Parameters.AddWithValue("@ClockOutMaxOT", lClockOutMaxOT);
                        cmd.Parameters.AddWithValue("@ClockOutCanEarly", lClockOutCanEarly);
                        cmd.Parameters.AddWithValue("@LoginONumber", lLoginONumber);

                        // This existence check decides the day's action: create mode inserts only
                        // missing days, and edit mode updates only existing ones.
                        cmd.CommandText = "SELECT WorkCalendar.OfficerNumber FROM WorkCalendar WHERE WorkCalendar.OfficerNumber = @OfficerNumber AND WorkCalendar.WorkDate = @WorkDate";
                        SqlDataReader rd = cmd.ExecuteReader();
                        bHave = rd.HasRows;
                        // The reader must be closed before the next command runs on this
                        // connection.
                        rd.Close();

                        if (m_iMode == 0 && bHave == false)
                        {
                            // A new row has no clock times, zero late, early and overtime minutes,
                            // and WorkStatus and LeaveStatus 0, so a later rerun of create mode
                            // skips it rather than overwriting it.
                            cmd.CommandText = "INSERT INTO WorkCalendar(OfficerNumber,WorkDate,WeeklyHoliday,WorkStatus,LeaveStatus,WorkBegin,ClockInMaxBT,ClockIn,ClockInIP,ClockInRealLate,ClockInCanLate,ClockInLate,WorkEnd,ClockOutMaxOT,ClockOut,ClockOutIP,ClockOutRealEarly,ClockOutCanEarly,ClockOutEarly,OverTime,ApproveHourOT,Comment,CONumber,UONumber,CTime,UTime) "
                                + "VALUES(@OfficerNumber,@WorkDate,@WeeklyHoliday,0,0,@WorkBegin,@ClockInMaxBT,NULL,NULL,0,@ClockInCanLate,0,@WorkEnd,@ClockOutMaxOT,NULL,NULL,0,@ClockOutCanEarly,0,0,0,NULL,@LoginONumber,@LoginONumber,GetDate(),GetDate())";
                            cmd.ExecuteNonQuery();
                            lDays++;
                        }
                        else if (m_iMode == 1 && bHave == true)
                        {
                            // The update leaves ClockIn, ClockOut, LeaveStatus and Comment as they
                            // are, so CalculateWorkDay can recompute the minutes from the stamps
                            // already recorded against the new hours.
                            cmd.CommandText = "UPDATE WorkCalendar SET WeeklyHoliday = @WeeklyHoliday,WorkBegin = @WorkBegin,ClockInMaxBT = @ClockInMaxBT,ClockInCanLate = @ClockInCanLate,WorkEnd = @WorkEnd,ClockOutMaxOT = @ClockOutMaxOT,ClockOutCanEarly = @ClockOutCanEarly,UONumber = @LoginONumber,UTime = GetDate() "
                                + "WHERE OfficerNumber = @OfficerNumber AND WorkDate = @WorkDate";
                            cmd.ExecuteNonQuery();
                            // Leaves only CalculateWorkDay's own @Calc parameters on the command.
                            cmd.Parameters.Clear();
                            // All six results go to the same discarded variable, because only the
                            // values CalculateWorkDay saves to the row matter here.
                            CalculateWorkDay(cmd, lOfficerNumber, dtDay, out lOut, out lOut, out lOut, out lOut, out lOut, out lOut);
                            lDays++;
                        }
                    }
                    // Commit is reached only after every day has succeeded.
                    trans.Commit();
                    trans = null;
                }
                catch (Exception ex)
                {
                    bComplete = false;
                    strMessage = ex.Message;
                    // A transaction that is still set means Commit was not reached; disposing it
                    // uncommitted rolls back every day written so far.
                    if (trans != null)
                    {
                        trans.Dispose();
                        trans = null;
                    }
                }
                conn.Close();
                this.Cursor = Cursors.Default;
            }

            // On success the form returns DialogResult.OK and closes; on failure it stays open
            // with the inputs kept so they can be corrected.
            if (bComplete)
            {
                if (m_iMode == 0)
                {
                    MessageBox.Show("สร้างตารางการทำงานเสร็จเรียบร้อยแล้ว จำนวน " + lDays.ToString() + " วัน.", "Create Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("แก้ไข ข้อมูลการทำงานเสร็จเรียบร้อยแล้ว จำนวน " + lDays.ToString() + " วัน.", "Edit Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Works out one day's row from its times and saves the results in the same row, on the
        /// caller's command (and so inside its transaction). Minutes are whole minutes:
        /// ClockInRealLate from WorkBegin, ClockInLate from WorkBegin + ClockInCanLate (none on
        /// leave, LeaveStatus 1, as fTimeStamp shows it), ClockOutRealEarly before WorkEnd,
        /// ClockOutEarly before WorkEnd - ClockOutCanEarly, OverTime after WorkEnd up to
        /// ClockOutMaxOT. WorkStatus is 1 (มาทำงาน) once a clock time is stamped, else 0.
        /// </summary>
        public void CalculateWorkDay(SqlCommand cmdIn, long lOfficerNumber, DateTime dtWorkDate, out long lWorkStatus, out long lClockInRealLate, out long lClockInLate, out long lClockOutRealEarly, out long lClockOutEarly, out long lOverTime)
        {
            // The @Calc names keep these parameters apart from any the caller already holds on the
            // command; both are removed before returning so the command can be reused.
            SqlParameter pOfficerNumber = cmdIn.Parameters.AddWithValue("@CalcOfficerNumber", lOfficerNumber);
            SqlParameter pWorkDate = cmdIn.Parameters.AddWithValue("@CalcWorkDate", dtWorkDate.Date);
            long lLeaveStatus = 0;
            // If no row matches, both clock flags stay false, every result stays 0, and the final
            // UPDATE affects no row.
            DateTime dtWorkBegin = dtWorkDate, dtWorkEnd = dtWorkDate;
            long lClockInCanLate = 0, lClockOutCanEarly = 0, lClockOutMaxOT = 0;
            bool bClockIn = false, bClockOut = false;
            DateTime dtClockIn = dtWorkDate, dtClockOut = dtWorkDate;

            lWorkStatus = 0;
            lClockInRealLate = 0;
            lClockInLate = 0;
            lClockOutRealEarly = 0;
            lClockOutEarly = 0;
            lOverTime = 0;

            cmdIn.CommandText = "SELECT LeaveStatus,WorkBegin,ClockInCanLate,ClockIn,WorkEnd,ClockOutCanEarly,ClockOutMaxOT,ClockOut FROM WorkCalendar WHERE OfficerNumber = @CalcOfficerNumber AND WorkDate = @CalcWorkDate";
            SqlDataReader rd = cmdIn.ExecuteReader();
            if (rd.Read())
            {
                // GetInt32 and GetDateTime throw on NULL, so these columns must hold values; only
                // ClockIn and ClockOut are checked for NULL.
                lLeaveStatus = rd.GetInt32(0);
                dtWorkBegin = rd.GetDateTime(1);
                lClockInCanLate = rd.GetInt32(2);
                bClockIn = !rd.IsDBNull(3);
                if (bClockIn)
                {
                    dtClockIn = rd.GetDateTime(3);
                }
                dtWorkEnd = rd.GetDateTime(4);
                lClockOutCanEarly = rd.GetInt32(5);
                lClockOutMaxOT = rd.GetInt32(6);
                bClockOut = !rd.IsDBNull(7);
                if (bClockOut)
                {
                    dtClockOut = rd.GetDateTime(7);
                }
            }
            rd.Close();

            // A stamp at either end marks the officer as present.
            if (bClockIn || bClockOut)
            {
                lWorkStatus = 1;
            }
            if (bClockIn)
            {
                if (dtClockIn > dtWorkBegin)
                {
                    // Minutes are truncated: with WorkBegin 08:00 and ClockIn 08:07:40, the result
                    // is 7.
                    lClockInRealLate = (long)dtClockIn.Subtract(dtWorkBegin).TotalMinutes;
                }
                // Late counts only past the allowance: with ClockInCanLate 15 and ClockIn 08:20,
                // the real late time is 20 and the late time is 5.
                if (dtClockIn > dtWorkBegin.AddMinutes(lClockInCanLate) && lLeaveStatus != 1)
                {
                    lClockInLate = (long)dtClockIn.Subtract(dtWorkBegin.AddMinutes(lClockInCanLate)).TotalMinutes;
                }
            }
            if (bClockOut)
            {
                // With WorkEnd 17:00, ClockOutCanEarly 10 and ClockOut 16:45, the real early time
                // is 15 and the early time is 5.
                if (dtClockOut < dtWorkEnd)
                {
                    lClockOutRealEarly = (long)dtWorkEnd.Subtract(dtClockOut).TotalMinutes;
                }
                if (dtClockOut < dtWorkEnd.AddMinutes(-lClockOutCanEarly))
                {
                    lClockOutEarly = (long)dtWorkEnd.AddMinutes(-lClockOutCanEarly).Subtract(dtClockOut).TotalMinutes;
                }
                if (dtClockOut > dtWorkEnd)
                {
                    // Overtime is capped at ClockOutMaxOT: a ClockOut at 19:30 after WorkEnd 17:00
                    // with a cap of 60 gives 60, and a cap of 0 gives no overtime.
                    lOverTime = Math.Min((long)dtClockOut.Subtract(dtWorkEnd).TotalMinutes, lClockOutMaxOT);
                }
            }

            // The six results are integers formatted into the statement, while the row key stays
            // parameterised.
            cmdIn.CommandText = "UPDATE WorkCalendar SET WorkStatus = " + lWorkStatus.ToString()
                + ",ClockInRealLate = " + lClockInRealLate.ToString()
                + ",ClockInLate = " + lClockInLate.ToString()
                + ",ClockOutRealEarly = " + lClockOutRealEarly.ToString()
                + ",ClockOutEarly = " + lClockOutEarly.ToString()
                + ",OverTime = " + lOverTime.ToString()
                + " WHERE OfficerNumber = @CalcOfficerNumber AND WorkDate = @CalcWorkDate";
            cmdIn.ExecuteNonQuery();

            // Removing the parameters restores the caller's command to the set it passed in.
            cmdIn.Parameters.Remove(pOfficerNumber);
            cmdIn.Parameters.Remove(pWorkDate);
        }
    }
}
