/*
 * Sets up and checks the SQL Server database behind the program through ADO.NET. Helper methods
 * seed PrintFormD and Banknote rows through a SqlCommand the caller owns, adding a row only when a
 * lookup finds no match. The setup methods open their own connection to a named database from the
 * stored data source and credentials, run every statement in one transaction, and commit only if
 * each step succeeded. Version checking compares the program's database version with the one
 * stored in MainStatus and answers with an int code that tells the caller whether to stop, patch
 * or continue.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Management;
    using System.Windows.Forms;

    public partial class MyClass
    {
        /// <summary>
        /// Plain holder for three strings, each null until a caller assigns it.
        /// </summary>
        public class HardDrive
        {
            private string model = null;
            private string type = null;
            private string serialNo = null;

            public string Model
            {
                get { return model; }
                set { model = value; }
            }

            public string Type
            {
                get { return type; }
                set { type = value; }
            }

            public string SerialNo
            {
                get { return serialNo; }
                set { serialNo = value; }
            }
        }


        /// <summary>
        /// Check-then-insert on the caller's command, which must already have an open connection
        /// and, if one is set, a transaction. The insert writes only the columns listed, without
        /// the font name, style and effect columns that InsertRowToPrintFormD also sets. An
        /// existing row is left untouched, so calling this twice with the same key adds one row.
        /// </summary>
        public void InsertRowToPrintFormDBeforVersion5255(SqlCommand myCommandIn, long FormType, long ID, string PosName, long PosX, long PosY, long PosWidth, long PosHeight, long GapHeight, long MaxLine, long FontSize, long ShowOrHide)
        {
            SqlDataReader DataReader;
            bool bFound;

            bFound = false;
            // The key is FormType, ID and PosName. The numbers are inlined as text and the name is
            // bound as a parameter; a null PosName is matched and stored as an empty string.
            myCommandIn.CommandText = "SELECT PosX FROM PrintFormD WHERE PrintFormD.FormType = " + FormType.ToString() +
                " AND PrintFormD.ID = " + ID.ToString() + " AND PrintFormD.PosName = @PosName";
            myCommandIn.Parameters.Clear();
            myCommandIn.Parameters.AddWithValue("@PosName", PosName ?? "");
            DataReader = myCommandIn.ExecuteReader();
            if (DataReader.HasRows)
            {
                bFound = true;
            }
            // The reader must be closed before ExecuteNonQuery, because a SqlConnection allows
            // only one open data reader unless multiple active result sets are enabled.
            DataReader.Close();
            if (!bFound)
            {
                // The insert reuses the @PosName parameter still attached from the lookup.
                // CONumber and UONumber are fixed at 1, and both timestamps come from the server
                // clock through GetDate().
                myCommandIn.CommandText = "INSERT INTO PrintFormD (FormType,ID,PosName,PosX,PosY,PosWidth,PosHeight,GapHeight,MaxLine,FontSize,ShowOrHide,CONumber,UONumber,CTime,UTime) VALUES(" +
                FormType.ToString() + "," + ID.ToString() + ",@PosName," + PosX.ToString() + "," + PosY.ToString() + "," + PosWidth.ToString() + "," + PosHeight.ToString() + "," + GapHeight.ToString() + "," + MaxLine.ToString() + "," + FontSize.ToString() + "," + ShowOrHide.ToString() + ",1,1,GetDate(),GetDate())";
                myCommandIn.ExecuteNonQuery();
            }
            // Runs on both paths, so the caller gets the command back with no parameters left on
            // it.
            myCommandIn.Parameters.Clear();
        }

        public void InsertRowToPrintFormD(SqlCommand myCommandIn, long FormType, long ID, string PosName, long PosX, long PosY, long PosWidth, long PosHeight, long GapHeight, long MaxLine, long FontSize, long ShowOrHide)
        {
            SqlDataReader DataReader;
            bool bFound;

            bFound = false;
            myCommandIn.CommandText = "SELECT PosX FROM PrintFormD WHERE PrintFormD.FormType = " + FormType.ToString() +
                " AND PrintFormD.ID = " + ID.ToString() + " AND PrintFormD.PosName = @PosName";
            myCommandIn.Parameters.Clear();
            myCommandIn.Parameters.AddWithValue("@PosName", PosName ?? "");
            DataReader = myCommandIn.ExecuteReader();
            if (DataReader.HasRows)
            {
                bFound = true;
            }
            DataReader.Close();
            if (!bFound)
            {
                // Same insert as the older variant, plus a fixed font name, FontStyleValue 1 and
                // FontEffectValue 0.
                myCommandIn.CommandText = "INSERT INTO PrintFormD (FormType,ID,PosName,PosX,PosY,PosWidth,PosHeight,GapHeight,MaxLine,FontName,FontSize,FontStyleValue,FontEffectValue,ShowOrHide,CONumber,UONumber,CTime,UTime) VALUES(" +
                    FormType.ToString() + "," + ID.ToString() + ",@PosName," + PosX.ToString() + "," + PosY.ToString() + "," + PosWidth.ToString() + "," + PosHeight.ToString() + "," + GapHeight.ToString() + "," + MaxLine.ToString() + ",N'AngsanaUPC'," + FontSize.ToString() + ",1,0," + ShowOrHide.ToString() + ",1,1,GetDate(),GetDate())";
                myCommandIn.ExecuteNonQuery();
            }
            myCommandIn.Parameters.Clear();
        }

        /// <summary>
        /// Adds a Banknote row only when no row has this ID; the name and value of an existing row
        /// are not compared or changed. Parameters are cleared only on the insert path.
        /// </summary>
        public void InsertRowToBanknote(SqlCommand myCommandIn, long ID, string Name, decimal Value)
        {
            SqlDataReader DataReader;
            bool bFound;

            bFound = false;
            myCommandIn.CommandText = "SELECT Banknote.Value FROM Banknote WHERE Banknote.ID = " + ID.ToString();
            DataReader = myCommandIn.ExecuteReader();
            if (DataReader.HasRows)
            {
                bFound = true;
            }
            DataReader.Close();
            if (!bFound)
            {
                // The value is inlined as text formatted with the string that
                // GetDecimalPlacesFormatString returns. The name goes in as a parameter, and a
                // null name is stored as an empty string.
                myCommandIn.CommandText = "INSERT INTO BAnknote(ID,Name,Value,CONumber,UONumber,CTime,UTime) VALUES(" +
                    ID.ToString() + ",@Name," + Value.ToString(GetDecimalPlacesFormatString()) + ",1,1,GetDate(),GetDate())";
                myCommandIn.Parameters.Clear();
                myCommandIn.Parameters.AddWithValue("@Name", Name ?? "");
                myCommandIn.ExecuteNonQuery();
                myCommandIn.Parameters.Clear();
            }
        }

        /// <summary>
        /// Opens a connection to the named database rather than to ConnectionString and writes
        /// whatever EncodeDatabaseExpire returns into ExpD. The UPDATE has no WHERE clause, so
        /// every MainStatus row gets the value. Returns false, after showing the error, when
        /// opening or updating fails.
        /// </summary>
        public bool SetupDatabaseExpire(string DatabaseName, DateTime ExpireDate)
        {
            bool Result = true;
            bool bCheckResult = true;
            string strError = "";

            string strExpireDate = "";
            strExpireDate = EncodeDatabaseExpire(ExpireDate);

            string strConnection = "Data Source=" + m_strDataSource + ";database=" + DatabaseName + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;
            SqlConnection myConnection = new SqlConnection(strConnection);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlTransaction myTransaction = null;

            // Each stage runs only while bCheckResult is still true, so the first failure skips
            // all later database work and keeps its message in strError.
            if (bCheckResult)
            {
                try
                {
                    myConnection.Open();
                    myTransaction = myConnection.BeginTransaction();
                    myCommand.Transaction = myTransaction;
                }
                catch (Exception myError)
                {
                    bCheckResult = false;
                    strError = myError.Message;
                }
            }
            if (bCheckResult)
            {
                try
                {
                    myCommand.CommandText = "UPDATE MainStatus SET ExpD = @ExpD";
                    myCommand.Parameters.AddWithValue("@ExpD", strExpireDate ?? "");
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception myError)
                {
                    bCheckResult = false;
                    strError = myError.Message;
                }
            }

            // On success the update is committed. On failure the transaction is disposed without
            // being committed, and disposing an uncommitted SqlTransaction rolls it back.
            if (bCheckResult)
            {
                myTransaction.Commit();
                myTransaction = null;
            }
            else
            {
                if (myTransaction != null)
                {
                    myTransaction.Dispose();
                    myTransaction = null;
                }
            }
            // Close is also safe to call when Open threw and the connection never opened.
            myConnection.Close();

            // Result turns false only when there is a message to show; each failure here stores
            // the exception's message.
            if (!bCheckResult)
            {
                if (strError != "")
                {
                    Result = false;
                    MessageBox.Show(strError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return Result;
        }

        /// <summary>
        /// Reads 32-bit IDs from the file named by m_strALPAFileName. For each nonzero ID it takes
        /// ALP1 to ALP3 from the matching row of the ALPA table in ALPADataSet, which must be
        /// loaded before the call, and inserts a row into ALPA in the named database inside one
        /// transaction. Unlike SetupALPAFromALPAString, it keeps existing ALPA rows.
        /// </summary>
        public bool SetupALPAFromFile(string DatabaseName)
        {
            bool Result = true;
            bool bCheckResult = true;
            string strError = "";

            DataSet myALPADataSet = new DataSet();
            long ID = 0;
            DataRow myNewRow = null;
            decimal ALP1 = 0;
            decimal ALP2 = 0;
            decimal ALP3 = 0;
            DataRow[] DataRows = null;

            // In-memory list of the IDs to insert, with one Int32 column.
            DataTable myTable = new DataTable("ALPAID");
            myALPADataSet.Tables.Add(myTable);
            DataColumn myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.Int32");
            myColumn.ColumnName = "ID";
            myTable.Columns.Add(myColumn);

            if (bCheckResult)
            {
                try
                {
                    // If the file cannot be opened or read, the empty catch below leaves the ID
                    // list empty or partly filled and shows nothing.
                    System.IO.FileStream FS = new System.IO.FileStream(m_strALPAFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.BinaryReader BinR = new System.IO.BinaryReader(FS);
                    // Reads the file as consecutive four-byte little-endian integers. For example,
                    // bytes 05 00 00 00, 00 00 00 00, 07 00 00 00 give 5, 0 and 7; the 0 is
                    // skipped, so the list holds 5 and 7. A failed read also sets ID to 0, so that
                    // value is skipped too.
                    while (BinR.BaseStream.Position < BinR.BaseStream.Length)
                    {
                        try
                        {
                            ID = BinR.ReadInt32();
                        }
                        catch
                        {
                            ID = 0;
                        }
                        if (ID != 0)
                        {
                            myNewRow = myALPADataSet.Tables["ALPAID"].NewRow();
                            myNewRow["ID"] = ID;
                            myALPADataSet.Tables["ALPAID"].Rows.Add(myNewRow);
                        }
                    }
                    BinR.Close();
                    FS.Close();
                }
                catch
                {
                }
            }

            if (bCheckResult)
            {
                // With no IDs the method stops with an empty message, so it returns true and opens
                // no connection.
                if (myALPADataSet.Tables["ALPAID"].Rows.Count > 0)
                {
                }
                else
                {
                    bCheckResult = false;
                    strError = "";
                }
            }

            if (bCheckResult)
            {
                string strConnection = "Data Source=" + m_strDataSource + ";database=" + DatabaseName + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;
                SqlConnection myConnection = new SqlConnection(strConnection);
                SqlCommand myCommand = myConnection.CreateCommand();
                SqlTransaction myTransaction = null;

                if (bCheckResult)
                {
                    try
                    {
                        myConnection.Open();
                        myTransaction = myConnection.BeginTransaction();
                        myCommand.Transaction = myTransaction;
                    }
                    catch (Exception myError)
                    {
                        bCheckResult = false;
                        strError = myError.Message;
                    }
                }
                if (bCheckResult)
                {
                    for (int i = 0; i < myALPADataSet.Tables["ALPAID"].Rows.Count; i++)
                    {
                        ID = Convert.ToInt32(myALPADataSet.Tables["ALPAID"].Rows[i]["ID"]);
                        // Finds the row with filter text such as "ID = 7". When no row matches,
                        // ALP1 to ALP3 keep the values from the previous ID, or 0 for the first
                        // one.
                        DataRows = ALPADataSet.Tables["ALPA"].Select("ID = " + ID.ToString());
                        if (DataRows.Length > 0)
                        {
                            ALP1 = Convert.ToDecimal(DataRows[0]["ALP1"]);
                            ALP2 = Convert.ToDecimal(DataRows[0]["ALP2"]);
                            ALP3 = Convert.ToDecimal(DataRows[0]["ALP3"]);
                        }
                        try
                        {
                            myCommand.CommandText = "INSERT INTO ALPA(ID,ALP1,ALP2,ALP3) VALUES(" 
                                + ID.ToString() + "," + ALP1.ToString() + "," + ALP2.ToString() + "," + ALP3.ToString() + ")";
                            myCommand.ExecuteNonQuery();
                        }
                        catch
                        {
                            bCheckResult = false;
                            strError = "";
                        }
                    }
                }

                if (bCheckResult)
                {
                    myTransaction.Commit();
                    myTransaction = null;
                }
                else
                {
                    if (myTransaction != null)
                    {
                        myTransaction.Dispose();
                        myTransaction = null;
                    }
                }
                myConnection.Close();
            }

            if (!bCheckResult)
            {
                if (strError != "")
                {
                    Result = false;
                    MessageBox.Show(strError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return Result;
        }

        /// <summary>
        /// Works like SetupALPAFromFile, but takes its IDs from a dash-separated string and first
        /// deletes every existing ALPA row in the same transaction. It stops at the first failed
        /// insert and reports that failure.
        /// </summary>
        public bool SetupALPAFromALPAString(string DatabaseName, string ALPAStringIn)
        {
            bool Result = true;
            bool bCheckResult = true;
            string strError = "";

            DataSet myALPADataSet = new DataSet();
            long ID = 0;
            DataRow myNewRow = null;
            decimal ALP1 = 0;
            decimal ALP2 = 0;
            decimal ALP3 = 0;
            DataRow[] DataRows = null;

            string[] tmp = null;

            DataTable myTable = new DataTable("ALPAID");
            myALPADataSet.Tables.Add(myTable);
            DataColumn myColumn = new DataColumn();
            myColumn.DataType = Type.GetType("System.Int32");
            myColumn.ColumnName = "ID";
            myTable.Columns.Add(myColumn);

            if (bCheckResult)
            {
                // For example, "12-0-7" gives 12, 0 and 7, and only 12 and 7 are kept. "12-x" or
                // an empty string fails with the format message, and a value above Int32.MaxValue
                // also lands in the catch.
                tmp = ALPAStringIn.Split('-');
                // The loop stops at the first piece that does not convert.
                for (int i = 0; ((i < tmp.Length) && (bCheckResult)); i++)
                {
                    try
                    {
                        ID = Convert.ToInt32(tmp[i]);
                    }
                    catch
                    {
                        ID = 0;
                        bCheckResult = false;
                        strError = "Incorrect ALPA string format!";
                    }
                    if (bCheckResult)
                    {
                        if (ID != 0)
                        {
                            myNewRow = myALPADataSet.Tables["ALPAID"].NewRow();
                            myNewRow["ID"] = ID;
                            myALPADataSet.Tables["ALPAID"].Rows.Add(myNewRow);
                        }
                    }
                }
            }

            if (bCheckResult)
            {
                if (myALPADataSet.Tables["ALPAID"].Rows.Count > 0)
                {
                }
                else
                {
                    // A string holding only zeros leaves the list empty, so the method returns
                    // true without touching the database.
                    bCheckResult = false;
                    strError = "";
                }
            }

            if (bCheckResult)
            {
                string strConnection = "Data Source=" + m_strDataSource + ";database=" + DatabaseName + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;
                SqlConnection myConnection = new SqlConnection(strConnection);
                SqlCommand myCommand = myConnection.CreateCommand();
                SqlTransaction myTransaction = null;

                if (bCheckResult)
                {
                    try
                    {
                        myConnection.Open();
                        myTransaction = myConnection.BeginTransaction();
                        myCommand.Transaction = myTransaction;
                    }
                    catch (Exception myError)
                    {
                        bCheckResult = false;
                        strError = myError.Message;
                    }
                }
                if (bCheckResult)
                {
                    try
                    {
                        // The delete runs inside the transaction, so a failed insert later rolls
                        // the old rows back in.
                        myCommand.CommandText = "DELETE FROM ALPA";
                        myCommand.ExecuteNonQuery();
                    }
                    catch (Exception myError)
                    {
                        bCheckResult = false;
                        strError = myError.Message;
                    }
                }
                if (bCheckResult)
                {
                    // Unlike the file version, the loop stops at the first insert error and keeps
                    // the SQL message, so the method returns false and shows it.
                    for (int i = 0; ((i < myALPADataSet.Tables["ALPAID"].Rows.Count) && (bCheckResult)); i++)
                    {
                        ID = Convert.ToInt32(myALPADataSet.Tables["ALPAID"].Rows[i]["ID"]);
                        DataRows = ALPADataSet.Tables["ALPA"].Select("ID = " + ID.ToString());
                        if (DataRows.Length > 0)
                        {
                            ALP1 = Convert.ToDecimal(DataRows[0]["ALP1"]);
                            ALP2 = Convert.ToDecimal(DataRows[0]["ALP2"]);
                            ALP3 = Convert.ToDecimal(DataRows[0]["ALP3"]);
                        }
                        try
                        {
                            myCommand.CommandText = "INSERT INTO ALPA(ID,ALP1,ALP2,ALP3) VALUES("
                                + ID.ToString() + "," + ALP1.ToString() + "," + ALP2.ToString() + "," + ALP3.ToString() + ")";
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception myError)
                        {
                            bCheckResult = false;
                            strError = myError.Message;
                        }
                    }
                }

                if (bCheckResult)
                {
                    myTransaction.Commit();
                    myTransaction = null;
                }
                else
                {
                    if (myTransaction != null)
                    {
                        myTransaction.Dispose();
                        myTransaction = null;
                    }
                }
                myConnection.Close();
            }

            if (!bCheckResult)
            {
                if (strError != "")
                {
                    Result = false;
                    MessageBox.Show(strError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return Result;
        }

        /// <summary>
        /// Reads Version from the first MainStatus row through ConnectionString. It returns 0 when
        /// no row comes back or when any error occurs, after showing the message.
        /// CheckVersionAndPatch treats that 0 like an older database, which opens the patch form.
        /// </summary>
        public decimal GetDatabaseVersion()
        {
            decimal ResultDecimal;

            ResultDecimal = 0;

            SqlConnection cnn = new SqlConnection(ConnectionString);
            SqlCommand mySqlCommand = cnn.CreateCommand();

            try
            {
                cnn.Open();
                mySqlCommand.CommandText = "SELECT MainStatus.Version FROM MainStatus";

                SqlDataReader rdr = mySqlCommand.ExecuteReader();
                if (rdr.Read())
                {
                    // Convert.ToDecimal(Object.Value) cannot use to covert because the no digit behind decimal place will be missing.
                    ResultDecimal = rdr.GetDecimal(0);
                }
                rdr.Close();
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The catch does not rethrow, so the connection is closed on both the success and the
            // error path.
            cnn.Close();

            return ResultDecimal;
        }

        /// <summary>
        /// Officer number 1 passes for every branch without a query. Any other officer passes only
        /// if OfficerBranch has a row pairing that officer with that branch. Errors show a message
        /// and return false.
        /// </summary>
        public bool CheckOfficerBranch(long OfficerNumberIn, long BranchNumberIn)
        {
            SqlConnection cnn = new SqlConnection(ConnectionString);
            SqlCommand mySqlCommand = cnn.CreateCommand();
            SqlDataReader rdr;
            bool boolResult = false;

            try
            {
                if (OfficerNumberIn == 1)
                {
                    boolResult = true;
                }
                else
                {
                    cnn.Open();
                    mySqlCommand.CommandText = "SELECT OfficerBranch.BranchNumber FROM OfficerBranch WHERE OfficerBranch.OfficerNumber = " + OfficerNumberIn.ToString() +
                                               " AND OfficerBranch.BranchNumber = " + BranchNumberIn.ToString();

                    rdr = mySqlCommand.ExecuteReader();
                    if (rdr.Read())
                    {
                        boolResult = true;
                    }
                    rdr.Close();
                }
            }
            catch (Exception myError)
            {
                MessageBox.Show(myError.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            // When the officer is 1 the connection was never opened, and Close on a closed
            // connection does nothing.
            cnn.Close();

            return boolResult;
        }

        /// <summary>
        /// Returns 1 when the program and database versions are equal, 3 when the database is newer
        /// (after a warning), 2 when the patch dialog ends with OK, and 0 when it ends any other
        /// way. For example, a program at 2.105 against a database at 2.100 opens the patch form,
        /// and the reverse returns 3.
        /// </summary>
        public int CheckVersionAndPatch(long LoginONumberIn)
        {
            int nReturnValue = 1;
            
            decimal dSQLServerDatabaseVersion;
            dSQLServerDatabaseVersion = 0;

            string strMessage = "";

            // Check for Database Version
            if (nReturnValue == 1)
            {
                dSQLServerDatabaseVersion = GetDatabaseVersion();
                if (m_dDatabaseVersion < dSQLServerDatabaseVersion)
                {
                    nReturnValue = 3;
                    // The warning shows both versions with three decimals under the "#0.000"
                    // format, so 2.1 appears as 2.100.
                    strMessage = "Version Database ของโปรแกรม = " + m_dDatabaseVersion.ToString("#0.000") +
                        "\nVersion Database ของ SQL Server = " + dSQLServerDatabaseVersion.ToString("#0.000") +
                        "\nVersion Database ของโปรแกรม เก่ากว่า Version Database ของ SQL Server" +
                        "\nไม่สามารถรันโปรแกรมได้ !\n\nโปรแกรมจะนำท่านไปยังหน้า update โดยอัตโนมัติ.";
                }
            }

            if (nReturnValue == 1)
            {
                // Equal versions match neither branch, so the code stays 1 and nothing is shown.
                if (m_dDatabaseVersion > dSQLServerDatabaseVersion)
                {
                    // Show Patch Program Form to Update the Database
                    fPatchProgram myForm = new fPatchProgram();
                    // The form receives this instance, the login officer number and both versions
                    // before the modal ShowDialog. The patch work is left to the form, and its
                    // dialog result decides between 2 and 0.
                    myForm.myClass = this;
                    myForm.m_dSQLServerDatabaseVersion = dSQLServerDatabaseVersion;
                    myForm.lLoginONumber = LoginONumberIn;
                    myForm.lbSQLServerDatabaseVersion.Text = dSQLServerDatabaseVersion.ToString("#0.000");
                    myForm.lbProgramDatabaseVersion.Text = m_dDatabaseVersion.ToString("#0.000");
                    if (myForm.ShowDialog() == DialogResult.OK)
                    {
                        nReturnValue = 2;
                    }
                    else
                    {
                        nReturnValue = 0;
                    }
                }
            }

            // Only code 3 has a message, so a cancelled patch dialog (0) returns without a popup.
            if ((nReturnValue == 0) || (nReturnValue == 3))
            {
                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, "Patch Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return nReturnValue;
        }
    }
}
