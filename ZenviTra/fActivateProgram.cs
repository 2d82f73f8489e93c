/*
 * Runs a two-step licence activation dialog for a customer code. CheckCustomer downloads the
 * server address over HTTP, builds the SQL Server connection string on the shared myClass, reads
 * the customer's remaining counts and moves m_iCheckCustomerAndActivateStatus to 1 so the main
 * button switches from checking to activating. ATVSBS and RATVSBS then reuse that connection
 * string. Each reads the WAN address and disk data, re-reads the customer row, and in one
 * transaction adds an ActivateData row and lowers the matching remaining count. Only after the
 * commit do they write the ALPA file, computer data, registry values and customercode.dat, and
 * then they close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net;
using System.IO;

namespace ZenviTra
{
    public partial class fActivateProgram : Form
    {
        #region Variable
        
        /// <summary>
        /// The caller must assign this before any button is clicked. Every step reads addresses,
        /// file names and the connection string from it, and activation writes its results back
        /// into it.
        /// </summary>
        public MyClass myClass;
        /// <summary>
        /// Only 0 and 1 are ever assigned in this file. CheckCustomer sets it to 1 after a
        /// successful lookup, and from then on the same button runs ATVSBS instead of a second
        /// lookup.
        /// </summary>
        int m_iCheckCustomerAndActivateStatus = 0;// 0=Not Check Yet. 1=Check Valid OK already. 2=Check Valid False

        #endregion

        #region Constructor
        
        public fActivateProgram()
        {
            InitializeComponent();
        }

        #endregion

        #region Program Load/Exit

        /// <summary>
        /// Wired to the form's Load event but does nothing. Nothing here reads myClass until a
        /// button is pressed.
        /// </summary>
        private void ActivateProgram_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer also gives this button DialogResult Cancel, so a modal caller sees Cancel
        /// when the form closes here.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dispatches on the state field. A press in state 0 looks the customer up, and a press in
        /// state 1 activates. CheckCustomer leaves the state at 0 on failure, so the user can
        /// correct the code and press again.
        /// </summary>
        private void btCheckCustomerAndActivate_Click(object sender, EventArgs e)
        {
            if (m_iCheckCustomerAndActivateStatus == 0)
            {
                //Check Customer
                this.CheckCustomer();
            }
            else if (m_iCheckCustomerAndActivateStatus == 1)
            {
                // Reached only after CheckCustomer has built ConnectionStringFenvoNixServer, which
                // ATVSBS opens without rebuilding it.
                this.ATVSBS();
            }
        }

        /// <summary>
        /// The Reactivate button starts hidden. Only CheckCustomer shows it, and only when
        /// reactivations remain, so the connection string is already built when this runs.
        /// </summary>
        private void btReactivate_Click(object sender, EventArgs e)
        {
            this.RATVSBS();
        }

        #endregion
        
        #region Save Customer Code, Activate Information To MDB File

        /// <summary>
        /// Normalises the code in place so the lookup, the locked textbox and the saved file all
        /// use one form. For example, " ab12 " becomes " AB12": trailing whitespace is dropped and
        /// letters are uppercased, but leading spaces are kept.
        /// </summary>
        private void MakeTrueValue()
        {
            this.tbCustomerCode.Text = this.tbCustomerCode.Text.TrimEnd().ToUpper();
        }

        /// <summary>
        /// Validates the typed code, resolves the server address, reads the customer row and
        /// prepares the form for activation. Each stage runs only while bCheckProcessSuccess is
        /// still true. The first failure records the message that is shown once at the end.
        /// </summary>
        private void CheckCustomer()
        {
            SqlConnection cnnFenvoNixServer;
            SqlCommand cmdFenvoNixServer;
            SqlDataReader sqlReader;
            
            bool bCheckProcessSuccess = true;
            string strErrorMessage = "";
            
            int iOrdinal;
            string strCustomerName = "";
            Int32 i32ActivateRemain = 0;
            Int32 i32ReactivateRemain = 0;

            // Set only when no matching customer row is found. That case closes the dialog after
            // the message, while empty input and connection or query errors leave it open for
            // another try.
            bool bShowActivateError = false;

            WebClient webClient = new WebClient();

            // Normalising first means that input made only of trailing whitespace is caught by the
            // empty check below.
            MakeTrueValue();

            this.Cursor = Cursors.WaitCursor;


            #region Check In Textbox And File

            //Check In Textbox
            if (bCheckProcessSuccess)
            {
                if (this.tbCustomerCode.Text == "")
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = "กรุณาใส่ รหัสลูกค้า ก่อนกดปุ่ม Check Customer !";
                }
            }

            #endregion

            #region First Check Connection
            string strIPAddress = "";

            if (bCheckProcessSuccess)
            {
                try
                {
                    // Any download failure is swallowed here, and strIPAddress stays empty. No
                    // error message is set at this point, so a bad address only shows up later
                    // when the connection fails to open.
                    strIPAddress = webClient.DownloadString(this.myClass.m_strAddressForDataSourceFenvoNixServer).Trim(); // Check What is current IP Address Datasource Server
                }
                catch
                {
                }
            }

            // The client is released straight after its single download, before any database work
            // starts.
            if(webClient != null)
            {
                webClient.Dispose();
            }

            if (bCheckProcessSuccess)
            {
                if (strIPAddress != "")
                {
                    // A reply whose first character is '[' goes through GetDataSourceIPAddress for
                    // conversion; any other reply is used as the address directly. The empty check
                    // before it keeps the index from running past an empty string.
                    if (strIPAddress[0] == '[')
                    {
                        strIPAddress = this.myClass.GetDataSourceIPAddress(strIPAddress);
                    }
                }
            }

            if (bCheckProcessSuccess)
            {
                this.myClass.m_strDataSourceFenvoNixServer = strIPAddress;
                // Stored on myClass so that ATVSBS and RATVSBS can open the same server later
                // without repeating the address download.
                this.myClass.ConnectionStringFenvoNixServer = "Data Source=" + this.myClass.m_strDataSourceFenvoNixServer + ";database=" + this.myClass.m_strDatabaseNameFenvoNixServer + ";uid=" + this.myClass.m_strUserNameFenvoNixServer + ";pwd=" + this.myClass.m_strPasswordFenvoNixServer;

                cnnFenvoNixServer = new SqlConnection(this.myClass.ConnectionStringFenvoNixServer);
                cmdFenvoNixServer = cnnFenvoNixServer.CreateCommand();

                #region Check Some Data

                if (bCheckProcessSuccess)
                {
                    // Opening is kept apart from the query so that a failed open gets its own
                    // fixed message instead of the raw exception text.
                    try
                    {
                        //Open Connection
                        cnnFenvoNixServer.Open();
                    }
                    catch
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                    }
                }


                if (bCheckProcessSuccess)
                {
                    try
                    {
                        // Matches only rows whose Status is NULL, so a code whose row has a Status
                        // set is reported the same way as an unknown code. The code is sent as a
                        // parameter, not spliced into the SQL.
                        cmdFenvoNixServer.CommandText = "SELECT RTRIM(Customer.Name) AS 'CustomerName',Customer.ActivateRemain,Customer.ReactivateRemain FROM Customer WHERE Customer.CustomerCode = @CustomerCode AND Customer.Status IS NULL";
                        cmdFenvoNixServer.Parameters.AddWithValue("@CustomerCode", this.tbCustomerCode.Text);

                        sqlReader = cmdFenvoNixServer.ExecuteReader();

                        // Only the first matching row is read. The counts stay 0 and the name
                        // stays empty unless a row is found.
                        if (sqlReader.Read())
                        {
                            iOrdinal = sqlReader.GetOrdinal("CustomerName");
                            strCustomerName = sqlReader.GetString(iOrdinal).TrimEnd();

                            iOrdinal = sqlReader.GetOrdinal("ActivateRemain");
                            i32ActivateRemain = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("ReactivateRemain");
                            i32ReactivateRemain = sqlReader.GetInt32(iOrdinal);
                        }
                        else
                        {
                            bCheckProcessSuccess = false;
                            strErrorMessage = "ไม่พบรหัสลูกค้าที่ป้อน โปรแกรมไม่สามารถทำรายการต่อได้ !";
                            bShowActivateError = true;
                        }

                        sqlReader.Close();

                    }
                    catch (Exception ex)
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = ex.Message;
                    }
                }

                // Runs on every path inside this block, including when Open failed. Closing a
                // connection that never opened is allowed.
                cnnFenvoNixServer.Close();
                #endregion
            } // end if (bCheckProcessSuccess)

            #endregion

            #region Continue Check Some Data

            if (bCheckProcessSuccess)
            {
                // Shows the name and the activation count. The reactivation line is added only
                // when that count is above zero.
                this.lbCustomerDetail.Text = "ชื่อลูกค้า : " + strCustomerName + "\nสิทธิ์ในการ Activate = " + i32ActivateRemain.ToString() + " ครั้ง";
                
                if(i32ReactivateRemain > 0)
                {
                    lbCustomerDetail.Text += "\nสิทธิ์ที่เคยถอดไว้ = " + i32ReactivateRemain.ToString() + " ครั้ง";
                }
                
                // Locking the textbox keeps the checked code the same as the one ATVSBS and
                // RATVSBS later query and save.
                this.tbCustomerCode.Enabled = false;

                this.btCheckCustomerAndActivate.Text = "&Activate";
                this.btCheckCustomerAndActivate.BackColor = Color.Lime;

                // From here on, the next press of the main button runs ATVSBS.
                this.m_iCheckCustomerAndActivateStatus = 1;

                // For example, ActivateRemain 0 with ReactivateRemain 2 disables Activate but
                // shows Reactivate, so only reactivation is still possible.
                if(i32ActivateRemain == 0)
                {
                    btCheckCustomerAndActivate.Enabled = false;
                }

                if (i32ReactivateRemain > 0)
                {
                    btReactivate.Visible = true;
                }
            }


            #endregion



            // The cursor is reset before any message box, so the wait cursor does not stay up
            // while the box is open.
            this.Cursor = Cursors.Default;

            //If some error
            if (!bCheckProcessSuccess)
            {
                // Clears any detail text left from an earlier lookup, so the label does not
                // describe a customer that failed this time.
                this.lbCustomerDetail.Text = "";
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                if (bShowActivateError)
                {
                    Close();
                }
            }


        }

        /// <summary>
        /// Performs one activation. It reads the WAN address and disk data, rejects virtual-machine
        /// disks, re-reads the customer row with the server clock, then inserts an ActivateData row
        /// and updates the customer's counts in one transaction. After the commit it writes the
        /// local licence data. The form closes at the end on every path.
        /// </summary>
        private void ATVSBS()
        {
            SqlConnection cnnFenvoNixServer = new SqlConnection(this.myClass.ConnectionStringFenvoNixServer);
            SqlCommand cmdFenvoNixServer = cnnFenvoNixServer.CreateCommand();
            SqlTransaction traActivateCheck = null;
            SqlDataReader sqlReader;

            #region Variable

            bool bCheckProcessSuccess = true;
            string strErrorMessage = "";

            int iOrdinal;

            Int32 i32CustomerID = 0;
            string strIPAddress = "";
            string strALPA = "";
            Int32 i32ActivateRemain = 0;
            Int32 i32TotalActivate = 0;

            string strHDDModel = "";
            string strHDDInterface = "";
            string strHDDSerial = "";
            string strDiskDriveWMIPath = "";
            string strDiskDriveWMIName = "";
            string[] a_strALPA = null;

            WebClient webClient = new WebClient();

            Int32 i32ProgramExpireDay = 0;
            // A placeholder ten years before now. The expiry is computed from the server's clock
            // once the row has been read.
            DateTime dtmActivateProgramExpireDate = DateTime.Now.AddYears(-10);
            DateTime dtmServerDateTime = DateTime.Now.AddYears(-10);
            long uActivateID = 0;
            long uCanReactivateProgram = 0;
            // These defaults matter only if the row is never read, and in that case nothing is
            // saved.
            long uLimitDatabaseAccess = 1;
            long uAutoCheckGenuine = 0;
            
            #endregion

            this.Cursor = Cursors.WaitCursor;



            #region Check In File and Textbox

            if (bCheckProcessSuccess)
            {
                //Check Current IP Address
                try
                {
                    // Tries the first address service, then the second only if the first throws.
                    // The error message is set only when both fail; a success on the second try
                    // resets the flag to true.
                    strIPAddress = webClient.DownloadString(this.myClass.m_strAddressForCheckCurrentIP).Trim(); // Check What is current IP Address
                }
                catch
                {
                    bCheckProcessSuccess = false;
                }

                if(bCheckProcessSuccess == false)
                {
                    try
                    {
                        strIPAddress = webClient.DownloadString(this.myClass.m_strAddressForCheckCurrentIP2).Trim(); // Check What is current IP Address
                        bCheckProcessSuccess = true;
                    }
                    catch
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = "Cannot read current WAN IP Address !";
                    }
                }


                // Released once the address lookup is finished, whichever service answered.
                if(webClient != null)
                {
                    webClient.Dispose();
                }

            }


            //Get current computer data
            if (bCheckProcessSuccess)
            {
                // GetHDDData returning 0 counts as failure. Its outputs give the disk model,
                // interface, serial and the two WMI strings that are stored on the server and
                // saved locally.
                if (this.myClass.GetHDDData(out strHDDModel, out strHDDInterface, out strHDDSerial, out strDiskDriveWMIPath, out strDiskDriveWMIName, out a_strALPA, "", "") == 0)
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = "Cannot get computer data!";
                }
            }

            //Check By VMWare
            if (bCheckProcessSuccess)
            {
                // The model is compared in lower case, so "VBox" or "VMware" in any casing
                // matches. Any one of the listed substrings refuses activation.
                if (strHDDModel.ToLower().Contains("vmware") || strHDDModel.ToLower().Contains("vbox") || strHDDModel.ToLower().Contains("virtual") || strHDDModel.ToLower().Contains("parallels") || true == strHDDModel.ToLower().Contains("virtual"))
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = "Not allow to install program on simulation Windows !";
                }
            }
            #endregion


            #region Check Some Data

            if (bCheckProcessSuccess)
            {
                if (bCheckProcessSuccess)
                {
                    try
                    {
                        //Open Connection
                        cnnFenvoNixServer.Open();
                    }
                    catch
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                    }
                }

                

                if (bCheckProcessSuccess)
                {
                    try
                    {
                        // The row is read again rather than trusting the counts CheckCustomer
                        // showed, so the current server values decide. GetDate() supplies the
                        // server's clock for the expiry date instead of the local clock.
                        cmdFenvoNixServer.CommandText = "SELECT Customer.ID,RTRIM(Customer.ALPA) AS 'ALPA',Customer.ActivateRemain,Customer.TotalActivate,Customer.ProgramExpire,Customer.LimitDatabaseAccess,Customer.AutoCheckGenuine,Customer.CanReactivate,GetDate() AS 'ServerDateTime' FROM Customer WHERE Customer.CustomerCode = @CustomerCode AND Customer.Status IS NULL";
                        cmdFenvoNixServer.Parameters.AddWithValue("@CustomerCode", this.tbCustomerCode.Text);

                        sqlReader = cmdFenvoNixServer.ExecuteReader();

                        if (sqlReader.Read())
                        {
                            iOrdinal = sqlReader.GetOrdinal("ID");
                            i32CustomerID = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("ALPA");
                            strALPA = sqlReader.GetString(iOrdinal).TrimEnd();

                            iOrdinal = sqlReader.GetOrdinal("ActivateRemain");
                            i32ActivateRemain = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("TotalActivate");
                            i32TotalActivate = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("ProgramExpire");
                            i32ProgramExpireDay = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("LimitDatabaseAccess");
                            uLimitDatabaseAccess = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("AutoCheckGenuine");
                            uAutoCheckGenuine = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("CanReactivate");
                            uCanReactivateProgram = sqlReader.GetInt32(iOrdinal);
                            
                            iOrdinal = sqlReader.GetOrdinal("ServerDateTime");
                            dtmServerDateTime = sqlReader.GetDateTime(iOrdinal);
                        }
                        else
                        {
                            bCheckProcessSuccess = false;
                            strErrorMessage = "ไม่พบรหัสลูกค้าที่ป้อน โปรแกรมไม่สามารถทำรายการต่อได้ !";
                        }

                        sqlReader.Close();

                    }
                    catch (Exception ex)
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = ex.Message;
                    }
                }

                if (bCheckProcessSuccess)
                { 
                    // When no activations remain, the connection string on myClass is overwritten
                    // and the form drops its myClass reference. Setting the flag to false keeps
                    // the commit block, the only later code that uses myClass, from running.
                    if (i32ActivateRemain == 0)
                    {
                        this.myClass.ConnectionStringFenvoNixServer = "for...";
                        this.myClass = null;
                        bCheckProcessSuccess = false;
                        strErrorMessage = "ไม่สามารถ Activate ได้!\nเนื่องจากสิทธิ์ในการ Activate = 0 (ไม่เหลือแล้ว)";
                    }

                }



            }
            #endregion

            #region Do Main Process
            if (bCheckProcessSuccess)
            {
                // Adjusted locally and written back by the UPDATE below. For example, remaining 3
                // and total 7 become 2 and 8.
                i32ActivateRemain--;
                i32TotalActivate++;
                // For example, a ProgramExpire of 365 puts the expiry 365 days after the server
                // time that was just read.
                dtmActivateProgramExpireDate = dtmServerDateTime.AddDays(i32ProgramExpireDay);
                
                try
                {
                    // The transaction starts here so that the ID lookup, the insert and the update
                    // commit or roll back together.
                    traActivateCheck = cnnFenvoNixServer.BeginTransaction();
                    cmdFenvoNixServer.Transaction = traActivateCheck;
                    
                    cmdFenvoNixServer.CommandText = "SELECT MAX(ID) FROM ActivateData";

                    sqlReader = cmdFenvoNixServer.ExecuteReader();

                    // MAX over an empty table returns one NULL row, so the ID stays 1. Otherwise
                    // it is one above the highest, so 41 gives 42.
                    uActivateID = 1;

                    if (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            uActivateID = 1 + sqlReader.GetInt32(0);
                        }
                    }
                    sqlReader.Close();

                    // The expiry is written as month-day-year without zero padding, so the third
                    // day of the fourth month is written "4-3-" followed by the year. The two WMI
                    // strings go into the ProcessorID and ProcessorName columns.
                    cmdFenvoNixServer.CommandText = "INSERT INTO ActivateData(ID,CustomerID,ProgramExpire,IPAddress,HDDModel,HDDInterface,HDDSerial,ProcessorID,ProcessorName,CTime,UTime) VALUES(" + uActivateID.ToString() + "," + i32CustomerID.ToString() + ",'" + dtmActivateProgramExpireDate.Month.ToString() + "-" + dtmActivateProgramExpireDate.Day.ToString() + "-" + dtmActivateProgramExpireDate.Year.ToString() + "',@IPAddress,@HDDModel,@HDDInterface,@HDDSerial,@ProcessorID,@ProcessorName,GetDate(),GetDate())";
                    // Removes the @CustomerCode parameter left over from the earlier SELECT before
                    // the insert's own parameters are added.
                    cmdFenvoNixServer.Parameters.Clear();
                    cmdFenvoNixServer.Parameters.AddWithValue("@IPAddress", strIPAddress ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@HDDModel", strHDDModel ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@HDDInterface", strHDDInterface ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@HDDSerial", strHDDSerial ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@ProcessorID", strDiskDriveWMIPath ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@ProcessorName", strDiskDriveWMIName ?? "");
                    cmdFenvoNixServer.ExecuteNonQuery();

                    // The new counts and the customer ID are placed into the SQL text directly, so
                    // the parameters are cleared and this command runs without any.
                    cmdFenvoNixServer.CommandText = "UPDATE Customer SET ActivateRemain = " + i32ActivateRemain.ToString() + ",TotalActivate = " + i32TotalActivate.ToString() + ",UTime = GetDate() WHERE Customer.ID = " + i32CustomerID.ToString();
                    cmdFenvoNixServer.Parameters.Clear();
                    cmdFenvoNixServer.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = ex.Message;
                }
            }
            #endregion


            #region Commit To Customer DB
            // The commit comes before any local write, so licence files and registry values are
            // produced only after the server has recorded the activation.
            if (bCheckProcessSuccess)
            {
                traActivateCheck.Commit();
                traActivateCheck = null;
                
                String[] saALPA = null;
                
                long uALPANumber = 0;

                // For example, "12-0-x-7" splits into four parts. "x" cannot be converted and
                // becomes 0, so only 12 and 7 are written, each as a 4-byte integer.
                saALPA = strALPA.Split('-');

                // FileMode.Create truncates any existing file, so the file holds only the numbers
                // from this activation.
                FileStream fsALPA = new FileStream(this.myClass.m_strALPAFileName, FileMode.Create);

                BinaryWriter bwALPA = new BinaryWriter(fsALPA);

                for (int i = 0; i < saALPA.Length; i++)
                {
                    try
                    {
                        uALPANumber = Convert.ToInt32(saALPA[i].Trim());
                    }
                    catch
                    {
                        uALPANumber = 0;
                    }

                    // Zero, negative and unparseable parts are skipped, so the file can be shorter
                    // than the number of dash-separated parts.
                    if (uALPANumber > 0)
                    {
                        bwALPA.Write(Convert.ToInt32(uALPANumber));
                    }
                }

                bwALPA.Close();
                fsALPA.Close();


                //Save Program Information in this case
                this.myClass.m_strCustomerCode = this.tbCustomerCode.Text;

                // Passes on the expiry computed from server time, the disk data and the
                // LimitDatabaseAccess value read from the customer row.
                this.myClass.SaveComputerDataToFile(dtmActivateProgramExpireDate, strHDDModel, strHDDSerial, strDiskDriveWMIPath, strDiskDriveWMIName, uLimitDatabaseAccess);

                //Save Data In Registry
                this.myClass.MarkRegistryCanUseProgram();

                //Save Customercode file
                this.SaveCustomerCodeToFile();


                // A value of 1 writes "1" under the can-reactivate name. Any other value deletes
                // that name and also clears the in-memory flag on myClass.
                if (uCanReactivateProgram == 1)
                {
                    this.myClass.SaveStringValueToFenvoNixRegistry(this.myClass.m_strRegCanReactivateStringName, "1");
                }
                else
                {
                    this.myClass.DeleteStringNameFromFenvoNixRegistry(this.myClass.m_strRegCanReactivateStringName);
                    this.myClass.m_bCanReactivateProgram = false;
                }

                // Same pattern as the one above, but there is no in-memory flag to clear here.
                if (uAutoCheckGenuine == 1)
                {
                    this.myClass.SaveStringValueToFenvoNixRegistry(this.myClass.m_strRegAutoCheckGenuineStringName, "1");
                }
                else
                {
                    this.myClass.DeleteStringNameFromFenvoNixRegistry(this.myClass.m_strRegAutoCheckGenuineStringName);

                }


                
            }
            else
            {
                // The transaction is null when the failure came before BeginTransaction.
                // Otherwise, disposing it without a commit rolls back the insert and update if one
                // of them failed partway.
                if (traActivateCheck != null)
                {
                    traActivateCheck.Dispose();
                    traActivateCheck = null;
                }
            }

            // Closes the connection on both the success and the failure paths.
            cnnFenvoNixServer.Close();
            #endregion

            this.Cursor = Cursors.Default;

            #region Report Success
            if (bCheckProcessSuccess)
            {
                MessageBox.Show("Activate Success.", "Activate Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion


            //If some error
            if (!bCheckProcessSuccess)
            {
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Closes on success and on failure alike, so each opening of the dialog allows only
            // one activation attempt.
            this.Close();
        }

        /// <summary>
        /// Mirrors ATVSBS but spends ReactivateRemain and raises TotalReactivate instead of the
        /// activation counts. It tags the ActivateData row with a fixed comment and leaves
        /// m_strCustomerCode on myClass unchanged. Like ATVSBS, it commits before writing local
        /// data and closes the form at the end.
        /// </summary>
        private void RATVSBS()
        {
            SqlConnection cnnFenvoNixServer = new SqlConnection(this.myClass.ConnectionStringFenvoNixServer);
            SqlCommand cmdFenvoNixServer = cnnFenvoNixServer.CreateCommand();
            SqlTransaction traReactivateCheck = null;
            SqlDataReader sqlReader;

            #region Variable

            bool bCheckProcessSuccess = true;
            string strErrorMessage = "";

            int iOrdinal;

            Int32 i32CustomerID = 0;
            string strIPAddress = "";
            string strALPA = "";
            Int32 i32ReactivateRemain = 0;
            Int32 i32TotalReactivate = 0;

            string strHDDModel = "";
            string strHDDInterface = "";
            string strHDDSerial = "";
            string strDiskDriveWMIPath = "";
            string strDiskDriveWMIName = "";
            string[] a_strALPA = null;

            WebClient webClient = new WebClient();

            Int32 i32ProgramExpireDay = 0;
            DateTime dtmActivateProgramExpireDate = DateTime.Now.AddYears(-10);
            DateTime dtmServerDateTime = DateTime.Now.AddYears(-10);
            long uActivateID = 0;
            long uCanReactivateProgram = 0;
            long uLimitDatabaseAccess = 1;
            long uAutoCheckGenuine = 0;

            #endregion

            this.Cursor = Cursors.WaitCursor;



            #region Check In File and Textbox

            if (bCheckProcessSuccess)
            {
                //Check Current IP Address
                try
                {
                    // Same two-service fallback as ATVSBS. The error message is set only when both
                    // downloads fail.
                    strIPAddress = webClient.DownloadString(this.myClass.m_strAddressForCheckCurrentIP).Trim(); // Check What is current IP Address
                }
                catch
                {
                    bCheckProcessSuccess = false;
                }

                if (bCheckProcessSuccess == false)
                {
                    try
                    {
                        strIPAddress = webClient.DownloadString(this.myClass.m_strAddressForCheckCurrentIP2).Trim(); // Check What is current IP Address
                        bCheckProcessSuccess = true;
                    }
                    catch
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = "Cannot read current WAN IP Address !";
                    }
                }


                if (webClient != null)
                {
                    webClient.Dispose();
                }

            }


            //Get current computer data
            if (bCheckProcessSuccess)
            {
                // A return of 0 counts as failure, as it does in ATVSBS.
                if (this.myClass.GetHDDData(out strHDDModel, out strHDDInterface, out strHDDSerial, out strDiskDriveWMIPath, out strDiskDriveWMIName, out a_strALPA, "", "") == 0)
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = "Cannot get computer data!";
                }
            }

            //Check By VMWare
            if (bCheckProcessSuccess)
            {
                // Only "vmware" is checked here, so models matching only the other substrings that
                // ATVSBS refuses are accepted by reactivation.
                if (strHDDModel.ToLower().Contains("vmware"))
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = "Not allow to install program on simulation Windows !";
                }
            }
            #endregion


            #region Check Some Data

            if (bCheckProcessSuccess)
            {
                if (bCheckProcessSuccess)
                {
                    try
                    {
                        //Open Connection
                        cnnFenvoNixServer.Open();
                    }
                    catch
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = "ไม่สามารถเชื่อมต่อไปยังเครื่อง Sever FenvoNix ได้ !\nอาจเป็นเพราะ ไม่อยู่ในเวลาทำการ หรือไม่ก็ Server กำลัง Restart\nกรุณาลองใหม่ภายหลัง !";
                    }
                }



                if (bCheckProcessSuccess)
                {
                    try
                    {
                        // Reads the reactivation columns instead of the activation ones, with the
                        // same Status filter and parameter as the other lookups.
                        cmdFenvoNixServer.CommandText = "SELECT Customer.ID,RTRIM(Customer.ALPA) AS 'ALPA',Customer.ProgramExpire,Customer.AutoCheckGenuine,Customer.CanReactivate,Customer.LimitDatabaseAccess,Customer.ReactivateRemain,Customer.TotalReactivate,GetDate() AS 'ServerDateTime' FROM Customer WHERE Customer.CustomerCode = @CustomerCode AND Customer.Status IS NULL";
                        cmdFenvoNixServer.Parameters.AddWithValue("@CustomerCode", this.tbCustomerCode.Text);

                        sqlReader = cmdFenvoNixServer.ExecuteReader();

                        if (sqlReader.Read())
                        {
                            iOrdinal = sqlReader.GetOrdinal("ID");
                            i32CustomerID = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("ALPA");
                            strALPA = sqlReader.GetString(iOrdinal).TrimEnd();

                            iOrdinal = sqlReader.GetOrdinal("ProgramExpire");
                            i32ProgramExpireDay = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("LimitDatabaseAccess");
                            uLimitDatabaseAccess = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("AutoCheckGenuine");
                            uAutoCheckGenuine = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("CanReactivate");
                            uCanReactivateProgram = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("ReactivateRemain");
                            i32ReactivateRemain = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("TotalReactivate");
                            i32TotalReactivate = sqlReader.GetInt32(iOrdinal);

                            iOrdinal = sqlReader.GetOrdinal("ServerDateTime");
                            dtmServerDateTime = sqlReader.GetDateTime(iOrdinal);
                        }
                        else
                        {
                            bCheckProcessSuccess = false;
                            strErrorMessage = "ไม่พบรหัสลูกค้าที่ป้อน โปรแกรมไม่สามารถทำรายการต่อได้ !";
                        }

                        sqlReader.Close();

                    }
                    catch (Exception ex)
                    {
                        bCheckProcessSuccess = false;
                        strErrorMessage = ex.Message;
                    }
                }

                if (bCheckProcessSuccess)
                {
                    // Handled like the zero-activation case in ATVSBS. myClass is dropped, and the
                    // flag keeps the commit block from using it.
                    if (i32ReactivateRemain == 0)
                    {
                        this.myClass.ConnectionStringFenvoNixServer = "haha";
                        this.myClass = null;
                        bCheckProcessSuccess = false;
                        strErrorMessage = "ไม่สามารถ Reactivate ได้!\nเนื่องจากสิทธิ์ในการ Reactivate = 0 (ไม่เหลือแล้ว)";
                    }

                }



            }
            #endregion

            #region Do Main Process
            if (bCheckProcessSuccess)
            {
                // For example, reactivate remaining 2 and total 1 become 1 and 2.
                i32ReactivateRemain--;
                i32TotalReactivate++;
                dtmActivateProgramExpireDate = dtmServerDateTime.AddDays(i32ProgramExpireDay);

                try
                {
                    traReactivateCheck = cnnFenvoNixServer.BeginTransaction();
                    cmdFenvoNixServer.Transaction = traReactivateCheck;

                    cmdFenvoNixServer.CommandText = "SELECT MAX(ID) FROM ActivateData";

                    sqlReader = cmdFenvoNixServer.ExecuteReader();

                    uActivateID = 1;

                    if (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            uActivateID = 1 + sqlReader.GetInt32(0);
                        }
                    }
                    sqlReader.Close();

                    // Same insert as ATVSBS plus a fixed Comment value, which marks this row as a
                    // reactivation in the shared ActivateData table.
                    cmdFenvoNixServer.CommandText = "INSERT INTO ActivateData(ID,CustomerID,ProgramExpire,IPAddress,HDDModel,HDDInterface,HDDSerial,ProcessorID,ProcessorName,Comment,CTime,UTime) VALUES(" + uActivateID.ToString() + "," + i32CustomerID.ToString() + ",'" + dtmActivateProgramExpireDate.Month.ToString() + "-" + dtmActivateProgramExpireDate.Day.ToString() + "-" + dtmActivateProgramExpireDate.Year.ToString() + "',@IPAddress,@HDDModel,@HDDInterface,@HDDSerial,@ProcessorID,@ProcessorName,'[Auto Comment] ลูกค้า Reactivate',GetDate(),GetDate())";
                    cmdFenvoNixServer.Parameters.Clear();
                    cmdFenvoNixServer.Parameters.AddWithValue("@IPAddress", strIPAddress ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@HDDModel", strHDDModel ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@HDDInterface", strHDDInterface ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@HDDSerial", strHDDSerial ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@ProcessorID", strDiskDriveWMIPath ?? "");
                    cmdFenvoNixServer.Parameters.AddWithValue("@ProcessorName", strDiskDriveWMIName ?? "");
                    cmdFenvoNixServer.ExecuteNonQuery();

                    cmdFenvoNixServer.CommandText = "UPDATE Customer SET ReactivateRemain = " + i32ReactivateRemain.ToString() + ",TotalReactivate = " + i32TotalReactivate.ToString() + ",UTime = GetDate() WHERE Customer.ID = " + i32CustomerID.ToString();
                    cmdFenvoNixServer.Parameters.Clear();
                    cmdFenvoNixServer.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    bCheckProcessSuccess = false;
                    strErrorMessage = ex.Message;
                }
            }
            #endregion


            #region Commit To Customer DB
            if (bCheckProcessSuccess)
            {
                // As in ATVSBS, the commit comes before every local write.
                traReactivateCheck.Commit();
                traReactivateCheck = null;

                String[] saALPA = null;

                long uALPANumber = 0;

                saALPA = strALPA.Split('-');

                FileStream fsALPA = new FileStream(this.myClass.m_strALPAFileName, FileMode.Create);

                BinaryWriter bwALPA = new BinaryWriter(fsALPA);

                for (int i = 0; i < saALPA.Length; i++)
                {
                    try
                    {
                        uALPANumber = Convert.ToInt32(saALPA[i].Trim());
                    }
                    catch
                    {
                        uALPANumber = 0;
                    }

                    if (uALPANumber > 0)
                    {
                        bwALPA.Write(Convert.ToInt32(uALPANumber));
                    }
                }

                bwALPA.Close();
                fsALPA.Close();


                // m_strCustomerCode is not set before this call, unlike in ATVSBS, so myClass
                // keeps whatever code it already held.
                this.myClass.SaveComputerDataToFile(dtmActivateProgramExpireDate, strHDDModel, strHDDSerial, strDiskDriveWMIPath, strDiskDriveWMIName, uLimitDatabaseAccess);

                //Save Data In Registry
                this.myClass.MarkRegistryCanUseProgram();

                //Save Customercode file
                this.SaveCustomerCodeToFile();


                // A value of 1 writes "1". Any other value deletes the name and clears the
                // in-memory flag, as in ATVSBS.
                if (uCanReactivateProgram == 1)
                {
                    this.myClass.SaveStringValueToFenvoNixRegistry(this.myClass.m_strRegCanReactivateStringName, "1");
                }
                else
                {
                    this.myClass.DeleteStringNameFromFenvoNixRegistry(this.myClass.m_strRegCanReactivateStringName);
                    this.myClass.m_bCanReactivateProgram = false;
                }

                if (uAutoCheckGenuine == 1)
                {
                    this.myClass.SaveStringValueToFenvoNixRegistry(this.myClass.m_strRegAutoCheckGenuineStringName, "1");
                }
                else
                {
                    this.myClass.DeleteStringNameFromFenvoNixRegistry(this.myClass.m_strRegAutoCheckGenuineStringName);

                }

            }
            else
            {
                // Disposing an uncommitted transaction rolls back any insert or update already
                // run. It stays null when the failure came before the transaction began.
                if (traReactivateCheck != null)
                {
                    traReactivateCheck.Dispose();
                    traReactivateCheck = null;
                }
            }

            cnnFenvoNixServer.Close();
            #endregion

            this.Cursor = Cursors.Default;

            #region Report Success
            if (bCheckProcessSuccess)
            {
                MessageBox.Show("Reactivate Success.", "Rectivate Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            #endregion


            //If some error
            if (!bCheckProcessSuccess)
            {
                MessageBox.Show(strErrorMessage, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Closes on every path, so a second reactivation needs the dialog to be opened again.
            this.Close();
        }

        /// <summary>
        /// Writes the locked textbox code to customercode.dat, using a path relative to the
        /// process's current directory. File.Create overwrites any existing file, and
        /// Encoding.Default uses the system's ANSI code page. Any failure is swallowed, so the
        /// caller continues as if the write had worked.
        /// </summary>
        private void SaveCustomerCodeToFile()
        {
            StreamWriter swALPAFile = null;

            bool processSuccess = false;

            try
            {
                swALPAFile = new StreamWriter(File.Create("customercode.dat"), System.Text.Encoding.Default);
                swALPAFile.Write(this.tbCustomerCode.Text);
                processSuccess = true;
            }
            catch
            {
            }
            // Closing flushes the buffered text to disk. It is done only after the write
            // succeeded.
            if (processSuccess)
            {
                swALPAFile.Close();
            }
        }

        #endregion

    }
}
