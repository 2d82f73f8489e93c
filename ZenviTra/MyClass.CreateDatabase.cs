/*
 * Decides whether this machine may run the program. It reads a customer code from a local file,
 * downloads a server address over HTTP (resolving a bracketed hostname through a second download),
 * and checks a remote SQL Server for an active customer and a matching hardware record. On success
 * it increments a use counter in a transaction, saves local data, marks the registry and sets
 * m_bCanUseProgram. The same partial class can also create a SQL Server login with the sysadmin
 * role, and create a database whose files go in the same folder as master's first file. Failures
 * are reported through flags, return codes and message boxes rather than thrown exceptions.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Management;

namespace ZenviTra
{
    public partial class MyClass
    {
        // บอกสิทธิ์การใช้งานโปรแกรม
        public bool CheckPrivilegeOnline(string HDDModelIn, string HDDInterfaceTypeIn, string HDDSerialNumberIn, string ProcessorIDIn, string ProcessorNameIn)
        {
            // can use
            bool bCanUse = true;

            // OK สำหรับการ Check ให้ ok เป็น true ไปก่อน
            bool blOKforCheck = true;

            // customer code
            string strCustomerCode = "";

            // ตัวแปรที่ใส่ค่าที่ Get มาจากเว็บ
            string strForGetValueFromWeb = "";

            // Object สำหรับการเปิดเว็บ
            WebClient myReadFromSite = new WebClient();

            // ตัวแปรเก็บลำดับคอลัมน์ที่อ่านจากฐานข้อมูล
            int iMyShadow = 0;

            // ตัวแปรเก็บ CustomerID กับ LimitDatabaseAccess
            long lngCustomerID = 0;
            // Taken from the Customer row and passed to SaveComputerDataToFile. It is only written
            // to the file after a matching ActivateData row has also been found.
            long lngLimitDatabaseAccess = 0;
            DateTime datenow = DateTime.Now;

            // กำหนดตัวแปร ไม่ให้ลบ Sting name ที่อยู่ใน Windows Registry ใน Sub เนื่องจาก ทำให้ไม่ได้ใช้งานโปรแกรม 
            bool bCanDeleteRegistry = false;

            // ตัวแปร สำหรับเก็บ ค่า Reg_ActivateDataID
            long lng_ActivateDataID = 0;
            // Starts ten years in the past and is overwritten only when an ActivateData row is
            // read. The save step runs only after such a row is found, so this default never
            // reaches SaveComputerDataToFile.
            DateTime dateExpire = DateTime.Now.AddYears(-10);
            // Stored count of online checks for the matched record. It is read, incremented by one
            // and written back in the transaction below.
            long lng_NumRecheckPrivilege = 0;
            // Despite its name, this holds the customer's Status: 1 when the Status column is
            // non-null and 0 when it is null. A value of 1 blocks use further down.
            long lngNumLimitHDDDecvice = 0;
            //==============================================
            if (blOKforCheck == true)
            {
                // Get ค่า customer code จากไฟล์
                strCustomerCode = GetCustomerCodeFromFile();
                // An empty code comes from a missing or unreadable file, or from a blank last
                // line. It ends the check, the method returns false, and the registry string name
                // is deleted.
                if (strCustomerCode == "")
                {
                    blOKforCheck = false;
                    bCanUse = false;
                    bCanDeleteRegistry = true;
                }
            }

            // จับ error การ Get ค่าจาก หน้าเว็บ ที่จะต้อง Get ค่า Data Source ต่อไป
            if (blOKforCheck == true)
            {
                // ลอง Get ค่า Data Source
                try
                {
                    // ปิด ตัว Proxy
                    myReadFromSite.Proxy = null;

                    // ปิด cache
                    myReadFromSite.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                    // Get ค่า เริ่มต้น ที่ปลายทาง FenvoNix ใช้เก็บ Address Server As String
                    strForGetValueFromWeb = myReadFromSite.DownloadString(m_strAddressForDataSourceFenvoNixServer).Trim();

                    // คืน Recource ของ Object myReadFromSite.
                    myReadFromSite.Dispose();
                }
                catch
                {
                    // เปิดไม่ได้ไม่ต้องเช็คอะไรอีก
                    blOKforCheck = false;
                    // A failed download returns false but leaves bCanDeleteRegistry false, so the
                    // registry string name is kept for a later attempt.
                    bCanUse = false;
                }
            }

            // แปลงค่า Address ที่ Get มา ถ้าเป็นแบบ Dynamic
            if (blOKforCheck == true)
            {
                // ลองแปลงค่า Address
                try
                {
                    // เช็ค ว่า Get ค่า Address Server ได้
                    if (strForGetValueFromWeb != "")
                    {
                        // ถ้าเป็น Dynamic
                        if (strForGetValueFromWeb[0] == '[')
                        {
                            strForGetValueFromWeb = GetDataSourceIPAddress(strForGetValueFromWeb);
                        }
                    }
                }
                catch
                {
                    // From this step on, failures clear only blOKforCheck. bCanUse stays true, so
                    // the method still returns true, but m_bCanUseProgram is not set and the
                    // registry is left alone.
                    blOKforCheck = false;
                }
            }

            // เอาค่าที่ Get มาได้ นำเข้า Public Variable
            if (blOKforCheck == true)
            {
                // The resolved address is kept in the field so other members see the same data
                // source. It is then combined with the stored database name and credentials.
                m_strDataSourceFenvoNixServer = strForGetValueFromWeb;

                // สายเชื่อมต่อฐานข้อมูลหลักของระบบ
                ConnectionStringFenvoNixServer = "Data Source=" + m_strDataSourceFenvoNixServer + ";database=" + m_strDatabaseNameFenvoNixServer + ";uid=" + m_strUserNameFenvoNixServer + ";pwd=" + m_strPasswordFenvoNixServer;

                // Get Data จาก Web server ที่สำคัญดังนี้ 1. ProgramExpire 2.NumRecheckPrivilege 
                // ProgramExpire ใช้ระบุวันหมดอายุ
                // NumRecheckPrivilege ใช้ระบุจำนวนครั้ง ที่ใช้เปิดโปรแกรมผ่าน อินเตอร์เน็ต
                System.Data.SqlClient.SqlConnection cnnFenvoNixServer = new System.Data.SqlClient.SqlConnection(ConnectionStringFenvoNixServer);
                // One command object serves every query below. Its text and parameters are
                // replaced between steps, so Parameters.Clear must run before each new parameter
                // set.
                System.Data.SqlClient.SqlCommand cmdFenvoNixServer = cnnFenvoNixServer.CreateCommand();
                // Stays null until the counter update. The commit and dispose branches below test
                // it before use.
                System.Data.SqlClient.SqlTransaction transactionFenvoNixServer = null;

                if (blOKforCheck == true)
                {
                    // เปิดฐานข้อมูล Server ของ FenvoNix ได้หรือไม่
                    try
                    {
                        // A failed open ends the remaining checks. The connection is still closed
                        // after the if-chain whatever the outcome.
                        cnnFenvoNixServer.Open();
                    }
                    catch
                    {
                        blOKforCheck = false;
                    }
                }

                if (blOKforCheck == true)
                {
                    // หา CustomerID
                    try
                    {
                        // Only the first matching row is read. GetInt32 expects ID and
                        // LimitDatabaseAccess to be int columns; their values are widened to long.
                        cmdFenvoNixServer.CommandText = "SELECT Customer.ID,Customer.LimitDatabaseAccess,Customer.Status FROM Customer "
                                               + " WHERE Customer.CustomerCode = @CustomerCode";
                        cmdFenvoNixServer.Parameters.AddWithValue("@CustomerCode", strCustomerCode);

                        System.Data.SqlClient.SqlDataReader myReader = cmdFenvoNixServer.ExecuteReader();
                        lngCustomerID = 0;
                        if (myReader.Read() == true)
                        {
                            iMyShadow = myReader.GetOrdinal("ID");
                            lngCustomerID = myReader.GetInt32(iMyShadow);
                            iMyShadow = myReader.GetOrdinal("LimitDatabaseAccess");
                            lngLimitDatabaseAccess = myReader.GetInt32(iMyShadow);
                            iMyShadow = myReader.GetOrdinal("Status");
                            // A null Status means the customer is active (0). Any non-null value
                            // marks the customer as suspended (1).
                            if (myReader.IsDBNull(iMyShadow) == true)
                            {
                                lngNumLimitHDDDecvice = 0;
                            }
                            else
                            {
                                lngNumLimitHDDDecvice = 1;
                            }
                        }
                        else
                        {
                            //  ไม่พบหมายเลขนี้ในฐานข้อมูลหลักของระบบที่ server.
                        }
                        // The reader must be closed before the same connection runs the next
                        // command.
                        myReader.Close();
                    }
                    catch
                    {
                        blOKforCheck = false;
                    }
                }
                // เช็ค Status ของ Customer
                if (blOKforCheck == true)
                {
                    // A suspended customer is refused, and the registry string name is deleted.
                    if (lngNumLimitHDDDecvice == 1)
                    {
                        // Customer ถูกระงับการใช้งาน
                        blOKforCheck = false;
                        bCanUse = false;
                        bCanDeleteRegistry = true;
                    }
                }
                if (blOKforCheck == true)
                {
                    // lngCustomerID was reset to 0 before the read. It stays 0 when no row had the
                    // code, so an unknown customer is refused here.
                    if (lngCustomerID == 0)
                    {
                        // ไม่อยู่ใน List
                        blOKforCheck = false;
                        bCanUse = false;
                        bCanDeleteRegistry = true;
                    }
                }

                if (blOKforCheck == true)
                {
                    // หาข้อมูลจาก ฐานข้อมูลหลัก
                    try
                    {
                        // ActivateDataID
                        cmdFenvoNixServer.Parameters.Clear();
                        // Each LIKE '%' + @x + '%' is a substring match, so a stored value that
                        // merely contains the machine's value also matches. Null inputs become "",
                        // which matches any non-null stored value. TOP 1 keeps only one row.
                        cmdFenvoNixServer.CommandText = "SELECT TOP 1 ActivateData.ID,ActivateData.ProgramExpire,ActivateData.NumRecheckPrivilege "
                                               + "FROM ActivateData "
                                               + "WHERE ActivateData.CustomerID = " + lngCustomerID.ToString() + " "
                                               + "AND ActivateData.HDDModel LIKE '%' + @HDDModel + '%' "
                                               + "AND ActivateData.HDDInterface LIKE '%' + @HDDInterface + '%' "
                                               + "AND ActivateData.ProcessorID LIKE '%' + @ProcessorID + '%' "
                                               +"AND ActivateData.ProcessorName LIKE '%' + @ProcessorName + '%'";
                        cmdFenvoNixServer.Parameters.AddWithValue("@HDDModel", HDDModelIn ?? "");
                        cmdFenvoNixServer.Parameters.AddWithValue("@HDDInterface", HDDInterfaceTypeIn ?? "");
                        cmdFenvoNixServer.Parameters.AddWithValue("@ProcessorID", ProcessorIDIn ?? "");
                        cmdFenvoNixServer.Parameters.AddWithValue("@ProcessorName", ProcessorNameIn ?? "");
                        // เนื่องด้วย HDDSerial ของเครื่อง SCSI Storage จะ detect 
                        // แตกต่างกับ SSD , IDE Sata Hard Drive
                        // เราจะมารอเป็น เอา HDDModel มาตรวจสอบแทน  เพราะ ต้องเป็น Storage ตัวนั้น
                        if (HDDInterfaceTypeIn.Trim().ToUpper() != "SCSI")
                        {
                            // The serial condition is added only when the trimmed, upper-cased
                            // interface type is not "SCSI". For SCSI disks the model match stands
                            // alone. A null interface type throws at the Trim call, and the catch
                            // below ends the check.
                            cmdFenvoNixServer.CommandText = cmdFenvoNixServer.CommandText + " AND ActivateData.HDDSerial LIKE '%' + @HDDSerial + '%'";
                            cmdFenvoNixServer.Parameters.AddWithValue("@HDDSerial", HDDSerialNumberIn ?? "");
                        }
                        // Only records with a null Status count as active, the same rule used for
                        // Customer.
                        cmdFenvoNixServer.CommandText = cmdFenvoNixServer.CommandText + " AND ActivateData.Status IS NULL";
                        System.Data.SqlClient.SqlDataReader myReader = cmdFenvoNixServer.ExecuteReader();
                        lng_ActivateDataID = 0;

                        if (myReader.Read() == true)
                        {
                            // ID
                            iMyShadow = myReader.GetOrdinal("ID");
                            lng_ActivateDataID = myReader.GetInt32(iMyShadow);

                            // ProgramExpire
                            iMyShadow = myReader.GetOrdinal("ProgramExpire");
                            // ProgramExpire is read with no null check. A null value throws, and
                            // the catch treats it as a failed query.
                            dateExpire = myReader.GetDateTime(iMyShadow);

                            // NumRecheckPrivilege
                            iMyShadow = myReader.GetOrdinal("NumRecheckPrivilege");
                            if (myReader.IsDBNull(iMyShadow) == false)
                            {
                                lng_NumRecheckPrivilege = myReader.GetInt32(iMyShadow);
                            }
                            else
                            {
                                lng_NumRecheckPrivilege = 0;
                            }
                        }

                        myReader.Close();

                        // No active record matched this hardware, so use is refused and the
                        // registry string name is deleted.
                        if (lng_ActivateDataID == 0)
                        {
                            // ไม่อยู่ใน List
                            blOKforCheck = false;
                            bCanUse = false;
                            bCanDeleteRegistry = true;
                        }
                    }
                    catch
                    {
                        blOKforCheck = false;
                    }
                }

                // เพิ่ม ข้อมูลสำหรับการตรวจนับ ว่า user เปิดโปรแกรมทุกครั้ง ให้นับ ด้วย
                // เพือเป็น Log ตรวจสอบดูว่า ใช้งาน Program ไปกี่ครั้งและป้องกันการ  "ก๊อปปี้ support file ไปเปิดที่ หรือ อัดไปให้กับเครื่องอื่นใช้งาน"
                if (blOKforCheck==true)
                {

                    // Runs inside a transaction so the counter change is committed only when the
                    // UPDATE succeeds. For example, a stored 4 becomes 5.
                    try
                    {
                            // Open Database Transaction
                            transactionFenvoNixServer = cnnFenvoNixServer.BeginTransaction();
                            cmdFenvoNixServer.Transaction = transactionFenvoNixServer;

                            // เพิ่มจำนวนครั้งการตรวจสอบสิทธิ์
                            lng_NumRecheckPrivilege = lng_NumRecheckPrivilege + 1;
                            cmdFenvoNixServer.CommandText = "UPDATE ActivateData SET "
                                + "ActivateData.NumRecheckPrivilege = " + lng_NumRecheckPrivilege.ToString() + " "
                                + "WHERE ActivateData.ID = " + lng_ActivateDataID.ToString() + "";
                            cmdFenvoNixServer.ExecuteNonQuery();

                    }
                    catch
                    {
                        blOKforCheck = false;
                    }

                    // เช็คว่าไม่มี error ใน ทุกขั้นตอน หรือไม่ 
                    if (blOKforCheck == true)
                    {
                        // Commit Transaction
                        transactionFenvoNixServer.Commit();
                        // The transaction is cleared after commit so the rollback branch cannot
                        // touch it.
                        transactionFenvoNixServer = null;
                    }
                    else
                    {
                        // Rollback Transaction
                        if (transactionFenvoNixServer !=null)
                        {
                            // Disposing an uncommitted SqlTransaction rolls it back, so a failed
                            // UPDATE leaves the counter unchanged.
                            transactionFenvoNixServer.Dispose();
                            transactionFenvoNixServer=null;
                        }
                    }
                }




                // ปิด Database
                cnnFenvoNixServer.Close();

                // Runs only after every server step succeeded. The local file and registry mark
                // let later starts skip the web lookup, and bCanDeleteRegistry removes the string
                // name that requested this online check.
                if (blOKforCheck == true)
                {
                    // สร้างไฟล์ที่ Local Hard Drive ของ client เพื่อเป็นการประหยัดการเปิดเว็บของ user
                    SaveComputerDataToFile(dateExpire, HDDModelIn, HDDSerialNumberIn, ProcessorIDIn, ProcessorNameIn, lngLimitDatabaseAccess);

                    // สร้าง Registry Key บอกว่าใช้งานโปรแกรมได้
                    MarkRegistryCanUseProgram();

                    m_bCanUseProgram = true;
                    bCanDeleteRegistry = true;
                }
            }

            // ลบ Registry ต่าง ๆ เกี่ยวกับ ตัวแปรที่เกี่ยวกับ การตรวจเช็คสิทธิ์ของการใช้โปรแกรม
            if (bCanDeleteRegistry == true)
            {

                // ลบ Sting name ที่ใช้บอกให้เช็ค Privilege ของโปรแกรม
                DeleteStringNameFromFenvoNixRegistry(m_strRegCanCheckPrivilegeOnlineStringName);

            }

            if (blOKforCheck == true)
            {
                // Shown only on full success. Refusals and server errors show nothing from this
                // method.
                MessageBox.Show("คอมพิวเตอร์เครื่องนี้ มีสิทธิ์ในการใช้งานโปรแกรม FenvoNix"
                    ,"Access OK.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


            // Returns true on success, and also when a connection or query error cleared only
            // blOKforCheck.
            return bCanUse;
        }

        /// <summary>
        /// Opens customercode.dat relative to the current working directory with the system default
        /// encoding. Each line overwrites the last, so the trimmed last line wins: "ABC\n XYZ \n"
        /// gives "XYZ". A blank last line, or any exception, gives "".
        /// </summary>
        public string GetCustomerCodeFromFile()
        {
            StreamReader myTestFile = null;
            string strReadLine = "";
            string strReturn = "";
            bool blOK = false;
            
            // try catch 
            try
            {
                myTestFile = new StreamReader(File.OpenRead("customercode.dat") , System.Text.Encoding.Default );
                myTestFile.BaseStream.Seek(0, SeekOrigin.Begin);
                while (!myTestFile.EndOfStream)
                {
                    // Read a Line.
                    strReadLine = myTestFile.ReadLine().Trim();
                }

                // Set only after the file opened and was read, so the Close below runs only when
                // there is an open reader to close.
                blOK = true;
                // ได้รหัส Customer แล้ว
                if (strReadLine != "")
                {
                    strReturn = strReadLine.Trim();
                }
            }
            catch
            {
                // cont. to next step
            }
            // final 
            if (blOK == true)
            {
                myTestFile.Close();
            }

            return strReturn;
        }

        /// <summary>
        /// Expects input such as "[name]suffix". The hostname is the text from index 1 up to ']',
        /// or to the end if there is none. It downloads m_strAddressForCheckServerIP + hostname +
        /// ".txt" and returns the trimmed result joined to the suffix. On failure it shows a
        /// message and returns "".
        /// </summary>
        public string GetDataSourceIPAddress(string DataSourceIn)
        {

            // 1. เริ่มต้น ok = true
            bool blOK = true;

            // ตัวแปร หลัก Dynamic Web Url เก็บค่าที่ถูกแก้ไข [Hostname]
            WebClient myReadDynamicIP = new WebClient();

            // ตัว Error message
            string strErrorMessage = "";

            // ตัวแปรเก็บ Hostname
            // ตัวแปรเก็บ HostAddress
            // ตัวแปรเก็บ pt ส่วนท้าย
            string strGetHostname = "";
            string strGetIPAddress = "";
            string strGetPortHostname = "";
            string strIPAndPort1 = "";
            int iStart = 0;

            //ค้นหา [Hostname] และแกะออกมาเป็น hostname
            for (int i = 1; i < DataSourceIn.Length; i++)
            {
                if (DataSourceIn[i] == ']')
                {
                    // ถ้าเจอเครื่องหมาย ]
                    break;
                }
                else 
                {
                    strGetHostname = strGetHostname + DataSourceIn[i];
                }
            }

            // blOK is still true here, so the download always runs. Disabling the proxy and cache
            // makes each call fetch the current IP.
            if (blOK == true)
            {
                // Use the WebClient as your new HTTPWebRequest
                myReadDynamicIP.Proxy = null;

                // ปิด cache
                myReadDynamicIP.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);

                // ลอง Get ค่า Data Source
                try
                {
                    // ค่า IP ที่เก็บไว้
                    strGetIPAddress = myReadDynamicIP.DownloadString(m_strAddressForCheckServerIP + strGetHostname + ".txt");
                }
                catch
                {
                    blOK = false;
                    strErrorMessage = "ไม่สามารถ Get ค่า Dynamic IP ได้ !";

                }
            }


            // หาส่วนที่เหลือ
            if (blOK == true)
            {
                //ค้นหา [Hostname] 
                for (int i = 0; i < DataSourceIn.Length; i++)
                {
                    // Finds the first ']' so the suffix starts right after it. If there is none,
                    // iStart stays 0 and the suffix is the whole input, bracket included.
                    if (DataSourceIn[i] == ']')
                    {
                        // ถ้าเจอเครื่องหมาย ]
                        iStart = i + 1;
                        break;
                    }
                }

                // หาค่า PORT1 เช่น 1435
                for (int i = iStart; i < DataSourceIn.Length; i++)
                {
                    // Copies the rest of the input unchanged, for example ",1435" from
                    // "[abc],1435".
                    strGetPortHostname = strGetPortHostname + DataSourceIn[i];
                }


                // ต่อ Address
                strIPAndPort1 = strGetIPAddress.Trim() + strGetPortHostname;
            }

            // Get ค่าไม่ได้ แจ้ง error
            if (blOK == false)
            {
                // Callers receive an empty address on failure. CheckPrivilegeOnline then builds a
                // connection string with a blank data source.
                strIPAndPort1 = "";
                MessageBox.Show(strErrorMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return strIPAndPort1;
        }


        /// <summary>
        /// Returns 1 when a new login was created and given sysadmin, 2 when the login already
        /// exists (nothing is changed), and 0 on any error after showing its message. It connects
        /// to m_strDataSource with Windows integrated security.
        /// </summary>
        public int CreateZenviTraUser(string CreateLogIn ,string CreatePassword)
        {
            int intResult = 1;
            string strStringMaster = "Data Source=" + m_strDataSource + ";Integrated Security=SSPI";
            System.Data.SqlClient.SqlConnection cnnActiveMaster = new System.Data.SqlClient.SqlConnection(strStringMaster);
            System.Data.SqlClient.SqlCommand cmdActiveMaster = cnnActiveMaster.CreateCommand();
            System.Data.SqlClient.SqlDataReader myReader;
            string strCatchError = "";

            try
            {
                cnnActiveMaster.Open();

                // หาว่ามี Login นี้แล้วหรือไม่
                cmdActiveMaster.CommandText = "SELECT loginname FROM master.dbo.syslogins WHERE loginname = @LoginName";
                cmdActiveMaster.Parameters.AddWithValue("@LoginName", CreateLogIn);
                myReader = cmdActiveMaster.ExecuteReader();
                // Any row in master.dbo.syslogins with this name counts as an existing login.
                if (myReader.HasRows == true)
                {
                    intResult = 2;
                }

                myReader.Close();

                // CREATE LOGIN cannot take parameters, so the name is bracket-quoted with ']'
                // doubled and the password is quoted with ''' doubled. A null password becomes
                // empty. CHECK_POLICY OFF skips the Windows password policy.
                if (intResult == 1)
                {
                    // สร้าง Login
                    cmdActiveMaster.CommandText = "CREATE LOGIN [" + CreateLogIn.Replace("]", "]]") + "] WITH PASSWORD = '" + (CreatePassword ?? "").Replace("'", "''") + "', CHECK_POLICY = OFF";
                    cmdActiveMaster.ExecuteNonQuery();

                    // ให้สิทธิ์ sysadmin
                    cmdActiveMaster.CommandText = "EXEC sp_addsrvrolemember @loginame = @LoginName, @rolename = 'sysadmin'";
                    // The @LoginName parameter added for the lookup is still attached to the
                    // command, so sp_addsrvrolemember receives the same login name.
                    cmdActiveMaster.ExecuteNonQuery();
                }
            }
            catch (System.Exception ex)
            {
                intResult = 0;
                strCatchError = ex.Message;
            }

            // Runs whether or not an exception occurred, before any error message is shown.
            cnnActiveMaster.Close();

            if (intResult == 0)
            {
                MessageBox.Show(strCatchError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return intResult;

        }

        /// <summary>
        /// Works in two steps using m_strDataSource with SQL authentication. First it finds the
        /// folder of master's first file; then it creates the database with its data and log files
        /// there. It returns true only if both steps succeed; either failure shows a message and
        /// skips the rest.
        /// </summary>
        public bool CreateDatabase(string DatabaseName)
        {
            // ok true
            bool blOK = true;

            // OK สำหรับการ Check ให้ ok เป็น true ไปก่อน
            bool blOKforCheck = true;

            // Path ของไฟล์ข้อมูล
            string strDataFilePath = "";

            // สายเชื่อมต่อฐานข้อมูล
            string strConn = "";
            
            // Get ค่า Data Directory Path
            if (blOKforCheck == true)
            {
                strConn = "Data Source=" + m_strDataSource + ";database=master;uid="+m_strUserName+";pwd="+m_strPassword;

                try
                {
                    System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(strConn);
                    System.Data.SqlClient.SqlCommand cmd = cnn.CreateCommand();

                    cnn.Open();

                    // In master, sysfiles lists master's own files, so its first file name gives
                    // the server's data folder.
                    cmd.CommandText = "SELECT TOP 1 [filename] FROM [sysfiles]";
                    System.Data.SqlClient.SqlDataReader readMyreader = cmd.ExecuteReader();

                    if (readMyreader.Read() == true)
                    {
                        // Trailing spaces are trimmed so the scan below starts at the real last
                        // character of the path.
                        strDataFilePath = readMyreader.GetString(0).TrimEnd();
                    }

                    readMyreader.Close();
                    cnn.Close();

                    // Removes characters from the end until a backslash is found, keeping the
                    // backslash. "C:\X\Data\master.mdf" becomes "C:\X\Data\". Setting i to 0 ends
                    // the loop after the next decrement.
                    for (int i = strDataFilePath.Length - 1; i >= 0; i--)
                    {
                        if (strDataFilePath[i] != '\\')
                        {
                            strDataFilePath = strDataFilePath.Remove(i, 1);
                        }
                        else
                        {
                            i = 0;
                        }
                    }

                    if (strDataFilePath == "")
                    {
                        // Used when the query returned no row or the path had no backslash, which
                        // empties the string.
                        strDataFilePath = @"C:\Program Files\Microsoft SQL Server\MSSQL\Data\";
                    }

                }
                catch (System.Exception exCreateNewDatabase)
                {
                    blOK = false;
                    blOKforCheck = false;
                    MessageBox.Show(exCreateNewDatabase.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            // สร้าง database
            if (blOKforCheck == true)
            {
                // No database is named here, so the batch runs in the login's default database.
                // CREATE DATABASE does not depend on it.
                strConn = "Data Source=" + m_strDataSource + ";uid=" + m_strUserName + ";pwd=" + m_strPassword;

                try
                {
                    System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(strConn);
                    System.Data.SqlClient.SqlCommand cmd = cnn.CreateCommand();

                    // ชื่อ database สำหรับใช้ใน [ ] และใน ' '
                    string strNameInBracket = DatabaseName.Replace("]", "]]");
                    // Doubling ']' keeps the name valid inside [ ], and doubling ''' keeps it
                    // valid inside string literals. The two forms are used in different parts of
                    // the batch.
                    string strNameInQuote = DatabaseName.Replace("'", "''");

                    cnn.Open();

                    // A single batch creates the database, with a "Shop" name giving "Shop.mdf"
                    // and "Shop_1.ldf" in the folder found above, and Thai_CI_AS collation. It
                    // disables full-text only where full-text is installed, then sets each
                    // database option. An error part-way through may leave the database created
                    // but not fully configured.
                    cmd.CommandText = "CREATE DATABASE [" + strNameInBracket + "] ON PRIMARY "
+ "( NAME = '" + strNameInQuote + "_Data', FILENAME = '" + strDataFilePath + strNameInQuote + ".mdf' , SIZE = 5120KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%) "
+"LOG ON "
+"( NAME = '" + strNameInQuote + "_Log', FILENAME = '" + strDataFilePath + strNameInQuote + "_1.ldf' , SIZE = 5696KB , MAXSIZE = UNLIMITED, FILEGROWTH = 10%) "
+"COLLATE Thai_CI_AS  "
+"IF (1 = FULLTEXTSERVICEPROPERTY('IsFullTextInstalled')) "
+"begin "
+"EXEC [" + strNameInBracket + "].[dbo].[sp_fulltext_database] @action = 'disable' "
+"end "
+"ALTER DATABASE [" + strNameInBracket + "] SET ANSI_NULL_DEFAULT OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET ANSI_NULLS OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET ANSI_PADDING OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET ANSI_WARNINGS OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET ARITHABORT OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET AUTO_CLOSE ON  "
+"ALTER DATABASE [" + strNameInBracket + "] SET AUTO_CREATE_STATISTICS ON  "
+"ALTER DATABASE [" + strNameInBracket + "] SET AUTO_SHRINK ON  "
+"ALTER DATABASE [" + strNameInBracket + "] SET AUTO_UPDATE_STATISTICS ON  "
+"ALTER DATABASE [" + strNameInBracket + "] SET CURSOR_CLOSE_ON_COMMIT OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET CURSOR_DEFAULT GLOBAL    "
+"ALTER DATABASE [" + strNameInBracket + "] SET CONCAT_NULL_YIELDS_NULL OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET NUMERIC_ROUNDABORT OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET QUOTED_IDENTIFIER OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET RECURSIVE_TRIGGERS OFF  "
+"ALTER DATABASE [" + strNameInBracket + "] SET READ_WRITE  "
+"ALTER DATABASE [" + strNameInBracket + "] SET RECOVERY SIMPLE  "
+"ALTER DATABASE [" + strNameInBracket + "] SET MULTI_USER  "
+"ALTER DATABASE [" + strNameInBracket + "] SET TORN_PAGE_DETECTION ON  ";
                    cmd.ExecuteNonQuery();
                
                    cnn.Close();
                }
                catch (System.Exception exCreateNewDatabase)
                {
                    blOK = false;
                    blOKforCheck = false;
                    MessageBox.Show(exCreateNewDatabase.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }


            // True only when the folder lookup and the create batch both completed without an
            // exception.
            return blOK;
        }
        
    }
}
