/*
 * Records how a purchased quantity with an expiry date and lot number is spread over the sale
 * detail rows of one product, and prepares the payment form for a purchase bill. The sale part
 * works on a caller-supplied command: it loads the sale's detail and expiry rows into local data
 * sets, uses two helpers to get each line's capacity and the quantity already assigned to it, then
 * updates or inserts expiry rows until the quantity is used up. The payment part opens its own
 * connection and copies header values from this form. For modes 1 and 3 it then reads the payments
 * already recorded for m_lOldBuyNumber, one block per bit set in the bill's PayType. Each block's
 * total is subtracted from the bill total to get the remaining amount, and the blocks share the
 * single command and reader variables, so each reader is closed before the next query runs.
 */
namespace ZenviTra
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Management;
	using System.IO.Ports;
	using System.Text;
	
	using Janus.Windows.GridEX;

	public partial class fBuy : Form
	{

        /// <summary>
        /// Needs myCommand bound to an open connection, which the caller owns along with any
        /// transaction. Detail rows for PNIn are filled in Item then SItem order, each up to its
        /// free capacity, until NumExpireIn reaches zero. For example, with NumExpireIn 10, a first
        /// line with capacity 6 and 2 already assigned takes 4, leaving 6. A second empty line with
        /// capacity 8 then takes 6 and the loop stops. Any quantity beyond the combined free
        /// capacity is not written anywhere.
        /// </summary>
        public void AutoInsertToSellExpire(SqlCommand myCommand, long SellNumberIn, long PNIn, DateTime ExpireIn, string LotNumberIn, decimal NumExpireIn)
        {
            SqlDataAdapter da;
            DataRow[] SellDDataRowArray = null, SellExpireDataRowArray = null;
            DataRow SellExpireDataRow = null;
            long Type = 0, Item = 0, SItem = 0;
            decimal MaxNumExpire = 0;
            decimal NumSPerLUnit = 0;
            // Local snapshots of the sale's rows, which are read again later by the two helper
            // methods.
            DataSet SellDDataSet = new DataSet();
            DataSet SellExpireDataSet = new DataSet();
            decimal TempNumExpire;
            bool AlreadyHaveExpire;
            SqlParameter LotNumberParameter;

            // Branch and sale number are taken as whole-sale filters, so the per-line choice is
            // made in memory afterwards.
            myCommand.CommandText = "SELECT * FROM SellD " +
                " WHERE SellD.BranchNumber = " + myClass.BranchNumber.ToString() +
                " AND SellD.SellNumber = " + SellNumberIn.ToString();
            da = new SqlDataAdapter();
            da.SelectCommand = myCommand;
            SellDDataSet.Clear();
            da.Fill(SellDDataSet, "SellD");
            da.Dispose();

            // The expiry snapshot is also changed in memory below, by updating Number and adding
            // new rows. This keeps it in step with what is written to the database during this
            // call.
            myCommand.CommandText = "SELECT * FROM SellExpire " +
                " WHERE SellExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                " AND SellExpire.SellNumber = " + SellNumberIn.ToString();
            da = new SqlDataAdapter();
            da.SelectCommand = myCommand;
            SellExpireDataSet.Clear();
            da.Fill(SellExpireDataSet, "SellExpire");
            da.Dispose();

            // The sort order decides which lines are filled first. If there are no rows for PNIn,
            // nothing is written.
            SellDDataRowArray = SellDDataSet.Tables["SellD"].Select("PN = " + PNIn.ToString(), "Item ASC, SItem ASC");
            for (int i = 0; i < SellDDataRowArray.Length; i++)
            {
                Type = System.Convert.ToInt32(SellDDataRowArray[i]["Type"]);
                Item = System.Convert.ToInt32(SellDDataRowArray[i]["Item"]);
                SItem = System.Convert.ToInt32(SellDDataRowArray[i]["SItem"]);
                // Capacity of this line in the smallest unit, as computed by
                // GetMaxExpireInRowFromSellDDataSet.
                NumSPerLUnit = GetMaxExpireInRowFromSellDDataSet(SellDDataSet, Item, SItem);
                // Free room is the capacity minus the sum of the expiry rows already attached to
                // this Item and SItem.
                MaxNumExpire = NumSPerLUnit - GetNumExpireInRowFromSellDDataSet(SellDDataSet, SellExpireDataSet, Item, SItem);
                // Lines that are already full or over-assigned give a zero or negative value and
                // are skipped. The check at the end of the loop still runs for them.
                if (MaxNumExpire > 0)
                {
                    // Takes the smaller of the free room and the quantity still to place. The rest
                    // carries on to the next line.
                    if (NumExpireIn >= MaxNumExpire)
                    {
                        TempNumExpire = MaxNumExpire;
                        NumExpireIn -= MaxNumExpire;
                    }
                    else
                    {
                        TempNumExpire = NumExpireIn;
                        NumExpireIn = 0;
                    }
                    AlreadyHaveExpire = false;
                    // Looks for an existing expiry row on this line with the same date and lot, so
                    // the quantity is merged instead of adding a second row.
                    SellExpireDataRowArray = SellExpireDataSet.Tables["SellExpire"].Select("Item = " + Item.ToString() + " AND SItem = " + SItem.ToString());
                    for (int j = 0; j < SellExpireDataRowArray.Length; j++)
                    {
                        // DateTime equality compares the time part too, so the stored value must
                        // match ExpireIn exactly.
                        if (ExpireIn == System.Convert.ToDateTime(SellExpireDataRowArray[j]["Expire"]))
                        {
                            // The stored lot number is right-trimmed before comparison, but
                            // LotNumberIn is used as given. A null LotNumberIn never matches here.
                            if (LotNumberIn == System.Convert.ToString(SellExpireDataRowArray[j]["LotNumber"]).TrimEnd())
                            {
                                // The merged quantity is the existing Number plus the new share,
                                // and it is written both to the snapshot row and to the database.
                                TempNumExpire += System.Convert.ToDecimal(SellExpireDataRowArray[j]["Number"]);
                                SellExpireDataRowArray[j]["Number"] = TempNumExpire;
                                // The expiry date goes into the SQL text as month-day-year with no
                                // time part. The quantity is formatted with the configured decimal
                                // places.
                                myCommand.CommandText = "UPDATE SellExpire SET Number = " + TempNumExpire.ToString(myClass.GetDecimalPlacesFormatString()) +
                                    " WHERE SellExpire.BranchNumber = " + myClass.BranchNumber.ToString() +
                                    " AND SellExpire.SellNumber = " + SellNumberIn.ToString() +
                                    " AND SellExpire.Item = " + Item.ToString() +
                                    " AND SellExpire.SItem = " + SItem.ToString() +
                                    " AND SellExpire.Expire = '" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() + 
                                    "' AND SellExpire.LotNumber = @LotNumber";
                                // A null lot number is sent as an empty string.
                                LotNumberParameter = myCommand.Parameters.AddWithValue("@LotNumber", LotNumberIn ?? "");
                                myCommand.ExecuteNonQuery();
                                // The parameter is removed again so the shared command can take
                                // the same parameter name in the next statement.
                                myCommand.Parameters.Remove(LotNumberParameter);
                                AlreadyHaveExpire = true;
                                // Setting j to the array length ends the inner loop after the
                                // first match.
                                j = SellExpireDataRowArray.Length;
                            }
                        }
                    }
                    // No row with this date and lot exists on the line, so a new one is added to
                    // the snapshot and inserted into the table.
                    if (!AlreadyHaveExpire)
                    {
                        SellExpireDataRow = SellExpireDataSet.Tables["SellExpire"].NewRow();
                        SellExpireDataRow["BranchNumber"] = myClass.BranchNumber;
                        SellExpireDataRow["SellNumber"] = SellNumberIn;
                        SellExpireDataRow["Item"] = Item;
                        SellExpireDataRow["Item"] = Item;
                        SellExpireDataRow["SItem"] = SItem;
                        SellExpireDataRow["PN"] = PNIn;
                        SellExpireDataRow["Expire"] = ExpireIn;
                        SellExpireDataRow["LotNumber"] = LotNumberIn;
                        SellExpireDataRow["Number"] = TempNumExpire;
                        SellExpireDataSet.Tables["SellExpire"].Rows.Add(SellExpireDataRow);
                        myCommand.CommandText = "INSERT INTO SellExpire(BranchNumber,SellNumber,Item,SItem,PN,Expire,LotNumber,Number) " +
                            "VALUES(" + myClass.BranchNumber.ToString() +
                            "," + SellNumberIn.ToString() + "," + Item.ToString() +
                            "," + SItem.ToString() + "," + PNIn.ToString() +
                            ",'" + ExpireIn.Month.ToString() + "-" + ExpireIn.Day.ToString() + "-" + ExpireIn.Year.ToString() +
                            "',@LotNumber," + TempNumExpire.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                        // As in the update, the lot is passed as a parameter with null mapped to
                        // an empty string, and it is removed after execution.
                        LotNumberParameter = myCommand.Parameters.AddWithValue("@LotNumber", LotNumberIn ?? "");
                        myCommand.ExecuteNonQuery();
                        myCommand.Parameters.Remove(LotNumberParameter);
                    }
                }
                // Once the whole quantity is placed, setting i to the array length ends the outer
                // loop, so later lines are left untouched.
                if (NumExpireIn == 0)
                {
                    i = SellDDataRowArray.Length;
                }
            }
        }

        /// <summary>
        /// Returns Number times NumSPerLUnit of the first detail row with this Item and SItem,
        /// rounded to the configured decimals. It returns 0 when no such row exists. For a sub-row
        /// (SItemIn greater than 0) the result is also multiplied by the Number of the parent row,
        /// which has the same Item and SItem 0. For example, a parent Number of 3 with a sub-row of
        /// Number 2 and NumSPerLUnit 12 gives 24, then 72. Without a parent row NumPer stays 0, so
        /// the result is 0.
        /// </summary>
        public decimal GetMaxExpireInRowFromSellDDataSet(DataSet SellDDataSet, long ItemIn, long SItemIn)
        {
            DataRow[] SellDDataRowArray = null;
            decimal Count = 0;
            decimal NumSPerLUnit = 0;
            decimal LastCount = 0;
            decimal NumPer = 0;
            decimal ReturnDecimal = 0;

            if (SItemIn > 0)
            {
                // Reads the parent row's Number, used later as the multiplier for sub-rows.
                SellDDataRowArray = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = 0");
                if (SellDDataRowArray.Length != 0)
                {
                    NumPer = System.Convert.ToDecimal(SellDDataRowArray[0]["Number"]);
                }
            }
            SellDDataRowArray = SellDDataSet.Tables["SellD"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
            ReturnDecimal = 0;
            if (SellDDataRowArray.Length != 0)
            {
                Count = System.Convert.ToDecimal(SellDDataRowArray[0]["Number"]);
                NumSPerLUnit = System.Convert.ToDecimal(SellDDataRowArray[0]["NumSPerLUnit"]);
                LastCount = Count * NumSPerLUnit;
                // Formatting with the decimal-places string and parsing the text back rounds the
                // value to the configured number of decimals in the current culture. The same step
                // repeats after the parent multiplier.
                LastCount = System.Convert.ToDecimal(LastCount.ToString(myClass.GetDecimalPlacesFormatString()));
                if (SItemIn > 0)
                {
                    LastCount *= NumPer;
                    LastCount = System.Convert.ToDecimal(LastCount.ToString(myClass.GetDecimalPlacesFormatString()));
                }
                ReturnDecimal = LastCount;
            }
            return ReturnDecimal;
        }
		 
        /// <summary>
        /// Adds up Number over every expiry snapshot row for this Item and SItem. The result is 0
        /// when there are none. The SellDDataSet argument is not read.
        /// </summary>
        public decimal GetNumExpireInRowFromSellDDataSet(DataSet SellDDataSet, DataSet SellExpireDataSet, long ItemIn, long SItemIn)
        {
            decimal ReturnDecimal = 0;

            DataRow[] SellExpireDataRowArray = null;

            SellExpireDataRowArray = SellExpireDataSet.Tables["SellExpire"].Select("Item = " + ItemIn.ToString() + " AND SItem = " + SItemIn.ToString());
            for (int i = 0; i < SellExpireDataRowArray.Length; i++)
            {
                ReturnDecimal += System.Convert.ToDecimal(SellExpireDataRowArray[i]["Number"]);
            }
            return ReturnDecimal;
        }

        /// <summary>
        /// Returns true on success. On any exception it returns false and puts the exception
        /// message in ErrorMessage, and the form may be left partly filled. In modes 0 and 2 the
        /// remaining amount is simply the bill total. In modes 1 and 3 the earlier payments of
        /// m_lOldBuyNumber are loaded by PayType bit: 1 cash, 2 cheque, 4 transfer, 8 credit note
        /// and 32 advance. Each amount is subtracted from the bill total. For example, a total of
        /// 1000 with 300 cash and 200 by cheque leaves 500.
        /// </summary>
        private bool InitPayMoneyForm(fPayMoney PayMoneyForm, out string ErrorMessage)
        {
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            SqlDataReader myReader;
            // True means no error occurred. It is only set to false in the catch block.
            bool CompleteError = true;
            // Stays 0 and is only used to write a formatted zero into the five method labels.
            decimal TotalPrice = 0;
            decimal RemainPay;
            long PayType = 0;
            // Reused in every block to hold the column ordinal of the value being read.
            int i = 0;

            ErrorMessage = "";
            // An error while opening the connection is caught below like any other.
            try
            {
                myConnection.Open();
                PayMoneyForm.myClass = myClass;
                PayMoneyForm.lbSupplierName.Text = lbSupplierName.Text;
                PayMoneyForm.lbNumberOfBill.Text = "1";
                PayMoneyForm.lbTotalMoney.Text = lbTotalPrice.Text;
                PayMoneyForm.lbPaidMoney.Text = "0";
                PayMoneyForm.lbTotalRemainPay.Text = lbTotalPrice.Text;
                PayMoneyForm.lSupplierNumber = lSupplierNumber;
                // Each method total starts at zero. The label is overwritten only when its PayType
                // bit is set and its block runs.
                PayMoneyForm.lbCash.Text = TotalPrice.ToString(myClass.GetDecimalPlacesFormatString());
                PayMoneyForm.lbCheque.Text = TotalPrice.ToString(myClass.GetDecimalPlacesFormatString());
                PayMoneyForm.lbTransfer.Text = TotalPrice.ToString(myClass.GetDecimalPlacesFormatString());
                PayMoneyForm.lbCreditNote.Text = TotalPrice.ToString(myClass.GetDecimalPlacesFormatString());
                PayMoneyForm.lbAdvanceCN.Text = TotalPrice.ToString(myClass.GetDecimalPlacesFormatString());

                PayMoneyForm.lLoginONumber = lLoginONumber;
                PayMoneyForm.lBranchNumber = myClass.BranchNumber;
                PayMoneyForm.iFromBuy = true;
                PayMoneyForm.lBuyNumber = m_lOldBuyNumber;
                // For any lMode other than 0 to 3, lbRemainPay is not set here.
                if (lMode == 0 || lMode == 2)
                {
                    PayMoneyForm.lbRemainPay.Text = lbTotalPrice.Text;
                }
                else if (lMode == 1 || lMode == 3)
                {

                    // The starting remainder is the total label's text parsed back to a decimal
                    // and rounded to the configured decimals.
                    RemainPay = System.Convert.ToDecimal(lbTotalPrice.Text);
                    RemainPay = System.Convert.ToDecimal(RemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                    // If no Buy row is found, PayType stays 0, no payment block runs, and the
                    // remainder equals the total.
                    myCommand.CommandText = "SELECT Buy.PayType " +
                        " FROM Buy" +
                        " WHERE Buy.BuyNumber = " + m_lOldBuyNumber.ToString() +
                        " AND Buy.BranchNumber = " + myClass.BranchNumber.ToString();
                    myReader = myCommand.ExecuteReader();
                    if (myReader.Read())
                    {
                        PayType = myReader.GetInt32(0);
                    }
                    myReader.Close();

                    // Cash block. The bits are tested independently, so several blocks can run for
                    // one bill.
                    if ((PayType & (long)1) == (long)1)
                    {
                        decimal CashPay = 0;
                        // Only detail lines with a null Status count, for this buy, branch and
                        // supplier. SUM returns NULL when nothing matches, and the IsDBNull check
                        // keeps the cash total at 0.
                        myCommand.CommandText = "SELECT SUM(CashPayD.PayMoney)" +
                            " FROM CashPayD" +
                            " LEFT OUTER JOIN CashPay ON CashPayD.BranchNumber = CashPay.BranchNumber AND CashPayD.ID = CashPay.ID" +
                            " WHERE CashPayD.BuyNumber = " + m_lOldBuyNumber.ToString() +
                            " AND CashPayD.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND CashPay.SupplierNumber = " + lSupplierNumber.ToString() +
                            " AND CashPayD.Status IS NULL";
                        myReader = myCommand.ExecuteReader();
                        if (myReader.Read())
                        {
                            if (!myReader.IsDBNull(0))
                            {
                                CashPay = myReader.GetDecimal(0);
                                CashPay = System.Convert.ToDecimal(CashPay.ToString(myClass.GetDecimalPlacesFormatString()));
                            }
                        }
                        myReader.Close();
                        PayMoneyForm.lbCash.Text = CashPay.ToString(myClass.GetDecimalPlacesFormatString());
                        RemainPay -= CashPay;

                        // The most recent cash pay date is taken with TOP 1 and descending order.
                        // dtCashPayDate keeps its previous value when no row is found.
                        myCommand.CommandText = "SELECT TOP 1 CashPay.PayDate" +
                            " FROM CashPayD" +
                            " LEFT OUTER JOIN CashPay ON CashPayD.BranchNumber = CashPay.BranchNumber AND CashPayD.ID = CashPay.ID" +
                            " WHERE CashPayD.BuyNumber = " + m_lOldBuyNumber.ToString() +
                            " AND CashPayD.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND CashPay.SupplierNumber = " + lSupplierNumber.ToString() +
                            " AND CashPayD.Status IS NULL" +
                            " ORDER BY CashPay.PayDate DESC";
                        myReader = myCommand.ExecuteReader();
                        if (myReader.Read())
                        {
                            if (!myReader.IsDBNull(0))
                            {
                                PayMoneyForm.dtCashPayDate = myReader.GetDateTime(0);
                            }
                        }
                        myReader.Close();
                    }
					// Cheque block. The row variables are declared outside the read loop, so a
					// NULL column keeps the previous row's value. BFIBranchName, AccountNumber and
					// AccountName are the exception, since they are reset to empty strings.
					if ((PayType & (long)2) == (long)2)
                    {
                        long ID = 0, BFINumber = 0;
                        string BFIName = "";
                        decimal MoneyPay = 0;
                        string ChequeNumber = "";
                        decimal ChequeMoney = 0;
                        DateTime ChequeDate = DateTime.Now;
                        string BFIBranchName = "";
                        string PayName = "";
                        long BranchNumber = 0;
                        DateTime PayDate = DateTime.Now;
                        string AccountNumber = "";
                        string AccountName = "";

                        decimal SumChequePay = 0;
                        DataRow ChequeDataRow = null;

                        // Joins each applied cheque line to its cheque and bank. The filters match
                        // the cash query, and ordering by creation time sets the grid order.
                        myCommand.CommandText = "SELECT CPayDetail.Money,CPayDetail.CPayNumber AS 'ID',CPayDetail.BranchNumber,CPay.BFINumber,BFI.Name AS 'BFIName',RTRIM(CPay.ChequeNumber) AS 'ChequeNumber',CPay.ChequeMoney,CPay.ChequeDate,RTRIM(CPay.BFIBranchName) AS 'BFIBranchName',RTRIM(CPay.AccountNumber) AS 'AccountNumber',RTRIM(CPay.AccountName) AS 'AccountName',RTRIM(CPay.PayName) AS 'PayName',CPay.PayDate " +
                            " FROM CPayDetail" +
                            " LEFT OUTER JOIN CPay ON CPay.CPayNumber = CPayDetail.CPayNumber AND CPay.BranchNumber = CPayDetail.BranchNumber" +
                            " LEFT OUTER JOIN BFI ON BFI.BFINumber = CPay.BFINumber " +
                            " WHERE CPayDetail.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND CPayDetail.BuyNumber = " + m_lOldBuyNumber.ToString() +
                            " AND CPay.SupplierNumber = " + lSupplierNumber.ToString() +
                            " AND CPayDetail.Status IS NULL" +
                            " ORDER BY CPay.CTime ASC ";
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            i = myReader.GetOrdinal("Money");
                            if (!myReader.IsDBNull(i))
                            {
                                MoneyPay = myReader.GetDecimal(i);
                            }

                            i = myReader.GetOrdinal("ID");
                            if (!myReader.IsDBNull(i))
                            {
                                ID = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("BranchNumber");
                            if (!myReader.IsDBNull(i))
                            {
                                BranchNumber = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("BFINumber");
                            if (!myReader.IsDBNull(i))
                            {
                                BFINumber = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("BFIName");
                            if (!myReader.IsDBNull(i))
                            {
                                BFIName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("ChequeNumber");
                            if (!myReader.IsDBNull(i))
                            {
                                ChequeNumber = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("ChequeMoney");
                            if (!myReader.IsDBNull(i))
                            {
                                ChequeMoney = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("ChequeDate");
                            if (!myReader.IsDBNull(i))
                            {
                                ChequeDate = myReader.GetDateTime(i);
                            }
                            i = myReader.GetOrdinal("BFIBranchName");
                            if (!myReader.IsDBNull(i))
                            {
                                BFIBranchName = myReader.GetString(i).TrimEnd();
                            }
                            else
                            {
                                BFIBranchName = "";
                            }
                            i = myReader.GetOrdinal("AccountNumber");
                            if (!myReader.IsDBNull(i))
                            {
                                AccountNumber = myReader.GetString(i).TrimEnd();
                            }
                            else
                            {
                                AccountNumber = "";
                            }
                            i = myReader.GetOrdinal("AccountName");
                            if (!myReader.IsDBNull(i))
                            {
                                AccountName = myReader.GetString(i).TrimEnd();
                            }
                            else
                            {
                                AccountName = "";
                            }
                            i = myReader.GetOrdinal("PayName");
                            if (!myReader.IsDBNull(i))
                            {
                                PayName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("PayDate");
                            if (!myReader.IsDBNull(i))
                            {
                                PayDate = myReader.GetDateTime(i);
                            }

                            // Each result row becomes a row in the form's Cheque table. That table
                            // must already exist with these columns.
                            ChequeDataRow = PayMoneyForm.ChequeDataSet.Tables["Cheque"].NewRow();
                            ChequeDataRow["MoneyPay"] = MoneyPay;
                            ChequeDataRow["ID"] = ID;
                            ChequeDataRow["BranchNumber"] = BranchNumber;
                            ChequeDataRow["BFINumber"] = BFINumber;
                            ChequeDataRow["BFIName"] = BFIName;
                            ChequeDataRow["ChequeNumber"] = ChequeNumber;
                            ChequeDataRow["ChequeMoney"] = ChequeMoney;
                            ChequeDataRow["ChequeDate"] = ChequeDate;
                            ChequeDataRow["BFIBranchName"] = BFIBranchName;
                            ChequeDataRow["AccountNumber"] = AccountNumber;
                            ChequeDataRow["AccountName"] = AccountName;
                            ChequeDataRow["PayName"] = PayName;
                            ChequeDataRow["PayDate"] = PayDate;
                            PayMoneyForm.ChequeDataSet.Tables["Cheque"].Rows.Add(ChequeDataRow);
                            // The item-count label and the grid column sizes are refreshed after
                            // every added row, not just once at the end.
                            PayMoneyForm.lbNumberItemsCheque.Text = PayMoneyForm.ChequeDataSet.Tables["Cheque"].Rows.Count.ToString() + " รายการ";
                            PayMoneyForm.dtGCheque.AutoSizeColumns();

                            // The total adds up MoneyPay, the part applied to this bill, not the
                            // full ChequeMoney.
                            SumChequePay += MoneyPay;
                        }
                        myReader.Close();
                        // Rounds the total to the configured decimals before it is shown and
                        // subtracted.
                        SumChequePay = System.Convert.ToDecimal(SumChequePay.ToString(myClass.GetDecimalPlacesFormatString()));
                        PayMoneyForm.lbCheque.Text = SumChequePay.ToString(myClass.GetDecimalPlacesFormatString());
                        RemainPay -= SumChequePay;
                    }

                    // Transfer block. It uses the same reading pattern as the cheque block, and a
                    // NULL column again keeps the previous row's value.
                    if ((PayType & (long)4) == (long)4)
                    {
                        decimal PayMoney = 0;
                        long AccountID = 0;
                        string FromBankName = "";
                        string FromAccountNumber = "";
                        string FromAccountName = "";
                        string FromBFIBranchName = "";
                        string FromAccountType = "";
                        long ToBFINumber = 0;
                        string ToBFIName = "";
                        string ToAccountNumber = "";
                        string ToAccountName = "";
                        long ToAccountType = 0;
                        string ToBFIBranchName = "";
                        decimal TransferMoney = 0;
                        decimal BankCharge = 0;
                        DateTime PayDate = DateTime.Now;

                        decimal SumTransferPay = 0;
                        DataRow TransferDataRow = null;

                        // BFI is joined twice, under two aliases, to get both the source bank name
                        // through the bank account and the target bank name through ToBFINumber.
                        myCommand.CommandText = "SELECT TransferPayD.PayMoney,TransferPay.BankAccountID AS 'AccountID',RTRIM(FromBFI.Name) AS 'FromBankName',RTRIM(BankAccount.AccountNumber) AS 'FromAccountNumber',RTRIM(BankAccount.AccountName) AS 'FromAccountName',RTRIM(BankAccount.BFIBranchName) AS 'FromBFIBranchName',BankAccount.AccountType AS 'FromAccountType',TransferPay.ToBFINumber,RTRIM(ToBFI.Name) AS 'ToBFIName',RTRIM(TransferPay.ToAccountNumber) AS 'ToAccountNumber',RTRIM(TransferPay.ToAccountName) AS 'ToAccountName',TransferPay.ToAccountType,RTRIM(TransferPay.ToBFIBranchName) AS 'ToBFIBranchName',TransferPay.TransferMoney,TransferPay.BankCharge,TransferPay.PayDate " +
                            " FROM TransferPayD" +
                            " LEFT OUTER JOIN TransferPay ON TransferPay.ID = TransferPayD.ID AND TransferPay.BranchNumber = TransferPayD.BranchNumber" +
                            " LEFT OUTER JOIN BankAccount ON TransferPay.BankAccountID = BankAccount.ID" +
                            " LEFT OUTER JOIN BFI FromBFI ON BankAccount.BFINumber = FromBFI.BFINumber" +
                            " LEFT OUTER JOIN BFI ToBFI ON TransferPay.ToBFINumber = ToBFI.BFINumber " +
                            " WHERE TransferPayD.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND TransferPayD.BuyNumber = " + m_lOldBuyNumber.ToString() +
                            " AND TransferPay.SupplierNumber = " + lSupplierNumber.ToString() +
                            " AND TransferPayD.Status IS NULL" +
                            " ORDER BY TransferPay.CTime ASC ";
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            i = myReader.GetOrdinal("PayMoney");
                            if (!myReader.IsDBNull(i))
                            {
                                PayMoney = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("AccountID");
                            if (!myReader.IsDBNull(i))
                            {
                                AccountID = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("FromBankName");
                            if (!myReader.IsDBNull(i))
                            {
                                FromBankName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("FromAccountNumber");
                            if (!myReader.IsDBNull(i))
                            {
                                FromAccountNumber = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("FromAccountName");
                            if (!myReader.IsDBNull(i))
                            {
                                FromAccountName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("FromBFIBranchName");
                            if (!myReader.IsDBNull(i))
                            {
                                FromBFIBranchName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("FromAccountType");
                            if (!myReader.IsDBNull(i))
                            {
                                // The stored source account type is used as an index into
                                // myClass.m_strBankAccountType, and the resulting text is shown. A
                                // value outside the array throws and makes the method return
                                // false. The target account type is kept as a number.
                                FromAccountType = myClass.m_strBankAccountType[myReader.GetInt32(i)];
                            }
                            i = myReader.GetOrdinal("ToBFINumber");
                            if (!myReader.IsDBNull(i))
                            {
                                ToBFINumber = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("ToBFIName");
                            if (!myReader.IsDBNull(i))
                            {
                                ToBFIName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("ToAccountNumber");
                            if (!myReader.IsDBNull(i))
                            {
                                ToAccountNumber = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("ToAccountName");
                            if (!myReader.IsDBNull(i))
                            {
                                ToAccountName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("ToAccountType");
                            if (!myReader.IsDBNull(i))
                            {
                                ToAccountType = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("ToBFIBranchName");
                            if (!myReader.IsDBNull(i))
                            {
                                ToBFIBranchName = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("TransferMoney");
                            if (!myReader.IsDBNull(i))
                            {
                                TransferMoney = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("BankCharge");
                            if (!myReader.IsDBNull(i))
                            {
                                BankCharge = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("PayDate");
                            if (!myReader.IsDBNull(i))
                            {
                                PayDate = myReader.GetDateTime(i);
                            }

                            TransferDataRow = PayMoneyForm.TransferDataSet.Tables["Transfer"].NewRow();
                            TransferDataRow["MoneyPay"] = PayMoney;
                            TransferDataRow["AccountID"] = AccountID;
                            TransferDataRow["FromBankName"] = FromBankName;
                            TransferDataRow["FromAccountNumber"] = FromAccountNumber;
                            TransferDataRow["FromAccountName"] = FromAccountName;
                            TransferDataRow["FromBFIBranchName"] = FromBFIBranchName;
                            TransferDataRow["FromAccountType"] = FromAccountType;
                            TransferDataRow["ToBFINumber"] = ToBFINumber;
                            TransferDataRow["ToBFIName"] = ToBFIName;
                            TransferDataRow["ToAccountNumber"] = ToAccountNumber;
                            TransferDataRow["ToAccountName"] = ToAccountName;
                            TransferDataRow["ToAccountType"] = ToAccountType;
                            TransferDataRow["ToBFIBranchName"] = ToBFIBranchName;
                            TransferDataRow["TransferMoney"] = TransferMoney;
                            TransferDataRow["BankCharge"] = BankCharge;
                            TransferDataRow["PayDate"] = PayDate;
                            PayMoneyForm.TransferDataSet.Tables["Transfer"].Rows.Add(TransferDataRow);
                            PayMoneyForm.lbNumberItemsTransfer.Text = PayMoneyForm.TransferDataSet.Tables["Transfer"].Rows.Count.ToString() + " รายการ";
                            PayMoneyForm.dtGTransfer.AutoSizeColumns();

                            // Only PayMoney counts toward the transfer total. TransferMoney and
                            // BankCharge are only shown in the grid.
                            SumTransferPay += PayMoney;
                        }
                        myReader.Close();
                        SumTransferPay = System.Convert.ToDecimal(SumTransferPay.ToString(myClass.GetDecimalPlacesFormatString()));
                        PayMoneyForm.lbTransfer.Text = SumTransferPay.ToString(myClass.GetDecimalPlacesFormatString());
                        RemainPay -= SumTransferPay;
                    }

                    // Credit note block, using the same pattern with one row per credit note
                    // applied to this bill.
                    if ((PayType & (long)8) == (long)8)
                    {
                        decimal MoneyPay = 0;
                        long ID = 0;
                        string BillNumber = "";
                        decimal TotalPrice2 = 0;
                        decimal ReturnMoney = 0;
                        decimal RemainMoney = 0;
                        DateTime DocDate = DateTime.Now;

                        decimal SumCreditNotePay = 0;
                        DataRow CreditNoteDataRow = null;

                        myCommand.CommandText = "SELECT CNSupplierPayD.PayMoney,CNSupplierPayD.ID,RTRIM(CNSupplier.BillNumber) AS 'BillNumber',CNSupplier.TotalPrice,CNSupplier.ReturnMoney,CNSupplier.DateTime AS 'DocDate' " +
                            " FROM CNSupplierPayD" +
                            " LEFT OUTER JOIN CNSupplier ON CNSupplier.ID = CNSupplierPayD.ID AND CNSupplier.BranchNumber = CNSupplierPayD.BranchNumber " +
                            " WHERE CNSupplierPayD.BranchNumber = " + myClass.BranchNumber.ToString() +
                            " AND CNSupplierPayD.BuyNumber = " + m_lOldBuyNumber.ToString() +
                            " AND CNSupplier.SupplierNumber = " + lSupplierNumber.ToString() +
                            " AND CNSupplierPayD.Status IS NULL" +
                            " ORDER BY CNSupplierPayD.CTime ASC ";
                        myReader = myCommand.ExecuteReader();
                        while (myReader.Read())
                        {
                            i = myReader.GetOrdinal("PayMoney");
                            if (!myReader.IsDBNull(i))
                            {
                                MoneyPay = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("ID");
                            if (!myReader.IsDBNull(i))
                            {
                                ID = myReader.GetInt32(i);
                            }
                            i = myReader.GetOrdinal("BillNumber");
                            if (!myReader.IsDBNull(i))
                            {
                                BillNumber = myReader.GetString(i).TrimEnd();
                            }
                            i = myReader.GetOrdinal("TotalPrice");
                            if (!myReader.IsDBNull(i))
                            {
                                TotalPrice2 = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("ReturnMoney");
                            if (!myReader.IsDBNull(i))
                            {
                                ReturnMoney = myReader.GetDecimal(i);
                            }
                            i = myReader.GetOrdinal("DocDate");
                            if (!myReader.IsDBNull(i))
                            {
                                DocDate = myReader.GetDateTime(i);
                            }

                            // ReturnMoney is reduced by the part used by this bill before
                            // RemainMoney is computed. For example, TotalPrice 1000, ReturnMoney
                            // 600 and MoneyPay 200 give ReturnMoney 400 and RemainMoney 600.
                            ReturnMoney -= MoneyPay;
                            RemainMoney = TotalPrice2 - ReturnMoney;

                            CreditNoteDataRow = PayMoneyForm.CreditNoteDataSet.Tables["CreditNote"].NewRow();
                            CreditNoteDataRow["MoneyPay"] = MoneyPay;
                            CreditNoteDataRow["ID"] = ID;
                            CreditNoteDataRow["BillNumber"] = BillNumber;
                            CreditNoteDataRow["TotalPrice"] = TotalPrice2;
                            CreditNoteDataRow["ReturnMoney"] = ReturnMoney;
                            CreditNoteDataRow["RemainMoney"] = RemainMoney;
                            CreditNoteDataRow["DocDate"] = DocDate;
                            PayMoneyForm.CreditNoteDataSet.Tables["CreditNote"].Rows.Add(CreditNoteDataRow);
                            PayMoneyForm.lbNumberItemsCreditNote.Text = PayMoneyForm.CreditNoteDataSet.Tables["CreditNote"].Rows.Count.ToString() + " รายการ";
                            PayMoneyForm.dtGCreditNote.AutoSizeColumns();

                            SumCreditNotePay += MoneyPay;
                        }
                        myReader.Close();
                        SumCreditNotePay = System.Convert.ToDecimal(SumCreditNotePay.ToString(myClass.GetDecimalPlacesFormatString()));
                        PayMoneyForm.lbCreditNote.Text = SumCreditNotePay.ToString(myClass.GetDecimalPlacesFormatString());
                        RemainPay -= SumCreditNotePay;
                    }
					// The advance block only runs when the supplier has not changed from
					// m_lOldSupplierNumber. Otherwise the advance label stays at zero and
					// m_dOldAdvanceCNPayMoney keeps whatever value it held.
					if ((PayType & (long)32) == (long)32)
                    {
                        if (m_lOldSupplierNumber == lSupplierNumber)
                        {
                            decimal SumMoneyOut = 0;
                            // The advance amount is the net of MoneyOut minus MoneyIn for this buy
                            // and branch, with no supplier filter. With no rows the SUM is NULL,
                            // so the amount stays 0.
                            myCommand.CommandText = "SELECT (SUM(SupplierACN.MoneyOut) - Sum(SupplierACN.MoneyIn)) AS 'SumMoneyOut' " +
                                " FROM SupplierACN" +
                                " WHERE SupplierACN.BuyNumber = " + (m_lOldBuyNumber).ToString() +
                                " AND SupplierACN.BuyBranchNumber = " + myClass.BranchNumber.ToString();
                            myReader = myCommand.ExecuteReader();
                            // Reset before reading so an earlier value is not carried over. The
                            // value read is passed to the payment form below.
                            m_dOldAdvanceCNPayMoney = 0;
                            if (myReader.Read())
                            {
                                i = myReader.GetOrdinal("SumMoneyOut");
                                if (!myReader.IsDBNull(i))
                                {
                                    SumMoneyOut = myReader.GetDecimal(i);
                                    m_dOldAdvanceCNPayMoney = SumMoneyOut;
                                }
                            }
                            myReader.Close();

                            SumMoneyOut = System.Convert.ToDecimal(SumMoneyOut.ToString(myClass.GetDecimalPlacesFormatString()));
                            PayMoneyForm.lbAdvanceCN.Text = SumMoneyOut.ToString(myClass.GetDecimalPlacesFormatString());
                            PayMoneyForm.m_dOldAdvanceCNPayMoney = m_dOldAdvanceCNPayMoney;
                            RemainPay -= SumMoneyOut;
                        }
                    }
                    // The remainder is shown with thousands separators. It goes negative when
                    // recorded payments exceed the total.
                    PayMoneyForm.lbRemainPay.Text = RemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                }
            }
            catch (Exception e)
            {
                CompleteError = false;
                ErrorMessage = e.Message;
            }
            // Runs after both success and failure, so the connection opened at the start is closed
            // on either path.
            myConnection.Close();

            return CompleteError;
        }
	}
}
