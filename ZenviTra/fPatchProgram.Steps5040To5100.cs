/*
 * Brings the database schema from version 5.040 up to 5.100, one step per method, by adding
 * columns, creating tables, converting character columns, or seeding access-level and barcode
 * rows. Every method follows the same shape. It shows a progress message and a wait cursor, opens
 * a new connection from myClass.ConnectionString, and runs all its statements through one
 * SqlCommand bound to one transaction. The MainStatus version stamp is the last statement. On
 * success the method commits; on any exception it disposes the transaction and shows the message.
 * The returned bool reports whether that step committed, and the form's label, title, cursor and
 * pbPercent bar are the only state the steps share.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ZenviTra
{
    public partial class fPatchProgram : Form
    {
        /// <summary>
        /// Adds money columns MoneyPerPoint to MainStatus, Point to Product and Customer, and three
        /// point columns to Sell, then creates CustomerPoint; returns true only when all of it
        /// committed.
        /// </summary>
        public bool Patch5040()
        {
            // A new connection per step; it is opened inside the try, so an unreachable server
            // lands in the catch and is reported like any statement failure.
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            // Stays null until BeginTransaction succeeds; the failure branch checks for null so a
            // failed Open does not dereference it.
            SqlTransaction DBTrans = null;
            // Starts true and is cleared only by the catch; it alone decides commit versus
            // rollback and is also the return value.
            bool TransactionStatus = true;

            string error_string = "";

            lbMessage.Text = "กำลัง Patch Database Version 5.040 ...";
            this.Text = "กำลัง Patch Database Version 5.040 ...";
            // Restored to Default after the commit or rollback, on both paths.
            this.Cursor = Cursors.WaitCursor;
                
            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                // A command on a connection with a pending transaction must carry that transaction
                // or SqlClient throws; setting it once on the reused Comm covers every statement
                // below.
                Comm.Transaction = DBTrans;

                #region เพิ่ม Sql Query

                // Adding a NOT NULL column with no default fails on a table that already has rows,
                // so each new column is added nullable, filled, then tightened to NOT NULL. Each
                // step is its own command because an UPDATE in the same batch as the ADD would not
                // compile against the new column. If the column already exists, this ALTER throws
                // and nothing in the step is kept.
                Comm.CommandText = "ALTER TABLE MainStatus ADD [MoneyPerPoint] [money] NULL";
                Comm.ExecuteNonQuery();

                // Gives every existing row a value so the NOT NULL change next cannot fail on
                // nulls.
                Comm.CommandText = "UPDATE MainStatus SET MoneyPerPoint = 0";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE MainStatus ALTER COLUMN [MoneyPerPoint] [money] NOT NULL";
                Comm.ExecuteNonQuery();

                // Same add, fill with 0, tighten sequence for Product.Point and then
                // Customer.Point.
                Comm.CommandText = "ALTER TABLE Product ADD [Point] [money] NULL";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "UPDATE Product SET Point = 0";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE Product ALTER COLUMN [Point] [money] NOT NULL";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE Customer ADD [Point] [money] NULL";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "UPDATE Customer SET Point = 0";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE Customer ALTER COLUMN [Point] [money] NOT NULL";
                Comm.ExecuteNonQuery();

                // The three Sell columns are added nullable and left that way, so existing sales
                // keep NULL in DCPoint, PointReceive and PointUse and readers of them must allow
                // null.
                Comm.CommandText = "ALTER TABLE Sell ADD [DCPoint] [money] NULL";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE Sell ADD [PointReceive] [money] NULL";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE Sell ADD [PointUse] [money] NULL";
                Comm.ExecuteNonQuery();

                // Keyed by (CustomerNumber, ID), so ID need only be unique within one customer;
                // SellNumber, Comment and Status are the only nullable columns, and Comment is
                // fixed-width char(150).
                Comm.CommandText = "CREATE TABLE [dbo].[CustomerPoint]" +
                "([CustomerNumber] [int] NOT NULL," +
                "[ID] [int] NOT NULL," +
                "[Type] [int] NOT NULL," +
                "[SellNumber] [int] NULL," +
                "[SellBranchNumber] [int] NOT NULL," +
                "[PointIn] [money] NOT NULL," +
                "[PointOut] [money] NOT NULL," +
                "[Balance] [money] NOT NULL," +
                "[Comment] [char](150) NULL," +
                "[Status] [int] NULL," +
                "[CONumber] [int] NOT NULL," +
                "[UONumber] [int] NOT NULL," +
                "[CTime] [datetime] NOT NULL," +
                "[UTime] [datetime] NOT NULL," +
                "CONSTRAINT [PK_CustomerPoint] PRIMARY KEY CLUSTERED " +
                "([CustomerNumber] ASC,[ID] ASC))";
                Comm.ExecuteNonQuery();

                // Runs last inside the transaction, so MainStatus reports 5.040 only if every
                // statement above succeeded and commits along with them.
                Comm.CommandText = "UPDATE MainStatus SET Version = 5.040,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                #endregion

                // Nothing later in this method changes the title again, so success leaves this
                // text and failure leaves the in-progress text.
                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                // An exception from Open, BeginTransaction or any statement ends the sequence at
                // that point; the statements after it never run.
                TransactionStatus = false;
                error_string = ex.Message;
            }

            // Reached as true only when the whole try body ran, so DBTrans is non-null here.
            if (TransactionStatus)   // finish and commit
            {
                DBTrans.Commit();
                DBTrans = null;
            }
            else    // be some error .. so rollback 
            {
                if (DBTrans != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls it back, which also undoes the
                    // ALTERs and CREATE TABLE because SQL Server DDL takes part in the
                    // transaction.
                    DBTrans.Dispose();
                    DBTrans = null;
                }
            }

            // Runs on both paths; Close on a connection that never opened does not throw.
            Conn.Close();

            this.Cursor = Cursors.Default;
            // The bar is reset and hidden even though this step never shows it, so it is left
            // clean for whatever runs next.
            pbPercent.Value = 0;
            pbPercent.Visible = false;
            if (!TransactionStatus)
            {
                // Only the exception text is shown; the dialog is modal and false is returned
                // after it is dismissed.
                MessageBox.Show(error_string, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return TransactionStatus;
        }

        /// <summary>
        /// Converts every char column of every base table to a Unicode type of the same length and
        /// nullability: nchar when the length is 50 or less, nvarchar above that. SQL Server
        /// rejects changing the type of a column used by an index or primary key, so the method
        /// first drops IX_ProductName if present. Then, per column, it drops the primary key
        /// containing that column, alters it, and re-adds the key. Everything runs in one
        /// transaction, so a failure on any column undoes all conversions.
        /// </summary>
        public bool Patch5050()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            SqlDataAdapter Da;
            // Reused for each reader below; each one is closed before the next command runs on the
            // connection, which a connection without multiple active result sets requires.
            SqlDataReader Dr;
            bool TransactionStatus = true;

            string error_string = "";

            DataSet Ds = new DataSet();

            string tmpTableName = "";
            string tmpColumnName = "";
            string tmpIsNullable = "";
            long tmpCharacterMaximumLength = 0;
            // Set for a column that belongs to its table's primary key; it drives the drop, alter
            // and re-add sequence for that column.
            bool DropPrimaryFlag = false;

            int I;
            string tmpConstraintName = "";
            string tmpColumnList = "";

            // Both DDL strings are built before the drop runs, so the key's name and column order
            // are read while the constraint still exists in INFORMATION_SCHEMA.
            string tmpSqlDropPrimaryKeyQuery = "";
            string tmpSqlReAddPrimaryKeyQuery = "";

            string tmpQuotedTableName = "";

            // Records the lookup result so the reader can be closed before the DROP INDEX runs on
            // the same connection.
            bool HaveIndexFlag = false;

            lbMessage.Text = "กำลัง Patch Database Version 5.050 ...";
            this.Text = "Patch Version 5.050 ใช้เวลาหลายนาที กรุณาอย่าเพิ่งปิดโปรแกรม";
            this.Cursor = Cursors.WaitCursor;

            // The limit applies to each statement separately, not to the whole loop of ALTERs and
            // key rebuilds.
            Comm.CommandTimeout = 1500;     // 25 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                // Checked first because DROP INDEX on a missing index would throw and roll back
                // the whole step.
                Comm.CommandText = "SELECT * FROM SYS.INDEXES WHERE name = 'IX_ProductName'";
                Dr = Comm.ExecuteReader();
                if (Dr.HasRows)
                {
                    HaveIndexFlag = true;
                }
                Dr.Close();

                if (HaveIndexFlag)
                {
                    // Dropped before any column is altered, since an index on a column blocks
                    // changing its type; nothing in this method recreates it.
                    Comm.CommandText = "DROP INDEX IX_ProductName ON Product";
                    Comm.ExecuteNonQuery();
                }

                // Lists each char column with its table, nullability (YES or NO) and declared
                // length, keeping only base tables so views are skipped. The list is read once,
                // before any change, so altering columns inside the loop does not change which
                // columns are visited.
                Comm.CommandText = "SELECT RTRIM(TABLE_NAME) AS 'TableName',RTRIM(COLUMN_NAME) AS 'ColumnName'," +
                "RTRIM(IS_NULLABLE) AS 'IsNullable'," +
                "CHARACTER_MAXIMUM_LENGTH AS 'CharacterMaximumLength' " +
                "FROM INFORMATION_SCHEMA.COLUMNS " +
                "WHERE DATA_TYPE = 'char' " +
                "AND TABLE_NAME IN (SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE')";
                Da = new SqlDataAdapter();
                // The adapter reuses Comm so the SELECT carries the open transaction.
                Da.SelectCommand = Comm;
                Ds.Clear();
                Da.Fill(Ds, "CharColumn");
                Da.Dispose();

                pbPercent.Visible = true;
                // Maximum is the row count and Value is set to the index at the start of each
                // pass, so the bar shows how many columns are done; with no char columns the loop
                // body never runs.
                pbPercent.Maximum = Ds.Tables["CharColumn"].Rows.Count;
                pbPercent.Minimum = 0;
                pbPercent.Value = 0;

                for (int i = 0; i < Ds.Tables["CharColumn"].Rows.Count; i++)
                {
                    pbPercent.Value = i;

                    // --- ค่าที่ได้ ---
                    tmpTableName = Convert.ToString(Ds.Tables["CharColumn"].Rows[i]["TableName"]).TrimEnd();
                    tmpColumnName = Convert.ToString(Ds.Tables["CharColumn"].Rows[i]["ColumnName"]).TrimEnd();
                    tmpIsNullable = Convert.ToString(Ds.Tables["CharColumn"].Rows[i]["IsNullable"]).TrimEnd();
                    // For a char column this holds the declared length, e.g. 150 for char(150),
                    // and is reused unchanged in the new type.
                    tmpCharacterMaximumLength = Convert.ToInt32(Ds.Tables["CharColumn"].Rows[i]["CharacterMaximumLength"]);

                    // Any ] in the name is doubled and the whole name bracketed, e.g. a]b becomes
                    // [a]]b], so names with spaces or brackets stay one identifier in every ALTER.
                    tmpQuotedTableName = "[" + tmpTableName.Replace("]", "]]") + "]";

                    // The flag and both DDL strings are reset per column, so a key found for one
                    // column is never replayed for the next.
                    DropPrimaryFlag = false;

                    tmpSqlDropPrimaryKeyQuery = "";
                    tmpSqlReAddPrimaryKeyQuery = "";

                    // --- หาว่าคอลัม์นี้อยู่ใน Primary Key หรือไม่ ---
                    Comm.CommandText = "SELECT CONSTRAINT_NAME AS 'ConstraintName'," +
                    "COLUMN_NAME AS 'ColumnName'," +
                    "ORDINAL_POSITION AS 'OrdinalPosition' " +
                    "FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE " +
                    "WHERE TABLE_NAME = @TableName " +
                    "AND COLUMN_NAME = @ColumnName " +
                    "AND CONSTRAINT_NAME IN (SELECT CONSTRAINT_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS WHERE CONSTRAINT_TYPE = 'PRIMARY KEY' AND TABLE_NAME = @TableName) " +
                    "ORDER BY ORDINAL_POSITION ASC";
                    // Comm is shared, so its parameters are cleared before binding. @TableName
                    // appears twice in the text but is bound once. The query returns a row only
                    // when this column is part of the table's primary key.
                    Comm.Parameters.Clear();
                    Comm.Parameters.AddWithValue("@TableName", tmpTableName);
                    Comm.Parameters.AddWithValue("@ColumnName", tmpColumnName);
                    Dr = Comm.ExecuteReader();
                    // Only the first row is read; it supplies the constraint name, and a table has
                    // at most one primary key.
                    if (Dr.Read())
                    {
                        DropPrimaryFlag = true;
                        I = Dr.GetOrdinal("ConstraintName");
                        tmpConstraintName = Dr.GetString(I).TrimEnd();
                    }
                    Dr.Close();
                    // Cleared again so the following command starts with no parameters.
                    Comm.Parameters.Clear();

                    // --- ถ้าอยู่ใน Primary Key ก็ Drop และเตรียมยิง Sql Query ในอนาคต ---
                    if (DropPrimaryFlag)
                    {
                        // --- หาชื่อคอลัม์ทั้งหมดที่ ประกอบกัน PK ทำงานไว้ ---
                        Comm.CommandText = "SELECT RTRIM(CONSTRAINT_NAME) AS 'ConstraintName'," +
                        "RTRIM(COLUMN_NAME) AS 'ColumnName'," +
                        "ORDINAL_POSITION AS 'OrdinalPosition' " +
                        "FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE " +
                        "WHERE TABLE_NAME = @TableName " +
                        "AND CONSTRAINT_NAME = @ConstraintName " +
                        "ORDER BY ORDINAL_POSITION ASC";
                        // Only @TableName and @ConstraintName are added here because the parameters were cleared after
                        // the previous query.
                        Comm.Parameters.AddWithValue("@TableName", tmpTableName);
                        // With the constraint name known, every column of that key is fetched in
                        // ORDINAL_POSITION order, so the re-added key keeps the original column
                        // order.
                        Comm.Parameters.AddWithValue("@ConstraintName", tmpConstraintName);
                        Dr = Comm.ExecuteReader();
                        tmpColumnList = "";
                        while (Dr.Read())
                        {
                            I = Dr.GetOrdinal("ColumnName");
                            // Builds a comma list of bracket-quoted names; key columns
                            // BranchNumber then Code give [BranchNumber],[Code].
                            if (tmpColumnList != "")
                            {
                                tmpColumnList += ",";
                            }
                            tmpColumnList += "[" + Dr.GetString(I).TrimEnd().Replace("]", "]]") + "]";
                        }
                        Dr.Close();
                        Comm.Parameters.Clear();

                        // --- เตรียม Sql Query สำหรับใน Drop PK และ Re-Add PK ---
                        tmpSqlDropPrimaryKeyQuery = "ALTER TABLE " + tmpQuotedTableName + " DROP CONSTRAINT [" + tmpConstraintName.Replace("]", "]]") + "]";
                        // Both statements reuse the original constraint name, quoted like the
                        // table. The re-add states neither CLUSTERED nor NONCLUSTERED, so SQL
                        // Server applies its default, which is CLUSTERED when the table has no
                        // other clustered index.
                        tmpSqlReAddPrimaryKeyQuery = "ALTER TABLE " + tmpQuotedTableName + " ADD CONSTRAINT [" + tmpConstraintName.Replace("]", "]]") + "] PRIMARY KEY (" + tmpColumnList + ")";
                    }

                    // --- ยิงคำสั่งเพื่อ Drop : ถ้า DropPK Flag เป็นจริง ---
                    if (DropPrimaryFlag)
                    {
                        // Runs only after every reader above is closed; from here until the
                        // re-add, the table has no primary key.
                        Comm.CommandText = tmpSqlDropPrimaryKeyQuery;
                        Comm.ExecuteNonQuery();
                    }

                    // --- ยิงคำสั่ง Alter Column ---
                    if (tmpCharacterMaximumLength <= 50)
                    {
                        // Only the type changes and the length is kept: char(10) becomes
                        // nchar(10). If Patch5040 ran earlier, CustomerPoint.Comment char(150)
                        // becomes nvarchar(150), since 150 is over 50.
                        Comm.CommandText = "ALTER TABLE " + tmpQuotedTableName + " ALTER COLUMN [" + tmpColumnName.Replace("]", "]]") + "] [nchar](" + tmpCharacterMaximumLength.ToString() + ") ";
                    }
                    else    // ถ้ามากกว่า ก็เปลี่ยนเป็น nvarchar
                    {
                        Comm.CommandText = "ALTER TABLE " + tmpQuotedTableName + " ALTER COLUMN [" + tmpColumnName.Replace("]", "]]") + "] [nvarchar](" + tmpCharacterMaximumLength.ToString() + ") ";
                    }
                    // Nullability is restated because ALTER COLUMN without NULL or NOT NULL
                    // applies the session default. Key columns report NO here and come back NOT
                    // NULL, which re-adding the primary key needs.
                    if (tmpIsNullable.ToUpper() == "YES")
                    {
                        Comm.CommandText += "NULL";
                    }
                    else
                    {
                        Comm.CommandText += "NOT NULL";
                    }
                    Comm.ExecuteNonQuery();

                    // --- ยิงคำสั่งเพื่อ Re-Add PK: ถ้า DropPK Flag เป็นจริง ---
                    if (DropPrimaryFlag)
                    {
                        // Re-added right after its column changes, so a key with two char columns
                        // is dropped and rebuilt once per column, two times in all.
                        Comm.CommandText = tmpSqlReAddPrimaryKeyQuery;
                        Comm.ExecuteNonQuery();
                    }

                }

                // Stamped only after every column is converted; a failure anywhere rolls back the
                // conversions, the index drop and this stamp together.
                Comm.CommandText = "UPDATE MainStatus SET Version = 5.050,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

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
            // Cleared on both paths, so the title set on success above is immediately replaced and
            // the form ends with an empty title.
            this.Text = "";
            pbPercent.Value = 0;
            pbPercent.Visible = false;
            if (!TransactionStatus)
            {
                MessageBox.Show(error_string, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return TransactionStatus;
        }

        /// <summary>
        /// Adds a Unit nchar(10) column to ProductSet using the add nullable, fill, make NOT NULL
        /// sequence, filling every existing row with one fixed unit text.
        /// </summary>
        public bool Patch5060()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            bool TransactionStatus = true;

            string error_string = "";

            DataSet Ds = new DataSet();

            lbMessage.Text = "กำลัง Patch Database Version 5.060 ...";
            this.Text = "กำลัง Patch Database Version 5.060 ...";
            this.Cursor = Cursors.WaitCursor;

            // Set explicitly here; the next steps use the same one-minute limit per statement.
            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                Comm.CommandText = "ALTER TABLE ProductSet ADD [Unit] [nchar](10) NULL";
                Comm.ExecuteNonQuery();

                // The fill text fits in nchar(10); without this UPDATE, the NOT NULL change next
                // would fail as soon as ProductSet had a row.
                Comm.CommandText = "UPDATE ProductSet SET Unit = 'ชุด'";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "ALTER TABLE ProductSet ALTER COLUMN [Unit] [nchar](10) NOT NULL";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "UPDATE MainStatus SET Version = 5.060,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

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

        /// <summary>
        /// Creates four empty tables, CPoint, CPointD, CPointBranch and SellCPoint, and changes no
        /// existing table apart from the MainStatus version stamp.
        /// </summary>
        public bool Patch5070()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            bool TransactionStatus = true;

            string error_string = "";

            DataSet Ds = new DataSet();

            lbMessage.Text = "กำลัง Patch Database Version 5.070 ...";
            this.Text = "กำลัง Patch Database Version 5.070 ...";
            this.Cursor = Cursors.WaitCursor;

            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                // Keyed by ID alone. SDate and EDate are required, and Comment and Status are the
                // only nullable columns.
                Comm.CommandText = "CREATE TABLE [dbo].[CPoint]" +
                "([ID] [int] NOT NULL," +
                "[Type] [int] NOT NULL," +
                "[Name] [nvarchar](300) NOT NULL," +
                "[Price] [money] NOT NULL," +
                "[Point] [money] NOT NULL," +
                "[Priority] [int] NOT NULL," +
                "[TimeOfDay] [nchar](24) NOT NULL," +
                "[DayOfWeek] [nchar](8) NOT NULL," +
                "[DayOfMonth] [nchar](32) NOT NULL," +
                "[SDate] [datetime] NOT NULL," +
                "[EDate] [datetime] NOT NULL," +
                "[Comment] [nvarchar](300) NULL," +
                "[Status] [int] NULL," +
                "[CONumber] [int] NOT NULL," +
                "[UONumber] [int] NOT NULL," +
                "[CTime] [datetime] NOT NULL," +
                "[UTime] [datetime] NOT NULL," +
                "CONSTRAINT [PK_CPoint] PRIMARY KEY CLUSTERED " +
                "([ID] ASC))";
                Comm.ExecuteNonQuery();

                // Keyed by (ID, Part, Item), so many rows can share one ID; the link to CPoint.ID
                // is by value, and no foreign key is declared here.
                Comm.CommandText = "CREATE TABLE [dbo].[CPointD]" +
                "([ID] [int] NOT NULL," +
                "[Part] [int] NOT NULL," +
                "[Item] [int] NOT NULL," +
                "[PN] [int] NOT NULL," +
                "[ProductGroupID] [int] NOT NULL," +
                "[BrandID] [int] NOT NULL," +
                "[Number] [money] NOT NULL," +
                "CONSTRAINT [PK_CPointD] PRIMARY KEY CLUSTERED " +
                "([ID] ASC,[Part] ASC,[Item] ASC))";
                Comm.ExecuteNonQuery();

                // Keyed by (ID, BranchNumber), so each ID lists each branch at most once.
                Comm.CommandText = "CREATE TABLE [dbo].[CPointBranch]" +
                "([ID] [int] NOT NULL," +
                "[BranchNumber] [int] NOT NULL," +
                "CONSTRAINT [PK_CPointBranch] PRIMARY KEY CLUSTERED " +
                "([ID] ASC,[BranchNumber] ASC))";
                Comm.ExecuteNonQuery();

                // Keyed by (BranchNumber, SellNumber, CPointID), so one sale in one branch holds
                // at most one row per CPoint ID.
                Comm.CommandText = "CREATE TABLE [dbo].[SellCPoint]" +
                "([BranchNumber] [int] NOT NULL," +
                "[SellNumber] [int] NOT NULL," +
                "[CPointID] [int] NOT NULL," +
                "[Priority] [int] NOT NULL," +
                "[CPointCount] [int] NOT NULL," +
                "[InputPrice] [money] NOT NULL," +
                "[PointReceive] [money] NOT NULL," +
                "CONSTRAINT [PK_SellCPoint] PRIMARY KEY CLUSTERED " +
                "([BranchNumber] ASC,[SellNumber] ASC,[CPointID] ASC))";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "UPDATE MainStatus SET Version = 5.070,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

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

        /// <summary>
        /// For each Officer row whose Status is null and whose OfficerNumber is above 1, inserts
        /// one AccessLevel row for each of two new keys. Each row's value comes from
        /// myClass.CalAccessValue for that officer and key.
        /// </summary>
        public bool Patch5080()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            SqlDataAdapter Da;
            bool TransactionStatus = true;

            string error_string = "";

            DataSet Ds = new DataSet();
            long tmpOfficerNumber = 0;

            string tmpKeyString = "";
            decimal tmpValue;
            tmpValue = 0;

            lbMessage.Text = "กำลัง Patch Database Version 5.080 ...";
            this.Text = "กำลัง Patch Database Version 5.080 ...";
            this.Cursor = Cursors.WaitCursor;

            // Each INSERT and the SELECT get up to one minute each.
            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                // Officers are loaded into the DataSet first, so no reader stays open while the
                // INSERTs run on the same connection and transaction; officer 1 and officers with
                // a non-null Status get no rows.
                Comm.CommandText = "SELECT Officer.OfficerNumber FROM Officer " +
                "WHERE Officer.Status IS NULL  " +
                "AND Officer.OfficerNumber > 1";
                Da = new SqlDataAdapter();
                Da.SelectCommand = Comm;
                Ds.Clear();
                Da.Fill(Ds, "Officer");
                Da.Dispose();

                for (int i = 0; i < Ds.Tables["Officer"].Rows.Count; i++)
                {
                    tmpOfficerNumber = Convert.ToInt32(Ds.Tables["Officer"].Rows[i]["OfficerNumber"]);

                    tmpKeyString = "SellSelectCustomer";
                    // CalAccessValue is called with only the officer number and the key name; its
                    // result is written as the AccessValue.
                    tmpValue = myClass.CalAccessValue(tmpOfficerNumber, tmpKeyString);
                    // Values are concatenated into the SQL text. The key is a fixed literal, and
                    // the value is formatted with #0.00 in the current culture, so 1 becomes 1.00
                    // and 0 becomes 0.00. CONumber and UONumber are fixed at 1, and both times
                    // come from the server's GetDate().
                    Comm.CommandText = "INSERT INTO AccessLevel(OfficerNumber,AccessKey,AccessValue,Status,CONumber,UONumber,CTime,UTime) " +
                    "Values(" + tmpOfficerNumber.ToString() + ",N'" + tmpKeyString + "'," + tmpValue.ToString("#0.00") + ",NULL,1,1,GetDate(),GetDate())";
                    // A failing INSERT for any officer ends the loop and rolls back every row
                    // inserted so far.
                    Comm.ExecuteNonQuery();

                    tmpKeyString = "SellInputCustomerBarcodeByKeyboard";
                    tmpValue = myClass.CalAccessValue(tmpOfficerNumber, tmpKeyString);
                    Comm.CommandText = "INSERT INTO AccessLevel(OfficerNumber,AccessKey,AccessValue,Status,CONumber,UONumber,CTime,UTime) " +
                    "Values(" + tmpOfficerNumber.ToString() + ",N'" + tmpKeyString + "'," + tmpValue.ToString("#0.00") + ",NULL,1,1,GetDate(),GetDate())";
                    Comm.ExecuteNonQuery();
                }

                Comm.CommandText = "UPDATE MainStatus SET Version = 5.080,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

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

        /// <summary>
        /// Inserts three new AccessLevel keys for the same officers Patch5080 selects, using the
        /// same insert pattern. It then creates five empty tables: StockAdjust and four others
        /// keyed under it. The table creation happens only after all access rows are in, inside the
        /// same transaction.
        /// </summary>
        public bool Patch5090()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            SqlDataAdapter Da;
            bool TransactionStatus = true;

            string error_string = "";

            DataSet Ds = new DataSet();
            long tmpOfficerNumber = 0;

            string tmpKeyString = "";
            decimal tmpValue;
            tmpValue = 0;

            lbMessage.Text = "กำลัง Patch Database Version 5.090 ...";
            this.Text = "กำลัง Patch Database Version 5.090 ...";
            this.Cursor = Cursors.WaitCursor;

            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                // Same officer filter as Patch5080, loaded fully before any INSERT so no reader is
                // open during them.
                Comm.CommandText = "SELECT Officer.OfficerNumber FROM Officer " +
                "WHERE Officer.Status IS NULL  " +
                "AND Officer.OfficerNumber > 1";
                Da = new SqlDataAdapter();
                Da.SelectCommand = Comm;
                Ds.Clear();
                Da.Fill(Ds, "Officer");
                Da.Dispose();

                for (int i = 0; i < Ds.Tables["Officer"].Rows.Count; i++)
                {
                    tmpOfficerNumber = Convert.ToInt32(Ds.Tables["Officer"].Rows[i]["OfficerNumber"]);

                    // Three keys per officer means three rows each, so ten qualifying officers
                    // give thirty INSERTs, all undone if any one fails.
                    tmpKeyString = "ChangeBuyDate";
                    tmpValue = myClass.CalAccessValue(tmpOfficerNumber, tmpKeyString);
                    Comm.CommandText = "INSERT INTO AccessLevel(OfficerNumber,AccessKey,AccessValue,Status,CONumber,UONumber,CTime,UTime) " +
                    "Values(" + tmpOfficerNumber.ToString() + ",N'" + tmpKeyString + "'," + tmpValue.ToString("#0.00") + ",NULL,1,1,GetDate(),GetDate())";
                    Comm.ExecuteNonQuery();

                    tmpKeyString = "ChangePODate";
                    tmpValue = myClass.CalAccessValue(tmpOfficerNumber, tmpKeyString);
                    Comm.CommandText = "INSERT INTO AccessLevel(OfficerNumber,AccessKey,AccessValue,Status,CONumber,UONumber,CTime,UTime) " +
                    "Values(" + tmpOfficerNumber.ToString() + ",N'" + tmpKeyString + "'," + tmpValue.ToString("#0.00") + ",NULL,1,1,GetDate(),GetDate())";
                    Comm.ExecuteNonQuery();

                    tmpKeyString = "ChangeQuotationDate";
                    tmpValue = myClass.CalAccessValue(tmpOfficerNumber, tmpKeyString);
                    Comm.CommandText = "INSERT INTO AccessLevel(OfficerNumber,AccessKey,AccessValue,Status,CONumber,UONumber,CTime,UTime) " +
                    "Values(" + tmpOfficerNumber.ToString() + ",N'" + tmpKeyString + "'," + tmpValue.ToString("#0.00") + ",NULL,1,1,GetDate(),GetDate())";
                    Comm.ExecuteNonQuery();
                }

                // Keyed by (BranchNumber, ID); every table created after it in this method begins
                // its key with those same two columns.
                Comm.CommandText = "CREATE TABLE [dbo].[StockAdjust]" +
                "([BranchNumber] [int] NOT NULL," +
                "[ID] [int] NOT NULL," +
                "[DocNumber] [int] NOT NULL," +
                "[EditCount] [int] NOT NULL," +
                "[DateTime] [datetime] NOT NULL," +
                "[TotalNumAdd] [money] NOT NULL," +
                "[TotalNumRemove] [money] NOT NULL," +
                "[TotalValueAdd] [money] NOT NULL," +
                "[TotalValueRemove] [money] NOT NULL," +
                "[Comment] [nvarchar](200) NULL," +
                "[Status] [int] NULL," +
                "[CONumber] [int] NOT NULL," +
                "[UONumber] [int] NOT NULL," +
                "[CTime] [datetime] NOT NULL," +
                "[UTime] [datetime] NOT NULL," +
                "CONSTRAINT [PK_StockAdjust] PRIMARY KEY CLUSTERED " +
                "([BranchNumber] ASC,[ID] ASC))";
                Comm.ExecuteNonQuery();

                // Keyed by (BranchNumber, ID, Item); Comment is the only nullable column, and the
                // three unit columns are fixed-width nchar(10).
                Comm.CommandText = "CREATE TABLE [dbo].[StockAdjustD]" +
                "([BranchNumber] [int] NOT NULL," +
                "[ID] [int] NOT NULL," +
                "[Item] [int] NOT NULL," +
                "[PN] [int] NOT NULL," +
                "[NumStock] [money] NOT NULL," +
                "[SUnitStock] [nchar](10) NOT NULL," +
                "[NumCount] [money] NOT NULL," +
                "[LUnitCount] [nchar](10) NOT NULL," +
                "[NumSPerLUnit] [money] NOT NULL," +
                "[NumAdjust] [money] NOT NULL," +
                "[SUnitAdjust] [nchar](10) NOT NULL," +
                "[BuyPrice] [money] NOT NULL," +
                "[Comment] [nvarchar](100) NULL," +
                "CONSTRAINT [PK_StockAdjustD] PRIMARY KEY CLUSTERED " +
                "([BranchNumber] ASC,[ID] ASC,[Item] ASC))";
                Comm.ExecuteNonQuery();

                // The key is (BranchNumber, ID, PN, SN) and leaves out Type and Item, so one
                // serial number appears at most once per product within one adjustment.
                Comm.CommandText = "CREATE TABLE [dbo].[StockAdjustSN]" +
                "([BranchNumber] [int] NOT NULL," +
                "[ID] [int] NOT NULL," +
                "[Type] [int] NOT NULL," +
                "[Item] [int] NOT NULL," +
                "[PN] [int] NOT NULL," +
                "[SN] [nchar](30) NOT NULL," +
                "[BillType] [int] NOT NULL," +
                "[BillNumber] [int] NOT NULL," +
                "[CanUseTime] [datetime] NOT NULL," +
                "CONSTRAINT [PK_StockAdjustSN] PRIMARY KEY CLUSTERED " +
                "([BranchNumber] ASC,[ID] ASC,[PN] ASC,[SN] ASC))";
                Comm.ExecuteNonQuery();

                // The five-column key allows one row per bill (BillType, BillNumber) per product
                // within an adjustment.
                Comm.CommandText = "CREATE TABLE [dbo].[StockAdjustStock]" +
                "([BranchNumber] [int] NOT NULL," +
                "[ID] [int] NOT NULL," +
                "[BillType] [int] NOT NULL," +
                "[BillNumber] [int] NOT NULL," +
                "[PN] [int] NOT NULL," +
                "[Number] [money] NOT NULL," +
                "[BuyPrice] [money] NOT NULL," +
                "[BuyPercentVat] [money] NOT NULL," +
                "[CanUseTime] [datetime] NOT NULL," +
                "CONSTRAINT [PK_StockAdjustStock] PRIMARY KEY CLUSTERED " +
                "([BranchNumber] ASC,[ID] ASC,[BillType] ASC,[BillNumber] ASC,[PN] ASC))";
                Comm.ExecuteNonQuery();

                // The key includes Expire but not PN or Type, so one item in one adjustment can
                // hold several rows, one per expiry date.
                Comm.CommandText = "CREATE TABLE [dbo].[StockAdjustExpire]" +
                "([BranchNumber] [int] NOT NULL," +
                "[ID] [int] NOT NULL," +
                "[Type] [int] NOT NULL," +
                "[Item] [int] NOT NULL," +
                "[PN] [int] NOT NULL," +
                "[Expire] [datetime] NOT NULL," +
                "[Number] [money] NOT NULL," +
                "CONSTRAINT [PK_StockAdjustExpire] PRIMARY KEY CLUSTERED " +
                "([BranchNumber] ASC,[ID] ASC,[Item] ASC,[Expire] ASC))";
                Comm.ExecuteNonQuery();

                Comm.CommandText = "UPDATE MainStatus SET Version = 5.090,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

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

        /// <summary>
        /// Creates EmbeddedBarcode, which declares no primary key, and inserts one default row with
        /// UseEmbeddedBarcode set to 0.
        /// </summary>
        public bool Patch5100()
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Comm = Conn.CreateCommand();
            SqlTransaction DBTrans = null;
            bool TransactionStatus = true;

            string error_string = "";

            DataSet Ds = new DataSet();

            lbMessage.Text = "กำลัง Patch Database Version 5.100 ...";
            this.Text = "กำลัง Patch Database Version 5.100 ...";
            this.Cursor = Cursors.WaitCursor;

            Comm.CommandTimeout = 60;     // 1 นาที

            try
            {
                Conn.Open();
                DBTrans = Conn.BeginTransaction();
                Comm.Transaction = DBTrans;

                Comm.CommandText = "CREATE TABLE [dbo].[EmbeddedBarcode]" +
                "([UseEmbeddedBarcode] [int] NOT NULL," +
                "[NumAllDigit] [int] NOT NULL," +
                "[FlagStartDigit] [int] NOT NULL," +
                "[FlagNumDigit] [int] NOT NULL," +
                "[FlagCode] [nchar](20) NOT NULL," +
                "[BarcodeStartDigit] [int] NOT NULL," +
                "[BarcodeNumDigit] [int] NOT NULL," +
                "[NumberStartDigit] [int] NOT NULL," +
                "[NumberNumDigit] [int] NOT NULL," +
                "[NumberDecimalPlace] [int] NOT NULL," +
                "[UnitPriceStartDigit] [int] NOT NULL," +
                "[UnitPriceNumDigit] [int] NOT NULL," +
                "[UnitPriceDecimalPlace] [int] NOT NULL," +
                "[UONumber] [int] NOT NULL," +
                "[UTime] [datetime] NOT NULL)";
                Comm.ExecuteNonQuery();

                // Values match the column list by position: NumAllDigit 13, FlagStartDigit 1,
                // FlagNumDigit 2, FlagCode N'02', BarcodeStartDigit 3, BarcodeNumDigit 5,
                // NumberStartDigit 0, NumberNumDigit 0, NumberDecimalPlace 2, UnitPriceStartDigit
                // 8, UnitPriceNumDigit 5, UnitPriceDecimalPlace 2, UONumber 1. Nothing in the
                // table limits it to one row; after commit, this is its only row.
                Comm.CommandText = "INSERT INTO EmbeddedBarcode" +
                "(UseEmbeddedBarcode,NumAllDigit,FlagStartDigit,FlagNumDigit,FlagCode,BarcodeStartDigit,BarcodeNumDigit,NumberStartDigit,NumberNumDigit,NumberDecimalPlace,UnitPriceStartDigit,UnitPriceNumDigit,UnitPriceDecimalPlace,UONumber,UTime)" +
                " VALUES" +
                "(0,13,1,2,N'02',3,5,0,0,2,8,5,2,1,GetDate())";
                Comm.ExecuteNonQuery();

                // As in every step, the version stamp commits or rolls back together with the
                // CREATE TABLE and INSERT above.
                Comm.CommandText = "UPDATE MainStatus SET Version = 5.100,UONumber = 1,UTime = GetDate()";
                Comm.ExecuteNonQuery();

                this.Text = "Patch Program";
            }
            catch (Exception ex)
            {
                TransactionStatus = false;
                error_string = ex.Message;
            }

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


    }
}
