/*
 * Runs the credit note search for the form and prepares the grids that show a chosen note's lines,
 * serial numbers, expiry lots and credit use. SearchClick builds a parameterized WHERE clause from
 * the filter controls and fills CNCustomerDataSet. It then totals the notes that have no Status
 * and loads the detail views for the current row. The m_bOnSelectAllRows flag is shared with the
 * selection handler, which skips its four detail loads while the list is being cleared and
 * refilled. The remaining helpers set formats, captions and visibility on dtGCNCustomer, dtGSN and
 * dtGExpire by column name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    /// <summary>
    /// The search of the customer credit note list, clearing the detail views, and the grid helpers of the credit
    /// note, serial-number and expiry grids (as fSellDetail has them for its own grids).
    /// </summary>
    public partial class fCNCustomerDetail
    {
        private void btSearch_Click(object sender, EventArgs e)
        {
            SearchClick();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads every detail view for the current credit note row. SearchClick calls this
        /// directly once filling ends, because the selection changes raised during the fill were
        /// ignored.
        /// </summary>
        private void dtGCNCustomer_SelectionChanged(object sender, EventArgs e)
        {
            // While SearchClick sets this flag, each row change caused by clearing or filling
            // would otherwise run four detail queries.
            if (!m_bOnSelectAllRows)
            {
                ViewCNCustomerDetail();
                ViewCNCustomerReceiveD();
                ShowSerialNumber();
                ShowExpire();
            }
        }

        /// <summary>
        /// Fills the credit note list from the filters: the branch (0 = every branch), the document date or create time
        /// range (not while a serial number is searched), ID, document number, bill number, customer name, product name
        /// or code, serial number, return type, return status (ReturnFinish), approve and status.
        /// </summary>
        private void SearchClick()
        {
            // The connection is opened only inside the try, and it is closed after the catch
            // whether or not the query succeeded.
            SqlConnection conn = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            string strWhere = "";
            // Index 0 filters and sorts by document date, and any other index uses the create
            // time. The same column drives both the range condition and the ORDER BY.
            string strDate = cbDateType.SelectedIndex == 0 ? "CNCustomer.DateTime" : "CNCustomer.CTime";
            long lNumber = 0;

            // The picker values are recorded even when the date range is disabled and not applied.
            dtSearchStartDate = dpStartDate.Value;
            dtSearchEndDate = dpEndDate.Value;
            // Set before ClearViewData so that the emptying and refilling below do not trigger
            // detail loads.
            m_bOnSelectAllRows = true;
            this.Cursor = Cursors.WaitCursor;
            ClearViewData();

            // A null selection or branch 0 adds no branch condition, so every branch is searched.
            if (cbBranchName.SelectedValue != null && Convert.ToInt64(cbBranchName.SelectedValue) != 0)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.BranchNumber = @BranchNumber");
                cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt64(cbBranchName.SelectedValue));
            }
            if (dpStartDate.Enabled)
            {
                strWhere = AddWhere(strWhere, strDate + " >= @StartDate AND " + strDate + " <= @EndDate");
                cmd.Parameters.AddWithValue("@StartDate", dpStartDate.Value.Date);
                // The end bound covers the whole last day. For an end date of 5 March, adding one
                // day and subtracting 10 ms gives 5 March 23:59:59.990.
                cmd.Parameters.AddWithValue("@EndDate", dpEndDate.Value.Date.AddDays(1).AddMilliseconds(-10));
            }
            // An empty or non-numeric entry fails TryParse and adds no filter, and so does 0.
            // lNumber is reused for the document number below.
            if (long.TryParse(tbID.Text, out lNumber) && lNumber != 0)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.ID = @ID");
                cmd.Parameters.AddWithValue("@ID", lNumber);
            }
            if (long.TryParse(tbDocNumber.Text, out lNumber) && lNumber != 0)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.DocNumber = @DocNumber");
                cmd.Parameters.AddWithValue("@DocNumber", lNumber);
            }
            if (tbBillNumber.Text != "")
            {
                strWhere = AddWhere(strWhere, "CNCustomer.BillNumber LIKE @BillNumber");
                // Wrapping the text in % matches it anywhere in the bill number. Any % or _ the
                // user types still acts as a LIKE wildcard inside the parameter.
                cmd.Parameters.AddWithValue("@BillNumber", "%" + tbBillNumber.Text + "%");
            }
            if (tbCustomerName.Text != "")
            {
                strWhere = AddWhere(strWhere, "Customer.Name LIKE @CustomerName");
                cmd.Parameters.AddWithValue("@CustomerName", "%" + tbCustomerName.Text + "%");
            }
            // Product conditions are gathered separately so they sit inside one EXISTS. When both
            // are given, the name and the code must match on the same line.
            if (tbProductName.Text != "" || tbProductCode.Text != "")
            {
                string strProduct = "";
                if (tbProductName.Text != "")
                {
                    strProduct = AddWhere(strProduct, "Product.Name LIKE @ProductName");
                    cmd.Parameters.AddWithValue("@ProductName", "%" + tbProductName.Text + "%");
                }
                if (tbProductCode.Text != "")
                {
                    strProduct = AddWhere(strProduct, "Product.ProductCode LIKE @ProductCode");
                    cmd.Parameters.AddWithValue("@ProductCode", "%" + tbProductCode.Text + "%");
                }
                // A note matches when at least one of its lines, joined by BranchNumber and ID,
                // has a matching product. It appears once however many lines match.
                strWhere = AddWhere(strWhere, "EXISTS (SELECT CNCustomerD.ID FROM CNCustomerD LEFT OUTER JOIN Product ON Product.PN = CNCustomerD.PN WHERE CNCustomerD.BranchNumber = CNCustomer.BranchNumber AND CNCustomerD.ID = CNCustomer.ID AND " + strProduct + ")");
            }
            // Serial numbers of two characters or fewer are ignored, so this filter applies only
            // from three characters on.
            if (tbSerialNumber.Text.Length > 2)
            {
                strWhere = AddWhere(strWhere, "EXISTS (SELECT CNCustomerSN.ID FROM CNCustomerSN WHERE CNCustomerSN.BranchNumber = CNCustomer.BranchNumber AND CNCustomerSN.ID = CNCustomer.ID AND CNCustomerSN.SN LIKE @SN)");
                cmd.Parameters.AddWithValue("@SN", "%" + tbSerialNumber.Text + "%");
            }
            // index 0 = any, then the ReturnType / ReturnFinish values 0 and 1
            if (cbReturnType.SelectedIndex > 0)
            {
                // The value comes from the list index, not from typed text. For example, index 2
                // gives ReturnType = 1.
                strWhere = AddWhere(strWhere, "CNCustomer.ReturnType = " + (cbReturnType.SelectedIndex - 1).ToString());
            }
            if (cbReturnStatus.SelectedIndex > 0)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.ReturnFinish = " + (cbReturnStatus.SelectedIndex - 1).ToString());
            }
            // Index 0 adds no condition, index 1 keeps notes with a null Approve, and index 2
            // keeps notes with any Approve value.
            if (cbApprove.SelectedIndex == 1)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.Approve IS NULL");
            }
            else if (cbApprove.SelectedIndex == 2)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.Approve IS NOT NULL");
            }
            // Index 1 keeps notes with a null Status, index 2 keeps notes with Status 1, and index
            // 0 keeps all.
            if (cbStatus.SelectedIndex == 1)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.Status IS NULL");
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                strWhere = AddWhere(strWhere, "CNCustomer.Status = 1");
            }

            // LEFT joins keep a note whose customer, branch, officer or sale row is missing, with
            // those names returned as null. Sell is matched on both number and branch. RTRIM
            // strips padding from the text columns.
            cmd.CommandText = "SELECT CAST (CASE WHEN CNCustomer.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',CNCustomer.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName'," +
                "CNCustomer.ID,CNCustomer.DocNumber,CNCustomer.EditCount,CNCustomer.CustomerNumber,RTRIM(Customer.Name) AS 'CustomerName',RTRIM(CNCustomer.BillNumber) AS 'BillNumber'," +
                "CNCustomer.CNType,CNCustomer.PriceBV,CNCustomer.TotalPrice,CNCustomer.DateTime,CNCustomer.ReturnType,CNCustomer.ReturnMoney,CAST(CNCustomer.ReturnFinish AS BIT) AS 'ReturnFinish'," +
                "CNCustomer.OldPrice,CNCustomer.NewPrice,CNCustomer.VatType,CNCustomer.PriceNV,CNCustomer.PriceV,CNCustomer.PercentVat," +
                "CNCustomer.SellNumber,Sell.DocNumber AS 'SellDocNumber',RTRIM(Sell.BillNumber) AS 'SellBillNumber'," +
                "RTRIM(CNCustomer.Comment) AS 'Comment',CNCustomer.Status,RTRIM(COff.Name) AS 'COName',CNCustomer.CTime,RTRIM(UOff.Name) AS 'UOName',CNCustomer.UTime " +
                "FROM CNCustomer " +
                "LEFT OUTER JOIN Customer ON CNCustomer.CustomerNumber = Customer.CustomerNumber " +
                "LEFT OUTER JOIN Branch ON CNCustomer.BranchNumber = Branch.BranchNumber " +
                "LEFT OUTER JOIN Officer COff ON CNCustomer.CONumber = COff.OfficerNumber " +
                "LEFT OUTER JOIN Officer UOff ON CNCustomer.UONumber = UOff.OfficerNumber " +
                "LEFT OUTER JOIN Sell ON CNCustomer.SellNumber = Sell.SellNumber AND CNCustomer.BranchNumber = Sell.BranchNumber " +
                (strWhere != "" ? "WHERE " + strWhere : "") +
                " ORDER BY " + strDate + " ASC";
            try
            {
                conn.Open();
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // Fill appends to the table, so it is cleared first to keep earlier results from
                // piling up.
                CNCustomerDataSet.Clear();
                da.Fill(CNCustomerDataSet, "CNCustomer");
                da.Dispose();
                decimal dSum = 0;
                foreach (DataRow row in CNCustomerDataSet.Tables["CNCustomer"].Rows)
                {
                    // Only notes with a null Status go into the total. For example, totals of 100
                    // (Status null) and 50 (Status 1) give 100.
                    if (row.IsNull("Status"))
                    {
                        dSum += Convert.ToDecimal(row["TotalPrice"]);
                    }
                }
                dtGCNCustomer.AutoSizeColumns();
                // The count is read from the grid after it has been bound to the refilled table.
                lbNumberItems.Text = dtGCNCustomer.RowCount.ToString() + " รายการ";
                lbSumDetail.Text = dSum.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            }
            catch (Exception ex)
            {
                // After an error the count and sum labels keep their old text, but the cursor and
                // flag are still reset below.
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            conn.Close();
            this.Cursor = Cursors.Default;
            m_bOnSelectAllRows = false;
            // With no rows the detail views stay as ClearViewData left them.
            if (dtGCNCustomer.RowCount > 0)
            {
                dtGCNCustomer_SelectionChanged(dtGCNCustomer, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Joins conditions with AND, and the first condition is returned alone. For example, ""
        /// plus "A" gives "A", and "A" plus "B" gives "A AND B".
        /// </summary>
        private static string AddWhere(string strWhere, string strCondition)
        {
            return strWhere == "" ? strCondition : strWhere + " AND " + strCondition;
        }

        /// <summary>Empties the lines, serial numbers, expiry lots and credit-use rows shown for a credit note.</summary>
        private void ClearViewData()
        {
            // ProductDataSet is used without a null check, while the serial-number and expiry sets
            // are checked first.
            ProductDataSet.Tables["Product"].Rows.Clear();
            if (SNShowDataSet != null)
            {
                SNShowDataSet.Tables["CNCustomerSN"].Rows.Clear();
            }
            if (ExpireShowDataSet != null)
            {
                ExpireShowDataSet.Tables["Expire"].Rows.Clear();
            }
            CNCustomerReceiveDDataSet.Tables["CNCustomerReceiveD"].Rows.Clear();
            lbProductName.Text = "";
            // Resets the three detail counters to zero to match the emptied tables.
            lbNumberItems2.Text = "0 รายการ";
            lbNumberItems3.Text = "0 รายการ";
            lbNumberItems4.Text = "0 รายการ";
        }

        /// <summary>
        /// The column names here are the aliases produced by SearchClick's SELECT.
        /// </summary>
        private void ChangeColumnCaptiondtGCNCustomer()
        {
            dtGCNCustomer.RootTable.Columns["Approve"].Caption = "Approve";
            dtGCNCustomer.RootTable.Columns["BranchName"].Caption = "สาขา";
            dtGCNCustomer.RootTable.Columns["ID"].Caption = "ID ใบลดหนี้";
            dtGCNCustomer.RootTable.Columns["DocNumber"].Caption = "เลขที่เอกสาร";
            dtGCNCustomer.RootTable.Columns["CustomerName"].Caption = "Customer Name (ชื่อลูกค้า)";
            dtGCNCustomer.RootTable.Columns["BillNumber"].Caption = "เลขที่ใบกำกับใบลดหนี้";
            dtGCNCustomer.RootTable.Columns["TotalPrice"].Caption = "จำนวนเงินที่ระบุในใบลดหนี้";
            dtGCNCustomer.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
            dtGCNCustomer.RootTable.Columns["ReturnMoney"].Caption = "จำนวนเงินที่ใชัหักหนี้ไปแล้ว";
            dtGCNCustomer.RootTable.Columns["SellDocNumber"].Caption = "เลขที่เอกสารใบขาย";
            dtGCNCustomer.RootTable.Columns["SellBillNumber"].Caption = "เลขที่ใบกำกับขาย";
            dtGCNCustomer.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            dtGCNCustomer.RootTable.Columns["COName"].Caption = "Create Officer";
            dtGCNCustomer.RootTable.Columns["CTime"].Caption = "Create Time";
            dtGCNCustomer.RootTable.Columns["UOName"].Caption = "Update Officer";
            dtGCNCustomer.RootTable.Columns["UTime"].Caption = "Update Time";
        }

        /// <summary>The keys that the detail queries and the edit read stay in the table but not on screen.</summary>
        private void HideGridColumndtGCNCustomer()
        {
            dtGCNCustomer.RootTable.Columns["BranchNumber"].Visible = false;
            dtGCNCustomer.RootTable.Columns["CustomerNumber"].Visible = false;
            dtGCNCustomer.RootTable.Columns["SellNumber"].Visible = false;
            dtGCNCustomer.RootTable.Columns["EditCount"].Visible = false;
        }

        /// <summary>
        /// Looks up a grid column for each column of the serial-number table. Integer columns get
        /// thousands separators and right alignment, and other types keep the grid defaults.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            foreach (DataColumn column in SNShowDataSet.Tables["CNCustomerSN"].Columns)
            {
                Type iType = column.DataType;
                if (iType == typeof(short) || iType == typeof(int) || iType == typeof(long))
                {
                    dtGSN.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
            }
        }

        private void SetColumnColorSN()
        {
        }

        /// <summary>
        /// ProductColorName stays visible only when the color and size feature is enabled.
        /// </summary>
        private void HideGridColumnSN()
        {
            dtGSN.RootTable.Columns["Item"].Visible = false;
            dtGSN.RootTable.Columns["PN"].Visible = false;
            dtGSN.RootTable.Columns["ProductColorID"].Visible = false;
            if (!myClass.bCanUseProductColorAndSize)
            {
                dtGSN.RootTable.Columns["ProductColorName"].Visible = false;
            }
        }

        private void ChangeColumnCaptionSN()
        {
            dtGSN.RootTable.Columns["SN"].Caption = "Serial Number";
            dtGSN.RootTable.Columns["ProductColorName"].Caption = "Color";
        }

        /// <summary>
        /// Walks the columns of the ExpireDataSet table and formats the dtGExpire column of the
        /// same name. Integers and decimals are right-aligned, and dates show day/month/year
        /// centered.
        /// </summary>
        private void ChangeGridFormatExpire()
        {
            foreach (DataColumn column in ExpireDataSet.Tables["Expire"].Columns)
            {
                Type iType = column.DataType;
                if (iType == typeof(short) || iType == typeof(int) || iType == typeof(long))
                {
                    dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "N0";
                    dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == typeof(decimal))
                {
                    dtGExpire.RootTable.Columns[column.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (iType == typeof(DateTime))
                {
                    dtGExpire.RootTable.Columns[column.ColumnName].FormatString = "dd / MM / yyyy";
                    dtGExpire.RootTable.Columns[column.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        private void SetColumnColorExpire()
        {
        }

        /// <summary>
        /// Item and PN stay in the table but are hidden from view.
        /// </summary>
        private void HideGridColumnExpire()
        {
            dtGExpire.RootTable.Columns["Item"].Visible = false;
            dtGExpire.RootTable.Columns["PN"].Visible = false;
        }

        /// <summary>
        /// The captions are set on the Expire, LotNumber and Number columns by name.
        /// </summary>
        private void ChangeColumnCaptionExpire()
        {
            dtGExpire.RootTable.Columns["Expire"].Caption = "Expire";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "LotNumber";
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
        }
    }
}
