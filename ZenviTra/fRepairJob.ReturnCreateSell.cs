/*
 * Handles the repair-job list form's actions on the current row of the dtG01 grid: handing a job
 * back to the customer, printing a job slip, viewing or creating the linked sale, copying and
 * selecting grid rows, and totalling estimate and actual charges. The database handlers follow one
 * pattern, a chain of checks guarded by an isOk flag. Each failing check loads a localized message
 * from FormLangDataSet into errorMessage. If the checks pass, the handler opens a connection,
 * re-reads the row from RepairJob or Sell and closes the connection, then either opens a dialog or
 * shows the message. btCreateSell_Click writes the new sale's SellID, SellTotalPrice and SellPaid
 * back into RepairJobDataSet and calls ShowTotal so the totals label matches the table.
 */
namespace ZenviTra
{
    using Janus.Windows.GridEX;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public partial class fRepairJob : Form
    {
        /// <summary>
        /// Validates the current grid row and re-reads the matching RepairJob row from the
        /// database, then opens fRepairJobAddEdit filled from that row. Once a check fails or an
        /// exception is caught, isOk stays false and every later step is skipped. The method then
        /// ends by showing errorMessage.
        /// </summary>
        private void btReturnToCustomer_Click(object sender, EventArgs e)
        {
            // The connection and command are created before any check, but the connection is only
            // opened after the grid checks pass, so a rejected row never reaches the database.
            SqlConnection conn = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = conn.CreateCommand();
            SqlDataReader reader;
            // index is reused to hold the ordinal of each column as it is looked up by name.
            int index = 0;
            bool isOk = true;
            // errorMessage stays empty unless a step sets it; if isOk is false and the message is
            // still empty, nothing is shown at the end.
            string errorMessage = "";
            long id = 0L;
            long branchNumber = 0L;
            long jobStatus = 0L;
            string billNumber = "";
            // The date fields default to DateTime.Now, the strings to empty and the numbers to 0.
            // When a column is NULL the default stays, so the dialog shows today's date or an
            // empty box instead of failing the read.
            DateTime dateStart = DateTime.Now;
            long customerNumber = 0L;
            string customerName = "";
            string customerTel = "";
            string customerMobile = "";
            string productDetail = "";
            string symptom = "";
            DateTime dateFinishEstimate = DateTime.Now;
            long officerNumber = 0L;
            string fixDetail = "";
            decimal costRepair = 0M;
            DateTime dateFinish = DateTime.Now;
            string comment = "";
            string groupName = "";
            string brandName = "";
            string model = "";
            string sn = "";
            string accessory = "";
            // dtG01.Row is negative when no grid row is current. Reading cells without a current
            // row would fail.
            if (isOk && (this.dtG01.Row < 0))
            {
                isOk = false;
                // GetObjectFromFormLangDataSet returns the localized text and font through the out
                // fields m_strFormLangObjectText and m_fFormLangFont. Only the text is used here,
                // copied into errorMessage; every error key below follows the same pattern.
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btReturnToCustomer_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                errorMessage = this.m_strFormLangObjectText;
            }
            if (isOk)
            {
                // The grid supplies only the ID, branch and bill number here. Every other value
                // shown in the dialog comes from the database read further down. Convert.ToInt32
                // is widened to long on assignment.
                id = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["ID"].Value);
                branchNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["BranchNumber"].Value);
                // TrimEnd drops trailing padding from the cell text so the prefix and length
                // checks see the real bill number, for example "OL12  " becomes "OL12".
                billNumber = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
                // Bills prefixed "OL", in either case, can only be handled while the program runs
                // in offline mode. A bill shorter than two characters skips this check.
                if (((billNumber.Length >= 2) && (billNumber.Substring(0, 2).ToUpper() == "OL")) && !this.myClass.m_bOffLineMode)
                {
                    // Example: bill "ol0042" gives "OL" after ToUpper, so with m_bOffLineMode
                    // false the hand-back stops here with the second error text.
                    isOk = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btReturnToCustomer_ClickError2", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    errorMessage = this.m_strFormLangObjectText;
                }
            }
            // A job may only be changed from the branch that owns it. Without this check the
            // re-read below, which filters on this terminal's branch, would return no row and show
            // a less clear error.
            if (isOk && (branchNumber != ((long)this.myClass.BranchNumber)))
            {
                isOk = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btReturnToCustomer_ClickError3", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                errorMessage = this.m_strFormLangObjectText;
            }
            if (isOk)
            {
                try
                {
                    // Open throws when the server cannot be reached or the connection string is
                    // rejected. The exception text becomes the message and the query block is
                    // skipped.
                    conn.Open();
                }
                catch (Exception exception)
                {
                    isOk = false;
                    errorMessage = exception.Message;
                }
            }
            if (isOk)
            {
                try
                {
                    // The concatenation puts "AND" straight after the branch number with no space
                    // between them, and SQL Server still reads it as a number followed by a
                    // keyword. The query filters on this terminal's branch, not on the row's
                    // branch; the check above has already made the two equal.
                    command.CommandText = "SELECT * FROM RepairJob WHERE RepairJob.BranchNumber =" + this.myClass.BranchNumber.ToString() + "AND RepairJob.ID = " + id.ToString();
                    // Read is called once; the branch and ID together are expected to pick out a
                    // single job, so only the first row returned is used.
                    reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        // Columns are located by name with GetOrdinal, so the column order of
                        // SELECT * does not matter. A missing column throws, and the catch below
                        // turns that into the shown message.
                        index = reader.GetOrdinal("JobStatus");
                        // Unlike the fields read further down, JobStatus has no IsDBNull check, so
                        // a NULL JobStatus raises an exception that ends in the catch with its
                        // text as the message.
                        jobStatus = reader.GetInt32(index);
                        // JobStatus 2 blocks the hand-back here. The same value is what lets an
                        // "OL" bill skip the offline check in btCreateSell_Click. The grid index
                        // is cast straight into cbJobStatus.SelectedIndex below, so status values
                        // must line up with the combo items.
                        if (jobStatus == 2L)
                        {
                            isOk = false;
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btReturnToCustomer_ClickError4", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            errorMessage = this.m_strFormLangObjectText;
                        }
                        if (isOk)
                        {
                            index = reader.GetOrdinal("Status");
                            // A non-null Status marks the job as no longer active. Only rows whose
                            // Status is NULL may be handed back. Sell lookups below apply the same
                            // NULL rule to Sell.Status.
                            if (!reader.IsDBNull(index))
                            {
                                isOk = false;
                                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btReturnToCustomer_ClickError5", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                                errorMessage = this.m_strFormLangObjectText;
                            }
                        }
                        if (isOk)
                        {
                            // Each optional column is read only when it is not NULL, so a NULL
                            // keeps the default set at the top. Text columns are trimmed of
                            // trailing padding.
                            index = reader.GetOrdinal("DateStart");
                            if (!reader.IsDBNull(index))
                            {
                                dateStart = reader.GetDateTime(index);
                            }
                            index = reader.GetOrdinal("CustomerNumber");
                            if (!reader.IsDBNull(index))
                            {
                                // GetInt32 needs an int column; the value is widened into the long
                                // customerNumber and later passed to the dialog as
                                // lCustomerNumber.
                                customerNumber = reader.GetInt32(index);
                            }
                            index = reader.GetOrdinal("CustomerName");
                            if (!reader.IsDBNull(index))
                            {
                                customerName = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("CustomerTel");
                            if (!reader.IsDBNull(index))
                            {
                                customerTel = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("CustomerMobile");
                            if (!reader.IsDBNull(index))
                            {
                                customerMobile = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("ProductDetail");
                            if (!reader.IsDBNull(index))
                            {
                                productDetail = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("GroupName");
                            if (!reader.IsDBNull(index))
                            {
                                groupName = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("BrandName");
                            if (!reader.IsDBNull(index))
                            {
                                brandName = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("Model");
                            if (!reader.IsDBNull(index))
                            {
                                model = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("SN");
                            if (!reader.IsDBNull(index))
                            {
                                sn = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("Accessory");
                            if (!reader.IsDBNull(index))
                            {
                                accessory = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("Symptom");
                            if (!reader.IsDBNull(index))
                            {
                                symptom = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("DateFinishEstimate");
                            if (!reader.IsDBNull(index))
                            {
                                dateFinishEstimate = reader.GetDateTime(index);
                            }
                            index = reader.GetOrdinal("OfficerNumber");
                            if (!reader.IsDBNull(index))
                            {
                                officerNumber = reader.GetInt32(index);
                            }
                            index = reader.GetOrdinal("FixDetail");
                            if (!reader.IsDBNull(index))
                            {
                                fixDetail = reader.GetString(index).TrimEnd();
                            }
                            index = reader.GetOrdinal("CostRepair");
                            if (!reader.IsDBNull(index))
                            {
                                // CostRepair is kept as a decimal and only turned into text when
                                // the dialog is built, using the program's decimal-places format.
                                costRepair = reader.GetDecimal(index);
                            }
                            index = reader.GetOrdinal("DateFinish");
                            if (!reader.IsDBNull(index))
                            {
                                dateFinish = reader.GetDateTime(index);
                            }
                            index = reader.GetOrdinal("Comment");
                            if (!reader.IsDBNull(index))
                            {
                                comment = reader.GetString(index).TrimEnd();
                            }
                        }
                    }
                    else
                    {
                        // No matching row means the job no longer exists under this branch and ID,
                        // for example when it was removed after the grid was loaded.
                        isOk = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btReturnToCustomer_ClickError6", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        errorMessage = this.m_strFormLangObjectText;
                    }
                    // The reader is closed only when no exception was thrown inside the try; on an
                    // exception the catch records the message and control goes on to conn.Close.
                    reader.Close();
                }
                catch (Exception exception)
                {
                    isOk = false;
                    errorMessage = exception.Message;
                }
            }
            // The connection is closed on every path, including when Open failed. Closing a
            // connection that never opened does nothing.
            conn.Close();
            // Mode 3 opens the add/edit form for hand-back. The values shown come from the
            // database row just read, not from the grid, so they are current.
            if (isOk)
            {
                // Besides the row values, the dialog gets this form as fParent, the login number,
                // the shared myClass, and the sale permission flags and iSellWorkingTime. This
                // lets it apply the same sale rules as this form. lCustomerNumber and
                // m_lRepairJobOfficer are set as plain fields rather than control text.
                fRepairJobAddEdit edit = new fRepairJobAddEdit {
                    fParent = this,
                    iMode = 3,
                    lLoginONumber = this.lLoginONumber,
                    myClass = this.myClass,
                    lbID = { Text = id.ToString() },
                    tbBillNumber = { Text = billNumber },
                    cbJobStatus = { SelectedIndex = (int) jobStatus },
                    dpDateStart = { Value = dateStart },
                    lCustomerNumber = customerNumber,
                    tbCustomerName = { Text = customerName },
                    tbCustomerTel = { Text = customerTel },
                    tbCustomerMobile = { Text = customerMobile },
                    tbProductDetail = { Text = productDetail },
                    tbGroupName = { Text = groupName },
                    tbBrandName = { Text = brandName },
                    tbModel = { Text = model },
                    tbSN = { Text = sn },
                    tbAccessory = { Text = accessory },
                    tbSymptom = { Text = symptom },
                    dpDateFinishEstimate = { Value = dateFinishEstimate },
                    m_lRepairJobOfficer = officerNumber,
                    tbFixDetail = { Text = fixDetail },
                    tbCostRepair = { Text = costRepair.ToString(this.myClass.GetDecimalPlacesFormatString()) },
                    dpDateFinish = { Value = dateFinish },
                    tbComment = { Text = comment },
                    iSellWorkingTime = this.iSellWorkingTime,
                    m_bCanEditSell = this.m_bCanEditSell,
                    m_bCanCancelSell = this.m_bCanCancelSell,
                    m_bCanSell = this.m_bCanSell
                };
                // ShowDialog blocks until the edit form closes. Its result is not checked, so the
                // status button is refreshed whether the user saved or cancelled.
                edit.ShowDialog();
                // The job status may have changed in the dialog, so the status button is refreshed
                // afterwards.
                this.SetJobStatusButton();
            }
            else if (errorMessage != "")
            {
                // Each check above that clears isOk also sets a localized message, and exceptions
                // supply their own text, so in practice the box appears on every failure.
                MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Prints a slip for the selected job. The paper size, printer, preview and which optional
        /// fields to include all come from a selection dialog.
        /// </summary>
        private void btPrint_Click(object sender, EventArgs e)
        {
            // A slip is printed for exactly one job. Zero or several selected rows only show a
            // guide message.
            if (this.dtG01.SelectedItems.Count == 1)
            {
                // The selection dialog gets only the shared myClass and the login number; its
                // controls are read back after it closes.
                fRepairJobPrintSelect select = new fRepairJobPrintSelect {
                    myClass = this.myClass,
                    lLoginONumber = this.lLoginONumber
                };
                // Cancelling the print selection dialog prints nothing.
                if (select.ShowDialog() == DialogResult.OK)
                {
                    // BranchNumber and ID are read from the first selected item's Position rather
                    // than from dtG01.Row, so the slip follows the highlighted selection even when
                    // the current row is another one.
                    RepairJobPrint print = new RepairJobPrint {
                        myClass = this.myClass,
                        iPaperSize = select.iPaperSize,
                        bPrintComment = select.cbPrintComment.Checked,
                        bPrintDateFinishEstimate = select.cbPrintDateFinishEstimate.Checked,
                        lBranchNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.SelectedItems[0].Position).Cells["BranchNumber"].Value),
                        lID = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.SelectedItems[0].Position).Cells["ID"].Value),
                        m_strPrinterName = select.cbPrinter.Text,
                        m_bPrintPreview = select.cbPrintPreview.Checked
                    };
                    // Print runs with the printer named in the dialog's printer box and previews
                    // first when the preview box was checked.
                    print.Print();
                }
            }
            else
            {
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btPrint_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                MessageBox.Show(this.m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Puts the grid's clip text on the clipboard by way of tbCopy: the text is placed in the
        /// box, fully selected, and Copy puts the selection on the clipboard. Nothing happens
        /// unless the grid has focus, so the command has no effect while another control is active.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            if (this.dtG01.Focused)
            {
                this.tbCopy.Text = this.dtG01.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // The flag stays true while rows are added one by one, so that selection handlers can
            // tell a bulk select from a user click. It is cleared even when the grid has no focus.
            this.m_bOnSelectAllRows = true;
            if (this.dtG01.Focused)
            {
                this.dtG01.SelectedItems.Clear();
                // The selection is cleared first so the result is exactly all rows. Then each
                // index from 0 to RowCount minus 1 is added, for example 0, 1 and 2 when RowCount
                // is 3.
                for (int i = 0; i < this.dtG01.RowCount; i++)
                {
                    this.dtG01.SelectedItems.Add(i);
                }
            }
            this.m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Sums CostRepair, the estimate, and SellTotalPrice, the actual charge, over every row of
        /// the RepairJob table, not only the rows the grid shows. A DBNull cell makes
        /// Convert.ToDecimal throw.
        /// </summary>
        public void ShowTotal()
        {
            // Both sums start at 0. An empty table sets the bar maximum to 0, skips the loop and
            // shows 0 for both totals.
            int i = 0;
            decimal sumCostRepair = 0M;
            decimal sumSellTotalPrice = 0M;
            // The bar maximum is the row count. The value is set to i before each row, so it stops
            // one short of full and is then hidden.
            this.pbPercent.Maximum = this.RepairJobDataSet.Tables["RepairJob"].Rows.Count;
            this.pbPercent.Minimum = 0;
            this.pbPercent.Value = 0;
            for (i = 0; i < this.RepairJobDataSet.Tables["RepairJob"].Rows.Count; i++)
            {
                this.pbPercent.Value = i;
                // Convert.ToDecimal accepts the cell whether the column holds integers or
                // decimals, so both sums are kept as decimal without rounding.
                sumCostRepair += Convert.ToDecimal(this.RepairJobDataSet.Tables["RepairJob"].Rows[i]["CostRepair"]);
                sumSellTotalPrice += Convert.ToDecimal(this.RepairJobDataSet.Tables["RepairJob"].Rows[i]["SellTotalPrice"]);
            }
            this.pbPercent.Value = 0;
            this.pbPercent.Visible = false;
            // The two labels are loaded into separate out fields, m_strFormLangObjectText and
            // m_strFormLangObjectText2, because both texts are needed in one string. The font out
            // value is simply overwritten by the second call.
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tSumEstimateCost", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeText, "tSumRealCost", out this.m_strFormLangObjectText2, out this.m_fFormLangFont);
            // Example: estimates of 100 and 250.5 with actual charges of 300 give "( <estimate
            // text> 350.50 <actual text> 300.00 )", assuming a two-place format.
            this.lbDetail.Text = "( " + this.m_strFormLangObjectText + " " + sumCostRepair.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " " + this.m_strFormLangObjectText2 + " " + sumSellTotalPrice.ToString(this.myClass.GetDecimalPlacesFormatStringWithComma()) + " )";
        }

        /// <summary>
        /// Selecting all text on entry lets newly typed characters replace the old number instead
        /// of being appended to it.
        /// </summary>
        private void tbCustomerMobile_Enter(object sender, EventArgs e)
        {
            this.tbCustomerMobile.SelectAll();
        }

        private void tbCustomerMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // CheckString decides which characters may be typed. Rejected keys are swallowed by
            // marking them handled.
            if (!this.myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter moves focus on to the product field, which keeps data entry going.
            if (e.KeyChar == '\r')
            {
                // The Enter test runs separately from the CheckString test, so focus moves on
                // whether or not CheckString accepted the carriage return.
                this.tbProductDetail.Focus();
            }
        }

        /// <summary>
        /// Opens the sale linked to the current job in fSellDetail, limited to the day of that
        /// sale. The sale must still exist at the job's branch with a NULL Status.
        /// </summary>
        private void btViewSell_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no current row to read, so the third error text is shown
            // instead.
            if (this.dtG01.RowCount > 0)
            {
                SqlConnection conn = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = conn.CreateCommand();
                SqlDataReader reader;
                bool isOk = true;
                string errorMessage = "";
                int index = 0;
                DateTime sellDate = DateTime.Now;
                long sellId = 0L;
                long branchNumber = 0L;
                if (isOk)
                {
                    // Unlike the hand-back and create handlers, there is no branch check here. The
                    // row's own BranchNumber is used in the query and passed on as
                    // m_lViewBranchNumber, so a sale from another branch can be viewed.
                    sellId = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["SellID"].Value);
                    branchNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["BranchNumber"].Value);
                    // A SellID of 0 means no sale is linked to the job.
                    if (sellId == 0L)
                    {
                        isOk = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewSell_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        errorMessage = this.m_strFormLangObjectText;
                    }
                }
                // The wait cursor is set before the connection is opened and reset to Default
                // after it is closed. The reset happens before any message box or dialog appears.
                this.Cursor = Cursors.WaitCursor;
                if (isOk)
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception exception)
                    {
                        isOk = false;
                        errorMessage = exception.Message;
                    }
                }
                if (isOk)
                {
                    try
                    {
                        // Only a sale whose Status is NULL is opened. A cancelled or missing sale
                        // gives the "not found" message instead.
                        command.CommandText = "SELECT Sell.DateTime FROM Sell  WHERE Sell.BranchNumber = " + branchNumber.ToString() + " AND Sell.SellNumber = " + sellId.ToString() + " AND Sell.Status IS NULL";
                        reader = command.ExecuteReader();
                        // HasRows tells whether any sale matched; Read then takes the first one.
                        // Its DateTime is read without a NULL check, so a NULL raises an exception
                        // that the catch reports.
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                index = reader.GetOrdinal("DateTime");
                                sellDate = reader.GetDateTime(index);
                            }
                        }
                        else
                        {
                            isOk = false;
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewSell_ClickError2", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            errorMessage = this.m_strFormLangObjectText;
                        }
                        reader.Close();
                    }
                    catch (Exception exception)
                    {
                        isOk = false;
                        errorMessage = exception.Message;
                    }
                }
                conn.Close();
                this.Cursor = Cursors.Default;
                if (isOk)
                {
                    // The date range spans the whole day of the sale. Example: a sale at 14:30
                    // gives a start of 00:00:00.000 and an end of 23:59:59.999 on that same day,
                    // so the detail form lists it within its own day.
                    fSellDetail detail = new fSellDetail {
                        myClass = this.myClass,
                        lLoginONumber = this.lLoginONumber,
                        m_iMode = 1,
                        tbSellNumber = { Text = sellId.ToString() },
                        m_lViewBranchNumber = branchNumber,
                        m_dtStartDate = new DateTime(sellDate.Year, sellDate.Month, sellDate.Day),
                        m_dtEndDate = new DateTime(sellDate.Year, sellDate.Month, sellDate.Day, 23, 59, 59, 999)
                    };
                    detail.ShowDialog();
                }
                else if (errorMessage != "")
                {
                    MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btViewSell_ClickError3", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                MessageBox.Show(this.m_strFormLangObjectText, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Creates a sale for the current job. It runs the grid and setting checks, re-reads the
        /// job to confirm it is still active, and opens fSell in mode 4 preloaded with the customer
        /// and repair bill number. After the sale dialog returns OK, it looks up the new sale and
        /// stores its keys and amounts in the grid's table.
        /// </summary>
        private void btCreateSell_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(this.myClass.ConnectionString);
            SqlCommand command = conn.CreateCommand();
            SqlDataReader reader;
            int index = 0;
            bool isOk = true;
            string errorMessage = "";
            long branchNumber = 0L;
            string billNumber = "";
            long customerNumber = 0L;
            string customerName = "";
            long sellDocNo = 0L;
            long sellId = 0L;
            string sellInvoice = "";
            decimal sellTotalPrice = 0M;
            // SellPaid is kept as a number read with GetInt32 and written straight into the grid
            // row's SellPaid column.
            long sellPaid = 0L;
            int fieldIndex = 0;
            long jobStatus = 0L;
            long id = 0L;
            if (isOk)
            {
                // This checks only that the grid has rows, then reads every value from dtG01.Row.
                // An empty grid gives the first error text.
                if (this.dtG01.RowCount > 0)
                {
                    id = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["ID"].Value);
                    sellId = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["SellID"].Value);
                    branchNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["BranchNumber"].Value);
                    customerNumber = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["CustomerNumber"].Value);
                    customerName = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["CustomerName"].Value).TrimEnd();
                    billNumber = Convert.ToString(this.dtG01.GetRow(this.dtG01.Row).Cells["BillNumber"].Value).TrimEnd();
                    // JobStatus is taken from the grid here. The database re-read below checks
                    // only Status, so the status-2 exemption uses the value loaded with the grid.
                    jobStatus = Convert.ToInt32(this.dtG01.GetRow(this.dtG01.Row).Cells["JobStatus"].Value);
                }
                else
                {
                    isOk = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError1", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    errorMessage = this.m_strFormLangObjectText;
                }
            }
            // A sale can only be created from the branch that owns the job.
            if (isOk && (branchNumber != ((long)this.myClass.BranchNumber)))
            {
                isOk = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError2", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                errorMessage = this.m_strFormLangObjectText;
            }
            // Any non-zero SellID means a sale already exists, so a second one is refused.
            if (isOk && (sellId != 0L))
            {
                isOk = false;
                this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError3", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                errorMessage = this.m_strFormLangObjectText;
            }
            // A job with status 2 skips the "OL" offline check. All other statuses keep the same
            // "OL" rule as the hand-back.
            if (isOk && (jobStatus != 2L))
            {
                if ((billNumber.Length >= 2) && (billNumber.Substring(0, 2).ToUpper() == "OL"))
                {
                    if (!this.myClass.m_bOffLineMode)
                    {
                        isOk = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError4", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        errorMessage = this.m_strFormLangObjectText;
                    }
                }
            }
            // When iSellWorkingTime is 1, sales need an open working period at this branch.
            if (isOk && (this.iSellWorkingTime == 1))
            {
                // IsWorkingTimeOpen is asked about this terminal's branch, which the branch check
                // above has already made equal to the job's branch.
                if (!this.myClass.IsWorkingTimeOpen(this.myClass.BranchNumber))
                {
                    isOk = false;
                    this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError5", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                    errorMessage = this.m_strFormLangObjectText;
                }
            }
            // The wait cursor is set even when a check has already failed; it is reset after
            // conn.Close in every case.
            this.Cursor = Cursors.WaitCursor;
            if (isOk)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception exception)
                {
                    isOk = false;
                    errorMessage = exception.Message;
                }
            }
            if (isOk)
            {
                try
                {
                    // This is the same lookup as in the hand-back handler. The job must still
                    // exist under this terminal's branch and ID for a sale to be created.
                    command.CommandText = "SELECT * FROM RepairJob WHERE RepairJob.BranchNumber =" + this.myClass.BranchNumber.ToString() + "AND RepairJob.ID = " + id.ToString();
                    reader = command.ExecuteReader();
                    // The job is re-read so that a job cancelled elsewhere since the grid loaded
                    // is refused.
                    if (reader.Read())
                    {
                        index = reader.GetOrdinal("Status");
                        if (!reader.IsDBNull(index))
                        {
                            isOk = false;
                            this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError6", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                            errorMessage = this.m_strFormLangObjectText;
                        }
                    }
                    else
                    {
                        isOk = false;
                        this.myClass.GetObjectFromFormLangDataSet(this.FormLangDataSet, this.myClass.m_strLangObjectTypeMessage, "btCreateSell_ClickError7", out this.m_strFormLangObjectText, out this.m_fFormLangFont);
                        errorMessage = this.m_strFormLangObjectText;
                    }
                    reader.Close();
                }
                catch (Exception exception)
                {
                    isOk = false;
                    errorMessage = exception.Message;
                }
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            if (isOk)
            {
                // Mode 4 opens the sale form for a repair job. lbRepairJobBillNumber carries the
                // repair bill number that the lookup below uses to find the saved sale.
                fSell sell = new fSell {
                    iMode = 4,
                    lLoginONumber = this.lLoginONumber,
                    myClass = this.myClass,
                    lbRepairJobBillNumber = { Text = billNumber }
                };
                // GetAccessLevel is called after the form is built and before its customer is set
                // and it is shown.
                sell.GetAccessLevel();
                // A job with no customer, whose number is 0 or less, is sold to customer number 1.
                if (customerNumber > 0L)
                {
                    sell.lCustomerNumber = customerNumber;
                    sell.lbCustomerName.Text = customerName;
                }
                else
                {
                    // Example: a job with CustomerNumber 0 opens the sale for customer 1, and
                    // lbCustomerName is left as the sale form sets it.
                    sell.lCustomerNumber = 1L;
                }
                // The linked sale is looked up again only when the sale dialog returns OK. The
                // lookup uses the repair bill number, matching lbRepairJobBillNumber as set on the
                // sale form.
                if (sell.ShowDialog() == DialogResult.OK)
                {
                    this.Cursor = Cursors.WaitCursor;
                    try
                    {
                        // The same SqlConnection closed above is opened again; a closed
                        // SqlConnection can be reopened with the same connection string.
                        conn.Open();
                    }
                    catch (Exception exception3)
                    {
                        isOk = false;
                        errorMessage = exception3.Message;
                    }
                    if (isOk)
                    {
                        try
                        {
                            // The bill number goes in as a parameter, and the branch is joined in
                            // as a number. Only active sales, with Status NULL, are matched, and
                            // the first one read is used.
                            command.CommandText = "SELECT Sell.SellNumber AS 'SellID',Sell.DocNumber AS 'SellDocNo',RTRIM(Sell.BillNumber) AS 'SellInvoice',Sell.TotalPrice AS 'SellTotalPrice',Sell.Paid AS 'SellPaid' FROM Sell WHERE Sell.RepairJobBillNumber = @RepairJobBillNumber AND Sell.BranchNumber = " + this.myClass.BranchNumber.ToString() + " AND Sell.Status IS NULL";
                            // The command object is reused, so any parameters left from earlier
                            // queries are cleared first.
                            command.Parameters.Clear();
                            command.Parameters.AddWithValue("@RepairJobBillNumber", billNumber);
                            reader = command.ExecuteReader();
                            // If no active sale matches, the values stay 0 and empty, and the grid
                            // row is reset to no sale.
                            if (reader.Read())
                            {
                                fieldIndex = reader.GetOrdinal("SellID");
                                if (!reader.IsDBNull(fieldIndex))
                                {
                                    sellId = reader.GetInt32(fieldIndex);
                                }
                                fieldIndex = reader.GetOrdinal("SellDocNo");
                                if (!reader.IsDBNull(fieldIndex))
                                {
                                    sellDocNo = reader.GetInt32(fieldIndex);
                                }
                                fieldIndex = reader.GetOrdinal("SellInvoice");
                                if (!reader.IsDBNull(fieldIndex))
                                {
                                    sellInvoice = reader.GetString(fieldIndex).TrimEnd();
                                }
                                fieldIndex = reader.GetOrdinal("SellTotalPrice");
                                if (!reader.IsDBNull(fieldIndex))
                                {
                                    sellTotalPrice = reader.GetDecimal(fieldIndex);
                                }
                                fieldIndex = reader.GetOrdinal("SellPaid");
                                if (!reader.IsDBNull(fieldIndex))
                                {
                                    sellPaid = reader.GetInt32(fieldIndex);
                                }
                            }
                            reader.Close();
                        }
                        catch (Exception exception4)
                        {
                            isOk = false;
                            errorMessage = exception4.Message;
                        }
                    }
                    conn.Close();
                    this.Cursor = Cursors.Default;
                    if (isOk)
                    {
                        // Changes are made on the DataTable row rather than on the grid row, so
                        // that both the grid and ShowTotal see them. This relies on RowIndex
                        // matching the row's position in the table's Rows collection.
                        DataRow row = null;
                        // The grid row is mapped back to its DataTable row through RowIndex.
                        // AcceptChanges then keeps the edit from being treated as a pending
                        // change, and ShowTotal recomputes the sums.
                        row = this.RepairJobDataSet.Tables["RepairJob"].Rows[this.dtG01.GetRow(this.dtG01.Row).RowIndex];
                        // Example: a saved sale with SellNumber 87, TotalPrice 1250.00 and Paid 1
                        // sets SellID 87, SellTotalPrice 1250.00 and SellPaid 1. ShowTotal then
                        // adds the 1250.00 to the actual-charge sum.
                        row["SellID"] = sellId;
                        row["SellTotalPrice"] = sellTotalPrice;
                        row["SellPaid"] = sellPaid;
                        this.RepairJobDataSet.Tables["RepairJob"].AcceptChanges();
                        this.ShowTotal();
                    }
                }
            }
            // Unlike the other handlers, this shows the box even when the message is empty.
            if (!isOk)
            {
                MessageBox.Show(errorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
