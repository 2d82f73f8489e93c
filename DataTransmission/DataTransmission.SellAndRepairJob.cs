/*
 * Runs a tray-resident form that downloads and uploads data on timers, and holds two server-side
 * routines, one that undoes a sale and one that copies a repair job from a client database to the
 * server. Two timers count down once per tick, and each calls DownloadClick or UploadClick at zero
 * unless m_bOnDownloadUploadState says a transfer is already running, so the two transfers never
 * overlap. The window starts hidden and only hides again when the user closes it, unless
 * m_bCanCloseProgram has been set by the Exit menu item. Both database routines build their SQL by
 * string concatenation on a caller-supplied SqlCommand, passing text values through QuoteSqlText
 * and writing numbers and dates directly. Each routine closes every reader before issuing the next
 * command on the same command object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace DataTransmission
{
    public partial class DataTransmission : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds a .NET numeric format string with a fixed number of decimal places, always
        /// keeping at least one integer digit. For example, 2 gives "#0.00" and 0 gives "#0".
        /// </summary>
        public string GetDecimalPlacesFormatString(long DecimalPlacesIn)
        {
            string sString;

            sString = "#0";
            // The decimal point is added only for a positive count, so zero or a negative count
            // yields a whole-number format.
            if (DecimalPlacesIn > 0)
            {
                sString = sString + ".";
            }
            // Appends one "0" for each decimal place. The loop runs from 0 to DecimalPlacesIn - 1,
            // so it does not run at all when the count is zero or negative.
            for (long lCount = 0; lCount <= DecimalPlacesIn - 1; lCount++)
            {
                sString = sString + "0";
            }

            return sString;
        }

        /// <summary>
        /// Stops both timers before disposing them so no further Tick can fire a download or upload
        /// while the form is being torn down.
        /// </summary>
        private void DataTransmission_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            tmDownload.Enabled = false;
            tmDownload.Dispose();
            tmUpload.Enabled = false;
            tmUpload.Dispose();
        }

        /// <summary>
        /// Counts the download timer down by one per tick and starts a download when it reaches 1.
        /// With m_lDownloadFrequency at 3, the label shows 2, then 1, and on the next tick the
        /// download runs and the counter resets to 3, so a download starts every third tick.
        /// </summary>
        private void tmDownload_Tick(object sender, System.EventArgs e)
        {
            if (m_lDownloadTime > 1)
            {
                m_lDownloadTime = m_lDownloadTime - 1;
            }
            else
            {
                // m_bOnDownloadUploadState is shared with the upload timer, so a download never
                // starts while either transfer is still running.
                if (!m_bOnDownloadUploadState)
                {
                    DownloadClick();
                    m_lDownloadTime = m_lDownloadFrequency;
                }
                else
                { //Continue next download if uploading is also not finished yet.
                    AddLogDetail("ไม่สามารถ Download ได้เนื่องจากงาน Download หรือ Upload ก่อนหน้านี้ยังไม่เสร็จ !");
                    // When blocked, the retry is scheduled after m_lMinDownloadFrequency ticks
                    // instead of a full period, so the download is attempted again sooner.
                    m_lDownloadTime = m_lMinDownloadFrequency;
                }
            }

            //Show Download Time that is decrease.
            lbNextDownload.Text = m_lDownloadTime.ToString();
        }

        /// <summary>
        /// Upload countdown, run the same way as the download timer. The difference is that a
        /// blocked upload is not retried early.
        /// </summary>
        private void tmUpload_Tick(object sender, System.EventArgs e)
        {
            if (m_lUploadTime > 1)
            {
                m_lUploadTime = m_lUploadTime - 1;
            }
            else
            {
                if (!m_bOnDownloadUploadState)
                {
                    UploadClick();
                }
                else
                {
                    AddLogDetail("ไม่สามารถ Upload ได้เนื่องจากงาน Download หรือ Upload ก่อนหน้านี้ยังไม่เสร็จ !");
                }
                // The counter resets to the full m_lUploadFrequency whether the upload ran or was
                // skipped, so a skipped upload waits a whole period before it is tried again.
                m_lUploadTime = m_lUploadFrequency;
            }

            //Show Upload Time that is decrease.
            lbNextUpload.Text = m_lUploadTime.ToString();
        }

        /// <summary>
        /// Turns a user close into a hide, so the program keeps running in the tray with its timers
        /// still active.
        /// </summary>
        private void DataTransmission_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only UserClosing is intercepted. Other close reasons, such as a system shutdown,
            // always close the form, and so does any close once m_bCanCloseProgram is true.
            if ((!m_bCanCloseProgram && e.CloseReason == System.Windows.Forms.CloseReason.UserClosing))
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Real exit path from the tray menu.
        /// </summary>
        private void ExitToolStrip_Click(object sender, System.EventArgs e)
        {
            // The flag has to be set before Close(), or FormClosing would cancel the close and
            // just hide the window. Disposing the tray icon removes it from the notification area
            // when the program ends.
            m_bCanCloseProgram = true;
            DataTransmissionTray.Dispose();
            Close();
        }

        /// <summary>
        /// Brings the hidden form back from the tray menu.
        /// </summary>
        private void ShowDialogToolStrip_Click(object sender, System.EventArgs e)
        {
            this.Show();
            // Sets the state back to Normal so the window is not left minimized after it is shown.
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>
        /// Does the same as the Show menu item, triggered by double-clicking the tray icon.
        /// </summary>
        private void DataTransmissionTray_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Show();
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }

        /// <summary>
        /// Hides the form as soon as it first appears, so the program starts in the tray.
        /// </summary>
        private void DataTransmission_Shown(object sender, System.EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a SQL N'...' literal; for example,
        /// O'Neil becomes O''Neil. A null argument throws NullReferenceException, because Replace
        /// is called on it.
        /// </summary>
        private static string QuoteSqlText(string TextIn)
        {
            return TextIn.Replace("'", "''");
        }

        /// <summary>
        /// Undoes a sale on the server in a fixed order. It puts sold serial numbers and quantities
        /// back into Stock, sets Sell.Status to 1, writes a drawer money-out entry for each cash
        /// payment of the sale, and settles credit card records. All statements run through
        /// myCommandIn, so any connection or transaction set on it covers the whole sequence.
        /// </summary>
        private void DeleteSellServer(SqlCommand myCommandIn, long BranchNumberIn, long SellNumberIn, long OfficerNumberIn)
        {
            DataSet dsSellStock = new DataSet();
            SqlDataAdapter adapter = null;
            SqlDataReader myReaderSell;

            int lBillType;
            long lBillNumber;
            int lPN;
            decimal dSellNumber;
            decimal dStockNumber;
            decimal dTotalNumber = default(decimal);
            decimal dTotalSerial = default(decimal);
            decimal dBuyPrice;
            decimal dPercentVat;
            DateTime dtCanUseTime;

            decimal dCashBalance = default(decimal);

            long lClientNumber;
            long lDrawerNumber;
            long lCustomerNumber;

            DataSet dsCCardDetail = new DataSet();

            long lCCardNumber;
            bool bFound;

            DataSet dsDrawerBalance = new DataSet();
            decimal dValue;


            // Serials are copied back into StockSerial before the item loop, so the COUNT(*)
            // further down already includes the restored serials when NumberS and NumberNS are
            // recomputed.
            myCommandIn.CommandText = "INSERT INTO StockSerial(" + "BranchNumber,BillType,BillNumber,PN,SN,CanUseTime) SELECT BranchNumber,BillType,BillNumber,PN,SN,CanUseTime FROM SellSN WHERE BranchNumber=" + BranchNumberIn + " AND SellNumber=" + SellNumberIn;
            myCommandIn.ExecuteNonQuery();

            // Reads the sold items, skipping BillType 5. Stock rows of BillType 5 whose BillNumber
            // equals this sell number are handled on their own by the DELETE below.
            myCommandIn.CommandText = "SELECT BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime FROM SellStock WHERE BranchNumber = " + BranchNumberIn + " AND SellNumber = " + SellNumberIn + " AND BillType != 5";

            // The adapter reuses myCommandIn as its select command. It is disposed right after
            // Fill, so the command text can be changed for the next statements.
            adapter = new SqlDataAdapter();
            adapter.SelectCommand = myCommandIn;
            dsSellStock.Clear();
            adapter.Fill(dsSellStock, "SellStock");
            adapter.Dispose();

            // Removes the BillType 5 Stock rows tied to this sell number rather than adding
            // quantities back to them.
            myCommandIn.CommandText = "DELETE FROM Stock " + " WHERE BranchNumber=" + BranchNumberIn + " AND BillNumber=" + SellNumberIn + " AND BillType=5";
            myCommandIn.ExecuteNonQuery();

            // For each sold item, the sold quantity is added back to its Stock row (or the row is
            // created), and the serial and non-serial counts are then rebuilt.
            for (int i = 0; i <= dsSellStock.Tables["SellStock"].Rows.Count - 1; i++)
            {
                lBillType = Convert.ToInt32(dsSellStock.Tables["SellStock"].Rows[i]["BillType"]);
                lBillNumber = Convert.ToInt32(dsSellStock.Tables["SellStock"].Rows[i]["BillNumber"]);
                lPN = Convert.ToInt32(dsSellStock.Tables["SellStock"].Rows[i]["PN"]);
                dSellNumber = Convert.ToDecimal(dsSellStock.Tables["SellStock"].Rows[i]["Number"]);
                dBuyPrice = Convert.ToDecimal(dsSellStock.Tables["SellStock"].Rows[i]["BuyPrice"]);
                dPercentVat = Convert.ToDecimal(dsSellStock.Tables["SellStock"].Rows[i]["BuyPercentVat"]);
                dtCanUseTime = Convert.ToDateTime(dsSellStock.Tables["SellStock"].Rows[i]["CanUseTime"]);

                // Reset for every item so that a missing Stock row reads as zero and is not
                // marked as found.
                dStockNumber = 0;
                bFound = false;
                myCommandIn.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + BranchNumberIn + " AND BillType=" + lBillType + " AND BillNumber=" + lBillNumber + " AND PN=" + lPN;

                // Each reader on myCommandIn is closed before the next statement runs, because a
                // SqlConnection without multiple active result sets allows only one open reader at
                // a time.
                myReaderSell = myCommandIn.ExecuteReader();

                if (myReaderSell.Read())
                {
                    dStockNumber = myReaderSell.GetDecimal(0);
                    bFound = true;
                }
                myReaderSell.Close();

                // Only a missing Stock row takes the insert; a row holding zero is updated like
                // any other existing row.
                if (!bFound)
                {
                    // A new row starts with NumberNS and NumberS at 0. Both are filled in by the
                    // UPDATE at the end of this iteration. CanUseTime is written with invariant
                    // "G" formatting, so the literal does not depend on the machine's culture.
                    myCommandIn.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) " + "VALUES(" + BranchNumberIn + "," + lBillType + "," + lBillNumber + "," + lPN + ",0,0," + dSellNumber + "," + dBuyPrice + "," + dPercentVat + ",'" + dtCanUseTime.ToString("G", DateTimeFormatInfo.InvariantInfo) + "')";
                    myCommandIn.ExecuteNonQuery();
                }
                else
                {
                    // Example: 3 sold and 2 still in stock gives a zenvitra count of 5.
                    dSellNumber = dSellNumber + dStockNumber;
                    // Writes the summed quantity back to the existing row.
                    myCommandIn.CommandText = "UPDATE Stock SET Number=" + dSellNumber + " WHERE BranchNumber=" + BranchNumberIn + " AND BillType=" + lBillType + " AND BillNumber=" + lBillNumber + " AND PN=" + lPN;
                    myCommandIn.ExecuteNonQuery();
                }



                // dTotalNumber keeps the item's zenvitra count, which is the sold quantity on an
                // insert or the sum on an update.
                dTotalNumber = dSellNumber;

                // Reset for each item so a count left over from the previous item is never reused.
                dTotalSerial = 0;
                // Counts the serial rows now held for this item, including any copied back at the
                // start of the method.
                myCommandIn.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + BranchNumberIn + " AND BillType=" + lBillType + " AND BillNumber=" + lBillNumber + " AND PN=" + lPN;

                myReaderSell = myCommandIn.ExecuteReader();

                if (myReaderSell.Read())
                {
                    if (!myReaderSell.IsDBNull(0))
                    {
                        dTotalSerial = myReaderSell.GetInt32(0);
                    }
                }
                myReaderSell.Close();

                // The non-serial quantity is the total less the serial count. For example, a total
                // of 5 with 3 serial rows stores NumberNS=2 and NumberS=3.
                dSellNumber = dTotalNumber - dTotalSerial;

                myCommandIn.CommandText = "UPDATE Stock SET NumberNS=" + dSellNumber + ",NumberS=" + dTotalSerial + " WHERE BranchNumber=" + BranchNumberIn + " AND BillType=" + lBillType + " AND BillNumber=" + lBillNumber + " AND PN=" + lPN;
                myCommandIn.ExecuteNonQuery();
            }

            // Sets the sale's status to 1 and records the officer and the server time of the
            // change.
            myCommandIn.CommandText = "UPDATE Sell SET  Status = 1" + ",UONumber=" + OfficerNumberIn + ",UTime=GetDate() " + "WHERE BranchNumber = " + BranchNumberIn + " AND SellNumber = " + SellNumberIn;
            myCommandIn.ExecuteNonQuery();

            // Reads every drawer payment recorded for this sale. It is a LEFT JOIN, so
            // CustomerNumber can come back as DBNull, and Convert.ToInt32 below throws
            // InvalidCastException on DBNull.
            myCommandIn.CommandText = "SELECT DrawerDetail.ClientNumber,DrawerDetail.Money,Drawer.CustomerNumber " + "FROM DrawerDetail " + "LEFT OUTER JOIN Drawer ON Drawer.BranchNumber = DrawerDetail.BranchNumber " + " AND Drawer.ClientNumber = DrawerDetail.ClientNumber " + " AND Drawer.DrawerNumber = DrawerDetail.DrawerNumber " + " WHERE DrawerDetail.BranchNumber = " + BranchNumberIn + " AND DrawerDetail.SellNumber = " + SellNumberIn;

            adapter = new SqlDataAdapter();
            adapter.SelectCommand = myCommandIn;

            dsDrawerBalance.Clear();
            adapter.Fill(dsDrawerBalance, "Cash");
            adapter.Dispose();

            if (!(dsDrawerBalance.Tables["Cash"] == null))
            {
                foreach (DataRow i in dsDrawerBalance.Tables["Cash"].Rows)
                {
                    lClientNumber = Convert.ToInt32(i["ClientNumber"]);
                    dValue = Convert.ToDecimal(i["Money"]);
                    lCustomerNumber = Convert.ToInt32(i["CustomerNumber"]);

                    // Finds the client's latest drawer entry (highest DrawerNumber) to continue
                    // its numbering and running balance.
                    myCommandIn.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance " + "FROM Drawer " + " WHERE Drawer.BranchNumber=" + BranchNumberIn + " AND Drawer.ClientNumber=" + lClientNumber + " ORDER BY DrawerNumber DESC";
                    myReaderSell = myCommandIn.ExecuteReader();
                    // If the client has no drawer entries yet, the new entry becomes number 1 and
                    // the balance starts from 0.
                    lDrawerNumber = 0;
                    dCashBalance = 0;

                    if (myReaderSell.Read())
                    {
                        lDrawerNumber = myReaderSell.GetInt32(0);
                        dCashBalance = myReaderSell.GetDecimal(1);
                    }
                    myReaderSell.Close();

                    // For example, a last entry of 41 with a balance of 1000 and a payment of 250
                    // gives entry 42 with a balance of 750.
                    lDrawerNumber = lDrawerNumber + 1;
                    dCashBalance = dCashBalance - dValue;

                    // The new entry has OpenType 2 and puts the payment in MoneyOut, with Price,
                    // CashReceive, CashReturn and MoneyIn all set to 0.
                    myCommandIn.CommandText = "INSERT INTO Drawer(" + "BranchNumber," + "ClientNumber," + "DrawerNumber,OpenType," + "CustomerNumber,Price," + "CashReceive,CashReturn," + "MoneyIn,MoneyOut," + "Balance,DateTime," + "CONumber,UONumber," + "CTime,UTime) " + "VALUES(" + BranchNumberIn + "," + lClientNumber + "," + lDrawerNumber + ",2," + lCustomerNumber + ",0,0,0,0," + dValue + "," + dCashBalance + ",GetDate()," + OfficerNumberIn + "," + OfficerNumberIn + "," + "GetDate(),GetDate())";
                    myCommandIn.ExecuteNonQuery();

                    // Links the new drawer entry back to this sell number with the same amount.
                    myCommandIn.CommandText = "INSERT INTO DrawerDetail(" + "BranchNumber," + "ClientNumber," + "DrawerNumber," + "SellNumber," + "Money," + "CONumber,UONumber," + "CTime,UTime) " + "VALUES(" + BranchNumberIn + "," + lClientNumber + "," + lDrawerNumber + "," + SellNumberIn + "," + dValue + "," + OfficerNumberIn + "," + OfficerNumberIn + "," + "GetDate(),GetDate())";
                    myCommandIn.ExecuteNonQuery();
                }
            }

            //Credit Card
            myCommandIn.CommandText = "UPDATE CCardDetail SET Status=1 " + "WHERE BranchNumber=" + BranchNumberIn + " AND SellNumber=" + SellNumberIn;
            // This must run before the per-card check below, so this sale's own rows are no longer
            // counted as unsettled.
            myCommandIn.ExecuteNonQuery();

            //Get Unique Credit Card Data from CCardDetail Table 
            myCommandIn.CommandText = "SELECT CCardNumber " + "FROM CCardDetail " + " WHERE BranchNumber=" + BranchNumberIn + " AND SellNumber=" + SellNumberIn;

            // Collects the card numbers used by this sale. A card used more than once in the sale
            // appears more than once, and the check below then simply repeats for it.
            adapter = new SqlDataAdapter();
            adapter.SelectCommand = myCommandIn;

            dsCCardDetail.Clear();
            adapter.Fill(dsCCardDetail, "CCard");
            adapter.Dispose();

            // For each card, the CCard row is marked settled only when none of its CCardDetail
            // rows still have a NULL Status.
            for (int i = 0; i <= dsCCardDetail.Tables["CCard"].Rows.Count - 1; i++)
            {
                lCCardNumber = Convert.ToInt32(dsCCardDetail.Tables["CCard"].Rows[i]["CCardNumber"]);


                myCommandIn.CommandText = "SELECT SellNumber " + "FROM CCardDetail " + " WHERE BranchNumber=" + BranchNumberIn + " AND CCardNumber=" + lCCardNumber + " AND Status IS NULL";
                myReaderSell = myCommandIn.ExecuteReader();

                bFound = false;
                // HasRows is false only when no detail row for this card has Status NULL in any
                // sale of this branch.
                if (!myReaderSell.HasRows)
                {
                    bFound = true;
                }
                myReaderSell.Close();

                if (bFound)
                {
                    myCommandIn.CommandText = "UPDATE CCard " + " SET Status=1 " + "WHERE BranchNumber=" + BranchNumberIn + " AND CCardNumber=" + lCCardNumber;
                    myCommandIn.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Copies one client RepairJob row to the server: it inserts the row if the server has no
        /// job with the same branch and bill number, otherwise it updates the server row when the
        /// client copy is newer. A job with JobStatus 2 or Status 1 is then deleted from the
        /// client, and if it had no customer number a server customer is created and linked. It
        /// returns the customer number in effect, which is either the original value or the newly
        /// assigned one.
        /// </summary>
        private long UploadRepairJobToServer(SqlCommand myCommandServerIn, SqlCommand myCommandClientIn, DataRow RepairJobRowIn)
        {
            SqlDataReader myReaderRepairJob = null;

            // Year-1 date used as a marker for a missing DateFinish or DateReturn. It is compared
            // later to write NULL in place of a real date.
            DateTime ntDummyDate = new DateTime(1, 1, 1);

            long lRepairJobIDInClient = 0;
            long lRepairJobBranchNumber = 0;
            long lJobStatusValue = 0;
            string sRepairJobBillNumber = "";
            long lCustumerNumberFromServer = 0;
            string sCustomerName = "";
            string sCustomerTel = "";
            string sCustomerMobile = "";
            string sProductDetail = "";
            string sGroupName = "";
            string sBrandName = "";
            string sModel = "";
            string sSN = "";
            string sAccessory = "";
            string sSymptom = "";
            string sFixDetail = "";
            long lOfficerNumber = 0;
            DateTime ntDateStart = ntDummyDate;
            DateTime ntDateFinishEstimate = ntDummyDate;
            DateTime ntDateFinish = ntDummyDate;
            DateTime ntDateReturn = ntDummyDate;
            decimal dCostRepair = 0;
            string sComment = "";
            long lStatus = 0;
            long lCONumber = 0;
            DateTime dtCTime = DateTime.Now;
            long lUONumber = 0;
            DateTime dtUTime = DateTime.Now;

            long lRepairJobIDInServer = 0;
            long lMaxRepairJobIDInServer = 0;
            DateTime ntRepairJobUTimeInServer = DateTime.Now;

            long lMaxCustomerNumber = 0;


            // Required columns are converted directly. Optional columns below are checked with
            // IsNull and turned into "" or the marker date.
            lRepairJobIDInClient = Convert.ToInt32(RepairJobRowIn["ID"]);
            lRepairJobBranchNumber = Convert.ToInt32(RepairJobRowIn["BranchNumber"]);
            lJobStatusValue = Convert.ToInt32(RepairJobRowIn["JobStatus"]);
            sRepairJobBillNumber = Convert.ToString(RepairJobRowIn["BillNumber"]).TrimEnd();
            // A customer number of 0 triggers the creation of a new server customer once the job
            // is finished or cancelled.
            lCustumerNumberFromServer = Convert.ToInt32(RepairJobRowIn["CustomerNumber"]);
            sCustomerName = Convert.ToString(RepairJobRowIn["CustomerName"]).TrimEnd();

            if (RepairJobRowIn.IsNull("CustomerTel"))
            {
                sCustomerTel = "";
            }
            else
            {
                sCustomerTel = Convert.ToString(RepairJobRowIn["CustomerTel"]).TrimEnd();
            }

            if (RepairJobRowIn.IsNull("CustomerMobile"))
            {
                sCustomerMobile = "";
            }
            else
            {
                sCustomerMobile = Convert.ToString(RepairJobRowIn["CustomerMobile"]).TrimEnd();
            }

            sProductDetail = Convert.ToString(RepairJobRowIn["ProductDetail"]).TrimEnd();

            if (RepairJobRowIn.IsNull("GroupName"))
            {
                sGroupName = "";
            }
            else
            {
                sGroupName = Convert.ToString(RepairJobRowIn["GroupName"]).TrimEnd();
            }

            if (RepairJobRowIn.IsNull("BrandName"))
            {
                sBrandName = "";
            }
            else
            {
                sBrandName = Convert.ToString(RepairJobRowIn["BrandName"]).TrimEnd();
            }

            if (RepairJobRowIn.IsNull("Model"))
            {
                sModel = "";
            }
            else
            {
                sModel = Convert.ToString(RepairJobRowIn["Model"]).TrimEnd();
            }

            if (RepairJobRowIn.IsNull("SN"))
            {
                sSN = "";
            }
            else
            {
                sSN = Convert.ToString(RepairJobRowIn["SN"]).TrimEnd();
            }

            if (RepairJobRowIn.IsNull("Accessory"))
            {
                sAccessory = "";
            }
            else
            {
                sAccessory = Convert.ToString(RepairJobRowIn["Accessory"]).TrimEnd();
            }

            sSymptom = Convert.ToString(RepairJobRowIn["Symptom"]).TrimEnd();

            if (RepairJobRowIn.IsNull("FixDetail"))
            {
                sFixDetail = "";
            }
            else
            {
                sFixDetail = Convert.ToString(RepairJobRowIn["FixDetail"]).TrimEnd();
            }

            lOfficerNumber = Convert.ToInt32(RepairJobRowIn["OfficerNumber"]);
            ntDateStart = Convert.ToDateTime(RepairJobRowIn["DateStart"]);
            ntDateFinishEstimate = Convert.ToDateTime(RepairJobRowIn["DateFinishEstimate"]);

            if (RepairJobRowIn.IsNull("DateFinish"))
            {
                ntDateFinish = ntDummyDate;
            }
            else
            {
                ntDateFinish = Convert.ToDateTime(RepairJobRowIn["DateFinish"]);
            }

            if (RepairJobRowIn.IsNull("DateReturn"))
            {
                ntDateReturn = ntDummyDate;
            }
            else
            {
                ntDateReturn = Convert.ToDateTime(RepairJobRowIn["DateReturn"]);
            }


            dCostRepair = Convert.ToDecimal(RepairJobRowIn["CostRepair"]);

            if (RepairJobRowIn.IsNull("Comment"))
            {
                sComment = "";
            }
            sComment = Convert.ToString(RepairJobRowIn["Comment"]).TrimEnd();

            // -1 stands for a NULL Status and is turned back into NULL in the SQL.
            if (RepairJobRowIn.IsNull("Status"))
            {
                lStatus = -1;
            }
            else
            {
                lStatus = Convert.ToInt32(RepairJobRowIn["Status"]);
            }

            lCONumber = Convert.ToInt32(RepairJobRowIn["CONumber"]);
            dtCTime = Convert.ToDateTime(RepairJobRowIn["CTime"]);
            lUONumber = Convert.ToInt32(RepairJobRowIn["UONumber"]);
            dtUTime = Convert.ToDateTime(RepairJobRowIn["UTime"]);


            lRepairJobIDInServer = 0;
            ntRepairJobUTimeInServer = DateTime.Now;

            // The job is matched on the server by branch and bill number, not by ID, because the
            // client and server IDs are numbered separately. Only the first matching row is used.
            myCommandServerIn.CommandText = "SELECT RepairJob.ID,RepairJob.UTime" + " FROM RepairJob" + " WHERE RepairJob.BranchNumber = " + lRepairJobBranchNumber + " AND RepairJob.BillNumber = N'" + QuoteSqlText(sRepairJobBillNumber) + "'";
            myReaderRepairJob = myCommandServerIn.ExecuteReader();
            if (myReaderRepairJob.HasRows)
            {
                if (myReaderRepairJob.Read())
                {
                    lRepairJobIDInServer = myReaderRepairJob.GetInt32(0);
                    ntRepairJobUTimeInServer = myReaderRepairJob.GetDateTime(1);
                }
            }
            myReaderRepairJob.Close();

            //Get Max RepairJob ID in Server's DB.
            if (lRepairJobIDInServer == 0)
            {
                // A new server ID is the highest ID in the branch plus one. For example, a highest
                // ID of 17 gives 18, and a branch with no jobs gives 1.
                lMaxRepairJobIDInServer = 0;
                myCommandServerIn.CommandText = "SELECT TOP 1 RepairJob.ID" + " FROM RepairJob" + " WHERE RepairJob.BranchNumber = " + lRepairJobBranchNumber + " ORDER BY RepairJob.ID DESC";
                myReaderRepairJob = myCommandServerIn.ExecuteReader();
                if (myReaderRepairJob.Read())
                {
                    if (!myReaderRepairJob.IsDBNull(0))
                    {
                        lMaxRepairJobIDInServer = myReaderRepairJob.GetInt32(0);
                    }
                }
                myReaderRepairJob.Close();

                //New RepairJobID addition in Server's DB.
                lMaxRepairJobIDInServer = lMaxRepairJobIDInServer + 1;
            }

            //upload new RepairJob in Client's DB to Server's DB.
            if (lRepairJobIDInServer == 0)
            {
                // The VALUES list is built in the same order as the column list. Every optional
                // value is appended with its own trailing comma, so the order of the appends below
                // must match the columns.
                myCommandServerIn.CommandText = "INSERT INTO RepairJob(ID,BranchNumber,JobStatus,BillNumber,CustomerNumber,CustomerName,CustomerTel,CustomerMobile,ProductDetail,GroupName,BrandName,Model,SN,Accessory,Symptom,FixDetail,OfficerNumber,DateStart,DateFinishEstimate,DateFinish,DateReturn,CostRepair,Comment,Status,CONumber,UONumber,CTime,UTime)" + " Values(" + lMaxRepairJobIDInServer + "," + lRepairJobBranchNumber + "," + lJobStatusValue + ",N'" + QuoteSqlText(sRepairJobBillNumber) + "'," + lCustumerNumberFromServer + ",N'" + QuoteSqlText(sCustomerName) + "',";

                // An empty string is written as NULL, so blank text and missing text end up the
                // same on the server.
                if (sCustomerTel != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sCustomerTel) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                if (sCustomerMobile != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sCustomerMobile) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sProductDetail) + "',";

                if (sGroupName != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sGroupName) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                if (sBrandName != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sBrandName) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                if (sModel != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sModel) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                if (sSN != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sSN) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                if (sAccessory != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sAccessory) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sSymptom) + "',";

                if (sFixDetail != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sFixDetail) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                // Dates are written as month-day-year hour:minute:second.millisecond from their
                // numeric parts, so the literal does not depend on the machine's culture, but it
                // does depend on the server reading month before day.
                myCommandServerIn.CommandText = myCommandServerIn.CommandText + lOfficerNumber + ",'" + ntDateStart.Month + "-" + ntDateStart.Day + "-" + ntDateStart.Year + " " + ntDateStart.Hour + ":" + ntDateStart.Minute + ":" + ntDateStart.Second + "." + ntDateStart.Millisecond + "','" + ntDateFinishEstimate.Month + "-" + ntDateFinishEstimate.Day + "-" + ntDateFinishEstimate.Year + " " + ntDateFinishEstimate.Hour + ":" + ntDateFinishEstimate.Minute + ":" + ntDateFinishEstimate.Second + "." + ntDateFinishEstimate.Millisecond + "',";

                if (ntDateFinish != ntDummyDate)
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "'" + ntDateFinish.Month + "-" + ntDateFinish.Day + "-" + ntDateFinish.Year + " " + ntDateFinish.Hour + ":" + ntDateFinish.Minute + ":" + ntDateFinish.Second + "." + ntDateFinish.Millisecond + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }
                if (ntDateReturn != ntDummyDate)
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "'" + ntDateReturn.Month + "-" + ntDateReturn.Day + "-" + ntDateReturn.Year + " " + ntDateReturn.Hour + ":" + ntDateReturn.Minute + ":" + ntDateReturn.Second + "." + ntDateReturn.Millisecond + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                // CostRepair is concatenated with the decimal's default ToString.
                myCommandServerIn.CommandText = myCommandServerIn.CommandText + dCostRepair + ",";

                if (sComment != "")
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + " N'" + QuoteSqlText(sComment) + "',";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }

                // Maps the -1 marker back to SQL NULL.
                if (lStatus == -1)
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                }
                else
                {
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + lStatus + ",";
                }

                // The last value has no trailing comma, so the closing parenthesis can be appended
                // directly after it.
                myCommandServerIn.CommandText = myCommandServerIn.CommandText + lCONumber + "," + lUONumber + ",'" + dtCTime.Month + "-" + dtCTime.Day + "-" + dtCTime.Year + " " + dtCTime.Hour + ":" + dtCTime.Minute + ":" + dtCTime.Second + "." + dtCTime.Millisecond + "','" + dtUTime.Month + "-" + dtUTime.Day + "-" + dtUTime.Year + " " + dtUTime.Hour + ":" + dtUTime.Minute + ":" + dtUTime.Second + "." + dtUTime.Millisecond + "'";

                myCommandServerIn.CommandText = myCommandServerIn.CommandText + ")";
                myCommandServerIn.ExecuteNonQuery();

                //-- --Upload RepairJob in Client's DB to Server's DB if the RepairJob in Client's DB 
                //   is updated than the RepairJob in Server's DB.
            }
            else
            {
                // The update runs only when the client's UTime is strictly later. Equal or older
                // client times leave the server row unchanged.
                if (dtUTime > ntRepairJobUTimeInServer)
                {
                    //!!! DateStart field cannot be updated.
                    myCommandServerIn.CommandText = "UPDATE RepairJob SET JobStatus = " + lJobStatusValue + ",CustomerNumber = " + lCustumerNumberFromServer + ",CustomerName = N'" + QuoteSqlText(sCustomerName) + "',";

                    // Each optional field follows the same rule as the insert: empty text becomes
                    // NULL.
                    if (sCustomerTel != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "CustomerTel = N'" + QuoteSqlText(sCustomerTel) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "CustomerTel = NULL,";
                    }

                    if (sCustomerMobile != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "CustomerMobile = N'" + QuoteSqlText(sCustomerMobile) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "CustomerMobile = NULL,";
                    }

                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "ProductDetail = N'" + QuoteSqlText(sProductDetail) + "',";

                    if (sGroupName != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "GroupName = N'" + QuoteSqlText(sGroupName) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "GroupName = NULL,";
                    }

                    if (sBrandName != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "BrandName = N'" + QuoteSqlText(sBrandName) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "BrandName = NULL,";
                    }

                    if (sModel != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Model = N'" + QuoteSqlText(sModel) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Model = NULL,";
                    }

                    if (sSN != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "SN = N'" + QuoteSqlText(sSN) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "SN = NULL,";
                    }

                    if (sAccessory != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Accessory = N'" + QuoteSqlText(sAccessory) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Accessory = NULL,";
                    }

                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Symptom = N'" + QuoteSqlText(sSymptom) + "',";

                    if (sFixDetail != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "FixDetail = N'" + QuoteSqlText(sFixDetail) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "FixDetail = NULL,";
                    }

                    // DateFinishEstimate is always written because it is required. DateFinish and
                    // DateReturn fall back to NULL when they hold the marker date.
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "OfficerNumber = " + lOfficerNumber + ",DateFinishEstimate = '" + ntDateFinishEstimate.Month + "-" + ntDateFinishEstimate.Day + "-" + ntDateFinishEstimate.Year + " " + ntDateFinishEstimate.Hour + ":" + ntDateFinishEstimate.Minute + ":" + ntDateFinishEstimate.Second + "." + ntDateFinishEstimate.Millisecond + "',";

                    if (ntDateFinish != ntDummyDate)
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "DateFinish = '" + ntDateFinish.Month + "-" + ntDateFinish.Day + "-" + ntDateFinish.Year + " " + ntDateFinish.Hour + ":" + ntDateFinish.Minute + ":" + ntDateFinish.Second + "." + ntDateFinish.Millisecond + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "DateFinish = NULL,";
                    }

                    if (ntDateReturn != ntDummyDate)
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "DateReturn = '" + ntDateReturn.Month + "-" + ntDateReturn.Day + "-" + ntDateReturn.Year + " " + ntDateReturn.Hour + ":" + ntDateReturn.Minute + ":" + ntDateReturn.Second + "." + ntDateReturn.Millisecond + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "DateReturn = NULL,";
                    }

                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "CostRepair = " + dCostRepair + ",";

                    if (sComment != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Comment = N'" + QuoteSqlText(sComment) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Comment = NULL,";
                    }

                    if (lStatus == -1)
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Status = NULL,";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "Status = " + lStatus + ",";
                    }

                    // CONumber and CTime are not updated, so the server keeps its original creator
                    // and creation time.
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "UONumber = " + lUONumber + ",UTime = '" + dtUTime.Month + "-" + dtUTime.Day + "-" + dtUTime.Year + " " + dtUTime.Hour + ":" + dtUTime.Minute + ":" + dtUTime.Second + "." + dtUTime.Millisecond + "'" + " WHERE" + " ID = " + lRepairJobIDInServer + " AND BranchNumber = " + lRepairJobBranchNumber;
                    myCommandServerIn.ExecuteNonQuery();
                }
            }


            //-- Remove RepairJobs from Client's DB if the RepairJobs were completed (JobStatus = 2) on Client or canceled (Status = 1) on Server.
            if ((lJobStatusValue == 2 || lStatus == 1))
            {
                //Incase of RepairJobs were added into Client's DB
                if (lRepairJobIDInServer == 0)
                {
                    // For a job that was just inserted, the server ID is the newly assigned one.
                    // The customer update further down needs it to find the row.
                    lRepairJobIDInServer = lMaxRepairJobIDInServer;
                }

                //Remove this RepairJobs from Client's DB.
                myCommandClientIn.CommandText = "DELETE FROM RepairJob WHERE RepairJob.BranchNumber = " + lRepairJobBranchNumber + " AND RepairJob.ID = " + lRepairJobIDInClient;
                // The client row is deleted by the client's own ID, which can differ from the
                // server ID.
                myCommandClientIn.ExecuteNonQuery();

                //Add new customer if there was no inputing of customer number.
                if (lCustumerNumberFromServer == 0)
                {

                    //get new customer number.
                    lMaxCustomerNumber = 0;

                    // The new customer number is the highest across the whole Customer table plus
                    // one, not per branch; an empty table gives 1.
                    myCommandServerIn.CommandText = "SELECT TOP 1 Customer.CustomerNumber" + " FROM Customer" + " ORDER BY Customer.CustomerNumber DESC";
                    myReaderRepairJob = myCommandServerIn.ExecuteReader();
                    if (myReaderRepairJob.Read())
                    {
                        if (!myReaderRepairJob.IsDBNull(0))
                        {
                            lMaxCustomerNumber = myReaderRepairJob.GetInt32(0);
                        }
                    }
                    myReaderRepairJob.Close();

                    // The new number also becomes the method's return value.
                    lMaxCustomerNumber = lMaxCustomerNumber + 1;
                    lCustumerNumberFromServer = lMaxCustomerNumber;


                    //add new customer in server
                    myCommandServerIn.CommandText = "INSERT INTO Customer(CustomerNumber,CustomerCode,Barcode,Name,ContactName,Address,Tel,Mobile,Fax,TaxCode,PicName,Credit,LimitCreditMoney,DiscountP,CreditMoney,PriceType,MemberLevel,MemberExpire,Point,AdvanceCN,Status,CONumber,UONumber,CTime,UTime)" + " Values(" + lMaxCustomerNumber + ",NULL,NULL,N'" + QuoteSqlText(sCustomerName) + "',NULL,NULL,";

                    // Tel and Mobile follow the same empty-to-NULL rule as the repair job.
                    if (sCustomerTel != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "N'" + QuoteSqlText(sCustomerTel) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                    }

                    if (sCustomerMobile != "")
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "N'" + QuoteSqlText(sCustomerMobile) + "',";
                    }
                    else
                    {
                        myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,";
                    }

                    // The remaining customer columns are filled with fixed values, and CONumber
                    // and UONumber are taken from the repair job.
                    myCommandServerIn.CommandText = myCommandServerIn.CommandText + "NULL,NULL,NULL,0,0,0,0,1,0,GetDate(),0,0," + "NULL," + lCONumber + "," + lUONumber + ",GetDate(),GetDate())";

                    myCommandServerIn.ExecuteNonQuery();


                    //update customer number in current ServerRepair
                    myCommandServerIn.CommandText = "UPDATE RepairJob SET CustomerNumber = " + lCustumerNumberFromServer + " WHERE" + " ID = " + lRepairJobIDInServer + " AND BranchNumber = " + lRepairJobBranchNumber;
                    // Links the server repair job to the new customer.
                    myCommandServerIn.ExecuteNonQuery();

                    //update customer number in sell that was connected with this RepairJob
                    myCommandServerIn.CommandText = "UPDATE Sell SET CustomerNumber = " + lCustumerNumberFromServer + " WHERE" + " RepairJobBillNumber = N'" + QuoteSqlText(sRepairJobBillNumber) + "'" + " AND BranchNumber = " + lRepairJobBranchNumber;
                    // Also moves every sale in this branch that carries this repair bill number to
                    // the new customer.
                    myCommandServerIn.ExecuteNonQuery();

                }
            }


            // Returns the original customer number when no customer was created, which includes
            // every job that is neither finished nor cancelled.
            return lCustumerNumberFromServer;

        }
    }
}
