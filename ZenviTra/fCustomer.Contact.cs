/*
 * Handles the contact part of the customer screen. It opens the point, advance and
 * spreadsheet-import dialogs for the selected customer, and it loads, adds, edits and retires that
 * customer's contacts. ShowMoreContact fills CustomerContactDataSet from the CustomerContact table
 * for the row selected in dtGCustomer, binds it to dtGCustomerContact, and then applies formats
 * and captions that the other handlers build on. The add, edit and delete handlers each open their
 * own connection, run their statements inside a transaction and commit. They then patch the same
 * DataSet row, so the grid changes without a reload. A contact whose Status is not null is shown
 * as not in use, and delete only sets that flag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fCustomer : Form
    {
        /// <summary>
        /// Opens the point dialog for the one selected customer, passing its number, trimmed name
        /// and current point balance. The balance label is that value in the shared decimal format
        /// followed by " Point". fParent gives the dialog a reference back to this form.
        /// </summary>
        private void btManagePointClick()
        {
            if (dtGCustomer.SelectedItems.Count == 1)
            {
                long lCusomerNumber = 0;
                string strName = "";
                decimal dPoint;

                dPoint = 0;

                // The check above counts selected items, while the values here are read from the
                // current row, dtGCustomer.Row.
                lCusomerNumber = System.Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);
                strName = System.Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Name"].Value).TrimEnd();
                dPoint = System.Convert.ToDecimal(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Point"].Value);

                fCustomerPoint fCustomerPoint = new fCustomerPoint();

                fCustomerPoint.myClass = myClass;
                fCustomerPoint.lLoginONumber = lLoginONumber;

                fCustomerPoint.m_lCustomerNumber = lCusomerNumber;
                fCustomerPoint.lbCustomerPoint.Text = dPoint.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) + " Point";
                fCustomerPoint.lbCustomerName.Text = strName;

                fCustomerPoint.fParent = this;

                // ShowDialog is modal, and this method does nothing with its result.
                fCustomerPoint.ShowDialog();
            }
            else
            {
                // With zero or several selected rows, a localized warning is looked up by key and
                // shown instead. Focus goes back to the grid only when it has rows.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btManagePointClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (dtGCustomer.RowCount > 0)
                {
                    dtGCustomer.Focus();
                }
            }
        }

        /// <summary>
        /// Follows the same flow as btManagePointClick, but for the advance balance. That value is
        /// read from the AdvanceCN column and shown without a suffix in the advance dialog.
        /// </summary>
        private void btManageAdvanceCN_Click(object sender, EventArgs e)
        {
            if (dtGCustomer.SelectedItems.Count == 1)
            {
                long lCusomerNumber = 0;
                string strName = "";
                decimal dAdvanceCN;

                dAdvanceCN = 0;

                lCusomerNumber = System.Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);
                strName = System.Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Name"].Value).TrimEnd();
                dAdvanceCN = System.Convert.ToDecimal(dtGCustomer.GetRow(dtGCustomer.Row).Cells["AdvanceCN"].Value);

                fCustomerACN fCustomerACN = new fCustomerACN();

                fCustomerACN.myClass = myClass;
                fCustomerACN.lLoginONumber = lLoginONumber;

                fCustomerACN.m_lCustomerNumber = lCusomerNumber;
                fCustomerACN.lbCustomerACN.Text = dAdvanceCN.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
                fCustomerACN.lbCustomerName.Text = strName;

                fCustomerACN.fParent = this;

                fCustomerACN.ShowDialog();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btManageAdvanceCN_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (dtGCustomer.RowCount > 0)
                {
                    dtGCustomer.Focus();
                }
            }
        }

        /// <summary>
        /// Opens the spreadsheet import dialog with the login number and the shared helper object.
        /// Unlike the other buttons, it needs no selected customer.
        /// </summary>
        private void btAddFromExcelFile_Click(object sender, EventArgs e)
        {
            fCustomerAddFromExcelFile fCustomerAddFromExcelFile = new fCustomerAddFromExcelFile();
            fCustomerAddFromExcelFile.fParent = this;

            fCustomerAddFromExcelFile.lLoginONumber = lLoginONumber;
            fCustomerAddFromExcelFile.myClass = myClass;

            fCustomerAddFromExcelFile.ShowDialog();
        }

        /// <summary>
        /// Adds a contact to the selected customer. The add/edit dialog in mode 0 collects the
        /// name, and nothing is written unless it closes with OK.
        /// </summary>
        private void btAddContact_Click(object sender, EventArgs e)
        {
            if (dtGCustomer.SelectedItems.Count == 1)
            {
                fCustomerContactAddEdit fCustomerContactAddEdit = new fCustomerContactAddEdit();
                fCustomerContactAddEdit.myClass = myClass;
                fCustomerContactAddEdit.m_iMode = 0;

                if (fCustomerContactAddEdit.ShowDialog() == DialogResult.OK)
                {
                    SqlConnection SqlConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand SqlCommand = SqlConnection.CreateCommand();
                    SqlTransaction SqlTransaction = null;
                    SqlDataReader SqlDataReader = null;
                    string strName = "";
                    bool bNoError = true;
                    string strErrorMessage = "";
                    long lCustomerNumber = 0;
                    // Starts at 1, so a customer's first contact gets ID 1 when MAX finds no rows
                    // and returns NULL.
                    long iID = 1;

                    DataRow dtRowAdded = null;

                    strName = fCustomerContactAddEdit.tbContactName.Text.TrimEnd();
                    lCustomerNumber = System.Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);

                    this.Cursor = Cursors.WaitCursor;

                    if (bNoError)
                    {
                        try
                        {
                            SqlConnection.Open();
                            SqlTransaction = SqlConnection.BeginTransaction();
                            SqlCommand.Transaction = SqlTransaction;

                            // IDs are numbered per customer. With existing IDs 1, 2 and 5, the
                            // query returns 5 and the new contact gets 6.
                            SqlCommand.CommandText = "SELECT MAX(ID) FROM CustomerContact WHERE CustomerContact.CustomerNumber = " + lCustomerNumber.ToString();

                            SqlDataReader = SqlCommand.ExecuteReader();
                            while (SqlDataReader.Read())
                            {
                                if (!SqlDataReader.IsDBNull(0))
                                {
                                    iID = 1 + SqlDataReader.GetInt32(0);
                                }
                            }
                            // The reader must be closed before the INSERT runs. SqlClient allows
                            // only one open reader on a connection unless multiple active result
                            // sets are enabled.
                            SqlDataReader.Close();

                            // The name is passed as a parameter. The creator and updater are both
                            // the logged-in officer number, and both times come from the server's
                            // GetDate().
                            SqlCommand.CommandText = "INSERT INTO CustomerContact(CustomerNumber,ID,Name,CONumber,UONumber,CTime,UTime) " +
                                                     "Values(" + lCustomerNumber.ToString() + "," + iID.ToString() + ",@Name," + lLoginONumber.ToString() + "," + lLoginONumber.ToString() + ",GetDate(),GetDate())";
                            SqlCommand.Parameters.AddWithValue("@Name", strName);
                            SqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // Any failure from Open through the INSERT lands here. The transaction
                            // is then left uncommitted and is disposed below.
                            bNoError = false;
                            strErrorMessage = ex.Message;
                        }
                    }

                    if (bNoError)
                    {
                        // Reached only when both the MAX query and the INSERT succeeded.
                        SqlTransaction.Commit();
                        SqlTransaction = null;

                        // Mirrors the inserted row in the bound table so the grid shows it at
                        // once. COName and UOName get the officer number as text, and the times
                        // use the local clock. ShowMoreContact instead reads officer names and
                        // server times, so the displayed values change on the next reload.
                        dtRowAdded = CustomerContactDataSet.Tables["CustomerContact"].NewRow();

                        dtRowAdded["ID"] = iID;
                        dtRowAdded["Name"] = strName;
                        dtRowAdded["COName"] = lLoginONumber.ToString();
                        dtRowAdded["CTime"] = DateTime.Now;
                        dtRowAdded["UOName"] = lLoginONumber.ToString();
                        dtRowAdded["UTime"] = DateTime.Now;

                        CustomerContactDataSet.Tables["CustomerContact"].Rows.Add(dtRowAdded);

                        dtGCustomerContact.AutoSizeColumns();
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                        lbNumberItems3.Text = dtGCustomerContact.RowCount.ToString() + " " + m_strFormLangObjectText;

                        // Moves the grid to the last row. That is the new contact when the grid
                        // keeps the table's ascending ID order.
                        dtGCustomerContact.Row = dtGCustomerContact.RowCount - 1;
                    }
                    else
                    {
                        // A null transaction here means Open or BeginTransaction failed, so there
                        // is nothing to undo. Disposing an uncommitted SqlTransaction rolls it
                        // back.
                        if (SqlTransaction != null)
                        {
                            SqlTransaction.Dispose();
                            SqlTransaction = null;
                        }
                    }

                    // Runs on both paths, so the connection closes and the wait cursor is reset
                    // before any error box appears.
                    SqlConnection.Close();

                    this.Cursor = Cursors.Default;

                    if (!bNoError)
                    {
                        MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddContact_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reloads the contact grid for the customer currently selected in dtGCustomer. The DataSet
        /// is cleared first, so with no customer rows the bound grid empties, and the count label
        /// keeps its old text.
        /// </summary>
        private void ShowMoreContact()
        {
            CustomerContactDataSet.Clear();

            if (dtGCustomer.RowCount > 0)
            {
                SqlConnection SqlConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand SqlCommand = SqlConnection.CreateCommand();

                // Both officer joins are LEFT OUTER, so a contact still appears when its creator
                // or updater number has no Officer row; the name column is then null. RTRIM strips
                // trailing padding from the text columns.
                SqlCommand.CommandText = "SELECT CustomerContact.ID,RTRIM(CustomerContact.Name) AS 'Name',CustomerContact.Status,RTRIM(COff.Name) AS 'COName',CustomerContact.CTime," +
                                         "RTRIM(UOff.Name) AS 'UOName',CustomerContact.UTime " +
                                         "FROM CustomerContact LEFT OUTER JOIN Officer COff ON CustomerContact.CONumber = COff.OfficerNumber " +
                                         "LEFT OUTER JOIN Officer UOff ON CustomerContact.UONumber = UOff.OfficerNumber " +
                                         "WHERE CustomerNumber = " + System.Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value).ToString();

                // Ascending ID order puts the newest contact last, which btAddContact_Click relies
                // on when it selects the added row.
                SqlCommand.CommandText += " ORDER BY CustomerContact.ID ASC";

                try
                {
                    SqlConnection.Open();
                    SqlDataAdapter SqlDataAdapter = new SqlDataAdapter();

                    SqlDataAdapter.SelectCommand = SqlCommand;
                    CustomerContactDataSet.Clear();
                    SqlDataAdapter.Fill(CustomerContactDataSet, "CustomerContact");
                    SqlDataAdapter.Dispose();

                    // RetrieveStructure rebuilds the grid columns from the table. The format, hide
                    // and caption steps below must therefore run after it, since they look the
                    // columns up in RootTable.
                    dtGCustomerContact.SetDataBinding(CustomerContactDataSet, "CustomerContact");
                    dtGCustomerContact.RetrieveStructure();

                    ChangeGridFormatCustomerContact();
                    HideGridColumnCustomerContact();
                    ChangeColumnCaptionCustomerContact();

                    dtGCustomerContact.AutoSizeColumns();

                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    // The count comes from the table. For example, 3 rows gives "3 " followed by
                    // the localized list word.
                    lbNumberItems3.Text = CustomerContactDataSet.Tables["CustomerContact"].Rows.Count.ToString() + " " + m_strFormLangObjectText;
                }
                catch (Exception ex)
                {
                    // Errors from opening, filling or formatting are shown but not rethrown, and
                    // the connection is closed afterwards either way.
                    MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }


                SqlConnection.Close();
            }
        }

        /// <summary>
        /// Sets display format and alignment for each column, chosen by the DataTable column type.
        /// Integers are right-aligned with group separators and no decimals, so 12345 shows as
        /// 12,345 in a culture that groups with commas. Decimals use the shared format, and
        /// DateTimes are centered with day, month name, year and time. String columns and other
        /// types keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatCustomerContact()
        {
            Type type;
            foreach (DataColumn dataColumn in CustomerContactDataSet.Tables["CustomerContact"].Columns)
            {
                type = dataColumn.DataType;
                if (type == System.Type.GetType("System.Int16") || type == System.Type.GetType("System.Int32") || (type == System.Type.GetType("System.Int64")))
                {
                    dtGCustomerContact.RootTable.Columns[dataColumn.ColumnName].FormatString = "N0";
                    dtGCustomerContact.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.Decimal"))
                {
                    dtGCustomerContact.RootTable.Columns[dataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGCustomerContact.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (type == System.Type.GetType("System.DateTime"))
                {
                    dtGCustomerContact.RootTable.Columns[dataColumn.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGCustomerContact.RootTable.Columns[dataColumn.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnCustomerContact()
        {

        }

        /// <summary>
        /// Replaces each column caption with the localized text stored under the column's
        /// DataMember in the "dtGCustomerContact.Columns" group. When the lookup returns false, the
        /// caption produced by RetrieveStructure stays.
        /// </summary>
        private void ChangeColumnCaptionCustomerContact()
        {
            for (int i = 0; i < dtGCustomerContact.RootTable.Columns.Count; ++i)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGCustomerContact.Columns", dtGCustomerContact.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGCustomerContact.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Edits the selected contact. The dialog opens in mode 1 with the current name, and the
        /// status box is checked when Status holds any value. A checked box therefore means the
        /// contact is not in use.
        /// </summary>
        private void btEditContact_Click(object sender, EventArgs e)
        {
            if (dtGCustomerContact.SelectedItems.Count == 1)
            {
                fCustomerContactAddEdit fCustomerContactAddEdit = new fCustomerContactAddEdit();
                fCustomerContactAddEdit.myClass = myClass;
                fCustomerContactAddEdit.m_iMode = 1;

                if (dtGCustomerContact.GetRow(dtGCustomerContact.Row).Cells["Status"].Value != System.DBNull.Value)
                {
                    fCustomerContactAddEdit.cbStatus.Checked = true;
                }

                fCustomerContactAddEdit.tbContactName.Text = System.Convert.ToString(dtGCustomerContact.GetRow(dtGCustomerContact.Row).Cells["Name"].Value).TrimEnd();

                if (fCustomerContactAddEdit.ShowDialog() == DialogResult.OK)
                {
                    SqlConnection SqlConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand SqlCommand = SqlConnection.CreateCommand();
                    SqlTransaction SqlTransaction = null;
                    string strName = "";
                    bool bNoError = true;
                    string strErrorMessage = "";
                    long lCustomerNumber = 0;
                    long iID = 0;
                    long lStatus = 0;

                    DataRow dtRowEdited = null;

                    lCustomerNumber = System.Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);
                    // The contact is identified by the customer number from the customer grid plus
                    // the per-customer ID from the current contact row.
                    iID = System.Convert.ToInt32(dtGCustomerContact.GetRow(dtGCustomerContact.Row).Cells["ID"].Value);
                    strName = fCustomerContactAddEdit.tbContactName.Text.TrimEnd();

                    if (fCustomerContactAddEdit.cbStatus.Checked)
                    {
                        lStatus = 1;
                    }

                    this.Cursor = Cursors.WaitCursor;

                    if (bNoError)
                    {
                        try
                        {
                            SqlConnection.Open();
                            SqlTransaction = SqlConnection.BeginTransaction();
                            SqlCommand.Transaction = SqlTransaction;

                            // Builds the statement in pieces: the name as a parameter, Status as
                            // NULL or 1 from the checkbox, then the updater and time, and finally
                            // the customer and ID key.
                            SqlCommand.CommandText = "UPDATE CustomerContact SET Name = @Name,";
                            SqlCommand.Parameters.AddWithValue("@Name", strName);

                            if (lStatus == 0)
                            {
                                SqlCommand.CommandText += "Status = NULL,";
                            }
                            else
                            {
                                SqlCommand.CommandText += "Status = 1,";
                            }

                            SqlCommand.CommandText += "UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() " +
                                                      "WHERE CustomerNumber = " + lCustomerNumber.ToString() + " AND ID = " + iID.ToString();
                            SqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            bNoError = false;
                            strErrorMessage = ex.Message;
                        }
                    }

                    if (bNoError)
                    {
                        SqlTransaction.Commit();
                        SqlTransaction = null;

                        // Picks the DataTable row by the grid's RowIndex, so grid rows and table
                        // rows must stay in the same order for the right row to be patched.
                        dtRowEdited = CustomerContactDataSet.Tables["CustomerContact"].Rows[dtGCustomerContact.GetRow(dtGCustomerContact.Row).RowIndex];

                        // Updates the bound row so the grid redraws with the new name and status.
                        // The updater column gets the login number as text, as in
                        // btAddContact_Click.
                        dtRowEdited["Name"] = strName;

                        if (lStatus == 1)
                        {
                            dtRowEdited["Status"] = 1;
                        }
                        else
                        {
                            dtRowEdited["Status"] = DBNull.Value;
                        }

                        dtRowEdited["UOName"] = lLoginONumber.ToString();
                        dtRowEdited["UTime"] = DateTime.Now;

                        dtGCustomerContact.AutoSizeColumns();
                    }
                    else
                    {
                        // An uncommitted transaction is disposed, which rolls the UPDATE back. It
                        // is null when the failure came before BeginTransaction.
                        if (SqlTransaction != null)
                        {
                            SqlTransaction.Dispose();
                            SqlTransaction = null;
                        }
                    }

                    SqlConnection.Close();

                    this.Cursor = Cursors.Default;

                    if (bNoError)
                    {
                        // On success, a localized confirmation is shown and this form's
                        // DialogResult is set to OK.
                        myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditContact_ClickSuccess1", out m_strFormLangObjectText, out m_fFormLangFont);
                        MessageBox.Show(m_strFormLangObjectText, "Done", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btEditContact_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs for each grid row as it is drawn. Record rows with a non-null Status get the
        /// localized not-in-use text in the Status cell and the shared cancel fore and back colors.
        /// Other rows keep the default style.
        /// </summary>
        private void dtGCustomerContact_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
            {
                long iNotUse = 0;

                // Indexes the DataTable by e.Row.RowIndex, so the same rule applies as in the edit
                // and delete handlers: grid order must match table order.
                if (CustomerContactDataSet.Tables["CustomerContact"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    iNotUse = 0;
                }
                else
                {
                    iNotUse = 1;
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotUse", out m_strFormLangObjectText, out m_fFormLangFont);
                    e.Row.Cells["Status"].Text = m_strFormLangObjectText;
                }

                if (iNotUse == 1)
                {
                    Janus.Windows.GridEX.GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = myClass.ColorCancelFore;
                    style.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = style;
                }
            }
        }

        /// <summary>
        /// Retires the selected contact instead of removing it. After a confirmation whose default
        /// button is No, it sets Status to 1 along with the updater and time. This is the same
        /// state as checking the status box in the edit dialog.
        /// </summary>
        private void btDeleteContact_Click(object sender, EventArgs e)
        {
            if (dtGCustomerContact.SelectedItems.Count == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteContact_ClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection SqlConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand SqlCommand = SqlConnection.CreateCommand();
                    SqlTransaction SqlTransaction = null;
                    DataRow dtRowEdited = null;
                    bool bNoError = true;
                    string strErrorMessage = "";
                    long lCustomerNumber = 0;
                    long iID = 0;

                    lCustomerNumber = System.Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);
                    iID = System.Convert.ToInt32(dtGCustomerContact.GetRow(dtGCustomerContact.Row).Cells["ID"].Value);

                    this.Cursor = Cursors.WaitCursor;

                    if (bNoError)
                    {
                        try
                        {
                            SqlConnection.Open();
                            SqlTransaction = SqlConnection.BeginTransaction();
                            SqlCommand.Transaction = SqlTransaction;

                            // No row is deleted. The contact stays in the grid and
                            // dtGCustomerContact_FormattingRow draws it with the cancel colors.
                            SqlCommand.CommandText = "UPDATE CustomerContact SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() " +
                                                     "WHERE  CustomerNumber = " + lCustomerNumber.ToString() + " AND ID = " + iID.ToString();
                            SqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            bNoError = false;
                            strErrorMessage = ex.Message;
                        }
                    }

                    if (bNoError)
                    {
                        SqlTransaction.Commit();
                        SqlTransaction = null;

                        // Patches the bound row found through the grid's RowIndex so the cancel
                        // style appears without a reload.
                        dtRowEdited = CustomerContactDataSet.Tables["CustomerContact"].Rows[dtGCustomerContact.GetRow(dtGCustomerContact.Row).RowIndex];
                        dtRowEdited["Status"] = 1;
                        dtRowEdited["UOName"] = lLoginONumber.ToString();
                        dtRowEdited["UTime"] = DateTime.Now;

                        dtGCustomerContact.AutoSizeColumns();
                    }
                    else
                    {
                        if (SqlTransaction != null)
                        {
                            SqlTransaction.Dispose();
                            SqlTransaction = null;
                        }

                        // Here the error box is shown before the connection is closed and the
                        // cursor restored below.
                        MessageBox.Show(strErrorMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    SqlConnection.Close();
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteContact_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Loads the localized texts once the form is first shown, when its controls already exist.
        /// </summary>
        private void fCustomer_Shown(object sender, EventArgs e)
        {
            LoadFormLangFromFile();
        }

        private void ctCopyCell_Click(object sender, EventArgs e)
        {
            // ContainsFocus tells which grid the user is working in, without moving focus. The
            // customer grid is checked first. The shipping address grid is used only when it
            // holds focus instead.
            if (dtGCustomer.ContainsFocus)
            {
                if (dtGCustomer.RowCount > 0)
                {
                    // Copies the current cell's trimmed display text by way of tbCopy. Filling the
                    // box, selecting all of it and calling Copy puts that text on the clipboard.
                    tbCopy.Text = dtGCustomer.GetRow(dtGCustomer.Row).Cells[dtGCustomer.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
            }
            else if (dtGShippingAddress.ContainsFocus)
            {
                if (dtGShippingAddress.RowCount > 0)
                {
                    tbCopy.Text = dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells[dtGShippingAddress.CurrentColumn.DataMember].Text.TrimEnd();
                    tbCopy.SelectAll();
                    tbCopy.Copy();
                }
            }
        }
    }
}
