/*
 * Collects payment for one or more sale bills selected in the dtGSell grid and writes it to the
 * database. ReceiveClick first screens the selection: the branch and logged-in client, one
 * customer, each bill unpaid and not cancelled, and a closed repair job for OL bills when online.
 * It then opens the fReceiveMoney dialog with the summed totals. After the dialog returns OK it
 * re-reads every bill and aborts if anything changed. Inside one SqlTransaction it applies each
 * payment kind in a fixed order: cash, credit card, loan, cheque, transfer, credit note, money
 * card, advance. All kinds share one cursor over the selected bills, so money left from one kind
 * keeps paying the bill where the previous kind stopped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Printing;

namespace ZenviTra
{
    public partial class fSellDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs as a chain of guarded stages, each wrapped in a test of bCanContinue. The first
        /// stage that fails clears the flag and leaves its reason in sMessage, and every later
        /// stage is skipped. Nothing is written before the money dialog is confirmed. Every write
        /// after that goes through one transaction, so a failure midway is undone when the
        /// transaction is disposed. The method takes no arguments and returns nothing; its inputs
        /// are the grid selection, the myClass settings, lLoginONumber and the values the dialog
        /// leaves behind.
        /// </summary>
        private void ReceiveClick()
        {
            // rc indexes dtGSell.SelectedItems. It serves as the loop counter in both validation
            // passes and later as the shared bill cursor that every payment section advances. Its
            // value at the end of one section is the bill where the next section starts, so
            // sections must keep running in this order and must not reset it.
            int rc = 0;
            long lBranchNumber = 0;
            // Once this flag turns false nothing below sets it back to true. It both skips the
            // remaining stages and decides at the end whether sMessage is shown and whether the
            // transaction is committed or disposed.
            bool bCanContinue = true;
            // Running sums over all selected bills, filled during the first validation pass: the
            // remaining amount (TotalPrice - PaidMoney) and the total price. They are shown in the
            // dialog and later compared with a second pass taken after the dialog, to detect bills
            // that were changed while it was open.
            decimal dTotalRemainPay;
            decimal dTotalPrice;
            decimal dPaidMoney;

            dTotalRemainPay = 0;
            dTotalPrice = 0;
            dPaidMoney = 0;

            // One connection and one command serve every query in the method. The connection is
            // opened for the validation pass and closed before the dialog, then reopened for the
            // save pass. CommandText is overwritten before each execute, so whatever text was set
            // last is what runs.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand myCommand = myConnection.CreateCommand();
            // Stays null until BeginTransaction succeeds. The cleanup branch at the end tests it
            // for null before disposing, and it is set back to null after a commit so that branch
            // never touches a committed transaction.
            SqlTransaction myTrans = null;
            SqlDataReader myReader;

            string sCustomerName = "";
            long lCustomerNumber = 0;
            int iFieldNumber = 0;
            // dRemainPay holds the unpaid amount of the bill under the cursor. During saving it
            // carries over between payment sections. After a part payment it keeps the amount
            // still owed, so the next section continues on that same bill with the correct
            // balance.
            decimal dRemainPay = 0;
            string sMessage = "";
            string sBillNumber = "";
            string sRepairJobBillNumber = "";
            // Starts at -1, a value that fails the JobStatus test below, so a bill whose repair
            // job row has not been read yet is not let through by default.
            long lJobStatus = -1;
            // Set when at least one selected bill was opened from a client number other than the
            // logged-in one. It leads to a confirmation dialog rather than an error.
            bool bOfficeClientWarning = false;

            if (bCanContinue == true)
            {
                // An empty selection is rejected up front. Later code reads SelectedItems[0] for
                // the customer and sizes its per-bill arrays from the count, so it needs at least
                // one item.
                if (dtGSell.SelectedItems.Count <= 0)
                {
                    bCanContinue = false;
                    sMessage = "กรุณาเลือกรายการที่ต้องการ เก็บเงิน ก่อนกดปุ่ม Receive (เก็บเงิน)";
                }
            }

            if (bCanContinue == true)
            {
                // In offline mode only a single bill may be received at a time; selecting two or
                // more stops here with a message.
                if (myClass.m_bOffLineMode == true && dtGSell.SelectedItems.Count > 1)
                {
                    bCanContinue = false;
                    sMessage = "ใน Offline Mode ไม่สามารถเก็บเงินทีละหลายรายการได้ !";
                }
            }

            if (bCanContinue == true)
            {
                // Every selected bill must belong to the branch in use, because all later Sell
                // queries and updates filter on myClass.BranchNumber. A bill from another branch
                // would not be found or updated.
                lBranchNumber = myClass.BranchNumber;

                bOfficeClientWarning = false;
                // The loop condition also tests bCanContinue, so it stops at the first bill from
                // another branch. The client-number comparison runs only for bills that passed the
                // branch check.
                for (rc = 0; rc < dtGSell.SelectedItems.Count && bCanContinue == true; rc++)
                {
                    if (lBranchNumber != Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["BranchNumber"].Value))
                    {
                        bCanContinue = false;
                        sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ไม่ใช่รายการของสาขาที่ใช้งานอยู่!";
                    }

                    // Check the Current Client No. of the selected CashBill and the currently Log In Client No.
                    if (bCanContinue == true)
                    {
                        // A different ClientNumber is not an error. The loop keeps going and only
                        // raises bOfficeClientWarning, so one warning covers any number of such
                        // bills.
                        if (myClass.m_lClientNumber != Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["ClientNumber"].Value))
                        {
                            bOfficeClientWarning = true;
                        }
                    }
                }

                if (bCanContinue == true)
                {
                    if (bOfficeClientWarning == true)
                    {
                        // The warning text names the logged-in client number twice, and the
                        // buttons are relabelled Yes and No. Only the dialog result decides
                        // whether receiving goes on.
                        fWarningMessage fWarning = new fWarningMessage();
                        fWarning.lbHead.Text = "WARNING (คำเตือน)";
                        fWarning.lbMessage.Text = "ตอนนี้คุณได้ Log in เข้าเป็นเครื่องที่ " + myClass.m_lClientNumber.ToString() + "\nแต่กำลังจะเก็บเงินจากใบขายที่เปิดจากเครื่องอื่น\n\nการเก็บเงินจากใบขายของเครื่องอื่นจะทำให้ข้อมูลเงินสดที่กำลังจะได้รับมาเข้าอยู่ในเครื่องที่ " + myClass.m_lClientNumber.ToString() + "\n\nคุณต้องการที่จะทำการเก็บเงินต่อ แน่ใจหรือไม่ ?";
                        fWarning.btOK.Text = "Yes";
                        fWarning.btCancel.Text = "No";
                        fWarning.m_bDefaultButton = 2;

                        // Any result other than OK cancels quietly. bCanContinue turns false but
                        // sMessage stays empty, so no error box appears at the end of the method.
                        if (fWarning.ShowDialog() != DialogResult.OK)
                        {
                            bCanContinue = false;
                        }
                    }
                }
            }

            if (bCanContinue == true)
            {
                // The wait cursor and the open connection cover only the database validation pass;
                // both are reset after the loop, before the money dialog is shown.
                this.Cursor = Cursors.WaitCursor;
                myConnection.Open();

                // The first selected bill fixes the customer for the whole receipt. Every other
                // selected bill must carry the same CustomerNumber, because all payment records
                // below are written against this one lCustomerNumber.
                lCustomerNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CustomerNumber"].Value);
                sCustomerName = Convert.ToString(dtGSell.GetRow(dtGSell.SelectedItems[0].Position).Cells["CustomerName"].Value).TrimEnd();

                for (rc = 0; rc < dtGSell.SelectedItems.Count && bCanContinue == true; rc++)
                {
                    if (lCustomerNumber != Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["CustomerNumber"].Value))
                    {
                        bCanContinue = false;
                        sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก ไม่ใช่รายการของลูกค้าคนเดียวกัน!";
                    }

                    if (bCanContinue == true)
                    {
                        // Reads each selected bill fresh from Sell rather than using grid values.
                        // RemainPay is computed in SQL as TotalPrice - PaidMoney, and Status is
                        // fetched only so its NULL state can be tested. SellNumber is converted to
                        // int before it is placed in the query text.
                        myCommand.CommandText = "SELECT Sell.BillNumber,(Sell.TotalPrice - Sell.PaidMoney) AS 'RemainPay',Sell.TotalPrice AS 'TotalPrice',Sell.RepairJobBillNumber,Sell.Status FROM Sell WHERE Sell.BranchNumber = " + myClass.BranchNumber.ToString() + " AND Sell.SellNumber = " + Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value).ToString();

                        myReader = myCommand.ExecuteReader();
                        // If no Sell row matches, this bill adds nothing to the totals and none of
                        // the checks in this block run for it.
                        if (myReader.Read() == true)
                        {
                            iFieldNumber = myReader.GetOrdinal("BillNumber");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                sBillNumber = myReader.GetString(iFieldNumber).TrimEnd();
                            }
                            else
                            {
                                sBillNumber = "";
                            }

                            // dRemainPay is reset before reading, so a NULL RemainPay counts as
                            // zero and trips the already-paid check just below.
                            dRemainPay = 0;
                            iFieldNumber = myReader.GetOrdinal("RemainPay");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                dRemainPay = myReader.GetDecimal(iFieldNumber);
                                dTotalRemainPay += dRemainPay;
                            }

                            // A bill with nothing left to pay stops the whole receipt. For
                            // example, a bill with TotalPrice 500 and PaidMoney 500 has RemainPay
                            // 0 and is refused even when the other selected bills still owe money.
                            if (dRemainPay == 0)
                            {
                                bCanContinue = false;
                                sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก มีบางรายการที่ลูกค้าชำระเงินแล้ว!";
                            }

                            iFieldNumber = myReader.GetOrdinal("TotalPrice");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                // dTotalPrice sums the full prices whether or not they are partly
                                // paid. Together with dTotalRemainPay it later gives the amount
                                // already paid, which the dialog shows.
                                dTotalPrice += myReader.GetDecimal(iFieldNumber);
                            }

                            iFieldNumber = myReader.GetOrdinal("RepairJobBillNumber");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                sRepairJobBillNumber = myReader.GetString(iFieldNumber).TrimEnd();
                            }
                            else
                            {
                                sRepairJobBillNumber = "";
                            }

                            // Any non-NULL Status counts as cancelled; the value itself is never
                            // examined.
                            iFieldNumber = myReader.GetOrdinal("Status");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                bCanContinue = false;
                                sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก มีบางรายการที่ยกเลิกไปแล้ว!";
                            }
                        }
                        // Each reader is closed before the command runs its next query on the same
                        // connection.
                        myReader.Close();
                    }

                    if (bCanContinue == true)
                    {
                        // The repair-job check runs only online, and only for bills whose number
                        // starts with OL in any letter case and that name a repair job. Bill
                        // numbers shorter than two characters are skipped, so Substring(0, 2)
                        // cannot throw.
                        if (myClass.m_bOffLineMode == false)
                        {
                            if (sBillNumber.Length >= 2)
                            {
                                if (sBillNumber.Substring(0, 2).ToUpper() == "OL")
                                {
                                    if (sRepairJobBillNumber != "")
                                    {
                                        try
                                        {
                                            // The command object is shared, so its parameters are
                                            // cleared before and after this query. The repair-job
                                            // bill number is passed as @RepairJobBillNumber, while
                                            // the branch is concatenated into the text.
                                            myCommand.Parameters.Clear();
                                            myCommand.Parameters.AddWithValue("@RepairJobBillNumber", sRepairJobBillNumber);
                                            myCommand.CommandText = "SELECT RepairJob.JobStatus FROM RepairJob " +
                                            " WHERE RepairJob.BranchNumber = " + myClass.BranchNumber.ToString() +
                                            " AND RepairJob.BillNumber = @RepairJobBillNumber";

                                            myReader = myCommand.ExecuteReader();
                                            if (myReader.Read() == true)
                                            {
                                                // JobStatus is read with GetInt32 and no NULL check.
                                                // A NULL there throws, and the catch below turns
                                                // that into the error message.
                                                lJobStatus = myReader.GetInt32(0);
                                            }
                                            myReader.Close();
                                            myCommand.Parameters.Clear();

                                            // Only JobStatus 2 lets the bill through. Any other
                                            // value, including the starting -1, stops the receipt
                                            // with a message.
                                            if (lJobStatus != 2)
                                            {
                                                bCanContinue = false;
                                                sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก มีบางรายการ\n" +
                                                "ที่เป็นการขายจาก งานรับซ่อม (Repair Job) ในระบบ OffLine \n" +
                                                "และยังไม่ได้ปิด Job !\n";
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // Errors from the repair-job lookup become the message
                                            // text instead of escaping the method.
                                            bCanContinue = false;
                                            sMessage = e.Message;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The validation connection is closed here. It is reopened only if the user
                // confirms the money dialog, so no connection stays open while the dialog waits.
                myConnection.Close();

                this.Cursor = Cursors.Default;
            }
            if (bCanContinue == true)
            {
                // The dialog collects how the customer pays. Per-method totals come back in its
                // lb* labels, and detail rows come back in its data sets: cash currencies, credit
                // cards, loans, cheques, transfers, credit notes and money cards.
                fReceiveMoney fRM = new fReceiveMoney();

                long lCashNumber = 0;
                int i = 0;
                decimal dCashPrice;
                decimal dChequePrice;
                decimal dCreditCardPrice;
                decimal dLoanPrice;
                decimal dTransferPrice;
                decimal dCreditNotePrice;
                decimal dMCardPrice;
                decimal dAdvanceCNPrice;

                // Second-pass sums, compared with dTotalRemainPay and dTotalPrice after the dialog
                // closes, to see whether any bill was paid or edited while it was open.
                decimal dTotalRemainPayCheck = 0;
                decimal dTotalPriceCheck = 0;
                // dOldCash, dOldPaidMoney and lOldPayType hold the stored Cash, PaidMoney and
                // PayType of the bill under the cursor. Each section adds its share and writes
                // them back, so they are reloaded from Sell whenever the cursor moves to another
                // bill.
                decimal dOldCash = 0;
                decimal dOldPaidMoney = 0;
                long lOldPayType = 0;
                decimal dTemp;

                // TransactionRow is used only after commit, to patch rows of SellDataSet.
                DataRow TransactionRow;

                // To Keep some data to update DataSet at Grid
                int[] lRow = new int[dtGSell.SelectedItems.Count];
                // These arrays run parallel to lRow, indexed by position in SelectedItems: grid
                // row index, Paid flag, PaidMoney, Unpaid and PayType, all to be copied into
                // SellDataSet after commit. A later section that pays more on a bill overwrites
                // the same index, so the last section to touch a bill wins.
                long[] lPaid = new long[dtGSell.SelectedItems.Count];
                decimal[] dPaidMoneyCol = new decimal[dtGSell.SelectedItems.Count];
                decimal[] dUnpaidCol = new decimal[dtGSell.SelectedItems.Count];
                long[] lPayTypeCol = new long[dtGSell.SelectedItems.Count];

                // -1 marks a selected bill that no payment section reached. The post-commit loop
                // stops at the first such entry.
                for (int ii = 0; ii < dtGSell.SelectedItems.Count; ii++)
                {
                    lRow[ii] = -1;
                }

                fRM.lbCustomerName.Text = sCustomerName;
                fRM.lbNumberOfBill.Text = dtGSell.SelectedItems.Count.ToString();
                // Totals are shown with thousands separators. The paid amount is derived here; for
                // example, a total of 1,000 with 350 remaining shows 650 already paid.
                fRM.lbTotalMoney.Text = dTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                dPaidMoney = dTotalPrice - dTotalRemainPay;
                fRM.lbPaidMoney.Text = dPaidMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                fRM.lbTotalRemainPay.Text = dTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                fRM.lbRemainPay.Text = dTotalRemainPay.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                // The dialog is handed the same myClass instance and the login, branch and
                // customer numbers that the later writes use.
                fRM.myClass = this.myClass;
                fRM.lLoginONumber = lLoginONumber;
                fRM.lBranchNumber = lBranchNumber;
                fRM.lCustomerNumber = lCustomerNumber;
                // Every method label starts at zero in the plain format without separators. After
                // the dialog, each section reads its label back through CutComma and skips itself
                // when the amount is not above zero.
                dTemp = 0;
                fRM.lbCash.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbCreditCard.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbLoan.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbCheque.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbTransfer.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbCreditNote.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbMCard.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());
                fRM.lbAdvanceCN.Text = dTemp.ToString(myClass.GetDecimalPlacesFormatString());

                // Cancelling the dialog ends the method without any write and without a message,
                // because bCanContinue is still true.
                if (fRM.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Check Data again
                    myConnection.Open();
                    // The second pass repeats the Sell reads on the reopened connection, because
                    // the dialog may have stayed open a long time. A bill that was cancelled or
                    // fully paid meanwhile stops the save here.
                    for (rc = 0; rc < dtGSell.SelectedItems.Count && bCanContinue == true; rc++)
                    {
                        myCommand.CommandText = "SELECT (Sell.TotalPrice - Sell.PaidMoney) AS 'RemainPay',Sell.TotalPrice AS 'TotalPrice',Sell.Status FROM Sell WHERE BranchNumber = " + myClass.BranchNumber.ToString() +
                                                " AND SellNumber = " + Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value).ToString();
                        myReader = myCommand.ExecuteReader();
                        if (myReader.Read() == true)
                        {
                            dRemainPay = 0;
                            iFieldNumber = myReader.GetOrdinal("RemainPay");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                dRemainPay = myReader.GetDecimal(iFieldNumber);
                                dTotalRemainPayCheck += dRemainPay;
                            }

                            iFieldNumber = myReader.GetOrdinal("TotalPrice");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                dTotalPriceCheck += myReader.GetDecimal(iFieldNumber);
                            }

                            iFieldNumber = myReader.GetOrdinal("Status");
                            if (!myReader.IsDBNull(iFieldNumber))
                            {
                                bCanContinue = false;
                                sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก \nมีบางรายการที่ยกเลิกไปแล้ว ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!";
                            }

                            if (dRemainPay == 0)
                            {
                                bCanContinue = false;
                                sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือก \nมีบางรายการที่ลูกค้าชำระเงินแล้ว ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!";
                            }
                        }
                        myReader.Close();
                    }

                    // The sums are compared exactly. For example, if someone took 100 on one of
                    // the bills while the dialog was open, dTotalRemainPayCheck is 800 against 900
                    // and the save stops. The price comparison runs only when the remaining sums
                    // agree.
                    if (dTotalRemainPay != dTotalRemainPayCheck)
                    {
                        bCanContinue = false;
                        sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือกบางรายการ\nได้มีการแก้ไขบิล หรือ รับเงิน ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!";
                    }
                    else
                    {
                        if (dTotalPrice != dTotalPriceCheck)
                        {
                            bCanContinue = false;
                            sMessage = "ไม่สามารถดำเนินการต่อได้ เนื่องจากรายการที่เลือกบางรายการ\nได้มีการแก้ไขบิล ในขณะที่กำลังทำการรับเงิน Dialog นี้อยู่!";
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Before the transaction starts, the cursor is placed on the first
                            // selected bill. Its current RemainPay, Cash, PaidMoney and PayType
                            // are loaded; these seed dRemainPay and the dOld* values that the
                            // first section to run will update.
                            rc = 0;
                            lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                            dOldCash = 0;
                            dOldPaidMoney = 0;
                            lOldPayType = 0;
                            myCommand.CommandText = "SELECT (Sell.TotalPrice - Sell.PaidMoney) AS 'RemainPay',Sell.Cash,Sell.PaidMoney,Sell.PayType FROM Sell WHERE Sell.BranchNumber=" + myClass.BranchNumber.ToString() + " AND Sell.SellNumber=" + lCashNumber.ToString();
                            myReader = myCommand.ExecuteReader();
                            // A while loop over what is at most one row. If no row matches, the
                            // dOld* values stay at the zeros set just above.
                            while (myReader.Read() == true)
                            {
                                dRemainPay = 0;
                                iFieldNumber = myReader.GetOrdinal("RemainPay");
                                if (!myReader.IsDBNull(iFieldNumber))
                                {
                                    dRemainPay = myReader.GetDecimal(iFieldNumber);
                                }

                                dOldCash = 0;
                                iFieldNumber = myReader.GetOrdinal("Cash");
                                if (!myReader.IsDBNull(iFieldNumber))
                                {
                                    dOldCash = myReader.GetDecimal(iFieldNumber);
                                }

                                dOldPaidMoney = 0;
                                iFieldNumber = myReader.GetOrdinal("PaidMoney");
                                if (!myReader.IsDBNull(iFieldNumber))
                                {
                                    dOldPaidMoney = myReader.GetDecimal(iFieldNumber);
                                }

                                lOldPayType = 0;
                                iFieldNumber = myReader.GetOrdinal("PayType");
                                if (!myReader.IsDBNull(iFieldNumber))
                                {
                                    lOldPayType = myReader.GetInt32(iFieldNumber);
                                }
                            }
                            myReader.Close();
                        }
                        catch (Exception e)
                        {
                            // A failure while loading the first bill becomes the message and
                            // prevents the transaction from starting.
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Every write from here on runs in this transaction. The command's
                            // Transaction property must be set, because SqlClient refuses to run a
                            // command on a connection with a pending local transaction unless the
                            // command carries it.
                            myTrans = myConnection.BeginTransaction();
                            myCommand.Transaction = myTrans;
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // The label total decides whether the cash section runs at all. The
                            // drawer entry itself takes its net, received and change amounts from
                            // the dialog's dCashPrice, dCashReceiveMoney and dCashChangeMoney
                            // fields.
                            dCashPrice = Convert.ToDecimal(myClass.CutComma(fRM.lbCash.Text));
                            if (dCashPrice > 0)
                            {
                                long lLastTransNo = 0;
                                decimal dNetAmount = fRM.dCashPrice;
                                decimal dReceivedAmount = fRM.dCashReceiveMoney;
                                decimal dRejectedAmount = fRM.dCashChangeMoney;
                                DateTime dDateTime = DateTime.Now;
                                decimal dTDAmount = 0;

                                // Finds the newest drawer entry for this branch and logged-in
                                // client to continue its numbering and running balance. For
                                // example, a last DrawerNumber of 41 with Balance 1,000 and cash
                                // of 250 gives a new entry 42 with Balance 1,250. With no entry
                                // yet, the first number is 1 and the balance equals the cash.
                                myCommand.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber=" + myClass.BranchNumber.ToString() +
                                                " AND Drawer.ClientNumber=" + myClass.m_lClientNumber.ToString() +
                                                " ORDER BY DrawerNumber DESC";
                                myReader = myCommand.ExecuteReader();
                                lLastTransNo = 0;
                                dTDAmount = 0;
                                if (myReader.Read() == true)
                                {
                                    lLastTransNo = myReader.GetInt32(0);
                                    dTDAmount = myReader.GetDecimal(1);
                                }
                                myReader.Close();
                                lLastTransNo++;
                                dTDAmount += dCashPrice;

                                // OpenType 1 and MoneyOut 0 are fixed values here. MoneyIn is the
                                // cash label text with commas removed. Price, CashReceive and
                                // CashReturn come from the dialog fields, formatted to the
                                // configured decimals. The login number fills both CONumber and
                                // UONumber, and GetDate() on the server supplies DateTime, CTime
                                // and UTime.
                                myCommand.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,CustomerNumber,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) " +
                                    " VALUES(" + myClass.BranchNumber.ToString() + "," + myClass.m_lClientNumber.ToString() + "," + lLastTransNo.ToString() +
                                    ",1," + lCustomerNumber.ToString() +
                                    "," + dNetAmount.ToString(myClass.GetDecimalPlacesFormatString()) +
                                    "," + dReceivedAmount.ToString(myClass.GetDecimalPlacesFormatString()) +
                                    "," + dRejectedAmount.ToString(myClass.GetDecimalPlacesFormatString()) +
                                    "," + myClass.CutComma(fRM.lbCash.Text) + ",0" +
                                    "," + dTDAmount.ToString(myClass.GetDecimalPlacesFormatString()) +
                                    ",GetDate()," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                myCommand.ExecuteNonQuery();

                                // Store Currency
                                DataSet currencyDataSet = fRM.DrawerCurrencyDataSet;

                                // Each row of the dialog's DrawerCurrency table becomes one
                                // DrawerCurrency record under the new drawer number. Its decimal
                                // values use the default ToString rather than the decimal-places
                                // format.
                                for (int j = 0; j < currencyDataSet.Tables["DrawerCurrency"].Rows.Count; j++)
                                {
                                    myCommand.CommandText = "INSERT INTO DrawerCurrency(BranchNumber,ClientNumber,DrawerNumber,CurrencyID,ExchangeRate,ForeignMoney,SystemMoney,CONumber,UONumber,CTime,UTime) " +
                                        " VALUES(" + myClass.BranchNumber.ToString() +
                                        "," + myClass.m_lClientNumber.ToString() +
                                        "," + lLastTransNo.ToString() +
                                        "," + Convert.ToInt32(currencyDataSet.Tables["DrawerCurrency"].Rows[j]["CurrencyID"]).ToString() +
                                        "," + Convert.ToDecimal(currencyDataSet.Tables["DrawerCurrency"].Rows[j]["ExchangeRate"]).ToString() +
                                        "," + Convert.ToDecimal(currencyDataSet.Tables["DrawerCurrency"].Rows[j]["ForeignMoney"]).ToString() +
                                        "," + Convert.ToDecimal(currencyDataSet.Tables["DrawerCurrency"].Rows[j]["SystemMoney"]).ToString() +
                                        "," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    myCommand.ExecuteNonQuery();
                                }

                                // Spreads the cash over the selected bills in order. Each pass
                                // either settles the bill under the cursor and moves rc on, or
                                // puts the rest of the cash on it as a part payment. For example,
                                // with bills owing 300 and 200 and cash of 400, the first pass
                                // pays 300, and the second pays 100 on the second bill, which
                                // still owes 100.
                                while (dCashPrice > 0)
                                {
                                    // The >= test means an exact match settles the bill. Cash of
                                    // 300 on a bill owing 300 takes this branch and sets Paid to
                                    // 1.
                                    if (dCashPrice >= dRemainPay)
                                    {
                                        // Cash is the only method that also adds to the bill's
                                        // Cash column. Each sum is passed back through the
                                        // decimal-places format and Convert.ToDecimal, so repeated
                                        // additions stay at the configured precision.
                                        dOldCash += dRemainPay;
                                        dOldCash = Convert.ToDecimal(dOldCash.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dOldPaidMoney += dRemainPay;
                                        dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Bit 1 is ORed into PayType, so bits set by earlier
                                        // payments on the bill are kept. For example, a stored
                                        // PayType of 8 becomes 9.
                                        lOldPayType = lOldPayType | 1;

                                        myCommand.CommandText = "UPDATE Sell SET Cash=" + dOldCash.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                ",PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                ",PayType=" + lOldPayType.ToString() +
                                                                ",Paid=1 " +
                                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                        myCommand.ExecuteNonQuery();

                                        // One DrawerDetail row per bill links the drawer entry to
                                        // the Sell row with the amount applied to it. In this
                                        // branch that amount is the bill's whole remaining amount.
                                        myCommand.CommandText = "INSERT INTO DrawerDetail(BranchNumber,ClientNumber,DrawerNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime)" +
                                            " VALUES(" + myClass.BranchNumber.ToString() +
                                            "," + myClass.m_lClientNumber.ToString() +
                                            "," + lLastTransNo.ToString() +
                                            "," + lCashNumber.ToString() +
                                            "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                            "," + lLoginONumber.ToString() +
                                            "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                        myCommand.ExecuteNonQuery();

                                        // These values are recorded at index rc before rc moves
                                        // on, so the grid update after commit shows this bill as
                                        // paid with nothing unpaid.
                                        lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                        lPaid[rc] = 1;
                                        dPaidMoneyCol[rc] = dOldPaidMoney;
                                        dUnpaidCol[rc] = 0;
                                        lPayTypeCol[rc] = lOldPayType;

                                        // The amount settled is taken off the cash and rounded the
                                        // same way, so a remainder such as 0.001 below the
                                        // configured precision does not keep the loop alive.
                                        dCashPrice = dCashPrice - dRemainPay;
                                        dCashPrice = Convert.ToDecimal(dCashPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dRemainPay = 0;
                                        rc += 1;
                                        // When rc reaches the end of the selection, dRemainPay
                                        // stays 0 and lCashNumber still names the last bill.
                                        if (rc < dtGSell.SelectedItems.Count)
                                        {
                                            // Bills ahead of the cursor have not been paid by any
                                            // earlier section, so the grid's Unpaid cell serves as
                                            // their remaining amount. Cash, PaidMoney and PayType
                                            // are re-read from Sell by column position without
                                            // NULL checks; a NULL there throws, and the catch
                                            // stops the save.
                                            dRemainPay = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["Unpaid"].Value);
                                            lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                            dOldCash = 0;
                                            dOldPaidMoney = 0;
                                            lOldPayType = 0;

                                            myCommand.CommandText = "SELECT Cash,PaidMoney,PayType FROM Sell WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myReader = myCommand.ExecuteReader();
                                            while (myReader.Read() == true)
                                            {
                                                dOldCash = myReader.GetDecimal(0);
                                                dOldPaidMoney = myReader.GetDecimal(1);
                                                lOldPayType = myReader.GetInt32(2);
                                            }
                                            myReader.Close();

                                        }
                                    }
                                    else
                                    {
                                        // Part payment: all remaining cash goes on the current
                                        // bill and Paid is left as it is. For example, a bill
                                        // owing 200 with 100 cash left keeps 100 owed in
                                        // dRemainPay. rc is not advanced, so the next section
                                        // starts on this same bill.
                                        dOldCash += dCashPrice;
                                        dOldCash = Convert.ToDecimal(dOldCash.ToString(myClass.GetDecimalPlacesFormatString()));

                                        dOldPaidMoney += dCashPrice;
                                        dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                        lOldPayType = lOldPayType | 1;

                                        myCommand.CommandText = "UPDATE Sell SET Cash=" + dOldCash.ToString() +
                                                                ",PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                ",PayType=" + lOldPayType.ToString() +
                                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                        myCommand.ExecuteNonQuery();

                                        myCommand.CommandText = "INSERT INTO DrawerDetail(BranchNumber,ClientNumber,DrawerNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime)" +
                                            " VALUES(" + myClass.BranchNumber.ToString() +
                                            "," + myClass.m_lClientNumber.ToString() +
                                            "," + lLastTransNo.ToString() +
                                            "," + lCashNumber.ToString() +
                                            "," + dCashPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                            "," + lLoginONumber.ToString() +
                                            "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                        myCommand.ExecuteNonQuery();

                                        dRemainPay -= dCashPrice;
                                        dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                        // Recorded with Paid 0 and the new unpaid amount. A later
                                        // section that pays this same bill overwrites these
                                        // entries.
                                        lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                        lPaid[rc] = 0;
                                        dPaidMoneyCol[rc] = dOldPaidMoney;
                                        dUnpaidCol[rc] = dRemainPay;
                                        lPayTypeCol[rc] = lOldPayType;

                                        // Setting the cash to zero ends the while loop.
                                        dCashPrice = 0;
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // Any database error in the cash section becomes the message, and the
                            // transaction is later disposed without a commit.
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // The credit-card label total only gates the section. Inside the loop
                            // dCreditCardPrice is replaced by each card row's MoneyReceive, so the
                            // amount applied is the sum of the rows, not the label.
                            dCreditCardPrice = Convert.ToDecimal(myClass.CutComma(fRM.lbCreditCard.Text));
                            if (dCreditCardPrice > 0)
                            {
                                long lCCardNumber = 0;
                                DataRow row = null;
                                long lBFINumber = 0;
                                string sCCardID = "";
                                decimal dPullMoney;
                                decimal dPCharge;
                                decimal dVCharge;
                                string sExpire = "";
                                DateTime dDateTime = DateTime.Now;

                                // Rows are visited in the dialog grid's display order.
                                // GetRow(i).RowIndex maps each one to its row in CCardDataSet, so
                                // a sorted grid still reads the matching data.
                                for (i = 0; i < fRM.dtGCCard.RowCount; i++)
                                {
                                    row = fRM.CCardDataSet.Tables["CCard"].Rows[fRM.dtGCCard.GetRow(i).RowIndex];
                                    dCreditCardPrice = Convert.ToDecimal(row["MoneyReceive"]);
                                    lBFINumber = Convert.ToInt32(row["BFINumber"]);
                                    sCCardID = Convert.ToString(row["CCardID"]).TrimEnd();
                                    dPullMoney = Convert.ToDecimal(row["PullMoney"]);
                                    dPCharge = Convert.ToDecimal(row["PCharge"]);
                                    dVCharge = Convert.ToDecimal(row["VCharge"]);
                                    sExpire = Convert.ToString(row["Expire"]).TrimEnd();
                                    dDateTime = Convert.ToDateTime(row["ReceiveDate"]);

                                    // New card numbers continue from the branch's highest
                                    // CCardNumber. MAX returns a single NULL when the branch has
                                    // no rows, which leaves the number at 1. Inside the
                                    // transaction, each row sees the numbers inserted by the rows
                                    // before it.
                                    myCommand.CommandText = "SELECT MAX(CCardNumber) FROM CCard WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                                    myReader = myCommand.ExecuteReader();

                                    lCCardNumber = 1;

                                    while (myReader.Read())
                                    {
                                        if (!myReader.IsDBNull(0))
                                        {
                                            lCCardNumber = 1 + myReader.GetInt32(0);
                                        }
                                    }
                                    myReader.Close();

                                    // The card ID and the expiry text go in as parameters. The
                                    // numbers and a month-day-year date string are concatenated
                                    // into the text. The parameters are cleared after the insert
                                    // so the next commands start without them.
                                    myCommand.Parameters.Clear();
                                    myCommand.Parameters.AddWithValue("@CCardID", sCCardID);
                                    myCommand.Parameters.AddWithValue("@Expire", sExpire);
                                    myCommand.CommandText = "INSERT INTO CCard(BranchNumber,CCardNumber,BFINumber,CustomerNumber,Money,CCardID,PullMoney,PCharge,VCharge,Expire,DateTime,CONumber,UONumber,CTime,UTime)" +
                                        "VALUES(" + myClass.BranchNumber.ToString() + "," + lCCardNumber.ToString() + "," + lBFINumber.ToString() + "," + lCustomerNumber.ToString() +
                                        "," + dCreditCardPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        ",@CCardID" +
                                        "," + dPullMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + dPCharge.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + dVCharge.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        ",@Expire,'" +
                                        dDateTime.Month + "-" + dDateTime.Day + "-" + dDateTime.Year + "'," +
                                        lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    myCommand.ExecuteNonQuery();
                                    myCommand.Parameters.Clear();

                                    // Same allocation as for cash, but bit 8 is ORed into PayType
                                    // and only PaidMoney changes. Each bill's share is logged in
                                    // CCardDetail under lCCardNumber. When there are several card
                                    // rows, each row's loop continues at the bill where the
                                    // previous row stopped.
                                    while (dCreditCardPrice > 0)
                                    {
                                        if (dCreditCardPrice >= dRemainPay)
                                        {
                                            dOldPaidMoney += dRemainPay;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 8;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    ",Paid=1 " +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 1;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = 0;
                                            lPayTypeCol[rc] = lOldPayType;

                                            myCommand.CommandText = "INSERT INTO CCardDetail(BranchNumber,CCardNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime)" +
                                                " VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lCCardNumber.ToString() +
                                                "," + lCashNumber.ToString() +
                                                "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();

                                            // For example, a card row of 500 over bills owing 300
                                            // and 400 settles the first bill, moves on, then puts
                                            // 200 on the second, which keeps 200 owed in
                                            // dRemainPay.
                                            dCreditCardPrice = dCreditCardPrice - dRemainPay;
                                            dCreditCardPrice = Convert.ToDecimal(dCreditCardPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dRemainPay = 0;
                                            rc += 1;
                                            if (rc < dtGSell.SelectedItems.Count)
                                            {
                                                // As in the cash section, the next bill's remaining
                                                // amount comes from the grid's Unpaid cell, and its
                                                // stored Cash, PaidMoney and PayType are reloaded
                                                // from Sell.
                                                dRemainPay = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["Unpaid"].Value);
                                                lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                dOldCash = 0;
                                                dOldPaidMoney = 0;
                                                lOldPayType = 0;

                                                myCommand.CommandText = "SELECT Cash,PaidMoney,PayType FROM Sell WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myReader = myCommand.ExecuteReader();
                                                while (myReader.Read() == true)
                                                {
                                                    dOldCash = myReader.GetDecimal(0);
                                                    dOldPaidMoney = myReader.GetDecimal(1);
                                                    lOldPayType = myReader.GetInt32(2);
                                                }
                                                myReader.Close();

                                            }
                                        }
                                        else
                                        {
                                            // Part payment from this card row: the rest of its
                                            // money goes on the current bill, and the cursor stays
                                            // there for the next row or section.
                                            dOldPaidMoney += dCreditCardPrice;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 8;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            dRemainPay -= dCreditCardPrice;
                                            dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 0;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = dRemainPay;
                                            lPayTypeCol[rc] = lOldPayType;

                                            myCommand.CommandText = "INSERT INTO CCardDetail(BranchNumber,CCardNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime)" +
                                                " VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lCCardNumber.ToString() +
                                                "," + lCashNumber.ToString() +
                                                "," + dCreditCardPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();
                                            dCreditCardPrice = 0;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure in any card row stops the save; card records already
                            // inserted are undone when the transaction is disposed.
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Same gate-then-rows pattern as the credit cards: the label total
                            // decides whether the section runs, and each loan row's MoneyReceive
                            // is what gets applied.
                            dLoanPrice = Convert.ToDecimal(myClass.CutComma(fRM.lbLoan.Text));
                            if (dLoanPrice > 0)
                            {
                                long lLoanNumber;
                                DataRow row = null;
                                long lBFINumber = 0;
                                decimal dLoanMoney;
                                decimal dInterest;
                                long lNumMonth = 0;
                                DateTime dDateTime = DateTime.Now;
                                long lLoanStatus = 0;

                                for (i = 0; i < fRM.dtGLoan.RowCount; i++)
                                {
                                    row = fRM.LoanDataSet.Tables["Loan"].Rows[fRM.dtGLoan.GetRow(i).RowIndex];
                                    dLoanPrice = Convert.ToDecimal(row["MoneyReceive"]);
                                    lBFINumber = Convert.ToInt32(row["BFINumber"]);
                                    dLoanMoney = Convert.ToDecimal(row["LoanMoney"]);
                                    dInterest = Convert.ToDecimal(row["Interest"]);
                                    lNumMonth = Convert.ToInt32(row["NumMonth"]);
                                    dDateTime = Convert.ToDateTime(row["ReceiveDate"]);
                                    lLoanStatus = Convert.ToInt32(row["LoanStatus"]);

                                    // Loan numbers continue from the branch's highest LoanNumber
                                    // and start at 1 when none exist yet.
                                    myCommand.CommandText = "SELECT MAX(LoanNumber) FROM Loan WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                                    myReader = myCommand.ExecuteReader();

                                    lLoanNumber = 1;

                                    while (myReader.Read())
                                    {
                                        if (!myReader.IsDBNull(0))
                                        {
                                            lLoanNumber = 1 + myReader.GetInt32(0);
                                        }
                                    }
                                    myReader.Close();

                                    // Stores the row's BFINumber, LoanMoney, Interest, NumMonth
                                    // and LoanStatus next to the amount applied. ReceiveDate is
                                    // written as a month-day-year string built from its parts.
                                    myCommand.CommandText = "INSERT INTO Loan(BranchNumber,LoanNumber,BFINumber,CustomerNumber,Money,LoanMoney,Interest,NumMonth,DateTime,LoanStatus,CONumber,UONumber,CTime,UTime)" +
                                        "VALUES(" + myClass.BranchNumber.ToString() + "," + lLoanNumber.ToString() + "," + lBFINumber.ToString() + "," + lCustomerNumber.ToString() +
                                        "," + dLoanPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + dLoanMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + dInterest.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        "," + lNumMonth.ToString() + ",'" +
                                        dDateTime.Month + "-" + dDateTime.Day + "-" + dDateTime.Year + "'," +
                                        lLoanStatus.ToString() + "," +
                                        lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    myCommand.ExecuteNonQuery();

                                    // Bit 16 marks loan payments in PayType. Each bill's share is
                                    // written to LoanDetail under the loan number just created.
                                    while (dLoanPrice > 0)
                                    {
                                        if (dLoanPrice >= dRemainPay)
                                        {
                                            dOldPaidMoney += dRemainPay;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 16;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    ",Paid=1 " +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 1;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = 0;
                                            lPayTypeCol[rc] = lOldPayType;

                                            myCommand.CommandText = "INSERT INTO LoanDetail(BranchNumber,LoanNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime)" +
                                                " VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lLoanNumber.ToString() +
                                                "," + lCashNumber.ToString() +
                                                "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();

                                            // The settled amount comes off the loan row and is
                                            // rounded, then the cursor moves to the next bill if
                                            // there is one.
                                            dLoanPrice = dLoanPrice - dRemainPay;
                                            dLoanPrice = Convert.ToDecimal(dLoanPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dRemainPay = 0;
                                            rc += 1;
                                            if (rc < dtGSell.SelectedItems.Count)
                                            {
                                                dRemainPay = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["Unpaid"].Value);
                                                lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                dOldCash = 0;
                                                dOldPaidMoney = 0;
                                                lOldPayType = 0;

                                                myCommand.CommandText = "SELECT Cash,PaidMoney,PayType FROM Sell WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myReader = myCommand.ExecuteReader();
                                                while (myReader.Read() == true)
                                                {
                                                    dOldCash = myReader.GetDecimal(0);
                                                    dOldPaidMoney = myReader.GetDecimal(1);
                                                    lOldPayType = myReader.GetInt32(2);
                                                }
                                                myReader.Close();

                                            }
                                        }
                                        else
                                        {
                                            // Part payment from the loan row: the bill keeps Paid
                                            // as it was, and dRemainPay keeps what is still owed
                                            // for the next row or section.
                                            dOldPaidMoney += dLoanPrice;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 16;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            dRemainPay -= dLoanPrice;
                                            dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 0;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = dRemainPay;
                                            lPayTypeCol[rc] = lOldPayType;

                                            myCommand.CommandText = "INSERT INTO LoanDetail(BranchNumber,LoanNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime)" +
                                                " VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lLoanNumber.ToString() +
                                                "," + lCashNumber.ToString() +
                                                "," + dLoanPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();
                                            dLoanPrice = 0;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Cheque rows are of two kinds. A row whose ID and BranchNumber are
                            // both 0 is a new cheque that is first recorded in CReceive. Any other
                            // row refers to an existing cheque whose unused money is applied. In
                            // both cases each row's MoneyReceive replaces the label total inside
                            // the loop.
                            dChequePrice = Convert.ToDecimal(myClass.CutComma(fRM.lbCheque.Text));
                            if (dChequePrice > 0)
                            {
                                long lID = 0;
                                long lChkBranchNumber = 0;
                                long lChkID = 0;
                                decimal dChkChequeMoney = 0;
                                DateTime dDate = DateTime.Now;
                                DataRow row = null;
                                decimal dUseMoney = 0;
                                string sChkBFIName = "";
                                string sChkChequeNumber = "";
                                decimal dLeftMoney = 0;

                                for (i = 0; i < fRM.dtGCheque.RowCount; i++)
                                {
                                    row = fRM.ChequeDataSet.Tables["Cheque"].Rows[fRM.dtGCheque.GetRow(i).RowIndex];
                                    lChkID = Convert.ToInt32(row["ID"]);
                                    lChkBranchNumber = Convert.ToInt32(row["BranchNumber"]);
                                    dChequePrice = Convert.ToDecimal(row["MoneyReceive"]);
                                    dDate = Convert.ToDateTime(row["PayDate"]);
                                    dChkChequeMoney = Convert.ToDecimal(row["ChequeMoney"]);
                                    sChkBFIName = Convert.ToString(row["BFIName"]).TrimEnd();
                                    sChkChequeNumber = Convert.ToString(row["ChequeNumber"]).TrimEnd();

                                    if (lChkID == 0 && lChkBranchNumber == 0)
                                    {
                                        lID = 0;
                                        // A new cheque gets the branch's highest CReceive ID plus
                                        // one. lID starts at 0, so an empty table yields 1.
                                        myCommand.CommandText = "SELECT MAX(ID) FROM CReceive WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                                        myReader = myCommand.ExecuteReader();
                                        while (myReader.Read() == true)
                                        {
                                            if (!myReader.IsDBNull(0))
                                            {
                                                lID = myReader.GetInt32(0);
                                            }
                                        }
                                        lID += 1;
                                        myReader.Close();

                                        // Text fields from the row go in as parameters. The stored
                                        // amount is the row's ChequeMoney rather than its
                                        // MoneyReceive, concatenated with default decimal
                                        // formatting, and the status comes from the row's
                                        // ChequeStatus.
                                        myCommand.Parameters.Clear();
                                        myCommand.Parameters.AddWithValue("@BFIBranchName", Convert.ToString(row["BFIBranchName"]).TrimEnd());
                                        myCommand.Parameters.AddWithValue("@ChequeNumber", Convert.ToString(row["ChequeNumber"]).TrimEnd());
                                        myCommand.Parameters.AddWithValue("@PayName", Convert.ToString(row["PayName"]).TrimEnd());
                                        myCommand.Parameters.AddWithValue("@OwnerName", Convert.ToString(row["OwnerName"]).TrimEnd());
                                        myCommand.Parameters.AddWithValue("@Comment", Convert.ToString(row["Comment"]).TrimEnd());
                                        myCommand.CommandText = "INSERT INTO CReceive(BranchNumber,ID,BFINumber,BFIBranchName,CustomerNumber,ChequeNumber,MoneyReceive,PayDate,PayName,OwnerName,ChequeStatus,Comment,CONumber,UONumber,CTime,UTime)" +
                                                "VALUES(" + myClass.BranchNumber.ToString() + "," + lID.ToString() + "," +
                                                Convert.ToInt32(row["BFINumber"]).ToString() +
                                                ",@BFIBranchName" +
                                                "," + lCustomerNumber.ToString() +
                                                ",@ChequeNumber" +
                                                "," + Convert.ToDecimal(row["ChequeMoney"]) +
                                                ",'" + dDate.Month + "-" + dDate.Day + "-" + dDate.Year + "'" +
                                                ",@PayName" +
                                                ",@OwnerName" +
                                                "," + Convert.ToInt32(row["ChequeStatus"]).ToString() +
                                                ",@Comment" +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                        myCommand.ExecuteNonQuery();
                                        myCommand.Parameters.Clear();

                                        // Bit 2 marks cheque payments. Each bill's share goes into
                                        // CReceiveD under the new cheque ID.
                                        while (dChequePrice > 0)
                                        {
                                            if (dChequePrice >= dRemainPay)
                                            {
                                                dOldPaidMoney += dRemainPay;
                                                dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                lOldPayType = lOldPayType | 2;

                                                myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                        ",PayType=" + lOldPayType.ToString() +
                                                                        ",Paid=1 " +
                                                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myCommand.ExecuteNonQuery();

                                                lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                lPaid[rc] = 1;
                                                dPaidMoneyCol[rc] = dOldPaidMoney;
                                                dUnpaidCol[rc] = 0;
                                                lPayTypeCol[rc] = lOldPayType;

                                                myCommand.CommandText = "INSERT INTO CReceiveD(BranchNumber,ID,SellNumber,MoneyReceive,CONumber,UONumber,CTime,UTime)" +
                                                    " VALUES(" + myClass.BranchNumber.ToString() +
                                                    "," + lID.ToString() +
                                                    "," + lCashNumber.ToString() +
                                                    "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                    "," + lLoginONumber.ToString() +
                                                    "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                                myCommand.ExecuteNonQuery();

                                                dChequePrice = dChequePrice - dRemainPay;
                                                dChequePrice = Convert.ToDecimal(dChequePrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                                dRemainPay = 0;
                                                rc += 1;
                                                if (rc < dtGSell.SelectedItems.Count)
                                                {
                                                    // Unlike the cash, card and loan sections, the
                                                    // cheque section reads the next bill's remaining
                                                    // amount from Sell as TotalPrice - PaidMoney,
                                                    // counting NULL values as zero.
                                                    lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                    dOldCash = 0;
                                                    dOldPaidMoney = 0;
                                                    lOldPayType = 0;

                                                    myCommand.CommandText = "SELECT (Sell.TotalPrice - Sell.PaidMoney) AS 'RemainPay',Sell.Cash,Sell.PaidMoney,Sell.PayType FROM Sell WHERE Sell.BranchNumber=" + myClass.BranchNumber.ToString() + " AND Sell.SellNumber=" + lCashNumber.ToString();
                                                    myReader = myCommand.ExecuteReader();
                                                    while (myReader.Read() == true)
                                                    {
                                                        dRemainPay = 0;
                                                        iFieldNumber = myReader.GetOrdinal("RemainPay");
                                                        if (!myReader.IsDBNull(iFieldNumber))
                                                        {
                                                            dRemainPay = myReader.GetDecimal(iFieldNumber);
                                                        }

                                                        dOldCash = 0;
                                                        iFieldNumber = myReader.GetOrdinal("Cash");
                                                        if (!myReader.IsDBNull(iFieldNumber))
                                                        {
                                                            dOldCash = myReader.GetDecimal(iFieldNumber);
                                                        }

                                                        dOldPaidMoney = 0;
                                                        iFieldNumber = myReader.GetOrdinal("PaidMoney");
                                                        if (!myReader.IsDBNull(iFieldNumber))
                                                        {
                                                            dOldPaidMoney = myReader.GetDecimal(iFieldNumber);
                                                        }

                                                        lOldPayType = 0;
                                                        iFieldNumber = myReader.GetOrdinal("PayType");
                                                        if (!myReader.IsDBNull(iFieldNumber))
                                                        {
                                                            lOldPayType = myReader.GetInt32(iFieldNumber);
                                                        }
                                                    }
                                                    myReader.Close();

                                                }
                                            }
                                            else
                                            {
                                                // Part payment from the cheque: the rest goes on the
                                                // current bill, and the cursor stays there.
                                                dOldPaidMoney += dChequePrice;
                                                dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                lOldPayType = lOldPayType | 2;

                                                myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                        ",PayType=" + lOldPayType.ToString() +
                                                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myCommand.ExecuteNonQuery();

                                                dRemainPay -= dChequePrice;
                                                dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                                lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                lPaid[rc] = 0;
                                                dPaidMoneyCol[rc] = dOldPaidMoney;
                                                dUnpaidCol[rc] = dRemainPay;
                                                lPayTypeCol[rc] = lOldPayType;

                                                myCommand.CommandText = "INSERT INTO CReceiveD(BranchNumber,ID,SellNumber,MoneyReceive,CONumber,UONumber,CTime,UTime)" +
                                                    " VALUES(" + myClass.BranchNumber.ToString() +
                                                    "," + lID.ToString() +
                                                    "," + lCashNumber.ToString() +
                                                    "," + dChequePrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                    "," + lLoginONumber.ToString() +
                                                    "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                                myCommand.ExecuteNonQuery();
                                                dChequePrice = 0;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For an existing cheque, sums what its CReceiveD rows
                                        // with NULL Status have already taken, using the cheque's
                                        // own branch and ID. SUM over no rows returns NULL, which
                                        // leaves dUseMoney at 0.
                                        myCommand.CommandText = "SELECT SUM(CReceiveD.MoneyReceive) AS 'MoneyUse' FROM CReceiveD WHERE " +
                                            " CReceiveD.BranchNumber = " + lChkBranchNumber.ToString() +
                                            " AND CReceiveD.ID = " + lChkID.ToString() + " AND CReceiveD.Status IS NULL";
                                        myReader = myCommand.ExecuteReader();
                                        dUseMoney = 0;
                                        if (myReader.Read() == true)
                                        {
                                            iFieldNumber = myReader.GetOrdinal("MoneyUse");
                                            if (!myReader.IsDBNull(iFieldNumber))
                                            {
                                                dUseMoney = myReader.GetDecimal(iFieldNumber);
                                            }
                                        }
                                        myReader.Close();

                                        // The same cheque may not be applied twice to the bill
                                        // under the cursor. An active CReceiveD row for this
                                        // cheque and bill stops the save with a message naming the
                                        // bank, the cheque number and the bill.
                                        myCommand.CommandText = "SELECT CReceiveD.MoneyReceive FROM CReceiveD WHERE " +
                                            " CReceiveD.BranchNumber = " + lChkBranchNumber.ToString() +
                                            " AND CReceiveD.ID = " + lChkID.ToString() +
                                            " AND CReceiveD.SellNumber = " + lCashNumber.ToString() +
                                            " AND CReceiveD.Status IS NULL";
                                        myReader = myCommand.ExecuteReader();
                                        if (myReader.HasRows)
                                        {
                                            bCanContinue = false;
                                            sMessage = "ไม่สามารถทำรายการได้\nเนื่องจากเช็คธนาคาร : " + sChkBFIName +
                                                "\nเลขที่เช็ค : " + sChkChequeNumber +
                                                "\nได้เคยใช้ชำระบิลขาย ID = " + lCashNumber.ToString() + "\nไปแล้ว ไม่สามารถนำมาชำระซ้ำได้ ยกเว้นต้องยกเลิก หรือ แก้ไขบิลนี้ก่อน.";
                                        }
                                        myReader.Close();

                                        if (bCanContinue == true)
                                        {
                                            // The row's amount must fit in what is left on the
                                            // cheque. For example, ChequeMoney of 10,000 with
                                            // 7,000 already used leaves 3,000: applying 2,500 goes
                                            // ahead, while applying 3,500 fails with a message
                                            // showing both amounts.
                                            dLeftMoney = dChkChequeMoney - dUseMoney;
                                            if (dLeftMoney >= dChequePrice)
                                            {
                                                // Same allocation as for a new cheque, but the
                                                // CReceiveD rows reference the existing cheque's ID
                                                // (lChkID) under the current branch, and no CReceive
                                                // row is inserted.
                                                while (dChequePrice > 0)
                                                {
                                                    if (dChequePrice >= dRemainPay)
                                                    {
                                                        dOldPaidMoney += dRemainPay;
                                                        dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                        lOldPayType = lOldPayType | 2;

                                                        myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                                ",PayType=" + lOldPayType.ToString() +
                                                                                ",Paid=1 " +
                                                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                        myCommand.ExecuteNonQuery();

                                                        lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                        lPaid[rc] = 1;
                                                        dPaidMoneyCol[rc] = dOldPaidMoney;
                                                        dUnpaidCol[rc] = 0;
                                                        lPayTypeCol[rc] = lOldPayType;

                                                        myCommand.CommandText = "INSERT INTO CReceiveD(BranchNumber,ID,SellNumber,MoneyReceive,CONumber,UONumber,CTime,UTime)" +
                                                            " VALUES(" + myClass.BranchNumber.ToString() +
                                                            "," + lChkID.ToString() +
                                                            "," + lCashNumber.ToString() +
                                                            "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                            "," + lLoginONumber.ToString() +
                                                            "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                                        myCommand.ExecuteNonQuery();

                                                        dChequePrice = dChequePrice - dRemainPay;
                                                        dChequePrice = Convert.ToDecimal(dChequePrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                                        dRemainPay = 0;
                                                        rc += 1;
                                                        if (rc < dtGSell.SelectedItems.Count)
                                                        {
                                                            lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                            dOldCash = 0;
                                                            dOldPaidMoney = 0;
                                                            lOldPayType = 0;

                                                            // The next bill is again read from Sell, with NULL
                                                            // values counted as zero.
                                                            myCommand.CommandText = "SELECT (Sell.TotalPrice - Sell.PaidMoney) AS 'RemainPay',Sell.Cash,Sell.PaidMoney,Sell.PayType FROM Sell WHERE Sell.BranchNumber=" + myClass.BranchNumber.ToString() + " AND Sell.SellNumber=" + lCashNumber.ToString();
                                                            myReader = myCommand.ExecuteReader();
                                                            while (myReader.Read() == true)
                                                            {
                                                                dRemainPay = 0;
                                                                iFieldNumber = myReader.GetOrdinal("RemainPay");
                                                                if (!myReader.IsDBNull(iFieldNumber))
                                                                {
                                                                    dRemainPay = myReader.GetDecimal(iFieldNumber);
                                                                }

                                                                dOldCash = 0;
                                                                iFieldNumber = myReader.GetOrdinal("Cash");
                                                                if (!myReader.IsDBNull(iFieldNumber))
                                                                {
                                                                    dOldCash = myReader.GetDecimal(iFieldNumber);
                                                                }

                                                                dOldPaidMoney = 0;
                                                                iFieldNumber = myReader.GetOrdinal("PaidMoney");
                                                                if (!myReader.IsDBNull(iFieldNumber))
                                                                {
                                                                    dOldPaidMoney = myReader.GetDecimal(iFieldNumber);
                                                                }

                                                                lOldPayType = 0;
                                                                iFieldNumber = myReader.GetOrdinal("PayType");
                                                                if (!myReader.IsDBNull(iFieldNumber))
                                                                {
                                                                    lOldPayType = myReader.GetInt32(iFieldNumber);
                                                                }
                                                            }
                                                            myReader.Close();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Part payment from the existing cheque; the
                                                        // remaining debt on this bill stays in dRemainPay.
                                                        dOldPaidMoney += dChequePrice;
                                                        dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                        lOldPayType = lOldPayType | 2;

                                                        myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                                ",PayType=" + lOldPayType.ToString() +
                                                                                " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                        myCommand.ExecuteNonQuery();

                                                        dRemainPay -= dChequePrice;
                                                        dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                                        lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                        lPaid[rc] = 0;
                                                        dPaidMoneyCol[rc] = dOldPaidMoney;
                                                        dUnpaidCol[rc] = dRemainPay;
                                                        lPayTypeCol[rc] = lOldPayType;

                                                        myCommand.CommandText = "INSERT INTO CReceiveD(BranchNumber,ID,SellNumber,MoneyReceive,CONumber,UONumber,CTime,UTime)" +
                                                            " VALUES(" + myClass.BranchNumber.ToString() +
                                                            "," + lChkID.ToString() +
                                                            "," + lCashNumber.ToString() +
                                                            "," + dChequePrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                            "," + lLoginONumber.ToString() +
                                                            "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                                        myCommand.ExecuteNonQuery();
                                                        dChequePrice = 0;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                bCanContinue = false;
                                                sMessage = "ไม่สามารถทำรายการได้\nเนื่องจากเช็คธนาคาร : " + sChkBFIName +
                                                    "\nเลขที่เช็ค : " + sChkChequeNumber +
                                                    "\nมีจำนวนเงินที่เหลือจากการเอาไปหักกับบิลขายอื่น = " + dLeftMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                    "\nแต่จำนวนเงินที่จะใช้หักในครั้งนี้ = " + dChequePrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                    "\nจำนวนเงินมีไม่พอที่จะหัก กรุณาเช็ครายการหักเงิน แล้วค่อยทำรายการใหม่อีกครั้ง.";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Transfers follow the same pattern: the label total gates the
                            // section, and each transfer row's MoneyReceive is applied.
                            dTransferPrice = Convert.ToDecimal(myClass.CutComma(fRM.lbTransfer.Text));
                            if (dTransferPrice > 0)
                            {
                                long lRun;
                                DataRow row = null;
                                decimal dTransferMoney = 0;
                                DateTime dDateTime = DateTime.Now;
                                long lAccountID = 0;

                                for (i = 0; i < fRM.dtGTransfer.RowCount; i++)
                                {
                                    row = fRM.TransferDataSet.Tables["Transfer"].Rows[fRM.dtGTransfer.GetRow(i).RowIndex];
                                    dTransferPrice = Convert.ToDecimal(row["MoneyReceive"]);
                                    lAccountID = Convert.ToInt32(row["AccountID"]);
                                    dTransferMoney = Convert.ToDecimal(row["TransferMoney"]);
                                    dDateTime = Convert.ToDateTime(row["ReceiveDate"]);

                                    // TransferReceive IDs continue from the branch maximum;
                                    // starting lRun at 1 covers an empty table.
                                    myCommand.CommandText = "SELECT MAX(ID) FROM TransferReceive WHERE BranchNumber = " + myClass.BranchNumber.ToString();
                                    myReader = myCommand.ExecuteReader();

                                    lRun = 1;

                                    while (myReader.Read())
                                    {
                                        if (!myReader.IsDBNull(0))
                                        {
                                            lRun = 1 + myReader.GetInt32(0);
                                        }
                                    }
                                    myReader.Close();

                                    // Unlike the other date columns, ReceiveDate here includes
                                    // hours, minutes and seconds after the month-day-year date.
                                    // The record stores the row's TransferMoney, while the amount
                                    // applied to bills and written to TransferReceiveD is
                                    // MoneyReceive.
                                    myCommand.CommandText = "INSERT INTO TransferReceive" +
                                        " (BranchNumber,ID,BankAccountID,CustomerNumber,TransferMoney,ReceiveDate,CONumber,UONumber,CTime,UTime)" +
                                        " VALUES(" + myClass.BranchNumber.ToString() +
                                        "," + lRun.ToString() +
                                        "," + lAccountID.ToString() +
                                        "," + lCustomerNumber.ToString() +
                                        "," + dTransferMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        ",'" + dDateTime.Month.ToString() +
                                        "-" + dDateTime.Day.ToString() +
                                        "-" + dDateTime.Year.ToString() +
                                        " " + dDateTime.Hour.ToString() +
                                        ":" + dDateTime.Minute.ToString() +
                                        ":" + dDateTime.Second.ToString() + "'," +
                                        lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                    myCommand.ExecuteNonQuery();

                                    // Bit 4 marks transfer payments. The next bill's remaining
                                    // amount comes from the grid, as in the cash section.
                                    while (dTransferPrice > 0)
                                    {
                                        if (dTransferPrice >= dRemainPay)
                                        {
                                            dOldPaidMoney += dRemainPay;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 4;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    ",Paid=1 " +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 1;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = 0;
                                            lPayTypeCol[rc] = lOldPayType;

                                            myCommand.CommandText = "INSERT INTO TransferReceiveD(BranchNumber,ID,SellNumber,ReceiveMoney,CONumber,UONumber,CTime,UTime)" +
                                                " VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lRun.ToString() +
                                                "," + lCashNumber.ToString() +
                                                "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();

                                            dTransferPrice = dTransferPrice - dRemainPay;
                                            dTransferPrice = Convert.ToDecimal(dTransferPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dRemainPay = 0;
                                            rc += 1;
                                            if (rc < dtGSell.SelectedItems.Count)
                                            {
                                                dRemainPay = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["Unpaid"].Value);
                                                lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                dOldCash = 0;
                                                dOldPaidMoney = 0;
                                                lOldPayType = 0;

                                                myCommand.CommandText = "SELECT Cash,PaidMoney,PayType FROM Sell WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myReader = myCommand.ExecuteReader();
                                                while (myReader.Read() == true)
                                                {
                                                    dOldCash = myReader.GetDecimal(0);
                                                    dOldPaidMoney = myReader.GetDecimal(1);
                                                    lOldPayType = myReader.GetInt32(2);
                                                }
                                                myReader.Close();

                                            }
                                        }
                                        else
                                        {
                                            // Part payment from the transfer row: the current bill
                                            // keeps the rest owed, and the cursor does not move.
                                            dOldPaidMoney += dTransferPrice;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 4;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            dRemainPay -= dTransferPrice;
                                            dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 0;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = dRemainPay;
                                            lPayTypeCol[rc] = lOldPayType;

                                            myCommand.CommandText = "INSERT INTO TransferReceiveD(BranchNumber,ID,SellNumber,ReceiveMoney,CONumber,UONumber,CTime,UTime)" +
                                                " VALUES(" + myClass.BranchNumber.ToString() +
                                                "," + lRun.ToString() +
                                                "," + lCashNumber.ToString() +
                                                "," + dTransferPrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                "," + lLoginONumber.ToString() +
                                                "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();
                                            dTransferPrice = 0;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Credit notes are existing CNCustomer records identified by the row's
                            // ID. Each one is re-read before use to catch changes made while the
                            // dialog was open.
                            dCreditNotePrice = Convert.ToDecimal(myClass.CutComma(fRM.lbCreditNote.Text));
                            if (dCreditNotePrice > 0)
                            {
                                long lRun = 0;
                                string sBillNumberRef = "";
                                DateTime dDateTime = DateTime.Now;
                                DataRow row = null;
                                decimal dCNTotalPrice = 0;
                                decimal dReturnMoney = 0;
                                decimal dRemainMoney = 0;
                                long lReturnFinish = 0;
                                long lCNCustomerStatus = 0;

                                for (i = 0; i < fRM.dtGCreditNote.RowCount; i++)
                                {
                                    row = fRM.CreditNoteDataSet.Tables["CreditNote"].Rows[fRM.dtGCreditNote.GetRow(i).RowIndex];
                                    dCreditNotePrice = Convert.ToDecimal(row["MoneyReceive"]);
                                    lRun = Convert.ToInt32(row["ID"]);
                                    sBillNumberRef = Convert.ToString(row["BillNumber"]).TrimEnd();
                                    dDateTime = Convert.ToDateTime(row["DocDate"]);

                                    // The outer for loop does not test bCanContinue, so once a row
                                    // has failed, each later row is skipped through this check.
                                    if (bCanContinue == true)
                                    {
                                        // RemainMoney is computed in SQL as TotalPrice -
                                        // ReturnMoney. If no row is found, ReturnMoney,
                                        // RemainMoney, the status and ReturnFinish stay at the
                                        // zeros set just above, so a positive amount then fails
                                        // the remaining-money check.
                                        myCommand.CommandText = "SELECT CNCustomer.TotalPrice,CNCustomer.ReturnMoney,(CNCustomer.TotalPrice - CNCustomer.ReturnMoney) AS 'RemainMoney',CNCustomer.ReturnFinish,CNCustomer.Status FROM CNCustomer WHERE " +
                                            " CNCustomer.BranchNumber = " + myClass.BranchNumber.ToString() +
                                            " AND CNCustomer.ID = " + lRun.ToString();
                                        myReader = myCommand.ExecuteReader();
                                        dReturnMoney = 0;
                                        dRemainMoney = 0;
                                        lCNCustomerStatus = 0;
                                        lReturnFinish = 0;

                                        if (myReader.Read() == true)
                                        {
                                            iFieldNumber = myReader.GetOrdinal("TotalPrice");
                                            dCNTotalPrice = myReader.GetDecimal(iFieldNumber);

                                            iFieldNumber = myReader.GetOrdinal("ReturnMoney");
                                            dReturnMoney = myReader.GetDecimal(iFieldNumber);

                                            iFieldNumber = myReader.GetOrdinal("RemainMoney");
                                            dRemainMoney = myReader.GetDecimal(iFieldNumber);

                                            iFieldNumber = myReader.GetOrdinal("ReturnFinish");
                                            lReturnFinish = myReader.GetInt32(iFieldNumber);

                                            iFieldNumber = myReader.GetOrdinal("Status");
                                            if (!myReader.IsDBNull(iFieldNumber))
                                            {
                                                lCNCustomerStatus = 1;
                                            }
                                        }
                                        myReader.Close();

                                        // Checks run in order: first a cancelled note (non-NULL
                                        // Status), then a note already used up (ReturnFinish 1),
                                        // then one without enough left. For example, TotalPrice
                                        // 1,000 with ReturnMoney 800 leaves 200, so applying 300
                                        // fails.
                                        if (lCNCustomerStatus == 1)
                                        {
                                            bCanContinue = false;
                                            sMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + lRun.ToString() +
                                                "\nเลขที่ใบกำกับใบลดหนี้ : " + sBillNumberRef + "\nวันที่เอกสารใบลดหนี้ : " +
                                                dDateTime.ToLongDateString() + "\nได้ถูกยกเลิกไปแล้ว ไม่สามารถนำมาใชัหักนี้ได้ !";
                                        }
                                        else
                                        {
                                            if (lReturnFinish == 1)
                                            {
                                                bCanContinue = false;
                                                sMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + lRun.ToString() + "\nเลขที่ใบกำกับใบลดหนี้ : " + sBillNumberRef +
                                                    "\nวันที่เอกสารใบลดหนี้ : " + dDateTime.ToLongDateString() + "\nได้ถูกใช้หักหนี้ไปหมดแล้ว !";
                                            }
                                            else
                                            {
                                                if (dRemainMoney < dCreditNotePrice)
                                                {
                                                    bCanContinue = false;
                                                    sMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : " + lRun.ToString() +
                                                        "\nเลขที่ใบกำกับใบลดหนี้ : " + sBillNumberRef +
                                                        "\nวันที่เอกสารใบลดหนี้ : " + dDateTime.ToLongDateString() +
                                                        "\nเหลือยอดเงินที่สามารถใช้หักหนี้ได้ = " + dRemainMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                        "\nแต่ยอดที่ป้อนหักหนี้ไว้ = " + dCreditNotePrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                                        "\nจำนวนเงินที่สามารถใช้หักหนี้ได้ไม่พอใช้หักหนี้ได้ตามที่ป้อนเอาไว้" +
                                                        "\nอาจเป็นเพราะระหว่างที่ป้อนข้อมูลอยู่นี้ มีการใช้ใบลดหนี้นี้ไปหักหนี้กับใบขายอื่นไปแล้ว !";
                                                }
                                            }
                                        }
                                    }

                                    if (bCanContinue == true)
                                    {
                                        // Unlike the other sections, this loop also stops on
                                        // bCanContinue, because each pass checks whether this
                                        // credit note is already linked to the bill under the
                                        // cursor.
                                        while (dCreditNotePrice > 0 && bCanContinue == true)
                                        {
                                            // An active CNCustomerReceiveD row (NULL Status) for
                                            // this note and bill means the note was already
                                            // applied to it, and the save stops.
                                            myCommand.CommandText = "SELECT CNCustomerReceiveD.ReceiveMoney FROM CNCustomerReceiveD " +
                                                " WHERE CNCustomerReceiveD.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                " AND CNCustomerReceiveD.ID = " + lRun.ToString() +
                                                " AND CNCustomerReceiveD.SellNumber = " + lCashNumber.ToString() +
                                                " AND CNCustomerReceiveD.Status IS NULL";
                                            myReader = myCommand.ExecuteReader();
                                            if (myReader.HasRows)
                                            {
                                                bCanContinue = false;
                                                sMessage = "ไม่สามารถทำรายการได้\nเนื่องใบลดหนี้ ID : "
                                                    + lRun.ToString() + "\nเลขที่ใบกำกับใบลดหนี้ : " + sBillNumberRef +
                                                    "\nวันที่เอกสารใบลดหนี้ : " + dDateTime.ToLongDateString() +
                                                    "\nเคยถูกใช้หักหนี้กับใบขาย ID : " + lCashNumber.ToString() + " ไปแล้ว !";
                                            }
                                            myReader.Close();

                                            if (bCanContinue == true)
                                            {
                                                if (dCreditNotePrice >= dRemainPay)
                                                {
                                                    dOldPaidMoney += dRemainPay;
                                                    dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    lOldPayType = lOldPayType | 32;

                                                    myCommand.CommandText = "UPDATE Sell SET PaidMoney = " + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                            ",PayType = " + lOldPayType.ToString() +
                                                                            ",Paid = 1 " +
                                                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                    myCommand.ExecuteNonQuery();

                                                    lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                    lPaid[rc] = 1;
                                                    dPaidMoneyCol[rc] = dOldPaidMoney;
                                                    dUnpaidCol[rc] = 0;
                                                    lPayTypeCol[rc] = lOldPayType;

                                                    // The link row is deleted before the insert, so only
                                                    // the newest link remains for this note and bill.
                                                    // The delete does not filter on Status, so it also
                                                    // removes rows that the check above ignored.
                                                    myCommand.CommandText = "DELETE FROM CNCustomerReceiveD WHERE " +
                                                        " CNCustomerReceiveD.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                        " AND CNCustomerReceiveD.ID = " + lRun.ToString() +
                                                        " AND CNCustomerReceiveD.SellNumber = " + lCashNumber.ToString();
                                                    myCommand.ExecuteNonQuery();

                                                    myCommand.CommandText = "INSERT INTO CNCustomerReceiveD(BranchNumber,ID,SellNumber,ReceiveMoney,CONumber,UONumber,CTime,UTime) " +
                                                        " VALUES(" + myClass.BranchNumber.ToString() +
                                                        "," + lRun.ToString() +
                                                        "," + lCashNumber.ToString() +
                                                        "," + dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                        "," + lLoginONumber.ToString() +
                                                        "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                                    myCommand.ExecuteNonQuery();

                                                    // ReturnMoney grows by the amount applied but never
                                                    // beyond TotalPrice, and reaching TotalPrice sets
                                                    // ReturnFinish. For example, a total of 500 with 300
                                                    // already returned and 200 applied gives 500 and
                                                    // ReturnFinish 1.
                                                    dReturnMoney += dRemainPay;
                                                    dReturnMoney = Convert.ToDecimal(dReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                                    if (dReturnMoney > dCNTotalPrice)
                                                    {
                                                        dReturnMoney = dCNTotalPrice;
                                                    }

                                                    if (dReturnMoney == dCNTotalPrice)
                                                    {
                                                        lReturnFinish = 1;
                                                    }

                                                    // The CNCustomer row is updated after every bill the
                                                    // note touches, so its ReturnMoney stays in step
                                                    // with the link rows written so far.
                                                    myCommand.CommandText = "UPDATE CNCustomer SET ReturnMoney = " + dReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                        ",ReturnFinish = " + lReturnFinish.ToString() + "WHERE " +
                                                        " CNCustomer.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                        " AND CNCustomer.ID = " + lRun.ToString();
                                                    myCommand.ExecuteNonQuery();

                                                    dCreditNotePrice = dCreditNotePrice - dRemainPay;
                                                    dCreditNotePrice = Convert.ToDecimal(dCreditNotePrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    dRemainPay = 0;
                                                    rc += 1;

                                                    if (rc < dtGSell.SelectedItems.Count)
                                                    {
                                                        lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                        // The next bill's remaining amount, PaidMoney and
                                                        // PayType come from Sell, with NULL values counted
                                                        // as zero.
                                                        myCommand.CommandText = "SELECT (Sell.TotalPrice - Sell.PaidMoney) AS 'RemainPay',Sell.PaidMoney,Sell.PayType FROM Sell WHERE Sell.BranchNumber=" + myClass.BranchNumber.ToString() + " AND Sell.SellNumber=" + lCashNumber.ToString();
                                                        myReader = myCommand.ExecuteReader();

                                                        dRemainPay = 0;
                                                        dOldPaidMoney = 0;
                                                        lOldPayType = 0;

                                                        if (myReader.Read() == true)
                                                        {
                                                            iFieldNumber = myReader.GetOrdinal("RemainPay");
                                                            if (!myReader.IsDBNull(iFieldNumber))
                                                            {
                                                                dRemainPay = myReader.GetDecimal(iFieldNumber);
                                                            }

                                                            iFieldNumber = myReader.GetOrdinal("PaidMoney");
                                                            if (!myReader.IsDBNull(iFieldNumber))
                                                            {
                                                                dOldPaidMoney = myReader.GetDecimal(iFieldNumber);
                                                            }

                                                            iFieldNumber = myReader.GetOrdinal("PayType");
                                                            if (!myReader.IsDBNull(iFieldNumber))
                                                            {
                                                                lOldPayType = myReader.GetInt32(iFieldNumber);
                                                            }
                                                        }
                                                        myReader.Close();
                                                    }
                                                }
                                                else
                                                {
                                                    // Partial use of the note: the rest of this row's
                                                    // amount goes on the current bill and is added to
                                                    // ReturnMoney, with the same cap and finish test.
                                                    dOldPaidMoney += dCreditNotePrice;
                                                    dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    lOldPayType = lOldPayType | 32;

                                                    myCommand.CommandText = "UPDATE Sell SET PaidMoney = " + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                            ",PayType = " + lOldPayType.ToString() +
                                                                            " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                    myCommand.ExecuteNonQuery();

                                                    dRemainPay = dRemainPay - dCreditNotePrice;
                                                    dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                                    lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                    lPaid[rc] = 0;
                                                    dPaidMoneyCol[rc] = dOldPaidMoney;
                                                    dUnpaidCol[rc] = dRemainPay;
                                                    lPayTypeCol[rc] = lOldPayType;

                                                    myCommand.CommandText = "DELETE FROM CNCustomerReceiveD WHERE " +
                                                        " CNCustomerReceiveD.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                        " AND CNCustomerReceiveD.ID = " + lRun.ToString() +
                                                        " AND CNCustomerReceiveD.SellNumber = " + lCashNumber.ToString();
                                                    myCommand.ExecuteNonQuery();

                                                    myCommand.CommandText = "INSERT INTO CNCustomerReceiveD(BranchNumber,ID,SellNumber,ReceiveMoney,CONumber,UONumber,CTime,UTime) " +
                                                        " VALUES(" + myClass.BranchNumber.ToString() +
                                                        "," + lRun.ToString() +
                                                        "," + lCashNumber.ToString() +
                                                        "," + dCreditNotePrice.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                        "," + lLoginONumber.ToString() +
                                                        "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                                                    myCommand.ExecuteNonQuery();

                                                    dReturnMoney += dCreditNotePrice;
                                                    dReturnMoney = Convert.ToDecimal(dReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()));
                                                    if (dReturnMoney > dCNTotalPrice)
                                                    {
                                                        dReturnMoney = dCNTotalPrice;
                                                    }

                                                    if (dReturnMoney == dCNTotalPrice)
                                                    {
                                                        lReturnFinish = 1;
                                                    }

                                                    myCommand.CommandText = "UPDATE CNCustomer SET ReturnMoney = " + dReturnMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                        ",ReturnFinish = " + lReturnFinish.ToString() + "WHERE " +
                                                        " CNCustomer.BranchNumber = " + myClass.BranchNumber.ToString() +
                                                        " AND CNCustomer.ID = " + lRun.ToString();
                                                    myCommand.ExecuteNonQuery();

                                                    dCreditNotePrice = 0;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Money-card section. The outer loop also stops once bCanContinue is
                            // false, so a card without enough balance halts the remaining card
                            // rows.
                            dMCardPrice = Convert.ToDecimal(myClass.CutComma(fRM.lbMCard.Text));
                            if (dMCardPrice > 0)
                            {
                                long lMCardID;
                                long lMCardStatementID;
                                DateTime dDateTime = DateTime.Now;
                                decimal dBalance;
                                DataRow row = null;

                                for (i = 0; i < fRM.dtGMCard.RowCount && bCanContinue == true; i++)
                                {
                                    row = fRM.MCardDataSet.Tables["MCard"].Rows[fRM.dtGMCard.GetRow(i).RowIndex];
                                    dMCardPrice = Convert.ToDecimal(row["MoneyReceive"]);
                                    lMCardID = Convert.ToInt32(row["MCardID"]);
                                    // The newest MCardStatement row for the card gives both the
                                    // running balance and the last statement ID. With no statement
                                    // rows, the balance is 0 and the first new ID is 1.
                                    myCommand.CommandText = "SELECT TOP 1 MCardStatement.ID,MCardStatement.Balance FROM MCardStatement WHERE MCardStatement.MCardID = " + lMCardID.ToString() +
                                                            " ORDER BY MCardStatement.ID DESC";
                                    myReader = myCommand.ExecuteReader();
                                    lMCardStatementID = 0;
                                    dBalance = 0;
                                    if (myReader.Read() == true)
                                    {
                                        lMCardStatementID = myReader.GetInt32(0);
                                        dBalance = myReader.GetDecimal(1);
                                    }
                                    myReader.Close();
                                    lMCardStatementID += 1;

                                    // A card whose balance fell below the requested amount while
                                    // the dialog was open stops the save. For example, a balance
                                    // of 400 against a request of 500 fails.
                                    if (dBalance < dMCardPrice)
                                    {
                                        bCanContinue = false;
                                        sMessage = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\nบัตรเงินสด ID = " + lMCardID.ToString() +
                                            "\nเงินที่จะใช้จากบัตรก่อนหน้าที่จะทำการบันทึก = " + dMCardPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nเงินในบัตรคงเหลือ = " + dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                            "\nเงินในบัตรน้อยกว่าเงินที่จะใช้จากบัตร !" +
                                            "\nอาจเป็นเพราะว่าระหว่างที่กำลังรอกดปุ่มบันทึก ได้มีการใช้บัตรใบนี้ไปชำระใบขายใบอื่นแล้ว !";
                                    }
                                    if (bCanContinue == true)
                                    {
                                        // Bit 128 marks money-card payments. Each pass writes one
                                        // statement row with the next ID, lowers dBalance by the
                                        // amount applied, then stores the new balance in MCard.
                                        while (dMCardPrice > 0)
                                        {
                                            if (dMCardPrice >= dRemainPay)
                                            {
                                                dOldPaidMoney += dRemainPay;
                                                dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                lOldPayType = lOldPayType | 128;

                                                myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                        ",PayType=" + lOldPayType.ToString() +
                                                                        ",Paid=1 " +
                                                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myCommand.ExecuteNonQuery();

                                                lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                lPaid[rc] = 1;
                                                dPaidMoneyCol[rc] = dOldPaidMoney;
                                                dUnpaidCol[rc] = 0;
                                                lPayTypeCol[rc] = lOldPayType;

                                                dBalance = dBalance - dRemainPay;

                                                // Type 1 and MoneyIn 0 are fixed. The ",0" literal
                                                // is followed directly by the branch digits, so
                                                // together they form the SellBranchNumber value; for
                                                // example, branch 3 gives 03, which SQL reads as 3.
                                                // MoneyOut is the amount taken for this bill, and
                                                // Balance is the card balance after it.
                                                myCommand.CommandText = "INSERT INTO " +
                                                    "MCardStatement(MCardID,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) " +
                                                    "VALUES(" + lMCardID.ToString() + "," +
                                                    lMCardStatementID.ToString() + ",1," +
                                                    lCashNumber.ToString() + ",0" +
                                                    myClass.BranchNumber.ToString() + ",0," +
                                                    dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                                                    dBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ",NULL," +
                                                    lLoginONumber.ToString() + "," + lLoginONumber.ToString() +
                                                    ",GetDate(),GetDate())";
                                                myCommand.ExecuteNonQuery();

                                                // For example, a balance of 1,000 and a card amount
                                                // of 600 over bills owing 300 and 500: the first
                                                // pass writes MoneyOut 300 with Balance 700, and the
                                                // second writes 300 with Balance 400 under the next
                                                // statement ID.
                                                dMCardPrice = dMCardPrice - dRemainPay;
                                                dMCardPrice = Convert.ToDecimal(dMCardPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                                dRemainPay = 0;
                                                rc += 1;
                                                if (rc < dtGSell.SelectedItems.Count)
                                                {
                                                    dRemainPay = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["Unpaid"].Value);
                                                    lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                    dOldCash = 0;
                                                    dOldPaidMoney = 0;
                                                    lOldPayType = 0;

                                                    myCommand.CommandText = "SELECT Cash,PaidMoney,PayType FROM Sell WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                    myReader = myCommand.ExecuteReader();
                                                    while (myReader.Read() == true)
                                                    {
                                                        dOldCash = myReader.GetDecimal(0);
                                                        dOldPaidMoney = myReader.GetDecimal(1);
                                                        lOldPayType = myReader.GetInt32(2);
                                                    }
                                                    myReader.Close();

                                                }
                                            }
                                            else
                                            {
                                                dOldPaidMoney += dMCardPrice;
                                                dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                                lOldPayType = lOldPayType | 128;

                                                myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                        ",PayType=" + lOldPayType.ToString() +
                                                                        " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myCommand.ExecuteNonQuery();

                                                dRemainPay -= dMCardPrice;
                                                dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));

                                                lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                                lPaid[rc] = 0;
                                                dPaidMoneyCol[rc] = dOldPaidMoney;
                                                dUnpaidCol[rc] = dRemainPay;
                                                lPayTypeCol[rc] = lOldPayType;

                                                dBalance = dBalance - dMCardPrice;

                                                myCommand.CommandText = "INSERT INTO " +
                                                    "MCardStatement(MCardID,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) " +
                                                    "VALUES(" + lMCardID.ToString() + "," +
                                                    lMCardStatementID.ToString() + ",1," +
                                                    lCashNumber.ToString() + ",0" +
                                                    myClass.BranchNumber.ToString() + ",0," +
                                                    dMCardPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                                                    dBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ",NULL," +
                                                    lLoginONumber.ToString() + "," + lLoginONumber.ToString() +
                                                    ",GetDate(),GetDate())";
                                                myCommand.ExecuteNonQuery();

                                                dMCardPrice = 0;
                                            }

                                            // MCard.Balance is rewritten after each pass and the
                                            // statement ID advanced, so consecutive bills paid
                                            // from one card get consecutive statement rows.
                                            myCommand.CommandText = "UPDATE MCard SET Balance = " + dBalance.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                " WHERE " +
                                                " MCard.MCardID = " + lMCardID.ToString();
                                            myCommand.ExecuteNonQuery();

                                            lMCardStatementID += 1;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    if (bCanContinue == true)
                    {
                        try
                        {
                            // Advance money is a per-customer balance kept in CustomerACN. There
                            // are no detail rows from the dialog; only the label total is applied,
                            // for lCustomerNumber.
                            dAdvanceCNPrice = Convert.ToDecimal(myClass.CutComma(fRM.lbAdvanceCN.Text));
                            if (dAdvanceCNPrice > 0)
                            {
                                long lCACNID;
                                decimal dBalance;

                                // The newest CustomerACN row for the customer supplies the balance
                                // and the last ID, as with the money card. No rows means a balance
                                // of 0, so any positive amount fails the check below.
                                myCommand.CommandText = "SELECT TOP 1 CustomerACN.ID,CustomerACN.Balance FROM CustomerACN WHERE CustomerACN.CustomerNumber = " + lCustomerNumber.ToString() +
                                                        " ORDER BY CustomerACN.ID DESC";
                                myReader = myCommand.ExecuteReader();
                                lCACNID = 0;
                                dBalance = 0;
                                if (myReader.Read() == true)
                                {
                                    lCACNID = myReader.GetInt32(0);
                                    dBalance = myReader.GetDecimal(1);
                                }
                                myReader.Close();
                                lCACNID += 1;

                                if (dBalance < dAdvanceCNPrice)
                                {
                                    bCanContinue = false;
                                    sMessage = "ไม่สามารถทำรายการต่อได้ เนื่องจาก\nลูกค้าชื่อ = " + sCustomerName +
                                        "\nมีเงินที่ชำระล่วงหน้าไว้  = " + dBalance.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nแต่ต้องการหักเงินจากที่ชำระไว้ล่วงหน้า = " + dAdvanceCNPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) +
                                        "\nเงินที่ชำระล่วงหน้ามีน้อยกว่า เงินที่ต้องการใช้ชำระ !" +
                                        "\nอาจเป็นเพราะว่าระหว่างที่กำลังรอกดปุ่มบันทึก ได้มีการใช้เงินที่ชำระล่วงหน้าไปชำระใบขายใบอื่นแล้ว !";
                                }
                                if (bCanContinue == true)
                                {
                                    while (dAdvanceCNPrice > 0)
                                    {
                                        // Bit 256 marks advance payments. Allocation follows the
                                        // cash pattern, with the next bill's remaining amount
                                        // taken from the grid.
                                        if (dAdvanceCNPrice >= dRemainPay)
                                        {
                                            dOldPaidMoney += dRemainPay;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 256;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    ",Paid=1 " +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 1;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = 0;
                                            lPayTypeCol[rc] = lOldPayType;

                                            dBalance = dBalance - dRemainPay;

                                            // Type 3 and MoneyIn 0 are fixed. The ",0" plus the
                                            // branch digits form SellBranchNumber, as in the
                                            // money-card statement, and Balance is the advance
                                            // balance after this bill's share.
                                            myCommand.CommandText = "INSERT INTO " +
                                                "CustomerACN(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) " +
                                                "VALUES(" + lCustomerNumber.ToString() + "," +
                                                lCACNID.ToString() + ",3," +
                                                lCashNumber.ToString() + ",0" +
                                                myClass.BranchNumber.ToString() + ",0," +
                                                dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                                                dBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ",NULL," +
                                                lLoginONumber.ToString() + "," + lLoginONumber.ToString() +
                                                ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();

                                            dAdvanceCNPrice = dAdvanceCNPrice - dRemainPay;
                                            dAdvanceCNPrice = Convert.ToDecimal(dAdvanceCNPrice.ToString(myClass.GetDecimalPlacesFormatString()));

                                            dRemainPay = 0;
                                            rc += 1;
                                            if (rc < dtGSell.SelectedItems.Count)
                                            {
                                                dRemainPay = Convert.ToDecimal(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["Unpaid"].Value);
                                                lCashNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).Cells["SellNumber"].Value);
                                                dOldCash = 0;
                                                dOldPaidMoney = 0;
                                                lOldPayType = 0;

                                                myCommand.CommandText = "SELECT Cash,PaidMoney,PayType FROM Sell WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                                myReader = myCommand.ExecuteReader();
                                                while (myReader.Read() == true)
                                                {
                                                    dOldCash = myReader.GetDecimal(0);
                                                    dOldPaidMoney = myReader.GetDecimal(1);
                                                    lOldPayType = myReader.GetInt32(2);
                                                }
                                                myReader.Close();

                                            }
                                        }
                                        else
                                        {
                                            dOldPaidMoney += dAdvanceCNPrice;
                                            dOldPaidMoney = Convert.ToDecimal(dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()));

                                            lOldPayType = lOldPayType | 256;

                                            myCommand.CommandText = "UPDATE Sell SET PaidMoney=" + dOldPaidMoney.ToString(myClass.GetDecimalPlacesFormatString()) +
                                                                    ",PayType=" + lOldPayType.ToString() +
                                                                    " WHERE BranchNumber=" + myClass.BranchNumber.ToString() + " AND SellNumber=" + lCashNumber.ToString();
                                            myCommand.ExecuteNonQuery();

                                            dRemainPay -= dAdvanceCNPrice;
                                            dRemainPay = Convert.ToDecimal(dRemainPay.ToString(myClass.GetDecimalPlacesFormatString()));
                                            lRow[rc] = dtGSell.GetRow(dtGSell.SelectedItems[rc].Position).RowIndex;
                                            lPaid[rc] = 0;
                                            dPaidMoneyCol[rc] = dOldPaidMoney;
                                            dUnpaidCol[rc] = dRemainPay;
                                            lPayTypeCol[rc] = lOldPayType;

                                            dBalance = dBalance - dAdvanceCNPrice;

                                            myCommand.CommandText = "INSERT INTO CustomerACN(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,MoneyIn,MoneyOut,Balance,Comment,CONumber,UONumber,CTime,UTime) " +
                                                "VALUES(" + lCustomerNumber.ToString() + "," +
                                                lCACNID.ToString() + ",3," +
                                                lCashNumber.ToString() + ",0" +
                                                myClass.BranchNumber.ToString() + ",0," +
                                                dAdvanceCNPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," +
                                                dBalance.ToString(myClass.GetDecimalPlacesFormatString()) + ",NULL," +
                                                lLoginONumber.ToString() + "," + lLoginONumber.ToString() +
                                                ",GetDate(),GetDate())";
                                            myCommand.ExecuteNonQuery();

                                            dAdvanceCNPrice = 0;
                                        }

                                        // The ID advances on every pass, so each bill paid from
                                        // the advance gets its own CustomerACN row.
                                        lCACNID += 1;
                                    }

                                    // Customer.AdvanceCN is set once, after the loop, to the final
                                    // balance. For example, 1,000 less shares of 300 and 200
                                    // leaves 500.
                                    myCommand.CommandText = "UPDATE Customer SET AdvanceCN = " + dBalance.ToString(myClass.GetDecimalPlacesFormatString()) +
                                        " WHERE " +
                                        " Customer.CustomerNumber = " + lCustomerNumber.ToString();
                                    myCommand.ExecuteNonQuery();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            bCanContinue = false;
                            sMessage = e.Message;
                        }
                    }

                    // Save
                    if (bCanContinue == true)
                    {
                        // Commit happens only when every section succeeded. myTrans is then nulled
                        // so the cleanup branch below does not touch it.
                        myTrans.Commit();
                        myTrans = null;

                        // Copies the per-bill results into SellDataSet so the grid shows them
                        // without reloading. The cursor starts at 0 and only moves forward, so the
                        // touched bills form a run from index 0. The loop ends at the first -1 by
                        // setting lg to the array length.
                        for (long lg = 0; lg < lRow.Length; lg++)
                        {
                            if (lRow[lg] != -1)
                            {
                                TransactionRow = SellDataSet.Tables["Sell"].Rows[lRow[lg]];
                                TransactionRow["Paid"] = lPaid[lg];
                                TransactionRow["PaidMoney"] = dPaidMoneyCol[lg];
                                TransactionRow["Unpaid"] = dUnpaidCol[lg];
                                TransactionRow["PayType"] = lPayTypeCol[lg];
                            }
                            else
                            {
                                lg = lRow.Length;
                            }
                        }

                        // ViewSellDetail and the confirmation box run only after a successful
                        // commit.
                        ViewSellDetail();

                        System.Windows.Forms.MessageBox.Show("โปรแกรมได้ทำการบันทึกรายการเสร็จเรียบร้อยแล้ว", "Done message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // On failure the uncommitted transaction is disposed, which rolls back
                        // every write made since BeginTransaction. The connection is closed in
                        // either case.
                        if (myTrans != null)
                        {
                            myTrans.Dispose();
                            myTrans = null;
                        }
                    }
                    this.Cursor = Cursors.Default;
                    myConnection.Close();

                    // When iSellDetailPrintAfterReceive is 1, printing follows the confirmed
                    // dialog whether or not the save succeeded.
                    if (iSellDetailPrintAfterReceive == 1)
                    {
                        btPrintClick();
                    }
                }
            }

            // Every failure path sets sMessage except the declined client-number warning, so that
            // path ends without a message box.
            if (bCanContinue == false)
            {
                if (sMessage != "")
                {
                    MessageBox.Show(sMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
    }
}
