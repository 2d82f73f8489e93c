/*
 * Runs the supplier credit note search for this form, then fills the main grid and refreshes the
 * detail views. SearchClick turns each filled search field into a condition on CNSupplier and
 * fills the CNSupplier table of CNSupplierDataSet. Typed text goes in as SQL parameters, while
 * combo-box indexes go in as inline integers. It then totals the notes and loads the details of
 * the current row. The m_bOnSelectAllRows flag links it to the grid's selection handler, and the
 * other methods set captions, formats and visibility for the note, payment, serial number and
 * expiry grids.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ZenviTra
{
    public partial class fCNSupplierDetail : System.Windows.Forms.Form
    {
        private void btSearch_Click(object sender, System.EventArgs e)
        {
            SearchClick();
        }

        /// <summary>
        /// Lists the supplier credit notes that match the search fields (as fBuyDetail does for
        /// buy bills): date range on the note date, branch, ID, doc number, bill number, supplier,
        /// product, serial number, return type, return status, approve and status.
        /// </summary>
        private void SearchClick()
        {
            // Parameters are added to this command as each condition is appended. The connection
            // opens only inside the try below and is closed after the try/catch on both the
            // success and the error path.
            SqlConnection myConnection = new SqlConnection(myClass.ConnectionString);
            SqlCommand mySelectCommand = myConnection.CreateCommand();
            SqlDataAdapter mySqlDataAdapter;
            string sCondition = "";
            // Holds the total of TotalPrice over returned rows whose Status is null. It stays 0
            // when nothing matches or when Fill throws.
            decimal dSumTotalPrice = 0;

            this.Cursor = Cursors.WaitCursor;
            // While this flag is true, dtGCNSupplier_SelectionChanged skips its detail loads, so
            // refilling the grid does not query details on each change. It is cleared near the
            // end, before the details are loaded explicitly.
            m_bOnSelectAllRows = true;
            // Keeps the range that was actually searched, apart from the pickers, which the user
            // may change after the search.
            dtSearchStartDate = dpStartDate.Value;
            dtSearchEndDate = dpEndDate.Value;
            // Empties the detail views first, so a search that returns no rows leaves no detail
            // from a previously selected note.
            ClearViewData();

            // Only the month, day and year of each picker are used, and their time of day is
            // ignored. The range is widened to whole days in a month-day-year literal. For
            // example, pickers on day 5 and day 7 of month 3 give DateTime>='3-5-YYYY 00:00:00.00'
            // AND DateTime<='3-7-YYYY 23:59:59.99'.
            sCondition = "(CNSupplier.DateTime>='" + dpStartDate.Value.Month.ToString() + "-" + dpStartDate.Value.Day.ToString() + "-" + dpStartDate.Value.Year.ToString() + " 00:00:00.00' AND CNSupplier.DateTime<='" + dpEndDate.Value.Month.ToString() + "-" + dpEndDate.Value.Day.ToString() + "-" + dpEndDate.Value.Year.ToString() + " 23:59:59.99')";
            // Index 0 adds no branch filter. Any other index filters on the selected value
            // converted to int.
            if (cbBranchName.SelectedIndex > 0)
            {
                sCondition += " AND CNSupplier.BranchNumber = @BranchNumber";
                mySelectCommand.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(cbBranchName.SelectedValue));
            }
            // Blank and "0" both mean no ID filter. Text that ToInt cannot parse, such as "abc",
            // becomes 0 and so filters on ID = 0.
            if (tbID.Text.Trim() != "" && tbID.Text.Trim() != "0")
            {
                sCondition += " AND CNSupplier.ID = @ID";
                mySelectCommand.Parameters.AddWithValue("@ID", ToInt(tbID.Text));
            }
            // The rule for ID applies here too: blank or "0" skips the filter, and unparsable text
            // filters on DocNumber = 0.
            if (tbDocNumber.Text.Trim() != "" && tbDocNumber.Text.Trim() != "0")
            {
                sCondition += " AND CNSupplier.DocNumber = @DocNumber";
                mySelectCommand.Parameters.AddWithValue("@DocNumber", ToInt(tbDocNumber.Text));
            }
            // This is a substring match built by putting % wildcards around the parameter. The
            // text is not trimmed, so spaces are part of the pattern, and any % or _ the user
            // types also acts as a wildcard.
            if (tbBillNumber.Text != "")
            {
                sCondition += " AND CNSupplier.BillNumber LIKE N'%' + @BillNumber + N'%'";
                mySelectCommand.Parameters.AddWithValue("@BillNumber", tbBillNumber.Text);
            }
            // The supplier name comes from the left-joined Supplier table. A note with no matching
            // supplier row has a null name, so it drops out whenever this filter is used.
            if (tbSupplierName.Text != "")
            {
                sCondition += " AND Supplier.Name LIKE N'%' + @SupplierName + N'%'";
                mySelectCommand.Parameters.AddWithValue("@SupplierName", tbSupplierName.Text);
            }
            if (tbProductName.Text != "")
            {
                // A note is kept when any of its detail lines, matched on both BranchNumber and
                // ID, has a product name containing the text. EXISTS keeps one row per note, where
                // a join would repeat the note for each matching line.
                sCondition += " AND EXISTS (SELECT CNSupplierD.ID FROM CNSupplierD LEFT OUTER JOIN Product ON CNSupplierD.PN = Product.PN"
                    + " WHERE CNSupplierD.BranchNumber = CNSupplier.BranchNumber AND CNSupplierD.ID = CNSupplier.ID AND Product.Name LIKE N'%' + @ProductName + N'%')";
                mySelectCommand.Parameters.AddWithValue("@ProductName", tbProductName.Text);
            }
            if (tbSerialNumber.Text != "")
            {
                // Works like the product filter, but against the note's serial number rows, with a
                // substring match on SN.
                sCondition += " AND EXISTS (SELECT CNSupplierSN.ID FROM CNSupplierSN"
                    + " WHERE CNSupplierSN.BranchNumber = CNSupplier.BranchNumber AND CNSupplierSN.ID = CNSupplier.ID AND CNSupplierSN.SN LIKE N'%' + @SN + N'%')";
                mySelectCommand.Parameters.AddWithValue("@SN", tbSerialNumber.Text);
            }
            // index 0 = any; 1 = refund in cash (ReturnType 0); 2 = kept to offset buy bills (ReturnType 1)
            if (cbReturnType.SelectedIndex > 0)
            {
                // The index minus one is the stored value, so index 2 gives ReturnType = 1. It is
                // an integer built from the index, so it is written straight into the condition.
                sCondition += " AND CNSupplier.ReturnType = " + (cbReturnType.SelectedIndex - 1).ToString();
            }
            // index 0 = any; 1 = not fully returned; 2 = fully returned
            if (cbReturnStatus.SelectedIndex > 0)
            {
                // The same offset applies: index 1 gives ReturnFinish = 0 and index 2 gives
                // ReturnFinish = 1.
                sCondition += " AND CNSupplier.ReturnFinish = " + (cbReturnStatus.SelectedIndex - 1).ToString();
            }
            // Approve is tested only as null or 1, matching the SELECT below, which shows null as
            // false and anything else as true. Index 0, or any index other than 1 and 2, adds no
            // filter.
            if (cbApprove.SelectedIndex == 1)
            {
                sCondition += " AND CNSupplier.Approve IS NULL";
            }
            else if (cbApprove.SelectedIndex == 2)
            {
                sCondition += " AND CNSupplier.Approve = 1";
            }
            // Status has the same two tests. The total below counts only the rows this filter
            // would keep at index 1.
            if (cbStatus.SelectedIndex == 1)
            {
                sCondition += " AND CNSupplier.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                sCondition += " AND CNSupplier.Status = 1";
            }

            // Every join is a left outer join, so a note whose supplier, branch, officers or buy
            // bill has no row still appears, with null names. Buy is matched on both BuyNumber and
            // BranchNumber. RemainMoney is TotalPrice minus ReturnMoney, so 1,000 with 400 already
            // used gives 600. The aliases here are the column keys that the caption and hide
            // methods look up.
            mySelectCommand.CommandText = "SELECT "
                + "CAST(CASE WHEN CNSupplier.Approve IS NULL THEN 0 ELSE 1 END AS BIT) AS 'Approve',"
                + "CAST (CNSupplier.ReferType AS BIT) AS 'ReferType',"
                + "CNSupplier.BranchNumber,"
                + "RTRIM(Branch.BranchName) AS 'BranchName',"
                + "CNSupplier.ID,"
                + "CNSupplier.DocNumber,"
                + "CNSupplier.EditCount,"
                + "CNSupplier.SupplierNumber,"
                + "RTRIM(Supplier.Name) AS 'SupplierName',"
                + "RTRIM(CNSupplier.BillNumber) AS 'BillNumber',"
                + "CNSupplier.CNType,"
                + "CNSupplier.PriceBV,"
                + "CNSupplier.TotalPrice,"
                + "CNSupplier.DateTime,"
                + "CNSupplier.ReturnType,"
                + "CNSupplier.ReturnMoney,"
                + "(CNSupplier.TotalPrice - CNSupplier.ReturnMoney) AS 'RemainMoney',"
                + "CAST (CNSupplier.ReturnFinish AS BIT) AS 'ReturnFinish',"
                + "CNSupplier.OldPrice,"
                + "CNSupplier.NewPrice,"
                + "CNSupplier.VatType,"
                + "CNSupplier.PercentVat,"
                + "CNSupplier.BuyNumber,"
                + "Buy.DocNumber AS 'BuyDocNumber',"
                + "RTRIM(Buy.BillNumber) AS 'BuyBillNumber',"
                + "RTRIM(CNSupplier.Comment) AS 'Comment',"
                + "CNSupplier.Status,"
                + "RTRIM(COff.Name) AS 'COName',"
                + "CNSupplier.CTime,"
                + "RTRIM(UOff.Name) AS 'UOName',"
                + "CNSupplier.UTime "
                + "FROM CNSupplier "
                + "LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber "
                + "LEFT OUTER JOIN Branch ON CNSupplier.BranchNumber = Branch.BranchNumber "
                + "LEFT OUTER JOIN Officer COff ON CNSupplier.CONumber = COff.OfficerNumber "
                + "LEFT OUTER JOIN Officer UOff ON CNSupplier.UONumber = UOff.OfficerNumber "
                + "LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber "
                + " AND CNSupplier.BranchNumber = Buy.BranchNumber "
                + "WHERE " + sCondition
                + " ORDER BY CNSupplier.DateTime ASC, CNSupplier.ID ASC";
            try
            {
                myConnection.Open();
                mySqlDataAdapter = new SqlDataAdapter(mySelectCommand);
                // Fill adds to the rows already in the table, so without this clear each search
                // would pile onto the previous results.
                CNSupplierDataSet.Tables["CNSupplier"].Rows.Clear();
                mySqlDataAdapter.Fill(CNSupplierDataSet, "CNSupplier");
                mySqlDataAdapter.Dispose();
                // Only rows with a null Status add to the sum. For example, rows of 500 with null
                // Status and 300 with Status 1 give a total of 500.
                foreach (DataRow dr in CNSupplierDataSet.Tables["CNSupplier"].Rows)
                {
                    if (dr.IsNull("Status"))
                    {
                        dSumTotalPrice += Convert.ToDecimal(dr["TotalPrice"]);
                    }
                }
                dtGCNSupplier.AutoSizeColumns();
            }
            catch (Exception myException)
            {
                // After an error, execution continues below, so the labels are still refreshed and
                // the flag and cursor are still reset.
                MessageBox.Show(myException.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            myConnection.Close();

            // The count is taken from the grid's row count rather than from the data table.
            lbNumberItems.Text = dtGCNSupplier.RowCount.ToString() + " รายการ";
            lbSumDetail.Text = "รวมจำนวนเงิน = " + dSumTotalPrice.ToString(myClass.GetDecimalPlacesFormatStringWithComma());
            m_bOnSelectAllRows = false;
            this.Cursor = Cursors.Default;
            // Selection events were suppressed during the fill, so the detail and payment views
            // are loaded here for the current row, and only when at least one row came back.
            if (dtGCNSupplier.RowCount > 0)
            {
                ViewCNSupplierDetail();
                ViewCNSupplierPayD();
            }
        }

        /// <summary>
        /// Returns 0 for text that is blank, non-numeric or outside the int range. For example, "
        /// 12 " gives 12 and "99999999999" gives 0.
        /// </summary>
        private static int ToInt(string s)
        {
            int i;
            return int.TryParse(s.Trim(), out i) ? i : 0;
        }

        private void dtGCNSupplier_SelectionChanged(object sender, System.EventArgs e)
        {
            // While all rows are being selected the detail view is not refreshed on every change.
            if (m_bOnSelectAllRows == false)
            {
                ViewCNSupplierDetail();
                ViewCNSupplierPayD();
            }
        }

        /// <summary>
        /// Resets every detail label and detail table to the empty state used when no note is
        /// selected.
        /// </summary>
        private void ClearViewData()
        {
            lbDetail.Text = "";
            lbProductName.Text = "";
            lbNumberItems2.Text = "0 รายการ";
            lbNumberItems3.Text = "0 รายการ";
            lbNumberItems4.Text = "0 รายการ";
            ProductDataSet.Tables["Product"].Rows.Clear();
            CNSupplierDDataSet.Clear();
            CNSupplierSNDataSet.Clear();
            ExpireDataSet.Clear();
            // These display datasets are checked for null before their tables are cleared, so the
            // method can run before they have been created.
            if (SNShowDataSet != null) SNShowDataSet.Tables["CNSupplierSN"].Rows.Clear();
            if (ExpireShowDataSet != null) ExpireShowDataSet.Tables["Expire"].Rows.Clear();
            // The payment table is cleared only when the dataset already holds it, so the method
            // can run before payment details were first loaded.
            if (CNSupplierPayDDataSet.Tables.Contains("CNSupplierPayD")) CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Rows.Clear();
        }

        /// <summary>
        /// Each key must match an alias in the search SELECT, so renaming an alias there requires
        /// the same change here.
        /// </summary>
        private void ChangeColumnCaptiondtGCNSupplier()
        {
            dtGCNSupplier.RootTable.Columns["Approve"].Caption = "Approve";
            dtGCNSupplier.RootTable.Columns["ReferType"].Caption = "ไม่อ้างอิงใบซื้อ";
            dtGCNSupplier.RootTable.Columns["BranchNumber"].Caption = "สาขา";
            dtGCNSupplier.RootTable.Columns["BranchName"].Caption = "ชื่อสาขา";
            dtGCNSupplier.RootTable.Columns["ID"].Caption = "ID";
            dtGCNSupplier.RootTable.Columns["DocNumber"].Caption = "Doc Number";
            dtGCNSupplier.RootTable.Columns["EditCount"].Caption = "แก้ไขครั้งที่";
            dtGCNSupplier.RootTable.Columns["SupplierNumber"].Caption = "รหัสผู้จำหน่าย";
            dtGCNSupplier.RootTable.Columns["SupplierName"].Caption = "ผู้จำหน่าย";
            dtGCNSupplier.RootTable.Columns["BillNumber"].Caption = "บิลเลขที่";
            dtGCNSupplier.RootTable.Columns["CNType"].Caption = "ประเภท";
            dtGCNSupplier.RootTable.Columns["PriceBV"].Caption = "ราคาก่อน Vat";
            dtGCNSupplier.RootTable.Columns["TotalPrice"].Caption = "จำนวนเงินที่ระบุในใบลดหนี้";
            dtGCNSupplier.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
            dtGCNSupplier.RootTable.Columns["ReturnType"].Caption = "การคืนเงิน";
            dtGCNSupplier.RootTable.Columns["ReturnMoney"].Caption = "จำนวนเงินที่ใชัหักหนี้ไปแล้ว";
            dtGCNSupplier.RootTable.Columns["RemainMoney"].Caption = "จำนวนเงินที่สามารถนำไปหักหนี้ได้";
            dtGCNSupplier.RootTable.Columns["ReturnFinish"].Caption = "ได้รับเงินคืนครบแล้ว";
            dtGCNSupplier.RootTable.Columns["OldPrice"].Caption = "ราคาเดิม";
            dtGCNSupplier.RootTable.Columns["NewPrice"].Caption = "ราคาใหม่";
            dtGCNSupplier.RootTable.Columns["VatType"].Caption = "Vat Type";
            dtGCNSupplier.RootTable.Columns["PercentVat"].Caption = "% Vat";
            dtGCNSupplier.RootTable.Columns["BuyNumber"].Caption = "Buy ID";
            dtGCNSupplier.RootTable.Columns["BuyDocNumber"].Caption = "Buy Doc Number";
            dtGCNSupplier.RootTable.Columns["BuyBillNumber"].Caption = "บิลซื้อเลขที่";
            dtGCNSupplier.RootTable.Columns["Comment"].Caption = "Comment (หมายเหตุ)";
            dtGCNSupplier.RootTable.Columns["COName"].Caption = "ผู้สร้าง";
            dtGCNSupplier.RootTable.Columns["CTime"].Caption = "เวลาสร้าง";
            dtGCNSupplier.RootTable.Columns["UOName"].Caption = "ผู้แก้ไข";
            dtGCNSupplier.RootTable.Columns["UTime"].Caption = "เวลาแก้ไข";
        }

        /// <summary>
        /// These columns stay in the data but are hidden in the grid. Status, for example, still
        /// decides which rows count toward the total.
        /// </summary>
        private void HideGridColumndtGCNSupplier()
        {
            dtGCNSupplier.RootTable.Columns["BranchNumber"].Visible = false;
            dtGCNSupplier.RootTable.Columns["SupplierNumber"].Visible = false;
            dtGCNSupplier.RootTable.Columns["Status"].Visible = false;
            dtGCNSupplier.RootTable.Columns["EditCount"].Visible = false;
        }

        /// <summary>
        /// Sets the grid format by each column's data type. Integer columns get thousands
        /// separators and right alignment, and decimal columns use the application's decimal
        /// format. The column named DateTime shows only the date, and other date columns also show
        /// the time. The CNSupplierPayD table must already exist in the dataset.
        /// </summary>
        private void ChangeGridFormatdtGCNSupplierPayD()
        {
            foreach (DataColumn myVarDataColumn in CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Columns)
            {
                System.Type myVarType = myVarDataColumn.DataType;
                if (myVarType == typeof(short) || myVarType == typeof(int) || myVarType == typeof(long))
                {
                    dtGCNSupplierPayD.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "N0";
                    dtGCNSupplierPayD.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == typeof(decimal))
                {
                    dtGCNSupplierPayD.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGCNSupplierPayD.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == typeof(DateTime))
                {
                    dtGCNSupplierPayD.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = myVarDataColumn.ColumnName == "DateTime" ? "dd MMMM yyyy" : "dd MMMM yyyy (HH:mm:ss)";
                    dtGCNSupplierPayD.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
                }
            }
        }

        /// <summary>
        /// Each key must match a column name in the CNSupplierPayD table.
        /// </summary>
        private void ChangeColumnCaptiondtGCNSupplierPayD()
        {
            dtGCNSupplierPayD.RootTable.Columns["BuyNumber"].Caption = "Buy ID";
            dtGCNSupplierPayD.RootTable.Columns["DocNumber"].Caption = "Doc Number";
            dtGCNSupplierPayD.RootTable.Columns["BillNumber"].Caption = "บิลซื้อเลขที่";
            dtGCNSupplierPayD.RootTable.Columns["DateTime"].Caption = "วันที่เอกสาร";
            dtGCNSupplierPayD.RootTable.Columns["PayMoney"].Caption = "จำนวนเงินที่ใชัหักหนี้";
            dtGCNSupplierPayD.RootTable.Columns["COName"].Caption = "ผู้สร้าง";
            dtGCNSupplierPayD.RootTable.Columns["CTime"].Caption = "เวลาสร้าง";
            dtGCNSupplierPayD.RootTable.Columns["UOName"].Caption = "ผู้แก้ไข";
            dtGCNSupplierPayD.RootTable.Columns["UTime"].Caption = "เวลาแก้ไข";
        }

        private void HideGridColumndtGCNSupplierPayD()
        {
            // Status stays in the payment data but is hidden from view.
            dtGCNSupplierPayD.RootTable.Columns["Status"].Visible = false;
        }

        /// <summary>
        /// Uses the same type-based formatting as the payment grid for integer and decimal columns.
        /// Columns of other types keep the grid's default format.
        /// </summary>
        private void ChangeGridFormatSN()
        {
            foreach (DataColumn myVarDataColumn in SNShowDataSet.Tables["CNSupplierSN"].Columns)
            {
                System.Type myVarType = myVarDataColumn.DataType;
                if (myVarType == typeof(short) || myVarType == typeof(int) || myVarType == typeof(long))
                {
                    dtGSN.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = "N0";
                    dtGSN.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
                else if (myVarType == typeof(decimal))
                {
                    dtGSN.RootTable.Columns[myVarDataColumn.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtGSN.RootTable.Columns[myVarDataColumn.ColumnName].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
                }
            }
        }

        private void SetColumnColorSN()
        {
        }

        /// <summary>
        /// The key columns are always hidden. The color name column is shown only when
        /// myClass.bCanUseProductColorAndSize is true.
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
            dtGSN.RootTable.Columns["ProductColorName"].Caption = "สี";
        }

        /// <summary>
        /// Number uses the application's decimal format, and Expire shows only the date, centered.
        /// </summary>
        private void ChangeGridFormatExpire()
        {
            dtGExpire.RootTable.Columns["Number"].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
            dtGExpire.RootTable.Columns["Number"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            dtGExpire.RootTable.Columns["Expire"].FormatString = "dd MMMM yyyy";
            dtGExpire.RootTable.Columns["Expire"].TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
        }

        private void SetColumnColorExpire()
        {
        }

        /// <summary>
        /// Item and PN are hidden here as in the serial number grid, leaving Number, Expire and
        /// LotNumber as the captioned columns.
        /// </summary>
        private void HideGridColumnExpire()
        {
            dtGExpire.RootTable.Columns["Item"].Visible = false;
            dtGExpire.RootTable.Columns["PN"].Visible = false;
        }

        private void ChangeColumnCaptionExpire()
        {
            dtGExpire.RootTable.Columns["Number"].Caption = "จำนวน";
            dtGExpire.RootTable.Columns["Expire"].Caption = "วันหมดอายุ";
            dtGExpire.RootTable.Columns["LotNumber"].Caption = "Lot Number";
        }
    }
}
