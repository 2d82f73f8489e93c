/*
 * Reverses a recorded sale inside one SQL transaction. It returns the sold serials, lot quantities
 * and stock quantities to inventory and reverses loyalty points. It marks the sale and its payment
 * detail rows with Status 1, writes offsetting drawer, member-card and advance ledger rows, and
 * withdraws gate cards issued for the sale. DeleteSell runs these steps in a fixed order on one
 * connection with one reused command, and each step runs only while bError is still false, so the
 * first failure skips every later step and keeps its message in sErr. On success it commits and
 * may append a line to a daily log file; on failure it disposes the transaction, undoing every
 * earlier write, and shows the message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

namespace ZenviTra
{
    public partial class fSellDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// BranchNumberIn and SellNumberIn pick the Sell row and key nearly every query below.
        /// DocNoIn, BillNumberIn and TotalPriceIn are only written to the log line, with the total
        /// negated. Returns true once the transaction is committed, even if writing the log file
        /// then fails, and false after a rolled-back step.
        /// </summary>
        public bool DeleteSell(long BranchNumberIn, long SellNumberIn, long DocNoIn, string BillNumberIn, decimal TotalPriceIn)
        {
            // Every statement runs through this one connection and this one command. Numbers are
            // concatenated straight into the SQL text; only the lot number, the gate card code
            // prefix, the gate sale keys and each gate card code are passed as parameters.
            SqlConnection cn = new SqlConnection (myClass.ConnectionString);
            SqlCommand cm = cn.CreateCommand();
            SqlDataReader dr;

            // i is long and is shared by several loops below, which is why each row index goes
            // through Convert.ToInt32.
            long i = 0;
            long lBillNumber = 0;
            long lBillType = 0;
            decimal dNumber = 0;
            // StockNumber, dNumberNS and dNumberS are reset or overwritten for each SellStock row
            // in the stock loop, so no value carries over from one row to the next.
            decimal StockNumber = 0;
            decimal dNumberNS = 0;
            decimal dNumberS = 0;
            decimal BuyPrice = 0;
            decimal BuyVat = 0;
            // dtCanUse keeps DateTime.Now only until the first SellStock row is read; each row's
            // CanUseTime replaces it before it is used in an INSERT.
            DateTime dtCanUse = DateTime.Now;

            DataSet ds = new DataSet();
            SqlTransaction tr = null;
            bool bError = false;
            string sErr = "";
            // A new adapter wraps the shared command for each fill and is disposed straight after,
            // so the command and its transaction stay in use.
            SqlDataAdapter da = null;

            {
                // CustomerNumber first comes from the Sell row. The cash loop further down
                // overwrites it, and the customer advance section uses whatever value it holds
                // after that loop.
                long CustomerNumber = 0;
                decimal PointReceive = 0;
                decimal PointUse = 0;
                // If no Sell row is found, SellDateTime keeps the current time, and the gate card
                // code built from it then uses today's date.
                DateTime SellDateTime = DateTime.Now;

                long DrawerNumber = 0;
                decimal DrawerNumberBalance = 0;
                long ClientNumber = 0;
                decimal CashMoney = 0;
                bool CheckEnd = false;
                long MCardID = 0;
                decimal MCardMoney = 0;
                long PN = 0;
                DataSet CashDataSet = new DataSet();
                DataSet SellExpireDataSet = new DataSet();
                DateTime dtExpire = DateTime.Now;
                decimal dNumberExpire = 0;
                decimal dNumberAgoExpire = 0;
                long CustomerID = 0;
                DataSet CNReceiveDDataSet = new DataSet();
                // In the credit note loop, SumMoney holds the still-open received money and Point
                // holds that credit note's TotalPrice.
                decimal SumMoney;
                decimal Point;
                // Param serves two roles: a column ordinal while reading the Sell row, and later
                // the 1 or 0 written to ReturnFinish.
                int Param = 0;
                long MCardStatementID = 0;
                decimal MCardStatementMoney = 0;
                DataSet MCardDataSet = new DataSet();
                decimal SumCustomerACNMoney = 0;
                // sBillNumber holds the trimmed lot number of the current expiry row.
                string sBillNumber = "";

                // The transaction begins before any read, so every later read sees the writes this
                // method has already made.
                cn.Open();
                tr = cn.BeginTransaction();
                // A SqlCommand on a connection with a pending local transaction must have its
                // Transaction set, or executing it throws.
                cm.Transaction = tr;

                if (bError == false)
                {
                    try
                    {
                        // If the sale has no row, all four values keep their defaults:
                        // CustomerNumber 0, both point values 0 and the current time. With both
                        // point values at 0, the points step is skipped.
                        cm.CommandText = "SELECT Sell.CustomerNumber,Sell.PointReceive,Sell.PointUse,Sell.DateTime FROM Sell WHERE Sell.BranchNumber=" + BranchNumberIn.ToString() + " AND Sell.SellNumber=" + SellNumberIn.ToString();
                        dr = cm.ExecuteReader();
                        if (dr.Read())
                        {
                            Param = dr.GetOrdinal("CustomerNumber");
                            // Only PointReceive and PointUse are checked for NULL; CustomerNumber
                            // and DateTime are read directly.
                            CustomerNumber = dr.GetInt32(Param);
                            Param = dr.GetOrdinal("PointReceive");
                            if (dr.IsDBNull(Param) == false)
                            {
                                PointReceive = dr.GetDecimal(Param);
                            }
                            Param = dr.GetOrdinal("PointUse");
                            if (dr.IsDBNull(Param) == false)
                            {
                                PointUse = dr.GetDecimal(Param);
                            }
                            Param = dr.GetOrdinal("DateTime");
                            SellDateTime = dr.GetDateTime(Param);
                        }

                        // Each reader is closed before the command is reused, because a
                        // SqlConnection without multiple active result sets runs no further
                        // command while a reader is open.
                        dr.Close();
                    }
                    catch (Exception ex)
                    {
                        // A failure here sets bError, so every later step is skipped and the else
                        // branch near the end rolls back.
                        bError = true;
                        sErr = ex.Message;
                    }
                }

                if (bError == false)
                {
                    try
                    {
                        // Copies the sale's serial rows back into StockSerial. This has to run
                        // before the stock loop, because that loop counts StockSerial rows to set
                        // NumberS, and the count must include these returned serials.
                        cm.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) SELECT BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime FROM SellSN WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bError = true;
                        sErr = ex.Message;
                    }
                }

                if (bError == false)
                {
                    // Lot and expiry quantities are restored only when
                    // myClass.bCanUseProductExpire is set; otherwise StockExpire is left
                    // untouched.
                    if (myClass.bCanUseProductExpire == true)
                    {
                        try
                        {
                            // Grouping by PN, Expire and LotNumber folds several SellExpire rows
                            // of the same lot into one summed quantity. For example, rows of 2 and
                            // 3 become one row of 5, so each lot is updated once.
                            cm.CommandText = "SELECT SellExpire.PN,SellExpire.Expire,RTRIM(SellExpire.LotNumber) AS 'LotNumber',SUM(SellExpire.Number) AS 'Number' FROM SellExpire WHERE SellExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND SellExpire.SellNumber = " + SellNumberIn.ToString() +
                                " GROUP BY SellExpire.PN, SellExpire.Expire, SellExpire.LotNumber ";
                            da = new SqlDataAdapter();
                            da.SelectCommand = cm;
                            // Clear drops rows from any earlier fill so only this sale's lots are
                            // looped over.
                            SellExpireDataSet.Clear();
                            da.Fill(SellExpireDataSet, "SellExpire");
                            da.Dispose();
                            for (int i2 = 0; i2 < SellExpireDataSet.Tables["SellExpire"].Rows.Count; i2++)
                            {
                                PN = Convert.ToInt32(SellExpireDataSet.Tables["SellExpire"].Rows[i2]["PN"]);
                                dtExpire = Convert.ToDateTime(SellExpireDataSet.Tables["SellExpire"].Rows[i2]["Expire"]);
                                // The lot number is trimmed both by RTRIM in SQL and by TrimEnd
                                // here before it becomes the @LotNumber parameter.
                                sBillNumber = Convert.ToString(SellExpireDataSet.Tables["SellExpire"].Rows[i2]["LotNumber"]).TrimEnd();
                                dNumberExpire = Convert.ToDecimal(SellExpireDataSet.Tables["SellExpire"].Rows[i2]["Number"]);

                                // The @LotNumber parameter is replaced for each row and shared by
                                // the SELECT below and by the UPDATE or INSERT that follows it,
                                // which repeat the same matching condition.
                                cm.Parameters.Clear();
                                cm.Parameters.AddWithValue("@LotNumber", sBillNumber);

                                // The expiry date is matched as month-day-year text built from the
                                // DateTime's parts, without leading zeros and without the time of
                                // day.
                                cm.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND PN = " + PN.ToString() + " AND Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() +
                                    "'" + " AND LotNumber = @LotNumber";
                                dr = cm.ExecuteReader();
                                // -1 marks that no quantity was read. It stays -1 when no
                                // StockExpire row matches or when the matched Number is NULL, and
                                // then the INSERT branch runs.
                                dNumberAgoExpire = -1;
                                if (dr.HasRows == true)
                                {
                                    if (dr.Read())
                                    {
                                        if (dr.IsDBNull(0) == false)
                                        {
                                            dNumberAgoExpire = dr.GetDecimal(0);
                                        }
                                    }
                                }
                                dr.Close();
                                if (dNumberAgoExpire != -1)
                                {
                                    // The returned quantity is added to what the lot holds now.
                                    // For example, a lot holding 4 that had 5 sold in this sale
                                    // becomes 9.
                                    dNumberExpire += dNumberAgoExpire;
                                    cm.CommandText = "UPDATE StockExpire SET Number = " + dNumberExpire.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + BranchNumberIn.ToString() +
                                        " AND PN = " + PN.ToString() + " AND Expire = '" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() +
                                        "'" + " AND LotNumber = @LotNumber";
                                    cm.ExecuteNonQuery();
                                }
                                else
                                {
                                    // A new lot row holds only the quantity returned by this sale.
                                    cm.CommandText = "INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES(" + BranchNumberIn.ToString() + "," + PN.ToString() + ",'" + dtExpire.Month.ToString() + "-" + dtExpire.Day.ToString() + "-" + dtExpire.Year.ToString() +
                                        "'" + ",@LotNumber," + dNumberExpire.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                    cm.ExecuteNonQuery();
                                }
                            }
                            // Clearing here means no later command, all built without parameters
                            // until the gate step, carries a leftover @LotNumber.
                            cm.Parameters.Clear();
                        }
                        catch (Exception ex)
                        {
                            bError = true;
                            sErr = ex.Message;
                        }
                    }
                }

                if (bError == false)
                {
                    try
                    {
                        // The sale's stock lines are copied into ds before any Stock row changes.
                        // Lines with BillType 5 are left out, so the loop below never restores
                        // them.
                        cm.CommandText = "SELECT BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime FROM SellStock WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString() + " AND BillType != 5";
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        ds.Clear();
                        da.Fill(ds, "SellStock");
                        da.Dispose();
                    }
                    catch (Exception ex)
                    {
                        bError = true;
                        sErr = ex.Message;
                    }
                }

                if (bError == false)
                {
                    try
                    {
                        // Stock rows of BillType 5 whose BillNumber equals this sale number are
                        // deleted outright rather than restored.
                        cm.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillNumber=" + SellNumberIn.ToString() + " AND BillType=5";
                        cm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        bError = true;
                        sErr = ex.Message;
                    }
                }

                if (bError == false)
                {
                    try
                    {
                        // Each SellStock line adds its quantity back to the Stock row with the
                        // same BillType, BillNumber and PN. Two lines with the same key both add,
                        // because the second line reads the Number that the first line's UPDATE
                        // already wrote in this transaction.
                        for (i = 0; i < ds.Tables["SellStock"].Rows.Count; i++)
                        {
                            lBillType = Convert.ToInt32(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["BillType"]);
                            lBillNumber = Convert.ToInt32(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["BillNumber"]);
                            PN = Convert.ToInt32(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["PN"]);
                            dNumber = Convert.ToDecimal(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["Number"]);
                            BuyPrice = Convert.ToDecimal(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["BuyPrice"]);
                            BuyVat = Convert.ToDecimal(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["BuyPercentVat"]);
                            dtCanUse = Convert.ToDateTime(ds.Tables["SellStock"].Rows[System.Convert.ToInt32(i)]["CanUseTime"]);

                            // Reset so a line whose Stock row does not exist cannot carry over the
                            // previous line's quantity.
                            StockNumber = 0;

                            cm.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + PN.ToString();
                            dr = cm.ExecuteReader();
                            bool bStockFound = dr.Read();
                            if (bStockFound == true)
                            {
                                // Formatting with the decimal-places format string and parsing
                                // back rounds the stored value. With two places, 3.456 becomes
                                // "3.46" and then 3.46.
                                StockNumber = Convert.ToDecimal(dr.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                            dr.Close();

                            // Only a missing row takes the INSERT branch; a row holding 0 is
                            // updated. The inserted row starts with NumberNS and NumberS at 0;
                            // both are set a few lines below.
                            if (bStockFound == false)
                            {
                                cm.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + BranchNumberIn.ToString() + "," + lBillType.ToString() + "," + lBillNumber.ToString() + "," + PN.ToString() + ",0,0," + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + "," + BuyPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + BuyVat.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + dtCanUse.Month.ToString() + "-" + dtCanUse.Day.ToString() + "-" + dtCanUse.Year.ToString() + "')";
                                cm.ExecuteNonQuery();
                            }
                            else
                            {
                                // The sold quantity is added to the current one. For example,
                                // Number 4 plus 3 returned gives 7.
                                dNumber += StockNumber;
                                cm.CommandText = "UPDATE Stock SET Number=" + dNumber.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + PN.ToString();
                                cm.ExecuteNonQuery();
                            }

                            // StockNumber now holds the row's new Number in both branches: the
                            // inserted quantity or the summed one.
                            StockNumber = dNumber;
                            dNumberS = 0;

                            // COUNT(*) always returns one row, so dNumberS becomes the number of
                            // serial rows for this stock key, including those copied back from
                            // SellSN earlier.
                            cm.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + PN.ToString();
                            dr = cm.ExecuteReader();
                            if (dr.Read() == true)
                            {
                                if (dr.IsDBNull(0) == false)
                                {
                                    dNumberS = dr.GetInt32(0);
                                }
                            }
                            dr.Close();

                            // The non-serial part is the total minus the serial count. For
                            // example, Number 7 with 5 serial rows gives NumberNS 2 and NumberS 5.
                            dNumberNS = StockNumber - dNumberS;

                            cm.CommandText = "UPDATE Stock SET NumberNS=" + dNumberNS.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumberS=" + dNumberS.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + lBillType.ToString() + " AND BillNumber=" + lBillNumber.ToString() + " AND PN=" + PN.ToString();
                            cm.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        bError = true;
                        sErr = ex.Message;
                    }
                }

                if (bError == false)
                {
                    // Points are reversed only when the sale earned or spent points, and only when
                    // myClass.m_bOffLineMode is false.
                    if (PointReceive > 0 || PointUse > 0)
                    {
                        if (myClass.m_bOffLineMode == false)
                        {
                            try
                            {
                                // The customer's latest point ledger row, by highest ID, gives the
                                // last ID and the running balance. With no row, both stay 0, so
                                // the first new row gets ID 1.
                                cm.CommandText = "SELECT TOP 1 CustomerPoint.ID,CustomerPoint.Balance FROM CustomerPoint WHERE CustomerPoint.CustomerNumber = " + CustomerNumber.ToString() + " ORDER BY CustomerPoint.ID DESC";
                                dr = cm.ExecuteReader();
                                long OperID = 0;
                                decimal OperBalance = 0;

                                if (dr.Read() == true)
                                {
                                    OperID = dr.GetInt32(0);
                                    OperBalance = dr.GetDecimal(1);
                                }
                                dr.Close();

                                OperID += 1;

                                if (PointReceive > 0)
                                {
                                    // Earned points come off the balance first. For example,
                                    // balance 100, earned 10 and used 30 gives a Type 3 row with
                                    // ID n+1 and balance 90, then a Type 4 row with ID n+2 and
                                    // balance 120.
                                    OperBalance-= PointReceive;

                                    // The Type 3 row records the reversed earned points as
                                    // PointOut, with lLoginONumber as both creator and updater.
                                    cm.CommandText = "INSERT INTO CustomerPoint(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,PointIn,PointOut,Balance,CONumber,UONumber,CTime,UTime) VALUES(" + CustomerNumber.ToString() +
                                        "," + OperID.ToString() + ",3," + SellNumberIn.ToString() + "," + BranchNumberIn.ToString() + ",0," + PointReceive.ToString(myClass.GetDecimalPlacesFormatString()) + "," + OperBalance.ToString(myClass.GetDecimalPlacesFormatString()) + "," + lLoginONumber.ToString() +
                                        "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    cm.ExecuteNonQuery();
                                    // OperID moves on after each insert, so the second row takes
                                    // the next ID.
                                    OperID += 1;
                                }

                                if (PointUse > 0)
                                {
                                    // Spent points are given back and recorded as PointIn on a
                                    // Type 4 row.
                                    OperBalance= OperBalance+ PointUse;

                                    cm.CommandText = "INSERT INTO CustomerPoint(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,PointIn,PointOut,Balance,CONumber,UONumber,CTime,UTime) VALUES(" + CustomerNumber.ToString() +
                                        "," + OperID.ToString() + ",4," + SellNumberIn.ToString() + "," + BranchNumberIn.ToString() + "," + PointUse.ToString(myClass.GetDecimalPlacesFormatString()) + ",0," + OperBalance.ToString(myClass.GetDecimalPlacesFormatString()) + "," + lLoginONumber.ToString() +
                                        "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    cm.ExecuteNonQuery();
                                    OperID += 1;
                                }

                                // Customer.Point is overwritten with the final ledger balance, not
                                // adjusted by a difference.
                                cm.CommandText = "UPDATE Customer SET Point = " + OperBalance.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE Customer.CustomerNumber = " + CustomerNumber.ToString();
                                cm.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                bError = true;
                                sErr = ex.Message;
                            }
                        }
                    }
                }

                if (bError == false)
                {
                    try
                    {
                        // The sale row is marked Status 1 first. Everything from here to the
                        // advance section shares one try block, so any failure in it rolls back
                        // all of the steps above.
                        cm.CommandText = "UPDATE Sell SET  Status = 1,UONumber=" + lLoginONumber.ToString() + ",UTime=GetDate() WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();

                        // The LEFT OUTER JOIN pairs each cash payment row of the sale with its
                        // drawer row, which supplies the CustomerNumber written into the new
                        // drawer row.
                        cm.CommandText = "SELECT DrawerDetail.ClientNumber,DrawerDetail.Money,Drawer.CustomerNumber FROM DrawerDetail LEFT OUTER JOIN Drawer ON Drawer.BranchNumber = DrawerDetail.BranchNumber " +
                            " AND Drawer.ClientNumber = DrawerDetail.ClientNumber " +
                            " AND Drawer.DrawerNumber = DrawerDetail.DrawerNumber " +
                            " WHERE DrawerDetail.BranchNumber = " + BranchNumberIn.ToString() + " AND DrawerDetail.SellNumber = " + SellNumberIn.ToString();
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        CashDataSet.Clear();
                        da.Fill(CashDataSet, "Cash");
                        da.Dispose();

                        // When the fill returns no columns, this check keeps the loop from reading
                        // a table that does not exist.
                        if (CashDataSet.Tables["Cash"] != null)
                        {
                            for (i = 0; i < CashDataSet.Tables["Cash"].Rows.Count; i++)
                            {
                                ClientNumber = Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[System.Convert.ToInt32(i)]["ClientNumber"]);
                                CashMoney = Convert.ToDecimal(CashDataSet.Tables["Cash"].Rows[System.Convert.ToInt32(i)]["Money"]);
                                // This overwrites the CustomerNumber read from the Sell row; the
                                // advance section further down uses the value left by the last
                                // cash row.
                                CustomerNumber = Convert.ToInt32(CashDataSet.Tables["Cash"].Rows[System.Convert.ToInt32(i)]["CustomerNumber"]);

                                // The latest drawer row for this branch and client gives the next
                                // DrawerNumber and the running balance. With no row, both start
                                // from 0.
                                cm.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance " +
                                    " FROM Drawer " +
                                    " WHERE Drawer.BranchNumber=" + BranchNumberIn.ToString() + " AND Drawer.ClientNumber=" + ClientNumber.ToString() + " ORDER BY DrawerNumber DESC";
                                dr = cm.ExecuteReader();
                                DrawerNumber = 0;
                                DrawerNumberBalance = 0;
                                if (dr.Read() == true)
                                {
                                    DrawerNumber = dr.GetInt32(0);
                                    DrawerNumberBalance = dr.GetDecimal(1);
                                }
                                dr.Close();

                                // For example, latest row 57 with balance 1000 and a payment of
                                // 250 gives row 58 with balance 750.
                                DrawerNumber += 1;
                                DrawerNumberBalance -= CashMoney;

                                // The new drawer row has OpenType 2 and records the payment as
                                // MoneyOut, with Price, CashReceive, CashReturn and MoneyIn all 0.
                                cm.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,CustomerNumber,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) "
                                    + " VALUES("
                                    + BranchNumberIn.ToString() + "," + ClientNumber.ToString() + "," + DrawerNumber.ToString() + ",2," + CustomerNumber.ToString() + ",0,0,0,0,"
                                    + CashMoney.ToString(myClass.GetDecimalPlacesFormatString()) + "," + DrawerNumberBalance.ToString(myClass.GetDecimalPlacesFormatString())
                                    + ",GetDate()," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                    + ",GetDate(),GetDate())";
                                cm.ExecuteNonQuery();

                                // A DrawerDetail row ties the new drawer row to this sale with the
                                // same amount. The cash rows were loaded before the loop, so these
                                // new detail rows are not processed again.
                                cm.CommandText = "INSERT INTO DrawerDetail(BranchNumber,ClientNumber,DrawerNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime) "
                                    + " VALUES("
                                    + BranchNumberIn.ToString() + "," + ClientNumber.ToString() + "," + DrawerNumber.ToString() + "," + SellNumberIn.ToString() + "," + CashMoney.ToString(myClass.GetDecimalPlacesFormatString())
                                    + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                    + ",GetDate(),GetDate())";
                                cm.ExecuteNonQuery();
                            }
                        }

                        // The detail rows are closed before the check below, so this sale's own
                        // rows no longer count as open when each card is checked.
                        cm.CommandText = "UPDATE CCardDetail SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                            " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();

                        // There is no DISTINCT here, so a card with several rows for this sale is
                        // checked more than once; a repeat only runs the same check and update
                        // again.
                        cm.CommandText = "SELECT CCardNumber FROM CCardDetail " +
                            " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        CCardDataSet.Clear();
                        da.Fill(CCardDataSet, "CCard");
                        da.Dispose();

                        for (i = 0; i < CCardDataSet.Tables["CCard"].Rows.Count; i++)
                        {
                            // CustomerID is reused in this loop and the following ones to hold the
                            // card, loan, receipt, transfer or credit note ID.
                            CustomerID = Convert.ToInt32(CCardDataSet.Tables["CCard"].Rows[System.Convert.ToInt32(i)]["CCardNumber"]);

                            cm.CommandText = "SELECT SellNumber  FROM CCardDetail " +
                                " WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND CCardNumber=" + CustomerID.ToString() + " AND Status IS NULL";
                            // Only HasRows is used: any detail row of the card still with NULL
                            // Status keeps the card open.
                            dr = cm.ExecuteReader();
                            CheckEnd = false;
                            if (dr.HasRows == false)
                            {
                                CheckEnd = true;
                            }
                            dr.Close();
                            if (CheckEnd == true)
                            {
                                // The card itself gets Status 1 only when none of its detail rows
                                // remain open.
                                cm.CommandText = "UPDATE CCard SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                                    " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND CCardNumber=" + CustomerID.ToString();
                                cm.ExecuteNonQuery();
                            }
                        }

                        // Loans follow the same pattern: close the sale's LoanDetail rows, then
                        // close each loan that has no open detail rows left.
                        cm.CommandText = "UPDATE LoanDetail SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                            " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();

                        cm.CommandText = "SELECT LoanNumber FROM LoanDetail " +
                            " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        LoanDataSet.Clear();
                        da.Fill(LoanDataSet, "Loan");
                        da.Dispose();

                        for (i = 0; i < LoanDataSet.Tables["Loan"].Rows.Count; i++)
                        {
                            CustomerID = Convert.ToInt32(LoanDataSet.Tables["Loan"].Rows[System.Convert.ToInt32(i)]["LoanNumber"]);

                            cm.CommandText = "SELECT SellNumber  FROM LoanDetail " +
                                " WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND LoanNumber=" + CustomerID.ToString() + " AND Status IS NULL";
                            dr = cm.ExecuteReader();
                            CheckEnd = false;
                            if (dr.HasRows == false)
                            {
                                CheckEnd = true;
                            }
                            dr.Close();
                            if (CheckEnd == true)
                            {
                                cm.CommandText = "UPDATE Loan SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                                    " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND LoanNumber=" + CustomerID.ToString();
                                cm.ExecuteNonQuery();
                            }
                        }

                        // Receipts follow the same pattern, with CReceiveD as the detail table and
                        // CReceive as the header table, both matched by ID.
                        cm.CommandText = "UPDATE CReceiveD SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                            " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();

                        cm.CommandText = "SELECT ID  FROM CReceiveD " +
                            " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString();
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        CReceiveDDataSet.Clear();
                        da.Fill(CReceiveDDataSet, "CReceiveD");
                        da.Dispose();

                        for (i = 0; i < CReceiveDDataSet.Tables["CReceiveD"].Rows.Count; i++)
                        {
                            CustomerID = Convert.ToInt32(CReceiveDDataSet.Tables["CReceiveD"].Rows[System.Convert.ToInt32(i)]["ID"]);

                            cm.CommandText = "SELECT SellNumber  FROM CReceiveD " +
                                " WHERE BranchNumber = " + BranchNumberIn.ToString() +
                                " AND ID = " + CustomerID.ToString() + " AND Status IS NULL";
                            dr = cm.ExecuteReader();
                            CheckEnd = false;
                            if (dr.HasRows == false)
                            {
                                CheckEnd = true;
                            }
                            dr.Close();
                            if (CheckEnd == true)
                            {
                                cm.CommandText = "UPDATE CReceive SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                                    " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + CustomerID.ToString();
                                cm.ExecuteNonQuery();
                            }
                        }

                        // Transfer receipts follow the same pattern, with TransferReceiveD rows
                        // and the TransferReceive header.
                        cm.CommandText = "UPDATE TransferReceiveD SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                            " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();

                        cm.CommandText = "SELECT ID  FROM TransferReceiveD " +
                            " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        TransferDataSet.Clear();
                        da.Fill(TransferDataSet, "Transfer");
                        da.Dispose();

                        for (i = 0; i < TransferDataSet.Tables["Transfer"].Rows.Count; i++)
                        {
                            CustomerID = Convert.ToInt32(TransferDataSet.Tables["Transfer"].Rows[System.Convert.ToInt32(i)]["ID"]);

                            cm.CommandText = "SELECT SellNumber  FROM TransferReceiveD " +
                                " WHERE BranchNumber=" + BranchNumberIn.ToString() +
                                " AND ID=" + CustomerID.ToString() + " AND Status IS NULL";
                            dr = cm.ExecuteReader();
                            CheckEnd = false;
                            if (dr.HasRows == false)
                            {
                                CheckEnd = true;
                            }
                            dr.Close();
                            if (CheckEnd == true)
                            {
                                cm.CommandText = "UPDATE TransferReceive SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GETDATE() " +
                                    " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND ID=" + CustomerID.ToString();
                                cm.ExecuteNonQuery();
                            }
                        }

                        // The credit note IDs are loaded before the UPDATE below and with
                        // DISTINCT, so each credit note is recomputed once, after this sale's rows
                        // are closed.
                        cm.CommandText = "SELECT DISTINCT CNCustomerReceiveD.ID FROM CNCustomerReceiveD WHERE CNCustomerReceiveD.BranchNumber = " + BranchNumberIn.ToString() + " AND CNCustomerReceiveD.SellNumber = " + SellNumberIn.ToString();
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        CNReceiveDDataSet.Clear();
                        da.Fill(CNReceiveDDataSet, "CNCustomerReceiveD");
                        da.Dispose();

                        cm.CommandText = "UPDATE CNCustomerReceiveD SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() " +
                            " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString();
                        cm.ExecuteNonQuery();

                        for (i = 0; i < CNReceiveDDataSet.Tables["CNCustomerReceiveD"].Rows.Count; i++)
                        {
                            CustomerID = Convert.ToInt32(CNReceiveDDataSet.Tables["CNCustomerReceiveD"].Rows[System.Convert.ToInt32(i)]["ID"]);

                            // Only rows still with NULL Status are summed. SUM returns NULL when
                            // none remain, which leaves SumMoney at 0.
                            cm.CommandText = "SELECT SUM(CNCustomerReceiveD.ReceiveMoney) FROM CNCustomerReceiveD WHERE CNCustomerReceiveD.BranchNumber = " + BranchNumberIn.ToString() +
                                " AND CNCustomerReceiveD.ID = " + CustomerID.ToString() + " AND CNCustomerReceiveD.Status IS NULL";
                            dr = cm.ExecuteReader();
                            SumMoney = 0;
                            if (dr.HasRows == true)
                            {
                                if (dr.Read() == true)
                                {
                                    if (dr.IsDBNull(0) == false)
                                    {
                                        SumMoney = dr.GetDecimal(0);
                                    }
                                }
                            }
                            dr.Close();

                            // If no CNCustomer row is found, Point stays 0.
                            cm.CommandText = "SELECT CNCustomer.TotalPrice FROM CNCustomer WHERE CNCustomer.BranchNumber = " + BranchNumberIn.ToString() + " AND CNCustomer.ID = " + CustomerID.ToString();
                            dr = cm.ExecuteReader();
                            Point = 0;
                            if (dr.Read() == true)
                            {
                                Point = dr.GetDecimal(0);
                            }
                            dr.Close();

                            // The open received money is capped at the credit note total. For
                            // example, total 500 with 300 open gives ReturnMoney 300 and
                            // ReturnFinish 0; with 600 open it gives 500 and ReturnFinish 1.
                            if (SumMoney > Point)
                            {
                                SumMoney = Point;
                            }

                            // When both values are 0, such as when no CNCustomer row was found,
                            // they are equal and ReturnFinish is set to 1.
                            if (SumMoney == Point)
                            {
                                Param = 1;
                            }
                            else
                            {
                                Param = 0;
                            }
                            // ReturnMoney is replaced by the recomputed sum, not reduced by this
                            // sale's amount.
                            cm.CommandText = "UPDATE CNCustomer SET CNCustomer.ReturnMoney = " + SumMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                ",CNCustomer.ReturnFinish = " + Param.ToString() + "FROM CNCustomer WHERE CNCustomer.BranchNumber = " + BranchNumberIn.ToString() +
                                " AND CNCustomer.ID = " + CustomerID.ToString();
                            cm.ExecuteNonQuery();
                        }

                        //Update MCard

                        cm.CommandText = "SELECT MCardStatement.MCardID,SUM(MCardStatement.MoneyOut) AS 'SumMCardMoney' FROM MCardStatement " +
                            " WHERE MCardStatement.SellBranchNumber = " + BranchNumberIn.ToString() + " AND MCardStatement.SellNumber = " + SellNumberIn.ToString() +
                            " GROUP BY MCardStatement.MCardID";
                        // The member-card query above groups this sale's statement rows by MCardID
                        // and sums their MoneyOut, giving one row per card.
                        da = new SqlDataAdapter();
                        da.SelectCommand = cm;
                        MCardDataSet.Clear();
                        da.Fill(MCardDataSet, "MCard");
                        da.Dispose();

                        if (MCardDataSet.Tables["MCard"] != null)
                        {
                            // These resets only set a starting state; every loop pass sets all
                            // four values again before using them.
                            MCardID = 0;
                            MCardMoney = 0;
                            MCardStatementID = 0;
                            MCardStatementMoney = 0;
                            for (i = 0; i < MCardDataSet.Tables["MCard"].Rows.Count; i++)
                            {
                                MCardID = Convert.ToInt32(MCardDataSet.Tables["MCard"].Rows[System.Convert.ToInt32(i)]["MCardID"]);
                                MCardMoney = Convert.ToDecimal(MCardDataSet.Tables["MCard"].Rows[System.Convert.ToInt32(i)]["SumMCardMoney"]);

                                // The card's latest statement row, by highest ID, gives the last
                                // ID and balance. With no row, both start from 0.
                                cm.CommandText = "SELECT TOP 1 MCardStatement.ID,MCardStatement.Balance FROM MCardStatement" +
                                    " WHERE MCardStatement.MCardID = " + MCardID.ToString() + " ORDER BY MCardStatement.ID DESC";
                                dr = cm.ExecuteReader();
                                MCardStatementID = 0;
                                MCardStatementMoney = 0;

                                if (dr.Read() == true)
                                {
                                    MCardStatementID = dr.GetInt32(0);
                                    MCardStatementMoney = dr.GetDecimal(1);
                                }
                                dr.Close();

                                // For example, latest ID 14 with balance 40 and 60 spent in this
                                // sale gives a Type 2 row with ID 15, MoneyIn 60 and balance 100.
                                MCardStatementID += 1;
                                MCardStatementMoney += MCardMoney;

                                cm.CommandText = "INSERT INTO MCardStatement(MCardID,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) VALUES("
                                    + MCardID.ToString() + "," + MCardStatementID.ToString() + ",2," + SellNumberIn.ToString()
                                    + ",0" + BranchNumberIn.ToString() + "," + MCardMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",0," + MCardStatementMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",NULL,"
                                    + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                cm.ExecuteNonQuery();

                                // MCard.Balance is overwritten with the balance just written to
                                // the statement.
                                cm.CommandText = "UPDATE MCard SET Balance = " + MCardStatementMoney.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE  MCard.MCardID = " + MCardID.ToString();
                                cm.ExecuteNonQuery();
                            }
                        }

                        //Update CustomerAdvance

                        cm.CommandText = "SELECT SUM(CustomerACN.MoneyOut) AS 'SumCustomerACNMoney' FROM CustomerACN WHERE CustomerACN.SellBranchNumber = " + BranchNumberIn.ToString() + " AND CustomerACN.SellNumber = " + SellNumberIn.ToString();
                        // SUM returns one row that is NULL when the sale has no advance rows,
                        // which leaves the total at 0 and skips the block below.
                        dr = cm.ExecuteReader();
                        SumCustomerACNMoney = 0;

                        if (dr.Read() == true)
                        {
                            if (dr.IsDBNull(0) == false)
                            {
                                SumCustomerACNMoney = dr.GetDecimal(0);
                            }
                        }
                        dr.Close();

                        if (SumCustomerACNMoney > 0)
                        {
                            long CustomerACNID = 0;
                            decimal CustomerACNMoney = 0;

                            // The advance ledger is read for CustomerNumber as it stands now,
                            // which is the Sell row's customer or the one from the last cash row.
                            cm.CommandText = "SELECT TOP 1 CustomerACN.ID,CustomerACN.Balance FROM CustomerACN WHERE CustomerACN.CustomerNumber = " + CustomerNumber.ToString() + " ORDER BY CustomerACN.ID DESC";
                            dr = cm.ExecuteReader();
                            CustomerACNID = 0;
                            CustomerACNMoney = 0;

                            if (dr.Read() == true)
                            {
                                CustomerACNID = dr.GetInt32(0);
                                CustomerACNMoney = dr.GetDecimal(1);
                            }
                            dr.Close();

                            // For example, latest ID 8 with balance 200 and 50 used in this sale
                            // gives a Type 4 row with ID 9, MoneyIn 50 and balance 250.
                            CustomerACNID += 1;
                            CustomerACNMoney += SumCustomerACNMoney;

                            cm.CommandText = "INSERT INTO CustomerACN(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) VALUES("
                                + CustomerNumber.ToString() + "," + CustomerACNID.ToString() + ",4," + SellNumberIn.ToString()
                                + ",0" + BranchNumberIn.ToString() + "," + SumCustomerACNMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",0," + CustomerACNMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ",NULL,"
                                + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                            cm.ExecuteNonQuery();

                            // Customer.AdvanceCN is overwritten with the new ledger balance.
                            cm.CommandText = "UPDATE Customer SET AdvanceCN = " + CustomerACNMoney.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE  Customer.CustomerNumber = " + CustomerNumber.ToString();
                            cm.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        bError = true;
                        sErr = ex.Message;
                    }
                }

                if (bError == false)
                {
                    //--- Gate
                    if (myClass.bCanUseGateSystem == true)
                    {
                        // The gate step runs only when myClass.bCanUseGateSystem is set.
                        string sCardCode = "";
                        DataSet myDataSet = new DataSet();
                        string sCardNumber = "";
                        long sGateID = 0;

                        try
                        {
                            // The code is "S", the last two digits of the year, the two-digit
                            // month and day, then the branch number and sale number with no
                            // separator. For example, branch 3 and sale 45 end the code with
                            // "345".
                            sCardCode = "S" + SellDateTime.Year.ToString("#0000").Substring(2, 2) + SellDateTime.Month.ToString("#00") + SellDateTime.Day.ToString("#00") + BranchNumberIn.ToString() + SellNumberIn.ToString();

                            // A card is this sale's when its code starts with the sale's code and
                            // GateCardRecord ties it to this sale: the code alone can begin
                            // another sale's (branch 1's sale 1 "S26121711" begins its sale 12
                            // "S261217112").
                            cm.Parameters.Clear();
                            // The trailing "%" makes LIKE a prefix match. The sale keys narrow it
                            // to cards whose GateCardRecord rows belong to this sale.
                            cm.Parameters.AddWithValue("@CardCodeStart", sCardCode + "%");
                            cm.Parameters.AddWithValue("@SellID", SellNumberIn);
                            cm.Parameters.AddWithValue("@SellBranchNumber", BranchNumberIn);
                            // The cards are read before they are deleted, so their codes and gate
                            // IDs are still available for the record rows inserted below.
                            cm.CommandText = "SELECT RTRIM(GateCardCanUse.CardCode) AS 'CardCode',GateCardCanUse.GateID FROM GateCardCanUse " +
                                " WHERE GateCardCanUse.CardCode LIKE @CardCodeStart AND GateCardCanUse.CardCode IN (SELECT CardCode FROM GateCardRecord WHERE SellID = @SellID AND SellBranchNumber = @SellBranchNumber) ORDER BY CardCode ASC";
                            da = new SqlDataAdapter();
                            da.SelectCommand = cm;
                            myDataSet.Clear();
                            da.Fill(myDataSet, "GateCardCanUse");
                            da.Dispose();

                            // When the sale issued no matching cards, nothing is deleted or
                            // recorded.
                            if (myDataSet.Tables["GateCardCanUse"].Rows.Count > 0)
                            {
                                // The DELETE repeats the SELECT's condition and parameters, so it
                                // removes exactly the listed cards.
                                cm.CommandText = "DELETE FROM GateCardCanUse " +
                                    " WHERE CardCode LIKE @CardCodeStart AND CardCode IN (SELECT CardCode FROM GateCardRecord WHERE SellID = @SellID AND SellBranchNumber = @SellBranchNumber)";
                                cm.ExecuteNonQuery();

                                for (i = 0; i < myDataSet.Tables["GateCardCanUse"].Rows.Count; i++)
                                {
                                    sCardNumber = Convert.ToString(myDataSet.Tables["GateCardCanUse"].Rows[System.Convert.ToInt32(i)]["CardCode"]).TrimEnd();
                                    sGateID = Convert.ToInt32(myDataSet.Tables["GateCardCanUse"].Rows[System.Convert.ToInt32(i)]["GateID"]);

                                    // Clearing removes the prefix and sale parameters; the INSERT
                                    // needs only @CardCode.
                                    cm.Parameters.Clear();
                                    cm.Parameters.AddWithValue("@CardCode", sCardNumber);

                                    // Each withdrawn card gets a RecordType 2 row with NumIn 0,
                                    // NumOut 1, Balance 0 and this sale's keys.
                                    cm.CommandText = "INSERT INTO GateCardRecord(CardCode,GateID,RecordType,NumIn,NumOut,Balance,SellID,SellBranchNumber,CONumber,CTime) "
                                    + " VALUES(@CardCode," + sGateID.ToString() + ",2,0,1,0," + SellNumberIn.ToString() + "," + BranchNumberIn.ToString() + "," + lLoginONumber.ToString() + ",GETDATE())";
                                    cm.ExecuteNonQuery();
                                }
                                // Cleared so the shared command keeps no leftover parameters.
                                cm.Parameters.Clear();
                            }
                        }
                        catch (Exception ex)
                        {
                            bError = true;
                            sErr = ex.Message;
                        }
                    }
                }

                if (bError == false)
                {
                    // Setting tr to null after the commit marks it as finished. The logging below
                    // runs after the commit, so a logging failure cannot undo the deletion.
                    tr.Commit();
                    tr = null;

                    if (myClass.bSaveSellLogFile == true)
                    {
                        StreamWriter sw = null;
                        string Line = "";
                        DateTime now = DateTime.Now;
                        string sLogFileName = "";

                        // The log folder sits under the process's current working directory and is
                        // created on first use.
                        string WSDir = System.IO.Directory.GetCurrentDirectory();
                        WSDir += "\\LogFile";
                        if (System.IO.Directory.Exists(WSDir) == false)
                        {
                            System.IO.Directory.CreateDirectory(WSDir);
                        }

                        // One file per day, named from the current time as yyMMdd.
                        sLogFileName = "Sell" + now.ToString("yyMMdd") + ".txt";
                        try
                        {
                            // AppendText creates the file if needed and otherwise appends to it.
                            sw = System.IO.File.AppendText(WSDir + "\\" + sLogFileName);

                            // Position 0 means the file is empty, so the tab-separated header is
                            // written only once per file.
                            if (sw.BaseStream.Position == 0)
                            {
                                Line = "";
                                Line += "DateTime";
                                Line += "\t";
                                Line += "Sell ID";
                                Line += "\t";
                                Line += "Doc No";
                                Line += "\t";
                                Line += "Invoice";
                                Line += "\t";
                                Line += "Total Price";
                                Line += "\t";
                                Line += "Type";

                                sw.WriteLine(Line);
                            }
                            Line = "";
                            // The fields follow the header's order, separated by tabs.
                            Line += now.ToString("dd/MM/yyyy HH:mm:ss");
                            Line += "\t";
                            Line += SellNumberIn.ToString();
                            Line += "\t";
                            Line += DocNoIn.ToString();
                            Line += "\t";
                            Line += BillNumberIn;
                            Line += "\t";
                            // The total is written with a leading minus sign to mark the reversal,
                            // for example "-1250.00" when the format gives two places.
                            Line += "-" + TotalPriceIn.ToString(myClass.GetDecimalPlacesFormatString());
                            Line += "\t";
                            Line += "Delete";

                            sw.WriteLine(Line);
                        }
                        catch (System.Exception excep)
                        {
                            // A logging failure only shows a warning; the method still returns
                            // true.
                            MessageBox.Show(excep.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        try
                        {
                            // Close has its own try because sw stays null when AppendText threw;
                            // any exception from it is discarded.
                            sw.Close();
                        }
                        catch
                        {
                            // ignore
                        }
                    }
                }
                else
                {
                    // Disposing a SqlTransaction that was not committed rolls it back, undoing
                    // every write made since BeginTransaction.
                    if (tr != null)
                    {
                        tr.Dispose();
                        tr = null;
                    }

                    // The message shown is from the first step that failed, because every later
                    // step was skipped.
                    MessageBox.Show(sErr, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // The connection is closed on both paths before returning.
                cn.Close();

                // The result only reflects the database work; the log file outcome does not affect
                // it.
                if (bError == true)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
