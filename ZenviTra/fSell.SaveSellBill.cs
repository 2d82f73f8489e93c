/*
 * Saves a sale bill in one SQL Server transaction and runs the screen work around it. SaveSellBill
 * checks the screen: lines present, an open shift, MakePreSellTemp and the confirmation. It then
 * opens the connection and transaction and passes the command to SaveSellBillToDatabase, which
 * does every write through that single SqlCommand. The helpers it calls (AddSellStock,
 * InsertCustomerPoint, TakePaidOrdersOffTable) clear or extend that command's shared Parameters,
 * so each write sets what it needs before it runs. Only after the commit does the form take the
 * new number, arrears and cash state, then print and either clear for the next bill or close. The
 * other methods show the product picture, break down the total, and apply coupons, which fill the
 * SellCoupon table and lbDCCoupon that the save reads later.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fSell : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saves the bill on the screen (F9, OK, and the restore of an edited bill on close), in
        /// one transaction: the Sell header (totals, discounts, VAT, points, coupon) with a new
        /// SellNumber (an edited bill keeps its DocNumber and creator and counts EditCount up), its
        /// lines (SellD), serials (SellSN), expiry lots (SellExpire), promotions (SellPMT,
        /// SellPMTMPackage), collect points (SellCPoint), coupons (SellCoupon) and added texts
        /// (SellAddText). The stock leaves Stock as fSellDetail's cancel puts it back: each serial
        /// from the lot it came in with, the rest from the oldest lots (SELL003 FIFO) or the newest
        /// (LIFO) usable on the sale date, each lot taken into SellStock at its buy price with the
        /// sale price before VAT from SellTemp; what no lot covers (negative stock allowed) becomes
        /// a BillType 5 Stock row under the sale number, which a later buy settles. Points go to
        /// the customer's CustomerPoint ledger (type 1 earned, type 2 used). A cash bill (no credit
        /// days) with SELL017 on is paid in cash at once: a Drawer row (OpenType 1) and its
        /// DrawerDetail for the sale, as the shift close reads them; otherwise the bill stays
        /// unpaid for fSellDetail's receive. A table's bill (mode 5) frees the table: its orders and
        /// check bill go; part of it (mode 7) takes the paid quantities off the table's orders. A car
        /// check's bill (mode 6) writes its SellID into the check. Then
        /// the bill is printed (SELL005), and the screen is cleared for the next sale (SELL012) or
        /// closed (a table's bill with OK).
        /// </summary>
        private void SaveSellBill()
        {
            // strMessage carries the reason MakePreSellTemp gives and, later, the message of any
            // exception in the transaction. bOK turns false only when the transaction part throws.
            string strMessage = "";
            bool bOK = true;

            // MakeTrueValue runs before every check below, so both the emptiness test and the
            // totals work on whatever it leaves on the screen.
            MakeTrueValue();

            // The grid and the SellD table must both have rows. If either is empty the save stops
            // with a warning and the cursor goes back to the input box, before any shift check or
            // database work.
            if (dtGProduct.RowCount == 0 || SellDDataSet.Tables["SellD"].Rows.Count == 0)
            {
                MessageBox.Show("กรุณาเพิ่มรายการสินค้าที่ต้องการขาย ก่อนกดปุ่ม Save !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAutoInput.Focus();
                return;
            }

            // With shifts in use, a sale needs an open shift unless the user may sell without one.
            if (iSellWorkingTime == 1 && !m_bCanSellWithoutOpenWorkingTime && !m_bSaveOriginalEditBillBeforeCancel)
            {
                // Only the current branch is asked about. When it reports no open shift, the save
                // stops here, before this method opens its own connection, so nothing is written.
                if (!myClass.IsWorkingTimeOpen(myClass.BranchNumber))
                {
                    MessageBox.Show("ไม่สามารถบันทึกรายการขายได้ เนื่องจากยังไม่ได้ทำการเปิดกะ !\nกรุณาเปิดกะ ก่อนบันทึกรายการขาย", "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Totals are recomputed after the shift check and before MakePreSellTemp and before
            // lbTotalPrice is read for the header below.
            CalculateSumMoney();

            // MakePreSellTemp fills SellTemp, which the stock part of SaveSellBillToDatabase reads
            // per product. A false result stops the save, and an empty message means it stops
            // silently.
            if (!MakePreSellTemp(out strMessage))
            {
                if (strMessage != "")
                {
                    MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }

            // SELL004: ask before saving. Restoring an edited bill on close never asks.
            if (iSellSaveConfirm == 1 && !m_bSaveOriginalEditBillBeforeCancel)
            {
                // Any answer other than Yes, including closing the box, leaves the bill unsaved
                // and the screen unchanged.
                if (MessageBox.Show("คุณต้องการบันทึกรายการขายนี้ ใช่หรือไม่ ?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
                {
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            long lNewSellNumber = 0;
            // The total is read back from its label with commas removed. Convert.ToDecimal throws
            // on text that does not parse, and that happens before any connection is opened.
            decimal dTotalPrice = Convert.ToDecimal(myClass.CutComma(lbTotalPrice.Text));
            int iCredit = 0;
            // A credit field that is empty or not a number counts as 0 days, which makes it a cash
            // bill. Example: "30" gives 30 and the bill is not paid at once; "" gives 0 and, with
            // SELL017 on and a total of 250, the bill is paid in cash. A total of 0 is never paid
            // in cash here, though the header still marks it paid.
            int.TryParse(tbCredit.Text.Trim(), out iCredit);
            // A cash bill is received in cash at once when SELL017 is on.
            bool bPaidCash = (iCredit == 0 && iSellAutoReceiveCash == 1 && dTotalPrice > 0);

            // One connection and one transaction carry every write. tr stays null until
            // BeginTransaction succeeds and is set back to null right after Commit, so the catch
            // only rolls back a transaction that was begun and not yet committed.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            SqlTransaction tr = null;
            try
            {
                conn.Open();
                tr = conn.BeginTransaction();
                cmd.Transaction = tr;
                // Any exception from the writes lands in the catch below, so a failure at any step
                // leaves no part of the sale, its stock moves, points or drawer rows in the
                // database.
                lNewSellNumber = SaveSellBillToDatabase(cmd, dTotalPrice, iCredit, bPaidCash);
                tr.Commit();
                tr = null;
            }
            catch (Exception ex)
            {
                bOK = false;
                strMessage = ex.Message;
                if (tr != null)
                {
                    // A failing Rollback is swallowed so that the message shown to the user is the
                    // one from the original failure.
                    try { tr.Rollback(); } catch { }
                }
            }
            finally
            {
                // The connection closes on every path, and the cursor returns to normal before any
                // message box appears.
                conn.Close();
                this.Cursor = Cursors.Default;
            }

            // On failure the form keeps its unsaved state: lSellNumber, bIsSave and the screen are
            // untouched, so the user can try again.
            if (!bOK)
            {
                MessageBox.Show("ไม่สามารถบันทึกรายการขายได้ !\n" + strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // These fields change only after a commit. The label and lSellNumber take the new
            // number, and the arrears flag is set when the bill has money left to collect.
            // Example: a credit bill of 500 gives arrears true and received cash 0; a cash bill of
            // 500 with SELL017 gives arrears false and 500 received, with no change.
            bIsSave = true;
            lSellNumber = lNewSellNumber;
            lbSellNumber.Text = lNewSellNumber.ToString();
            m_bThisBillHaveArreal = !bPaidCash && dTotalPrice > 0;
            dCashReceiveMoney = bPaidCash ? dTotalPrice : 0;
            dCashChangeMoney = 0;

            if (bPaidCash)
            {
                // OpenDrawer is called only after the Drawer rows are committed, and never for a
                // credit bill, a zero total or with SELL017 off.
                myClass.OpenDrawer();
            }

            // Restoring the edited bill on close neither prints nor asks anything more.
            if (m_bSaveOriginalEditBillBeforeCancel)
            {
                // Returning here also skips ClearSellBill and Close, leaving the form to the
                // closing path that asked for the restore.
                return;
            }

            // SELL005: 2 = save without printing (also Shift+F9).
            if (iSellPrintAsk != 2)
            {
                // Printing runs after the commit, so an exception while printing cannot undo the
                // saved sale.
                PrintSellBill();
            }

            if (iSellShowSaveFinish == 1)
            {
                MessageBox.Show("บันทึกรายการขายเรียบร้อยแล้ว\nเลขที่ขาย = " + lNewSellNumber.ToString(), "Save done message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // SELL012: go on with a new bill, except when an existing bill was edited.
            if (iSellContinue == 1 && iMode == 0)
            {
                // Only a new bill (iMode 0) with SELL012 on keeps the form open for the next sale.
                // Every other mode, such as an edited bill (1), a table's bill (5), a car check
                // (6) or part of a table (7), sets m_bForceClose and closes the form.
                ClearSellBill();
            }
            else
            {
                m_bForceClose = true;
                if (iMode == 5)
                {
                    // fSellByTableFood drops the paid table's selection on OK.
                    DialogResult = DialogResult.OK;
                }
                Close();
            }
        }

        /// <summary>
        /// The writes of SaveSellBill on the caller's transaction. Gives the new SellNumber; throws
        /// on the first failure so that the caller rolls everything back.
        /// </summary>
        private long SaveSellBillToDatabase(SqlCommand cmd, decimal dTotalPrice, int iCredit, bool bPaidCash)
        {
            // The branch and the sale date are read once for every write. The date keeps its time
            // part for the header, the bill-number run and SellNumber rows, while stock lookups
            // below use the last moment of that day.
            long lBranchNumber = myClass.BranchNumber;
            DateTime dtSell = dpDate.Value;
            decimal dPercentVatBill = 0;
            // A VAT percent that does not parse becomes 0. That 0 then goes into the header and
            // into SellPercentVat of every VAT line's stock row.
            decimal.TryParse(myClass.CutComma(tbPercentVat.Text), out dPercentVatBill);

            // ------------------------- numbers
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            // The new SellNumber is one above the branch's highest. With no sale yet, MAX yields
            // NULL, which ExecuteScalar returns as DBNull, so the first sale is 1. Example:
            // highest 1041 gives 1042. An edited bill also gets a new SellNumber.
            cmd.CommandText = "SELECT MAX(SellNumber) FROM Sell WHERE BranchNumber = @BranchNumber";
            object o = cmd.ExecuteScalar();
            long lNewSellNumber = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt64(o) + 1;

            long lDocNumber = 0;
            long lNewEditCount = 0;
            long lCONumber = lLoginONumber;
            DateTime dtCTime = DateTime.Now;
            bool bUseCreateTime = false;
            // For an edited bill, DocNumber, EditCount, creator and creation time come from the
            // form's fields, and CTime is then written from @CTime instead of the server's
            // GETDATE().
            if (iMode == 1)
            {
                // An edited bill keeps its document number and creator; fSellDetail gave the next
                // edit count.
                long.TryParse(myClass.CutComma(lbDocNumber.Text), out lDocNumber);
                lNewEditCount = lEditCount;
                lCONumber = m_lCreateONumber;
                dtCTime = m_dtCreateTime;
                bUseCreateTime = true;
            }
            // A new DocNumber is drawn when the bill is not an edit, and also when the edited
            // bill's label gives no number (empty or 0). It uses the same MAX+1 rule as
            // SellNumber, so the first is 1.
            if (lDocNumber == 0)
            {
                cmd.CommandText = "SELECT MAX(DocNumber) FROM Sell WHERE BranchNumber = @BranchNumber";
                o = cmd.ExecuteScalar();
                lDocNumber = (o == null || o == DBNull.Value) ? 1 : Convert.ToInt64(o) + 1;
            }

            // With no company selected in the list, m_lCompanyID is used. A value of 0 or less
            // means no company: the branch's run is used below and Sell.CompanyID is written as
            // NULL.
            long lCompanyID = cbCompany.SelectedValue != null ? Convert.ToInt64(cbCompany.SelectedValue) : m_lCompanyID;
            // Automatic invoice number (bill type 1 = sell invoice): the chosen company's run
            // (BillNumberRunCompany), else the branch's (BillNumberRun).
            if (cbAutoInvoice.Checked && tbBillNumber.Text.Trim() == "")
            {
                string strBillNumber, strAnswer;
                long lNextNumber;
                // A number is drawn only when auto invoice is ticked and the box is empty; a typed
                // number is kept as typed. Both run methods get the open command, so their reads
                // belong to this transaction, and a false result throws their answer text, rolling
                // back the whole sale.
                if (!(lCompanyID > 0 ? myClass.GetNextBillNumberRunCompany(cmd, 1, lCompanyID, dtSell, out strBillNumber, out lNextNumber, out strAnswer) : myClass.GetNextBillNumberRun(cmd, 1, lBranchNumber, dtSell, out strBillNumber, out lNextNumber, out strAnswer)))
                {
                    throw new Exception(strAnswer);
                }
                tbBillNumber.Text = strBillNumber;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                // The run's next number is stored as one past the number just used, with month and
                // day from m_dtServerDateTime while BillYear takes the server's GETDATE().
                // Example: a run that gave number 57 stores 58.
                cmd.Parameters.AddWithValue("@NextNumber", lNextNumber + 1);
                cmd.Parameters.AddWithValue("@Month", m_dtServerDateTime.Month);
                cmd.Parameters.AddWithValue("@Day", m_dtServerDateTime.Day);
                cmd.Parameters.AddWithValue("@CompanyID", lCompanyID);
                cmd.CommandText = lCompanyID > 0 ? "UPDATE BillNumberRunCompany SET BillYear = GETDATE(),BillMonth = @Month,BillDay = @Day,NextNumber = @NextNumber WHERE BillType = 1 AND CompanyID = @CompanyID"
                    : "UPDATE BillNumberRun SET BillYear = GETDATE(),BillMonth = @Month,BillDay = @Day,NextNumber = @NextNumber WHERE BillType = 1 AND BranchNumber = @BranchNumber";
                cmd.ExecuteNonQuery();
            }

            // The seller chosen on the screen is recorded when set; otherwise the logged-in user
            // is recorded.
            long lOfficerNumber = m_lSellOfficerNumber > 0 ? m_lSellOfficerNumber : lLoginONumber;
            // A list with no selection falls back to the form's stored delivery or shipping
            // address. Values of 0 or less are written as NULL below.
            long lDeliveryID = cbDelivery.SelectedValue != null ? Convert.ToInt64(cbDelivery.SelectedValue) : m_lDeliveryID;
            long lShippingAddressID = cbShippingAddress.SelectedValue != null ? Convert.ToInt64(cbShippingAddress.SelectedValue) : m_lShippingAddressID;
            long lQuotation = 0;
            // The quotation in the label wins. If the label is empty, not a number or 0,
            // lQuotationID is used, and 0 becomes NULL in the header.
            long.TryParse(lbQuotationID.Text, out lQuotation);
            if (lQuotation == 0)
            {
                lQuotation = lQuotationID;
            }

            // ------------------------- Sell
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            cmd.Parameters.AddWithValue("@CompanyID", lCompanyID > 0 ? (object)lCompanyID : DBNull.Value);
            cmd.Parameters.AddWithValue("@ClientNumber", myClass.m_lClientNumber);
            cmd.Parameters.AddWithValue("@TableFoodID", m_lTableFoodID > 0 ? (object)m_lTableFoodID : DBNull.Value);
            cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
            cmd.Parameters.AddWithValue("@DocNumber", lDocNumber);
            cmd.Parameters.AddWithValue("@EditCount", lNewEditCount);
            cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
            cmd.Parameters.AddWithValue("@OfficerNumber", lOfficerNumber);
            cmd.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text.Trim() == "" ? (object)DBNull.Value : tbBillNumber.Text.Trim());
            cmd.Parameters.AddWithValue("@PONumber", tbPONumber.Text.Trim() == "" ? (object)DBNull.Value : tbPONumber.Text.Trim());
            cmd.Parameters.AddWithValue("@Credit", iCredit);
            // VatType is the VAT list's index, and 0 when nothing is chosen.
            cmd.Parameters.AddWithValue("@VatType", cbVatType.SelectedIndex < 0 ? 0 : cbVatType.SelectedIndex);
            cmd.Parameters.AddWithValue("@QuotationID", lQuotation > 0 ? (object)lQuotation : DBNull.Value);
            // PayType 1 with Cash equal to the total marks a bill paid in cash on saving. Any
            // other bill has both at 0 and waits for a later receive.
            cmd.Parameters.AddWithValue("@PayType", bPaidCash ? 1 : 0);
            cmd.Parameters.AddWithValue("@Cash", bPaidCash ? dTotalPrice : 0m);
            // Figures read from labels go through Money, so text that does not parse is stored as
            // 0 rather than failing the save.
            cmd.Parameters.AddWithValue("@DCPMT", Money(lbDCPMT.Text));
            cmd.Parameters.AddWithValue("@Money", Money(lbMoney.Text));
            cmd.Parameters.AddWithValue("@DCPercent", Money(tbDCPercent.Text));
            cmd.Parameters.AddWithValue("@DCCash", Money(tbDCCash.Text));
            cmd.Parameters.AddWithValue("@DiscountMoney", m_dDiscountMoney);
            cmd.Parameters.AddWithValue("@ChargePercent", Money(tbChargePercent.Text));
            cmd.Parameters.AddWithValue("@ChargeMoney", Money(lbChargePercent.Text));
            cmd.Parameters.AddWithValue("@AdjustMoney", m_dAdjustMoney);
            cmd.Parameters.AddWithValue("@PercentVat", dPercentVatBill);
            cmd.Parameters.AddWithValue("@DateTime", dtSell);
            // Paid is 1 for a cash-paid bill and also for a zero-total bill, which has nothing to
            // collect. PaidMoney counts only the cash taken here.
            cmd.Parameters.AddWithValue("@Paid", bPaidCash || dTotalPrice == 0 ? 1 : 0);
            cmd.Parameters.AddWithValue("@PaidMoney", bPaidCash ? dTotalPrice : 0m);
            cmd.Parameters.AddWithValue("@PriceNV", Money(lbPriceNV.Text));
            cmd.Parameters.AddWithValue("@PriceV", Money(lbPriceV.Text));
            cmd.Parameters.AddWithValue("@PriceBV", Money(lbSumMoney.Text));
            cmd.Parameters.AddWithValue("@PriceVat", Money(lbVat.Text));
            cmd.Parameters.AddWithValue("@TotalPrice", dTotalPrice);
            cmd.Parameters.AddWithValue("@PointReceive", m_dPointReceive);
            cmd.Parameters.AddWithValue("@PointUse", m_dPointUse);
            cmd.Parameters.AddWithValue("@DCPoint", Money(lbDCPoint.Text));
            cmd.Parameters.AddWithValue("@DCCoupon", Money(lbDCCoupon.Text));
            cmd.Parameters.AddWithValue("@RepairJobBillNumber", lbRepairJobBillNumber.Text.Trim() == "" ? (object)DBNull.Value : lbRepairJobBillNumber.Text.Trim());
            cmd.Parameters.AddWithValue("@DeliveryID", lDeliveryID > 0 ? (object)lDeliveryID : DBNull.Value);
            cmd.Parameters.AddWithValue("@ShippingAddressID", lShippingAddressID > 0 ? (object)lShippingAddressID : DBNull.Value);
            cmd.Parameters.AddWithValue("@TermOfPayment", tbTermOfPayment.Text);
            cmd.Parameters.AddWithValue("@Incoterms", tbIncoterms.Text);
            cmd.Parameters.AddWithValue("@ModeOfShipment", tbModeOfShipment.Text);
            cmd.Parameters.AddWithValue("@PortOfLoading", tbPortOfLoading.Text);
            cmd.Parameters.AddWithValue("@PortOfDischarge", tbPortOfDischarge.Text);
            cmd.Parameters.AddWithValue("@CountryOfOrigin", tbCountryOfOrigin.Text);
            cmd.Parameters.AddWithValue("@Comment", tbComment.Text.Trim() == "" ? (object)DBNull.Value : tbComment.Text.Trim());
            cmd.Parameters.AddWithValue("@HDDSN", m_strHDDSN);
            cmd.Parameters.AddWithValue("@CONumber", lCONumber);
            cmd.Parameters.AddWithValue("@UONumber", lLoginONumber);
            cmd.Parameters.AddWithValue("@CTime", dtCTime);
            // Profit and ProfitVat start at 0 and are filled at the end from GetSellProfit, once
            // SellStock holds the lots taken. UTime is always the server's time; CTime is the
            // server's time too unless the bill is an edit.
            cmd.CommandText = "INSERT INTO Sell(BranchNumber,CompanyID,ClientNumber,TableFoodID,SellNumber,DocNumber,EditCount,CustomerNumber,OfficerNumber,BillNumber,PONumber,Credit,VatType,QuotationID,PayType,Cash,DCPMT,Money,DCPercent,DCCash,DiscountMoney,ChargePercent,ChargeMoney,AdjustMoney,PercentVat,DateTime,Paid,PaidMoney,Profit,ProfitVat,PriceNV,PriceV,PriceBV,PriceVat,TotalPrice,PointReceive,PointUse,DCPoint,DCCoupon,RepairJobBillNumber,DeliveryID,ShippingAddressID,TermOfPayment,Incoterms,ModeOfShipment,PortOfLoading,PortOfDischarge,CountryOfOrigin,Comment,HDDSN,CONumber,UONumber,CTime,UTime) "
                + "VALUES(@BranchNumber,@CompanyID,@ClientNumber,@TableFoodID,@SellNumber,@DocNumber,@EditCount,@CustomerNumber,@OfficerNumber,@BillNumber,@PONumber,@Credit,@VatType,@QuotationID,@PayType,@Cash,@DCPMT,@Money,@DCPercent,@DCCash,@DiscountMoney,@ChargePercent,@ChargeMoney,@AdjustMoney,@PercentVat,@DateTime,@Paid,@PaidMoney,0,0,@PriceNV,@PriceV,@PriceBV,@PriceVat,@TotalPrice,@PointReceive,@PointUse,@DCPoint,@DCCoupon,@RepairJobBillNumber,@DeliveryID,@ShippingAddressID,@TermOfPayment,@Incoterms,@ModeOfShipment,@PortOfLoading,@PortOfDischarge,@CountryOfOrigin,@Comment,@HDDSN,@CONumber,@UONumber,"
                + (bUseCreateTime ? "@CTime" : "GETDATE()") + ",GETDATE())";
            cmd.ExecuteNonQuery();

            // ------------------------- SellD
            foreach (DataRow r in SellDDataSet.Tables["SellD"].Rows)
            {
                // Deleted rows are skipped because their values cannot be read; reading them would
                // throw. Every other row of SellD is written as it stands, under the new
                // SellNumber.
                if (r.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@Type", IntOf(r["Type"]));
                cmd.Parameters.AddWithValue("@Item", IntOf(r["Item"]));
                cmd.Parameters.AddWithValue("@SItem", IntOf(r["SItem"]));
                cmd.Parameters.AddWithValue("@LineText", r.IsNull("LineText") ? DBNull.Value : r["LineText"]);
                cmd.Parameters.AddWithValue("@PN", IntOf(r["PN"]));
                cmd.Parameters.AddWithValue("@Number", DecOf(r["Number"]));
                // Missing values get defaults: LUnit empty, NumSPerLUnit 1, DiscountPString "0",
                // VatStatus 1 and FixValue or GateID NULL. A blank comment is stored as NULL and a
                // non-blank one is trimmed.
                cmd.Parameters.AddWithValue("@LUnit", r.IsNull("LUnit") ? "" : Convert.ToString(r["LUnit"]));
                cmd.Parameters.AddWithValue("@NumSPerLUnit", r.IsNull("NumSPerLUnit") ? 1m : DecOf(r["NumSPerLUnit"]));
                cmd.Parameters.AddWithValue("@PriceBD", DecOf(r["PriceBD"]));
                cmd.Parameters.AddWithValue("@DiscountCash", DecOf(r["DiscountCash"]));
                cmd.Parameters.AddWithValue("@DiscountPString", r.IsNull("DiscountPString") ? "0" : Convert.ToString(r["DiscountPString"]));
                cmd.Parameters.AddWithValue("@DiscountP", DecOf(r["DiscountP"]));
                cmd.Parameters.AddWithValue("@Price", DecOf(r["Price"]));
                cmd.Parameters.AddWithValue("@SumPrice", DecOf(r["SumPrice"]));
                cmd.Parameters.AddWithValue("@VatStatus", r.IsNull("VatStatus") ? 1 : (Convert.ToBoolean(r["VatStatus"]) ? 1 : 0));
                cmd.Parameters.AddWithValue("@FixValue", r.IsNull("FixValue") ? DBNull.Value : r["FixValue"]);
                cmd.Parameters.AddWithValue("@Comment", r.IsNull("Comment") || Convert.ToString(r["Comment"]).Trim() == "" ? DBNull.Value : (object)Convert.ToString(r["Comment"]).Trim());
                cmd.Parameters.AddWithValue("@GateID", r.IsNull("GateID") ? DBNull.Value : r["GateID"]);
                cmd.CommandText = "INSERT INTO SellD(BranchNumber,SellNumber,Type,Item,SItem,LineText,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice,VatStatus,FixValue,Comment,GateID) "
                    + "VALUES(@BranchNumber,@SellNumber,@Type,@Item,@SItem,@LineText,@PN,@Number,@LUnit,@NumSPerLUnit,@PriceBD,@DiscountCash,@DiscountPString,@DiscountP,@Price,@SumPrice,@VatStatus,@FixValue,@Comment,@GateID)";
                cmd.ExecuteNonQuery();
            }

            // ------------------------- stock: what each product leaves, in small units, and the
            // sale price per unit before VAT (SellTemp, from MakePreSellTemp)
            Dictionary<long, decimal> dicLeft = new Dictionary<long, decimal>();
            Dictionary<long, decimal> dicSellPrice = new Dictionary<long, decimal>();
            Dictionary<long, decimal> dicSellVat = new Dictionary<long, decimal>();
            // There is one entry per SellTemp row, keyed by PN; a later row with the same PN would
            // overwrite an earlier one. The price is rounded through the program's decimal-places
            // format, so with a two-place format 12.3456 becomes 12.35.
            foreach (DataRow r in SellTempDataSet.Tables["SellTemp"].Rows)
            {
                long lPN = Convert.ToInt64(r["PN"]);
                dicLeft[lPN] = DecOf(r["Number"]);
                dicSellPrice[lPN] = Convert.ToDecimal(DecOf(r["Price"]).ToString(myClass.GetDecimalPlacesFormatString()));
                // VAT lines carry the bill's VAT percent into SellStock and non-VAT lines carry 0.
                // A NULL VatStatus counts as without VAT here, unlike the SellD default above.
                dicSellVat[lPN] = (!r.IsNull("VatStatus") && Convert.ToBoolean(r["VatStatus"])) ? dPercentVatBill : 0m;
            }
            // The limit is the last moment of the sale day, so a lot that becomes usable at any
            // time that day counts and a lot usable only on a later day does not. Example: a sale
            // at 09:00 may draw a lot with CanUseTime 17:00 the same day.
            DateTime dtCanUseLimit = new DateTime(dtSell.Year, dtSell.Month, dtSell.Day, 23, 59, 59, 990);

            // Serials: each takes one unit of the lot it came in with.
            foreach (DataRow r in SellSNDataSet.Tables["SellSN"].Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                long lPN = Convert.ToInt64(r["PN"]);
                string strSN = Convert.ToString(r["SN"]).TrimEnd();
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@PN", lPN);
                cmd.Parameters.AddWithValue("@SN", strSN);
                // The serial's lot comes from StockSerial. The LEFT JOIN keeps the serial even
                // when its Stock row is missing, and then the buy price and VAT stay 0.
                cmd.CommandText = "SELECT StockSerial.BillType,StockSerial.BillNumber,StockSerial.CanUseTime,Stock.BuyPrice,Stock.PercentVat FROM StockSerial "
                    + "LEFT OUTER JOIN Stock ON StockSerial.BranchNumber = Stock.BranchNumber AND StockSerial.BillType = Stock.BillType AND StockSerial.BillNumber = Stock.BillNumber AND StockSerial.PN = Stock.PN "
                    + "WHERE StockSerial.BranchNumber = @BranchNumber AND StockSerial.PN = @PN AND StockSerial.SN = @SN";
                long lBillType, lBillNumber;
                DateTime dtCanUse;
                decimal dBuyPrice = 0, dBuyVat = 0;
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    // A serial that is not in stock throws with its number and stops the whole
                    // sale.
                    if (!rd.Read())
                    {
                        throw new Exception("ไม่พบ Serial Number = " + strSN + " ในคลังสินค้า !");
                    }
                    lBillType = rd.GetInt32(0);
                    lBillNumber = rd.GetInt32(1);
                    dtCanUse = rd.GetDateTime(2);
                    if (!rd.IsDBNull(3)) dBuyPrice = rd.GetDecimal(3);
                    if (!rd.IsDBNull(4)) dBuyVat = rd.GetDecimal(4);
                }
                // These parameters are added to the ones the lookup used (branch, PN, SN), so the
                // insert, the delete and the updates below share them.
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@Item", IntOf(r["Item"]));
                cmd.Parameters.AddWithValue("@SItem", IntOf(r["SItem"]));
                cmd.Parameters.AddWithValue("@ProductColorID", r.IsNull("ProductColorID") || IntOf(r["ProductColorID"]) == 0 ? DBNull.Value : r["ProductColorID"]);
                cmd.Parameters.AddWithValue("@BillType", lBillType);
                cmd.Parameters.AddWithValue("@BillNumber", lBillNumber);
                cmd.Parameters.AddWithValue("@CanUseTime", dtCanUse);
                // SellSN stores the lot's usable time both as ExpireDate and as CanUseTime.
                cmd.CommandText = "INSERT INTO SellSN(BranchNumber,SellNumber,Item,SItem,PN,SN,ProductColorID,BillType,BillNumber,ExpireDate,CanUseTime) VALUES(@BranchNumber,@SellNumber,@Item,@SItem,@PN,@SN,@ProductColorID,@BillType,@BillNumber,@CanUseTime,@CanUseTime)";
                cmd.ExecuteNonQuery();
                // The serial leaves StockSerial, its lot loses one unit from Number and NumberS,
                // and a lot left at zero or below is deleted. This follows the same delete rule as
                // the non-serial takes below.
                cmd.CommandText = "DELETE FROM StockSerial WHERE BranchNumber = @BranchNumber AND PN = @PN AND SN = @SN";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "UPDATE Stock SET Number = Number - 1,NumberS = NumberS - 1 WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM Stock WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN AND Number <= 0";
                cmd.ExecuteNonQuery();
                // Each serial counts as one unit. If the product has no SellTemp entry, the sale
                // price and VAT are 0. AddSellStock adds several serials from the same lot into
                // one SellStock row.
                AddSellStock(cmd, lNewSellNumber, lBillType, lBillNumber, lPN, 1, dBuyPrice, dBuyVat, dicSellPrice.ContainsKey(lPN) ? dicSellPrice[lPN] : 0, dicSellVat.ContainsKey(lPN) ? dicSellVat[lPN] : 0, dtCanUse);
                // Units with serials come off the product's remainder, so the FIFO/LIFO pass below
                // draws only the rest, from NumberNS. Example: 5 sold with 2 serials leaves 3 to
                // take from lots.
                if (dicLeft.ContainsKey(lPN))
                {
                    dicLeft[lPN] = dicLeft[lPN] - 1;
                }
            }

            // The rest without serials, from the lots usable on the sale date: oldest first with
            // SELL003 = 0 (FIFO), newest first otherwise.
            foreach (KeyValuePair<long, decimal> kv in dicLeft)
            {
                long lPN = kv.Key;
                decimal dNumber = kv.Value;
                decimal dLastBuyPrice = 0, dLastBuyVat = 0;
                // Each pass takes one lot: the top lot that still has non-serial stock, is not a
                // negative row (BillType 5) and is usable by the end of the sale day. Example with
                // FIFO: 10 needed, the oldest lot holds 4 and the next 8, so 4 is taken, then 6,
                // and the second lot keeps 2. A remainder of 0 or less skips the loop.
                while (dNumber > 0)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                    cmd.Parameters.AddWithValue("@PN", lPN);
                    cmd.Parameters.AddWithValue("@CanUseTime", dtCanUseLimit);
                    cmd.CommandText = "SELECT TOP 1 BillType,BillNumber,NumberNS,BuyPrice,PercentVat,CanUseTime FROM Stock WHERE BranchNumber = @BranchNumber AND PN = @PN AND NumberNS > 0 AND BillType <> 5 AND CanUseTime <= @CanUseTime ORDER BY CanUseTime " + (iSellType == 0 ? "ASC" : "DESC");
                    long lBillType = 0, lBillNumber = 0;
                    decimal dStock = 0, dBuyPrice = 0, dBuyVat = 0;
                    DateTime dtCanUse = dtSell;
                    bool bFound;
                    using (SqlDataReader rd = cmd.ExecuteReader())
                    {
                        bFound = rd.Read();
                        if (bFound)
                        {
                            lBillType = rd.GetInt32(0);
                            lBillNumber = rd.GetInt32(1);
                            dStock = rd.GetDecimal(2);
                            dBuyPrice = rd.GetDecimal(3);
                            dBuyVat = rd.GetDecimal(4);
                            dtCanUse = rd.GetDateTime(5);
                        }
                    }
                    if (!bFound)
                    {
                        // When negative stock is not allowed, the sale fails and names the product
                        // ID that runs short.
                        if (!myClass.bCanUseStockNegative)
                        {
                            throw new Exception("สินค้า ID = " + lPN.ToString() + " มีจำนวนใน Stock ไม่พอขาย !");
                        }
                        // What no lot covers goes below zero under this sale (BillType 5), at the
                        // last buy price known, until a buy settles it.
                        cmd.CommandText = "SELECT TOP 1 BuyPrice,PercentVat FROM Stock WHERE BranchNumber = @BranchNumber AND PN = @PN AND BillType <> 5 ORDER BY CanUseTime DESC";
                        using (SqlDataReader rd = cmd.ExecuteReader())
                        {
                            if (rd.Read())
                            {
                                dLastBuyPrice = rd.GetDecimal(0);
                                dLastBuyVat = rd.GetDecimal(1);
                            }
                        }
                        cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                        cmd.Parameters.AddWithValue("@Number", dNumber);
                        cmd.Parameters.AddWithValue("@BuyPrice", dLastBuyPrice);
                        cmd.Parameters.AddWithValue("@Vat", dLastBuyVat);
                        cmd.Parameters.AddWithValue("@SellDate", dtSell.Date);
                        // The UPDATE adds to an existing negative row of this sale and product.
                        // Only when it touches no row is a new one inserted, with Number and
                        // NumberNS negative and CanUseTime at midnight of the sale day. Example: 6
                        // short gives Number -6.
                        cmd.CommandText = "UPDATE Stock SET Number = Number - @Number,NumberNS = NumberNS - @Number WHERE BranchNumber = @BranchNumber AND BillType = 5 AND BillNumber = @SellNumber AND PN = @PN";
                        if (cmd.ExecuteNonQuery() == 0)
                        {
                            cmd.CommandText = "INSERT INTO Stock(BranchNumber,BillType,BillNumber,PN,NumberNS,NumberS,Number,BuyPrice,PercentVat,CanUseTime) VALUES(@BranchNumber,5,@SellNumber,@PN,0 - @Number,0,0 - @Number,@BuyPrice,@Vat,@SellDate)";
                            cmd.ExecuteNonQuery();
                        }
                        AddSellStock(cmd, lNewSellNumber, 5, lNewSellNumber, lPN, dNumber, dLastBuyPrice, dLastBuyVat, dicSellPrice[lPN], dicSellVat[lPN], dtSell.Date);
                        // The whole remainder has gone below zero in one step, so this product is
                        // done.
                        break;
                    }
                    // The take is never more than the lot holds, so a lot is not driven below zero
                    // here. The buy price is kept so that a later shortfall can fall back on it.
                    decimal dTake = Math.Min(dNumber, dStock);
                    dLastBuyPrice = dBuyPrice;
                    dLastBuyVat = dBuyVat;
                    AddSellStock(cmd, lNewSellNumber, lBillType, lBillNumber, lPN, dTake, dBuyPrice, dBuyVat, dicSellPrice[lPN], dicSellVat[lPN], dtCanUse);
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                    cmd.Parameters.AddWithValue("@BillType", lBillType);
                    cmd.Parameters.AddWithValue("@BillNumber", lBillNumber);
                    cmd.Parameters.AddWithValue("@PN", lPN);
                    cmd.Parameters.AddWithValue("@Take", dTake);
                    cmd.CommandText = "UPDATE Stock SET Number = Number - @Take,NumberNS = NumberNS - @Take WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN";
                    cmd.ExecuteNonQuery();
                    // A lot emptied by the take is deleted, so the next pass finds the next lot. A
                    // lot that still holds serials keeps Number above 0 and stays, but its
                    // NumberNS of 0 keeps it out of the next pass.
                    cmd.CommandText = "DELETE FROM Stock WHERE BranchNumber = @BranchNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN AND Number <= 0";
                    cmd.ExecuteNonQuery();
                    // The loop ends when the remainder reaches 0 exactly. Example: remainder 2.5
                    // against a lot of 4 takes 2.5 and stops.
                    dNumber -= dTake;
                }
            }

            // ------------------------- expiry lots
            if (myClass.bCanUseProductExpire)
            {
                // Auto Expire: each product's lots nearest expiry first, spread over its lines
                if (cbAutoExpire.Checked)
                {
                    // Auto Expire drops any lots chosen by hand and refills the table for every
                    // product in SellTemp from StockExpire, soonest expiry first and then by lot
                    // number. How each lot's quantity is placed is left to
                    // AutoInsertExpireDataSet.
                    ExpireDataSet.Tables["Expire"].Rows.Clear();
                    foreach (long lPN in dicLeft.Keys)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                        cmd.Parameters.AddWithValue("@PN", lPN);
                        cmd.CommandText = "SELECT Expire,RTRIM(LotNumber) AS 'LotNumber',Number FROM StockExpire WHERE BranchNumber = @BranchNumber AND PN = @PN ORDER BY Expire ASC, LotNumber ASC";
                        DataTable dtLot = new DataTable();
                        // The adapter runs on this transaction's command, with the branch and PN
                        // just set.
                        new SqlDataAdapter(cmd).Fill(dtLot);
                        foreach (DataRow rLot in dtLot.Rows)
                        {
                            AutoInsertExpireDataSet(lPN, Convert.ToDateTime(rLot["Expire"]), Convert.ToString(rLot["LotNumber"]), Convert.ToDecimal(rLot["Number"]));
                        }
                    }
                }
                foreach (DataRow r in ExpireDataSet.Tables["Expire"].Rows)
                {
                    if (r.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                    cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                    cmd.Parameters.AddWithValue("@Item", IntOf(r["Item"]));
                    cmd.Parameters.AddWithValue("@SItem", IntOf(r["SItem"]));
                    cmd.Parameters.AddWithValue("@PN", IntOf(r["PN"]));
                    // Expire is stored as a date only and LotNumber with trailing blanks cut, so
                    // the UPDATE and DELETE below match the StockExpire row by the same values. A
                    // lot that is not found changes nothing there, while SellExpire still records
                    // it.
                    cmd.Parameters.AddWithValue("@Expire", Convert.ToDateTime(r["Expire"]).Date);
                    cmd.Parameters.AddWithValue("@LotNumber", Convert.ToString(r["LotNumber"]).TrimEnd());
                    cmd.Parameters.AddWithValue("@Number", DecOf(r["Number"]));
                    cmd.CommandText = "INSERT INTO SellExpire(BranchNumber,SellNumber,Item,SItem,PN,Expire,LotNumber,Number) VALUES(@BranchNumber,@SellNumber,@Item,@SItem,@PN,@Expire,@LotNumber,@Number)";
                    cmd.ExecuteNonQuery();
                    // The lot loses the sold quantity and is deleted once it reaches zero or
                    // below, the same rule the Stock lots follow.
                    cmd.CommandText = "UPDATE StockExpire SET Number = Number - @Number WHERE BranchNumber = @BranchNumber AND PN = @PN AND Expire = @Expire AND LotNumber = @LotNumber";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "DELETE FROM StockExpire WHERE BranchNumber = @BranchNumber AND PN = @PN AND Expire = @Expire AND LotNumber = @LotNumber AND Number <= 0";
                    cmd.ExecuteNonQuery();
                }
            }

            // ------------------------- promotions, packages, points, coupons, texts
            foreach (DataRow r in SellPMTDataSet.Tables["SellPMT"].Rows)
            {
                // Each promotion applied to the bill is stored with its priority, how many times
                // it applied, the price it counted from, and its discount.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@PMTID", IntOf(r["PMTID"]));
                cmd.Parameters.AddWithValue("@Priority", IntOf(r["Priority"]));
                cmd.Parameters.AddWithValue("@PMTCount", IntOf(r["PMTCount"]));
                cmd.Parameters.AddWithValue("@InputPrice", DecOf(r["InputPrice"]));
                cmd.Parameters.AddWithValue("@Discount", DecOf(r["Discount"]));
                cmd.Parameters.AddWithValue("@PMTPrice", DecOf(r["PMTPrice"]));
                cmd.CommandText = "INSERT INTO SellPMT(BranchNumber,SellNumber,PMTID,Priority,PMTCount,InputPrice,Discount,PMTPrice) VALUES(@BranchNumber,@SellNumber,@PMTID,@Priority,@PMTCount,@InputPrice,@Discount,@PMTPrice)";
                cmd.ExecuteNonQuery();
            }
            foreach (DataRow r in SellPMTMPackageDataSet.Tables["SellPMTMPackage"].Rows)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@PN", IntOf(r["PN"]));
                cmd.Parameters.AddWithValue("@SN", Convert.ToString(r["SN"]).TrimEnd());
                cmd.Parameters.AddWithValue("@PMTMPackageID", IntOf(r["PMTMPackageID"]));
                cmd.Parameters.AddWithValue("@Discount", DecOf(r["Discount"]));
                cmd.Parameters.AddWithValue("@PaidStatus", IntOf(r["PaidStatus"]));
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                // The package row's creator and updater are both the logged-in user, and both
                // times come from the server.
                cmd.CommandText = "INSERT INTO SellPMTMPackage(BranchNumber,SellNumber,PN,SN,PMTMPackageID,Discount,PaidStatus,CONumber,UONumber,CTime,UTime) VALUES(@BranchNumber,@SellNumber,@PN,@SN,@PMTMPackageID,@Discount,@PaidStatus,@ONumber,@ONumber,GETDATE(),GETDATE())";
                cmd.ExecuteNonQuery();
            }
            foreach (DataRow r in SellCPointDataSet.Tables["SellCPoint"].Rows)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                // Each collect-point rule is stored with the points it gave. The customer's total
                // of earned points is posted to the ledger separately, below.
                cmd.Parameters.AddWithValue("@CPointID", IntOf(r["CPointID"]));
                cmd.Parameters.AddWithValue("@Priority", IntOf(r["Priority"]));
                cmd.Parameters.AddWithValue("@CPointCount", IntOf(r["CPointCount"]));
                cmd.Parameters.AddWithValue("@InputPrice", DecOf(r["InputPrice"]));
                cmd.Parameters.AddWithValue("@PointReceive", DecOf(r["PointReceive"]));
                cmd.CommandText = "INSERT INTO SellCPoint(BranchNumber,SellNumber,CPointID,Priority,CPointCount,InputPrice,PointReceive) VALUES(@BranchNumber,@SellNumber,@CPointID,@Priority,@CPointCount,@InputPrice,@PointReceive)";
                cmd.ExecuteNonQuery();
            }
            foreach (DataRow r in SellCouponDataSet.Tables["SellCoupon"].Rows)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                // SellCoupon's ID column becomes CouponID, and NumUse is how many times
                // btUseCouponClick counted that coupon on this bill.
                cmd.Parameters.AddWithValue("@CouponID", IntOf(r["ID"]));
                cmd.Parameters.AddWithValue("@NumUse", IntOf(r["NumUse"]));
                cmd.CommandText = "INSERT INTO SellCoupon(BranchNumber,SellNumber,CouponID,NumUse) VALUES(@BranchNumber,@SellNumber,@CouponID,@NumUse)";
                cmd.ExecuteNonQuery();
            }
            foreach (DataRow r in SellAddTextDataSet.Tables["SellAddText"].Rows)
            {
                // Deleted rows and blank texts are skipped. A non-blank text is stored as it is,
                // without trimming.
                if (r.RowState == DataRowState.Deleted || r.IsNull("AddText") || Convert.ToString(r["AddText"]).Trim() == "")
                {
                    continue;
                }
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@Item", IntOf(r["Item"]));
                cmd.Parameters.AddWithValue("@AddText", Convert.ToString(r["AddText"]));
                cmd.CommandText = "INSERT INTO SellAddText(BranchNumber,SellNumber,Item,AddText) VALUES(@BranchNumber,@SellNumber,@Item,@AddText)";
                cmd.ExecuteNonQuery();
            }

            // ------------------------- the customer's points (not offline, as fSellDetail's
            // cancel takes them back)
            if ((m_dPointReceive > 0 || m_dPointUse > 0) && !myClass.m_bOffLineMode && lCustomerNumber > 0)
            {
                // The ledger continues from the customer's newest CustomerPoint row, using its ID
                // and Balance. A customer without rows starts from ID 0 and balance 0.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                cmd.CommandText = "SELECT TOP 1 CustomerPoint.ID,CustomerPoint.Balance FROM CustomerPoint WHERE CustomerPoint.CustomerNumber = @CustomerNumber ORDER BY CustomerPoint.ID DESC";
                long lPointID = 0;
                decimal dBalance = 0;
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        lPointID = rd.GetInt32(0);
                        dBalance = rd.GetDecimal(1);
                    }
                }
                // These shared parameters stay on the command for both InsertCustomerPoint calls
                // and for the Customer update.
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                // Earned points are entered before used ones, each with the next ID. Example: last
                // ID 7 with balance 120, 30 earned and 50 used, gives row 8 of type 1 with balance
                // 150 and row 9 of type 2 with balance 100, and Customer.Point becomes 100.
                if (m_dPointReceive > 0)
                {
                    lPointID++;
                    dBalance += m_dPointReceive;
                    InsertCustomerPoint(cmd, lPointID, 1, m_dPointReceive, 0, dBalance);
                }
                if (m_dPointUse > 0)
                {
                    lPointID++;
                    dBalance -= m_dPointUse;
                    InsertCustomerPoint(cmd, lPointID, 2, 0, m_dPointUse, dBalance);
                }
                // @Balance is the value InsertCustomerPoint added last, so Customer.Point takes
                // the final balance of the ledger.
                cmd.CommandText = "UPDATE Customer SET Point = @Balance WHERE Customer.CustomerNumber = @CustomerNumber";
                cmd.ExecuteNonQuery();
            }

            // ------------------------- cash into the drawer (OpenType 1) for this sale
            if (bPaidCash)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@ClientNumber", myClass.m_lClientNumber);
                // The drawer ledger is kept per branch and client machine. The new row follows the
                // newest one, numbered one up, and its balance is the last balance plus this bill.
                // Example: last row 312 with balance 4,000 and a bill of 250 gives row 313 with
                // balance 4,250; with no row, it is row 1 with balance 250.
                cmd.CommandText = "SELECT TOP 1 Drawer.DrawerNumber,Drawer.Balance FROM Drawer WHERE Drawer.BranchNumber = @BranchNumber AND Drawer.ClientNumber = @ClientNumber ORDER BY DrawerNumber DESC";
                long lDrawerNumber = 0;
                decimal dDrawerBalance = 0;
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        lDrawerNumber = rd.GetInt32(0);
                        dDrawerBalance = rd.GetDecimal(1);
                    }
                }
                lDrawerNumber++;
                dDrawerBalance += dTotalPrice;
                cmd.Parameters.AddWithValue("@DrawerNumber", lDrawerNumber);
                cmd.Parameters.AddWithValue("@CustomerNumber", lCustomerNumber);
                cmd.Parameters.AddWithValue("@Price", dTotalPrice);
                cmd.Parameters.AddWithValue("@Balance", dDrawerBalance);
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@ONumber", lLoginONumber);
                // CashReceive and MoneyIn both equal the total and CashReturn is 0, so no change
                // is recorded. DrawerDetail ties the drawer row to this sale with the same amount.
                cmd.CommandText = "INSERT INTO Drawer(BranchNumber,ClientNumber,DrawerNumber,OpenType,CustomerNumber,Price,CashReceive,CashReturn,MoneyIn,MoneyOut,Balance,DateTime,CONumber,UONumber,CTime,UTime) "
                    + "VALUES(@BranchNumber,@ClientNumber,@DrawerNumber,1,@CustomerNumber,@Price,@Price,0,@Price,0,@Balance,GETDATE(),@ONumber,@ONumber,GETDATE(),GETDATE())";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO DrawerDetail(BranchNumber,ClientNumber,DrawerNumber,SellNumber,Money,CONumber,UONumber,CTime,UTime) "
                    + "VALUES(@BranchNumber,@ClientNumber,@DrawerNumber,@SellNumber,@Price,@ONumber,@ONumber,GETDATE(),GETDATE())";
                cmd.ExecuteNonQuery();
            }

            // ------------------------- a table's bill (mode 5): the table is free again, as fChangeTableFood leaves the table it moves all orders from;
            // part of a table's bill (mode 7) takes the paid quantities off the table's orders and frees the table when nothing is left
            if (iMode == 5 || (iMode == 7 && TakePaidOrdersOffTable(cmd, lBranchNumber)))
            {
                // This runs always for mode 5, and for mode 7 only after TakePaidOrdersOffTable
                // has rewritten the orders and found nothing left. The orders, the check's lines
                // and the check go, and the table's start and expire times are cleared.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                cmd.Parameters.AddWithValue("@TableFoodID", m_lTableFoodID);
                cmd.CommandText = "DELETE FROM TableFoodOrder WHERE BranchNumber = @BranchNumber AND ID = @TableFoodID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM TableFoodCheckD WHERE BranchNumber = @BranchNumber AND ID = @TableFoodID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM TableFoodCheck WHERE BranchNumber = @BranchNumber AND ID = @TableFoodID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "UPDATE TableFood SET StartTime = NULL,ExpireTime = NULL WHERE BranchNumber = @BranchNumber AND ID = @TableFoodID";
                cmd.ExecuteNonQuery();
            }

            // ------------------------- a car check's bill (mode 6): the check keeps its sale, which fCarCheckAddEdit reads before the check is marked unused
            if (iMode == 6)
            {
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                // The car check gets the new SellNumber, so an edited bill moves the check to its
                // new number.
                cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
                cmd.Parameters.AddWithValue("@CarCheckID", m_lCarCheckID);
                cmd.CommandText = "UPDATE CarCheck SET SellID = @SellNumber WHERE BranchNumber = @BranchNumber AND ID = @CarCheckID";
                cmd.ExecuteNonQuery();
            }

            // ------------------------- profit from what the stock cost
            decimal dProfit, dProfitVat;
            // GetSellProfit is given this transaction's command and is called only after every
            // SellStock row is written. Both results are rounded to the program's decimal places
            // before the header is updated.
            myClass.GetSellProfit(cmd, lBranchNumber, lNewSellNumber, out dProfit, out dProfitVat);
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            cmd.Parameters.AddWithValue("@SellNumber", lNewSellNumber);
            cmd.Parameters.AddWithValue("@Profit", Convert.ToDecimal(dProfit.ToString(myClass.GetDecimalPlacesFormatString())));
            cmd.Parameters.AddWithValue("@ProfitVat", Convert.ToDecimal(dProfitVat.ToString(myClass.GetDecimalPlacesFormatString())));
            cmd.CommandText = "UPDATE Sell SET Profit = @Profit,ProfitVat = @ProfitVat WHERE BranchNumber = @BranchNumber AND SellNumber = @SellNumber";
            cmd.ExecuteNonQuery();

            // The caller takes this number into lSellNumber only after Commit succeeds.
            return lNewSellNumber;
        }

        /// <summary>
        /// Part of a table's bill (mode 7): takes the quantities chosen in fTableFoodCheckSeparate
        /// (NumSell of its lines; each line sums the table's head order lines alike in PN, PSN,
        /// LineText and unit) off those order lines, the first ordered first, the served part paid
        /// first. As fChangeTableFood leaves the table it moves lines from, the orders are deleted
        /// and what remains is written back, Items renumbered from 1, a set's sub-lines (per-set
        /// amounts, as fFoodOrder writes them) going or staying with their head line. Gives true
        /// when nothing remains on the table.
        /// </summary>
        private bool TakePaidOrdersOffTable(SqlCommand cmd, long lBranchNumber)
        {
            // All of the table's order rows are loaded, both head lines and set sub-lines, in Item
            // and then SItem order. Every change below is made in this DataTable and then written
            // back at once.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
            cmd.Parameters.AddWithValue("@TableFoodID", m_lTableFoodID);
            cmd.CommandText = "SELECT Type,Item,SItem,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,Comment,NumServe,TakeHome,OfficerNumber,Printed,CTime FROM TableFoodOrder WHERE BranchNumber = @BranchNumber AND ID = @TableFoodID ORDER BY Item ASC, SItem ASC";
            DataTable dtOrder = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
            {
                da.Fill(dtOrder);
            }

            foreach (DataRow drPaid in TableFoodProductDataSet.Tables["Product"].Select("NumSell > 0"))
            {
                // dPay is the quantity still to take for this paid line. Head lines are matched on
                // PN, PSN, the unit with trailing blanks cut and NumSPerLUnit; a set (PN 0) with a
                // name is also matched on LineText.
                decimal dPay = DecOf(drPaid["NumSell"]);
                foreach (DataRow drHead in dtOrder.Select("SItem = 0", "Item ASC"))
                {
                    // The dialog names a set's line (PN 0) by its LineText.
                    if (dPay > 0 && IntOf(drHead["PN"]) == IntOf(drPaid["PN"]) && IntOf(drHead["PSN"]) == IntOf(drPaid["PSN"])
                        && Convert.ToString(drHead["LUnit"]).TrimEnd() == Convert.ToString(drPaid["LUnit"]) && DecOf(drHead["NumSPerLUnit"]) == DecOf(drPaid["NumSPerLUnit"])
                        && (IntOf(drPaid["PN"]) > 0 || drPaid.IsNull("Name") || Convert.ToString(drHead["LineText"]).TrimEnd() == Convert.ToString(drPaid["Name"])))
                    {
                        // Each take empties the lowest matching Item first. Example: paying 3 of a
                        // dish ordered as Item 2 (2) and Item 5 (4) leaves Item 2 at 0 and Item 5
                        // at 3. NumServe falls by the same take but not below 0: Number 4 with
                        // NumServe 3 and a take of 2 becomes 2 and 1.
                        decimal dTake = Math.Min(DecOf(drHead["Number"]), dPay);
                        drHead["Number"] = DecOf(drHead["Number"]) - dTake;
                        drHead["NumServe"] = Math.Max(0, DecOf(drHead["NumServe"]) - dTake);
                        dPay -= dTake;
                    }
                }
            }

            // The orders are deleted and the remaining ones inserted with the branch and table
            // parameters still set from the SELECT. The insert's text is set once, before the
            // loop.
            cmd.CommandText = "DELETE FROM TableFoodOrder WHERE BranchNumber = @BranchNumber AND ID = @TableFoodID";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "INSERT INTO TableFoodOrder(BranchNumber,ID,Type,Item,SItem,LineText,PN,PSN,Number,LUnit,NumSPerLUnit,Comment,NumServe,TakeHome,OfficerNumber,Printed,CTime) "
                + "VALUES(@BranchNumber,@TableFoodID,@Type,@Item,@SItem,@LineText,@PN,@PSN,@Number,@LUnit,@NumSPerLUnit,@Comment,@NumServe,@TakeHome,@OfficerNumber,@Printed,@CTime)";
            int iItem = 0;
            // Only head lines with quantity left are written back, each with every row of its old
            // Item (the head and its sub-lines) under a new Item from 1. Example: heads 1, 2 and 3
            // where 2 is emptied become 1 and 2, and the sub-lines of 2 go with it.
            foreach (DataRow drHead in dtOrder.Select("SItem = 0 AND Number > 0", "Item ASC"))
            {
                iItem++;
                foreach (DataRow dr in dtOrder.Select("Item = " + IntOf(drHead["Item"]).ToString(), "SItem ASC"))
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                    cmd.Parameters.AddWithValue("@TableFoodID", m_lTableFoodID);
                    cmd.Parameters.AddWithValue("@Item", iItem);
                    // Every other column is copied as it was read, DBNull values included.
                    foreach (string strColumn in new string[] { "Type", "SItem", "LineText", "PN", "PSN", "Number", "LUnit", "NumSPerLUnit", "Comment", "NumServe", "TakeHome", "OfficerNumber", "Printed", "CTime" })
                    {
                        cmd.Parameters.AddWithValue("@" + strColumn, dr[strColumn]);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            // iItem counts the head lines written back, so 0 means nothing is left on the table.
            return iItem == 0;
        }

        /// <summary>Adds a quantity taken from one stock lot to the sale's SellStock.</summary>
        private void AddSellStock(SqlCommand cmd, long lSellNumberIn, long lBillType, long lBillNumber, long lPN, decimal dNumber, decimal dBuyPrice, decimal dBuyVat, decimal dSellPrice, decimal dSellVat, DateTime dtCanUse)
        {
            // There is one SellStock row per sale, lot and product. A second take from the same
            // lot adds to its Number, as when serials and non-serial units come from one lot,
            // while the prices and usable time stay as first written.
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
            cmd.Parameters.AddWithValue("@SellNumber", lSellNumberIn);
            cmd.Parameters.AddWithValue("@BillType", lBillType);
            cmd.Parameters.AddWithValue("@BillNumber", lBillNumber);
            cmd.Parameters.AddWithValue("@PN", lPN);
            cmd.Parameters.AddWithValue("@Number", dNumber);
            cmd.Parameters.AddWithValue("@BuyPrice", dBuyPrice);
            cmd.Parameters.AddWithValue("@BuyVat", dBuyVat);
            cmd.Parameters.AddWithValue("@SellPrice", dSellPrice);
            cmd.Parameters.AddWithValue("@SellVat", dSellVat);
            cmd.Parameters.AddWithValue("@CanUseTime", dtCanUse);
            cmd.CommandText = "UPDATE SellStock SET Number = Number + @Number WHERE BranchNumber = @BranchNumber AND SellNumber = @SellNumber AND BillType = @BillType AND BillNumber = @BillNumber AND PN = @PN";
            if (cmd.ExecuteNonQuery() == 0)
            {
                cmd.CommandText = "INSERT INTO SellStock(BranchNumber,SellNumber,BillType,BillNumber,PN,Number,BuyPrice,BuyPercentVat,SellPrice,SellPercentVat,CanUseTime) VALUES(@BranchNumber,@SellNumber,@BillType,@BillNumber,@PN,@Number,@BuyPrice,@BuyVat,@SellPrice,@SellVat,@CanUseTime)";
                cmd.ExecuteNonQuery();
            }
        }

        private void InsertCustomerPoint(SqlCommand cmd, long lID, int iType, decimal dPointIn, decimal dPointOut, decimal dBalance)
        {
            if (cmd.Parameters.Contains("@ID"))
            {
                cmd.Parameters.RemoveAt("@ID");
                cmd.Parameters.RemoveAt("@Type");
                cmd.Parameters.RemoveAt("@PointIn");
                cmd.Parameters.RemoveAt("@PointOut");
                cmd.Parameters.RemoveAt("@Balance");
            }
            cmd.Parameters.AddWithValue("@ID", lID);
            cmd.Parameters.AddWithValue("@Type", iType);
            cmd.Parameters.AddWithValue("@PointIn", dPointIn);
            cmd.Parameters.AddWithValue("@PointOut", dPointOut);
            cmd.Parameters.AddWithValue("@Balance", dBalance);
            cmd.CommandText = "INSERT INTO CustomerPoint(CustomerNumber,ID,Type,SellNumber,SellBranchNumber,PointIn,PointOut,Balance,CONumber,UONumber,CTime,UTime) VALUES(@CustomerNumber,@ID,@Type,@SellNumber,@BranchNumber,@PointIn,@PointOut,@Balance,@ONumber,@ONumber,GETDATE(),GETDATE())";
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// This parses a label or box text after CutComma. Anything that does not parse, empty text
        /// included, gives 0 instead of an exception.
        /// </summary>
        private decimal Money(string strText)
        {
            decimal d = 0;
            decimal.TryParse(myClass.CutComma(strText), out d);
            return d;
        }

        /// <summary>
        /// Null and DBNull read as 0. Other values go through Convert.ToInt32, which throws on text
        /// that is not a number and on values outside the int range.
        /// </summary>
        private static int IntOf(object o)
        {
            return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
        }

        /// <summary>
        /// Null and DBNull read as 0. Being internal and static, it can be used outside this form
        /// within the assembly.
        /// </summary>
        internal static decimal DecOf(object o)
        {
            return (o == null || o == DBNull.Value) ? 0m : Convert.ToDecimal(o);
        }

        /// <summary>Empties the screen for the next bill after a save (SELL012).</summary>
        private void ClearSellBill()
        {
            // Rows are cleared in every table of these data sets, so none of the saved bill's
            // lines, serials, lots, promotions, points, coupons, texts or SellTemp carry into the
            // next one.
            foreach (DataSet ds in new DataSet[] { SellDDataSet, ProductDataSet, ProductSetDataSet, SellSNDataSet, ExpireDataSet, SellPMTDataSet, SellCPointDataSet, SellCouponDataSet, SellAddTextDataSet, SellPMTMPackageDataSet, SellTempDataSet })
            {
                foreach (DataTable dt in ds.Tables)
                {
                    dt.Rows.Clear();
                }
            }
            lSellNumber = 0;
            lbSellNumber.Text = "0";
            // The bill number box is emptied so that, with auto invoice ticked, the next save
            // draws a new number.
            tbBillNumber.Text = "";
            tbPONumber.Text = "";
            tbComment.Text = "";
            tbDCPercent.Text = "0";
            tbDCCash.Text = "0";
            lbDCCoupon.Text = "0";
            m_dPointUse = 0;
            lbPointUse.Text = "0";
            lbDCPoint.Text = "0";
            // The next bill starts with the customer, the tax and the company of a new one, as Load
            // starts it; the company's settings are applied even when the list's value stays.
            lCustomerNumber = 1;
            GetCustomerData(lCustomerNumber);
            cbHaveTax.SelectedIndex = iSellHaveTax;
            cbVatType.SelectedIndex = iSellTaxStatus;
            DataRow[] FoundRows = CompanyDataSet.Tables["Company"].Select("ID = " + myClass.m_lSellDefaultCompanyID.ToString());
            // The default company is selected only when the company list holds it; otherwise the
            // value is 0.
            cbCompany.SelectedValue = FoundRows.Length != 0 ? (int)myClass.m_lSellDefaultCompanyID : 0;
            cbCompany_SelectedIndexChanged(cbCompany, EventArgs.Empty);
            // bIsSave goes back to false, so the new bill counts as unsaved.
            bIsSave = false;
            m_dtSellStartTime = DateTime.Now;
            // The totals are worked out again from the emptied tables and the reset labels before
            // the input box gets the focus.
            CalculateSumMoney();
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Shows the picture of the product in the current line (Product.PicName; a name starting
        /// with a backslash lies under the program's folder) when SELL071 is on, and hides the box
        /// when the line has none.
        /// </summary>
        private void ShowPicture()
        {
            // With SELL071 off, an empty grid or no current row, the name stays empty and the box
            // ends up hidden.
            string strPicName = "";
            if (iSellShowProductPicture == 1 && dtGProduct.RowCount > 0 && dtGProduct.Row >= 0)
            {
                // A grid without a PicName cell gives no picture instead of an error.
                object o = dtGProduct.GetRow().Cells["PicName"] != null ? dtGProduct.GetRow().Cells["PicName"].Value : null;
                if (o != null && o != DBNull.Value)
                {
                    strPicName = Convert.ToString(o).TrimEnd();
                }
            }
            // The old image is taken off the box before it is disposed, so the box never holds a
            // disposed image.
            Image imgOld = pbPicture.Image;
            pbPicture.Image = null;
            if (imgOld != null)
            {
                imgOld.Dispose();
            }
            if (strPicName != "")
            {
                // A leading backslash is swapped for ZenviTraPath; for example, a name \x.jpg
                // becomes ZenviTraPath followed by x.jpg. Any other name is used as given.
                string strFile = strPicName[0] == '\\' ? myClass.ZenviTraPath + strPicName.Substring(1) : strPicName;
                try
                {
                    // A copy, so that the file is not kept locked while the box shows it.
                    using (Image img = Image.FromFile(strFile))
                    {
                        pbPicture.Image = new Bitmap(img);
                    }
                }
                catch (Exception)
                {
                    // A missing or unreadable file leaves no picture, and the box is hidden below.
                    pbPicture.Image = null;
                }
            }
            pbPicture.Visible = pbPicture.Image != null;
            if (pbPicture.Visible)
            {
                pbPicture.BringToFront();
            }
        }

        private void pbPicture_MouseClick(object sender, MouseEventArgs e)
        {
            // A click puts the picture away until the next line is chosen.
            pbPicture.Visible = false;
            tbAutoInput.Focus();
        }

        /// <summary>Shows how the bill's total is made up.</summary>
        private void btSumMoneyDetail_Click(object sender, EventArgs e)
        {
            // The product sum adds SumPrice over the rows of ProductDataSet that are not deleted.
            // The other figures are read back from labels and fields, not recomputed.
            decimal dSumLine = 0;
            foreach (DataRow r in ProductDataSet.Tables["Product"].Rows)
            {
                if (r.RowState != DataRowState.Deleted)
                {
                    dSumLine += DecOf(r["SumPrice"]);
                }
            }
            string strFormat = myClass.GetDecimalPlacesFormatStringWithComma();
            MessageBox.Show("ราคารวมสินค้า = " + dSumLine.ToString(strFormat)
                + "\nส่วนลดโปรโมชั่น = " + Money(lbDCPMT.Text).ToString(strFormat)
                + "\nส่วนลด Point = " + Money(lbDCPoint.Text).ToString(strFormat)
                + "\nรวมเงิน = " + Money(lbMoney.Text).ToString(strFormat)
                + "\nส่วนลดท้ายบิล = " + m_dDiscountMoney.ToString(strFormat)
                + "\nส่วนเพิ่ม = " + Money(lbChargePercent.Text).ToString(strFormat)
                + "\nภาษีมูลค่าเพิ่ม = " + Money(lbVat.Text).ToString(strFormat)
                + "\nยอดสุทธิ = " + Money(lbTotalPrice.Text).ToString(strFormat),
                "Sum Money Detail", MessageBoxButtons.OK, MessageBoxIcon.Information);
            tbAutoInput.Focus();
        }

        private void btUseCoupon_Click(object sender, EventArgs e)
        {
            btUseCouponClick();
            tbAutoInput.Focus();
        }

        /// <summary>
        /// Uses the coupon whose barcode is in the input box (F10): a coupon of this branch
        /// (CouponBranch), not cancelled, within its dates. Each use gives DiscountM off and needs
        /// Price of purchase, so the uses together cannot need more than the bill's money. The
        /// coupon goes into SellCoupon (NumUse counts up) and its discounts into lbDCCoupon.
        /// </summary>
        private void btUseCouponClick()
        {
            // The coupon's barcode comes from the same input box that takes products, and it must
            // not be blank.
            string strBarcode = tbAutoInput.Text.Trim();
            if (strBarcode == "")
            {
                MessageBox.Show("กรุณาป้อน Barcode ของคูปอง ก่อนกดปุ่ม Use Coupon !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAutoInput.Focus();
                return;
            }
            if (dtGProduct.RowCount == 0)
            {
                MessageBox.Show("กรุณาเพิ่มรายการสินค้า ก่อนใช้คูปอง !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            long lID = 0;
            string strName = "";
            decimal dPrice = 0, dDiscountM = 0;
            bool bFound = false;
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            try
            {
                conn.Open();
                // A coupon qualifies when it has a row for this branch, its Status is NULL, it
                // starts no later than the sale date and time, and it ends on or after the start
                // of the sale day. Example: an EDate at midnight of the sale day still passes.
                cmd.CommandText = "SELECT Coupon.ID,RTRIM(Coupon.Name) AS 'Name',Coupon.Price,Coupon.DiscountM FROM Coupon INNER JOIN CouponBranch ON Coupon.ID = CouponBranch.ID "
                    + "WHERE CouponBranch.BranchNumber = @BranchNumber AND Coupon.Barcode = @Barcode AND Coupon.Status IS NULL AND Coupon.SDate <= @Date AND Coupon.EDate >= @DateStart";
                cmd.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                cmd.Parameters.AddWithValue("@Barcode", strBarcode);
                cmd.Parameters.AddWithValue("@Date", dpDate.Value);
                cmd.Parameters.AddWithValue("@DateStart", dpDate.Value.Date);
                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    if (rd.Read())
                    {
                        bFound = true;
                        lID = rd.GetInt32(0);
                        strName = rd.GetString(1);
                        dPrice = rd.GetDecimal(2);
                        dDiscountM = rd.GetDecimal(3);
                    }
                }
            }
            catch (Exception ex)
            {
                // A database error ends the attempt without changing the bill; the finally block
                // still closes the connection.
                MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                conn.Close();
            }

            if (!bFound)
            {
                MessageBox.Show("ไม่พบคูปอง Barcode = " + strBarcode + "\nหรือคูปองนี้ ไม่สามารถใช้ได้ในสาขานี้ / หมดอายุแล้ว !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAutoInput.SelectAll();
                return;
            }

            DataTable dt = SellCouponDataSet.Tables["SellCoupon"];
            // dNeed is this coupon's Price plus Price times NumUse of every coupon already on the
            // bill. Example: bill money 1,000 and coupon A with price 500 used once; using A again
            // needs 1,000 and is allowed, and a third use needs 1,500 and is refused.
            decimal dNeed = dPrice;
            foreach (DataRow r in dt.Rows)
            {
                dNeed += DecOf(r["Price"]) * IntOf(r["NumUse"]);
            }
            decimal dMoney = Money(lbMoney.Text);
            if (dNeed > dMoney)
            {
                MessageBox.Show("ไม่สามารถใช้คูปอง " + strName + " ได้\nเนื่องจากยอดซื้อ " + dMoney.ToString(myClass.GetDecimalPlacesFormatStringWithComma())
                    + " ไม่ถึง " + dNeed.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " !", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbAutoInput.SelectAll();
                return;
            }

            // A coupon already on the bill gets one more use, and its discount becomes its stored
            // DiscountM times the uses. A new coupon enters with one use.
            DataRow[] rows = dt.Select("ID = " + lID.ToString());
            if (rows.Length > 0)
            {
                rows[0]["NumUse"] = IntOf(rows[0]["NumUse"]) + 1;
                rows[0]["SumDiscount"] = DecOf(rows[0]["DiscountM"]) * IntOf(rows[0]["NumUse"]);
            }
            else
            {
                DataRow nr = dt.NewRow();
                nr["ID"] = lID;
                nr["Name"] = strName;
                nr["Price"] = dPrice;
                nr["DiscountM"] = dDiscountM;
                nr["NumUse"] = 1;
                nr["SumDiscount"] = dDiscountM;
                dt.Rows.Add(nr);
            }
            // lbDCCoupon shows the sum of SumDiscount over all coupons. Setting it fires its
            // TextChanged handler, which colours the label, before the totals are worked out
            // again.
            decimal dCoupon = 0;
            foreach (DataRow r in dt.Rows)
            {
                dCoupon += DecOf(r["SumDiscount"]);
            }
            lbDCCoupon.Text = dCoupon.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            tbAutoInput.Text = "";
            CalculateSumMoney();
            lbLastInputItem.Text = "ใช้คูปอง " + strName;
        }

        private void lbDCCoupon_TextChanged(object sender, EventArgs e)
        {
            // A used coupon stands out, because no line may be added or changed while it is on.
            if (Money(lbDCCoupon.Text) > 0)
            {
                lbDCCoupon.BackColor = Color.Yellow;
            }
            else
            {
                lbDCCoupon.BackColor = Color.Transparent;
            }
        }
    }
}
