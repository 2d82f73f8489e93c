/*
 * Resolves the SQL Server data source the form connects to, checks an encoded expiry string, and
 * keeps the on-screen log. GetDataSourceType returns the configured source unchanged unless one of
 * two cases applies. If the source starts with a bracketed host name, GetServerIP turns that name
 * into an address downloaded as text. If the emergency option is checked in Mode 0, a central
 * database is queried for this customer's recorded WAN address, which replaces the host part. Each
 * step sets a success flag and an error message, and later steps run only while the flag holds.
 * DecodeDatabaseExpire uses Count0To9 and Count9To0 to undo a per-digit shift before testing three
 * check digits.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace DataTransmission
{
    public partial class DataTransmission : Form
    {
        /// <summary>
        /// Returns true with the source to use in DataSourceOut, or false with a user-facing
        /// message in ErrorMessageOut. The emergency lookup runs only in Mode 0, but the bracket
        /// form is resolved in any mode. An empty DataSourceIn skips both branches and fails at the
        /// final check.
        /// </summary>
        private bool GetDataSourceType(long Mode, string DataSourceIn, out string DataSourceOut, out string ErrorMessageOut)
        {
            bool vReturn = true;
            ErrorMessageOut = "";
            DataSourceOut = "";
            DataSourceOut = DataSourceIn;
            if (DataSourceIn != "")
            {
                // The text up to the first ']' is looked up through GetServerIP, and whatever
                // follows ']' is appended to the trimmed reply. For example, "[shop]\SQLEXPRESS"
                // with a reply of "A" plus a newline becomes "A\SQLEXPRESS".
                if (DataSourceIn[0] == '[')
                {      // DataSourceIn Host name
                    string vHostName = "";
                    string vIP = "";
                    string vLastPath = "";
                    int indexLastPath = 0;
                    for (int x = 1; x < DataSourceIn.Length; x++)
                    {
                        if (DataSourceIn[x] != ']')
                        {
                            vHostName = vHostName + DataSourceIn[x].ToString();
                        }
                        else
                        {
                            // Setting x to the length ends the loop at the first ']'.
                            x = DataSourceIn.Length;
                        }
                    }
                    // If the download fails, the method returns false with the download error, and
                    // DataSourceOut stays equal to DataSourceIn.
                    vReturn = GetServerIP(vHostName, out vIP, out ErrorMessageOut);
                    if (vReturn)
                    {
                        for (int x = 0; x < DataSourceIn.Length; x++)
                        {
                            if (DataSourceIn[x] == ']')
                            {
                                indexLastPath = x + 1;
                                x = DataSourceIn.Length;
                            }
                        }
                        for (int x = indexLastPath; x < DataSourceIn.Length; x++)
                        {
                            vLastPath = vLastPath + DataSourceIn[x].ToString();
                        }
                        // The downloaded text is used as the address with surrounding whitespace removed.
                        DataSourceOut = vIP.Trim() + vLastPath;
                    }
                }
                else if (cbUseEmergencyDDNS.Checked && Mode == 0)
                {      // ใช้ Emergency Dynamic DNS ของ FenvoNix และเป็น Mode ติดต่อ Database Server
                    SqlConnection vConn = null;
                    SqlCommand vCmd = null;
                    SqlDataReader vDataRecord;
                    string vEmergencyDStrFenvoNixServer = "";
                    string vConnectionString = "";
                    bool vIsEmergency = false;
                    string vServerWANIP = "";
                    string vCustomerCode = "";
                    string vDataSourceForTrading = "";

                    // ดึงรหัสลูกค้าจากไฟล์ customercode.dat
                    if (vReturn)
                    {
                        // Only the first line of customercode.dat is used, trimmed, as the
                        // customer code. An empty file leaves the code empty, and the next check
                        // rejects that.
                        try
                        {
                            StreamReader vFile;
                            vFile = new StreamReader(File.OpenRead("customercode.dat"), System.Text.Encoding.Default);
                            vFile.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
                            vCustomerCode = "";
                            if (!vFile.EndOfStream)
                            {
                                vCustomerCode = vFile.ReadLine().Trim();
                            }
                        }
                        catch (Exception e)
                        {
                            vReturn = false;
                            ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจาก มีปัญหาระหว่างการอ่านข้อมูลจากไฟล์ customercode.dat !" + "\n" + e.Message;
                        }
                    }

                    if (vReturn)
                    {
                        if (vCustomerCode == "")
                        {
                            vReturn = false;
                            ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจาก ไม่มีรหัสลูกค้า !" + "\n";
                        }
                    }

                    // อ่านข้อมูล DataSource FenvoNix Server ที่เก็บไว้ในในไฟล์ของโปรแกรม
                    if (vReturn)
                    {
                        // Supplies the central server's data source; the database name, user and
                        // password are appended from form fields.
                        vReturn = ReadFenvoNixServerDataSourceFromFile(out vEmergencyDStrFenvoNixServer, out ErrorMessageOut);
                    }

                    if (vReturn)
                    {
                        try // ส่งคำสั่งต่อกับ Database Server
                        {
                            vConnectionString = "Data Source=" + vEmergencyDStrFenvoNixServer + ";" +
                                                "database=" + m_strDatabaseNameFenvoNixServer + ";" +
                                                "uid=" + m_strUserNameFenvoNixServer + ";" +
                                                "pwd=" + m_strPasswordFenvoNixServer;
                            vConn = new SqlConnection(vConnectionString);
                            vCmd = vConn.CreateCommand();
                            // The wait cursor set here is restored at the end of this branch,
                            // after the connection is closed, whether or not a later step failed.
                            this.Cursor = Cursors.WaitCursor;
                            vConn.Open();
                        }
                        catch (Exception e)
                        {
                            vReturn = false;
                            ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจาก" + "\n" + "Cannot open connection" + "\n" + "ไม่สามารถเชื่อมต่อกับ Server FenvoNix Dynamic DNS ได้ !" + "\n\n" + e.Message;
                        }
                    }

                    if (vReturn)
                    {
                        try
                        {
                            // Only the first row of MainStatus is read. The flag counts as set
                            // only when the value is non-null and equal to 1, so null, 0 or no
                            // rows all leave vIsEmergency false.
                            vCmd.CommandText = "SELECT EmergencyDDNS FROM MainStatus ";
                            vDataRecord = vCmd.ExecuteReader();
                            if (vDataRecord.Read())
                            {
                                if (!vDataRecord.IsDBNull(0))
                                {
                                    if (vDataRecord.GetInt32(0) == 1)
                                    {
                                        vIsEmergency = true;
                                    }
                                }
                            }
                            vDataRecord.Close();
                        }
                        catch (Exception e)
                        {
                            vReturn = false;
                            ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจาก" + "\n" + e.Message;
                        }
                    }

                    if (vReturn)
                    {
                        if (!vIsEmergency)
                        {
                            vReturn = false;
                            ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจากยังไม่ใช่กรณีฉุกเฉิน !!" + "\n\n" + "ทาง FenvoNix จะเปิดระบบ FenvoNix Emergency Dynamic DNS ฉุกเฉินให้กับลูกค้าใช้งาน ในกรณีที่ Server Dynamic DNS ฟรีที่ทาง FenvoNix สมัครให้ลูกค้าใช้งาน มีปัญหาเท่านั้น" + "\n" + "ซึ่งในสถานการ์ณปกติ จะไม่สามารถใช้ FenvoNix Emergency Dynamic DNS ได้";
                            // Unchecking the option makes later calls take the plain path until
                            // the user checks it again.
                            cbUseEmergencyDDNS.Checked = false;
                        }
                    }

                    // ดึงข้อมูล WAN IP Server ของเครื่อง Server ที่ลูกค้าติดตั้งระบบ POS ไว้
                    if (vReturn)
                    {
                        try
                        {
                            // The same command object is reused, and the customer code goes in as
                            // a parameter rather than into the SQL text.
                            vCmd.CommandText = "SELECT RTRIM(ServerWANIP) AS 'ServerWANIP' FROM Customer" + " " +
                                               "WHERE CustomerCode = @CustomerCode" + " ";
                            vCmd.Parameters.AddWithValue("@CustomerCode", vCustomerCode);
                            vDataRecord = vCmd.ExecuteReader();

                            vServerWANIP = "";

                            // A missing customer fails here. A row whose WAN address is null
                            // leaves vServerWANIP empty and fails at the next check instead.
                            if (vDataRecord.HasRows)
                            {
                                if (vDataRecord.Read())
                                {
                                    if (!vDataRecord.IsDBNull(0))
                                    {
                                        vServerWANIP = vDataRecord.GetString(0).TrimEnd();
                                    }
                                }
                            }
                            else
                            {
                                vReturn = false;
                                ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจาก" + "\n" + "ไม่พบรหัสลูกค้า (" + vCustomerCode + ") ในระบบ !";
                            }
                            vDataRecord.Close();
                        }
                        catch (Exception e)
                        {
                            vReturn = false;
                            ErrorMessageOut = e.Message;
                        }
                    }

                    if (vReturn)
                    {
                        if (vServerWANIP == "")
                        {
                            vReturn = false;
                            ErrorMessageOut = "ไม่สามารถใช้งาน Server FenvoNix Dynamic DNS ได้" + "\n" + "เนื่องจาก ยังไม่มีการ Update Server WAN IP จากเครื่อง Server !";
                        }
                    }

                    if (vReturn)
                    {
                        int i = 0;
                        bool IsNotEndString = true;
                        vDataSourceForTrading = vServerWANIP;

                        // Finds where the instance or port suffix begins. On the first '\' or ','
                        // at index k, the i-- cancels the loop's i++, so i ends at k. With WAN
                        // address W, "myhost\SQLEXPRESS" gives "W\SQLEXPRESS" and "myhost,1433"
                        // gives "W,1433". With neither character, i reaches the end and only W is
                        // returned.
                        for (; i < DataSourceIn.Length & IsNotEndString; i++)
                        {
                            if (DataSourceIn[i] == '\\')
                            {
                                i--;
                                IsNotEndString = false;
                            }
                            else if (DataSourceIn[i] == ',')
                            {
                                i--;
                                IsNotEndString = false;
                            }
                        }

                        for (; i < DataSourceIn.Length; i++)
                        {
                            vDataSourceForTrading = vDataSourceForTrading + DataSourceIn[i].ToString();
                        }
                        DataSourceOut = vDataSourceForTrading;
                    }

                    // Reached after any failure too, because every step above is guarded by
                    // vReturn instead of returning early. vConn is still null if a failure came
                    // before the connection was created.
                    if (vConn != null)
                    {
                        vConn.Close();
                    }

                    this.Cursor = Cursors.Default;
                }
            }

            if (vReturn)
            {
                // Catches an empty configured source as well as an empty result from the bracket
                // form.
                if (DataSourceOut == "")
                {
                    vReturn = false;
                    ErrorMessageOut = "ไม่สามารถเชื่อต่อ Server ได้เนื่องจากยังไม่ได้กำหนดค่า Data Source";
                }
            }

            return vReturn;
        }

        /// <summary>
        /// Downloads a text file named after the host and returns its whole content untrimmed, so
        /// callers trim it. The host name is appended directly to m_strAddressForCheckIP, so that
        /// prefix needs its own trailing separator. Any download error yields false with the
        /// exception message.
        /// </summary>
        public bool GetServerIP(string HostNameIn, out string ServerIPOut, out string ErrorMessageOut)
        {
            bool vReturn = true;
            ServerIPOut = "";
            ErrorMessageOut = "";
            WebClient vWebClient = new WebClient();
            try
            {
                ServerIPOut = vWebClient.DownloadString(m_strAddressForCheckIP + HostNameIn + ".txt");
            }
            catch (Exception e)
            {
                vReturn = false;
                ErrorMessageOut = e.Message;
            }
            if (vWebClient != null)
            {
                vWebClient.Dispose();
            }
            return vReturn;
        }

        /// <summary>
        /// Validates and unpacks a digit string laid out as two check digits, the encoded digits,
        /// then a third check digit. DatabaseExpire is first set to ten years before now, and that
        /// value remains if the string is too short or fails its checks.
        /// </summary>
        public bool DecodeDatabaseExpire(out DateTime DatabaseExpire, string EncodeExpireDate)
        {
            DateTime vNow = System.DateTime.Now;
            long mYear = 0;
            string mStrDate = "";
            long[] mNumber;
            long sumNumber1 = 0;
            long sumNumber2 = 0;
            long mNumber1 = 0;
            long mNumber2 = 0;
            long mNumber3 = 0;
            long sumNumber3 = 0;
            long sumNumber4 = 0;
            long sumNumber5 = 0;
            bool vReturn = false;

            DatabaseExpire = System.DateTime.Now;
            DatabaseExpire = DatabaseExpire.AddYears(-10);

            try
            {
                if (EncodeExpireDate.Length > 3)
                {
                    mNumber = new long[EncodeExpireDate.Length - 3];

                    // Copies the middle digits, indices 2 through Length-2, so a string of length
                    // L yields L-3 encoded digits. A non-digit character throws and lands in the
                    // empty catch.
                    for (int i = 2, j = 0; i < EncodeExpireDate.Length - 1; i++, j++)
                    {
                        mNumber[j] = System.Convert.ToInt32(EncodeExpireDate[i].ToString());
                    }

                    mNumber1 = System.Convert.ToInt32(EncodeExpireDate[0].ToString());
                    mNumber2 = System.Convert.ToInt32(EncodeExpireDate[1].ToString());
                    mNumber3 = System.Convert.ToInt32(EncodeExpireDate[EncodeExpireDate.Length - 1].ToString());
                    // The sum of the three check digits is the shift that is undone on every
                    // encoded digit.
                    sumNumber5 = mNumber1 + mNumber2 + mNumber3;

                    // Even positions are shifted back and odd positions forward by that sum, each
                    // wrapping within 0 to 9. For "560328" the shift is 5+6+8 = 19, and the
                    // encoded 0,3,2 become 1,2,3.
                    for (int i = 0; i < mNumber.Length; i++)
                    {
                        sumNumber4 = mNumber[i];
                        if (i % 2 == 0)
                        {  // ถ้า i เป็นเลขคู่ ให้นับ 9 ถอยหลัง
                            mNumber[i] = Count9To0(sumNumber4, sumNumber5);
                        }
                        else
                        {  // ถ้า i เป็นเลขคี่ ให้นับ 0 ถอยหน้า
                            mNumber[i] = Count0To9(sumNumber4, sumNumber5);
                        }
                    }

                    sumNumber4 = 0;
                    for (int i = 0; i < mNumber.Length; i = i + 2)
                    {
                        if (i < mNumber.Length - 1)
                        {
                            sumNumber4 = sumNumber4 + (mNumber[i] * mNumber[i + 1]);
                        }
                        else
                        {
                            sumNumber4 = sumNumber4 + mNumber[i];
                        }
                    }
                    // First check: the products of the pairs (0,1), (2,3) and so on, plus any
                    // trailing unpaired digit, modulo 10. For 1,2,3 that is 1*2+3 = 5.
                    sumNumber1 = sumNumber4 % 10;

                    sumNumber4 = 0;
                    for (int i = 0; i < mNumber.Length; i++)
                    {
                        sumNumber4 = sumNumber4 + mNumber[i];
                    }
                    // Second check: the digit sum modulo 10, so 1+2+3 = 6.
                    sumNumber2 = sumNumber4 % 10;

                    sumNumber4 = 0;
                    for (int i = 0; i < mNumber.Length; i++)
                    {
                        if (i < mNumber.Length - 1)
                        {
                            sumNumber4 = sumNumber4 + (mNumber[i] * mNumber[i + 1]);
                        }
                    }
                    // Third check: the products of every adjacent pair, modulo 10, so 1*2+2*3 = 8.
                    // With 5, 6 and 8 matching the check digits, "560328" passes.
                    sumNumber3 = sumNumber4 % 10;

                    if ((mNumber1 == sumNumber1) && (mNumber2 == sumNumber2) && (mNumber3 == sumNumber3))
                    {
                        vReturn = true;
                    }

                    if (vReturn == true)
                    {
                        for (int i = 0; i < mNumber.Length; i++)
                        {
                            mStrDate = mStrDate + mNumber[i];
                        }
                        // The decoded digits are joined and parsed as a tick count for the
                        // DateTime constructor, so "123" gives 123 ticks after the start of year
                        // 1.
                        mYear = System.Convert.ToInt64(mStrDate);
                        DatabaseExpire = new DateTime(mYear);
                    }
                }
            }
            catch
            {
            }

            return vReturn;
        }

        /// <summary>
        /// Steps NumberIn forward Count times, wrapping from 9 to 0. For a digit this equals
        /// (NumberIn + Count) mod 10; for example, 7 with Count 5 passes 8, 9, 0, 1 and returns 2.
        /// </summary>
        private long Count0To9(long NumberIn, long Count)
        {
            for (int i = 0; i < Count; i++)
            {
                if (NumberIn < 9)
                {
                    NumberIn++;
                }
                else
                {
                    NumberIn = 0;
                }
            }
            return NumberIn;
        }

        /// <summary>
        /// Mirrors Count0To9 by stepping backward and wrapping from 0 to 9. For example, 2 with
        /// Count 5 passes 1, 0, 9, 8 and returns 7.
        /// </summary>
        private long Count9To0(long NumberIn, long Count)
        {
            for (int i = 0; i < Count; i++)
            {
                if (NumberIn > 0)
                {
                    NumberIn--;
                }
                else
                {
                    NumberIn = 9;
                }
            }
            return NumberIn;
        }

        /// <summary>
        /// Appends a timestamped entry to the Log table shown in dtG01. Rows are first removed
        /// until the grid holds fewer than m_lMaxLogRow. With a limit of 500 and 500 rows shown,
        /// one row is removed and the new entry brings the count back to 500.
        /// </summary>
        private void AddLogDetail(string DetailIn)
        {
            while (dtG01.RowCount > (m_lMaxLogRow - 1))
            {
                // Removes the table row behind the grid's last row. AcceptChanges makes the
                // deletion final, so the row leaves the table instead of staying marked as
                // deleted.
                LogDataSet.Tables["Log"].Rows[dtG01.GetRow(dtG01.RowCount - 1).RowIndex].Delete();
                LogDataSet.Tables["Log"].AcceptChanges();
            }
            DataRow tDataRow = null;
            tDataRow = LogDataSet.Tables["Log"].NewRow();
            tDataRow["LogTime"] = DateTime.Now;
            tDataRow["Detail"] = DetailIn;
            LogDataSet.Tables["Log"].Rows.Add(tDataRow);
            dtG01.AutoSizeColumns();
            // Moves the grid's current row back to the first row after each addition.
            dtG01.Row = 0;
            lbLogData.Text = "Log data " + dtG01.RowCount.ToString() + " รายการ";
        }
    }
}
