/*
 * Handles cancelling and re-editing customer credit notes on the detail form, plus the grid
 * helpers for copying, selecting, and showing expiry and receive-detail rows. Editing starts in
 * btEdit_Click, which checks the working-shift rule and calls EditClick. EditClick validates the
 * selected credit note and reads it into a new fCNCustomer form. It then calls DeleteCNCustomer,
 * which cancels the old note in one transaction, and opens the edit dialog only if that succeeds.
 * The other methods fill and format the grids from the DataSets the form holds.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using Janus.Windows.GridEX;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using Microsoft.Office.Interop.Excel;


    public partial class fCNCustomerDetail : Form
    {
        /// <summary>
        /// Cancels one credit note inside a single SQL transaction and returns true only when every
        /// step succeeded and was committed. For a type 0 note it first removes the Stock and
        /// StockSerial rows the note created and, when expiry tracking is on, takes the returned
        /// quantities back out of StockExpire. It then sets the note's Status to 1. For return type
        /// 0 it also writes a drawer entry that puts the refunded amount back. Any failure or
        /// exception rolls everything back and shows a message box.
        /// </summary>
        private bool DeleteCNCustomer(long BranchNumberIn, long CNCustomerIDIn)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();

            SqlTransaction myTrans = null;
            SqlDataReader myReader;
            SqlDataAdapter myAdapter;
            bool bResult = true;
            string sError = "";
            long lPN = 0;
            DateTime dtExpire = DateTime.Now;
            decimal mRemainNumber = 0m;
            DataSet dsExpire = new DataSet();
            decimal mStockExpireNumber = 0m;
            long lCNType = -1;
            long lDrawerClientNumber = 0;
            long lDrawerNumber;
            decimal mDrawerBalance;
            decimal mDocNumber = 0;
            decimal mBillAmount = 0;
            long lReturnType = -1;
            string sLotNumber = "";
            int iCNType, iReturnType, iDocNumber, iBillAmount;

            // The wait cursor is reset on both the success path and the failure path below.
            this.Cursor = Cursors.WaitCursor;
            myConnection.Open();
            // Every command below is attached to this transaction, so all the stock, expiry,
            // status and drawer changes are committed or rolled back together.
            myTrans = myConnection.BeginTransaction();
            myCommand.Transaction = myTrans;
            try
            {
                // Reads the note's type, return type, document number and total. These decide
                // which reversal steps run and feed the drawer entry.
                myCommand.CommandText = "SELECT CNCustomer.CNType,CNCustomer.ReturnType,CNCustomer.DocNumber,CNCustomer.TotalPrice " +
                    "FROM CNCustomer " +
                    "WHERE CNCustomer.BranchNumber = " + BranchNumberIn.ToString() + " " +
                    "AND CNCustomer.ID = " + CNCustomerIDIn.ToString();
                myReader = myCommand.ExecuteReader();
                // -1 is the "not found" marker. If no CNCustomer row matches branch and ID, it
                // stays -1 and the cancel is refused.
                lCNType = -1;
                if (myReader.Read())
                {
                    iCNType =  myReader.GetOrdinal("CNType");
                    lCNType = myReader.GetInt32(iCNType);
                    iReturnType = myReader.GetOrdinal("ReturnType");
                    lReturnType = myReader.GetInt32(iReturnType);
                    iDocNumber =  myReader.GetOrdinal("DocNumber");
                    // DocNumber is read as an integer into a decimal. Its ToString later has no
                    // fractional part, for example 1024 gives "1024", and it must match the drawer
                    // comment text exactly.
                    mDocNumber = myReader.GetInt32(iDocNumber);
                    iBillAmount =  myReader.GetOrdinal("TotalPrice");
                    mBillAmount = myReader.GetDecimal(iBillAmount);
                }
                // The reader must be closed before the same command and connection can run the
                // next statement.
                myReader.Close();
                if (lCNType == -1)
                {
                    bResult = false;
                    sError = "ไม่สามารถอ่านค่า CNType, ReturnType, TotalPrice จาก CNCustomer.ID = " + CNCustomerIDIn.ToString() + " ได้ !\n";
                }
                if (bResult)
                {
                    // Only type 0 notes have stock and expiry rows to reverse. Other types go
                    // straight to the status update.
                    if (lCNType == 0)
                    {
                        // Delete StockSerial
                        myCommand.CommandText = "DELETE FROM StockSerial " +
                            "WHERE BranchNumber=" + BranchNumberIn.ToString() + " " +
                            "AND BillNumber=" + CNCustomerIDIn.ToString() + " " +
                            "AND BillType=3";
                        myCommand.ExecuteNonQuery();

                        // Delete Stock
                        myCommand.CommandText = "DELETE FROM Stock " +
                            "WHERE BranchNumber=" + BranchNumberIn.ToString() + " " +
                            "AND BillNumber=" + CNCustomerIDIn.ToString() + " " +
                            "AND BillType=3";
                        myCommand.ExecuteNonQuery();

                        // Expiry reversal runs only when the expiry feature is on. Otherwise only
                        // the plain Stock rows are removed.
                        if (myClass.bCanUseProductExpire)
                        {
                            // Get CNCustomerExpire TO reverse StockExpire
                            myCommand.CommandText = "SELECT CNCustomerExpire.Item,CNCustomerExpire.PN,CNCustomerExpire.Expire,RTRIM(CNCustomerExpire.LotNumber) AS 'LotNumber',CNCustomerExpire.Number,RTRIM(Product.Name) AS 'ProductName' " +
                                                    "FROM CNCustomerExpire " +
                                                    "LEFT OUTER JOIN Product ON CNCustomerExpire.PN = Product.PN " +
                                                    "WHERE CNCustomerExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND CNCustomerExpire.ID = " + CNCustomerIDIn.ToString();
                            myAdapter = new SqlDataAdapter();
                            myAdapter.SelectCommand = myCommand;
                            // Clears dsExpire so only this note's lines are in the table being
                            // filled.
                            dsExpire.Clear();
                            myAdapter.Fill(dsExpire, "CNCustomerExpire");
                            // Only the adapter is disposed. myCommand is still used for the
                            // per-line reads and writes below.
                            myAdapter.Dispose();
                            for (int i = 0; i < dsExpire.Tables["CNCustomerExpire"].Rows.Count; i += 1)
                            {
                                lPN = Convert.ToInt32(dsExpire.Tables["CNCustomerExpire"].Rows[i]["PN"]);
                                dtExpire = Convert.ToDateTime(dsExpire.Tables["CNCustomerExpire"].Rows[i]["Expire"]);
                                sLotNumber = Convert.ToString(dsExpire.Tables["CNCustomerExpire"].Rows[i]["LotNumber"]).TrimEnd();
                                mRemainNumber = Convert.ToDecimal(dsExpire.Tables["CNCustomerExpire"].Rows[i]["Number"]);

                                // Parameters are rebuilt for each line, so @LotNumber always holds
                                // the current row's lot. The SELECT, DELETE and UPDATE for that
                                // line all share it.
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@LotNumber", sLotNumber);
                                // The expiry date is written as month-day-year with no zero
                                // padding, and the same literal is used in all three statements
                                // for the line.
                                myCommand.CommandText = "SELECT StockExpire.Number " +
                                    "FROM StockExpire " +
                                    "WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND StockExpire.PN = " + lPN.ToString() + " AND StockExpire.Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() + "' AND StockExpire.LotNumber = @LotNumber";
                                myReader = myCommand.ExecuteReader();
                                // A missing StockExpire row or a NULL count leaves this at 0, so
                                // any positive returned quantity then fails the check below.
                                mStockExpireNumber = 0;
                                if (myReader.Read())
                                {
                                    if (!myReader.IsDBNull(0)) mStockExpireNumber = myReader.GetDecimal(0);
                                }
                                myReader.Close();

                                // The returned quantity can only be taken back if that much of the
                                // lot is still in stock. Example: stock 10 and returned 4 updates
                                // the row to 6; stock 4 deletes it; stock 3 fails.
                                if (mRemainNumber > mStockExpireNumber)
                                {
                                    bResult = false;
                                    sError = "ไม่สามารถลบรายการ CNCustomer ID : " + CNCustomerIDIn.ToString() + " ได้ เนื่องจาก" + "\n" +
                                        "Product ID = " + lPN.ToString() + "\n" +
                                        "Product Name = " + Convert.ToString(dsExpire.Tables["CNCustomerExpire"].Rows[i]["ProductName"]).TrimEnd() + "เนื่องจากมีการขายของที่มีวันหมดอายุวันที่ " + dtExpire.ToLongDateString() + "\n" +
                                        "Lot Number : " + sLotNumber + "\n" +
                                        "ที่รับคืนจากใบลดหนี้รายการนี้ไปแล้ว !";
                                    // Setting i to the row count ends the loop at once. With
                                    // bResult false, the status update and drawer steps are
                                    // skipped and the transaction is rolled back.
                                    i = dsExpire.Tables["CNCustomerExpire"].Rows.Count;
                                }
                                else if (mRemainNumber == mStockExpireNumber)
                                {
                                    myCommand.CommandText = "DELETE FROM StockExpire " +
                                        "WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND PN = " + lPN.ToString() + " AND Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() + "' AND LotNumber = @LotNumber";
                                    myCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    // Only part of the lot's stock came from this note, so the
                                    // remainder is written back. For example, 10 - 4 gives 6,
                                    // formatted with the configured number of decimal places.
                                    mStockExpireNumber = mStockExpireNumber - mRemainNumber;
                                    myCommand.CommandText = "UPDATE StockExpire " +
                                        "SET Number = " + mStockExpireNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " " +
                                        "WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND PN = " + lPN.ToString() + " AND Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() + "' AND LotNumber = @LotNumber";
                                    myCommand.ExecuteNonQuery();
                                }
                            }
                            // Removes @LotNumber so the later status and drawer commands run with
                            // no leftover parameter.
                            myCommand.Parameters.Clear();
                        }
                    }
                }
                if (bResult)
                {
                    // Mark CNCustomer as Cancelled
                    myCommand.CommandText = "UPDATE CNCustomer SET  Status = 1,UONumber=" + lLoginONumber.ToString() + ",UTime=GetDate() " +
                        "WHERE BranchNumber = " + BranchNumberIn.ToString() + " " +
                        "AND ID = " + CNCustomerIDIn.ToString();
                    myCommand.ExecuteNonQuery();

                    // Return type 0 notes have a drawer refund to reverse. Other return types end
                    // here, with the status update as the last change.
                    if (lReturnType == 0)
                    {
                        // Check Drawer
                        myCommand.CommandText = "SELECT Drawer.ClientNumber " +
                              "FROM Drawer " +
                              "WHERE Drawer.BranchNumber = " + BranchNumberIn.ToString() + " " +
                              "AND Drawer.OpenType = 12 " +
                              "AND Drawer.Comment = N'ใบลดหนี้ ID = " + CNCustomerIDIn.ToString() + " เลขที่เอกสาร = " + mDocNumber.ToString() + "'";
                        myReader = myCommand.ExecuteReader();
                        lDrawerClientNumber = 0;
                        if (myReader.Read())
                        {
                            lDrawerClientNumber = myReader.GetInt32(0);
                        }
                        myReader.Close();
                        // With no matching refund entry, the cancel is refused and the stock and
                        // status changes already made are rolled back.
                        if (lDrawerClientNumber == 0)
                        {
                            bResult = false;
                            sError = "ไม่สามารถยกเลิกใบลดหนี้ ID = " + CNCustomerIDIn.ToString() + " ได้\n" +
                                "เนื่องจากไม่พบข้อมูลการ คืนเงินให้ลูกค้าจากใบลดหนี้ นี้ในระบบลิ้นชักเก็บเงิน !";
                        }
                        else
                        {
                            // Takes the newest drawer row of the client found above to get the
                            // next DrawerNumber and the running balance. EditClick only calls this
                            // after checking the note's branch equals myClass.BranchNumber, so
                            // both branch values agree there.
                            myCommand.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance " +
                                "FROM Drawer " +
                                " WHERE Drawer.BranchNumber=" + myClass.BranchNumber.ToString() + " " +
                                "AND Drawer.ClientNumber=" + lDrawerClientNumber.ToString() + " " +
                                "ORDER BY DrawerNumber DESC";
                            myReader = myCommand.ExecuteReader();
                            lDrawerNumber = 0;
                            mDrawerBalance = 0;
                            if (myReader.Read())
                            {
                                lDrawerNumber = myReader.GetInt32(0);
                                mDrawerBalance = myReader.GetDecimal(1);
                            }
                            myReader.Close();
                            // The new entry follows the newest one, and the refund is added back
                            // to the balance. Example: last DrawerNumber 57 with balance 1,200.00
                            // and a 300.00 note gives row 58 with balance 1,500.00.
                            lDrawerNumber = lDrawerNumber + 1;
                            mDrawerBalance = mDrawerBalance + mBillAmount;
                            // Inserts an OpenType 13 entry with the bill amount in MoneyIn and
                            // zero in Price, CashReceive, CashReturn and MoneyOut. The comment
                            // text matches the refund entry found above.
                            myCommand.CommandText = "INSERT INTO Drawer" +
                                "(BranchNumber,ClientNumber,DrawerNumber,OpenType,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,Comment,CONumber,UONumber,CTime,UTime) " +
                                " VALUES" +
                                "(" + myClass.BranchNumber.ToString() + "," + lDrawerClientNumber.ToString() + "," + lDrawerNumber.ToString() + "," +
                                "13,0,0,0,"+mBillAmount.ToString(myClass.GetDecimalPlacesFormatString()) +
                                ",0," + mDrawerBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate(),N'ใบลดหนี้ ID = " +
                                CNCustomerIDIn.ToString() + " เลขที่เอกสาร = " + mDocNumber.ToString() + "',"+lLoginONumber.ToString()+","+lLoginONumber.ToString()+",GetDate(),GetDate())";
                            myCommand.ExecuteNonQuery();
                        }
                    }
                }
            }
            catch (System.Exception er)
            {
                // Any database or conversion error replaces the message and takes the rollback
                // path.
                bResult = false;
                sError = er.Message;
            }
            if (bResult)
            {
                // Commit happens only when every step left bResult true.
                myTrans.Commit();
                myTrans = null;
            }
            else
            {
                if (myTrans != null)
                {
                    // Disposing a transaction that was never committed rolls it back, so none of
                    // this method's changes are kept.
                    myTrans.Dispose();
                    myTrans = null;
                }
                // The cursor is restored before the modal message box so the user is not left with
                // a wait cursor while reading it.
                this.Cursor = Cursors.Default;
                MessageBox.Show(sError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Runs on both paths, after commit or rollback.
            myConnection.Close();
            this.Cursor = Cursors.Default;
            return (bResult);
        }

        /*--------------------------*/

        private void btEdit_Click(object sender, EventArgs e)
        {
            // The working-time rule applies only when iSellWorkingTime is 1 and the form is not
            // allowed to sell without an open shift. In every other case editing goes ahead.
            bool bCanEdit = true;

            if (iSellWorkingTime == 1)
            {
                if (!m_bCanSellWithoutOpenWorkingTime)
                {
                    // Editing is blocked while no working time is open for the current branch.
                    if (!myClass.IsWorkingTimeOpen(myClass.BranchNumber))
                    {
                        bCanEdit = false;
                        MessageBox.Show("ไม่สามารถแก้ไขรายการขายลดหนี้[ลูกค้า] ได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\n" +
                            "กรุณาเปิดกะ ก่อนแก้ไขรายการลดหนี้[ลูกค้า]", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            if (bCanEdit) EditClick();
        }
        /*--------------------------*/
        private void EditClick()
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            int iVatType = 0;
            long lCustomerNumber = 0;
            long lCNCustomerID = 0;
            long lBranchNumber = 0;
            long lDocNumber = 0;
            long lEditCount = 0;
            long lOfficerNumber = 0;
            fCNCustomer f = new fCNCustomer();
            decimal mPercentVat = 0;
            string sBillNumber = "";
            DateTime dtSellDateTime = DateTime.Now;
            string sCustomerName = "";
            DateTime dtCNCTime = DateTime.Now;
            string sComment = "";
            long lSellNumber = 0;
            long lSellDocNumber = 0;
            string sSellBillNumber = "";
            DateTime dtSellSellDateTime = DateTime.Now;
            long lCNType = 0;
            long lReturnType = 0;
            decimal mOldPrice = 0;
            int iCustomerNumber, iBillNumber, iSellNumber, iSellDocNumber, iSellBillNumber, iSellSellDateTime, iCNType, iReturnType, iDateTime, iPercentVat, iOldPrice, iCONumber, iComment;

            bool bResult = true;
            string sError = "";

            if (bResult)
            {
                // Exactly one row must be selected. Zero or several rows stop here with a message.
                if (dtGCNCustomer.SelectedItems.Count != 1)
                {
                    bResult = false;
                    sError = "กรุณาเลือกรายการที่ต้องการ แก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไข)";
                }
            }
            if (bResult)
            {
                // The identifying values come from the grid row. The display ones are used in
                // messages, and DocNumber, EditCount and CTime are passed to the edit form.
                lBranchNumber = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["BranchNumber"].Value);
                lCNCustomerID = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["ID"].Value);
                lDocNumber = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["DocNumber"].Value);
                lEditCount = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["EditCount"].Value);
                sCustomerName = Convert.ToString(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["CustomerName"].Value).TrimEnd();
                sBillNumber = Convert.ToString(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd();
                dtCNCTime = Convert.ToDateTime(dtGCNCustomer.GetRow(dtGCNCustomer.SelectedItems[0].Position).Cells["CTime"].Value);
                // Only notes of the current branch can be edited. This also makes
                // DeleteCNCustomer's drawer lookup by myClass.BranchNumber match the note's
                // branch.
                if (lBranchNumber != myClass.BranchNumber)
                {
                    bResult = false;
                    sError = "ไม่สามารถแก้ไขรายการ ID = " + lCNCustomerID.ToString() + "\n" +
                        "Doc Number  = " + lDocNumber.ToString() + "\n" +
                        "ลูกค้า = " + sCustomerName + "\n" +
                        "Invoice No = " + sBillNumber + " เพราะว่าเป็นใบลดหนี้ของสาขาอื่น !";
                }
            }
            if (bResult)
            {
                // CheckCanDelete decides whether the note may be cancelled. Its reason comes back
                // in sError and is shown after the note's identifying details.
                if (!CheckCanDelete(lBranchNumber, lCNCustomerID,out sError))
                {
                    bResult = false;
                    sError = "ไม่สามารถแก้ไขรายการ\n" +
                        "ID = " + lCNCustomerID.ToString() + "\n" +
                        "Doc Number  = " + lDocNumber.ToString() + "\n" +
                        "ลูกค้า = " + sCustomerName + "\n" +
                        "Invoice No = " + sBillNumber + "\n" +
                        "เนื่องจาก\n" +
                        sError;
                }
            }
            if (bResult)
            {
                // The default button is No. Any answer other than Yes stops the edit.
                if (MessageBox.Show("คุณต้องการแก้ไขรายการ ลดหนี้ ที่ได้เลือกไว้\n" +
                    "(*** การแก้ไขต้องทำการแก้ไขจนเสร็จ\nหากทำการยกเลิกรายการระหว่างการแก้ไข" +
                    " หรือเกิดไฟดับ\nจะทำให้รายการลดหนี้ ของบิลที่ต้องการแก้ไขหายไปด้วย ***)\nคุณต้องการ" +
                    "แก้ไขรายการซื้อใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    bResult = false;
                }
            }
            if (bResult)
            {
                // The check runs again after the user answers, so it reflects the data at the
                // moment the note is cancelled, not when the prompt appeared.
                if (!CheckCanDelete(lBranchNumber, lCNCustomerID, out sError))
                {
                    bResult = false;
                    sError = "ไม่สามารถแก้ไขรายการ\n" +
                        "ID = " + lCNCustomerID.ToString() + "\n" +
                        "Doc Number  = " + lDocNumber.ToString() + "\n" +
                        "ลูกค้า = " + sCustomerName + "\n" +
                        "Invoice No = " + sBillNumber + "\n" +
                        "เนื่องจาก\n" +
                        sError;
                }
            }
            if (bResult)
            {
                myConnection.Open();
                // Reads only a note that is not yet cancelled (Status IS NULL). The related sale's
                // number, bill number and date come through a left join on SellNumber and branch.
                myCommand.CommandText = "SELECT CNCustomer.CustomerNumber,RTRIM(CNCustomer.BillNumber) AS 'BillNumber',CNCustomer.VatType," +
                    "CNCustomer.SellNumber,Sell.DocNumber AS 'SellDocNumber',RTRIM(Sell.BillNumber) AS 'SellBillNumber',Sell.DateTime AS 'SellDateTime'," +
                    "CNCustomer.CNType,CNCustomer.ReturnType,CNCustomer.DateTime,CNCustomer.PercentVat," +
                    "CNCustomer.OldPrice," +
                    "CNCustomer.CONumber,RTRIM(CNCustomer.Comment) AS 'Comment' " +
                    "FROM CNCustomer " +
                    "LEFT OUTER JOIN Sell ON CNCustomer.SellNumber = Sell.SellNumber " +
                    " AND CNCustomer.BranchNumber = Sell.BranchNumber " +
                    "WHERE CNCustomer.BranchNumber=" + lBranchNumber.ToString() + " " +
                    "AND CNCustomer.ID=" + lCNCustomerID.ToString() + " " +
                    "AND CNCustomer.Status IS NULL";
                myReader = myCommand.ExecuteReader();
                // Only one row is expected. If none matches, every variable keeps the default it
                // was declared with.
                while (myReader.Read())
                {
                    iCustomerNumber = myReader.GetOrdinal("CustomerNumber");
                    lCustomerNumber = myReader.GetInt32(iCustomerNumber);
                    iBillNumber = myReader.GetOrdinal("BillNumber");
                    // A NULL bill number becomes an empty string, which replaces the value taken
                    // from the grid.
                    if (!myReader.IsDBNull(iBillNumber)) sBillNumber = myReader.GetString(iBillNumber).TrimEnd();
                    else sBillNumber = "";
                    iVatType = myReader.GetOrdinal("VatType");
                    iVatType = myReader.GetInt32(iVatType);

                    iSellNumber = myReader.GetOrdinal("SellNumber");
                    lSellNumber = myReader.GetInt32(iSellNumber);
                    iSellDocNumber = myReader.GetOrdinal("SellDocNumber");
                    // These Sell columns come from an outer join. If no matching Sell row exists
                    // they are NULL, and the sale's document number and date become 0 and now.
                    if (!myReader.IsDBNull(iSellDocNumber)) lSellDocNumber = myReader.GetInt32(iSellDocNumber);
                    else lSellDocNumber = 0;
                    iSellBillNumber = myReader.GetOrdinal("SellBillNumber");
                    if (!myReader.IsDBNull(iSellBillNumber)) sSellBillNumber = myReader.GetString(iSellBillNumber).TrimEnd();
                    else sSellBillNumber = "";
                    iSellSellDateTime = myReader.GetOrdinal("SellDateTime");
                    if (!myReader.IsDBNull(iSellSellDateTime)) dtSellSellDateTime = myReader.GetDateTime(iSellSellDateTime);
                    else dtSellSellDateTime = DateTime.Now;

                    iCNType = myReader.GetOrdinal("CNType");
                    lCNType = myReader.GetInt32(iCNType);
                    iReturnType = myReader.GetOrdinal("ReturnType");
                    lReturnType = myReader.GetInt32(iReturnType);

                    iDateTime = myReader.GetOrdinal("DateTime");
                    dtSellDateTime = myReader.GetDateTime(iDateTime);
                    iPercentVat = myReader.GetOrdinal("PercentVat");
                    mPercentVat = myReader.GetDecimal(iPercentVat);
                    iOldPrice = myReader.GetOrdinal("OldPrice");
                    mOldPrice = myReader.GetDecimal(iOldPrice);

                    iCONumber = myReader.GetOrdinal("CONumber");
                    lOfficerNumber = myReader.GetInt32(iCONumber);

                    iComment = myReader.GetOrdinal("Comment");
                    if (!myReader.IsDBNull(iComment)) sComment = myReader.GetString(iComment).TrimEnd();
                    else sComment = "";
                }
                myReader.Close();
                myConnection.Close();

                // Mode 1 opens fCNCustomer for editing. The original creator and creation time are
                // passed on so they are kept.
                f.m_iMode = 1; //Edit
                f.lLoginONumber = lLoginONumber;
                f.m_lCreateONumber = lOfficerNumber;
                f.m_dtCreateTime = dtCNCTime;
                f.myClass = myClass;
                f.lbID.Text = lCNCustomerID.ToString();
                // The old ID and the working ID are both the ID being replaced.
                f.lOldCNCustomerID = lCNCustomerID;
                f.lCNCustomerID = lCNCustomerID;
                f.lbDocNumber.Text = lDocNumber.ToString();
                // The edit count is one more than the stored value, because this edit adds one.
                f.lEditCount = lEditCount + 1;
                f.tbBillNumber.Text = sBillNumber;
                f.lCustomerNumber = lCustomerNumber;
                f.lbCustomerName.Text = sCustomerName;
                // The combo boxes are set by index, so their item order must match the stored
                // CNType, ReturnType and VatType values.
                f.cbCNType.SelectedIndex = (int)(lCNType);
                f.cbReturnType.SelectedIndex = (int)lReturnType;
                f.dpDate.Value = dtSellDateTime;
                f.lSellNumber = lSellNumber;
                f.tbSellDocNo.Text = lSellDocNumber.ToString();
                f.tbSellBillNumber.Text = sSellBillNumber;
                f.dpSellDate.Value = dtSellSellDateTime;

                f.cbVatType.SelectedIndex = iVatType;
                f.m_dPercentVat=mPercentVat;
                // A positive VAT rate selects index 1 of cbHaveTax, and zero or less selects index
                // 0. The rate text is filled in the same way either way.
                if (mPercentVat > 0)
                {
                    f.cbHaveTax.SelectedIndex = 1;
                    f.tbPercentVat.Text = mPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    f.cbHaveTax.SelectedIndex = 0;
                    f.tbPercentVat.Text = mPercentVat.ToString(myClass.GetDecimalPlacesFormatString());
                }
                f.tbComment.Text = sComment;
                f.lbOldPrice.Text = mOldPrice.ToString(myClass.GetDecimalPlacesFormatString());

                // The dialog opens only after the old note has been cancelled and committed.
                // SearchClick then reloads the list. If the cancel fails, DeleteCNCustomer has
                // already shown its own error and nothing else happens.
                if (DeleteCNCustomer(lBranchNumber, lCNCustomerID))
                {
                    f.ShowDialog();
                    SearchClick();
                }
            }
            if (!bResult)
            {
                // Only a non-empty message is shown. A failure that set no text ends silently.
                if (sError != "")
                {
                    MessageBox.Show(sError, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        /*************************************************/
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            // Copies the focused grid's text to the clipboard through the tbCopy text box: select
            // all, then Copy. If none of the three grids has focus, nothing is copied.
            if (dtGCNCustomer.Focused)
            {
                tbCopy.Text = dtGCNCustomer.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGProduct.Focused)
            {
                tbCopy.Text = dtGProduct.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGSN.Focused)
            {
                tbCopy.Text = dtGSN.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }
        /*************************************************/
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            // The flag is true only while the loop below adds rows to the selection, and it is set
            // back to false afterwards.
            m_bOnSelectAllRows = true;
            if (dtGCNCustomer.Focused)
            {
                // The selection is cleared first, then every row index from 0 to RowCount - 1 is
                // added, on whichever grid has focus.
                dtGCNCustomer.SelectedItems.Clear();
                for (int i = 0; i < dtGCNCustomer.RowCount; i++)
                {
                    dtGCNCustomer.SelectedItems.Add(i);
                }
            }
            else if (dtGProduct.Focused)
            {
                dtGProduct.SelectedItems.Clear();
                for (int i = 0; i < dtGProduct.RowCount; i += 1)
                {
                    dtGProduct.SelectedItems.Add(i);
                }
            }
            else if (dtGSN.Focused)
            {
                dtGSN.SelectedItems.Clear();
                for (int i = 0; i < dtGSN.RowCount; i += 1)
                {
                    dtGSN.SelectedItems.Add(i);
                }
            }
            m_bOnSelectAllRows = false;
        }
        /*************************************************/
        private void fCNCustomerDetail_Shown(object sender, EventArgs e)
        {
            // Without serial or expiry tracking, the product grid is widened to the serial grid's
            // right edge. Its row-count label is moved so its right edge lines up with the expiry
            // label's right edge.
            if(!myClass.bCanUseSerial && !myClass.bCanUseProductExpire)
            {
                lbNumberItems2.Left = lbNumberItems4.Right - lbNumberItems2.Width;
                dtGProduct.Width = dtGSN.Right - dtGProduct.Left;
            }
        }
        /*************************************************/
        private void ShowExpire()
        {
            if (myClass.bCanUseProductExpire)
            {
                // The display table is cleared first, so a product change never shows the previous
                // product's lots.
                ExpireShowDataSet.Tables["Expire"].Rows.Clear();
                if (dtGProduct.Row >= 0)
                {
                    if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
                    {
                        DataRow[] myExpireRows = null;
                        DataRow drNew = null;

                        lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                        // ดึงข้อมูล Expire
                        myExpireRows = ExpireDataSet.Tables["Expire"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString(), "Expire ASC");
                        for (int i = 0; i < myExpireRows.Length; i += 1)
                        {
                            drNew = ExpireShowDataSet.Tables["Expire"].NewRow();
                            drNew["Item"] = Convert.ToInt32(myExpireRows[i]["Item"]);
                            drNew["PN"] = Convert.ToInt32(myExpireRows[i]["PN"]);
                            drNew["Expire"] = Convert.ToDateTime(myExpireRows[i]["Expire"]);
                            drNew["LotNumber"] = Convert.ToString(myExpireRows[i]["LotNumber"]).TrimEnd();
                            drNew["Number"] = Convert.ToDecimal(myExpireRows[i]["Number"]);
                            ExpireShowDataSet.Tables["Expire"].Rows.Add(drNew);
                        }
                        dtGExpire.AutoSizeColumns();

                        lbNumberItems4.Text = dtGExpire.RowCount.ToString() + " รายการ";
                    }
                    else
                    {
                        lbNumberItems4.Text = "0 รายการ";
                        lbProductName.Text = "";
                    }
                }
                else
                {
                    lbProductName.Text = "";
                    lbNumberItems4.Text = "0 รายการ";
                }
            }
        }
        /*************************************************/
        private void ViewCNCustomerReceiveD()
        {
            // A negative Row means no current note, so the view is cleared instead of loaded.
            if (dtGCNCustomer.Row >= 0)
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCommand = myConnection.CreateCommand();
                SqlDataAdapter myAdapter;
                long lID = 0;
                long lBranchNumber = 0;

                this.Cursor = Cursors.WaitCursor;
                myConnection.Open();
                lID = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.Row).Cells["ID"].Value);
                lBranchNumber = Convert.ToInt32(dtGCNCustomer.GetRow(dtGCNCustomer.Row).Cells["BranchNumber"].Value);
                CNCustomerReceiveDDataSet.Tables["CNCustomerReceiveD"].Rows.Clear();

                // Loads the receive-detail rows for the current note. Each row is joined to its
                // sale in the same branch and to the creating and updating officers' names, and
                // rows are ordered by sale date.
                myCommand.CommandText = "SELECT CNCustomerReceiveD.SellNumber," +
                                             "Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime," +
                                             "CNCustomerReceiveD.ReceiveMoney," +
                                             "CNCustomerReceiveD.Status," +
                                             "RTRIM(COff.Name) AS 'COName',CNCustomerReceiveD.CTime," +
                                             "RTRIM(UOff.Name) AS 'UOName',CNCustomerReceiveD.UTime " +
                                         "FROM CNCustomerReceiveD " +
                                             "LEFT OUTER JOIN Sell ON Sell.SellNumber = CNCustomerReceiveD.SellNumber " +
                                                " AND Sell.BranchNumber = CNCustomerReceiveD.BranchNumber " +
                                             "LEFT OUTER JOIN Officer COff ON CNCustomerReceiveD.CONumber = COff.OfficerNumber " +
                                             "LEFT OUTER JOIN Officer UOff ON CNCustomerReceiveD.UONumber = UOff.OfficerNumber " +
                                         " WHERE CNCustomerReceiveD.BranchNumber = " + lBranchNumber.ToString() +
                                             " AND CNCustomerReceiveD.ID = " + lID.ToString() +
                                         " ORDER BY Sell.DateTime ASC";

                myAdapter = new SqlDataAdapter();
                myAdapter.SelectCommand = myCommand;
                // The DataSet is cleared before Fill so rows from the previously viewed note do
                // not stay.
                CNCustomerReceiveDDataSet.Clear();
                myAdapter.Fill(CNCustomerReceiveDDataSet, "CNCustomerReceiveD");
                myAdapter.Dispose();

                dtGCNCustomerReceiveD.SetDataBinding(CNCustomerReceiveDDataSet, "CNCustomerReceiveD");
                // RetrieveStructure rebuilds the grid columns from the new table. The format,
                // caption and hide steps below look columns up by name, so they must run after it.
                dtGCNCustomerReceiveD.RetrieveStructure();

                ChangeGridFormatdtGCNCustomerReceiveD();
                ChangeColumnCaptiondtGCNCustomerReceiveD();
                HideGridColumndtGCNCustomerReceiveD();

                dtGCNCustomerReceiveD.AutoSizeColumns();

                myConnection.Close();
                this.Cursor = Cursors.Default;
                lbNumberItems3.Text = dtGCNCustomerReceiveD.RowCount.ToString() + " รายการ";
            }
            else
            {
                ClearViewData();
            }
        }
        /*************************************************/
        private void ChangeGridFormatdtGCNCustomerReceiveD()
        {
            // Sets display formats by column data type. Integer types get "N0", decimals get the
            // configured comma format, both right-aligned, and DateTime columns get day, month
            // name and year, centred. Other types keep the grid defaults.
            System.Type colType;

            foreach (DataColumn myCol in CNCustomerReceiveDDataSet.Tables["CNCustomerReceiveD"].Columns)
            {
                colType = myCol.DataType;
                if ((colType == System.Type.GetType("System.Int16")) || (colType == System.Type.GetType("System.Int32")) ||
                    (colType == System.Type.GetType("System.Int64")))
                {
                    dtGCNCustomerReceiveD.RootTable.Columns[myCol.ColumnName].FormatString = "N0";
                    dtGCNCustomerReceiveD.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (colType == System.Type.GetType("System.Decimal"))
                {
                    dtGCNCustomerReceiveD.RootTable.Columns[myCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGCNCustomerReceiveD.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (colType == System.Type.GetType("System.DateTime"))
                {
                    dtGCNCustomerReceiveD.RootTable.Columns[myCol.ColumnName].FormatString = "dd MMMM yyyy";
                    dtGCNCustomerReceiveD.RootTable.Columns[myCol.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }
        /*************************************************/
        private void ChangeColumnCaptiondtGCNCustomerReceiveD()
        {
            // The caption keys are the column names and aliases from the SELECT in
            // ViewCNCustomerReceiveD, so a renamed column there must be renamed here too.
            dtGCNCustomerReceiveD.RootTable.Columns["SellNumber"].Caption = "Sell ID";
            dtGCNCustomerReceiveD.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
            dtGCNCustomerReceiveD.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับภาษี";
            dtGCNCustomerReceiveD.RootTable.Columns["ReceiveMoney"].Caption = "จำนวนเงินได้รับจากลูกค้าตามบิลขายนี้";
            dtGCNCustomerReceiveD.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
        }
        /*************************************************/
        private void HideGridColumndtGCNCustomerReceiveD()
        {
        }
        /*************************************************/
        private void dtGCNCustomerReceiveD_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only record rows are styled. Group and header rows are left alone.
            if (e.Row.RowType == RowType.Record)
            {
                long lGStatus;
                lGStatus = 0;
                // The status is read from the DataTable row at the grid row's RowIndex, so the two
                // must list rows in the same order. Any non-NULL Status counts as cancelled and
                // gets the cancel label and colours.
                if (CNCustomerReceiveDDataSet.Tables["CNCustomerReceiveD"].Rows[e.Row.RowIndex].IsNull("Status")) lGStatus = 0;
                else
                {
                    lGStatus = 1;
                    e.Row.Cells["Status"].Text = "ยกเลิก";
                }
                if (lGStatus == 1)
                {
                    GridEXFormatStyle myStyle = new GridEXFormatStyle();
                    myStyle.ForeColor = myClass.ColorCancelFore;
                    myStyle.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = myStyle;
                }
            }
        }
        /*************************************************/
    }
}
