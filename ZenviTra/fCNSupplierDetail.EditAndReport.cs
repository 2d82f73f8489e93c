/*
 * Lets the user edit, copy, select, view and print supplier credit notes from the list grid on
 * this form. EditClick checks the one selected row, asks for confirmation and reads the full note
 * from CNSupplier. It then deletes the note, reopens its data in an fCNSupplier dialog and reloads
 * the list through SearchClick. ViewCNSupplierPayD fills CNSupplierPayDDataSet for the grid's
 * current row and binds it to dtGCNSupplierPayD, whose FormattingRow handler colors cancelled
 * rows. btPrintReport_Click rebuilds the Report table from every listed note, one header row plus
 * its item rows, and prints it through PD_PrintPage9x11, while copy and select-all act on
 * whichever of the four grids has focus.
 */
namespace ZenviTra
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;

    public partial class fCNSupplierDetail : Form
    {
        /// <summary>
        /// Loads one credit note from the selected row and the database, deletes it, then reopens
        /// it in fCNSupplier in edit mode (m_iMode = 1) with the same ID and EditCount raised by
        /// one. Every failure sets bSubmit to false and, where useful, a message in strMessage that is shown
        /// once at the end.
        /// </summary>
        private void EditClick()
        {
            // These locals keep their starting values if the query below returns no row, and are
            // then passed to fCNSupplier as they are.
            int iVatType = 0;
            long lCNSupplierID = 0L;
            long lBranchNumber = 0L;
            long lSupplierNumber = 0L;
            decimal dPercentVat = 0M;
            string sBillNumber = "";
            DateTime dtDate = DateTime.Now;
            string sSupplierName = "";
            long lDocNumber = 0L;
            long lEditCount = 0L;
            long lCreateONumber = 0L;
            DateTime dtCreateTime = DateTime.Now;
            int ordinal = 0;
            string sComment = "";
            long lBuyNumber = 0L;
            long lBuyDocNumber = 0L;
            string sReasonOrBuyBillNumber = "";
            DateTime dtBuyDate = DateTime.Now;
            long lCNType = 0L;
            decimal dOldPrice = 0M;
            long lReturnType = 0L;
            bool bSubmit = true;
            string strMessage = "";
            long referType = 0L;
            // The edit works on exactly one note, so zero or several selected rows stop it here
            // with a message.
            if (bSubmit && (this.dtGCNSupplier.SelectedItems.Count != 1))
            {
                bSubmit = false;
                strMessage = "กรุณาเลือกรายการที่ต้องการ แก้ไข เพียง 1 รายการ ก่อนกดปุ่ม Edit (แก้ไข)";
            }
            if (bSubmit)
            {
                // All grid values come from the first and only selected row, found through its
                // Position; each Convert.ToInt32 result is widened to long.
                lBranchNumber = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["BranchNumber"].Value);
                lCNSupplierID = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["ID"].Value);
                lDocNumber = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["DocNumber"].Value);
                lEditCount = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["EditCount"].Value);
                sSupplierName = Convert.ToString(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["SupplierName"].Value).TrimEnd();
                sBillNumber = Convert.ToString(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["BillNumber"].Value).TrimEnd();
                // CTime from the grid is passed on as m_dtCreateTime, so the reopened note keeps
                // its original creation time.
                dtCreateTime = Convert.ToDateTime(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.SelectedItems[0].Position).Cells["CTime"].Value);
                // Notes of another branch can't be edited from this session; for example, a row
                // with BranchNumber 2 while myClass.BranchNumber is 1 stops here with a message
                // naming ID, DocNumber, supplier and invoice.
                if (lBranchNumber != this.myClass.BranchNumber)
                {
                    bSubmit = false;
                    strMessage = "ไม่สามารถแก้ไขรายการ ID = " + lCNSupplierID.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nผู้จำหน่าย = " + sSupplierName + "\nInvoice No = " + sBillNumber + " เพราะว่าเป็นใบลดหนี้ของสาขาอื่น !";
                }
            }
            // CheckCanDelete returns its reason through the out parameter, and that reason is
            // appended to the message after the fixed text.
            if (bSubmit && !this.CheckCanDelete(lBranchNumber, lCNSupplierID, out sReasonOrBuyBillNumber))
            {
                bSubmit = false;
                strMessage = "ไม่สามารถแก้ไขรายการ\nID = " + lCNSupplierID.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nผู้จำหน่าย = " + sSupplierName + "\nInvoice No = " + sBillNumber + "\nเนื่องจาก\n" + sReasonOrBuyBillNumber;
            }
            // The No button is the default, so pressing Enter cancels the edit. A cancel leaves
            // strMessage empty, so no error box follows.
            if ((bSubmit && (MessageBox.Show("คุณต้องการแก้ไขรายการ ลดหนี้ ที่ได้เลือกไว้\n(*** การแก้ไขต้องทำการแก้ไขจนเสร็จ\nหากทำการยกเลิกรายการระหว่างการแก้ไข หรือเกิดไฟดับ\nจะทำให้รายการลดหนี้ ของบิลที่ต้องการแก้ไขหายไปด้วย ***)\nคุณต้องการแก้ไขรายการซื้อใช่หรือไม่?", "Comfirm message", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)) && bSubmit)
            {
                bSubmit = false;
            }
            // The same check runs again after the confirmation box, so a change made while the box
            // was open still stops the edit before anything is deleted.
            if (bSubmit && !this.CheckCanDelete(lBranchNumber, lCNSupplierID, out sReasonOrBuyBillNumber))
            {
                bSubmit = false;
                strMessage = "ไม่สามารถแก้ไขรายการ\nID = " + lCNSupplierID.ToString() + "\nDoc Number  = " + lDocNumber.ToString() + "\nผู้จำหน่าย = " + sSupplierName + "\nInvoice No = " + sBillNumber + "\nเนื่องจาก\n" + sReasonOrBuyBillNumber;
            }
            if (bSubmit)
            {
                // This connection serves only the single read below and is closed before the
                // dialog opens.
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                connection.Open();
                // Status IS NULL limits the read to notes that are not cancelled. The LEFT OUTER
                // JOIN on BuyNumber and BranchNumber keeps notes with no matching purchase, whose
                // Buy columns then come back NULL and are handled below.
                command.CommandText = "SELECT CNSupplier.ReferType,CNSupplier.SupplierNumber,RTRIM(CNSupplier.BillNumber) AS 'BillNumber',CNSupplier.VatType,CNSupplier.BuyNumber,Buy.DocNumber AS 'BuyDocNumber',RTRIM(Buy.BillNumber) AS 'BuyBillNumber',Buy.DateTime AS 'BuyDateTime',CNSupplier.CNType,CNSupplier.ReturnType,CNSupplier.DateTime,CNSupplier.PercentVat,CNSupplier.OldPrice,CNSupplier.CONumber,RTRIM(CNSupplier.Comment) AS 'Comment' FROM CNSupplier LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber  AND CNSupplier.BranchNumber = Buy.BranchNumber WHERE CNSupplier.BranchNumber=@BranchNumber AND CNSupplier.ID=@ID AND CNSupplier.Status IS NULL";
                command.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                command.Parameters.AddWithValue("@ID", lCNSupplierID);
                SqlDataReader reader = command.ExecuteReader();
                // If several rows came back, the last row's values would stay; with no row, the
                // starting values stay.
                while (reader.Read())
                {
                    // ReferType, SupplierNumber, VatType, BuyNumber, CNType, ReturnType,
                    // PercentVat, OldPrice and CONumber are read without a DBNull check, so a NULL
                    // in any of them throws here.
                    ordinal = reader.GetOrdinal("ReferType");
                    referType = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("SupplierNumber");
                    lSupplierNumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("BillNumber");
                    if (!reader.IsDBNull(ordinal))
                    {
                        sBillNumber = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        sBillNumber = "";
                    }
                    ordinal = reader.GetOrdinal("VatType");
                    iVatType = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("DateTime");
                    dtDate = reader.GetDateTime(ordinal);
                    ordinal = reader.GetOrdinal("BuyNumber");
                    lBuyNumber = reader.GetInt32(ordinal);
                    // A BuyDocNumber of 0 means no joined purchase, and it reaches tbBuyDocNo as
                    // the text "0".
                    ordinal = reader.GetOrdinal("BuyDocNumber");
                    if (!reader.IsDBNull(ordinal))
                    {
                        lBuyDocNumber = reader.GetInt32(ordinal);
                    }
                    else
                    {
                        lBuyDocNumber = 0L;
                    }
                    ordinal = reader.GetOrdinal("BuyBillNumber");
                    if (!reader.IsDBNull(ordinal))
                    {
                        // sReasonOrBuyBillNumber is reused here for the purchase bill number; it no longer holds the
                        // delete-check reason at this point.
                        sReasonOrBuyBillNumber = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        sReasonOrBuyBillNumber = "";
                    }
                    // With no joined purchase, the buy date falls back to the note's own date, so
                    // dpBuyDate always gets a real date.
                    ordinal = reader.GetOrdinal("BuyDateTime");
                    if (!reader.IsDBNull(ordinal))
                    {
                        dtBuyDate = reader.GetDateTime(ordinal);
                    }
                    else
                    {
                        dtBuyDate = dtDate;
                    }
                    ordinal = reader.GetOrdinal("CNType");
                    lCNType = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("ReturnType");
                    lReturnType = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("PercentVat");
                    dPercentVat = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("OldPrice");
                    dOldPrice = reader.GetDecimal(ordinal);
                    ordinal = reader.GetOrdinal("CONumber");
                    lCreateONumber = reader.GetInt32(ordinal);
                    ordinal = reader.GetOrdinal("Comment");
                    if (!reader.IsDBNull(ordinal))
                    {
                        sComment = reader.GetString(ordinal).TrimEnd();
                    }
                    else
                    {
                        sComment = "";
                    }
                }
                // Reader and connection are closed before the dialog opens, so no connection stays
                // open while the user edits.
                reader.Close();
                connection.Close();
                // The old ID goes into both lOldCNSupplierID and lCNSupplierID, and EditCount is
                // raised by one, so a note at EditCount 2 reopens with 3. The { Text = ... } and {
                // SelectedIndex = ... } entries set properties on controls the new form already
                // holds.
                fCNSupplier supplier = new fCNSupplier
                {
                    m_iMode = 1L,
                    lLoginONumber = this.lLoginONumber,
                    m_lCreateONumber = lCreateONumber,
                    m_dtCreateTime = dtCreateTime,
                    myClass = this.myClass,
                    lbID = { Text = lCNSupplierID.ToString() },
                    lOldCNSupplierID = lCNSupplierID,
                    lCNSupplierID = lCNSupplierID,
                    m_lReferType = referType,
                    lbDocNumber = { Text = lDocNumber.ToString() },
                    lEditCount = lEditCount + 1L,
                    tbBillNumber = { Text = sBillNumber },
                    lSupplierNumber = lSupplierNumber,
                    lbSupplierName = { Text = sSupplierName },
                    cbCNType = { SelectedIndex = (int) lCNType },
                    cbReturnType = { SelectedIndex = (int) lReturnType },
                    dpDate = { Value = dtDate },
                    lBuyNumber = lBuyNumber,
                    tbBuyDocNo = { Text = lBuyDocNumber.ToString() },
                    tbBuyBillNumber = { Text = sReasonOrBuyBillNumber },
                    dpBuyDate = { Value = dtBuyDate },
                    cbVatType = { SelectedIndex = iVatType },
                    m_dPercentVat = dPercentVat
                };
                // cbHaveTax is set to index 1 for a positive VAT rate and to 0 otherwise. The rate
                // text is filled in both cases with myClass's decimal-place format, so a zero rate
                // still shows as a formatted zero.
                if (dPercentVat > 0M)
                {
                    supplier.cbHaveTax.SelectedIndex = 1;
                    supplier.tbPercentVat.Text = dPercentVat.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                else
                {
                    supplier.cbHaveTax.SelectedIndex = 0;
                    supplier.tbPercentVat.Text = dPercentVat.ToString(this.myClass.GetDecimalPlacesFormatString());
                }
                supplier.tbComment.Text = sComment;
                supplier.lbOldPrice.Text = dOldPrice.ToString(this.myClass.GetDecimalPlacesFormatString());
                // The note is deleted before the dialog opens. If DeleteCNSupplier returns false,
                // no dialog opens and the list is not reloaded; bSubmit stays true, so no message
                // follows either. SearchClick reloads the list after the dialog closes, whatever
                // its result.
                if (this.DeleteCNSupplier(lBranchNumber, lCNSupplierID))
                {
                    supplier.ShowDialog();
                    this.SearchClick();
                }
            }
            // An empty strMessage with bSubmit false means the user cancelled, and no message is shown in
            // that case.
            if (!bSubmit && (strMessage != ""))
            {
                MessageBox.Show(strMessage, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies the focused grid to the clipboard by way of tbCopy: GetClipString gives the grid
        /// as text, which is put in the box, selected and copied. If none of the four grids has
        /// focus, nothing is copied.
        /// </summary>
        private void ctCopy_Click(object sender, EventArgs e)
        {
            if (this.dtGCNSupplier.Focused)
            {
                this.tbCopy.Text = this.dtGCNSupplier.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGProduct.Focused)
            {
                this.tbCopy.Text = this.dtGProduct.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGCNSupplierPayD.Focused)
            {
                this.tbCopy.Text = this.dtGCNSupplierPayD.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
            else if (this.dtGSN.Focused)
            {
                this.tbCopy.Text = this.dtGSN.GetClipString();
                this.tbCopy.SelectAll();
                this.tbCopy.Copy();
            }
        }

        private void ctSelectAllRows_Click(object sender, EventArgs e)
        {
            // m_bOnSelectAllRows is true only while the loops below add rows, and it is set back
            // to false at the end.
            this.m_bOnSelectAllRows = true;
            if (this.dtGCNSupplier.Focused)
            {
                this.dtGCNSupplier.SelectedItems.Clear();
                // Clearing first and then adding each index from 0 to RowCount - 1 leaves every
                // row selected once; an empty grid ends with no selection.
                for (int i = 0; i < this.dtGCNSupplier.RowCount; i++)
                {
                    this.dtGCNSupplier.SelectedItems.Add(i);
                }
            }
            else if (this.dtGProduct.Focused)
            {
                this.dtGProduct.SelectedItems.Clear();
                for (int j = 0; j < this.dtGProduct.RowCount; j++)
                {
                    this.dtGProduct.SelectedItems.Add(j);
                }
            }
            else if (this.dtGCNSupplierPayD.Focused)
            {
                this.dtGCNSupplierPayD.SelectedItems.Clear();
                for (int k = 0; k < this.dtGCNSupplierPayD.RowCount; k++)
                {
                    this.dtGCNSupplierPayD.SelectedItems.Add(k);
                }
            }
            else if (this.dtGSN.Focused)
            {
                this.dtGSN.SelectedItems.Clear();
                for (int m = 0; m < this.dtGSN.RowCount; m++)
                {
                    this.dtGSN.SelectedItems.Add(m);
                }
            }
            this.m_bOnSelectAllRows = false;
        }

        private void dtGCNSupplierPayD_FormattingRow(object sender, RowLoadEventArgs e)
        {
            // Only record rows are styled, and other row types pass through unchanged.
            if (e.Row.RowType == RowType.Record)
            {
                long lStatus = 0L;
                // The backing row is looked up by e.Row.RowIndex, which assumes the grid row order
                // matches the CNSupplierPayD table. A NULL Status means active, and any value
                // means cancelled, which gets the cancel text in the Status cell.
                if (this.CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Rows[e.Row.RowIndex].IsNull("Status"))
                {
                    lStatus = 0L;
                }
                else
                {
                    lStatus = 1L;
                    e.Row.Cells["Status"].Text = "ยกเลิก";
                }
                if (lStatus == 1L)
                {
                    // Cancelled rows get a new style with myClass's cancel colors, while active
                    // rows keep the grid's default style.
                    GridEXFormatStyle style = new GridEXFormatStyle();
                    style.ForeColor = this.myClass.ColorCancelFore;
                    style.BackColor = this.myClass.ColorCancelBack;
                    e.Row.RowStyle = style;
                }
            }
        }

        private void ViewCNSupplierPayD()
        {
            // Details follow the grid's current row (Row), not its selection; with no current row
            // (Row < 0), the view is cleared instead.
            if (this.dtGCNSupplier.Row >= 0)
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                this.Cursor = Cursors.WaitCursor;
                connection.Open();
                long lCNSupplierID = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.Row).Cells["ID"].Value);
                long lBranchNumber = Convert.ToInt32(this.dtGCNSupplier.GetRow(this.dtGCNSupplier.Row).Cells["BranchNumber"].Value);
                // The table and the whole dataset are emptied before Fill, so rows of the
                // previously viewed note don't remain.
                this.CNSupplierPayDDataSet.Tables["CNSupplierPayD"].Rows.Clear();
                // Payments are listed by purchase date, earliest first. The joins add bill data
                // and the names of the creating and updating officers, and a missing match leaves
                // those columns NULL.
                command.CommandText = "SELECT CNSupplierPayD.BuyNumber,Buy.DocNumber,RTRIM(Buy.BillNumber) AS 'BillNumber',Buy.DateTime,CNSupplierPayD.PayMoney,CNSupplierPayD.Status,RTRIM(COff.Name) AS 'COName',CNSupplierPayD.CTime,RTRIM(UOff.Name) AS 'UOName',CNSupplierPayD.UTime FROM CNSupplierPayD LEFT OUTER JOIN Buy ON Buy.BuyNumber = CNSupplierPayD.BuyNumber  AND Buy.BranchNumber = CNSupplierPayD.BranchNumber LEFT OUTER JOIN Officer COff ON CNSupplierPayD.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CNSupplierPayD.UONumber = UOff.OfficerNumber  WHERE CNSupplierPayD.BranchNumber = @BranchNumber AND CNSupplierPayD.ID = @ID ORDER BY Buy.DateTime ASC";
                command.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                command.Parameters.AddWithValue("@ID", lCNSupplierID);
                SqlDataAdapter adapter = new SqlDataAdapter {
                    SelectCommand = command
                };
                this.CNSupplierPayDDataSet.Clear();
                adapter.Fill(this.CNSupplierPayDDataSet, "CNSupplierPayD");
                adapter.Dispose();
                this.dtGCNSupplierPayD.SetDataBinding(this.CNSupplierPayDDataSet, "CNSupplierPayD");
                // RetrieveStructure rebuilds the columns from the bound table, so formats,
                // captions and hidden columns are applied after it.
                this.dtGCNSupplierPayD.RetrieveStructure();
                this.ChangeGridFormatdtGCNSupplierPayD();
                this.ChangeColumnCaptiondtGCNSupplierPayD();
                this.HideGridColumndtGCNSupplierPayD();
                this.dtGCNSupplierPayD.AutoSizeColumns();
                connection.Close();
                this.Cursor = Cursors.Default;
                // The label shows the row count followed by fixed text; for example, 3 rows give
                // "3 รายการ".
                this.lbNumberItems3.Text = this.dtGCNSupplierPayD.RowCount.ToString() + " รายการ";
            }
            else
            {
                this.ClearViewData();
            }
        }

        private void btPrintReport_Click(object sender, EventArgs e)
        {
            bool bSubmit = true;
            string strMessage = "";
            fPrinterSelect select = new fPrinterSelect();
            // An empty list stops before the printer dialog and shows a message.
            if (this.dtGCNSupplier.RowCount <= 0)
            {
                bSubmit = false;
                strMessage = "กรุณาค้นหารายการที่ต้องการจะ พิมพ์รายงาน ลดหนี้, คืนสินค้า [ผู้จำหน่าย]\nก่อนกดปุ่ม Print Report";
            }
            if (bSubmit)
            {
                select.myClass = this.myClass;
                // Only the 9x11 paper option can be picked, and it is preselected; this matches
                // the PD_PrintPage9x11 handler attached below.
                select.rbPaper9x55.Enabled = false;
                select.rbPaper9x55.Visible = true;
                select.rbPaper9x11.Enabled = true;
                select.rbPaper9x11.Visible = true;
                select.rbPaper9x11.Checked = true;
                // Closing the printer dialog without OK clears strMessage, so nothing is reported.
                if (select.ShowDialog() != DialogResult.OK)
                {
                    bSubmit = false;
                    strMessage = "";
                }
            }
            if (bSubmit)
            {
                SqlConnection connection = new SqlConnection(this.myClass.ConnectionString);
                SqlCommand command = connection.CreateCommand();
                SqlDataReader reader;
                // StandardPrintController prints without the progress dialog that the default
                // print controller shows.
                StandardPrintController controller = new StandardPrintController();
                PrintDocument pd = new PrintDocument();
                DataRow row = null;
                int ordinal = 0;
                long lBranchNumber = 0L;
                long lCNSupplierID = 0L;
                DateTime dtDate = DateTime.Now;
                string sBranchName = "";
                long lDocNumber = 0L;
                string sBillNumber = "";
                string sSupplierName = "";
                string sSupplierTel = "";
                decimal dNoteTotalPrice = 0M;
                long lStatus = 0L;
                string sSupplierMobile = "";
                long lPN = 0L;
                string sProductCode = "";
                string sProductName = "";
                decimal dNumber = 0M;
                string sBuyBillNumber = "";
                long lBuyDocNumber = 0L;
                string sBarcode = "";
                long lItem = 0L;
                long lVatType = 0L;
                decimal dPercentVat = 0M;
                long lCNType = 0L;
                string sSupplierText = "";
                string sLineText = "";
                string sLUnit = "";
                decimal dPrice = 0M;
                decimal dSumPrice = 0M;
                // The printer is taken from the printer combo's text in the selection dialog.
                pd.PrinterSettings.PrinterName = select.cbPrinter.Text;
                pd.PrintController = controller;
                // dTotalPrice restarts at zero and then gains each note's TotalPrice, so it ends
                // as the sum over all listed notes; for example, notes of 100.00 and 250.50 give
                // 350.50.
                this.dTotalPrice = 0M;
                this.ReportDataSet.Tables["Report"].Rows.Clear();
                this.pbPercent.Visible = true;
                // The bar's range is 0 to RowCount, and the loop sets Value from 0 to RowCount - 1
                // before it is reset to 0 after the loop.
                this.pbPercent.Maximum = this.dtGCNSupplier.RowCount;
                this.pbPercent.Minimum = 0;
                this.pbPercent.Value = 0;
                try
                {
                    connection.Open();
                    // Each grid row, not only the selected ones, becomes one header row (LineType
                    // 1) followed by its item rows (LineType 2), in grid order.
                    for (int i = 0; i < this.dtGCNSupplier.RowCount; i++)
                    {
                        this.pbPercent.Value = i;
                        lBranchNumber = Convert.ToInt32(this.dtGCNSupplier.GetRow(i).Cells["BranchNumber"].Value);
                        lCNSupplierID = Convert.ToInt32(this.dtGCNSupplier.GetRow(i).Cells["ID"].Value);
                        command.CommandText = "SELECT CNSupplier.BranchNumber,CNSupplier.ID,CNSupplier.DocNumber,CNSupplier.EditCount,CNSupplier.SupplierNumber,RTRIM(Supplier.Name) AS 'SupplierName',RTRIM(Supplier.Tel) AS 'SupplierTel',RTRIM(Supplier.Mobile) AS 'SupplierMobile',RTRIM(CNSupplier.BillNumber) AS 'BillNumber',Buy.DocNumber AS 'BuyDocNumber',RTRIM(Buy.BillNumber) AS 'BuyBillNumber',CNSupplier.PriceBV,CNSupplier.VatType,CNSupplier.PercentVat,CNSupplier.TotalPrice,CNSupplier.DateTime,CNSupplier.OldPrice,CNSupplier.NewPrice,CNSupplier.CNType,RTRIM(Branch.BranchName) AS 'BranchName',CNSupplier.Status,RTRIM(COff.Name) AS 'COName',CNSupplier.CTime,RTRIM(UOff.Name) AS 'UOName',CNSupplier.UTime FROM CNSupplier LEFT OUTER JOIN Supplier ON CNSupplier.SupplierNumber = Supplier.SupplierNumber LEFT OUTER JOIN Buy ON CNSupplier.BuyNumber = Buy.BuyNumber LEFT OUTER JOIN Branch ON CNSupplier.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer COff ON CNSupplier.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON CNSupplier.UONumber = UOff.OfficerNumber WHERE CNSupplier.BranchNumber = @BranchNumber AND CNSupplier.ID = @ID";
                        // Parameters are cleared and added again for each note. The item query
                        // later reuses the same two parameters because it uses the same names.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@BranchNumber", lBranchNumber);
                        command.Parameters.AddWithValue("@ID", lCNSupplierID);
                        reader = command.ExecuteReader();
                        if (reader.Read())
                        {
                            ordinal = reader.GetOrdinal("DateTime");
                            dtDate = reader.GetDateTime(ordinal);
                            ordinal = reader.GetOrdinal("BranchName");
                            // BranchName and SupplierName are read without a DBNull check. A NULL
                            // there throws, and the catch below then ends the whole report with
                            // the exception's message.
                            sBranchName = reader.GetString(ordinal).TrimEnd();
                            ordinal = reader.GetOrdinal("DocNumber");
                            lDocNumber = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("BillNumber");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sBillNumber = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sBillNumber = "";
                            }
                            ordinal = reader.GetOrdinal("BuyDocNumber");
                            if (!reader.IsDBNull(ordinal))
                            {
                                lBuyDocNumber = reader.GetInt32(ordinal);
                            }
                            else
                            {
                                lBuyDocNumber = 0L;
                            }
                            ordinal = reader.GetOrdinal("BuyBillNumber");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sBuyBillNumber = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sBuyBillNumber = "";
                            }
                            ordinal = reader.GetOrdinal("VatType");
                            lVatType = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("PercentVat");
                            dPercentVat = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("SupplierName");
                            sSupplierName = reader.GetString(ordinal).TrimEnd();
                            ordinal = reader.GetOrdinal("SupplierTel");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sSupplierTel = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sSupplierTel = "";
                            }
                            ordinal = reader.GetOrdinal("SupplierMobile");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sSupplierMobile = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sSupplierMobile = "";
                            }
                            ordinal = reader.GetOrdinal("TotalPrice");
                            dNoteTotalPrice = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("CNType");
                            lCNType = reader.GetInt32(ordinal);
                            // Any Status value marks the note as cancelled (1), and NULL marks it
                            // active (0).
                            ordinal = reader.GetOrdinal("Status");
                            if (!reader.IsDBNull(ordinal))
                            {
                                lStatus = 1L;
                            }
                            else
                            {
                                lStatus = 0L;
                            }
                        }
                        // The header reader must be closed before the item query runs, because a
                        // SqlConnection without multiple active result sets allows only one open
                        // reader.
                        reader.Close();
                        this.dTotalPrice += dNoteTotalPrice;
                        row = this.ReportDataSet.Tables["Report"].NewRow();
                        row["LineType"] = 1;
                        row["DocDate"] = dtDate;
                        row["BranchName"] = sBranchName;
                        // An empty bill number is replaced by the document number; for example,
                        // DocNumber 42 gives "DocNo. 42".
                        if (sBillNumber != "")
                        {
                            row["BillNumber"] = sBillNumber;
                        }
                        else
                        {
                            row["BillNumber"] = "DocNo. " + lDocNumber;
                        }
                        // The purchase reference takes the purchase bill number if present.
                        // Otherwise it uses "DocNo. " plus the purchase document number when that
                        // is not 0, and fixed no-purchase text as a last resort.
                        if (sBuyBillNumber != "")
                        {
                            row["BuyBillNumber"] = sBuyBillNumber;
                        }
                        else if (lBuyDocNumber != 0L)
                        {
                            row["BuyBillNumber"] = "DocNo. " + lBuyDocNumber;
                        }
                        else
                        {
                            row["BuyBillNumber"] = "ไม่อ้างอิงใบซื้อ";
                        }
                        // Tel and mobile are added in brackets only when at least one exists; for
                        // example, name "A", tel "1" and no mobile give "A [ 1 ]", while no
                        // numbers give just "A".
                        sSupplierText = sSupplierName;
                        if ((sSupplierTel != "") || (sSupplierMobile != ""))
                        {
                            sSupplierText = sSupplierText + " [";
                        }
                        if (sSupplierTel != "")
                        {
                            sSupplierText = sSupplierText + " " + sSupplierTel;
                        }
                        if (sSupplierMobile != "")
                        {
                            sSupplierText = sSupplierText + " " + sSupplierMobile;
                        }
                        if ((sSupplierTel != "") || (sSupplierMobile != ""))
                        {
                            sSupplierText = sSupplierText + " ]";
                        }
                        row["Supplier"] = sSupplierText;
                        row["TotalPrice"] = dNoteTotalPrice;
                        row["CNType"] = lCNType;
                        row["Status"] = lStatus;
                        this.ReportDataSet.Tables["Report"].Rows.Add(row);
                        // SumPrice is computed in SQL as Number times Price, so Number 3 and Price
                        // 12.50 give 37.50. ORDER BY Item keeps the printed lines in item order.
                        command.CommandText = "SELECT CNSupplierD.Item,CNSupplierD.PN,RTRIM(Product.ProductCode) AS 'ProductCode',RTRIM(Product.Barcode) AS 'Barcode',RTRIM(Product.Name) AS 'ProductName',RTRIM(CNSupplierD.LineText) AS 'LineText',CNSupplierD.Number,RTRIM(CNSupplierD.LUnit) AS 'LUnit',CNSupplierD.Price,CNSupplierD.Number * CNSupplierD.Price AS 'SumPrice' FROM CNSupplierD LEFT OUTER JOIN Product ON CNSupplierD.PN = Product.PN WHERE CNSupplierD.BranchNumber = @BranchNumber AND CNSupplierD.ID = @ID ORDER BY CNSupplierD.Item ASC";
                        reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            ordinal = reader.GetOrdinal("Item");
                            lItem = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("PN");
                            lPN = reader.GetInt32(ordinal);
                            ordinal = reader.GetOrdinal("ProductCode");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sProductCode = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sProductCode = "";
                            }
                            ordinal = reader.GetOrdinal("Barcode");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sBarcode = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sBarcode = "";
                            }
                            ordinal = reader.GetOrdinal("ProductName");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sProductName = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sProductName = "";
                            }
                            ordinal = reader.GetOrdinal("LineText");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sLineText = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sLineText = "";
                            }
                            ordinal = reader.GetOrdinal("Number");
                            dNumber = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("LUnit");
                            if (!reader.IsDBNull(ordinal))
                            {
                                sLUnit = reader.GetString(ordinal).TrimEnd();
                            }
                            else
                            {
                                sLUnit = "";
                            }
                            ordinal = reader.GetOrdinal("Price");
                            dPrice = reader.GetDecimal(ordinal);
                            ordinal = reader.GetOrdinal("SumPrice");
                            dSumPrice = reader.GetDecimal(ordinal);
                            row = this.ReportDataSet.Tables["Report"].NewRow();
                            row["LineType"] = 2;
                            row["Item"] = lItem;
                            row["PN"] = lPN;
                            row["ProductCode"] = sProductCode;
                            row["Barcode"] = sBarcode;
                            // A non-empty LineText replaces the product name, so free-text lines
                            // print their own text.
                            if (sLineText == "")
                            {
                                row["ProductName"] = sProductName;
                            }
                            else
                            {
                                row["ProductName"] = sLineText;
                            }
                            row["Number"] = dNumber;
                            row["LUnit"] = sLUnit;
                            row["Price"] = dPrice;
                            row["SumPrice"] = dSumPrice;
                            this.ReportDataSet.Tables["Report"].Rows.Add(row);
                        }
                        reader.Close();
                    }
                }
                catch (Exception exception)
                {
                    // Any failure while opening, querying or building rows ends the loop. Rows
                    // already added stay in Report but aren't printed, and the exception's message
                    // is shown instead.
                    bSubmit = false;
                    strMessage = exception.Message;
                }
                // The connection is closed whether or not the loop failed, because the catch does
                // not rethrow.
                connection.Close();
                this.pbPercent.Value = 0;
                this.pbPercent.Visible = false;
                // The print date and the row, page and line counters are set before the job
                // starts, so each run begins from zero.
                this.dtPrintDate = DateTime.Now;
                this.iCountReportRow = 0;
                this.iCountPage = 0;
                this.iCountLine = 0;
                if (bSubmit)
                {
                    // PD_PrintPage9x11 draws the pages, and cbPrintPreview decides between a
                    // maximized preview and direct printing.
                    pd.PrintPage += new PrintPageEventHandler(this.PD_PrintPage9x11);
                    try
                    {
                        if (select.cbPrintPreview.Checked)
                        {
                            new PrintPreviewDialog { 
                                Document = pd,
                                WindowState = FormWindowState.Maximized
                            }.ShowDialog();
                        }
                        else
                        {
                            pd.Print();
                        }
                    }
                    catch (Exception exception2)
                    {
                        // Preview or printing errors are shown as a message, and the document is
                        // disposed afterwards either way.
                        MessageBox.Show(exception2.Message, "Guide message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    if (pd != null)
                    {
                        pd.Dispose();
                        pd = null;
                    }
                }
                else
                {
                    MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (strMessage != "")
            {
                // This is reached only for an empty list, because closing the printer dialog
                // without OK leaves strMessage empty.
                MessageBox.Show(strMessage, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
