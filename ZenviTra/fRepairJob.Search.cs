/*
 * Fills the branch filter, runs a filtered search over RepairJob joined to Branch, Officer and any
 * open Sell row, and shows the result in grid dtG01, which is bound to the "RepairJob" table of
 * RepairJobDataSet. The grid helpers set number and date formats, hide key columns and set
 * captions from FormLangDataSet, and the language load and edit methods refresh the controls and
 * those captions. The search stores its date range in dtSearchStartDate and dtSearchEndDate, which
 * the 9 x 11 report prints in its header. PD_PrintPage9x11 prints the grid rows page by page,
 * keeping its progress in form fields between calls and resetting them after the last row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace ZenviTra
{
    public partial class fRepairJob : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the branch combo: index 0 is "all branches" (tAllBranch), then "number - name"
        /// for each branch, with the user's own branch selected.
        /// </summary>
        private void GetAllBranch()
        {
            // i is the insert position: the "all branches" entry takes 0, so the branch read nth
            // from the query lands at index n.
            int i = 0;
            SqlConnection cnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmDB = cnDB.CreateCommand();

            cnDB.Open();
            cmDB.CommandText = "SELECT BranchNumber,BranchName FROM Branch ORDER BY BranchNumber ASC";
            SqlDataReader rd = cmDB.ExecuteReader();

            // Loads the localized "all branches" text into the shared m_strFormLangObjectText
            // field, which the next line inserts.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeText, "tAllBranch", out m_strFormLangObjectText, out m_fFormLangFont);
            cbBranchName.Items.Insert(i, m_strFormLangObjectText);
            // The selection starts on "all branches" and moves only if the reader finds the user's
            // own branch number.
            cbBranchName.SelectedIndex = 0;
            i++;
            while (rd.Read())
            {
                // btSearch_Click reads the branch number back as the text before the first space,
                // so this "number - name" shape must stay. TrimEnd(null) strips trailing white
                // space, e.g. 3 and "Central   " give "3 - Central".
                cbBranchName.Items.Insert(i, rd.GetInt32(0).ToString() + " - " + rd.GetString(1).TrimEnd(null));
                if (rd.GetInt32(0) == myClass.BranchNumber)
                {
                    cbBranchName.SelectedIndex = i;
                }
                i++;
            }
            rd.Close();
            cnDB.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lists the jobs that match the filled-in criteria (text fields match any part), with the
        /// open sell bill of each job, then shows the totals.
        /// </summary>
        private void btSearch_Click(object sender, EventArgs e)
        {
            SqlConnection cnDB = new SqlConnection(myClass.ConnectionString);
            SqlCommand cmd = cnDB.CreateCommand();
            // Every filter added below is joined with AND, so a job must match all filled-in
            // criteria.
            string strWhere = "RepairJob.DateStart >= @StartDate AND RepairJob.DateStart <= @EndDate";

            // The range covers whole days: the start is midnight of the start day, and the end is
            // 23:59:59.997 of the end day. That is the last value SQL Server datetime keeps within
            // a day, since .999 would round up to the next midnight. Both are kept in fields for
            // the report header.
            dtSearchStartDate = new DateTime(dpStartDate.Value.Year, dpStartDate.Value.Month, dpStartDate.Value.Day, 0, 0, 0, 0);
            dtSearchEndDate = new DateTime(dpEndDate.Value.Year, dpEndDate.Value.Month, dpEndDate.Value.Day, 23, 59, 59, 997);
            cmd.Parameters.AddWithValue("@StartDate", dtSearchStartDate);
            cmd.Parameters.AddWithValue("@EndDate", dtSearchEndDate);
            // Index 0 of the branch list is "all branches"; the others read "number - name".
            if (cbBranchName.SelectedIndex > 0)
            {
                strWhere += " AND RepairJob.BranchNumber = @BranchNumber";
                // Example: "12 - Main" gives Substring(0, 2) = "12", so the filter is BranchNumber
                // 12.
                cmd.Parameters.AddWithValue("@BranchNumber", Convert.ToInt32(cbBranchName.Text.Substring(0, cbBranchName.Text.IndexOf(' '))));
            }
            // Job status n sits at index n + 1, index 0 is every status.
            if (cbJobStatus.SelectedIndex > 0)
            {
                strWhere += " AND RepairJob.JobStatus = @JobStatus";
                // Example: index 3 filters on JobStatus 2.
                cmd.Parameters.AddWithValue("@JobStatus", cbJobStatus.SelectedIndex - 1);
            }
            // cbStatus index 1 keeps rows whose Status is NULL, and index 2 keeps the rest; any
            // other index adds no filter.
            if (cbStatus.SelectedIndex == 1)
            {
                strWhere += " AND RepairJob.Status IS NULL";
            }
            else if (cbStatus.SelectedIndex == 2)
            {
                strWhere += " AND RepairJob.Status IS NOT NULL";
            }
            int iID;
            // The ID filter applies only to a positive whole number; blank, non-numeric or zero
            // input is ignored.
            if (int.TryParse(tbID.Text.Trim(), out iID) && (iID > 0))
            {
                strWhere += " AND RepairJob.ID = @ID";
                cmd.Parameters.AddWithValue("@ID", iID);
            }
            // tbCriteria and sColumns are parallel arrays: box i filters column i, so both must
            // keep the same length and order.
            TextBox[] tbCriteria = { tbBillNumber, tbCustomerName, tbCustomerTel, tbCustomerMobile, tbProductDetail, tbGroupName, tbBrandName, tbModel, tbSN, tbSymptom, tbFixDetail, tbComment };
            string[] sColumns = { "BillNumber", "CustomerName", "CustomerTel", "CustomerMobile", "ProductDetail", "GroupName", "BrandName", "Model", "SN", "Symptom", "FixDetail", "Comment" };
            for (int i = 0; i < tbCriteria.Length; i++)
            {
                if (tbCriteria[i].Text.Trim() != "")
                {
                    // Only the fixed column names enter the SQL text, while the typed text goes in
                    // as a parameter. Example: "X10" in tbModel adds "RepairJob.Model LIKE @Model"
                    // with the value "%X10%".
                    strWhere += " AND RepairJob." + sColumns[i] + " LIKE @" + sColumns[i];
                    cmd.Parameters.AddWithValue("@" + sColumns[i], "%" + tbCriteria[i].Text.Trim() + "%");
                }
            }
            // Sell is joined on branch and bill number, and only rows with a NULL Status are
            // joined. ISNULL turns a missing bill into SellID 0, SellPaid 0, SellTotalPrice 0 and
            // a blank bill number, which the report relies on. COff and UOff are Officer joined
            // again to get the names for CONumber and UONumber.
            cmd.CommandText = "SELECT RepairJob.BranchNumber,RTRIM(Branch.BranchName) AS 'BranchName',RepairJob.ID,RTRIM(RepairJob.BillNumber) AS 'BillNumber',RepairJob.DateStart,RepairJob.JobStatus,RepairJob.CustomerNumber,CAST(ISNULL(Sell.Paid,0) AS int) AS 'SellPaid',CAST(ISNULL(Sell.TotalPrice,0) AS money) AS 'SellTotalPrice',RTRIM(RepairJob.CustomerName) AS 'CustomerName',RTRIM(RepairJob.CustomerTel) AS 'CustomerTel',RTRIM(RepairJob.CustomerMobile) AS 'CustomerMobile',CAST(ISNULL(Sell.SellNumber,0) AS int) AS 'SellID',CAST(ISNULL(Sell.BillNumber,'') AS [char](20)) AS 'SellBillNumber',RTRIM(RepairJob.ProductDetail) AS 'ProductDetail',RTRIM(RepairJob.GroupName) AS 'GroupName',RTRIM(RepairJob.BrandName) AS 'BrandName',RTRIM(RepairJob.Model) AS 'Model',RTRIM(RepairJob.SN) AS 'SN',RTRIM(RepairJob.Accessory) AS 'Accessory',RTRIM(RepairJob.Symptom) AS 'Symptom',RepairJob.DateFinishEstimate,RTRIM(RepairJob.FixDetail) AS 'FixDetail',RepairJob.CostRepair,RepairJob.DateFinish,RepairJob.DateReturn,RTRIM(RepairJob.Comment) AS 'Comment',RepairJob.OfficerNumber,RTRIM(Officer.Name) AS 'OfficerName',RepairJob.Status,RTRIM(COff.Name) AS 'COName',RepairJob.CTime,RTRIM(UOff.Name) AS 'UOName',RepairJob.UTime FROM RepairJob LEFT OUTER JOIN Branch ON RepairJob.BranchNumber = Branch.BranchNumber LEFT OUTER JOIN Officer ON RepairJob.OfficerNumber = Officer.OfficerNumber LEFT OUTER JOIN Officer COff ON RepairJob.CONumber = COff.OfficerNumber LEFT OUTER JOIN Officer UOff ON RepairJob.UONumber = UOff.OfficerNumber LEFT OUTER JOIN Sell ON RepairJob.BranchNumber = Sell.BranchNumber AND RepairJob.BillNumber = Sell.RepairJobBillNumber AND Sell.Status IS NULL WHERE " + strWhere + " ORDER BY RepairJob.DateStart ASC";

            this.Cursor = Cursors.WaitCursor;
            try
            {
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Fill appends rows, so the table is cleared first so that the result replaces the
                // previous search. The adapter opens and closes the connection itself.
                RepairJobDataSet.Tables["RepairJob"].Rows.Clear();
                adapter.Fill(RepairJobDataSet, "RepairJob");
                adapter.Dispose();
                dtG01.AutoSizeColumns();
                lbNumberItems.Text = RepairJobDataSet.Tables["RepairJob"].Rows.Count.ToString();
                pbPercent.Visible = true;
                ShowTotal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The cursor reset and button update run after the try/catch, so they happen whether
            // the search succeeds or fails.
            this.Cursor = Cursors.Default;
            SetJobStatusButton();
        }

        /// <summary>
        /// A new job is written by fRepairJobAddEdit in add mode (0), which also adds its row to
        /// the list.
        /// </summary>
        private void btAdd_Click(object sender, EventArgs e)
        {
            // The dialog gets the login officer, the sell working time and the three sell
            // permissions of this form.
            fRepairJobAddEdit fAddEdit = new fRepairJobAddEdit();
            fAddEdit.fParent = this;
            fAddEdit.iMode = 0;
            fAddEdit.myClass = myClass;
            fAddEdit.lLoginONumber = lLoginONumber;
            fAddEdit.iSellWorkingTime = iSellWorkingTime;
            fAddEdit.m_bCanEditSell = m_bCanEditSell;
            fAddEdit.m_bCanCancelSell = m_bCanCancelSell;
            fAddEdit.m_bCanSell = m_bCanSell;
            fAddEdit.ShowDialog();
            // ShowDialog is modal, so the job status buttons are updated only after the add dialog
            // closes.
            SetJobStatusButton();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            btDeleteClick();
        }

        private void LoadGridLayoutRepairJobFromFile()
        {
            myClass.LoadJanusGridLayoutFromFile(m_strGridLayoutRepairJobFileName, dtG01);

            // A layout saved for another column set is dropped and the grid rebuilt from the table.
            if (dtG01.RootTable.Columns.Count != RepairJobDataSet.Tables["RepairJob"].Columns.Count)
            {
                // The saved layout file is deleted so that the stale layout is not loaded again
                // next time.
                if (File.Exists(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutRepairJobFileName))
                    File.Delete(myClass.ZenviTraPath + myClass.m_strDirectoryGridLayout + "\\" + m_strGridLayoutRepairJobFileName);
                // RetrieveStructure rebuilds the grid columns from the bound table, one per data
                // column.
                dtG01.RetrieveStructure();
            }
        }

        private void ChangeGridFormatRepairJob()
        {
            // Grid columns are looked up by the data column name, so each table column needs a
            // grid column of the same name. Integers get "N0" and are centered, e.g. 1234 shows
            // with a group separator. Decimals use myClass's decimal format, DateTimes get a long
            // date and time, and other types keep their current format.
            foreach (DataColumn dc in RepairJobDataSet.Tables["RepairJob"].Columns)
            {
                Type dataType = dc.DataType;
                if (dataType == typeof(Int16) || dataType == typeof(Int32) || dataType == typeof(Int64))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "N0";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Center;
                }
                else if (dataType == typeof(Decimal))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = myClass.GetDecimalPlacesFormatStringWithComma();
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
                else if (dataType == typeof(DateTime))
                {
                    dtG01.RootTable.Columns[dc.ColumnName].FormatString = "dd MMMM yyyy (HH:mm:ss)";
                    dtG01.RootTable.Columns[dc.ColumnName].TextAlignment = TextAlignment.Far;
                }
            }
        }

        private void HideGridColumnRepairJob()
        {
            // The number columns are hidden; the branch and officer names come through their own
            // joined columns.
            dtG01.RootTable.Columns["BranchNumber"].Visible = false;
            dtG01.RootTable.Columns["CustomerNumber"].Visible = false;
            dtG01.RootTable.Columns["OfficerNumber"].Visible = false;
            if (!myClass.bCanUseSerial)
            {
                dtG01.RootTable.Columns["SN"].Visible = false;
            }
        }

        /// <summary>
        /// Column captions come from the "dtG01.Columns" entries of the form language.
        /// </summary>
        private void ChangeColumnCaptionRepairJob()
        {
            foreach (GridEXColumn col in dtG01.RootTable.Columns)
            {
                // Only columns with a "dtG01.Columns" entry for their DataMember get a new
                // caption; the others keep theirs.
                if (FormLangDataSet.Tables["FormLang"].Select("ObjectType = 'dtG01.Columns' AND ObjectName = '" + col.DataMember + "'").Length > 0)
                {
                    myClass.GetObjectFromFormLangDataSet(FormLangDataSet, "dtG01.Columns", col.DataMember, out m_strFormLangObjectText, out m_fFormLangFont);
                    col.Caption = m_strFormLangObjectText;
                }
            }
        }

        public void LoadFormLangFromFile()
        {
            // The controls are refreshed only when the load reports success.
            if (myClass.LoadFormLangDataSetFromFile(FormLangDataSet, m_strFormLangFileName))
            {
                RefreshFormLanguage();
            }
        }

        private void RefreshFormLanguage()
        {
            myClass.LoadLangFromDataSetToControls(this.Controls, FormLangDataSet, FormLangExceptControlDataSet);
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypeForm, "FormText", out m_strFormLangObjectText, out m_fFormLangFont);
            this.Text = m_strFormLangObjectText;
            // RootTable is null until the grid has a structure, so column captions are skipped
            // then.
            if (dtG01.RootTable != null)
            {
                ChangeColumnCaptionRepairJob();
            }
        }

        private void EditFormLanguage()
        {
            fFormLanguageEditor fInputDialog = new fFormLanguageEditor();
            fInputDialog.myClass = myClass;
            fInputDialog.FormLangDefaultDataSet = FormLangDefaultDataSet;
            fInputDialog.m_strFormLangFileName = m_strFormLangFileName;
            fInputDialog.lbDetail.Text = this.Name;
            if (fInputDialog.ShowDialog() == DialogResult.OK)
            {
                // The old set is emptied before the field switches to the editor's copy, and only
                // when the editor closes with OK.
                FormLangDataSet.Clear();
                FormLangDataSet = fInputDialog.FormLangDataSet.Copy();
                RefreshFormLanguage();
            }
        }

        private string PrintText(string sName, out Font fOut)
        {
            // Also overwrites the shared m_strFormLangObjectText field; the font comes back
            // through fOut.
            myClass.GetObjectFromFormLangDataSet(FormLangDataSet, myClass.m_strLangObjectTypePrintText, sName, out m_strFormLangObjectText, out fOut);
            return m_strFormLangObjectText;
        }

        /// <summary>
        /// The repair job report of the rows in the grid, 9 x 11 inch, on a 900 x 1100 grid: one
        /// line per job, a running page number and the total real cost on the last page.
        /// iCountRepairJobRow, iCountPage, iCountLine and dTotalRealCost carry over between pages.
        /// </summary>
        private void PD_PrintPage9x11(object sender, PrintPageEventArgs ev)
        {
            // Maps the 900 x 1100 layout units to the printable area; the 901 and 1101 divisors
            // keep coordinate 900 just inside the edge. Example: a width of 901 gives X = 1.
            float X = ev.Graphics.VisibleClipBounds.Width / 901f;
            float Y = ev.Graphics.VisibleClipBounds.Height / 1101f;
            Pen myPen = new Pen(Color.Black, 1);
            Font fText;
            Font fHead;
            string sText;
            // Rows start at 130 and step 25, so with 36 rows the last one tops at 130 + 35 * 25 =
            // 1005, leaving room for the total line.
            int iMaxLine = 36;
            int iRowCount = dtG01.RowCount;

            // The page number counts up across pages; the line count starts over on each page.
            iCountPage++;
            iCountLine = 0;

            sText = PrintText("PrintReport9x11PageTitle", out fHead);
            // The title uses its language font 4 points larger and bold.
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * 1, X * 900, Y * 35), sText, new Font(fHead.FontFamily, fHead.Size + 4, FontStyle.Bold), sfCenter, 1);
            sText = PrintText("PrintReport9x11FromDate", out fText) + " " + dtSearchStartDate.ToString("dd/MM/yyyy") + " " + PrintText("PrintReport9x11To", out fHead) + " " + dtSearchEndDate.ToString("dd/MM/yyyy");
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 1, Y * 40, X * 600, Y * 25), sText, fText, sfLeft, 1);
            sText = PrintText("PrintReport9x11Page", out fText) + " " + iCountPage.ToString();
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 600, Y * 40, X * 300, Y * 25), sText, fText, sfRight, 1);
            sText = PrintText("PrintReport9x11PrintDate", out fText) + " " + dtPrintDate.ToString("dd/MM/yyyy (HH:mm)");
            myClass.myDrawString(ev.Graphics, new RectangleF(X * 600, Y * 65, X * 300, Y * 25), sText, fText, sfRight, 1);
            ev.Graphics.DrawLine(myPen, X * 1, Y * 95, X * 900, Y * 95);

            string[] sHeads = { "PrintReport9x11JobDate", "PrintReport9x11DocNumber", "PrintReport9x11CustomerName", "PrintReport9x11ProductDetail", "PrintReport9x11Symptom", "PrintReport9x11JobStatus", "PrintReport9x11PayStatus", "PrintReport9x11Cost" };
            // These are the column lefts and widths in layout units, shared by the headings and
            // the rows. Column 7, the cost, is right-aligned.
            float[] fLeft = { 1, 110, 220, 360, 500, 620, 730, 820 };
            float[] fWidth = { 105, 105, 135, 135, 115, 105, 85, 80 };
            for (int i = 0; i < sHeads.Length; i++)
            {
                myClass.myDrawString(ev.Graphics, new RectangleF(X * fLeft[i], Y * 100, X * fWidth[i], Y * 25), PrintText(sHeads[i], out fText), fText, (i == 7) ? sfRight : sfLeft, 1);
            }
            ev.Graphics.DrawLine(myPen, X * 1, Y * 127, X * 900, Y * 127);

            // Called only for its font: fText becomes the font for every row cell, and the text is
            // discarded.
            PrintText("PrintReport9x11CustomerName", out fText);
            // iCountRepairJobRow continues from the previous page, so each grid row prints once
            // across the whole job.
            while ((iCountRepairJobRow < iRowCount) && (iCountLine < iMaxLine))
            {
                GridEXRow gRow = dtG01.GetRow(iCountRepairJobRow);
                float fTop = 130 + iCountLine * 25;
                // The status picks its own text entry, e.g. JobStatus 2 looks up
                // "PrintReport9x11JobStatus2".
                long lJobStatus = Convert.ToInt32(gRow.Cells["JobStatus"].Value);
                long lSellID = Convert.ToInt32(gRow.Cells["SellID"].Value);
                decimal dCost = Convert.ToDecimal(gRow.Cells["SellTotalPrice"].Value);
                Font fDummy;
                string sPay;
                if (lSellID == 0)
                    sPay = PrintText("PrintReport9x11NoSellBill", out fDummy);
                else if (Convert.ToInt32(gRow.Cells["SellPaid"].Value) != 0)
                    sPay = PrintText("PrintReport9x11Paid", out fDummy);
                else
                    sPay = PrintText("PrintReport9x11RemainPay", out fDummy);
                // The order of these values must match sHeads, fLeft and fWidth.
                string[] sValues = {
                    Convert.ToDateTime(gRow.Cells["DateStart"].Value).ToString("dd/MM/yy (HH:mm)"),
                    Convert.ToString(gRow.Cells["BranchNumber"].Value) + "-" + Convert.ToString(gRow.Cells["BillNumber"].Value),
                    Convert.ToString(gRow.Cells["CustomerName"].Value),
                    Convert.ToString(gRow.Cells["ProductDetail"].Value),
                    Convert.ToString(gRow.Cells["Symptom"].Value),
                    PrintText("PrintReport9x11JobStatus" + lJobStatus.ToString(), out fDummy),
                    sPay,
                    dCost.ToString(myClass.GetDecimalPlacesFormatStringWithComma()) };
                for (int i = 0; i < sValues.Length; i++)
                {
                    myClass.myDrawString(ev.Graphics, new RectangleF(X * fLeft[i], Y * fTop, X * fWidth[i], Y * 25), sValues[i], fText, (i == 7) ? sfRight : sfLeft, 1);
                }
                // The total adds SellTotalPrice, which is 0 for jobs without an open sell bill.
                dTotalRealCost += dCost;
                iCountRepairJobRow++;
                iCountLine++;
            }

            if (iCountRepairJobRow < iRowCount)
            {
                ev.HasMorePages = true;
            }
            else
            {
                // The total line sits 5 units under the last row, e.g. after 10 rows at 130 + 250
                // + 5 = 385.
                float fTop = 130 + iCountLine * 25 + 5;
                ev.Graphics.DrawLine(myPen, X * 1, Y * fTop, X * 900, Y * fTop);
                sText = PrintText("PrintReport9x11Total", out fHead);
                myClass.myDrawString(ev.Graphics, new RectangleF(X * 500, Y * (fTop + 5), X * 300, Y * 25), sText, fHead, sfRight, 1);
                myClass.myDrawString(ev.Graphics, new RectangleF(X * 800, Y * (fTop + 5), X * 100, Y * 25), dTotalRealCost.ToString(myClass.GetDecimalPlacesFormatStringWithComma()), fHead, sfRight, 1);
                ev.HasMorePages = false;
                // The counters are reset so the next print starts again at row 0, page 1, with a
                // zero total.
                iCountRepairJobRow = 0;
                iCountPage = 0;
                dTotalRealCost = 0;
            }
        }
    }
}
