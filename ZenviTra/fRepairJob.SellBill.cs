/*
 * Handles the sale buttons of the repair job form: editing, cancelling and taking payment on the
 * sale linked to the selected job row, and printing the job list. The three sale handlers read the
 * current grid row and run a chain of checks guarded by one bComplete flag. A failure's localized
 * text is kept in strError, and a single error box at the end shows it. A SqlConnection is opened
 * only once the checks pass, to read the sale that still has a null Status in the logged-in
 * branch. Deleting and editing are then handed to fSellDetail and fSell, and afterwards the sale
 * number, total and paid amount are written back into the RepairJob table row and ShowTotal runs.
 * Printing resets the page counters it shares with PD_PrintPage9x11 before wiring that handler to
 * a new PrintDocument.
 */
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms; 
using System.Drawing.Printing;
using Janus.Windows.GridEX;

namespace ZenviTra
{
	public partial class fRepairJob : System.Windows.Forms.Form
	{
        /// <summary>
        /// Edits the selected job's sale in three stages. It deletes the sale, opens fSell in edit
        /// mode filled with the deleted sale's fields so the user can save it again, and then
        /// reloads the saved sale into the job row. Each stage runs only while bComplete is still
        /// true, so the first refusal skips everything after it and its message is the one shown at
        /// the end.
        /// </summary>
        private void btEditSell_Click(object sender, EventArgs e)
        {
            // The connection object is created once and used twice: it is opened and closed around
            // the first sale read, then opened and closed again for the reload after the edit
            // dialog.
            SqlConnection cnn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd1 = cnn1.CreateCommand();
            SqlDataReader rsData1;
            // bComplete is the single success flag for the whole handler. Once any step sets it to
            // false, every later block is skipped and control falls through to the cursor reset
            // and the error box.
            Boolean bComplete = true;
            // strError can stay empty on a failure, for example after a No on the confirmation or
            // a false return from DeleteSell. The final box is shown only when strError is not
            // empty, so those failures end silently.
            String strError = "";
            int iOrd;
            long lCustomerNumber = 0;
            long lOfficerNumber = 0;
            String strCustomerName = "";
            String strBillNumber = "";
            String strPONumber = "";
            String strRepairJobBillNumber = "";
            // dDate and dtCreateTime start at the current time but are replaced by the sale's
            // DateTime and CTime columns when the sale row is read, before fSell receives them.
            DateTime dDate = DateTime.Now;
            decimal percentVat = 0;
            int iCredit = 0;
            int iVatType = 0;
            long lQuotationID = 0;
            decimal percentDC = 0;
            decimal cashDC = 0;
            String strComment = "";
            long lCreateONumber = 0;
            DateTime dtCreateTime = DateTime.Now;
            long lEditCount = 0;
            decimal dSellTotalPrice = 0;
            long lSellPaid = 0;
            long lDeliveryID = 0;
            long lShippingAddressID = 0;
            long lBranchNumber = 0;
            long lJobStatus = 0;
            long lOldDocNumber = 0;
            // lSellDocNumber holds the sale number from the grid's SellID column and is matched
            // against Sell.SellNumber. lOldDocNumber receives the sale's separate DocNumber
            // column.
            long lSellDocNumber = 0;

            if (bComplete)
            {
                // An empty grid has no current row to read, so the row values are taken only when
                // RowCount is above zero. Otherwise the first error message is stored.
                if (dtG01.RowCount > 0)
                {
                    // All six values come from the grid's current row. The sale number is checked
                    // against the database further down, so a grid value that is out of date is
                    // caught there.
                    lSellDocNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["SellID"].Value);
                    lBranchNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["BranchNumber"].Value);
                    lCustomerNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["CustomerNumber"].Value);
                    // The customer number and name from the grid are only provisional. Both are
                    // replaced by the sale's own CustomerNumber and joined Customer name once the
                    // sale row is read.
                    strCustomerName = System.Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["CustomerName"].Value).TrimEnd();
                    // The job's bill number from the grid feeds the offline-bill check below.
                    // After the sale is read, this variable holds the sale's RepairJobBillNumber
                    // column instead.
                    strRepairJobBillNumber = System.Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
                    lJobStatus = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["JobStatus"].Value);
                }
                else
                {
                    bComplete = false;
                    // GetObjectFromFormLangDataSet fills the shared m_strFormLangObjectText field
                    // for the given key. The text is copied into strError at once, because later
                    // lookups overwrite that shared field.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                // Only jobs belonging to the logged-in branch can be acted on. Every later query
                // filters on myClass.BranchNumber, not on the row's branch.
                if (lBranchNumber != myClass.BranchNumber)
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                // A SellID of zero is what the handlers in this file write into the job row when a
                // sale is gone or cancelled, so zero here means there is no sale to edit.
                if (lSellDocNumber == 0)
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                // A job with status 2 skips the offline-bill check. For any other status, a bill
                // number starting with "OL" (case-insensitive) may only be changed while the
                // program is in offline mode. Bill numbers shorter than two characters are not
                // checked.
                if (lJobStatus != 2)
                {
                    if (strRepairJobBillNumber.Length >= 2)
                    {
                        // Example: a bill number "ol1234" becomes "OL" after ToUpper and is
                        // refused unless offline mode is on, while "X1" starts with "X1" and
                        // passes. The length test before this line also keeps Substring(0, 2) from
                        // throwing on a one-character number.
                        if (strRepairJobBillNumber.Substring(0, 2).ToUpper() == "OL")
                        {
                            if (!myClass.m_bOffLineMode)
                            {
                                bComplete = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickError4", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                            }
                        }
                    }
                }
            }

            if (bComplete)
            {
                // When iSellWorkingTime is 1, sales may only be changed while the branch's working
                // time is open.
                if (iSellWorkingTime == 1)
                {
                    // The working-time check uses the logged-in branch. The branch check above has
                    // already made it equal to the row's branch.
                    if (!myClass.IsWorkingTimeOpen(myClass.BranchNumber))
                    {
                        bComplete = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickError5", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                    }
                }
            }

            //ถ้ายืนยันแก้ถูกต้อง
            if (bComplete)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                // Button2 makes No the default button, so pressing Enter declines. A No only
                // clears bComplete, so no error box follows.
                if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    bComplete = false;
                }
            }

            // The wait cursor is set even when an earlier check failed. The cursor is reset at
            // line 421 on every path.
            this.Cursor = Cursors.WaitCursor;

            if (bComplete)
            {
                try
                {
                    // The connection is opened only after every check and the confirmation have
                    // passed, so a refused action never touches the database.
                    cnn1.Open();
                }
                catch (Exception e2)
                {
                    // A failed open keeps the exception text, and the final error box shows it.
                    // The sale read and everything after it are then skipped.
                    bComplete = false;
                    strError = e2.Message;
                }
            }

            if (bComplete)
            {
                try
                {
                    // The edit needs every header field of the sale, because the sale is deleted
                    // next and the edit form must rebuild it from these values. The LEFT OUTER
                    // JOIN supplies the customer's name.
                    cmd1.CommandText = "SELECT Sell.DocNumber,Sell.EditCount,Sell.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',Sell.OfficerNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.DateTime,Sell.PercentVat,Sell.Credit,Sell.VatType,Sell.QuotationID,RTRIM(Sell.PONumber) AS 'PONumber',RTRIM(Sell.RepairJobBillNumber) AS 'RepairJobBillNumber',Sell.DCPercent,Sell.DCCash,Sell.TotalPrice AS 'SellTotalPrice',Sell.Paid AS 'SellPaid',Sell.CONumber,Sell.DeliveryID,Sell.ShippingAddressID,RTRIM(Sell.Comment) AS 'Comment',Sell.CTime FROM Sell " +
                        "LEFT OUTER JOIN Customer ON Sell.CustomerNumber = Customer.CustomerNumber " +
                        "WHERE Sell.BranchNumber = @BranchNumber" +
                        " AND Sell.SellNumber = @SellNumber" +
                        " AND Sell.Status IS NULL";
                    // cmd1 is reused for the reload query after the dialog, so its parameters are
                    // cleared each time before new ones are added.
                    cmd1.Parameters.Clear();
                    cmd1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd1.Parameters.AddWithValue("@SellNumber", lSellDocNumber);
                    // The reader holds the connection until it is closed. Any exception from here
                    // to the Close call is caught below and ends the handler with the exception
                    // text.
                    rsData1 = cmd1.ExecuteReader();
                    // HasRows separates "no live sale" from a read error. Only one row is expected
                    // per branch and sale number.
                    if (rsData1.HasRows)
                    {
                        if (rsData1.Read())
                        {
                            iOrd = rsData1.GetOrdinal("DocNumber");
                            // Columns read with GetInt32, GetDecimal or GetDateTime and no
                            // IsDBNull test must not be null, and the integer ones must be int
                            // columns. Otherwise the call throws and the catch turns it into the
                            // error message. The int values widen into the long variables.
                            lOldDocNumber = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("EditCount");
                            lEditCount = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("CustomerNumber");
                            lCustomerNumber = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("CustomerName");
                            // CustomerName comes from a LEFT OUTER JOIN, so it is null when no
                            // customer matches. GetString then throws, and the catch below turns
                            // that into the error message.
                            strCustomerName = (rsData1.GetString(iOrd)).TrimEnd();

                            iOrd = rsData1.GetOrdinal("OfficerNumber");
                            lOfficerNumber = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("BillNumber");
                            // The nullable text columns fall back to an empty string, so the edit
                            // form's text boxes and labels never receive null.
                            if (!rsData1.IsDBNull(iOrd)) { strBillNumber = (rsData1.GetString(iOrd)).TrimEnd(); }
                            else { strBillNumber = ""; }

                            iOrd = rsData1.GetOrdinal("PONumber");
                            if (!rsData1.IsDBNull(iOrd)) { strPONumber = (rsData1.GetString(iOrd)).TrimEnd(); }
                            else { strPONumber = ""; }

                            iOrd = rsData1.GetOrdinal("RepairJobBillNumber");
                            if (!rsData1.IsDBNull(iOrd)) { strRepairJobBillNumber = (rsData1.GetString(iOrd)).TrimEnd(); }
                            else { strRepairJobBillNumber = ""; }

                            iOrd = rsData1.GetOrdinal("DateTime");
                            // The sale's date goes to the form's date picker unchanged, including
                            // its time of day.
                            dDate = rsData1.GetDateTime(iOrd);

                            iOrd = rsData1.GetOrdinal("PercentVat");
                            percentVat = rsData1.GetDecimal(iOrd);

                            iOrd = rsData1.GetOrdinal("Credit");
                            iCredit = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("VatType");
                            iVatType = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("QuotationID");
                            // A null QuotationID leaves lQuotationID at its initial zero, which
                            // the form later shows as "0" in lbQuotationID.
                            if (!rsData1.IsDBNull(iOrd)) { lQuotationID = rsData1.GetInt32(iOrd); }

                            iOrd = rsData1.GetOrdinal("DCPercent");
                            percentDC = rsData1.GetDecimal(iOrd);

                            iOrd = rsData1.GetOrdinal("DCCash");
                            cashDC = rsData1.GetDecimal(iOrd);

                            iOrd = rsData1.GetOrdinal("SellTotalPrice");
                            // The total is read as a decimal and is passed to DeleteSell along
                            // with the sale number, document number and bill number.
                            dSellTotalPrice = rsData1.GetDecimal(iOrd);

                            iOrd = rsData1.GetOrdinal("SellPaid");
                            // Paid is read as an integer, unlike the decimal total price.
                            lSellPaid = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("CONumber");
                            // The creator number and the creation time from CTime are passed on to
                            // fSell as m_lCreateONumber and m_dtCreateTime.
                            lCreateONumber = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("DeliveryID");
                            if (!rsData1.IsDBNull(iOrd)) lDeliveryID = rsData1.GetInt32(iOrd);
                            else lDeliveryID = 0;

                            iOrd = rsData1.GetOrdinal("ShippingAddressID");
                            if (!rsData1.IsDBNull(iOrd)) lShippingAddressID = rsData1.GetInt32(iOrd);
                            else lShippingAddressID = 0;

                            iOrd = rsData1.GetOrdinal("Comment");
                            if (!rsData1.IsDBNull(iOrd)) { strComment = (rsData1.GetString(iOrd)).TrimEnd(); }
                            else { strComment = ""; }

                            iOrd = rsData1.GetOrdinal("CTime");
                            // CTime is read without a null check, like DateTime, so both columns
                            // must hold a value.
                            dtCreateTime = rsData1.GetDateTime(iOrd);

                        }
                    }
                    else
                    {
                        // The grid pointed at a sale that is missing or no longer has a null
                        // Status. The job row's sale columns are zeroed so the grid stops showing
                        // a sale that is gone. This happens even though the action fails.
                        bComplete = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditSell_ClickError6", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                        lSellDocNumber = 0;
                        strBillNumber = "";
                        dSellTotalPrice = 0;
                        lSellPaid = 0;

                        DataRow drRepairJob = null;
                        // The grid row's RowIndex is used as an index into the data table. This
                        // assumes the grid's order matches the table rows, so any sorting or
                        // filtering that breaks that match would update the wrong job.
                        drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                        drRepairJob["SellID"] = lSellDocNumber;
                        drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                        drRepairJob["SellPaid"] = lSellPaid;
                        // AcceptChanges marks the edited row as unchanged, so these display-only
                        // updates are never treated as pending edits of the job table.
                        RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                        ShowTotal();
                    }
                    // Closing the reader frees the connection. This step is skipped when an
                    // exception jumps to the catch, and the connection close below then ends the
                    // session.
                    rsData1.Close();

                }
                catch (Exception e2)
                {
                    bComplete = false;
                    strError = e2.Message;
                }
            }
            // Closing the connection also runs when it was never opened. SqlConnection.Close
            // allows this.
            cnn1.Close();

            // The current sale is deleted before the edit form opens, so the edit form re-creates
            // it. If the edit form is then cancelled, the job is left with no sale, which is why
            // the cancel branch below clears the row's sale fields.
            if (bComplete) //delete from DB
            {
                // This fSellDetail instance is created only to call DeleteSell and is never shown.
                // myClass and the login number are assigned first, before the call.
                fSellDetail fSellDetail = new fSellDetail();
                fSellDetail.myClass = myClass;
                fSellDetail.lLoginONumber = lLoginONumber;
                // DeleteSell gets the sale number, its document number, bill number and total. On
                // failure it is expected to report the problem itself, since strError stays empty
                // and no message is shown here.
                if (!fSellDetail.DeleteSell(myClass.BranchNumber, lSellDocNumber, lOldDocNumber, strBillNumber, dSellTotalPrice))
                    bComplete = false;
            }

            // This block is reached only after DeleteSell returned true. A false return leaves the
            // job row's sale columns as they were.
            if (bComplete)
            {
                // The edit form gets its values through public fields and controls that are set
                // before ShowDialog. Every assignment below must therefore come before that call.
                fSell frmSell = new fSell();
                // iMode 1 opens the sale form in edit mode. The fields below load the deleted
                // sale's values into the form.
                frmSell.iMode = 1;
                frmSell.lLoginONumber = lLoginONumber;
                frmSell.m_lCreateONumber = lCreateONumber;
                frmSell.m_dtCreateTime = dtCreateTime;
                frmSell.myClass = myClass;

                //get access level
                frmSell.GetAccessLevel();

                //Show data
                frmSell.lbSellNumber.Text = lSellDocNumber.ToString();
                // lOldSellNumber, lSellNumber and the lbSellNumber label all receive the deleted
                // sale's number. m_lSellOfficerNumber keeps the officer recorded on that sale.
                frmSell.lOldSellNumber = lSellDocNumber;
                frmSell.lSellNumber = lSellDocNumber;
                frmSell.m_lSellOfficerNumber = lOfficerNumber;
                frmSell.lbDocNumber.Text = lOldDocNumber.ToString();
                // The re-created sale carries the old document number and an edit count one higher
                // than the deleted one, so later reads can tell it was edited.
                frmSell.lEditCount = lEditCount + 1;
                // The bill number offered for editing is the sale's own BillNumber read above, not
                // the job's bill number from the grid.
                frmSell.tbBillNumber.Text = strBillNumber;
                frmSell.lCustomerNumber = lCustomerNumber;
                frmSell.lbCustomerName.Text = strCustomerName;
                frmSell.dpDate.Value = dDate;
                // The discount percent, discount cash and VAT rate are all formatted with
                // GetDecimalPlacesFormatString, so the three text boxes show the same number of
                // decimals.
                frmSell.tbDCPercent.Text = percentDC.ToString(myClass.GetDecimalPlacesFormatString());
                frmSell.tbCredit.Text = iCredit.ToString();
                // VatType is assigned directly as the combo index, so the stored value must be a
                // valid index into cbVatType's items.
                frmSell.cbVatType.SelectedIndex = iVatType;
                frmSell.dPercentVat = percentVat;
                // Both branches set the same rate text. Only the tax combo index changes, to 1
                // when any VAT percent is above zero.
                if (percentVat > 0)
                {
                    frmSell.cbHaveTax.SelectedIndex = 1;
                    frmSell.tbPercentVat.Text = percentVat.ToString(myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    frmSell.cbHaveTax.SelectedIndex = 0;
                    frmSell.tbPercentVat.Text = percentVat.ToString(myClass.GetDecimalPlacesFormatString());
                }
                frmSell.tbDCCash.Text = cashDC.ToString(myClass.GetDecimalPlacesFormatString());
                // The quotation number is shown as plain text, so a sale without a quotation shows
                // "0".
                frmSell.lbQuotationID.Text = lQuotationID.ToString();
                frmSell.tbPONumber.Text = strPONumber;
                // lbRepairJobBillNumber shows the sale's RepairJobBillNumber, which is the same
                // value the reload query below searches by after the form closes.
                frmSell.lbRepairJobBillNumber.Text = strRepairJobBillNumber;
                frmSell.m_lDeliveryID = lDeliveryID;
                frmSell.m_lShippingAddressID = lShippingAddressID;
                frmSell.tbComment.Text = strComment;

                // OK means the user saved the sale in the form. Any other result leaves the job
                // with no sale, which the else branch below writes into the row.
                if (frmSell.ShowDialog() == DialogResult.OK)
                {
                    // The wait cursor covers the reopen and the reload query. It is reset once the
                    // connection has been closed again.
                    this.Cursor = Cursors.WaitCursor;
                    if (bComplete)
                    {
                        try
                        {
                            // The same connection object is opened a second time. It was closed
                            // after the first sale read, so it can be opened again.
                            cnn1.Open();
                        }
                        catch (Exception e3)
                        {
                            bComplete = false;
                            strError = e3.Message;
                        }
                    }

                    //Udate data row
                    if (bComplete)
                    {
                        try
                        {
                            // The sale is looked up again by the job's bill number rather than by
                            // the old sale number, because the edit form may have saved it under a
                            // new sale number. Only the first row read is used. If nothing
                            // matches, the variables keep their pre-edit values and are still
                            // written to the job row.
                            cmd1.CommandText = "SELECT Sell.SellNumber AS 'SellID',Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellInvoice',Sell.TotalPrice AS 'SellTotalPrice',Sell.Paid AS 'SellPaid' FROM Sell " +
                                "WHERE Sell.RepairJobBillNumber = @RepairJobBillNumber" +
                                " AND Sell.BranchNumber = @BranchNumber" +
                                " AND Sell.Status IS NULL";
                            // The earlier @BranchNumber and @SellNumber parameters are cleared, so
                            // only the two parameters of this query are sent.
                            cmd1.Parameters.Clear();
                            // strRepairJobBillNumber holds the value read from the sale at line
                            // 184, which may differ from the grid's bill number.
                            cmd1.Parameters.AddWithValue("@RepairJobBillNumber", strRepairJobBillNumber);
                            cmd1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                            rsData1 = cmd1.ExecuteReader();
                            // Read is used without HasRows. If no row matches, Read returns false
                            // and every variable keeps the value it had before the dialog.
                            if (rsData1.Read())
                            {
                                iOrd = rsData1.GetOrdinal("SellID");
                                if (!rsData1.IsDBNull(iOrd))
                                {
                                    lSellDocNumber = rsData1.GetInt32(iOrd);
                                }

                                iOrd = rsData1.GetOrdinal("SellDocNo");
                                if (!rsData1.IsDBNull(iOrd))
                                {
                                    // lOldDocNumber and strBillNumber are refreshed here, but only
                                    // the sale number, total and paid amount are written to the
                                    // job row below.
                                    lOldDocNumber = rsData1.GetInt32(iOrd);
                                }

                                iOrd = rsData1.GetOrdinal("SellInvoice");
                                if (!rsData1.IsDBNull(iOrd))
                                {
                                    strBillNumber = rsData1.GetString(iOrd).TrimEnd();
                                }

                                iOrd = rsData1.GetOrdinal("SellTotalPrice");
                                if (!rsData1.IsDBNull(iOrd))
                                {
                                    dSellTotalPrice = rsData1.GetDecimal(iOrd);
                                }

                                iOrd = rsData1.GetOrdinal("SellPaid");
                                if (!rsData1.IsDBNull(iOrd))
                                {
                                    lSellPaid = rsData1.GetInt32(iOrd);
                                }
                            }
                            rsData1.Close();
                        }
                        catch (Exception e3)
                        {
                            bComplete = false;
                            strError = e3.Message;
                        }
                    }
                    // The connection is closed on every path through the reload, including after a
                    // failed open, which SqlConnection.Close allows.
                    cnn1.Close();

                    this.Cursor = Cursors.Default;
                    // The job row is updated only when the reload succeeded. After a failed open
                    // or query, the row keeps its old sale values and the stored exception text is
                    // shown at the end.
                    if (bComplete)
                    {
                        DataRow drRepairJob = null;
                        drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                        // Only three job columns are written back. Example: a reloaded sale with
                        // SellID 57, total 1250.00 and paid 1000 sets the row's SellID to 57,
                        // SellTotalPrice to 1250.00 and SellPaid to 1000.
                        drRepairJob["SellID"] = lSellDocNumber;
                        drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                        drRepairJob["SellPaid"] = lSellPaid;
                        RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                        // ShowTotal runs after every change to a job row's sale columns in this
                        // file, here after the reloaded values are accepted.
                        ShowTotal();
                    }

                }
                else
                {
                    DataRow drRepairJob = null;
                    // A cancelled edit counts as a failure, but strError stays empty, so no error
                    // box is shown. The sale was already deleted, so the row's sale columns are
                    // set to zero below.
                    bComplete = false;

                    lSellDocNumber = 0;
                    strBillNumber = "";
                    dSellTotalPrice = 0;
                    lSellPaid = 0;

                    drRepairJob = null;
                    drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                    drRepairJob["SellID"] = lSellDocNumber;
                    drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                    drRepairJob["SellPaid"] = lSellPaid;
                    RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                    ShowTotal();
                }

            }

            // The cursor is reset here on every path through the handler, including the early
            // refusals that never opened the connection.
            this.Cursor = Cursors.Default;
            if (!bComplete)
            {
                // An empty strError marks a failure that was already handled or needs no message,
                // such as a declined confirmation or a cancelled edit form.
                if (strError != "")
                    MessageBox.Show(strError, "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Cancels the sale tied to the selected job and clears the job row's sale columns. The
        /// checks match btEditSell_Click, except the offline-bill check tests the grid's bill
        /// number.
        /// </summary>
        private void btDeleteSell_Click(object sender, EventArgs e)
        {
            // As in the edit handler, the connection is opened only after every check and the
            // confirmation have passed, and it is closed once the sale has been read.
            SqlConnection cnn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd1 = cnn1.CreateCommand();
            SqlDataReader rsData1;
            Boolean bComplete = true;
            String strError = "";
            int iOrd;
            // lSellDocNumber holds the grid's SellID, which is matched against Sell.SellNumber.
            // lDocNumber later receives the sale's DocNumber column for DeleteSell.
            long lSellDocNumber = 0;
            long lBranchNumber = 0;
            // strBillNumber starts as the job's bill number from the grid, which the offline-bill
            // check tests. It is then replaced by the sale's own BillNumber, which DeleteSell
            // receives.
            String strBillNumber = "";
            decimal dSellTotalPrice = 0;
            long lSellPaid = 0;
            long lDocNumber = 0;
            long iJobStatus = 0;


            if (bComplete)
            {
                // With no rows in the grid there is no current row, so only the first error
                // message is stored and every later step is skipped.
                if (dtG01.RowCount > 0)
                {
                    lSellDocNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["SellID"].Value);
                    lBranchNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["BranchNumber"].Value);
                    strBillNumber = System.Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
                    iJobStatus = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["JobStatus"].Value);
                }
                else
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                if (lBranchNumber != myClass.BranchNumber)
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                // A SellID of zero means no sale is linked to the job, so there is nothing to
                // cancel.
                if (lSellDocNumber == 0)
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                // Job status 2 skips the offline-bill test. Example: for status 1 with bill number
                // "OL0005", the cancel is refused unless offline mode is on.
                if (iJobStatus != 2)
                {
                    if (strBillNumber.Length >= 2)
                    {
                        // The length test above keeps Substring(0, 2) from throwing on bill
                        // numbers with fewer than two characters.
                        if (strBillNumber.Substring(0, 2).ToUpper() == "OL")
                        {
                            if (!myClass.m_bOffLineMode)
                            {
                                bComplete = false;
                                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickError4", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                            }
                        }
                    }
                }
            }

            if (bComplete)
            {
                if (iSellWorkingTime == 1)
                {
                    if (!myClass.IsWorkingTimeOpen(myClass.BranchNumber))
                    {
                        bComplete = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickError5", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                    }
                }
            }

            //ถ้ายืนยันลบ
            if (bComplete)
            {
                // No is the default button here too. A declined cancel ends silently because
                // strError stays empty.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    bComplete = false;
                }
            }
            // The wait cursor is set even when a check failed. It is reset near the end of the
            // handler before any message box appears.
            this.Cursor = Cursors.WaitCursor;

            if (bComplete)
            {
                try
                {
                    cnn1.Open();
                }
                catch (Exception e2)
                {
                    bComplete = false;
                    strError = e2.Message;
                }
            }

            if (bComplete)
            {
                try
                {
                    // Only the fields DeleteSell needs are read: the document number, bill number
                    // and total. The paid amount is read as well.
                    cmd1.CommandText = "SELECT Sell.DocNumber,RTRIM(Sell.BillNumber) AS 'BillNumber',Sell.TotalPrice AS 'SellTotalPrice',Sell.Paid AS 'SellPaid' FROM Sell " +
                        " WHERE Sell.BranchNumber = @BranchNumber" +
                        " AND Sell.SellNumber = @SellNumber" +
                        " AND Sell.Status IS NULL";
                    cmd1.Parameters.Clear();
                    cmd1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd1.Parameters.AddWithValue("@SellNumber", lSellDocNumber);
                    // HasRows is checked before Read, so a sale that is missing or no longer has a
                    // null Status is handled apart from a read that fails.
                    rsData1 = cmd1.ExecuteReader();
                    // No live sale was found, so the stale link on the job row is cleared and the
                    // action is reported as failed.
                    if (!rsData1.HasRows)
                    {
                        bComplete = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickError6", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                        lSellDocNumber = 0;
                        strBillNumber = "";
                        lSellPaid = 0;
                        dSellTotalPrice = 0;

                        DataRow drRepairJob = null;
                        drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                        drRepairJob["SellID"] = lSellDocNumber;
                        drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                        drRepairJob["SellPaid"] = lSellPaid;
                        RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                        ShowTotal();
                    }
                    else
                    {
                        // HasRows was true, so Read returns the matching row. Only the first row
                        // is used.
                        if (rsData1.Read())
                        {
                            iOrd = rsData1.GetOrdinal("DocNumber");
                            lDocNumber = rsData1.GetInt32(iOrd);

                            iOrd = rsData1.GetOrdinal("BillNumber");
                            if (!rsData1.IsDBNull(iOrd))
                            {
                                strBillNumber = rsData1.GetString(iOrd).TrimEnd();
                            }
                            else
                            {
                                strBillNumber = "";
                            }

                            iOrd = rsData1.GetOrdinal("SellTotalPrice");
                            dSellTotalPrice = rsData1.GetDecimal(iOrd);

                            iOrd = rsData1.GetOrdinal("SellPaid");
                            // lSellPaid is read here but is not passed to DeleteSell, and it is
                            // reset to zero before being written to the job row.
                            lSellPaid = rsData1.GetInt32(iOrd);
                        }
                    }
                    rsData1.Close();



                }
                catch (Exception e2)
                {
                    bComplete = false;
                    strError = e2.Message;
                }
            }
            // The connection is closed before DeleteSell runs, so the delete call does not use
            // cmd1 or this connection.
            cnn1.Close();

            if (bComplete) //delete from DB
            {
                // This fSellDetail instance is never shown. It only supplies DeleteSell, after
                // myClass and the login number have been assigned.
                fSellDetail fSellDetail = new fSellDetail();
                fSellDetail.myClass = myClass;
                fSellDetail.lLoginONumber = lLoginONumber;
                // The return value of DeleteSell is ignored here. The job row is cleared and
                // "Cancel OK" is shown even if the delete did not succeed.
                fSellDetail.DeleteSell(myClass.BranchNumber, lSellDocNumber, lDocNumber, strBillNumber, dSellTotalPrice);

                // These reset values are written to the job row below, so the grid shows the job
                // with no sale.
                lSellDocNumber = 0;
                // Example: a job row linked to sale 57 with a total of 800.00 ends up with SellID
                // 0, SellTotalPrice 0 and SellPaid 0.
                strBillNumber = "";
                lSellPaid = 0;
                dSellTotalPrice = 0;

                DataRow drRepairJob = null;
                // The row at the grid's current RowIndex is updated and accepted, and then
                // ShowTotal runs, as in the other handlers.
                drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                drRepairJob["SellID"] = lSellDocNumber;
                drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                drRepairJob["SellPaid"] = lSellPaid;
                RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                ShowTotal();
            }

            this.Cursor = Cursors.Default;
            // The success box is reached only when every step up to DeleteSell ran with bComplete
            // still true.
            if (bComplete)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteSell_ClickSuccess1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Cancel OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Declining the confirmation reaches this branch with an empty strError, so
                // nothing is shown.
                if (strError != "")
                    MessageBox.Show(strError, "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Opens the sale detail form for the job's sale, so payments can be recorded. Afterwards
        /// it reloads the sale totals into the job row. There is no confirmation step here.
        /// </summary>
        private void btReceiveSell_Click(object sender, EventArgs e)
        {
            // The connection is opened twice in this handler: once to confirm the sale and read
            // its date, and once to reload the sale after the detail form closes.
            SqlConnection cnn1 = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd1 = cnn1.CreateCommand();
            SqlDataReader rsData1;
            Boolean bComplete = true;
            String strError = "";
            int iOrd;
            // dtSellDateTime starts at the current time and is replaced by the sale's DateTime
            // when its row is read. That date sets the day range passed to the detail form.
            DateTime dtSellDateTime = DateTime.Now;
            DateTime dtDateTimeNow = DateTime.Now;
            long lSellDocNumber = 0;
            long lBranchNumber = 0;
            String strBillNumber = "";
            decimal dSellTotalPrice = 0;
            long lSellPaid = 0;
            // lDocNumber is filled by the reload query but is not written to the job row.
            long lDocNumber = 0;

            if (bComplete)
            {
                if (dtG01.RowCount > 0)
                {
                    // Only the sale number, branch and bill number are taken from the grid. Unlike
                    // the edit and cancel handlers, there is no job status or offline-bill check.
                    lSellDocNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["SellID"].Value);
                    lBranchNumber = System.Convert.ToInt32(dtG01.GetRow(dtG01.Row).Cells["BranchNumber"].Value);
                    strBillNumber = System.Convert.ToString(dtG01.GetRow(dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
                }
                else
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btReceiveSell_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                if (lBranchNumber != myClass.BranchNumber)
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btReceiveSell_ClickError2", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            if (bComplete)
            {
                // A SellID of zero means no sale is linked, so there is no sale to receive payment
                // for.
                if (lSellDocNumber == 0)
                {
                    bComplete = false;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btReceiveSell_ClickError3", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                }
            }

            // Unlike the other handlers, a closed working time shows its own warning at once and
            // leaves strError empty. This keeps the final error box from showing a second time.
            if (bComplete)
            {
                if (iSellWorkingTime == 1)
                {
                    if (!myClass.IsWorkingTimeOpen(myClass.BranchNumber))
                    {
                        bComplete = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btReceiveSell_ClickError4", out m_strFormLangObjectText, out m_fFormLangFont); 
                        MessageBox.Show(m_strFormLangObjectText, "Warning!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            // The wait cursor covers the sale lookup. It is reset before the detail form opens, so
            // the form is not shown with a wait cursor.
            this.Cursor = Cursors.WaitCursor;
            if (bComplete)
            {
                try
                {
                    cnn1.Open();
                }
                catch (Exception e2)
                {
                    bComplete = false;
                    strError = e2.Message;
                }
            }

            if (bComplete)
            {
                try
                {
                    // Only the sale's date is needed, to set the detail form's date range. The
                    // query also confirms the sale still exists with a null Status.
                    cmd1.CommandText = "SELECT Sell.DateTime FROM Sell " +
                        " WHERE Sell.BranchNumber = @BranchNumber" +
                        " AND Sell.SellNumber = @SellNumber" +
                        " AND Sell.Status IS NULL";
                    cmd1.Parameters.Clear();
                    cmd1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                    cmd1.Parameters.AddWithValue("@SellNumber", lSellDocNumber);
                    rsData1 = cmd1.ExecuteReader();
                    if (rsData1.HasRows)
                    {
                        if (rsData1.Read())
                        {
                            iOrd = rsData1.GetOrdinal("DateTime");
                            dtSellDateTime = rsData1.GetDateTime(iOrd);
                        }
                    }
                    else
                    {
                        bComplete = false;
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btReceiveSell_ClickError5", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
                        // A sale that cannot be found clears the job row's sale columns before the
                        // stored message is shown, the same as in the edit and cancel handlers.
                        lSellDocNumber = 0;
                        strBillNumber = "";
                        lSellPaid = 0;
                        dSellTotalPrice = 0;


                        DataRow drRepairJob = null;
                        drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                        drRepairJob["SellID"] = lSellDocNumber;
                        drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                        drRepairJob["SellPaid"] = lSellPaid;
                        RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                        ShowTotal();
                    }
                    rsData1.Close();
                }
                catch (Exception e2)
                {
                    bComplete = false;
                    strError = e2.Message;
                }
            }
            cnn1.Close();

            this.Cursor = Cursors.Default;

            if (bComplete)
            {
                fSellDetail frmSellDetail = new fSellDetail();
                frmSellDetail.myClass = myClass;
                frmSellDetail.lLoginONumber = lLoginONumber;
                // m_iMode, the sale number, the branch and the one-day date range are all set
                // before ShowDialog, because the modal dialog runs as soon as it is called.
                frmSellDetail.m_iMode = 2;
                frmSellDetail.tbSellNumber.Text = lSellDocNumber.ToString();
                frmSellDetail.m_lViewBranchNumber = myClass.BranchNumber;
                // The detail form is limited to the sale's calendar day. For example, a sale at
                // 14:30 on the 5th gives a range from 00:00:00.000 to 23:59:59.999 on the 5th.
                frmSellDetail.m_dtStartDate = new DateTime(dtSellDateTime.Year, dtSellDateTime.Month, dtSellDateTime.Day, 0, 0, 0, 0);
                frmSellDetail.m_dtEndDate = new DateTime(dtSellDateTime.Year, dtSellDateTime.Month, dtSellDateTime.Day, 23, 59, 59, 999);
                //ShowSellDetaildialog
                frmSellDetail.ShowDialog();

                // The dialog result is not checked, so the reload below runs however the detail
                // form was closed.
                this.Cursor = Cursors.WaitCursor;

                // bComplete is still true here, because this block runs only inside the success
                // branch. The test mirrors the edit handler's structure.
                if (bComplete)
                {
                    try
                    {
                        cnn1.Open();
                    }
                    catch (Exception e3)
                    {
                        bComplete = false;
                        strError = e3.Message;
                    }
                }
                //Udate data row
                if (bComplete)
                {
                    try
                    {
                        // If no sale matches, the values from before the dialog are kept. After a
                        // failed open or query, the error is stored, but no message is shown on
                        // this path.
                        cmd1.CommandText = "SELECT Sell.SellNumber AS 'SellID',Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellInvoice',Sell.TotalPrice AS 'SellTotalPrice',Sell.Paid AS 'SellPaid' FROM Sell " +
                            "WHERE Sell.RepairJobBillNumber = @RepairJobBillNumber" +
                            " AND Sell.BranchNumber = @BranchNumber" +
                            " AND Sell.Status IS NULL";
                        // Example: for a job bill number "RJ100", this query finds the sale in the
                        // logged-in branch whose RepairJobBillNumber is "RJ100" and whose Status
                        // is null.
                        cmd1.Parameters.Clear();
                        // strBillNumber here is the job's bill number taken from the grid, used to
                        // match Sell.RepairJobBillNumber.
                        cmd1.Parameters.AddWithValue("@RepairJobBillNumber", strBillNumber);
                        cmd1.Parameters.AddWithValue("@BranchNumber", myClass.BranchNumber);
                        rsData1 = cmd1.ExecuteReader();
                        // If no sale matches, Read returns false and the values from before the
                        // dialog are written back unchanged.
                        if (rsData1.Read())
                        {
                            iOrd = rsData1.GetOrdinal("SellID");
                            if (!rsData1.IsDBNull(iOrd))
                            {
                                lSellDocNumber = rsData1.GetInt32(iOrd);
                            }

                            iOrd = rsData1.GetOrdinal("SellDocNo");
                            if (!rsData1.IsDBNull(iOrd))
                            {
                                // lDocNumber and strBillNumber are refreshed here, but only
                                // SellID, SellTotalPrice and SellPaid reach the job row.
                                lDocNumber = rsData1.GetInt32(iOrd);
                            }

                            iOrd = rsData1.GetOrdinal("SellInvoice");
                            if (!rsData1.IsDBNull(iOrd))
                            {
                                strBillNumber = rsData1.GetString(iOrd).TrimEnd();
                            }

                            iOrd = rsData1.GetOrdinal("SellTotalPrice");
                            if (!rsData1.IsDBNull(iOrd))
                            {
                                dSellTotalPrice = rsData1.GetDecimal(iOrd);
                            }

                            iOrd = rsData1.GetOrdinal("SellPaid");
                            if (!rsData1.IsDBNull(iOrd))
                            {
                                lSellPaid = rsData1.GetInt32(iOrd);
                            }
                        }
                        rsData1.Close();
                    }
                    catch (Exception e3)
                    {
                        bComplete = false;
                        strError = e3.Message;
                    }
                }
                cnn1.Close();

                this.Cursor = Cursors.Default;
                // When the reload succeeds, the job row receives the sale's current total and paid
                // amount, so payments recorded in the detail form appear in the grid.
                if (bComplete)
                {
                    DataRow drRepairJob = null;
                    drRepairJob = RepairJobDataSet.Tables["RepairJob"].Rows[dtG01.GetRow(dtG01.Row).RowIndex];
                    drRepairJob["SellID"] = lSellDocNumber;
                    drRepairJob["SellTotalPrice"] = dSellTotalPrice;
                    drRepairJob["SellPaid"] = lSellPaid;
                    RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                    ShowTotal();
                }
            }
            else
            {
                // Only refusals and read errors from before the detail form opened reach this box.
                if (strError != "")
                    MessageBox.Show(strError, "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Prints the job list on the 9x11 paper size. The 9x55 option is shown but cannot be
        /// chosen.
        /// </summary>
        private void btPrintReport_Click(object sender, EventArgs e)
        {
            // bComplete and strError work as in the sale handlers: one flag stops the later steps,
            // and an empty message means nothing is shown.
            Boolean bComplete = true;
            String strError = "";
            // The printer form is created up front so that its printer name and preview choice can
            // still be read after its dialog closes.
            fPrinterSelect fPrinter = new fPrinterSelect();

            //Check Selected row
            if (dtG01.RowCount <= 0) //ยังไม่มีข้อมูล
            {
                // An empty grid has nothing to print, so the printer form is never shown.
                bComplete = false;
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btPrintReport_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont); strError = m_strFormLangObjectText;
            }

            //Selected printer
            if (bComplete)
            {
                fPrinter.myClass = myClass;
                // The 9x55 option stays visible but disabled, so the user sees it but cannot pick
                // it.
                fPrinter.rbPaper9x55.Enabled = false;
                fPrinter.rbPaper9x55.Visible = true;
                fPrinter.rbPaper9x11.Enabled = true;
                fPrinter.rbPaper9x11.Visible = true;
                // Checking rbPaper9x11 preselects the paper size that matches PD_PrintPage9x11,
                // the only page handler attached below.
                fPrinter.rbPaper9x11.Checked = true;
                // Any result other than OK, including closing the window, stops the print.
                if (!(fPrinter.ShowDialog() == DialogResult.OK))
                {
                    bComplete = false;
                    // A cancelled printer dialog is not an error, so the message is cleared and
                    // nothing is shown.
                    strError = "";
                }
            }


            //Print
            if (bComplete)
            {
                // The print controller and the document are created fresh for each print, so no
                // page state is carried over from an earlier PrintDocument.
                StandardPrintController PStdPrntCtrllr = new StandardPrintController();
                PrintDocument PD;
                PD = new PrintDocument();
                // The printer is chosen by the name shown in the printer form's combo box text.
                PD.PrinterSettings.PrinterName = fPrinter.cbPrinter.Text;
                // StandardPrintController prints without the default progress dialog.
                PD.PrintController = (PrintController)PStdPrntCtrllr;
                // These counters and totals are shared with PD_PrintPage9x11. They must be reset
                // before every print run, or pages would continue from the previous run's state.
                dtPrintDate = DateTime.Now;
                // The row, page and line counters start at zero, so the page handler begins with
                // the first job row on page one.
                iCountRepairJobRow = 0;
                iCountPage = 0;
                iCountLine = 0;
                dTotalRealCost = 0;
                //Begin print
                PD.PrintPage += new PrintPageEventHandler(PD_PrintPage9x11);

                try
                {
                    // The preview dialog renders the document through the same PrintPage handler
                    // that a direct print would use.
                    if (fPrinter.cbPrintPreview.Checked)
                    {
                        // The preview dialog is maximized, and the same PrintDocument with the
                        // same page handler is passed to it.
                        PrintPreviewDialog PPvDlg = new PrintPreviewDialog();
                        PPvDlg.Document = PD;
                        PPvDlg.WindowState = FormWindowState.Maximized;
                        // ShowDialog blocks until the preview window closes, so the document is
                        // disposed only after the preview is finished.
                        PPvDlg.ShowDialog();
                    }
                    else
                        PD.Print();
                }
                catch (Exception eee)
                {
                    // A print failure is shown only as a warning. The document is still disposed
                    // below.
                    MessageBox.Show(eee.Message, "Guide message",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // PD is disposed after either the preview or the direct print path, and after a
                // failure that was shown as a warning.
                if (PD != null)
                {
                    PD.Dispose();
                    PD = null;
                }


            }
            else
            {
                // Only the empty-grid message reaches this box. A cancelled printer dialog left
                // strError empty, so nothing is shown for it.
                if (strError != "")
                    MessageBox.Show(strError, "Error!",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
	}
}
