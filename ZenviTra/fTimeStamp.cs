/*
 * Runs a time-clock screen where an officer types a user name and password and the press either
 * records an arrival, records a departure, or is rejected with a reason. Load reads the server
 * clock once and starts a one-second timer, and the timer moves the displayed clock forward and
 * counts idle ticks for the result panel and the login boxes. Pressing OK, or Enter in the
 * password box, runs btOKClick. btOKClick stops the timer, checks the officer against the Officer
 * table, reads the WorkCalendar rows for the stamp date and the day before, writes at most one
 * ClockIn or ClockOut, then commits or rolls back and re-reads the server clock. The displayed
 * clock, the two idle counters and the text boxes are shared between the timer and btOKClick. A
 * database error ends with a message box and the form closing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    /// <summary>
    /// Time-clock form. Each press signs an officer in or out against their WorkCalendar row, using
    /// the database server's clock, inside one transaction. myClass must be assigned before the
    /// form loads, because Load and every stamp use its connection string.
    /// </summary>
    public class fTimeStamp : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Label lbUserName;
        private System.Windows.Forms.Label lbThisTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbMessage2L;
        private System.Windows.Forms.Label lbMessage1L;
        private System.Windows.Forms.Label lbMessageTop;
        private System.Windows.Forms.Label lbMessage3;
        private System.Windows.Forms.Label lbMessage3L;
        private System.Windows.Forms.Label lbMessage2;
        private System.Windows.Forms.Label lbMessage1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tmTimeChange;
        private System.Windows.Forms.Label lbErrorMessage;
        public long lLoginONumber = 0;

        /// <summary>
        /// Holds the server time that is shown on screen; the timer moves it on locally. It does
        /// not decide which WorkCalendar day counts as today and yesterday. It starts as the local
        /// time and is replaced by the server time on load and after each stamp.
        /// </summary>
        private DateTime m_dtServerDateTime = System.DateTime.Now;

        /// <summary>
        /// Counted in ticks of the 1000 ms timer. The boxes are cleared once the count goes past
        /// the maximum, about 31 seconds after the last keystroke.
        /// </summary>
        private long m_lClearLoginCount = 0;
        private long m_lClearLoginMaxCount = 30;

        /// <summary>
        /// Same tick count for the result panel, reset at the end of every stamp attempt.
        /// </summary>
        private long m_lClearMessageCount = 0;
        private long m_lClearMessageMaxCount = 30;

        /// <summary>
        /// Supplies the connection string for every connection this form opens and the CalPassword
        /// routine used to check a login. It is also handed to the calendar helper that btOKClick
        /// creates on each press.
        /// </summary>
        public MyClass myClass;

        /// <summary>
        /// Owns the timer created in InitializeComponent, so Dispose below releases the timer
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls, and no database work happens until Load. That is why myClass
        /// can still be assigned between construction and showing the form.
        /// </summary>
        public fTimeStamp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the server time once. If that fails, it shows the error and closes the form; the
        /// timer starts only on success.
        /// </summary>
        private void fTimeStamp_Load(object sender, System.EventArgs e)
        {
            // The connection is opened inside the try below, so a failure to open or to run the
            // query is caught there rather than escaping from Load.
            SqlConnection sqlCon = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComm;
            SqlDataReader sqlReader;
            // Stays true unless the query throws. Its value decides between starting the clock and
            // closing the form.
            bool bLoopCheck = true;
            string sMessage = "";

            // The wait cursor covers the database round trip and is put back once the connection
            // is closed, whether or not the query failed.
            this.Cursor = Cursors.WaitCursor;

            // Both result labels start hidden, so the panel shows nothing until the first stamp
            // attempt.
            lbMessageTop.Visible = false;
            lbErrorMessage.Visible = false;

            // Clears the sample texts from the designer so none of them is seen before a real
            // result.
            lbMessageTop.Text = "";
            lbMessage1L.Text = "";
            lbMessage1.Text = "";
            lbMessage2L.Text = "";
            lbMessage2.Text = "";
            lbMessage3L.Text = "";
            lbMessage3.Text = "";

            try
            {
                sqlCon.Open();
                sqlComm = sqlCon.CreateCommand();
                // Takes the time from the database server rather than from this workstation, so
                // the screen starts from the same clock that the stamps use.
                sqlComm.CommandText = "SELECT GetDate()";

                sqlReader = sqlComm.ExecuteReader();
                // If the query returns no row or a NULL, m_dtServerDateTime keeps the local time
                // it was initialised with.
                if (sqlReader.Read())
                {
                    if (!sqlReader.IsDBNull(0))
                    {
                        m_dtServerDateTime = sqlReader.GetDateTime(0);
                    }
                }
                sqlReader.Close();
            }
            catch (Exception ex)
            {
                bLoopCheck = false;
                // Only the exception text is kept, for the message box shown after the cursor is
                // restored.
                sMessage = ex.Message;
            }
            // Runs whether or not the query threw, so the connection is never left open.
            sqlCon.Close();

            this.Cursor = Cursors.Default;

            if (bLoopCheck)
            {
                // Day and month names follow the current culture; the time uses the 24-hour clock.
                lbThisTime.Text = m_dtServerDateTime.ToString("(ddd) dd MMMM yyyy (HH:mm:ss)");
                // The designer leaves the timer disabled. Enabling it here means the ticks only
                // ever advance a value that was read from the server.
                tmTimeChange.Enabled = true;
            }
            else
            {
                MessageBox.Show(sMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing right after the message means no stamp can be attempted on a form that
                // never got a server time.
                this.Close();
            }
        }

        /// <summary>
        /// Esc closes the form from any control, including the text boxes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Compares the WParam of the key message with the Escape key code and ignores keyData.
            // Shift or Ctrl held with Esc therefore also closes the form.
            if (msg.WParam.ToInt32() == (int)Keys.Escape)			//  Esc
            {
                this.Close();
                // Returning true marks the key as handled, so the focused text box never receives
                // it.
                return true;
            }
            // Every other key goes through the base form's normal command-key handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tmTimeChange_Tick(object sender, System.EventArgs e)
        {
            // Advances the last server reading by one second per tick. The display is re-read from
            // the server only on load and after each stamp.
            m_dtServerDateTime = m_dtServerDateTime.AddSeconds(1);
            // Uses the same format string as Load, so the clock text looks the same at start-up
            // and on every tick.
            lbThisTime.Text = m_dtServerDateTime.ToString("(ddd) dd MMMM yyyy (HH:mm:ss)");

            //  lbMessages
            m_lClearMessageCount = m_lClearMessageCount + 1;
            // Strict ">" means the panel clears on the 31st tick. After that it clears again on
            // every tick until the next stamp resets the count.
            if (m_lClearMessageCount > m_lClearMessageMaxCount)
            {
                // Hides the top label and puts back the rejection colours. Every result branch in
                // btOKClick sets visibility, colours and text again, so these values only matter
                // while the label is hidden.
                lbMessageTop.Visible = false;
                lbMessageTop.BackColor = Color.Red;
                lbMessageTop.ForeColor = Color.White;
                lbMessageTop.Text = "";

                lbMessage1L.Text = "";
                lbMessage1.Text = "";

                lbErrorMessage.Text = "";
                lbErrorMessage.Visible = false;

                lbMessage2L.Text = "";
                lbMessage2.Text = "";

                lbMessage3L.Text = "";
                lbMessage3.Text = "";
            }

            // Counts on every tick whether or not anything was typed. The TextChanged handlers of
            // the two boxes are the only place the count is reset.
            m_lClearLoginCount = m_lClearLoginCount + 1;
            // After expiry this runs on every tick, so focus keeps returning to the user name box
            // until a keystroke resets the count.
            if (m_lClearLoginCount > m_lClearLoginMaxCount)
            {
                // Emptying a box that still holds text fires its TextChanged handler, which sets
                // m_lClearLoginCount back to zero. The next forced clear then needs another 31
                // ticks.
                tbUserName.Text = "";
                tbPassword.Text = "";
                // If focus was on another control, moving it here runs tbUserName_Enter, which
                // selects the box's text.
                tbUserName.Focus();
            }
        }

        /// <summary>
        /// Selecting all lets the next entry replace the previous one instead of appending to it.
        /// </summary>
        private void tbUserName_Enter(object sender, System.EventArgs e)
        {
            tbUserName.SelectAll();
        }

        private void tbUserName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter in the user name box only moves on; it never submits.
            if (e.KeyChar == (char)13)
            {
                // Moving focus to the password box runs its Enter handler, which selects any
                // leftover password so new typing replaces it.
                tbPassword.Focus();
            }
        }

        private void tbPassword_Enter(object sender, System.EventArgs e)
        {
            tbPassword.SelectAll();
        }

        /// <summary>
        /// Only the Enter key reacts here. Every other character goes into the password box as
        /// usual.
        /// </summary>
        private void tbPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter in the password box submits, exactly like the OK button.
            if (e.KeyChar == (char)13)
            {
                btOKClick();
            }
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // Only forwards the click. All stamp logic lives in btOKClick, so the Enter key in the
            // password box can run the same code.
            btOKClick();
        }

        /// <summary>
        /// Trims trailing whitespace only. Leading spaces stay and are part of both the user lookup
        /// and the password calculation. When the text changes, the TextChanged handlers reset the
        /// login timeout.
        /// </summary>
        private void MakeTrueValue()
        {
            // The trimmed text is written back before the empty checks in btOKClick. A user name
            // made only of spaces, such as "   ", therefore becomes "" and gets the
            // enter-user-name rejection instead of a database lookup.
            tbUserName.Text = tbUserName.Text.TrimEnd();
            tbPassword.Text = tbPassword.Text.TrimEnd();
        }

        /// <summary>
        /// One stamp attempt. It decides, in this order: reject a second departure today; clock out
        /// of today; close yesterday's open shift; clock in for today. Each press writes at most
        /// one stamp.
        /// </summary>
        private void btOKClick()
        {
            // One new connection and one command carry every statement of this attempt. The
            // command's text is replaced for each step, and its parameters only grow: @UN stays
            // attached after the officer lookup. At most one UPDATE branch runs per press, so
            // @ClientIP is added at most once.
            SqlConnection sqlCon = new SqlConnection(myClass.ConnectionString);
            SqlCommand sqlComm = sqlCon.CreateCommand();
            // Stays null when opening the connection or starting the transaction fails. The
            // rollback step checks for null before disposing.
            SqlTransaction sqlTran = null;
            SqlDataReader sqlReader;

            // Reused both as a column ordinal for the readers and as the index of the name-masking
            // loop.
            int i = 0;
            // Gates every later step, so once it is false the remaining steps are skipped and
            // nothing is committed. Read together with sMessage: false with an empty message is a
            // rejection already shown on the panel, and false with text is a failure that ends in
            // a message box and the form closing.
            bool bLoopCheck = true;
            string sMessage = "";

            long lOfficerNumber = 0;
            string sOfficerName = "";
            // Compared with the value myClass.CalPassword derives from number, user name and typed
            // password; the password itself is never read from the table.
            decimal cPassword = 0;

            // Built by the masking loop and shown on every result after the password check. An
            // empty officer name gives an empty display.
            string sOName = "";

            // Read from today's row and used only to decide whether late minutes are reported on a
            // clock-in.
            long lLeaveStatus = 0;

            // Keeps the local start time unless today's row was read. Every branch that uses it,
            // whether departure, clock-in limits or late minutes, runs only when today's row
            // exists.
            DateTime dtWorkBegin = System.DateTime.Now;
            long lClockInMaxBT = 0;
            long lClockInCanLate = 0;

            DateTime dtWorkEnd = System.DateTime.Now;
            long lClockOutMaxOT = 0;
            long lClockOutCanEarly = 0;

            // dtClockIn and dtClockOut mean something only when their flag is true. Otherwise they
            // keep the time the method started. The same holds for the Back pair.
            bool bClockIn = false;
            DateTime dtClockIn = System.DateTime.Now;

            bool bClockOut = false;
            DateTime dtClockOut = System.DateTime.Now;

            // Replaced by the GETDATE value of the officer query. From then on it is the single
            // time used for the limit checks, the written stamp and the row keys.
            DateTime dtServerDateTime = System.DateTime.Now;
            // Left empty when the server reports no address, and an empty value makes the UPDATE
            // store NULL in the IP column.
            string sClientIP = "";

            // These four, like the two after them, receive the results of CalculateWorkDay after a
            // departure. lLateMin is instead computed locally on a clock-in.
            long lWorkMin = 0;
            long lLateMin = 0;
            long lBreakMin = 0;
            long lEarlyMin = 0;
            // A new instance is created on each press only to reach CalculateWorkDay. It is given
            // myClass a few lines below, before any use.
            fWorkCalendarCreateEdit fWorkCalendarCreateEdit1 = new fWorkCalendarCreateEdit();

            // Midnight of the day whose WorkCalendar row is updated. It serves as both the WHERE
            // key and the day passed to CalculateWorkDay.
            DateTime dt = System.DateTime.Now;
            long lLeaveStatusCalc = 0;
            long lOtMin = 0;

            // The Back values come from yesterday's WorkCalendar row and decide whether
            // yesterday's open shift can be closed by this press.
            DateTime dtWorkBeginBack = System.DateTime.Now;
            long lClockInMaxBTBack = 0;
            long lClockInCanLateBack = 0;

            DateTime dtWorkEndBack = System.DateTime.Now;
            long lClockOutMaxOTBack = 0;
            long lClockOutCanEarlyBack = 0;

            bool bClockInBack = false;
            DateTime dtClockInBack = System.DateTime.Now;

            bool bClockOutBack = false;
            DateTime dtClockOutBack = System.DateTime.Now;

            // True means no stamp was written for yesterday, so processing goes on to today's
            // clock-in.
            bool bBackGood = false;

            // Set only when yesterday's shift is open but cannot be closed. Its text is put in
            // front of any clock-in rejection.
            string sBackCannot = "";

            // Stays true while today's WorkCalendar row exists, and is set false when the query
            // finds none.
            bool bThisDayNotHave = true;

            //  Main
            this.Cursor = Cursors.WaitCursor;
            // Trimming first means the empty checks, the officer lookup and CalPassword all see
            // the same text. When the trim removes anything, it also fires TextChanged and
            // restarts the login idle count.
            MakeTrueValue();
            // Stops the clock and both clear-counters during the database work. The timer is
            // switched back on only after the server time is re-read successfully.
            tmTimeChange.Enabled = false;

            // The helper needs myClass before CalculateWorkDay is called on it.
            fWorkCalendarCreateEdit1.myClass = myClass;

            if (bLoopCheck)
            {
                try
                {
                    // The transaction is begun right after Open and attached to the command, so
                    // every later statement on this command runs inside it, the reads included.
                    sqlCon.Open();

                    sqlTran = sqlCon.BeginTransaction();
                    sqlComm.Transaction = sqlTran;
                }
                catch (Exception ex)
                {
                    bLoopCheck = false;
                    // Connection failures set sMessage, so they end in a message box and the form
                    // closing.
                    sMessage = "ไม่สามารถเชื่อมต่อไปยัง Sever ได้ !" + "\n" + ex.Message;
                }
            }

            if (bLoopCheck)
            {
                // Checked only after the connection and transaction are open, so an empty box
                // still opens a connection and then discards an empty transaction.
                if (tbUserName.Text == "")
                {
                    bLoopCheck = false;
                    // An empty sMessage marks a user-facing rejection. No message box appears, the
                    // form stays open, and the clock is re-read from the server.
                    sMessage = "";

                    lbMessageTop.Visible = true;
                    lbMessageTop.BackColor = Color.Red;
                    lbMessageTop.ForeColor = Color.White;
                    lbMessageTop.Text = "กรุณาใส่ User Name !";

                    lbErrorMessage.Text = "";
                    lbErrorMessage.Visible = false;

                    lbMessage1L.Text = "";
                    lbMessage1.Text = "";

                    lbMessage2L.Text = "";
                    lbMessage2.Text = "";

                    lbMessage3L.Text = "";
                    lbMessage3.Text = "";

                    // Focus goes to the empty box so the officer can type straight away.
                    tbUserName.Focus();
                }
            }

            if (bLoopCheck)
            {
                // Runs only when a user name was given, so at most one of the two empty-box
                // messages appears per press.
                if (tbPassword.Text == "")
                {
                    bLoopCheck = false;
                    sMessage = "";

                    lbMessageTop.Visible = true;
                    lbMessageTop.BackColor = Color.Red;
                    lbMessageTop.ForeColor = Color.White;
                    lbMessageTop.Text = "กรุณาใส่ Password !";

                    lbErrorMessage.Text = "";
                    lbErrorMessage.Visible = false;

                    lbMessage1L.Text = "";
                    lbMessage1.Text = "";

                    lbMessage2L.Text = "";
                    lbMessage2.Text = "";

                    lbMessage3L.Text = "";
                    lbMessage3.Text = "";

                    // Focus stays in the password box, and the typed user name is kept.
                    tbPassword.Focus();
                }
            }

            if (bLoopCheck)
            {
                try
                {
                    // One SELECT returns the officer row together with the server's time and this
                    // connection's client address, so all three come from the same moment.
                    sqlComm.CommandText = "SELECT ";

                    sqlComm.CommandText += "Officer.OfficerNumber,";
                    sqlComm.CommandText += "Officer.PW,";
                    sqlComm.CommandText += "Officer.Name,";
                    // This GETDATE is the stamp time used for every limit check and every write,
                    // rather than the on-screen clock.
                    sqlComm.CommandText += "GETDATE() AS 'StampTime',";
                    // A SQL Server function that gives the network address the server sees for the
                    // current connection. A NULL result leaves sClientIP empty.
                    sqlComm.CommandText += "CONNECTIONPROPERTY('client_net_address') AS 'ClientIP' ";

                    sqlComm.CommandText += "FROM Officer ";
                    // Only officers whose Status is NULL can be found.
                    sqlComm.CommandText += "WHERE UN = @UN AND Status IS NULL";
                    // The user name goes in as a parameter, and the same @UN parameter stays on
                    // the command for the later statements.
                    sqlComm.Parameters.AddWithValue("@UN", tbUserName.Text);

                    sqlReader = sqlComm.ExecuteReader();
                    // If several officers match, only the first row read is used.
                    if (sqlReader.Read())
                    {
                        i = sqlReader.GetOrdinal("OfficerNumber");
                        // OfficerNumber is read as a 32-bit integer and widened into the long. The
                        // long is then put into the WorkCalendar WHERE clauses and passed to
                        // CalPassword and CalculateWorkDay.
                        lOfficerNumber = sqlReader.GetInt32(i);

                        i = sqlReader.GetOrdinal("PW");
                        // The stored password column is read as a decimal and compared below with
                        // the value from CalPassword.
                        cPassword = sqlReader.GetDecimal(i);

                        i = sqlReader.GetOrdinal("Name");
                        // Trailing spaces are removed before the name is masked, so they do not
                        // turn into dots.
                        sOfficerName = sqlReader.GetString(i).TrimEnd();

                        i = sqlReader.GetOrdinal("StampTime");
                        // From here on, every limit and every written time uses this value, not
                        // the on-screen clock, which can drift from it while the timer runs.
                        dtServerDateTime = sqlReader.GetDateTime(i);

                        i = sqlReader.GetOrdinal("ClientIP");
                        if (!sqlReader.IsDBNull(i))
                        {
                            sClientIP = sqlReader.GetString(i).TrimEnd();
                            // Kept to at most 50 characters before being written to ClockInIP or
                            // ClockOutIP.
                            if (sClientIP.Length > 50)
                            {
                                // Example: a 60-character address keeps only its first 50
                                // characters.
                                sClientIP = sClientIP.Substring(0, 50);
                            }
                        }
                    }
                    else
                    {
                        // No officer row, so no decision branch runs. The transaction is discarded
                        // and the clock is still refreshed.
                        bLoopCheck = false;
                        sMessage = "";

                        lbMessageTop.Visible = true;
                        lbMessageTop.BackColor = Color.Red;
                        lbMessageTop.ForeColor = Color.White;
                        // An unknown user and a wrong password show the same text, and both clear
                        // the two boxes.
                        lbMessageTop.Text = "ไม่พบ User กับ Pass นี้ในระบบ !";

                        lbErrorMessage.Text = "";
                        lbErrorMessage.Visible = false;

                        lbMessage1L.Text = "";
                        lbMessage1.Text = "";

                        lbMessage2L.Text = "";
                        lbMessage2.Text = "";

                        lbMessage3L.Text = "";
                        lbMessage3.Text = "";

                        // Clearing both boxes fires their TextChanged handlers, which restarts the
                        // login idle count.
                        tbUserName.Text = "";
                        tbPassword.Text = "";
                        tbUserName.Focus();
                    }
                    sqlReader.Close();
                }
                catch (Exception ex)
                {
                    bLoopCheck = false;
                    sMessage = ex.Message;
                }
            }

            if (bLoopCheck)
            {
                // Runs only after a row was found, so lOfficerNumber and cPassword are filled.
                if (cPassword != myClass.CalPassword(lOfficerNumber, tbUserName.Text, tbPassword.Text))
                {
                    // The officer row exists but the derived value differs. The screen gives the
                    // same answer as for an unknown user name.
                    bLoopCheck = false;
                    sMessage = "";

                    lbMessageTop.Visible = true;
                    lbMessageTop.BackColor = Color.Red;
                    lbMessageTop.ForeColor = Color.White;
                    lbMessageTop.Text = "ไม่พบ User กับ Pass นี้ในระบบ !";

                    lbErrorMessage.Text = "";
                    lbErrorMessage.Visible = false;

                    lbMessage1L.Text = "";
                    lbMessage1.Text = "";

                    lbMessage2L.Text = "";
                    lbMessage2.Text = "";

                    lbMessage3L.Text = "";
                    lbMessage3.Text = "";

                    tbUserName.Text = "";
                    tbPassword.Text = "";
                    tbUserName.Focus();
                }
            }

            // Shows the name partly masked: every third character becomes a dot. For example,
            // "ABCDEFG" becomes "AB.DE.G".
            if (bLoopCheck)
            {
                for (i = 0; i < sOfficerName.Length; i++)
                {
                    // Positions 0 and 1 of each group of three are kept, and position 2 becomes a
                    // dot.
                    if (i % 3 == 0 || i % 3 == 1)
                    {
                        sOName += sOfficerName[i].ToString();
                    }
                    else
                    {
                        sOName += ".";
                    }
                }

                try
                {
                    // Reads today's row for the officer. Its schedule columns feed the departure
                    // and clock-in checks, and its ClockIn and ClockOut choose the branch.
                    sqlComm.CommandText = "SELECT ";

                    sqlComm.CommandText += "WorkCalendar.LeaveStatus,";

                    sqlComm.CommandText += "WorkCalendar.WorkBegin,";
                    sqlComm.CommandText += "WorkCalendar.ClockInMaxBT,";
                    sqlComm.CommandText += "WorkCalendar.ClockInCanLate,";

                    sqlComm.CommandText += "WorkCalendar.WorkEnd,";
                    sqlComm.CommandText += "WorkCalendar.ClockOutMaxOT,";
                    sqlComm.CommandText += "WorkCalendar.ClockOutCanEarly,";

                    sqlComm.CommandText += "WorkCalendar.ClockIn,";
                    sqlComm.CommandText += "WorkCalendar.ClockOut ";

                    sqlComm.CommandText += "FROM WorkCalendar ";
                    // Today's row is chosen by midnight of the stamp date. The literal
                    // is written month first, so the server must read it with an mdy date format.
                    sqlComm.CommandText += "WHERE WorkCalendar.OfficerNumber = " + lOfficerNumber + " AND WorkCalendar.WorkDate = '" + dtServerDateTime.Month + "-" + dtServerDateTime.Day + "-" + dtServerDateTime.Year + " 00:00:00.00'";

                    sqlReader = sqlComm.ExecuteReader();
                    // When rows exist, only the first row read is used. The else branch runs only
                    // when nothing matched.
                    if (sqlReader.HasRows)
                    {
                        if (sqlReader.Read())
                        {
                            i = sqlReader.GetOrdinal("LeaveStatus");
                            lLeaveStatus = sqlReader.GetInt32(i);

                            i = sqlReader.GetOrdinal("WorkBegin");
                            dtWorkBegin = sqlReader.GetDateTime(i);

                            i = sqlReader.GetOrdinal("ClockInMaxBT");
                            lClockInMaxBT = sqlReader.GetInt32(i);

                            i = sqlReader.GetOrdinal("ClockInCanLate");
                            lClockInCanLate = sqlReader.GetInt32(i);

                            i = sqlReader.GetOrdinal("WorkEnd");
                            dtWorkEnd = sqlReader.GetDateTime(i);

                            i = sqlReader.GetOrdinal("ClockOutMaxOT");
                            lClockOutMaxOT = sqlReader.GetInt32(i);

                            i = sqlReader.GetOrdinal("ClockOutCanEarly");
                            lClockOutCanEarly = sqlReader.GetInt32(i);

                            i = sqlReader.GetOrdinal("ClockIn");
                            // A NULL ClockIn leaves bClockIn false. The press then goes to the
                            // branch that first checks yesterday and then tries today's clock-in.
                            if (!sqlReader.IsDBNull(i))
                            {
                                dtClockIn = sqlReader.GetDateTime(i);
                                bClockIn = true;
                            }

                            i = sqlReader.GetOrdinal("ClockOut");
                            // A non-NULL ClockOut sets bClockOut, which blocks every further stamp
                            // today.
                            if (!sqlReader.IsDBNull(i))
                            {
                                dtClockOut = sqlReader.GetDateTime(i);
                                bClockOut = true;
                            }
                        }
                    }
                    else
                    {
                        // No row for today. This alone does not stop processing; the clock-in
                        // branch reports it if it is reached.
                        bThisDayNotHave = false;
                    }
                    // The reader must be closed before the same command and connection can run the
                    // next statement.
                    sqlReader.Close();
                }
                catch (Exception ex)
                {
                    bLoopCheck = false;
                    // Reading today's row failed, so the decision block is skipped and the method
                    // ends in the error path.
                    sMessage = ex.Message;
                }
            }

            if (bLoopCheck)
            {
                try
                {
                    // Only one departure per day. An existing ClockOut blocks every further stamp
                    // today, including a new clock-in. bLoopCheck goes false with an empty
                    // message, so the transaction is rolled back with no error box, and the clock
                    // is still refreshed.
                    if (bClockOut)
                    {
                        // The branches are tried in a fixed order: an existing departure first,
                        // then a departure after an existing clock-in, then yesterday, then
                        // today's clock-in.
                        bLoopCheck = false;
                        sMessage = "";

                        lbMessageTop.Visible = true;
                        lbMessageTop.BackColor = Color.Red;
                        lbMessageTop.ForeColor = Color.White;
                        lbMessageTop.Text = "ลงเวลา ไม่สำเร็จ !";

                        lbMessage1L.Text = "Officer Name";
                        lbMessage1.Text = sOName;

                        // The "#00" format pads single digits, so a departure stored at 9:05 shows
                        // as 09:05.
                        lbErrorMessage.Text = "วันนี้เคยมีการลงเวลาออกงานไปแล้ว" + "\n" +
                            "ลงเวลาออกงานไว้ตอน = " +
                            dtClockOut.Hour.ToString("#00") + ":" + dtClockOut.Minute.ToString("#00") + "\n" +
                            "ไม่สามารถลงเวลาออกซ้ำได้อีก";
                        lbErrorMessage.Visible = true;

                        lbMessage2L.Text = "";
                        lbMessage2.Text = "";

                        lbMessage3L.Text = "";
                        lbMessage3.Text = "";

                        tbUserName.Text = "";
                        tbPassword.Text = "";
                    }
                    else
                    {
                        // A clock-in already exists today, so this press is a departure.
                        if (bClockIn)
                        {
                            // The latest departure is WorkEnd + ClockOutMaxOT, and leaving exactly
                            // at that minute is allowed. Example: WorkEnd 17:00 with 240 gives
                            // 21:00. Rejections here leave bLoopCheck true, so the empty
                            // transaction commits.
                            if (dtServerDateTime > dtWorkEnd.AddMinutes(lClockOutMaxOT))
                            {
                                // Leaving too late records nothing. The officer sees the latest
                                // allowed departure time, computed the same way as in the check
                                // above.
                                lbMessageTop.Visible = true;
                                lbMessageTop.BackColor = Color.Red;
                                lbMessageTop.ForeColor = Color.White;
                                lbMessageTop.Text = "ลงเวลาออกงาน ไม่สำเร็จ !";

                                lbMessage1L.Text = "Officer Name";
                                lbMessage1.Text = sOName;

                                lbErrorMessage.Text = "ออกงานเกินเวลาที่กำหนด" + "\n" +
                                    "เวลาที่กำหนดให้ออกงานได้มากสุดคือ " +
                                    dtWorkEnd.AddMinutes(lClockOutMaxOT).Hour.ToString("#00") + ":" + dtWorkEnd.AddMinutes(lClockOutMaxOT).Minute.ToString("#00");
                                lbErrorMessage.Visible = true;

                                lbMessage2L.Text = "";
                                lbMessage2.Text = "";

                                lbMessage3L.Text = "";
                                lbMessage3.Text = "";

                                tbUserName.Text = "";
                                tbPassword.Text = "";
                            }
                            else
                            {
                                // Minimum stay of 30 minutes, and exactly 30 passes. Example:
                                // clocked in at 08:10 means the earliest departure is 08:40.
                                if (dtServerDateTime < dtClockIn.AddMinutes(30))
                                {
                                    // Leaving too soon records nothing. The text shows the stored
                                    // clock-in time so the officer can see when departure becomes
                                    // possible.
                                    lbMessageTop.Visible = true;
                                    lbMessageTop.BackColor = Color.Red;
                                    lbMessageTop.ForeColor = Color.White;
                                    lbMessageTop.Text = "ลงเวลาออกงาน ไม่สำเร็จ !";

                                    lbMessage1L.Text = "Officer Name";
                                    lbMessage1.Text = sOName;

                                    lbErrorMessage.Text = "เวลาออกงานต้องมากกว่า เวลาที่ลงเข้างาน" + "\n" +
                                        "อย่างน้อย 30 นาที" + "\n" +
                                        "ลงเวลาเข้างานไว้ตอน " +
                                        dtClockIn.Hour.ToString("#00") + ":" + dtClockIn.Minute.ToString("#00");
                                    lbErrorMessage.Visible = true;

                                    lbMessage2L.Text = "";
                                    lbMessage2.Text = "";

                                    lbMessage3L.Text = "";
                                    lbMessage3.Text = "";

                                    tbUserName.Text = "";
                                    tbPassword.Text = "";
                                }
                                else
                                {
                                    // Midnight of the stamp date is the key of the row to update
                                    // and the day passed to CalculateWorkDay.
                                    dt = new DateTime(dtServerDateTime.Year, dtServerDateTime.Month, dtServerDateTime.Day, 0, 0, 0, 0);

                                    // Seconds are dropped, so 17:05:38 is stored as 17:05:00. Hour
                                    // and minute are not zero-padded inside the literal.
                                    sqlComm.CommandText = "UPDATE WorkCalendar SET ClockOut = '" + dtServerDateTime.Month + "-" + dtServerDateTime.Day + "-" + dtServerDateTime.Year + " " + dtServerDateTime.Hour + ":" + dtServerDateTime.Minute + ":00.00',";
                                    // An empty address stores NULL rather than an empty string.
                                    if (sClientIP != "")
                                    {
                                        // The address is sent as a parameter, unlike the times and
                                        // keys, which are written into the statement text.
                                        sqlComm.CommandText += "ClockOutIP = @ClientIP";
                                        sqlComm.Parameters.AddWithValue("@ClientIP", sClientIP);
                                    }
                                    else
                                    {
                                        sqlComm.CommandText += "ClockOutIP = NULL";
                                    }
                                    // Matches the same officer and WorkDate as the SELECT that
                                    // found today's clock-in, so the departure lands on that row.
                                    sqlComm.CommandText += " WHERE WorkCalendar.OfficerNumber = " + lOfficerNumber + " AND WorkCalendar.WorkDate = '" + dt.Month + "-" + dt.Day + "-" + dt.Year + " 00:00:00.00'";

                                    // If this statement or CalculateWorkDay throws, the catch
                                    // below sets sMessage. The transaction is then discarded and
                                    // the form closes after the message box.
                                    sqlComm.ExecuteNonQuery();

                                    // Runs on the same command and transaction, so it sees the
                                    // ClockOut just written. Of its outputs, only lEarlyMin is
                                    // shown.
                                    fWorkCalendarCreateEdit1.CalculateWorkDay(sqlComm, lOfficerNumber, dt, out lLeaveStatusCalc, out lWorkMin, out lLateMin, out lBreakMin, out lEarlyMin, out lOtMin);

                                    lbMessageTop.Visible = true;
                                    lbMessageTop.BackColor = Color.PaleGreen;
                                    lbMessageTop.ForeColor = Color.Black;
                                    lbMessageTop.Text = "ลงเวลาออกงาน สำเร็จ !";

                                    lbMessage1L.Text = "Officer Name";
                                    lbMessage1.Text = sOName;

                                    lbErrorMessage.Text = "";
                                    lbErrorMessage.Visible = false;

                                    lbMessage2L.Text = "เวลาออกงาน";
                                    // Only hours and minutes are shown, matching the seconds-free
                                    // value stored in ClockOut.
                                    lbMessage2.Text = dtServerDateTime.Hour.ToString("#00") + ":" + dtServerDateTime.Minute.ToString("#00");

                                    // The early-departure line appears only for a positive number
                                    // of minutes.
                                    if (lEarlyMin > 0)
                                    {
                                        lbMessage3L.Text = "ออกงานก่อนเวลา";
                                        lbMessage3.Text = lEarlyMin.ToString() + " นาที";
                                    }
                                    else
                                    {
                                        lbMessage3L.Text = "";
                                        lbMessage3.Text = "";
                                    }

                                    tbUserName.Text = "";
                                    tbPassword.Text = "";
                                }
                            }
                        }
                        else
                        {
                            //  if have yesterday
                            sqlComm.CommandText = "SELECT ";

                            // Reached only when today has neither ClockIn nor ClockOut, which
                            // includes the case where today's row is missing. Unlike today's
                            // query, this one does not read LeaveStatus.
                            sqlComm.CommandText += "WorkCalendar.WorkBegin,";
                            sqlComm.CommandText += "WorkCalendar.ClockInMaxBT,";
                            sqlComm.CommandText += "WorkCalendar.ClockInCanLate,";

                            sqlComm.CommandText += "WorkCalendar.WorkEnd,";
                            sqlComm.CommandText += "WorkCalendar.ClockOutMaxOT,";
                            sqlComm.CommandText += "WorkCalendar.ClockOutCanEarly,";

                            sqlComm.CommandText += "WorkCalendar.ClockIn,";
                            sqlComm.CommandText += "WorkCalendar.ClockOut ";

                            sqlComm.CommandText += "FROM WorkCalendar ";
                            // Yesterday means the stamp date minus one day.
                            sqlComm.CommandText += "WHERE WorkCalendar.OfficerNumber = " + lOfficerNumber + " AND WorkCalendar.WorkDate = '" + dtServerDateTime.AddDays(-1).Month + "-" + dtServerDateTime.AddDays(-1).Day + "-" + dtServerDateTime.AddDays(-1).Year + " 00:00:00.00'";

                            sqlReader = sqlComm.ExecuteReader();
                            // No row for yesterday leaves both Back flags false, which counts as
                            // nothing open.
                            if (sqlReader.Read())
                            {
                                i = sqlReader.GetOrdinal("WorkBegin");
                                dtWorkBeginBack = sqlReader.GetDateTime(i);

                                i = sqlReader.GetOrdinal("ClockInMaxBT");
                                lClockInMaxBTBack = sqlReader.GetInt32(i);

                                i = sqlReader.GetOrdinal("ClockInCanLate");
                                lClockInCanLateBack = sqlReader.GetInt32(i);

                                i = sqlReader.GetOrdinal("WorkEnd");
                                dtWorkEndBack = sqlReader.GetDateTime(i);

                                i = sqlReader.GetOrdinal("ClockOutMaxOT");
                                lClockOutMaxOTBack = sqlReader.GetInt32(i);

                                i = sqlReader.GetOrdinal("ClockOutCanEarly");
                                lClockOutCanEarlyBack = sqlReader.GetInt32(i);

                                i = sqlReader.GetOrdinal("ClockIn");
                                if (!sqlReader.IsDBNull(i))
                                {
                                    dtClockInBack = sqlReader.GetDateTime(i);
                                    bClockInBack = true;
                                }

                                i = sqlReader.GetOrdinal("ClockOut");
                                if (!sqlReader.IsDBNull(i))
                                {
                                    dtClockOutBack = sqlReader.GetDateTime(i);
                                    bClockOutBack = true;
                                }
                            }
                            // Closed before any UPDATE is issued on the same command.
                            sqlReader.Close();

                            // Only a shift with a clock-in and no clock-out is closed. Anything
                            // else falls through to today's clock-in.
                            if (bClockInBack && !bClockOutBack)
                            {
                                // Same latest-departure rule, using yesterday's values. Because
                                // WorkEnd is a full date and time, a WorkEnd of 22:00 with 240
                                // minutes allows closing until 02:00 today.
                                if (dtServerDateTime > dtWorkEndBack.AddMinutes(lClockOutMaxOTBack))
                                {
                                    // True here means yesterday could not be closed, so the press
                                    // moves on to today's clock-in with the reason kept in
                                    // sBackCannot. Example: yesterday's WorkEnd is 22:00 with 240
                                    // minutes, giving 02:00 today. A press at 07:30 is later than
                                    // that and is treated as an arrival.
                                    bBackGood = true;

                                    sBackCannot = "ลงเวลาออกงานเกินเวลาที่กำหนด" + "\n" +
                                        "เวลาที่กำหนดให้ออกงานได้มากสุดคือ " + dtWorkEndBack.AddMinutes(lClockOutMaxOTBack).Hour.ToString("#00") +
                                        ":" + dtWorkEndBack.AddMinutes(lClockOutMaxOTBack).Minute.ToString("#00");
                                }
                                else
                                {
                                    // Same 30-minute minimum stay, measured from yesterday's
                                    // clock-in.
                                    if (dtServerDateTime < dtClockInBack.AddMinutes(30))
                                    {
                                        // Example: yesterday's clock-in was 23:50, so a press at
                                        // 00:10 is 20 minutes later. The shift cannot be closed,
                                        // and the press is tried as today's arrival.
                                        bBackGood = true;

                                        sBackCannot = "เวลาออกงานต้องมากกว่า เวลาที่ลงเข้างาน 30 นาที" + "\n" +
                                            "ลงเวลาเข้างานไว้ตอน " +
                                            dtClockInBack.Hour.ToString("#00") + ":" + dtClockInBack.Minute.ToString("#00");
                                    }
                                    else
                                    {
                                        // The row key comes from the date of yesterday's
                                        // WorkBegin, because the stamp time already falls on a
                                        // later day.
                                        dt = new DateTime(dtWorkBeginBack.Year, dtWorkBeginBack.Month, dtWorkBeginBack.Day, 0, 0, 0, 0);

                                        // The stored ClockOut carries the stamp's own date and
                                        // time, while the WHERE names yesterday's WorkDate. The
                                        // row's departure can therefore fall on a later calendar
                                        // day than its WorkDate.
                                        sqlComm.CommandText = "UPDATE WorkCalendar SET ClockOut = '" + dtServerDateTime.Month + "-" + dtServerDateTime.Day + "-" + dtServerDateTime.Year + " " + dtServerDateTime.Hour + ":" + dtServerDateTime.Minute + ":00.00',";
                                        if (sClientIP != "")
                                        {
                                            sqlComm.CommandText += "ClockOutIP = @ClientIP";
                                            sqlComm.Parameters.AddWithValue("@ClientIP", sClientIP);
                                        }
                                        else
                                        {
                                            sqlComm.CommandText += "ClockOutIP = NULL";
                                        }
                                        sqlComm.CommandText += " WHERE WorkCalendar.OfficerNumber = " + lOfficerNumber + " AND WorkCalendar.WorkDate = '" + dt.Month + "-" + dt.Day + "-" + dt.Year + " 00:00:00.00'";

                                        sqlComm.ExecuteNonQuery();

                                        // Recalculates the day of yesterday's row, not today's,
                                        // because dt was taken from yesterday's WorkBegin.
                                        fWorkCalendarCreateEdit1.CalculateWorkDay(sqlComm, lOfficerNumber, dt, out lLeaveStatusCalc, out lWorkMin, out lLateMin, out lBreakMin, out lEarlyMin, out lOtMin);

                                        lbMessageTop.Visible = true;
                                        lbMessageTop.BackColor = Color.PaleGreen;
                                        lbMessageTop.ForeColor = Color.Black;
                                        lbMessageTop.Text = "ลงเวลาออกงาน สำเร็จ !";

                                        lbMessage1L.Text = "Officer Name";
                                        lbMessage1.Text = sOName;

                                        lbErrorMessage.Text = "";
                                        lbErrorMessage.Visible = false;

                                        lbMessage2L.Text = "เวลาออกงาน";
                                        // The date is shown as well, since this departure closes
                                        // an earlier calendar day. ToShortDateString follows the
                                        // current culture.
                                        lbMessage2.Text = dtServerDateTime.ToShortDateString() + " " + "(" + dtServerDateTime.Hour.ToString("#00") + ":" + dtServerDateTime.Minute.ToString("#00") + ")";

                                        if (lEarlyMin > 0)
                                        {
                                            lbMessage3L.Text = "ออกงานก่อนเวลา";
                                            lbMessage3.Text = lEarlyMin.ToString() + " นาที";
                                        }
                                        else
                                        {
                                            lbMessage3L.Text = "";
                                            lbMessage3.Text = "";
                                        }

                                        // Nothing more is done for today on this press. A later
                                        // press with no open shift yesterday goes on to today's
                                        // clock-in.
                                        tbUserName.Text = "";
                                        tbPassword.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                // Nothing open yesterday, so today's clock-in is tried.
                                bBackGood = true;
                            }

                            // Only a press that wrote nothing for yesterday reaches today's
                            // clock-in checks.
                            if (bBackGood)
                            {
                                // Clock-in needs today's row. Without it the press is rejected,
                                // and any reason yesterday could not be closed is put in front.
                                if (!bThisDayNotHave)
                                {
                                    lbMessageTop.Visible = true;
                                    lbMessageTop.BackColor = Color.Red;
                                    lbMessageTop.ForeColor = Color.White;
                                    lbMessageTop.Text = "ลงเวลา ไม่สำเร็จ !";

                                    lbMessage1L.Text = "Officer Name";
                                    lbMessage1.Text = sOName;

                                    // On this path bClockIn is false, so dtClockIn still holds the
                                    // time the method started, and the year shown is the
                                    // workstation's current year.
                                    lbErrorMessage.Text = "เนื่องจากยังไม่ได้สร้าง ปฏิทินการทำงาน" + "\n" +
                                        "ของ " + sOName + "\n" +
                                        "ปี " + dtClockIn.Year.ToString();
                                    if (sBackCannot != "")
                                    {
                                        lbMessageTop.Text = "ลงเวลา ไม่สำเร็จ !";

                                        // Yesterday's reason comes first, followed by today's
                                        // reason on the next line.
                                        lbErrorMessage.Text = sBackCannot + "\n" +
                                            "และ " + lbErrorMessage.Text;
                                    }
                                    lbErrorMessage.Visible = true;

                                    lbMessage2L.Text = "";
                                    lbMessage2.Text = "";

                                    lbMessage3L.Text = "";
                                    lbMessage3.Text = "";

                                    tbUserName.Text = "";
                                    tbPassword.Text = "";
                                }
                                else
                                {
                                    // The earliest arrival is WorkBegin minus ClockInMaxBT, and
                                    // stamping exactly at that minute is allowed. Example: 08:00
                                    // with 60 gives 07:00.
                                    if (dtServerDateTime < dtWorkBegin.AddMinutes(-lClockInMaxBT))
                                    {
                                        // An early arrival records nothing. The text shows the
                                        // earliest allowed time.
                                        lbMessageTop.Visible = true;
                                        lbMessageTop.BackColor = Color.Red;
                                        lbMessageTop.ForeColor = Color.White;
                                        lbMessageTop.Text = "ลงเวลาเข้างาน ไม่สำเร็จ !";

                                        lbMessage1L.Text = "Officer Name";
                                        lbMessage1.Text = sOName;

                                        lbErrorMessage.Text = "ลงเวลาเข้างานก่อนเวลาที่กำหนด" + "\n" +
                                            "เวลาที่กำหนดให้เข้างานได้เร็วสุดคือ " +
                                            dtWorkBegin.AddMinutes(-lClockInMaxBT).Hour.ToString("#00") + ":" + dtWorkBegin.AddMinutes(-lClockInMaxBT).Minute.ToString("#00");
                                        // When yesterday also could not be closed, both reasons
                                        // are shown together, the same way as in the
                                        // missing-calendar case.
                                        if (sBackCannot != "")
                                        {
                                            lbMessageTop.Text = "ลงเวลา ไม่สำเร็จ !";

                                            lbErrorMessage.Text = sBackCannot + "\n" +
                                                "และ " + lbErrorMessage.Text;
                                        }
                                        lbErrorMessage.Visible = true;

                                        lbMessage2L.Text = "";
                                        lbMessage2.Text = "";

                                        lbMessage3L.Text = "";
                                        lbMessage3.Text = "";

                                        tbUserName.Text = "";
                                        tbPassword.Text = "";
                                    }
                                    else
                                    {
                                        // Arriving at or after WorkEnd is rejected, including the
                                        // exact minute.
                                        if (dtServerDateTime >= dtWorkEnd)
                                        {
                                            // Unlike the other two clock-in rejections, this one
                                            // does not put sBackCannot in front.
                                            lbMessageTop.Visible = true;
                                            lbMessageTop.BackColor = Color.Red;
                                            lbMessageTop.ForeColor = Color.White;
                                            lbMessageTop.Text = "ลงเวลาเข้างาน ไม่สำเร็จ !";

                                            lbMessage1L.Text = "Officer Name";
                                            lbMessage1.Text = sOName;

                                            lbErrorMessage.Text = "ไม่สามารถเข้างานได้เนื่องจากเลยเวลาเลิกงานแล้ว" + "\n" +
                                                "เวลาที่กำหนดให้เลิกงานคือ " +
                                                dtWorkEnd.Hour.ToString("#00") + ":" + dtWorkEnd.Minute.ToString("#00");
                                            lbErrorMessage.Visible = true;

                                            lbMessage2L.Text = "";
                                            lbMessage2.Text = "";

                                            lbMessage3L.Text = "";
                                            lbMessage3.Text = "";

                                            tbUserName.Text = "";
                                            tbPassword.Text = "";
                                        }
                                        else
                                        {
                                            // Midnight of the stamp date keys today's row.
                                            dt = new DateTime(dtServerDateTime.Year, dtServerDateTime.Month, dtServerDateTime.Day, 0, 0, 0, 0);

                                            // Writes today's arrival and leaves ClockOut NULL. The
                                            // next accepted press today therefore takes the
                                            // departure branch.
                                            sqlComm.CommandText = "UPDATE WorkCalendar SET ClockIn = '" + dtServerDateTime.Month + "-" + dtServerDateTime.Day + "-" + dtServerDateTime.Year + " " + dtServerDateTime.Hour + ":" + dtServerDateTime.Minute + ":00.00',";
                                            if (sClientIP != "")
                                            {
                                                sqlComm.CommandText += "ClockInIP = @ClientIP";
                                                sqlComm.Parameters.AddWithValue("@ClientIP", sClientIP);
                                            }
                                            else
                                            {
                                                sqlComm.CommandText += "ClockInIP = NULL";
                                            }
                                            sqlComm.CommandText += " WHERE WorkCalendar.OfficerNumber = " + lOfficerNumber + " AND WorkCalendar.WorkDate = '" + dt.Month + "-" + dt.Day + "-" + dt.Year + " 00:00:00.00'";

                                            sqlComm.ExecuteNonQuery();

                                            // Late minutes count from WorkBegin + ClockInCanLate
                                            // and are truncated to whole minutes. Example: 08:00
                                            // with 15 allowed and a stamp at 08:32:40 gives 17.
                                            // The value is only displayed; nothing here writes it.
                                            if (dtServerDateTime > dtWorkBegin.AddMinutes(lClockInCanLate))
                                            {
                                                // Rows with LeaveStatus 1 never report late minutes.
                                                if (lLeaveStatus == 1)
                                                {
                                                    lLateMin = 0;
                                                }
                                                else
                                                {
                                                    // TotalMinutes is a fractional number and the cast
                                                    // drops the fraction. Example: 08:00 with 15 allowed
                                                    // and a stamp at 08:15:40 is 0.67 minutes past,
                                                    // which gives 0, so no late line is shown.
                                                    lLateMin = (long)dtServerDateTime.Subtract(dtWorkBegin.AddMinutes(lClockInCanLate)).TotalMinutes;
                                                }
                                            }
                                            else
                                            {
                                                lLateMin = 0;
                                            }

                                            lbMessageTop.Visible = true;
                                            lbMessageTop.BackColor = Color.PaleGreen;
                                            lbMessageTop.ForeColor = Color.Black;
                                            lbMessageTop.Text = "ลงเวลาเข้างาน สำเร็จ !";

                                            lbMessage1L.Text = "Officer Name";
                                            lbMessage1.Text = sOName;

                                            lbErrorMessage.Text = "";
                                            lbErrorMessage.Visible = false;

                                            lbMessage2L.Text = "เวลาเข้างาน";
                                            lbMessage2.Text = dtServerDateTime.Hour.ToString("#00") + ":" + dtServerDateTime.Minute.ToString("#00");

                                            // The late line appears only for a positive count, so
                                            // a stamp within the allowance shows the arrival time
                                            // alone.
                                            if (lLateMin > 0)
                                            {
                                                lbMessage3L.Text = "เข้างานสาย";
                                                lbMessage3.Text = lLateMin.ToString() + " นาที";
                                            }
                                            else
                                            {
                                                lbMessage3L.Text = "";
                                                lbMessage3.Text = "";
                                            }

                                            tbUserName.Text = "";
                                            tbPassword.Text = "";
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Reached after every branch that did not throw, so focus is back in the first
                    // box for the next officer.
                    tbUserName.Focus();
                }
                catch (Exception ex)
                {
                    bLoopCheck = false;
                    // An exception anywhere in the decision block ends here, and the form closes
                    // after the message box.
                    sMessage = ex.Message;
                }
            }

            if (bLoopCheck)
            {
                // Also reached after rule rejections that wrote nothing, so an empty transaction
                // commits.
                sqlTran.Commit();
                // Clearing the reference after the commit keeps the rollback step below from
                // touching a finished transaction.
                sqlTran = null;
            }
            else
            {
                // Null when the connection or transaction could not be opened, so there is nothing
                // to discard.
                if (sqlTran != null)
                {
                    // Disposing an uncommitted transaction rolls it back.
                    sqlTran.Dispose();
                    sqlTran = null;
                }
            }

            // The clock is refreshed after a success or after a user-facing rejection with an
            // empty sMessage. It is skipped after a database error, because the form closes then.
            if (bLoopCheck || (!bLoopCheck && sMessage == ""))
            {
                //  get server date time
                try
                {
                    // Re-reading the server clock corrects the display, which stood still while
                    // the timer was off during this attempt.
                    sqlComm.CommandText = "SELECT GetDate()";

                    sqlReader = sqlComm.ExecuteReader();
                    if (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            // A NULL or missing row keeps the last displayed time. The timer still
                            // restarts and moves that time forward.
                            m_dtServerDateTime = sqlReader.GetDateTime(0);
                        }
                    }
                    sqlReader.Close();

                    // This is the only place a stamp attempt restarts the timer.
                    tmTimeChange.Enabled = true;
                }
                catch (Exception ex)
                {
                    bLoopCheck = false;
                    // A failure here turns a successful or rejected press into an error that
                    // closes the form, even though any stamp has already been committed.
                    sMessage = ex.Message;
                }
            }
            // The connection is closed on every outcome that reaches this point, including a
            // failed open.
            sqlCon.Close();

            this.Cursor = Cursors.Default;
            if (!bLoopCheck)
            {
                if (sMessage != "")
                {
                    // Only failures that carry text get a box. Rejections already shown on the
                    // panel leave the form open for the next officer.
                    MessageBox.Show(sMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    // Any database error ends the session; the form closes after the message.
                    this.Close();
                }
            }
            // Restarts the 30-tick hold, so every result stays on screen for about 31 seconds.
            m_lClearMessageCount = 0;
        }

        private void tbUserName_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit restarts the idle timeout for the login boxes.
            m_lClearLoginCount = 0;
        }

        private void tbPassword_TextChanged(object sender, System.EventArgs e)
        {
            // Same reset as the user name box, so typing in either box keeps both from being
            // cleared.
            m_lClearLoginCount = 0;
        }

        /// <summary>
        /// Disposes the designer container, which holds the timer, before the base form releases
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-generated layout. The user name box masks its input too, and the timer interval
        /// of 1000 ms is what makes each tick count as one second.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbUserName = new System.Windows.Forms.Label();
            this.lbThisTime = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btOK = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbErrorMessage = new System.Windows.Forms.Label();
            this.lbMessage3 = new System.Windows.Forms.Label();
            this.lbMessage3L = new System.Windows.Forms.Label();
            this.lbMessage2L = new System.Windows.Forms.Label();
            this.lbMessage2 = new System.Windows.Forms.Label();
            this.lbMessage1L = new System.Windows.Forms.Label();
            this.lbMessage1 = new System.Windows.Forms.Label();
            this.lbMessageTop = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tmTimeChange = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbPassword.ForeColor = System.Drawing.Color.Blue;
            this.tbPassword.Location = new System.Drawing.Point(160, 71);
            this.tbPassword.MaxLength = 25;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(183, 29);
            this.tbPassword.TabIndex = 3;
            this.tbPassword.TextChanged += new System.EventHandler(this.tbPassword_TextChanged);
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
            this.tbPassword.Enter += new System.EventHandler(this.tbPassword_Enter);
            // 
            // tbUserName
            // 
            this.tbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.tbUserName.ForeColor = System.Drawing.Color.Blue;
            this.tbUserName.Location = new System.Drawing.Point(160, 34);
            this.tbUserName.MaxLength = 19;
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.PasswordChar = '#';
            this.tbUserName.Size = new System.Drawing.Size(183, 29);
            this.tbUserName.TabIndex = 1;
            this.tbUserName.TextChanged += new System.EventHandler(this.tbUserName_TextChanged);
            this.tbUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbUserName_KeyPress);
            this.tbUserName.Enter += new System.EventHandler(this.tbUserName_Enter);
            // 
            // lbPassword
            // 
            this.lbPassword.BackColor = System.Drawing.Color.Transparent;
            this.lbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbPassword.Location = new System.Drawing.Point(14, 71);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(140, 29);
            this.lbPassword.TabIndex = 2;
            this.lbPassword.Text = "&Password";
            this.lbPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbUserName
            // 
            this.lbUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbUserName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbUserName.Location = new System.Drawing.Point(14, 34);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(140, 29);
            this.lbUserName.TabIndex = 0;
            this.lbUserName.Text = "&User Name";
            this.lbUserName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbThisTime
            // 
            this.lbThisTime.BackColor = System.Drawing.Color.Transparent;
            this.lbThisTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbThisTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbThisTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbThisTime.Location = new System.Drawing.Point(12, 9);
            this.lbThisTime.Name = "lbThisTime";
            this.lbThisTime.Size = new System.Drawing.Size(825, 87);
            this.lbThisTime.TabIndex = 0;
            this.lbThisTime.Text = "วัน ... DD MMMM YYYY (HH:MM:SS)";
            this.lbThisTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbUserName);
            this.groupBox1.Controls.Add(this.lbUserName);
            this.groupBox1.Controls.Add(this.btOK);
            this.groupBox1.Controls.Add(this.lbPassword);
            this.groupBox1.Controls.Add(this.tbPassword);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.groupBox1.Location = new System.Drawing.Point(12, 117);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(401, 252);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Stamp ";
            // 
            // btOK
            // 
            this.btOK.BackColor = System.Drawing.Color.Yellow;
            this.btOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btOK.Location = new System.Drawing.Point(160, 126);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(183, 49);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "&OK (Stamp)";
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOK.UseVisualStyleBackColor = false;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbErrorMessage);
            this.groupBox2.Controls.Add(this.lbMessage3);
            this.groupBox2.Controls.Add(this.lbMessage3L);
            this.groupBox2.Controls.Add(this.lbMessage2L);
            this.groupBox2.Controls.Add(this.lbMessage2);
            this.groupBox2.Controls.Add(this.lbMessage1L);
            this.groupBox2.Controls.Add(this.lbMessage1);
            this.groupBox2.Controls.Add(this.lbMessageTop);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.groupBox2.Location = new System.Drawing.Point(421, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(416, 252);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Message ";
            // 
            // lbErrorMessage
            // 
            this.lbErrorMessage.BackColor = System.Drawing.Color.Transparent;
            this.lbErrorMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbErrorMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbErrorMessage.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbErrorMessage.Location = new System.Drawing.Point(6, 130);
            this.lbErrorMessage.Name = "lbErrorMessage";
            this.lbErrorMessage.Size = new System.Drawing.Size(404, 113);
            this.lbErrorMessage.TabIndex = 7;
            // 
            // lbMessage3
            // 
            this.lbMessage3.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessage3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessage3.Location = new System.Drawing.Point(166, 178);
            this.lbMessage3.Name = "lbMessage3";
            this.lbMessage3.Size = new System.Drawing.Size(234, 38);
            this.lbMessage3.TabIndex = 6;
            this.lbMessage3.Text = "XX นาที";
            this.lbMessage3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMessage3L
            // 
            this.lbMessage3L.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage3L.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessage3L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessage3L.Location = new System.Drawing.Point(12, 178);
            this.lbMessage3L.Name = "lbMessage3L";
            this.lbMessage3L.Size = new System.Drawing.Size(148, 38);
            this.lbMessage3L.TabIndex = 5;
            this.lbMessage3L.Text = "เข้างานสาย";
            this.lbMessage3L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMessage2L
            // 
            this.lbMessage2L.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage2L.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessage2L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessage2L.Location = new System.Drawing.Point(12, 131);
            this.lbMessage2L.Name = "lbMessage2L";
            this.lbMessage2L.Size = new System.Drawing.Size(148, 38);
            this.lbMessage2L.TabIndex = 3;
            this.lbMessage2L.Text = "เวลาเข้างาน";
            this.lbMessage2L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMessage2
            // 
            this.lbMessage2.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessage2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessage2.Location = new System.Drawing.Point(166, 131);
            this.lbMessage2.Name = "lbMessage2";
            this.lbMessage2.Size = new System.Drawing.Size(234, 38);
            this.lbMessage2.TabIndex = 4;
            this.lbMessage2.Text = "XX : XX";
            this.lbMessage2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMessage1L
            // 
            this.lbMessage1L.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage1L.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessage1L.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessage1L.Location = new System.Drawing.Point(12, 84);
            this.lbMessage1L.Name = "lbMessage1L";
            this.lbMessage1L.Size = new System.Drawing.Size(148, 38);
            this.lbMessage1L.TabIndex = 1;
            this.lbMessage1L.Text = "Officer Name";
            this.lbMessage1L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbMessage1
            // 
            this.lbMessage1.BackColor = System.Drawing.Color.Transparent;
            this.lbMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessage1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessage1.Location = new System.Drawing.Point(166, 84);
            this.lbMessage1.Name = "lbMessage1";
            this.lbMessage1.Size = new System.Drawing.Size(234, 38);
            this.lbMessage1.TabIndex = 2;
            this.lbMessage1.Text = "....... .........";
            this.lbMessage1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbMessageTop
            // 
            this.lbMessageTop.BackColor = System.Drawing.Color.PaleGreen;
            this.lbMessageTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbMessageTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.lbMessageTop.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lbMessageTop.Location = new System.Drawing.Point(6, 21);
            this.lbMessageTop.Name = "lbMessageTop";
            this.lbMessageTop.Size = new System.Drawing.Size(404, 54);
            this.lbMessageTop.TabIndex = 0;
            this.lbMessageTop.Text = "ลงเวลาเข้างาน สำเร็จ";
            this.lbMessageTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btCancel.BackColor = System.Drawing.Color.Salmon;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.btCancel.Image = global::ZenviTra.Properties.Resources.Closesmall;
            this.btCancel.Location = new System.Drawing.Point(735, 388);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(102, 32);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "&Close";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(12, 388);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(717, 32);
            this.label1.TabIndex = 3;
            this.label1.Text = "การลงเวลาแทนกันมีโทษสูงสุดคือเลิกจ้างทั้งผู้กระทำการลงเวลา และ ผู้จ้างวานให้ลงเวลา";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmTimeChange
            // 
            this.tmTimeChange.Interval = 1000;
            this.tmTimeChange.Tick += new System.EventHandler(this.tmTimeChange_Tick);
            // 
            // fTimeStamp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Khaki;
            this.ClientSize = new System.Drawing.Size(849, 432);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbThisTime);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(865, 470);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(865, 470);
            this.Name = "fTimeStamp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Time Stamp (ลงเวลา เข้างาน / ออกงาน)";
            this.Load += new System.EventHandler(this.fTimeStamp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
