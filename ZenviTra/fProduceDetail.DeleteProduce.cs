/*
 * Cancels a production bill by reversing its stock effects, and checks beforehand whether that
 * reversal is possible. DeleteProduce runs every statement on the caller's SqlCommand and works in
 * stages. First it takes finished-product expiry lots back out of StockExpire. Next it removes the
 * bill's BillType 8 serial and stock rows, and in negative-stock mode it moves open sales that
 * drew on this bill onto their own BillType 5 rows. Then it restores raw-material serials, expiry
 * lots and stock rows, and marks Produce with Status 1. CheckCanDelete opens its own connection
 * and runs only reads, using the same availability rules, so a refusal can be shown before
 * anything is changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Janus.Windows.CalendarCombo;
using System.Security.Cryptography; 

namespace ZenviTra
{
    public partial class fProduceDetail : Form
    {
        /// <summary>
        /// Each stage runs only while CanDelete is still true, and statements already run by
        /// earlier stages are not undone here. The caller owns the command's connection and any
        /// transaction. The serial-restore and raw-expiry stages catch their exceptions without
        /// clearing CanDelete, so the method can return true while ErrorMessage still holds an
        /// exception message.
        /// </summary>
        public bool DeleteProduce(SqlCommand myCommand, long BranchNumberIn, long IDIn,long DocNumberIn, out string ErrorMessage)
        {
            SqlDataReader DR;
            SqlDataAdapter DA;
            // This flag gates every stage below. Once it turns false, the later stages are skipped
            // and it is returned as the result.
            bool CanDelete = true;
            DataSet DS01 = new DataSet();
            long PNIn = 0;
            DateTime ExpireIn = DateTime.Now;
            decimal NumberIn = 0;
            decimal NumberStockIn=0;
            DataSet DSP = new DataSet();
            DataSet DS02 = new DataSet();
            DataSet DS03 = new DataSet();
            long PNN = 0;
            Decimal NumberNN = 0;
            DataRow[] MyRows = null;
            long SellNumberIn=0;
            Decimal SellPriceIn=0;
            Decimal SellPercentVatIn=0;
            DataSet DS04 = new DataSet();
            DataSet DS05 = new DataSet();
            DataSet DS06 = new DataSet();
            DataSet DS07 = new DataSet();
            Decimal NumberOutBill=0;
            Decimal NumberInBill = 0;
            long BillTypeIn = 0;
            long BillNumberIn=0;
            Decimal NumberLastIn=0;
            Decimal BuyPriceIn=0;
            Decimal PercentVatIn=0;
            Decimal ProfitIn = 0;
            Decimal ProfitVatIn = 0;
            DateTime CanUseTimeIn = DateTime.Now;
            string LotNumberStringIn = "";
            ErrorMessage = "";

            if (CanDelete)
            {
                // Finished-product expiry lots are handled only when expiry tracking is on. In
                // that mode the negative-stock sales handling further down never runs.
                if (myClass.bCanUseProductExpire)
                {
                    try
                    {
                        // Grouping by PN, Expire and LotNumber sums every produced row of the same
                        // lot. Each lot is then compared once against its single StockExpire row.
                        myCommand.CommandText = "SELECT ProduceFinishProductExpire.PN,ProduceFinishProductExpire.Expire,RTRIM(ProduceFinishProductExpire.LotNumber) AS 'LotNumber',SUM(ProduceFinishProductExpire.Number) AS 'Number' "+
                                                "FROM ProduceFinishProductExpire WHERE ProduceFinishProductExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND ProduceFinishProductExpire.ID = " + IDIn.ToString() + " "+
                                                "GROUP BY ProduceFinishProductExpire.PN, ProduceFinishProductExpire.Expire, ProduceFinishProductExpire.LotNumber ";
                        DA = new SqlDataAdapter();
                        DA.SelectCommand = myCommand;
                        DS01.Clear();
                        DA.Fill(DS01, "ProduceFinishProductExpire");
                        DA.Dispose();
                        for (int iCountRow = 0; iCountRow < DS01.Tables["ProduceFinishProductExpire"].Rows.Count; iCountRow++)
                        {
                            PNIn = Convert.ToInt32(DS01.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["PN"]);
                            ExpireIn = Convert.ToDateTime(DS01.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["Expire"]);
                            // The lot is trimmed and any single quote is doubled because the value
                            // is placed inside an N'...' literal in the statements below.
                            LotNumberStringIn = Convert.ToString(DS01.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["LotNumber"]).TrimEnd().Replace("'", "''");
                            NumberIn = Convert.ToDecimal(DS01.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["Number"]);

                            // Expire is written as month-day-year without leading zeros. The same
                            // form is used in every StockExpire statement so that the select,
                            // delete and update all match the same row.
                            myCommand.CommandText = "SELECT StockExpire.Number FROM StockExpire WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND StockExpire.PN = " + PNIn.ToString() + " AND StockExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' AND StockExpire.LotNumber = N'" + LotNumberStringIn + "'";
                            DR = myCommand.ExecuteReader();
                            // A missing lot row counts as zero stock, so any positive produced
                            // amount for it fails the check below.
                            NumberStockIn = 0;
                            if (DR.HasRows)
                            {
                                if (DR.Read())
                                {
                                    NumberStockIn = DR.GetDecimal(0);
                                }
                            }
                            DR.Close();

                            // Less stock remaining than was produced means part of the lot has
                            // already left, so the cancel is refused. For example, produced 10
                            // with 7 left is refused, 10 with 10 deletes the row, and 10 with 15
                            // updates it to 5.
                            if (NumberIn > NumberStockIn)
                            {
                                CanDelete = false;
                                ErrorMessage = "ไม่สามารถลบรายการ\nID = " + IDIn.ToString() + "\nDoc Number = " + DocNumberIn.ToString() + "\nเพราะว่ามีการใช้สินค้าที่มีวันหมดอายุ จากบิลผลิตใบนี้ไปแล้ว !";
                                // Setting the counter to Count ends the loop. Lots handled before
                                // this row have already been deleted or reduced.
                                iCountRow = DS01.Tables["ProduceFinishProductExpire"].Rows.Count;

                            }
                            else if (NumberIn == NumberStockIn)
                            {
                                // The lot held exactly what this bill produced, so its row is
                                // removed rather than left holding zero.
                                myCommand.CommandText = "DELETE FROM StockExpire WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND StockExpire.PN = " + PNIn.ToString() + " AND StockExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' AND StockExpire.LotNumber = N'" + LotNumberStringIn + "'";
                                myCommand.ExecuteNonQuery();
                            }
                            else
                            {
                                // The stock is reduced by the produced amount, for example 15 - 10
                                // = 5. It is then written back using myClass's decimal format
                                // string.
                                NumberStockIn -= NumberIn;
                                myCommand.CommandText = "UPDATE StockExpire SET Number = " + NumberStockIn.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND StockExpire.PN = " + PNIn.ToString() + " AND StockExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' AND StockExpire.LotNumber = N'" + LotNumberStringIn + "'";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception EX)
                    {
                        // Any database or conversion error stops this stage, and every later stage
                        // is skipped.
                        CanDelete = false; 
                        ErrorMessage = EX.Message;
                    }
                }
            }


            if (CanDelete)
            {
                try
                {
                    //Stock Serial
                    myCommand.CommandText = "DELETE FROM StockSerial WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillNumber=" + IDIn.ToString() + " AND BillType=8";
                    // Serial rows created by this production bill (BillType 8) are removed before
                    // its stock rows.
                    myCommand.ExecuteNonQuery();

                    // Only when stock may go negative and expiry is off can sales have been drawn
                    // from this bill. Those sales are moved off the bill before its stock rows are
                    // deleted.
                    if (myClass.bCanUseStockNegative && !myClass.bCanUseProductExpire)
                    {
                        //Sell Stock And Stock
                        myCommand.CommandText = "SELECT ProduceFinishProductStock.PN,ProduceFinishProductStock.Number,CAST(0 AS money) AS NumAvailable FROM ProduceFinishProductStock WHERE ProduceFinishProductStock.BranchNumber=" + BranchNumberIn.ToString() + " AND ProduceFinishProductStock.ID=" + IDIn.ToString();
                        DA = new SqlDataAdapter();
                        DA.SelectCommand = myCommand;
                        DSP.Clear();
                        DA.Fill(DSP, "ProduceFinishProductStock");
                        DA.Dispose();

                        // This sums the stock still held on this bill for each PN.
                        myCommand.CommandText = "SELECT Stock.PN,SUM(Stock.Number) AS Number FROM Stock WHERE Stock.BranchNumber = " +
                            BranchNumberIn.ToString() + " AND Stock.BillNumber = " + IDIn.ToString() + " AND Stock.BillType = 8 GROUP BY Stock.PN";
                        DA = new SqlDataAdapter();
                        DA.SelectCommand = myCommand;
                        DS04.Clear();
                        DA.Fill(DS04, "Stock");
                        DA.Dispose();

                        // Remaining stock is added to the first produced row with the same PN. PNs
                        // that were not produced are ignored.
                        for (int iCountRow = 0; iCountRow < DS04.Tables["Stock"].Rows.Count; iCountRow++)
                        {
                            PNN = Convert.ToInt32(DS04.Tables["Stock"].Rows[iCountRow]["PN"]);
                            NumberNN = Convert.ToDecimal(DS04.Tables["Stock"].Rows[iCountRow]["Number"]);
                            MyRows = DSP.Tables["ProduceFinishProductStock"].Select("PN = " + PNN.ToString());
                            if (MyRows.Length > 0)
                            {
                                MyRows[0]["NumAvailable"] = NumberNN + Convert.ToDecimal(MyRows[0]["NumAvailable"]);
                            }
                        }

                        // These are sales lines drawn from this bill. The outer join keeps a line
                        // when its sale has a null Status or has no Sell row at all.
                        myCommand.CommandText = "SELECT SellStock.SellNumber,SellStock.PN,SellStock.Number,SellStock.SellPrice,SellStock.SellPercentVat FROM SellStock "+
                                                "LEFT OUTER JOIN Sell ON Sell.SellNumber = SellStock.SellNumber  AND Sell.BranchNumber = SellStock.BranchNumber WHERE SellStock.BranchNumber = " +
                            BranchNumberIn.ToString() + " AND SellStock.BillNumber = " + IDIn.ToString() + " AND SellStock.BillType = 8 AND Sell.Status IS NULL ";
                        DA = new SqlDataAdapter();
                        DA.SelectCommand = myCommand;
                        DS05.Clear();
                        DA.Fill(DS05, "SellStock");
                        DA.Dispose();

                        // For each sales line, the quantity is counted as available, removed from
                        // this bill, and then charged to the sale's own BillType 5 rows in
                        // SellStock and Stock.
                        for (int iCountRow = 0; iCountRow < DS05.Tables["SellStock"].Rows.Count; iCountRow++)
                        {
                            SellNumberIn = Convert.ToInt32(DS05.Tables["SellStock"].Rows[iCountRow]["SellNumber"]);
                            PNN = Convert.ToInt32(DS05.Tables["SellStock"].Rows[iCountRow]["PN"]);
                            NumberNN = Convert.ToDecimal(DS05.Tables["SellStock"].Rows[iCountRow]["Number"]);
                            SellPriceIn = Convert.ToDecimal(DS05.Tables["SellStock"].Rows[iCountRow]["SellPrice"]);
                            SellPercentVatIn = Convert.ToDecimal(DS05.Tables["SellStock"].Rows[iCountRow]["SellPercentVat"]);

                            MyRows = DSP.Tables["ProduceFinishProductStock"].Select("PN = " + PNN.ToString());
                            if (MyRows.Length > 0)
                            {
                                MyRows[0]["NumAvailable"] = NumberNN + Convert.ToDecimal(MyRows[0]["NumAvailable"]);
                            }

                            // This removes the sales line's link to this production bill for that
                            // sale and PN.
                            myCommand.CommandText = "DELETE FROM SellStock WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString() + " AND SellStock.BillType = 8 AND SellStock.BillNumber = " + IDIn.ToString() + " AND SellStock.PN = " + PNN.ToString();
                            myCommand.ExecuteNonQuery();

                            // The sale's own SellStock row uses BillType 5 with BillNumber equal
                            // to the SellNumber.
                            myCommand.CommandText = "SELECT SellStock.Number FROM SellStock WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString() + " AND SellStock.SellNumber = " + SellNumberIn.ToString() + " AND SellStock.BillType = 5 AND SellStock.BillNumber = " + SellNumberIn.ToString() + " AND SellStock.PN = " + PNN.ToString();
                            DR = myCommand.ExecuteReader();
                            // -1 marks that no such row exists. A row that is found always
                            // overwrites it.
                            NumberOutBill = -1;
                            if (DR.Read())
                            {
                                NumberOutBill = DR.GetDecimal(0);
                            }
                            DR.Close();

                            // A positive row is increased, for example 3 + 2 = 5. A zero row is
                            // treated as an error, and a missing row is inserted with zero buy
                            // price and VAT.
                            if (NumberOutBill > 0)
                            {
                                NumberOutBill += NumberNN;
                                myCommand.CommandText = "UPDATE SellStock SET Number = " + NumberOutBill.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND SellNumber = " + SellNumberIn.ToString() + " AND BillType = 5 AND BillNumber = " + SellNumberIn.ToString() + " AND PN = " + PNN.ToString();
                                myCommand.ExecuteNonQuery();
                            }
                            else if (NumberOutBill == 0)
                            {
                                // This error does not leave the loop. The remaining statements of
                                // this try block still run, and only the later stages are skipped.
                                CanDelete = false;
                                ErrorMessage = "Error Number in SellStock = 0\nPlease contact FenvoNix !";
                            }
                            else
                            {
                                myCommand.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES(" + BranchNumberIn.ToString() + "," + SellNumberIn.ToString() + ",5," + SellNumberIn.ToString() + "," + PNN.ToString() + "," + NumberNN.ToString(myClass.GetDecimalPlacesFormatString()) + ",0,0," + SellPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + "," + SellPercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + ",GetDate())";
                                myCommand.ExecuteNonQuery();
                            }

                            // This reads the Stock row of the sale's own bill (BillType 5) for the
                            // same PN.
                            myCommand.CommandText = "SELECT Stock.Number FROM Stock WHERE Stock.BranchNumber = " + BranchNumberIn.ToString() + " AND Stock.BillType = 5 AND Stock.BillNumber = " + SellNumberIn.ToString() + " AND Stock.PN = " + PNN.ToString();
                            DR = myCommand.ExecuteReader();
                            // 1 marks a missing row, which sends it to the insert branch. An
                            // existing negative balance is lowered further, for example -3 - 2 =
                            // -5.
                            NumberOutBill = 1;
                            if (DR.Read())
                            {
                                NumberOutBill = DR.GetDecimal(0);
                            }
                            DR.Close();

                            if (NumberOutBill < 0)
                            {
                                NumberOutBill -= NumberNN;
                                myCommand.CommandText = "UPDATE Stock SET Number = " + NumberOutBill.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND BillType = 5 AND BillNumber = " + SellNumberIn.ToString() + " AND PN = " + PNN.ToString();
                                myCommand.ExecuteNonQuery();
                            }
                            else if (NumberOutBill == 0)
                            {
                                CanDelete = false;
                                ErrorMessage = "Error Number in Stock = 0\nPlease contact FenvoNix !";
                            }
                            else
                            {
                                // The sale now owes the moved quantity as negative stock. Number
                                // and NumberNS are both set to minus the quantity, NumberS is 0,
                                // and buy price and VAT are 0.
                                myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + BranchNumberIn.ToString() + ",5," + SellNumberIn.ToString() + "," + PNN.ToString() + ",-" + NumberNN.ToString(myClass.GetDecimalPlacesFormatString()) + ",0,-" + NumberNN.ToString(myClass.GetDecimalPlacesFormatString()) + ",0,0,GetDate())";
                                myCommand.ExecuteNonQuery();
                            }

                            // Profit is recomputed by myClass.GetSellProfit after the sale's rows
                            // have changed, and is then written to the Sell row.
                            myClass.GetSellProfit(myCommand, BranchNumberIn, SellNumberIn, out ProfitIn, out ProfitVatIn);
                            myCommand.CommandText = "UPDATE Sell SET Profit=" + ProfitIn.ToString(myClass.GetDecimalPlacesFormatString()) + ",ProfitVat=" + ProfitVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND SellNumber=" + SellNumberIn.ToString();
                            myCommand.ExecuteNonQuery();
                        }

                        // After both loops, a PN whose remaining stock plus open-sale quantity
                        // differs from its produced Number has been used some other way. For
                        // example, produced 10 with 6 left and 3 sold gives 9, so the cancel is
                        // refused.
                        MyRows = DSP.Tables["ProduceFinishProductStock"].Select("Number <> NumAvailable");
                        if (MyRows.Length > 0)
                        {
                            CanDelete = false;
                            ErrorMessage = "ไม่สามารถลบรายการ\nID = " + IDIn.ToString() + "\nDoc Number = " + DocNumberIn.ToString() + "\nเพราะว่ามีการใช้ของที่มาจากบิลผลิตใบนี้ ที่นอกเหนือจากการขายสินค้า ไปแล้ว\nเช่น ปรับ Stock, โอนสินค้าไปยังสาขาอื่น เป็นต้น !";
                        }
                    }

                    //Stock
                    myCommand.CommandText = "DELETE FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillNumber=" + IDIn.ToString() + " AND BillType=8";
                    myCommand.ExecuteNonQuery();

                    //Produce
                    myCommand.CommandText = "UPDATE Produce SET  Status = 1,UONumber="+lLoginONumber.ToString()+",UTime=GetDate() WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + IDIn.ToString();
                    myCommand.ExecuteNonQuery();

                }
                catch (Exception EX)
                {
                    CanDelete = false;
                    ErrorMessage = EX.Message;
                }
            }

            if (CanDelete)
            {
                try
                {
                    // Raw-material serials are copied back into StockSerial with their stored
                    // BillType and BillNumber. A failure here keeps CanDelete true so the later
                    // stages still run.
                    myCommand.CommandText = "INSERT INTO StockSerial(BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime) "+
                                            "SELECT BranchNumber,BillType,BillNumber,PN,SN,ProductColorID,CanUseTime FROM ProduceRawMaterialSN "+
                                            "WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND ID=" + IDIn.ToString();
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception EX)
                {
                    CanDelete = true; //เพราะว่าผลิตก็ยังดึงของมาใช้ต่อได้ เพราะ StockSerial เก็บตาม ProductColorID ที่แปะใน RawMaterial อยู่แล้ว
                    ErrorMessage = EX.Message;
                }
            }

            if (CanDelete)
            {
                // Raw-material expiry lots are returned to StockExpire only when expiry tracking
                // is on.
                if (myClass.bCanUseProductExpire)
                {
                    try
                    {
                        // Grouping sums all rows for the same lot, so each lot is written once.
                        myCommand.CommandText = "SELECT ProduceRawMaterialExpire.PN,ProduceRawMaterialExpire.Expire,RTRIM(ProduceRawMaterialExpire.LotNumber) AS 'LotNumber',SUM(ProduceRawMaterialExpire.Number) AS 'Number' " +
                                                "FROM ProduceRawMaterialExpire WHERE ProduceRawMaterialExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND ProduceRawMaterialExpire.ID = " + IDIn.ToString() + " " +
                                                "GROUP BY ProduceRawMaterialExpire.PN, ProduceRawMaterialExpire.Expire, ProduceRawMaterialExpire.LotNumber ";
                        DA = new SqlDataAdapter();
                        DA.SelectCommand = myCommand;
                        DS06.Clear();
                        DA.Fill(DS06, "ProduceRawMaterialExpire");
                        DA.Dispose();
                        for (int iCountRow = 0; iCountRow < DS06.Tables["ProduceRawMaterialExpire"].Rows.Count; iCountRow++)
                        {
                            PNIn = Convert.ToInt32(DS06.Tables["ProduceRawMaterialExpire"].Rows[iCountRow]["PN"]);
                            ExpireIn = Convert.ToDateTime(DS06.Tables["ProduceRawMaterialExpire"].Rows[iCountRow]["Expire"]);
                            LotNumberStringIn = Convert.ToString(DS06.Tables["ProduceRawMaterialExpire"].Rows[iCountRow]["LotNumber"]).TrimEnd().Replace("'", "''");
                            NumberIn = Convert.ToDecimal(DS06.Tables["ProduceRawMaterialExpire"].Rows[iCountRow]["Number"]);

                            myCommand.CommandText = "SELECT Number FROM StockExpire WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND PN = " + PNIn.ToString() + " AND Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' AND LotNumber = N'" + LotNumberStringIn + "'";
                            DR = myCommand.ExecuteReader();
                            // -1 marks a missing lot row, or a row whose Number is null. Either
                            // case goes to the insert branch.
                            NumberStockIn = -1;
                            if (DR.HasRows)
                            {
                                if (DR.Read())
                                {
                                    if (DR.IsDBNull(0) == false)
                                    {
                                        NumberStockIn = DR.GetDecimal(0);
                                    }
                                }
                            }
                            DR.Close();

                            // An existing lot is increased by the amount used in production, for
                            // example 4 + 6 = 10.
                            if (NumberStockIn != -1)
                            {
                                NumberIn += NumberStockIn;
                                myCommand.CommandText = "UPDATE StockExpire SET Number = " + NumberIn.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND PN = " + PNIn.ToString() + " AND Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' AND LotNumber = N'" + LotNumberStringIn + "'";
                                myCommand.ExecuteNonQuery();
                            }
                            else
                            {
                                // A missing lot is recreated holding just the amount used in
                                // production.
                                myCommand.CommandText = "INSERT INTO StockExpire(BranchNumber,PN,Expire,LotNumber,Number) VALUES(" + BranchNumberIn.ToString() + "," + PNIn.ToString() + ",'" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "',N'" + LotNumberStringIn + "'," + NumberIn.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                myCommand.ExecuteNonQuery();
                            }
                        }
                    }
                    catch (Exception EX)
                    {
                        CanDelete = true; //เพราะว่าผลิตก็ยังดึงของมาใช้ต่อได้ เพราะ StockExpire เก็บตาม PN, Expire, LotNumber ไม่ยุ่งกับส่วนอื่นๆ
                        ErrorMessage = EX.Message;
                    }
                }
            }

            //กู้ Stock เก่าขึ้นมา
            if (CanDelete == true)
            {
                try
                {
                    // Each ProduceRawMaterialStock row records the stock bill (BillType,
                    // BillNumber) and PN that a raw material was taken from. That row is where the
                    // quantity goes back.
                    myCommand.CommandText = "SELECT BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,CanUseTime FROM ProduceRawMaterialStock WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + IDIn.ToString();
                    DA = new SqlDataAdapter();
                    DA.SelectCommand = myCommand;
                    DS07.Clear();
                    DA.Fill(DS07, "ProduceRawMaterialStock");
                    DA.Dispose();
                }
                catch (Exception EX)
                {
                    // If this read fails, the restore below is skipped and the cancel is
                    // refused.
                    CanDelete = false;
                    ErrorMessage = EX.Message;
                }
            }

            if (CanDelete == true)
            {
                try
                {

                    // For each raw-material row, the quantity is added back to its source Stock
                    // row. The row's non-serial and serial split is then recomputed.
                    for (int iCount = 0; iCount < DS07.Tables["ProduceRawMaterialStock"].Rows.Count; iCount++)
                    {
                        BillTypeIn = Convert.ToInt32(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["BillType"]);
                        BillNumberIn = Convert.ToInt32(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["BillNumber"]);
                        PNIn = Convert.ToInt32(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["PN"]);
                        NumberOutBill = Convert.ToDecimal(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["Number"]);

                        BuyPriceIn = Convert.ToDecimal(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["BuyPrice"]);
                        PercentVatIn = Convert.ToDecimal(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["BuyPercentVat"]);
                        CanUseTimeIn = Convert.ToDateTime(DS07.Tables["ProduceRawMaterialStock"].Rows[iCount]["CanUseTime"]);

                        // Only a missing Stock row is inserted; a row that holds 0 is updated.
                        NumberNN = 0;
                        myCommand.CommandText = "SELECT Number FROM Stock WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + BillTypeIn.ToString() + " AND BillNumber=" + BillNumberIn.ToString() + " AND PN=" + PNIn.ToString();
                        DR = myCommand.ExecuteReader();
                        bool bStockFound = DR.Read();
                        if (bStockFound)
                        {
                            // Formatting the value with myClass's decimal format string and
                            // parsing it back rounds it to the configured number of decimal
                            // places.
                            NumberNN = Convert.ToDecimal(DR.GetDecimal(0).ToString(myClass.GetDecimalPlacesFormatString()));
                        }
                        DR.Close();

                        if (!bStockFound)
                        {
                            // NumberNS and NumberS start at 0 and are set just below. CanUseTime
                            // keeps only the month, day and year of the stored value.
                            myCommand.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(" + BranchNumberIn.ToString() + "," + BillTypeIn.ToString() + "," + BillNumberIn.ToString() + "," + PNIn.ToString() + ",0,0," + NumberOutBill.ToString(myClass.GetDecimalPlacesFormatString()) + "," + BuyPriceIn.ToString(myClass.GetDecimalPlacesFormatString()) + "," + PercentVatIn.ToString(myClass.GetDecimalPlacesFormatString()) + ",'" + CanUseTimeIn.Month.ToString() + "-" + CanUseTimeIn.Day.ToString() + "-" + CanUseTimeIn.Year.ToString() + "')";
                            myCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            // The restored quantity is added to the current stock, for example 2 +
                            // 5 = 7.
                            NumberOutBill += NumberNN;
                            myCommand.CommandText = "UPDATE Stock SET Number=" + NumberOutBill.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + BillTypeIn.ToString() + " AND BillNumber=" + BillNumberIn.ToString() + " AND PN=" + PNIn.ToString();
                            myCommand.ExecuteNonQuery();
                        }

                        NumberInBill = NumberOutBill;
                        NumberIn = 0;
                        // Counting serials for this stock row includes any serials restored by the
                        // StockSerial insert above.
                        myCommand.CommandText = "SELECT COUNT(*) FROM StockSerial WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + BillTypeIn.ToString() + " AND BillNumber=" + BillNumberIn.ToString() + " AND PN=" + PNIn.ToString();
                        DR = myCommand.ExecuteReader();
                        if (DR.Read())
                        {
                            if (DR.IsDBNull(0) == false)
                            {
                                NumberIn = DR.GetInt32(0);
                            }
                        }
                        DR.Close();

                        // The non-serial part is the new total minus the serial count. For
                        // example, 7 in stock with 3 serials gives NumberNS 4 and NumberS 3.
                        NumberLastIn = NumberInBill - NumberIn;
                        myCommand.CommandText = "UPDATE Stock SET NumberNS=" + NumberLastIn.ToString(myClass.GetDecimalPlacesFormatString()) + ",NumberS=" + NumberIn.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE BranchNumber=" + BranchNumberIn.ToString() + " AND BillType=" + BillTypeIn.ToString() + " AND BillNumber=" + BillNumberIn.ToString() + " AND PN=" + PNIn.ToString();
                        myCommand.ExecuteNonQuery();
                    }
                }
                catch (Exception EX)
                {
                    CanDelete = false;
                    ErrorMessage = EX.Message;
                }

            }

            if (CanDelete == true)
            {
                try
                {
                    // The status update is repeated after the restore, so it is the last statement
                    // run for a cancel that gets this far.
                    myCommand.CommandText = "UPDATE Produce SET  Status = 1,UONumber="+lLoginONumber.ToString()+",UTime=GetDate() WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + IDIn.ToString();
                    myCommand.ExecuteNonQuery();
                }
                catch (Exception EX)
                {
                    CanDelete = false; ;
                    ErrorMessage = EX.Message;
                }
            }

            // True only when every stage that clears the flag on failure has succeeded.
            return CanDelete;
        }


        /// <summary>
        /// This runs read-only checks on its own connection and shows the wait cursor while they
        /// run. It returns false with a reason when the produce is already cancelled, when finished
        /// goods have been used, or when an expiry lot is short.
        /// </summary>
        private bool CheckCanDelete(long BranchNumberIn, long IDIn, out string CannotDeleteMessage)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader DR;
            SqlDataAdapter DA;
            bool CanDelete = true;
            DataSet DS01 = new DataSet();
            // Status stays 0 when no Produce row is found or its Status is null, so only a stored
            // non-zero status refuses here.
            long Status = 0;
            int iStatus = 0;
            DataSet DS02 = new DataSet();
            DataSet DS03 = new DataSet();
            DataSet DS04 = new DataSet();
            long PNN = 0;
            Decimal NumberNN = 0;
            DataRow[] MyRows = null;
            DataSet DS06 = new DataSet();
            long PNIn = 0;
            Decimal NumberIn = 0;
            Decimal NumberStockIn = 0;
            DateTime ExpireIn = DateTime.Now;
            string LotNumberStringIn = "";

            CannotDeleteMessage = "";
            this.Cursor = Cursors.WaitCursor;

            if (CanDelete)
            {
                try
                {
                    myConnection.Open();
                    myCommand.CommandText = "SELECT Produce.Status FROM Produce  WHERE BranchNumber = " + BranchNumberIn.ToString() + " AND ID = " + IDIn.ToString();
                    DR = myCommand.ExecuteReader();
                    if (DR.Read())
                    {
                        iStatus = DR.GetOrdinal("Status");
                        if (!DR.IsDBNull(iStatus))
                        {
                            Status = DR.GetInt32(iStatus);
                        }
                    }
                    DR.Close();

                    // Any non-zero status refuses, including the 1 written by DeleteProduce.
                    if (Status != 0)
                    {
                        CanDelete = false;
                        CannotDeleteMessage = "รายการผลิตนี้ได้ถูกยกเลิกไปแล้ว !";
                    }
                }
                catch (Exception EX)
                {
                    // A failure to connect or read ends the checks with the exception text as the
                    // message.
                    CanDelete = false;
                    CannotDeleteMessage = EX.Message;
                }
            }

            if (CanDelete)
            {
                // This is the same availability table as in DeleteProduce. NumAvailable starts at
                // 0 for each produced PN.
                myCommand.CommandText = "SELECT ProduceFinishProductStock.PN,ProduceFinishProductStock.Number,CAST(0 AS money) AS NumAvailable FROM ProduceFinishProductStock "+
                                        "WHERE ProduceFinishProductStock.BranchNumber=" + BranchNumberIn.ToString() + " AND ProduceFinishProductStock.ID=" + IDIn.ToString();
                DA = new SqlDataAdapter();
                DA.SelectCommand = myCommand;
                DS02.Clear();
                DA.Fill(DS02, "ProduceFinishProductStock");
                DA.Dispose();

                myCommand.CommandText = "SELECT Stock.PN,SUM(Stock.Number) AS Number FROM Stock WHERE Stock.BranchNumber = " +
                    BranchNumberIn.ToString() + " AND Stock.BillNumber = " + IDIn.ToString() + " AND Stock.BillType = 8 GROUP BY Stock.PN";
                DA = new SqlDataAdapter();
                DA.SelectCommand = myCommand;
                DS03.Clear();
                DA.Fill(DS03, "Stock");
                DA.Dispose();

                // Remaining stock of this bill (BillType 8) is added to the first produced row
                // with the same PN.
                for (int iCountRow = 0; iCountRow < DS03.Tables["Stock"].Rows.Count; iCountRow++)
                {
                    PNN = Convert.ToInt32(DS03.Tables["Stock"].Rows[iCountRow]["PN"]);
                    NumberNN = Convert.ToDecimal(DS03.Tables["Stock"].Rows[iCountRow]["Number"]);
                    MyRows = DS02.Tables["ProduceFinishProductStock"].Select("PN = " + PNN.ToString());
                    if (MyRows.Length > 0)
                    {
                        MyRows[0]["NumAvailable"] = NumberNN + Convert.ToDecimal(MyRows[0]["NumAvailable"]);
                    }
                }

                // Open sales count as available only in negative-stock mode without expiry,
                // because only that mode lets DeleteProduce move them back to their sales.
                if (myClass.bCanUseStockNegative && !myClass.bCanUseProductExpire)
                {
                    // Sales quantities are summed per PN here, while DeleteProduce handles each
                    // sales line separately.
                    myCommand.CommandText = "SELECT SellStock.PN,SUM(SellStock.Number) AS Number " +
                                            "FROM SellStock LEFT OUTER JOIN Sell ON Sell.SellNumber = SellStock.SellNumber  AND Sell.BranchNumber = SellStock.BranchNumber " +
                                            "WHERE SellStock.BranchNumber = " + BranchNumberIn.ToString() + " AND SellStock.BillNumber = " + IDIn.ToString() + " AND SellStock.BillType = 8 AND Sell.Status IS NULL " +
                                            " GROUP BY SellStock.PN";
                    DA = new SqlDataAdapter();
                    DA.SelectCommand = myCommand;
                    DS04.Clear();
                    DA.Fill(DS04, "SellStock");
                    DA.Dispose();

                    for (int iCountRow = 0; iCountRow < DS04.Tables["SellStock"].Rows.Count; iCountRow++)
                    {
                        PNN = Convert.ToInt32(DS04.Tables["SellStock"].Rows[iCountRow]["PN"]);
                        NumberNN = Convert.ToDecimal(DS04.Tables["SellStock"].Rows[iCountRow]["Number"]);

                        MyRows = DS02.Tables["ProduceFinishProductStock"].Select("PN = " + PNN.ToString());
                        if (MyRows.Length > 0)
                        {
                            MyRows[0]["NumAvailable"] = NumberNN + Convert.ToDecimal(MyRows[0]["NumAvailable"]);
                        }
                    }
                }

                // A produced Number that differs from NumAvailable means goods left the bill in a
                // way the cancel cannot reverse.
                MyRows = DS02.Tables["ProduceFinishProductStock"].Select("Number <> NumAvailable");
                if (MyRows.Length > 0)
                {
                    CanDelete = false;
                    // The message names sales as a blocking use only in the modes where sales are
                    // not moved back.
                    if (myClass.bCanUseStockNegative && !myClass.bCanUseProductExpire)
                    {
                        CannotDeleteMessage = "มีการใช้ของที่มาจากบิลผลิตใบนี้ ที่นอกเหนือจากการขายสินค้า ไปแล้ว\nเช่น ปรับ Stock, โอนสินค้าไปยังสาขาอื่น เป็นต้น !";
                    }
                    else
                    {
                        CannotDeleteMessage = "มีการใช้ของที่มาจากบิลผลิตใบนี้ ไปแล้ว\nเช่น ขาย, ปรับ Stock, โอนสินค้าไปยังสาขาอื่น เป็นต้น !";
                    }
                }
            }

            // This is a read-only version of DeleteProduce's first stage. It stops at the first
            // lot holding less than was produced.
            if (CanDelete)
            {
                if (myClass.bCanUseProductExpire)
                {
                    myCommand.CommandText = "SELECT ProduceFinishProductExpire.PN,ProduceFinishProductExpire.Expire,RTRIM(ProduceFinishProductExpire.LotNumber) AS 'LotNumber',SUM(ProduceFinishProductExpire.Number) AS 'Number' "+
                                            "FROM ProduceFinishProductExpire WHERE ProduceFinishProductExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND ProduceFinishProductExpire.ID = " + IDIn.ToString() + " " +
                                            "GROUP BY ProduceFinishProductExpire.PN, ProduceFinishProductExpire.Expire, ProduceFinishProductExpire.LotNumber ";
                    DA = new SqlDataAdapter();
                    DA.SelectCommand = myCommand;
                    DS06.Clear();
                    DA.Fill(DS06, "ProduceFinishProductExpire");
                    DA.Dispose();
                    for (int iCountRow = 0; iCountRow < DS06.Tables["ProduceFinishProductExpire"].Rows.Count; iCountRow++)
                    {
                        PNIn = Convert.ToInt32(DS06.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["PN"]);
                        ExpireIn = Convert.ToDateTime(DS06.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["Expire"]);
                        LotNumberStringIn = Convert.ToString(DS06.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["LotNumber"]).TrimEnd().Replace("'", "''");
                        NumberIn = Convert.ToDecimal(DS06.Tables["ProduceFinishProductExpire"].Rows[iCountRow]["Number"]);

                        myCommand.CommandText = "SELECT StockExpire.Number FROM StockExpire WHERE StockExpire.BranchNumber = " + BranchNumberIn.ToString() + " AND StockExpire.PN = " + PNIn.ToString() + " AND StockExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + "' AND StockExpire.LotNumber = N'" + LotNumberStringIn + "'";
                        DR = myCommand.ExecuteReader();
                        // A missing lot counts as zero stock, so any positive produced amount for
                        // it is refused.
                        NumberStockIn = 0;
                        if (DR.HasRows)
                        {
                            if (DR.Read())
                            {
                                NumberStockIn = DR.GetDecimal(0);
                            }
                        }
                        DR.Close();

                        if (NumberIn > NumberStockIn)
                        {
                            CanDelete = false;
                            CannotDeleteMessage = "มีการใช้สินค้าที่มีวันหมดอายุ จากบิลผลิตใบนี้ไปแล้ว !";
                            iCountRow = DS06.Tables["ProduceFinishProductExpire"].Rows.Count;
                        }
                    }
                }
            }

            // The connection opened by the status check is closed here once all checks have
            // finished.
            myConnection.Close();

            // The cursor set at the start is restored before returning.
            this.Cursor = Cursors.Default;

            return CanDelete;
        }
    }
}
