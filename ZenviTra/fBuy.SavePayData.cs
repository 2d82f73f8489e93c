/*
 * Records how a purchase bill is paid. It writes cash, cheque, transfer, credit note and advance
 * payments through the caller's myCommand and keeps the Buy row's PaidMoney, PayType and Paid in
 * step with them. DevideMoney starts as the bill total and is the balance still to cover,
 * PayMoneyDate adds up what has been applied, and PayType collects one bit per payment kind used.
 * The kinds run in a fixed order (cash, cheques, transfers, credit notes, then advance), so each
 * kind only gets the balance the earlier ones left. Each payment block starts only while Pass is
 * true and catches its own exceptions into ErrorMessage, so a failed block stops every later one
 * and the method returns false.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace ZenviTra
{
    public partial class fBuy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when every block it ran finished, and false with ErrorMessage holding the
        /// last message set. BuyNumberIn together with myClass.BranchNumber picks the Buy row that
        /// every UPDATE targets and every detail row points at. Statements run one at a time on
        /// myCommand, and this method never sets its connection or transaction. Whether rows
        /// written before a failure are kept therefore depends on how the caller set up myCommand.
        /// </summary>
        private bool SavePayData(SqlCommand myCommand, fPayMoney PayMoneyForm, long BuyNumberIn, out string ErrorMessage)
        {
            // Gate for every payment block below. Once it is false, no later block starts, and the
            // credit note loop also skips its checks for the remaining rows.
            bool Pass = true;
            // One reader variable is reused for every query. Each reader is closed before the next
            // statement runs on the same command.
            SqlDataReader MyDR;
            // Balance of the bill still to cover. It is set from lbTotalPrice before the cash
            // block, lowered by each applied amount, and set to 0 once a payment covers the rest.
            decimal DevideMoney = 0;
            decimal CashMoney = 0;
            decimal ChequeMoney = 0;
            decimal TransferMoney = 0;
            decimal CNMoney = 0;
            decimal AdvanceMoney = 0;
            DateTime CashPayDate = System.DateTime.Now;
            // Running total of money applied to this bill during this call. Each block writes it
            // to Buy.PaidMoney, so after every UPDATE the column holds the sum applied so far.
            decimal PayMoneyDate = 0;
            // Bit set of the payment kinds used. The cash, cheque, transfer, credit note and
            // advance blocks OR in 0x1, 0x2, 0x4, 0x8 and 0x20 respectively, and the new value is
            // written to Buy.PayType in the same UPDATE as PaidMoney.
            long PayType = 0;
            // Shared column ordinal for the GetOrdinal lookups in the cheque and credit note
            // blocks.
            int i;

            ErrorMessage = "";
            // When lMode is 3, the Buy row is reset first, so PaidMoney starts at 0 before any
            // payment is applied. If the amount parsed from lbMoney is 0, PayType 1 and Paid 1 are
            // written instead of 0 and 0. PayType then keeps bit 0x1 into the blocks below even
            // when no cash is entered.
            if (lMode == 3)
            {
                // This conversion sits outside the try, so text that Convert.ToDecimal cannot
                // parse throws out of the method instead of landing in ErrorMessage.
                if (Convert.ToDecimal(myClass.CutComma(lbMoney.Text)) == 0)
                {
                    PayType = 1;
                    PayMoneyDate = 1;
                }
                try
                {
                    // Here PayMoneyDate is only a 0 or 1 flag written as Paid. It is set back to 0
                    // below before it is used as the running total.
                    myCommand.CommandText = "UPDATE Buy SET PayType = " + PayType.ToString() + ",Paid = " + PayMoneyDate.ToString() + ",PaidMoney = 0  WHERE Buy.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Buy.BuyNumber = " + BuyNumberIn.ToString();
                    myCommand.ExecuteNonQuery();
                }
                catch(Exception e)
                {
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            // Also outside any try. This bill total is the balance that every payment block draws
            // down. For example, a total of 1000 with 600 cash leaves 400 for the cheque block.
            DevideMoney = Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));
            // Reset so that the 0 or 1 written as Paid above is not counted as money paid.
            PayMoneyDate = 0;
            long CashPayID;
            DateTime CashPayTime;
            // Cash is handled as one payment. The lbCash total gives one CashPay header for the
            // whole amount and one CashPayD row for the part applied to this bill.
            if ((Pass == true))
                //จ่ายเงินสด
            {
                try
                {
                    CashMoney = Convert.ToDecimal(myClass.CutComma(PayMoneyForm.lbCash.Text));
                    // dtCashPayDate becomes the header's PayDate. CTime and UTime come from
                    // GetDate() on the server.
                    CashPayDate = PayMoneyForm.dtCashPayDate;
                    // Zero or negative cash skips the block and writes nothing.
                    if (CashMoney > 0)
                    {
                        CashPayID = 0;
                        CashPayTime = System.DateTime.Now;

                        //หาหมายเลขเพิ่มใหม่
                        myCommand.CommandText = "SELECT TOP 1 CashPay.ID FROM CashPay WHERE CashPay.BranchNumber=" + myClass.BranchNumber.ToString() + " ORDER BY CashPay.ID DESC";
                        // The new CashPay ID is one above the highest ID in this branch. When the
                        // branch has no rows, Read returns false, CashPayID stays 0 and becomes 1.
                        MyDR = myCommand.ExecuteReader();
                        CashPayID = 0;
                        if ((MyDR.Read() == true))
                        {
                            // GetInt32 needs the ID column to come back as an int. The value
                            // widens into the long CashPayID.
                            CashPayID = MyDR.GetInt32(0);
                        }
                        // A SqlClient connection runs no other command while a reader is open
                        // unless MARS is enabled, so every reader in this method is closed before
                        // the next statement.
                        MyDR.Close();
                        CashPayID += 1;

                        //บันทึกรายการหลัก
                        myCommand.CommandText = "INSERT INTO CashPay(BranchNumber,ID,SupplierNumber,PayMoney,PayDate,CONumber,UONumber,CTime,UTime) "
                                              + " VALUES("
                                              + myClass.BranchNumber.ToString() + ","
                                              + CashPayID.ToString() + ","
                                              + this.lSupplierNumber.ToString() + ","
                                              + CashMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                              + "'" + CashPayDate.Month.ToString() + "-" + CashPayDate.Day.ToString() + "-" + CashPayDate.Year.ToString() + "'"
                                              + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                              + ",GetDate(),GetDate())";
                        // The header carries the full cash amount even when only part of it is
                        // applied to this bill below. PayDate is written as a quoted
                        // month-day-year string with no zero padding.
                        myCommand.ExecuteNonQuery();
                        // Cash that covers the remaining balance sets Paid to 1, and the detail
                        // row takes only DevideMoney. Example: total 1000 and cash 1500 give
                        // PaidMoney 1000, a CashPayD row of 1000, 500 cash left over and a balance
                        // of 0.
                        if ((CashMoney >= DevideMoney))
                        {
                            PayMoneyDate += DevideMoney;
                            // Formatting with GetDecimalPlacesFormatString and parsing back keeps
                            // the running total equal to the text written into SQL. The same round
                            // trip follows every subtraction and addition below.
                            PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                            PayType |= 0x1;
                            myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + ",Paid = 1 WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND BuyNumber = " + BuyNumberIn.ToString();
                            myCommand.ExecuteNonQuery();
                            myCommand.CommandText = "INSERT INTO CashPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) VALUES("
                                                  + myClass.BranchNumber.ToString() + ","
                                                  + CashPayID.ToString() + ","
                                                  + BuyNumberIn.ToString() + ","
                                                  + DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                  + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                  + ",GetDate(),GetDate())";
                            myCommand.ExecuteNonQuery();
                            // The leftover cash is not read again anywhere later in this method.
                            CashMoney -= DevideMoney;
                            CashMoney = Convert.ToDecimal(CashMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                            // Later cheque, transfer and advance blocks then meet a balance of 0,
                            // take their >= branch and write applied amounts of 0. The credit note
                            // loop needs a balance above 0 and does not run.
                            DevideMoney = 0;
                        }
                        else
                        {
                            // Cash short of the balance leaves Paid untouched and applies the
                            // whole cash amount. Example: total 1000 and cash 600 give PaidMoney
                            // 600, a CashPayD row of 600 and a balance of 400 for the cheque
                            // block.
                            PayMoneyDate += CashMoney;
                            PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                            PayType |= 0x1;
                            myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                            myCommand.ExecuteNonQuery();
                            myCommand.CommandText = "INSERT INTO CashPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) VALUES("
                                                  + myClass.BranchNumber.ToString() + ","
                                                  + CashPayID.ToString() + ","
                                                  + BuyNumberIn.ToString() + ","
                                                  + CashMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                  + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                  + ",GetDate(),GetDate())";
                            myCommand.ExecuteNonQuery();
                            DevideMoney -= CashMoney;
                            DevideMoney = Convert.ToDecimal(DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                            CashMoney = 0;
                        }
                    }
                }
                catch(Exception e)
                {
                    // Any database or conversion error in the cash block ends up here. Statements
                    // that already ran are not undone by this method.
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            // Cheques are applied row by row from the dtGCheque grid. lbCheque only decides
            // whether the block runs, and each row's MoneyPay is the amount applied. A cheque
            // already recorded in CPay is reused instead of being inserted again.
            if (Pass == true)
            {
                try
                {

                    ChequeMoney = Convert.ToDecimal(myClass.CutComma(PayMoneyForm.lbCheque.Text));
                    if (ChequeMoney > 0)
                    {
                        long CPayNumber = 0;
                        long CBranchNumber = 0;
                        long ChequeBFINumber;
                        string ChequeBFIName;
                        string ChequeNumber;
                        decimal ChequeMoneyPay;
                        DateTime ChequeDate = System.DateTime.Now;
                        DataRow MyCheque = null;
                        decimal MoneyUse = 0;
                        long CPaySupplierNumber;
                        string CPaySupplierName;
                        decimal CanUseMoney;
                        DateTime ChequePayDate = System.DateTime.Now;
                        int w;
                        // These locals live across loop iterations. CPaySupplierNumber and
                        // CPaySupplierName are set only when a lookup finds a row with those
                        // columns non-NULL.
                        ChequeMoneyPay = 0;
                        CPaySupplierNumber = 0;
                        CPaySupplierName = "";
                        // Rows are taken in grid order, and each maps to a Cheque table row
                        // through GetRow(w).RowIndex. The grid's order therefore decides which
                        // cheque meets the balance first.
                        for (w = 0; w < PayMoneyForm.dtGCheque.RowCount; w++)
                        {
                            MyCheque = PayMoneyForm.ChequeDataSet.Tables["Cheque"].Rows[PayMoneyForm.dtGCheque.GetRow(w).RowIndex];
                            // Both are reset for each row, because 0 in both is how the code below
                            // tells a new cheque from one found in CPay.
                            CPayNumber = 0;
                            CBranchNumber = 0;
                            // MoneyPay is the part of the cheque to apply to this bill.
                            // ChequeMoney is the cheque's full amount and serves as the limit when
                            // the cheque was used before.
                            ChequeMoneyPay = Convert.ToDecimal(MyCheque["MoneyPay"]);
                            ChequeDate = Convert.ToDateTime(MyCheque["ChequeDate"]);
                            CanUseMoney = Convert.ToDecimal(MyCheque["ChequeMoney"]);
                            ChequeBFINumber = Convert.ToInt32(MyCheque["BFINumber"]);
                            ChequeBFIName = Convert.ToString(MyCheque["BFIName"]).TrimEnd();
                            ChequeNumber = Convert.ToString(MyCheque["ChequeNumber"]).TrimEnd();
                            // The row's PayDate becomes CPay.PayDate, while ChequeDate becomes
                            // CPay.ChequeDate.
                            ChequePayDate = Convert.ToDateTime(MyCheque["PayDate"]);

                            //ค้นหาว่าเช็คนี้เคยจ่ายให้ใครบ้างหรือยัง ไม่อยากจะสั่งจ่ายเช็คได้หลายครั้ง เพราะมีปัญหาเรื่องหักซ้ำ
                            myCommand.CommandText = "SELECT TOP 1 "
                                                  + " CPay.BranchNumber,CPay.CPayNumber,CPay.SupplierNumber, "
                                                  + " RTRIM(Supplier.Name) AS 'SupplierName' "
                                                  + " FROM CPay LEFT OUTER JOIN Supplier ON CPay.SupplierNumber = Supplier.SupplierNumber "
                                                  + " WHERE CPay.BranchNumber = " + myClass.BranchNumber.ToString()
                                                  + " AND CPay.BFINumber = " + ChequeBFINumber.ToString() + " AND CPay.ChequeNumber = @ChequeNumber"
                                                  + " AND CPay.CTime >= DateAdd(Year,-1,GetDate()) AND CPay.CTime <= DateAdd(Year,1,GetDate())"
                                                  + " AND CPay.Status IS NULL ORDER BY CPay.CTime DESC ";
                            // The lookup finds the newest CPay row with NULL Status in this branch
                            // with the same bank number and cheque number, created within one year
                            // either side of now. Only the cheque number goes in as a parameter.
                            myCommand.Parameters.AddWithValue("@ChequeNumber", ChequeNumber);
                            MyDR = myCommand.ExecuteReader();
                            // With no row found, CBranchNumber and CPayNumber stay 0 and the
                            // cheque is treated as new. Supplier number and name are read so that
                            // a found cheque can be checked against this bill's supplier.
                            if (MyDR.Read() == true)
                            {
                                i = MyDR.GetOrdinal("BranchNumber");
                                if (!MyDR.IsDBNull(i))
                                    CBranchNumber = MyDR.GetInt32(i);

                                i = MyDR.GetOrdinal("CPayNumber");
                                if (!MyDR.IsDBNull(i))
                                    CPayNumber = MyDR.GetInt32(i);

                                i = MyDR.GetOrdinal("SupplierNumber");
                                if (!MyDR.IsDBNull(i))
                                    CPaySupplierNumber = MyDR.GetInt32(i);

                                i = MyDR.GetOrdinal("SupplierName");
                                if (!MyDR.IsDBNull(i))
                                    CPaySupplierName = MyDR.GetString(i).TrimEnd();
                            }
                            MyDR.Close();
                            // Removed here because both the insert for a new cheque and the next
                            // row's lookup add @ChequeNumber again.
                            myCommand.Parameters.RemoveAt("@ChequeNumber");

                            // New cheque path. An aggregate without GROUP BY returns exactly one
                            // row, NULL on an empty table. The first cheque of a branch therefore
                            // gets CPayNumber 1, and otherwise the highest number plus one.
                            if ((CPayNumber == 0) && (CBranchNumber == 0))
                            {
                                CPayNumber = 0;
                                myCommand.CommandText = "SELECT MAX(CPayNumber) FROM CPay WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                                MyDR = myCommand.ExecuteReader();
                                while (MyDR.Read() == true)
                                {
                                    if (!(MyDR.IsDBNull(0)))
                                    {
                                        CPayNumber = MyDR.GetInt32(0);
                                    }
                                }
                                CPayNumber += 1;
                                // The reader is closed only after CPayNumber is incremented. The
                                // insert below needs it closed.
                                MyDR.Close();

                                //สั่งจ่ายเช็คใหม่
                                myCommand.CommandText = "INSERT INTO CPay(BranchNumber,CPayNumber,BFINumber,BFIBranchName,"
                                                      + "SupplierNumber,ChequeNumber,ChequeMoney,PayName,"
                                                      + "ChequeDate,AccountNumber,AccountName,ChequeStatus,"
                                                      + "CPayTNumber,TDate,PayDate,"
                                                      + "CONumber,UONumber,CTime,UTime)"
                                                  + "VALUES(" + myClass.BranchNumber.ToString() + ","
                                                      + CPayNumber.ToString() + ","
                                                      + Convert.ToInt32(MyCheque["BFINumber"]).ToString();
                                // Each optional text column gets a parameter when its trimmed
                                // value is non-empty and a literal NULL otherwise. Blank bank
                                // branch names, account numbers and account names are stored as
                                // NULL rather than empty strings.
                                if (Convert.ToString(MyCheque["BFIBranchName"]).TrimEnd() != "")
                                {
                                    myCommand.CommandText += ",@BFIBranchName";
                                    myCommand.Parameters.AddWithValue("@BFIBranchName", Convert.ToString(MyCheque["BFIBranchName"]).TrimEnd());
                                }
                                else
                                {
                                    myCommand.CommandText += ",NULL";
                                }
                                // ChequeNumber and PayName always go in as parameters, even when
                                // blank. The cheque amount and ChequeDate are written into the SQL
                                // text.
                                myCommand.CommandText += "," + this.lSupplierNumber.ToString()
                                                      + ",@ChequeNumber"
                                                      + "," + Convert.ToDecimal(MyCheque["ChequeMoney"])
                                                      + ",@PayName"
                                                      + ",'" + ChequeDate.Month + "-" + ChequeDate.Day + "-" + ChequeDate.Year + "'";
                                myCommand.Parameters.AddWithValue("@ChequeNumber", Convert.ToString(MyCheque["ChequeNumber"]).TrimEnd());
                                myCommand.Parameters.AddWithValue("@PayName", Convert.ToString(MyCheque["PayName"]).TrimEnd());
                                if (Convert.ToString(MyCheque["AccountNumber"]).TrimEnd() != "")
                                {
                                    myCommand.CommandText += ",@AccountNumber";
                                    myCommand.Parameters.AddWithValue("@AccountNumber", Convert.ToString(MyCheque["AccountNumber"]).TrimEnd());
                                }
                                else
                                {
                                    myCommand.CommandText += ",NULL";
                                }
                                if (Convert.ToString(MyCheque["AccountName"]).TrimEnd() != "")
                                {
                                    myCommand.CommandText += ",@AccountName";
                                    myCommand.Parameters.AddWithValue("@AccountName", Convert.ToString(MyCheque["AccountName"]).TrimEnd());
                                }
                                else
                                {
                                    myCommand.CommandText += ",NULL";
                                }
                                // The three NULLs fill ChequeStatus, CPayTNumber and TDate in
                                // column order, and then comes the quoted PayDate.
                                myCommand.CommandText += ",NULL,NULL,NULL,'" + ChequePayDate.Month + "-" + ChequePayDate.Day + "-" + ChequePayDate.Year + "'"
                                                       + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                       + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();
                                // Only names added for this row are present, hence the Contains
                                // check. Clearing them leaves no parameters behind for the detail
                                // statements and for the next cheque row.
                                foreach (string ParameterName in new string[] { "@BFIBranchName", "@ChequeNumber", "@PayName", "@AccountNumber", "@AccountName" })
                                {
                                    if (myCommand.Parameters.Contains(ParameterName))
                                        myCommand.Parameters.RemoveAt(ParameterName);
                                }

                                // A new cheque is split like cash. MoneyPay at or above the
                                // balance covers the bill and sets Paid. Example: balance 400 and
                                // MoneyPay 1000 give a CPayDetail row of 400, and 600 of the
                                // cheque stays unused.
                                if ((ChequeMoneyPay >= DevideMoney))
                                {
                                    PayMoneyDate += DevideMoney;
                                    PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                    PayType |= 0x2;
                                    myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + ",Paid = 1 WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND BuyNumber = " + BuyNumberIn.ToString();
                                    myCommand.ExecuteNonQuery();
                                    // CPayDetail rows are what a later reuse of this cheque adds
                                    // up to find how much of it is already spent.
                                    myCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) VALUES("
                                                          + myClass.BranchNumber.ToString() + ","
                                                          + CPayNumber.ToString() + ","
                                                          + BuyNumberIn.ToString() + ","
                                                          + DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                    myCommand.ExecuteNonQuery();
                                    ChequeMoneyPay -= DevideMoney;
                                    ChequeMoneyPay = Convert.ToDecimal(ChequeMoneyPay.ToString(myClass.GetDecimalPlacesFormatString()));
                                    DevideMoney = 0;
                                }
                                else
                                {
                                    // MoneyPay short of the balance is applied whole. Example:
                                    // balance 1000 and MoneyPay 600 give PaidMoney 600, a
                                    // CPayDetail row of 600 and a balance of 400 for the next
                                    // cheque row.
                                    PayMoneyDate += ChequeMoneyPay;
                                    PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                    PayType |= 0x2;
                                    myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                    myCommand.ExecuteNonQuery();
                                    DevideMoney -= ChequeMoneyPay;
                                    DevideMoney = Convert.ToDecimal(DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                    myCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) VALUES("
                                                          + myClass.BranchNumber.ToString() + ","
                                                          + CPayNumber.ToString() + ","
                                                          + BuyNumberIn.ToString() + ","
                                                          + ChequeMoneyPay.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                    myCommand.ExecuteNonQuery();
                                    ChequeMoneyPay = 0;
                                }
                            }
                            else
                            {
                                //เอาเช็คมาหักอีก
                                if (CPaySupplierNumber != this.lSupplierNumber)
                                {
                                    // A cheque found in CPay may be reused only for the supplier
                                    // it was first paid to. A different supplier number fails the
                                    // save with a message that names both suppliers.
                                    Pass = false;
                                    ErrorMessage = "เช็คเลขที่ : " + ChequeNumber + "\nของธนาคาร : " + ChequeBFIName
                                                 + "\nเคยจ่ายให้กับผู้จำหน่ายชื่อ : " + CPaySupplierName + "\nขณะนี้กำลังจะจ่ายให้กับผู้จำหน่ายชื่อ : " + this.lbSupplierName.Text + "\nไม่สามารถใช้เช็คเดียวกันจ่ายให้กับผู้จ่ายหน่ายหลายรายได้ !";
                                }
                                if ((Pass == true))
                                {
                                    //หาว่าเช็คนี้ใช้หักเงินไปเท่าไหร่แล้ว
                                    myCommand.CommandText = "SELECT SUM(CPayDetail.Money) AS 'MoneyUse' "
                                                          + "FROM CPayDetail "
                                                          + "WHERE  CPayDetail.BranchNumber = " + CBranchNumber.ToString()
                                                          + " AND CPayDetail.CPayNumber = " + CPayNumber.ToString()
                                                          + " AND CPayDetail.Status IS NULL";
                                    // MoneyUse is the SUM of CPayDetail amounts with NULL Status
                                    // for the found cheque, across all bills. SUM over no rows
                                    // gives NULL, which the IsDBNull check leaves as 0.
                                    MyDR = myCommand.ExecuteReader();
                                    MoneyUse = 0;
                                    if (MyDR.Read() == true)
                                    {
                                        i = MyDR.GetOrdinal("MoneyUse");
                                        if (!MyDR.IsDBNull(i))
                                            MoneyUse = MyDR.GetDecimal(i);
                                    }
                                    MyDR.Close();
                                    // This second query looks for a CPayDetail row with NULL
                                    // Status that already ties this cheque to this bill. Any such
                                    // row fails the save, so the reused cheque is applied to one
                                    // bill at most once.
                                    myCommand.CommandText = "SELECT CPayDetail.Money "
                                                          + "FROM CPayDetail "
                                                          + "WHERE  CPayDetail.BranchNumber = " + CBranchNumber.ToString()
                                                          + " AND CPayDetail.CPayNumber = " + CPayNumber.ToString()
                                                          + " AND CPayDetail.BuyNumber = " + BuyNumberIn.ToString()
                                                          + " AND CPayDetail.Status IS NULL";
                                    MyDR = myCommand.ExecuteReader();
                                    if (MyDR.HasRows == true)
                                    {
                                        Pass = false;
                                        ErrorMessage = "ไม่สามารถทำรายการได้\nเนื่องจากเช็คธนาคาร : " + ChequeBFIName + "\nเลขที่เช็ค : " + ChequeNumber + "\nได้เคยใช้ชำระบิลซื้อ ID = " + BuyNumberIn.ToString() + "\nไปแล้ว ไม่สามารถนำมาชำระซ้ำได้ ยกเว้นต้องยกเลิก หรือ แก้ไขบิลนี้ก่อน.";
                                    }
                                    MyDR.Close();
                                }
                                if ((Pass == true))
                                {
                                    // CanUseMoney becomes the cheque's full amount minus what
                                    // other bills already took. Example: amount 5000 with 3000
                                    // used leaves 2000, so MoneyPay 1500 goes ahead and MoneyPay
                                    // 2500 fails below.
                                    CanUseMoney = CanUseMoney - MoneyUse;
                                    //ไม่รู้ว่าจ่ายเต็มจำนวนเงินที่จะจ่ายไหม
                                    if ((CanUseMoney >= (ChequeMoneyPay)))
                                    {
                                        // From here the split matches the new cheque path. The
                                        // difference is that the detail row for this cheque and
                                        // bill is rewritten with a DELETE followed by an INSERT.
                                        if ((ChequeMoneyPay >= DevideMoney))
                                        {
                                            PayMoneyDate += DevideMoney;
                                            PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                            PayType |= 0x2;
                                            myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + ",Paid = 1  WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                            myCommand.ExecuteNonQuery();
                                            // The DELETE has no Status filter, so it also removes
                                            // rows for this cheque and bill whose Status is set.
                                            // Rows with NULL Status were already ruled out above.
                                            myCommand.CommandText = "DELETE FROM CPayDetail WHERE "
                                                                  + "BranchNumber = " + myClass.BranchNumber.ToString()
                                                                  + " AND CPayNumber = " + CPayNumber.ToString()
                                                                  + " AND BuyNumber = " + BuyNumberIn.ToString();
                                            myCommand.ExecuteNonQuery();
                                            myCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) VALUES("
                                                                  + myClass.BranchNumber.ToString() + ","
                                                                  + CPayNumber.ToString() + ","
                                                                  + BuyNumberIn.ToString() + ","
                                                                  + DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                            myCommand.ExecuteNonQuery();
                                            ChequeMoneyPay -= DevideMoney;
                                            ChequeMoneyPay = Convert.ToDecimal(ChequeMoneyPay.ToString(myClass.GetDecimalPlacesFormatString()));
                                            DevideMoney = 0;
                                        }
                                        else
                                        {
                                            // Example: balance 1000 and MoneyPay 600 on a reused
                                            // cheque give PaidMoney 600, a balance of 400 and one
                                            // CPayDetail row of 600 for this bill.
                                            PayMoneyDate += ChequeMoneyPay;
                                            PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                            PayType |= 0x2;
                                            myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                            myCommand.ExecuteNonQuery();
                                            DevideMoney -= ChequeMoneyPay;
                                            DevideMoney = Convert.ToDecimal(DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                            myCommand.CommandText = "DELETE FROM CPayDetail WHERE "
                                                                  + "BranchNumber = " + myClass.BranchNumber.ToString()
                                                                  + " AND CPayNumber = " + CPayNumber.ToString()
                                                                  + " AND BuyNumber = " + BuyNumberIn.ToString();
                                            myCommand.ExecuteNonQuery();
                                            myCommand.CommandText = "INSERT INTO CPayDetail(BranchNumber,CPayNumber,BuyNumber,[Money]) VALUES("
                                                                  + myClass.BranchNumber.ToString() + ","
                                                                  + CPayNumber.ToString() + ","
                                                                  + BuyNumberIn.ToString() + ","
                                                                  + ChequeMoneyPay.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                                            myCommand.ExecuteNonQuery();
                                            ChequeMoneyPay = 0;
                                        }
                                    }
                                    else
                                    {
                                        // The cheque has too little left for MoneyPay. The message
                                        // shows both amounts formatted with
                                        // GetDecimalPlacesFormatStringWithComma.
                                        Pass = false;
                                        ErrorMessage = "ไม่สามารถทำรายการได้\nเนื่องจากเช็คธนาคาร : " + ChequeBFIName + "\nเลขที่เช็ค : " + ChequeNumber + "\nมีจำนวนเงินที่เหลือจากการเอาไปหักกับบิลซื้ออื่น = " + CanUseMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nแต่จำนวนเงินที่จะใช้หักในครั้งนี้ = " + ChequeMoneyPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nในระหว่างที่จะทำการบันทึกนี้ อาจมีการใช้เช็คเดียวกันนี้ไปหักบิลซื้อใบอื่น\nจึงทำให้จำนวนเงินมีไม่พอที่จะหักบิลซื้อใบนี้\nกรุณาเช็ครายการหักเงิน แล้วค่อยทำรายการใหม่อีกครั้ง.";
                                    }
                                }
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Errors from any cheque row end up here. Headers and detail rows written for
                    // earlier rows stay as executed.
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            // Each dtGTransfer row becomes its own TransferPay header with a new ID and one
            // TransferPayD row for the part applied to this bill. lbTransfer only decides whether
            // the block runs.
            if (Pass == true)
            {
                try
                {
                    //เงินโอน
                    TransferMoney = Convert.ToDecimal(myClass.CutComma(PayMoneyForm.lbTransfer.Text));
                    if (TransferMoney > 0)
                    {
                        DataRow MyTransfer = null;
                        DateTime TransferDate = System.DateTime.Now;
                        int w;
                        long TransferPayID = 0;
                        for (w = 0; w < PayMoneyForm.dtGTransfer.RowCount; w++)
                        {
                            MyTransfer = PayMoneyForm.TransferDataSet.Tables["Transfer"].Rows[PayMoneyForm.dtGTransfer.GetRow(w).RowIndex];
                            // TransferMoney is reused for each row's MoneyPay. The header's own
                            // TransferMoney column comes from the row's TransferMoney field, which
                            // can differ from MoneyPay.
                            TransferMoney = Convert.ToDecimal(MyTransfer["MoneyPay"]);
                            TransferDate = Convert.ToDateTime(MyTransfer["PayDate"]);
                            TransferPayID = 0;
                            //Find Max ID
                            myCommand.CommandText = "SELECT MAX(ID) FROM TransferPay WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                            // The ID is MAX(ID)+1 within this branch and is read again for every
                            // row after the previous insert. Two rows in one save therefore get
                            // consecutive IDs, for example 7 and 8 when the highest is 6.
                            MyDR = myCommand.ExecuteReader();
                            while (MyDR.Read() == true)
                            {
                                if (!(MyDR.IsDBNull(0)))
                                {
                                    TransferPayID = MyDR.GetInt32(0);
                                }
                            }
                            TransferPayID += 1;
                            MyDR.Close();

                            myCommand.CommandText = "INSERT INTO TransferPay(BranchNumber,ID,BankAccountID,SupplierNumber,"
                                                  + "ToBFINumber,ToBFIBranchName,ToAccountNumber,ToAccountName,"
                                                  + "ToAccountType,TransferMoney,BankCharge,PayDate,"
                                                  + "CONumber,UONumber,CTime,UTime)"
                                                  + "VALUES(" + myClass.BranchNumber.ToString() + ","
                                                  + TransferPayID.ToString() + ","
                                                  + Convert.ToInt32(MyTransfer["AccountID"]).ToString() + ","
                                                  + this.lSupplierNumber.ToString() + ","
                                                  + Convert.ToInt32(MyTransfer["ToBFINumber"]).ToString();
                            // A blank bank branch name or account name becomes NULL. The account
                            // number always goes in as a parameter, blank or not.
                            if (Convert.ToString(MyTransfer["ToBFIBranchName"]).TrimEnd() != "")
                            {
                                myCommand.CommandText += ",@ToBFIBranchName";
                                myCommand.Parameters.AddWithValue("@ToBFIBranchName", Convert.ToString(MyTransfer["ToBFIBranchName"]).TrimEnd());
                            }
                            else
                            {
                                myCommand.CommandText += ",NULL";
                            }
                            myCommand.CommandText += ",@ToAccountNumber";
                            myCommand.Parameters.AddWithValue("@ToAccountNumber", Convert.ToString(MyTransfer["ToAccountNumber"]).TrimEnd());
                            if (Convert.ToString(MyTransfer["ToAccountName"]).TrimEnd() != "")
                            {
                                myCommand.CommandText += ",@ToAccountName";
                                myCommand.Parameters.AddWithValue("@ToAccountName", Convert.ToString(MyTransfer["ToAccountName"]).TrimEnd());
                            }
                            else
                            {
                                myCommand.CommandText += ",NULL";
                            }
                            // Account type, transfer amount, bank charge and the quoted
                            // month-day-year PayDate are written into the SQL text.
                            myCommand.CommandText += "," + Convert.ToInt32(MyTransfer["ToAccountType"]).ToString()
                                                  + "," + Convert.ToDecimal(MyTransfer["TransferMoney"])
                                                  + "," + Convert.ToDecimal(MyTransfer["BankCharge"])
                                                  + ",'" + TransferDate.Month + "-" + TransferDate.Day + "-" + TransferDate.Year + "'"
                                                  + "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                  + ",GetDate(),GetDate())";
                            myCommand.ExecuteNonQuery();
                            // Same clean-up as in the cheque block, so the next row's insert can
                            // add these names again.
                            foreach (string ParameterName in new string[] { "@ToBFIBranchName", "@ToAccountNumber", "@ToAccountName" })
                            {
                                if (myCommand.Parameters.Contains(ParameterName))
                                    myCommand.Parameters.RemoveAt(ParameterName);
                            }
                            // Same split as cash. Example: balance 400 and MoneyPay 500 raise
                            // PaidMoney by 400, set Paid to 1 and write a TransferPayD row of 400.
                            if ((TransferMoney >= DevideMoney))
                            {
                                PayMoneyDate += DevideMoney;
                                PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                PayType |= 0x4;
                                myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + ",Paid = 1 WHERE BranchNumber = " + myClass.BranchNumber.ToString() + " AND BuyNumber = " + BuyNumberIn.ToString();
                                myCommand.ExecuteNonQuery();
                                myCommand.CommandText = "INSERT INTO TransferPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) VALUES("
                                                      + myClass.BranchNumber.ToString() + ","
                                                      + TransferPayID.ToString() + ","
                                                      + BuyNumberIn.ToString() + ","
                                                      + DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                      + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                      + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();
                                TransferMoney -= DevideMoney;
                                TransferMoney = Convert.ToDecimal(TransferMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                DevideMoney = 0;
                            }
                            else
                            {
                                // MoneyPay short of the balance is applied whole. For example, a
                                // balance of 1000 minus 300 leaves 700 for the next transfer row.
                                PayMoneyDate += TransferMoney;
                                PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                PayType |= 0x4;
                                myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                myCommand.ExecuteNonQuery();
                                DevideMoney -= TransferMoney;
                                DevideMoney = Convert.ToDecimal(DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                myCommand.CommandText = "INSERT INTO TransferPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) VALUES("
                                                      + myClass.BranchNumber.ToString() + ","
                                                      + TransferPayID.ToString() + ","
                                                      + BuyNumberIn.ToString() + ","
                                                      + TransferMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                      + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                      + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();
                                TransferMoney = 0;
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Errors from any transfer row end up here. Transfers written for earlier rows
                    // stay as executed.
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            // Credit notes from dtGCreditNote are checked against CNSupplier before money is taken
            // from them. Each applied amount goes into CNSupplierPayD and is added to
            // CNSupplier.ReturnMoney.
            if (Pass == true)
            {
                try
                {
                    //ใบลดหนี้
                    CNMoney = Convert.ToDecimal(myClass.CutComma(PayMoneyForm.lbCreditNote.Text));
                    if (CNMoney > 0)
                    {
                        long CNID = 0;
                        string CNBilllNumber = "";
                        DateTime CNDocDate = System.DateTime.Now;
                        DataRow MyCN = null;
                        decimal CNMoneyAll = 0;
                        decimal CNMoneyUsed = 0;
                        decimal CNMoneyRemain = 0;
                        long CNReturnFinish = 0;
                        long ShouldBreak = 0;
                        int w;
                        for (w = 0; w < PayMoneyForm.dtGCreditNote.RowCount; w++)
                        {
                            MyCN = PayMoneyForm.CreditNoteDataSet.Tables["CreditNote"].Rows[PayMoneyForm.dtGCreditNote.GetRow(w).RowIndex];
                            // For each row, MoneyPay is the amount to take from this note and ID
                            // names the CNSupplier row. BillNumber and DocDate are used only in
                            // the messages.
                            CNMoney = Convert.ToDecimal(MyCN["MoneyPay"]);
                            CNID = Convert.ToInt32(MyCN["ID"]);
                            CNBilllNumber = Convert.ToString(MyCN["BillNumber"]).TrimEnd();
                            CNDocDate = Convert.ToDateTime(MyCN["DocDate"]);
                            // Checked inside the loop because an earlier row may already have
                            // failed. The remaining rows then run no queries.
                            if (Pass == true)
                            {
                                // RemainMoney is computed in SQL as TotalPrice minus ReturnMoney.
                                // GetDecimal and GetInt32 are called without NULL checks on these
                                // columns, so a NULL there throws and the catch below turns it
                                // into ErrorMessage.
                                myCommand.CommandText = "SELECT CNSupplier.TotalPrice,CNSupplier.ReturnMoney,(CNSupplier.TotalPrice - CNSupplier.ReturnMoney) AS 'RemainMoney',CNSupplier.ReturnFinish,CNSupplier.Status "
                                                      + "FROM CNSupplier "
                                                      + "WHERE  CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString()
                                                      + " AND CNSupplier.ID = " + CNID.ToString();
                                MyDR = myCommand.ExecuteReader();
                                CNMoneyUsed = 0;
                                CNMoneyRemain = 0;
                                ShouldBreak = 0;
                                CNReturnFinish = 0;
                                // If no CNSupplier row matches, every reset value stays 0 and
                                // CNMoneyAll keeps its earlier value. The remaining-money check
                                // then fails any MoneyPay above 0.
                                if (MyDR.Read() == true)
                                {
                                    i = MyDR.GetOrdinal("TotalPrice");
                                    CNMoneyAll = MyDR.GetDecimal(i);
                                    i = MyDR.GetOrdinal("ReturnMoney");
                                    CNMoneyUsed = MyDR.GetDecimal(i);
                                    i = MyDR.GetOrdinal("RemainMoney");
                                    CNMoneyRemain = MyDR.GetDecimal(i);
                                    i = MyDR.GetOrdinal("ReturnFinish");
                                    CNReturnFinish = MyDR.GetInt32(i);
                                    i = MyDR.GetOrdinal("Status");
                                    if (!(MyDR.IsDBNull(i)))
                                    {
                                        // Any non-NULL Status refuses the note, whatever its
                                        // value.
                                        ShouldBreak = 1;
                                    }
                                }
                                MyDR.Close();
                                // The checks run in order: Status, then ReturnFinish equal to 1,
                                // then remaining money short of MoneyPay, and only the first match
                                // sets the message. Example: TotalPrice 1000, ReturnMoney 800 and
                                // MoneyPay 300 fail the third check, since only 200 remain.
                                if (ShouldBreak == 1)
                                {
                                    Pass = false;
                                    ErrorMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + CNID.ToString() + "\nเลขที่ใบกำกับใบลดหนี้ : " + CNBilllNumber + "\nวันที่เอกสารใบลดหนี้ : " + CNDocDate.ToLongDateString() + "\nได้ถูกยกเลิกไปแล้ว ไม่สามารถนำมาใชัหักนี้ได้ !";
                                }
                                else if (CNReturnFinish == 1)
                                {
                                    Pass = false;
                                    ErrorMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + CNID.ToString() + "\nเลขที่ใบกำกับใบลดหนี้ : " + CNBilllNumber + "\nวันที่เอกสารใบลดหนี้ : " + CNDocDate.ToLongDateString() + "\nได้ถูกใช้หักหนี้ไปหมดแล้ว !";
                                }
                                else if (CNMoneyRemain < CNMoney)
                                {
                                    Pass = false;
                                    ErrorMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + CNID.ToString() + "\nเลขที่ใบกำกับใบลดหนี้ : " + CNBilllNumber + "\nวันที่เอกสารใบลดหนี้ : " + CNDocDate.ToLongDateString() + "\nเหลือยอดเงินที่สามารถใช้หักหนี้ได้ = " + CNMoneyRemain.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nแต่ยอดที่ป้อนหักหนี้ไว้ = " + CNMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\nจำนวนเงินที่สามารถใช้หักหนี้ได้ไม่พอใช้หักหนี้ได้ตามที่ป้อนเอาไว้\nอาจเป็นเพราะระหว่างที่ป้อนข้อมูลอยู่นี้ มีการใช้ใบลดหนี้นี้ไปหักหนี้กับใบขายอื่นไปแล้ว !";
                                }
                            }
                            if (Pass == true)
                            {
                                // A CNSupplierPayD row with NULL Status for this note and this
                                // bill fails the save, so a note is applied to a given bill only
                                // once.
                                myCommand.CommandText = "SELECT CNSupplierPayD.PayMoney "
                                                      + "FROM CNSupplierPayD "
                                                      + "WHERE  CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString()
                                                      + " AND CNSupplierPayD.ID = " + CNID.ToString()
                                                      + " AND CNSupplierPayD.BuyNumber = " + BuyNumberIn.ToString()
                                                      + " AND CNSupplierPayD.Status IS NULL";
                                MyDR = myCommand.ExecuteReader();
                                if (MyDR.HasRows == true)
                                {
                                    Pass = false;
                                    ErrorMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + CNID.ToString() + "\nเลขที่ใบกำกับใบลดหนี้ : " + CNBilllNumber + "\nวันที่เอกสารใบลดหนี้ : " + CNDocDate.ToLongDateString() + "\nเคยถูกใช้หักหนี้กับใบซื้อ ID : " + BuyNumberIn.ToString() + " ไปแล้ว !";
                                }
                                MyDR.Close();
                            }
                            if (Pass == true)
                            {
                                // The loop ends once CNMoney or the bill balance reaches 0. Each pass
                                // either uses the whole remaining bill balance or the whole credit note amount.
                                while (CNMoney > 0 && DevideMoney > 0)
                                {
                                    // The note covers the balance. Example: TotalPrice 1000,
                                    // ReturnMoney 400, MoneyPay 300 and balance 200 give a detail
                                    // row of 200, ReturnMoney 600 with ReturnFinish 0, CNMoney 100
                                    // and a balance of 0, which ends the loop.
                                    if (CNMoney >= DevideMoney)
                                    {
                                        PayMoneyDate += DevideMoney;
                                        PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                        PayType |= 0x8;
                                        myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + ",Paid = 1  WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                        myCommand.ExecuteNonQuery();
                                        // The DELETE has no Status filter, so rows for this note
                                        // and bill whose Status is set are removed before the new
                                        // row is written.
                                        myCommand.CommandText = "DELETE FROM CNSupplierPayD "
                                                              + "WHERE CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString()
                                                              + " AND CNSupplierPayD.ID = " + CNID.ToString()
                                                              + " AND CNSupplierPayD.BuyNumber = " + BuyNumberIn.ToString();
                                        myCommand.ExecuteNonQuery();
                                        myCommand.CommandText = "INSERT INTO CNSupplierPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) VALUES("
                                                              + myClass.BranchNumber.ToString() + ","
                                                              + CNID.ToString() + ","
                                                              + BuyNumberIn.ToString() + ","
                                                              + DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                              + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                              + ",GetDate(),GetDate())";
                                        myCommand.ExecuteNonQuery();
                                        // CNMoneyUsed started from the ReturnMoney read above, so
                                        // ReturnMoney becomes the old value plus this bill's
                                        // share.
                                        CNMoneyUsed += DevideMoney;
                                        CNMoneyUsed = Convert.ToDecimal(CNMoneyUsed.ToString(myClass.GetDecimalPlacesFormatString()));
                                        // ReturnMoney is capped at TotalPrice. Reaching it exactly
                                        // sets ReturnFinish to 1, which makes the check above
                                        // refuse this note on any later save.
                                        if (CNMoneyUsed > CNMoneyAll)
                                        {
                                            CNMoneyUsed = CNMoneyAll;
                                        }
                                        if (CNMoneyUsed == CNMoneyAll)
                                        {
                                            CNReturnFinish = 1;
                                        }
                                        myCommand.CommandText = "UPDATE CNSupplier SET ReturnMoney = " + CNMoneyUsed.ToString(myClass.GetDecimalPlacesFormatString()) + ",ReturnFinish = " + CNReturnFinish.ToString() + "WHERE  CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplier.ID = " + CNID.ToString();
                                        myCommand.ExecuteNonQuery();
                                        // Removes what this bill took from the note. Any part of
                                        // the note that is left is not applied, since the bill
                                        // balance is now 0.
                                        CNMoney -= DevideMoney;
                                        CNMoney = Convert.ToDecimal(CNMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                        DevideMoney = 0;
                                    }
                                    else
                                    {
                                        // The note is smaller than the balance, so all of CNMoney
                                        // is taken. Example: balance 1000 and MoneyPay 300 give a
                                        // detail row of 300, a balance of 700 and CNMoney 0.
                                        PayMoneyDate += CNMoney;
                                        PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                        PayType |= 0x8;
                                        myCommand.CommandText = "UPDATE Buy SET PaidMoney = " + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType = " + PayType.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                        myCommand.ExecuteNonQuery();
                                        DevideMoney -= CNMoney;
                                        DevideMoney = Convert.ToDecimal(DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                        myCommand.CommandText = "DELETE FROM CNSupplierPayD "
                                                              + "WHERE CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString()
                                                              + " AND CNSupplierPayD.ID = " + CNID.ToString()
                                                              + " AND CNSupplierPayD.BuyNumber = " + BuyNumberIn.ToString();
                                        myCommand.ExecuteNonQuery();
                                        myCommand.CommandText = "INSERT INTO CNSupplierPayD(BranchNumber,ID,BuyNumber,PayMoney,CONumber,UONumber,CTime,UTime) VALUES("
                                                              + myClass.BranchNumber.ToString() + ","
                                                              + CNID.ToString() + ","
                                                              + BuyNumberIn.ToString() + ","
                                                              + CNMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                              + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                              + ",GetDate(),GetDate())";
                                        myCommand.ExecuteNonQuery();
                                        CNMoneyUsed += CNMoney;
                                        CNMoneyUsed = Convert.ToDecimal(CNMoneyUsed.ToString(myClass.GetDecimalPlacesFormatString()));
                                        if (CNMoneyUsed > CNMoneyAll)
                                        {
                                            CNMoneyUsed = CNMoneyAll;
                                        }
                                        if (CNMoneyUsed == CNMoneyAll)
                                        {
                                            CNReturnFinish = 1;
                                        }
                                        // Same update as in the branch above. If TotalPrice was
                                        // 500 and ReturnMoney 200, taking 300 reaches 500 and
                                        // marks the note finished.
                                        myCommand.CommandText = "UPDATE CNSupplier SET ReturnMoney = " + CNMoneyUsed.ToString(myClass.GetDecimalPlacesFormatString()) + ",ReturnFinish = " + CNReturnFinish.ToString() + "WHERE  CNSupplier.BranchNumber = " + myClass.BranchNumber.ToString() + " AND CNSupplier.ID = " + CNID.ToString();
                                        myCommand.ExecuteNonQuery();
                                        CNMoney = 0;
                                    }
                                }
                            }
                        }
                    }
                }
                catch(Exception e)
                {
                    // Errors from any credit note row end up here. Notes already updated for
                    // earlier rows stay as executed.
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            if (Pass == true)
            {
                try
                {
                }
                catch(Exception e)
                {
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            // Advance money is taken from the supplier's SupplierACN ledger. The newest row gives
            // the current balance, a new row records the amount taken and the new balance, and
            // Supplier.AdvanceCN is set to match.
            if (Pass == true)
            {
                try
                {
                    //เงินลดหนี้ล่วงหน้า
                    AdvanceMoney = Convert.ToDecimal(myClass.CutComma(PayMoneyForm.lbAdvanceCN.Text));
                    if (AdvanceMoney > 0)
                    {
                        decimal SupplierBalanceAll;
                        long SupplierACNID = 0;
                        // The ledger is read per supplier with no branch filter, and the row with
                        // the highest ID counts as current. With no rows the balance is 0 and the
                        // new ID is 1.
                        myCommand.CommandText = "SELECT TOP 1 SupplierACN.ID,SupplierACN.Balance "
                                              + "FROM SupplierACN "
                                              + "WHERE SupplierACN.SupplierNumber = " + this.lSupplierNumber.ToString()
                                              + " ORDER BY SupplierACN.ID DESC";
                        MyDR = myCommand.ExecuteReader();
                        SupplierACNID = 0;
                        SupplierBalanceAll = 0;
                        if (MyDR.Read() == true)
                        {
                            SupplierACNID = MyDR.GetInt32(0);
                            // GetDecimal throws if Balance is NULL, and the catch below reports
                            // it.
                            SupplierBalanceAll = MyDR.GetDecimal(1);
                        }
                        MyDR.Close();
                        SupplierACNID += 1;
                        // A ledger balance short of the lbAdvanceCN amount fails the save before
                        // anything is written. Example: balance 500 and advance 800 fail, while
                        // advance 300 goes on.
                        if (SupplierBalanceAll < AdvanceMoney)
                        {
                            Pass = false;
                            ErrorMessage = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\n"
                                         + "ผู้จำหน่ายชื่อ = " + this.lbSupplierName.Text + "\n"
                                         + "มีเงินที่ชำระให้ผู้จำหน่ายล่วงหน้าไว้  = " + SupplierBalanceAll.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n"
                                         + "แต่ต้องการหักเงินจากที่ชำระไว้ล่วงหน้า = " + AdvanceMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + "\n"
                                         + "เงินที่ชำระล่วงหน้ามีน้อยกว่า เงินที่ต้องการใช้ชำระ !\n"
                                         + "อาจเป็นเพราะว่าระหว่างที่กำลังรอกดปุ่มบันทึก ได้มีการใช้เงินที่ชำระล่วงหน้าไปชำระใบซื้อใบอื่นแล้ว !";
                        }
                        if (Pass == true)
                        {
                            // Only the part applied to the bill leaves the ledger. Example: bill
                            // balance 200, advance 300 and ledger balance 500 give PaidMoney up by
                            // 200, Paid 1, a ledger row with MoneyOut 200 and Balance 300, and
                            // AdvanceCN 300.
                            if (AdvanceMoney >= DevideMoney)
                            {
                                PayMoneyDate += DevideMoney;
                                PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                PayType |= 0x20;
                                myCommand.CommandText = "UPDATE Buy SET PaidMoney=" + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType=" + PayType.ToString() + ",Paid=1  WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                myCommand.ExecuteNonQuery();
                                SupplierBalanceAll -= DevideMoney;
                                // The row is written with Type 3, MoneyIn 0 and the applied amount
                                // as MoneyOut. BuyBranchNumber is a 0 followed by the branch
                                // number, an unquoted literal such as 012 that SQL Server reads as
                                // 12.
                                myCommand.CommandText = "INSERT INTO SupplierACN(SupplierNumber,ID,Type,BuyNumber,BuyBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) "
                                                      + "VALUES(" + lSupplierNumber.ToString() + ","
                                                      + SupplierACNID.ToString() + ",3,"
                                                      + BuyNumberIn.ToString() + ",0" + myClass.BranchNumber.ToString() + ",0,"
                                                      + DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                      + SupplierBalanceAll.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                      + "NULL," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                      + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();
                                AdvanceMoney -= DevideMoney;
                                AdvanceMoney = Convert.ToDecimal(AdvanceMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                DevideMoney = 0;
                            }
                            else
                            {
                                // An advance smaller than the bill balance is applied whole, and
                                // both the bill balance and the ledger balance fall by it.
                                // Example: bill balance 1000, advance 300 and ledger 500 give a
                                // bill balance of 700 and a ledger balance of 200.
                                PayMoneyDate += AdvanceMoney;
                                PayMoneyDate = Convert.ToDecimal(PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()));
                                PayType |= 0x20;
                                myCommand.CommandText = "UPDATE Buy SET PaidMoney=" + PayMoneyDate.ToString(myClass.GetDecimalPlacesFormatString()) + ",PayType=" + PayType.ToString() + " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND BuyNumber=" + BuyNumberIn.ToString();
                                myCommand.ExecuteNonQuery();
                                DevideMoney -= AdvanceMoney;
                                DevideMoney = Convert.ToDecimal(DevideMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                SupplierBalanceAll -= AdvanceMoney;
                                myCommand.CommandText = "INSERT INTO SupplierACN(SupplierNumber,ID,Type,BuyNumber,BuyBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) "
                                                      + "VALUES(" + lSupplierNumber.ToString() + ","
                                                      + SupplierACNID.ToString() + ",3,"
                                                      + BuyNumberIn.ToString() + ",0" + myClass.BranchNumber.ToString() + ",0,"
                                                      + AdvanceMoney.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                      + SupplierBalanceAll.ToString(myClass.GetDecimalPlacesFormatString()) + ","
                                                      + "NULL," + lLoginONumber.ToString() + "," + lLoginONumber.ToString()
                                                      + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();
                                AdvanceMoney = 0;
                            }

                            // Runs after either branch, so Supplier.AdvanceCN matches the Balance
                            // of the ledger row just inserted.
                            myCommand.CommandText = "UPDATE Supplier SET AdvanceCN = " + SupplierBalanceAll.ToString(myClass.GetDecimalPlacesFormatString()) + " WHERE  Supplier.SupplierNumber = " + lSupplierNumber.ToString();
                            myCommand.ExecuteNonQuery();
                        }
                    }
                }
                catch(Exception e)
                {
                    // Errors in the advance block end up here. The ledger row and the Buy update
                    // may already be written.
                    Pass = false;
                    ErrorMessage = e.Message;
                }
            }
            // False means ErrorMessage is set. PaidMoney, PayType and the payment rows written
            // before the failure are not rolled back here.
            return Pass;
        }
    }
}
