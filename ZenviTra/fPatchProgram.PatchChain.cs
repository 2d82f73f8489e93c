/*
 * Brings the SQL Server database up to its newest schema level by running a fixed, ascending chain
 * of patch methods, starting from the current version held in m_dSQLServerDatabaseVersion. When
 * the program is online, the chain only starts if lLoginONumber equals 1; in offline mode that
 * check is skipped. Each stage compares the in-memory version with its target and calls the
 * matching PatchNNNN method only when the version is still below that target. On success the stage
 * raises the field to the target and appends a line to a running report. The first failing stage
 * clears a shared flag, so every later stage is skipped and only that stage's message is kept, and
 * the form then shows either the report or the error and sets its DialogResult to OK or Abort.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;


namespace ZenviTra
{
    /// <summary>
    /// Summary description for fPatchProgram.
    /// </summary>
    public partial class fPatchProgram : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs from start to finish in one call, touching form controls and showing a message box,
        /// so it does not return until the user closes the result dialog. It takes no arguments and
        /// returns nothing; its outcome reaches the caller only through DialogResult, plus whatever
        /// the patch methods themselves change.
        /// </summary>
        private void PatchProgram()
        {
            // Single gate shared by the login check and every stage. Once any step sets it to
            // false, no later stage body runs, so at most one patch can fail per call and lsError
            // holds exactly one message.
            bool baPatchSuccess = true;
            // Report header; each stage that succeeds appends one line. If the database is already
            // at 5.281 or higher, no stage runs, and the success dialog shows only this header
            // followed by the closing note.
            string lsSuccess = "Patch Version\n\n";
            // Stays empty unless the login check or a stage fails. It is shown only on the failure
            // path, so its empty starting value is never displayed.
            string lsError = "";

            // The OK button is disabled and hidden before any patch runs, and this method never
            // restores it. The form is closed instead through the DialogResult set at the end.
            btOK.Enabled = false;
            btOK.Visible = false;

            // baPatchSuccess was just set to true, so this block always runs and the login check
            // happens before any patch method is called.
            if(baPatchSuccess)
            {
                // ต้อง Login เป็น Admin ก่อน, ถ้าไม่ใช่ให้เตือน
                if(!myClass.m_bOffLineMode)
                {
                    // Only the value 1 passes. Any other value, including 0, stops the chain here
                    // before any patch runs.
                    if(lLoginONumber != 1)
                    {
                        // Clearing the flag makes every following stage skip, so no patch method
                        // is called and m_dSQLServerDatabaseVersion is left unchanged for this
                        // call.
                        baPatchSuccess = false;
                        // The text tells the user that the database cannot be patched without an
                        // Admin login and asks them to log in as Admin; it is the message shown at
                        // the end.
                        lsError = "ไม่สามารถ Patch Database เนื่องจากคุณไม่ได้เป็น Admin\nกรุณา Login ด้วย Admin เพื่อทำการ Patch Database";
                    }
                }
            }

            // Every stage is wrapped in the same flag test, so a failure anywhere above turns all
            // the remaining stages into no-ops without any early return.
            if(baPatchSuccess)
            {
                // Every stage uses this pattern: it runs only while the current version is below
                // its target. A database reading 1.0 enters here; one already at 1.01 or above
                // moves straight on to the next comparison.
                if(m_dSQLServerDatabaseVersion < 1.01M)
                {
                    // The patch method reports its result only through its bool return. Nothing in
                    // this method catches an exception thrown from it, so such an exception leaves
                    // PatchProgram without showing either dialog.
                    if(this.Patch1010())
                    {
                        // Keeps the field in step with what has been applied, so a second call of
                        // this method, or code that reads the field afterwards, does not run
                        // Patch1010 again. This method itself writes nothing about the version to
                        // the database.
                        m_dSQLServerDatabaseVersion = 1.01M;
                        // Report labels are fixed text with three decimals and a date, so the
                        // 1.01M target appears as 1.010; no label is built from the field.
                        lsSuccess += "1.010 (15/12/2552) Success\n";
                    }
                    else
                    {
                        // A failed patch leaves the version at its previous value, so the target
                        // is not reached and the flag stops every later stage.
                        baPatchSuccess = false;
                        // Each stage overwrites lsError with its own text, but because the flag
                        // stops all later stages, this text is what the user sees.
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.010 (15/12/2552) ได้";
                    }
                }
            }

            // Skipped as a whole once the login check or an earlier stage has failed.
            if(baPatchSuccess)
            {
                // Runs for versions from 1.01 up to, but not including, 1.02. A database that has
                // just passed the previous stage now reads 1.01, so it enters here in the same
                // call.
                if(m_dSQLServerDatabaseVersion < 1.02M)
                {
                    // Called only with the database already at 1.01 or above, either from an
                    // earlier run or from the stage just before in this call.
                    if(this.Patch1020())
                    {
                        m_dSQLServerDatabaseVersion = 1.02M;
                        lsSuccess += "1.020 (16/12/2552) Success\n";
                    }
                    else
                    {
                        // Leaves the version at 1.01 or wherever it stood, so the next call of
                        // this method starts again at this stage.
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.020 (16/12/2552) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Stages run in file order, so one call can climb many levels. Starting at 1.0,
                // the 1.01, 1.02 and 1.03 stages all run in turn, each seeing the version the
                // previous one set.
                if(m_dSQLServerDatabaseVersion < 1.03M)
                {
                    if(this.Patch1030())
                    {
                        m_dSQLServerDatabaseVersion = 1.03M;
                        lsSuccess += "1.030 (21/12/2552) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.030 (21/12/2552) ได้";
                    }
                }
            }

            // The flag is still true here only if the login check and all previous stages either
            // passed or had nothing to do.
            if(baPatchSuccess)
            {
                // Targets are decimals compared by value, so 1.04M < 1.045M < 1.05M holds even
                // though this target has two decimals and the next has three.
                if(m_dSQLServerDatabaseVersion < 1.04M)
                {
                    if(this.Patch1040())
                    {
                        m_dSQLServerDatabaseVersion = 1.04M;
                        lsSuccess += "1.040 (15/1/2553) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.040 (15/1/2553) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // A database at 1.04 enters. One recorded as 1.045 or 1.0450 skips this stage,
                // because trailing zeros do not change a decimal's value.
                if(m_dSQLServerDatabaseVersion < 1.045M)
                {
                    if(this.Patch1045())
                    {
                        // Sets a three-decimal value; the next guard compares it against 1.05M,
                        // and 1.045 < 1.05 holds, so that stage runs next.
                        m_dSQLServerDatabaseVersion = 1.045M;
                        lsSuccess += "1.045 (19/1/2553) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.045 (19/1/2553) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // The range here is [1.045, 1.05). A value such as 1.048, which no stage writes,
                // would also run Patch1050.
                if(m_dSQLServerDatabaseVersion < 1.05M)
                {
                    if(this.Patch1050())
                    {
                        m_dSQLServerDatabaseVersion = 1.05M;
                        lsSuccess += "1.050 (8/6/2553) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.050 (8/6/2553) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for 1.05 up to 1.051. The step is one thousandth, so a database that just
                // passed Patch1050 always enters here as well.
                if(m_dSQLServerDatabaseVersion < 1.051M)
                {
                    if(this.Patch1051())
                    {
                        m_dSQLServerDatabaseVersion = 1.051M;
                        lsSuccess += "1.051 (25/6/2553) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.051 (25/6/2553) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // A database at 1.051 enters; one at 1.052 or above skips this stage.
                if(m_dSQLServerDatabaseVersion < 1.052M)
                {
                    if(this.Patch1052())
                    {
                        m_dSQLServerDatabaseVersion = 1.052M;
                        lsSuccess += "1.052 (18/8/2553) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.052 (18/8/2553) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // From 1.052 the next target is 1.06, so every value in [1.052, 1.06), for example
                // 1.055, runs Patch1060.
                if(m_dSQLServerDatabaseVersion < 1.06M)
                {
                    if(this.Patch1060())
                    {
                        // After this, 1.06 < 1.061 holds, so the following stage runs in the same
                        // call.
                        m_dSQLServerDatabaseVersion = 1.06M;
                        lsSuccess += "1.060 (1/1/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.060 (1/1/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Entered by versions 1.06 up to 1.061.
                if(m_dSQLServerDatabaseVersion < 1.061M)
                {
                    if(this.Patch1061())
                    {
                        m_dSQLServerDatabaseVersion = 1.061M;
                        lsSuccess += "1.061 (9/1/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.061 (9/1/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Values from 1.061 up to 1.065, such as 1.063, run Patch1065. The next target
                // jumps to 2.5.
                if(m_dSQLServerDatabaseVersion < 1.065M)
                {
                    if(this.Patch1065())
                    {
                        m_dSQLServerDatabaseVersion = 1.065M;
                        lsSuccess += "1.065 (30/1/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 1.065 (30/1/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Every version from 1.065 up to 2.5 lands on this stage. A database reading 2.0
                // skips all eleven 1.x stages and runs Patch2500 first.
                if(m_dSQLServerDatabaseVersion < 2.5M)
                {
                    if(this.Patch2500())
                    {
                        // 2.5M compares equal to 2.500, the value shown in the report label.
                        m_dSQLServerDatabaseVersion = 2.5M;
                        lsSuccess += "2.500 (16/2/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 2.500 (16/2/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // From 2.5, every value below 2.9, for example 2.7, runs Patch2900.
                if(m_dSQLServerDatabaseVersion < 2.9M)
                {
                    if(this.Patch2900())
                    {
                        m_dSQLServerDatabaseVersion = 2.9M;
                        lsSuccess += "2.900 (1/3/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 2.900 (1/3/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Only the narrow range [2.9, 2.95) enters here.
                if(m_dSQLServerDatabaseVersion < 2.95M)
                {
                    if(this.Patch2950())
                    {
                        m_dSQLServerDatabaseVersion = 2.95M;
                        lsSuccess += "2.950 (2/3/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 2.950 (2/3/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // From 2.95 the next target is 3.15, so a database at 3.0 or 3.1 would also run
                // Patch3150.
                if(m_dSQLServerDatabaseVersion < 3.15M)
                {
                    if(this.Patch3150())
                    {
                        m_dSQLServerDatabaseVersion = 3.15M;
                        lsSuccess += "3.150 (30/5/2554) Success\n";
                    }
                    else
                    {
                        // A failure here leaves the field at 2.95 or lower, and all 3.x, 4.x and
                        // 5.x stages are skipped.
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.150 (30/5/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // A database at 3.15 enters because 3.15 < 3.2.
                if(m_dSQLServerDatabaseVersion < 3.2M)
                {
                    if(this.Patch3200())
                    {
                        m_dSQLServerDatabaseVersion = 3.2M;
                        lsSuccess += "3.200 (12/6/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.200 (12/6/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.2, 3.25).
                if(m_dSQLServerDatabaseVersion < 3.25M)
                {
                    if(this.Patch3250())
                    {
                        m_dSQLServerDatabaseVersion = 3.25M;
                        lsSuccess += "3.250 (30/6/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.250 (30/6/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.25, 3.35); the target steps by a tenth here.
                if(m_dSQLServerDatabaseVersion < 3.35M)
                {
                    if(this.Patch3350())
                    {
                        m_dSQLServerDatabaseVersion = 3.35M;
                        lsSuccess += "3.350 (1/8/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.350 (1/8/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.35, 3.45).
                if(m_dSQLServerDatabaseVersion < 3.45M)
                {
                    if(this.Patch3450())
                    {
                        m_dSQLServerDatabaseVersion = 3.45M;
                        lsSuccess += "3.450 (19/8/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.450 (19/8/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.45, 3.55).
                if(m_dSQLServerDatabaseVersion < 3.55M)
                {
                    if(this.Patch3550())
                    {
                        m_dSQLServerDatabaseVersion = 3.55M;
                        lsSuccess += "3.550 (24/8/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.550 (24/8/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.55, 3.65).
                if(m_dSQLServerDatabaseVersion < 3.65M)
                {
                    if(this.Patch3650())
                    {
                        m_dSQLServerDatabaseVersion = 3.65M;
                        lsSuccess += "3.650 (1/9/2554) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.650 (1/9/2554) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.65, 3.7); for example, 3.68 would enter.
                if(m_dSQLServerDatabaseVersion < 3.7M)
                {
                    if(this.Patch3700())
                    {
                        m_dSQLServerDatabaseVersion = 3.7M;
                        lsSuccess += "3.700 (4/1/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.700 (4/1/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.7, 3.8).
                if(m_dSQLServerDatabaseVersion < 3.8M)
                {
                    if(this.Patch3800())
                    {
                        m_dSQLServerDatabaseVersion = 3.8M;
                        lsSuccess += "3.800 (26/1/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.800 (26/1/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [3.8, 3.9).
                if(m_dSQLServerDatabaseVersion < 3.9M)
                {
                    if(this.Patch3900())
                    {
                        m_dSQLServerDatabaseVersion = 3.9M;
                        lsSuccess += "3.900 (10/2/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 3.900 (10/2/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // 4M equals 4.0 and 4.000. A database at 3.9 or 3.95 enters; one at exactly 4 does
                // not.
                if(m_dSQLServerDatabaseVersion < 4M)
                {
                    if(this.Patch4000())
                    {
                        // The assigned 4M is the same value as the 4.000 in the report label.
                        m_dSQLServerDatabaseVersion = 4M;
                        lsSuccess += "4.000 (8/4/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.000 (8/4/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4, 4.1).
                if(m_dSQLServerDatabaseVersion < 4.1M)
                {
                    if(this.Patch4100())
                    {
                        m_dSQLServerDatabaseVersion = 4.1M;
                        lsSuccess += "4.100 (11/4/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.100 (11/4/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.1, 4.2).
                if(m_dSQLServerDatabaseVersion < 4.2M)
                {
                    if(this.Patch4200())
                    {
                        m_dSQLServerDatabaseVersion = 4.2M;
                        lsSuccess += "4.200 (10/5/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.200 (10/5/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.2, 4.3).
                if(m_dSQLServerDatabaseVersion < 4.3M)
                {
                    if(this.Patch4300())
                    {
                        m_dSQLServerDatabaseVersion = 4.3M;
                        lsSuccess += "4.300 (17/07/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.300 (17/07/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.3, 4.4).
                if(m_dSQLServerDatabaseVersion < 4.4M)
                {
                    if(this.Patch4400())
                    {
                        m_dSQLServerDatabaseVersion = 4.4M;
                        lsSuccess += "4.400 (08/08/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.400 (08/08/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.4, 4.5).
                if(m_dSQLServerDatabaseVersion < 4.5M)
                {
                    if(this.Patch4500())
                    {
                        m_dSQLServerDatabaseVersion = 4.5M;
                        lsSuccess += "4.500 (19/08/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.500 (19/08/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.5, 4.6).
                if(m_dSQLServerDatabaseVersion < 4.6M)
                {
                    if(this.Patch4600())
                    {
                        m_dSQLServerDatabaseVersion = 4.6M;
                        lsSuccess += "4.600 (12/09/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.600 (12/09/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.6, 4.7).
                if(m_dSQLServerDatabaseVersion < 4.7M)
                {
                    if(this.Patch4700())
                    {
                        m_dSQLServerDatabaseVersion = 4.7M;
                        lsSuccess += "4.700 (18/09/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.700 (18/09/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.7, 4.8).
                if(m_dSQLServerDatabaseVersion < 4.8M)
                {
                    if(this.Patch4800())
                    {
                        m_dSQLServerDatabaseVersion = 4.8M;
                        lsSuccess += "4.800 (18/09/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.800 (25/09/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [4.8, 4.9).
                if(m_dSQLServerDatabaseVersion < 4.9M)
                {
                    if(this.Patch4900())
                    {
                        m_dSQLServerDatabaseVersion = 4.9M;
                        lsSuccess += "4.900 (19/11/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 4.900 (19/11/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // 5.0M compares equal to 5M, so a database at 4.9 or 4.95 enters and one at 5
                // skips this stage.
                if(m_dSQLServerDatabaseVersion < 5.0M)
                {
                    if(this.Patch5000())
                    {
                        m_dSQLServerDatabaseVersion = 5.0M;
                        lsSuccess += "5.000 (07/12/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.000 (07/12/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.0, 5.01); targets now step by hundredths.
                if(m_dSQLServerDatabaseVersion < 5.01M)
                {
                    if(this.Patch5010())
                    {
                        m_dSQLServerDatabaseVersion = 5.01M;
                        lsSuccess += "5.010 (10/12/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.010 (10/12/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.01, 5.02).
                if(m_dSQLServerDatabaseVersion < 5.02M)
                {
                    if(this.Patch5020())
                    {
                        m_dSQLServerDatabaseVersion = 5.02M;
                        lsSuccess += "5.020 (22/12/2555) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.020 (22/12/2555) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.02, 5.03).
                if(m_dSQLServerDatabaseVersion < 5.03M)
                {
                    if(this.Patch5030())
                    {
                        m_dSQLServerDatabaseVersion = 5.03M;
                        lsSuccess += "5.030 (12/01/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.030 (12/01/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.03, 5.04).
                if(m_dSQLServerDatabaseVersion < 5.04M)
                {
                    if(this.Patch5040())
                    {
                        m_dSQLServerDatabaseVersion = 5.04M;
                        lsSuccess += "5.040 (23/01/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.040 (23/01/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.04, 5.05). This stage differs from the others: a database shrink
                // follows the patch.
                if(m_dSQLServerDatabaseVersion < 5.05M)
                {
                    if(this.Patch5050())
                    {
                        // The version is raised before the shrink, so it reads 5.05 even if the
                        // shrink below fails.
                        m_dSQLServerDatabaseVersion = 5.05M;
                        lsSuccess += "5.050 (09/02/2556) Success\n";

                        // The shrink runs only when Patch5050 ran in this call, because it sits
                        // inside the version check. A database already at 5.05 or above is not
                        // shrunk here.
                        if(this.ShrinkDatabase())
                            lsSuccess += "Shrink Database Success\n";
                        else
                        {
                            // A shrink failure stops the chain with the field already at 5.05. The
                            // message then names the shrink rather than a patch.
                            baPatchSuccess = false;
                            lsError = "ไม่สามารถ Shrink Database ได้";
                        }
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.050 (09/02/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.05, 5.06). A database that just failed the shrink never gets here,
                // because the flag is false.
                if(m_dSQLServerDatabaseVersion < 5.06M)
                {
                    if(this.Patch5060())
                    {
                        m_dSQLServerDatabaseVersion = 5.06M;
                        lsSuccess += "5.060 (28/02/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.060 (28/02/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.06, 5.07).
                if(m_dSQLServerDatabaseVersion < 5.07M)
                {
                    if(this.Patch5070())
                    {
                        m_dSQLServerDatabaseVersion = 5.07M;
                        lsSuccess += "5.070 (15/03/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.070 (15/03/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.07, 5.08).
                if(m_dSQLServerDatabaseVersion < 5.08M)
                {
                    if(this.Patch5080())
                    {
                        m_dSQLServerDatabaseVersion = 5.08M;
                        lsSuccess += "5.080 (26/03/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.080 (26/03/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.08, 5.09).
                if(m_dSQLServerDatabaseVersion < 5.09M)
                {
                    if(this.Patch5090())
                    {
                        m_dSQLServerDatabaseVersion = 5.09M;
                        lsSuccess += "5.090 (31/03/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.090 (31/03/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.09, 5.1); 5.1M is the same value as 5.100.
                if(m_dSQLServerDatabaseVersion < 5.1M)
                {
                    if(this.Patch5100())
                    {
                        m_dSQLServerDatabaseVersion = 5.1M;
                        lsSuccess += "5.100 (13/04/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.100 (13/04/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.1, 5.11). After 5.11 the targets switch to three decimals.
                if(m_dSQLServerDatabaseVersion < 5.11M)
                {
                    if(this.Patch5110())
                    {
                        m_dSQLServerDatabaseVersion = 5.11M;
                        lsSuccess += "5.110 (21/04/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.110 (21/04/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // 5.11 < 5.111, so a database fresh from the previous stage continues here.
                // Comparison stays by value, so mixing two- and three-decimal targets keeps the
                // order.
                if(m_dSQLServerDatabaseVersion < 5.111M)
                {
                    if(this.Patch5111())
                    {
                        m_dSQLServerDatabaseVersion = 5.111M;
                        lsSuccess += "5.111 (15/05/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.111 (15/05/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.111, 5.112).
                if(m_dSQLServerDatabaseVersion < 5.112M)
                {
                    if(this.Patch5112())
                    {
                        m_dSQLServerDatabaseVersion = 5.112M;
                        lsSuccess += "5.112 (21/05/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.112 (21/05/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.112, 5.113).
                if(m_dSQLServerDatabaseVersion < 5.113M)
                {
                    if(this.Patch5113())
                    {
                        m_dSQLServerDatabaseVersion = 5.113M;
                        lsSuccess += "5.113 (05/06/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.113 (05/06/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.113, 5.114).
                if(m_dSQLServerDatabaseVersion < 5.114M)
                {
                    if(this.Patch5114())
                    {
                        m_dSQLServerDatabaseVersion = 5.114M;
                        lsSuccess += "5.114 (15/06/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.114 (15/06/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.114, 5.115).
                if(m_dSQLServerDatabaseVersion < 5.115M)
                {
                    if(this.Patch5115())
                    {
                        m_dSQLServerDatabaseVersion = 5.115M;
                        lsSuccess += "5.115 (30/06/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.115 (30/06/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.115, 5.116). A database at 5.115 skips every stage above and runs
                // Patch5116 first.
                if(m_dSQLServerDatabaseVersion < 5.116M)
                {
                    if(this.Patch5116())
                    {
                        m_dSQLServerDatabaseVersion = 5.116M;
                        lsSuccess += "5.116 (20/07/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.116 (20/07/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.116, 5.117).
                if(m_dSQLServerDatabaseVersion < 5.117M)
                {
                    if(this.Patch5117())
                    {
                        m_dSQLServerDatabaseVersion = 5.117M;
                        lsSuccess += "5.117 (20/08/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.117 (20/08/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.117, 5.118).
                if(m_dSQLServerDatabaseVersion < 5.118M)
                {
                    if(this.Patch5118())
                    {
                        m_dSQLServerDatabaseVersion = 5.118M;
                        lsSuccess += "5.118 (06/08/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.118 (06/08/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // Runs for [5.118, 5.119).
                if(m_dSQLServerDatabaseVersion < 5.119M)
                {
                    if(this.Patch5119())
                    {
                        m_dSQLServerDatabaseVersion = 5.119M;
                        lsSuccess += "5.119 (15/09/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.119 (15/09/2556) ได้";
                    }
                }
            }

            if(baPatchSuccess)
            {
                // From 5.119 the next target is 5.2, so any value in between, for example 5.15,
                // runs Patch5200.
                if(m_dSQLServerDatabaseVersion < 5.2M)
                {
                    if(this.Patch5200())
                    {
                        m_dSQLServerDatabaseVersion = 5.2M;
                        lsSuccess += "5.200 (20/09/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.200 (20/10/2556) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.2 < 5.201, so the stage just before leads straight into this one.
                if (m_dSQLServerDatabaseVersion < 5.201M)
                {
                    if (this.Patch5201())
                    {
                        m_dSQLServerDatabaseVersion = 5.201M;
                        lsSuccess += "5.201 (12/11/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.201 (12/11/2556) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.201, 5.202).
                if (m_dSQLServerDatabaseVersion < 5.202M)
                {
                    if (this.Patch5202())
                    {
                        m_dSQLServerDatabaseVersion = 5.202M;
                        lsSuccess += "5.202 (15/12/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.202 (15/12/2556) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.202, 5.203).
                if (m_dSQLServerDatabaseVersion < 5.203M)
                {
                    if (this.Patch5203())
                    {
                        m_dSQLServerDatabaseVersion = 5.203M;
                        lsSuccess += "5.203 (31/12/2556) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.203 (31/12/2556) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.203, 5.204).
                if (m_dSQLServerDatabaseVersion < 5.204M)
                {
                    if (this.Patch5204())
                    {
                        m_dSQLServerDatabaseVersion = 5.204M;
                        lsSuccess += "5.204 (07/01/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.204 (07/01/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.204, 5.205).
                if (m_dSQLServerDatabaseVersion < 5.205M)
                {
                    if (this.Patch5205())
                    {
                        m_dSQLServerDatabaseVersion = 5.205M;
                        lsSuccess += "5.205 (29/01/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.205 (29/01/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.205, 5.206).
                if (m_dSQLServerDatabaseVersion < 5.206M)
                {
                    if (this.Patch5206())
                    {
                        m_dSQLServerDatabaseVersion = 5.206M;
                        lsSuccess += "5.206 (12/02/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.206 (12/02/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.206, 5.207).
                if (m_dSQLServerDatabaseVersion < 5.207M)
                {
                    if (this.Patch5207())
                    {
                        m_dSQLServerDatabaseVersion = 5.207M;
                        lsSuccess += "5.207 (25/02/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.207 (25/02/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.207, 5.208).
                if (m_dSQLServerDatabaseVersion < 5.208M)
                {
                    if (this.Patch5208())
                    {
                        m_dSQLServerDatabaseVersion = 5.208M;
                        lsSuccess += "5.208 (05/03/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.208 (05/03/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.208, 5.209).
                if (m_dSQLServerDatabaseVersion < 5.209M)
                {
                    if (this.Patch5209())
                    {
                        m_dSQLServerDatabaseVersion = 5.209M;
                        lsSuccess += "5.209 (15/03/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.209 (15/03/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Patch5210 targets 5.21M, the same value as 5.210, which lies between 5.209 and
                // 5.211. A database at 5.209 runs it.
                if (m_dSQLServerDatabaseVersion < 5.21M)
                {
                    if (this.Patch5210())
                    {
                        m_dSQLServerDatabaseVersion = 5.21M;
                        lsSuccess += "5.210 (23/03/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.210 (23/03/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.21, 5.211).
                if (m_dSQLServerDatabaseVersion < 5.211M)
                {
                    if (this.Patch5211())
                    {
                        m_dSQLServerDatabaseVersion = 5.211M;
                        lsSuccess += "5.211 (23/03/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.211 (23/03/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.211, 5.212).
                if (m_dSQLServerDatabaseVersion < 5.212M)
                {
                    if (this.Patch5212())
                    {
                        m_dSQLServerDatabaseVersion = 5.212M;
                        lsSuccess += "5.212 (12/04/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.212 (12/04/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.212, 5.213).
                if (m_dSQLServerDatabaseVersion < 5.213M)
                {
                    if (this.Patch5213())
                    {
                        m_dSQLServerDatabaseVersion = 5.213M;
                        lsSuccess += "5.213 (25/04/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.213 (25/04/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.213, 5.214).
                if (m_dSQLServerDatabaseVersion < 5.214M)
                {
                    if (this.Patch5214())
                    {
                        m_dSQLServerDatabaseVersion = 5.214M;
                        lsSuccess += "5.214 (29/04/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.214 (29/04/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.214, 5.215).
                if (m_dSQLServerDatabaseVersion < 5.215M)
                {
                    if (this.Patch5215())
                    {
                        m_dSQLServerDatabaseVersion = 5.215M;
                        lsSuccess += "5.215 (15/05/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.215 (15/05/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.215, 5.216).
                if (m_dSQLServerDatabaseVersion < 5.216M)
                {
                    if (this.Patch5216())
                    {
                        m_dSQLServerDatabaseVersion = 5.216M;
                        lsSuccess += "5.216 (07/06/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.216 (07/06/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.216, 5.217).
                if (m_dSQLServerDatabaseVersion < 5.217M)
                {
                    if (this.Patch5217())
                    {
                        m_dSQLServerDatabaseVersion = 5.217M;
                        lsSuccess += "5.217 (07/07/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.217 (05/07/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.217, 5.218).
                if (m_dSQLServerDatabaseVersion < 5.218M)
                {
                    if (this.Patch5218())
                    {
                        m_dSQLServerDatabaseVersion = 5.218M;
                        lsSuccess += "5.218 (10/07/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.218 (10/07/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.218, 5.219).
                if (m_dSQLServerDatabaseVersion < 5.219M)
                {
                    if (this.Patch5219())
                    {
                        m_dSQLServerDatabaseVersion = 5.219M;
                        lsSuccess += "5.219 (17/07/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.219 (17/07/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.22M equals 5.220. A database at 5.219 enters; one at 5.22 skips this stage.
                if (m_dSQLServerDatabaseVersion < 5.22M)
                {
                    if (this.Patch5220())
                    {
                        m_dSQLServerDatabaseVersion = 5.22M;
                        lsSuccess += "5.220 (30/07/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.220 (30/07/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.22, 5.221).
                if (m_dSQLServerDatabaseVersion < 5.221M)
                {
                    if (this.Patch5221())
                    {
                        m_dSQLServerDatabaseVersion = 5.221M;
                        lsSuccess += "5.221 (28/08/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.221 (28/08/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.221, 5.222).
                if (m_dSQLServerDatabaseVersion < 5.222M)
                {
                    if (this.Patch5222())
                    {
                        m_dSQLServerDatabaseVersion = 5.222M;
                        lsSuccess += "5.222 (14/09/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.222 (14/09/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.222, 5.223).
                if (m_dSQLServerDatabaseVersion < 5.223M)
                {
                    if (this.Patch5223())
                    {
                        m_dSQLServerDatabaseVersion = 5.223M;
                        lsSuccess += "5.223 (23/09/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.223 (23/09/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.223, 5.224).
                if (m_dSQLServerDatabaseVersion < 5.224M)
                {
                    if (this.Patch5224())
                    {
                        m_dSQLServerDatabaseVersion = 5.224M;
                        lsSuccess += "5.224 (27/09/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.224 (27/09/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.224, 5.225).
                if (m_dSQLServerDatabaseVersion < 5.225M)
                {
                    if (this.Patch5225())
                    {
                        m_dSQLServerDatabaseVersion = 5.225M;
                        lsSuccess += "5.225 (10/10/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.225 (10/10/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.225, 5.226).
                if (m_dSQLServerDatabaseVersion < 5.226M)
                {
                    if (this.Patch5226())
                    {
                        m_dSQLServerDatabaseVersion = 5.226M;
                        lsSuccess += "5.226 (23/10/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.226 (23/10/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.226, 5.227).
                if (m_dSQLServerDatabaseVersion < 5.227M)
                {
                    if (this.Patch5227())
                    {
                        m_dSQLServerDatabaseVersion = 5.227M;
                        lsSuccess += "5.227 (25/10/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.227 (25/10/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.227, 5.228).
                if (m_dSQLServerDatabaseVersion < 5.228M)
                {
                    if (this.Patch5228())
                    {
                        m_dSQLServerDatabaseVersion = 5.228M;
                        lsSuccess += "5.228 (15/11/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.228 (15/11/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.228, 5.229).
                if (m_dSQLServerDatabaseVersion < 5.229M)
                {
                    if (this.Patch5229())
                    {
                        m_dSQLServerDatabaseVersion = 5.229M;
                        lsSuccess += "5.229 (30/11/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.229 (30/11/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.23M equals 5.230. This stage runs for [5.229, 5.23).
                if (m_dSQLServerDatabaseVersion < 5.23M)
                {
                    if (this.Patch5230())
                    {
                        m_dSQLServerDatabaseVersion = 5.23M;
                        lsSuccess += "5.230 (22/12/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.230 (22/12/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.23, 5.231).
                if (m_dSQLServerDatabaseVersion < 5.231M)
                {
                    if (this.Patch5231())
                    {
                        m_dSQLServerDatabaseVersion = 5.231M;
                        lsSuccess += "5.231 (22/12/2557) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.231 (22/12/2557) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.231, 5.232).
                if (m_dSQLServerDatabaseVersion < 5.232M)
                {
                    if (this.Patch5232())
                    {
                        m_dSQLServerDatabaseVersion = 5.232M;
                        lsSuccess += "5.232 (25/01/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.232 (25/01/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.232, 5.233).
                if (m_dSQLServerDatabaseVersion < 5.233M)
                {
                    if (this.Patch5233())
                    {
                        m_dSQLServerDatabaseVersion = 5.233M;
                        lsSuccess += "5.233 (12/02/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.233 (12/02/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.233, 5.234).
                if (m_dSQLServerDatabaseVersion < 5.234M)
                {
                    if (this.Patch5234())
                    {
                        m_dSQLServerDatabaseVersion = 5.234M;
                        lsSuccess += "5.234 (20/04/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.234 (20/04/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.234, 5.235).
                if (m_dSQLServerDatabaseVersion < 5.235M)
                {
                    if (this.Patch5235())
                    {
                        m_dSQLServerDatabaseVersion = 5.235M;
                        lsSuccess += "5.235 (27/04/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.235 (27/04/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.235, 5.236).
                if (m_dSQLServerDatabaseVersion < 5.236M)
                {
                    if (this.Patch5236())
                    {
                        m_dSQLServerDatabaseVersion = 5.236M;
                        lsSuccess += "5.236 (18/05/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.236 (18/05/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.236, 5.237). Like the 5.05 stage, it follows a successful patch with
                // a database shrink.
                if (m_dSQLServerDatabaseVersion < 5.237M)
                {
                    if (this.Patch5237())
                    {
                        // The version is raised before the shrink, so a shrink failure below still
                        // leaves the field at 5.237.
                        m_dSQLServerDatabaseVersion = 5.237M;
                        lsSuccess += "5.237 (15/06/2558) Success\n";

                        // The shrink runs only when Patch5237 ran in this call, so a database that
                        // was already at 5.237 or above is not shrunk by this stage.
                        if (this.ShrinkDatabase())
                            lsSuccess += "Shrink Database Success\n";
                        else
                        {
                            // This failure stops the chain at 5.237. The user sees the shrink
                            // message, and none of the stages from 5.238 onward run.
                            baPatchSuccess = false;
                            lsError = "ไม่สามารถ Shrink Database ได้";
                        }
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.237 (15/06/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.237, 5.238), and only if the shrink just above succeeded or was not
                // needed in this call.
                if (m_dSQLServerDatabaseVersion < 5.238M)
                {
                    if (this.Patch5238())
                    {
                        m_dSQLServerDatabaseVersion = 5.238M;
                        lsSuccess += "5.238 (29/07/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.238 (29/07/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.238, 5.239).
                if (m_dSQLServerDatabaseVersion < 5.239M)
                {
                    if (this.Patch5239())
                    {
                        m_dSQLServerDatabaseVersion = 5.239M;
                        lsSuccess += "5.239 (02/08/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.239 (02/08/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.24M equals 5.240. This stage runs for [5.239, 5.24).
                if (m_dSQLServerDatabaseVersion < 5.24M)
                {
                    if (this.Patch5240())
                    {
                        m_dSQLServerDatabaseVersion = 5.24M;
                        lsSuccess += "5.240 (02/08/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.240 (14/09/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.24, 5.241).
                if (m_dSQLServerDatabaseVersion < 5.241M)
                {
                    if (this.Patch5241())
                    {
                        m_dSQLServerDatabaseVersion = 5.241M;
                        lsSuccess += "5.241 (20/09/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.241 (20/09/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.241, 5.242).
                if (m_dSQLServerDatabaseVersion < 5.242M)
                {
                    if (this.Patch5242())
                    {
                        m_dSQLServerDatabaseVersion = 5.242M;
                        lsSuccess += "5.242 (28/09/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.242 (28/09/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.242, 5.243).
                if (m_dSQLServerDatabaseVersion < 5.243M)
                {
                    if (this.Patch5243())
                    {
                        m_dSQLServerDatabaseVersion = 5.243M;
                        lsSuccess += "5.243 (17/10/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.243 (17/10/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.243, 5.244).
                if (m_dSQLServerDatabaseVersion < 5.244M)
                {
                    if (this.Patch5244())
                    {
                        m_dSQLServerDatabaseVersion = 5.244M;
                        lsSuccess += "5.244 (20/10/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.244 (20/10/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.244, 5.245).
                if (m_dSQLServerDatabaseVersion < 5.245M)
                {
                    if (this.Patch5245())
                    {
                        m_dSQLServerDatabaseVersion = 5.245M;
                        lsSuccess += "5.245 (15/11/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.245 (15/11/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.245, 5.246).
                if (m_dSQLServerDatabaseVersion < 5.246M)
                {
                    if (this.Patch5246())
                    {
                        m_dSQLServerDatabaseVersion = 5.246M;
                        lsSuccess += "5.246 (29/12/2558) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.246 (29/12/2558) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.246, 5.247).
                if (m_dSQLServerDatabaseVersion < 5.247M)
                {
                    if (this.Patch5247())
                    {
                        m_dSQLServerDatabaseVersion = 5.247M;
                        lsSuccess += "5.247 (01/01/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.247 (01/01/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.247, 5.248).
                if (m_dSQLServerDatabaseVersion < 5.248M)
                {
                    if (this.Patch5248())
                    {
                        m_dSQLServerDatabaseVersion = 5.248M;
                        lsSuccess += "5.248 (18/01/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.248 (18/01/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.248, 5.249).
                if (m_dSQLServerDatabaseVersion < 5.249M)
                {
                    if (this.Patch5249())
                    {
                        m_dSQLServerDatabaseVersion = 5.249M;
                        lsSuccess += "5.249 (23/01/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.249 (23/01/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.25M equals 5.250. This stage runs for [5.249, 5.25).
                if (m_dSQLServerDatabaseVersion < 5.25M)
                {
                    if (this.Patch5250())
                    {
                        m_dSQLServerDatabaseVersion = 5.25M;
                        lsSuccess += "5.250 (27/01/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.250 (27/01/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.25, 5.251).
                if (m_dSQLServerDatabaseVersion < 5.251M)
                {
                    if (this.Patch5251())
                    {
                        m_dSQLServerDatabaseVersion = 5.251M;
                        lsSuccess += "5.251 (10/02/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.251 (10/02/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.251, 5.252).
                if (m_dSQLServerDatabaseVersion < 5.252M)
                {
                    if (this.Patch5252())
                    {
                        m_dSQLServerDatabaseVersion = 5.252M;
                        lsSuccess += "5.252 (17/03/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.252 (17/03/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.252, 5.253).
                if (m_dSQLServerDatabaseVersion < 5.253M)
                {
                    if (this.Patch5253())
                    {
                        m_dSQLServerDatabaseVersion = 5.253M;
                        lsSuccess += "5.253 (29/03/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.253 (29/03/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.253, 5.254).
                if (m_dSQLServerDatabaseVersion < 5.254M)
                {
                    if (this.Patch5254())
                    {
                        m_dSQLServerDatabaseVersion = 5.254M;
                        lsSuccess += "5.254 (05/04/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.254 (05/04/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.254, 5.255).
                if (m_dSQLServerDatabaseVersion < 5.255M)
                {
                    if (this.Patch5255())
                    {
                        m_dSQLServerDatabaseVersion = 5.255M;
                        lsSuccess += "5.255 (24/04/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.255 (24/04/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.255, 5.256).
                if (m_dSQLServerDatabaseVersion < 5.256M)
                {
                    if (this.Patch5256())
                    {
                        m_dSQLServerDatabaseVersion = 5.256M;
                        lsSuccess += "5.256 (24/04/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.256 (24/04/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.256, 5.257).
                if (m_dSQLServerDatabaseVersion < 5.257M)
                {
                    if (this.Patch5257())
                    {
                        m_dSQLServerDatabaseVersion = 5.257M;
                        lsSuccess += "5.257 (19/05/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.257 (19/05/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.257, 5.258).
                if (m_dSQLServerDatabaseVersion < 5.258M)
                {
                    if (this.Patch5258())
                    {
                        m_dSQLServerDatabaseVersion = 5.258M;
                        lsSuccess += "5.258 (25/05/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.258 (25/05/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.258, 5.259).
                if (m_dSQLServerDatabaseVersion < 5.259M)
                {
                    if (this.Patch5259())
                    {
                        m_dSQLServerDatabaseVersion = 5.259M;
                        lsSuccess += "5.259 (29/05/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.259 (29/05/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.26M equals 5.260. This stage runs for [5.259, 5.26).
                if (m_dSQLServerDatabaseVersion < 5.26M)
                {
                    if (this.Patch5260())
                    {
                        m_dSQLServerDatabaseVersion = 5.26M;
                        lsSuccess += "5.260 (18/06/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.260 (18/06/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.26, 5.261).
                if (m_dSQLServerDatabaseVersion < 5.261M)
                {
                    if (this.Patch5261())
                    {
                        m_dSQLServerDatabaseVersion = 5.261M;
                        lsSuccess += "5.261 (22/06/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.261 (22/06/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.261, 5.262).
                if (m_dSQLServerDatabaseVersion < 5.262M)
                {
                    if (this.Patch5262())
                    {
                        m_dSQLServerDatabaseVersion = 5.262M;
                        lsSuccess += "5.262 (02/07/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.262 (02/07/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.262, 5.263).
                if (m_dSQLServerDatabaseVersion < 5.263M)
                {
                    if (this.Patch5263())
                    {
                        m_dSQLServerDatabaseVersion = 5.263M;
                        lsSuccess += "5.263 (28/07/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.263 (28/07/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.263, 5.264).
                if (m_dSQLServerDatabaseVersion < 5.264M)
                {
                    if (this.Patch5264())
                    {
                        m_dSQLServerDatabaseVersion = 5.264M;
                        lsSuccess += "5.264 (05/09/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.264 (05/09/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.264, 5.265).
                if (m_dSQLServerDatabaseVersion < 5.265M)
                {
                    if (this.Patch5265())
                    {
                        m_dSQLServerDatabaseVersion = 5.265M;
                        lsSuccess += "5.265 (12/10/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.265 (12/10/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.265, 5.266).
                if (m_dSQLServerDatabaseVersion < 5.266M)
                {
                    if (this.Patch5266())
                    {
                        m_dSQLServerDatabaseVersion = 5.266M;
                        lsSuccess += "5.266 (24/11/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.266 (24/11/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.266, 5.267).
                if (m_dSQLServerDatabaseVersion < 5.267M)
                {
                    if (this.Patch5267())
                    {
                        m_dSQLServerDatabaseVersion = 5.267M;
                        lsSuccess += "5.267 (05/12/2559) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.267 (05/12/2559) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.267, 5.268).
                if (m_dSQLServerDatabaseVersion < 5.268M)
                {
                    if (this.Patch5268())
                    {
                        m_dSQLServerDatabaseVersion = 5.268M;
                        lsSuccess += "5.268 (08/01/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.268 (08/01/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.268, 5.269).
                if (m_dSQLServerDatabaseVersion < 5.269M)
                {
                    if (this.Patch5269())
                    {
                        m_dSQLServerDatabaseVersion = 5.269M;
                        lsSuccess += "5.269 (31/01/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.269 (31/01/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.27M equals 5.270. This stage runs for [5.269, 5.27).
                if (m_dSQLServerDatabaseVersion < 5.27M)
                {
                    if (this.Patch5270())
                    {
                        m_dSQLServerDatabaseVersion = 5.27M;
                        lsSuccess += "5.270 (26/02/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.270 (26/02/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.27, 5.271).
                if (m_dSQLServerDatabaseVersion < 5.271M)
                {
                    if (this.Patch5271())
                    {
                        m_dSQLServerDatabaseVersion = 5.271M;
                        lsSuccess += "5.271 (12/03/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.271 (12/03/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.271, 5.272).
                if (m_dSQLServerDatabaseVersion < 5.272M)
                {
                    if (this.Patch5272())
                    {
                        m_dSQLServerDatabaseVersion = 5.272M;
                        lsSuccess += "5.272 (30/04/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.272 (30/04/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.272, 5.273).
                if (m_dSQLServerDatabaseVersion < 5.273M)
                {
                    if (this.Patch5273())
                    {
                        m_dSQLServerDatabaseVersion = 5.273M;
                        lsSuccess += "5.273 (28/05/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.273 (28/05/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.273, 5.274).
                if (m_dSQLServerDatabaseVersion < 5.274M)
                {
                    if (this.Patch5274())
                    {
                        m_dSQLServerDatabaseVersion = 5.274M;
                        lsSuccess += "5.274 (25/06/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.274 (25/06/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.274, 5.275).
                if (m_dSQLServerDatabaseVersion < 5.275M)
                {
                    if (this.Patch5275())
                    {
                        m_dSQLServerDatabaseVersion = 5.275M;
                        lsSuccess += "5.275 (18/08/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.275 (18/08/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.275, 5.276).
                if (m_dSQLServerDatabaseVersion < 5.276M)
                {
                    if (this.Patch5276())
                    {
                        m_dSQLServerDatabaseVersion = 5.276M;
                        lsSuccess += "5.276 (20/10/2560) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.276 (20/10/2560) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.276, 5.277).
                if (m_dSQLServerDatabaseVersion < 5.277M)
                {
                    if (this.Patch5277())
                    {
                        m_dSQLServerDatabaseVersion = 5.277M;
                        lsSuccess += "5.277 (25/01/2561) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.277 (25/01/2561) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.277, 5.278).
                if (m_dSQLServerDatabaseVersion < 5.278M)
                {
                    if (this.Patch5278())
                    {
                        m_dSQLServerDatabaseVersion = 5.278M;
                        lsSuccess += "5.278 (31/01/2561) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.278 (31/01/2561) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // Runs for [5.278, 5.279).
                if (m_dSQLServerDatabaseVersion < 5.279M)
                {
                    if (this.Patch5279())
                    {
                        m_dSQLServerDatabaseVersion = 5.279M;
                        lsSuccess += "5.279 (10/02/2561) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.279 (10/02/2561) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // 5.28M equals 5.280. This stage runs for [5.279, 5.28).
                if (m_dSQLServerDatabaseVersion < 5.28M)
                {
                    if (this.Patch5280())
                    {
                        m_dSQLServerDatabaseVersion = 5.28M;
                        lsSuccess += "5.280 (05/03/2561) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.280 (05/03/2561) ได้";
                    }
                }
            }

            if (baPatchSuccess)
            {
                // This is the final and highest target. After it succeeds, or when the database
                // already reads 5.281 or more, every stage in this method has nothing left to do.
                // A new stage has to go after this one with a higher target, because a database
                // already past a lower target would skip it.
                if (m_dSQLServerDatabaseVersion < 5.281M)
                {
                    if (this.Patch5281())
                    {
                        // 5.281 is the highest value this method can write to the field.
                        m_dSQLServerDatabaseVersion = 5.281M;
                        lsSuccess += "5.281 (30/04/2561) Success\n";
                    }
                    else
                    {
                        baPatchSuccess = false;
                        lsError = "ไม่สามารถ Patch Database เป็น Version 5.281 (30/04/2561) ได้";
                    }
                }
            }

            // Reached whether or not any stage ran; the flag alone decides which dialog appears.
            if (baPatchSuccess)
            {
                // lbMessage shows a short status on the form alongside the dialog.
                lbMessage.Text = "Patch Success.";
                // The report lists only the stages applied in this call, in order, plus any shrink
                // lines. The appended note says the program will close itself once patching is
                // done. MessageBox.Show blocks until the user dismisses it, and only then is
                // DialogResult set.
                MessageBox.Show(lsSuccess + "\n\nโปรแกรมจะปิดตัวเองหลังจาก Patch เรียบร้อยแล้ว", "Patch Done Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to
                // the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                lbMessage.Text = "Patch not Success !";
                // Only the single failing step's message is shown. Stages that succeeded earlier
                // in this call are not listed, although their changes and the raised in-memory
                // version remain.
                MessageBox.Show(lsError, "Patch Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Abort tells the caller that the chain stopped part-way, or never started because
                // of the login check.
                this.DialogResult = DialogResult.Abort;
            }
        }
    }
}
