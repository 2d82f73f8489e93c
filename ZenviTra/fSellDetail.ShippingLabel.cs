/*
 * Supports the sell-detail form's grids, the shipping-label print, bulk approval of bills and the
 * pay-type display text. A change of the current product row refreshes the serial, expiry, set and
 * extra-text panels, then resizes the product grid to fit whichever panels have content. The
 * shipping-label print looks up each selected bill's customer and shipping address in the database
 * and merges identical recipients into counted rows of the label dialog's table. Approval writes
 * every selected bill inside one SQL transaction and copies the result into the local Sell table
 * only after commit. Enter keys in the filter boxes move focus along a fixed chain, and the Sell
 * grid layout is saved to a file whenever columns move or sort keys change.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Janus.Windows.GridEX;
using System.ComponentModel;
using System.Drawing;

namespace ZenviTra
{
    public partial class fSellDetail : System.Windows.Forms.Form//บิลขาย
    {
        #region SellBehind
        #region ShowExpire
        /// <summary>
        /// Refills the expiry display table from ExpireDataSet for either the current product row
        /// (ShowType 1) or the current set component (any other ShowType). Nothing happens at all
        /// when product expiry is disabled in myClass.
        /// </summary>
        void ShowExpire(int ShowType)
        {
            if (myClass.bCanUseProductExpire)
            {
                // Cleared first so the grid shows only the lots of the new selection and never
                // accumulates rows from earlier selections.
                ExpireShowDataSet.Tables["Expire"].Rows.Clear();
                if (ShowType == 1)//dtGProduct
                {
                    // Row is negative when the grid has no current row, so GetRow is only called
                    // on a valid position.
                    if (dtGProduct.Row >= 0)
                    {
                        // Only Type 0 and Type 1 are handled; any other Type, such as the 2
                        // accepted by ShowAddText, leaves the expiry table empty and the labels
                        // untouched.
                        if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 0)
                        {
                            DataRow[] ExpireRow = null;
                            DataRow NewRow = null;
                            lbSetName.Text = "";
                            lbProductName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                            // Finds every lot of this Item, earliest expiry first; for Item 5 the
                            // filter is "Item = 5" sorted by "Expire ASC".
                            ExpireRow = ExpireDataSet.Tables["Expire"].Select("Item = " + Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString(), "Expire ASC");
                            // Each matching lot is copied column by column into the display table,
                            // with LotNumber trimmed of trailing spaces.
                            for (int i = 0; i < ExpireRow.Length; i++)
                            {
                                NewRow = ExpireShowDataSet.Tables["Expire"].NewRow();
                                NewRow["Item"] = Convert.ToInt32(ExpireRow[i]["Item"]);
                                NewRow["SItem"] = Convert.ToInt32(ExpireRow[i]["SItem"]);
                                NewRow["PN"] = Convert.ToInt32(ExpireRow[i]["PN"]);
                                NewRow["Expire"] = Convert.ToDateTime(ExpireRow[i]["Expire"]);
                                NewRow["LotNumber"] = Convert.ToString(ExpireRow[i]["LotNumber"]).TrimEnd();
                                NewRow["Number"] = Convert.ToDecimal(ExpireRow[i]["Number"]);
                                ExpireShowDataSet.Tables["Expire"].Rows.Add(NewRow);
                            }
                            dtGExpire.AutoSizeColumns();
                            // The count comes from the grid after filling, so it equals the number
                            // of lots copied above.
                            lbNumberItems4.Text = dtGExpire.RowCount.ToString() + " รายการ";
                        }
                        else if (Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value) == 1)//เซ็ท
                        {
                            // A set line has no lots of its own; its name goes to the set label
                            // and its components' lots appear once a row in dtGProductSet is
                            // picked.
                            lbNumberItems4.Text = "0 รายการ";
                            lbSetName.Text = Convert.ToString(dtGProduct.GetRow(dtGProduct.Row).Cells["Name"].Value).TrimEnd();
                            lbProductName.Text = "";
                        }
                    }
                    else
                    {
                    }
                }
                else//dtGProductSet
                {
                    // With no component or several components selected, the expiry table stays
                    // cleared.
                    if (dtGProductSet.SelectedItems.Count == 1)
                    {
                        DataRow[] ExpireRow = null;
                        DataRow NewRow = null;
                        lbProductName.Text = Convert.ToString(dtGProductSet.GetRow(dtGProductSet.Row).Cells["Name"].Value).TrimEnd();
                        // The filter combines the parent line's Item from dtGProduct with the
                        // component's SItem, so the same component under different bill lines
                        // keeps separate lots; Item 5 and SItem 2 give "Item = 5 AND SItem = 2".
                        ExpireRow = ExpireDataSet.Tables["Expire"].Select("Item = " +
                            Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value).ToString() +
                            " AND SItem = " +
                            Convert.ToInt32(dtGProductSet.GetRow(dtGProductSet.Row).Cells["SItem"].Value)
                            , "Expire ASC");
                        for (int i = 0; i < ExpireRow.Length; i++)
                        {
                            NewRow = ExpireShowDataSet.Tables["Expire"].NewRow();
                            NewRow["Item"] = Convert.ToInt32(ExpireRow[i]["Item"]);
                            NewRow["SItem"] = Convert.ToInt32(ExpireRow[i]["SItem"]);
                            NewRow["PN"] = Convert.ToInt32(ExpireRow[i]["PN"]);
                            NewRow["Expire"] = Convert.ToDateTime(ExpireRow[i]["Expire"]);
                            NewRow["LotNumber"] = Convert.ToString(ExpireRow[i]["LotNumber"]).TrimEnd();
                            NewRow["Number"] = Convert.ToDecimal(ExpireRow[i]["Number"]);
                            ExpireShowDataSet.Tables["Expire"].Rows.Add(NewRow);
                        }
                        dtGExpire.AutoSizeColumns();
                        lbNumberItems4.Text = dtGExpire.RowCount.ToString() + " รายการ";
                    }
                    else
                    {
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Enter (character 13) moves focus from product group to brand.
        /// </summary>
        private void cbProductGroup_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                cbBrand.Focus();
            }
        }
        /// <summary>
        /// After brand, Enter goes to the serial-number box when it is shown, otherwise it switches
        /// to the officer/branch tab and focuses the officer box.
        /// </summary>
        private void cbBrand_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (tbSerialNumber.Visible)
                {
                    tbSerialNumber.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionOfficerBranch;
                    cbOfficer.Focus();
                }
            }
        }
        #region ProductBehind
        /// <summary>
        /// Resets the labels and the set table so nothing from the previous product remains, then
        /// refreshes serial numbers, expiry, set components and extra text in that order.
        /// </summary>
        private void dtGProduct_SelectionChanged(object sender, System.EventArgs e)
        {
            lbSetName.Text = "";
            lbProductName.Text = "";
            lbNumberItems4.Text = "0 รายการ";
            ProductSetDataSet.Tables["ProductSet"].Rows.Clear();
            ShowSerialNumber(1);
            ShowExpire(1);
            ShowProductSet();
            ShowAddText();
            // Must run after ShowProductSet and ShowAddText because it reads their results: with
            // extra text or components the product grid stops 2 pixels above the extra-text panel,
            // otherwise it stretches down to the bottom of the set grid and covers it.
            if (tbAddText.Text != "" || dtGProductSet.RowCount > 0)
            {
                // For example, pnAddText.Top 400 and dtGProduct.Top 100 give a height of 298.
                dtGProduct.Height = pnAddText.Top - dtGProduct.Top - 2;
                dtGProduct.SendToBack();
            }
            else
            {
                // For example, a set grid at Top 300 with Height 150 and a product grid at Top 100
                // give a height of 350.
                dtGProduct.Height = dtGProductSet.Top + dtGProductSet.Height - dtGProduct.Top;
                dtGProduct.BringToFront();
            }
        }
        /// <summary>
        /// Changes only the displayed Text and styles of each record row; the cell Values are left
        /// as they are, so data and sorting still use the real values.
        /// </summary>
        private void dtGProduct_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                int nPN = 0;
                string strProductName = "";
                string strLineText = "";

                // PN 0 and PN -1 get fixed Thai captions in place of the number; only other PN
                // values get the LineText treatment.
                nPN = Convert.ToInt32(e.Row.Cells["PN"].Value);
                if (nPN == 0)
                {
                    e.Row.Cells["PN"].Text = "สินค้าชุด";
                }
                else if (nPN == -1)
                {
                    e.Row.Cells["PN"].Text = "บริการ";
                }
                else
                {
                    strProductName = Convert.ToString(e.Row.Cells["Name"].Value).TrimEnd();
                    strLineText = Convert.ToString(e.Row.Cells["LineText"].Value).TrimEnd();
                    if (strLineText != "")
                    {
                        // LineText "Gift" with Name "Phone" shows as "Gift [ Phone ]" on a light
                        // green background.
                        e.Row.Cells["Name"].Text = strLineText + " [ " + strProductName + " ]";
                        GridEXFormatStyle style = new GridEXFormatStyle();
                        style.BackColor = Color.LightGreen;
                        e.Row.Cells["Name"].FormatStyle = style;
                    }
                }
                // Both branches assign a style, so each row's colour depends only on its own
                // discount: zero uses myClass.ColorZeroFore, anything else is black.
                if (Convert.ToDecimal(e.Row.Cells["DiscountCash"].Value) == 0)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["DiscountCash"].FormatStyle = style;
                }
                else
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Black;
                    e.Row.Cells["DiscountCash"].FormatStyle = style;
                }
                // The numeric DiscountP value is tested, but the colour is applied to the
                // DiscountPString column that shows it as text.
                if (Convert.ToDecimal(e.Row.Cells["DiscountP"].Value) == 0)
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = myClass.ColorZeroFore;
                    e.Row.Cells["DiscountPString"].FormatStyle = style;
                }
                else
                {
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = Color.Black;
                    e.Row.Cells["DiscountPString"].FormatStyle = style;
                }
            }
        }
        #endregion
        #region ProductSetBehind
        /// <summary>
        /// Selecting a component refreshes the serial and expiry panels for that component (mode
        /// 2).
        /// </summary>
        private void dtGProductSet_SelectionChanged(object sender, System.EventArgs e)
        {
            ShowSerialNumber(2);
            ShowExpire(2);
        }
        /// <summary>
        /// Applies the same "LineText [ Name ]" display and green background as the product grid,
        /// without any PN captions.
        /// </summary>
        private void dtGProductSet_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
                string strProductName = "";
                string strLineText = "";

                strProductName = Convert.ToString(e.Row.Cells["Name"].Value).TrimEnd();
                strLineText = Convert.ToString(e.Row.Cells["LineText"].Value).TrimEnd();
                if(strLineText != "")
                {
                    e.Row.Cells["Name"].Text = strLineText + " [ " + strProductName + " ]";
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.BackColor = Color.LightGreen;
                    e.Row.Cells["Name"].FormatStyle = style;
                }
            }
        }
        #endregion
        #region SellPMTBehind
        /// <summary>
        /// The tab caption tells the user whether the bill has any promotion rows without opening
        /// the tab.
        /// </summary>
        private void dtGSellPMT_RowCountChanged(object sender, System.EventArgs e)
        {
            if (dtGSellPMT.RowCount > 0)
            {
                tabPagePMT.Text = "Have Promotion";
            }
            else
            {
                tabPagePMT.Text = "No Promotion";
            }
        }
        #endregion
        private void btPrintShippingLabel_Click(object sender, System.EventArgs e)
        {
            PrintShippingLabelClick();
        }
        /// <summary>
        /// Builds the rows of the label dialog's table from the bills selected in dtGSell and then
        /// opens the dialog modally; the confirmation defaults to No (Button2).
        /// </summary>
        private void PrintShippingLabelClick()
        {
            if (dtGSell.RowCount > 0)
            {
                if (MessageBox.Show("คุณต้องพิมพ์ Shipping Label จากใบขายที่เลือกไว้ใช่หรือไม่?",
                        "Comfirm message",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2)
                    == DialogResult.Yes)
                {
                    fPrintShippingLabel f = new fPrintShippingLabel();
                    long CustomerNumber = 0;
                    long ShippingAddressID = 0;
                    string CustomerName = "";
                    string ShippingAddress = "";
                    string CustomerTel = "";
                    string SellComment = "";
                    DataRow[] LabelRow = null;
                    DataRow row = null;
                    long Number = 0;
                    // The dialog gets the shared myClass and the login number before its table is
                    // filled.
                    f.myClass = myClass;
                    f.lLoginONumber = lLoginONumber;
                    // Each selected grid item is mapped through RowIndex to its row in the Sell
                    // DataTable, which holds CustomerNumber, ShippingAddressID and Comment.
                    for (int i = 0; i < dtGSell.SelectedItems.Count; i++)
                    {
                        // Reset on every pass, so a bill with a null ShippingAddressID uses 0 (the
                        // customer's own address) rather than the previous bill's ID.
                        ShippingAddressID = 0;
                        CustomerNumber = Convert.ToInt32(SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex]["CustomerNumber"]);
                        if (!SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex].IsNull("ShippingAddressID"))
                        {
                            ShippingAddressID = Convert.ToInt32(SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex]["ShippingAddressID"]);
                        }
                        // Fills the recipient name, address and phone for this bill from the
                        // database.
                        GetShippingAddress(CustomerNumber, ShippingAddressID, out CustomerName, out ShippingAddress, out CustomerTel);
                        if (SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex]["Comment"] != null)
                        {
                            SellComment = Convert.ToString(SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex]["Comment"]).TrimEnd();
                        }
                        else
                        {
                            SellComment = "";
                        }
                        // Looks for a label already built for the same customer number, address
                        // and name; single quotes are doubled so they stay valid inside the
                        // DataTable filter literal, e.g. O'Neil becomes 'O''Neil'.
                        LabelRow = f.LabelDataSet.Tables["Label"].Select("CustomerNumber = " + CustomerNumber.ToString() + " AND CustomerAddress = '" + ShippingAddress.Replace("'", "''") + "'  AND CustomerName = '" + CustomerName.Replace("'", "''") + "'");
                        // Bills without a comment to the same recipient merge into one row whose
                        // Number counts them: three such bills give one row with Number 3. A bill
                        // with a comment always gets its own row with Number 1.
                        if (LabelRow.Length != 0 && SellComment=="")
                        {
                            Number = Convert.ToInt32(LabelRow[0]["Number"]);
                            Number++;
                            LabelRow[0]["Number"] = Number;
                        }
                        else
                        {
                            row = f.LabelDataSet.Tables["Label"].NewRow();
                            row["Number"] = 1;
                            row["CustomerNumber"] = CustomerNumber;
                            row["CustomerName"] = CustomerName;
                            row["CustomerAddress"] = ShippingAddress;
                            row["CustomerTel"] = CustomerTel;
                            row["SellComment"] = SellComment;
                            f.LabelDataSet.Tables["Label"].Rows.Add(row);
                        }
                    }
                    // After all bills are added, the dialog's grid is sized, its item count set
                    // and CalTotalNumLabel run before the dialog is shown.
                    f.dtG01.AutoSizeColumns();
                    f.lbNumberItems.Text = f.dtG01.RowCount.ToString() + " รายการ";
                    f.CalTotalNumLabel();
                    //ShowDialog
                    f.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกใบขายที่ต้องการ พิมพ์ Shipping Label (เลือกได้มากกว่า 1 รายการ)\nก่อนกดปุ่ม Print Shipping Label !",
                    "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Looks up a recipient: first the Customer row, then, when ShippingAddressID is above 0,
        /// the matching CustomerShippingAddress row, whose non-empty fields replace the customer
        /// values. All outputs start as "" and stay so if no customer row is found.
        /// </summary>
        void GetShippingAddress(long CustomerNumberIn, long ShippingAddressID,
            out string CustomerName, out string ShippingAddress, out string CustomerTel)
        {
            SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand Cmd = Conn.CreateCommand();
            SqlDataReader Reader;
            int FieldIndex = 0;
            string TempString = "";
            string strMobile = "";
            CustomerName = "";
            ShippingAddress = "";
            CustomerTel = "";
            // The wait cursor is shown while the connection is open and restored before returning.
            this.Cursor = Cursors.WaitCursor;
            Conn.Open();
            //
            Cmd.CommandText = "SELECT RTRIM(Customer.Name) AS 'Name',RTRIM(Customer.Address) AS 'Address',RTRIM(Customer.Tel) AS 'Tel',RTRIM(Customer.Mobile) AS 'Mobile' FROM Customer WHERE Customer.CustomerNumber = " + CustomerNumberIn.ToString();
            // Only the first row is read; CustomerNumber is expected to identify one customer.
            Reader = Cmd.ExecuteReader();
            if (Reader.Read())
            {
                FieldIndex = Reader.GetOrdinal("Name");
                // Name is read without a null check, unlike the other columns.
                CustomerName = Reader.GetString(FieldIndex).TrimEnd();
                FieldIndex = Reader.GetOrdinal("Address");
                if (!Reader.IsDBNull(FieldIndex))
                {
                    ShippingAddress = Reader.GetString(FieldIndex).TrimEnd();
                }
                else
                {
                    ShippingAddress = "";
                }
                FieldIndex = Reader.GetOrdinal("Tel");
                if(!Reader.IsDBNull(FieldIndex))
                {
                    CustomerTel = Reader.GetString(FieldIndex).TrimEnd();
                }
                else
                {
                    CustomerTel = "";
                }
                // A non-empty Mobile is appended to Tel: Tel "02-111" with Mobile "081" gives
                // "02-111, 081", while an empty Tel gives just "081".
                FieldIndex = Reader.GetOrdinal("Mobile");
                if (!Reader.IsDBNull(FieldIndex))
                {
                    strMobile = Reader.GetString(FieldIndex).TrimEnd();
                    if (strMobile != "")
                    {
                        if (CustomerTel != "") { CustomerTel = CustomerTel + ", "; }
                        CustomerTel = CustomerTel + strMobile;
                    }
                }
                else
                {
                    strMobile = "";
                }
            }
            // The reader is closed before the same command runs a second query, since a connection
            // serves one open reader at a time unless MARS is enabled.
            Reader.Close();
            //
            if(ShippingAddressID>0)
            {
                // The shipping row must match both the ID and the same customer number.
                Cmd.CommandText = "SELECT RTRIM(CustomerShippingAddress.Name) AS 'Name',RTRIM(CustomerShippingAddress.ShippingAddress) AS 'ShippingAddress',RTRIM(CustomerShippingAddress.Mobile) AS 'Mobile' FROM CustomerShippingAddress WHERE CustomerShippingAddress.CustomerNumber = " + CustomerNumberIn.ToString() + " AND CustomerShippingAddress.ID = " + ShippingAddressID.ToString();
                Reader = Cmd.ExecuteReader();
                if (Reader.Read())
                {
                    // Each shipping field overrides only when it is non-empty after trimming; an
                    // empty shipping name keeps the customer's name.
                    FieldIndex = Reader.GetOrdinal("Name");
                    TempString = Reader.IsDBNull(FieldIndex) ? "" : Reader.GetString(FieldIndex).TrimEnd();
                    if (TempString != "")
                    {
                        CustomerName = TempString;
                    }
                    FieldIndex = Reader.GetOrdinal("ShippingAddress");
                    if (!Reader.IsDBNull(FieldIndex))
                    {
                        TempString = Reader.GetString(FieldIndex).TrimEnd();
                        if (TempString != "")
                        {
                            ShippingAddress = TempString;
                        }
                    }
                    FieldIndex = Reader.GetOrdinal("Mobile");
                    if (!Reader.IsDBNull(FieldIndex))
                    {
                        // A non-empty shipping Mobile replaces the whole combined Tel/Mobile text,
                        // e.g. "02-111, 081" becomes "089".
                        TempString = Reader.GetString(FieldIndex).TrimEnd();
                        if (TempString != "")
                        {
                            CustomerTel = TempString;
                        }
                    }
                }
                Reader.Close();
            }
            //
            Conn.Close();
            this.Cursor = Cursors.Default;
        }
        private void cbDelivery_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                tbComment.Focus();
            }
        }
        /// <summary>
        /// Moving a column saves the Sell grid layout at once, so the file always holds the latest
        /// arrangement.
        /// </summary>
        private void dtGSell_ColumnMoved(object sender, ColumnActionEventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutSellFileName,dtGSell);
        }

        /// <summary>
        /// A sort change also saves the layout to the same file.
        /// </summary>
        private void dtGSell_SortKeysChanged(object sender, EventArgs e)
        {
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutSellFileName, dtGSell);
        }
        /// <summary>
        /// Applies the saved layout, then falls back to a default layout when the grid's column
        /// count differs from the Sell table's, for example after the table gains a column.
        /// </summary>
        void LoadGridLayoutSellFromFile()
        {
            //Load
            myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutSellFileName, dtGSell);
            //Check
            if(! (dtGSell.RootTable.Columns.Count == SellDataSet.Tables["Sell"].Columns.Count) )
            {
                // The outdated layout file is deleted before ResetLayoutSell writes a fresh one.
                if (System.IO.File.Exists (myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutSellFileName))
                {
                    System.IO.File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutSellFileName);
                }
                ResetLayoutSell();
            }
        }
        /// <summary>
        /// RetrieveStructure rebuilds the columns from the data source; formats, captions, hidden
        /// columns and widths are then applied in turn, and the result is saved so the next load
        /// matches the table.
        /// </summary>
        void ResetLayoutSell ()
        {
            dtGSell.RetrieveStructure();
            ChangeGridFormatdtGSell();
            ChangeColumnCaptiondtGSell();
            HideGridColumndtGSell();
            dtGSell.AutoSizeColumns();
            myClass.SaveJanusGridLayoutToFile(m_strGridLayoutSellFileName, dtGSell);
        }
        /// <summary>
        /// Acts only while the Sell grid has focus, matching the menu item's visibility set in
        /// ctMenuStrip_Opening.
        /// </summary>
        private void cbResetLayoutToDefault_Click(object sender, EventArgs e)
        {
            if (dtGSell.Focused)
            {
                ResetLayoutSell();
            }
        }
        private void tbProductCode_Enter(object sender, EventArgs e)
        {
            tbProductCode.SelectAll();
        }
        /// <summary>
        /// Characters rejected by myClass.CheckString are swallowed; Enter still moves focus on to
        /// the product barcode box.
        /// </summary>
        private void tbProductCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbProductBarcode.Focus();
            }
        }
        private void tbCustomerCode_Enter(object sender, EventArgs e)
        {
            tbCustomerCode.SelectAll();
        }
        /// <summary>
        /// Same filter as the product code box; Enter moves to the customer barcode box.
        /// </summary>
        private void tbCustomerCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbCustomerBarcode.Focus();
            }
        }
        /// <summary>
        /// From company, Enter goes to the start date when it is enabled, otherwise to the
        /// sell-number box on the ConditionSell1 tab.
        /// </summary>
        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (dpStartDate.Enabled)
                {
                    dpStartDate.Focus();
                }
                else
                {
                    tabControl1.SelectedTab = ConditionSell1;
                    tbSellNumber.Focus();
                }
            }
        }
        /// <summary>
        /// The reset-layout item is shown only when the menu opens while the Sell grid has focus.
        /// </summary>
        private void ctMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (dtGSell.Focused)
            {
                cbResetLayoutToDefault.Visible = true;
            }
            else
            {
                cbResetLayoutToDefault.Visible = false;
            }
        }
        /// <summary>
        /// The tab caption shows whether the bill has any mobile package rows.
        /// </summary>
        private void dtGSellPMTMPackage_RowCountChanged(object sender, EventArgs e)
        {
            if (dtGSellPMTMPackage.RowCount > 0)
            {
                tabPagePMTMPackage.Text = "มีแพ็กเกจมือถือ";
            }
            else
            {
                tabPagePMTMPackage.Text = "ไม่มีแพ็กเกจมือถือ";
            }
        }
        private void tbProductBarcode_Enter(object sender, EventArgs e)
        {
            tbProductBarcode.SelectAll();
        }
        /// <summary>
        /// Enter moves from barcode to product group, continuing the chain product code, barcode,
        /// group, brand.
        /// </summary>
        private void tbProductBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                cbProductGroup.Focus();
            }
        }
        private void tbCustomerBarcode_Enter(object sender, EventArgs e)
        {
            tbCustomerBarcode.SelectAll();
        }
        /// <summary>
        /// Enter moves from customer barcode to the customer phone box.
        /// </summary>
        private void tbCustomerBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tbCustomerTel.Focus();
            }
        }
        /// <summary>
        /// Sets or clears approval on every selected bill after the fApprove dialog returns OK:
        /// Approve = 1 when rbApprove is checked, otherwise Approve = NULL. Only bills whose Status
        /// is null are changed, both in the database and in the local table.
        /// </summary>
        private void btApprove_Click(object sender, EventArgs e)
        {
            //Check
            if (dtGSell.SelectedItems.Count > 0)
            {
                fApprove f = new fApprove();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    //Connection And Variable
                    SqlConnection Conn = new SqlConnection(myClass.ConnectionString);
                    SqlCommand Cmd = Conn.CreateCommand();
                    SqlTransaction Trans = null;
                    //
                    bool bApprove = false;
                    bool bComplete = true;
                    string strError = "";
                    long BranchNumber=0;
                    long SellNumber=0;
                    //
                    this.Cursor = Cursors.WaitCursor;
                    //
                    if (f.rbApprove.Checked)
                    {
                        bApprove = true;
                    }
                    //OpenConnection
                    if (bComplete)
                    {
                        // A failure to open is stored in strError and skips all later database
                        // steps.
                        try
                        {
                            Conn.Open();
                        }
                        catch (Exception ex)
                        {
                            bComplete = false;
                            strError = ex.Message;
                        }
                    }
                    //ProcessSQL
                    if (bComplete)
                    {
                        try
                        {
                            //Begin Transactions
                            Trans = Conn.BeginTransaction();
                            //Assign transaction object for a pending local transaction
                            Cmd.Transaction = Trans;
                            //
                            for (int i = dtGSell.SelectedItems.Count - 1; i >= 0; i--)
                            {
                                // Each bill is identified by BranchNumber plus SellNumber read
                                // from the grid row.
                                BranchNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["BranchNumber"].Value);
                                SellNumber = Convert.ToInt32(dtGSell.GetRow(dtGSell.SelectedItems[i].Position).Cells["SellNumber"].Value);
                                Cmd.CommandText = "UPDATE Sell SET ";
                                if (bApprove)
                                {
                                    Cmd.CommandText = Cmd.CommandText + "Approve = 1 ";
                                }
                                else
                                {
                                    Cmd.CommandText = Cmd.CommandText + "Approve = NULL ";
                                }
                                // Branch 1, sell 25 with approval gives "UPDATE Sell SET Approve =
                                // 1 WHERE  BranchNumber =  1 AND SellNumber = 25 AND Status IS
                                // NULL".
                                Cmd.CommandText = Cmd.CommandText + "WHERE  BranchNumber =  " + BranchNumber.ToString() + " AND SellNumber = " + SellNumber.ToString() + " AND Status IS NULL";
                                Cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception ex2)
                        {
                            // Any failed update stops the loop and leaves the transaction
                            // uncommitted; closing the connection below discards its updates, so
                            // no bill is changed.
                            bComplete = false;
                            strError = ex2.Message;
                        }
                    }
                    //Commit / RoleBack
                    if (bComplete)
                    {
                        //Commit
                        Trans.Commit();
                        Trans = null;
                        //Change Value Datatable
                        for (int i = dtGSell.SelectedItems.Count - 1; i >= 0; i--)
                        {
                            // The same Status-is-null rule as the SQL is applied, so local rows
                            // match the database; un-approval stores false locally where the
                            // database gets NULL.
                            if (SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex].IsNull("Status"))
                            {
                                SellDataSet.Tables["Sell"].Rows[dtGSell.GetRow(dtGSell.SelectedItems[i].Position).RowIndex]["Approve"] = bApprove;
                            }
                        }
                        // The values already match the database, so AcceptChanges stops these rows
                        // from counting as pending edits.
                        SellDataSet.Tables["Sell"].AcceptChanges();
                    }
                    //CloseConnection
                    Conn.Close();
                    // The cursor is restored on both the success and failure paths before any
                    // message appears.
                    this.Cursor = Cursors.Default;
                    //Save Complete
                    if (bComplete)
                    {
                        if (bApprove)
                        {
                            MessageBox.Show("อนุมัติ เอกสารเสร็จเรียบร้อยแล้ว", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show("เปลี่ยนสถานะ Approve เอกสารให้เป็น ยังไม่อนุมัติ เสร็จเรียบร้อยแล้ว", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        MessageBox.Show(strError, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Warning);//แสดงข้อความแจ้งข้อผิดพลาด  
                    }
                }
            }
            else
            {
                MessageBox.Show("กรุณาเลือกรายการที่ต้องการ อนุมัติ ก่อนกดปุ่ม Approve", "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Turns a pay-type bit mask into comma-separated Thai names in bit order from 1 to 256.
        /// For example, 5 (1 + 4) gives cash then transfer, 0 gives an empty string, and bits above
        /// 256 are ignored.
        /// </summary>
        public string GetSellPayTypeString(int PayTypeIn)
        {
            string strReturn = "";
            string Cash     = "เงินสด";
            string Cheque   = "เช็ค";
            string Transfer = "โอน";
            string Credit    = "บัตรเครดิต";
            string Installment = "ผ่อน";
            string CreditNote = "ลดหนี้";
            string DeductTax = "หัก ณ ที่จ่าย";
            string CashCard = "บัตรเงินสด";
            string DeductAdvance = "หักจากเงินที่ชำระไว้ล่วงหน้า";
            if ((PayTypeIn & 1) == 1) { strReturn = Cash; }
            if ((PayTypeIn & 2) == 2) { if (strReturn != "") { strReturn += ","; } strReturn += Cheque; }
            if ((PayTypeIn & 4) == 4) { if (strReturn != "") { strReturn += ","; } strReturn += Transfer; }
            if ((PayTypeIn & 8) == 8) { if (strReturn != "") { strReturn += ","; } strReturn += Credit; }
            if ((PayTypeIn & 16) == 16) { if (strReturn != "") { strReturn += ","; } strReturn += Installment; }
            if ((PayTypeIn & 32) == 32) { if (strReturn != "") { strReturn += ","; } strReturn += CreditNote; }
            if ((PayTypeIn & 64) == 64) { if (strReturn != "") { strReturn += ","; } strReturn += DeductTax; }
            if ((PayTypeIn & 128) == 128) { if (strReturn != "") { strReturn += ","; } strReturn += CashCard; }
            if ((PayTypeIn & 256) == 256) { if (strReturn != "") { strReturn += ","; } strReturn += DeductAdvance; }
            return strReturn;
        }
        private void tbServiceName_Enter(object sender, EventArgs e)
        {
            tbServiceName.SelectAll();
        }
        /// <summary>
        /// After the filter check, Enter switches to the officer/branch tab and focuses the officer
        /// box.
        /// </summary>
        private void tbServiceName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!myClass.CheckString(e.KeyChar))
            {
                e.Handled = true;
            }
            if (e.KeyChar == 13)
            {
                tabControl1.SelectedTab = ConditionOfficerBranch;
                cbOfficer.Focus();
            }
        }
        /// <summary>
        /// Runs only while m_bDocbProductGroupSelectedIndexChanged is true. It reloads the brand
        /// list for the chosen group and keeps the previous brand when it still exists in the list.
        /// </summary>
        private void cbProductGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDocbProductGroupSelectedIndexChanged)
            {
                long lProductGroup = 0;
                long lBrand = 0;
                DataRow NewRow = null;
                DataRow[] BrandRow = null;
                this.Cursor = Cursors.WaitCursor;
                lProductGroup = Convert.ToInt32(cbProductGroup.SelectedValue);
                // The current brand is read before the brand table is refilled, since the refill
                // can change cbBrand's selection.
                lBrand = Convert.ToInt32(cbBrand.SelectedValue);
                // Only when the brand table is refilled is a row with ID 0 and the name tBrandName
                // put at the top of the list.
                if (myClass.GetRelationsBrandAndProductGroup(lProductGroup, BrandDataSet.Tables["Brand"]))
                {
                    NewRow = BrandDataSet.Tables["Brand"].NewRow();
                    NewRow["ID"] = 0;
                    NewRow["Name"] = tBrandName;
                    BrandDataSet.Tables["Brand"].Rows.InsertAt(NewRow, 0);

                    // For example, brand 7 missing from the new group's list falls back to ID 0,
                    // the top row.
                    BrandRow = BrandDataSet.Tables["Brand"].Select("ID = " + lBrand.ToString());
                    if (BrandRow.Length > 0)
                    {
                        cbBrand.SelectedValue = (int)lBrand;
                    }
                    else
                    {
                        cbBrand.SelectedValue = 0;
                    }
                }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Shows the extra-text panel only when exactly one product line of Type 0 or 2 is selected
        /// and SellAddText has a row for its Item, using the first row found. The text is cleared
        /// first, so dtGProduct_SelectionChanged sees "" in every other case.
        /// </summary>
        void ShowAddText()
        {
            tbAddText.Text = "";
            if (dtGProduct.SelectedItems.Count == 1)
            {
                long lType = 0;
                long lItem = 0;
                DataRow[] FindRow = null;
                lType = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Type"].Value);
                if (lType == 0 || lType == 2)
                {
                    lItem = Convert.ToInt32(dtGProduct.GetRow(dtGProduct.Row).Cells["Item"].Value);
                    FindRow = SellAddTextDataSet.Tables["SellAddText"].Select("Item = " + lItem.ToString());
                    if (FindRow.Length != 0)
                    {
                        tbAddText.Text = Convert.ToString(FindRow[0]["AddText"]).TrimEnd();
                        pnAddText.Visible = true;
                    }
                    else
                    {
                        pnAddText.Visible = false;
                    }
                }
                else
                {
                    pnAddText.Visible = false;
                }
            }
            else
            {
                pnAddText.Visible = false;
            }
        }

        /// <summary>
        /// Asks for confirmation with Yes as the default button (Button1) before handing over to
        /// btPrintGatePassClick.
        /// </summary>
        private void btPrintGatePass_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("คุณต้องการพิมพ์บัตรผ่านประตู ของใบขายใบนี้ใช้หรือไม่ ?\n\nบัตรผ่านประตู จะพิมพ์ออกทาง Default Printer.",
                "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                btPrintGatePassClick();
            }
        }
        #endregion
    }
}
