/*
 * Saves, reloads and prints quotations for this form, and handles the price-type combo box and
 * grid events. SaveToQuotation runs inside one transaction: it may draw the next bill number,
 * rejects a duplicate bill number, advances the bill counter, inserts a header row under a new
 * QuotationID of MAX+1 for the branch, then inserts one QuotationD row per row of
 * QuotationDDataSet, and commits only when every step succeeds. LoadQuotationData works the other
 * way: it fills QuotationDDataSet for lQuotationID and adds its top-level lines to ProductDataSet,
 * which dtGProduct shows, with price tiers for each product. These methods share form fields such
 * as lQuotationID, lCustomerNumber, iMode and both data sets. PrintQuotationBill prints the ID
 * that lbQuotationID currently shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.AudioVideoPlayback;

using System.Resources;

using Excel = Microsoft.Office.Interop.Excel;

using System.Data.SqlClient;
using System.Data;
using System.Drawing.Imaging;
using Janus.Windows.GridEX;

namespace ZenviTra {
    public partial class fQuotation : System.Windows.Forms.Form {
        // ---------------------------------------
        // SaveToQuotation ()
        // return true if success
        // ---------------------------------------

        private bool SaveToQuotation()
        {
            // The connection and command are shared by every step below, so the bill-number
            // lookup, counter update and inserts all run on the one transaction set at 48.
            SqlConnection cnGeneral = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmGeneral = cnGeneral.CreateCommand();
            SqlTransaction transaction = null;
            SqlDataReader dtGeneral;
            // result is the gate for every later block: once a step sets it false, every later
            // block is skipped, and only strError from the failing step reaches the message box at
            // 368.
            bool result = true;
            long lQuotationID = 0;
            long lMaxQuotationID;
            decimal dLUnitNumSPerLUnit;
            long lQuotationIDSave = 0;
            string strError = "";
            long lBillNumberNextNumber = 1;
            long lSearchQuotationID = 0;

            MakeTrueValue();
            // Keeps the form's current quotation ID before any new ID is computed. In edit mode
            // the duplicate-bill check compares the found row against it, so the quotation being
            // edited does not clash with its own bill number.
            lQuotationIDSave = this.lQuotationID;


            if (result == true)
            {
                try
                {
                    cnGeneral.Open();
                    // Every command after this point must carry the transaction, because
                    // SqlCommand rejects commands on a connection that has an open transaction
                    // without one. If Open or BeginTransaction throws, transaction stays null and
                    // nothing is rolled back at 363.
                    transaction = cnGeneral.BeginTransaction();
                    cmGeneral.Transaction = transaction;
                }
                catch (Exception er)
                {
                    result = false;
                    strError = er.Message;
                }
            }
            if (result == true)
            {
                // This server time is read once and used later for BillMonth and BillDay when the
                // bill counter is advanced.
                m_dtServerDateTime = myClass.GetServerDateTime();
            }
            // ---------------------------------------
            // ประมวล ผล ค่า เลขบิลใหม่
            // ---------------------------------------
            if (result == true)
            {
                if (cbAutoInvoice.Checked == true)
                {
                    try
                    {
                        string strBillNumber;
                        string strAnswer;
                        lBillNumberNextNumber = 1;
                        // Bill type 3 for this branch and the quotation date gives both the
                        // formatted bill number, which is shown at once in tbBillNumber, and the
                        // counter value, which is advanced at 149. A false return stops the save
                        // with the helper's own message.
                        if (myClass.GetNextBillNumberRun(cmGeneral, 3, myClass.BranchNumber, dpDate.Value, out strBillNumber, out lBillNumberNextNumber, out strAnswer) == true)
                        {
                            tbBillNumber.Text = strBillNumber;
                        }
                        else
                        {
                            strError = strAnswer;
                            result = false;
                        }
                    }
                    catch (Exception er)
                    {
                        result = false;
                        strError = er.Message;
                    }
                }
            }
            // ---------------------------------------
            // ตรวจสอบ หาก มี ค่าเลขบิล มา ยัง ส่ง save รายการ ให้ตรวจสอบ ด้วยนะ ว่า ถ้า มี ค่า ซ้ำ มั้ย
            // ---------------------------------------
            if (result == true)
            {
                try
                {
                    // With an empty bill number there is nothing to clash with, so the header is
                    // later stored with a NULL BillNumber.
                    if (tbBillNumber.Text != "")
                    {
                        // The duplicate search counts only rows whose Status is NULL, in the same
                        // branch and the same calendar year as dpDate. The same bill number in
                        // another year or branch is allowed.
                        cmGeneral.CommandText = "SELECT Quotation.QuotationID FROM Quotation WHERE Quotation.Status IS NULL ";
                        cmGeneral.CommandText += " AND Quotation.BranchNumber = " + myClass.BranchNumber.ToString() + "";
                        cmGeneral.CommandText += " AND Quotation.BillNumber = @BillNumber";
                        cmGeneral.CommandText += " AND YEAR(Quotation.DateTime) = " + dpDate.Value.Year.ToString();
                        cmGeneral.Parameters.Clear();
                        cmGeneral.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                        dtGeneral = cmGeneral.ExecuteReader();
                        // Only the first matching row is read. A new quotation (iMode 0) fails on
                        // any match. An edited one (iMode 1) fails only when the match is a
                        // different QuotationID than the one kept at 39.
                        if (dtGeneral.Read())
                        {
                            if (iMode == 0)
                            {
                                result = false;
                            }
                            else if (iMode == 1)
                            {
                                lSearchQuotationID = dtGeneral.GetInt32(0);
                                if (lQuotationIDSave != lSearchQuotationID)
                                {
                                    result = false;
                                }
                            }
                            if (result == false)
                            {
                                // With iAutoInvoice 0 the user typed the number, so they only see
                                // a duplicate message. Otherwise the generated number clashed: the
                                // box is cleared, auto-numbering is turned off and the cursor goes
                                // to the field so the user can type a number before saving again.
                                if (iAutoInvoice == 0)
                                {
                                    strError = "เลขที่บิล " + tbBillNumber.Text + " ซ้ำกับที่เคยมีอยู่แล้ว";
                                }
                                else
                                {
                                    strError = "เลขที่ใบกำกับ เลขต่อไปควรจะเป็นเลขที่ = " + tbBillNumber.Text + "\nแต่ซ้ำกับที่เคยมีอยู่แล้ว โปรแกรมจึงไม่สามารถทำการบันทึกเลขที่บิลได้\nกรุณาใช้ระบบ ใส่เลขที่บิลเองเพื่อทำการบันทึกใบเสนอราคานี้ !";
                                    tbBillNumber.Text = "";
                                    cbAutoInvoice.Checked = false;
                                    tbBillNumber.Focus();
                                }
                            }
                        }
                        dtGeneral.Close();
                    }
                }
                catch (Exception er)
                {
                    result = false;
                    strError = er.Message;
                }
            }
            if (result == true)
            {
                if (cbAutoInvoice.Checked == true)
                {
                    try
                    {
                        // The counter is advanced only after the duplicate check passes. The
                        // stored NextNumber is the helper's value plus one, so a returned 15 is
                        // written back as 16.
                        lBillNumberNextNumber = lBillNumberNextNumber + 1;
                        // BillYear is set from the server's GetDate(), while BillMonth and BillDay
                        // come from the time read at 58. All of this is inside the transaction, so
                        // a later failure also undoes the counter change.
                        cmGeneral.CommandText = "UPDATE BillNumberRun SET BillYear = GetDate()";
                        cmGeneral.CommandText += " ,BillMonth = " + m_dtServerDateTime.Month.ToString();
                        cmGeneral.CommandText += " ,BillDay = " + m_dtServerDateTime.Day.ToString();
                        cmGeneral.CommandText += " ,NextNumber = " + lBillNumberNextNumber.ToString() + "";
                        cmGeneral.CommandText += "WHERE BillNumberRun.BillType = 3 AND BillNumberRun.BranchNumber = " + myClass.BranchNumber.ToString();
                        cmGeneral.ExecuteNonQuery();
                    }
                    catch (Exception er)
                    {
                        result = false;
                        strError = er.Message;
                    }
                }
            }
            if (result == true)
            {
                try
                {
                    // The new ID is the highest QuotationID for this branch plus one, across all
                    // statuses. A NULL MAX, which happens when the branch has no quotations,
                    // leaves 0.
                    cmGeneral.CommandText = "SELECT MAX(QuotationID) FROM Quotation WHERE BranchNumber=" + myClass.BranchNumber.ToString();
                    dtGeneral = cmGeneral.ExecuteReader();
                    if (dtGeneral.Read())
                    {
                        if (dtGeneral.IsDBNull(0) == false)
                        {
                            lMaxQuotationID = dtGeneral.GetInt32(0);
                            lQuotationID = lMaxQuotationID;
                        }
                        else
                        {
                            lQuotationID = 0;
                        }
                    }
                    dtGeneral.Close();
                }
                catch (Exception er)
                {
                    result = false;
                    strError = er.Message;
                }
            }
            if (result == true)
            {
                // For example, a branch whose highest ID is 41 gets 42, and an empty branch gets
                // 1. The label is updated before the insert, so PrintQuotationBill and the caller
                // see the new ID even if the insert fails later.
                lQuotationID = lQuotationID + 1;
                lbQuotationID.Text = lQuotationID.ToString();
                // Only a new quotation takes its DocNumber from its own ID. An edit keeps the
                // DocNumber already in lbDocNumber, so the new row carries the old document number
                // under a new QuotationID.
                if (iMode == 0)
                {
                    lbDocNumber.Text = lbQuotationID.Text;
                }
                try
                {
                    cmGeneral.Parameters.Clear();
                    cmGeneral.CommandText = "INSERT INTO Quotation(BranchNumber,QuotationID,DocNumber,EditCount,BillNumber";
                    cmGeneral.CommandText += ",CustomerNumber,ContactID,OfficerNumber,Credit,Validety,VatType,Money,DCPercent,DCCash,PercentVat,DateTime,PriceBV,TotalPrice,Comment,Note";
                    cmGeneral.CommandText += ",CONumber,UONumber,CTime,UTime) ";
                    // Branch, ID and edit count are written as literals, and text values go
                    // through parameters. The parameter list was cleared at 200, so names left
                    // over from the duplicate check cannot collide.
                    cmGeneral.CommandText += "VALUES(" + myClass.BranchNumber.ToString() + "," + lQuotationID.ToString() + ",@DocNumber," + lEditCount.ToString() + "";
                    cmGeneral.Parameters.AddWithValue("@DocNumber", lbDocNumber.Text);
                    if (tbBillNumber.Text != "")
                    {
                        cmGeneral.CommandText += ",@BillNumber";
                        cmGeneral.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
                    }
                    else
                    {
                        // Must stay in step with the column list at 201: each optional value adds
                        // either a placeholder or a NULL, so the VALUES list always keeps its
                        // column count.
                        cmGeneral.CommandText += ",NULL"; // bill number
                    }
                    cmGeneral.CommandText += "," + lCustomerNumber.ToString();
                    // A contact SelectedValue of zero or less means no contact was chosen and is
                    // stored as NULL.
                    if (Convert.ToInt32(cbCustomerContact.SelectedValue) > 0)
                    {
                        cmGeneral.CommandText += "," + Convert.ToInt32(cbCustomerContact.SelectedValue).ToString();
                    }
                    else
                    {
                        cmGeneral.CommandText += ",NULL";
                    } //ContactID
                    cmGeneral.CommandText += "," + cbOfficer.SelectedValue.ToString() ;
                    cmGeneral.CommandText += ",@Credit,@Validety";
                    cmGeneral.Parameters.AddWithValue("@Credit", tbCredit.Text);
                    cmGeneral.Parameters.AddWithValue("@Validety", tbValidety.Text);
                    // VatType is stored as the combo's index, not its text. Money, PriceBV and
                    // TotalPrice are taken from the label texts after CutComma, so those labels
                    // must hold plain numbers once the commas are removed.
                    cmGeneral.CommandText += "," + cbVatType.SelectedIndex + "," + myClass.CutComma(lbMoney.Text) + ",@DCPercent";
                    cmGeneral.Parameters.AddWithValue("@DCPercent", tbDCPercent.Text);
                    // The quotation date is written month-day-year with no time, so day 5 of month
                    // 3 becomes '3-5-' followed by the year. This relies on the server reading
                    // that order.
                    cmGeneral.CommandText += ",@DCCash,@PercentVat,'" + dpDate.Value.Month.ToString() + "-" + dpDate.Value.Day.ToString() + "-" + dpDate.Value.Year.ToString() + "'";
                    cmGeneral.Parameters.AddWithValue("@DCCash", tbDCCash.Text);
                    cmGeneral.Parameters.AddWithValue("@PercentVat", tbPercentVat.Text);
                    cmGeneral.CommandText += "," + myClass.CutComma(lbSumMoney.Text) + "," + myClass.CutComma(lbTotalPrice.Text) + "";
                    if (tbComment.Text != "")
                    {
                        cmGeneral.CommandText += ",@Comment";
                        cmGeneral.Parameters.AddWithValue("@Comment", tbComment.Text);
                    }
                    else
                    {
                        cmGeneral.CommandText += ",NULL";
                    }
                    //Note
                    if (tbNote.Text != "")
                    {
                        cmGeneral.CommandText += ",@Note";
                        cmGeneral.Parameters.AddWithValue("@Note", tbNote.Text);
                    }
                    else
                    {
                        cmGeneral.CommandText += ",NULL";
                    }
                    // CONumber and CTime keep the original creator. A new quotation uses the
                    // logged-in user and GetDate(), and an edit reuses m_lCreateONumber and
                    // m_dtCreateTime. UONumber and UTime always take the current user and server
                    // time.
                    if (iMode ==0)
                    {
                        cmGeneral.CommandText += "," + lLoginONumber.ToString();
                    }
                    else
                    {
                        cmGeneral.CommandText += "," + m_lCreateONumber.ToString();
                    }
                    cmGeneral.CommandText += "," + lLoginONumber.ToString() ;
                    if (iMode == 0)
                    {
                        cmGeneral.CommandText += ",GetDate()";
                    }
                    else
                    {
                        // The create time is rebuilt with milliseconds, in the same month-day-year
                        // order as at 230, so the edited row keeps the exact creation timestamp.
                        cmGeneral.CommandText += $",'{m_dtCreateTime.Month}-{m_dtCreateTime.Day}-{m_dtCreateTime.Year} {m_dtCreateTime.Hour}:{m_dtCreateTime.Minute}:{m_dtCreateTime.Second}.{m_dtCreateTime.Millisecond}'";
                    }
                    cmGeneral.CommandText += ",GetDate())";
                    cmGeneral.ExecuteNonQuery();
                }
                catch (Exception er)
                {
                    result = false;
                    strError = er.Message;
                }
            }
            if (result == true)
            {
                long lType = 0;
                long lItem = 0;
                long lSItem = 0;
                string strLineText = "";
                string strLUnit = "";
                long lPN = 0;
                decimal dPriceBD;
                dPriceBD = 0;
                decimal dPrice;
                dPrice = 0;
                decimal dPriceS;
                dPriceS = 0;
                decimal dNumber;
                dNumber = 0;
                decimal dDiscountCash;
                dDiscountCash = 0;
                decimal dDiscountPP;
                dDiscountPP = 0;
                string strDiscountPString = "";
                try
                {
                // Every row of the in-memory QuotationD table is inserted under the new
                // QuotationID, including sub-item rows (SItem other than 0). Type, Item and SItem
                // are copied as they are, so the parent and child links survive the save.
                for (int i = 0; i < QuotationDDataSet.Tables["QuotationD"].Rows.Count; i++)
                {
                    lType = Convert.ToInt32(QuotationDDataSet.Tables["QuotationD"].Rows[i]["Type"]);
                    lItem = Convert.ToInt32(QuotationDDataSet.Tables["QuotationD"].Rows[i]["Item"]);
                    lSItem = Convert.ToInt32(QuotationDDataSet.Tables["QuotationD"].Rows[i]["SItem"]);
                    // A database NULL arrives as DBNull.Value, not null, so this test passes.
                    // Convert.ToString then turns it into an empty string, which 335 stores as
                    // NULL.
                    if (QuotationDDataSet.Tables["QuotationD"].Rows[i]["LineText"] != null)
                    {
                        strLineText = Convert.ToString(QuotationDDataSet.Tables["QuotationD"].Rows[i]["LineText"]);
                    }
                    else
                    {
                        strLineText = "";
                    }
                    lPN = Convert.ToInt32(QuotationDDataSet.Tables["QuotationD"].Rows[i]["PN"]);
                    dNumber = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["Number"]);
                    strLUnit = Convert.ToString(QuotationDDataSet.Tables["QuotationD"].Rows[i]["LUnit"]);
                    dLUnitNumSPerLUnit = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["NumSPerLUnit"]);
                    dPriceBD = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["PriceBD"]);
                    dDiscountCash = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["DiscountCash"]);
                    strDiscountPString = Convert.ToString(QuotationDDataSet.Tables["QuotationD"].Rows[i]["DiscountPString"]).TrimEnd();
                    dDiscountPP = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["DiscountP"]);
                    dPrice = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["Price"]);
                    // SumPrice may be NULL for a line, and such a line is saved with 0.
                    if (!QuotationDDataSet.Tables["QuotationD"].Rows[i].IsNull("SumPrice")) 
                    {
                        dPriceS = Convert.ToDecimal(QuotationDDataSet.Tables["QuotationD"].Rows[i]["SumPrice"]);
                    }
                    else 
                    {
                        dPriceS = 0;
                    }
                    cmGeneral.Parameters.Clear();
                    cmGeneral.CommandText = "INSERT INTO QuotationD(BranchNumber,QuotationID,Type,Item,SItem,LineText,PN,Number,LUnit,NumSPerLUnit,PriceBD,DiscountCash,DiscountPString,DiscountP,Price,SumPrice) ";
                    cmGeneral.CommandText += "VALUES(" + myClass.BranchNumber.ToString() + "," + lQuotationID.ToString() + "," + lType.ToString() + "," + lItem.ToString() + "," + lSItem.ToString();
                    if (strLineText != "")
                    {
                        cmGeneral.CommandText += ",@LineText";
                        cmGeneral.Parameters.AddWithValue("@LineText", strLineText.ToString());
                    }
                    else 
                    {
                        cmGeneral.CommandText += ",null";
                    }
                    // Numeric columns are written as literals using the shared decimal-places
                    // format, so the stored precision follows
                    // myClass.GetDecimalPlacesFormatString() and not the precision held in the
                    // DataTable.
                    cmGeneral.CommandText += "," + lPN.ToString() + "," + dNumber.ToString(myClass.GetDecimalPlacesFormatString());
                    cmGeneral.CommandText += ",@LUnit," + dLUnitNumSPerLUnit.ToString(myClass.GetDecimalPlacesFormatString()) +  "," + dPriceBD.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dDiscountCash.ToString(myClass.GetDecimalPlacesFormatString());
                    cmGeneral.CommandText += ",@DiscountPString," + dDiscountPP.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPrice.ToString(myClass.GetDecimalPlacesFormatString()) + "," + dPriceS.ToString(myClass.GetDecimalPlacesFormatString()) + ")";
                    cmGeneral.Parameters.AddWithValue("@LUnit", strLUnit);
                    cmGeneral.Parameters.AddWithValue("@DiscountPString", strDiscountPString);
                    cmGeneral.ExecuteNonQuery();
                }
                // Commit happens only after every detail row is inserted. transaction is then set
                // to null so the failure path does not touch a finished transaction. Setting
                // DialogResult closes the form when it is shown modally.
                transaction.Commit();
                transaction = null;
                this.DialogResult = DialogResult.OK;
                }
                catch (Exception er)
                {
                    result = false;
                    strError = er.Message;
                }
            }
            if (result == false)
            {
                // Disposing an uncommitted SqlTransaction rolls it back, which undoes the counter
                // update, the header insert and any detail rows already written.
                if (transaction != null)
                {
                    transaction.Dispose();
                    transaction = null;
                }
                MessageBox.Show(strError, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs on both success and failure. The transaction has already been committed or
            // disposed by this point.
            cnGeneral.Close();
            return result;
        }
        /// <summary>
        /// Prints the single quotation shown in lbQuotationID. A print-options dialog runs first,
        /// and nothing prints unless it returns OK.
        /// </summary>
        private void PrintQuotationBill()
        {

            //===ทำงานก่อน การ พิมพ์
            fQuotationPrintSelect f = new fQuotationPrintSelect();
            f.myClass = this.myClass;
            f.lLoginONumber = this.lLoginONumber;
            // This flag tells the dialog it was opened from the quotation form.
            f.bCallFromQuotation = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                    QuotationPrint QPrint = new QuotationPrint();
                    QPrint.myClass = myClass;
                    QPrint.iPaperSize = f.iPaperSize;
                    QPrint.iPrintSetType = f.cbPrintSetType.SelectedIndex;
                    QPrint.bPrintBorder = f.bPrintBorder;
                    QPrint.bPrintComment = f.bPrintComment;
                    QPrint.bPrintProductComment = f.bPrintProductComment;
                    // The page, line and item counters are reset to zero and the product-set flag
                    // to false before Print, so each print starts with a clean count.
                    QPrint.iCountQuotation = 0;
                    QPrint.iCountLine = 0;
                    QPrint.iCountPage = 0;
                    QPrint.iCountItem = 0;
                    QPrint.dTotalUnit = 0;
                    QPrint.bHaveProductSet = false;
                    QPrint.iQuotationPrintBranchNumberBeforeInvoice = this.iQuotationPrintBranchNumberBeforeInvoice;
                    // The branch and ID arrays are parallel and hold exactly one element, so index
                    // 0 of each must point to the same quotation.
                    QPrint.lBranchNumberArray = new long[1];
                    QPrint.lQuotationIDArray = new long[1];
                    QPrint.lBranchNumberArray[0] = myClass.BranchNumber;
                    // The ID is read back from the label, with commas removed, so saving first
                    // matters: SaveToQuotation writes the new ID into this label.
                    QPrint.lQuotationIDArray[0] = Convert.ToInt32(myClass.CutComma(lbQuotationID.Text));
                    QPrint.m_strPrinterName = f.cbPrinter.Text;
                    QPrint.m_bPrintPreview = f.cbPrintPreview.Checked;
                    QPrint.Print();
            }
        }
        /// <summary>
        /// Loads the customer's pricing settings and the detail lines of lQuotationID, then adds
        /// one grid row to ProductDataSet for each top-level line. The connection is opened here
        /// without try/catch and closed near the end.
        /// </summary>
        private void LoadQuotationData()
        {
            SqlConnection cnGeneral = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmGeneral = cnGeneral.CreateCommand();
            SqlDataReader dtGeneral;
            SqlDataAdapter dtAGeneral;

            DataRow[] foundDataRow = null;
            DataRow addRow = null;
            decimal iNumber;
            iNumber = 0;
            long iProductPN = 0;
            long iProductType = 0;
            string strLineText = "";
            string strProductLUnit = "";
            decimal dProductPrice;
            dProductPrice = 0;
            int iPriceType = 0;
            int iOrdinal = 0;
            decimal dPrice1;
            dPrice1 = 0;
            decimal dPrice2;
            dPrice2 = 0;
            decimal dPrice3;
            dPrice3 = 0;
            decimal dPrice4;
            dPrice4 = 0;
            decimal dPrice5;
            dPrice5 = 0;
            decimal dPriceMin;
            dPriceMin = 0;
            decimal dNumPrice2;
            dNumPrice2 = 0;
            decimal dNumPrice3;
            dNumPrice3 = 0;
            decimal dNumPrice4;
            dNumPrice4 = 0;
            decimal dNumPrice5;
            dNumPrice5 = 0;
            decimal dCustomerPrice;
            dCustomerPrice = -1;
            decimal dProductSellPrice;
            dProductSellPrice = 0;
            decimal dProductCost1;
            dProductCost1 = 0;
            string strSUnit = "";
            this.Cursor = Cursors.WaitCursor;
            cnGeneral.Open();
            //Get Discount Percent in Customer Management
            cmGeneral.CommandText = "SELECT DiscountP,PriceType,MemberLevel FROM Customer WHERE CustomerNumber=" + lCustomerNumber.ToString();
            dtGeneral = cmGeneral.ExecuteReader();
            if (dtGeneral.Read() == true)
            {
                iOrdinal = dtGeneral.GetOrdinal("DiscountP");
                m_dCustomerDiscountP = dtGeneral.GetDecimal(iOrdinal);
                if (iDefaultPriceType == 0)
                {
                    iOrdinal = dtGeneral.GetOrdinal("PriceType");
                    // PriceType is stored from 1, while the combo box counts from 0, so price type
                    // 3 selects index 2. Setting SelectedIndex raises
                    // cbPriceType_SelectedIndexChanged, which runs its permission check.
                    iPriceType = dtGeneral.GetInt32(iOrdinal);
                    iPriceType = iPriceType - 1;  //กลาย item ให้ combo box ใช้
                    cbPriceType.SelectedIndex = iPriceType;
                }
                iOrdinal = dtGeneral.GetOrdinal("MemberLevel");
                m_lMemberLevel = dtGeneral.GetInt32(iOrdinal);
                // Level 0 gives the plain black header. Any other level appends the level number
                // and turns the header blue.
                if (m_lMemberLevel == 0)
                {
                    lbCustomerHead.Text = "ลูกค้า";
                    lbCustomerHead.ForeColor = Color.Black;
                }
                else
                {
                    lbCustomerHead.Text = "ลูกค้า ( สมาชิก Level " + m_lMemberLevel.ToString() + " )";
                    lbCustomerHead.ForeColor = Color.Blue;
                }
            }
            dtGeneral.Close();
            // The left joins keep lines that have no matching Product, colour or size. Those
            // columns then come back NULL, and the NULL checks below rely on that, above all
            // SellPrice at 562.
            cmGeneral.CommandText = "SELECT QuotationD.Type,QuotationD.Item,QuotationD.SItem,RTRIM(QuotationD.LineText) AS 'LineText',QuotationD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'Name',RTRIM(ProductColor.Name) AS 'ProductColorName',RTRIM(ProductSize.Name) AS 'ProductSizeName',QuotationD.Number,RTRIM(QuotationD.LUnit) AS 'LUnit',QuotationD.NumSPerLUnit,QuotationD.PriceBD,QuotationD.DiscountCash,RTRIM(QuotationD.DiscountPString) AS 'DiscountPString',QuotationD.DiscountP,QuotationD.Price,QuotationD.SumPrice,Product.Price1 AS 'SellPrice',CAST (Product.AllowDecimal AS BIT) AS 'AllowDecimal' FROM QuotationD LEFT OUTER JOIN Product ON Product.PN = QuotationD.PN LEFT OUTER JOIN ProductColor ON Product.ColorID = ProductColor.ID LEFT OUTER JOIN ProductSize ON Product.SizeID = ProductSize.ID WHERE QuotationD.BranchNumber = " + myClass.BranchNumber.ToString() + " AND QuotationD.QuotationID = " + lQuotationID.ToString();
            dtAGeneral = new SqlDataAdapter();
            dtAGeneral.SelectCommand = cmGeneral;
            // The data set is cleared before filling, so a reload replaces the old detail lines.
            // The data is kept here because SaveToQuotation inserts its rows.
            QuotationDDataSet.Clear();
            dtAGeneral.Fill(QuotationDDataSet, "QuotationD");
            dtAGeneral.Dispose();
            // Only rows with SItem 0 become grid rows, in Item order. Sub-item rows stay only in
            // QuotationDDataSet.
            foundDataRow = QuotationDDataSet.Tables["QuotationD"].Select("SItem = 0","Item ASC");
            for (int i = 0; i < foundDataRow.Length; i++)
            {
                iProductType = Convert.ToInt32(foundDataRow[i]["Type"]);
                iProductPN = Convert.ToInt32(foundDataRow[i]["PN"]);
                if (!foundDataRow[i].IsNull("LineText") == true)
                {
                    strLineText = Convert.ToString(foundDataRow[i]["LineText"]).TrimEnd();
                }
                else
                {
                    strLineText = "";
                }
                addRow = ProductDataSet.Tables["Product"].NewRow();
                addRow["Type"] = iProductType;
                addRow["Item"] = Convert.ToInt32(foundDataRow[i]["Item"]);
                // Type 1 lines get PN 0 and type 2 lines get PN -1, with their LineText as the
                // name. dtGProduct_FormattingRow shows these two PN values as text labels. Any
                // other type is treated as a product, and its own LineText overrides the product
                // name when it is not empty.
                if (iProductType == 1)
                {
                    addRow["PN"] = 0;
                    addRow["ProductCode"] = "";
                    addRow["Barcode"] = "";
                    addRow["Name"] = strLineText;
                    addRow["ProductColorName"] = "";
                    addRow["ProductSizeName"] = "";
                }
                else if (iProductType == 2)
                {
                    addRow["PN"] = -1;
                    addRow["ProductCode"] = "";
                    addRow["Barcode"] = "";
                    addRow["Name"] = strLineText;
                    addRow["ProductColorName"] = "";
                    addRow["ProductSizeName"] = "";
                }
                else
                {
                    addRow["PN"] = iProductPN;
                    addRow["ProductCode"] = Convert.ToString(foundDataRow[i]["ProductCode"]).TrimEnd();
                    addRow["Barcode"] = Convert.ToString(foundDataRow[i]["Barcode"]).TrimEnd();
                    if (strLineText == "")
                    {
                        addRow["Name"] = Convert.ToString(foundDataRow[i]["Name"]).TrimEnd();
                    }
                    else 
                    {
                        addRow["Name"] = strLineText;
                    }
                    if (!foundDataRow[i].IsNull("ProductColorName") == true)
                    {
                        addRow["ProductColorName"] = Convert.ToString(foundDataRow[i]["ProductColorName"]).TrimEnd();
                    }
                    else
                    {
                        addRow["ProductColorName"] = "";
                    }
                    if (!foundDataRow[i].IsNull("ProductSizeName") == true)
                    {
                        addRow["ProductSizeName"] = Convert.ToString(foundDataRow[i]["ProductSizeName"]).TrimEnd();
                    }
                    else 
                    {
                        addRow["ProductSizeName"] = "";
                    }
                }
                iNumber = Convert.ToDecimal(foundDataRow[i]["Number"]);
                addRow["Number"] = iNumber;
                addRow["LUnit"] = Convert.ToString(foundDataRow[i]["LUnit"]).TrimEnd();
                addRow["NumSPerLUnit"] = Convert.ToDecimal(foundDataRow[i]["NumSPerLUnit"]);
                addRow["PriceBD"] = Convert.ToDecimal(foundDataRow[i]["PriceBD"]);
                addRow["DiscountCash"] = Convert.ToDecimal(foundDataRow[i]["DiscountCash"]);
                addRow["DiscountPString"] = Convert.ToString(foundDataRow[i]["DiscountPString"]).TrimEnd();
                addRow["DiscountP"] = Convert.ToDecimal(foundDataRow[i]["DiscountP"]);
                addRow["Price"] = Convert.ToDecimal(foundDataRow[i]["Price"]);
                // SumPrice is formatted with the shared decimal format and parsed back, which
                // rounds it to the configured places. If that format gives two places, 10.456
                // becomes 10.46.
                addRow["SumPrice"] = Convert.ToDecimal(Convert.ToDecimal(foundDataRow[i]["SumPrice"]).ToString(myClass.GetDecimalPlacesFormatString()));
                // A NULL SellPrice means the joined Product row is missing, and the sell price
                // becomes 0. Otherwise the line's unit decides which price table is used.
                if (!foundDataRow[i].IsNull("SellPrice") == true)
                {
                    strProductLUnit = Convert.ToString(foundDataRow[i]["LUnit"]);
                    // strSUnit starts as the line's own unit, so if the Product lookup returns no
                    // row the two units match and Product.Price1 is used.
                    strSUnit = strProductLUnit;
                    cmGeneral.CommandText = "SELECT Product.SUnit FROM Product WHERE Product.PN = " + iProductPN.ToString();
                    dtGeneral = cmGeneral.ExecuteReader();
                    if (dtGeneral.Read())
                    {
                        strSUnit = dtGeneral.GetString(0).TrimEnd();
                    }
                    dtGeneral.Close();
                    // When the line is in the product's base unit, Product.Price1 is the sell
                    // price. For any other unit, ProductUnit.Price1 for that PN and unit is used,
                    // and 0 if no such row exists.
                    if (strSUnit == strProductLUnit)
                    {
                        addRow["SellPrice"] = Convert.ToDecimal(foundDataRow[i]["SellPrice"]);
                    }
                    else 
                    {
                        cmGeneral.CommandText = "SELECT ProductUnit.Price1 FROM ProductUnit WHERE ProductUnit.PN = " + iProductPN.ToString() + " AND ProductUnit.LUnit = @LUnit";
                        cmGeneral.Parameters.Clear();
                        cmGeneral.Parameters.AddWithValue("@LUnit", strProductLUnit);
                        dtGeneral = cmGeneral.ExecuteReader();
                        dProductSellPrice = 0;
                        if (dtGeneral.Read()) 
                        {
                            dProductSellPrice = dtGeneral.GetDecimal(0);
                        }
                        dtGeneral.Close();
                        addRow["SellPrice"] = dProductSellPrice;
                    }
                }
                else
                {
                    addRow["SellPrice"] = 0;
                }
                if (!foundDataRow[i].IsNull("AllowDecimal") == true)
                {
                    addRow["AllowDecimal"] = Convert.ToBoolean(foundDataRow[i]["AllowDecimal"]);
                }
                else
                {
                    addRow["AllowDecimal"] = false;
                }
                //Update Price
                dPrice1 = 0;
                // The tiers are reset for every line, so service and set lines (type not 0) get
                // all zeros and a CustomerPrice of -1 instead of values left over from the
                // previous product.
                dPrice2 = 0;
                dPrice3 = 0;
                dPrice4 = 0;
                dPrice5 = 0;
                dPriceMin = 0;
                dNumPrice2 = 0;
                dNumPrice3 = 0;
                dNumPrice4 = 0;
                dNumPrice5 = 0;
                dCustomerPrice = -1;
                if (iProductType == 0)
                {
                    // Product lines take their five price tiers, minimum price, quantity breaks
                    // and customer-specific price from GetProductData, looked up by PN and the
                    // unit found at 564.
                    GetProductData(iProductPN, strProductLUnit,1, out dProductPrice, out dProductCost1, out dPrice1, out dPrice2, out dPrice3, out dPrice4, out dPrice5, out dPriceMin, out dNumPrice2, out dNumPrice3, out dNumPrice4, out dNumPrice5, out dCustomerPrice);
                }
                addRow["Price1"] = dPrice1;
                addRow["Price2"] = dPrice2;
                addRow["Price3"] = dPrice3;
                addRow["Price4"] = dPrice4;
                addRow["Price5"] = dPrice5;
                addRow["MinPrice"] = dPriceMin;
                addRow["NumPrice2"] = dNumPrice2;
                addRow["NumPrice3"] = dNumPrice3;
                addRow["NumPrice4"] = dNumPrice4;
                addRow["NumPrice5"] = dNumPrice5;
                addRow["CustomerPrice"] = dCustomerPrice;
                ProductDataSet.Tables["Product"].Rows.Add(addRow);
                // The grid columns are resized and the current row moved to the newest line after
                // each add, so the last loaded line ends up selected.
                dtGProduct.AutoSizeColumns();
                dtGProduct.Row = dtGProduct.RowCount - 1;
            }
            lbNumberItems.Text = dtGProduct.RowCount.ToString() + " รายการ";
            cnGeneral.Close();

            this.Cursor = Cursors.Default;
            // Totals are recalculated only when at least one line was loaded, and an empty
            // quotation leaves the totals as they were.
            if (dtGProduct.RowCount > 0)
            {
                CalculateSumMoney();
                dtGProduct.Focus();
            }
        }

        /// <summary>
        /// Index 0 is price 1 and is always allowed. Indexes 1 to 4 need the permission flag for
        /// price 2 to 5. A refused choice shows a warning and falls back to index 0.
        /// </summary>
        private void cbPriceType_SelectedIndexChanged(object sender, EventArgs e) {
            bool bAllowChangePriceType = true;
            if (cbPriceType.SelectedIndex == 1)
            {
                if (m_bCanUseProductPrice2 == false)
                {
                    bAllowChangePriceType = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 2 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Setting SelectedIndex here raises this handler again with index 0. That
                    // nested call may ask the question below, while this outer call skips it
                    // because bAllowChangePriceType is false.
                    cbPriceType.SelectedIndex = 0;//return default (ราคาขาย 1)
                }
            }
            else if (cbPriceType.SelectedIndex == 2)
            {
                if (m_bCanUseProductPrice3 == false)
                {
                    bAllowChangePriceType = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 3 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbPriceType.SelectedIndex = 0;//return default (ราคาขาย 1)
                }
            }
            else if (cbPriceType.SelectedIndex == 3)
            {
                if (m_bCanUseProductPrice4 == false)
                {
                    bAllowChangePriceType = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 4 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbPriceType.SelectedIndex = 0;//return default (ราคาขาย 1)
                }
            }
            else if (cbPriceType.SelectedIndex == 4)
            {
                if (m_bCanUseProductPrice5 == false)
                {
                    bAllowChangePriceType = false;
                    MessageBox.Show("ขออถัย ! ราคาขาย 5 ไม่อนุญาติให้ใช้", "Permission Deny", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbPriceType.SelectedIndex = 0;//return default (ราคาขาย 1)
                }
            }




            if (bAllowChangePriceType == true)
            {
                //>>> เปลี่ยน ประเภทราคาโดย ถามก่อนนะ
                if (m_bAskForChangePriceType == true)
                {
                    // The question is asked only when the option is on and the grid has lines, and
                    // a change made while loading an empty grid reprices nothing.
                    if (dtGProduct.RowCount > 0)
                    {
                        string strAsk = "";
                        int iPriceTypeForAsk = 0;
                        iPriceTypeForAsk = cbPriceType.SelectedIndex + 1;
                        strAsk = "คุณต้องการเปลี่ยนแปลงราคาของสินค้าที่กำลังจะเสนอราคา\nให้ตรงกับช่องราคาขาย " + cbPriceType.Text + " ใช่หรือไม่ ?\n\n";
                        strAsk += "-------------------\n      ข้อควรระวัง          \n-------------------";
                        strAsk += "\n- สินค้าชิ้นไหนที่มีการตั้งจำนวนที่สัมพันธ์กับราคาขายไว้ โปรแกรมจะนำราคาดังกล่าว มาเทียบกับราคาตามช่องราคาขายที่เลือก หากราคาขายไหนน้อยที่สุด ก็จะเลือกใช้ราคานั้น";
                        strAsk += "\n- สินค้ารายการไหนที่มีการตั้งราคาสำหรับลูกค้ารายนี้โดยเฉพาะ โปรแกรมจะใช้ราคานั้นเป็นหลักถึงแม้ว่าจะแพงกว่าราคาอื่นก็ตาม";
                        strAsk += "\n- รายการบริการที่ถูกเปลี่ยนชื่อไม่ตรงกับข้อมูลในหน้า Service (บริการ) จะไม่ถูกเปลี่ยนราคาขาย";
                        // The line about product sets is added to the warning only when the
                        // product-set feature is enabled.
                        if (myClass.bCanUseProductSet)
                        {
                            strAsk += "\n- รายการที่เป็นสินค้าชุดจะไม่ถูกเปลี่ยนราคาขาย";
                        }
                        // The default button is No, so pressing Enter keeps the current prices.
                        // Only Yes calls RefreshPriceAndDiscount.
                        if (MessageBox.Show(strAsk, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                        {
                            RefreshPriceAndDiscount();
                        }
                    }
                }
            }
        }

        private void dtGProduct_FormattingRow(object sender, RowLoadEventArgs e) {
            // Only data rows are relabelled, so header, group and total rows are left unchanged.
            if (e.Row.RowType == RowType.Record)
            {
                long iPN = 0;
                iPN = Convert.ToInt32(e.Row.Cells["PN"].Value);
                // These two values match the PN markers given to type 1 and type 2 lines at 504.
                // Real product numbers are shown as they are.
                if (iPN == 0)
                {
                    e.Row.Cells["PN"].Text = "สินค้าชุด";
                }
                else if (iPN == -1)
                {
                    e.Row.Cells["PN"].Text = "บริการ";
                }
            }

        }
        private void dtGProduct_RowDoubleClick(object sender, RowActionEventArgs e) {
            // A double-click on a grid row runs the same edit action as the edit button.
            btEditClick();
        }
        private void dtGProduct_SelectionChanged(object sender, EventArgs e) {
            // Each selection change shows the product-set view for the newly selected line.
            ShowProductSet();
        }

        /// <summary>
        /// Copies the branch's DiscountP into m_dBranchDiscountP and shows it in tbDCPercent with
        /// the shared decimal format.
        /// </summary>
        private void GetThisBranchDiscountP() {
            SqlConnection cnAdmin = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmAdmin = cnAdmin.CreateCommand();
            cnAdmin.Open();
            cmAdmin.CommandText = "SELECT DiscountP FROM Branch WHERE BranchNumber = " + myClass.BranchNumber.ToString();
            SqlDataReader dtAdmin = cmAdmin.ExecuteReader();
            // If several rows match, the last one read wins. If none match, both the field and the
            // text box keep their previous values.
            while(dtAdmin.Read()) {
                m_dBranchDiscountP = dtAdmin.GetDecimal(0);
                tbDCPercent.Text = m_dBranchDiscountP.ToString(myClass.GetDecimalPlacesFormatString());
            }
            dtAdmin.Close();
            cnAdmin.Close();
        }
    }
}
