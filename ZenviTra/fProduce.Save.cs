/*
 * Saves a production run: it checks the finished-product list and raw-material stock, asks the
 * user to confirm, then in one SQL Server transaction creates a Produce header under the next
 * per-branch ID, consumes raw material from serial, expiry-lot and bill-level stock while
 * accumulating its cost, records raw and finished products with their costs, and adds the output
 * to Stock, StockExpire and StockSerial under BillType 8. Every work stage is guarded by the
 * single bStatus flag with sReturnMessage, so the first failure skips all later stages, leaves the
 * transaction uncommitted and shows the message. When negative stock is allowed, output first
 * settles open BillType 5 negative sale rows before the rest is stocked. The form's DataSets and
 * one shared SqlCommand carry all state between stages, and the command's Parameters are cleared
 * before each parameterised statement.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Management;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using System.Data.SqlClient;
using System.Text;
using System.Security.Cryptography;

namespace ZenviTra
{
	public partial class fProduce : System.Windows.Forms.Form
	{
        /// <summary>
        /// Handles the OK action of the production form. The work runs as a fixed sequence of
        /// blocks, each entered only while bStatus is still true: validation, confirmation, expiry
        /// pre-check, transaction start, header insert, raw-material consumption, detail inserts,
        /// duplicate-serial checks, finished-stock insert, serial insert, and then commit or
        /// discard. On success the form closes with DialogResult.OK. On failure only sReturnMessage
        /// is shown, and nothing is shown when that message is empty, as it is after the user
        /// declines.
        /// </summary>
        private void btOKClick()
        {
            // One connection and one command serve every query below. Once the transaction starts,
            // the command carries it, so each later statement, including those passed to helper
            // calls that receive myCommand, runs inside the same transaction.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            // Stays null until BeginTransaction succeeds. The final block uses that null to tell
            // whether there is a transaction to discard.
            SqlTransaction myTransaction = null;
            SqlDataAdapter dACommand;
            SqlDataReader myDataReader;
            int iColumn = 0;
            bool bStatus = true;
            string sReturnMessage = "";
            string sMessage = "";
            Int64 lONumber = 0;
            Int64 lPNNumber = 0;
            // Sums of finished-product cost before and after VAT that go into the Produce header.
            // The negative-stock block later reuses these two variables as a per-product unit cost
            // and VAT rate.
            decimal dSumCostBV = 0.0M, dSumCostAV = 0.0M;
            decimal dVATRate = 0.0M;
            String sPNName = "";
            String sSN = "";
            Int64 lModelNumber = 0;
            Int64 lProductColorID = 0;
            // Filled from the server's GetDate() when the next ID is read.
            DateTime dtMaxSellDate = DateTime.Now;
            // Reused for several DataTable.Select results: serials per finished product, finished
            // rows with no serials, and serials per raw material.
            DataRow[] drSNResult = null;
            int iRow = 0, j = 0;
            DataSet dsSellProfitDataSet = new DataSet();
            Int64 lSellNumber = 0;
            decimal dNumSN = 0.0M;
            decimal dStockSN = 0.0M;
            // Working copy of the finished-product expiry lots. The negative-stock block consumes
            // rows from it so that the form's own ExpireFinishProductDataSet stays complete for
            // the ProduceFinishProductExpire insert.
            DataSet dsExpireFinishProductDataSet = null;
            DataRow[] drResult = null;
            DateTime dPNFinishExpireDate = DateTime.Now;
            string strPNFinishLotNumber = "";
            decimal dPNFinishExpNumber = 0.0M;
            decimal dRemainExpireNumber = 0.0M;
            decimal dRemainNumber = 0.0M;

            //===== Make True Value =====
            MakeTrueValue();
            //===== Check ถ้าไม่ใส่ บิล การผลิต   ====
            if (bStatus)
            {
                // A run with no finished product is rejected before any database work, and the
                // user sees the message asking for at least one item.
                if (dtGFinishProduct.RowCount == 0)
                {
                    bStatus = false;
                    sReturnMessage = "กรุณาใส่รายการสินค้าสำเร็จรูปที่ต้องการผลิตอย่างน้อย 1 รายการ ก่อนที่จะกดปุ่ม OK !";
                }
            }
            //===== Check Product Stock =====
            if (bStatus)
            {
                // First stock check, made before the temp list is built and the connection is
                // opened. Its out message becomes the error text when it fails.
                if (!IsEnoughStock(out sReturnMessage))
                {
                    bStatus = false;
                }
            }
            //===== Create Raw Material Temp List ======
            if (bStatus)
            {
                // Builds RawMaterialTempDataSet. Later stages read one row per entry there, with
                // PN, Name, Number and NumberS, and write the SumCost and Cost columns back into
                // it.
                if (!MakeRawMaterialTemp(out sReturnMessage))
                {
                    bStatus = false;
                }
            }
            //===== Open Connection =====
            if (bStatus)
            {
                // Opening the connection here lets the expiry pre-check below query the database
                // before the transaction begins. An open failure stores the exception text and
                // stops every later stage.
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    myConnection.Open();
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== เช็คว่าต้องการ บันทึก ใช่หรือไม่ =====
            if (bStatus)
            {
                // The confirmation dialog makes No the default button (m_bDefaultButton = 2). Any
                // result other than OK cancels with an empty message, so the user sees no error
                // box.
                fWarningMessage myFWarningMessage = new fWarningMessage();
                sMessage = "การผลิตสินค้า ถ้าหากทำรายการไปแล้ว\nจะไม่สามารถแก้ไขรายการที่ทำได้\nกรุณาตรวจสอบให้ถูกต้องก่อนทำการสั่งผลิตสินค้า\n\n" + "คุณต้องการที่จะทำการ ผลิตสินค้า ใช่หรือไม่ ?";
                myFWarningMessage.lbHead.Text = "WARNING (คำเตือน)";
                myFWarningMessage.lbMessage.Text = sMessage;
                myFWarningMessage.btOK.Text = "&Yes";
                myFWarningMessage.btCancel.Text = "&No";
                myFWarningMessage.m_bDefaultButton = 2;
                if (myFWarningMessage.ShowDialog() != DialogResult.OK)
                {
                    bStatus = false;
                    sReturnMessage = "";
                }
            }
            // The stock check is repeated after the confirmation dialog, so the result reflects
            // stock at the moment the user confirmed rather than before the dialog opened.
            if (bStatus)
            {
                if (!IsEnoughStock(out sReturnMessage))
                {
                    bStatus = false;
                }
            }
            //===== Check for Stock Expire =====
            if (bStatus)
            {
                // The pre-check runs only when expiry tracking is on and the user is choosing lots
                // by hand. With automatic lot selection, lots are taken from StockExpire further
                // down instead.
                if (myClass.bCanUseProductExpire)
                {
                    if (!cbAutoExpireRawMaterial.Checked)
                    {
                        decimal dPNNumber = 0.0M, dPNExpire = 0.0M;
                        // Walks the temp raw-material rows and stops at the first failing PN,
                        // because bStatus is part of the loop condition. These reads use the open
                        // connection before any transaction exists.
                        for (int i = 0; (i < RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows.Count) && (bStatus); i++)
                        {
                            lPNNumber = Convert.ToInt32(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[i]["PN"]);
                            sPNName = Convert.ToString(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[i]["Name"]).TrimEnd();
                            dRemainNumber = Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[i]["Number"]);
                            // Quantity of this PN that the user has already assigned to expiry
                            // lots, taken from the raw-material expiry data.
                            dRemainExpireNumber = GetNumExpireByPNFromRawMaterialDataSet(lPNNumber);
                            //----- Find Number From Stock Table -----
                            myCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock  WHERE Stock.BranchNumber = "
                                + myClass.BranchNumber.ToString() + " AND Stock.PN = " + lPNNumber.ToString()
                                + " AND Stock.Number > 0";
                            // SUM returns a single row with NULL when no stock row matches. The
                            // IsDBNull test keeps dPNNumber at 0 in that case instead of throwing.
                            myDataReader = myCommand.ExecuteReader();
                            dPNNumber = 0.0M;
                            if (myDataReader.HasRows)
                            {
                                if (myDataReader.Read())
                                {
                                    if (!myDataReader.IsDBNull(0))
                                    {
                                        dPNNumber = myDataReader.GetDecimal(0);
                                    }
                                }
                            }
                            myDataReader.Close();
                            //----- Find Number From StockExpire Table -----
                            myCommand.CommandText = "SELECT SUM(StockExpire.Number) FROM StockExpire "
                                + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND StockExpire.PN = " + lPNNumber.ToString();
                            myDataReader = myCommand.ExecuteReader();
                            dPNExpire = 0.0M;
                            if (myDataReader.HasRows)
                            {
                                if (myDataReader.Read())
                                {
                                    if (!myDataReader.IsDBNull(0))
                                    {
                                        dPNExpire = myDataReader.GetDecimal(0);
                                    }
                                }
                            }
                            myDataReader.Close();
                            // Rejects the run when consuming would leave more expiry-tracked
                            // quantity than total stock. Example: Stock 10, StockExpire 10, need 3
                            // with none assigned to lots gives 10-3=7 < 10-0=10, which fails. With
                            // 3 assigned it gives 7 < 7, which passes. If no expiry-tracked
                            // quantity remains at all, the check is skipped.
                            if (dPNExpire - dRemainExpireNumber > 0.0M)
                            {
                                if (dPNNumber - dRemainNumber < dPNExpire - dRemainExpireNumber)
                                {
                                    bStatus = false;
                                    sReturnMessage = "ไม่สามารถบันทึกรายการได้ เนื่องจาก"
                                        + "\n[วัตถุดิบ]"
                                        + "\nสินค้า ID = " + lPNNumber.ToString() + "\nสินค้า ชื่อ = " + sPNName
                                        + "\nมีสินค้าที่มีวันหมดอายุเหลืออยู่ในคลังสินค้า"
                                        + "\nกรุณาระบุวันหมดอายุของสินค้านี้ ก่อนบันทึกรายการขาย !";
                                }
                            }
                        }
                    }
                }
            }
            //===== Make Create Expire Finish Product DataSet =====
            if (bStatus)
            {
                // Copies the form's finished-product expiry lots so that consuming rows during
                // negative-stock settlement does not change the source table.
                dsExpireFinishProductDataSet = ExpireFinishProductDataSet.Copy();
                // Sets NumberS on each finished-product row to the number of serials entered for
                // its PN, and resets NumberNS to zero. NumberS is a plain count of serial rows,
                // not a quantity in units.
                for (iRow = 0; iRow < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; iRow++)
                {
                    drSNResult = SNFinishProductDataSet.Tables["SNFinishProduct"].Select(
                        "PN = " + Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["PN"]));
                    if (drSNResult.Length > 0)
                    {
                        FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberS"] = (decimal)drSNResult.Length;
                    }
                    else
                    {
                        FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberS"] = 0;
                    }
                    FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberNS"] = 0;
                }
                // Rows with no serials get NumberNS equal to their quantity in small units.
                // Example: Number 2 with NumSPerLUnit 12 gives NumberNS 24. Rows with serials keep
                // NumberNS at 0.
                drSNResult = FinishProductDataSet.Tables["FinishProduct"].Select("NumberS = 0");
                for (j = 0; j < drSNResult.Length; j++)
                {
                    drSNResult[j]["NumberNS"] = Convert.ToDecimal(drSNResult[j]["Number"])
                        * Convert.ToDecimal(drSNResult[j]["NumSPerLUnit"]);
                }
            }
            //===== Begin Transaction =====
            if (bStatus)
            {
                // The transaction begins only after the confirmation and the expiry pre-check.
                // From here on every statement goes through myCommand with this transaction
                // attached.
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    myTransaction = myConnection.BeginTransaction();
                    myCommand.Transaction = myTransaction;
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Find MaxONumber =====
            if (bStatus)
            {
                try
                {
                    // Reads the highest Produce ID for this branch together with the server time,
                    // inside the transaction so the read and the insert that follows share it.
                    myCommand.CommandText = "SELECT MAX(ID),GetDate()"
                        + " FROM Produce"
                        + " WHERE BranchNumber="
                        + myClass.BranchNumber.ToString();
                    myDataReader = myCommand.ExecuteReader();
                    if (myDataReader.Read())
                    {
                        if (!myDataReader.IsDBNull(0))
                        {
                            // MAX returns NULL when the branch has no Produce rows yet, so
                            // lONumber stays 0 and the first run gets ID 1.
                            lONumber = myDataReader.GetInt32(0);
                        }
                        dtMaxSellDate = myDataReader.GetDateTime(1);
                    }
                    myDataReader.Close();
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Increase Number ======
            if (bStatus)
            {
                // The new ID is MAX+1. Example: a highest ID of 41 gives 42. The label is updated
                // so that printing and the DocNumber insert use the same value.
                lONumber++;
                lbID.Text = lONumber.ToString();
                // In mode 0 the document number equals the new ID. In other modes lbDocNumber
                // keeps the value it already had.
                if (m_iMode == 0)
                {
                    lbDocNumber.Text = lbID.Text;
                }
            }
            //===== Insert to Main Table =====
            if (bStatus)
            {
                try
                {
                    // The header is inserted with CostBV and CostAV set to 0. They are updated
                    // once the finished-product costs have been summed. Dates are written as
                    // month-day-year strings with time and milliseconds. lbDocNumber.Text goes
                    // into the SQL unquoted, as a number.
                    myCommand.CommandText = "INSERT INTO Produce(BranchNumber,ID,DocNumber,EditCount,DocDate,CostBV,CostAV,Comment,CONumber,"
                        + "UONumber,CTime,UTime) VALUES("
                        + myClass.BranchNumber.ToString()
                        + "," + lONumber.ToString()
                        + "," + lbDocNumber.Text
                        + "," + lEditCount.ToString()
                        + ",'" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString()
                        + " " + dpDate.Value.Hour.ToString() + ":" + dpDate.Value.Minute.ToString() + ":" + dpDate.Value.Second.ToString()
                        + "." + dpDate.Value.Millisecond.ToString()
                        + "',0,0" + "";
                    // A non-empty comment is passed as the @Comment parameter. An empty comment is
                    // stored as NULL.
                    if (tbComment.Text != "")
                    {
                        myCommand.CommandText += ",@Comment";
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    else
                    {
                        myCommand.CommandText += ",NULL";
                    }
                    // In mode 1 the creator number and creation time come from m_lCreateONumber
                    // and m_dtCreateTime. Otherwise both come from the login and GetDate(). The
                    // updater is always the login, and UTime is always GetDate().
                    if (m_iMode == 1)
                    {
                        myCommand.CommandText += "," + m_lCreateONumber.ToString();
                    }
                    else
                    {
                        myCommand.CommandText += "," + lLoginONumber.ToString();
                    }
                    myCommand.CommandText += "," + lLoginONumber.ToString();
                    if (m_iMode == 1)
                    {
                        myCommand.CommandText += ",'" + m_dtCreateTime.Month.ToString() + "-" + m_dtCreateTime.Day.ToString() + "-"
                            + m_dtCreateTime.Year.ToString() + " " + m_dtCreateTime.Hour.ToString() + ":" + m_dtCreateTime.Minute.ToString() + ":"
                            + m_dtCreateTime.Second.ToString() + "." + m_dtCreateTime.Millisecond.ToString() + "'";
                    }
                    else
                    {
                        myCommand.CommandText += ",GetDate()";
                    }
                    myCommand.CommandText += ",GetDate())";
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Select Raw Material for executing =====
            if (bStatus)
            {
                try
                {
                    //----- Clear Expire Raw Material DataSet Table -----
                    if (myClass.bCanUseProductExpire && cbAutoExpireRawMaterial.Checked)
                    {
                        // With automatic lot selection, both expiry raw-material tables are
                        // emptied so that they end up holding only the lots this run takes from
                        // StockExpire. Those lots are later saved to ProduceRawMaterialExpire.
                        ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows.Clear();
                        ExpireRawMaterialShowDataSet.Tables["ExpireRawMaterial"].Rows.Clear();
                    }
                    // Consumes each raw material in turn. Serial-tracked materials (NumberS > 0)
                    // are taken serial by serial. All others are taken from expiry lots when
                    // tracking is on, then from bill-level Stock rows. Each row's purchase cost is
                    // accumulated into SumCostBV and SumCostAV.
                    for (iRow = 0; (iRow < RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows.Count) && (bStatus); iRow++)
                    {
                        lPNNumber = Convert.ToInt32(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["PN"]);
                        sPNName = Convert.ToString(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["Name"]).TrimEnd();
                        dNumSN = Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["NumberS"]);
                        dRemainNumber = Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["Number"]);
                        // Cost sums restart at zero before this material is consumed.
                        // AddCostToRawMaterialTempDataSet then adds to them once per portion
                        // taken.
                        RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["SumCostBV"] = 0;
                        RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["SumCostAV"] = 0;
                        // This branch handles serial-tracked material. Each serial picked for this
                        // PN in SNRawMaterialDataSet is looked up in StockSerial, archived to
                        // ProduceRawMaterialSN, and removed from StockSerial. One unit is then
                        // taken off the purchase bill it came from.
                        if (dNumSN > 0.0M)
                        {
                            Int64 lOldBillType = 0, lOldBillNumber = 0;
                            DateTime dtOldCanUseTime = DateTime.Now;
                            decimal dOldBuyPrice = 0.0M, dOldBuyPercentVat = 0.0M;
                            decimal dOldNumberS = 0.0M, dOldNumber = 0.0M;
                            DateTime dtOldStockCanUseTime = DateTime.Now;
                            Int64 lSNProductColorID = 0;
                            //----- Find SN on SNRawMaterialDataSet -----
                            drSNResult = SNRawMaterialDataSet.Tables["SNRawMaterial"].Select(
                                "PN = '" + lPNNumber.ToString() + "'");
                            //----- Select Stock Serial -----
                            for (iColumn = 0; (iColumn < drSNResult.Length) && (bStatus); iColumn++)
                            {
                                // PNFinish identifies the finished product this serial is used
                                // for. It is stored with the serial in ProduceRawMaterialSN.
                                lModelNumber = Convert.ToInt32(drSNResult[iColumn]["PNFinish"]);
                                sSN = Convert.ToString(drSNResult[iColumn]["SN"]).TrimEnd();
                                if (!drSNResult[iColumn].IsNull("ProductColorID"))
                                {
                                    lSNProductColorID = Convert.ToInt32(drSNResult[iColumn]["ProductColorID"]);
                                }
                                else
                                {
                                    lSNProductColorID = 0;
                                }
                                //----- เอา SN จาก Stock Serial ออก ---
                                myCommand.Parameters.Clear();
                                // The serial is passed as the @SN parameter and reused by the
                                // SELECT, INSERT and DELETE that follow, which all use the same
                                // parameter list.
                                myCommand.Parameters.AddWithValue("@SN", sSN);
                                myCommand.CommandText = "SELECT BillType,BillNumber,CanUseTime"
                                    + " FROM StockSerial"
                                    + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                    + " AND PN=" + lPNNumber.ToString() + " AND SN=@SN";
                                myDataReader = myCommand.ExecuteReader();
                                // The StockSerial row gives the purchase bill (BillType and
                                // BillNumber) and the CanUseTime of the serial. If the row is
                                // missing, the run fails with a message that the serial is no
                                // longer in stock.
                                if (myDataReader.Read())
                                {
                                    lOldBillType = myDataReader.GetInt32(0);
                                    lOldBillNumber = myDataReader.GetInt32(1);
                                    dtOldCanUseTime = myDataReader.GetDateTime(2);
                                }
                                else
                                {
                                    bStatus = false;
                                    lOldBillType = 0;
                                    lOldBillNumber = 0;
                                    dtOldCanUseTime = DateTime.Now;
                                    sReturnMessage = "ไม่สามารถบันทึกรายการได้เนื่องจาก"
                                        + "\nSerial Number = " + sSN + "\nของสินค้า = " + sPNName + "\nไม่มีอยู่ในคลังสินค้า"
                                        + " อาจเป็นเพราะถูกใช้ไปแล้วก่อนหน้านี้!";
                                }
                                myDataReader.Close();
                                //------ Insert to RawMaterialSN -----
                                if (bStatus)
                                {
                                    // Archives the serial with its colour and source bill.
                                    // CanUseTime is written as a date only. A colour ID of 0 means
                                    // none and is stored as NULL.
                                    myCommand.CommandText = "INSERT INTO ProduceRawMaterialSN"
                                        + "(BranchNumber,ID,PNFinish,PN,SN,ProductColorID,BillType,BillNumber,CanUseTime)"
                                        + " VALUES(" + myClass.BranchNumber.ToString() + "," + lONumber.ToString()
                                        + "," + lModelNumber.ToString() + "," + lPNNumber.ToString()
                                        + ",@SN";
                                    if (lSNProductColorID != 0)
                                    {
                                        myCommand.CommandText += "," + lSNProductColorID.ToString();
                                    }
                                    else
                                    {
                                        myCommand.CommandText += ",NULL";
                                    }
                                    myCommand.CommandText += "," + lOldBillType.ToString() + "," + lOldBillNumber.ToString()
                                        + ",'" + dtOldCanUseTime.Month.ToString() + "-" + dtOldCanUseTime.Day.ToString() + "-" + dtOldCanUseTime.Year.ToString()
                                        + "')";
                                    myCommand.ExecuteNonQuery();
                                    //----- ลบออกจาก Stock Serial -----
                                    myCommand.CommandText = "DELETE FROM StockSerial"
                                        + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                        + " AND PN=" + lPNNumber.ToString() + " AND SN=@SN";
                                    // Removing the serial from StockSerial inside the transaction
                                    // makes it unavailable to later steps and to any other run,
                                    // unless the whole save is rolled back.
                                    myCommand.ExecuteNonQuery();
                                    //----- Select Stock to get Price Back -----
                                    myCommand.CommandText = "SELECT BuyPrice,PercentVat,NumberS,Number"
                                        + " FROM Stock"
                                        + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                        + " AND BillType=" + lOldBillType.ToString()
                                        + " AND BillNumber=" + lOldBillNumber.ToString()
                                        + " AND PN=" + lPNNumber.ToString();
                                    // Reads the Stock row of the serial's purchase bill to get its
                                    // buy price, VAT and counts. That row must exist, or the run
                                    // fails.
                                    myDataReader = myCommand.ExecuteReader();
                                    if (myDataReader.Read())
                                    {
                                        dOldBuyPrice = myDataReader.GetDecimal(0);
                                        dOldBuyPercentVat = myDataReader.GetDecimal(1);
                                        // The counts are formatted with
                                        // myClass.GetDecimalPlacesFormatString() and parsed back,
                                        // which rounds them to the configured decimal places
                                        // before the arithmetic below.
                                        dOldNumberS = Convert.ToDecimal(myDataReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                        dOldNumber = Convert.ToDecimal(myDataReader.GetDecimal(3).ToString(myClass.GetDecimalPlacesFormatString()));
                                    }
                                    else
                                    {
                                        bStatus = false;
                                        dOldBuyPrice = 0.0M;
                                        dOldBuyPercentVat = 0.0M;
                                        dOldNumberS = 0.0M;
                                        dOldNumber = 0.0M;
                                        sReturnMessage = "ไม่สามารถบันทึกรายการได้เนื่องจาก"
                                        + "\nสินค้า = " + sPNName + "\nไม่มีอยู่ในคลังสินค้า"
                                        + " อาจเป็นเพราะถูกใช้ไปแล้วก่อนหน้านี้!";
                                    }
                                    myDataReader.Close();
                                    //----- Execute Stock -----
                                    if (bStatus)
                                    {
                                        //----- Select ProduceStock to get Number of this Product -----
                                        myCommand.CommandText = "SELECT Number"
                                            + " FROM  ProduceRawMaterialStock"
                                            + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                            + " AND ID=" + lONumber.ToString()
                                            + " AND BillType=" + lOldBillType
                                            + " AND BillNumber=" + lOldBillNumber.ToString()
                                            + " AND PN=" + lPNNumber.ToString();
                                        // Checks whether this run already has a
                                        // ProduceRawMaterialStock row for the same bill and PN, so
                                        // that several serials from one bill share a single row.
                                        myDataReader = myCommand.ExecuteReader();
                                        if (myDataReader.Read())
                                        {
                                            dStockSN = Convert.ToDecimal(myDataReader.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                                        }
                                        else
                                        {
                                            dStockSN = 0.0M;
                                        }
                                        myDataReader.Close();
                                        //----- Execute Stock -----
                                        //----- Stock -----
                                        if (dStockSN > 0.0M)
                                        {
                                            // Each further serial from the same bill adds 1 to the
                                            // existing row. Example: three serials from one bill
                                            // insert 1, then update to 2, then update to 3.
                                            dStockSN++;
                                            myCommand.CommandText = "UPDATE ProduceRawMaterialStock SET Number=" + dStockSN.ToString(myClass.GetDecimalPlacesFormatString())
                                                + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                                + " AND ID=" + lONumber.ToString()
                                                + " AND BillType=" + lOldBillType
                                                + " AND BillNumber=" + lOldBillNumber.ToString()
                                                + " AND PN=" + lPNNumber.ToString();
                                            myCommand.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            // The first serial from a bill creates the row with
                                            // Number 1, the bill's buy price and VAT, and the
                                            // bill's CanUseTime.
                                            myCommand.CommandText = "INSERT INTO ProduceRawMaterialStock"
                                                + "(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime)"
                                                + " VALUES(" + myClass.BranchNumber.ToString()
                                                + "," + lONumber.ToString() + "," + lOldBillType.ToString()
                                                + "," + lOldBillNumber.ToString() + "," + lPNNumber.ToString()
                                                + ",1," + dOldBuyPrice.ToString(myClass.GetDecimalPlacesFormatString())
                                                + "," + dOldBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString())
                                                + ",'" + dtOldCanUseTime.Month.ToString() + "-" + dtOldCanUseTime.Day.ToString()
                                                + "-" + dtOldCanUseTime.Year.ToString() + "')";
                                            myCommand.ExecuteNonQuery();
                                        }
                                        //----- Process Price -----
                                        if (dOldNumber > 1.0M)
                                        {
                                            // One unit leaves the bill, taken off both NumberS and
                                            // Number. Example: NumberS 3 and Number 3 become 2 and
                                            // 2.
                                            dOldNumberS--;
                                            dOldNumber--;
                                            myCommand.CommandText = "UPDATE Stock SET NumberS=" + dOldNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                                                + ",Number=" + dOldNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                                + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                                + " AND BillType=" + lOldBillType.ToString() + " AND BillNumber=" + lOldBillNumber.ToString()
                                                + " AND PN=" + lPNNumber.ToString();
                                            myCommand.ExecuteNonQuery();
                                        }
                                        else
                                        {
                                            // When the bill holds 1 or less, its Stock row is
                                            // deleted instead of being set to zero.
                                            myCommand.CommandText = "DELETE FROM Stock"
                                                + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                                + " AND BillType=" + lOldBillType.ToString() + " AND BillNumber=" + lOldBillNumber.ToString()
                                                + " AND PN=" + lPNNumber.ToString();
                                            myCommand.ExecuteNonQuery();
                                        }
                                        // Adds one unit at this bill's price and VAT to the
                                        // material's cost sums.
                                        AddCostToRawMaterialTempDataSet(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow], dOldBuyPrice, dOldBuyPercentVat, 1.0M);
                                    }
                                }
                            }
                            // The non-serial quantity left after the serial units have been taken
                            // out.
                            dRemainNumber = dRemainNumber - dNumSN;
                        }
                        else
                        {
                            // This branch handles non-serial material. Optional expiry-lot
                            // bookkeeping comes first, then quantity is taken from bill-level
                            // Stock rows until the full requested Number is covered.
                            Int64 lNewBillType = 0, lNewBillNumber = 0;
                            decimal dNewBuyPrice = 0.0M, dNewBuyPercentVat = 0.0M;
                            DateTime dtNewCanUseTime = DateTime.Now;
                            decimal dRemainStockNumber = 0.0M;
                            //----- Find from StockExpire -----
                            if (myClass.bCanUseProductExpire)
                            {
                                // The lot bookkeeping only adjusts StockExpire and the expiry
                                // record. The quantity taken from Stock in the while loop below is
                                // still the full dRemainNumber.
                                DataSet dsExpire = new DataSet();
                                decimal dPNFinishExpNumRemaining = 0.0M;
                                dPNFinishExpNumber = 0.0M;
                                decimal dPNFinishExpNumOld = 0.0M;
                                DataRow[] drExpireResult = null;
                                //----- Find Expire Number -----
                                dPNFinishExpNumRemaining = dRemainNumber;
                                // In automatic mode, the lots of this PN are read in order of
                                // earliest expiry, then lot number, and consumed in that order
                                // until the requested quantity is covered.
                                if (cbAutoExpireRawMaterial.Checked)
                                {
                                    myCommand.CommandText = "SELECT StockExpire.Expire,RTRIM(StockExpire.LotNumber) AS 'LotNumber',StockExpire.Number"
                                        + " FROM StockExpire "
                                        + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND StockExpire.PN = " + lPNNumber.ToString()
                                        + " ORDER BY Expire ASC, LotNumber ASC";
                                    dACommand = new SqlDataAdapter();
                                    dACommand.SelectCommand = myCommand;
                                    dsExpire.Clear();
                                    dACommand.Fill(dsExpire, "StockExpire");
                                    dACommand.Dispose();
                                    // Example: need 15 with lots of 10 (earlier) and 8. The first
                                    // lot is fully used and deleted, recording 10 with 5 left to
                                    // take. The second lot is cut to 3, recording 5 with 0 left,
                                    // and the loop ends. If every lot is used up first, the loop
                                    // simply ends.
                                    for (int k = 0; k < dsExpire.Tables["StockExpire"].Rows.Count; k++)
                                    {
                                        dPNFinishExpireDate = Convert.ToDateTime(dsExpire.Tables["StockExpire"].Rows[k]["Expire"]);
                                        strPNFinishLotNumber = Convert.ToString(dsExpire.Tables["StockExpire"].Rows[k]["LotNumber"]).TrimEnd();
                                        dPNFinishExpNumOld = Convert.ToDecimal(dsExpire.Tables["StockExpire"].Rows[k]["Number"]);
                                        myCommand.Parameters.Clear();
                                        myCommand.Parameters.AddWithValue("@LotNumber", strPNFinishLotNumber);
                                        // A lot that is fully covered is deleted. The lot is
                                        // matched by branch, PN, expiry date as month-day-year,
                                        // and lot number passed as @LotNumber.
                                        if (dPNFinishExpNumRemaining >= dPNFinishExpNumOld)
                                        {
                                            //----- Delete Stock Expire ------
                                            myCommand.CommandText = "DELETE FROM StockExpire "
                                                + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                                + " AND StockExpire.PN = " + lPNNumber.ToString()
                                                + " AND StockExpire.Expire = '" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString()
                                                + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                                                + " AND StockExpire.LotNumber = @LotNumber";
                                            myCommand.ExecuteNonQuery();
                                            dPNFinishExpNumber = dPNFinishExpNumOld;
                                            dPNFinishExpNumRemaining = dPNFinishExpNumRemaining - dPNFinishExpNumOld;
                                        }
                                        else
                                        {
                                            // A lot that is larger than what is still needed keeps
                                            // its remainder, and nothing more is needed after it.
                                            dPNFinishExpNumOld = dPNFinishExpNumOld - dPNFinishExpNumRemaining;
                                            //----- Update Stock Expire -----
                                            myCommand.CommandText = "UPDATE StockExpire SET Number = "
                                                + dPNFinishExpNumOld.ToString(myClass.GetDecimalPlacesFormatString())
                                                + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                                + " AND StockExpire.PN = " + lPNNumber.ToString()
                                                + " AND StockExpire.Expire = '" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString()
                                                + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                                                + " AND StockExpire.LotNumber = @LotNumber";
                                            myCommand.ExecuteNonQuery();
                                            dPNFinishExpNumber = dPNFinishExpNumRemaining;
                                            dPNFinishExpNumRemaining = 0.0M;
                                        }
                                        // Each lot actually taken is added to the expiry
                                        // raw-material data so that it is saved with the run.
                                        if (dPNFinishExpNumber > 0.0M)
                                        {
                                            AutoInsertExpireRawMaterialDataSet(lPNNumber, dPNFinishExpireDate, strPNFinishLotNumber, dPNFinishExpNumber);
                                        }
                                        if (dPNFinishExpNumRemaining == 0.0M)
                                        {
                                            // Setting k to the row count ends the loop as soon as
                                            // the need is covered.
                                            k = dsExpire.Tables["StockExpire"].Rows.Count;
                                        }
                                    }
                                }
                                else
                                {
                                    // In manual mode, the lots the user assigned to this PN are
                                    // checked against StockExpire one by one. Each lot must still
                                    // exist with enough quantity.
                                    drExpireResult = ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Select(
                                        "PN = " + lPNNumber.ToString());
                                    for (int k = 0; (k < drExpireResult.Length) && (bStatus); k++)
                                    {
                                        dPNFinishExpireDate = Convert.ToDateTime(drExpireResult[k]["Expire"]);
                                        strPNFinishLotNumber = Convert.ToString(drExpireResult[k]["LotNumber"]).TrimEnd();
                                        dPNFinishExpNumRemaining = Convert.ToDecimal(drExpireResult[k]["Number"]);
                                        myCommand.Parameters.Clear();
                                        myCommand.Parameters.AddWithValue("@LotNumber", strPNFinishLotNumber);
                                        myCommand.CommandText = "SELECT StockExpire.Number"
                                            + " FROM StockExpire "
                                            + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                            + " AND StockExpire.PN = " + lPNNumber.ToString()
                                            + " AND StockExpire.Expire = '" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString()
                                            + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                                            + " AND StockExpire.LotNumber = @LotNumber";
                                        myDataReader = myCommand.ExecuteReader();
                                        // -1 marks a lot with no matching row. A stored value of 0
                                        // or less is treated the same way and fails with the
                                        // not-in-stock message.
                                        dPNFinishExpNumOld = -1.0M;
                                        if (myDataReader.HasRows)
                                        {
                                            if (myDataReader.Read())
                                            {
                                                dPNFinishExpNumOld = myDataReader.GetDecimal(0);
                                            }
                                        }
                                        myDataReader.Close();
                                        // If the lot holds more than assigned, it is reduced. If
                                        // it holds exactly the assigned quantity, it is deleted.
                                        // If it holds less, the run fails and the message shows
                                        // how much the lot holds.
                                        if (dPNFinishExpNumOld > 0.0M)
                                        {
                                            //----- Update StockExpire -----
                                            if (dPNFinishExpNumRemaining < dPNFinishExpNumOld)
                                            {
                                                dPNFinishExpNumOld = dPNFinishExpNumOld - dPNFinishExpNumRemaining;
                                                myCommand.CommandText = "UPDATE StockExpire SET Number = "
                                                    + dPNFinishExpNumOld.ToString(myClass.GetDecimalPlacesFormatString())
                                                    + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                                    + " AND StockExpire.PN = " + lPNNumber.ToString()
                                                    + " AND StockExpire.Expire = '" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString()
                                                    + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                                                    + " AND StockExpire.LotNumber = @LotNumber";
                                                myCommand.ExecuteNonQuery();
                                            }
                                            else if (dPNFinishExpNumRemaining == dPNFinishExpNumOld)
                                            {
                                                //----- Delete Stock Expire ------
                                                myCommand.CommandText = "DELETE FROM StockExpire "
                                                    + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                                    + " AND StockExpire.PN = " + lPNNumber.ToString()
                                                    + " AND StockExpire.Expire = '" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString()
                                                    + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                                                    + " AND StockExpire.LotNumber = @LotNumber";
                                                myCommand.ExecuteNonQuery();
                                            }
                                            else
                                            {
                                                bStatus = false;
                                                sReturnMessage = "ไม่สามารถบันทึกรายการได้ เนื่องจาก"
                                                + "\nสินค้า ID = " + lPNNumber.ToString() + "\nสินค้า ชื่อ = " + sPNName
                                                + "\nวันหมดอายุ = " + dPNFinishExpireDate.ToLongDateString()
                                                + "\nLot Number = " + strPNFinishLotNumber
                                                + "\nจำนวนที่มีอยู่ในคลังสินค้า = " + dPNFinishExpNumOld.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                                                + "\nมีไม่พอที่จะตัด Stock!";
                                            }
                                        }
                                        else
                                        {
                                            bStatus = false;
                                            sReturnMessage = "ไม่สามารถบันทึกรายการได้ เนื่องจาก"
                                                + "\nสินค้า ID = " + lPNNumber.ToString() + "\nสินค้า ชื่อ = " + sPNName
                                                + "\nวันหมดอายุ = " + dPNFinishExpireDate.ToLongDateString()
                                                + "\nLot Number = " + strPNFinishLotNumber
                                                + "\nไม่มีอยู่ในคลังสินค้า!";
                                        }
                                    }
                                }
                            }
                            // Takes quantity from this PN's non-serial Stock rows (NumberS = 0,
                            // Number > 0) whose CanUseTime falls on or before the end of the
                            // document date. Each pass takes one row, until nothing remains or a
                            // step fails.
                            while ((dRemainNumber > 0.0M) && (bStatus))
                            {
                                myCommand.CommandText = "SELECT TOP 1 BillType,BillNumber,Number,BuyPrice,PercentVat,CanUseTime"
                                   + " FROM  Stock"
                                   + " WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                   + " AND PN = " + lPNNumber.ToString()
                                   + " AND NumberS = 0"
                                   + " AND Number > 0"
                                   + " AND CanUseTime <= '" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString()
                                   + "-" + dpDate.Value.Year.ToString() + " 23:59:59.99'";
                                // iProduceType 0 takes the oldest CanUseTime first. Any other
                                // value takes the newest first.
                                if (iProduceType == 0)
                                {
                                    myCommand.CommandText += " ORDER BY CanUseTime ASC";
                                }
                                else
                                {
                                    myCommand.CommandText += " ORDER BY CanUseTime DESC";
                                }
                                myDataReader = myCommand.ExecuteReader();
                                // If no usable row is left while quantity is still needed, the run
                                // fails with the not-in-stock message.
                                if ((myDataReader.Read()) && (bStatus))
                                {
                                    lNewBillType = myDataReader.GetInt32(0);
                                    lNewBillNumber = myDataReader.GetInt32(1);
                                    dRemainStockNumber = Convert.ToDecimal(myDataReader.GetDecimal(2).ToString(myClass.GetDecimalPlacesFormatString()));
                                    dNewBuyPrice = myDataReader.GetDecimal(3);
                                    dNewBuyPercentVat = myDataReader.GetDecimal(4);
                                    dtNewCanUseTime = myDataReader.GetDateTime(5);
                                }
                                else
                                {
                                    lNewBillType = 0;
                                    lNewBillNumber = 0;
                                    dRemainStockNumber = 0.0M;
                                    dNewBuyPrice = 0.0M;
                                    dNewBuyPercentVat = 0.0M;
                                    dtNewCanUseTime = DateTime.Now;
                                    bStatus = false;
                                    sReturnMessage = "ไม่สามารถบันทึกรายการได้เนื่องจาก"
                                        + "\nสินค้า = " + sPNName + "\nไม่มีอยู่ในคลังสินค้า"
                                        + " อาจเป็นเพราะถูกใช้ไปแล้วก่อนหน้านี้!";
                                }
                                myDataReader.Close();
                                if (bStatus)
                                {
                                    // A row that is fully needed is copied whole into
                                    // ProduceRawMaterialStock and deleted from Stock. Example:
                                    // need 7 with a first row of 5 takes all 5, leaving 2 to take.
                                    if (dRemainNumber >= dRemainStockNumber)
                                    {
                                        //----- Insert to ProduceRawMaterialStock -----
                                        myCommand.CommandText = "INSERT INTO ProduceRawMaterialStock"
                                            + "(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime)"
                                            + " VALUES(" + myClass.BranchNumber.ToString()
                                            + "," + lONumber.ToString() + "," + lNewBillType.ToString()
                                            + "," + lNewBillNumber.ToString() + "," + lPNNumber.ToString()
                                            + "," + dRemainStockNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                            + "," + dNewBuyPrice.ToString(myClass.GetDecimalPlacesFormatString())
                                            + "," + dNewBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString())
                                            + ",'" + dtNewCanUseTime.Month.ToString() + "-" + dtNewCanUseTime.Day.ToString() + "-" + dtNewCanUseTime.Year.ToString() + "')";
                                        myCommand.ExecuteNonQuery();
                                        //----- Delete from Stock -----
                                        myCommand.CommandText = "DELETE FROM Stock"
                                            + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                            + " AND BillType=" + lNewBillType.ToString()
                                            + " AND BillNumber=" + lNewBillNumber.ToString()
                                            + " AND PN=" + lPNNumber.ToString();
                                        myCommand.ExecuteNonQuery();
                                        AddCostToRawMaterialTempDataSet(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow],
                                            dNewBuyPrice, dNewBuyPercentVat, dRemainStockNumber);
                                        dRemainNumber = dRemainNumber - dRemainStockNumber;
                                    }
                                    else
                                    {
                                        //----- Insert to ProduceRawMaterialStock -----
                                        myCommand.CommandText = "INSERT INTO ProduceRawMaterialStock"
                                            + "(BranchNumber,ID,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime)"
                                            + " VALUES(" + myClass.BranchNumber.ToString()
                                            + "," + lONumber.ToString() + "," + lNewBillType.ToString()
                                            + "," + lNewBillNumber.ToString() + "," + lPNNumber.ToString()
                                            + "," + dRemainNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                            + "," + dNewBuyPrice.ToString(myClass.GetDecimalPlacesFormatString())
                                            + "," + dNewBuyPercentVat.ToString(myClass.GetDecimalPlacesFormatString())
                                            + ",'" + dtNewCanUseTime.Month.ToString() + "-" + dtNewCanUseTime.Day.ToString() + "-" + dtNewCanUseTime.Year.ToString() + "')";
                                        myCommand.ExecuteNonQuery();
                                        // A row larger than the need keeps its remainder in both
                                        // Number and NumberNS. Continuing the example, a row of 10
                                        // supplying the last 2 is updated to 8, and the need drops
                                        // to 0.
                                        dRemainStockNumber = dRemainStockNumber - dRemainNumber;
                                        //----- Update Stock -----
                                        myCommand.CommandText = "UPDATE Stock SET Number=" + dRemainStockNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                            + ",NumberNS=" + dRemainStockNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                            +" WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                            + " AND BillType=" + lNewBillType.ToString()
                                            + " AND BillNumber=" + lNewBillNumber.ToString()
                                            + " AND PN=" + lPNNumber.ToString();
                                        myCommand.ExecuteNonQuery();
                                        AddCostToRawMaterialTempDataSet(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow],
                                            dNewBuyPrice, dNewBuyPercentVat, dRemainNumber);
                                        dRemainNumber = 0.0M;
                                    }
                                }
                            }
                            //===== Check Stock Expire =====
                            if (bStatus)
                            {
                                // After consumption, the run fails if this PN's total Stock is now
                                // less than its StockExpire total. This applies only to manual lot
                                // choice, where the user must assign expiry lots.
                                if (myClass.bCanUseProductExpire)
                                {
                                    if (!cbAutoExpireRawMaterial.Checked)
                                    {
                                        decimal dPNNumber = 0.0M, dPNExpire = 0.0M;
                                        //----- Find Number From Stock Table -----
                                        myCommand.CommandText = "SELECT SUM(Stock.Number) FROM Stock  WHERE Stock.BranchNumber = "
                                            + myClass.BranchNumber.ToString() + " AND Stock.PN = " + lPNNumber.ToString()
                                            + " AND Stock.Number > 0";
                                        myDataReader = myCommand.ExecuteReader();
                                        dPNNumber = 0.0M;
                                        if (myDataReader.HasRows)
                                        {
                                            if (myDataReader.Read())
                                            {
                                                if (!myDataReader.IsDBNull(0))
                                                {
                                                    dPNNumber = myDataReader.GetDecimal(0);
                                                }
                                            }
                                        }
                                        myDataReader.Close();
                                        //----- Find Number From StockExpire Table -----
                                        myCommand.CommandText = "SELECT SUM(StockExpire.Number) FROM StockExpire "
                                            + " WHERE StockExpire.BranchNumber = " + myClass.BranchNumber.ToString()
                                            + " AND StockExpire.PN = " + lPNNumber.ToString();
                                        myDataReader = myCommand.ExecuteReader();
                                        dPNExpire = 0.0M;
                                        if (myDataReader.HasRows)
                                        {
                                            if (myDataReader.Read())
                                            {
                                                if (!myDataReader.IsDBNull(0))
                                                {
                                                    dPNExpire = myDataReader.GetDecimal(0);
                                                }
                                            }
                                        }
                                        myDataReader.Close();
                                        if (dPNNumber < dPNExpire)
                                        {
                                            bStatus = false;
                                            sReturnMessage = "ไม่สามารถบันทึกรายการได้ เนื่องจาก"
                                                + "\nสินค้า ID = " + lPNNumber.ToString() + "\nสินค้า ชื่อ = " + sPNName
                                                + "\nมีสินค้าที่มีวันหมดอายุเหลืออยู่ในคลังสินค้า"
                                                + "\nกรุณาระบุวันหมดอายุของสินค้านี้ ก่อนบันทึกรายการผลิต !";
                                        }
                                    }
                                }
                            }
                        }
                        // The unit cost is the accumulated sum divided by the quantity. Example:
                        // SumCostBV 500 over Number 10 gives CostBV 50. A Number of 0 throws a
                        // DivideByZeroException, which the catch below turns into the error
                        // message.
                        RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["CostBV"] =
                            Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["SumCostBV"])
                            / Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["Number"]);
                        RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["CostAV"] =
                            Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["SumCostAV"])
                            / Convert.ToDecimal(RawMaterialTempDataSet.Tables["RawMaterialTemp"].Rows[iRow]["Number"]);

                    }
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Insert to Raw Material Table ===== 
            if (bStatus)
            {
                try
                {
                    Int64 lItem = 0, lPN = 0;
                    String sLUnit = "";
                    decimal dLUnitConvert = 0.0M, dNumber = 0.0M;
                    // Saves each raw-material line per finished product and item, with its unit
                    // and conversion factor, under the new ID.
                    for (int i = 0; i < RawMaterialDataSet.Tables["RawMaterial"].Rows.Count; i++)
                    {
                        lPNNumber = Convert.ToInt32(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["PNFinish"]);
                        lItem = Convert.ToInt32(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["Item"]);
                        lPN = Convert.ToInt32(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["PN"]);
                        dNumber = Convert.ToDecimal(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["Number"]);
                        sLUnit = Convert.ToString(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["LUnit"]);
                        dLUnitConvert = Convert.ToDecimal(RawMaterialDataSet.Tables["RawMaterial"].Rows[i]["NumSPerLUnit"]);
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@LUnit", sLUnit);
                        myCommand.CommandText = "INSERT INTO ProduceRawMaterial"
                            + "(BranchNumber,ID,PNFinish,Item,PN,Number,LUnit,NumSPerLUnit) VALUES("
                            + myClass.BranchNumber.ToString()
                            + "," + lONumber.ToString()
                            + "," + lPNNumber.ToString()
                            + "," + lItem.ToString()
                            + "," + lPN.ToString()
                            + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString())
                            + ",@LUnit"
                            + "," + dLUnitConvert.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                        myCommand.ExecuteNonQuery();
                    }
                    // Saves the expiry lots used for raw materials, whether they were picked
                    // automatically above or assigned by hand.
                    for (int i = 0; i < ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows.Count; i++)
                    {
                        lPNNumber = Convert.ToInt32(ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows[i]["PNFinish"]);
                        lPN = Convert.ToInt32(ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows[i]["PN"]);
                        dPNFinishExpireDate = Convert.ToDateTime(ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows[i]["Expire"]);
                        strPNFinishLotNumber = Convert.ToString(ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows[i]["LotNumber"]).TrimEnd();
                        dPNFinishExpNumber = Convert.ToDecimal(ExpireRawMaterialDataSet.Tables["ExpireRawMaterial"].Rows[i]["Number"]);
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@LotNumber", strPNFinishLotNumber);
                        myCommand.CommandText = "INSERT INTO ProduceRawMaterialExpire"
                        + "(BranchNumber,ID,PNFinish,PN,Expire,LotNumber,Number)"
                        + " VALUES(" + myClass.BranchNumber.ToString()
                        + "," + lONumber.ToString() + "," + lPNNumber.ToString()
                        + "," + lPN.ToString()
                        + ",'" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString() + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                        + ",@LotNumber"
                        + "," + dPNFinishExpNumber.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //==== Check SN in Stock =====
            if (bStatus)
            {
                try
                {
                    string sProductNameReturn = "";
                    string sBranchNameReturn = "";
                    // Rejects any finished-product serial that already exists in StockSerial for
                    // the same PN in any branch, because this query has no branch filter. Serials
                    // are uppercased for the check. The first hit stops the loop.
                    for (int i = 0; i < SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count; i++)
                    {
                        lPNNumber = Convert.ToInt32(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["PN"]);
                        sSN = Convert.ToString(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["SN"]).ToUpper();
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@SN", sSN);
                        myCommand.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName',RTRIM(Branch.BranchName) AS 'BranchName'"
                            + " FROM StockSerial LEFT OUTER JOIN Product ON StockSerial.PN = Product.PN"
                            + " LEFT OUTER JOIN Branch ON StockSerial.BranchNumber = Branch.BranchNumber"
                            + " WHERE StockSerial.PN = " + lPNNumber.ToString()
                            + " AND StockSerial.SN = @SN"; 
                        myDataReader = myCommand.ExecuteReader();
                        // A result with rows that cannot be read is treated as a failure too, with
                        // its own message.
                        if (myDataReader.HasRows)
                        {
                            if (myDataReader.Read())
                            {
                                iColumn = myDataReader.GetOrdinal("ProductName");
                                sProductNameReturn = myDataReader.GetString(iColumn).TrimEnd();
                                iColumn = myDataReader.GetOrdinal("BranchName");
                                sBranchNameReturn = myDataReader.GetString(iColumn).TrimEnd();
                                bStatus = false;
                                sReturnMessage = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก"
                                    + "\nสินค้ารหัส = " + lPNNumber.ToString() + "\nชื่อสินค้า = " + sProductNameReturn
                                    + "\nSerial Number ที่ป้อน = " + sSN + "\nซ้ำกับที่เคยมีอยู่ใน Stock ของสาขา = " + sBranchNameReturn + "\nอยู่แล้ว !";
                                i = SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count;
                            }
                            else
                            {
                                bStatus = false;
                                sReturnMessage = "Cannot read data from Stock Serial!";
                                i = SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count;
                            }
                        }
                        myDataReader.Close();
                    }
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Check SN in SOutSN Table =====
            if (bStatus)
            {
                try
                {
                    string sProductNameReturn = "";
                    Int64 lDocNumberReturn = 0;
                    string sFromBranchNameReturn = "";
                    string sToBranchNameReturn = "";
                    // Rejects a serial that appears in a transfer-out document that has no Status
                    // and has not yet been received. The message names the document and both
                    // branches.
                    for (int i = 0; i < SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count; i++)
                    {
                        lPNNumber = Convert.ToInt32(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["PN"]);
                        sSN = Convert.ToString(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["SN"]).ToUpper();
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@SN", sSN);
                        myCommand.CommandText = "SELECT RTRIM(Product.Name) AS 'ProductName',SOut.DocNumber"
                            + ",RTRIM(BranchFrom.BranchName) AS 'FromBranchName',RTRIM(BranchTo.BranchName) AS 'ToBranchName'"
                            + " FROM SOutSN LEFT OUTER JOIN Product ON SOutSN.PN = Product.PN"
                            + " LEFT OUTER JOIN SOut ON SOutSN.ID = SOut.ID "
                            + " AND SOutSN.BranchNumber = SOut.BranchNumber"
                            + " LEFT OUTER JOIN Branch BranchFrom ON SOut.BranchNumber = BranchFrom.BranchNumber"
                            + " LEFT OUTER JOIN Branch BranchTo ON SOut.BranchTo = BranchTo.BranchNumber"
                            + " WHERE SOutSN.PN = " + lPNNumber.ToString() + " AND SOutSN.SN = @SN"
                            + " AND SOut.Status IS NULL " 
                            + " AND SOut.Receive = 0";
                        myDataReader = myCommand.ExecuteReader();
                        if (myDataReader.HasRows)
                        {
                            if (myDataReader.Read())
                            {
                                iColumn = myDataReader.GetOrdinal("ProductName");
                                sProductNameReturn = myDataReader.GetString(iColumn).TrimEnd();
                                iColumn = myDataReader.GetOrdinal("DocNumber");
                                lDocNumberReturn = myDataReader.GetInt32(iColumn);
                                iColumn = myDataReader.GetOrdinal("FromBranchName");
                                sFromBranchNameReturn = myDataReader.GetString(iColumn).TrimEnd();
                                iColumn = myDataReader.GetOrdinal("ToBranchName");
                                sToBranchNameReturn = myDataReader.GetString(iColumn).TrimEnd();
                                bStatus = false;
                                sReturnMessage = "ไม่สามารถบันทึกรายการซื้อสินค้าได้ เนื่องจาก"
                                    + "\nสินค้ารหัส = " + lPNNumber.ToString() + "\nชื่อสินค้า = " + sProductNameReturn
                                    + "\nSerial Number ที่ป้อน = " + sSN
                                    + "\nอยู่ในระหว่างการโอนจากสาขา = " + sFromBranchNameReturn
                                    + "\nเลขที่เอกสารใบโอน = " + lDocNumberReturn.ToString()
                                    + "\nโอนไปยังสาขา = " + sToBranchNameReturn
                                    + "\nและยังไม่ได้รับสินค้าเข้า !";
                                i = SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count;
                            }
                            else
                            {
                                bStatus = false;
                                sReturnMessage = "Cannot read data from Stock Out!";
                                i = SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count;
                            }
                        }
                        myDataReader.Close();
                    }
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Insert to Finish Product Table =====
            if (bStatus)
            {
                try
                {
                    Int64 lItem = 0;
                    string sLUnit = "";
                    decimal dNumber = 0.0M;
                    decimal dNumSPerLUnit = 0.0M;
                    decimal dNumberS = 0.0M;
                    decimal dCostPercentVat = 0.0M;
                    decimal dCostIncludeVat = 0.0M;
                    //----- Insert to ProduceFinishProductSN Table -----
                    for (int i = 0; i < SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count; i++)
                    {
                        // Each finished-product serial is recorded under the new ID with its
                        // colour. A colour ID of 0 means none and is stored as NULL.
                        lPNNumber = Convert.ToInt32(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["PN"]);
                        sSN = Convert.ToString(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["SN"]).TrimEnd();
                        if (!SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i].IsNull("ProductColorID"))
                        {
                            lProductColorID = Convert.ToInt32(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["ProductColorID"]);
                        }
                        else
                        {
                            lProductColorID = 0;
                        }
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@SN", sSN);
                        myCommand.CommandText = "INSERT INTO ProduceFinishProductSN(BranchNumber,ID,PN,SN,ProductColorID)"
                        + " VALUES(" + myClass.BranchNumber.ToString()
                        + "," + lONumber.ToString() + "," + lPNNumber.ToString() + ",@SN";
                        if (lProductColorID != 0)
                        {
                            myCommand.CommandText += "," + lProductColorID.ToString();
                        }
                        else
                        {
                            myCommand.CommandText += ",NULL";
                        }
                        myCommand.CommandText += ")";
                        myCommand.ExecuteNonQuery();
                    }
                    //----- ProduceFinishProductStock -----
                    for (int i = 0; i < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; i++)
                    {
                        // Writes one ProduceFinishProductStock row per finished product, with its
                        // quantity in small units and the cost figures from
                        // CalculateFinishProductCostBV.
                        lPNNumber = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["PN"]);
                        // Quantity in small units: Number times NumSPerLUnit, rounded to the
                        // configured decimal places by formatting and parsing.
                        dNumberS = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["Number"]) * Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["NumSPerLUnit"]);
                        dNumberS = Convert.ToDecimal(dNumberS.ToString(myClass.GetDecimalPlacesFormatString()));
                        // The first out value is stored as CostBV. The VAT rate is derived from
                        // both values and stored as CostPercentVat on the form row, where the
                        // later inserts and Stock rows read them.
                        CalculateFinishProductCostBV(lPNNumber, out dCostIncludeVat, out dCostPercentVat);
                        if(dCostIncludeVat > 0.0M)
                        {
                            // The rate is 100 × (second − first) ÷ first. Example: 100 and 107
                            // give 7.00. A first value of 0 or less sets the rate to 0, which
                            // avoids dividing by zero.
                            dVATRate = (new decimal(100) * (dCostPercentVat - dCostIncludeVat)) / dCostIncludeVat;
                        }
                        else
                        {
                            dVATRate = 0.0M;
                        }
                        // Rounds the rate to two decimals, for example 7.456 to 7.46, before it is
                        // stored and used.
                        dVATRate = Convert.ToDecimal(dVATRate.ToString("#0.00"));
                        FinishProductDataSet.Tables["FinishProduct"].Rows[i]["CostBV"] = dCostIncludeVat;
                        FinishProductDataSet.Tables["FinishProduct"].Rows[i]["CostPercentVat"] = dVATRate;
                        myCommand.CommandText = "INSERT INTO ProduceFinishProductStock(BranchNumber,ID,PN,Number,CostBV,CostPercentVat) VALUES("
                        + myClass.BranchNumber.ToString()
                        + "," + lONumber.ToString() + "," + lPNNumber.ToString()
                        + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                        + "," + dCostIncludeVat.ToString(myClass.GetDecimalPlacesFormatString())
                        + "," + dVATRate.ToString(myClass.GetDecimalPlacesFormatString())
                        + ")";
                        myCommand.ExecuteNonQuery();
                    }
                    //----- Insert to ProduceFinishProductExpire -----
                    if (myClass.bCanUseProductExpire)
                    {
                        // The form's full expiry-lot list for finished products is archived here.
                        // The working copy taken earlier may still be trimmed during
                        // negative-stock settlement.
                        for (int i = 0; i < ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows.Count; i++)
                        {
                            lPNNumber = Convert.ToInt32(ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["PN"]);
                            dPNFinishExpireDate = Convert.ToDateTime(ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["Expire"]);
                            strPNFinishLotNumber = Convert.ToString(ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["LotNumber"]).TrimEnd();
                            dNumberS = Convert.ToDecimal(ExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["Number"]);
                            myCommand.Parameters.Clear();
                            myCommand.Parameters.AddWithValue("@LotNumber", strPNFinishLotNumber);
                            myCommand.CommandText = "INSERT INTO ProduceFinishProductExpire(BranchNumber,ID,PN,Expire,LotNumber,Number) VALUES("
                            + myClass.BranchNumber.ToString()
                            + "," + lONumber.ToString() + "," + lPNNumber.ToString()
                            + ",'" + dPNFinishExpireDate.Month.ToString() + "-" + dPNFinishExpireDate.Day.ToString()
                            + "-" + dPNFinishExpireDate.Year.ToString() + "'"
                            + ",@LotNumber"
                            + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                            + ")";
                            myCommand.ExecuteNonQuery();
                        }
                    }
                    //-----  ProduceFinishProduct -----
                    dSumCostBV = 0.0M;
                    // Sums the header costs over every finished product. Each line is priced per
                    // large unit.
                    dSumCostAV = 0.0M;
                    for (int i = 0; i < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; i++)
                    {
                        lPNNumber = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["PN"]);
                        lItem = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["Item"]);
                        dNumber = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["Number"]);
                        sLUnit = Convert.ToString(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["LUnit"]);
                        dNumSPerLUnit = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["NumSPerLUnit"]);
                        // Cost per large unit is CostBV times NumSPerLUnit. Example: 10 × 12 gives
                        // 120, and at a 7% rate the VAT-inclusive cost is 128.40.
                        dNumberS = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["CostBV"]) * dNumSPerLUnit;
                        dCostPercentVat = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[i]["CostPercentVat"]);
                        dCostIncludeVat = dNumberS * ((new decimal(100) + dCostPercentVat) / new decimal(100));
                        // Line totals are multiplied by Number. Continuing the example, Number 2
                        // adds 240 to dSumCostBV and 256.80 to dSumCostAV.
                        dSumCostBV = dSumCostBV + (dNumberS * dNumber);
                        dSumCostAV = dSumCostAV + (dCostIncludeVat * dNumber);
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@LUnit", sLUnit);
                        myCommand.CommandText = "INSERT INTO ProduceFinishProduct"
                          + "(BranchNumber,ID,PN,Item,Number,LUnit,NumSPerLUnit,CostBV,CostPercentVat) VALUES("
                          + myClass.BranchNumber.ToString()
                          + "," + lONumber.ToString()
                          + "," + lPNNumber.ToString()
                          + "," + lItem.ToString()
                          + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString())
                          + ",@LUnit"
                          + "," + dNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString())
                          + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                          + "," + dCostPercentVat.ToString(myClass.GetDecimalPlacesFormatString())
                          + ")";
                        myCommand.ExecuteNonQuery();
                    }
                    // Writes the summed costs into the header that was inserted earlier with
                    // zeros.
                    myCommand.CommandText = "UPDATE Produce SET CostBV = " + dSumCostBV.ToString(myClass.GetDecimalPlacesFormatString())
                       + ",CostAV = " + dSumCostAV.ToString(myClass.GetDecimalPlacesFormatString())
                       + " WHERE  BranchNumber = " + myClass.BranchNumber.ToString() + " AND ID = " + lONumber.ToString();
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Sell Stock Negative =====
            if (bStatus)
            {
                try
                {
                    decimal dNumberNS = 0.0M, dNumberS = 0.0M;
                    // With negative stock allowed, each finished product first settles open
                    // BillType 5 Stock rows. These hold sales made without stock and carry
                    // negative Number values. Settlement runs oldest CanUseTime first, and only
                    // what is left goes into Stock.
                    if (myClass.bCanUseStockNegative)
                    {
                        decimal dSellProfit = 0.0M, dSellProfitVat = 0.0M;
                        decimal dSellPrice = 0.0M, dSellPricePercentVat = 0.0M;
                        decimal dNegativeNumber = 0.0M, dRemainingNumber = 0.0M;
                        DateTime dtStockCanUseTime = DateTime.Now;
                        decimal dCalculateNegative = 0.0M;
                        decimal dExpireRem = 0.0M;
                        DateTime dtExpire = DateTime.Now;
                        string sLotNumber = "";
                        decimal dNumEachExpire = 0.0M;
                        for (iRow = 0; iRow < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; iRow++)
                        {
                            lPNNumber = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["PN"]);
                            dNumberNS = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberNS"]);
                            dNumberS = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberS"]);
                            // Quantity to place, in small units, rounded to the configured decimal
                            // places.
                            dRemainingNumber = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["Number"])
                                * Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumSPerLUnit"]);
                            dRemainingNumber = Convert.ToDecimal(dRemainingNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                            // Per product, these two hold the unit cost and VAT rate that were
                            // stored on the finished-product row. They are written as BuyPrice and
                            // PercentVat / BuyPercentVat.
                            dSumCostBV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["CostBV"]);
                            dSumCostAV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["CostPercentVat"]);
                            //----- Find SellNumber -----
                            dsSellProfitDataSet.Clear();
                            // Lists this PN's BillType 5 rows. Their BillNumber is used as the
                            // SellNumber of the sale, both here and in the SellStock and Sell
                            // updates.
                            myCommand.CommandText = "SELECT Stock.BillNumber,Stock.Number FROM Stock "
                                + " WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                + " AND Stock.BillType = 5"
                                + " AND Stock.PN = " + lPNNumber.ToString()
                                + " ORDER BY Stock.CanUseTime ASC ";
                            dACommand = new SqlDataAdapter();
                            dACommand.SelectCommand = myCommand;
                            dsSellProfitDataSet.Clear();
                            dACommand.Fill(dsSellProfitDataSet, "StockNegative");
                            dACommand.Dispose();
                            // Stops when the produced quantity is used up or no negative rows
                            // remain.
                            for (int i = 0; (dRemainingNumber > 0.0M) && (i < dsSellProfitDataSet.Tables["StockNegative"].Rows.Count); i++)
                            {
                                lSellNumber = Convert.ToInt32(dsSellProfitDataSet.Tables["StockNegative"].Rows[i]["BillNumber"]);
                                dNegativeNumber = Convert.ToDecimal(dsSellProfitDataSet.Tables["StockNegative"].Rows[i]["Number"]);
                                dCalculateNegative = 0.0M;
                                // Turns the stored negative quantity into a positive shortage.
                                // Example: -4 becomes 4.
                                dNegativeNumber = decimal.MinusOne * dNegativeNumber;

                                // A shortage fully covered by the output is closed. The negative
                                // Stock row is deleted, and the sale's SellStock row is moved to
                                // BillType 8 with this run's ID, cost and VAT, so the sale now
                                // draws on this production.
                                if (dRemainingNumber >= dNegativeNumber)
                                {
                                    //----- Delete Old Negative Sell Stock -----
                                    myCommand.CommandText = "DELETE FROM Stock "
                                        + " WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND Stock.BillType = 5"
                                        + " AND Stock.PN = " + lPNNumber.ToString()
                                        + " AND Stock.BillNumber = " + lSellNumber.ToString();
                                    myCommand.ExecuteNonQuery();
                                    myCommand.CommandText = "UPDATE SellStock SET BillType = 8"
                                        + ",BillNumber = " + lONumber.ToString()
                                        + ",BuyPrice = " + dSumCostBV.ToString(myClass.GetDecimalPlacesFormatString())
                                        + ",BuyPercentVat = " + dSumCostAV.ToString(myClass.GetDecimalPlacesFormatString())
                                        + " WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND SellNumber = " + lSellNumber.ToString()
                                        + " AND BillType = 5"
                                        + " AND BillNumber = " + lSellNumber.ToString()
                                        + " AND PN = " + lPNNumber.ToString();
                                    myCommand.ExecuteNonQuery();
                                    // Records how much was covered, for the expiry allocation
                                    // below. Example: making 10 against shortages of 4 and 8
                                    // closes the first and leaves 6.
                                    dCalculateNegative = dNegativeNumber;
                                    dRemainingNumber = dRemainingNumber - dNegativeNumber;
                                }
                                else
                                {
                                    decimal dSellNumber = 0.0M;

                                    // A partly covered shortage keeps its uncovered part.
                                    // Continuing the example, 8 − 6 = 2.
                                    dSellNumber = dNegativeNumber - dRemainingNumber;
                                    //----- Update Stock Negative -----
                                    myCommand.CommandText = "UPDATE Stock SET "
                                        + " NumberNS = -" + dSellNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                        + ", Number = -" + dSellNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                        + " WHERE Stock.BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND Stock.BillType = 5"
                                        + " AND Stock.PN = " + lPNNumber.ToString()
                                        + " AND Stock.BillNumber = " + lSellNumber.ToString();
                                    // The negative Stock row is rewritten to the uncovered amount.
                                    // The minus sign is placed in the SQL text, giving -2 in the
                                    // example.
                                    myCommand.ExecuteNonQuery();

                                    // The original SellStock row keeps only the uncovered
                                    // quantity.
                                    myCommand.CommandText = "UPDATE SellStock SET Number = " + dSellNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                        + " WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND SellNumber = " + lSellNumber.ToString()
                                        + " AND BillType = 5"
                                        + " AND BillNumber = " + lSellNumber.ToString()
                                        + " AND PN = " + lPNNumber.ToString();
                                    myCommand.ExecuteNonQuery();
                                    // Reads the sale price, VAT and CanUseTime so the covered part
                                    // can be written as its own SellStock row with the same sale
                                    // figures.
                                    myCommand.CommandText = "SELECT SellStock.SellPrice,SellStock.SellPercentVat,SellStock.CanUseTime FROM SellStock "
                                        + " WHERE SellStock.BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND SellNumber = " + lSellNumber.ToString()
                                        + " AND BillType = 5"
                                        + " AND BillNumber = " + lSellNumber.ToString()
                                        + " AND PN = " + lPNNumber.ToString();
                                    myDataReader = myCommand.ExecuteReader();
                                    dSellPrice = 0.0M;
                                    dSellPricePercentVat = 0.0M;
                                    dtStockCanUseTime = DateTime.Now;
                                    if (myDataReader.Read())
                                    {
                                        dSellPrice = myDataReader.GetDecimal(0);
                                        dSellPricePercentVat = myDataReader.GetDecimal(1);
                                        dtStockCanUseTime = myDataReader.GetDateTime(2);
                                    }
                                    myDataReader.Close();
                                    //----- Insert to SellStock -----
                                    myCommand.CommandText = "INSERT INTO SellStock"
                                        + "(BranchNumber,SellNumber,BillType,BillNumber,PN"
                                        + ",Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime)"
                                        + " VALUES(" + myClass.BranchNumber.ToString()
                                        + "," + lSellNumber.ToString()
                                        + ",8"
                                        + "," + lONumber.ToString()
                                        + "," + lPNNumber.ToString()
                                        + "," + dRemainingNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                        + "," + dSumCostBV.ToString(myClass.GetDecimalPlacesFormatString())
                                        + "," + dSumCostAV.ToString(myClass.GetDecimalPlacesFormatString())
                                        + "," + dSellPrice.ToString(myClass.GetDecimalPlacesFormatString())
                                        + "," + dSellPricePercentVat.ToString(myClass.GetDecimalPlacesFormatString())
                                        + ",'" + dtStockCanUseTime.Month.ToString() + "-" + dtStockCanUseTime.Day.ToString()
                                        + "-" + dtStockCanUseTime.Year.ToString() + "')";
                                    // A new SellStock row under BillType 8 and this run's ID holds
                                    // the covered quantity, 6 in the example, priced at this
                                    // production's cost.
                                    myCommand.ExecuteNonQuery();
                                    dCalculateNegative = dRemainingNumber;
                                    dRemainingNumber = 0.0M;
                                }
                                // Recalculates the sale's profit through myClass.GetSellProfit,
                                // given myCommand, which carries the transaction, and writes the
                                // result to the Sell row.
                                myClass.GetSellProfit(myCommand, myClass.BranchNumber, lSellNumber, out dSellProfit, out dSellProfitVat);
                                myCommand.CommandText = "UPDATE Sell SET Profit=" + dSellProfit.ToString(myClass.GetDecimalPlacesFormatString())
                                    + ",ProfitVat=" + dSellProfitVat.ToString(myClass.GetDecimalPlacesFormatString())
                                    + " WHERE BranchNumber=" + myClass.BranchNumber.ToString()
                                    + " AND SellNumber=" + lSellNumber.ToString();
                                myCommand.ExecuteNonQuery();
                                // Assigns the covered quantity to finished-product expiry lots,
                                // earliest expiry and lot first, taken from the working copy, and
                                // records each part through AutoInsertToSellExpire. When no lots
                                // remain for the PN, the rest is left unassigned.
                                if (myClass.bCanUseProductExpire)
                                {
                                    //-----   Automatic Insert to SellExpire -----
                                    while (dCalculateNegative > 0.0M)
                                    {
                                        drResult = dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Select(
                                            "PN = " + lPNNumber.ToString(), "Expire ASC, LotNumber ASC");
                                        if (drResult.Length > 0)
                                        {
                                            dtExpire = Convert.ToDateTime(drResult[0]["Expire"]);
                                            sLotNumber = Convert.ToString(drResult[0]["LotNumber"]).TrimEnd();
                                            dExpireRem = Convert.ToDecimal(drResult[0]["Number"]);
                                            dNumEachExpire = 0.0M;
                                            // A lot that fits entirely within the covered quantity
                                            // is used in full and deleted from the copy. Otherwise
                                            // the lot is reduced by the covered amount and the
                                            // covered quantity drops to zero.
                                            if (dCalculateNegative >= dExpireRem)
                                            {
                                                dNumEachExpire = dExpireRem;
                                                dCalculateNegative = dCalculateNegative - dExpireRem;
                                                drResult[0].Delete();
                                            }
                                            else
                                            {
                                                dNumEachExpire = dCalculateNegative;
                                                drResult[0]["Number"] = dExpireRem - dCalculateNegative;
                                                dCalculateNegative = 0.0M;
                                            }
                                            // AcceptChanges physically removes the deleted row.
                                            // Without it, the row would stay in Rows as Deleted,
                                            // and the StockExpire loop below would throw when it
                                            // reads a column from that row.
                                            dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].AcceptChanges();
                                            AutoInsertToSellExpire(myCommand, lSellNumber, lPNNumber,
                                                dtExpire, sLotNumber, dNumEachExpire);
                                        }
                                        else
                                        {
                                            dCalculateNegative = 0.0M;
                                        }
                                    }
                                }
                            }
                            // Only the quantity left after settling negative sales is booked as
                            // zenvitra, under BillType 8 with this run's ID.
                            if (dRemainingNumber > 0.0M)
                            {
                                // Products without serials book all of the leftover quantity as
                                // NumberNS. Products with serials cap NumberS at the leftover
                                // amount, and NumberNS stays at the row's value of 0.
                                if (dNumberS == 0.0M)
                                {
                                    dNumberNS = dRemainingNumber;
                                }
                                else
                                {
                                    dNumberS = Math.Min(dNumberS, dRemainingNumber);
                                }
                                //----- Insert to Stock -----
                                myCommand.CommandText = "INSERT INTO Stock"
                                    + "(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS"
                                    + ",Number,BuyPrice,PercentVat,CanUseTime)"
                                    + " VALUES(" + myClass.BranchNumber.ToString()
                                    + ",8"
                                    + "," + lONumber.ToString()
                                    + "," + lPNNumber.ToString()
                                    + "," + dNumberNS.ToString(myClass.GetDecimalPlacesFormatString())
                                    + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                                    + "," + dRemainingNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                    + "," + dSumCostBV.ToString(myClass.GetDecimalPlacesFormatString())
                                    + "," + dSumCostAV.ToString(myClass.GetDecimalPlacesFormatString())
                                    + ",'" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString()
                                    + "')";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                        // Adds the lots that were not used up by negative sales to StockExpire.
                        // Each lot is added to an existing row with the same PN, date and lot
                        // number, or inserted as a new row.
                        if (myClass.bCanUseProductExpire)
                        {
                            //----- Insert ข้อมูล Expire Finish Product ที่ Stock Negative มา...ลง Table StockExpire -----
                            for (int i = 0; i < dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows.Count; i++)
                            {
                                //----- Get Each Row on ExpireFinishProduct -----
                                lPNNumber = Convert.ToInt32(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["PN"]);
                                dtExpire = Convert.ToDateTime(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["Expire"]);
                                sLotNumber = Convert.ToString(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["LotNumber"]).TrimEnd();
                                dNumberS = Convert.ToDecimal(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["Number"]);
                                //----- Find Old Date in Stock Expire Table that match expire preview -----
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@LotNumber", sLotNumber);
                                myCommand.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                    + " AND PN = " + lPNNumber.ToString()
                                    + " AND Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() + "'"
                                    + " AND LotNumber = @LotNumber";
                                myDataReader = myCommand.ExecuteReader();
                                // dSumCostAV is reused here as a found-flag. -1 means no row (or
                                // NULL) for this lot, and any other value is the quantity already
                                // stored.
                                dSumCostAV = -1.0M;
                                if (myDataReader.HasRows)
                                {
                                    if (myDataReader.Read())
                                    {
                                        if (!myDataReader.IsDBNull(0))
                                        {
                                            dSumCostAV = myDataReader.GetDecimal(0);
                                        }
                                    }
                                }
                                myDataReader.Close();
                                if (dSumCostAV != -1.0M)
                                {
                                    //----- Add ExpireDate and Update -----
                                    dNumberS = dNumberS + dSumCostAV;
                                    // Existing quantity plus the new lot. Example: 5 stored plus 3
                                    // produced gives 8.
                                    myCommand.CommandText = "UPDATE StockExpire SET Number = " + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                                        + " WHERE BranchNumber = " + myClass.BranchNumber.ToString()
                                        + " AND PN = " + lPNNumber.ToString()
                                        + " AND Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() + "'"
                                        + " AND LotNumber = @LotNumber";
                                    myCommand.ExecuteNonQuery();
                                }
                                else
                                {
                                    //----- Insert -----
                                    myCommand.CommandText = "INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES("
                                        + myClass.BranchNumber.ToString()
                                        + "," + lPNNumber.ToString()
                                        + ",'" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() + "'"
                                        + ",@LotNumber"
                                        + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                                        + ")";
                                    myCommand.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without negative stock, each finished product is stocked in full under
                        // BillType 8, with the document date as CanUseTime and NumberNS and
                        // NumberS taken from the earlier split.
                        decimal dRemainingNumber = 0.0M;
                        for (iRow = 0; iRow < FinishProductDataSet.Tables["FinishProduct"].Rows.Count; iRow++)
                        {
                            lPNNumber = Convert.ToInt32(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["PN"]);
                            dNumberNS = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberNS"]);
                            dNumberS = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumberS"]);
                            dRemainingNumber = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["Number"])
                                * Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["NumSPerLUnit"]);
                            dRemainingNumber = Convert.ToDecimal(dRemainingNumber.ToString(myClass.GetDecimalPlacesFormatString()));
                            dSumCostBV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["CostBV"]);
                            dSumCostAV = Convert.ToDecimal(FinishProductDataSet.Tables["FinishProduct"].Rows[iRow]["CostPercentVat"]);
                            //----- Insert to Stock -----
                            myCommand.CommandText = "INSERT INTO Stock"
                                + "(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS"
                                + ",Number,BuyPrice,PercentVat,CanUseTime)"
                                + " VALUES(" + myClass.BranchNumber.ToString()
                                + ",8"
                                + "," + lONumber.ToString()
                                + "," + lPNNumber.ToString()
                                + "," + dNumberNS.ToString(myClass.GetDecimalPlacesFormatString())
                                + "," + dNumberS.ToString(myClass.GetDecimalPlacesFormatString())
                                + "," + dRemainingNumber.ToString(myClass.GetDecimalPlacesFormatString())
                                + "," + dSumCostBV.ToString(myClass.GetDecimalPlacesFormatString())
                                + "," + dSumCostAV.ToString(myClass.GetDecimalPlacesFormatString())
                                + ",'" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString()
                                + "')";
                            myCommand.ExecuteNonQuery();
                        }
                        // Finished product lots are added to StockExpire, merged with an existing
                        // row of the same PN, expiry and lot.
                        if (myClass.bCanUseProductExpire)
                        {
                            for (int i = 0; i < dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows.Count; i++)
                            {
                                myCommand.Parameters.Clear();
                                myCommand.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                                myCommand.Parameters.AddWithValue("@PN", Convert.ToInt32(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["PN"]));
                                // .Date drops the time part, so the lot matches rows stored by
                                // date only.
                                myCommand.Parameters.AddWithValue("@Expire", Convert.ToDateTime(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["Expire"]).Date);
                                myCommand.Parameters.AddWithValue("@LotNumber", Convert.ToString(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["LotNumber"]).TrimEnd());
                                myCommand.Parameters.AddWithValue("@Number", Convert.ToDecimal(dsExpireFinishProductDataSet.Tables["ExpireFinishProduct"].Rows[i]["Number"]));
                                string sExpireWhere = " WHERE BranchNumber = @BranchNumber AND PN = @PN AND Expire = @Expire AND LotNumber = @LotNumber";
                                myCommand.CommandText = "IF EXISTS(SELECT Number FROM StockExpire" + sExpireWhere + ")"
                                    + " UPDATE StockExpire SET Number = Number + @Number" + sExpireWhere
                                    + " ELSE INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES(@BranchNumber,@PN,@Expire,@LotNumber,@Number)";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== Stock Serial Number Insert to StockSerial (CanUseTime) =====
            if (bStatus)
            {
                try
                {
                    // Finished-product serials enter StockSerial under BillType 8 with this run's
                    // ID, uppercased as in the duplicate check, and usable from the document date.
                    for (int i = 0; i < SNFinishProductDataSet.Tables["SNFinishProduct"].Rows.Count; i++)
                    {
                        lPNNumber = Convert.ToInt32(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["PN"]);
                        sSN = Convert.ToString(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["SN"]).ToUpper();
                        if (!SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i].IsNull("ProductColorID"))
                        {
                            lProductColorID = Convert.ToInt32(SNFinishProductDataSet.Tables["SNFinishProduct"].Rows[i]["ProductColorID"]);
                        }
                        else
                        {
                            lProductColorID = 0;
                        }
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@SN", sSN);
                        myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) VALUES("
                            + myClass.BranchNumber.ToString()
                            + ",8"
                            + "," + lONumber.ToString()
                            + "," + lPNNumber.ToString()
                            + ",@SN";
                        if (lProductColorID != 0)
                        {
                            myCommand.CommandText += "," + lProductColorID.ToString();
                        }
                        else
                        {
                            myCommand.CommandText += ",NULL";
                        }
                        myCommand.CommandText += ",'" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString()
                            + "-" + dpDate.Value.Year.ToString() + "')";
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception Ex)
                {
                    bStatus = false;
                    sReturnMessage = Ex.Message;
                }
            }
            //===== End Transaction =====
            if (bStatus)
            {
                // All writes become permanent only here, and only when every stage succeeded.
                myTransaction.Commit();
                myTransaction = null;
            }
            else
            {
                if (myTransaction != null)
                {
                    // Disposing an uncommitted SqlTransaction rolls back every statement made
                    // under it. That includes the new ID, the stock taken, and any sales that were
                    // settled.
                    myTransaction.Dispose();
                    myTransaction = null;
                }
            }
            //===== Close Connection =====
            myConnection.Close();
            // The connection closes and the cursor resets on every path, including after an early
            // validation failure.
            this.Cursor = Cursors.Default;
            //===== Show Result Message =====
            if (bStatus)
            {
                MessageBox.Show("โปรแกรมได้ทำการบันทึกข้อมูลการผลิต เรียบร้อยแล้ว.", "Program message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                //=====  Show Message Save Bill =====
                if (MessageBox.Show("คุณต้องการ พิมพ์ใบผลิตสินค้านี้หรือไม่?", "Question message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Printing is offered only after the commit, and No is the default.
                    PrintProduceBill();
                }
                // bIsSave and DialogResult.OK tell the caller that the run was saved before the
                // form closes.
                bIsSave = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // An empty message means the user declined at the confirmation dialog, so no error
                // box is shown.
                if (sReturnMessage != "")
                {
                    MessageBox.Show(sReturnMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
	}
}
