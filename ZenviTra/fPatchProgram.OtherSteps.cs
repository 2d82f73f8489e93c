using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fPatchProgram : Form
    {
        // The steps that the chain in fPatchProgram.PatchChain.cs calls and fPatchProgram.Steps5040To5100.cs lacks. Only
        // Patch2500 and Patch5223 are written out: the program reads their change from those
        // versions on. What the other steps changed nothing in the program shows, so each returns
        // false and the chain stops there with its own message ("ไม่สามารถ Patch Database เป็น
        // Version ... ได้"); the database stays at the last version reached.
        public bool Patch1010() { return false; }
        public bool Patch1020() { return false; }
        public bool Patch1030() { return false; }
        public bool Patch1040() { return false; }
        public bool Patch1045() { return false; }
        public bool Patch1050() { return false; }
        public bool Patch1051() { return false; }
        public bool Patch1052() { return false; }
        public bool Patch1060() { return false; }
        public bool Patch1061() { return false; }
        public bool Patch1065() { return false; }

        /// <summary>
        /// Adds the number of client computers a branch may log in from (Branch.NumClient, read
        /// by fLogIn from database version 1.07 on). Existing branches get 1, the value a new
        /// database starts with.
        /// </summary>
        public bool Patch2500()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            bool TransactionStatus = true;

            string error_string = "";

            lbMessage.Text = "กำลัง Patch Database Version 2.500 ...";
            this.Text = "กำลัง Patch Database Version 2.500 ...";
            this.Cursor = Cursors.WaitCursor;

            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                // One transaction covers the change and the version bump. A failure leaves the
                // schema and MainStatus as they were, so the chain can run this step again. SQL
                // Server allows ALTER TABLE inside a transaction.
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                // The column is added nullable first because existing rows need a value. The order
                // matters: switching to NOT NULL before the UPDATE would fail on any existing
                // branch. If the column already exists, this fails and the step rolls back.
                Comm.CommandText = "ALTER TABLE Branch ADD [NumClient] [int] NULL";
                Comm.ExecuteNonQuery();

                // There is no WHERE, so every branch row gets 1.
                Comm.CommandText = "UPDATE Branch SET NumClient = 1";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE Branch ALTER COLUMN [NumClient] [int] NOT NULL";
                Comm.ExecuteNonQuery();

                // The version is bumped last, so it only moves when the schema change above
                // commits. There is no WHERE, so every MainStatus row is set.
                Comm.CommandText = "UPDATE MainStatus SET Version = 2.500,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

            // TransactionStatus stays true only if every command ran, and that means DBTrans was
            // created.
            if (TransactionStatus)   // finish and commit
            {
                DBTrans.Commit();
                DBTrans = null;
            }
            else    // be some error .. so rollback 
            {
                // DBTrans is still null if Open or BeginTransaction failed. Disposing an
                // uncommitted SqlTransaction rolls it back.
                if (DBTrans != null)
                {
                    DBTrans.Dispose();
                    DBTrans = null;
                }
            }

            Conn.Close();

            this.Cursor = Cursors.Default;
            this.Text = "";
            // The progress bar is left hidden at 0 for the next step in the chain.
            pbPercent.Value = 0;
            pbPercent.Visible = false;
            if (!TransactionStatus)
            {
                MessageBox.Show(error_string, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // False stops the chain, after the error has been shown.
            return TransactionStatus;
        }

        public bool Patch2900() { return false; }
        public bool Patch2950() { return false; }
        public bool Patch3150() { return false; }
        public bool Patch3200() { return false; }
        public bool Patch3250() { return false; }
        public bool Patch3350() { return false; }
        public bool Patch3450() { return false; }
        public bool Patch3550() { return false; }
        public bool Patch3650() { return false; }
        public bool Patch3700() { return false; }
        public bool Patch3800() { return false; }
        public bool Patch3900() { return false; }
        public bool Patch4000() { return false; }
        public bool Patch4100() { return false; }
        public bool Patch4200() { return false; }
        public bool Patch4300() { return false; }
        public bool Patch4400() { return false; }
        public bool Patch4500() { return false; }
        public bool Patch4600() { return false; }
        public bool Patch4700() { return false; }
        public bool Patch4800() { return false; }
        public bool Patch4900() { return false; }
        public bool Patch5000() { return false; }
        public bool Patch5010() { return false; }
        public bool Patch5020() { return false; }
        public bool Patch5030() { return false; }
        public bool Patch5110() { return false; }
        public bool Patch5111() { return false; }
        public bool Patch5112() { return false; }
        public bool Patch5113() { return false; }
        public bool Patch5114() { return false; }
        public bool Patch5115() { return false; }
        public bool Patch5116() { return false; }
        public bool Patch5117() { return false; }
        public bool Patch5118() { return false; }
        public bool Patch5119() { return false; }
        public bool Patch5200() { return false; }
        public bool Patch5201() { return false; }
        public bool Patch5202() { return false; }
        public bool Patch5203() { return false; }
        public bool Patch5204() { return false; }
        public bool Patch5205() { return false; }
        public bool Patch5206() { return false; }
        public bool Patch5207() { return false; }
        public bool Patch5208() { return false; }
        public bool Patch5209() { return false; }
        public bool Patch5210() { return false; }
        public bool Patch5211() { return false; }
        public bool Patch5212() { return false; }
        public bool Patch5213() { return false; }
        public bool Patch5214() { return false; }
        public bool Patch5215() { return false; }
        public bool Patch5216() { return false; }
        public bool Patch5217() { return false; }
        public bool Patch5218() { return false; }
        public bool Patch5219() { return false; }
        public bool Patch5220() { return false; }
        public bool Patch5221() { return false; }
        public bool Patch5222() { return false; }

        /// <summary>
        /// Creates OfficerBranch, the branches each officer may log in at (checked by fLogIn from
        /// database version 5.223 on). Every active officer above 1 gets every branch, so each
        /// keeps logging in where it could before.
        /// </summary>
        public bool Patch5223()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            bool TransactionStatus = true;

            string error_string = "";

            lbMessage.Text = "กำลัง Patch Database Version 5.223 ...";
            this.Text = "กำลัง Patch Database Version 5.223 ...";
            this.Cursor = Cursors.WaitCursor;

            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                // If OfficerBranch already exists, CREATE fails, everything rolls back and the
                // version stays where it was.
                Comm.CommandText = "CREATE TABLE [dbo].[OfficerBranch]" +
                "([OfficerNumber] [int] NOT NULL," +
                "[BranchNumber] [int] NOT NULL," +
                "CONSTRAINT [PK_OfficerBranch] PRIMARY KEY CLUSTERED " +
                "([OfficerNumber] ASC,[BranchNumber] ASC))";
                Comm.ExecuteNonQuery();

                // A cross join yields each officer and branch pair once, so the primary key cannot
                // be broken. For example, 3 such officers and 2 branches give 6 rows. Officer 1
                // and officers with a Status get no rows.
                Comm.CommandText = "INSERT INTO OfficerBranch(OfficerNumber,BranchNumber) " +
                "SELECT Officer.OfficerNumber,Branch.BranchNumber FROM Officer CROSS JOIN Branch " +
                "WHERE Officer.Status IS NULL AND Officer.OfficerNumber > 1";
                Comm.ExecuteNonQuery();

                // As in Patch2500, the version moves last and within the same transaction.
                Comm.CommandText = "UPDATE MainStatus SET Version = 5.223,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

            // The commit and rollback work as in Patch2500: disposing the uncommitted transaction
            // rolls it back.
            if (TransactionStatus)   // finish and commit
            {
                DBTrans.Commit();
                DBTrans = null;
            }
            else    // be some error .. so rollback 
            {
                if (DBTrans != null)
                {
                    DBTrans.Dispose();
                    DBTrans = null;
                }
            }

            Conn.Close();

            this.Cursor = Cursors.Default;
            this.Text = "";
            pbPercent.Value = 0;
            pbPercent.Visible = false;
            if (!TransactionStatus)
            {
                MessageBox.Show(error_string, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return TransactionStatus;
        }

        public bool Patch5224() { return false; }
        public bool Patch5225() { return false; }
        public bool Patch5226() { return false; }
        public bool Patch5227() { return false; }
        public bool Patch5228() { return false; }
        public bool Patch5229() { return false; }
        public bool Patch5230() { return false; }
        public bool Patch5231() { return false; }
        public bool Patch5232() { return false; }
        public bool Patch5233() { return false; }
        public bool Patch5234() { return false; }
        public bool Patch5235() { return false; }
        public bool Patch5236() { return false; }
        public bool Patch5237() { return false; }
        public bool Patch5238() { return false; }
        public bool Patch5239() { return false; }
        public bool Patch5240() { return false; }
        public bool Patch5241() { return false; }
        public bool Patch5242() { return false; }
        public bool Patch5243() { return false; }
        public bool Patch5244() { return false; }
        public bool Patch5245() { return false; }
        public bool Patch5246() { return false; }
        public bool Patch5247() { return false; }
        public bool Patch5248() { return false; }
        public bool Patch5249() { return false; }
        public bool Patch5250() { return false; }
        public bool Patch5251() { return false; }
        public bool Patch5252() { return false; }
        public bool Patch5253() { return false; }
        public bool Patch5254() { return false; }
        public bool Patch5255() { return false; }
        public bool Patch5256() { return false; }
        public bool Patch5257() { return false; }
        public bool Patch5258() { return false; }
        public bool Patch5259() { return false; }
        public bool Patch5260() { return false; }
        public bool Patch5261() { return false; }
        public bool Patch5262() { return false; }
        public bool Patch5263() { return false; }
        public bool Patch5264() { return false; }
        public bool Patch5265() { return false; }
        public bool Patch5266() { return false; }
        public bool Patch5267() { return false; }
        public bool Patch5268() { return false; }
        public bool Patch5269() { return false; }
        public bool Patch5270() { return false; }
        public bool Patch5271() { return false; }
        public bool Patch5272() { return false; }
        public bool Patch5273() { return false; }
        public bool Patch5274() { return false; }
        public bool Patch5275() { return false; }
        public bool Patch5276() { return false; }
        public bool Patch5277() { return false; }
        public bool Patch5278() { return false; }
        public bool Patch5279() { return false; }
        public bool Patch5280() { return false; }
        public bool Patch5281() { return false; }
    }
}
