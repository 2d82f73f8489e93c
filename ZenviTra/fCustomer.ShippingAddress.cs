/*
 * Drives the customer form's search boxes, the row styling of the customer and shipping-address
 * grids, and the shipping-address actions: load, add, edit, retire, set default and add to the
 * label list. A change of customer selection raises SelectionChanged, which reloads the address
 * grid from the database through ShowShippingAddress and also refreshes contacts and picture. Add
 * and edit open fCustomerShippingAddressAddEdit modally with a mode number, while retire and
 * set-default run their own transactions and then patch or reload the grid. The two DataSets bound
 * to the grids, the m_bOnSelectAllRows flag and the m_strFormLangObjectText field are shared
 * across handlers; each language lookup overwrites that field just before it is read. The customer
 * grid layout is saved to a file on every move or sort, and is rebuilt when the loaded layout's
 * column count no longer matches the table.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace ZenviTra
{
	public partial class fCustomer : System.Windows.Forms.Form
	{
        /// <summary>
        /// A search starts once the name box holds three or more characters and runs again on every
        /// later keystroke, so typing "abcd" searches twice. Shorter text, including an emptied
        /// box, starts no search. The handler's own sender and arguments are passed on to
        /// btSearch_Click.
        /// </summary>
        private void tbName_TextChanged(object sender, System.EventArgs e)
        {
            // Length counts characters, so three spaces also reach the threshold and start a
            // search.
            if (tbName.Text.Length >= 3)
            {
                btSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Runs for each row as the grid formats it, and styles only data records, so group and
        /// header rows pass through untouched. Cell Text is changed for display only; the cell
        /// Value the sort and copy see stays as loaded.
        /// </summary>
        private void dtGCustomer_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                long lCancel = 0;
                long lMemberLevel = 0;
                decimal dPoint = 0;

                // Both values go through Convert, so MemberLevel and Point are expected to hold
                // numbers; Convert throws on a DBNull value.
                lMemberLevel = Convert.ToInt32(e.Row.Cells["MemberLevel"].Value);
                dPoint = Convert.ToDecimal(e.Row.Cells["Point"].Value);

                // Any non-null Status marks the customer as retired. Only null counts as active.
                if (CustomerDataSet.Tables["Customer"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    lCancel = 0;
                }
                else
                {
                    lCancel = 1;
                    // The retired label is looked up under the key "tNotUse" in the form's
                    // language table; the lookup writes the shared m_strFormLangObjectText field,
                    // which the next line reads straight away.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotUse", out m_strFormLangObjectText, out m_fFormLangFont);
                    e.Row.Cells["Status"].Text = m_strFormLangObjectText;
                }

                // Level 0 shows the localized not-member text from "tNotMember"; any other level
                // shows "Level " plus the number, so level 2 displays "Level 2".
                if (lMemberLevel == 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tNotMember", out m_strFormLangObjectText, out m_fFormLangFont);
                    e.Row.Cells["MemberLevel"].Text = m_strFormLangObjectText;
                }
                else
                {
					e.Row.Cells["MemberLevel"].Text = "Level " + lMemberLevel.ToString();
                }

                // Each money or count column below follows one pattern: a zero value is drawn in
                // ColorZeroFore and any other value in black, so nonzero balances stand out in the
                // list.
                if (Convert.ToDecimal(e.Row.Cells["RemainPay"].Value) == 0)
                {
                    // Both branches assign a fresh style object, so every cell gets an explicit
                    // colour rather than relying on whatever style the cell held before.
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["RemainPay"].FormatStyle = fsFormat;
                }
                else
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = Color.Black;
                    e.Row.Cells["RemainPay"].FormatStyle = fsFormat;
                }

                // DiscountP follows the same zero test as RemainPay, compared as decimal.
                if (Convert.ToDecimal(e.Row.Cells["DiscountP"].Value) == 0)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["DiscountP"].FormatStyle = fsFormat;
                }
                else
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = Color.Black;
                    e.Row.Cells["DiscountP"].FormatStyle = fsFormat;
                }

                // CreditMoney is compared as decimal, so a value of 0.00 still counts as zero.
                if (Convert.ToDecimal(e.Row.Cells["CreditMoney"].Value) == 0)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["CreditMoney"].FormatStyle = fsFormat;
                }
                else
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = Color.Black;
                    e.Row.Cells["CreditMoney"].FormatStyle = fsFormat;
                }

                // Credit alone is read through Convert.ToInt32, which rounds to the nearest whole
                // number, so a Credit of 0.4 would be drawn in the zero colour.
                if (Convert.ToInt32(e.Row.Cells["Credit"].Value) == 0)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Credit"].FormatStyle = fsFormat;
                }
                else
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = Color.Black;
                    e.Row.Cells["Credit"].FormatStyle = fsFormat;
                }

                // Point is converted again here, giving the same value read earlier into dPoint.
                if (Convert.ToDecimal(e.Row.Cells["Point"].Value) == 0)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["Point"].FormatStyle = fsFormat;
                }
                else
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = Color.Black;
                    e.Row.Cells["Point"].FormatStyle = fsFormat;
                }

                // AdvanceCN is the last balance column coloured; the cancel style below can still
                // override the whole row.
                if (Convert.ToDecimal(e.Row.Cells["AdvanceCN"].Value) == 0)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = this.ColorZeroFore;
                    e.Row.Cells["AdvanceCN"].FormatStyle = fsFormat;
                }
                else
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = Color.Black;
                    e.Row.Cells["AdvanceCN"].FormatStyle = fsFormat;
                }

                // The cancel style replaces the whole row style, so retired rows stand out
                // whatever their balances.
                if (lCancel == 1)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    // The cancel colours come from myClass, the same pair used for retired
                    // shipping addresses, so both grids mark retired rows alike.
                    fsFormat.ForeColor = myClass.ColorCancelFore;
                    fsFormat.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = fsFormat;
                }
            }
        }

        /// <summary>
        /// Refreshes the address, contact and picture panels for the current customer row. The
        /// refresh is skipped while the select-all loop is running and when the grid is empty, so
        /// no query is built from a missing row.
        /// </summary>
        private void dtGCustomer_SelectionChanged(object sender, System.EventArgs e)
        {
            if (!m_bOnSelectAllRows)
            {
                if (dtGCustomer.RowCount > 0)
                {
                    // ShowShippingAddressDetail only forwards to ShowShippingAddress, which clears
                    // and refills the address grid for the current customer.
                    this.ShowShippingAddressDetail();
                    this.ShowMoreContact();
                    this.ShowPicture();
                }
            }
        }

        /// <summary>
        /// In iMode 0 a double-click edits the customer, and only when m_bCanEditCustomer is set.
        /// Any other mode calls OKClick and then returns focus to the name box with its text
        /// selected, ready for the next search.
        /// </summary>
        private void dtGCustomer_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (iMode == 0)
            {
                if (m_bCanEditCustomer)
                {
                    this.EditCustomer();
                }
            }
            else
            {
                OKClick();
                tbName.Focus();
                tbName.SelectAll();
            }
        }

        /// <summary>
        /// Enter in the limit box moves focus on to the status box; other keys pass through
        /// unchanged.
        /// </summary>
        private void cbLimitSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbStatus.Focus();
            }
        }

        /// <summary>
        /// Enter in the status box ends the keyboard chain by returning to the name box with its
        /// text selected.
        /// </summary>
        private void cbStatus_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbName.Focus();
                tbName.SelectAll();
            }
        }

        /// <summary>
        /// Copies from whichever grid holds focus: the GetClipString text is put into tbCopy,
        /// selected, and copied from there to the clipboard. When neither grid holds focus nothing
        /// is copied.
        /// </summary>
        private void ctCopy_Click(object sender, System.EventArgs e)
        {
            if (dtGCustomer.ContainsFocus)
            {
                tbCopy.Text = dtGCustomer.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
            else if (dtGShippingAddress.ContainsFocus)
            {
                tbCopy.Text = dtGShippingAddress.GetClipString();
                tbCopy.SelectAll();
                tbCopy.Copy();
            }
        }

        /// <summary>
        /// The flag is raised for the whole loop so that SelectionChanged skips its database
        /// reloads until selection is complete.
        /// </summary>
        private void ctSelectAllRows_Click(object sender, System.EventArgs e)
        {
            m_bOnSelectAllRows = true;
            
            // The selection is cleared and then every index from 0 to RowCount-1 is added, so the
            // result is all rows of the focused grid. If neither grid holds focus, only the flag
            // is raised and lowered.
            if (dtGCustomer.ContainsFocus)
            {
                dtGCustomer.SelectedItems.Clear();
                for (int i = 0; i < dtGCustomer.RowCount; i++)
                {
				    dtGCustomer.SelectedItems.Add(i);
			    }
            }
            else if (dtGShippingAddress.ContainsFocus)
            {
                dtGShippingAddress.SelectedItems.Clear();
                for (int i = 0; i < dtGShippingAddress.RowCount; i++)
                {
                    dtGShippingAddress.SelectedItems.Add(i);
                }
            }

            // Lowering the flag lets later selection changes reload the detail panels again.
            m_bOnSelectAllRows = false;
        }

        /// <summary>
        /// Selecting the whole text on entry lets the first keystroke replace the previous search
        /// value.
        /// </summary>
        private void tbTel_Enter(object sender, System.EventArgs e)
        {
            tbTel.SelectAll();
        }

        /// <summary>
        /// Characters rejected by CheckString are dropped. Enter moves to the next search box, so
        /// the boxes form a chain: tel, mobile, address, contact, barcode, code, limit, status,
        /// name.
        /// </summary>
        private void tbTel_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            // Enter is tested apart from the CheckString filter, so it moves focus whether or not
            // CheckString accepts it.
            if (e.KeyChar == '\r')
            {
                tbMobile.Focus();
            }
        }

        /// <summary>
        /// Same select-on-entry behaviour as the tel box.
        /// </summary>
        private void tbMobile_Enter(object sender, System.EventArgs e)
        {
             tbMobile.SelectAll();
        }

        /// <summary>
        /// Filters like the tel box; Enter passes focus on to the address box.
        /// </summary>
        private void tbMobile_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbAddress.Focus();
            }
        }

        /// <summary>
        /// Same select-on-entry behaviour as the tel box.
        /// </summary>
        private void tbAddress_Enter(object sender, System.EventArgs e)
        {
            tbAddress.SelectAll();
        }

        /// <summary>
        /// Filters like the tel box; Enter passes focus on to the contact-name box.
        /// </summary>
        private void tbAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbContactName.Focus();
            }
        }

        /// <summary>
        /// Selecting the name text on entry lets a new search term overwrite the old one.
        /// </summary>
        private void tbName_Enter(object sender, System.EventArgs e)
        {
            tbName.SelectAll();
        }

        /// <summary>
        /// Adds nothing beyond calling ShowShippingAddress.
        /// </summary>
        private void ShowShippingAddressDetail()
        {
            ShowShippingAddress();
        }

        /// <summary>
        /// Clears the address DataSet first, so when the customer grid is empty the address grid is
        /// left bound to an empty table. Otherwise it queries the current customer's addresses,
        /// rebinds the grid, reapplies formats and captions, and updates the item count label.
        /// </summary>
        private void ShowShippingAddress()
        {
            ShippingAddressDataSet.Clear();

            if (dtGCustomer.RowCount > 0)
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCommand = myConnection.CreateCommand();
                // The customer number comes from the current customer row. Officer is joined
                // twice, once for the creator and once for the last updater, so the grid shows
                // names; LEFT OUTER JOIN keeps an address whose officer number has no match, with
                // a null name. UseDefault is cast to BIT so it arrives as a bool, which
                // btDefault_Click reads with Convert.ToBoolean.
                myCommand.CommandText = "SELECT CAST (CustomerShippingAddress.UseDefault AS BIT) AS 'UseDefault',CustomerShippingAddress.ID,RTRIM(CustomerShippingAddress.Name) AS 'Name',RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress',RTRIM(CustomerShippingAddress.Mobile) AS 'Mobile',CustomerShippingAddress.Status,RTRIM(COff.Name) AS 'COName',CustomerShippingAddress.CTime,RTRIM(UOff.Name) AS 'UOName',CustomerShippingAddress.UTime FROM CustomerShippingAddress LEFT OUTER JOIN Officer COff ON CustomerShippingAddress.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CustomerShippingAddress.UONumber = UOff.OfficerNumber WHERE CustomerNumber = " + Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value).ToString();
                // Ascending ID gives the addresses a stable order between reloads.
                myCommand.CommandText += " ORDER BY CustomerShippingAddress.ID ASC";

                try
                {
                    // Open sits inside the try, so a connection failure is reported by the same
                    // message box as a query failure.
                    myConnection.Open();
                    SqlDataAdapter myDataAdapter;
                    myDataAdapter = new SqlDataAdapter();
                    myDataAdapter.SelectCommand = myCommand;

                    // Fill adds rows to an existing table, so the table is cleared right before it
                    // to keep the previous customer's addresses out.
                    ShippingAddressDataSet.Clear();
                    myDataAdapter.Fill(ShippingAddressDataSet, "ShippingAddress");

                    myDataAdapter.Dispose();

                    // RetrieveStructure rebuilds the columns from the filled table, so formats and
                    // captions must be applied after it on every load.
                    dtGShippingAddress.SetDataBinding(ShippingAddressDataSet, "ShippingAddress");
                    // RetrieveStructure makes the grid columns match the columns the query
                    // returned before formats are applied.
                    dtGShippingAddress.RetrieveStructure();

                    this.ChangeGridFormatShippingAddress();
                    this.HideGridColumnShippingAddress();
                    this.ChangeColumnCaptionShippingAddress();
                    dtGShippingAddress.AutoSizeColumns();

                    // The count label joins the row count with the localized "tList" word, so
                    // three addresses show "3 " followed by that word.
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                    lbNumberItems2.Text = ShippingAddressDataSet.Tables["ShippingAddress"].Rows.Count.ToString() + " " + m_strFormLangObjectText;
                }
                catch (Exception exp)
                {
                    // Any error from opening, filling or binding is shown with its message, and
                    // execution continues to close the connection.
                    MessageBox.Show(exp.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Close runs outside the try, so the connection is closed on both the success and
                // the error path.
                myConnection.Close();
            }
        }

        /// <summary>
        /// Formats each grid column by the data type of its table column. Int16, Int32 and Int64
        /// use "N0", so 12345 shows as 12,345 under a culture that groups with commas,
        /// right-aligned. Decimals use myClass's decimal-places format, also right-aligned, and
        /// DateTimes use a day, full month name, year and bracketed time pattern, centred. Columns
        /// of other types, such as strings and the bool UseDefault, keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatShippingAddress()
        {
            Type tType;

            foreach (DataColumn dcCol in ShippingAddressDataSet.Tables["ShippingAddress"].Columns)
            {
                tType = dcCol.DataType;

                if (tType == System.Type.GetType("System.Int16") || tType == System.Type.GetType("System.Int32") || tType == System.Type.GetType("System.Int64"))
                {
                    dtGShippingAddress.RootTable.Columns[dcCol.ColumnName].FormatString = "N0";
                    dtGShippingAddress.RootTable.Columns[dcCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tType == System.Type.GetType("System.Decimal"))
                {
                    dtGShippingAddress.RootTable.Columns[dcCol.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGShippingAddress.RootTable.Columns[dcCol.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (tType == System.Type.GetType("System.DateTime"))
                {
                    dtGShippingAddress.RootTable.Columns[dcCol.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtGShippingAddress.RootTable.Columns[dcCol.ColumnName].TextAlignment = TextAlignment.Center;
                }
            }
        }

        private void HideGridColumnShippingAddress()
        {
        }

        /// <summary>
        /// Captions are looked up by each column's DataMember in the "dtGShippingAddress.Columns"
        /// section of the language table. A column with no entry, where the lookup returns false,
        /// keeps the caption RetrieveStructure gave it.
        /// </summary>
        private void ChangeColumnCaptionShippingAddress()
        {
            for (int i = 0; i < dtGShippingAddress.RootTable.Columns.Count; i++)
            {
                if (myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtGShippingAddress.Columns", dtGShippingAddress.RootTable.Columns[i].DataMember, out m_strFormLangObjectText, out m_fFormLangFont))
                {
                    dtGShippingAddress.RootTable.Columns[i].Caption = m_strFormLangObjectText;
                }
            }
        }

        /// <summary>
        /// Adding needs exactly one selected customer. The dialog receives the customer number and
        /// trimmed name from the current customer row, this form as fParent, mode 0, the logged-in
        /// officer number and myClass, and then opens modally. With no selection or several
        /// selected customers, a localized warning is shown instead.
        /// </summary>
        private void btAddShippingAddress_Click(object sender, System.EventArgs e)
        {
            if (dtGCustomer.SelectedItems.Count == 1)
            {
                fCustomerShippingAddressAddEdit fAddEdit = new fCustomerShippingAddressAddEdit();
                fAddEdit.lbCustomerNumber.Text = Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value).ToString();
                fAddEdit.lbCustomerName.Text = Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Name"].Value).TrimEnd(); ;
                fAddEdit.fParent = this;
                fAddEdit.iMode = 0; //Add
                fAddEdit.lLoginONumber = lLoginONumber;
                fAddEdit.myClass = myClass;
                fAddEdit.ShowDialog();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btAddShippingAddress_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The button and the address double-click share EditShippingAddressClick, so both apply
        /// the same one-row check.
        /// </summary>
        private void btEditShippingAddress_Click(object sender, System.EventArgs e)
        {
            this.EditShippingAddressClick();
        }

        /// <summary>
        /// Requires exactly one selected address. The edit dialog is prefilled from the grid row,
        /// and the retired box is ticked when Status holds any value.
        /// </summary>
        private void EditShippingAddressClick()
        {
            if (dtGShippingAddress.SelectedItems.Count == 1)
            {
                fCustomerShippingAddressAddEdit fAddEdit = new fCustomerShippingAddressAddEdit();
                // The customer fields come from the customer grid's current row, while the address
                // fields below come from the address grid's current row.
                fAddEdit.lbCustomerNumber.Text = Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value).ToString();
                fAddEdit.lbCustomerName.Text = Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Name"].Value).TrimEnd(); ;
                fAddEdit.fParent = this;
                fAddEdit.iMode = 1; //Edit
                fAddEdit.lLoginONumber = lLoginONumber;
                fAddEdit.myClass = myClass;

                // The ID passed in identifies which address row the dialog edits.
                fAddEdit.lbID.Text = Convert.ToInt32(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["ID"].Value).ToString();
                fAddEdit.tbName.Text = Convert.ToString(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["Name"].Value).TrimEnd();
                fAddEdit.tbShippingAddress.Text = Convert.ToString(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["ShippingAddress"].Value).TrimEnd();
                fAddEdit.tbMobile.Text = Convert.ToString(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["Mobile"].Value).TrimEnd();
                // The box is ticked only for a non-DBNull Status; for an active address this code
                // leaves it as the dialog sets it.
                if (dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["Status"].Value != DBNull.Value)
                {
                    fAddEdit.cbStatus.Checked = true;
                }

                // ShowDialog blocks until the dialog closes, and nothing here reloads the grid
                // afterward.
                fAddEdit.ShowDialog();
            }
            else
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "EditShippingAddressClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Marks retired addresses, those with a non-null Status, with a fixed text in the Status
        /// cell and the shared cancel colours across the whole row. Active rows keep the grid's
        /// default style.
        /// </summary>
        private void dtGShippingAddress_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                long lCancel = 0;

                // The table row is taken at the grid's RowIndex, so grid rows and table rows must
                // stay in the same order for the right row to be checked.
                if (ShippingAddressDataSet.Tables["ShippingAddress"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    lCancel = 0;
                }
                else
                {
                    lCancel = 1;
                    e.Row.Cells["Status"].Text = "ไม่ใช้แล้ว";
                }

                if (lCancel == 1)
                {
                    GridEXFormatStyle fsFormat = new GridEXFormatStyle();
                    fsFormat.ForeColor = myClass.ColorCancelFore;
                    fsFormat.BackColor = myClass.ColorCancelBack;
                    e.Row.RowStyle = fsFormat;
                }
            }
        }

        /// <summary>
        /// Retires the selected address rather than deleting it: after a Yes answer, with No as the
        /// default button, it sets Status to 1 and stamps the updater and time inside a
        /// transaction. No row is removed from the database or the table.
        /// </summary>
        private void btDeleteShippingAddress_Click(object sender, System.EventArgs e)
        {
            if (dtGShippingAddress.SelectedItems.Count == 1)
            {
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteShippingAddress_ClickQuestion1", out m_strFormLangObjectText, out m_fFormLangFont);
                if (MessageBox.Show(m_strFormLangObjectText, "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                    SqlCommand myCommand = myConnection.CreateCommand();
                    SqlTransaction myTransaction = null;
                    DataRow selectedRow = null;

                    long lCustomerNumber = 0;
                    long lShippingAddressID = 0;

                    bool bAdd = true;
                    string sQuery = "";

                    // Both keys are read from the current rows before any database work starts, so
                    // the update targets the address shown as current.
                    lCustomerNumber = Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);
                    lShippingAddressID = Convert.ToInt32(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["ID"].Value);

                    this.Cursor = Cursors.WaitCursor;

                    // bAdd starts true, so this block always runs. It records whether the update
                    // succeeded so commit or error handling can happen after the try block.
                    if (bAdd)
                    {
                        try
                        {
                            // Opening, beginning the transaction and running the update all sit in
                            // the try, so a failure at any step lands in the catch with its
                            // message kept in sQuery.
                            myConnection.Open();
                            myTransaction = myConnection.BeginTransaction();
                            myCommand.Transaction = myTransaction;

                            // The WHERE clause uses both the customer number and the address ID,
                            // so only that customer's matching address is retired.
                            myCommand.CommandText = "UPDATE CustomerShippingAddress SET Status = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE  CustomerNumber = " + lCustomerNumber.ToString() + " AND ID = " + lShippingAddressID.ToString();
                            myCommand.ExecuteNonQuery();
                        }
                        catch (Exception exp)
                        {
                            bAdd = false;
                            sQuery = exp.Message;
                        }
                    }

                    if (bAdd)
                    {
                        // Commit happens only after the update succeeded. On failure the error
                        // message kept in sQuery is shown once the transaction is released.
                        myTransaction.Commit();
                        myTransaction = null;

                        // The local row is patched instead of reloaded, so the grid shows the
                        // retired state without another round trip. Setting Status makes
                        // FormattingRow treat the row as cancelled the next time it is drawn.
                        selectedRow = ShippingAddressDataSet.Tables["ShippingAddress"].Rows[dtGShippingAddress.GetRow(dtGShippingAddress.Row).RowIndex];
                        selectedRow["Status"] = 1;
                        // UOName receives the officer number as text; this is what the grid shows
                        // until the next reload.
                        selectedRow["UOName"] = lLoginONumber.ToString();
                        // UTime is set from the client clock, while the database row got the
                        // server's GetDate, so the two can differ slightly.
                        selectedRow["UTime"] = DateTime.Now;

                        // Autosize runs after the patch because the Status and updater texts can
                        // change column widths.
                        dtGShippingAddress.AutoSizeColumns();
                    }
                    else
                    {
                        // If the transaction was begun before the failure, it is disposed without
                        // a commit, which rolls it back. If Open itself failed, myTransaction is
                        // still null and this step is skipped.
                        if (myTransaction != null)
                        {
                            myTransaction.Dispose();
                            myTransaction = null;
                        }
                        MessageBox.Show(sQuery, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    // The connection is closed and the cursor restored on both the commit and the
                    // error path.
                    myConnection.Close();
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // With no selection or several selected addresses, a localized warning is shown
                // and nothing is changed.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDeleteShippingAddress_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// In iMode 0 a double-click edits the address when editing is allowed; iMode 2 adds it to
        /// the shipping-label list; any other mode ignores the double-click.
        /// </summary>
        private void dtGShippingAddress_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (iMode == 0)
            {
                if (m_bCanEditCustomer)
                {
                    this.EditShippingAddressClick();
                }
            }
            else if (iMode == 2)
            {
                this.AddAddressToPrintShippingLabel();
            }
        }

        /// <summary>
        /// Toggles the default flag of the selected address within one transaction. A non-default
        /// address becomes the customer's only default: with address 1 as default, choosing address
        /// 3 first clears 1 and then sets 3. Choosing the current default clears it, leaving the
        /// customer with no default.
        /// </summary>
        private void btDefault_Click(object sender, System.EventArgs e)
        {
            if (dtGShippingAddress.SelectedItems.Count == 1)
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCommand = myConnection.CreateCommand();
                SqlTransaction myTransaction = null;

                bool bAdd = true;
                string sQuery = "";
                long lCustomerNumber = 0;
                long lID = 0;
                bool bUseDefault = false;

                lCustomerNumber = Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);
                lID = Convert.ToInt32(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["ID"].Value);
                // UseDefault arrives as bool from the BIT cast in the load query, so
                // Convert.ToBoolean reads it directly.
                bUseDefault = Convert.ToBoolean(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["UseDefault"].Value);

                this.Cursor = Cursors.WaitCursor;

                if (bAdd)
                {
                    try
                    {
                        myConnection.Open();
                        myTransaction = myConnection.BeginTransaction();
                        myCommand.Transaction = myTransaction;

                        // The old default is cleared before the new one is set. Reversing the
                        // order would let the first update clear the row just marked, leaving the
                        // customer with no default.
                        if (bUseDefault == false)
                        {
                            // This clears every row of the customer that is marked default, so
                            // even several marked rows end with at most the chosen one set.
                            myCommand.CommandText = "UPDATE CustomerShippingAddress SET UseDefault = 0,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE  CustomerNumber = " + lCustomerNumber.ToString() + " AND UseDefault = 1";
                            myCommand.ExecuteNonQuery();
                            myCommand.CommandText = "UPDATE CustomerShippingAddress SET UseDefault = 1,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE  CustomerNumber = " + lCustomerNumber.ToString() + " AND ID = " + lID.ToString();
                            myCommand.ExecuteNonQuery();
                        }
                        else
                        {
                            // Only the chosen row is cleared; the customer's other addresses are
                            // not touched.
                            myCommand.CommandText = "UPDATE CustomerShippingAddress SET UseDefault = 0,UONumber = " + lLoginONumber.ToString() + ",UTime = GetDate() WHERE  CustomerNumber = " + lCustomerNumber.ToString() + " AND ID = " + lID.ToString();
                            myCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception exp)
                    {
                        bAdd = false;
                        sQuery = exp.Message;
                    }
                }

                if (bAdd)
                {
                    // The reload runs only after the commit, so the grid shows the committed state
                    // of both changed rows.
                    myTransaction.Commit();
                    myTransaction = null;

                    // The grid is reloaded from the database rather than patched in place, because
                    // two rows' UseDefault values can change.
                    this.ShowShippingAddress();
                }
                else
                {
                    // An uncommitted transaction is disposed, which rolls back both updates
                    // together, so the customer is never left half-switched.
                    if (myTransaction != null)
                    {
                        myTransaction.Dispose();
                        myTransaction = null;
                    }
                    MessageBox.Show(sQuery, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                myConnection.Close();
                this.Cursor = Cursors.Default;

            }
            else
            {
                // With no selection or several selected addresses, a localized warning is shown
                // and nothing is changed.
                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeMessage, "btDefault_ClickError1", out m_strFormLangObjectText, out m_fFormLangFont);
                MessageBox.Show(m_strFormLangObjectText, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Selecting the code text on entry lets a new value overwrite the old one.
        /// </summary>
        private void tbCustomerCode_Enter(object sender, System.EventArgs e)
        {
            tbCustomerCode.SelectAll();
        }

        /// <summary>
        /// Filters like the other search boxes; Enter moves on to the limit box.
        /// </summary>
        private void tbCustomerCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                cbLimitSearch.Focus();
            }
        }

        /// <summary>
        /// Adds the current address as a row in fPPrintShippingLabel's label table, using the
        /// current rows of both grids. If a row with the same customer number and address text
        /// already exists, nothing is added and only the count label is refreshed. An empty
        /// customer grid does nothing.
        /// </summary>
        private void AddAddressToPrintShippingLabel()
        {
            if (dtGCustomer.RowCount > 0)
            {
                SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
                SqlCommand myCommand = myConnection.CreateCommand();
                DateTime dtNow = DateTime.Now;
                DataRow[] drRow;

                long lCustomerNumber = 0;
                string sName = "";
                string sAddress = "";
                string sTel = "";
                string sMobile = "";

                myConnection.Open();

                lCustomerNumber = Convert.ToInt32(dtGCustomer.GetRow(dtGCustomer.Row).Cells["CustomerNumber"].Value);

                // An address without its own name falls back to the customer's name.
                sName = Convert.ToString(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["Name"].Value).TrimEnd();
                if (sName == "")
                {
                    sName = Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Name"].Value).TrimEnd();
                }

                // The address text is trimmed before the duplicate check, so trailing spaces from
                // the database never make the same address look new.
                sAddress = Convert.ToString(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["ShippingAddress"].Value).TrimEnd();

                // An address without its own mobile falls back to the customer's phones. Tel and
                // mobile are joined with ", " only when both are present, for example "021234567,
                // 0812345678". A lone value is used as is.
                sTel = Convert.ToString(dtGShippingAddress.GetRow(dtGShippingAddress.Row).Cells["Mobile"].Value).TrimEnd();
                if (sTel == "")
                {
                    sTel = Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Tel"].Value).TrimEnd();
                    sMobile = Convert.ToString(dtGCustomer.GetRow(dtGCustomer.Row).Cells["Mobile"].Value).TrimEnd();
                    if (sMobile != "")
                    {
                        if (sTel != "")
                        {
                            sTel = sTel + ", ";
                        }
                        sTel = sTel + sMobile;
                    }
                }

                // Single quotes are doubled because DataTable.Select uses quoted string literals,
                // so an address such as O'Neil Rd must match without breaking the filter.
                drRow = fPPrintShippingLabel.LabelDataSet.Tables["Label"].Select("CustomerNumber = " + lCustomerNumber.ToString() + " AND CustomerAddress = '" + sAddress.Replace("'", "''") + "'");

                // Only a new customer and address pair is added, so double-clicking the same
                // address twice leaves one label row.
                if (drRow.Length == 0)
                {
                    DataRow newTimeRow = null;

                    newTimeRow = fPPrintShippingLabel.LabelDataSet.Tables["Label"].NewRow();
                    // Number starts at 1, giving one label per address added.
                    newTimeRow["Number"] = 1;
                    // Name, address and tel are stored after the fallbacks above, so the label
                    // shows the customer's details wherever the address has none.
                    newTimeRow["CustomerNumber"] = lCustomerNumber;
                    newTimeRow["CustomerName"] = sName;
                    newTimeRow["CustomerAddress"] = sAddress;
                    newTimeRow["CustomerTel"] = sTel;
                    fPPrintShippingLabel.LabelDataSet.Tables["Label"].Rows.Add(newTimeRow);

                    // Autosize runs on the label grid only after a row is added.
                    fPPrintShippingLabel.dtG01.AutoSizeColumns();
                }
                myConnection.Close();

                myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tList", out m_strFormLangObjectText, out m_fFormLangFont);
                // The count uses dtG01's RowCount after any add, joined with the localized "tList"
                // word.
                fPPrintShippingLabel.lbNumberItems.Text = fPPrintShippingLabel.dtG01.RowCount.ToString() + " " + m_strFormLangObjectText;
            }
        }

        /// <summary>
        /// Every column move or sort change is saved immediately, so the layout survives a crash.
        /// </summary>
        private void dtGCustomer_ColumnMoved(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
			myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCustomerFileName, dtGCustomer);
        }

        /// <summary>
        /// Sort changes write the same layout file as column moves, so the saved layout has both.
        /// </summary>
        private void dtGCustomer_SortKeysChanged(object sender, System.EventArgs e)
        {
			myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCustomerFileName, dtGCustomer);
        }

        /// <summary>
        /// Loads the saved customer layout, then compares the grid's column count with the bound
        /// table's. A mismatch deletes the saved file and rebuilds the layout through
        /// ResetLayoutCustomer, which writes a fresh file. Equal counts keep the loaded layout even
        /// if the column names differ.
        /// </summary>
        private void LoadGridLayoutCustomerFromFile()
        {
			myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutCustomerFileName, dtGCustomer);
            //Case new code changed.
            if (dtGCustomer.RootTable.Columns.Count != CustomerDataSet.Tables["Customer"].Columns.Count)
            {
				//Delete layout file.
				if (File.Exists(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutCustomerFileName))
				{
					// The layout file path is built from the application path, the layout
					// directory and the file name. It must match the path the save and load
					// helpers use, or a stale layout would survive.
					File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutCustomerFileName);
				}

                // The rebuild runs whether or not a file was found to delete, so the grid always
                // ends up matching the table.
                ResetLayoutCustomer();
            }
        }

        /// <summary>
        /// Rebuilds the customer grid from the bound table and writes it back to the layout file.
        /// The order matters: the columns must exist before format, colour, visibility and captions
        /// are applied, and autosize runs last so widths fit the final captions.
        /// </summary>
        private void ResetLayoutCustomer()
        {
			dtGCustomer.RetrieveStructure();
            ChangeGridFormatCustomer();
			SetColumnColorCustomer();
			HideGridColumnCustomer();
			ChangeColumnCaptionCustomer();
            dtGCustomer.AutoSizeColumns();

			// Saving right after the rebuild means the next load finds a layout whose column count
			// matches the table.
			myClass.SaveJanusGridLayoutToFile(m_strGridLayoutCustomerFileName, dtGCustomer);
        }

        /// <summary>
        /// A reset applies only when the customer grid can take focus.
        /// </summary>
        private void cbResetLayoutToDefault_Click(object sender, System.EventArgs e)
        {
            // Focus both moves focus to the grid and reports whether it succeeded, so a grid that
            // cannot take focus is left as it is.
            if (dtGCustomer.Focus())
            {
                this.ResetLayoutCustomer();
            }
        }

        /// <summary>
        /// Selecting the contact text on entry lets a new value overwrite the old one.
        /// </summary>
        private void tbContactName_Enter(object sender, System.EventArgs e)
        {
            tbContactName.SelectAll();
        }

        /// <summary>
        /// Filters like the other search boxes; Enter moves on to the barcode box.
        /// </summary>
        private void tbContactName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbBarcode.Focus();
            }
        }

        /// <summary>
        /// Selecting the barcode text on entry lets the next scan or entry overwrite the old value.
        /// </summary>
        private void tbBarcode_Enter(object sender, System.EventArgs e)
        {
            tbBarcode.SelectAll();
        }

        /// <summary>
        /// Filters like the other search boxes; Enter moves on to the customer-code box.
        /// </summary>
        private void tbBarcode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                tbCustomerCode.Focus();
            }
        }

        /// <summary>
        /// Forwards to btManagePointClick, so other callers can run the same point handling.
        /// </summary>
        private void btManagePoint_Click(object sender, System.EventArgs e)
        {
            btManagePointClick();
        }


	}
}
