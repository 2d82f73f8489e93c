/*
 * Works out bill and serial numbers, looks up prices and configuration values, fills unit combo
 * boxes and checks barcodes for duplicates against a SQL Server database. The two bill-number
 * methods lock a counter row inside the caller's transaction and read its settings together with
 * the server clock. They then check the document date against the row's reset period and build the
 * number as prefix, optional code and date parts, and a zero-padded counter. They only read the
 * counter and never write it back. Most other methods open and close their own connection from
 * ConnectionString, and GetDefaultProperty reads the in-memory DefaultPropertyDataSet instead.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
using System.Windows.Forms;
namespace ZenviTra
{
    public partial class MyClass
    {
        // Function หาเอกสารถัดไป
        /// <summary>
        /// Function หาเอกสารถัดไป
        /// </summary>
        public bool GetNextBillNumberRun(SqlCommand myCommandIn, long BillTypeIn, long BranchNumberIn, System.DateTime DocDateIn, out string NextBillNumberString, out long NextNumber, out string ErrorMessage)
        {
            // Returns true with the formatted bill number and the numeric counter it uses, or
            // false with a message. All database work goes through myCommandIn's connection and
            // transaction. The stored NextNumber is read, possibly reset to 1, and handed back,
            // but the BillNumberRun row is not updated here.
            SqlDataReader myReader = null;

            bool _Result = true;
            int _ColumnIndex = 0;

            long _ResetMode = 0;
            DateTime _BillYear = System.DateTime.Now;
            long _BillMonth = 0;
            long _BillDay = 0;
            string _Prefix = "";
            long _IncludeBranch = 0;
            long _IncludeClientID = 0;
            long _IncludeYear = 0;
            long _IncludeMonth = 0;
            long _IncludeDay = 0;
            long _NumDigit = 0;
            DateTime _ServerDateTime = System.DateTime.Now;

            string _TempNumber = "";

            // Outputs are preset so every path assigns them. With no matching row these defaults
            // survive: ResetMode stays 0, so no date check runs, NextNumber stays 1 and NumDigit 0
            // gives the format "#", so the call returns true with the string "1".
            NextBillNumberString = "";
            NextNumber = 1;
            ErrorMessage = "";

            if (_Result)
            {
                try
                {
                    // This update sets BillType to its own value, so it changes no data but
                    // write-locks the matching row in the caller's transaction. A second caller
                    // doing the same in its own transaction waits here until the first commits or
                    // rolls back, and only then reads NextNumber. It must run before the SELECT
                    // below.
                    SqlCommand lockCommand = new SqlCommand("UPDATE BillNumberRun SET BillType = @BillType WHERE BranchNumber = @BranchNumber AND BillType = @BillType", myCommandIn.Connection, myCommandIn.Transaction);
                    lockCommand.Parameters.AddWithValue("@BillType", BillTypeIn);
                    lockCommand.Parameters.AddWithValue("@BranchNumber", BranchNumberIn);
                    lockCommand.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    _Result = false;
                    ErrorMessage = Ex.Message;
                }
            }

            if (_Result)
            {
                try
                {
                    // This overwrites myCommandIn.CommandText, so the caller has to set its own
                    // text again before reusing the command. GETDATE() supplies the server clock,
                    // which drives both the reset checks and the date parts of the number, so the
                    // client machine's clock plays no part.
                    myCommandIn.CommandText = "SELECT BillNumberRun.ResetMode,BillNumberRun.BillYear,BillNumberRun.BillMonth,BillNumberRun.BillDay,RTRIM(BillNumberRun.Prefix) AS 'Prefix',BillNumberRun.IncludeBranch,BillNumberRun.IncludeClientID,BillNumberRun.IncludeYear,BillNumberRun.IncludeMonth,BillNumberRun.IncludeDay,BillNumberRun.NumDigit,BillNumberRun.NextNumber,GETDATE() AS 'ServerDateTime' FROM BillNumberRun WHERE BillNumberRun.BillType = " + BillTypeIn.ToString() + " AND BillNumberRun.BranchNumber = " + BranchNumberIn.ToString();
                    myReader = myCommandIn.ExecuteReader();
                    // Only the first matching row is read. If there is none, the defaults set
                    // above stay in force.
                    if (myReader.Read())
                    {
                        _ColumnIndex = myReader.GetOrdinal("ResetMode");
                        // GetInt32 throws on a NULL column, and the catch below turns that into a
                        // false result. Every column read this way must therefore hold a value;
                        // Prefix is the only one checked for NULL.
                        _ResetMode = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("BillYear");
                        // Only the Year part of this DateTime is used. The month and day of the
                        // last bill come from the BillMonth and BillDay columns.
                        _BillYear = myReader.GetDateTime(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("BillMonth");
                        _BillMonth = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("BillDay");
                        _BillDay = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("Prefix");
                        if (!myReader.IsDBNull(_ColumnIndex))
                        {
                            _Prefix = myReader.GetString(_ColumnIndex).TrimEnd();
                        }

                        _ColumnIndex = myReader.GetOrdinal("IncludeBranch");
                        _IncludeBranch = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("IncludeClientID");
                        _IncludeClientID = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("IncludeYear");
                        _IncludeYear = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("IncludeMonth");
                        _IncludeMonth = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("IncludeDay");
                        _IncludeDay = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("NumDigit");
                        _NumDigit = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("NextNumber");
                        NextNumber = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("ServerDateTime");
                        _ServerDateTime = myReader.GetDateTime(_ColumnIndex);
                    }
                    // The reader is closed here so the connection has no open reader when the
                    // caller runs its next command on it.
                    myReader.Close();

                    //ตรวจสอบปี เดือน วัน ว่าวันที่ปัจจุบันขึ้นปีใหม่ หรือ ขึ้นเดือนใหม่ หรือ ขึ้นวันใหม่ หรือยัง เพื่อรีเซ็ตตัวนับ (กรณี เอกสารขึ้นปีใหม่ หรือ รีเซ็ตรายเดือน หรือ รีเซ็ตรายวัน)
                    if (_ResetMode == 1)		//รีเซ็ต รายปี นับถัดไปจากปีล่าสุดที่ใช้งาน
                    {
                        // Yearly reset applies only when the document year matches the server
                        // year. A stored year earlier than the server year restarts the counter at
                        // 1, an equal year keeps the stored NextNumber, and a later year fails
                        // with a message asking to fix the setting.
                        if (DocDateIn.Year == _ServerDateTime.Year)	//ถ้าปีของเอกสาร = ปีปัจจุบัน
                        {
                            if (_BillYear.Year < _ServerDateTime.Year)
                            {
                                NextNumber = 1;
                            }
                            else if (_BillYear.Year > _ServerDateTime.Year)
                            {
                                _Result = false;
                                ErrorMessage = "ปีของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ = " + _BillYear.Year.ToString() + "\nปีปัจจุบัน = " + _ServerDateTime.Year.ToString() + "\nปีของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ มากกว่า ปีปัจจุบัน" +
                                                "\nไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !" + "\nกรุณาตั้งค่าระบบบิลแบบอัตโนมัติใหม่ ให้ปีของเลขที่บิลใบล่าสุด ไม่เกินวันที่ปัจจุบัน";
                            }
                        }
                        else
                        {
                            _Result = false;
                            ErrorMessage = "ปีของเอกสาร = " + DocDateIn.Year.ToString() + "\nปีปัจจุบัน = " + _ServerDateTime.Year.ToString() + "\nปีเอกสาร ไม่เท่ากับ ปีปัจจุบัน ไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !";
                        }
                    }
                    else if (_ResetMode == 2)		//รีเซ็ต รายเดือน นับถัดไปจากเดือนล่าสุดที่ใช้งาน
                    {
                        System.DateTime _TempDate1 = System.DateTime.Now;
                        System.DateTime _TempDate2 = System.DateTime.Now;
                        if ((DocDateIn.Year == _ServerDateTime.Year) && (DocDateIn.Month == _ServerDateTime.Month))		//ถ้าปี เดือน ของเอกสาร = ปี เดือน ปัจจุบัน
                        {
                            // Building first-of-month dates compares year and month together. A
                            // stored month 12 of the previous year against month 1 now is earlier,
                            // so the counter restarts at 1. A BillMonth outside 1 to 12 makes the
                            // DateTime constructor throw ArgumentOutOfRangeException, which the
                            // catch reports as the error message.
                            _TempDate1 = new System.DateTime(_BillYear.Year, (int)_BillMonth, 1, 0, 0, 0);
                            _TempDate2 = new System.DateTime(_ServerDateTime.Year, _ServerDateTime.Month, 1, 0, 0, 0);
                            if (_TempDate1 < _TempDate2)
                            {
                                NextNumber = 1;
                            }
                            else if (_TempDate1 > _TempDate2)
                            {
                                _Result = false;
                                ErrorMessage = "เดือนของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ = " + _BillMonth.ToString() + "/" + _BillYear.Year.ToString() + "\nเดือนปัจจุบัน = " + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nเดือนของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ มากกว่า เดือนปัจจุบัน" +
                                                "\nไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !" + "\nกรุณาตั้งค่าระบบบิลแบบอัตโนมัติใหม่ ให้เดือนและปี ของเลขที่บิลใบล่าสุด ไม่เกินวันที่ปัจจุบัน";
                            }
                        }
                        else
                        {
                            _Result = false;
                            ErrorMessage = "เดือนของเอกสาร = " + DocDateIn.Month.ToString() + "/" + DocDateIn.Year.ToString() + "\nเดือนปัจจุบัน = " + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nเดือนเอกสาร ไม่เท่ากับ เดือนปัจจุบัน ไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !";
                        }
                    }
                    else if (_ResetMode == 3)		//รีเซ็ต รายวัน นับถัดไปจากวันล่าสุดที่ใช้งาน
                    {
                        System.DateTime _TempDate1 = System.DateTime.Now;
                        System.DateTime _TempDate2 = System.DateTime.Now;
                        if ((DocDateIn.Year == _ServerDateTime.Year) && (DocDateIn.Month == _ServerDateTime.Month) && (DocDateIn.Day == _ServerDateTime.Day))		//ถ้าปี เดือน วัน ของเอกสาร = ปี เดือน วัน ปัจจุบัน
                        {
                            // A day that does not exist in the stored month, such as 31 in a
                            // 30-day month, makes this constructor throw, and the catch reports
                            // it. Equal dates keep the stored NextNumber.
                            _TempDate1 = new System.DateTime(_BillYear.Year, (int)_BillMonth, (int)_BillDay, 0, 0, 0);
                            _TempDate2 = new System.DateTime(_ServerDateTime.Year, _ServerDateTime.Month, _ServerDateTime.Day, 0, 0, 0);
                            if (_TempDate1 < _TempDate2)
                            {
                                NextNumber = 1;
                            }
                            else if (_TempDate1 > _TempDate2)
                            {
                                _Result = false;
                                ErrorMessage = "วันที่ของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ = " + _BillDay.ToString() + "/" + _BillMonth.ToString() + "/" + _BillYear.Year.ToString() + "\nวันที่ปัจจุบัน = " + _ServerDateTime.Day.ToString() + "/" + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nวันที่ของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ มากกว่า วันที่ปัจจุบัน" +
                                                "\nไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !" + "\nกรุณาตั้งค่าระบบบิลแบบอัตโนมัติใหม่ ให้ วัน/เดือน/ปี ของเลขที่บิลใบล่าสุด ไม่เกินวันที่ปัจจุบัน";
                            }
                        }
                        else
                        {
                            _Result = false;
                            ErrorMessage = "วันที่เอกสาร = " + DocDateIn.Day.ToString() + "/" + DocDateIn.Month.ToString() + "/" + DocDateIn.Year.ToString() + "\nวันที่ปัจจุบัน = " + _ServerDateTime.Day.ToString() + "/" + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nวันที่เอกสาร ไม่เท่ากับ วันที่ปัจจุบัน ไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !";
                        }
                    }

                    // The string is built even after a date check has failed, so the return value,
                    // not the string, tells the caller whether the number may be used. ResetMode
                    // values other than 1, 2 or 3 skip every date check and use the stored counter
                    // as is.
                    NextBillNumberString = _Prefix;
                    if (_IncludeBranch == 1)
                    {
                        // The format "#00" pads to at least two digits and never cuts: branch 7
                        // gives "07" and branch 123 gives "123".
                        NextBillNumberString = NextBillNumberString + BranchNumberIn.ToString("#00");
                    }
                    if (_IncludeClientID == 1)
                    {
                        // The client part comes from this instance's m_lClientNumber field, not
                        // from the database row.
                        NextBillNumberString = NextBillNumberString + m_lClientNumber.ToString("#00");
                    }
                    if (_IncludeYear == 1)
                    {
                        // Formatting the year to four digits and taking Substring(2, 2) keeps its
                        // last two digits. The date parts come from the server date, which matches
                        // the document date whenever the reset mode has checked it.
                        _TempNumber = _ServerDateTime.Year.ToString("#0000");
                        NextBillNumberString = NextBillNumberString + _TempNumber.Substring(2, 2);
                    }
                    if (_IncludeMonth == 1)
                    {
                        NextBillNumberString = NextBillNumberString + _ServerDateTime.Month.ToString("#00");
                    }
                    if (_IncludeDay == 1)
                    {
                        NextBillNumberString = NextBillNumberString + _ServerDateTime.Day.ToString("#00");
                    }

                    // The counter format is "#" followed by NumDigit zeros, so NumDigit 4 and
                    // counter 15 give "0015", while 12345 stays "12345". For example, prefix
                    // "INV", IncludeBranch with branch 3, IncludeMonth in month 7, NumDigit 4 and
                    // counter 15 give "INV03070015".
                    _TempNumber = "#";
                    for (int i2 = 0; i2 < _NumDigit; i2++)
                    {
                        _TempNumber = _TempNumber + "0";
                    }
                    NextBillNumberString = NextBillNumberString + NextNumber.ToString(_TempNumber);
                }
                catch (Exception Ex)
                {
                    // A failed read, a NULL column or an invalid stored date ends the call as
                    // false with the exception text, and NextBillNumberString may then hold only
                    // part of a number.
                    _Result = false;
                    ErrorMessage = Ex.Message;
                }
            }
            return _Result;
        }//GetNextBillNumberRun

        /// <summary>
        /// Same flow as GetNextBillNumberRun, but the counter row is keyed by CompanyID in
        /// BillNumberRunCompany. The optional code segment is the company ID instead of the branch
        /// and client number. Like the branch method, it only reads the counter and expects the
        /// caller's transaction on myCommandIn.
        /// </summary>
        public bool GetNextBillNumberRunCompany(SqlCommand myCommandIn, long BillTypeIn, long CompanyIDIn, System.DateTime DocDateIn, out string NextBillNumberString, out long NextNumber, out string ErrorMessage)
        {
            SqlDataReader myReader = null;

            bool _Result = true;
            int _ColumnIndex = 0;

            long _ResetMode = 0;
            DateTime _BillYear = System.DateTime.Now;
            long _BillMonth = 0;
            long _BillDay = 0;
            string _Prefix = "";
            long _IncludeCompany = 0;
            long _IncludeYear = 0;
            long _IncludeMonth = 0;
            long _IncludeDay = 0;
            long _NumDigit = 0;
            DateTime _ServerDateTime = System.DateTime.Now;

            string _TempNumber = "";

            NextBillNumberString = "";
            NextNumber = 1;
            ErrorMessage = "";

            if (_Result)
            {
                try
                {
                    // Same self-assigning update as in the branch method: it write-locks the
                    // company counter row in the caller's transaction before the row is read.
                    SqlCommand lockCommand = new SqlCommand("UPDATE BillNumberRunCompany SET BillType = @BillType WHERE CompanyID = @CompanyID AND BillType = @BillType", myCommandIn.Connection, myCommandIn.Transaction);
                    lockCommand.Parameters.AddWithValue("@BillType", BillTypeIn);
                    lockCommand.Parameters.AddWithValue("@CompanyID", CompanyIDIn);
                    lockCommand.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    _Result = false;
                    ErrorMessage = Ex.Message;
                }
            }

            if (_Result)
            {
                try
                {
                    // CommandText of the caller's command is replaced. GETDATE() again supplies
                    // the reference date for the reset checks and the date parts.
                    myCommandIn.CommandText = "SELECT BillNumberRunCompany.ResetMode,BillNumberRunCompany.BillYear,BillNumberRunCompany.BillMonth,BillNumberRunCompany.BillDay,RTRIM(BillNumberRunCompany.Prefix) AS 'Prefix',BillNumberRunCompany.IncludeCompany,BillNumberRunCompany.IncludeYear,BillNumberRunCompany.IncludeMonth,BillNumberRunCompany.IncludeDay,BillNumberRunCompany.NumDigit,BillNumberRunCompany.NextNumber,GETDATE() AS 'ServerDateTime' FROM BillNumberRunCompany WHERE BillNumberRunCompany.BillType = " + BillTypeIn.ToString() + " AND BillNumberRunCompany.CompanyID = " + CompanyIDIn.ToString();
                    myReader = myCommandIn.ExecuteReader();
                    if (myReader.Read())
                    {
                        _ColumnIndex = myReader.GetOrdinal("ResetMode");
                        _ResetMode = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("BillYear");
                        _BillYear = myReader.GetDateTime(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("BillMonth");
                        _BillMonth = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("BillDay");
                        _BillDay = myReader.GetInt32(_ColumnIndex);
                        
                        _ColumnIndex = myReader.GetOrdinal("Prefix");
                        if (!myReader.IsDBNull(_ColumnIndex))
                        {
                            _Prefix = myReader.GetString(_ColumnIndex).TrimEnd();
                        }

                        _ColumnIndex = myReader.GetOrdinal("IncludeCompany");
                        _IncludeCompany = myReader.GetInt32(_ColumnIndex);
                        
                        _ColumnIndex = myReader.GetOrdinal("IncludeYear");
                        _IncludeYear = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("IncludeMonth");
                        _IncludeMonth = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("IncludeDay");
                        _IncludeDay = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("NumDigit");
                        _NumDigit = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("NextNumber");
                        NextNumber = myReader.GetInt32(_ColumnIndex);

                        _ColumnIndex = myReader.GetOrdinal("ServerDateTime");
                        _ServerDateTime = myReader.GetDateTime(_ColumnIndex);
                    }
                    // Closed before the caller can use the connection again; if no row matched,
                    // the defaults mean ResetMode 0, counter 1 and the result "1".
                    myReader.Close();

                    //ตรวจสอบปี เดือน วัน ว่าวันที่ปัจจุบันขึ้นปีใหม่ หรือ ขึ้นเดือนใหม่ หรือ ขึ้นวันใหม่ หรือยัง เพื่อรีเซ็ตตัวนับ (กรณี เอกสารขึ้นปีใหม่ หรือ รีเซ็ตรายเดือน หรือ รีเซ็ตรายวัน)
                    if (_ResetMode == 1)		//รีเซ็ต รายปี นับถัดไปจากปีล่าสุดที่ใช้งาน
                    {
                        if (DocDateIn.Year == _ServerDateTime.Year)	//ถ้าปีของเอกสาร = ปีปัจจุบัน
                        {
                            if (_BillYear.Year < _ServerDateTime.Year)
                            {
                                NextNumber = 1;
                            }
                            else if (_BillYear.Year > _ServerDateTime.Year)
                            {
                                _Result = false;
                                ErrorMessage = "ปีของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ = " + _BillYear.Year.ToString() + "\nปีปัจจุบัน = " + _ServerDateTime.Year.ToString() + "\nปีของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ มากกว่า ปีปัจจุบัน" +
                                                "\nไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !" + "\nกรุณาตั้งค่าระบบบิลแบบอัตโนมัติใหม่ ให้ปีของเลขที่บิลใบล่าสุด ไม่เกินวันที่ปัจจุบัน";
                            }
                        }
                        else
                        {
                            _Result = false;
                            ErrorMessage = "ปีของเอกสาร = " + DocDateIn.Year.ToString() + "\nปีปัจจุบัน = " + _ServerDateTime.Year.ToString() + "\nปีเอกสาร ไม่เท่ากับ ปีปัจจุบัน ไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !";
                        }
                    }
                    else if (_ResetMode == 2)		//รีเซ็ต รายเดือน นับถัดไปจากเดือนล่าสุดที่ใช้งาน
                    {
                        System.DateTime _TempDate1 = System.DateTime.Now;
                        System.DateTime _TempDate2 = System.DateTime.Now;
                        if ((DocDateIn.Year == _ServerDateTime.Year) && (DocDateIn.Month == _ServerDateTime.Month))		//ถ้าปี เดือน ของเอกสาร = ปี เดือน ปัจจุบัน
                        {
                            // Monthly check as in the branch method: an earlier stored month
                            // restarts at 1, the same month keeps the counter, a later one fails,
                            // and an invalid BillMonth throws into the catch.
                            _TempDate1 = new System.DateTime(_BillYear.Year, (int)_BillMonth, 1, 0, 0, 0);
                            _TempDate2 = new System.DateTime(_ServerDateTime.Year, _ServerDateTime.Month, 1, 0, 0, 0);
                            if (_TempDate1 < _TempDate2)
                            {
                                NextNumber = 1;
                            }
                            else if (_TempDate1 > _TempDate2)
                            {
                                _Result = false;
                                ErrorMessage = "เดือนของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ = " + _BillMonth.ToString() + "/" + _BillYear.Year.ToString() + "\nเดือนปัจจุบัน = " + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nเดือนของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ มากกว่า เดือนปัจจุบัน" +
                                                "\nไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !" + "\nกรุณาตั้งค่าระบบบิลแบบอัตโนมัติใหม่ ให้เดือนและปี ของเลขที่บิลใบล่าสุด ไม่เกินวันที่ปัจจุบัน";
                            }
                        }
                        else
                        {
                            _Result = false;
                            ErrorMessage = "เดือนของเอกสาร = " + DocDateIn.Month.ToString() + "/" + DocDateIn.Year.ToString() + "\nเดือนปัจจุบัน = " + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nเดือนเอกสาร ไม่เท่ากับ เดือนปัจจุบัน ไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !";
                        }
                    }
                    else if (_ResetMode == 3)		//รีเซ็ต รายวัน นับถัดไปจากวันล่าสุดที่ใช้งาน
                    {
                        System.DateTime _TempDate1 = System.DateTime.Now;
                        System.DateTime _TempDate2 = System.DateTime.Now;
                        if ((DocDateIn.Year == _ServerDateTime.Year) && (DocDateIn.Month == _ServerDateTime.Month) && (DocDateIn.Day == _ServerDateTime.Day))		//ถ้าปี เดือน วัน ของเอกสาร = ปี เดือน วัน ปัจจุบัน
                        {
                            // Daily check: a stored day, month and year that form no valid date
                            // throw into the catch.
                            _TempDate1 = new System.DateTime(_BillYear.Year, (int)_BillMonth, (int)_BillDay, 0, 0, 0);
                            _TempDate2 = new System.DateTime(_ServerDateTime.Year, _ServerDateTime.Month, _ServerDateTime.Day, 0, 0, 0);
                            if (_TempDate1 < _TempDate2)
                            {
                                NextNumber = 1;
                            }
                            else if (_TempDate1 > _TempDate2)
                            {
                                _Result = false;
                                ErrorMessage = "วันที่ของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ = " + _BillDay.ToString() + "/" + _BillMonth.ToString() + "/" + _BillYear.Year.ToString() + "\nวันที่ปัจจุบัน = " + _ServerDateTime.Day.ToString() + "/" + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nวันที่ของเลขที่บิลที่ตั้งไว้ในระบบบิลแบบอัตโนมัติ มากกว่า วันที่ปัจจุบัน" +
                                                "\nไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !" + "\nกรุณาตั้งค่าระบบบิลแบบอัตโนมัติใหม่ ให้ วัน/เดือน/ปี ของเลขที่บิลใบล่าสุด ไม่เกินวันที่ปัจจุบัน";
                            }
                        }
                        else
                        {
                            _Result = false;
                            ErrorMessage = "วันที่เอกสาร = " + DocDateIn.Day.ToString() + "/" + DocDateIn.Month.ToString() + "/" + DocDateIn.Year.ToString() + "\nวันที่ปัจจุบัน = " + _ServerDateTime.Day.ToString() + "/" + _ServerDateTime.Month.ToString() + "/" + _ServerDateTime.Year.ToString() + "\nวันที่เอกสาร ไม่เท่ากับ วันที่ปัจจุบัน ไม่สามารถใช้ระบบสร้างเลขที่บิลแบบอัตโนมัติได้ !";
                        }
                    }

                    NextBillNumberString = _Prefix;
                    if (_IncludeCompany == 1)
                    {
                        // The company ID is padded to at least two digits, so 4 gives "04".
                        NextBillNumberString = NextBillNumberString + CompanyIDIn.ToString("#00");
                    }
                    if (_IncludeYear == 1)
                    {
                        _TempNumber = _ServerDateTime.Year.ToString("#0000");
                        NextBillNumberString = NextBillNumberString + _TempNumber.Substring(2, 2);
                    }
                    if (_IncludeMonth == 1)
                    {
                        NextBillNumberString = NextBillNumberString + _ServerDateTime.Month.ToString("#00");
                    }
                    if (_IncludeDay == 1)
                    {
                        NextBillNumberString = NextBillNumberString + _ServerDateTime.Day.ToString("#00");
                    }

                    // NumDigit zeros after "#" set the minimum counter width. NumDigit 0 leaves
                    // the counter unpadded, so 7 prints as "7".
                    _TempNumber = "#";
                    for (int i2 = 0; i2 < _NumDigit; i2++)
                    {
                        _TempNumber = _TempNumber + "0";
                    }
                    NextBillNumberString = NextBillNumberString + NextNumber.ToString(_TempNumber);
                }
                catch (Exception Ex)
                {
                    _Result = false;
                    ErrorMessage = Ex.Message;
                }
            }
            return _Result;
        }// GetNextBillNumberRunCompany

        /// <summary>
        /// Formats a serial number from values the caller supplies, with no database access and no
        /// reset checks. Prefix "SN", IncludeYear, IncludeMonth with month 3, NumDigit 3 and
        /// counter 9 give "SN" + the last two year digits + "03" + "009".
        /// </summary>
        public string GetSerialNumberRunText(System.DateTime SNYear, long SNMonth, string Prefix, long IncludeYear, long IncludeMonth, long NumDigit, long NextNumber)
        {
            string _TempNumber = "";
            string _Result = "";

            _Result = Prefix;
            if (IncludeYear == 1)
            {
                _TempNumber = SNYear.Year.ToString("#0000");
                _Result = _Result + _TempNumber.Substring(2, 2);
            }
            if (IncludeMonth == 1)
            {
                // SNMonth is not range-checked; any value is printed with at least two digits, so
                // 13 gives "13".
                _Result = _Result + SNMonth.ToString("#00");
            }

            _TempNumber = "#";
            for (int i2 = 0; i2 < NumDigit; i2++)
            {
                _TempNumber = _TempNumber + "0";
            }
            _Result = _Result + NextNumber.ToString(_TempNumber);

            return _Result;
        }//GetSerialNumberRunText

        // Function โหลดค่าตัวแปรใหม่
        public bool GetDefaultProperty(string IDIn, out long IntValueOut, out decimal MoneyValueOut, out string StringValueOut)
        {
            // Looks up a setting by its string ID in the DefaultProperty table of
            // DefaultPropertyDataSet, which must already be loaded. Returns true and the three
            // values of the first matching row, or false with 0, 0 and "".
            bool _Result = false;
            System.Data.DataRow[] _DataRow = null;

            IntValueOut = 0;
            MoneyValueOut = 0;
            StringValueOut = "";

            // Single quotes in the ID are doubled so the whole ID stays one string literal in the
            // DataTable.Select filter. A null ID is searched as the empty string.
            _DataRow = DefaultPropertyDataSet.Tables["DefaultProperty"].Select("ID = '" + (IDIn ?? "").Replace("'", "''") + "'");
            if (_DataRow.Length != 0)
            {
                // There is no try block, so a value the Convert calls cannot handle raises an
                // exception to the caller.
                IntValueOut = System.Convert.ToInt32(_DataRow[0]["IntValue"]);
                MoneyValueOut = System.Convert.ToDecimal(_DataRow[0]["MoneyValue"]);
                StringValueOut = System.Convert.ToString(_DataRow[0]["StringValue"]).TrimEnd();
                _Result = true;
            }

            return _Result;
        }//GetDefaultProperty

        /// <param name="Number">จำนวนสินค้า</param>
        /// <param name="Price1">ราคา หน่วย 1</param>
        /// <param name="Price2">ราคา หน่วย 2</param>
        /// <param name="Price3">ราคา หน่วย 3</param>
        /// <param name="Price4">ราคา หน่วย 4</param>
        /// <param name="Price5">ราคา หน่วย 5</param>
        /// <param name="NumPrice2">จำนวนขั้นต่ำสำหรับราคา หน่วย 2</param>
        /// <param name="NumPrice3">จำนวนขั้นต่ำสำหรับราคา หน่วย 3</param>
        /// <param name="NumPrice4">จำนวนขั้นต่ำสำหรับราคา หน่วย 4</param>
        /// <param name="NumPrice5">จำนวนขั้นต่ำสำหรับราคา หน่วย 5</param>
        /// <param name="VolumePrice">ราคาขาย</param>
        public bool GetVolumePrice(decimal Number, decimal Price1, decimal Price2, decimal Price3, decimal Price4, decimal Price5, decimal NumPrice2, decimal NumPrice3, decimal NumPrice4, decimal NumPrice5, out decimal VolumePrice)
        {
            // Picks a quantity-based price. It returns false with VolumePrice 0 when all four
            // thresholds are zero, meaning no volume pricing applies; otherwise it returns true
            // with a price that is at least the Price1 fallback.
            bool _Result = false;
            VolumePrice = 0;

            // A negative threshold passes this test, but the tier checks below need a positive
            // threshold, so a set of only negative or zero thresholds returns true with Price1.
            if ((NumPrice2 != 0) || (NumPrice3 != 0) || (NumPrice4 != 0) || (NumPrice5 != 0))
            {
                bool _Find = false;

                _Result = true;
                VolumePrice = Price1;

                if (_Find == false)
                {
                    // Tiers are tried from 5 down to 2, and the first positive threshold the
                    // quantity reaches wins. With NumPrice2 10, NumPrice3 50 and Number 30, tiers
                    // 5 and 4 are skipped as zero, 30 misses 50, and 30 reaches 10, so Price2 is
                    // used. A higher tier with a lower threshold still takes precedence.
                    if (NumPrice5 > 0)
                    {
                        if (Number >= NumPrice5)
                        {
                            VolumePrice = Price5;
                            _Find = true;
                        }
                    }
                }
                if (_Find == false)
                {
                    if (NumPrice4 > 0)
                    {
                        if (Number >= NumPrice4)
                        {
                            VolumePrice = Price4;
                            _Find = true;
                        }
                    }
                }
                if (_Find == false)
                {
                    if (NumPrice3 > 0)
                    {
                        if (Number >= NumPrice3)
                        {
                            VolumePrice = Price3;
                            _Find = true;
                        }
                    }
                }
                if (_Find == false)
                {
                    if (NumPrice2 > 0)
                    {
                        if (Number >= NumPrice2)
                        {
                            VolumePrice = Price2;
                            _Find = true;
                        }
                    }
                }
            }

            return _Result;
        }//GetVolumePrice

        public decimal GetCustomerPrice(long CustomerNumberIn, long PNIn, string LUnitIn)
        {
            // Returns the customer's special price for a product and large unit from its own
            // connection, or -1 when no row matches. Callers have to treat -1 as "no special
            // price".
            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
            System.Data.SqlClient.SqlDataReader myReader = null;
            decimal _Result = -1;

            myConnection.Open();

            // Rows with a non-NULL Status are ignored, so only rows whose Status is NULL count. If
            // several match, only the first row read is used.
            myCommand.CommandText = "SELECT CustomerPrice.Price FROM CustomerPrice WHERE CustomerPrice.CustomerNumber = " + CustomerNumberIn.ToString() + " AND CustomerPrice.PN = " + PNIn.ToString() + " AND CustomerPrice.LUnit = @LUnit AND CustomerPrice.Status IS NULL";
            myCommand.Parameters.AddWithValue("@LUnit", LUnitIn ?? "");
            myReader = myCommand.ExecuteReader();
            if (myReader.Read())
            {
                _Result = myReader.GetDecimal(0);
            }
            myReader.Close();

            myConnection.Close();

            return _Result;
        }

        public void GetDataConfigValue(long IDIn, out long IntValue, out decimal MoneyValue, out string StringValue)
        {
            // Reads one DataConfig row by numeric ID on its own connection. A missing row leaves
            // the outputs at 0, 0 and "".
            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
            System.Data.SqlClient.SqlDataReader myReader = null;
            int _ColumnIndex = 0;

            IntValue = 0;
            MoneyValue = 0;
            StringValue = "";

            myConnection.Open();
            myCommand.CommandText = "SELECT DataConfig.IntValue,DataConfig.MoneyValue,DataConfig.StringValue FROM DataConfig WHERE DataConfig.ID = " + IDIn.ToString();
            myReader = myCommand.ExecuteReader();
            if (myReader.Read())
            {
                _ColumnIndex = myReader.GetOrdinal("IntValue");
                // Each column is NULL-checked on its own, so a row with some NULL columns still
                // returns the others and keeps the defaults for the rest.
                if (!myReader.IsDBNull(_ColumnIndex))
                {
                    IntValue = myReader.GetInt32(_ColumnIndex);
                }
                _ColumnIndex = myReader.GetOrdinal("MoneyValue");
                if (!myReader.IsDBNull(_ColumnIndex))
                {
                    MoneyValue = myReader.GetDecimal(_ColumnIndex);
                }
                _ColumnIndex = myReader.GetOrdinal("StringValue");
                if (!myReader.IsDBNull(_ColumnIndex))
                {
                    StringValue = myReader.GetString(_ColumnIndex).TrimEnd();
                }
            }
            myConnection.Close();
        }

        public bool SaveDataConfigValue(long IDIn, long IntValue, decimal MoneyValue, string StringValue, long LoginONumber)
        {
            // Inserts or updates a DataConfig row for IDIn, stamping the user number and the
            // server time. Returns true on success; on failure it shows a message box and returns
            // false, so it needs a WinForms context.
            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand = myConnection.CreateCommand();
            System.Data.SqlClient.SqlTransaction myTransaction = null;
            System.Data.SqlClient.SqlDataReader myReader = null;

            bool _Result = true;
            string _ErrorMessage = "";
            bool _Update = false;

            if (_Result)
            {
                try
                {
                    myConnection.Open();
                }
                catch (Exception Ex)
                {
                    _Result = false;
                    _ErrorMessage = Ex.Message;
                }
            }

            if (_Result)
            {
                // This existence check decides between INSERT and UPDATE. It runs before the
                // transaction begins, so the check and the write are not in one transaction.
                myCommand.CommandText = "SELECT DataConfig.ID FROM DataConfig WHERE DataConfig.ID = " + IDIn.ToString();
                myReader = myCommand.ExecuteReader();
                if (myReader.HasRows)
                {
                    _Update = true;
                }
                myReader.Close();
            }

            if (_Result)
            {
                try
                {
                    // The transaction is attached to the command so the INSERT or UPDATE runs
                    // inside it.
                    myTransaction = myConnection.BeginTransaction();
                    myCommand.Transaction = myTransaction;
                    // The parameter is added once and referenced only when StringValue is
                    // non-empty. A null StringValue passes the non-empty test below, so the
                    // parameter's "" is stored instead of NULL.
                    myCommand.Parameters.AddWithValue("@StringValue", StringValue ?? "");

                    if (!_Update)
                    {
                        myCommand.CommandText = "INSERT INTO DataConfig(ID,IntValue,MoneyValue,StringValue,UONumber,UTime)" + " Values(" + IDIn.ToString() + "," + IntValue.ToString() + "," + MoneyValue.ToString() + ",";
                        // An empty string is written as SQL NULL rather than as an empty value.
                        if (StringValue != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + "@StringValue,";
                        }
                        else
                        {
                            myCommand.CommandText = myCommand.CommandText + "NULL,";
                        }
                        myCommand.CommandText = myCommand.CommandText + LoginONumber.ToString() + ",GetDate())";
                        myCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        // The update writes ID back to its own value together with the new values.
                        myCommand.CommandText = "UPDATE DataConfig SET ID = " + IDIn.ToString() + ",IntValue = " + IntValue.ToString() + ",MoneyValue = " + MoneyValue.ToString() + ",";
                        if (StringValue != "")
                        {
                            myCommand.CommandText = myCommand.CommandText + "StringValue = @StringValue,";
                        }
                        else
                        {
                            myCommand.CommandText = myCommand.CommandText + "StringValue = NULL,";
                        }
                        myCommand.CommandText = myCommand.CommandText + "UONumber = " + LoginONumber.ToString() + ",UTime = GetDate()" + "WHERE ID = " + IDIn.ToString();
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    _Result = false;
                    _ErrorMessage = Ex.Message;
                }
            }

            if (_Result)
            {
                // Commit happens only when every step succeeded. On failure the branch below
                // disposes the uncommitted transaction, which rolls it back.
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
                // The error is shown to the user here rather than returned, since the method
                // exposes only a bool.
                System.Windows.Forms.MessageBox.Show(_ErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            myConnection.Close();

            return _Result;
        }//SaveDataConfigValue

        public void LoadUnitToComboBox(System.Windows.Forms.ComboBox cbIn)
        {
            // Fills cbIn with all unit names in ascending order. If the Unit table has no rows, it
            // first inserts a default unit name into the table and the list.
            int iItemIndex = 0;
            bool _Have = false;
            System.Data.SqlClient.SqlConnection myConnection1 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand1 = myConnection1.CreateCommand();

            myConnection1.Open();
            myCommand1.CommandText = "SELECT UnitName FROM Unit ORDER BY UnitName ASC";
            System.Data.SqlClient.SqlDataReader myReader = myCommand1.ExecuteReader();
            cbIn.Items.Clear();
            while (myReader.Read())
            {
                _Have = true;
                // NULL names are skipped but still count as rows through _Have, so the default
                // unit is added only when the table is completely empty.
                if (!myReader.IsDBNull(0))
                {
                    cbIn.Items.Insert(iItemIndex, myReader.GetString(0).TrimEnd());
                    iItemIndex++;
                }
            }
            myReader.Close();

            if (!_Have)
            {
                myCommand1.CommandText = "INSERT INTO Unit(UnitName) VALUES(N'" + "ชิ้น" + "')";
                myCommand1.ExecuteNonQuery();
                // The default unit is written to the database as well as to the list, so later
                // calls find it there.
                cbIn.Items.Insert(0, "ชิ้น");
            }
            myConnection1.Close();
        }//LoadUnitToComboBox

        public void LoadProductUnitToComboBox(System.Windows.Forms.ComboBox cbIn, int PNIn)
        {
            // Lists a product's large units from ProductUnit, then adds the product's small unit
            // from Product at the top of the list.
            int iItemIndex = 0;
            System.Data.SqlClient.SqlConnection myConnection1 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand1 = myConnection1.CreateCommand();

            cbIn.Items.Clear();

            myConnection1.Open();
            myCommand1.CommandText = "SELECT LUnit FROM ProductUnit WHERE PN=" + PNIn.ToString() + " ORDER BY LUnit ASC";
            System.Data.SqlClient.SqlDataReader myReader = myCommand1.ExecuteReader();
            while (myReader.Read())
            {
                cbIn.Items.Insert(iItemIndex, myReader.GetString(0).TrimEnd());
                iItemIndex++;
            }
            myReader.Close();

            myCommand1.CommandText = "SELECT SUnit FROM Product WHERE PN=" + PNIn.ToString();
            myReader = myCommand1.ExecuteReader();
            while (myReader.Read())
            {
                string _UnitName = myReader.GetString(0).TrimEnd();
                // FindString matches items that start with the given text, ignoring case. An
                // existing large unit whose name starts with the small unit's name therefore keeps
                // the small unit out; for example, "box" is not added if "box12" is listed.
                int iFoundIndex = cbIn.FindString(_UnitName);
                if (iFoundIndex == -1)
                {
                    // The small unit goes to index 0, so it appears first, ahead of the sorted
                    // large units.
                    cbIn.Items.Insert(0, myReader.GetString(0).TrimEnd());
                }
            }
            myReader.Close();
            myConnection1.Close();
        }

        public void AddUnitName(string UnitNameIn)
        {
            // Inserts a unit name on its own connection. Any failure of the insert is swallowed,
            // so the caller gets no signal that the name was not added.
            System.Data.SqlClient.SqlConnection myConnection1 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand1 = myConnection1.CreateCommand();
            myConnection1.Open();
            myCommand1.CommandText = "INSERT INTO Unit(UnitName) VALUES(@UnitName)";
            myCommand1.Parameters.AddWithValue("@UnitName", UnitNameIn ?? "");
            try
            {
                myCommand1.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
            myConnection1.Close();
        }

        public bool IsDuplicateBarcode(string BarcodeIn, out string ErrorMessage)
        {
            // Returns true when the barcode is already in use and fills ErrorMessage with where it
            // was found; returns false with an empty message when it is free.
            System.Data.SqlClient.SqlConnection myConnection1 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlCommand myCommand1 = myConnection1.CreateCommand();
            System.Data.SqlClient.SqlDataReader myReader = null;
            bool _NotDuplicate = true;
            int _ColumnIndex = 0;

            long PN = 0;
            string ProductName = "";
            string LUnit = "";

            long PSN = 0;
            string ProductSetName = "";
            bool _Result = false;

            ErrorMessage = "";

            myConnection1.Open();
            // One @Barcode parameter serves all four queries, since only CommandText changes
            // between them.
            myCommand1.Parameters.AddWithValue("@Barcode", BarcodeIn ?? "");
            // Checks run in a fixed order: product barcode, join barcodes, large-unit barcodes,
            // then product sets. Each runs only while nothing has been found, so the message names
            // only the first match.
            if (_NotDuplicate)
            {
                myCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name' FROM Product WHERE Product.Barcode = @Barcode";
                myReader = myCommand1.ExecuteReader();
                if (myReader.Read())
                {
                    _ColumnIndex = myReader.GetOrdinal("PN");
                    PN = myReader.GetInt32(_ColumnIndex);

                    _ColumnIndex = myReader.GetOrdinal("Name");
                    ProductName = myReader.GetString(_ColumnIndex).TrimEnd();

                    _NotDuplicate = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Product ID = " + PN.ToString() + "\nProduct Name = " + ProductName;
                }
                myReader.Close();
            }
            if (_NotDuplicate)
            {
                // A match in JoinBarcode is reported with the owning product's ID and name from
                // the join.
                myCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name' FROM JoinBarcode LEFT OUTER JOIN Product ON JoinBarcode.PN = Product.PN WHERE JoinBarcode.Barcode = @Barcode";
                myReader = myCommand1.ExecuteReader();
                if (myReader.Read())
                {
                    _ColumnIndex = myReader.GetOrdinal("PN");
                    PN = myReader.GetInt32(_ColumnIndex);

                    _ColumnIndex = myReader.GetOrdinal("Name");
                    ProductName = myReader.GetString(_ColumnIndex).TrimEnd();

                    _NotDuplicate = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Join Barcode of Product ID = " + PN.ToString() + "\nProduct Name = " + ProductName;
                }
                myReader.Close();
            }
            if (_NotDuplicate)
            {
                // A large-unit match also reports which unit of the product holds the barcode.
                myCommand1.CommandText = "SELECT Product.PN,RTRIM(Product.Name) AS 'Name',RTRIM(ProductUnit.LUnit) AS 'LUnit' FROM ProductUnit LEFT OUTER JOIN Product ON ProductUnit.PN = Product.PN WHERE ProductUnit.Barcode = @Barcode";
                myReader = myCommand1.ExecuteReader();
                if (myReader.Read())
                {
                    _ColumnIndex = myReader.GetOrdinal("PN");
                    PN = myReader.GetInt32(_ColumnIndex);

                    _ColumnIndex = myReader.GetOrdinal("Name");
                    ProductName = myReader.GetString(_ColumnIndex).TrimEnd();

                    _ColumnIndex = myReader.GetOrdinal("LUnit");
                    LUnit = myReader.GetString(_ColumnIndex).TrimEnd();

                    _NotDuplicate = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Large Unit = " + LUnit + "\nOf Product ID = " + PN.ToString() + "\nProduct Name = " + ProductName;
                }
                myReader.Close();
            }
            if (_NotDuplicate)
            {
                // Product sets are searched last, and their ID and name come from ProductSet.
                myCommand1.CommandText = "SELECT ProductSet.PSN,RTRIM(ProductSet.Name) AS 'ProductSetName' FROM ProductSet WHERE ProductSet.Barcode = @Barcode";
                myReader = myCommand1.ExecuteReader();
                if (myReader.Read())
                {
                    _ColumnIndex = myReader.GetOrdinal("PSN");
                    PSN = myReader.GetInt32(_ColumnIndex);

                    _ColumnIndex = myReader.GetOrdinal("ProductSetName");
                    ProductSetName = myReader.GetString(_ColumnIndex).TrimEnd();

                    _NotDuplicate = false;
                    ErrorMessage = "Barcode = " + BarcodeIn + "\nDuplicate with Product Set ID = " + PSN.ToString() + "\nProduct Set Name = " + ProductSetName;
                }
                myReader.Close();
            }

            myConnection1.Close();

            // The result inverts _NotDuplicate, so true means a duplicate was found.
            if (!_NotDuplicate)
            {
                _Result = true;
            }

            return _Result;
        }//IsDuplicateBarcode

    }
}
