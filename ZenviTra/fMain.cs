/*
 * Works out which menu commands the main form shows and enables. It combines a licence table read
 * from the database with the access-level rows already held in myClass.AccessLevelDataSet.
 * CheckAccessLevelAndALPA first clears the licence flags on myClass, reads every ALPA row, and
 * turns a flag back on only when that row's three decimals equal a fixed triple; it then applies a
 * few rules that link the flags to each other. Next it walks the access-level rows, setting each
 * known menu item's Visible and Enabled and passing the same pair to myClass.SetSmartMenuStatus.
 * It finishes with overrides for reactivation, demo and offline modes, hides parent items whose
 * children all ended disabled, and shows each separator only when a neighbouring item is enabled.
 * The flags stay set on myClass after the method returns, so any code that reads them sees the
 * result of the most recent call.
 */
namespace ZenviTra
{
    public partial class fMain
    {
        /// <summary>
        /// Runs in three phases, and their order matters. The licence flags come first, because the
        /// access-level loop reads them in its conditions. The per-key menu settings come next. The
        /// overrides, parent checks and separator updates come last, so they see, and can overrule,
        /// the final Enabled values the loop produced. Nothing is returned: every result lands on a
        /// menu item, on m_bCanOpenMultipleProcess or on a field of myClass.
        /// </summary>
        private void CheckAccessLevelAndALPA()
        {
            // Uses the connection string held on myClass. The connection serves only the single
            // ALPA query below and is closed right after the fill, so the rest of the method works
            // on in-memory rows only.
            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(myClass.ConnectionString);
            // The command comes from the connection, so it is already bound to it. Its SQL text is
            // assigned further down, just before the command is handed to the adapter.
            System.Data.SqlClient.SqlCommand sqlCommand1 = sqlConnection1.CreateCommand();
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter1;

            // KeyA holds the trimmed access key of the current AccessLevel row, and lngID holds
            // the ID of the current ALPA row. Each loop overwrites its variable before any
            // comparison, so the starting values never reach a decision.
            string KeyA = "";
            long lngID = 0;
            // ALP1 to ALP3 receive the three numeric columns of each ALPA row. They are reassigned
            // at the top of every iteration, so their zero starting values are never compared.
            decimal ALP1;
            ALP1 = 0;
            decimal ALP2;
            ALP2 = 0;
            decimal ALP3;
            ALP3 = 0;
            // Despite its name, dt is a whole DataSet. The ALPA result is stored inside it as a
            // table named "ALPA" by the Fill call below, and the licence loop reads that table by
            // name.
            System.Data.DataSet dt = new System.Data.DataSet();

            // bAllow holds the Allow column of the current AccessLevel row. It is assigned before
            // any key comparison in each iteration, and every menu branch below reads it to choose
            // between its shown and hidden outcomes.
            bool bAllow = false;

            // These two locals are set only by the Produce and ProduceView branches, and they are
            // read once, at the very end, to decide whether StockTSS3 is shown. If neither key has
            // a row in the access table, both stay false and that separator is hidden.
            bool bReportSellTSMIEnabled = false;
            bool bReportBuyTSMIEnabled = false;

            // The wait cursor stays in place until the final line of the method sets it back to
            // Default.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The connection is opened explicitly before the fill. A data adapter leaves an
            // already open connection open after Fill, so it has to be closed by hand after the
            // fill.
            sqlConnection1.Open();

            // All 25 licence flags are cleared before any ALPA row is read. The loop below can
            // only set flags to true, so a flag ends up true only when a matching row is found in
            // this call; a result from an earlier call never carries over to these 25.
            myClass.bCanUseBarcodeProduct = false;
            myClass.bCanUseSerial = false;
            myClass.bCanUseProductSet = false;
            myClass.bCanUseOtherReceive = false;
            myClass.bCanUseOtherPay = false;
            myClass.bCanUseWarranty = false;
            myClass.bCanUseProductPicture = false;
            myClass.bCanUseStockInStockOut = false;
            myClass.bShowProfitRealtimeWhenSell = false;
            myClass.bCanUseStockNegative = false;
            myClass.bCanUsePrintBarcodeProduct = false;
            myClass.bCanUseProductExpire = false;

            // Second group of cleared flags. These feed the PMT, collect-point, MCard and
            // PMT-package branches of the access loop, and the tooltip code at the end reflects
            // them through the Enabled state of the items they gate.
            myClass.bCanUsePMT = false;
            myClass.bCanUseCollectPoint = false;
            myClass.bCanUseMCard = false;
            myClass.bCanUsePMTMPackage = false;

            // Last group of cleared flags. It includes bCanUseReportSellForIcePlant1423, which no
            // access key refers to: after the loop, that flag alone decides the visibility of its
            // report menu item.
            myClass.bCanUseProduce = false;
            myClass.bCanUseReportSellForIcePlant1423 = false;
            myClass.bCanUseProductColorAndSize = false;
            myClass.bCanUseRestaurant = false;
            myClass.bCanUseCarCheck = false;
            myClass.bCanUseGateSystem = false;
            myClass.bCanSetNegativeSellPrice = false;
            myClass.bCanUsePayrollSystem = false;
            myClass.bCanUseCoupon = false;

            // Rows come back in ascending ID order, but the outcome does not depend on that order.
            // Each row is examined on its own and can only raise flags, and the rules linking
            // flags run once, after every row has been seen.
            sqlCommand1.CommandText = "SELECT ID,ALP1,ALP2,ALP3 "
                    + "FROM ALPA ORDER BY ID ASC ";

            // The adapter wraps the prepared command. Its Fill call loads one DataRow per returned
            // record into a table named "ALPA", the name the loop below looks up.
            sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();

            sqlDataAdapter1.SelectCommand = sqlCommand1;

            // dt was created a few lines above, so Clear removes nothing on this path. The data
            // comes entirely from the Fill that follows.
            dt.Clear();
            sqlDataAdapter1.Fill(dt, "ALPA");

            // Once the DataSet is filled, the adapter and the connection are no longer needed.
            // Every licence decision that follows reads only the in-memory rows.
            sqlDataAdapter1.Dispose();
            sqlConnection1.Close();

            int i;
            // Walks every ALPA row once. If the query returns no rows, the body never runs and all
            // 25 cleared licence flags stay false. A row whose ID no branch names, such as 35, 36,
            // 37, 42, anything above 43, zero or a negative number, falls through every branch and
            // changes nothing.
            for (i = 0; i <= dt.Tables["ALPA"].Rows.Count - 1; i += 1)
            {
                // Convert.ToInt32 throws on DBNull and on values outside the int range, so a row
                // with a null ID ends the method at this point. The result is widened into the
                // long lngID, and the branch chain below compares it against fixed IDs from 1 to
                // 43.
                lngID = System.Convert.ToInt32(dt.Tables["ALPA"].Rows[i]["ID"]);
                // Each of the three columns must convert to decimal; a DBNull in any of them makes
                // Convert.ToDecimal throw. The comparisons below test exact equality, so a stored
                // value that differs only in its last decimal place does not match.
                ALP1 = System.Convert.ToDecimal(dt.Tables["ALPA"].Rows[i]["ALP1"]);
                ALP2 = System.Convert.ToDecimal(dt.Tables["ALPA"].Rows[i]["ALP2"]);
                ALP3 = System.Convert.ToDecimal(dt.Tables["ALPA"].Rows[i]["ALP3"]);
                // Rows with IDs 1 to 12, 26, 28 to 34, 38 to 41 and 43 grant a feature only when
                // all three numbers equal the triple written in that branch. The branches for IDs
                // 13 to 25 and 27 ignore the numbers and switch a restriction flag on merely
                // because the row exists.
                if (lngID == 1)
                {
                    // Each literal is a double cast to decimal, a conversion that keeps 15
                    // significant digits, so 110252.3354 becomes exactly 110252.3354m. Decimal
                    // equality ignores trailing zeros: a stored 110252.33540 still matches, while
                    // 110252.3355 does not. The single & evaluates all three comparisons but gives
                    // the same true or false as && would.
                    if (ALP1 == (decimal)110252.3354 & ALP2 == (decimal)0 & ALP3 == (decimal)3500)
                    {
                        // A flag is only ever set to true inside this loop. If the table holds two
                        // rows with ID 1, one matching and one not, the flag ends true whichever
                        // comes first, because the non-matching row cannot clear it.
                        myClass.bCanUseBarcodeProduct = true;
                    }
                }
                else if (lngID == 2)
                {
                    // The parentheses around -20337 do not change the value; the stored ALP2 must
                    // be exactly minus 20337. Even a match here can be undone after the loop,
                    // where negative stock forces bCanUseSerial back to false.
                    if (ALP1 == (decimal)77542.1369 & ALP2 == (decimal)(-20337) & ALP3 == (decimal)7500)
                    {
                        // bCanUseSerial is read by the colour, serial-number, print-SN, stock
                        // serial view and serial movement branches, and by the post-loop rule that
                        // keeps PMT packages alive.
                        myClass.bCanUseSerial = true;
                    }
                }
                else if (lngID == 3)
                {
                    // The third value carries two decimal places while the first two are whole
                    // numbers. Equality is by value, so a stored 9381.00 counts the same as 9381.
                    if (ALP1 == (decimal)9381 & ALP2 == (decimal)3909 & ALP3 == (decimal)11256.21)
                    {
                        // bCanUseProductSet gates the DataProductSet and SellSellProductSetDetail
                        // branches, and no post-loop rule changes it, so a match here holds for
                        // the whole method.
                        myClass.bCanUseProductSet = true;
                    }
                }
                else if (lngID == 4)
                {
                    // ALP3 must be exactly zero for this ID; rows 7 and 33 also expect a zero
                    // third value, so a zero there is part of the match, not a missing value.
                    if (ALP1 == (decimal)100015 & ALP2 == (decimal)55794 & ALP3 == (decimal)0)
                    {
                        // bCanUseOtherReceive later gates four money items: CreditCard, Loan,
                        // ChequeReceive and TransferReceive. Each of them is hidden, not just
                        // greyed, when this flag stays false.
                        myClass.bCanUseOtherReceive = true;
                    }
                }
                else if (lngID == 5)
                {
                    if (ALP1 == (decimal)23741 & ALP2 == (decimal)90321 & ALP3 == (decimal)100.04)
                    {
                        // bCanUseOtherPay gates ChequePay, ChequePayTransfer and TransferPay.
                        // CashPay does not depend on it, so the MoneyTSS1 separator can still show
                        // without this licence.
                        myClass.bCanUseOtherPay = true;
                    }
                }
                else if (lngID == 6)
                {
                    // A match here is not always final. If row 12 also matches, the rule after the
                    // loop turns warranty off again, which hides the repair items and can hide the
                    // whole Repair menu.
                    if (ALP1 == (decimal)33124.66 & ALP2 == (decimal)2740 & ALP3 == (decimal)7771)
                    {
                        myClass.bCanUseWarranty = true;
                    }
                }
                else if (lngID == 7)
                {
                    // Like bShowProfitRealtimeWhenSell and bCanSetNegativeSellPrice,
                    // bCanUseProductPicture does not affect any menu in this method; its value is
                    // simply left on myClass.
                    if (ALP1 == (decimal)90121 & ALP2 == (decimal)4891 & ALP3 == (decimal)0)
                    {
                        myClass.bCanUseProductPicture = true;
                    }
                }
                else if (lngID == 8)
                {
                    // The ALP2 expected here is negative, written without parentheses; the cast
                    // applies to the negated literal, so the stored value must be exactly minus
                    // 49912.
                    if (ALP1 == (decimal)751182.48 & ALP2 == (decimal)-49912 & ALP3 == (decimal)2135)
                    {
                        // bCanUseStockInStockOut gates four stock items: StockOut, StockIn,
                        // StockInOutDetail and StockInOutItemDetail. The first three of these also
                        // decide the StockTSS1 separator.
                        myClass.bCanUseStockInStockOut = true;
                    }
                }
                else if (lngID == 9)
                {
                    if (ALP1 == (decimal)204122 & ALP2 == (decimal)2286 & ALP3 == (decimal)912)
                    {
                        // This flag is cleared and possibly set here, but no menu branch in this
                        // method reads it.
                        myClass.bShowProfitRealtimeWhenSell = true;
                    }
                }
                else if (lngID == 10)
                {
                    // The expected triple is 111, 222, 333. Setting bCanUseStockNegative has an
                    // effect after the loop: it forces bCanUseSerial to false, which in turn
                    // clears bCanUsePMTMPackage.
                    if (ALP1 == (decimal)111 & ALP2 == (decimal)222 & ALP3 == (decimal)333)
                    {
                        myClass.bCanUseStockNegative = true;
                    }
                }
                else if (lngID == 11)
                {
                    // The expected third value is negative. bCanUsePrintBarcodeProduct does not
                    // decide whether DataPrintBarcodeProduct is shown, only whether it is enabled
                    // once the access key allows it.
                    if (ALP1 == (decimal)162.91 & ALP2 == (decimal)29912 & ALP3 == (decimal)(-723))
                    {
                        myClass.bCanUsePrintBarcodeProduct = true;
                    }
                }
                else if (lngID == 12)
                {
                    // All three expected values carry decimals or large whole numbers; a rounded
                    // copy of any of them stored in the table would fail the exact comparison.
                    if (ALP1 == (decimal)772.99 & ALP2 == (decimal)33115 & ALP3 == (decimal)44980)
                    {
                        // bCanUseProductExpire starts the chain of rules after the loop: it forces
                        // negative stock on and warranty off, which then clears serial tracking
                        // and PMT package use.
                        myClass.bCanUseProductExpire = true;
                    }
                }
                else if (lngID == 26)
                {
                    // Every value in this triple carries decimal places, so a column with too
                    // small a scale to hold two decimal places could not match it.
                    if (ALP1 == (decimal)7123.21 & ALP2 == (decimal)7752.93 & ALP3 == (decimal)17955)
                    {
                        // bCanUsePMT alone is enough to enable the DataPMT item. SellPMTUse,
                        // however, needs this flag specifically; bCanUsePMTMPackage cannot stand
                        // in for it there.
                        myClass.bCanUsePMT = true;
                    }
                }
                else if (lngID == 28)
                {
                    if (ALP1 == (decimal)18821.33 & ALP2 == (decimal)9125.12 & ALP3 == (decimal)234.61)
                    {
                        // bCanUseCollectPoint only decides whether the visible DataCollectPoint
                        // item is enabled. When it stays false, the item is greyed and later
                        // receives an explanatory tooltip.
                        myClass.bCanUseCollectPoint = true;
                    }
                }
                else if (lngID == 29)
                {
                    // ALP2 is a negative fraction here; as with the other branches, the cast of
                    // the negated double literal keeps it exact at two decimal places.
                    if (ALP1 == (decimal)82211.31 & ALP2 == (decimal)-1729.99 & ALP3 == (decimal)444.11)
                    {
                        // bCanUseMCard decides whether the MCard data item and the shared top-up
                        // and check-balance sell item are enabled.
                        myClass.bCanUseMCard = true;
                    }
                }
                else if (lngID == 30)
                {
                    if (ALP1 == (decimal)1244.11 & ALP2 == (decimal)2299.99 & ALP3 == (decimal)321.01)
                    {
                        // This flag survives the loop only if bCanUseSerial is still true after
                        // the post-loop rules. A matching row 30 is therefore not enough when
                        // serial tracking is missing or has been cleared.
                        myClass.bCanUsePMTMPackage = true;
                    }
                }
                else if (lngID == 31)
                {
                    // The third value 54454 is a whole number while the first carries two
                    // decimals; both must match exactly, along with the negative second value.
                    if (ALP1 == (decimal)31399.31 & ALP2 == (decimal)-543 & ALP3 == (decimal)54454)
                    {
                        // bCanUseProduce only greys or enables the two produce items. Their
                        // visibility, and the StockTSS3 separator, follow the access keys alone.
                        myClass.bCanUseProduce = true;
                    }
                }
                else if (lngID == 32)
                {
                    // The expected triple is 1423 in all three columns.
                    if (ALP1 == (decimal)1423 & ALP2 == (decimal)1423 & ALP3 == (decimal)1423)
                    {
                        // This flag drives the only menu item decided purely by a licence, with no
                        // access key: ReportSellForIcePlant1423TSMI, set just after the access
                        // loop.
                        myClass.bCanUseReportSellForIcePlant1423 = true;
                    }
                }
                else if (lngID == 33)
                {
                    // ALP3 must be exactly zero, as for rows 4 and 7.
                    if (ALP1 == (decimal)72457 & ALP2 == (decimal)11332 & ALP3 == (decimal)0)
                    {
                        // bCanUseProductColorAndSize enables the size item and the stock size view
                        // outright, and enables the colour item with bCanUseSerial as an
                        // alternative.
                        myClass.bCanUseProductColorAndSize = true;
                    }
                }
                else if (lngID == 34)
                {
                    // bCanUseRestaurant gates six items: table zones, tables, order comments,
                    // selling by table, the order status monitor and the cancelled-order report.
                    if (ALP1 == (decimal)432 & ALP2 == (decimal)517 & ALP3 == (decimal)4165)
                    {
                        myClass.bCanUseRestaurant = true;
                    }
                }
                else if (lngID == 38)
                {
                    // The expected triple is 83, 833, 8333.
                    if (ALP1 == (decimal)83 & ALP2 == (decimal)833 & ALP3 == (decimal)8333)
                    {
                        // bCanUseCarCheck enables the RepairCarCheck item and, as an alternative
                        // to the warranty licence, keeps the Repair top-level menu visible.
                        myClass.bCanUseCarCheck = true;
                    }
                }
                else if (lngID == 39)
                {
                    // The expected triple is 93, 3993, 3399.
                    if (ALP1 == (decimal)93 & ALP2 == (decimal)3993 & ALP3 == (decimal)3399)
                    {
                        // bCanUseGateSystem, together with the access key, decides DataGate.
                        // DataGate's final Enabled state then decides whether DataGateExtended is
                        // hidden after the loop.
                        myClass.bCanUseGateSystem = true;
                    }
                }
                else if (lngID == 40)
                {
                    // The expected triple is 40, 400, 4004.
                    if (ALP1 == (decimal)40 & ALP2 == (decimal)400 & ALP3 == (decimal)4004)
                    {
                        // No menu branch in this method reads bCanSetNegativeSellPrice; its value
                        // is simply left on myClass.
                        myClass.bCanSetNegativeSellPrice = true;
                    }
                }
                else if (lngID == 41)
                {
                    // The expected triple is 1414, 4141, 1441.
                    if (ALP1 == (decimal)1414 & ALP2 == (decimal)4141 & ALP3 == (decimal)1441)
                    {
                        // bCanUsePayrollSystem is read right after the loop to show or hide
                        // FileTimeStamp, and inside the loop for WorkCalendar and WorkSummary.
                        myClass.bCanUsePayrollSystem = true;
                    }
                }
                else if (lngID == 43)
                {
                    // The second and third expected values carry two decimal places, so a stored
                    // 43.3 would not equal 43.34.
                    if (ALP1 == (decimal)3443 & ALP2 == (decimal)43.34 & ALP3 == (decimal)3443.34)
                    {
                        // bCanUseCoupon enables two separate items, DataCoupon and
                        // DataPrintCoupon. Both stay visible but greyed when the flag is false,
                        // and both get a tooltip at the end.
                        myClass.bCanUseCoupon = true;
                    }
                }
                else if (lngID == 13)
                {
                    // From here on, the row's presence alone switches a restriction on; ALP1 to
                    // ALP3 were read but play no part. This method never sets these bCanNot flags
                    // back to false, so once one is true it stays true on myClass for any later
                    // call.
                    myClass.bCanNotUseService = true;
                }
                else if (lngID == 14)
                {
                    // bCanNotUseCustomerPrice greys DataSetCustomerPrice instead of hiding it.
                    // Because DataTSS1 follows that item's Enabled state, the separator disappears
                    // as well.
                    myClass.bCanNotUseCustomerPrice = true;
                }
                else if (lngID == 15)
                {
                    // bCanNotUseTransport greys DataDelivery, one of the six items the DataTSS2
                    // check looks at.
                    myClass.bCanNotUseTransport = true;
                }
                else if (lngID == 16)
                {
                    // bCanNotUseBuySystem greys the whole Buy top-level item. The Buy children are
                    // still set one by one from their own keys.
                    myClass.bCanNotUseBuySystem = true;
                }
                else if (lngID == 17)
                {
                    // bCanNotUsePO greys both BuyPO and BuyPODetail. With both disabled, BuyTSS1
                    // is hidden at the end.
                    myClass.bCanNotUsePO = true;
                }
                else if (lngID == 18)
                {
                    // bCanNotUseQuotation greys both quotation items, and SellTSS1, which depends
                    // only on those two, is hidden as a result.
                    myClass.bCanNotUseQuotation = true;
                }
                else if (lngID == 19)
                {
                    // bCanNotUseWorkingTime greys the three working-time items, so SellTSS5 ends
                    // hidden unless an earlier call left one of them enabled and no access row
                    // exists to update it.
                    myClass.bCanNotUseWorkingTime = true;
                }
                else if (lngID == 20)
                {
                    // bCanNotUseMoneySystem greys the Money top-level item, while its children
                    // keep the states their own keys give them.
                    myClass.bCanNotUseMoneySystem = true;
                }
                else if (lngID == 21)
                {
                    // bCanNotUseReportSystem greys the Report top-level item.
                    myClass.bCanNotUseReportSystem = true;
                }
                else if (lngID == 22)
                {
                    // bCanNotUseReportSellService greys only the sell-service report.
                    myClass.bCanNotUseReportSellService = true;
                }
                else if (lngID == 23)
                {
                    // bCanNotUseReportUnpaid greys both unpaid reports, for suppliers and for
                    // customers.
                    myClass.bCanNotUseReportUnpaid = true;
                }
                else if (lngID == 24)
                {
                    // bCanNotUseReportBuyProduct greys the buy-product report.
                    myClass.bCanNotUseReportBuyProduct = true;
                }
                else if (lngID == 25)
                {
                    // bCanNotUseReportSellProduct applies to the item this method names
                    // ReportSellTSMI, reached through the access key ReportSellProduct.
                    myClass.bCanNotUseReportSellProduct = true;
                }
                else if (lngID == 27)
                {
                    // ID 27 sits between the licence IDs 26 and 28, but it is a restriction: it
                    // greys the Sell top-level item.
                    myClass.bCanNotUseSellSystem = true;
                }
            }

            // The three post-loop rules must run in this order. Example: rows 6, 12, 2 and 30 all
            // match, so warranty, expire, serial and PMT package start true. The first rule turns
            // negative stock on and warranty off, the second then clears serial, and the third
            // clears PMT package. Of the four, only expire remains on, with negative stock added.
            // With the second and third rules swapped, PMT package would stay on.
            if (myClass.bCanUseProductExpire)
            {
                myClass.bCanUseStockNegative = true;
                myClass.bCanUseWarranty = false;
            }
            // Negative stock and serial tracking are kept mutually exclusive: whenever negative
            // stock is on, whether from row 10 or from the expire rule, serial tracking is turned
            // off.
            if (myClass.bCanUseStockNegative)
            {
                myClass.bCanUseSerial = false;
            }
            // PMT package use requires serial tracking, so it is cleared whenever serial is off,
            // including when row 2 never matched.
            if (!myClass.bCanUseSerial)
            {
                myClass.bCanUsePMTMPackage = false;
            }

            // The time-stamp item depends only on the payroll licence, not on an access key, and
            // it is set before the access loop. The FileTSS8 separator at the end follows its
            // Enabled state.
            if (!myClass.bCanUsePayrollSystem)
            {
                this.FileTimeStampTSMI.Enabled = false;
                this.FileTimeStampTSMI.Visible = false;
                myClass.SetSmartMenuStatus("FileTimeStamp", false, false);
            }
            else
            {
                this.FileTimeStampTSMI.Enabled = true;
                this.FileTimeStampTSMI.Visible = true;
                myClass.SetSmartMenuStatus("FileTimeStamp", true, true);
            }

            // These five parent items start visible and enabled. The loop then sets their
            // children, and after the loop each parent is hidden again if all of its children
            // ended up disabled. Turning them on here lets a parent reappear on a later call once
            // one of its children is enabled again.
            this.DataProductExtendedTSMI.Enabled = true;
            this.DataProductExtendedTSMI.Visible = true;
            myClass.SetSmartMenuStatus("DataProductExtended", true, true);

            this.DataRestaurantExtendedTSMI.Enabled = true;
            this.DataRestaurantExtendedTSMI.Visible = true;
            myClass.SetSmartMenuStatus("DataRestaurantExtended", true, true);

            this.DataLabelPrintingTSMI.Enabled = true;
            this.DataLabelPrintingTSMI.Visible = true;
            myClass.SetSmartMenuStatus("DataLabelPrinting", true, true);

            this.DataPayrollSystemTSMI.Enabled = true;
            this.DataPayrollSystemTSMI.Visible = true;
            myClass.SetSmartMenuStatus("DataPayrollSystem", true, true);

            this.DataMoneySystemTSMI.Enabled = true;
            this.DataMoneySystemTSMI.Visible = true;
            myClass.SetSmartMenuStatus("DataMoneySystem", true, true);

            // Walks every access-level row in table order. The AccessLevel table must already
            // exist in myClass.AccessLevelDataSet: the Tables indexer returns null for a missing
            // name, and the Rows access would then throw. A menu item whose key has no row is left
            // untouched by this loop. If two rows carry the same key, the later one wins because
            // every branch overwrites both properties.
            for (i = 0; i <= myClass.AccessLevelDataSet.Tables["AccessLevel"].Rows.Count - 1; i += 1)
            {
                // TrimEnd removes trailing spaces, so a padded key still matches. Leading spaces
                // are kept and the comparisons are case-sensitive, so "product" matches no branch.
                // Convert.ToBoolean accepts a bool or text such as "True", treats any non-zero
                // number as true, and throws on DBNull.
                KeyA = System.Convert.ToString(myClass.AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Key"]).TrimEnd();
                bAllow = System.Convert.ToBoolean(myClass.AccessLevelDataSet.Tables["AccessLevel"].Rows[i]["Allow"]);

                // The only key that sets a form field rather than a menu item; the branch copies
                // bAllow into m_bCanOpenMultipleProcess. The key chains are separate ifs, so a row
                // with this key is still tested against every group chain below, none of which
                // match it.
                if (KeyA == "OpenMultipleProcess")
                {
                    if (bAllow)
                    {
                        m_bCanOpenMultipleProcess = true;
                    }
                    else
                    {
                        m_bCanOpenMultipleProcess = false;
                    }
                }

                ///////////////////File/////////////////
                if (KeyA == "BackupDatabase")
                {
                    // This is the pattern most keys follow: when allowed, the item is shown and
                    // enabled; otherwise it is hidden and disabled, and SetSmartMenuStatus
                    // receives the same visible and enabled pair. Offline mode hides this item
                    // again after the loop, and it takes part in the FileTSS3 check.
                    if (bAllow)
                    {
                        this.FileBackupDatabaseTSMI.Visible = true;
                        this.FileBackupDatabaseTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("FileBackupDatabase", true, true);
                    }
                    else
                    {
                        this.FileBackupDatabaseTSMI.Visible = false;
                        this.FileBackupDatabaseTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("FileBackupDatabase", false, false);
                    }
                }
                else if (KeyA == "ExportToWebsite")
                {
                    // Offline mode also hides this item after the loop. Together with
                    // FileImportExportDBF1, which no access key controls, it decides FileTSS4.
                    if (bAllow)
                    {
                        this.FileExportToWebsiteTSMI.Visible = true;
                        this.FileExportToWebsiteTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("FileExportToWebsite", true, true);
                    }
                    else
                    {
                        this.FileExportToWebsiteTSMI.Visible = false;
                        this.FileExportToWebsiteTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("FileExportToWebsite", false, false);
                    }
                }
                else if (KeyA == "UpdateProgram")
                {
                    // FileTSS5 mirrors this item's final Enabled state alone. Offline mode hides
                    // the item after the loop whatever this branch sets.
                    if (bAllow)
                    {
                        this.FileUpdateProgramTSMI.Visible = true;
                        this.FileUpdateProgramTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("FileUpdateProgram", true, true);
                    }
                    else
                    {
                        this.FileUpdateProgramTSMI.Visible = false;
                        this.FileUpdateProgramTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("FileUpdateProgram", false, false);
                    }
                }
                else if (KeyA == "ManageConnections")
                {
                    // This item shares FileTSS6 with FileProgramConfig, so the separator is hidden
                    // only when both end up disabled. Offline mode hides this one but not the
                    // other.
                    if (bAllow)
                    {
                        this.FileManageConnectionsTSMI.Visible = true;
                        this.FileManageConnectionsTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("FileManageConnections", true, true);
                    }
                    else
                    {
                        this.FileManageConnectionsTSMI.Visible = false;
                        this.FileManageConnectionsTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("FileManageConnections", false, false);
                    }
                }
                else if (KeyA == "ProgramConfig")
                {
                    // Unlike most file commands, this item is not overridden in offline mode, so
                    // this branch alone decides it and can keep FileTSS6 visible while offline.
                    if (bAllow)
                    {
                        this.FileProgramConfigTSMI.Visible = true;
                        this.FileProgramConfigTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("FileProgramConfig", true, true);
                    }
                    else
                    {
                        this.FileProgramConfigTSMI.Visible = false;
                        this.FileProgramConfigTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("FileProgramConfig", false, false);
                    }
                }
                else if (KeyA == "Deactivate")
                {
                    // Being allowed here is not final. After the loop, the item is hidden again
                    // when myClass.m_bCanReactivateProgram is false or offline mode is on, and
                    // FileTSS7 follows the result.
                    if (bAllow)
                    {
                        this.FileDeactivateTSMI.Visible = true;
                        this.FileDeactivateTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("FileDeactivate", true, true);
                    }
                    else
                    {
                        this.FileDeactivateTSMI.Visible = false;
                        this.FileDeactivateTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("FileDeactivate", false, false);
                    }
                }
                ///////////////////Data/////////////////
                if (KeyA == "GroupData")
                {
                    // Controls the whole Data top-level menu. The children are still processed
                    // individually, so a child can be visible and enabled under a hidden parent.
                    if (bAllow)
                    {
                        this.DataTSMI.Visible = true;
                        this.DataTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("Data", true, true);
                    }
                    else
                    {
                        this.DataTSMI.Visible = false;
                        this.DataTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Data", false, false);
                    }
                }
                else if (KeyA == "Product")
                {
                    // Offline mode hides DataProduct after the loop regardless of this key.
                    if (bAllow)
                    {
                        this.DataProductTSMI.Visible = true;
                        this.DataProductTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataProduct", true, true);
                    }
                    else
                    {
                        this.DataProductTSMI.Visible = false;
                        this.DataProductTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataProduct", false, false);
                    }
                }
                else if (KeyA == "Category")
                {
                    // No later override or separator check refers to DataCategory, so its final
                    // state is exactly what this branch sets.
                    if (bAllow)
                    {
                        this.DataCategoryTSMI.Visible = true;
                        this.DataCategoryTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataCategory", true, true);
                    }
                    else
                    {
                        this.DataCategoryTSMI.Visible = false;
                        this.DataCategoryTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataCategory", false, false);
                    }
                }
                else if (KeyA == "ProductGroup")
                {
                    // One of the four children checked after the loop. If ProductGroup, Brand,
                    // ProductColor and ProductSize all end disabled, DataProductExtended is
                    // hidden.
                    if (bAllow)
                    {
                        this.DataProductGroupTSMI.Visible = true;
                        this.DataProductGroupTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataProductGroup", true, true);
                    }
                    else
                    {
                        this.DataProductGroupTSMI.Visible = false;
                        this.DataProductGroupTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataProductGroup", false, false);
                    }
                }
                else if (KeyA == "Brand")
                {
                    // Brand counts toward the DataProductExtended check the same way. Since that
                    // parent is hidden only when all four children are disabled, allowing this key
                    // alone keeps it visible, outside offline mode.
                    if (bAllow)
                    {
                        this.DataBrandTSMI.Visible = true;
                        this.DataBrandTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataBrand", true, true);
                    }
                    else
                    {
                        this.DataBrandTSMI.Visible = false;
                        this.DataBrandTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataBrand", false, false);
                    }
                }
                else if (KeyA == "ProductColor")
                {
                    // Needs the access key plus either licence, bCanUseSerial or
                    // bCanUseProductColorAndSize. Serial may already have been cleared by the
                    // negative-stock rule, so with negative stock or expiry licensed, the colour
                    // item depends on the colour-and-size licence alone.
                    if ((myClass.bCanUseSerial | myClass.bCanUseProductColorAndSize) && bAllow)
                    {
                        this.DataProductColorTSMI.Visible = true;
                        this.DataProductColorTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataProductColor", true, true);
                    }
                    else
                    {
                        this.DataProductColorTSMI.Visible = false;
                        this.DataProductColorTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataProductColor", false, false);
                    }
                }
                else if (KeyA == "ProductSize")
                {
                    // Requires the colour-and-size licence; unlike the colour item, serial
                    // tracking cannot stand in for it. & on two bools is a plain logical and that
                    // evaluates both sides.
                    if (myClass.bCanUseProductColorAndSize & bAllow)
                    {
                        this.DataProductSizeTSMI.Visible = true;
                        this.DataProductSizeTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataProductSize", true, true);
                    }
                    else
                    {
                        this.DataProductSizeTSMI.Visible = false;
                        this.DataProductSizeTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataProductSize", false, false);
                    }
                }
                else if (KeyA == "Unit")
                {
                    // Decided only by the access key; no override or separator check looks at
                    // DataUnit afterwards.
                    if (bAllow)
                    {
                        this.DataUnitTSMI.Visible = true;
                        this.DataUnitTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataUnit", true, true);
                    }
                    else
                    {
                        this.DataUnitTSMI.Visible = false;
                        this.DataUnitTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataUnit", false, false);
                    }
                }
                else if (KeyA == "ProductAlert")
                {
                    // Another item decided only by its access key and by nothing after the loop.
                    if (bAllow)
                    {
                        this.DataProductAlertTSMI.Visible = true;
                        this.DataProductAlertTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataProductAlert", true, true);
                    }
                    else
                    {
                        this.DataProductAlertTSMI.Visible = false;
                        this.DataProductAlertTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataProductAlert", false, false);
                    }
                }
                else if (KeyA == "AutorunSerialNumber")
                {
                    // Follows bCanUseSerial as it stands after the post-loop rules. The item is
                    // therefore hidden whenever negative stock or expiry is licensed, even if row
                    // 2 matched.
                    if (myClass.bCanUseSerial & bAllow)
                    {
                        this.DataAutorunSerialNumberTSMI.Visible = true;
                        this.DataAutorunSerialNumberTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataAutorunSerialNumber", true, true);
                    }
                    else
                    {
                        this.DataAutorunSerialNumberTSMI.Visible = false;
                        this.DataAutorunSerialNumberTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataAutorunSerialNumber", false, false);
                    }
                }
                else if (KeyA == "ProductSet")
                {
                    // Uses the product-set licence directly; both product-set items are hidden,
                    // not greyed, when it is missing.
                    if (myClass.bCanUseProductSet & bAllow)
                    {
                        this.DataProductSetTSMI.Visible = true;
                        this.DataProductSetTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataProductSet", true, true);
                    }
                    else
                    {
                        this.DataProductSetTSMI.Visible = false;
                        this.DataProductSetTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataProductSet", false, false);
                    }
                }
                else if (KeyA == "Service")
                {
                    // Second pattern: an allowed item stays visible but is greyed when its
                    // restriction flag is set, and SetSmartMenuStatus receives true, false to
                    // match. Offline mode hides DataService afterwards whichever way this goes.
                    if (bAllow)
                    {
                        this.DataServiceTSMI.Visible = true;
                        if (!myClass.bCanNotUseService)
                        {
                            this.DataServiceTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataService", true, true);
                        }
                        else
                        {
                            this.DataServiceTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataService", true, false);
                        }
                    }
                    else
                    {
                        this.DataServiceTSMI.Visible = false;
                        this.DataServiceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataService", false, false);
                    }
                }
                else if (KeyA == "EmbeddedBarcode")
                {
                    // Greyed rather than hidden when barcode products are not licensed, so an
                    // allowed user still sees the command. Offline mode hides it regardless.
                    if (bAllow)
                    {
                        this.DataEmbeddedBarcodeTSMI.Visible = true;
                        if (myClass.bCanUseBarcodeProduct)
                        {
                            this.DataEmbeddedBarcodeTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataEmbeddedBarcode", true, true);
                        }
                        else
                        {
                            this.DataEmbeddedBarcodeTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataEmbeddedBarcode", true, false);
                        }
                    }
                    else
                    {
                        this.DataEmbeddedBarcodeTSMI.Visible = false;
                        this.DataEmbeddedBarcodeTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataEmbeddedBarcode", false, false);
                    }
                }
                else if (KeyA == "TableFoodZone")
                {
                    // The three restaurant data items share the restaurant licence and together
                    // decide DataRestaurantExtended. That parent is hidden after the loop only
                    // when all three end disabled, and offline mode leaves it alone.
                    if (myClass.bCanUseRestaurant & bAllow)
                    {
                        this.DataTableFoodZoneTSMI.Visible = true;
                        this.DataTableFoodZoneTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataTableFoodZone", true, true);
                    }
                    else
                    {
                        this.DataTableFoodZoneTSMI.Visible = false;
                        this.DataTableFoodZoneTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataTableFoodZone", false, false);
                    }
                }
                else if (KeyA == "TableFood")
                {
                    // Needs the same restaurant licence as the zone item; without
                    // bCanUseRestaurant the item is hidden even for an allowed user.
                    if (myClass.bCanUseRestaurant & bAllow)
                    {
                        this.DataTableFoodTSMI.Visible = true;
                        this.DataTableFoodTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataTableFood", true, true);
                    }
                    else
                    {
                        this.DataTableFoodTSMI.Visible = false;
                        this.DataTableFoodTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataTableFood", false, false);
                    }
                }
                else if (KeyA == "FoodOrderComment")
                {
                    // The third restaurant data item follows the same rule, so denying all three
                    // keys, or lacking the licence, removes the restaurant parent.
                    if (myClass.bCanUseRestaurant & bAllow)
                    {
                        this.DataFoodOrderCommentTSMI.Visible = true;
                        this.DataFoodOrderCommentTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataFoodOrderComment", true, true);
                    }
                    else
                    {
                        this.DataFoodOrderCommentTSMI.Visible = false;
                        this.DataFoodOrderCommentTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataFoodOrderComment", false, false);
                    }
                }
                else if (KeyA == "Gate")
                {
                    // The only child checked for DataGateExtended; if this ends disabled, that
                    // parent is hidden after the loop.
                    if (myClass.bCanUseGateSystem & bAllow)
                    {
                        this.DataGateTSMI.Visible = true;
                        this.DataGateTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataGate", true, true);
                    }
                    else
                    {
                        this.DataGateTSMI.Visible = false;
                        this.DataGateTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataGate", false, false);
                    }
                }
                else if (KeyA == "PrintBarcodeProduct")
                {
                    // Greyed when unlicensed. The DataLabelPrinting check tests Enabled, so a
                    // greyed item counts as absent: the parent is hidden when this, PrintBarcodeSN
                    // and PrintShippingLabel are all disabled.
                    if (bAllow)
                    {
                        this.DataPrintBarcodeProductTSMI.Visible = true;
                        if (myClass.bCanUsePrintBarcodeProduct)
                        {
                            this.DataPrintBarcodeProductTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataPrintBarcodeProduct", true, true);
                        }
                        else
                        {
                            this.DataPrintBarcodeProductTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataPrintBarcodeProduct", true, false);
                        }
                    }
                    else
                    {
                        this.DataPrintBarcodeProductTSMI.Visible = false;
                        this.DataPrintBarcodeProductTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataPrintBarcodeProduct", false, false);
                    }
                }
                else if (KeyA == "PrintBarcodeSN")
                {
                    // Hidden, not greyed, without serial tracking, and it counts toward the
                    // DataLabelPrinting check like the product barcode item.
                    if (myClass.bCanUseSerial & bAllow)
                    {
                        this.DataPrintBarcodeSNTSMI.Visible = true;
                        this.DataPrintBarcodeSNTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataPrintBarcodeSN", true, true);
                    }
                    else
                    {
                        this.DataPrintBarcodeSNTSMI.Visible = false;
                        this.DataPrintBarcodeSNTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataPrintBarcodeSN", false, false);
                    }
                }
                else if (KeyA == "PrintCoupon")
                {
                    // Greyed when coupons are not licensed; the tooltip code at the end then gives
                    // it an explanatory text.
                    if (bAllow)
                    {
                        this.DataPrintCouponTSMI.Visible = true;
                        if (myClass.bCanUseCoupon)
                        {
                            this.DataPrintCouponTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataPrintCoupon", true, true);
                        }
                        else
                        {
                            this.DataPrintCouponTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataPrintCoupon", true, false);
                        }
                    }
                    else
                    {
                        this.DataPrintCouponTSMI.Visible = false;
                        this.DataPrintCouponTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataPrintCoupon", false, false);
                    }
                }
                else if (KeyA == "PMT")
                {
                    // Either PMT licence enables this item, so a matching row 30 alone could
                    // enable it, but only while serial tracking survives the post-loop rules. If
                    // it ends disabled, the tooltip code at the end sets a text on it; offline
                    // mode hides it.
                    if (bAllow)
                    {
                        this.DataPMTTSMI.Visible = true;
                        if (myClass.bCanUsePMT | myClass.bCanUsePMTMPackage)
                        {
                            this.DataPMTTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataPMT", true, true);
                        }
                        else
                        {
                            this.DataPMTTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataPMT", true, false);
                        }
                    }
                    else
                    {
                        this.DataPMTTSMI.Visible = false;
                        this.DataPMTTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataPMT", false, false);
                    }
                }
                else if (KeyA == "CollectPoint")
                {
                    // Greyed without the collect-point licence. Offline mode hides it, and the
                    // tooltip code still runs on it afterwards because the item is then disabled.
                    if (bAllow)
                    {
                        this.DataCollectPointTSMI.Visible = true;
                        if (myClass.bCanUseCollectPoint)
                        {
                            this.DataCollectPointTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataCollectPoint", true, true);
                        }
                        else
                        {
                            this.DataCollectPointTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataCollectPoint", true, false);
                        }
                    }
                    else
                    {
                        this.DataCollectPointTSMI.Visible = false;
                        this.DataCollectPointTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataCollectPoint", false, false);
                    }
                }
                else if (KeyA == "MCard")
                {
                    // Greyed without the MCard licence; the same flag also decides the shared
                    // top-up and check-balance sell item.
                    if (bAllow)
                    {
                        this.DataMCardTSMI.Visible = true;
                        if (myClass.bCanUseMCard)
                        {
                            this.DataMCardTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataMCard", true, true);
                        }
                        else
                        {
                            this.DataMCardTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataMCard", true, false);
                        }
                    }
                    else
                    {
                        this.DataMCardTSMI.Visible = false;
                        this.DataMCardTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataMCard", false, false);
                    }
                }
                else if (KeyA == "Coupon")
                {
                    // Shares the coupon licence with DataPrintCoupon; each item receives its own
                    // tooltip when it ends disabled.
                    if (bAllow)
                    {
                        this.DataCouponTSMI.Visible = true;
                        if (myClass.bCanUseCoupon)
                        {
                            this.DataCouponTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataCoupon", true, true);
                        }
                        else
                        {
                            this.DataCouponTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataCoupon", true, false);
                        }
                    }
                    else
                    {
                        this.DataCouponTSMI.Visible = false;
                        this.DataCouponTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataCoupon", false, false);
                    }
                }
                else if (KeyA == "SetCustomerPrice")
                {
                    // DataTSS1 follows only this item's Enabled state, so greying it through the
                    // customer-price restriction also hides that separator.
                    if (bAllow)
                    {
                        this.DataSetCustomerPriceTSMI.Visible = true;
                        if (!myClass.bCanNotUseCustomerPrice)
                        {
                            this.DataSetCustomerPriceTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataSetCustomerPrice", true, true);
                        }
                        else
                        {
                            this.DataSetCustomerPriceTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataSetCustomerPrice", true, false);
                        }
                    }
                    else
                    {
                        this.DataSetCustomerPriceTSMI.Visible = false;
                        this.DataSetCustomerPriceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataSetCustomerPrice", false, false);
                    }
                }
                else if (KeyA == "Supplier")
                {
                    // One of six items checked for DataTSS2; offline mode hides it after the loop.
                    if (bAllow)
                    {
                        this.DataSupplierTSMI.Visible = true;
                        this.DataSupplierTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataSupplier", true, true);
                    }
                    else
                    {
                        this.DataSupplierTSMI.Visible = false;
                        this.DataSupplierTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataSupplier", false, false);
                    }
                }
                else if (KeyA == "Customer")
                {
                    // Also in the DataTSS2 check and also hidden in offline mode, so offline the
                    // separator depends on the other four items in that check.
                    if (bAllow)
                    {
                        this.DataCustomerTSMI.Visible = true;
                        this.DataCustomerTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataCustomer", true, true);
                    }
                    else
                    {
                        this.DataCustomerTSMI.Visible = false;
                        this.DataCustomerTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataCustomer", false, false);
                    }
                }
                else if (KeyA == "PrintShippingLabel")
                {
                    // Not licence-gated, so allowing this key keeps DataLabelPrinting visible even
                    // when both barcode items are greyed or hidden, except in offline mode, which
                    // hides the parent directly.
                    if (bAllow)
                    {
                        this.DataPrintShippingLabelTSMI.Visible = true;
                        this.DataPrintShippingLabelTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataPrintShippingLabel", true, true);
                    }
                    else
                    {
                        this.DataPrintShippingLabelTSMI.Visible = false;
                        this.DataPrintShippingLabelTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataPrintShippingLabel", false, false);
                    }
                }
                else if (KeyA == "BFI")
                {
                    // One of four money-system data items. DataMoneySystem is hidden after the
                    // loop when BFI, BankAccount, Currency and Banknote all end disabled; BFI is
                    // also one of the DataTSS2 items.
                    if (bAllow)
                    {
                        this.DataBFITSMI.Visible = true;
                        this.DataBFITSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataBFI", true, true);
                    }
                    else
                    {
                        this.DataBFITSMI.Visible = false;
                        this.DataBFITSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataBFI", false, false);
                    }
                }
                else if (KeyA == "BankAccount")
                {
                    // Counts toward both DataMoneySystem and DataTSS2.
                    if (bAllow)
                    {
                        this.DataBankAccountTSMI.Visible = true;
                        this.DataBankAccountTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataBankAccount", true, true);
                    }
                    else
                    {
                        this.DataBankAccountTSMI.Visible = false;
                        this.DataBankAccountTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataBankAccount", false, false);
                    }
                }
                else if (KeyA == "Currency")
                {
                    // Counts toward both DataMoneySystem and DataTSS2, like BankAccount.
                    if (bAllow)
                    {
                        this.DataCurrencyTSMI.Visible = true;
                        this.DataCurrencyTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataCurrency", true, true);
                    }
                    else
                    {
                        this.DataCurrencyTSMI.Visible = false;
                        this.DataCurrencyTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataCurrency", false, false);
                    }
                }
                else if (KeyA == "Banknote")
                {
                    // Counts toward DataMoneySystem but, unlike the other three money-system
                    // items, not toward DataTSS2.
                    if (bAllow)
                    {
                        this.DataBanknoteTSMI.Visible = true;
                        this.DataBanknoteTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataBanknote", true, true);
                    }
                    else
                    {
                        this.DataBanknoteTSMI.Visible = false;
                        this.DataBanknoteTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataBanknote", false, false);
                    }
                }
                else if (KeyA == "Delivery")
                {
                    // Greyed by bCanNotUseTransport. It is also in the DataTSS2 check and is
                    // hidden in offline mode.
                    if (bAllow)
                    {
                        this.DataDeliveryTSMI.Visible = true;
                        if (!myClass.bCanNotUseTransport)
                        {
                            this.DataDeliveryTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("DataDelivery", true, true);
                        }
                        else
                        {
                            this.DataDeliveryTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("DataDelivery", true, false);
                        }
                    }
                    else
                    {
                        this.DataDeliveryTSMI.Visible = false;
                        this.DataDeliveryTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataDelivery", false, false);
                    }
                }
                else if (KeyA == "Officer")
                {
                    // Shares DataTSS3 with DataPayrollSystem. Offline mode hides this item, so
                    // offline the separator depends on the payroll parent.
                    if (bAllow)
                    {
                        this.DataOfficerTSMI.Visible = true;
                        this.DataOfficerTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataOfficer", true, true);
                    }
                    else
                    {
                        this.DataOfficerTSMI.Visible = false;
                        this.DataOfficerTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataOfficer", false, false);
                    }
                }
                else if (KeyA == "WorkCalendar")
                {
                    // Payroll-gated. Together with WorkSummary it decides DataPayrollSystem.
                    // Offline mode hides WorkCalendar but not WorkSummary.
                    if (myClass.bCanUsePayrollSystem & bAllow)
                    {
                        this.DataWorkCalendarTSMI.Visible = true;
                        this.DataWorkCalendarTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataWorkCalendar", true, true);
                    }
                    else
                    {
                        this.DataWorkCalendarTSMI.Visible = false;
                        this.DataWorkCalendarTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataWorkCalendar", false, false);
                    }
                }
                else if (KeyA == "WorkSummary")
                {
                    // Payroll-gated like WorkCalendar. Because offline mode leaves it alone, it
                    // alone can keep DataPayrollSystem visible offline.
                    if (myClass.bCanUsePayrollSystem & bAllow)
                    {
                        this.DataWorkSummaryTSMI.Visible = true;
                        this.DataWorkSummaryTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataWorkSummary", true, true);
                    }
                    else
                    {
                        this.DataWorkSummaryTSMI.Visible = false;
                        this.DataWorkSummaryTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataWorkSummary", false, false);
                    }
                }
                else if (KeyA == "Branch")
                {
                    // Part of the DataTSS4 trio with Company and AutorunBillNumber; offline mode
                    // hides it.
                    if (bAllow)
                    {
                        this.DataBranchTSMI.Visible = true;
                        this.DataBranchTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataBranch", true, true);
                    }
                    else
                    {
                        this.DataBranchTSMI.Visible = false;
                        this.DataBranchTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataBranch", false, false);
                    }
                }
                else if (KeyA == "Company")
                {
                    // Also hidden offline; it is the second member of the DataTSS4 check.
                    if (bAllow)
                    {
                        this.DataCompanyTSMI.Visible = true;
                        this.DataCompanyTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataCompany", true, true);
                    }
                    else
                    {
                        this.DataCompanyTSMI.Visible = false;
                        this.DataCompanyTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataCompany", false, false);
                    }
                }
                else if (KeyA == "AutorunBillNumber")
                {
                    // Not hidden in offline mode, so offline this item alone can keep DataTSS4
                    // visible.
                    if (bAllow)
                    {
                        this.DataAutorunBillNumberTSMI.Visible = true;
                        this.DataAutorunBillNumberTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataAutorunBillNumber", true, true);
                    }
                    else
                    {
                        this.DataAutorunBillNumberTSMI.Visible = false;
                        this.DataAutorunBillNumberTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataAutorunBillNumber", false, false);
                    }
                }
                else if (KeyA == "ChangePassword")
                {
                    // DataTSS5 depends on this item alone, and offline mode hides both the item
                    // and, through that check, the separator.
                    if (bAllow)
                    {
                        this.DataChangePasswordTSMI.Visible = true;
                        this.DataChangePasswordTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataChangePassword", true, true);
                    }
                    else
                    {
                        this.DataChangePasswordTSMI.Visible = false;
                        this.DataChangePasswordTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataChangePassword", false, false);
                    }
                }
                else if (KeyA == "Preferences")
                {
                    // DataTSS6 depends on this item alone; offline mode hides it as well.
                    if (bAllow)
                    {
                        this.DataPreferencesTSMI.Visible = true;
                        this.DataPreferencesTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("DataPreferences", true, true);
                    }
                    else
                    {
                        this.DataPreferencesTSMI.Visible = false;
                        this.DataPreferencesTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("DataPreferences", false, false);
                    }
                }
                ////////////////buy////////////////////
                if (KeyA == "GroupBuy")
                {
                    // The access key is GroupBuy while the status name is plain "Buy"; the key
                    // named "Buy" just below drives BuyBuyTSMI instead. The restriction flag greys
                    // the Buy menu, and offline mode hides it after the loop.
                    if (bAllow)
                    {
                        this.BuyTSMI.Visible = true;
                        if (!myClass.bCanNotUseBuySystem)
                        {
                            this.BuyTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("Buy", true, true);
                        }
                        else
                        {
                            this.BuyTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("Buy", true, false);
                        }
                    }
                    else
                    {
                        this.BuyTSMI.Visible = false;
                        this.BuyTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Buy", false, false);
                    }
                }
                else if (KeyA == "Buy")
                {
                    // Key "Buy" maps to the BuyBuy item and the status name BuyBuy, not to the
                    // top-level Buy menu.
                    if (bAllow)
                    {
                        this.BuyBuyTSMI.Visible = true;
                        this.BuyBuyTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyBuy", true, true);
                    }
                    else
                    {
                        this.BuyBuyTSMI.Visible = false;
                        this.BuyBuyTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyBuy", false, false);
                    }
                }
                else if (KeyA == "BuyDetail")
                {
                    // Decided by its key alone; no later check refers to it.
                    if (bAllow)
                    {
                        this.BuyBuyDetailTSMI.Visible = true;
                        this.BuyBuyDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyBuyDetail", true, true);
                    }
                    else
                    {
                        this.BuyBuyDetailTSMI.Visible = false;
                        this.BuyBuyDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyBuyDetail", false, false);
                    }
                }
                else if (KeyA == "BuyItemDetail")
                {
                    // Decided by its key alone, like BuyDetail.
                    if (bAllow)
                    {
                        this.BuyBuyItemDetailTSMI.Visible = true;
                        this.BuyBuyItemDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyBuyItemDetail", true, true);
                    }
                    else
                    {
                        this.BuyBuyItemDetailTSMI.Visible = false;
                        this.BuyBuyItemDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyBuyItemDetail", false, false);
                    }
                }
                else if (KeyA == "PurchaseOrder")
                {
                    // Key PurchaseOrder drives BuyPOTSMI and the status name BuyPO. It is greyed
                    // by bCanNotUsePO and counts toward BuyTSS1.
                    if (bAllow)
                    {
                        this.BuyPOTSMI.Visible = true;
                        if (!myClass.bCanNotUsePO)
                        {
                            this.BuyPOTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("BuyPO", true, true);
                        }
                        else
                        {
                            this.BuyPOTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("BuyPO", true, false);
                        }
                    }
                    else
                    {
                        this.BuyPOTSMI.Visible = false;
                        this.BuyPOTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyPO", false, false);
                    }
                }
                else if (KeyA == "PODetail")
                {
                    // The same PO restriction greys this item, so BuyTSS1 is hidden whenever that
                    // restriction is on.
                    if (bAllow)
                    {
                        this.BuyPODetailTSMI.Visible = true;
                        if (!myClass.bCanNotUsePO)
                        {
                            this.BuyPODetailTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("BuyPODetail", true, true);
                        }
                        else
                        {
                            this.BuyPODetailTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("BuyPODetail", true, false);
                        }
                    }
                    else
                    {
                        this.BuyPODetailTSMI.Visible = false;
                        this.BuyPODetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyPODetail", false, false);
                    }
                }
                else if (KeyA == "PrintBuyBillNote")
                {
                    // BuyTSS2 depends on this item alone.
                    if (bAllow)
                    {
                        this.BuyPrintBuyBillNoteTSMI.Visible = true;
                        this.BuyPrintBuyBillNoteTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyPrintBuyBillNote", true, true);
                    }
                    else
                    {
                        this.BuyPrintBuyBillNoteTSMI.Visible = false;
                        this.BuyPrintBuyBillNoteTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyPrintBuyBillNote", false, false);
                    }
                }
                else if (KeyA == "CNSupplier")
                {
                    // The first of three credit-note items that together decide BuyTSS3.
                    if (bAllow)
                    {
                        this.BuyCNSupplierTSMI.Visible = true;
                        this.BuyCNSupplierTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyCNSupplier", true, true);
                    }
                    else
                    {
                        this.BuyCNSupplierTSMI.Visible = false;
                        this.BuyCNSupplierTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyCNSupplier", false, false);
                    }
                }
                else if (KeyA == "CNSupplierNoRefer")
                {
                    // Second BuyTSS3 item; allowing any one of the three keeps that separator.
                    if (bAllow)
                    {
                        this.BuyCNSupplierNoReferTSMI.Visible = true;
                        this.BuyCNSupplierNoReferTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyCNSupplierNoRefer", true, true);
                    }
                    else
                    {
                        this.BuyCNSupplierNoReferTSMI.Visible = false;
                        this.BuyCNSupplierNoReferTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyCNSupplierNoRefer", false, false);
                    }
                }
                else if (KeyA == "CNSupplierDetail")
                {
                    // Third BuyTSS3 item.
                    if (bAllow)
                    {
                        this.BuyCNSupplierDetailTSMI.Visible = true;
                        this.BuyCNSupplierDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("BuyCNSupplierDetail", true, true);
                    }
                    else
                    {
                        this.BuyCNSupplierDetailTSMI.Visible = false;
                        this.BuyCNSupplierDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("BuyCNSupplierDetail", false, false);
                    }
                }
                ////////////////stock/////////////////
                if (KeyA == "GroupStock")
                {
                    // Offline mode hides StockTSMI after the loop whatever this key says.
                    if (bAllow)
                    {
                        this.StockTSMI.Visible = true;
                        this.StockTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("Stock", true, true);
                    }
                    else
                    {
                        this.StockTSMI.Visible = false;
                        this.StockTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Stock", false, false);
                    }
                }
                else if (KeyA == "Stock")
                {
                    // Key "Stock" maps to StockStockTSMI; the top-level Stock menu is handled by
                    // GroupStock above.
                    if (bAllow)
                    {
                        this.StockStockTSMI.Visible = true;
                        this.StockStockTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStock", true, true);
                    }
                    else
                    {
                        this.StockStockTSMI.Visible = false;
                        this.StockStockTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStock", false, false);
                    }
                }
                else if (KeyA == "StockViewByDate")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.StockStockViewByDateTSMI.Visible = true;
                        this.StockStockViewByDateTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockViewByDate", true, true);
                    }
                    else
                    {
                        this.StockStockViewByDateTSMI.Visible = false;
                        this.StockStockViewByDateTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockViewByDate", false, false);
                    }
                }
                else if (KeyA == "StockSerialView")
                {
                    // Needs serial tracking as it stands after the post-loop rules, so it is
                    // hidden whenever negative stock is on.
                    if (myClass.bCanUseSerial & bAllow)
                    {
                        this.StockStockSerialViewTSMI.Visible = true;
                        this.StockStockSerialViewTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockSerialView", true, true);
                    }
                    else
                    {
                        this.StockStockSerialViewTSMI.Visible = false;
                        this.StockStockSerialViewTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockSerialView", false, false);
                    }
                }
                else if (KeyA == "StockExpireView")
                {
                    // Needs the expiry licence, which no post-loop rule clears, so a matching row
                    // 12 together with an allowing key is enough.
                    if (myClass.bCanUseProductExpire & bAllow)
                    {
                        this.StockStockExpireViewTSMI.Visible = true;
                        this.StockStockExpireViewTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockExpireView", true, true);
                    }
                    else
                    {
                        this.StockStockExpireViewTSMI.Visible = false;
                        this.StockStockExpireViewTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockExpireView", false, false);
                    }
                }
                else if (KeyA == "StockSizeView")
                {
                    // Needs the colour-and-size licence; serial tracking cannot substitute here.
                    if (myClass.bCanUseProductColorAndSize & bAllow)
                    {
                        this.StockStockSizeViewTSMI.Visible = true;
                        this.StockStockSizeViewTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockSizeView", true, true);
                    }
                    else
                    {
                        this.StockStockSizeViewTSMI.Visible = false;
                        this.StockStockSizeViewTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockSizeView", false, false);
                    }
                }
                else if (KeyA == "StockOut")
                {
                    // The first of four items gated by the stock-in/out licence, and one of three
                    // that decide StockTSS1.
                    if (myClass.bCanUseStockInStockOut & bAllow)
                    {
                        this.StockStockOutTSMI.Visible = true;
                        this.StockStockOutTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockOut", true, true);
                    }
                    else
                    {
                        this.StockStockOutTSMI.Visible = false;
                        this.StockStockOutTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockOut", false, false);
                    }
                }
                else if (KeyA == "StockIn")
                {
                    // Second StockTSS1 item, under the same licence.
                    if (myClass.bCanUseStockInStockOut & bAllow)
                    {
                        this.StockStockInTSMI.Visible = true;
                        this.StockStockInTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockIn", true, true);
                    }
                    else
                    {
                        this.StockStockInTSMI.Visible = false;
                        this.StockStockInTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockIn", false, false);
                    }
                }
                else if (KeyA == "StockInOutDetail")
                {
                    // Third StockTSS1 item.
                    if (myClass.bCanUseStockInStockOut & bAllow)
                    {
                        this.StockStockInOutDetailTSMI.Visible = true;
                        this.StockStockInOutDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockInOutDetail", true, true);
                    }
                    else
                    {
                        this.StockStockInOutDetailTSMI.Visible = false;
                        this.StockStockInOutDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockInOutDetail", false, false);
                    }
                }
                else if (KeyA == "StockInOutItemDetail")
                {
                    // The fourth stock-in/out item; it is not part of the StockTSS1 check.
                    if (myClass.bCanUseStockInStockOut & bAllow)
                    {
                        this.StockStockInOutItemDetailTSMI.Visible = true;
                        this.StockStockInOutItemDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockInOutItemDetail", true, true);
                    }
                    else
                    {
                        this.StockStockInOutItemDetailTSMI.Visible = false;
                        this.StockStockInOutItemDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockInOutItemDetail", false, false);
                    }
                }
                else if (KeyA == "Produce")
                {
                    // Besides the item, this branch sets bReportSellTSMIEnabled from bAllow alone.
                    // The StockTSS3 separator therefore appears for an allowed user even when the
                    // produce licence is missing and the item is greyed.
                    if (bAllow)
                    {
                        this.StockProduceTSMI.Visible = true;
                        if (myClass.bCanUseProduce)
                        {
                            this.StockProduceTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("StockProduce", true, true);
                        }
                        else
                        {
                            this.StockProduceTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("StockProduce", true, false);
                        }
                        // Set inside the allowed branch whichever way the licence test went, so
                        // this local tracks the access key only.
                        bReportSellTSMIEnabled = true;
                    }
                    else
                    {
                        this.StockProduceTSMI.Visible = false;
                        this.StockProduceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockProduce", false, false);
                        bReportSellTSMIEnabled = false;
                    }
                }
                else if (KeyA == "ProduceView")
                {
                    // Key ProduceView drives StockProduceDetailTSMI under the status name
                    // StockProduceView, and records bAllow in bReportBuyTSMIEnabled for the
                    // StockTSS3 check.
                    if (bAllow)
                    {
                        this.StockProduceDetailTSMI.Visible = true;
                        if (myClass.bCanUseProduce)
                        {
                            this.StockProduceDetailTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("StockProduceView", true, true);
                        }
                        else
                        {
                            this.StockProduceDetailTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("StockProduceView", true, false);
                        }
                        // Like the Produce branch, this records only the access decision, not the
                        // licence outcome.
                        bReportBuyTSMIEnabled = true;
                    }
                    else
                    {
                        this.StockProduceDetailTSMI.Visible = false;
                        this.StockProduceDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockProduceView", false, false);
                        bReportBuyTSMIEnabled = false;
                    }
                }
                else if (KeyA == "InventoryCount")
                {
                    // The first of three items that decide StockTSS2.
                    if (bAllow)
                    {
                        this.StockInventoryCountTSMI.Visible = true;
                        this.StockInventoryCountTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockInventoryCount", true, true);
                    }
                    else
                    {
                        this.StockInventoryCountTSMI.Visible = false;
                        this.StockInventoryCountTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockInventoryCount", false, false);
                    }
                }
                else if (KeyA == "StockAdjustment")
                {
                    // Second StockTSS2 item.
                    if (bAllow)
                    {
                        this.StockStockAdjustmentTSMI.Visible = true;
                        this.StockStockAdjustmentTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockAdjustment", true, true);
                    }
                    else
                    {
                        this.StockStockAdjustmentTSMI.Visible = false;
                        this.StockStockAdjustmentTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockAdjustment", false, false);
                    }
                }
                else if (KeyA == "StockAdjustmentDetail")
                {
                    // Third StockTSS2 item.
                    if (bAllow)
                    {
                        this.StockStockAdjustmentDetailTSMI.Visible = true;
                        this.StockStockAdjustmentDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("StockStockAdjustmentDetail", true, true);
                    }
                    else
                    {
                        this.StockStockAdjustmentDetailTSMI.Visible = false;
                        this.StockStockAdjustmentDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("StockStockAdjustmentDetail", false, false);
                    }
                }
                ////////////////sell//////////////////
                if (KeyA == "GroupSell")
                {
                    // bCanNotUseSellSystem greys the Sell menu. Offline mode never touches
                    // SellTSMI itself, only several of its children.
                    if (bAllow)
                    {
                        this.SellTSMI.Visible = true;
                        if (!myClass.bCanNotUseSellSystem)
                        {
                            this.SellTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("Sell", true, true);
                        }
                        else
                        {
                            this.SellTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("Sell", true, false);
                        }
                    }
                    else
                    {
                        this.SellTSMI.Visible = false;
                        this.SellTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Sell", false, false);
                    }
                }
                else if (KeyA == "Sell")
                {
                    // Key "Sell" maps to SellSellTSMI; the top-level Sell menu belongs to
                    // GroupSell.
                    if (bAllow)
                    {
                        this.SellSellTSMI.Visible = true;
                        this.SellSellTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellSell", true, true);
                    }
                    else
                    {
                        this.SellSellTSMI.Visible = false;
                        this.SellSellTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellSell", false, false);
                    }
                }
                else if (KeyA == "SellByTableFood")
                {
                    // Restaurant-gated. The status name here is SellByTableFood, without the
                    // doubled Sell prefix the field name has.
                    if (myClass.bCanUseRestaurant & bAllow)
                    {
                        this.SellSellByTableFoodTSMI.Visible = true;
                        this.SellSellByTableFoodTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellByTableFood", true, true);
                    }
                    else
                    {
                        this.SellSellByTableFoodTSMI.Visible = false;
                        this.SellSellByTableFoodTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellByTableFood", false, false);
                    }
                }
                else if (KeyA == "SellDetail")
                {
                    // Offline mode leaves this item alone, unlike SellSellItemDetail.
                    if (bAllow)
                    {
                        this.SellSellDetailTSMI.Visible = true;
                        this.SellSellDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellSellDetail", true, true);
                    }
                    else
                    {
                        this.SellSellDetailTSMI.Visible = false;
                        this.SellSellDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellSellDetail", false, false);
                    }
                }
                else if (KeyA == "SellItemDetail")
                {
                    // Offline mode hides this item after the loop.
                    if (bAllow)
                    {
                        this.SellSellItemDetailTSMI.Visible = true;
                        this.SellSellItemDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellSellItemDetail", true, true);
                    }
                    else
                    {
                        this.SellSellItemDetailTSMI.Visible = false;
                        this.SellSellItemDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellSellItemDetail", false, false);
                    }
                }
                else if (KeyA == "SellProductSetDetail")
                {
                    // Product-set gated and hidden again in offline mode.
                    if (myClass.bCanUseProductSet & bAllow)
                    {
                        this.SellSellProductSetDetailTSMI.Visible = true;
                        this.SellSellProductSetDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellSellProductSetDetail", true, true);
                    }
                    else
                    {
                        this.SellSellProductSetDetailTSMI.Visible = false;
                        this.SellSellProductSetDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellSellProductSetDetail", false, false);
                    }
                }
                else if (KeyA == "PMTUse")
                {
                    // Needs bCanUsePMT specifically; bCanUsePMTMPackage enables DataPMT but not
                    // this item.
                    if (myClass.bCanUsePMT & bAllow)
                    {
                        this.SellPMTUseTSMI.Visible = true;
                        this.SellPMTUseTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellPMTUse", true, true);
                    }
                    else
                    {
                        this.SellPMTUseTSMI.Visible = false;
                        this.SellPMTUseTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellPMTUse", false, false);
                    }
                }
                else if (KeyA == "PMTMPackageUse")
                {
                    // Needs the PMT package flag as it stands after the post-loop rules, which
                    // requires serial tracking to have survived.
                    if (myClass.bCanUsePMTMPackage & bAllow)
                    {
                        this.SellPMTMPackageUseTSMI.Visible = true;
                        this.SellPMTMPackageUseTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellPMTMPackageUse", true, true);
                    }
                    else
                    {
                        this.SellPMTMPackageUseTSMI.Visible = false;
                        this.SellPMTMPackageUseTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellPMTMPackageUse", false, false);
                    }
                }
                else if (KeyA == "MonitorFoodOrderStatus")
                {
                    // Restaurant-gated, like the other five restaurant items.
                    if (myClass.bCanUseRestaurant & bAllow)
                    {
                        this.SellMonitorFoodOrderStatusTSMI.Visible = true;
                        this.SellMonitorFoodOrderStatusTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellMonitorFoodOrderStatus", true, true);
                    }
                    else
                    {
                        this.SellMonitorFoodOrderStatusTSMI.Visible = false;
                        this.SellMonitorFoodOrderStatusTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellMonitorFoodOrderStatus", false, false);
                    }
                }
                else if (KeyA == "Quotation")
                {
                    // Greyed by the quotation restriction and counted toward SellTSS1.
                    if (bAllow)
                    {
                        this.SellQuotationTSMI.Visible = true;
                        if (!myClass.bCanNotUseQuotation)
                        {
                            this.SellQuotationTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellQuotation", true, true);
                        }
                        else
                        {
                            this.SellQuotationTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellQuotation", true, false);
                        }
                    }
                    else
                    {
                        this.SellQuotationTSMI.Visible = false;
                        this.SellQuotationTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellQuotation", false, false);
                    }
                }
                else if (KeyA == "QuotationDetail")
                {
                    // Shares the quotation restriction and SellTSS1 with the item above.
                    if (bAllow)
                    {
                        this.SellQuotationDetailTSMI.Visible = true;
                        if (!myClass.bCanNotUseQuotation)
                        {
                            this.SellQuotationDetailTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellQuotationDetail", true, true);
                        }
                        else
                        {
                            this.SellQuotationDetailTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellQuotationDetail", true, false);
                        }
                    }
                    else
                    {
                        this.SellQuotationDetailTSMI.Visible = false;
                        this.SellQuotationDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellQuotationDetail", false, false);
                    }
                }
                else if (KeyA == "SellBillNote")
                {
                    // One of two items that decide SellTSS2; offline mode hides it.
                    if (bAllow)
                    {
                        this.SellSellBillNoteTSMI.Visible = true;
                        this.SellSellBillNoteTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellSellBillNote", true, true);
                    }
                    else
                    {
                        this.SellSellBillNoteTSMI.Visible = false;
                        this.SellSellBillNoteTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellSellBillNote", false, false);
                    }
                }
                else if (KeyA == "SellBillNoteDetail")
                {
                    // Second SellTSS2 item; offline mode hides it too, so offline SellTSS2 is
                    // always hidden.
                    if (bAllow)
                    {
                        this.SellSellBillNoteDetailTSMI.Visible = true;
                        this.SellSellBillNoteDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellSellBillNoteDetail", true, true);
                    }
                    else
                    {
                        this.SellSellBillNoteDetailTSMI.Visible = false;
                        this.SellSellBillNoteDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellSellBillNoteDetail", false, false);
                    }
                }
                else if (KeyA == "CNCustomer")
                {
                    // One of two items that decide SellTSS3.
                    if (bAllow)
                    {
                        this.SellCNCustomerTSMI.Visible = true;
                        this.SellCNCustomerTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellCNCustomer", true, true);
                    }
                    else
                    {
                        this.SellCNCustomerTSMI.Visible = false;
                        this.SellCNCustomerTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellCNCustomer", false, false);
                    }
                }
                else if (KeyA == "CNCustomerDetail")
                {
                    // Second SellTSS3 item; both are hidden offline.
                    if (bAllow)
                    {
                        this.SellCNCustomerDetailTSMI.Visible = true;
                        this.SellCNCustomerDetailTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("SellCNCustomerDetail", true, true);
                    }
                    else
                    {
                        this.SellCNCustomerDetailTSMI.Visible = false;
                        this.SellCNCustomerDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellCNCustomerDetail", false, false);
                    }
                }
                else if (KeyA == "MCardTopUpCheckBalance")
                {
                    // Unlike the other licence-greyed items, an allowed user without the MCard
                    // licence gets this item hidden as well as disabled.
                    if (bAllow)
                    {
                        this.SellMCardTopUpCheckBalanceTSMI.Visible = true;
                        if (myClass.bCanUseMCard)
                        {
                            this.SellMCardTopUpCheckBalanceTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellMCardTopUpCheckBalance", true, true);
                        }
                        else
                        {
                            this.SellMCardTopUpCheckBalanceTSMI.Visible = false;
                            this.SellMCardTopUpCheckBalanceTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellMCardTopUpCheckBalance", true, false);
                        }
                    }
                    else
                    {
                        this.SellMCardTopUpCheckBalanceTSMI.Visible = false;
                        this.SellMCardTopUpCheckBalanceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellMCardTopUpCheckBalance", false, false);
                    }
                }
                else if (KeyA == "MCardCheckBalance")
                {
                    // This key drives the same SellMCardTopUpCheckBalanceTSMI item as the key
                    // above, under a different status name. When both rows exist, whichever comes
                    // later in the access table decides the item's final state, and SellTSS4
                    // follows it.
                    if (bAllow)
                    {
                        this.SellMCardTopUpCheckBalanceTSMI.Visible = true;
                        if (myClass.bCanUseMCard)
                        {
                            this.SellMCardTopUpCheckBalanceTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellMCardCheckBalance", true, true);
                        }
                        else
                        {
                            this.SellMCardTopUpCheckBalanceTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellMCardCheckBalance", true, false);
                        }
                    }
                    else
                    {
                        this.SellMCardTopUpCheckBalanceTSMI.Visible = false;
                        this.SellMCardTopUpCheckBalanceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellMCardCheckBalance", false, false);
                    }
                }
                else if (KeyA == "WorkingTimeOpen")
                {
                    // Key WorkingTimeOpen drives SellOpenWorkingTimeTSMI with status name
                    // SellWorkingTimeOpen; it is greyed by the working-time restriction.
                    if (bAllow)
                    {
                        this.SellOpenWorkingTimeTSMI.Visible = true;
                        if (!myClass.bCanNotUseWorkingTime)
                        {
                            this.SellOpenWorkingTimeTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellWorkingTimeOpen", true, true);
                        }
                        else
                        {
                            this.SellOpenWorkingTimeTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellWorkingTimeOpen", true, false);
                        }
                    }
                    else
                    {
                        this.SellOpenWorkingTimeTSMI.Visible = false;
                        this.SellOpenWorkingTimeTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellWorkingTimeOpen", false, false);
                    }
                }
                else if (KeyA == "WorkingTimeClose")
                {
                    // Key WorkingTimeClose maps to SellCloseWorkingTimeTSMI under the same
                    // restriction.
                    if (bAllow)
                    {
                        this.SellCloseWorkingTimeTSMI.Visible = true;
                        if (!myClass.bCanNotUseWorkingTime)
                        {
                            this.SellCloseWorkingTimeTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellWorkingTimeClose", true, true);
                        }
                        else
                        {
                            this.SellCloseWorkingTimeTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellWorkingTimeClose", true, false);
                        }
                    }
                    else
                    {
                        this.SellCloseWorkingTimeTSMI.Visible = false;
                        this.SellCloseWorkingTimeTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellWorkingTimeClose", false, false);
                    }
                }
                else if (KeyA == "WorkingTimeDetail")
                {
                    // The third working-time item; the three together decide SellTSS5.
                    if (bAllow)
                    {
                        this.SellWorkingTimeDetailTSMI.Visible = true;
                        if (!myClass.bCanNotUseWorkingTime)
                        {
                            this.SellWorkingTimeDetailTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("SellWorkingTimeDetail", true, true);
                        }
                        else
                        {
                            this.SellWorkingTimeDetailTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("SellWorkingTimeDetail", true, false);
                        }
                    }
                    else
                    {
                        this.SellWorkingTimeDetailTSMI.Visible = false;
                        this.SellWorkingTimeDetailTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("SellWorkingTimeDetail", false, false);
                    }
                }
                ///////////////////money/////////////////
                if (KeyA == "GroupMoney")
                {
                    // Greyed by bCanNotUseMoneySystem. Offline mode does not hide the Money menu
                    // itself, only most of its children.
                    if (bAllow)
                    {
                        this.MoneyTSMI.Visible = true;
                        if (!myClass.bCanNotUseMoneySystem)
                        {
                            this.MoneyTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("Money", true, true);
                        }
                        else
                        {
                            this.MoneyTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("Money", true, false);
                        }
                    }
                    else
                    {
                        this.MoneyTSMI.Visible = false;
                        this.MoneyTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Money", false, false);
                    }
                }
                else if (KeyA == "Drawer")
                {
                    // Not licence-gated, not overridden offline and not part of any separator
                    // check, so its key alone decides it.
                    if (bAllow)
                    {
                        this.MoneyDrawerTSMI.Visible = true;
                        this.MoneyDrawerTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyDrawer", true, true);
                    }
                    else
                    {
                        this.MoneyDrawerTSMI.Visible = false;
                        this.MoneyDrawerTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyDrawer", false, false);
                    }
                }
                else if (KeyA == "CreditCard")
                {
                    // Needs the other-receive licence. Offline mode, which hides the other three
                    // receive items, leaves this one alone.
                    if (myClass.bCanUseOtherReceive & bAllow)
                    {
                        this.MoneyCreditCardTSMI.Visible = true;
                        this.MoneyCreditCardTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyCreditCard", true, true);
                    }
                    else
                    {
                        this.MoneyCreditCardTSMI.Visible = false;
                        this.MoneyCreditCardTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyCreditCard", false, false);
                    }
                }
                else if (KeyA == "Loan")
                {
                    // Other-receive gated and hidden offline.
                    if (myClass.bCanUseOtherReceive & bAllow)
                    {
                        this.MoneyLoanTSMI.Visible = true;
                        this.MoneyLoanTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyLoan", true, true);
                    }
                    else
                    {
                        this.MoneyLoanTSMI.Visible = false;
                        this.MoneyLoanTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyLoan", false, false);
                    }
                }
                else if (KeyA == "ChequeReceive")
                {
                    // Other-receive gated and hidden offline.
                    if (myClass.bCanUseOtherReceive & bAllow)
                    {
                        this.MoneyChequeReceiveTSMI.Visible = true;
                        this.MoneyChequeReceiveTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyChequeReceive", true, true);
                    }
                    else
                    {
                        this.MoneyChequeReceiveTSMI.Visible = false;
                        this.MoneyChequeReceiveTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyChequeReceive", false, false);
                    }
                }
                else if (KeyA == "TransferReceive")
                {
                    // Other-receive gated and hidden offline.
                    if (myClass.bCanUseOtherReceive & bAllow)
                    {
                        this.MoneyTransferReceiveTSMI.Visible = true;
                        this.MoneyTransferReceiveTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyTransferReceive", true, true);
                    }
                    else
                    {
                        this.MoneyTransferReceiveTSMI.Visible = false;
                        this.MoneyTransferReceiveTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyTransferReceive", false, false);
                    }
                }
                else if (KeyA == "CustomerACNUsage")
                {
                    // Decided by its key alone until offline mode hides it.
                    if (bAllow)
                    {
                        this.MoneyCustomerACNUsageTSMI.Visible = true;
                        this.MoneyCustomerACNUsageTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyCustomerACNUsage", true, true);
                    }
                    else
                    {
                        this.MoneyCustomerACNUsageTSMI.Visible = false;
                        this.MoneyCustomerACNUsageTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyCustomerACNUsage", false, false);
                    }
                }
                else if (KeyA == "CashPay")
                {
                    // The only member of the MoneyTSS1 group without a licence gate, so allowing
                    // it keeps that separator even without bCanUseOtherPay, except in offline
                    // mode.
                    if (bAllow)
                    {
                        this.MoneyCashPayTSMI.Visible = true;
                        this.MoneyCashPayTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyCashPay", true, true);
                    }
                    else
                    {
                        this.MoneyCashPayTSMI.Visible = false;
                        this.MoneyCashPayTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyCashPay", false, false);
                    }
                }
                else if (KeyA == "ChequePay")
                {
                    // Other-pay gated; one of the four MoneyTSS1 items.
                    if (myClass.bCanUseOtherPay & bAllow)
                    {
                        this.MoneyChequePayTSMI.Visible = true;
                        this.MoneyChequePayTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyChequePay", true, true);
                    }
                    else
                    {
                        this.MoneyChequePayTSMI.Visible = false;
                        this.MoneyChequePayTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyChequePay", false, false);
                    }
                }
                else if (KeyA == "ChequePayTransfer")
                {
                    // Other-pay gated; MoneyTSS1 item.
                    if (myClass.bCanUseOtherPay & bAllow)
                    {
                        this.MoneyChequePayTransferTSMI.Visible = true;
                        this.MoneyChequePayTransferTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyChequePayTransfer", true, true);
                    }
                    else
                    {
                        this.MoneyChequePayTransferTSMI.Visible = false;
                        this.MoneyChequePayTransferTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyChequePayTransfer", false, false);
                    }
                }
                else if (KeyA == "TransferPay")
                {
                    // Other-pay gated; MoneyTSS1 item.
                    if (myClass.bCanUseOtherPay & bAllow)
                    {
                        this.MoneyTransferPayTSMI.Visible = true;
                        this.MoneyTransferPayTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyTransferPay", true, true);
                    }
                    else
                    {
                        this.MoneyTransferPayTSMI.Visible = false;
                        this.MoneyTransferPayTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyTransferPay", false, false);
                    }
                }
                else if (KeyA == "Expensed")
                {
                    // MoneyTSS2 depends on this item alone; offline mode hides it.
                    if (bAllow)
                    {
                        this.MoneyExpensedTSMI.Visible = true;
                        this.MoneyExpensedTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("MoneyExpensed", true, true);
                    }
                    else
                    {
                        this.MoneyExpensedTSMI.Visible = false;
                        this.MoneyExpensedTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("MoneyExpensed", false, false);
                    }
                }
                /////////////////////repair//////////////////////
                if (KeyA == "GroupRepair")
                {
                    // The Repair menu needs the access key and at least one of the warranty or
                    // car-check licences; with neither, it is hidden even for an allowed user.
                    // Warranty may already have been cleared by the expiry rule.
                    if (bAllow)
                    {
                        // The single | evaluates both flags; either one being true is enough.
                        if (myClass.bCanUseWarranty | myClass.bCanUseCarCheck)
                        {
                            this.RepairTSMI.Visible = true;
                            this.RepairTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("Repair", true, true);
                        }
                        else
                        {
                            this.RepairTSMI.Visible = false;
                            this.RepairTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("Repair", false, false);
                        }
                    }
                    else
                    {
                        this.RepairTSMI.Visible = false;
                        this.RepairTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Repair", false, false);
                    }
                }
                else if (KeyA == "RepairJob")
                {
                    // Warranty-gated. Offline mode and the separator checks do not refer to
                    // RepairRepairJob.
                    if (myClass.bCanUseWarranty & bAllow)
                    {
                        this.RepairRepairJobTSMI.Visible = true;
                        this.RepairRepairJobTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("RepairRepairJob", true, true);
                    }
                    else
                    {
                        this.RepairRepairJobTSMI.Visible = false;
                        this.RepairRepairJobTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("RepairRepairJob", false, false);
                    }
                }
                else if (KeyA == "Repair")
                {
                    // Key "Repair" maps to RepairRepairTSMI. RepairTSS1 follows it, and offline
                    // mode hides it.
                    if (myClass.bCanUseWarranty & bAllow)
                    {
                        this.RepairRepairTSMI.Visible = true;
                        this.RepairRepairTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("RepairRepair", true, true);
                    }
                    else
                    {
                        this.RepairRepairTSMI.Visible = false;
                        this.RepairRepairTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("RepairRepair", false, false);
                    }
                }
                else if (KeyA == "CarCheck")
                {
                    // Car-check gated. RepairTSS2 follows it, and offline mode hides it.
                    if (myClass.bCanUseCarCheck & bAllow)
                    {
                        this.RepairCarCheckTSMI.Visible = true;
                        this.RepairCarCheckTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("RepairCarCheck", true, true);
                    }
                    else
                    {
                        this.RepairCarCheckTSMI.Visible = false;
                        this.RepairCarCheckTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("RepairCarCheck", false, false);
                    }
                }
                /////////////////////report//////////////////////
                if (KeyA == "GroupReport")
                {
                    // Greyed by the report restriction. Offline mode hides the whole Report menu
                    // after the loop.
                    if (bAllow)
                    {
                        this.ReportTSMI.Visible = true;
                        if (!myClass.bCanNotUseReportSystem)
                        {
                            this.ReportTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("Report", true, true);
                        }
                        else
                        {
                            this.ReportTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("Report", true, false);
                        }
                    }
                    else
                    {
                        this.ReportTSMI.Visible = false;
                        this.ReportTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("Report", false, false);
                    }
                }
                else if (KeyA == "ReportBuyProduct")
                {
                    // Greyed by its own restriction flag rather than hidden.
                    if (bAllow)
                    {
                        this.ReportBuyProductTSMI.Visible = true;
                        if (!myClass.bCanNotUseReportBuyProduct)
                        {
                            this.ReportBuyProductTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("ReportBuyProduct", true, true);
                        }
                        else
                        {
                            this.ReportBuyProductTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("ReportBuyProduct", true, false);
                        }
                    }
                    else
                    {
                        this.ReportBuyProductTSMI.Visible = false;
                        this.ReportBuyProductTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportBuyProduct", false, false);
                    }
                }
                else if (KeyA == "ReportSellProduct")
                {
                    // Key ReportSellProduct drives ReportSellTSMI with status name ReportSell.
                    if (bAllow)
                    {
                        this.ReportSellTSMI.Visible = true;
                        if (!myClass.bCanNotUseReportSellProduct)
                        {
                            this.ReportSellTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("ReportSell", true, true);
                        }
                        else
                        {
                            this.ReportSellTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("ReportSell", true, false);
                        }
                    }
                    else
                    {
                        this.ReportSellTSMI.Visible = false;
                        this.ReportSellTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportSell", false, false);
                    }
                }
                else if (KeyA == "ReportSellService")
                {
                    // Greyed by the sell-service restriction.
                    if (bAllow)
                    {
                        this.ReportSellServiceTSMI.Visible = true;
                        if (!myClass.bCanNotUseReportSellService)
                        {
                            this.ReportSellServiceTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("ReportSellService", true, true);
                        }
                        else
                        {
                            this.ReportSellServiceTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("ReportSellService", true, false);
                        }
                    }
                    else
                    {
                        this.ReportSellServiceTSMI.Visible = false;
                        this.ReportSellServiceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportSellService", false, false);
                    }
                }
                else if (KeyA == "ReportSellByCompareSale")
                {
                    // From here on, most report items follow the plain allow pattern, and nothing
                    // after the loop touches them except through the hidden Report menu in offline
                    // mode.
                    if (bAllow)
                    {
                        this.ReportSellByCompareSaleTSMI.Visible = true;
                        this.ReportSellByCompareSaleTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportSellByCompareSale", true, true);
                    }
                    else
                    {
                        this.ReportSellByCompareSaleTSMI.Visible = false;
                        this.ReportSellByCompareSaleTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportSellByCompareSale", false, false);
                    }
                }
                else if (KeyA == "ReportProfit")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportProfitTSMI.Visible = true;
                        this.ReportProfitTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportProfit", true, true);
                    }
                    else
                    {
                        this.ReportProfitTSMI.Visible = false;
                        this.ReportProfitTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportProfit", false, false);
                    }
                }
                else if (KeyA == "ReportProfitDayMonthYear")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportProfitDayMonthYearTSMI.Visible = true;
                        this.ReportProfitDayMonthYearTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportProfitDayMonthYear", true, true);
                    }
                    else
                    {
                        this.ReportProfitDayMonthYearTSMI.Visible = false;
                        this.ReportProfitDayMonthYearTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportProfitDayMonthYear", false, false);
                    }
                }
                else if (KeyA == "ReportVatBuy")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportVatBuyTSMI.Visible = true;
                        this.ReportVatBuyTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportVatBuy", true, true);
                    }
                    else
                    {
                        this.ReportVatBuyTSMI.Visible = false;
                        this.ReportVatBuyTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportVatBuy", false, false);
                    }
                }
                else if (KeyA == "ReportVatSell")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportVatSellTSMI.Visible = true;
                        this.ReportVatSellTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportVatSell", true, true);
                    }
                    else
                    {
                        this.ReportVatSellTSMI.Visible = false;
                        this.ReportVatSellTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportVatSell", false, false);
                    }
                }
                else if (KeyA == "ReportStockCard")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportStockCardTSMI.Visible = true;
                        this.ReportStockCardTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportStockCard", true, true);
                    }
                    else
                    {
                        this.ReportStockCardTSMI.Visible = false;
                        this.ReportStockCardTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportStockCard", false, false);
                    }
                }
                else if (KeyA == "ReportStockLeft")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportStockLeftTSMI.Visible = true;
                        this.ReportStockLeftTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportStockLeft", true, true);
                    }
                    else
                    {
                        this.ReportStockLeftTSMI.Visible = false;
                        this.ReportStockLeftTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportStockLeft", false, false);
                    }
                }
                else if (KeyA == "ReportStockMinNumber")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportStockMinNumberTSMI.Visible = true;
                        this.ReportStockMinNumberTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportStockMinNumber", true, true);
                    }
                    else
                    {
                        this.ReportStockMinNumberTSMI.Visible = false;
                        this.ReportStockMinNumberTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportStockMinNumber", false, false);
                    }
                }
                else if (KeyA == "ReportProductLastBuyPrice")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportProductLastBuyPriceTSMI.Visible = true;
                        this.ReportProductLastBuyPriceTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportProductLastBuyPrice", true, true);
                    }
                    else
                    {
                        this.ReportProductLastBuyPriceTSMI.Visible = false;
                        this.ReportProductLastBuyPriceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportProductLastBuyPrice", false, false);
                    }
                }
                else if (KeyA == "ReportProductLastSellPrice")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportProductLastSellPriceTSMI.Visible = true;
                        this.ReportProductLastSellPriceTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportProductLastSellPrice", true, true);
                    }
                    else
                    {
                        this.ReportProductLastSellPriceTSMI.Visible = false;
                        this.ReportProductLastSellPriceTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportProductLastSellPrice", false, false);
                    }
                }
                else if (KeyA == "ReportUnpaidSupplier")
                {
                    // One restriction flag greys both unpaid reports; the supplier and customer
                    // items always end in the same enabled state when both keys are allowed.
                    if (bAllow)
                    {
                        this.ReportUnpaidSupplierTSMI.Visible = true;
                        if (!myClass.bCanNotUseReportUnpaid)
                        {
                            this.ReportUnpaidSupplierTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("ReportUnpaidSupplier", true, true);
                        }
                        else
                        {
                            this.ReportUnpaidSupplierTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("ReportUnpaidSupplier", true, false);
                        }
                    }
                    else
                    {
                        this.ReportUnpaidSupplierTSMI.Visible = false;
                        this.ReportUnpaidSupplierTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportUnpaidSupplier", false, false);
                    }
                }
                else if (KeyA == "ReportUnpaidCustomer")
                {
                    // Second unpaid report, sharing the restriction above.
                    if (bAllow)
                    {
                        this.ReportUnpaidCustomerTSMI.Visible = true;
                        if (!myClass.bCanNotUseReportUnpaid)
                        {
                            this.ReportUnpaidCustomerTSMI.Enabled = true;
                            myClass.SetSmartMenuStatus("ReportUnpaidCustomer", true, true);
                        }
                        else
                        {
                            this.ReportUnpaidCustomerTSMI.Enabled = false;
                            myClass.SetSmartMenuStatus("ReportUnpaidCustomer", true, false);
                        }
                    }
                    else
                    {
                        this.ReportUnpaidCustomerTSMI.Visible = false;
                        this.ReportUnpaidCustomerTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportUnpaidCustomer", false, false);
                    }
                }
                else if (KeyA == "ReportSellDeleteItem")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportSellDeleteItemTSMI.Visible = true;
                        this.ReportSellDeleteItemTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportSellDeleteItem", true, true);
                    }
                    else
                    {
                        this.ReportSellDeleteItemTSMI.Visible = false;
                        this.ReportSellDeleteItemTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportSellDeleteItem", false, false);
                    }
                }
                else if (KeyA == "ReportTableFoodCancelOrder")
                {
                    // The key and status name are spelled ReportTableFoodCancelOrder, while the
                    // field is ReportTableFoodCanelOrderTSMI as it stands; the item is
                    // restaurant-gated.
                    if (myClass.bCanUseRestaurant & bAllow)
                    {
                        this.ReportTableFoodCanelOrderTSMI.Visible = true;
                        this.ReportTableFoodCanelOrderTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportTableFoodCancelOrder", true, true);
                    }
                    else
                    {
                        this.ReportTableFoodCanelOrderTSMI.Visible = false;
                        this.ReportTableFoodCanelOrderTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportTableFoodCancelOrder", false, false);
                    }
                }
                else if (KeyA == "ReportSerialMovement")
                {
                    // Needs serial tracking as it stands after the post-loop rules.
                    if (myClass.bCanUseSerial & bAllow)
                    {
                        this.ReportSerialMovementTSMI.Visible = true;
                        this.ReportSerialMovementTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportSerialMovement", true, true);
                    }
                    else
                    {
                        this.ReportSerialMovementTSMI.Visible = false;
                        this.ReportSerialMovementTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportSerialMovement", false, false);
                    }
                }
                else if (KeyA == "ReportMedicineMovement")
                {
                    // Needs the expiry licence, which no later rule clears.
                    if (myClass.bCanUseProductExpire & bAllow)
                    {
                        this.ReportMedicineMovementTSMI.Visible = true;
                        this.ReportMedicineMovementTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportMedicineMovement", true, true);
                    }
                    else
                    {
                        this.ReportMedicineMovementTSMI.Visible = false;
                        this.ReportMedicineMovementTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportMedicineMovement", false, false);
                    }
                }
                else if (KeyA == "ReportLogInLogOutTime")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportLogInLogOutTimeTSMI.Visible = true;
                        this.ReportLogInLogOutTimeTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportLogInLogOutTime", true, true);
                    }
                    else
                    {
                        this.ReportLogInLogOutTimeTSMI.Visible = false;
                        this.ReportLogInLogOutTimeTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportLogInLogOutTime", false, false);
                    }
                }
                else if (KeyA == "ReportSpecific")
                {
                    // Decided by its key alone.
                    if (bAllow)
                    {
                        this.ReportSpecificTSMI.Visible = true;
                        this.ReportSpecificTSMI.Enabled = true;
                        myClass.SetSmartMenuStatus("ReportSpecific", true, true);
                    }
                    else
                    {
                        this.ReportSpecificTSMI.Visible = false;
                        this.ReportSpecificTSMI.Enabled = false;
                        myClass.SetSmartMenuStatus("ReportSpecific", false, false);
                    }
                }
            }

            // The ice-plant report depends only on its licence flag; no access key can show or
            // hide it.
            if (myClass.bCanUseReportSellForIcePlant1423)
            {
                this.ReportSellForIcePlant1423TSMI.Visible = true;
                this.ReportSellForIcePlant1423TSMI.Enabled = true;
                myClass.SetSmartMenuStatus("ReportSellForIcePlant1423", true, true);
            }
            else
            {
                this.ReportSellForIcePlant1423TSMI.Visible = false;
                this.ReportSellForIcePlant1423TSMI.Enabled = false;
                myClass.SetSmartMenuStatus("ReportSellForIcePlant1423", false, false);
            }

            // FileClearData depends only on the form field lLoginONumber equalling 1, not on an
            // access key. Demo mode and offline mode can still hide it below, and FileTSS3 follows
            // the final result.
            if (lLoginONumber == 1)
            {
                this.FileClearDataTSMI.Visible = true;
                this.FileClearDataTSMI.Enabled = true;
                myClass.SetSmartMenuStatus("FileClearData", true, true);
            }
            else
            {
                this.FileClearDataTSMI.Visible = false;
                this.FileClearDataTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileClearData", false, false);
            }

            ////////////////demo program/////////////////
            if (!myClass.m_bCanReactivateProgram)
            {
                // These overrides run after the loop, so they win over any access key: a user
                // allowed to deactivate still loses the item when m_bCanReactivateProgram is
                // false.
                this.FileDeactivateTSMI.Visible = false;
                this.FileDeactivateTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileDeactivate", false, false);
            }
            // Demo mode hides the clear-data item even when lLoginONumber is 1.
            if (myClass.m_bDemoMode)
            {
                this.FileClearDataTSMI.Visible = false;
                this.FileClearDataTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileClearData", false, false);
            }
            // The parent checks test Enabled, not Visible, so a child shown greyed counts as
            // missing. Example: without the serial and colour-and-size licences, colour and size
            // are disabled; if ProductGroup and Brand are also denied, all four tests are true and
            // DataProductExtended, switched on before the loop, is hidden.
            if (!this.DataProductGroupTSMI.Enabled & !this.DataBrandTSMI.Enabled & !this.DataProductColorTSMI.Enabled
                & !this.DataProductSizeTSMI.Enabled)
            {
                this.DataProductExtendedTSMI.Enabled = false;
                this.DataProductExtendedTSMI.Visible = false;
                myClass.SetSmartMenuStatus("DataProductExtended", false, false);
            }
            // The restaurant parent is hidden only when all three restaurant data items ended
            // disabled, for example when bCanUseRestaurant is false.
            if (!this.DataTableFoodZoneTSMI.Enabled & !this.DataTableFoodTSMI.Enabled & !this.DataFoodOrderCommentTSMI.Enabled)
            {
                this.DataRestaurantExtendedTSMI.Enabled = false;
                this.DataRestaurantExtendedTSMI.Visible = false;
                myClass.SetSmartMenuStatus("DataRestaurantExtended", false, false);
            }
            // This method only ever hides DataGateExtended and never switches it on, so when
            // DataGate is enabled its visibility stays as it was last set.
            if (!this.DataGateTSMI.Enabled)
            {
                this.DataGateExtendedTSMI.Enabled = false;
                this.DataGateExtendedTSMI.Visible = false;
                myClass.SetSmartMenuStatus("DataGateExtended", false, false);
            }
            // The label-printing parent goes away only when the product barcode, serial barcode
            // and shipping-label items are all disabled.
            if (!this.DataPrintBarcodeProductTSMI.Enabled & !this.DataPrintBarcodeSNTSMI.Enabled & !this.DataPrintShippingLabelTSMI.Enabled)
            {
                this.DataLabelPrintingTSMI.Enabled = false;
                this.DataLabelPrintingTSMI.Visible = false;
                myClass.SetSmartMenuStatus("DataLabelPrinting", false, false);
            }
            // The money-system parent goes away when BFI, BankAccount, Currency and Banknote are
            // all disabled.
            if (!this.DataBFITSMI.Enabled & !this.DataBankAccountTSMI.Enabled & !this.DataCurrencyTSMI.Enabled & !this.DataBanknoteTSMI.Enabled)
            {
                this.DataMoneySystemTSMI.Enabled = false;
                this.DataMoneySystemTSMI.Visible = false;
                myClass.SetSmartMenuStatus("DataMoneySystem", false, false);
            }
            // The payroll parent goes away when both payroll children are disabled, which is
            // always the case without the payroll licence.
            if (!this.DataWorkCalendarTSMI.Enabled & !this.DataWorkSummaryTSMI.Enabled)
            {
                this.DataPayrollSystemTSMI.Enabled = false;
                this.DataPayrollSystemTSMI.Visible = false;
                myClass.SetSmartMenuStatus("DataPayrollSystem", false, false);
            }
            // Offline mode runs after the parent checks and hides a fixed list of items regardless
            // of access keys or licences, including the whole Buy, Stock and Report menus. Items
            // not in the list, such as FileProgramConfig, DataCategory, SellSellDetail or
            // MoneyDrawer, keep the state the loop gave them.
            if (myClass.m_bOffLineMode)
            {
                this.FileBackupDatabaseTSMI.Visible = false;
                this.FileBackupDatabaseTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileBackupDatabase", false, false);

                // No access key sets FileRestoreDatabase or FileImportExportDBF1; this branch is
                // the only place in the method that changes them, and both feed the File separator
                // checks.
                this.FileRestoreDatabaseTSMI.Visible = false;
                this.FileRestoreDatabaseTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileRestoreDatabase", false, false);

                this.FileClearDataTSMI.Visible = false;
                this.FileClearDataTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileClearData", false, false);

                this.FileImportExportDBF1TSMI.Visible = false;
                this.FileImportExportDBF1TSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileImportExportDBF1", false, false);

                this.FileExportToWebsiteTSMI.Visible = false;
                this.FileExportToWebsiteTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileExportToWebsite", false, false);

                this.FileUpdateProgramTSMI.Visible = false;
                this.FileUpdateProgramTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileUpdateProgram", false, false);

                this.FileManageConnectionsTSMI.Visible = false;
                this.FileManageConnectionsTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileManageConnections", false, false);

                this.FileDeactivateTSMI.Visible = false;
                this.FileDeactivateTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("FileDeactivate", false, false);

                // From here on, the Data items that offline mode hides are listed one after
                // another; the parent items among them, such as DataProductExtended and
                // DataMoneySystem, are hidden directly rather than through their children.
                this.DataProductTSMI.Visible = false;
                this.DataProductTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataProduct", false, false);

                this.DataProductExtendedTSMI.Visible = false;
                this.DataProductExtendedTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataProductExtended", false, false);

                this.DataServiceTSMI.Visible = false;
                this.DataServiceTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataService", false, false);

                this.DataEmbeddedBarcodeTSMI.Visible = false;
                this.DataEmbeddedBarcodeTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataEmbeddedBarcode", false, false);

                this.DataLabelPrintingTSMI.Visible = false;
                this.DataLabelPrintingTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataLabelPrinting", false, false);

                this.DataPMTTSMI.Visible = false;
                this.DataPMTTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataPMT", false, false);

                this.DataCollectPointTSMI.Visible = false;
                this.DataCollectPointTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataCollectPoint", false, false);

                this.DataMCardTSMI.Visible = false;
                this.DataMCardTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataMCard", false, false);

                this.DataCouponTSMI.Visible = false;
                this.DataCouponTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataCoupon", false, false);

                this.DataSetCustomerPriceTSMI.Visible = false;
                this.DataSetCustomerPriceTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataSetCustomerPrice", false, false);

                this.DataSupplierTSMI.Visible = false;
                this.DataSupplierTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataSupplier", false, false);

                this.DataCustomerTSMI.Visible = false;
                this.DataCustomerTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataCustomer", false, false);

                this.DataMoneySystemTSMI.Visible = false;
                this.DataMoneySystemTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataMoneySystem", false, false);
                
                this.DataDeliveryTSMI.Visible = false;
                this.DataDeliveryTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataDelivery", false, false);

                this.DataOfficerTSMI.Visible = false;
                this.DataOfficerTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataOfficer", false, false);

                this.DataWorkCalendarTSMI.Visible = false;
                this.DataWorkCalendarTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataWorkCalendar", false, false);

                this.DataBranchTSMI.Visible = false;
                this.DataBranchTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataBranch", false, false);

                this.DataCompanyTSMI.Visible = false;
                this.DataCompanyTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataCompany", false, false);

                this.DataChangePasswordTSMI.Visible = false;
                this.DataChangePasswordTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataChangePassword", false, false);

                this.DataPreferencesTSMI.Visible = false;
                this.DataPreferencesTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("DataPreferences", false, false);

                // Hiding the top-level Buy and Stock menus leaves their child items' own
                // properties as the loop set them, so the BuyTSS and StockTSS checks below still
                // read those children.
                this.BuyTSMI.Visible = false;
                this.BuyTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("Buy", false, false);

                this.StockTSMI.Visible = false;
                this.StockTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("Stock", false, false);

                // Only some Sell children are hidden offline; the Sell menu itself and items such
                // as SellSell and SellSellDetail stay as the loop left them.
                this.SellSellItemDetailTSMI.Visible = false;
                this.SellSellItemDetailTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellSellItemDetail", false, false);

                this.SellSellProductSetDetailTSMI.Visible = false;
                this.SellSellProductSetDetailTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellSellProductSetDetail", false, false);

                this.SellPMTMPackageUseTSMI.Visible = false;
                this.SellPMTMPackageUseTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellPMTMPackage", false, false);

                this.SellQuotationTSMI.Visible = false;
                this.SellQuotationTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellQuotation", false, false);

                this.SellQuotationDetailTSMI.Visible = false;
                this.SellQuotationDetailTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellQuotationDetail", false, false);

                this.SellSellBillNoteTSMI.Visible = false;
                this.SellSellBillNoteTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellSellBillNote", false, false);

                this.SellSellBillNoteDetailTSMI.Visible = false;
                this.SellSellBillNoteDetailTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellSellBillNoteDetail", false, false);

                this.SellCNCustomerTSMI.Visible = false;
                this.SellCNCustomerTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellCNCustomer", false, false);

                // Offline mode hides the shared MCard sell item whichever of the two MCard keys
                // decided it, so SellTSS4 is hidden offline.
                this.SellMCardTopUpCheckBalanceTSMI.Visible = false;
                this.SellMCardTopUpCheckBalanceTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellMCardTopUpCheckBalance", false, false);

                this.SellCNCustomerDetailTSMI.Visible = false;
                this.SellCNCustomerDetailTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellCNCustomerDetail", false, false);

                this.SellOpenWorkingTimeTSMI.Visible = false;
                this.SellOpenWorkingTimeTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellWorkingTimeOpen", false, false);

                this.SellCloseWorkingTimeTSMI.Visible = false;
                this.SellCloseWorkingTimeTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellWorkingTimeClose", false, false);

                this.SellWorkingTimeDetailTSMI.Visible = false;
                this.SellWorkingTimeDetailTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("SellWorkingTimeDetail", false, false);

                // The money items hidden here cover every receive and pay item except CreditCard,
                // plus CustomerACNUsage and Expensed; MoneyDrawer is not touched.
                this.MoneyLoanTSMI.Visible = false;
                this.MoneyLoanTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyLoan", false, false);

                this.MoneyChequeReceiveTSMI.Visible = false;
                this.MoneyChequeReceiveTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyChequeReceive", false, false);

                this.MoneyTransferReceiveTSMI.Visible = false;
                this.MoneyTransferReceiveTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyTransferReceive", false, false);

                this.MoneyCustomerACNUsageTSMI.Visible = false;
                this.MoneyCustomerACNUsageTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyCustomerACNUsage", false, false);

                this.MoneyCashPayTSMI.Visible = false;
                this.MoneyCashPayTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyCashPay", false, false);

                this.MoneyChequePayTSMI.Visible = false;
                this.MoneyChequePayTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyChequePay", false, false);

                this.MoneyChequePayTransferTSMI.Visible = false;
                this.MoneyChequePayTransferTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyChequePayTransfer", false, false);

                this.MoneyTransferPayTSMI.Visible = false;
                this.MoneyTransferPayTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyTransferPay", false, false);

                this.MoneyExpensedTSMI.Visible = false;
                this.MoneyExpensedTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("MoneyExpensed", false, false);

                // RepairRepairJob is not in this list, so it can remain under a still-visible
                // Repair menu offline.
                this.RepairRepairTSMI.Visible = false;
                this.RepairRepairTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("RepairRepair", false, false);

                this.RepairCarCheckTSMI.Visible = false;
                this.RepairCarCheckTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("RepairCarCheck", false, false);

                // The Report menu is hidden as a whole; its individual report items are not
                // changed.
                this.ReportTSMI.Visible = false;
                this.ReportTSMI.Enabled = false;
                myClass.SetSmartMenuStatus("Report", false, false);
            }
            // Separator visibility is computed last, so it reflects every override above. Each
            // separator is shown when at least one of its neighbouring items is enabled. Example:
            // offline mode disables Backup, Restore and ClearData, so all three tests are true and
            // FileTSS3 is hidden.
            if (!this.FileBackupDatabaseTSMI.Enabled & !this.FileRestoreDatabaseTSMI.Enabled
                & !this.FileClearDataTSMI.Enabled)
            {
                this.FileTSS3.Visible = false;
            }
            else
            {
                this.FileTSS3.Visible = true;
            }
            // Offline mode disables both items in this pair, so FileTSS4 is always hidden offline.
            if (!this.FileImportExportDBF1TSMI.Enabled & !this.FileExportToWebsiteTSMI.Enabled)
            {
                this.FileTSS4.Visible = false;
            }
            else
            {
                this.FileTSS4.Visible = true;
            }
            // FileTSS5 follows the update item alone.
            if (!this.FileUpdateProgramTSMI.Enabled)
            {
                this.FileTSS5.Visible = false;
            }
            else
            {
                this.FileTSS5.Visible = true;
            }
            // FileProgramConfig is not hidden offline, so an allowed config item keeps FileTSS6
            // visible even in offline mode.
            if (!this.FileProgramConfigTSMI.Enabled & !this.FileManageConnectionsTSMI.Enabled)
            {
                this.FileTSS6.Visible = false;
            }
            else
            {
                this.FileTSS6.Visible = true;
            }
            // FileTSS7 follows the deactivate item after all three overrides that can hide it: the
            // access key, the reactivation flag and offline mode.
            if (!this.FileDeactivateTSMI.Enabled)
            {
                this.FileTSS7.Visible = false;
            }
            else
            {
                this.FileTSS7.Visible = true;
            }
            // FileTSS8 follows the time-stamp item, which depends only on the payroll licence set
            // before the loop.
            if (!this.FileTimeStampTSMI.Enabled)
            {
                this.FileTSS8.Visible = false;
            }
            else
            {
                this.FileTSS8.Visible = true;
            }
            // DataTSS1 follows the customer-price item alone.
            if (!this.DataSetCustomerPriceTSMI.Enabled)
            {
                this.DataTSS1.Visible = false;
            }
            else
            {
                this.DataTSS1.Visible = true;
            }
            // DataTSS2 stays visible if any of its six items is enabled. Offline mode hides all
            // six, so offline it is always hidden.
            if (!this.DataSupplierTSMI.Enabled & !this.DataCustomerTSMI.Enabled
                & !this.DataBFITSMI.Enabled & !this.DataBankAccountTSMI.Enabled
                & !this.DataDeliveryTSMI.Enabled & !this.DataCurrencyTSMI.Enabled)
            {
                this.DataTSS2.Visible = false;
            }
            else
            {
                this.DataTSS2.Visible = true;
            }
            // Reads the payroll parent's Enabled state after the collapse check, so a payroll
            // parent hidden there counts as absent here.
            if (!this.DataOfficerTSMI.Enabled & !this.DataPayrollSystemTSMI.Enabled)
            {
                this.DataTSS3.Visible = false;
            }
            else
            {
                this.DataTSS3.Visible = true;
            }
            // Offline, only AutorunBillNumber can keep DataTSS4 visible.
            if (!this.DataBranchTSMI.Enabled & !this.DataCompanyTSMI.Enabled
                & !this.DataAutorunBillNumberTSMI.Enabled)
            {
                this.DataTSS4.Visible = false;
            }
            else
            {
                this.DataTSS4.Visible = true;
            }
            // DataTSS5 follows the change-password item alone.
            if (!this.DataChangePasswordTSMI.Enabled)
            {
                this.DataTSS5.Visible = false;
            }
            else
            {
                this.DataTSS5.Visible = true;
            }
            // DataTSS6 follows the preferences item alone.
            if (!this.DataPreferencesTSMI.Enabled)
            {
                this.DataTSS6.Visible = false;
            }
            else
            {
                this.DataTSS6.Visible = true;
            }
            // BuyTSS1 is hidden when both PO items are disabled, for example when bCanNotUsePO is
            // set.
            if (!this.BuyPOTSMI.Enabled & !this.BuyPODetailTSMI.Enabled)
            {
                this.BuyTSS1.Visible = false;
            }
            else
            {
                this.BuyTSS1.Visible = true;
            }
            // BuyTSS2 follows the buy bill-note item alone.
            if (!this.BuyPrintBuyBillNoteTSMI.Enabled)
            {
                this.BuyTSS2.Visible = false;
            }
            else
            {
                this.BuyTSS2.Visible = true;
            }
            // BuyTSS3 stays visible if any of the three credit-note items is enabled.
            if (!this.BuyCNSupplierTSMI.Enabled & !this.BuyCNSupplierNoReferTSMI.Enabled
                & !this.BuyCNSupplierDetailTSMI.Enabled)
            {
                this.BuyTSS3.Visible = false;
            }
            else
            {
                this.BuyTSS3.Visible = true;
            }
            // StockInOutItemDetail is not part of this check, so it alone cannot keep StockTSS1
            // visible.
            if (!this.StockStockOutTSMI.Enabled & !this.StockStockInTSMI.Enabled & !this.StockStockInOutDetailTSMI.Enabled)
            {
                this.StockTSS1.Visible = false;
            }
            else
            {
                this.StockTSS1.Visible = true;
            }
            // StockTSS2 stays visible if any of the count or adjustment items is enabled.
            if (!this.StockInventoryCountTSMI.Enabled & !this.StockStockAdjustmentTSMI.Enabled & !this.StockStockAdjustmentDetailTSMI.Enabled)
            {
                this.StockTSS2.Visible = false;
            }
            else
            {
                this.StockTSS2.Visible = true;
            }
            // Uses the two locals rather than item states, so it follows the produce access keys,
            // not the licence or offline mode. Example: Produce allowed but unlicensed leaves the
            // item greyed while StockTSS3 is still shown.
            if (!bReportSellTSMIEnabled & !bReportBuyTSMIEnabled)
            {
                this.StockTSS3.Visible = false;
            }
            else
            {
                this.StockTSS3.Visible = true;
            }
            // SellTSS1 follows the two quotation items, both of which are hidden offline.
            if (!this.SellQuotationTSMI.Enabled & !this.SellQuotationDetailTSMI.Enabled)
            {
                this.SellTSS1.Visible = false;
            }
            else
            {
                this.SellTSS1.Visible = true;
            }
            // SellTSS2 follows the two bill-note items.
            if (!this.SellSellBillNoteTSMI.Enabled & !this.SellSellBillNoteDetailTSMI.Enabled)
            {
                this.SellTSS2.Visible = false;
            }
            else
            {
                this.SellTSS2.Visible = true;
            }
            // SellTSS3 follows the two customer credit-note items.
            if (!this.SellCNCustomerTSMI.Enabled & !this.SellCNCustomerDetailTSMI.Enabled)
            {
                this.SellTSS3.Visible = false;
            }
            else
            {
                this.SellTSS3.Visible = true;
            }
            // SellTSS4 follows the MCard sell item, whichever of its two access keys was processed
            // last.
            if (!this.SellMCardTopUpCheckBalanceTSMI.Enabled)
            {
                this.SellTSS4.Visible = false;
            }
            else
            {
                this.SellTSS4.Visible = true;
            }
            // SellTSS5 stays visible if any working-time item is enabled.
            if (!this.SellOpenWorkingTimeTSMI.Enabled & !this.SellCloseWorkingTimeTSMI.Enabled
                & !this.SellWorkingTimeDetailTSMI.Enabled)
            {
                this.SellTSS5.Visible = false;
            }
            else
            {
                this.SellTSS5.Visible = true;
            }
            // MoneyTSS1 stays visible if any of the four pay items is enabled; CashPay needs no
            // licence.
            if (!this.MoneyCashPayTSMI.Enabled & !this.MoneyChequePayTSMI.Enabled
                & !this.MoneyChequePayTransferTSMI.Enabled & !this.MoneyTransferPayTSMI.Enabled)
            {
                this.MoneyTSS1.Visible = false;
            }
            else
            {
                this.MoneyTSS1.Visible = true;
            }
            // MoneyTSS2 follows the expensed item alone.
            if (!this.MoneyExpensedTSMI.Enabled)
            {
                this.MoneyTSS2.Visible = false;
            }
            else
            {
                this.MoneyTSS2.Visible = true;
            }
            // RepairTSS1 follows RepairRepair, not the repair-job item.
            if (!this.RepairRepairTSMI.Enabled)
            {
                this.RepairTSS1.Visible = false;
            }
            else
            {
                this.RepairTSS1.Visible = true;
            }
            // RepairTSS2 follows the car-check item alone.
            if (!this.RepairCarCheckTSMI.Enabled)
            {
                this.RepairTSS2.Visible = false;
            }
            else
            {
                this.RepairTSS2.Visible = true;
            }
            // Tooltips are set only on items that ended disabled, including those hidden by
            // offline mode. This method never clears the text when an item is enabled again, so a
            // tooltip set by an earlier call stays.
            if (!this.DataPMTTSMI.Enabled)
            {
                this.DataPMTTSMI.ToolTipText = "โปรโมรชั่น เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
            }
            // The collect-point item gets its explanatory text whenever it ends disabled, whether
            // the cause is the licence, the access key or offline mode.
            if (!this.DataCollectPointTSMI.Enabled)
            {
                this.DataCollectPointTSMI.ToolTipText = "สะสมแต้ม เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
            }
            // Same rule for the MCard data item; the shared MCard sell item gets no tooltip here.
            if (!this.DataMCardTSMI.Enabled)
            {
                this.DataMCardTSMI.ToolTipText = "ระบบบัตรเงินสด เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
            }
            // The coupon data item and the print-coupon item are tested separately, so each gets
            // the text only when it is disabled.
            if (!this.DataCouponTSMI.Enabled)
            {
                this.DataCouponTSMI.ToolTipText = "ระบบคูปอง เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
            }
            // Print-coupon receives the same coupon text as the coupon data item.
            if (!this.DataPrintCouponTSMI.Enabled)
            {
                this.DataPrintCouponTSMI.ToolTipText = "ระบบคูปอง เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
            }
            // Both produce items receive the text, but only StockProduceTSMI's Enabled state is
            // tested; the detail item's own state is not checked.
            if (!this.StockProduceTSMI.Enabled)
            {
                this.StockProduceTSMI.ToolTipText = "ระบบผลิตสินค้า เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
                this.StockProduceDetailTSMI.ToolTipText = "ระบบผลิตสินค้า เป็น Add On ที่มีค่าใช้จ่ายเพิ่มเติม ซึ่งไม่รวมอยู่ใน Version ปกติ";
            }

            // Restores the normal cursor only after every menu, separator and tooltip has been
            // updated.
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

    }
}
